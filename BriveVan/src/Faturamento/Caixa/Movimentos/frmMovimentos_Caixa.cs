/*
 * Windows form that lists the cash-desk openings for a chosen filial and date range. For either
 * the focused opening or the whole range, it shows a cash-account tab and a billing tab, and it
 * feeds the same period to two print buttons. Atualizar fills the openings grid, focuses its last
 * row and calls Carregar_Abas; grid focus, the whole-period check box and the billing control's
 * Nota_Redefinida event lead back to Carregar_Abas, while filial changes rerun Atualizar.
 * Pegar_Periodo turns the screen state into an opening key and a time window, and every loader and
 * print handler goes through it. The myCarregando flag mutes event-driven reloads while the form
 * itself changes the filial editor or the grid, and myFaturamento_Carregado records the last
 * billing window loaded so a tab switch does not query the same window again; each method that
 * queries the database opens its own connection and closes it in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using Util = BriveVan._Util;

namespace BriveVan.Faturamento.Caixa.Movimentos
{
    /// <summary>
    /// Tela de consulta dos movimentos de caixa. Duas abas sobre o mesmo período:
    /// a conta caixa e o faturamento. O período é o intervalo de data escolhido
    /// em cima, encurtado para um único caixa na grade de aberturas.
    /// </summary>
    public class frmMovimentos_Caixa : XtraForm
    {
        // DRTV que controla quem abre a aba de faturamento.
        private const string cntDRTV_Aba_Faturamento = "DRTV_FAT_CAIXA_ABA_FATURAMENTO";

        /// <summary>
        /// Child controls docked into the two tab panels, created in Inicializar_Componentes and
        /// fed only through their Exibir methods.
        /// </summary>
        private uscMovimentos_Caixa_Conta myUsc_Conta;
        private uscMovimentos_Caixa_Faturamento myUsc_Faturamento;
        /// <summary>
        /// True while the form itself loads the filial editor or sets the grid's data source and
        /// focus, so the EditValueChanged and FocusedRowChanged handlers skip their reloads.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Set once the DRTV check for the billing tab passes; from then on the tab opens without
        /// asking again for the life of the form.
        /// </summary>
        private bool myFaturamento_Liberado;
        /// <summary>
        /// One report component per print button: myCustomRPT serves Relatórios,
        /// myCustomRPT_Espelho serves Imprimir Espelho under its own model key.
        /// </summary>
        private CALTARIXCustomRPT myCustomRPT;
        private CALTARIXCustomRPT myCustomRPT_Espelho;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DateEdit dateEdit_Inicial;
        private DateEdit dateEdit_Final;
        private SimpleButton simpleButton_Atualizar;
        private DropDownButton dropDownButton_Imprimir;
        private DropDownButton dropDownButton_Espelho;
        private CheckEdit checkEdit_Periodo_Todo;
        private DevExpress.XtraGrid.GridControl gridControl_Aberturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Aberturas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Abertura;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Fechamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Estacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Operador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Operador_Fechamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Troco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aberturas_Conta;
        private PanelControl panelControl_Conta;
        private PanelControl panelControl_Faturamento;
        private LayoutControlItem layoutControlItem_Conta;
        private LayoutControlItem layoutControlItem_Faturamento;
        private LayoutControlItem layoutControlItem_Filial;
        private LayoutControlItem layoutControlItem_Inicial;
        private LayoutControlItem layoutControlItem_Final;
        private LayoutControlItem layoutControlItem_Atualizar;
        private LayoutControlItem layoutControlItem_Imprimir;
        private LayoutControlItem layoutControlItem_Espelho;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem_Periodo_Todo;
        private LayoutControlItem layoutControlItem_Aberturas;
        private SplitterItem splitterItem1;
        private TabbedControlGroup tabbedControlGroup_Movimentos;
        private LayoutControlGroup layoutControlGroup_Conta;
        private LayoutControlGroup layoutControlGroup_Faturamento;

        /// <summary>
        /// Signature of the billing window last loaded, as filial|start|end; empty means the
        /// billing tab must query again. Carregar_Abas clears it and Carregar_Faturamento sets it
        /// only after a successful load.
        /// </summary>
        private string myFaturamento_Carregado = string.Empty;

        public frmMovimentos_Caixa()
        {
            // The designer controls must exist before Inicializar_Componentes and the print-button
            // setup touch them.
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
            Inicializar_Componentes();
            Criar_Botao_Imprimir();
            Criar_Botao_Espelho();

            // Handlers are attached after Inicializar_Componentes has loaded the filial list, so
            // that load cannot start a query; the first query runs when the form is shown.
            Shown += (s, e) => { Atualizar(); };
            simpleButton_Atualizar.Click += (s, e) => { Atualizar(); };

            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A filial chosen by the user refreshes the openings grid; changes made while
                // myCarregando is set are ignored.
                if (!myCarregando) Atualizar();
            };

            checkEdit_Periodo_Todo.CheckedChanged += (s, e) =>
            {
                // With the whole period checked, Pegar_Periodo ignores the focused row, so the
                // grid is disabled; the tabs reload on both check and uncheck.
                gridControl_Aberturas.Enabled = !checkEdit_Periodo_Todo.Checked;
                Carregar_Abas();
            };

            gridView_Aberturas.FocusedRowChanged += (s, e) =>
            {
                if (!myCarregando) Carregar_Abas();
            };

            tabbedControlGroup_Movimentos.SelectedPageChanging += (s, e) =>
            {
                // A aba de faturamento tem DRTV própria: quem for bloqueado não
                // entra na aba.
                if (e.Page != layoutControlGroup_Faturamento || myFaturamento_Liberado) return;

                // The check runs only when entering the billing tab and only until it first
                // succeeds; a refused check cancels the change, so the current tab stays selected.
                _Util.Seguranca.clsRestricoes myRestricoes = new _Util.Seguranca.clsRestricoes();
                myRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDRTV_Aba_Faturamento);

                if (!myRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + ".SelectedPageChanging()", ""))
                {
                    e.Cancel = true;
                    return;
                }

                myFaturamento_Liberado = true;
            };
            // Runs after the billing tab is actually entered; Carregar_Faturamento then skips the
            // query if the window matches myFaturamento_Carregado.
            tabbedControlGroup_Movimentos.SelectedPageChanged += (s, e) =>
            {
                if (tabbedControlGroup_Movimentos.SelectedTabPage == layoutControlGroup_Faturamento)
                    Carregar_Faturamento();
            };
        }

        private void Inicializar_Componentes()
        {
            myUsc_Conta = new uscMovimentos_Caixa_Conta();
            myUsc_Conta.Dock = DockStyle.Fill;
            panelControl_Conta.Controls.Add(myUsc_Conta);

            myUsc_Faturamento = new uscMovimentos_Caixa_Faturamento();
            myUsc_Faturamento.Dock = DockStyle.Fill;
            // When the billing control raises Nota_Redefinida, both tabs reload, and because
            // Carregar_Abas clears the signature the billing list is queried again even for the
            // same window.
            myUsc_Faturamento.Nota_Redefinida += (s, e) => Carregar_Abas();
            panelControl_Faturamento.Controls.Add(myUsc_Faturamento);

            // Read-only grid with zebra rows and a footer, where the count summary set on the
            // Estação column is shown.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Aberturas, myAtributos);

            // Both dates start at today, so the first Atualizar lists only today's openings.
            myCarregando = true;
            dateEdit_Inicial.DateTime = DateTime.Today;
            dateEdit_Final.DateTime = DateTime.Today;

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // No 'all' choice is offered, because Atualizar needs one concrete filial ID.
                caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial.CALTARIX_Carregar(myConexao);
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if still open, and myCarregando is reset even when
                // loading the filial list fails.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                myCarregando = false;
            }
        }

        /// <summary>
        /// ID of the chosen filial, or an empty string when none is chosen; Atualizar refuses to
        /// query in that case.
        /// </summary>
        private string Filial
        {
            get
            {
                clsFilial myFilial = caltarixFiltro_Filial.Filial;
                return myFilial != null ? myFilial.ID : string.Empty;
            }
        }

        /// <summary>
        /// Recarrega a grade de aberturas pelo filtro de filial e de período. As
        /// abas reagem à linha focada da grade.
        /// </summary>
        private void Atualizar()
        {
            if (Filial == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a filial.");
                return;
            }

            // Only the date parts are compared, so the same day with any times passes.
            if (dateEdit_Final.DateTime.Date < dateEdit_Inicial.DateTime.Date)
            {
                Util.Mensagem.Exibir_Aviso("A data final do período não pode ser anterior à inicial.");
                return;
            }

            DataTable myAberturas = null;
            // The error is kept and handled only after the finally block, so Descansar runs and
            // the connection is closed before the message appears.
            System.Exception myErro = null;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carregar_Aberturas returns its error instead of throwing; an exception thrown
                // anyway is caught below and handled the same way.
                myErro = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, myConexao).Carregar_Aberturas(Filial, dateEdit_Inicial.DateTime, dateEdit_Final.DateTime, out myAberturas);
            }
            catch (System.Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            // On failure the grid keeps its previous rows and the tabs are not reloaded.
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Setting DataSource and FocusedRowHandle raises FocusedRowChanged; muting it here
            // leaves the tabs to the single Carregar_Abas call below.
            myCarregando = true;

            try
            {
                gridControl_Aberturas.DataSource = myAberturas;

                // Foca a última abertura do período.
                if (gridView_Aberturas.RowCount > 0)
                    gridView_Aberturas.FocusedRowHandle = gridView_Aberturas.RowCount - 1;
            }
            finally
            {
                myCarregando = false;
            }

            // Runs even when the period has no openings: with no focused row Pegar_Periodo fails
            // and both tabs are cleared, unless the whole period is checked.
            Carregar_Abas();
        }

        /// <summary>
        /// Período que as abas consultam: o caixa focado na grade, ou, marcando
        /// o período todo, as contas caixa da filial dentro das datas do filtro.
        /// </summary>
        private bool Pegar_Periodo(out string sCade_Pkey, out DateTime dInicio, out DateTime dFim)
        {
            // The defaults serve the whole-period case: an empty key, a start at midnight of the
            // first day and an end one second before the next midnight, so a final date of day D
            // gives D at 23:59:59.
            sCade_Pkey = string.Empty;
            dInicio = dateEdit_Inicial.DateTime.Date;
            dFim = dateEdit_Final.DateTime.Date.AddDays(1).AddSeconds(-1);

            if (checkEdit_Periodo_Todo.Checked) return true;

            DataRow myLinha = gridView_Aberturas.GetFocusedDataRow();

            // Reached only when the whole period is unchecked and no row is focused, for example
            // on an empty grid; each caller then clears its tab or warns.
            if (myLinha == null) return false;

            // A focused opening replaces the filter dates with its own opening and closing times.
            // An opening not yet closed (DBNull) runs up to now, so its window moves each time it
            // is read.
            sCade_Pkey = myLinha["GridCol_ID"].ToString().Trim();
            dInicio = Convert.ToDateTime(myLinha["GridCol_Abertura"]);
            dFim = myLinha["GridCol_Fechamento"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(myLinha["GridCol_Fechamento"]);

            return true;
        }

        /// <summary>
        /// Recarrega as abas. A conta caixa vai sempre. O faturamento só na aba
        /// aberta; na outra ele fica pendente até a troca de aba.
        /// </summary>
        private void Carregar_Abas()
        {
            // Clearing the signature forces the next Carregar_Faturamento to query, since the
            // focus or the filters may have changed.
            myFaturamento_Carregado = string.Empty;

            // The cash-account tab is reloaded even when it is not the selected tab; billing waits
            // for its tab.
            Carregar_Conta();

            // On the other tab the billing control is emptied so stale rows never show;
            // SelectedPageChanged loads it when the tab is entered.
            if (tabbedControlGroup_Movimentos.SelectedTabPage == layoutControlGroup_Faturamento)
                Carregar_Faturamento();
            else
                myUsc_Faturamento.Exibir(null);
        }

        /// <summary>
        /// Monta a movimentação da conta caixa: do caixa focado ou do período todo.
        /// </summary>
        private void Carregar_Conta()
        {
            string myCade_Pkey;
            DateTime myInicio, myFim;

            // When no period can be formed, the tab is emptied instead of keeping the previous
            // selection.
            if (!Pegar_Periodo(out myCade_Pkey, out myInicio, out myFim))
            {
                myUsc_Conta.Exibir(null);
                return;
            }

            Movimentos_Caixa.Conta_Caixa myConta = null;
            System.Exception myErro = null;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Movimentos_Caixa myMovimentos = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, myConexao);

                // An empty key means the whole period, loaded by filial and window; otherwise only
                // the opening's key is passed and the dates are not used.
                myErro = myCade_Pkey == string.Empty
                    ? myMovimentos.Carregar_Conta_Periodo(Filial, myInicio, myFim, out myConta)
                    : myMovimentos.Carregar_Conta_Abertura(myCade_Pkey, out myConta);
            }
            catch (System.Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            if (myErro != null)
            {
                // On error the tab is cleared before the message, so it never shows data from an
                // earlier selection.
                myUsc_Conta.Exibir(null);
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            myUsc_Conta.Exibir(myConta);
        }

        /// <summary>
        /// Monta a lista de vendas do faturamento do período.
        /// </summary>
        private void Carregar_Faturamento()
        {
            string myCade_Pkey;
            DateTime myInicio;
            DateTime myFim;

            if (!Pegar_Periodo(out myCade_Pkey, out myInicio, out myFim))
            {
                myUsc_Faturamento.Exibir(null);
                return;
            }

            // Passa os filtros da tela para a aba.
            myUsc_Faturamento.Definir_Filtro(Filial, dateEdit_Inicial.DateTime, dateEdit_Final.DateTime, myCade_Pkey);

            // Built from the filial and the window down to the second. An opening still open ends
            // at now, so a later second gives a new signature and a new query. Definir_Filtro
            // above runs before this check, so the control gets the current filters even when no
            // query follows.
            string mySignature = string.Format("{0}|{1:yyyyMMddHHmmss}|{2:yyyyMMddHHmmss}", Filial, myInicio, myFim);

            if (mySignature == myFaturamento_Carregado) return;

            DataTable myTable = null;
            System.Exception myErro = null;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Billing notes are queried by filial and window only; the opening key is not
                // passed in either mode.
                myErro = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, myConexao).Carregar_Notas(Filial, myInicio, myFim, out myTable);
            }
            catch (System.Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            if (myErro != null)
            {
                myUsc_Faturamento.Exibir(null);
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Recorded only after success, so a failed load is tried again on the next call.
            myFaturamento_Carregado = mySignature;
            myUsc_Faturamento.Exibir(myTable);
        }

        /// <summary>
        /// Instala o botão Imprimir, caso exista um modelo cadastrado para a
        /// tela. Sem modelo, a caixa de Relatórios fica oculta.
        /// </summary>
        private void Criar_Botao_Imprimir()
        {
            // The button stays hidden until a model is known; if loading the popup throws, it
            // stays hidden and the error is shown.
            dropDownButton_Imprimir.ImageOptions.Image = CALTARIX.Resources.Icones_16.Imprimir;
            layoutControlItem_Imprimir.Visibility = LayoutVisibility.Never;

            myCustomRPT = new CALTARIXCustomRPT();
            // The print component raises this event when a model is printed; Preparar_Relatorio
            // fills the event args with the filters.
            myCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Preparar_Relatorio(e); };

            try
            {
                // Models are looked up by the form's full type name; Criar_Botao_Espelho uses the
                // same name with a '#Espelho' suffix, so the two buttons list different models.
                myCustomRPT.Carregar_PopupMenu(dropDownButton_Imprimir, typeof(frmMovimentos_Caixa).FullName, "Relatórios", true);

                if (myCustomRPT.Possui_Modelo) layoutControlItem_Imprimir.Visibility = LayoutVisibility.Always;
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Dados que o relatório pede: o período da tela, as estações de caixa,
        /// a conta caixa e o saldo anterior.
        /// </summary>
        private void Preparar_Relatorio(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            string myCade_Pkey;
            DateTime myInicio;
            DateTime myFim;

            // Every early exit calls Util.Trabalho.Descansar before its message and leaves
            // e.Cancelar untouched; only the complete path sets it to false.
            if (!Pegar_Periodo(out myCade_Pkey, out myInicio, out myFim))
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Escolha uma abertura de caixa ou marque o período todo.");
                return;
            }

            Movimentos_Caixa.Relatorio_Caixa myDados = null;
            System.Exception myErro = null;
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // One call returns the dates, the station keys, the cash account key and the
                // previous balance that the formulas below use.
                myErro = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, myConexao).Carregar_Relatorio(myCade_Pkey, Filial, myInicio, myFim, out myDados);
            }
            catch (System.Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }

            if (myErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // With no stations the IN list in the selection formula would be empty, so printing
            // stops with a message.
            if (myDados.Estacoes.Count == 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("A estação deste caixa não está cadastrada como estação de caixa, e o relatório não tem como separar o movimento dela.\nConfira em Painel de Controle > Estações de Caixa.");
                return;
            }

            // Datas no formato da função DATE do Crystal.
            CultureInfo myCultura = CultureInfo.InvariantCulture;
            // Year, month and day separated by commas, the argument order DATE(y,m,d) takes; the
            // invariant culture keeps the output independent of the user's settings.
            string myData_Inicial = myDados.Data_Inicial.ToString("yyyy,MM,dd", myCultura);
            string myData_Final = myDados.Data_Final.ToString("yyyy,MM,dd", myCultura);
            // The main filter keeps start <= date < day after the last, so records at any time on
            // the final day pass: a final day D is filtered below D+1 at midnight.
            string myData_Final_Mais_Um = myDados.Data_Final.AddDays(1).ToString("yyyy,MM,dd", myCultura);
            // Each station key is quoted with Texto_Formula, so keys A and B become 'A','B' inside
            // the brackets.
            string myEstacoes = string.Join(",", myDados.Estacoes.Select(x => Texto_Formula(x)));

            e.SelectionFormula =
                "{Invoice_Moviment_Day.invd_data_regi} >= DATE(" + myData_Inicial + ") AND " +
                "{Invoice_Moviment_Day.invd_data_regi} < DATE(" + myData_Final_Mais_Um + ") AND " +
                "{Invoice_Moviment_Day.invd_csac_fkey} IN [" + myEstacoes + "]";

            // The previous balance is passed as text, formatted as pt-BR currency with a comma
            // decimal, and is wrapped in quotes by hand below.
            string mySaldo_Anterior = myDados.Saldo_Anterior.ToString("C2", new CultureInfo("pt-BR"));

            // Subreport sub_extrato gets the account key, the balance text and plain start and end
            // dates; unlike the main filter, its end is the last day itself.
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula_SubRelatorio("sub_extrato", "f_bacc_fkey", Texto_Formula(myDados.Conta_Pkey));
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula_SubRelatorio("sub_extrato", "f_saldo_anterior", "'" + mySaldo_Anterior + "'");
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula_SubRelatorio("sub_extrato", "f_data_inicio", "date(" + myData_Inicial + ")");
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula_SubRelatorio("sub_extrato", "f_data_fim", "date(" + myData_Final + ")");

            e.Cancelar = false;
        }

        /// <summary>
        /// Valor entre aspas simples para uma fórmula do Crystal, com as aspas
        /// internas dobradas.
        /// </summary>
        private static string Texto_Formula(object oValor)
        {
            // Doubling embedded quotes keeps the value one string literal: a'b becomes 'a''b'.
            return "'" + Convert.ToString(oValor).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Chave dos modelos do espelho de caixa.
        /// </summary>
        public static string Local_Espelho { get { return typeof(frmMovimentos_Caixa).FullName + "#Espelho"; } }

        /// <summary>
        /// Instala o botão Imprimir Espelho, visível só se houver modelo cadastrado.
        /// </summary>
        private void Criar_Botao_Espelho()
        {
            // Same pattern as Criar_Botao_Imprimir, but this component raises two print modes,
            // each with its own handler.
            dropDownButton_Espelho.ImageOptions.Image = CALTARIX.Resources.Icones_16.Imprimir;
            layoutControlItem_Espelho.Visibility = LayoutVisibility.Never;

            myCustomRPT_Espelho = new CALTARIXCustomRPT();

            // SingleKey prints the mirror of one opening by its key, and Procedure passes the
            // period to the model's stored procedure.
            myCustomRPT_Espelho.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Preparar_Espelho_Abertura(e); };
            myCustomRPT_Espelho.CALTARIX_Imprimir_Modo_Procedure += (s, e) => { Preparar_Espelho_Periodo(e); };

            try
            {
                myCustomRPT_Espelho.Carregar_PopupMenu(dropDownButton_Espelho, Local_Espelho, "Imprimir Espelho", true);

                if (myCustomRPT_Espelho.Possui_Modelo) layoutControlItem_Espelho.Visibility = LayoutVisibility.Always;
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Espelho de uma abertura de caixa pelo SingleKey. Na filial 008, o modelo
        /// Etiqueta_Caixa.rpt dá lugar a Etiqueta_Caixa_MB.rpt quando este existe
        /// no diretório de relatórios.
        /// </summary>
        private void Preparar_Espelho_Abertura(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            string myCade_Pkey;
            DateTime myInicio, myFim;

            // O espelho é de um caixa só: não vale para o período todo.
            if (!Pegar_Periodo(out myCade_Pkey, out myInicio, out myFim) || myCade_Pkey == string.Empty)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("O espelho é de um caixa: escolha uma abertura de caixa, sem o período todo.");
                return;
            }

            // Gerar_Espelho runs for the opening before printing; the report directory is read on
            // the same connection only if it succeeded.
            Exception myErro = null;
            string myReport_Directory = string.Empty;
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myErro = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, myConexao).Gerar_Espelho(myCade_Pkey);

                // Diretório dos .rpt, para conferir se a etiqueta da filial existe.
                if (myErro == null) myReport_Directory = clsParametro.Pegar(myConexao, "REPORT_DIRECTORY", "").Valor;
            }
            catch (System.Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }

            if (myErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // The alternate label is used only when the chosen model is Etiqueta_Caixa.rpt in any
            // letter case, the filial ID is exactly "008" and Etiqueta_Caixa_MB.rpt exists in the
            // REPORT_DIRECTORY folder; otherwise the chosen model is kept.
            if (string.Equals(e.RPT, "Etiqueta_Caixa.rpt", StringComparison.OrdinalIgnoreCase)
                && Filial == "008" && File.Exists(Path.Combine(myReport_Directory, "Etiqueta_Caixa_MB.rpt")))
                e.RPT = "Etiqueta_Caixa_MB.rpt";

            // Limits the report to the single opening by its quoted key.
            e.SelectionFormula = "{Cash_Desk.cade_pkey} = " + Texto_Formula(myCade_Pkey);
            e.Cancelar = false;
        }

        /// <summary>
        /// Espelho do período pela procedure do modelo: datas e filial.
        /// </summary>
        private void Preparar_Espelho_Periodo(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            string myCade_Pkey;
            DateTime myInicio;
            DateTime myFim;

            // Unlike the opening mirror, this mode also accepts the whole period.
            if (!Pegar_Periodo(out myCade_Pkey, out myInicio, out myFim))
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Escolha uma abertura de caixa ou marque o período todo.");
                return;
            }

            // Both ends widen to whole days. An opening from 08:15 to 18:40 on one day gives that
            // day from 00:00:00 to 23:59:59, and an opening still open ends at 23:59:59 today.
            e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@Data_Inicial", myInicio.Date);
            e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@Data_Final", myFim.Date.AddDays(1).AddSeconds(-1));
            e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@Filial", Filial);
            e.Cancelar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with the filters and buttons on the top row, then the whole-period check
        /// box, the openings grid, a splitter and the two tabs whose panels receive the child
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMovimentos_Caixa));
            layoutControl1 = new LayoutControl();
            caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            dateEdit_Inicial = new DateEdit();
            dateEdit_Final = new DateEdit();
            simpleButton_Atualizar = new SimpleButton();
            dropDownButton_Imprimir = new DropDownButton();
            dropDownButton_Espelho = new DropDownButton();
            checkEdit_Periodo_Todo = new CheckEdit();
            gridControl_Aberturas = new DevExpress.XtraGrid.GridControl();
            gridView_Aberturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Aberturas_Abertura = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Fechamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Estacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Operador = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Operador_Fechamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Troco = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aberturas_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Conta = new PanelControl();
            panelControl_Faturamento = new PanelControl();
            Root = new LayoutControlGroup();
            layoutControlItem_Filial = new LayoutControlItem();
            layoutControlItem_Inicial = new LayoutControlItem();
            layoutControlItem_Final = new LayoutControlItem();
            layoutControlItem_Atualizar = new LayoutControlItem();
            layoutControlItem_Imprimir = new LayoutControlItem();
            layoutControlItem_Espelho = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem_Periodo_Todo = new LayoutControlItem();
            layoutControlItem_Aberturas = new LayoutControlItem();
            splitterItem1 = new SplitterItem();
            tabbedControlGroup_Movimentos = new TabbedControlGroup();
            layoutControlGroup_Conta = new LayoutControlGroup();
            layoutControlItem_Conta = new LayoutControlItem();
            layoutControlGroup_Faturamento = new LayoutControlGroup();
            layoutControlItem_Faturamento = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)dateEdit_Inicial.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Inicial.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit_Final.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Final.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)checkEdit_Periodo_Todo.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Aberturas).BeginInit();
            ((ISupportInitialize)gridView_Aberturas).BeginInit();
            ((ISupportInitialize)panelControl_Conta).BeginInit();
            ((ISupportInitialize)panelControl_Faturamento).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Filial).BeginInit();
            ((ISupportInitialize)layoutControlItem_Inicial).BeginInit();
            ((ISupportInitialize)layoutControlItem_Final).BeginInit();
            ((ISupportInitialize)layoutControlItem_Atualizar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Imprimir).BeginInit();
            ((ISupportInitialize)layoutControlItem_Espelho).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem_Periodo_Todo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Aberturas).BeginInit();
            ((ISupportInitialize)splitterItem1).BeginInit();
            ((ISupportInitialize)tabbedControlGroup_Movimentos).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Conta).BeginInit();
            ((ISupportInitialize)layoutControlItem_Conta).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Faturamento).BeginInit();
            ((ISupportInitialize)layoutControlItem_Faturamento).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(caltarixFiltro_Filial);
            layoutControl1.Controls.Add(dateEdit_Inicial);
            layoutControl1.Controls.Add(dateEdit_Final);
            layoutControl1.Controls.Add(simpleButton_Atualizar);
            layoutControl1.Controls.Add(dropDownButton_Imprimir);
            layoutControl1.Controls.Add(dropDownButton_Espelho);
            layoutControl1.Controls.Add(checkEdit_Periodo_Todo);
            layoutControl1.Controls.Add(gridControl_Aberturas);
            layoutControl1.Controls.Add(panelControl_Conta);
            layoutControl1.Controls.Add(panelControl_Faturamento);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1100, 701);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // caltarixFiltro_Filial
            //
            caltarixFiltro_Filial.Location = new Point(33, 4);
            caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            caltarixFiltro_Filial.Size = new Size(393, 20);
            caltarixFiltro_Filial.TabIndex = 1;
            //
            // dateEdit_Inicial
            //
            dateEdit_Inicial.EditValue = null;
            dateEdit_Inicial.Location = new Point(490, 4);
            dateEdit_Inicial.Name = "dateEdit_Inicial";
            dateEdit_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Inicial.Size = new Size(109, 20);
            dateEdit_Inicial.StyleController = layoutControl1;
            dateEdit_Inicial.TabIndex = 2;
            //
            // dateEdit_Final
            //
            dateEdit_Final.EditValue = null;
            dateEdit_Final.Location = new Point(628, 4);
            dateEdit_Final.Name = "dateEdit_Final";
            dateEdit_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Final.Size = new Size(93, 20);
            dateEdit_Final.StyleController = layoutControl1;
            dateEdit_Final.TabIndex = 3;
            //
            // simpleButton_Atualizar
            //
            simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage");
            simpleButton_Atualizar.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Atualizar.Location = new Point(725, 4);
            simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            simpleButton_Atualizar.Size = new Size(96, 22);
            simpleButton_Atualizar.StyleController = layoutControl1;
            simpleButton_Atualizar.TabIndex = 4;
            simpleButton_Atualizar.Text = "Atualizar";
            //
            // dropDownButton_Imprimir
            //
            dropDownButton_Imprimir.Location = new Point(825, 4);
            dropDownButton_Imprimir.Name = "dropDownButton_Imprimir";
            dropDownButton_Imprimir.Size = new Size(126, 22);
            dropDownButton_Imprimir.StyleController = layoutControl1;
            dropDownButton_Imprimir.TabIndex = 5;
            dropDownButton_Imprimir.Text = "Relatórios";
            //
            // dropDownButton_Espelho
            //
            dropDownButton_Espelho.Location = new Point(955, 4);
            dropDownButton_Espelho.Name = "dropDownButton_Espelho";
            dropDownButton_Espelho.Size = new Size(136, 22);
            dropDownButton_Espelho.StyleController = layoutControl1;
            dropDownButton_Espelho.TabIndex = 6;
            dropDownButton_Espelho.Text = "Imprimir Espelho";
            //
            // checkEdit_Periodo_Todo
            //
            checkEdit_Periodo_Todo.Location = new Point(4, 30);
            checkEdit_Periodo_Todo.Name = "checkEdit_Periodo_Todo";
            checkEdit_Periodo_Todo.Properties.Caption = "Período todo das contas caixa da filial, sem escolher uma abertura";
            checkEdit_Periodo_Todo.Size = new Size(1092, 20);
            checkEdit_Periodo_Todo.StyleController = layoutControl1;
            checkEdit_Periodo_Todo.TabIndex = 5;
            //
            // gridControl_Aberturas
            //
            gridControl_Aberturas.Location = new Point(4, 72);
            gridControl_Aberturas.MainView = gridView_Aberturas;
            gridControl_Aberturas.Name = "gridControl_Aberturas";
            gridControl_Aberturas.Size = new Size(1092, 139);
            gridControl_Aberturas.TabIndex = 6;
            gridControl_Aberturas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Aberturas });
            //
            // gridView_Aberturas
            //
            gridView_Aberturas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Aberturas_Abertura,
                gridColumn_Aberturas_Fechamento,
                gridColumn_Aberturas_Estacao,
                gridColumn_Aberturas_Operador,
                gridColumn_Aberturas_Operador_Fechamento,
                gridColumn_Aberturas_Troco,
                gridColumn_Aberturas_Conta});
            gridView_Aberturas.GridControl = gridControl_Aberturas;
            gridView_Aberturas.Name = "gridView_Aberturas";
            gridView_Aberturas.OptionsView.ShowFooter = true;
            //
            // gridColumn_Aberturas_Abertura
            //
            gridColumn_Aberturas_Abertura.Caption = "Abertura";
            gridColumn_Aberturas_Abertura.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Aberturas_Abertura.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Aberturas_Abertura.FieldName = "GridCol_Abertura";
            gridColumn_Aberturas_Abertura.Name = "gridColumn_Aberturas_Abertura";
            gridColumn_Aberturas_Abertura.Visible = true;
            gridColumn_Aberturas_Abertura.VisibleIndex = 0;
            gridColumn_Aberturas_Abertura.Width = 120;
            //
            // gridColumn_Aberturas_Fechamento
            //
            gridColumn_Aberturas_Fechamento.Caption = "Fechamento";
            gridColumn_Aberturas_Fechamento.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Aberturas_Fechamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Aberturas_Fechamento.FieldName = "GridCol_Fechamento";
            gridColumn_Aberturas_Fechamento.Name = "gridColumn_Aberturas_Fechamento";
            gridColumn_Aberturas_Fechamento.Visible = true;
            gridColumn_Aberturas_Fechamento.VisibleIndex = 1;
            gridColumn_Aberturas_Fechamento.Width = 120;
            //
            // gridColumn_Aberturas_Estacao
            //
            gridColumn_Aberturas_Estacao.Caption = "Estação";
            gridColumn_Aberturas_Estacao.FieldName = "GridCol_Estacao";
            gridColumn_Aberturas_Estacao.Name = "gridColumn_Aberturas_Estacao";
            gridColumn_Aberturas_Estacao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Estacao", "{0} Registros encontrados")});
            gridColumn_Aberturas_Estacao.Visible = true;
            gridColumn_Aberturas_Estacao.VisibleIndex = 2;
            gridColumn_Aberturas_Estacao.Width = 150;
            //
            // gridColumn_Aberturas_Operador
            //
            gridColumn_Aberturas_Operador.Caption = "Aberto por";
            gridColumn_Aberturas_Operador.FieldName = "GridCol_Operador";
            gridColumn_Aberturas_Operador.Name = "gridColumn_Aberturas_Operador";
            gridColumn_Aberturas_Operador.Visible = true;
            gridColumn_Aberturas_Operador.VisibleIndex = 3;
            gridColumn_Aberturas_Operador.Width = 200;
            //
            // gridColumn_Aberturas_Operador_Fechamento
            //
            gridColumn_Aberturas_Operador_Fechamento.Caption = "Fechado por";
            gridColumn_Aberturas_Operador_Fechamento.FieldName = "GridCol_Operador_Fechamento";
            gridColumn_Aberturas_Operador_Fechamento.Name = "gridColumn_Aberturas_Operador_Fechamento";
            gridColumn_Aberturas_Operador_Fechamento.Visible = true;
            gridColumn_Aberturas_Operador_Fechamento.VisibleIndex = 4;
            gridColumn_Aberturas_Operador_Fechamento.Width = 200;
            //
            // gridColumn_Aberturas_Troco
            //
            gridColumn_Aberturas_Troco.Caption = "Troco Inicial";
            gridColumn_Aberturas_Troco.DisplayFormat.FormatString = "N2";
            gridColumn_Aberturas_Troco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Aberturas_Troco.FieldName = "GridCol_Troco";
            gridColumn_Aberturas_Troco.Name = "gridColumn_Aberturas_Troco";
            gridColumn_Aberturas_Troco.Visible = true;
            gridColumn_Aberturas_Troco.VisibleIndex = 5;
            gridColumn_Aberturas_Troco.Width = 100;
            //
            // gridColumn_Aberturas_Conta
            //
            gridColumn_Aberturas_Conta.Caption = "Conta Caixa";
            gridColumn_Aberturas_Conta.FieldName = "GridCol_Conta";
            gridColumn_Aberturas_Conta.Name = "gridColumn_Aberturas_Conta";
            gridColumn_Aberturas_Conta.Visible = true;
            gridColumn_Aberturas_Conta.VisibleIndex = 6;
            gridColumn_Aberturas_Conta.Width = 110;
            //
            // panelControl_Conta
            //
            panelControl_Conta.Location = new Point(7, 251);
            panelControl_Conta.Name = "panelControl_Conta";
            panelControl_Conta.Size = new Size(1086, 443);
            panelControl_Conta.TabIndex = 7;
            //
            // panelControl_Faturamento
            //
            panelControl_Faturamento.Location = new Point(7, 251);
            panelControl_Faturamento.Name = "panelControl_Faturamento";
            panelControl_Faturamento.Size = new Size(1086, 443);
            panelControl_Faturamento.TabIndex = 8;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem_Filial,
                layoutControlItem_Inicial,
                layoutControlItem_Final,
                layoutControlItem_Atualizar,
                layoutControlItem_Imprimir,
                layoutControlItem_Espelho,
                emptySpaceItem1,
                layoutControlItem_Periodo_Todo,
                layoutControlItem_Aberturas,
                splitterItem1,
                tabbedControlGroup_Movimentos});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(1100, 701);
            Root.TextVisible = false;
            //
            // layoutControlItem_Filial
            //
            layoutControlItem_Filial.Control = caltarixFiltro_Filial;
            layoutControlItem_Filial.Location = new Point(0, 0);
            layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            layoutControlItem_Filial.Size = new Size(426, 26);
            layoutControlItem_Filial.Text = "Filial:";
            layoutControlItem_Filial.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Filial.TextSize = new Size(24, 13);
            layoutControlItem_Filial.TextToControlDistance = 5;
            //
            // layoutControlItem_Inicial
            //
            layoutControlItem_Inicial.Control = dateEdit_Inicial;
            layoutControlItem_Inicial.Location = new Point(426, 0);
            layoutControlItem_Inicial.Name = "layoutControlItem_Inicial";
            layoutControlItem_Inicial.Size = new Size(173, 26);
            layoutControlItem_Inicial.Text = "Período de:";
            layoutControlItem_Inicial.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Inicial.TextSize = new Size(55, 13);
            layoutControlItem_Inicial.TextToControlDistance = 5;
            //
            // layoutControlItem_Final
            //
            layoutControlItem_Final.Control = dateEdit_Final;
            layoutControlItem_Final.Location = new Point(599, 0);
            layoutControlItem_Final.Name = "layoutControlItem_Final";
            layoutControlItem_Final.Size = new Size(122, 26);
            layoutControlItem_Final.Text = "até:";
            layoutControlItem_Final.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Final.TextSize = new Size(20, 13);
            layoutControlItem_Final.TextToControlDistance = 5;
            //
            // layoutControlItem_Atualizar
            //
            layoutControlItem_Atualizar.Control = simpleButton_Atualizar;
            layoutControlItem_Atualizar.Location = new Point(721, 0);
            layoutControlItem_Atualizar.MaxSize = new Size(100, 26);
            layoutControlItem_Atualizar.MinSize = new Size(100, 26);
            layoutControlItem_Atualizar.Name = "layoutControlItem_Atualizar";
            layoutControlItem_Atualizar.Size = new Size(100, 26);
            layoutControlItem_Atualizar.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Atualizar.TextVisible = false;
            //
            // layoutControlItem_Imprimir
            //
            layoutControlItem_Imprimir.Control = dropDownButton_Imprimir;
            layoutControlItem_Imprimir.Location = new Point(821, 0);
            layoutControlItem_Imprimir.MaxSize = new Size(130, 26);
            layoutControlItem_Imprimir.MinSize = new Size(130, 26);
            layoutControlItem_Imprimir.Name = "layoutControlItem_Imprimir";
            layoutControlItem_Imprimir.Size = new Size(130, 26);
            layoutControlItem_Imprimir.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Imprimir.TextVisible = false;
            //
            // layoutControlItem_Espelho
            //
            layoutControlItem_Espelho.Control = dropDownButton_Espelho;
            layoutControlItem_Espelho.Location = new Point(951, 0);
            layoutControlItem_Espelho.MaxSize = new Size(140, 26);
            layoutControlItem_Espelho.MinSize = new Size(140, 26);
            layoutControlItem_Espelho.Name = "layoutControlItem_Espelho";
            layoutControlItem_Espelho.Size = new Size(140, 26);
            layoutControlItem_Espelho.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Espelho.TextVisible = false;
            //
            // emptySpaceItem1
            //
            emptySpaceItem1.Location = new Point(1091, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(5, 26);
            //
            // layoutControlItem_Periodo_Todo
            //
            layoutControlItem_Periodo_Todo.Control = checkEdit_Periodo_Todo;
            layoutControlItem_Periodo_Todo.Location = new Point(0, 26);
            layoutControlItem_Periodo_Todo.Name = "layoutControlItem_Periodo_Todo";
            layoutControlItem_Periodo_Todo.Size = new Size(1096, 24);
            layoutControlItem_Periodo_Todo.TextVisible = false;
            //
            // layoutControlItem_Aberturas
            //
            layoutControlItem_Aberturas.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlItem_Aberturas.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem_Aberturas.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem_Aberturas.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem_Aberturas.Control = gridControl_Aberturas;
            layoutControlItem_Aberturas.Location = new Point(0, 50);
            layoutControlItem_Aberturas.Name = "layoutControlItem_Aberturas";
            layoutControlItem_Aberturas.Size = new Size(1096, 161);
            layoutControlItem_Aberturas.Text = "Aberturas de caixa no período";
            layoutControlItem_Aberturas.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Aberturas.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Aberturas.TextSize = new Size(170, 13);
            layoutControlItem_Aberturas.TextToControlDistance = 5;
            //
            // splitterItem1
            //
            splitterItem1.Location = new Point(0, 211);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new Size(1096, 10);
            //
            // tabbedControlGroup_Movimentos
            //
            tabbedControlGroup_Movimentos.Location = new Point(0, 221);
            tabbedControlGroup_Movimentos.Name = "tabbedControlGroup_Movimentos";
            tabbedControlGroup_Movimentos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup_Movimentos.SelectedTabPage = layoutControlGroup_Conta;
            tabbedControlGroup_Movimentos.Size = new Size(1096, 476);
            tabbedControlGroup_Movimentos.TabPages.AddRange(new BaseLayoutItem[] {
                layoutControlGroup_Conta,
                layoutControlGroup_Faturamento});
            //
            // layoutControlGroup_Conta
            //
            layoutControlGroup_Conta.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Conta });
            layoutControlGroup_Conta.Location = new Point(0, 0);
            layoutControlGroup_Conta.Name = "layoutControlGroup_Conta";
            layoutControlGroup_Conta.Size = new Size(1090, 447);
            layoutControlGroup_Conta.Text = "Conta Caixa";
            //
            // layoutControlItem_Conta
            //
            layoutControlItem_Conta.Control = panelControl_Conta;
            layoutControlItem_Conta.Location = new Point(0, 0);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new Size(1090, 447);
            layoutControlItem_Conta.TextVisible = false;
            //
            // layoutControlGroup_Faturamento
            //
            layoutControlGroup_Faturamento.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Faturamento });
            layoutControlGroup_Faturamento.Location = new Point(0, 0);
            layoutControlGroup_Faturamento.Name = "layoutControlGroup_Faturamento";
            layoutControlGroup_Faturamento.Size = new Size(1090, 447);
            layoutControlGroup_Faturamento.Text = "Faturamento";
            //
            // layoutControlItem_Faturamento
            //
            layoutControlItem_Faturamento.Control = panelControl_Faturamento;
            layoutControlItem_Faturamento.Location = new Point(0, 0);
            layoutControlItem_Faturamento.Name = "layoutControlItem_Faturamento";
            layoutControlItem_Faturamento.Size = new Size(1090, 447);
            layoutControlItem_Faturamento.TextVisible = false;
            //
            // frmMovimentos_Caixa
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 701);
            Controls.Add(layoutControl1);
            Name = "frmMovimentos_Caixa";
            Text = "Movimentos de Caixa";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)dateEdit_Inicial.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Inicial.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Final.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Final.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Periodo_Todo.Properties).EndInit();
            ((ISupportInitialize)gridControl_Aberturas).EndInit();
            ((ISupportInitialize)gridView_Aberturas).EndInit();
            ((ISupportInitialize)panelControl_Conta).EndInit();
            ((ISupportInitialize)panelControl_Faturamento).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Filial).EndInit();
            ((ISupportInitialize)layoutControlItem_Inicial).EndInit();
            ((ISupportInitialize)layoutControlItem_Final).EndInit();
            ((ISupportInitialize)layoutControlItem_Atualizar).EndInit();
            ((ISupportInitialize)layoutControlItem_Imprimir).EndInit();
            ((ISupportInitialize)layoutControlItem_Espelho).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem_Periodo_Todo).EndInit();
            ((ISupportInitialize)layoutControlItem_Aberturas).EndInit();
            ((ISupportInitialize)splitterItem1).EndInit();
            ((ISupportInitialize)tabbedControlGroup_Movimentos).EndInit();
            ((ISupportInitialize)layoutControlGroup_Conta).EndInit();
            ((ISupportInitialize)layoutControlItem_Conta).EndInit();
            ((ISupportInitialize)layoutControlGroup_Faturamento).EndInit();
            ((ISupportInitialize)layoutControlItem_Faturamento).EndInit();
            ResumeLayout(false);
        }
    }
}
