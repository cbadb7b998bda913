/*
 * Lists borderô records from a stored procedure, filtered by period type, status and an optional
 * date range, and opens frmBordero for the focused row. Load attaches the ribbon handlers, resets
 * the filters and then passes the grid, ribbon, dock manager and filter area to a shared setup
 * routine, together with Atualizar_Grid and Limpar_Filtros as callbacks. Atualizar_Grid reads the
 * current filter controls on every call, so the listed rows always reflect the filters at refresh
 * time. The approval button reads the hidden bord_id of the focused row and reloads the list only
 * after the dialog confirms.
 */
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using myIdiomas = BriveVan.Idiomas;

namespace BriveVan.Financeiro
{
    public class frmManutencao_Borderos : RibbonForm
    {
        enum ePeriodo
        {
            /// <summary>
            /// Emissao is pinned to 0 to line up with the first radio item, "Emissão"; Validacao
            /// then takes 1.
            /// </summary>
            Emissao = 0,
            Validacao
        }

        enum eStatus
        {
            Todos = 0,
            Validados,
            Nao_Validados,
        }

        /// <summary>
        /// Stays null until Inicializar_Componentes runs during Load.
        /// </summary>
        private CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper myBotoesGridHelper;

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private DockManager dockManager_Principal;
        private DockPanel dockPanel_Filtros_Servidor;
        private ControlContainer dockPanel1_Container;
        private GridControl gridControl_Bordero;
        private GridView gridView_Bordero;
        private IContainer components = null;
        private BarButtonItem barButtonItem_Atualizar_Grid;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private BarButtonItem barButtonItem_Aprovar;
        private GroupControl groupControl2;
        private GroupControl groupControl1;
        private RadioGroup radioGroup_Status;
        private RadioGroup radioGroup_Periodo;
        /// <summary>
        /// Supplies the optional date bounds; its CALTARIX_Data_Preenchida flag decides whether
        /// real dates or nulls reach the procedure.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private XtraScrollableControl xtraScrollableControl_Filtros;

