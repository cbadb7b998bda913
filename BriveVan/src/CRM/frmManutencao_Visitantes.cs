/*
 * Maintains visitor visits in a ribbon form: it loads visits from a stored procedure and shows
 * them either as cards or as a list, and it acts on the visit the user has focused. Load attaches
 * the handlers, then Inicializar_Campos sets the icons, the period and the list options, and then
 * the first Atualizar_Grid runs. The radio group picks pending visits or visits within a period.
 * The selected tab decides which grid receives the loaded table and which view the actions read
 * vistt_id from. Ending, deleting and registering a visit each reload the grid when they complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using CALTARIX;
using static BriveVan.Util;
using DevExpress.XtraEditors;
using BriveVan.Componentes;

namespace BriveVan.CRM
{
    /// <summary>
    /// Objetivo: Maniputação de visitantes.
    /// </summary>
    public class frmManutencao_Visitantes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Visitantes;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Period editor. Its dates reach the query only in mode 1, and only when
        /// CALTARIX_Data_Preenchida is true.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Visitas;
        /// <summary>
        /// Display mode. Index 0 lists pending visits and index 1 lists visits within the period;
        /// the designer gives it exactly these two items.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Exibir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Grid;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.GridControl gridControl_Visitante;
        /// <summary>
        /// Card view on the Cartao tab. When that tab is selected, the action handlers read
        /// vistt_id from its focused card.
        /// </summary>
        private DevExpress.XtraGrid.Views.Card.CardView cardView_Visitante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cracha;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Baixar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// The selected page decides both which grid Atualizar_Grid fills and which view the
        /// Baixar, Excluir and Cracha handlers read.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Visitas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Cartao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lista;
        private DevExpress.XtraGrid.GridControl gridControl_Lista;
        /// <summary>
        /// List view on the Lista tab. It is the view read whenever any page other than Cartao is
        /// selected.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        /// <summary>
        /// Options bar for the list grid. The designer leaves it with no controlled view and all
        /// buttons hidden until Inicializar_Campos sets it up.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Lista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Visitantes()
        {
            // Only the Load handler is wired here, so building the controls cannot start a reload.
            InitializeComponent();
        }

        /// <summary>
        /// Setting index 0 before its handler is attached leaves the period editor disabled, as the
        /// designer set it, which matches mode 0.
        /// </summary>
        private void frmManutencao_Visitantes_Load(object sender, EventArgs e)
        {
            // Handlers are attached here, not in InitializeComponent, so settings made during
            // initialization do not trigger a reload before Inicializar_Campos has run.
            this.radioGroup_Exibir.SelectedIndex = 0;
            barButtonItem_Novo.ItemClick += new ItemClickEventHandler(this.barButtonItem_Novo_ItemClick);
            barButtonItem_Atualizar_Grid.ItemClick += new ItemClickEventHandler(this.barButtonItem_Atualizar_Grid_ItemClick);
            barButtonItem_Cracha.ItemClick += new ItemClickEventHandler(this.barButtonItem_Cracha_ItemClick);
            barButtonItem_Excluir.ItemClick += new ItemClickEventHandler(this.barButtonItem_Excluir_ItemClick);
            barButtonItem_Baixar.ItemClick += new ItemClickEventHandler(this.barButtonItem_Baixar_ItemClick);
            this.radioGroup_Exibir.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Exibir_SelectedIndexChanged);
            this.xtraTabControl_Visitas.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_Visitas_SelectedPageChanged);

            // Inicializar_Campos must run before Atualizar_Grid. It sets the period and the grid
            // options that the first load relies on.
            Inicializar_Campos();
            // The designer selects the Cartao page, so this first load fills the card grid and the
            // list grid stays empty until its tab is opened.
            Atualizar_Grid();
        }

        /// <summary>
        /// Switching tabs reloads the grid because Atualizar_Grid fills only the grid on the
        /// selected tab.
        /// </summary>
        private void xtraTabControl_Visitas_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            Atualizar_Grid();
        }

        private void barButtonItem_Baixar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If the read below fails, the method returns before this value is used.
            String str_vistt_id = string.Empty;

            try
            {
                // The id comes from the view on the selected tab, so it matches what the user
                // sees. If no row is focused, the cell value is null and ToString throws. The
                // catch below turns that into a warning and stops.
                if (this.xtraTabControl_Visitas.SelectedTabPage == this.xtraTabPage_Cartao)
                    str_vistt_id = this.cardView_Visitante.GetRowCellValue(this.cardView_Visitante.FocusedRowHandle, "vistt_id").ToString();
                else
                    str_vistt_id = this.gridView_Lista.GetRowCellValue(this.gridView_Lista.FocusedRowHandle, "vistt_id").ToString();
            }
            catch
            {
                Mensagem.Exibir_Aviso("Selecione um visitante primeiro.");
                return;
            }

            try
            {
                // Nothing is changed unless the user answers Yes.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma término da visita?") == System.Windows.Forms.DialogResult.Yes)
                {
                    // A new visit object is built on every click from the current session and
                    // connection string.
                    clsPortaria_Visita novo = new clsPortaria_Visita(Sessao.Sessao_Atual, Logon.String_Conexao);

                    // ID is the only member set here before Concluir_Visita is called.
                    novo.ID = str_vistt_id;
                    // The end of the visit is stamped with this machine's clock at the moment of
                    // confirmation.
                    novo.Concluir_Visita(DateTime.Now);

                    // Atualizar_Grid reloads with the current mode and tab, so the grid shows the
                    // stored result of the confirmation.
                    Atualizar_Grid();
                }
            }
            catch (Exception ex)
            {
                // Errors from the confirmation, the visit object or the reload all end up here.
                ValnoTra.Tratar_Erro(ex);
            }
        }

        private void barButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            String str_vistt_id = string.Empty;

            try
            {
                // The selection is read the same way as in Baixar. If nothing is focused, the user
                // is warned and nothing is deleted.
                if (this.xtraTabControl_Visitas.SelectedTabPage == this.xtraTabPage_Cartao)
                    str_vistt_id = this.cardView_Visitante.GetRowCellValue(this.cardView_Visitante.FocusedRowHandle, "vistt_id").ToString();
                else
                    str_vistt_id = this.gridView_Lista.GetRowCellValue(this.gridView_Lista.FocusedRowHandle, "vistt_id").ToString();
            }
            catch
            {
                Mensagem.Exibir_Aviso("Selecione um visitante primeiro.");
                return;
            }

            try
            {
                // Deletion needs an explicit Yes. The grid is reloaded afterwards so the removed
                // visit disappears.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão?") == System.Windows.Forms.DialogResult.Yes)
                {
                    clsPortaria_Visita novo = new clsPortaria_Visita(Sessao.Sessao_Atual, Logon.String_Conexao);

                    novo.ID = str_vistt_id;
                    // Excluir is called on an object whose only member set here is ID.
                    novo.Excluir();

                    Atualizar_Grid();
                }
            }
            catch (Exception ex)
            {
                ValnoTra.Tratar_Erro(ex);
            }
        }

        private void barButtonItem_Cracha_ItemClick(object sender, ItemClickEventArgs e)
        {
            String str_vistt_id = string.Empty;

            try
            {
                // The selection is read the same way as in Baixar. If nothing is focused, the user
                // is warned and no report is opened.
                if (this.xtraTabControl_Visitas.SelectedTabPage == this.xtraTabPage_Cartao)
                    str_vistt_id = this.cardView_Visitante.GetRowCellValue(this.cardView_Visitante.FocusedRowHandle, "vistt_id").ToString();
                else
                    str_vistt_id = this.gridView_Lista.GetRowCellValue(this.gridView_Lista.FocusedRowHandle, "vistt_id").ToString();
            }
            catch
            {
                Mensagem.Exibir_Aviso("Selecione um visitante primeiro.");
                return;
            }

            try
            {
                // The busy indicator is shown while the report is rendered.
                Trabalho.Iniciar(true);

                // A new report component is built on each click. For a focused visit with id 42,
                // the formula built next reads {EVRANO_Visitantes.vistt_id} = 42.
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports cr = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // The id is put into the formula without quotes, so the report filters on vistt_id
                // as a number. The report shows only that one visit.
                cr.CALTARIX_SelectionFormula = "{EVRANO_Visitantes.vistt_id} = " + str_vistt_id;

                // The renderer returns its error instead of throwing it, so it is checked below.
                Exception ex = cr.CALTARIX_Renderizar_e_Exibir("Cracha.rpt", "");

                // The busy indicator is cleared before any error is shown.
                Trabalho.Descansar();

                // A null result means the report rendered without error.
                if (ex != null)
                {
                    // Render errors go through Erros with no owning control, while thrown
                    // exceptions go to ValnoTra below.
                    Erros.Processar_Erro(ex, (Control)null);
                }
            }
            catch (Exception ex)
            {
                ValnoTra.Tratar_Erro(ex);
            }
        }

        /// <summary>
        /// A manual reload uses whatever mode, period and tab are current.
        /// </summary>
        private void barButtonItem_Atualizar_Grid_ItemClick(object sender, ItemClickEventArgs e)
        {
            Atualizar_Grid();
        }
        
        /// <summary>
        /// The period editor is enabled only in mode 1, the only mode whose query uses its dates.
        /// Every change of mode reloads the grid.
        /// </summary>
        private void radioGroup_Exibir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.radioGroup_Exibir.SelectedIndex == 0)
            {
                this.evranoPeriodo_Visitas.Enabled = false;
            }
            else if (this.radioGroup_Exibir.SelectedIndex == 1)
            {
                this.evranoPeriodo_Visitas.Enabled = true;
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Opens the registration form modally.
        /// </summary>
        private void barButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmVisitante frm = new frmVisitante();
            // ShowDialog blocks until frmVisitante closes, so DialogResult is final when it is
            // read below.
            frm.ShowDialog();

            // The grid is reloaded only when the dialog ends with OK. A cancelled registration
            // leaves the grid as it was.
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Atualizar_Grid();

            frm = null;
        }

        /// <summary>
        /// Called once from Load, before the first Atualizar_Grid. It sets up the ribbon images,
        /// replaces the designer's period, sets up the list options bar, assigns the button icons
        /// and adds a close button.
        /// </summary>
        private void Inicializar_Campos()
        {
            // The collections are assigned before the button indexes below, because those indexes
            // are positions within them.
            this.ribbon_Visitantes.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Visitantes.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Both ends are set to the current moment, which replaces the period set in the
            // designer.
            this.evranoPeriodo_Visitas.CALTARIX_Data_Inicial = System.DateTime.Now;
            // The designer period ran from 00:00:00 to 23:59:59 of one day. After this, mode 1
            // sends the same instant as start and end until the user edits the period.
            this.evranoPeriodo_Visitas.CALTARIX_Data_Final = System.DateTime.Now;

            // The options component controls only the list view. The card view gets no such
            // buttons.
            evranoOpcoesGridView_Lista.CALTARIX_GridView_Controlado = this.gridView_Lista;
            // The designer left every Exibir flag false. Here five buttons are turned on (columns,
            // expand, export, print, collapse) and four stay hidden.
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Recolher = true;

            // Each index is a position in the image collections built above. The same index is
            // used for the 16 and 32 pixel sets, so both collections must keep the same order.
            this.barButtonItem_Atualizar_Grid.ImageIndex = 9;
            this.barButtonItem_Atualizar_Grid.LargeImageIndex = 9;

            this.barButtonItem_Novo.ImageIndex = 3;
            this.barButtonItem_Novo.LargeImageIndex = 3;

            this.barButtonItem_Cracha.ImageIndex = 11;
            this.barButtonItem_Cracha.LargeImageIndex = 11;

            this.barButtonItem_Excluir.ImageIndex = 7;
            this.barButtonItem_Excluir.LargeImageIndex = 7;

            this.barButtonItem_Baixar.ImageIndex = 23;
            this.barButtonItem_Baixar.LargeImageIndex = 23;


            // The close button is added to the first ribbon page and only closes this form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Visitantes.Pages[0]).ItemClick += new ItemClickEventHandler(this.frmManutencao_Visitantes_ItemClick);
        }

        /// <summary>
        /// Handler for the close button that Inicializar_Campos adds to the ribbon. It is attached
        /// there rather than in Load.
        /// </summary>
        private void frmManutencao_Visitantes_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the busy indicator, calls the procedure with parameters chosen by the display
        /// mode, and binds the first returned table to the grid on the selected tab. It then closes
        /// the connection and clears the indicator. Load, the tab change, the radio change, the
        /// refresh button and the data-changing actions all call it.
        /// </summary>
        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            // A new connection object is created for each reload and closed at the end of this
            // method.
            CALTARIX.ConexaoSqlClient dbatu = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure spatu = new CALTARIX.Stored_Procedure("sp_EVRANO_frmManutencao_Visitantes_Atualizar_Grid");

            // In mode 0 (pending) the period is ignored: both dates go as NULL and @Pendentes is
            // true. Any index other than 0 or 1 adds no parameters at all.
            if (radioGroup_Exibir.SelectedIndex == 0)
            {
                // The parameter types are given explicitly, so the NULL dates are still sent as
                // DateTime.
                spatu.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                spatu.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                // Trace for mode 0: the call sends @Data_Inicial NULL, @Data_Final NULL and
                // @Pendentes 1.
                spatu.Adicionar_Parametro("@Pendentes", System.Data.SqlDbType.Bit, true, false);
            }
            else if (radioGroup_Exibir.SelectedIndex == 1)
            {
                // If the period is not filled, both dates go as NULL with @Pendentes false.
                if (evranoPeriodo_Visitas.CALTARIX_Data_Preenchida)
                {
                    // The dates are sent with their time parts as the editor holds them, so a
                    // whole day goes as 00:00:00 to 23:59:59.
                    spatu.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, evranoPeriodo_Visitas.CALTARIX_Data_Inicial, false);
                    spatu.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, evranoPeriodo_Visitas.CALTARIX_Data_Final, false);
                }
                else
                {
                    spatu.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                    spatu.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                }

                // This is sent in both branches of mode 1. Modes 0 and 1 therefore both pass the
                // same three parameters, and only their values differ.
                spatu.Adicionar_Parametro("@Pendentes", System.Data.SqlDbType.Bit, false, false);
            }

            // Only the first table of the returned DataSet is used.
            dbatu.Carregar_Stored_Procedure(spatu, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Only the grid on the visible tab gets the new table, so the other tab keeps whatever
            // it showed last. That is why switching tabs calls Atualizar_Grid again.
            if (this.xtraTabControl_Visitas.SelectedTabPage == this.xtraTabPage_Cartao)
                this.gridControl_Visitante.DataSource = spatu.Retorno_DataSet.Tables[0];
            else
                this.gridControl_Lista.DataSource = spatu.Retorno_DataSet.Tables[0];

            // The bound DataTable stays referenced by the grid's DataSource after the procedure
            // object is dropped.
            spatu = null;

            // The connection is closed only after the table has been bound.
            dbatu.Fechar();
            // The indicator is cleared only after the grid has its new data.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release its own resources.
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
        /// Builds the ribbon, the filter panel and two tabs, each with its own grid. Both grids map
        /// the field vistt_id, which the action handlers read by name. The card view also shows the
        /// photo and the reason as a memo. The list view has hidden company, vehicle and plate
        /// columns, plus a preview row for vistt_motivo_visita. Both views are read-only. The
        /// period set here is later replaced in Inicializar_Campos, and Load is the only event
        /// handler wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Visitantes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Grid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cracha = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Baixar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoPeriodo_Visitas = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Exibir = new DevExpress.XtraEditors.RadioGroup();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridControl_Visitante = new DevExpress.XtraGrid.GridControl();
            this.cardView_Visitante = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.xtraTabControl_Visitas = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Cartao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Lista = new DevExpress.XtraTab.XtraTabPage();
            this.evranoOpcoesGridView_Lista = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Lista = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lista = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Visitantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Visitante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView_Visitante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Visitas)).BeginInit();
            this.xtraTabControl_Visitas.SuspendLayout();
            this.xtraTabPage_Cartao.SuspendLayout();
            this.xtraTabPage_Lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Visitantes
            // 
            this.ribbon_Visitantes.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Visitantes.ExpandCollapseItem.Id = 0;
            this.ribbon_Visitantes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Visitantes.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Atualizar_Grid,
            this.barButtonItem_Cracha,
            this.barButtonItem_Excluir,
            this.barButtonItem_Baixar});
            this.ribbon_Visitantes.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Visitantes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbon_Visitantes.MaxItemId = 6;
            this.ribbon_Visitantes.Name = "ribbon_Visitantes";
            this.ribbon_Visitantes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Visitantes.Size = new System.Drawing.Size(1190, 143);
            this.ribbon_Visitantes.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Atualizar_Grid
            // 
            this.barButtonItem_Atualizar_Grid.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar_Grid.Id = 2;
            this.barButtonItem_Atualizar_Grid.Name = "barButtonItem_Atualizar_Grid";
            // 
            // barButtonItem_Cracha
            // 
            this.barButtonItem_Cracha.Caption = "Visualizar Crachá";
            this.barButtonItem_Cracha.Id = 3;
            this.barButtonItem_Cracha.Name = "barButtonItem_Cracha";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir Registro";
            this.barButtonItem_Excluir.Id = 4;
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Baixar
            // 
            this.barButtonItem_Baixar.Caption = "Baixar Visita";
            this.barButtonItem_Baixar.Id = 5;
            this.barButtonItem_Baixar.Name = "barButtonItem_Baixar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Visitantes";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar_Grid);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Baixar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Visitantes";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Cracha);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Crachá";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 648);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Visitantes;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.evranoPeriodo_Visitas);
            this.panelControl1.Controls.Add(this.radioGroup_Exibir);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 143);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1190, 54);
            this.panelControl1.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(244, 11);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 12);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Período de Entrada:";
            // 
            // evranoPeriodo_Visitas
            // 
            this.evranoPeriodo_Visitas.CALTARIX_Data_Final = new System.DateTime(2013, 11, 10, 23, 59, 59, 0);
            this.evranoPeriodo_Visitas.CALTARIX_Data_Inicial = new System.DateTime(2013, 11, 10, 0, 0, 0, 0);
            this.evranoPeriodo_Visitas.CALTARIX_Data_Preenchida = true;
            this.evranoPeriodo_Visitas.Enabled = false;
            this.evranoPeriodo_Visitas.CALTARIX_Exibir_Atalho = false;
            this.evranoPeriodo_Visitas.CALTARIX_Exibir_CheckEdit = true;
            this.evranoPeriodo_Visitas.Location = new System.Drawing.Point(244, 29);
            this.evranoPeriodo_Visitas.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Visitas.Name = "evranoPeriodo_Visitas";
            this.evranoPeriodo_Visitas.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.True;
            this.evranoPeriodo_Visitas.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.True;
            this.evranoPeriodo_Visitas.Size = new System.Drawing.Size(195, 20);
            this.evranoPeriodo_Visitas.TabIndex = 1;
            // 
            // radioGroup_Exibir
            // 
            this.radioGroup_Exibir.Location = new System.Drawing.Point(4, 5);
            this.radioGroup_Exibir.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Exibir.MenuManager = this.ribbon_Visitantes;
            this.radioGroup_Exibir.Name = "radioGroup_Exibir";
            this.radioGroup_Exibir.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Exibir os Visitantes PENDENTES"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Exibir Todos do Período Especificado")});
            this.radioGroup_Exibir.Size = new System.Drawing.Size(235, 42);
            this.radioGroup_Exibir.TabIndex = 0;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // gridControl_Visitante
            // 
            this.gridControl_Visitante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Visitante.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Visitante.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Visitante.MainView = this.cardView_Visitante;
            this.gridControl_Visitante.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Visitante.MenuManager = this.ribbon_Visitantes;
            this.gridControl_Visitante.Name = "gridControl_Visitante";
            this.gridControl_Visitante.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemMemoEdit1});
            this.gridControl_Visitante.Size = new System.Drawing.Size(1184, 454);
            this.gridControl_Visitante.TabIndex = 3;
            this.gridControl_Visitante.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView_Visitante});
            // 
            // cardView_Visitante
            // 
            this.cardView_Visitante.CardWidth = 400;
            this.cardView_Visitante.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn7});
            this.cardView_Visitante.FocusedCardTopFieldIndex = 0;
            this.cardView_Visitante.GridControl = this.gridControl_Visitante;
            this.cardView_Visitante.Name = "cardView_Visitante";
            this.cardView_Visitante.OptionsBehavior.Editable = false;
            this.cardView_Visitante.OptionsBehavior.FieldAutoHeight = true;
            this.cardView_Visitante.OptionsFind.AlwaysVisible = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Visita N°";
            this.gridColumn1.FieldName = "vistt_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 72;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Visitante";
            this.gridColumn2.FieldName = "cont_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 397;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Foto";
            this.gridColumn6.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn6.FieldName = "cont_foto";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Entrada";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "vistt_entrada";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 87;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Saída";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "vistt_saida";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 72;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Anfitrião";
            this.gridColumn5.FieldName = "empl_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 222;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn7.Caption = "Motivo Visita";
            this.gridColumn7.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn7.FieldName = "vistt_motivo_visita";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // xtraTabControl_Visitas
            // 
            this.xtraTabControl_Visitas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Visitas.Location = new System.Drawing.Point(0, 197);
            this.xtraTabControl_Visitas.Name = "xtraTabControl_Visitas";
            this.xtraTabControl_Visitas.SelectedTabPage = this.xtraTabPage_Cartao;
            this.xtraTabControl_Visitas.Size = new System.Drawing.Size(1190, 482);
            this.xtraTabControl_Visitas.TabIndex = 6;
            this.xtraTabControl_Visitas.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Cartao,
            this.xtraTabPage_Lista});
            // 
            // xtraTabPage_Cartao
            // 
            this.xtraTabPage_Cartao.Controls.Add(this.gridControl_Visitante);
            this.xtraTabPage_Cartao.Name = "xtraTabPage_Cartao";
            this.xtraTabPage_Cartao.Size = new System.Drawing.Size(1184, 454);
            this.xtraTabPage_Cartao.Text = "Sintético - Cartão";
            // 
            // xtraTabPage_Lista
            // 
            this.xtraTabPage_Lista.Controls.Add(this.evranoOpcoesGridView_Lista);
            this.xtraTabPage_Lista.Controls.Add(this.gridControl_Lista);
            this.xtraTabPage_Lista.Name = "xtraTabPage_Lista";
            this.xtraTabPage_Lista.Size = new System.Drawing.Size(1184, 454);
            this.xtraTabPage_Lista.Text = "Sintético - Lista";
            // 
            // evranoOpcoesGridView_Lista
            // 
            this.evranoOpcoesGridView_Lista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Lista.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Colunas = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Editar = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Expandir = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Exportar = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Marcar = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Processar = true;
            this.evranoOpcoesGridView_Lista.CALTARIX_Habilitar_Botao_Recolher = true;
            this.evranoOpcoesGridView_Lista.Location = new System.Drawing.Point(936, 0);
            this.evranoOpcoesGridView_Lista.Name = "evranoOpcoesGridView_Lista";
            this.evranoOpcoesGridView_Lista.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Lista.Size = new System.Drawing.Size(228, 32);
            this.evranoOpcoesGridView_Lista.TabIndex = 5;
            this.evranoOpcoesGridView_Lista.CALTARIX_TreeList_Controlado = null;
            // 
            // gridControl_Lista
            // 
            this.gridControl_Lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Lista.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Lista.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Lista.MainView = this.gridView_Lista;
            this.gridControl_Lista.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Lista.MenuManager = this.ribbon_Visitantes;
            this.gridControl_Lista.Name = "gridControl_Lista";
            this.gridControl_Lista.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2,
            this.repositoryItemMemoEdit2});
            this.gridControl_Lista.Size = new System.Drawing.Size(1184, 454);
            this.gridControl_Lista.TabIndex = 4;
            this.gridControl_Lista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lista});
            // 
            // gridView_Lista
            // 
            this.gridView_Lista.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn14,
            this.gridColumn15});
            this.gridView_Lista.GridControl = this.gridControl_Lista;
            this.gridView_Lista.Name = "gridView_Lista";
            this.gridView_Lista.OptionsBehavior.Editable = false;
            this.gridView_Lista.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Lista.OptionsView.ShowPreview = true;
            this.gridView_Lista.PreviewFieldName = "vistt_motivo_visita";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Visita N°";
            this.gridColumn8.FieldName = "vistt_id";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 78;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Visitante";
            this.gridColumn9.FieldName = "cont_desc";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 430;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Entrada";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "vistt_entrada";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn11.Width = 94;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Saída";
            this.gridColumn12.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "vistt_saida";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 78;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Anfitrião";
            this.gridColumn13.FieldName = "empl_desc";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            this.gridColumn13.Width = 194;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Empresa";
            this.gridColumn10.FieldName = "vistt_empresa";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Width = 96;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Veículo";
            this.gridColumn14.FieldName = "vistt_veiculo_modelo";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Width = 96;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Placa";
            this.gridColumn15.FieldName = "vistt_veiculo_placa";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 100;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEdit2.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // frmManutencao_Visitantes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.xtraTabControl_Visitas);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbon_Visitantes);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmManutencao_Visitantes";
            this.Ribbon = this.ribbon_Visitantes;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Portaria - Manutenção de Visitantes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmManutencao_Visitantes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Visitantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Visitante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView_Visitante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Visitas)).EndInit();
            this.xtraTabControl_Visitas.ResumeLayout(false);
            this.xtraTabPage_Cartao.ResumeLayout(false);
            this.xtraTabPage_Lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
