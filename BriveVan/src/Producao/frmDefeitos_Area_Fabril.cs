/*
 * A WinForms ribbon dialog lets the user pick a factory area and a defect from two search lookups,
 * see the defects already tied to that area, and add or remove pairs. Load wires the event
 * handlers, then fills both lookups from two SQL queries. Each lookup change reloads the grid
 * through a stored procedure keyed by the area id. Add checks for an existing pair before relating
 * it, while Remove reads the focused row's hidden key and asks for confirmation. The lookup and
 * focused-row handlers keep both buttons' enabled state in step, and each database call opens its
 * own connection and closes it afterwards.
 */
#region USINGS
using System;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Winforms;
#endregion

namespace BriveVan.Producao
{
    /// <summary>
    /// Formulário para definir defeitos de cada Área Fabril
    /// </summary>
    public class frmDefeitos_Area_Fabril : RibbonForm
    {
        /// <summary>
        /// The ribbon has a single page and group whose only item is the Close button;
        /// Inicializar_Campos gives it its image collections.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Defeitos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Defeitos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Defeitos;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Defeito;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        /// <summary>
        /// Its EditValue, the selected arfab_id, is the key that every grid load, add and remove
        /// uses; the defect lookup's value is used only by Add.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Area;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Area;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Defeito;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// This column has no Visible setting and carries arfdf_ncon_fkey, the defect key that
        /// Remove reads from the focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor
        /// </summary>
        public frmDefeitos_Area_Fabril()
        {
            // Builds the controls and attaches only the Load handler; all other event wiring waits
            // for Load.
            this.InitializeComponent();
        }


        /// <summary>
        /// Evento de formulário carregado
        /// </summary>
        private void frmDefeitos_Area_Fabril_Load(object sender, EventArgs e)
        {
            // Places the form at the top-left corner of its container instead of its default
            // position.
            this.Top = 0;
            this.Left = 0;

            // Handlers are wired here rather than in the designer code; both lookups share one
            // handler so either change refreshes the grid and the Add button state.
            barButtonItem_Fechar.ItemClick += barButtonItem_Fechar_ItemClick;
            searchLookUpEdit_Area.EditValueChanged += searchLookUpEdit_EditValueChanged;
            searchLookUpEdit_Defeito.EditValueChanged += searchLookUpEdit_EditValueChanged;
            simpleButton_Adicionar.Click += simpleButton_Adicionar_Click;
            simpleButton_Remover.Click += simpleButton_Remover_Click;
            gridView_Defeitos.FocusedRowChanged += gridView_Defeitos_FocusedRowChanged;

            // Runs only after the handlers above are attached, so the lookups it fills are live
            // from the first selection onward.
            this.Inicializar_Campos();
        }

        /// <summary>
        /// Evento de click no buto Remover
        /// </summary>
        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            // The try block replaces these defaults; if that read fails, the handler returns
            // before they are used.
            string sArfab_ID = string.Empty;
            string sNcon_Pkey = string.Empty;

            // Both values are read before asking the user. If no area is selected (EditValue null)
            // or no data row is focused, the read throws and the click quietly does nothing, with
            // no message and no confirmation.
            try
            {
                sArfab_ID = searchLookUpEdit_Area.EditValue.ToString();
                // The key comes from the "arfdf_ncon_fkey" field, which the grid carries in a
                // hidden column; the stored procedure must keep returning that field name.
                sNcon_Pkey = gridView_Defeitos.GetRowCellValue(gridView_Defeitos.FocusedRowHandle, "arfdf_ncon_fkey").ToString();
            }
            catch
            {
                return;
            }


            // Only an explicit No cancels; the removal goes ahead on any other dialog result.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção deste Defeito da lista de defeitos desta Área Fabril?") == System.Windows.Forms.DialogResult.No) return;


            // The area object gets the current session and connection string, while the defect
            // object is built with null and serves only to carry its ID.
            BriveVan.Objetos.clsAreas_Fabris oArfab = new BriveVan.Objetos.clsAreas_Fabris(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            BriveVan.Objetos.clsNao_Conformidade oNcon = new BriveVan.Objetos.clsNao_Conformidade(null);

            oNcon.ID = sNcon_Pkey;
            oArfab.ID = sArfab_ID;
            // Both IDs must be set before this call, because the relation to remove is named by
            // the area's ID together with the defect's ID.
            oArfab.Remover_Defeito(oNcon);

            // Reloads the area's list so the removed row disappears; this also moves focus, which
            // re-runs the Remove button's enabling rule.
            this.Carregar_Grid(sArfab_ID);

            oArfab = null;
        }