        public frmManutencao_Borderos()
        {
            // Only builds the controls; handlers, filter defaults and grid setup wait for the Load
            // event.
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the designer code. The filters are reset
        /// before Inicializar_Componentes, so Ajustar_UI sees default values.
        /// </summary>
        private void frmManutencao_Borderos_Load(object sender, EventArgs e)
        {
            barButtonItem_Atualizar_Grid.ItemClick += new ItemClickEventHandler(barButtonItem_Atualizar_Grid_ItemClick);
            barButtonItem_Aprovar.ItemClick += new ItemClickEventHandler(barButtonItem_Aprovar_ItemClick);

            Limpar_Filtros();
            Inicializar_Componentes();
        }

        private void barButtonItem_Aprovar_ItemClick(object sender, ItemClickEventArgs e)
        {
            var idBordero = string.Empty;
            // GetRowCellValue returns null when no row is focused or the grid has no data.
            // ToString then throws, and the catch turns that into the "nothing selected" warning.
            try
            {
                // bord_id comes from gridColumn6, which is in the view but never made visible, so
                // the key is available without being shown to the user.
                idBordero = gridView_Bordero.GetRowCellValue(gridView_Bordero.FocusedRowHandle, "bord_id").ToString();
            }
            catch
            {
                Util.Mensagem.Exibir_Aviso(myIdiomas.Mensagens_Telas.frmManutencao_Bordero__NaoSelecionado);
                return;
            }

            var frm = new frmBordero();
            // The identifier is passed as text, exactly as the grid returned it.
            frm.ID = idBordero;
            frm.ShowDialog();

            // The list is reloaded only when the batch dialog ends with OK, so cancelling leaves
            // the grid as it was.
            if (frm.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void barButtonItem_Atualizar_Grid_ItemClick(object sender, ItemClickEventArgs e)
        {
            Atualizar_Grid();
        }

        private void Inicializar_Componentes()
        {
            // Atualizar_Grid and Limpar_Filtros are passed as method groups, so the shared routine
            // can call this form's own refresh and reset without knowing the filter controls.
            Util.Guidelines.Tela_Manutencao.Ajustar_UI(ribbon_Principal,
                                                       gridView_Bordero,
                                                       dockManager_Principal,
                                                       xtraScrollableControl_Filtros,
                                                       null,
                                                       string.Empty,
                                                       null,
                                                       string.Empty,
                                                       Atualizar_Grid,
                                                       Limpar_Filtros,
                                                       false,
                                                       false);

            // The grid is read-only; batches are changed only through the approval dialog.
            gridView_Bordero.OptionsBehavior.Editable = false;

            barButtonItem_Atualizar_Grid.ImageIndex = 9;
            barButtonItem_Atualizar_Grid.LargeImageIndex = 9;

            barButtonItem_Aprovar.ImageIndex = 23;
            barButtonItem_Aprovar.LargeImageIndex = 23;

            // Built after Ajustar_UI and the Editable setting, so it attaches to a grid view that
            // is already configured.
            myBotoesGridHelper = new CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper(gridView_Bordero, ribbon_Principal);
            myBotoesGridHelper.Iniciar(false);
        }

        private void Atualizar_Grid()
        {
            // Iniciar(true) is paired with Descansar in the finally block, so the busy state ends
            // even if the procedure call throws.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient myCon = null;
            try
            {
                myCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var SP = new Stored_Procedure("sp_EVRANO_frmManutencao_Borderos_Atualizar_Grid");

                // SelectedIndex is sent as the period type, so the item order in radioGroup_Periodo
                // must match ePeriodo (0 = issue, 1 = validation). Reordering the radio items changes
                // which date the procedure filters on.
                SP.Adicionar_Parametro("@Tipo_Periodo", System.Data.SqlDbType.TinyInt, radioGroup_Periodo.SelectedIndex);
                // Same rule for status: item order in radioGroup_Status must match eStatus (0 = all, 1
                // = validated, 2 = not validated).
                SP.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.TinyInt, radioGroup_Status.SelectedIndex);

                // When no range is filled in, both bounds are sent as DBNull rather than left out,
                // so the procedure always receives the same four parameters. For example, with an
                // empty period, "Validação" and "Não Validados" selected, it gets @Tipo_Periodo 1,
                // @Situacao 2 and two null dates.
                if (evranoPeriodo_Periodo.CALTARIX_Data_Preenchida)
                {
                    SP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Periodo.CALTARIX_Data_Inicial);
                    SP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Periodo.CALTARIX_Data_Final);
                }
                else
                {
                    SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // Requesting T_DataSet is what fills SP.Retorno_DataSet, which the next step
                // reads.
                myCon.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.T_DataSet);

                // Only the first result table is bound. Replacing the source drops the current focus,
                // so the selected batch is lost after a refresh.
                gridControl_Bordero.DataSource = SP.Retorno_DataSet.Tables[0];

                SP = null;
            }
            finally
            {
                // The connection is closed and the busy state cleared whether or not the load succeeds.
                if (myCon != null)
                    myCon.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        private void Limpar_Filtros()
        {
            radioGroup_Periodo.SelectedIndex = 0;
            radioGroup_Status.SelectedIndex = 0;

            // Both bounds are reset to the current moment, replacing the designer's fixed sample
            // dates.
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now;
            // Both bounds take the same instant, so after a reset the range spans a single moment
            // until the user edits it.
            evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;
        }

        #region " Código gerado pelo Windows Forms Designer "

        protected override void Dispose(bool disposing)
        {
            // components owns dockManager_Principal, which was created with this container, so
            // disposing it here also releases the dock manager.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Exigido pelo Windows Form Designer
        //NOTA: o procedimento a seguir é exigido pelo Windows Form Designer
        //Pode ser modificado usando o Windows Form Designer.  
        //Não a modifique usando o editor de códigos.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar_Grid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aprovar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xtraScrollableControl_Filtros = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Periodo = new DevExpress.XtraEditors.RadioGroup();
            this.evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Status = new DevExpress.XtraEditors.RadioGroup();
            this.gridControl_Bordero = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bordero = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).BeginInit();
            this.dockPanel_Filtros_Servidor.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.xtraScrollableControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Atualizar_Grid,
            this.barButtonItem_Aprovar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 3;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(1190, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Atualizar_Grid
            // 
            this.barButtonItem_Atualizar_Grid.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar_Grid.Id = 1;
            this.barButtonItem_Atualizar_Grid.Name = "barButtonItem_Atualizar_Grid";
            // 
            // barButtonItem_Aprovar
            // 
            this.barButtonItem_Aprovar.Caption = "Aprovar Borderô";
            this.barButtonItem_Aprovar.Id = 2;
            this.barButtonItem_Aprovar.Name = "barButtonItem_Aprovar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Borderô";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar_Grid);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Aprovar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Borderô";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 648);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
            // 
            // dockManager_Principal
            // 
            this.dockManager_Principal.Form = this;
            this.dockManager_Principal.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_Filtros_Servidor});
            this.dockManager_Principal.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_Filtros_Servidor
            // 
            this.dockPanel_Filtros_Servidor.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel_Filtros_Servidor.ID = new System.Guid("c8af6b32-3874-4923-bcb8-61cbac5d554d");
            this.dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 143);
            this.dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            this.dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 111);
            this.dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1190, 111);
            this.dockPanel_Filtros_Servidor.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.xtraScrollableControl_Filtros);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1182, 83);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // xtraScrollableControl_Filtros
            // 
            this.xtraScrollableControl_Filtros.Controls.Add(this.groupControl1);
            this.xtraScrollableControl_Filtros.Controls.Add(this.groupControl2);
            this.xtraScrollableControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl_Filtros.Name = "xtraScrollableControl_Filtros";
            this.xtraScrollableControl_Filtros.Size = new System.Drawing.Size(1182, 83);
            this.xtraScrollableControl_Filtros.TabIndex = 8;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup_Periodo);
            this.groupControl1.Controls.Add(this.evranoPeriodo_Periodo);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(212, 77);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Período";
            // 
            // radioGroup_Periodo
            // 
            this.radioGroup_Periodo.Location = new System.Drawing.Point(7, 24);
            this.radioGroup_Periodo.Name = "radioGroup_Periodo";
            this.radioGroup_Periodo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Validação")});
            this.radioGroup_Periodo.Size = new System.Drawing.Size(200, 22);
            this.radioGroup_Periodo.TabIndex = 1;
            // 
            // evranoPeriodo_Periodo
            // 
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2014, 3, 28, 23, 59, 59, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2014, 3, 28, 0, 0, 0, 0);
            this.evranoPeriodo_Periodo.Location = new System.Drawing.Point(7, 50);
            this.evranoPeriodo_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            this.evranoPeriodo_Periodo.Size = new System.Drawing.Size(200, 20);
            this.evranoPeriodo_Periodo.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.radioGroup_Status);
            this.groupControl2.Location = new System.Drawing.Point(221, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(209, 77);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Exibir Somente";
            // 
            // radioGroup_Status
            // 
            this.radioGroup_Status.Location = new System.Drawing.Point(5, 24);
            this.radioGroup_Status.MenuManager = this.ribbon_Principal;
            this.radioGroup_Status.Name = "radioGroup_Status";
            this.radioGroup_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Validados"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Não Validados")});
            this.radioGroup_Status.Size = new System.Drawing.Size(198, 46);
            this.radioGroup_Status.TabIndex = 1;
            // 
            // gridControl_Bordero
            // 
            this.gridControl_Bordero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Bordero.Location = new System.Drawing.Point(0, 254);
            this.gridControl_Bordero.MainView = this.gridView_Bordero;
            this.gridControl_Bordero.MenuManager = this.ribbon_Principal;
            this.gridControl_Bordero.Name = "gridControl_Bordero";
            this.gridControl_Bordero.Size = new System.Drawing.Size(1190, 394);
            this.gridControl_Bordero.TabIndex = 3;
            this.gridControl_Bordero.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bordero});
            // 
            // gridView_Bordero
            // 
            this.gridView_Bordero.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Bordero.GridControl = this.gridControl_Bordero;
            this.gridView_Bordero.Name = "gridView_Bordero";
            this.gridView_Bordero.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Emissão";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "bord_regi_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "bord_regi_date", "Registros: {0}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 83;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Documento";
            this.gridColumn2.FieldName = "bord_docu_numb";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 93;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Data Validação";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "bord_data_validacao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 97;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Aprovado Por";
            this.gridColumn4.FieldName = "cuse_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 176;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Observações";
            this.gridColumn5.FieldName = "bord_memo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 619;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "bord_id";
            this.gridColumn6.FieldName = "bord_id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // frmManutencao_Borderos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.gridControl_Bordero);
            this.Controls.Add(this.dockPanel_Filtros_Servidor);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Borderos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Borderôs";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmManutencao_Borderos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).EndInit();
            this.dockPanel_Filtros_Servidor.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.xtraScrollableControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
