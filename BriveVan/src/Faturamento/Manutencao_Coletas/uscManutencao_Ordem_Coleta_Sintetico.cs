/*
 * Shows a grid of rows returned by a stored procedure and hosts ribbon buttons to create, open and
 * close records. The constructor wires the navigation menu and grid events. The host then calls
 * Criar_Ribbon to build the buttons and keep the ribbon, and calls Carregar to set up the option
 * bar and grid once and to load rows. Focus and selection changes keep the Detalhes button in step
 * with the selected keys. An OK from either record dialog reloads the grid. The shared state is
 * the stored ribbon and the loaded flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Faturamento.Manutencao_Coletas
{
    public partial class uscManutencao_Ordem_Coleta_Sintetico : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs. Gerenciar_Ribbon reads it without a null check.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Becomes true only after a first Carregar that completes. Until then each Carregar runs
        /// Inicializar_Componentes again.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only event wiring happens here. No data is read until Carregar.
        /// </summary>
        public uscManutencao_Ordem_Coleta_Sintetico()
        {
            InitializeComponent();

            // Refresh and clear-filter requests from the navigation menu go straight to this
            // control's own handlers.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            // A double-click reuses the Detalhes handler with null event args. That handler never
            // reads its args, so null is acceptable here.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus and selection are both handled because either one can change the set of
            // selected keys that decides the Detalhes state.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Applies the option bar and grid display settings in one pass. Carregar reaches it
        /// through the loaded flag, so it runs once per successful first load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The option bar acts on this grid view, so it must be assigned before the bar's
            // export and print buttons are used.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The settings are collected in this object first and applied together by the call
            // below.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Checkbox_Selecao = false;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;

            // The attributes take effect only through this call. Changing a field after it has no
            // effect until the call runs again.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objGridView_Atributos);
            // Runs last so that filters are reset before the grid loads in Carregar. It does
            // nothing at present.
            Limpar_Filtros();
        }

        /// <summary>
        /// Carregar is the public entry point, and callers may call it again to reload.
        /// </summary>
        public void Carregar()
        {
            // Initialisation runs only on the first Carregar. Later calls only reload the grid, so
            // the option bar and grid attributes are not applied twice.
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            // The flag is set only after the grid has loaded. If Atualizar_Grid throws on the
            // first call, the next Carregar runs initialisation again.
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // The busy indicator opened here is closed by Descansar at the end of this method.
            Util.Trabalho.Iniciar(true);

            // Each refresh opens its own connection from the logon string and closes it once the
            // table has been taken.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure is called with no parameters, so every refresh asks for the same full
            // result.
            CALTARIX.Stored_Procedure objConsulta = new CALTARIX.Stored_Procedure("sp_uscManutencao_Ordem_Coleta_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objConsulta);
            // The grid binds to the first table the procedure returns. Its columns must match the
            // field names the grid and the key lookups expect.
            this.gridControl_Sintetico.DataSource = objConsulta.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// The list has no filter fields of its own, so clearing the filters leaves nothing to reset.
        /// </summary>
        private void Limpar_Filtros()
        {
        }

        /// <summary>
        /// Gerenciar_Ribbon turns the selected keys into the Detalhes button's state. For example,
        /// no rows or no selection gives 0 keys and a disabled button, one selected row gives 1 key
        /// and an enabled button, and two rows give 2 keys and a disabled button.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Ribbon state follows the selected "campo_ID" values: Detalhes needs exactly one.
            List<string> objLista_Chaves = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "campo_ID", false);
            // The name looked up here must match the one given to the Detalhes button in
            // Criar_Ribbon, or the lookup will not find it.
            BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Detalhes", false).Enabled = (objLista_Chaves.Count == 1);
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The ribbon is stored so that Gerenciar_Ribbon can look up buttons by name. This
            // means Criar_Ribbon must run before any focus or selection change reaches that
            // method.
            this.myRibbonControl = objRibbonPage.Ribbon;

            {
                // The second argument is the caption shown on the group and the third is the name
                // used for lookups.
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
                // Both groups carry the same "##" tag. Code that reads group tags treats them
                // alike.
                objGrupo.Tag = "##";

                // Novo stays enabled at all times because creating a record needs no selected row.
                DevExpress.XtraBars.BarButtonItem objBotao = Funcoes_RibbonControl.Criar_Botao(objGrupo, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true, false);
                objBotao.ItemClick += this.ObjBotao_Novo_ItemClick;
                
                DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = Funcoes_RibbonControl.Criar_Botao(objGrupo, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar, null, true, false);
                objBotao_Detalhes.ItemClick += this.ObjBotao_Detalhes_ItemClick;
            }

            {
                // Closing is kept in its own group, separate from the record actions.
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
                objGrupo.Tag = "##";
                DevExpress.XtraBars.BarButtonItem objBotao = Funcoes_RibbonControl.Criar_Botao(objGrupo, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
                // This closes the hosting form, so the control must sit on a form when the button
                // is clicked.
                objBotao.ItemClick += (e, s) => { this.ParentForm.Close(); };
            }
        }

        /// <summary>
        /// Opens the focused row's record. The ribbon button click and a grid double-click both
        /// reach it.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused. This covers an empty grid, and
            // DevExpress gives group rows negative handles too. Without this check, reading
            // "campo_ID" would have no row to read from.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);
            var f = new frmOrdem_Coleta();
            // The focused row's "campo_ID" is passed as text and set before the form's Carregar
            // runs.
            f.ID = this.gridView_Sintetico.GetFocusedRowCellValue("campo_ID").ToString();
            f.Carregar();
            // The busy indicator ends before ShowDialog, so it covers only the record load and not
            // the time the modal dialog is open.
            Util.Trabalho.Descansar();

            // The list reloads only when the dialog returns OK. Cancelling leaves the current rows
            // and the focused row as they are.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid();
        }

        /// <summary>
        /// Unlike Detalhes, this opens the form with no ID and no Carregar call, and shows no busy
        /// indicator.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new frmOrdem_Coleta();
            // A new record appears in the list only after the reload on OK.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid();
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then hands off to the base
        /// control for the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the navigation menu is docked at the top, the option panel is docked
        /// below it, and the grid fills the rest. The grid is added to Controls first, so it is
        /// docked last and takes only the space the two top-docked panels leave. The three
        /// placeholder columns get captions and positions but no field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(636, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(735, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(636, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(735, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(735, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(415, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(318, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(735, 283);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // uscManutencao_XXXXX_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_XXXXX_Sintetico";
            this.Size = new System.Drawing.Size(735, 415);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
