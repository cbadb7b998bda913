/*
 * Lets the user restrict a movement type to chosen branches for quotes and sales orders. The flow
 * starts when a type is picked in the type selector. The grid then loads that type's linked
 * branches from a stored procedure. Add links the branch picked in the branch selector, Remove
 * unlinks the focused grid row, and both reload the grid. Controls must exist before anything else
 * runs, so the constructor builds them first, then fills the selectors, then attaches the
 * handlers; the host may also call Criar_Ribbon to add a Close button.
 */
using CALTARIX;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static BriveVan.Util;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public class uscMapa_Fiscal_Mov_Filial : UserControl
    {
        #region Declaracao Componentes
        /// <summary>
        /// Set only by Criar_Ribbon from the page it receives, so it stays null until the host
        /// calls that method.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl_Filial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        /// <summary>
        /// Its selected type (CALTARIX_Tipo_Movimento) is the key every load, add and remove in
        /// this control works on.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        /// <summary>
        /// Its Filial property is the branch that Add links; it plays no part in loading or
        /// removing.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtores

        public uscMapa_Fiscal_Mov_Filial()
        {
            // Must come first, because every later statement reads control fields that are null
            // until this creates them.
            InitializeComponent();

            // Disables both buttons and fills both selectors before the handlers below are
            // attached.
            Inicializar_Componentes();
            // Remove is enabled only while a real row has focus; a negative handle means no row or
            // a special row, so the click handler can read the focused row without its own check.
            gridView_Filial.FocusedRowChanged += (s, e) => simpleButton_Remover.Enabled = e.FocusedRowHandle >= 0;
            // Add uses the branch currently chosen in the branch selector; the grid is reloaded
            // afterwards so it shows what the database now holds for the type.
            simpleButton_Adicionar.Click += (s, e) =>
            {
                // Each click builds its own type object with its own connection and closes it
                // after the single permission call. Only Pkey is copied from the selected type, so
                // that key is all the add call is given about the type.
                clsTipo_Movimento Tipo_Mov = new clsTipo_Movimento(Sessao.Sessao_Atual, Logon.String_Conexao);
                Tipo_Mov.Pkey = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey;
                Tipo_Mov.Adicionar_Permissao_Filial(caltarixFiltro_Filial_searchLookUpEdit.Filial);
                Tipo_Mov.Conexao.Fechar();
                Tipo_Mov = null;
                // Reloads from the selector's current type, which is the same one whose key was
                // just used.
                Carregar_Grid_Movimento_x_Filial(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);
            };

            // Removal asks for confirmation first and does nothing when the user answers No.
            simpleButton_Remover.Click += (s, e) =>
            {
                if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção da filial da lista de permissões?") == DialogResult.No)
                    return;

                clsTipo_Movimento Tipo_Mov = new clsTipo_Movimento(Sessao.Sessao_Atual, Logon.String_Conexao);
                // This branch object gets only its ID, read from the focused row; nothing else
                // about the branch is filled in before it is passed to the remove call.
                clsFilial Filial = new clsFilial(null);
                // The column read is "site_site", which is not one of the grid's declared columns
                // ("site_alia", "site_docu_01", "motys_site"); it has to come from the data table
                // the procedure returns, so renaming that result column breaks removal.
                Filial.ID = gridView_Filial.GetRowCellValue(gridView_Filial.FocusedRowHandle, "site_site").ToString();
                Tipo_Mov.Pkey = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey;
                Tipo_Mov.Remover_Permissao_Filial(Filial);
                Tipo_Mov.Conexao.Fechar();
                Tipo_Mov = null;
                Carregar_Grid_Movimento_x_Filial(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);
            };

            // The type selector drives the whole screen: a chosen type reloads its branch list and
            // enables Add, and clearing it empties the grid and disables Add, so Add never runs
            // without a type.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A null type means the selection was cleared, so the grid and Add must both be
                // reset.
                if(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento != null)
                {
                    Carregar_Grid_Movimento_x_Filial(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);
                    simpleButton_Adicionar.Enabled = true;
                }
                else
                {
                    // Unbinding the grid drops the previous type's rows, so Remove cannot act on a
                    // branch that belonged to another type.
                    gridControl_Filial.DataSource = null;
                    simpleButton_Adicionar.Enabled = false;
                }
            };

        }

        /// <summary>
        /// Lists the branches linked to the given type. An empty list means the type is linked to
        /// no branch and so stays available everywhere, as the info panel warns.
        /// </summary>
        private void Carregar_Grid_Movimento_x_Filial(clsTipo_Movimento objTipo_Movimento)
        {
            // Each load opens its own connection, separate from the ones the button handlers use.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Carregar_Grid_Movimento_x_Filial");
            // The key goes in as a char parameter, so the procedure is matched on the type key
            // exactly as the type object holds it.
            SP.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey);
            // Asks the wrapper to return the result as a DataSet, which is then read from
            // SP.Retorno_DataSet.
            Conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The grid binds to the first table the procedure returns; its columns must match the
            // field names set on the grid columns.
            gridControl_Filial.DataSource = SP.Retorno_DataSet.Tables[0];

            // The bound DataTable keeps its rows in memory, so closing the connection here does
            // not empty the grid.
            Conexao.Fechar();
            Conexao = null;
        }

        /// <summary>
        /// Both buttons start disabled until a type is chosen and a row gets focus.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // These start disabled because no type is selected and no row has focus yet; the
            // handlers attached in the constructor turn them on later.
            simpleButton_Adicionar.Enabled = false;
            simpleButton_Remover.Enabled = false;

            simpleButton_Adicionar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Remover.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            //Ajustando Grid
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // The attributes make the grid read-only with no auto filter, grouping panel or search
            // panel. Its rows therefore change only through Add and Remove, which reload it from
            // the database.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Filial, objAtributos);

            // One connection serves both selectors while they load and is closed once both are
            // filled.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            // The branch selector is filled before its "all" option is turned off, so that setting
            // applies to the loaded list.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            // The "all" option is turned off in both selectors because a permission is always
            // stored for one type and one branch.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // The type selector is loaded on the same connection right after the branch selector,
            // and before that connection is closed.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // Closed only after both selectors have loaded, since both use this one connection.
            objConexao.Fechar();

        }

        /// <summary>
        /// Adds a Close group to the host's ribbon page; closing it closes the form that holds this
        /// control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Keeps the ribbon that owns the given page.
            myRibbonControl = objRibbonPage.Ribbon;

            //--
            //Grupo Fechar
            //--
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            // The group is tagged "##" here; what the tag is for is not shown.
            objGrupo_Fechar.Tag = "##";

            // The extension method builds the Close button inside the group just created.
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();

            #region Eventos Ribbonn e dos Botões

            objBotao_Fechar.ItemClick += (e, s) =>
            {
                // ParentForm is the form that contains this control, so the whole window closes,
                // not just this control.
                ParentForm.Close();
            };
            #endregion
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer-tracked components; the connections opened elsewhere are
            // closed where they are used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. gridColumn42 is bound to motys_site but is never made visible, so it
        /// stays hidden. The type selector starts with the "all" option allowed and
        /// Movimentos_Todos selected; Inicializar_Componentes later turns that option off. Each
        /// grid column's FieldName must match a column in the stored procedure's result.
        /// </summary>
        private void InitializeComponent()
        {
            this.evranoPainelInfo3 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Filial = new DevExpress.XtraGrid.GridControl();
            this.gridView_Filial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Filial)).BeginInit();
            this.SuspendLayout();
            // 
            // evranoPainelInfo3
            // 
            this.evranoPainelInfo3.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo3.CALTARIX_Mensagem = "ATENÇÃO: Os Tipos de Movimento que não estiverem citados em nenhuma filial se comp" +
    "ortarão como se não tivessem restrição, sendo exibidos para todas as filiais.";
            this.evranoPainelInfo3.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo3.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo3.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo3.Name = "evranoPainelInfo3";
            this.evranoPainelInfo3.Size = new System.Drawing.Size(972, 45);
            this.evranoPainelInfo3.TabIndex = 13;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.groupControl3.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.gridControl_Filial);
            this.groupControl3.Controls.Add(this.simpleButton_Remover);
            this.groupControl3.Controls.Add(this.simpleButton_Adicionar);
            this.groupControl3.Location = new System.Drawing.Point(3, 50);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(636, 540);
            this.groupControl3.TabIndex = 14;
            this.groupControl3.Text = "Restrição de Tipo de Movimento x Filial para Orçamentos e Pedidos de Venda";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 31);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(94, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Tipo de Movimento:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 54);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(65, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Filial Permitia:";
            // 
            // gridControl_Filial
            // 
            this.gridControl_Filial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gridControl_Filial.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Filial.Location = new System.Drawing.Point(5, 79);
            this.gridControl_Filial.MainView = this.gridView_Filial;
            this.gridControl_Filial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Filial.Name = "gridControl_Filial";
            this.gridControl_Filial.Size = new System.Drawing.Size(525, 454);
            this.gridControl_Filial.TabIndex = 8;
            this.gridControl_Filial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Filial});
            // 
            // gridView_Filial
            // 
            this.gridView_Filial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn41,
            this.gridColumn43,
            this.gridColumn42});
            this.gridView_Filial.GridControl = this.gridControl_Filial;
            this.gridView_Filial.Name = "gridView_Filial";
            this.gridView_Filial.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "Filial";
            this.gridColumn41.FieldName = "site_alia";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 0;
            this.gridColumn41.Width = 336;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "CNPJ";
            this.gridColumn43.FieldName = "site_docu_01";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 1;
            this.gridColumn43.Width = 171;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "motys_site";
            this.gridColumn42.FieldName = "motys_site";
            this.gridColumn42.Name = "gridColumn42";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(536, 113);
            this.simpleButton_Remover.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Remover.TabIndex = 9;
            this.simpleButton_Remover.Text = "&Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(536, 78);
            this.simpleButton_Adicionar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Adicionar.TabIndex = 10;
            this.simpleButton_Adicionar.Text = "&Adicionar";
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(104, 27);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(520, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 131;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(104, 52);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(520, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 132;
            // 
            // uscMapa_Fiscal_Mov_Filial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.evranoPainelInfo3);
            this.Name = "uscMapa_Fiscal_Mov_Filial";
            this.Size = new System.Drawing.Size(972, 593);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Filial)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
