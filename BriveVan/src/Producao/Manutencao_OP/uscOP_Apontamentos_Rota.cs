/*
 * A read-only banded grid lists the route steps of either a production schedule or a production
 * order, and editable users can open a recording form for the focused step. Each Carregar overload
 * clears the other source field and reloads its own record by ID and Pkey. When that load
 * succeeds, Atualizar_Grid runs a stored procedure keyed by whichever source is set and binds the
 * result. Ajustar_Edicao runs near the end of each Carregar and hides or locks editing for
 * read-only instances. Connections passed in stay open, while connections a method creates are
 * closed by that method.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_Apontamentos;
using CALTARIX;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Lists the route steps of a production schedule or a production order. The Apontada cell is
    /// coloured by format rules: green when Pendente &lt;= 0, red when Qtde_Apontada = 0, and
    /// yellow when both are above zero. For example, Pendente 60 with Apontada 40 shows yellow.
    /// </summary>
    public class uscOP_Apontamentos_Rota : XtraUserControl
    {
        /// <summary>
        /// myProgramacao and myOrdem_Producao are both null until the first Carregar. After either
        /// overload, at most one of them is non-null, because each overload nulls the other before
        /// loading.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao;
        private clsOrdem_Producao myOrdem_Producao;
        /// <summary>
        /// Set once in the constructor and read only by Ajustar_Edicao.
        /// </summary>
        private bool myEditavel = false;

        /// <summary>
        /// Fixed key under which each user's saved grid layouts are stored. Changing it leaves
        /// layouts saved under the old key unused.
        /// </summary>
        private const string myGrid_Layout_ID = "7EA98CAF-8B1F-43B3-ADBC-59D970BA01F8";

        private RibbonControl ribbonControl_Opcoes;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private GridControl bandedGrid_Rota;
        private BandedGridView bandedGridView_Rota;
        private BandedGridColumn gridColumn1;
        private BandedGridColumn gridColumn2;
        private BandedGridColumn gridColumn3;
        private BandedGridColumn gridColumn4;
        private BandedGridColumn gridColumn5;
        private BandedGridColumn gridColumn9;
        private BandedGridColumn gridColumn8;
        private BandedGridColumn gridColumn6;
        /// <summary>
        /// The green, red and yellow format rules are all attached to this column and colour only
        /// its cells.
        /// </summary>
        private BandedGridColumn gridColumn_Qtde_Apontada;
        /// <summary>
        /// bandedGridColumn1 is bound to flcr_pkey and never made visible. The record action reads
        /// the step key through it.
        /// </summary>
        private BandedGridColumn bandedGridColumn1;
        /// <summary>
        /// bandedGridColumn2 is a hidden column bound to Pendente, the field the green and yellow
        /// rules test.
        /// </summary>
        private BandedGridColumn bandedGridColumn2;
        private BarButtonItem barButtonItem_Apontar;
        private BandedGridColumn bandedGridColumn3;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private PopupControlContainer popupControlContainer_Layout;
        private PopupControlContainer popupControlContainer1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private IContainer components = null;

        /// <summary>
        /// The control does not reload itself after a recording. A handler can call Atualizar_Grid
        /// to refresh the rows.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Editavel decides whether the record button and double-click can open the recording form.
        /// It takes effect only once Ajustar_Edicao runs from Carregar.
        /// </summary>
        public uscOP_Apontamentos_Rota(bool Editavel)
        {
            myEditavel = Editavel;
            InitializeComponent();
            // Inicializar_Componentes configures controls created by InitializeComponent, so it
            // must run after it.
            Inicializar_Componentes();

            bandedGridView_Rota.DoubleClick += (s, e) =>
            {
                // The ribbon is hidden for read-only users, so its visibility doubles as the
                // edit-rights check for double-click.
                if (!ribbonControl_Opcoes.Visible) return;
                // The handler never reads the event args, so passing null is enough.
                BarButtonItem_Apontar_ItemClick(s, null);
            };
            // The ribbon button and the double-click path share one handler, so both apply the
            // same focused-row check and refresh rule.
            barButtonItem_Apontar.ItemClick += BarButtonItem_Apontar_ItemClick;
        }

        private void BarButtonItem_Apontar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, either an empty grid or a group row.
            if (bandedGridView_Rota.FocusedRowHandle < 0) return;

            // Reads the key from the non-visible flcr_pkey column. The column must stay in the
            // view for this lookup to work.
            string flcr_pkey = bandedGridView_Rota.GetFocusedRowCellValue("flcr_pkey").ToString();
            // The form is given only the route step key. No schedule or order object is passed to
            // it.
            frmApontamento_OP_Novo frmApontamento = new frmApontamento_OP_Novo(flcr_pkey);

            // Only Cancel skips the refresh. Any other dialog result reloads the grid.
            if (frmApontamento.ShowDialog() == DialogResult.Cancel) return;

            // Trabalho_Iniciar and Trabalho_Descansar bracket the event, so any reload a
            // subscriber performs runs between them.
            this.CALTARIX_Trabalho_Iniciar();

            // The grid is not reloaded here. Reloading depends on a subscriber to this event, and
            // with none attached nothing changes.
            CALTARIX_Atualizar_Grid?.Invoke(this, new EventArgs());

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Ties the options toolbar to this grid, picks which of its buttons appear, and applies
        /// the read-only grid look.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The controlled view must be set before layouts are loaded so they apply to this
            // grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Rota;
            // Columns, Expand, Collapse, Export and Print are shown. Mark, Unmark, Edit and
            // Process stay hidden because the grid is never edited or selected.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Layouts are looked up per logged-in user under the fixed key, so two users keep
            // separate layouts for this grid.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Rows are read-only and zebra-striped with a footer. Headers wrap but row text does
            // not, and the filter row, group panel, search panel and selection checkboxes are all
            // off.
            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Rota, oAtributos);

        }

        /// <summary>
        /// Only ID and Pkey are read from the argument, so the caller's object need not be fully
        /// loaded.
        /// </summary>
        public void Carregar(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            // Clears the other source so Atualizar_Grid queries by schedule. That method checks
            // myProgramacao first.
            myOrdem_Producao = null;

            // Records whether this call owns the connection, which decides who closes it on both
            // the normal and the exception path.
            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    bCriou_Conexao = true;
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                }

                // Builds a fresh instance from ID and Pkey and reloads it on this connection,
                // instead of keeping the caller's object.
                myProgramacao = new clsOrdem_Producao_Programacao(Sessao.Sessao_Atual, objConexao);
                myProgramacao.ID = programacao.ID;
                myProgramacao.Pkey = programacao.Pkey;

                // If loading fails, the grid keeps whatever data it showed before.
                if (myProgramacao.Carregar())
                {
                    // Passing the same connection lets the grid query reuse it instead of opening
                    // a second one.
                    Atualizar_Grid(objConexao);
                }

                // Runs whether or not loading succeeded, so read-only locking always applies.
                Ajustar_Edicao();

                // Only a connection created here is closed. A connection passed in by the caller
                // stays open for the caller to manage.
                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                // Errors are handed to Erros.Processar_Erro and not rethrown, so the caller cannot
                // tell a failed load from a successful one.
                Erros.Processar_Erro(e);
            }
            finally
            {
                // Covers the exception path. It is skipped when the connection was already closed
                // above.
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        public void Carregar(clsOrdem_Producao ordem_producao, ConexaoSqlClient objConexao = null)
        {
            // Clears the schedule so Atualizar_Grid falls through to the production-order branch.
            myProgramacao = null;

            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    bCriou_Conexao = true;
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                }

                myOrdem_Producao = new clsOrdem_Producao(Sessao.Sessao_Atual, objConexao);
                myOrdem_Producao.ID = ordem_producao.ID;
                myOrdem_Producao.Pkey = ordem_producao.Pkey;

                // On a failed load the grid keeps its earlier rows, which may belong to a
                // different source.
                if (myOrdem_Producao.Carregar())
                {
                    Atualizar_Grid(objConexao);
                }

                Ajustar_Edicao();

                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
            }
            finally
            {
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        /// <summary>
        /// Public so a host, for example a CALTARIX_Atualizar_Grid handler, can refresh without
        /// calling Carregar again. If neither source is set, the procedure is run with no
        /// parameters added.
        /// </summary>
        public void Atualizar_Grid(ConexaoSqlClient objConexao = null)
        {
            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bCriou_Conexao = true;
                }

                // One procedure serves both sources. Example: schedule ID 12 sends @prom_id = 12
                // and @pror_id = NULL.
                Stored_Procedure sp_flcr = new Stored_Procedure("sp_uscOP_Apontamentos_Rota_Atualizar_Grid");

                // Exactly one of @prom_id and @pror_id carries an ID and the other is sent as
                // NULL. The schedule wins when both sources are set.
                if (myProgramacao != null)
                {
                    sp_flcr.Adicionar_Parametro("@prom_id", SqlDbType.Int, myProgramacao.ID);
                    sp_flcr.Adicionar_Parametro("@pror_id", SqlDbType.Int, DBNull.Value);
                }
                else if (myOrdem_Producao != null)
                {
                    sp_flcr.Adicionar_Parametro("@prom_id", SqlDbType.Int, DBNull.Value);
                    sp_flcr.Adicionar_Parametro("@pror_id", SqlDbType.Int, myOrdem_Producao.ID);
                }

                // Runs the procedure on the given connection and fills sp_flcr.Retorno_DataSet,
                // which the next line reads.
                objConexao.Carregar_Stored_Procedure(sp_flcr);
                // Only the first result table of the procedure is bound.
                bandedGrid_Rota.DataSource = sp_flcr.Retorno_DataSet.Tables[0];

                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
            }
            finally
            {
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        /// <summary>
        /// Called by both Carregar overloads after loading, so a read-only instance is locked even
        /// when nothing was loaded.
        /// </summary>
        private void Ajustar_Edicao()
        {
            // Controls are only ever locked here, never unlocked. Editavel is fixed at
            // construction.
            if (!myEditavel)
            {
                ribbonControl_Opcoes.Visible = false;
                // Each call locks one kind of editor on this control: simple buttons, combo boxes,
                // text edits, memo edits and check edits.
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns both popup containers created with it, then
        /// the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a ribbon row, then the grid options panel, then the grid with
        /// three bands for route data, unit standard times and quantities.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscOP_Apontamentos_Rota));
            GridFormatRule formatRule_Verde = new GridFormatRule();
            FormatConditionRuleExpression regra_Verde = new FormatConditionRuleExpression();
            GridFormatRule formatRule_Vermelho = new GridFormatRule();
            FormatConditionRuleExpression regra_Vermelho = new FormatConditionRuleExpression();
            GridFormatRule formatRule_Amarelo = new GridFormatRule();
            FormatConditionRuleExpression regra_Amarelo = new FormatConditionRuleExpression();
            gridColumn_Qtde_Apontada = new BandedGridColumn();
            ribbonControl_Opcoes = new RibbonControl();
            barButtonItem_Apontar = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            bandedGrid_Rota = new GridControl();
            bandedGridView_Rota = new BandedGridView();
            gridBand1 = new GridBand();
            bandedGridColumn3 = new BandedGridColumn();
            gridColumn1 = new BandedGridColumn();
            gridColumn2 = new BandedGridColumn();
            gridColumn3 = new BandedGridColumn();
            gridColumn4 = new BandedGridColumn();
            gridColumn5 = new BandedGridColumn();
            gridBand2 = new GridBand();
            gridColumn9 = new BandedGridColumn();
            gridColumn8 = new BandedGridColumn();
            gridBand3 = new GridBand();
            gridColumn6 = new BandedGridColumn();
            bandedGridColumn1 = new BandedGridColumn();
            bandedGridColumn2 = new BandedGridColumn();
            layoutControl1 = new LayoutControl();
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            popupControlContainer_Layout = new PopupControlContainer(components);
            popupControlContainer1 = new PopupControlContainer(components);
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)ribbonControl_Opcoes).BeginInit();
            ((ISupportInitialize)bandedGrid_Rota).BeginInit();
            ((ISupportInitialize)bandedGridView_Rota).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            caltarixOpcoesGridView_Principal.SuspendLayout();
            ((ISupportInitialize)popupControlContainer_Layout).BeginInit();
            ((ISupportInitialize)popupControlContainer1).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // gridColumn_Qtde_Apontada
            // 
            gridColumn_Qtde_Apontada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Apontada.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Qtde_Apontada.Caption = "Apontada";
            gridColumn_Qtde_Apontada.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Qtde_Apontada.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Qtde_Apontada.FieldName = "Qtde_Apontada";
            gridColumn_Qtde_Apontada.Name = "gridColumn_Qtde_Apontada";
            gridColumn_Qtde_Apontada.Visible = true;
            gridColumn_Qtde_Apontada.Width = 80;
            // 
            // ribbonControl_Opcoes
            // 
            ribbonControl_Opcoes.AllowMinimizeRibbon = false;
            ribbonControl_Opcoes.Dock = DockStyle.None;
            ribbonControl_Opcoes.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl_Opcoes.DrawGroupsBorderMode = DefaultBoolean.True;
            ribbonControl_Opcoes.ExpandCollapseItem.Id = 0;
            ribbonControl_Opcoes.Items.AddRange(new BarItem[] { ribbonControl_Opcoes.ExpandCollapseItem, barButtonItem_Apontar });
            ribbonControl_Opcoes.Location = new Point(2, 2);
            ribbonControl_Opcoes.MaxItemId = 19;
            ribbonControl_Opcoes.Name = "ribbonControl_Opcoes";
            ribbonControl_Opcoes.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbonControl_Opcoes.RibbonStyle = RibbonControlStyle.Office2019;
            ribbonControl_Opcoes.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl_Opcoes.ShowQatLocationSelector = false;
            ribbonControl_Opcoes.ShowToolbarCustomizeItem = false;
            ribbonControl_Opcoes.Size = new Size(1027, 57);
            ribbonControl_Opcoes.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Opcoes.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Apontar
            // 
            barButtonItem_Apontar.Caption = "Registrar Apontamento";
            barButtonItem_Apontar.Id = 18;
            barButtonItem_Apontar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Apontar.ImageOptions.SvgImage");
            barButtonItem_Apontar.Name = "barButtonItem_Apontar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Apontar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // bandedGrid_Rota
            // 
            bandedGrid_Rota.Location = new Point(2, 69);
            bandedGrid_Rota.MainView = bandedGridView_Rota;
            bandedGrid_Rota.MenuManager = ribbonControl_Opcoes;
            bandedGrid_Rota.Name = "bandedGrid_Rota";
            bandedGrid_Rota.Size = new Size(1027, 436);
            bandedGrid_Rota.TabIndex = 2;
            bandedGrid_Rota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView_Rota });
            // 
            // bandedGridView_Rota
            // 
            bandedGridView_Rota.Bands.AddRange(new GridBand[] { gridBand1, gridBand2, gridBand3 });
            bandedGridView_Rota.Columns.AddRange(new BandedGridColumn[] { bandedGridColumn3, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn9, gridColumn8, gridColumn6, gridColumn_Qtde_Apontada, bandedGridColumn1, bandedGridColumn2 });
            formatRule_Verde.Column = gridColumn_Qtde_Apontada;
            formatRule_Verde.ColumnApplyTo = gridColumn_Qtde_Apontada;
            formatRule_Verde.Name = "Format_Verde";
            regra_Verde.Appearance.BackColor = Color.FromArgb(192, 255, 192);
            regra_Verde.Appearance.Options.UseBackColor = true;
            regra_Verde.Expression = "[Pendente] <= 0";
            formatRule_Verde.Rule = regra_Verde;
            formatRule_Vermelho.Column = gridColumn_Qtde_Apontada;
            formatRule_Vermelho.ColumnApplyTo = gridColumn_Qtde_Apontada;
            formatRule_Vermelho.Name = "Format_Vermelho";
            regra_Vermelho.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            regra_Vermelho.Appearance.Options.UseBackColor = true;
            regra_Vermelho.Expression = "[Qtde_Apontada] = 0";
            formatRule_Vermelho.Rule = regra_Vermelho;
            formatRule_Amarelo.Column = gridColumn_Qtde_Apontada;
            formatRule_Amarelo.ColumnApplyTo = gridColumn_Qtde_Apontada;
            formatRule_Amarelo.Name = "Format_Amarelo";
            regra_Amarelo.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            regra_Amarelo.Appearance.Options.UseBackColor = true;
            regra_Amarelo.Expression = "[Pendente] > 0 And [Qtde_Apontada] > 0";
            formatRule_Amarelo.Rule = regra_Amarelo;
            bandedGridView_Rota.FormatRules.Add(formatRule_Verde);
            bandedGridView_Rota.FormatRules.Add(formatRule_Vermelho);
            bandedGridView_Rota.FormatRules.Add(formatRule_Amarelo);
            bandedGridView_Rota.GridControl = bandedGrid_Rota;
            bandedGridView_Rota.Name = "bandedGridView_Rota";
            bandedGridView_Rota.OptionsView.ColumnAutoWidth = false;
            // 
            // gridBand1
            // 
            gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            gridBand1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBand1.Caption = "Dados da Rota Atrelada à Programação";
            gridBand1.Columns.Add(bandedGridColumn3);
            gridBand1.Columns.Add(gridColumn1);
            gridBand1.Columns.Add(gridColumn2);
            gridBand1.Columns.Add(gridColumn3);
            gridBand1.Columns.Add(gridColumn4);
            gridBand1.Columns.Add(gridColumn5);
            gridBand1.Name = "gridBand1";
            gridBand1.VisibleIndex = 0;
            gridBand1.Width = 650;
            // 
            // bandedGridColumn3
            // 
            bandedGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            bandedGridColumn3.Caption = "Programação";
            bandedGridColumn3.FieldName = "prom_qty_sequencia";
            bandedGridColumn3.Name = "bandedGridColumn3";
            bandedGridColumn3.Visible = true;
            bandedGridColumn3.Width = 90;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn1.Caption = "Rota SQ";
            gridColumn1.FieldName = "flcr_sequencia";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.Width = 70;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Produto";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.Width = 140;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.Caption = "Sequ";
            gridColumn3.FieldName = "flcr_oper_code";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Atividade";
            gridColumn4.FieldName = "oper_desc";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.Width = 150;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Equipamento";
            gridColumn5.FieldName = "Equipamento";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.Width = 150;
            // 
            // gridBand2
            // 
            gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBand2.Caption = "Tempos Padrões Unitários";
            gridBand2.Columns.Add(gridColumn9);
            gridBand2.Columns.Add(gridColumn8);
            gridBand2.Name = "gridBand2";
            gridBand2.VisibleIndex = 1;
            gridBand2.Width = 160;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn9.Caption = "Produção";
            gridColumn9.DisplayFormat.FormatString = "{0:N0} Min";
            gridColumn9.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn9.FieldName = "flcr_tempo_padrao";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.Width = 80;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn8.Caption = "Setup";
            gridColumn8.DisplayFormat.FormatString = "{0:N0} Min";
            gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn8.FieldName = "flcr_tempo_setup";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.Width = 80;
            // 
            // gridBand3
            // 
            gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBand3.Caption = "Quantidades";
            gridBand3.Columns.Add(gridColumn6);
            gridBand3.Columns.Add(gridColumn_Qtde_Apontada);
            gridBand3.Name = "gridBand3";
            gridBand3.VisibleIndex = 2;
            gridBand3.Width = 160;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn6.Caption = "Solicitada";
            gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn6.FieldName = "Qtde_Solicitada";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.Width = 80;
            // 
            // bandedGridColumn1
            // 
            bandedGridColumn1.Caption = "flcr_pkey";
            bandedGridColumn1.FieldName = "flcr_pkey";
            bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // bandedGridColumn2
            // 
            bandedGridColumn2.Caption = "Pendente";
            bandedGridColumn2.FieldName = "Pendente";
            bandedGridColumn2.Name = "bandedGridColumn2";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Opcoes_Grid);
            layoutControl1.Controls.Add(bandedGrid_Rota);
            layoutControl1.Controls.Add(ribbonControl_Opcoes);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1031, 507);
            layoutControl1.TabIndex = 4;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Location = new Point(2, 26);
            panelControl_Opcoes_Grid.Margin = new System.Windows.Forms.Padding(0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(1027, 39);
            panelControl_Opcoes_Grid.TabIndex = 16;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.Controls.Add(popupControlContainer_Layout);
            caltarixOpcoesGridView_Principal.Controls.Add(popupControlContainer1);
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(658, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            popupControlContainer_Layout.Location = new Point(187, 98);
            popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            popupControlContainer_Layout.Size = new Size(562, 152);
            popupControlContainer_Layout.TabIndex = 5;
            popupControlContainer_Layout.Visible = false;
            // 
            // popupControlContainer1
            // 
            popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            popupControlContainer1.Location = new Point(187, 98);
            popupControlContainer1.Name = "popupControlContainer1";
            popupControlContainer1.Size = new Size(562, 152);
            popupControlContainer1.TabIndex = 5;
            popupControlContainer1.Visible = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1031, 507);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = ribbonControl_Opcoes;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(1031, 24);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = panelControl_Opcoes_Grid;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(1031, 43);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = bandedGrid_Rota;
            layoutControlItem3.Location = new Point(0, 67);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(1031, 440);
            layoutControlItem3.TextVisible = false;
            // 
            // uscOP_Apontamentos_Rota
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscOP_Apontamentos_Rota";
            Size = new Size(1031, 507);
            ((ISupportInitialize)ribbonControl_Opcoes).EndInit();
            ((ISupportInitialize)bandedGrid_Rota).EndInit();
            ((ISupportInitialize)bandedGridView_Rota).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            layoutControl1.PerformLayout();
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            caltarixOpcoesGridView_Principal.ResumeLayout(false);
            caltarixOpcoesGridView_Principal.PerformLayout();
            ((ISupportInitialize)popupControlContainer_Layout).EndInit();
            ((ISupportInitialize)popupControlContainer1).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }
    }
}
