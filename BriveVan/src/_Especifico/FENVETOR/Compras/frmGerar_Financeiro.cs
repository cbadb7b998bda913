/*
 * Drives a purchase-order screen that generates payables for the order's forecast, and advance
 * payments as linked payable/receivable pairs. Carregar stores the order and calls Carregar_Dados.
 * That method reads the forecast installments from a stored procedure and loads what already
 * exists into myGerado. Ajustar_Estado then computes the balance and locks parts of the screen.
 * The advance is typed as a percentage or a value, or edited row by row. Ajustar_Adiantamento
 * spreads it over rows built from the chosen payment condition, and Ratear_Previsao_Por_Item
 * spreads each item's advance over its forecast installments. Salvar validates and writes
 * everything in one transaction; Excluir_Adiantamentos removes generated pairs; both reload the
 * screen afterwards.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Negocios._Especifico.FENVETOR;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan._Especifico.FENVETOR.Compras
{
    public partial class frmGerar_Financeiro : XtraForm
    {
        #region VARIÁVEIS E PROPRIEDADES
        /// <summary>
        /// Order being worked on; set by Carregar, and its Conexao is replaced on every
        /// Carregar_Dados before it is reloaded.
        /// </summary>
        BriveVan.Objetos.clsPedido_Compra myPedido;

        /// <summary>
        /// Re-entry guard for bandedGridView_Adiantamento_CellValueChanged. Setting the paired cell
        /// from inside that handler raises the event again, and without the flag days and due date
        /// would keep recalculating each other.
        /// </summary>
        private bool _suprimirEventos;
        /// <summary>
        /// Silent mode shows no confirmation or messages. Salvar throws when validation fails or an
        /// error occurs, and on success closes the form with DialogResult.OK instead of reloading.
        /// </summary>
        private bool mySilencioso;
        /// <summary>
        /// True only when the stored procedure's second table returned a sales-order row; Salvar
        /// returns immediately while this is false.
        /// </summary>
        public bool CALTARIX_Possui_PV_Vinculado;
        /// <summary>
        /// True when Account_ToPay already holds at least one row for this order; refreshed on
        /// every load.
        /// </summary>
        public bool CALTARIX_Financeiro_Ja_Gerado;
        /// <summary>
        /// DateTime.MinValue means no linked sales order was found. Data_Emissao_Titulos and Salvar
        /// then fall back to the order's own emission date.
        /// </summary>
        private DateTime myEmissao_PV = DateTime.MinValue;
        /// <summary>
        /// Forecast installments of the order, one entry per item installment. This list is the
        /// data source of gridControl_Titulos, and Ratear_Previsao_Por_Item rewrites its advance
        /// fields on every recalculation.
        /// </summary>
        private List<GerarFinanceiro> myItensFinanceiro = new List<GerarFinanceiro>();
        /// <summary>
        /// Rows of the new advance, built by Carregar_Linhas_Adiantamento from the chosen payment
        /// condition. The list is emptied whenever the advance value is zero or no condition is
        /// selected.
        /// </summary>
        private List<GerarFinanceiro> myItensAdiantamento = new List<GerarFinanceiro>();

        /// <summary>
        /// Sum of the forecast installments after each one is rounded to cents; shown as the order
        /// total.
        /// </summary>
        private decimal myValorTotal;
        /// <summary>
        /// Total of the new advance. The header fields set it through Aplicar_Valor_Adiantamento,
        /// and editing a row value sets it back to the sum of the rows.
        /// </summary>
        private decimal myValorAdiantamento;
        /// <summary>
        /// Customer record matched by the supplier's CNPJ; it becomes the customer of every advance
        /// receivable.
        /// </summary>
        private BriveVan.Objetos.clsCliente myCliente;

        /// <summary>
        /// Exposes the default state of the forecast checkbox to other code without making the
        /// constant public.
        /// </summary>
        public static bool CALTARIX_Gerar_Previsao_Padrao => cntGerar_Previsao_Padrao;
        private const bool cntGerar_Previsao_Padrao = false;

        /// <summary>
        /// Titles already generated for the order. A new instance is created and loaded on every
        /// Carregar_Dados, and a connection is attached to it only while Executar_Gerado runs.
        /// </summary>
        private BriveVan.Negocios._Especifico.FENVETOR.Adiantamento_Pedido_Compra myGerado;

        /// <summary>
        /// Sum of Saldo_Item over the distinct order items. It is the base for the percentage and
        /// the upper bound accepted in Valor_Alterado.
        /// </summary>
        private decimal mySaldo;

        /// <summary>
        /// Set only on the first load. When false, Ajustar_Estado blocks the advance tab for the
        /// life of the form.
        /// </summary>
        private bool myCliente_Encontrado;

        /// <summary>
        /// Result of the checks in Ajustar_Estado; Validar_Valores refuses advance rows while it is
        /// false.
        /// </summary>
        private bool myAdiantamento_Liberado;
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Builds the form; Carregar must be called next, because most handlers read myPedido.
        /// </summary>
        public frmGerar_Financeiro(bool silencioso)
        {
            this.mySilencioso = silencioso;

            // The designer controls must exist before Inicializar_Componentes configures them.
            this.InitializeComponent();

            this.Inicializar_Componentes();

            // Handlers are attached after Inicializar_Componentes, so loading the
            // payment-condition lookup and setting the checkbox there do not run the recalculation
            // methods before an order is loaded.
            this.bandedGridView_Adiantamento.CellValueChanged += bandedGridView_Adiantamento_CellValueChanged;
            this.bandedGridView_Adiantamento.ValidatingEditor += bandedGridView_Adiantamento_ValidatingEditor;

            // Percentage and value are applied when the field loses focus, not on every keystroke.
            this.textEdit_Percentual.LostFocus += (s, e) => this.Percentual_Alterado();
            this.textEdit_Valor.LostFocus += (s, e) => this.Valor_Alterado();
            // Changing the payment condition rebuilds the advance rows from scratch (true), which
            // discards any values edited in the rows.
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => this.Ajustar_Adiantamento(true);
            this.checkEdit_Gerar_Previsao.CheckedChanged += (s, e) => this.Ajustar_Previsao_Habilitada();
            this.simpleButton_Excluir_Adiantamento.Click += (s, e) => this.Excluir_Adiantamentos();
        }

        /// <summary>
        /// Applies the shared grid look and loads the payment-condition lookup.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // A single attribute object is reused and changed between calls, so the order of the
            // calls below decides which grid gets which setting.
            var atributos = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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

            // Only the advance grid is editable, and only in the three columns listed.
            this.bandedGridView_Adiantamento.CALTARIX_Ajustar_UI(atributos);
            this.bandedGridView_Adiantamento.CALTARIX_Definir_Campos_Editaveis(
                "GridCol_Vencimento",
                "GridCol_buytp_dias",
                "GridCol_Adiantamento_Valor");

            // From here on the grids are read-only; the forecast grid and the grid of generated
            // forecasts share these settings.
            atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView_Financeiro.CALTARIX_Ajustar_UI(atributos);

            this.gridView_Gerado_Previsao.CALTARIX_Ajustar_UI(atributos);

            // Only the grid of generated advances shows selection checkboxes, which feed
            // Excluir_Adiantamentos.
            atributos.Exibir_Checkbox_Selecao = true;
            this.gridView_Gerado_Adiantamento.CALTARIX_Ajustar_UI(atributos);

            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(
                this.textEdit_Percentual, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(
                this.textEdit_Valor, true, "#,###,###,##0.00");

            // The checkbox handler is not attached yet, so the grid's enabled state is
            // synchronised by hand on the next line.
            this.checkEdit_Gerar_Previsao.Checked = cntGerar_Previsao_Padrao;
            this.Ajustar_Previsao_Habilitada();

            // Connection opened only to fill the lookup, and closed right after.
            CALTARIX.ConexaoSqlClient unaConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Disables the lookup's "all" option.
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(
                unaConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Todos, false);

            unaConexao.Fechar();
        }

        /// <summary>
        /// O grid da previsão só fica habilitado com a geração da previsão marcada.
        /// </summary>
        private void Ajustar_Previsao_Habilitada()
        {
            // Only the enabled state changes; the list stays loaded, and Itens_Previsao_Gerar
            // decides whether it is used.
            this.gridControl_Titulos.Enabled = this.checkEdit_Gerar_Previsao.Checked;
        }

        /// <summary>
        /// Série da previsão que será gerada. Desligada, não traz nada.
        /// </summary>
        private List<GerarFinanceiro> Itens_Previsao_Gerar()
        {
            // With the checkbox off an empty list is returned, so Validar_Valores and Salvar skip
            // the forecast checks and payables.
            if (this.checkEdit_Gerar_Previsao.Checked)
            {
                return this.myItensFinanceiro;
            }

            return new List<GerarFinanceiro>();
        }
        #endregion

        #region FUNÇÕES AUXILIARES
        /// <summary>
        /// Entry point after construction: stores the order and runs the first load.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsPedido_Compra pedido)
        {
            this.myPedido = pedido;
            this.Carregar_Dados(true);
        }

        /// <summary>
        /// Reloads the whole screen from the database. The first load also resolves the customer
        /// and sets up the save button. Later loads after a save or deletion keep the customer and
        /// the forecast checkbox as they are, but discard any advance being typed.
        /// </summary>
        private void Carregar_Dados(bool bPrimeira_Carga)
        {
            CALTARIX.ConexaoSqlClient unaConexao = null;

            try
            {
                unaConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myPedido.Conexao = unaConexao;
                // The order is loaded again on each call, so a reload after saving sees current
                // data.
                this.myPedido.Carregar();

                if (bPrimeira_Carga)
                {
                    // The supplier is matched to a customer by CNPJ, because the advance
                    // receivable needs a customer; this runs only once per form.
                    this.myCliente = new BriveVan.Objetos.clsCliente(
                        Util.Sessao.Sessao_Atual, unaConexao)
                    {
                        CNPJ = this.myPedido.Fornecedor.CNPJ
                    };

                    this.myCliente_Encontrado = this.myCliente.Carregar_Por_CPF_CNPJ();

                    // Silent mode skips the warning; Ajustar_Estado still blocks the advance
                    // through myCliente_Encontrado.
                    if (!this.myCliente_Encontrado && !this.mySilencioso)
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Não foi encontrado cliente com o mesmo CPF/CNPJ do fornecedor. O recurso de adiantamento não estará disponível para este pedido.");
                    }
                    // Wires the form's confirmation button to Salvar; done only once so the
                    // handler is not attached twice.
                    BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);
                }

                // Counts payables already linked to the order; any count above zero marks it as
                // generated.
                this.CALTARIX_Financeiro_Ja_Gerado = Convert.ToInt32(
                    unaConexao.Pegar_Campo(
                        string.Format("SELECT COUNT(0) FROM Account_ToPay WHERE topa_buyo_id = {0}",
                            this.myPedido.ID))) > 0;

                this.myGerado = new BriveVan.Negocios._Especifico.FENVETOR.Adiantamento_Pedido_Compra(
                    Util.Sessao.Sessao_Atual, unaConexao);

                // Carregar reports failure by returning the exception instead of throwing; it is
                // rethrown so the catch below handles it like any other error.
                Exception unaFalha = this.myGerado.Carregar(this.myPedido.ID);

                if (unaFalha != null)
                {
                    throw unaFalha;
                }

                CALTARIX.Stored_Procedure spTable;
                // The first result table holds the forecast installments per item, and the second
                // holds the linked sales order, if one exists.
                spTable = new CALTARIX.Stored_Procedure("sp_FENVETOR_Gerar_Financeiro_PC");
                spTable.Adicionar_Parametro("@buyo_id", SqlDbType.Int, this.myPedido.ID);
                unaConexao.Carregar_Stored_Procedure(spTable);

                // Totals and the list are rebuilt from zero so a reload does not add to the
                // previous values.
                this.myValorTotal = 0;
                this.myItensFinanceiro = new List<GerarFinanceiro>();

                foreach (DataRow unaRow in spTable.Retorno_DataSet.Tables[0].Rows)
                {
                    GerarFinanceiro unItem = new GerarFinanceiro();

                    unItem.GridCol_prod_bar__code = unaRow["prod_bar__code"].ToString();
                    unItem.GridCol_prod_desc = unaRow["prod_desc"].ToString();
                    unItem.GridCol_Total_Item = Convert.ToDecimal(unaRow["Total_Item"]);
                    unItem.GridCol_buytp_perc = unaRow["buytp_perc"].ToString();
                    unItem.GridCol_buytp_dias = Convert.ToInt32(unaRow["buytp_dias"]);
                    unItem.GridCol_Vencimento = Convert.ToDateTime(unaRow["Vencimento"]);
                    // Rounded away from zero, so a computed 10.005 becomes 10.01 rather than
                    // 10.00; the total and all later splits start from these cent values.
                    unItem.GridCol_Total_Titulo_Original = Math.Round(Convert.ToDecimal(unaRow["Total_Titulo"]), 2, MidpointRounding.AwayFromZero);
                    unItem.GridCol_buoi_id = Convert.ToInt32(unaRow["buoi_id"]);

                    this.myItensFinanceiro.Add(unItem);
                    this.myValorTotal += unItem.GridCol_Total_Titulo_Original;
                }

                this.gridControl_Titulos.DataSource = this.myItensFinanceiro;

                // With no sales order row, saving is blocked twice: the confirm button is disabled
                // and CALTARIX_Possui_PV_Vinculado is false.
                if (spTable.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    // Only the first row of the second table is read.
                    DataRow unaRow = spTable.Retorno_DataSet.Tables[1].Rows[0];

                    this.myEmissao_PV = Convert.ToDateTime(unaRow["selo_regi_date"]).Date;

                    this.textEdit_PV_Emissao.Text = Convert.ToDateTime(unaRow["selo_regi_date"]).Date.ToString("dd/MM/yyyy");
                    this.textEdit_PV_Numero.Text = unaRow["selo_docu_numb"].ToString();
                    this.textEdit_Cliente.Text = unaRow["cust_alia"].ToString();
                    // Saving is allowed only from this branch.
                    this.CALTARIX_Possui_PV_Vinculado = true;
                }
                else
                {
                    this.textEdit_PV_Emissao.Text = "N/A";
                    this.textEdit_PV_Numero.Text = "N/A";
                    this.textEdit_Cliente.Text = "N/A";
                    // Without a sales order the confirm button is disabled, in addition to the
                    // flag that makes Salvar return.
                    BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
                    this.CALTARIX_Possui_PV_Vinculado = false;
                }

                // Must run after the forecast list and myGerado are filled, because it sums
                // balances per item from both.
                this.Ajustar_Estado(bPrimeira_Carga);

                // The generated grids point at myGerado's lists; each reload replaces myGerado, so
                // the data source is set again every time.
                this.gridControl_Gerado_Adiantamento.DataSource = this.myGerado.Adiantamentos;
                this.gridControl_Gerado_Adiantamento.RefreshDataSource();
                this.gridControl_Gerado_Previsao.DataSource = this.myGerado.Previsoes;
                this.gridControl_Gerado_Previsao.RefreshDataSource();
                // Clears selections left from before the reload, so a deletion does not act on
                // stale marks.
                this.gridView_Gerado_Adiantamento.ClearSelection();

                // Resets the advance: with a zero value, Ajustar_Adiantamento empties the rows and
                // recomputes the forecast split from the already generated advance alone.
                this.myValorAdiantamento = 0;
                this.myItensAdiantamento = new List<GerarFinanceiro>();
                this.Ajustar_Adiantamento(false);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // Errors are shown and the form stays open with whatever was loaded before the
                // failure.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed in every path; the order object keeps a reference to
                // it.
                if (unaConexao != null && unaConexao.Estado_Conexao == ConnectionState.Open)
                    unaConexao.Fechar();
            }
        }

        /// <summary>
        /// Cabeçalho da aba Adiantamento e travas da tela, conforme o que o pedido já traz:
        /// fornecedor sem cliente espelho, previsão em aberto ou saldo zerado não aceitam
        /// adiantamento novo, e previsão já gerada não é gerada de novo.
        /// </summary>
        private void Ajustar_Estado(bool bPrimeira_Carga)
        {
            // Fills the header totals, decides whether a new advance is allowed, enables or
            // disables the forecast checkbox, and shows every reason in labelControl_Mensagem.
            List<string> listMensagens = new List<string>();
            List<int> listItens;
            decimal dTotalAdiantado;
            int iBloqueados;

            // O valor já adiantado e o saldo somam item a item do pedido.
            listItens = this.myItensFinanceiro.Select(x => x.GridCol_buoi_id).Distinct().ToList();

            // Sums what myGerado reports as already advanced for each item.
            dTotalAdiantado = listItens.Sum(x => this.myGerado.Adiantado_Item(x));
            // Example: an item worth 1.000,00 with 400,00 already advanced contributes 600,00; a
            // received item contributes 0.
            this.mySaldo = listItens.Sum(x => this.Saldo_Item(x));

            this.textEdit_Total_Pedido.EditValue = this.myValorTotal.ToString("C2");
            this.textEdit_Ja_Adiantado.EditValue = dTotalAdiantado.ToString("C2");
            this.textEdit_Saldo.EditValue = this.mySaldo.ToString("C2");

            // Starts allowed; the chain below stops at the first blocking reason, so only one of
            // those three messages is shown.
            this.myAdiantamento_Liberado = true;

            if (!this.myCliente_Encontrado)
            {
                this.myAdiantamento_Liberado = false;
                listMensagens.Add("Não há cliente com o mesmo CPF/CNPJ do fornecedor, por isso o adiantamento não está disponível para este pedido.");
            }
            else if (this.myGerado.Previsao_Em_Aberto)
            {
                this.myAdiantamento_Liberado = false;
                // The existing forecast was reduced by the advance that existed at the time, so a
                // new advance would leave it too high.
                listMensagens.Add("Este pedido tem previsão em aberto no contas a pagar, e por isso não aceita adiantamento novo. A previsão foi abatida pelo adiantamento que existia quando ela foi gerada, e ficaria maior que o devido.");
            }
            else if (this.mySaldo <= 0)
            {
                this.myAdiantamento_Liberado = false;
                listMensagens.Add("Não há saldo para adiantar: o pedido já foi adiantado ou recebido por inteiro. Para liberar saldo, exclua um adiantamento em aberto na aba Gerado no Financeiro.");
            }
            else
            {
                // Reached only when the advance is allowed: received items are counted only to
                // inform the user, and Carregar_Linhas_Adiantamento leaves them out because their
                // balance is zero.
                iBloqueados = listItens.Count(x => this.myGerado.Item_Recebido(x));

                if (iBloqueados > 0)
                {
                    listMensagens.Add(iBloqueados == 1
                        ? "1 item do pedido já foi recebido e fica fora do adiantamento novo."
                        : string.Format("{0} itens do pedido já foram recebidos e ficam fora do adiantamento novo.", iBloqueados));
                }
            }

            // Disabling the group locks the percentage, value, condition and advance grid
            // together.
            this.layoutControlGroup_Adiantamento.Enabled = this.myAdiantamento_Liberado;

            // A forecast that already exists cannot be generated again, so the checkbox is forced
            // off and locked regardless of the load.
            if (this.myGerado.Previsao_Gerada)
            {
                this.checkEdit_Gerar_Previsao.Checked = false;
                this.checkEdit_Gerar_Previsao.Enabled = false;
                listMensagens.Add("A previsão deste pedido já foi gerada e aparece na aba Gerado no Financeiro.");
            }
            else
            {
                this.checkEdit_Gerar_Previsao.Enabled = true;

                // On the first load the checkbox starts unchecked; on later reloads the user's
                // choice is kept.
                if (bPrimeira_Carga)
                {
                    this.checkEdit_Gerar_Previsao.Checked = false;
                }
            }

            // Called again because CheckedChanged may not have fired if the value did not change.
            this.Ajustar_Previsao_Habilitada();

            this.labelControl_Mensagem.Text = string.Join(Environment.NewLine, listMensagens);
            // The message row is hidden when there is no message, so it takes no space.
            this.layoutControlItem_Mensagem.Visibility = listMensagens.Count > 0
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Saldo que ainda pode ser adiantado do item, descontado o que já foi recebido e o que
        /// já foi antecipado por conta dele.
        /// </summary>
        private decimal Saldo_Item(int iBuoi_ID)
        {
            // Without loaded generated data the full item value counts as balance.
            if (this.myGerado == null)
            {
                return this.Valor_Item_Pedido(iBuoi_ID);
            }

            if (this.myGerado.Item_Recebido(iBuoi_ID))
            {
                return 0;
            }

            // Floored at zero: an item worth 1.000,00 with 1.200,00 already advanced yields 0, not
            // -200,00.
            return Math.Max(
                0, this.Valor_Item_Pedido(iBuoi_ID) - this.myGerado.Adiantado_Item(iBuoi_ID));
        }
        #endregion

        #region FUNÇÕES AUXILIARES (GRID ADIANTAMENTO)
        /// <summary>
        /// Keeps days and due date of an advance row consistent with each other and recomputes the
        /// total when a row value is edited.
        /// </summary>
        private void bandedGridView_Adiantamento_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this._suprimirEventos)
            {
                return;
            }

            // Negative handles are special rows, such as the new-item row, which have no data
            // object.
            if (e.RowHandle < 0)
            {
                return;
            }

            GerarFinanceiro titulo = this.bandedGridView_Adiantamento.GetRow(e.RowHandle) as GerarFinanceiro;

            if (titulo == null)
            {
                return;
            }

            try
            {
                this._suprimirEventos = true;

                // Editing the due date recalculates the days from the row's base date, and editing
                // the days recalculates the due date, for example base date plus 30 days.
                if (e.Column.FieldName == "GridCol_Vencimento")
                {
                    this.bandedGridView_Adiantamento.SetRowCellValue(
                        e.RowHandle, "GridCol_buytp_dias",
                        (titulo.GridCol_Vencimento.Date - titulo.GridCol_Data_Base.Date).Days);
                }
                else if (e.Column.FieldName == "GridCol_buytp_dias")
                {
                    this.bandedGridView_Adiantamento.SetRowCellValue(
                        e.RowHandle, "GridCol_Vencimento",
                        titulo.GridCol_Data_Base.Date.AddDays(titulo.GridCol_buytp_dias));
                }
                else if (e.Column.FieldName == "GridCol_Adiantamento_Valor")
                {
                    // Rounds the typed value to cents. The header total then follows the rows
                    // through Valor_Linha_Alterado, and the rows are not spread again.
                    titulo.GridCol_Adiantamento_Valor = Math.Round(titulo.GridCol_Adiantamento_Valor, 2);
                    this.Valor_Linha_Alterado();
                }
            }
            finally
            {
                // The flag is cleared even if SetRowCellValue throws, otherwise every later edit
                // would be ignored.
                this._suprimirEventos = false;
            }
        }

        /// <summary>
        /// Rejects an edit before it reaches the row: the date must be a DateTime and the days a
        /// whole number, and the resulting due date may not fall before the title emission date.
        /// Value edits go to Validar_Valor_Linha.
        /// </summary>
        private void bandedGridView_Adiantamento_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GerarFinanceiro titulo = this.bandedGridView_Adiantamento.GetFocusedRow() as GerarFinanceiro;

            if (titulo == null)
            {
                return;
            }

            // The focused column is used because the event carries only the editor value.
            string sCampo = this.bandedGridView_Adiantamento.FocusedColumn.FieldName;
            DateTime dVencimento;

            if (sCampo == "GridCol_Vencimento")
            {
                if (e.Value is DateTime dData)
                {
                    dVencimento = dData;
                }
                else
                {
                    e.ErrorText = "Informe a data de vencimento";
                    e.Valid = false;
                    return;
                }
            }
            else if (sCampo == "GridCol_buytp_dias")
            {
                if (!int.TryParse(e.Value?.ToString(), out int iDias))
                {
                    e.ErrorText = "Informe a quantidade de dias";
                    e.Valid = false;
                    return;
                }

                // For the days column the due date is rebuilt from the base date, so both columns
                // go through the same emission-date check below.
                dVencimento = titulo.GridCol_Data_Base.Date.AddDays(iDias);
            }
            else if (sCampo == "GridCol_Adiantamento_Valor")
            {
                this.Validar_Valor_Linha(titulo, e);
                return;
            }
            else
            {
                // Other columns are not checked here.
                return;
            }

            // O vencimento não pode ficar antes da emissão do título.
            DateTime dEmissao = this.Data_Emissao_Titulos();

            // Only the dates are compared, so a due date on the emission day itself is accepted.
            if (dVencimento.Date < dEmissao.Date)
            {
                e.ErrorText = string.Format(
                    "O vencimento {0:dd/MM/yyyy} fica antes da emissão do título, em {1:dd/MM/yyyy}. Informe um vencimento a partir dessa data.",
                    dVencimento, dEmissao);
                e.Valid = false;
            }
        }

        /// <summary>
        /// Confere o valor digitado na parcela: precisa ser maior que zero e, somado às outras
        /// parcelas do mesmo item, caber no saldo dele para adiantar.
        /// </summary>
        private void Validar_Valor_Linha(GerarFinanceiro titulo, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Text that does not parse as a number is rejected.
            if (!decimal.TryParse(e.Value?.ToString(), out decimal dValor))
            {
                e.ErrorText = "Informe o valor do adiantamento desta parcela";
                e.Valid = false;
                return;
            }

            dValor = Math.Round(dValor, 2);

            // A zero row would become a zero title pair, so shrinking a row to nothing is refused.
            if (dValor <= 0)
            {
                e.ErrorText = "O valor da parcela precisa ser maior que zero. Para ter menos parcelas, escolha outra condição de pagamento.";
                e.Valid = false;
                return;
            }

            decimal dSaldo = this.Saldo_Item(titulo.GridCol_buoi_id);
            // Other rows of the same item are summed by reference, leaving out the row being
            // edited. Example: balance 600,00, other rows 250,00, typed 400,00 gives 650,00, which
            // exceeds the balance; at most 350,00 fits.
            decimal dOutrasParcelas = this.myItensAdiantamento
                .Where(x => x.GridCol_buoi_id == titulo.GridCol_buoi_id && !object.ReferenceEquals(x, titulo))
                .Sum(x => x.GridCol_Adiantamento_Valor);

            if (dOutrasParcelas + dValor > dSaldo)
            {
                e.ErrorText = string.Format(
                    "O item {0} tem {1:C2} de saldo para adiantar, e as outras parcelas dele neste adiantamento já somam {2:C2}. Nesta parcela cabem até {3:C2}.",
                    titulo.GridCol_prod_bar__code, dSaldo, dOutrasParcelas, dSaldo - dOutrasParcelas);
                e.Valid = false;
            }
        }

        /// <summary>
        /// Valor do item no pedido, somando as parcelas da previsão dele.
        /// </summary>
        private decimal Valor_Item_Pedido(int iBuoi_ID)
        {
            return this.myItensFinanceiro
                .Where(x => x.GridCol_buoi_id == iBuoi_ID)
                .Sum(x => x.GridCol_Total_Titulo_Original);
        }

        /// <summary>
        /// After a manual row edit, the header total follows the rows and the forecast split is
        /// redone with the new per-item amounts.
        /// </summary>
        private void Valor_Linha_Alterado()
        {
            this.myValorAdiantamento = this.myItensAdiantamento.Sum(x => x.GridCol_Adiantamento_Valor);
            this.Ratear_Previsao_Por_Item();
            this.Exibir_Valor_Adiantamento();
            // Refreshes the forecast grid so the new split shows.
            this.gridControl_Titulos.RefreshDataSource();
        }

        /// <summary>
        /// Data da emissão do PV vinculado quando existe, tanto o adiantamento quanto a previsão
        /// nascem abertos nessa data.
        /// </summary>
        private DateTime Data_Emissao_Titulos()
        {
            if (this.myEmissao_PV != DateTime.MinValue)
            {
                return this.myEmissao_PV;
            }

            return this.myPedido.Data_Emissao;
        }

        /// <summary>
        /// The percentage applies to the balance still open, not to the order total. Example: a
        /// balance of 2.000,00 at 15% gives 300,00. An out-of-range entry is discarded and the
        /// fields show the current advance again. An unchanged percentage keeps the current value,
        /// because the value rebuilt from the rounded percentage could differ by cents.
        /// </summary>
        private void Percentual_Alterado()
        {
            // A null EditValue converts to 0, which clears the advance.
            decimal dPercentual = Convert.ToDecimal(this.textEdit_Percentual.EditValue);

            if (dPercentual < 0 || dPercentual > 100)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(
                    "O percentual do adiantamento precisa ficar entre 0 e 100, e foi informado {0:N2}. Corrija o percentual ou digite o valor.",
                    dPercentual));
                this.Exibir_Valor_Adiantamento();
                return;
            }

            // Example: balance 3.000,00 and value 100,00 show 3,33%. Rebuilding from 3,33% would
            // give 99,90, so leaving the field untouched must not change the value.
            if (dPercentual == this.Percentual_Adiantamento())
            {
                this.Exibir_Valor_Adiantamento();
                return;
            }

            // The percentage is applied to the balance, rounded to cents.
            this.Aplicar_Valor_Adiantamento(Math.Round(this.mySaldo * dPercentual / 100, 2));
        }

        private void Valor_Alterado()
        {
            // The value is rounded to cents before the range check, so the comparison with the
            // balance uses the same precision as the stored amounts.
            decimal dValor = Math.Round(Convert.ToDecimal(this.textEdit_Valor.EditValue), 2);

            // The upper bound is the balance of all items; the per-item limits are checked again
            // in Validar_Valores.
            if (dValor < 0 || dValor > this.mySaldo)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(
                    "O valor do adiantamento precisa ficar entre 0 e o saldo para adiantar, de {0:C2}, e foi informado {1:C2}. Corrija o valor ou digite o percentual.",
                    this.mySaldo, dValor));
                this.Exibir_Valor_Adiantamento();
                return;
            }

            this.Aplicar_Valor_Adiantamento(dValor);
        }

        private void Aplicar_Valor_Adiantamento(decimal dValor)
        {
            // An unchanged value only redraws the fields; the rows and any manual edits in them
            // are kept.
            if (dValor == this.myValorAdiantamento)
            {
                this.Exibir_Valor_Adiantamento();
                return;
            }

            this.myValorAdiantamento = dValor;
            // False keeps rows that are already loaded and only spreads the new value over them;
            // rows are loaded only when none exist yet.
            this.Ajustar_Adiantamento(false);
        }

        /// <summary>
        /// Percentual equivalente ao valor informado, sobre o que ainda não foi adiantado.
        /// </summary>
        private decimal Percentual_Adiantamento()
        {
            // A zero balance returns 0 instead of dividing by zero.
            if (this.mySaldo == 0)
            {
                return 0;
            }

            // Example: 300,00 over a balance of 2.000,00 gives 15,00.
            return Math.Round((this.myValorAdiantamento * 100) / this.mySaldo, 2);
        }

        private void Exibir_Valor_Adiantamento()
        {
            // Both fields are redrawn from state, which also undoes any rejected entry.
            this.textEdit_Valor.EditValue = this.myValorAdiantamento;
            this.textEdit_Percentual.EditValue = this.Percentual_Adiantamento();
        }

        /// <summary>
        /// Divide o valor do adiantamento entre as linhas conforme o peso de cada uma no
        /// valor total da condição de pagamento. A última linha absorve o arredondamento, assim
        /// a soma bate na casa dos centavos.
        /// </summary>
        private void Ratear_Adiantamento(List<GerarFinanceiro> itens)
        {
            // Every row shows the header percentage, not its own share.
            decimal dPercentual = this.Percentual_Adiantamento();
            decimal dTotal = itens.Sum(x => x.GridCol_Total_Titulo_Original);
            decimal dDistribuido = 0;

            for (int i = 0; i < itens.Count; i++)
            {
                GerarFinanceiro unItem = itens[i];

                unItem.GridCol_Adiantamento_Perc = dPercentual;

                // With a zero weight total or zero advance every row gets 0, which also avoids
                // dividing by zero.
                if (dTotal == 0 || this.myValorAdiantamento == 0)
                {
                    unItem.GridCol_Adiantamento_Valor = 0;
                }
                else if (i == itens.Count - 1)
                {
                    // Example: three rows of 100,00 each and an advance of 100,00 give 33,33,
                    // 33,33 and 34,34 minus 1,00, that is 33,34 on the last row, so the sum is
                    // exactly 100,00.
                    unItem.GridCol_Adiantamento_Valor = this.myValorAdiantamento - dDistribuido;
                }
                else
                {
                    // The weight of each row is its GridCol_Total_Titulo_Original, which
                    // Carregar_Linhas_Adiantamento scales down to the item's balance.
                    unItem.GridCol_Adiantamento_Valor = Math.Round(
                        unItem.GridCol_Total_Titulo_Original * this.myValorAdiantamento / dTotal, 2);
                }

                dDistribuido += unItem.GridCol_Adiantamento_Valor;
            }
        }

        /// <summary>
        /// Distribui entre as parcelas da previsão de cada item o que foi adiantado dele,
        /// somando o adiantamento novo e o já gerado. A última parcela absorve o arredondamento.
        /// </summary>
        private void Ratear_Previsao_Por_Item()
        {
            // Grouped by order item, because each item's advance only reduces that item's own
            // installments.
            foreach (IGrouping<int, GerarFinanceiro> grupo in this.myItensFinanceiro.GroupBy(x => x.GridCol_buoi_id))
            {
                List<GerarFinanceiro> listItem = grupo.ToList();

                // New advance for the item plus what was generated before; this is the amount the
                // forecast installments must absorb.
                decimal dAdiantado = this.myItensAdiantamento
                    .Where(x => x.GridCol_buoi_id == grupo.Key)
                    .Sum(x => x.GridCol_Adiantamento_Valor);

                if (this.myGerado != null)
                {
                    dAdiantado += this.myGerado.Adiantado_Item(grupo.Key);
                }

                decimal dTotal = listItem.Sum(x => x.GridCol_Total_Titulo_Original);
                decimal dDistribuido = 0;

                for (int i = 0; i < listItem.Count; i++)
                {
                    GerarFinanceiro unaParcela = listItem[i];

                    // The percentage is relative to the item's forecast total. Example: 300,00
                    // advanced on an item of 1.000,00 shows 30,00%.
                    unaParcela.GridCol_Adiantamento_Perc = dTotal == 0
                        ? 0
                        : Math.Round(dAdiantado * 100 / dTotal, 2);

                    if (dTotal == 0 || dAdiantado == 0)
                    {
                        unaParcela.GridCol_Adiantamento_Valor = 0;
                    }
                    else if (i == listItem.Count - 1)
                    {
                        // Example: installments of 400,00 and 600,00 with 300,00 advanced get
                        // 120,00 and then 300,00 minus 120,00, that is 180,00.
                        unaParcela.GridCol_Adiantamento_Valor = dAdiantado - dDistribuido;
                    }
                    else
                    {
                        unaParcela.GridCol_Adiantamento_Valor = Math.Round(
                            unaParcela.GridCol_Total_Titulo_Original * dAdiantado / dTotal, 2);
                    }

                    dDistribuido += unaParcela.GridCol_Adiantamento_Valor;
                }
            }
        }

        /// <summary>
        /// Recalcula o adiantamento: com valor informado, as linhas seguem a condição de
        /// pagamento do adiantamento e os percentuais voltam a refletir o que de fato foi
        /// retirado da previsão. Sem valor ou sem condição, limpa as linhas.
        /// </summary>
        private void Ajustar_Adiantamento(bool bRecarregarLinhas)
        {
            // Recomputes everything about the advance and rebinds both grids. It is called with
            // true when the payment condition changes and with false after a load or a new header
            // value.
            try
            {
                // Rows exist only with a positive value and a selected condition; otherwise the
                // list is emptied below.
                if (this.myValorAdiantamento > 0 && this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento != null)
                {
                    if (bRecarregarLinhas || this.myItensAdiantamento.Count == 0)
                    {
                        this.Carregar_Linhas_Adiantamento();
                    }
                }
                else
                {
                    this.myItensAdiantamento = new List<GerarFinanceiro>();
                }

                // Spreading the value again overwrites values edited by hand in the rows.
                this.Ratear_Adiantamento(this.myItensAdiantamento);
                // Must come after the rows are spread, because it reads their values per item.
                this.Ratear_Previsao_Por_Item();
                this.Exibir_Valor_Adiantamento();

                // The list may be a new instance, so the data source is reassigned, not only
                // refreshed.
                this.gridControl_Adiantamento.DataSource = this.myItensAdiantamento;
                this.gridControl_Adiantamento.RefreshDataSource();
                this.gridControl_Titulos.DataSource = this.myItensFinanceiro;
                this.gridControl_Titulos.RefreshDataSource();
            }
            catch (Exception unaExcecao)
            {
                // A failure while loading rows is shown, and the fields keep their previous state.
                Util.Erros.Processar_Erro(unaExcecao);
            }
        }

        /// <summary>
        /// Monta as parcelas do adiantamento pela condição de pagamento escolhida; o vencimento
        /// parte da data de entrega do item.
        /// </summary>
        /// <remarks>
        /// Itens sem saldo para adiantar ficam de fora. Cada parcela leva a proporção do saldo
        /// do item sobre o valor dele no pedido.
        /// </remarks>
        private void Carregar_Linhas_Adiantamento()
        {
            CALTARIX.ConexaoSqlClient unaConexao = null;

            try
            {
                unaConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure spTable;
                spTable = new CALTARIX.Stored_Procedure("sp_FENVETOR_Gerar_Financeiro_Adiantamento_PC");
                spTable.Adicionar_Parametro("@buyo_id", SqlDbType.Int, this.myPedido.ID);
                // The condition's ID is passed to the procedure, which returns one row per item
                // installment of that condition.
                spTable.Adicionar_Parametro("@tall_pkey", SqlDbType.Char,
                    this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento.ID);
                unaConexao.Carregar_Stored_Procedure(spTable);

                this.myItensAdiantamento = new List<GerarFinanceiro>();

                foreach (DataRow unaRow in spTable.Retorno_DataSet.Tables[0].Rows)
                {
                    int iBuoi_ID = Convert.ToInt32(unaRow["buoi_id"]);
                    decimal dSaldoItem = this.Saldo_Item(iBuoi_ID);

                    // Items with no balance are left out, so an advance can have fewer items than
                    // the order.
                    if (dSaldoItem <= 0)
                    {
                        continue;
                    }

                    GerarFinanceiro unaParcela = new GerarFinanceiro();

                    unaParcela.GridCol_prod_bar__code = unaRow["prod_bar__code"].ToString();
                    unaParcela.GridCol_prod_desc = unaRow["prod_desc"].ToString();
                    unaParcela.GridCol_Total_Item = Convert.ToDecimal(unaRow["Total_Item"]);
                    unaParcela.GridCol_buytp_perc = unaRow["tald_perc"].ToString();
                    unaParcela.GridCol_buytp_dias = Convert.ToInt32(unaRow["tald_days"]);
                    // The item's delivery date becomes the base date from which the due date is
                    // recalculated when the days are edited.
                    unaParcela.GridCol_Data_Base = Convert.ToDateTime(unaRow["buoi_deli_date"]);
                    unaParcela.GridCol_Vencimento = Convert.ToDateTime(unaRow["Vencimento"]);
                    unaParcela.GridCol_buoi_id = iBuoi_ID;

                    decimal dValorParcelaFinal = Math.Round(Convert.ToDecimal(unaRow["Total_Titulo"]), 2, MidpointRounding.AwayFromZero);
                    decimal dValorItemFinal = this.Valor_Item_Pedido(iBuoi_ID);

                    // Example: an item of 1.000,00 split 500,00/500,00 by the condition, with a
                    // balance of 600,00, gives rows weighted 300,00 each. An item value of 0 gives
                    // weight 0.
                    unaParcela.GridCol_Total_Titulo_Original = dValorItemFinal == 0
                        ? 0
                        : Math.Round(dValorParcelaFinal * dSaldoItem / dValorItemFinal, 2, MidpointRounding.AwayFromZero);

                    this.myItensAdiantamento.Add(unaParcela);
                }
            }
            finally
            {
                if (unaConexao != null && unaConexao.Estado_Conexao == ConnectionState.Open)
                    unaConexao.Fechar();
            }
        }
        #endregion

        #region FUNÇÕES AUXILIARES
        /// <summary>
        /// Returns the first failing check as a message, or string.Empty when everything passes;
        /// Salvar tests for string.Empty.
        /// </summary>
        private string Validar_Valores()
        {
            // Also reached when a condition is chosen but every item was skipped for lacking
            // balance.
            if (this.myValorAdiantamento > 0 && this.myItensAdiantamento.Count == 0)
            {
                return string.Format(
                    "Foi informado adiantamento de {0:C2}, mas nenhuma condição de pagamento foi escolhida para ele. Escolha a condição do adiantamento ou zere o valor.",
                    this.myValorAdiantamento);
            }

            if (!this.checkEdit_Gerar_Previsao.Checked && this.myItensAdiantamento.Count == 0)
            {
                return "A previsão está desligada e não foi informado adiantamento, por isso não há nada a gerar. Informe o adiantamento na aba Adiantamento.";
            }

            // Guards against rows left from before the screen was locked.
            if (this.myItensAdiantamento.Count > 0 && !this.myAdiantamento_Liberado)
            {
                return "O adiantamento não está disponível para este pedido. O motivo aparece no topo da tela.";
            }

            // Conferência final: a soma das parcelas de cada item não pode passar do saldo dele.
            foreach (IGrouping<int, GerarFinanceiro> grupo in this.myItensAdiantamento.GroupBy(x => x.GridCol_buoi_id))
            {
                // Repeats the per-row limit on the whole item, because spreading the header value
                // can change rows after they were validated.
                decimal dAdiantando = grupo.Sum(x => x.GridCol_Adiantamento_Valor);
                decimal dSaldoItem = this.Saldo_Item(grupo.Key);

                if (dAdiantando > dSaldoItem)
                {
                    return string.Format(
                        "O adiantamento do item {0} soma {1:C2} e passa do saldo dele para adiantar, de {2:C2}. Reduza em {3:C2} as parcelas desse item.",
                        grupo.First().GridCol_prod_bar__code, dAdiantando, dSaldoItem, dAdiantando - dSaldoItem);
                }
            }

            // Cada parcela da previsão precisa ter valor, e o adiantamento rateado não pode passar dela.
            foreach (GerarFinanceiro unItem in this.Itens_Previsao_Gerar())
            {
                // Checked only when the forecast is switched on, because Itens_Previsao_Gerar is
                // empty otherwise.
                if (unItem.GridCol_Total_Titulo_Original <= 0)
                {
                    return string.Format(
                        "A parcela com vencimento em {0:dd/MM/yyyy} do item {1} ficou com valor zero na previsão. Confira a condição de pagamento do pedido e salve o pedido de novo antes de gerar o financeiro.",
                        unItem.GridCol_Vencimento, unItem.GridCol_prod_bar__code);
                }

                // An installment whose final value is negative stops the save; the user fixes it
                // by changing the advance by a few cents.
                if (unItem.GridCol_Total_Titulo_Final < 0)
                {
                    return string.Format(
                        "O rateio do adiantamento de {0:C2} passou do valor da parcela com vencimento em {1:dd/MM/yyyy} do item {2}. Ajuste o adiantamento em alguns centavos para gerar o financeiro.",
                        this.myValorAdiantamento, unItem.GridCol_Vencimento, unItem.GridCol_prod_bar__code);
                }
            }

            // As linhas do adiantamento vêm do valor do item sobre a condição escolhida, e um
            // adiantamento pequeno demais para o número de parcelas pode zerar alguma delas.
            foreach (GerarFinanceiro unaParcela in this.myItensAdiantamento)
            {
                // Example: 0,02 spread over three equal rows gives 0,01, 0,01 and 0,00 on the last
                // row, which would create a zero title pair.
                if (unaParcela.GridCol_Adiantamento_Valor <= 0)
                {
                    return string.Format(
                        "O rateio do adiantamento de {0:C2} ficou com valor zero na parcela com vencimento em {1:dd/MM/yyyy} do item {2}. Aumente o adiantamento ou escolha uma condição com menos parcelas.",
                        this.myValorAdiantamento, unaParcela.GridCol_Vencimento, unaParcela.GridCol_prod_bar__code);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the forecast payables, the advance pairs and, when configured, a follow-up event,
        /// all in one transaction; the screen reloads after a successful non-silent run.
        /// </summary>
        public void Salvar()
        {
            if (!this.CALTARIX_Possui_PV_Vinculado)
            {
                return;
            }

            if (!this.mySilencioso)
            {
                // Célula de valor aberta tem o texto em edição, que só vale após confirmar
                this.bandedGridView_Adiantamento.CloseEditor();

                if (this.bandedGridView_Adiantamento.IsEditing)
                {
                    return;
                }
            }

            string sMensagemValidacao = this.Validar_Valores();

            if (sMensagemValidacao != string.Empty)
            {
                if (this.mySilencioso)
                {
                    // In silent mode the caller receives the validation message as an exception.
                    throw new Exception(sMensagemValidacao);
                }

                Util.Mensagem.Exibir_Aviso(sMensagemValidacao);
                return;
            }

            if (!this.mySilencioso)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No)
                {
                    return;
                }

                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
            }

            bool bGerado = false;

            CALTARIX.ConexaoSqlClient unaConexao = null;

            try
            {
                unaConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The order is read again on the save connection for the cost centres, branch,
                // supplier and number used in the titles.
                BriveVan.Objetos.clsPedido_Compra unPedido = new BriveVan.Objetos.clsPedido_Compra(
                    Util.Sessao.Sessao_Atual, unaConexao);
                unPedido.ID = myPedido.ID;
                unPedido.Carregar();

                // The transaction starts only after the reads, and everything written below is
                // committed or rolled back together.
                unaConexao.Transacao_Begin();

                // Parcela da previsão totalmente adiantada não gera título.
                foreach (GerarFinanceiro unItem in this.Itens_Previsao_Gerar())
                {
                    // An installment whose final value is zero is skipped; negative values were
                    // already refused by Validar_Valores.
                    if (unItem.GridCol_Total_Titulo_Final == 0)
                    {
                        continue;
                    }

                    BriveVan.Objetos.clsTitulo_Pagar unTitulo_Pagar = new BriveVan.Objetos.clsTitulo_Pagar(
                        Util.Sessao.Sessao_Atual, unaConexao);

                    unTitulo_Pagar.Auditado = false;
                    unTitulo_Pagar.Centros_Custo_Rateio = unPedido.Centros_Custo_Rateio;
                    unTitulo_Pagar.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(null) { ID = "010010001" };
                    if (myEmissao_PV != DateTime.MinValue) unTitulo_Pagar.Data_Emissao = myEmissao_PV;
                    else unTitulo_Pagar.Data_Emissao = unPedido.Data_Emissao;
                    unTitulo_Pagar.Descricao = unItem.GridCol_prod_bar__code + " - " + unItem.GridCol_prod_desc;
                    unTitulo_Pagar.Documento = "PC " + unPedido.Numero.Trim();
                    unTitulo_Pagar.Filial = unPedido.Filial;
                    unTitulo_Pagar.Fornecedor = unPedido.Fornecedor;
                    unTitulo_Pagar.Numero_Parcela = 1;
                    unTitulo_Pagar.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                    // The payable takes the installment's value after the advance share.
                    unTitulo_Pagar.Valor_Emissao = unItem.GridCol_Total_Titulo_Final;
                    unTitulo_Pagar.Vencimento_Atual = unItem.GridCol_Vencimento;
                    unTitulo_Pagar.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(null) { ID = "01001" };
                    unTitulo_Pagar.Data_Entrada_Carteira = DateTime.Now;
                    unTitulo_Pagar.Pedido_Compra = new BriveVan.Objetos.clsPedido_Compra(null) { ID = myPedido.ID };
                    unTitulo_Pagar.Pedido_Compra_Item = new BriveVan.Objetos.clsPedido_Compra_Item(null) { ID = unItem.GridCol_buoi_id };
                    unTitulo_Pagar.Salvar();
                }

                // Um par de títulos, a pagar e a receber, para cada parcela antecipada, ligados pelo lote.
                foreach (GerarFinanceiro unAdiantamento in this.myItensAdiantamento)
                {
                    BriveVan.Objetos.clsTitulo_Pagar unTitulo_Pagar = new BriveVan.Objetos.clsTitulo_Pagar(
                        Util.Sessao.Sessao_Atual, unaConexao);

                    unTitulo_Pagar.Auditado = false;
                    unTitulo_Pagar.Centros_Custo_Rateio = unPedido.Centros_Custo_Rateio;
                    unTitulo_Pagar.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(null) { ID = "010010001" };
                    if (myEmissao_PV != DateTime.MinValue) unTitulo_Pagar.Data_Emissao = myEmissao_PV;
                    else unTitulo_Pagar.Data_Emissao = unPedido.Data_Emissao;
                    unTitulo_Pagar.Descricao = unAdiantamento.GridCol_prod_bar__code + " - " + unAdiantamento.GridCol_prod_desc;
                    unTitulo_Pagar.Documento = "PC " + unPedido.Numero.Trim();
                    unTitulo_Pagar.Filial = unPedido.Filial;
                    unTitulo_Pagar.Fornecedor = unPedido.Fornecedor;
                    unTitulo_Pagar.Numero_Parcela = 1;
                    unTitulo_Pagar.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                    // The payable and receivable of an advance carry the same value and due date.
                    // They use a different carteira ID from the forecast payables, and the
                    // receivable is issued to the customer matched by CNPJ.
                    unTitulo_Pagar.Valor_Emissao = unAdiantamento.GridCol_Adiantamento_Valor;
                    unTitulo_Pagar.Vencimento_Atual = unAdiantamento.GridCol_Vencimento;
                    unTitulo_Pagar.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(null) { ID = "01036" };
                    unTitulo_Pagar.Data_Entrada_Carteira = DateTime.Now;
                    unTitulo_Pagar.Pedido_Compra = new BriveVan.Objetos.clsPedido_Compra(null) { ID = myPedido.ID };
                    unTitulo_Pagar.Pedido_Compra_Item = new BriveVan.Objetos.clsPedido_Compra_Item(null) { ID = unAdiantamento.GridCol_buoi_id };
                    unTitulo_Pagar.Salvar();

                    BriveVan.Objetos.clsTitulo_Receber unTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(
                        Util.Sessao.Sessao_Atual, unaConexao);

                    unTitulo_Receber.Auditado = false;
                    unTitulo_Receber.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(null) { ID = "010010113" };
                    if (myEmissao_PV != DateTime.MinValue) unTitulo_Receber.Data_Emissao = myEmissao_PV;
                    else unTitulo_Receber.Data_Emissao = unPedido.Data_Emissao;
                    unTitulo_Receber.Descricao = unAdiantamento.GridCol_prod_bar__code + " - " + unAdiantamento.GridCol_prod_desc;
                    unTitulo_Receber.Documento = "PC " + unPedido.Numero.Trim();
                    unTitulo_Receber.Filial = unPedido.Filial;
                    unTitulo_Receber.Cliente = this.myCliente;
                    unTitulo_Receber.Numero_Parcela = 1;
                    unTitulo_Receber.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                    unTitulo_Receber.Valor_Emissao = unAdiantamento.GridCol_Adiantamento_Valor;
                    unTitulo_Receber.Vencimento_Atual = unAdiantamento.GridCol_Vencimento;
                    unTitulo_Receber.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(null) { ID = "01036" };
                    unTitulo_Receber.Data_Entrada_Carteira = DateTime.Now;
                    unTitulo_Receber.Pedido_Compra = new BriveVan.Objetos.clsPedido_Compra(null) { ID = myPedido.ID };
                    unTitulo_Receber.Pedido_Compra_Item = new BriveVan.Objetos.clsPedido_Compra_Item(null) { ID = unAdiantamento.GridCol_buoi_id };
                    unTitulo_Receber.Salvar();

                    // Runs after both Salvar calls, because it needs the Pkey of both titles.
                    Adiantamento_Pedido_Compra.Marcar_Lote_Par(unaConexao, unTitulo_Pagar.Pkey, unTitulo_Receber.Pkey);
                }

                // O responsável do follow-up vem do parâmetro do adiantamento
                string sResponsavelFollowUp = myItensAdiantamento.Count > 0 ? BriveVan.Objetos.clsParametro.Pegar(unaConexao, "FENVETOR_PC_ADIANTAMENTO_FOLLOWUP", "").Valor.Trim() : string.Empty;

                if (myItensAdiantamento.Count > 0 && sResponsavelFollowUp != string.Empty)
                {
                    BriveVan.Objetos.clsEvento_FollowUp unEvento_FollowUp = new BriveVan.Objetos.clsEvento_FollowUp(Util.Sessao.Sessao_Atual, unaConexao);

                    unEvento_FollowUp.Pkey = "";
                    unEvento_FollowUp.Data_Hora_Inicio = DateTime.Now;
                    unEvento_FollowUp.Data_Hora_Termino = DateTime.Now;
                    unEvento_FollowUp.Assunto = "PAGAMENTO ANTECIPADO GERADO - PC " + unPedido.Numero.Trim() + " - FORNECEDOR " + unPedido.Fornecedor.Fantasia;
                    // The note carries the total new advance, not a per-row value.
                    unEvento_FollowUp.Anotacoes = string.Format("Pagamento antecipado de {0:C2}.", this.myValorAdiantamento);
                    unEvento_FollowUp.Evento_Particular = true;
                    unEvento_FollowUp.Proprietario = Util.Logon.Usuario_Logado;

                    BriveVan.Objetos.clsFuncionario unResponsavel_FollowUp = new BriveVan.Objetos.clsFuncionario(Util.Sessao.Sessao_Atual, unaConexao);
                    unResponsavel_FollowUp.ID = sResponsavelFollowUp;

                    unEvento_FollowUp.Responsavel = unResponsavel_FollowUp;
                    unEvento_FollowUp.Fornecedor = unPedido.Fornecedor;
                    unEvento_FollowUp.Pedido_Compra = new BriveVan.Objetos.clsPedido_Compra(Util.Sessao.Sessao_Atual, unaConexao) { ID = this.myPedido.ID, Pkey = this.myPedido.Pkey };
                    unEvento_FollowUp.Evento_Conluido = false;
                    unEvento_FollowUp.Arquivo_Morto = false;
                    unEvento_FollowUp.Evento_Gera_Ocupacao = false;
                    unEvento_FollowUp.Evento_Pessoal = false;
                    unEvento_FollowUp.Valor = 0;
                    unEvento_FollowUp.Prioridade = BriveVan.Objetos.clsEvento_FollowUp.ePrioridade.Prioridade_Baixa;
                    unEvento_FollowUp.Salvar();

                    // The alert row is written directly with SQL and references the event through
                    // the Pkey the event holds after its own Salvar.
                    CALTARIX.SQLEdit unSqlEdit = new CALTARIX.SQLEdit();

                    unSqlEdit.AddNew("CRM_Follow_Up_Alert", CALTARIX.SQLEdit.eType.Insert);

                    unSqlEdit.Fd("crma_pkey", Guid.NewGuid().ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    unSqlEdit.Fd("crma_crmf_fkey", unEvento_FollowUp.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    unSqlEdit.Fd("crma_empl_fkey", unEvento_FollowUp.Responsavel.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.String);

                    unSqlEdit.Fd("crma_alert_data_base", unEvento_FollowUp.Data_Hora_Inicio, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Entre_Apostrofes);
                    unSqlEdit.Fd("crma_alert_minutes", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Nem_Apostrofes);
                    unSqlEdit.Fd("crma_alert_minutes_actual", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Nem_Apostrofes);
                    unSqlEdit.Fd("crma_send_mail", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Nem_Apostrofes);
                    unSqlEdit.Fd("crma_mail_sended", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Nem_Apostrofes);
                    unSqlEdit.Fd("crma_exibir_mural", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.NotString_Nem_Apostrofes);

                    unSqlEdit.CreateSQL();
                    unaConexao.Executar_Sql(unSqlEdit.SQL);
                }

                // Commit happens only after every title, lot link and follow-up is written.
                unaConexao.Transacao_Commit(false);

                bGerado = true;

                if (this.mySilencioso)
                {
                    // Silent runs close the form here; the reload below is skipped for them.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The rollback runs before the rethrow in silent mode, so no partial generation
                // remains.
                if (unaConexao != null && unaConexao.Em_Transacao)
                {
                    unaConexao.Transacao_Rollback();
                }

                if (mySilencioso)
                {
                    throw;
                }

                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs after the rethrow as well, so the connection is closed in every path.
                if (unaConexao != null && unaConexao.Estado_Conexao == ConnectionState.Open)
                    unaConexao.Fechar();

                if (!this.mySilencioso)
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            if (bGerado && !this.mySilencioso)
            {
                // The reload resets the advance and shows what was just created on the generated
                // tab.
                this.Carregar_Dados(false);
                this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Gerado;
                Util.Mensagem.Exibir_Informacao("Financeiro gerado. Os títulos aparecem na aba Gerado no Financeiro.");
            }
        }

        /// <summary>
        /// Exclui adiantamentos gerados pela tela: o par de títulos a pagar/receber de cada um.
        /// Pede as permissões de exclusão e confirmação antes de excluir.
        /// </summary>
        private void Excluir_Adiantamentos()
        {
            // Keys come from the hidden GridCol_Chave column of the generated-advance grid.
            List<string> listChaves = this.gridView_Gerado_Adiantamento.CALTARIX_Pegar_Chaves("GridCol_Chave");

            if (listChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não há adiantamento na lista para excluir.");
                return;
            }

            BriveVan._Util.Seguranca.clsRestricoes unRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            unRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_FIN_PAGAR_EXCLUIR");
            unRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_FIN_RECEBER_EXCLUIR");

            // Validation happens against both the payable and the receivable delete permissions;
            // if either is refused, nothing is deleted.
            if (!unRestricoes.Validar("PC " + myPedido.Numero.Trim(), myPedido.ID.ToString(), this.GetType().FullName + ".Excluir_Adiantamentos()"))
            {
                return;
            }

            // Conferir_Exclusao fills Liberados, Barrados and Conferidos on myGerado, which are
            // read next.
            if (!this.Executar_Gerado(() => this.myGerado.Conferir_Exclusao(listChaves)))
            {
                return;
            }

            List<Adiantamento_Pedido_Compra.Adiantamento> listLiberados = this.myGerado.Liberados;
            List<Adiantamento_Pedido_Compra.Adiantamento> listBarrados = this.myGerado.Barrados;

            // If every marked row is blocked, the reasons are shown and nothing is deleted.
            if (listLiberados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(this.Texto_Barrados(
                    listBarrados, "Nenhum dos adiantamentos marcados pode ser excluído."), this);
                return;
            }

            // With a partial block the user must accept deleting only the allowed rows; anything
            // other than Yes stops here.
            if (listBarrados.Count > 0)
            {
                string sTexto = this.Texto_Barrados(listBarrados, string.Format(
                    "{0} dos {1} adiantamentos marcados não podem ser excluídos.",
                    listBarrados.Count, this.myGerado.Conferidos.Count)) + Environment.NewLine + Environment.NewLine
                    + string.Format("Deseja seguir com a exclusão dos outros {0}?", listLiberados.Count);

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sTexto, this) != DialogResult.Yes)
                {
                    return;
                }
            }

            // One row gets a simple question naming it; several rows need the critical
            // confirmation with the total value.
            if (listLiberados.Count == 1)
            {
                Adiantamento_Pedido_Compra.Adiantamento unaLinha = listLiberados[0];

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "Confirma a exclusão do adiantamento do item {0}, com vencimento em {1:dd/MM/yyyy}, de {2:C2}? " +
                    "Saem o título a pagar e o título a receber dele, e o valor volta para o saldo.",
                    unaLinha.GridCol_prod_bar__code, unaLinha.GridCol_Vencimento, unaLinha.GridCol_Valor) + Environment.NewLine + Environment.NewLine
                    + "Não será possível desfazer.", this) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                string sTexto = string.Format(
                    "{0} adiantamentos serão excluídos, no total de {1:C2}. " +
                    "De cada um saem o título a pagar e o título a receber, e o valor volta para o saldo. " +
                    "A exclusão não pode ser desfeita e fica registrada no log de eventos.",
                    listLiberados.Count, listLiberados.Sum(x => x.GridCol_Valor));

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios unFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                if (!unFormularios.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de adiantamentos", sTexto))
                {
                    return;
                }
            }

            // The count is taken before deletion and reload, so the final message reports how many
            // were confirmed.
            int iQuantidade = listLiberados.Count;

            // Excluir receives the form's type name.
            if (!this.Executar_Gerado(() => this.myGerado.Excluir(this.GetType().FullName)))
            {
                return;
            }

            // The reload recomputes balance and locks, since the deleted values return to the
            // balance.
            this.Carregar_Dados(false);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Gerado;
            Util.Mensagem.Exibir_Informacao(iQuantidade == 1
                ? "Adiantamento excluído. O valor voltou para o saldo."
                : string.Format("{0} adiantamentos excluídos. O valor voltou para o saldo.", iQuantidade));
        }

        /// <summary>
        /// Lista de itens que não passaram pela exclusão, com o motivo de cada um.
        /// </summary>
        private string Texto_Barrados(List<Adiantamento_Pedido_Compra.Adiantamento> listBarrados, string sCabecalho)
        {
            System.Text.StringBuilder unTexto = new System.Text.StringBuilder(sCabecalho);

            // At most 10 rows are listed. Example: 13 blocked rows give 10 lines followed by "E
            // mais 3."
            foreach (var unItem in listBarrados.Take(10))
            {
                unTexto.Append(Environment.NewLine + string.Format(
                    "Item {0}, vencimento {1:dd/MM/yyyy}, {2:C2}. {3}",
                    unItem.GridCol_prod_bar__code, unItem.GridCol_Vencimento, unItem.GridCol_Valor,
                    unItem.Motivo_Bloqueio));
            }

            if (listBarrados.Count > 10)
            {
                unTexto.Append(Environment.NewLine + string.Format("E mais {0}.", listBarrados.Count - 10));
            }

            return unTexto.ToString();
        }

        /// <summary>
        /// Abre a conexão própria da tela, executa a ação e devolve a falha para exibição.
        /// </summary>
        private bool Executar_Gerado(Func<Exception> funcAcao)
        {
            CALTARIX.ConexaoSqlClient unaConexao = null;
            Exception unaFalha = null;

            try
            {
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
                unaConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached to myGerado only for the duration of the action.
                this.myGerado.Conexao = unaConexao;
                unaFalha = funcAcao.Invoke();
            }
            catch (Exception ex)
            {
                unaFalha = ex;
            }
            finally
            {
                // Cleanup runs in every path: the busy state ends and the connection closes.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);

                if (unaConexao != null && unaConexao.Estado_Conexao == ConnectionState.Open)
                    unaConexao.Fechar();

                // Clearing the reference keeps myGerado from holding a closed connection after the
                // call.
                this.myGerado.Conexao = null;
            }

            if (unaFalha != null)
            {
                Util.Erros.Processar_Erro_Flyout(unaFalha, this);
                return false;
            }

            return true;
        }
        #endregion
    }
}
