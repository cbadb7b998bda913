/*
 * Lists CIs in a grid, filtered by emission period, branch, movement type, client or supplier, and
 * whether waived CIs are hidden. From the list the user marks CIs for the NF-e generation dialog
 * or opens the focused CI in detail. The constructor builds the controls, configures the grid,
 * sets default filter values and wires the handlers. Only when the form is Shown does Carregar
 * fill the lookup filters and run the first Atualizar_Grid, which binds the DataTable returned by
 * Listar. The myCarregando flag stops the waived-CIs box from querying before that first load, and
 * cntCampo_ID links every key read, focus lookup and detail call to the hidden ID column.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Faturamento.NFe_Irma
{
    // =====================================================================
    // Tela: NF-e coligada de CI (Irma - FENVETOR).
    // =====================================================================
    public class frmCI_NFe_Irma : RibbonForm
    {
        // ID do Layout do DevExpress Grid (campo específico da tela Irma)
        private const string cntGrid_Layout_ID = "927e31a5-22ff-4694-a7ff-e17361ad2937";

        // ID interno da CI só pra dropar no Detalhar
        private const string cntCampo_ID = "GridCol_CI_ID";

        /// <summary>
        /// Starts true so toggling the waived-documents box before Carregar finishes does not
        /// query. Carregar's finally clears it, even when loading the filters fails.
        /// </summary>
        private bool myCarregando = true;

        /// <summary>
        /// Runs the designer setup first, because Inicializar_Componentes configures controls that
        /// only exist once InitializeComponent has created them. Swapping the two calls would fail
        /// on null controls.
        /// </summary>
        public frmCI_NFe_Irma()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Runtime setup done once from the constructor: grid functions and appearance, default
        /// filter values and event wiring. It runs no query. The first database access waits for
        /// the Shown event.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ribbonStatusBar.Visible = false;

            // The layout constant is parsed with new Guid, so it must keep a valid GUID format or
            // the form throws while it is being built.
            ribbon_Principal.CALTARIX_Adicionar_Funcoes_Grid(gridView_CIs, new Guid(cntGrid_Layout_ID), false);
            // Exibir_Checkbox_Selecao provides the row check marks that Gerar_NFe later reads as
            // the set of CIs to process.
            gridView_CIs.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // já nasce com os últimos 30 dias
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Today.AddDays(-30);
            // Opened on 31 March, the default period is 1 March through 31 March.
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Today;
            // This value is passed to Listar as its boolean argument on every refresh, so waived
            // CIs start out excluded.
            checkEdit_Ocultar_Dispensadas.Checked = true;

            // The ribbon buttons only call form methods, so the button and the grid double click
            // share the same Detalhar_CI path.
            this.barButtonItem_Atualizar.ItemClick += (s, e) => this.Atualizar_Grid();
            this.barButtonItem_Gerar_NFe.ItemClick += (s, e) => this.Gerar_NFe();
            this.barButtonItem_Detalhes_CI.ItemClick += (s, e) => this.Detalhar_CI();
            // DoubleClick ignores where the click lands. Detalhar_CI acts on the focused row, so a
            // double click on a header or on empty space still details whatever row holds focus.
            this.gridView_CIs.DoubleClick += (s, e) => this.Detalhar_CI();
            this.checkEdit_Ocultar_Dispensadas.CheckedChanged += (s, e) =>
            {
                // Reloads only after the initial load. The handler is attached after the box is
                // set to checked, so that assignment never triggers a query.
                if (!this.myCarregando) this.Atualizar_Grid();
            };

            // carrega os filtros quando a tela aparece
            this.Shown += (s, e) => this.Carregar();
        }

        // -----------------------------------------------------------------
        // Carga inicial dos filtros (tabelas de consulta)
        // -----------------------------------------------------------------
        private void Carregar()
        {
            // Starts null so the finally block can tell whether the connection was ever created.
            ConexaoSqlClient cn = null;
            try
            {
                // Marks the whole form busy while the lookups load, whereas Atualizar_Grid marks
                // only the grid.
                this.CALTARIX_Trabalho_Iniciar();

                // Both lookup loads share this single connection, which finally closes whatever
                // the outcome.
                cn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
                this.caltarixFiltro_Filial.CALTARIX_Carregar(cn);
                // Set after CALTARIX_Carregar so the logged-in branch is already among the loaded
                // options.
                this.caltarixFiltro_Filial.Filial = Util.Logon.Filial_Atual;

                // Both restrictions are set before CALTARIX_Carregar, so the list holds only movement
                // types that both generate a note and move stock.
                this.caltarixFiltro_Tipo_Movimento.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                this.caltarixFiltro_Tipo_Movimento.CALTARIX_Filtros.Movimenta_Estoque = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                this.caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
                // This lookup is filled only after its two restrictions and the "all" option are
                // in place.
                this.caltarixFiltro_Tipo_Movimento.CALTARIX_Carregar(cn, false);
            }
            catch (Exception e)
            {
                this.CALTARIX_Trabalho_Descansar();

                // Failures here, including failure to create the connection, go through
                // Processar_Erro. Errors returned by Listar in Atualizar_Grid use the flyout
                // variant instead.
                Util.Erros.Processar_Erro(e);
                // Returning here skips the first grid load. The finally block still runs and
                // clears myCarregando, so later refreshes are still allowed.
                return;
            }
            finally
            {
                // Closes only an open connection. If the constructor threw, cn is still null and
                // nothing is closed.
                if (cn != null && cn.Estado_Conexao == ConnectionState.Open)
                    cn.Fechar();

                // Runs on both the success and the failure path, so the busy state always ends.
                this.CALTARIX_Trabalho_Descansar();
                this.myCarregando = false;
            }

            // Runs after the lookup connection is closed. Atualizar_Grid opens its own connection.
            this.Atualizar_Grid();
        }

        // -----------------------------------------------------------------
        // Atualiza a grid de CIs
        // -----------------------------------------------------------------
        private void Atualizar_Grid(int iFocar_CI_ID = 0)
        {
            // período de emissão SEMPRE preenchido, nada de buscar tudo de todo lugar por acidente
            if (!this.caltarixPeriodo.CALTARIX_Data_Preenchida)
            {
                // No connection or busy state exists yet, so this early return needs no cleanup.
                Util.Mensagem.Exibir_Aviso("Informe o período de emissão das CIs.", this);
                return;
            }

            // só pode filtrar por cliente OU por fornecedor na mesma busca, nao os dois de uma vez.
            var String_Cliente_ID = this.caltarixFiltro_Cliente.CALTARIX_Cliente?.ID ?? string.Empty;
            // The null-conditional and ?? turn an unselected supplier into an empty string, so the
            // Trim calls below never see null.
            var String_Fornecedor_ID = this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID ?? string.Empty;
            // A whitespace-only ID counts as empty, so it does not block the other filter.
            if (String_Cliente_ID.Trim() != string.Empty && String_Fornecedor_ID.Trim() != string.Empty)
            {
                // Example: client "10" and supplier "20" give this warning and no query. Client
                // "10" with supplier "  " queries with "10".
                Util.Mensagem.Exibir_Aviso("Escolha o cliente ou o fornecedor, não os dois.", this);
                return;
            }

            ConexaoSqlClient cn = null;
            // Every exit from this try, including the early return after a Listar error, passes
            // through finally and closes the connection.
            try
            {
                // Only the grid shows the busy state, so the filter panel stays usable while rows
                // load.
                this.gridControl_CIs.CALTARIX_Trabalho_Iniciar();

                // Each refresh opens a fresh connection instead of reusing the one from Carregar.
                cn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // manda vazio quando esta em "Todos", pra nao filtrar nada (mesmo padrao do combo da filial)
                var String_Filial = this.caltarixFiltro_Filial.Filial?.ID ?? string.Empty;
                // Movement type is sent by its Pkey, while branch is sent by ID. A null selection
                // becomes an empty string either way.
                var String_Tipo_Movimento = this.caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;

                // A new business object is built for each refresh from the current session and
                // this method's connection.
                var o = new BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma(Util.Sessao.Sessao_Atual, cn);
                // Client and supplier share one ID argument. The client wins when filled; the
                // value is empty when neither is chosen, which means no filter.
                var e = o.Listar(this.caltarixPeriodo.CALTARIX_Data_Inicial, this.caltarixPeriodo.CALTARIX_Data_Final,
                                 String_Filial, String_Tipo_Movimento,
                                 String_Cliente_ID.Trim() != string.Empty ? String_Cliente_ID : String_Fornecedor_ID,
                                 this.checkEdit_Ocultar_Dispensadas.Checked,
                                 out var dt);
                // Listar reports failure through its return value instead of throwing. The grid
                // keeps its previous rows.
                if (e != null)
                {
                    // Ends the grid's busy state before the error flyout appears, so it is not
                    // shown over a busy grid.
                    this.gridControl_CIs.CALTARIX_Trabalho_Descansar();

                    Util.Erros.Processar_Erro_Flyout(e, this);
                    // The return still runs finally, which closes the connection and repeats
                    // Descansar.
                    return;
                }

                // The data source must be set before BestFitColumns and LocateByValue, since both
                // work on the new rows.
                this.gridControl_CIs.DataSource = dt;
                // Widths are recalculated from the new rows' content after each load, so the
                // designer widths apply only until the first successful load.
                this.gridView_CIs.BestFitColumns();

                // se passou foco de uma CI especifica, volta o cursor nela
                if (iFocar_CI_ID > 0)
                {
                    // A negative result means the ID is not among the loaded rows. Focus then
                    // stays where the grid placed it.
                    var iIndice = this.gridView_CIs.LocateByValue(cntCampo_ID, iFocar_CI_ID);
                    // Moving focus here also decides which row Pegar_Focada reports on later
                    // calls.
                    if (iIndice >= 0) this.gridView_CIs.FocusedRowHandle = iIndice;
                }
            }
            catch (Exception e)
            {
                this.gridControl_CIs.CALTARIX_Trabalho_Descansar();

                // Exceptions from the connection, Listar or the data binding end here. If binding
                // never happened, the grid keeps its previous rows.
                Util.Erros.Processar_Erro(e);
                return;
            }
            finally
            {
                // Same guard as in Carregar: only a connection that exists and is open gets
                // closed.
                if (cn != null && cn.Estado_Conexao == ConnectionState.Open)
                    cn.Fechar();

                // Runs after the catch and after early returns alike, so the grid never stays
                // busy.
                this.gridControl_CIs.CALTARIX_Trabalho_Descansar();
            }
        }

        // -----------------------------------------------------------------
        // Gera NF-e coligada: pega as CIs marcadas
        // -----------------------------------------------------------------
        private void Gerar_NFe()
        {
            // pega os IDs das CIs que a pessoa marcou no grid
            var lista_CI_ID = new List<int>();
            // Each key is the text of the GridCol_CI_ID value of a marked row. Example: keys "15",
            // "abc" and "22" give the list 15, 22.
            foreach (var String_ID in this.gridView_CIs.CALTARIX_Pegar_Chaves(cntCampo_ID, true))
            {
                // Keys that are not integers are dropped silently. The invariant culture keeps
                // parsing independent of the user's locale.
                if (int.TryParse(String_ID, System.Globalization.NumberStyles.Integer,
                                 System.Globalization.CultureInfo.InvariantCulture, out var iCI_ID))
                    lista_CI_ID.Add(iCI_ID);
            }

            // The check runs after parsing, so marked rows whose keys all failed to parse also get
            // this warning.
            if (lista_CI_ID.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque as CIs que vão ganhar a NF-e coligada.", this);
                // No dialog opens and the grid is not reloaded when no valid ID was collected.
                return;
            }

            // The focused ID is read only after the dialog closes, from the old rows. After the
            // reload the cursor goes back to that document if it is still listed.
            if (frmCI_NFe_Irma_Gerar.Abrir(this, lista_CI_ID))
                this.Atualizar_Grid(this.Pegar_Focada());
        }

        // -----------------------------------------------------------------
        // Detalhar CI (clique duplo ou botão)
        // -----------------------------------------------------------------
        private int Pegar_Focada()
        {
            // A negative handle means no data row is focused, for example a group row. 0 is the
            // "none" value that callers test for.
            if (this.gridView_CIs.FocusedRowHandle < 0) return 0;
            // The ID column is not visible, but its value is still read from the row's data by
            // field name.
            return Convert.ToInt32(this.gridView_CIs.GetFocusedRowCellValue(cntCampo_ID));
        }

        /// <summary>
        /// Opens the focused CI in the note detail screen through Navegacao_Rapida. It is reached
        /// both from the ribbon button and from a grid double click, and it does not reload the
        /// grid afterwards.
        /// </summary>
        private void Detalhar_CI()
        {
            // Uses the same focused-row reading that Gerar_NFe uses to restore focus after a
            // reload.
            var iCI_ID = this.Pegar_Focada();
            // IDs of zero or less open nothing. This covers the no-focus case from Pegar_Focada.
            if (iCI_ID <= 0) return;

            // The navigation call returns an error object instead of throwing. Only a non-null
            // result is reported.
            if (Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this, iCI_ID, false) is var e && e != null)
                Util.Erros.Processar_Erro(e);
        }

        #region Designer.cs

        /// <summary>
        /// Container for designer components that need disposal. Dispose releases it along with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The container is released only on explicit disposal (disposing true). The base Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every control inside paired BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// calls, so layout is computed once at the end. The grid is added to Controls before the
        /// panel and the ribbon. Docking lays out the later-added controls first, so the ribbon
        /// takes the top, the filter panel sits below it, and the grid fills what is left. The
        /// fixed period values set here are replaced by Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gerar_NFe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhes_CI = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_NFe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_Filtros = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Ocultar_Dispensadas = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Destinatario = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.labelControl_Fornecedor = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Origem = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Tipo_Movimento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.labelControl_Tipo_Movimento = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Emissao = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.gridControl_CIs = new DevExpress.XtraGrid.GridControl();
            this.gridView_CIs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_CI_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CI_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CI_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_CI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dispensada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dispensa_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).BeginInit();
            this.panelControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ocultar_Dispensadas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinatario)).BeginInit();
            this.groupControl_Destinatario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origem)).BeginInit();
            this.groupControl_Origem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emissao)).BeginInit();
            this.groupControl_Emissao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CIs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CIs)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Gerar_NFe,
            this.barButtonItem_Detalhes_CI});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 4;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1200, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Gerar_NFe
            // 
            this.barButtonItem_Gerar_NFe.Caption = "Gerar NF-e";
            this.barButtonItem_Gerar_NFe.Id = 2;
            this.barButtonItem_Gerar_NFe.Name = "barButtonItem_Gerar_NFe";
            // 
            // barButtonItem_Detalhes_CI
            // 
            this.barButtonItem_Detalhes_CI.Caption = "Detalhes da CI";
            this.barButtonItem_Detalhes_CI.Id = 3;
            this.barButtonItem_Detalhes_CI.Name = "barButtonItem_Detalhes_CI";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lista,
            this.ribbonPageGroup_NFe});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.AllowTextClipping = false;
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // ribbonPageGroup_NFe
            // 
            this.ribbonPageGroup_NFe.AllowTextClipping = false;
            this.ribbonPageGroup_NFe.ItemLinks.Add(this.barButtonItem_Gerar_NFe);
            this.ribbonPageGroup_NFe.ItemLinks.Add(this.barButtonItem_Detalhes_CI);
            this.ribbonPageGroup_NFe.Name = "ribbonPageGroup_NFe";
            this.ribbonPageGroup_NFe.Text = "NF-e Coligada";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 676);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1200, 24);
            // 
            // panelControl_Filtros
            // 
            this.panelControl_Filtros.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Filtros.Controls.Add(this.checkEdit_Ocultar_Dispensadas);
            this.panelControl_Filtros.Controls.Add(this.groupControl_Destinatario);
            this.panelControl_Filtros.Controls.Add(this.groupControl_Origem);
            this.panelControl_Filtros.Controls.Add(this.groupControl_Emissao);
            this.panelControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtros.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Filtros.Name = "panelControl_Filtros";
            this.panelControl_Filtros.Size = new System.Drawing.Size(1200, 84);
            this.panelControl_Filtros.TabIndex = 0;
            // 
            // checkEdit_Ocultar_Dispensadas
            // 
            this.checkEdit_Ocultar_Dispensadas.Location = new System.Drawing.Point(1013, 31);
            this.checkEdit_Ocultar_Dispensadas.Name = "checkEdit_Ocultar_Dispensadas";
            this.checkEdit_Ocultar_Dispensadas.Properties.Caption = "Não exibir CIs dispensadas";
            this.checkEdit_Ocultar_Dispensadas.Size = new System.Drawing.Size(180, 20);
            this.checkEdit_Ocultar_Dispensadas.TabIndex = 3;
            // 
            // groupControl_Destinatario
            // 
            this.groupControl_Destinatario.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Destinatario.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Destinatario.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.groupControl_Destinatario.Controls.Add(this.labelControl_Fornecedor);
            this.groupControl_Destinatario.Controls.Add(this.caltarixFiltro_Cliente);
            this.groupControl_Destinatario.Controls.Add(this.labelControl_Cliente);
            this.groupControl_Destinatario.Location = new System.Drawing.Point(605, 5);
            this.groupControl_Destinatario.Name = "groupControl_Destinatario";
            this.groupControl_Destinatario.Size = new System.Drawing.Size(400, 74);
            this.groupControl_Destinatario.TabIndex = 2;
            this.groupControl_Destinatario.Text = "Destinatário";
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(80, 49);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(314, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 3;
            // 
            // labelControl_Fornecedor
            // 
            this.labelControl_Fornecedor.Location = new System.Drawing.Point(8, 52);
            this.labelControl_Fornecedor.Name = "labelControl_Fornecedor";
            this.labelControl_Fornecedor.Size = new System.Drawing.Size(59, 13);
            this.labelControl_Fornecedor.TabIndex = 2;
            this.labelControl_Fornecedor.Text = "Fornecedor:";
            // 
            // caltarixFiltro_Cliente
            // 
            this.caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(80, 26);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(314, 22);
            this.caltarixFiltro_Cliente.TabIndex = 1;
            // 
            // labelControl_Cliente
            // 
            this.labelControl_Cliente.Location = new System.Drawing.Point(8, 30);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Cliente.TabIndex = 0;
            this.labelControl_Cliente.Text = "Cliente:";
            // 
            // groupControl_Origem
            // 
            this.groupControl_Origem.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Origem.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Origem.Controls.Add(this.caltarixFiltro_Tipo_Movimento);
            this.groupControl_Origem.Controls.Add(this.labelControl_Tipo_Movimento);
            this.groupControl_Origem.Controls.Add(this.caltarixFiltro_Filial);
            this.groupControl_Origem.Controls.Add(this.labelControl_Filial);
            this.groupControl_Origem.Location = new System.Drawing.Point(219, 5);
            this.groupControl_Origem.Name = "groupControl_Origem";
            this.groupControl_Origem.Size = new System.Drawing.Size(380, 74);
            this.groupControl_Origem.TabIndex = 1;
            this.groupControl_Origem.Text = "CI";
            // 
            // caltarixFiltro_Tipo_Movimento
            // 
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento.Location = new System.Drawing.Point(110, 49);
            this.caltarixFiltro_Tipo_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento.Name = "caltarixFiltro_Tipo_Movimento";
            this.caltarixFiltro_Tipo_Movimento.Size = new System.Drawing.Size(264, 20);
            this.caltarixFiltro_Tipo_Movimento.TabIndex = 3;
            // 
            // labelControl_Tipo_Movimento
            // 
            this.labelControl_Tipo_Movimento.Location = new System.Drawing.Point(8, 52);
            this.labelControl_Tipo_Movimento.Name = "labelControl_Tipo_Movimento";
            this.labelControl_Tipo_Movimento.Size = new System.Drawing.Size(94, 13);
            this.labelControl_Tipo_Movimento.TabIndex = 2;
            this.labelControl_Tipo_Movimento.Text = "Tipo de movimento:";
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(110, 27);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(264, 20);
            this.caltarixFiltro_Filial.TabIndex = 1;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(8, 30);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Filial.TabIndex = 0;
            this.labelControl_Filial.Text = "Filial:";
            // 
            // groupControl_Emissao
            // 
            this.groupControl_Emissao.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Emissao.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Emissao.Controls.Add(this.caltarixPeriodo);
            this.groupControl_Emissao.Location = new System.Drawing.Point(3, 5);
            this.groupControl_Emissao.Name = "groupControl_Emissao";
            this.groupControl_Emissao.Size = new System.Drawing.Size(210, 74);
            this.groupControl_Emissao.TabIndex = 0;
            this.groupControl_Emissao.Text = "Emissão da CI";
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2026, 11, 27, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2026, 11, 27, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(6, 27);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(200, 43);
            this.caltarixPeriodo.TabIndex = 0;
            // 
            // gridControl_CIs
            // 
            this.gridControl_CIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_CIs.Location = new System.Drawing.Point(0, 242);
            this.gridControl_CIs.MainView = this.gridView_CIs;
            this.gridControl_CIs.Name = "gridControl_CIs";
            this.gridControl_CIs.Size = new System.Drawing.Size(1200, 434);
            this.gridControl_CIs.TabIndex = 1;
            this.gridControl_CIs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_CIs});
            // 
            // gridView_CIs
            // 
            this.gridView_CIs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_CI_ID,
            this.gridColumn_CI_Numero,
            this.gridColumn_CI_Data,
            this.gridColumn_Filial,
            this.gridColumn_Destinatario_Tipo,
            this.gridColumn_Destinatario_Codigo,
            this.gridColumn_Destinatario,
            this.gridColumn_Destinatario_Fantasia,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Tipo_Movimento_Descricao,
            this.gridColumn_Itens,
            this.gridColumn_Total_CI,
            this.gridColumn_Pedidos,
            this.gridColumn_Dispensada,
            this.gridColumn_Dispensa_Motivo});
            this.gridView_CIs.GridControl = this.gridControl_CIs;
            this.gridView_CIs.Name = "gridView_CIs";
            // 
            // gridColumn_CI_ID
            // 
            this.gridColumn_CI_ID.Caption = "ID da CI";
            this.gridColumn_CI_ID.FieldName = "GridCol_CI_ID";
            this.gridColumn_CI_ID.Name = "gridColumn_CI_ID";
            this.gridColumn_CI_ID.Width = 70;
            // 
            // gridColumn_CI_Numero
            // 
            this.gridColumn_CI_Numero.Caption = "CI";
            this.gridColumn_CI_Numero.FieldName = "GridCol_CI_Numero";
            this.gridColumn_CI_Numero.Name = "gridColumn_CI_Numero";
            this.gridColumn_CI_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_CI_Numero", "{0:N0}")});
            this.gridColumn_CI_Numero.Visible = true;
            this.gridColumn_CI_Numero.VisibleIndex = 0;
            this.gridColumn_CI_Numero.Width = 80;
            // 
            // gridColumn_CI_Data
            // 
            this.gridColumn_CI_Data.Caption = "Emissão";
            this.gridColumn_CI_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_CI_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_CI_Data.FieldName = "GridCol_CI_Data";
            this.gridColumn_CI_Data.Name = "gridColumn_CI_Data";
            this.gridColumn_CI_Data.Visible = true;
            this.gridColumn_CI_Data.VisibleIndex = 1;
            this.gridColumn_CI_Data.Width = 80;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 2;
            this.gridColumn_Filial.Width = 50;
            // 
            // gridColumn_Destinatario_Tipo
            // 
            this.gridColumn_Destinatario_Tipo.Caption = "Destinatário é";
            this.gridColumn_Destinatario_Tipo.FieldName = "GridCol_Destinatario_Tipo";
            this.gridColumn_Destinatario_Tipo.Name = "gridColumn_Destinatario_Tipo";
            this.gridColumn_Destinatario_Tipo.Visible = true;
            this.gridColumn_Destinatario_Tipo.VisibleIndex = 3;
            this.gridColumn_Destinatario_Tipo.Width = 80;
            // 
            // gridColumn_Destinatario_Codigo
            // 
            this.gridColumn_Destinatario_Codigo.Caption = "Código";
            this.gridColumn_Destinatario_Codigo.FieldName = "GridCol_Destinatario_Codigo";
            this.gridColumn_Destinatario_Codigo.Name = "gridColumn_Destinatario_Codigo";
            this.gridColumn_Destinatario_Codigo.Width = 70;
            // 
            // gridColumn_Destinatario
            // 
            this.gridColumn_Destinatario.Caption = "Razão Social";
            this.gridColumn_Destinatario.FieldName = "GridCol_Destinatario";
            this.gridColumn_Destinatario.Name = "gridColumn_Destinatario";
            this.gridColumn_Destinatario.Visible = true;
            this.gridColumn_Destinatario.VisibleIndex = 4;
            this.gridColumn_Destinatario.Width = 240;
            // 
            // gridColumn_Destinatario_Fantasia
            // 
            this.gridColumn_Destinatario_Fantasia.Caption = "Fantasia";
            this.gridColumn_Destinatario_Fantasia.FieldName = "GridCol_Destinatario_Fantasia";
            this.gridColumn_Destinatario_Fantasia.Name = "gridColumn_Destinatario_Fantasia";
            this.gridColumn_Destinatario_Fantasia.Visible = true;
            this.gridColumn_Destinatario_Fantasia.VisibleIndex = 5;
            this.gridColumn_Destinatario_Fantasia.Width = 160;
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo da CI";
            this.gridColumn_Tipo_Movimento.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Visible = true;
            this.gridColumn_Tipo_Movimento.VisibleIndex = 6;
            this.gridColumn_Tipo_Movimento.Width = 70;
            // 
            // gridColumn_Tipo_Movimento_Descricao
            // 
            this.gridColumn_Tipo_Movimento_Descricao.Caption = "Descrição do Tipo";
            this.gridColumn_Tipo_Movimento_Descricao.FieldName = "GridCol_Tipo_Movimento_Descricao";
            this.gridColumn_Tipo_Movimento_Descricao.Name = "gridColumn_Tipo_Movimento_Descricao";
            this.gridColumn_Tipo_Movimento_Descricao.Visible = true;
            this.gridColumn_Tipo_Movimento_Descricao.VisibleIndex = 7;
            this.gridColumn_Tipo_Movimento_Descricao.Width = 200;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "GridCol_Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 8;
            this.gridColumn_Itens.Width = 50;
            // 
            // gridColumn_Total_CI
            // 
            this.gridColumn_Total_CI.Caption = "Total da CI";
            this.gridColumn_Total_CI.DisplayFormat.FormatString = "C2";
            this.gridColumn_Total_CI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_CI.FieldName = "GridCol_Total_CI";
            this.gridColumn_Total_CI.Name = "gridColumn_Total_CI";
            this.gridColumn_Total_CI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_CI", "{0:C2}")});
            this.gridColumn_Total_CI.Visible = true;
            this.gridColumn_Total_CI.VisibleIndex = 9;
            this.gridColumn_Total_CI.Width = 100;
            // 
            // gridColumn_Pedidos
            // 
            this.gridColumn_Pedidos.Caption = "Pedido";
            this.gridColumn_Pedidos.FieldName = "GridCol_Pedidos";
            this.gridColumn_Pedidos.Name = "gridColumn_Pedidos";
            this.gridColumn_Pedidos.Visible = true;
            this.gridColumn_Pedidos.VisibleIndex = 10;
            this.gridColumn_Pedidos.Width = 90;
            // 
            // gridColumn_Dispensada
            // 
            this.gridColumn_Dispensada.Caption = "Dispensada";
            this.gridColumn_Dispensada.FieldName = "GridCol_Dispensada";
            this.gridColumn_Dispensada.Name = "gridColumn_Dispensada";
            this.gridColumn_Dispensada.Visible = true;
            this.gridColumn_Dispensada.VisibleIndex = 11;
            this.gridColumn_Dispensada.Width = 70;
            // 
            // gridColumn_Dispensa_Motivo
            // 
            this.gridColumn_Dispensa_Motivo.Caption = "Motivo da Dispensa";
            this.gridColumn_Dispensa_Motivo.FieldName = "GridCol_Dispensa_Motivo";
            this.gridColumn_Dispensa_Motivo.Name = "gridColumn_Dispensa_Motivo";
            this.gridColumn_Dispensa_Motivo.Visible = true;
            this.gridColumn_Dispensa_Motivo.VisibleIndex = 12;
            this.gridColumn_Dispensa_Motivo.Width = 220;
            // 
            // frmCI_NFe_Irma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.gridControl_CIs);
            this.Controls.Add(this.panelControl_Filtros);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmCI_NFe_Irma";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "NF-e coligada de CI";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).EndInit();
            this.panelControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ocultar_Dispensadas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinatario)).EndInit();
            this.groupControl_Destinatario.ResumeLayout(false);
            this.groupControl_Destinatario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Origem)).EndInit();
            this.groupControl_Origem.ResumeLayout(false);
            this.groupControl_Origem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emissao)).EndInit();
            this.groupControl_Emissao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CIs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CIs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Campos

        /// <summary>
        /// Hosts the three command buttons and gets the grid functions registered in
        /// Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_NFe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes_CI;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_NFe;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        private DevExpress.XtraEditors.PanelControl panelControl_Filtros;
        /// <summary>
        /// Its CheckedChanged triggers Atualizar_Grid, but only once myCarregando is false.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ocultar_Dispensadas;

        private DevExpress.XtraEditors.GroupControl groupControl_Destinatario;

        /// <summary>
        /// Supplier filter. Its ID is used only when no client is chosen, and choosing both blocks
        /// the query.
        /// </summary>
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private DevExpress.XtraEditors.LabelControl labelControl_Fornecedor;

        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;

        private DevExpress.XtraEditors.GroupControl groupControl_Origem;

        /// <summary>
        /// Lists only the movement types loaded under the Gera_Nota and Movimenta_Estoque
        /// restrictions set in Carregar.
        /// </summary>
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento;
        private DevExpress.XtraEditors.LabelControl labelControl_Tipo_Movimento;

        /// <summary>
        /// Branch filter, preselected with the logged-in branch once Carregar has loaded its
        /// options.
        /// </summary>
        private CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;

        private DevExpress.XtraEditors.GroupControl groupControl_Emissao;

        /// <summary>
        /// Emission period that must be filled before any query runs.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;

        private DevExpress.XtraGrid.GridControl gridControl_CIs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_CIs;
        /// <summary>
        /// ID column with no Visible setting, so it stays hidden. Its FieldName must match
        /// cntCampo_ID, or key reading, LocateByValue and Pegar_Focada stop finding values.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_ID;
        /// <summary>
        /// Carries a count summary over the CI number field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CI_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        /// <summary>
        /// Carries a sum summary formatted as currency, matching its C2 display format.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_CI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedidos;
        /// <summary>
        /// Shows the waived flag that the hide-waived checkbox filters on through Listar.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dispensada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dispensa_Motivo;
        #endregion
    }
}