        /// <summary>
        /// Evento de alteração da linha focada no gridView
        /// </summary>
        private void gridView_Defeitos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles mean no data row is focused, for example on an empty grid, so
            // Remove stays off.
            if (e.FocusedRowHandle >= 0)
            {
                simpleButton_Remover.Enabled = true;
            }
            else
            {
                simpleButton_Remover.Enabled = false;
            }
        }

        /// <summary>
        /// Evento de click no button Adicionar
        /// </summary>
        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // Relies on Add being enabled only when both lookups hold a value; otherwise ToString
            // on a null EditValue throws.
            if (!Adicionar_Defeito(searchLookUpEdit_Area.EditValue.ToString(), searchLookUpEdit_Defeito.EditValue.ToString()))
            {
                // A false result means only that the pair is already related, so this is the only
                // message shown.
                Util.Mensagem.Exibir_Aviso("Esse defeito já foi relacionado nesta Área Fabril.");
            }
            else
            {
                // Reads the area value again after a successful add, so the new defect shows in
                // the list.
                this.Carregar_Grid(searchLookUpEdit_Area.EditValue.ToString());
            }
        }

        /// <summary>
        /// Evento de alteração de valor no da janela de pesquisa
        /// </summary>
        private void searchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Any change to either lookup reloads the grid, because the list shown depends only on
            // the area.
            if (searchLookUpEdit_Area.EditValue != null)
            {
                Carregar_Grid(searchLookUpEdit_Area.EditValue.ToString());

                // Add needs both an area and a defect; choosing a defect with no area leaves it
                // disabled.
                if (searchLookUpEdit_Defeito.EditValue != null) simpleButton_Adicionar.Enabled = true;
                else simpleButton_Adicionar.Enabled = false;
            }
            else
            {
                // With no area chosen the grid is emptied rather than left showing the previous
                // area's defects.
                gridControl_Defeitos.DataSource = null;
                simpleButton_Adicionar.Enabled = false;
            }
        }

        /// <summary>
        /// Evento de fechar formulário
        /// </summary>
        private void barButtonItem_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Inicializar as listas do formulário
        /// </summary>
        private void Inicializar_Campos()
        {
            // One connection serves both lists and is closed once both are loaded.
            CALTARIX.ConexaoSqlClient oConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            string sSql = string.Empty;

            // Listar as áreas fabris
            sSql = "SELECT arfab_id, (arfab_codigo + ' - ' + arfab_descricao) AS Area FROM EVRANO_Areas_Fabris ORDER BY arfab_codigo";

            // The result's first table holds arfab_id and the combined Area text.
            oDataSet = oConn.Carregar_DataSet(sSql);

            searchLookUpEdit_Area.Properties.NullText = "[Nenhuma Área Selecionada]";
            // With the clear button hidden, a lookup cannot be set back to null once something is
            // chosen, so the null branches apply mainly before the first selection.
            searchLookUpEdit_Area.Properties.ShowClearButton = false;
            // The Area text is code and description joined by " - ", so a code "A1" with
            // description "Corte" shows as "A1 - Corte", and the query sorts areas by code.
            searchLookUpEdit_Area.Properties.DisplayMember = "Area";
            // EditValue becomes the area id, which later goes to the stored procedure as an Int;
            // the id text must therefore parse as an integer.
            searchLookUpEdit_Area.Properties.ValueMember = "arfab_id";
            searchLookUpEdit_Area.Properties.DataSource = oDataSet.Tables[0];


            // Listar os defeitos
            sSql = "SELECT ncon_pkey, (ncon_codigo + ' - ' + ncon_desc) AS Defeito FROM Nao_Conformidades ORDER BY ncon_codigo";

            // Reuses the same variable; the area lookup keeps its own reference to the first
            // table, so reassigning the variable does not clear that lookup.
            oDataSet = oConn.Carregar_DataSet(sSql);

            // Same settings as the area lookup: placeholder text while nothing is chosen, and no
            // clear button.
            searchLookUpEdit_Defeito.Properties.NullText = "[Nenhum Defeito Selecionado]";
            searchLookUpEdit_Defeito.Properties.ShowClearButton = false;
            searchLookUpEdit_Defeito.Properties.DisplayMember = "Defeito";
            // EditValue becomes ncon_pkey, passed as text to the defect object's ID.
            searchLookUpEdit_Defeito.Properties.ValueMember = "ncon_pkey";
            searchLookUpEdit_Defeito.Properties.DataSource = oDataSet.Tables[0];

            oDataSet.Dispose();

            // The lookups keep their DataTables after the connection closes, because the rows are
            // already loaded in memory.
            oConn.Fechar();

            // Both buttons start disabled until the lookups and grid focus enable them.
            simpleButton_Adicionar.Enabled = false;
            simpleButton_Remover.Enabled = false;
            // The grid is read-only; changes happen only through the Add and Remove buttons.
            gridView_Defeitos.OptionsBehavior.Editable = false;

            ribbon_Defeitos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Defeitos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // The index points into the shared 16 and 32 pixel image collections assigned just
            // above.
            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            // The button icons come straight from the resource images, not from the ribbon's
            // indexed collections.
            simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
        }

        /// <summary>
        /// Carregar grid de defeitos
        /// </summary>
        private void Carregar_Grid(string sArfab_ID)
        {
            // Opens a fresh connection on each call, since the grid reloads on every lookup
            // change.
            CALTARIX.ConexaoSqlClient oConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure oSp = new CALTARIX.Stored_Procedure("sp_frmDefeitos_Area_Fabril_Carregar_Grid");
            // The area id text is the procedure's only parameter and is typed Int, so "7" is sent
            // as 7.
            oSp.Adicionar_Parametro("@arfdf_arfab_id", System.Data.SqlDbType.Int, sArfab_ID, false);

            // Requesting the Dataset return type makes the result available through
            // oSp.Retorno_DataSet, which the next step reads.
            oConn.Carregar_Stored_Procedure(oSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX_Dataset);

            // The first table of the procedure's result becomes the grid's data and must include
            // the "Defeito" and "arfdf_ncon_fkey" fields.
            gridControl_Defeitos.DataSource = oSp.Retorno_DataSet.Tables[0];

            // The grid holds on to the bound DataTable, so closing here does not empty it.
            oConn.Fechar();
        }

        /// <summary>
        /// Adicionar defeito a lista de área fabril
        /// </summary>
        private bool Adicionar_Defeito(string sArfab_ID, string sNcon_Pkey)
        {
            // Same object setup as in Remove: session and connection string for the area, and only
            // an ID for the defect.
            BriveVan.Objetos.clsAreas_Fabris oArfab = new BriveVan.Objetos.clsAreas_Fabris(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            BriveVan.Objetos.clsNao_Conformidade oNcon = new BriveVan.Objetos.clsNao_Conformidade(null);
            bool lRetorno = false;

            oNcon.ID = sNcon_Pkey;
            oArfab.ID = sArfab_ID;

            // Checks for the pair before relating it, so the same defect is not added twice to one
            // area; it returns true only when a new relation was made.
            if (!oArfab.Existe_Defeito_Relacionado(oNcon))
            {
                oArfab.Relacionar_Defeito(oNcon);
                lRetorno = true;
            }
            else
            {
                lRetorno = false;
            }

            // Only clears the local reference; the result is already held in lRetorno.
            oArfab = null;

            // True tells the Add handler to reload the grid; false makes it show the
            // already-related warning.
            return lRetorno;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets the
        /// base form release its controls.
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
        /// Creates every control, sets layout and grid columns, and attaches the Load handler;
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the controls apply
        /// it as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Defeitos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Defeitos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Defeitos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit_Defeito = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Defeito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Area = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Area = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Defeitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Defeitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Defeito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Defeitos
            // 
            this.ribbon_Defeitos.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Defeitos.ExpandCollapseItem.Id = 0;
            this.ribbon_Defeitos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Defeitos.ExpandCollapseItem,
            this.barButtonItem_Fechar});
            this.ribbon_Defeitos.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Defeitos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbon_Defeitos.MaxItemId = 2;
            this.ribbon_Defeitos.Name = "ribbon_Defeitos";
            this.ribbon_Defeitos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Defeitos.Size = new System.Drawing.Size(639, 144);
            this.ribbon_Defeitos.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Cadastro";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Cadastro";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 451);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Defeitos;
            this.ribbonStatusBar.Size = new System.Drawing.Size(639, 31);
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Esta tela permite relacionar quais Defeitos estão disponíveis em cada Área Fabril" +
    ", facilitando processos de filtragem em outros locais como Módulo Coletor (abert" +
    "ura de RQD).";
            this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 144);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(639, 41);
            this.evranoPainelInfo1.TabIndex = 2;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Controls.Add(this.gridControl_Defeitos);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Defeito);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Area);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 185);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(639, 266);
            this.panelControl1.TabIndex = 3;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(541, 89);
            this.simpleButton_Remover.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Remover.TabIndex = 5;
            this.simpleButton_Remover.Text = "&Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(541, 54);
            this.simpleButton_Adicionar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Adicionar.TabIndex = 5;
            this.simpleButton_Adicionar.Text = "&Adicionar";
            // 
            // gridControl_Defeitos
            // 
            this.gridControl_Defeitos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControl_Defeitos.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Defeitos.Location = new System.Drawing.Point(10, 54);
            this.gridControl_Defeitos.MainView = this.gridView_Defeitos;
            this.gridControl_Defeitos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Defeitos.MenuManager = this.ribbon_Defeitos;
            this.gridControl_Defeitos.Name = "gridControl_Defeitos";
            this.gridControl_Defeitos.Size = new System.Drawing.Size(525, 201);
            this.gridControl_Defeitos.TabIndex = 4;
            this.gridControl_Defeitos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Defeitos});
            // 
            // gridView_Defeitos
            // 
            this.gridView_Defeitos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Defeitos.GridControl = this.gridControl_Defeitos;
            this.gridView_Defeitos.Name = "gridView_Defeitos";
            this.gridView_Defeitos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Defeito";
            this.gridColumn2.FieldName = "Defeito";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "arfdf_ncon_fkey";
            this.gridColumn4.FieldName = "arfdf_ncon_fkey";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 30);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Defeito:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 7);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Área Fabril:";
            // 
            // searchLookUpEdit_Defeito
            // 
            this.searchLookUpEdit_Defeito.Location = new System.Drawing.Point(84, 28);
            this.searchLookUpEdit_Defeito.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Defeito.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Defeito.Name = "searchLookUpEdit_Defeito";
            this.searchLookUpEdit_Defeito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Defeito.Properties.View = this.searchLookUpEdit2View;
            this.searchLookUpEdit_Defeito.Size = new System.Drawing.Size(545, 20);
            this.searchLookUpEdit_Defeito.TabIndex = 1;
            // 
            // searchLookUpEdit2View
            // 
            this.searchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Defeito});
            this.searchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit2View.Name = "searchLookUpEdit2View";
            this.searchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Defeito
            // 
            this.gridColumn_Defeito.Caption = "Defeito";
            this.gridColumn_Defeito.FieldName = "Defeito";
            this.gridColumn_Defeito.Name = "gridColumn_Defeito";
            this.gridColumn_Defeito.Visible = true;
            this.gridColumn_Defeito.VisibleIndex = 0;
            // 
            // searchLookUpEdit_Area
            // 
            this.searchLookUpEdit_Area.Location = new System.Drawing.Point(84, 5);
            this.searchLookUpEdit_Area.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Area.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Area.Name = "searchLookUpEdit_Area";
            this.searchLookUpEdit_Area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Area.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Area.Size = new System.Drawing.Size(545, 20);
            this.searchLookUpEdit_Area.TabIndex = 0;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Area});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Area
            // 
            this.gridColumn_Area.Caption = "Area Fabril";
            this.gridColumn_Area.FieldName = "Area";
            this.gridColumn_Area.Name = "gridColumn_Area";
            this.gridColumn_Area.Visible = true;
            this.gridColumn_Area.VisibleIndex = 0;
            // 
            // frmDefeitos_Area_Fabril
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 482);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.evranoPainelInfo1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Defeitos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmDefeitos_Area_Fabril";
            this.Ribbon = this.ribbon_Defeitos;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Defeitos x Área Fabril";
            this.Load += new System.EventHandler(this.frmDefeitos_Area_Fabril_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Defeitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Defeitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Defeito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
