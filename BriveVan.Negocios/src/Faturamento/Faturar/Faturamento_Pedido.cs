/*
 * Simulates the billing of sales orders and records what a cash register receives for the up-front
 * portion of the resulting invoice. Simular checks the connection and inputs, loads the orders,
 * items and a parameter row, and builds a Simulacao: header, items, freight, insurance and
 * discount overrides, totals, simulated titles and, when an order is a down payment, the sinal
 * check. Montar_Proposta_Recebimento turns that simulation's cash portion into a payment proposal
 * that matches it to the cent, and _Validar_Recebimento checks a caller's receipt against the same
 * amount and stores it on the simulation's titles. _Receber_No_Caixa reads the stored receipt,
 * replaces the original installment with one child receivable per payment form or card split, and
 * writes off each child in cash, at the bank or with a credit voucher. Public methods return their
 * error instead of throwing, while the recording helpers throw so that the whole recording is
 * abandoned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios._Especifico.CALVORIO;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        /// <summary>
        /// Description and document number given to each child receivable that the register
        /// creates; a down payment gets a "SINAL PEDIDO" description instead.
        /// </summary>
        private const string cntDescricao_Caixa = "PARCELA RECEBIDA NO CAIXA";
        private const string cntDocumento_Caixa = "000000000R";
        private const string cntSem_Parcelas_Vale = "Informe a condição de pagamento ou as parcelas dos títulos antes de faturar os vales.";
        private const string cntParticipante_Observacao = "GERADO AUTOMATICAMENTE PELO PEDIDO DE VENDA NUMERO ";

        public const string cntAviso_Sem_Duplicata = "O tipo de movimento não gera duplicata: a nota sai sem títulos.";

        private const string cntDocumento_Titulo = "0000000000";

        private const string cntDescricao_Padrao = "DOCUMENTO EMITIDO MEDIANTE FATURAMENTO";

        /// <summary>
        /// Per-simulation state: Simular clears both collections before loading, so a reused
        /// instance does not carry rows or expense-item ids over from an earlier run.
        /// </summary>
        private readonly HashSet<int> myItens_Despesa = new HashSet<int>();
        private readonly Dictionary<int, DataRow> myLinhas = new Dictionary<int, DataRow>();

        /// <summary>
        /// The three constructors mirror the base class: session only, session plus connection
        /// string, or session plus an existing connection; Simular refuses to run unless that
        /// connection is open.
        /// </summary>
        public Faturamento_Pedido(clsSessao objSessao) : base(objSessao)
        {
        }

        public Faturamento_Pedido(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Faturamento_Pedido(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns null and a filled simulacao on success; on any refusal or exception it returns
        /// the error and leaves simulacao null.
        /// </summary>
        public Exception Simular(Entradas objEntradas, out Simulacao simulacao)
        {
            simulacao = null;
            try
            {
                // The connection is checked first, so request preparation and loading never start
                // on a closed connection.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para simular o faturamento.");
                }

                // Requests are prepared before the empty-order check below, so that check sees
                // objEntradas as the preparation left it.
                if (_Tem_Solicitacoes(objEntradas))
                {
                    Exception objErro_Solicitacoes = _Preparar_Solicitacoes(objEntradas);
                    if (objErro_Solicitacoes != null)
                    {
                        return objErro_Solicitacoes;
                    }
                }

                if (objEntradas == null || objEntradas.Pedidos == null || objEntradas.Pedidos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum pedido informado para simular o faturamento.");
                }

                // Reset here, after input checks and before _Carregar, so each run starts from
                // empty row and expense-item sets.
                myLinhas.Clear();
                myItens_Despesa.Clear();

                DataSet objDados = _Carregar(objEntradas);
                // The load must yield at least three tables: orders, items and parameters; if
                // there are fewer tables or no order rows, the orders are treated as deleted by
                // someone else.
                if (objDados.Tables.Count < 3 || objDados.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception(
                        "Os pedidos não foram localizados. Eles podem ter sido excluídos por outro usuário. " +
                        "Para resolver, atualize a lista.");
                }

                DataTable objPedidos = objDados.Tables[0];
                DataTable objItens = objDados.Tables[1];
                // Only the first parameter row is read; the same row is passed to the freight
                // adjustment and supplies the ISSQN rate below.
                DataRow objParametros = objDados.Tables[2].Rows[0];

                Exception objErro = _Validar(objPedidos, objParametros);
                if (objErro != null)
                {
                    return objErro;
                }

                // A single order closed as sinal (selo_tipo_fechamento 1) marks the whole
                // simulation as a down payment and triggers the extra sinal validation.
                bool bSinal = objPedidos.Rows.Cast<DataRow>()
                    .Any(r => Convert.ToInt32(r["selo_tipo_fechamento"]) == 1);
                if (bSinal)
                {
                    objErro = _Validar_Sinal(objPedidos, objEntradas);
                    if (objErro != null)
                    {
                        return objErro;
                    }
                }

                // Only the first order's Devolucao flag is read; a return order that arrived
                // through requests is refused with a Requer_Sistema_Anterior_Exception instead of
                // being simulated.
                if (Convert.ToInt32(objPedidos.Rows[0]["Devolucao"]) == 1 && _Tem_Solicitacoes(objEntradas))
                {
                    return new Requer_Sistema_Anterior_Exception(
                        "A solicitação é de pedido de devolução com quantidade negativa, que o faturamento do ATMOS " +
                        "ainda não faz por solicitação.");
                }

                Simulacao objSimulacao = _Montar_Cabecalho(objPedidos, objParametros, objEntradas);
                objSimulacao.Sinal = bSinal;
                _Montar_Itens(objItens, objEntradas, objSimulacao);
                // An empty item list gets one of two messages: released items exist but all stay
                // off the invoice (freight service or accessory expense), or nothing is released
                // at all.
                if (objSimulacao.Itens.Count == 0)
                {
                    if (objSimulacao.Itens_Fora_Da_Nota.Count > 0)
                    {
                        return new MensagemInformativa_Exception(
                            "Os itens liberados são só de serviço de frete ou de despesa acessória, que não entram " +
                            "na nota como item.");
                    }
                    return new MensagemInformativa_Exception("Não há itens liberados para faturar nos pedidos.");
                }

                // The order here matters. The partial freight adjustment runs first, so an
                // explicit Frete entry overrides it. When there are separated items on the
                // CALVORIO connection, freight is zeroed even over the explicit entry.
                _Ajustar_Frete_Parcial(objDados.Tables[2].Rows[0], objSimulacao);
                if (objEntradas.Frete.HasValue)
                {
                    objSimulacao.Frete = objEntradas.Frete.Value;
                }
                if (objSimulacao.Itens_Separados.Count > 0 && Faturamento_Titulos.Eh_Calvorio(myConexao))
                {
                    objSimulacao.Frete = decimal.Zero;
                }
                // Insurance and discount overrides replace the loaded values after freight is
                // settled and before totals are calculated, so _Calcular works with them.
                if (objEntradas.Seguro.HasValue)
                {
                    objSimulacao.Seguro = objEntradas.Seguro.Value;
                }
                if (objEntradas.Desconto.HasValue)
                {
                    objSimulacao.Desconto = objEntradas.Desconto.Value;
                }

                // The order of these steps is fixed: off-invoice items are summed, totals are
                // calculated from the first order row and the site ISSQN rate, titles are
                // simulated from those totals, and only then is the down payment checked.
                _Somar_Itens_Fora_Da_Nota(objSimulacao);
                _Calcular(objPedidos.Rows[0], Convert.ToDecimal(objParametros["site_aliquota_issqn"]), objSimulacao);
                _Simular_Titulos(objSimulacao);
                if (objSimulacao.Sinal)
                {
                    _Conferir_Sinal(objSimulacao);
                }

                // The out parameter is assigned only here, after every step has succeeded.
                simulacao = objSimulacao;
                return null;
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by a helper, is returned to the caller
                // together with a null simulation.
                simulacao = null;
                return e;
            }
        }

        /// <summary>
        /// Needs a simulation whose cash portion (Titulos.Total_Caixa) is above zero; the proposal
        /// comes from the order key and Total_Base and is then adjusted to match Total_Caixa
        /// exactly.
        /// </summary>
        public Exception Montar_Proposta_Recebimento(Simulacao s, out Recebimento_Caixa.Proposta objProposta)
        {
            objProposta = null;
            try
            {
                if (s == null || s.Titulos == null || s.Titulos.Total_Caixa <= decimal.Zero)
                {
                    return new MensagemInformativa_Exception(
                        "Esta nota não tem parcela à vista para receber no caixa.");
                }

                Exception objErro = Recebimento_Caixa.Montar_Proposta(
                    s.Titulos.Pedido_Pkey, s.Titulos.Total_Base, out objProposta, myConexao);
                if (objErro != null)
                {
                    return objErro;
                }

                // a fração de pagamento cai no último pagamento, para o total bater nos centavos
                decimal fResto = s.Titulos.Total_Caixa - objProposta.Total_A_Vista;
                // Example: Total_Caixa 100.00 and a proposal totalling 99.99 give fResto 0.01,
                // which is added to the payment with the highest Linha and to its split with the
                // highest Ordem. A negative difference reduces them in the same way.
                if (fResto != decimal.Zero)
                {
                    Recebimento_Caixa.Pagamento objUltimo = objProposta.Pagamentos.OrderBy(x => x.Linha).LastOrDefault();
                    if (objUltimo != null)
                    {
                        objUltimo.Valor += fResto;
                        Recebimento_Caixa.Desdobramento objUltimo_Desdobramento =
                            objUltimo.Desdobramentos.OrderBy(x => x.Ordem).LastOrDefault();
                        if (objUltimo_Desdobramento != null)
                        {
                            objUltimo_Desdobramento.Valor += fResto;
                        }
                    }
                    // The proposal total is set to Total_Caixa even when the proposal has no
                    // payment to absorb the difference.
                    objProposta.Total_A_Vista = s.Titulos.Total_Caixa;
                }

                return null;
            }
            catch (Exception e)
            {
                objProposta = null;
                return e;
            }
        }

        // Confere o recebimento no caixa: fechando no valor e com vale certo cada
        // vale crédito. A invariante da parcela à vista é a mesma em qualquer
        // chamador - quem calcula é o pedido, não o caixa.
        private Exception _Validar_Recebimento(Simulacao s, Lancamentos_Recebimento objRecebimento)
        {
            // Amounts in the messages use pt-BR N2 formatting, so 1234.5 is shown as 1.234,50.
            CultureInfo objPt_Br = CultureInfo.GetCultureInfo("pt-BR");
            // The wording changes with the kind of simulation: a down payment mentions the sinal
            // and asks for it to be received again, and an invoice asks for billing to run again.
            string sParcela_Caixa = s.Sinal ? "o sinal" : "a parcela à vista da nota";
            string sTentar_Outra_Vez = s.Sinal ? "Receba o sinal de novo." : "Fature de novo.";

            if (objRecebimento == null)
            {
                return new MensagemInformativa_Exception(
                    "A empresa controla caixa e " + sParcela_Caixa + " é de " + s.Titulos.Total_Caixa.ToString("N2", objPt_Br) +
                    ". Informe o recebimento no caixa antes de gravar.");
            }

            // The receipt total is rounded to two decimals before the exact comparison, so 100.004
            // passes against 100.00 and 100.006 (rounding to 100.01) does not.
            if (Math.Round(objRecebimento.Total, 2) != s.Titulos.Total_Caixa)
            {
                return new MensagemInformativa_Exception(
                    "O recebimento informado (" + objRecebimento.Total.ToString("N2", objPt_Br) +
                    ") não fecha com " + sParcela_Caixa + " (" + s.Titulos.Total_Caixa.ToString("N2", objPt_Br) +
                    "). Os pedidos podem ter mudado. " + sTentar_Outra_Vez);
            }

            // The receipt's own validation runs only after its total matches the cash portion.
            Exception objErro = objRecebimento.Validar(true);
            if (objErro != null)
            {
                return objErro;
            }

            // The amounts actually received are summed without rounding, so they must equal
            // Total_Caixa exactly and not just to the cent.
            decimal fRecebimento_Ok = objRecebimento.Recebidos().Sum(l => l.Valor_Recebido);
            if (fRecebimento_Ok != s.Titulos.Total_Caixa)
            {
                return new MensagemInformativa_Exception(
                    "As formas recebidas somam " + fRecebimento_Ok.ToString("N2", objPt_Br) +
                    " e a parcela à vista é de " + s.Titulos.Total_Caixa.ToString("N2", objPt_Br) +
                    ". Confira o recebimento.");
            }

            // Every received line that requires a voucher must carry one, and the voucher's client
            // must match the invoice client after trimming and ignoring case; a null invoice
            // client is compared as empty.
            foreach (Lancamento_Recebimento objRecebido in objRecebimento.Recebidos().Where(x => x.Exige_Vale))
            {
                if (objRecebido.Vale == null)
                {
                    return new MensagemInformativa_Exception(
                        "Informe o vale crédito de " + objRecebido.Tipo.Nome + ".");
                }
                if (!string.Equals(objRecebido.Vale.Cliente.Trim(), (s.Cliente ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return new MensagemInformativa_Exception(
                        "O vale crédito " + objRecebido.Vale.Identificador + " é do cliente " + objRecebido.Vale.Cliente +
                        " " + objRecebido.Vale.Cliente_Nome + ", não do cliente da nota. Para passar o crédito, " +
                        "transfira o vale na Manutenção de Vale Crédito.");
                }
            }

            // An empty renegotiation code is refused here because _Receber_No_Caixa writes off the
            // original installment with that code after creating the children.
            if (s.Titulos.Movimento_Renegociacao_ID == string.Empty)
            {
                return new MensagemInformativa_Exception(
                    "Não há código financeiro de renegociação cadastrado para baixar a parcela à vista " +
                    "recebida no caixa. Marque um no cadastro de códigos financeiros.");
            }

            // The receipt is stored on the titles only after every check passes; _Receber_No_Caixa
            // reads it from there and throws if it is missing.
            s.Titulos.Recebimento = objRecebimento;
            return null;
        }

        // A parcela original fica quitada pela renegociação e cada forma de
        // pagamento abre uma parcela filha. O vale quita a filha na hora; as
        // demais são baixadas no caixa conforme a configuração da série.
        private void _Receber_No_Caixa(clsTitulo_Receber objOriginal, Parcela_Simulada p, Simulacao s,
                                       string sFiou_Pkey, Dictionary<string, clsTipo_Movimento_Financeiro> movimentos,
                                       DateTime dAgora, Titulos_Gravados g)
        {
            Titulos_Simulados objT = s.Titulos;
            Lancamentos_Recebimento objR = objT.Recebimento;
            if (objR == null)
            {
                throw new MensagemInformativa_Exception("O recebimento no caixa não foi informado. Nada foi gravado.");
            }

            // Payment types are loaded once per ID and cached for this call, so repeated forms of
            // the same type reuse one loaded record.
            Dictionary<string, clsTipo_Pagamento> tipos = new Dictionary<string, clsTipo_Pagamento>();
            // Installment numbers run across all lines and splits. Example: cash 50.00 followed by
            // a card in three splits gives numbers 1, 2, 3 and 4, and a skipped split with a zero
            // value uses no number.
            int iParcela = 0;
            foreach (Lancamento_Recebimento l in objR.Recebidos())
            {
                clsTipo_Pagamento objTipo;
                if (!tipos.TryGetValue(l.Tipo.ID, out objTipo))
                {
                    objTipo = new clsTipo_Pagamento(mySessao, myConexao) { ID = l.Tipo.ID };
                    objTipo.Carregar();
                    tipos[l.Tipo.ID] = objTipo;
                }

                // o cheque é dele: a duplicata nasce já presa nele
                string sCheque_Pkey = string.Empty;
                string sCheque_Numero = string.Empty;
                // A cheque is saved before any title is created so that its key can be linked to
                // every title from this line; if the save fails, the error is thrown and the
                // recording stops.
                if (l.Cheque != null)
                {
                    l.Cheque.Conexao = myConexao;
                    Exception objErro_Cheque = l.Cheque.Salvar();
                    if (objErro_Cheque != null)
                    {
                        throw objErro_Cheque;
                    }
                    sCheque_Pkey = l.Cheque.Pkey;
                    sCheque_Numero = (l.Cheque.Numero ?? string.Empty).Trim();
                }

                // parcelar o cartão grava uma duplicata por desdobramento
                List<Tuple<int, decimal>> pedacos;
                // A card with splits gives one piece per split, in Ordem order, using the split's
                // days and value; any other form gives a single piece of its days and received
                // amount.
                if (l.Cartao && l.Desdobramentos.Count > 0)
                {
                    pedacos = l.Desdobramentos.OrderBy(d => d.Ordem).Select(d => Tuple.Create(d.Dias, d.Valor)).ToList();
                }
                else
                {
                    pedacos = new List<Tuple<int, decimal>> { Tuple.Create(l.Dias, l.Valor_Recebido) };
                }

                // The account comes from the payment type and falls back to the order's account
                // when the type has none.
                string sPlano_Pagamento = (objTipo.Plano_Contas_ID ?? string.Empty).Trim();
                if (sPlano_Pagamento == string.Empty)
                {
                    sPlano_Pagamento = objT.Plano_Pedido_ID;
                }

                foreach (Tuple<int, decimal> pedaco in pedacos)
                {
                    // Pieces of zero or a negative value are skipped, so they create no title,
                    // history, link or movement.
                    if (pedaco.Item2 <= decimal.Zero)
                    {
                        continue;
                    }

                    // The due date is Data_Base plus the piece's days, so a 30-day split falls 30
                    // days after the base date; Cartao_Parcela_Final is the card's installment
                    // count, and 1 for any other form.
                    clsTitulo_Receber objTitulo_Caixa = new clsTitulo_Receber(mySessao, myConexao)
                    {
                        Descricao = s.Sinal ? "SINAL PEDIDO " + objT.Pedido_Numero : cntDescricao_Caixa,
                        Documento = cntDocumento_Caixa,
                        Data_Emissao = dAgora,
                        Vencimento_Atual = objT.Data_Base.AddDays(pedaco.Item1),
                        Valor_Emissao = pedaco.Item2,
                        Numero_Parcela = (++iParcela),
                        Observacoes = string.Empty,
                        Pedido_Venda_ID = objT.Pedido_Pkey,
                        Cartao_Parcela_Final = l.Cartao ? l.Parcelas : 1
                    };
                    objTitulo_Caixa.Filial = new clsFilial(mySessao, myConexao) { ID = s.Filial };
                    objTitulo_Caixa.Cliente = new clsCliente(mySessao, myConexao) { ID = s.Cliente };
                    objTitulo_Caixa.Tipo_Movimento_Financeiro_Emissao =
                        new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = objT.Movimento_Emissao_ID };
                    objTitulo_Caixa.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = sPlano_Pagamento };
                    // The invoice is attached by key only; the object is built without a session
                    // or connection.
                    objTitulo_Caixa.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria((clsSessao)null) { Pkey = sFiou_Pkey };
                    objTitulo_Caixa.Tipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao) { ID = l.Tipo.ID };
                    if (l.Cartao)
                    {
                        if (l.Administradora_ID != int.MinValue)
                        {
                            objTitulo_Caixa.Cartao_Administradora_ID = l.Administradora_ID;
                        }
                        objTitulo_Caixa.Cartao_Bandeira_ID = (l.Bandeira_ID ?? string.Empty).Trim();
                        objTitulo_Caixa.Cartao_Autorizacao = (l.Numero_Autorizacao ?? string.Empty).Trim();
                    }
                    // The title is saved before the history, cheque link and renegotiation run,
                    // because each of them needs its key; the counters and key list in g record
                    // what was created.
                    objTitulo_Caixa.Salvar();
                    g.Recebidos_Caixa++;
                    g.Pkeys.Add(objTitulo_Caixa.Pkey);

                    // Writes the day history for the new title; an empty invoice key or cash
                    // station ID is sent as NULL, and a station ID that is not a valid Guid makes
                    // Guid.Parse throw.
                    CALTARIX.Stored_Procedure objHistorico =
                        new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Historico_Dia");
                    objHistorico.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, objTitulo_Caixa.Pkey, false);
                    objHistorico.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char,
                        string.IsNullOrEmpty(sFiou_Pkey) ? (object)DBNull.Value : sFiou_Pkey, false);
                    objHistorico.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, s.Serie, false);
                    objHistorico.Adicionar_Parametro("@csac_pkey", SqlDbType.UniqueIdentifier,
                        objT.Estacao_Caixa_ID == string.Empty ? DBNull.Value : (object)Guid.Parse(objT.Estacao_Caixa_ID), false);
                    myConexao.Executar_Stored_Procedure(objHistorico);

                    // A cheque from this line is linked to every title created from the line's
                    // pieces.
                    if (sCheque_Pkey != string.Empty)
                    {
                        new clsCheque(mySessao, myConexao) { Pkey = sCheque_Pkey }.Vincular_Titulo_Receber(objTitulo_Caixa.Pkey);
                    }

                    // a parcela original vira renegociada e passa para a filha
                    CALTARIX.Stored_Procedure objRenegociacao =
                        new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Renegociacao");
                    objRenegociacao.Adicionar_Parametro("@tore_pkey_original", SqlDbType.Char, objOriginal.Pkey, false);
                    objRenegociacao.Adicionar_Parametro("@tore_pkey_novo", SqlDbType.Char, objTitulo_Caixa.Pkey, false);
                    myConexao.Executar_Stored_Procedure(objRenegociacao);

                    // a taxa do tipo de pagamento fica no título, em código financeiro próprio
                    string sTaxa_Financeiro = (objTipo.Taxa_Movimento_Financeiro_ID ?? string.Empty).Trim();
                    decimal fTaxa = Math.Round(
                        pedaco.Item2 * objTipo.Taxa_Percentual / 100, 2, MidpointRounding.AwayFromZero);
                    if (sTaxa_Financeiro != string.Empty && fTaxa > decimal.Zero)
                    {
                        objTitulo_Caixa.Movimentar(_Movimento_Financeiro(movimentos, sTaxa_Financeiro), dAgora, fTaxa,
                            "Taxa de " + objTipo.Taxa_Percentual.ToString("0.####", CultureInfo.GetCultureInfo("pt-BR")) +
                            "% do tipo de pagamento sobre o valor da emissão");
                    }

                    // quem dá baixa na hora não vai para o contas a receber em aberto:
                    // vale crédito abate o saldo do vale, o resto vai para o caixa
                    if (l.Exige_Vale)
                    {
                        // Voucher forms are settled at once by the voucher, whatever their days or
                        // the series settings.
                        _Quitar_Com_Vale(objTitulo_Caixa, objTipo, l, s, movimentos, dAgora, sFiou_Pkey);
                        g.Quitados++;
                    }
                    else if (pedaco.Item1 == 0 || objT.Quitar_Prazo)
                    {
                        // a baixa usa o código do tipo de pagamento e, sem ele, o da série
                        if (pedaco.Item1 != 0 || objT.Quitar_AV)
                        {
                            string sBaixa_Caixa = (objTipo.Baixa_Movimento_Financeiro_ID ?? string.Empty).Trim();
                            if (sBaixa_Caixa == string.Empty)
                            {
                                sBaixa_Caixa = objT.Baixa_Serie_ID;
                            }
                            // With neither the type's write-off code nor the series code, the
                            // recording stops with an error rather than leaving the piece open.
                            if (sBaixa_Caixa == string.Empty)
                            {
                                throw new MensagemInformativa_Exception(
                                    l.Tipo.Nome + " deve ser baixado no caixa, mas nem o tipo de pagamento nem a " +
                                    "série " + s.Serie + " têm o código financeiro de baixa. Nada foi gravado.");
                            }
                            clsTipo_Movimento_Financeiro objMovimento_Baixa =
                                _Movimento_Financeiro(movimentos, sBaixa_Caixa);
                            // The title is reloaded before Valor_Liquido is read, so the amount
                            // written off is the stored net value after any fee posted above.
                            objTitulo_Caixa.Carregar();
                            decimal fSaldo = objTitulo_Caixa.Valor_Liquido;
                            if (fSaldo > decimal.Zero)
                            {
                                // A write-off code that does not move the bank gives a plain
                                // movement; one that does requires the cash account of the current
                                // station.
                                if (!objMovimento_Baixa.Movimento_Gera_Banco)
                                {
                                    objTitulo_Caixa.Movimentar(objMovimento_Baixa, dAgora, fSaldo, string.Empty);
                                }
                                else
                                {
                                    if (objT.Conta_Caixa_ID == string.Empty)
                                    {
                                        throw new MensagemInformativa_Exception(
                                            l.Tipo.Nome + " deve ser baixado no caixa com movimento no banco, " +
                                            "mas a estação " + _Nome_Estacao() + " não tem conta caixa cadastrada. " +
                                            "Nada foi gravado.");
                                    }
                                    // Bank history text. Example: a cheque numbered 123 on a
                                    // non-sinal invoice gives "RECEBIMENTO À VISTA EM " plus the
                                    // type name plus " - NUM: 123".
                                    string sHistorico_Banco = s.Sinal
                                        ? "SINAL EM " + l.Tipo.Nome + " PEDIDO " + objT.Pedido_Numero
                                        : "RECEBIMENTO À VISTA EM " + l.Tipo.Nome;
                                    if (sCheque_Numero != string.Empty)
                                    {
                                        sHistorico_Banco += " - NUM: " + sCheque_Numero;
                                    }
                                    clsConta_Bancaria objConta_Caixa =
                                        new clsConta_Bancaria(mySessao, myConexao) { Pkey = objT.Conta_Caixa_ID };
                                    objTitulo_Caixa.Movimentar(objMovimento_Baixa, dAgora, fSaldo, string.Empty,
                                        objConta_Caixa, dAgora, (clsHistorico_Bancario)null, sHistorico_Banco, string.Empty,
                                        (clsTipo_Pagamento)null, true, true, (clsMovimento_Bancario_Importacao)null);
                                }
                                // Counted only when a positive balance was actually written off.
                                g.Quitados++;
                            }
                        }
                    }
                }
            }

            // e a parcela original some do contas a receber
            objOriginal.Movimentar(_Movimento_Financeiro(movimentos, objT.Movimento_Renegociacao_ID), dAgora,
                p.Valor, "Renegociada no recebimento do caixa");
        }

        // Vale crédito e o que mais exigir vale na forma de pagamento do caixa
        // ("Exige vale"). O código financeiro de baixa pode tanto não movimentar
        // nada no caixa quanto gerar um extrato no banco, igual à baixa normal da
        // parcela à vista.
        private void _Quitar_Com_Vale(clsTitulo_Receber objNovo, clsTipo_Pagamento objTipo,
                                      Lancamento_Recebimento l, Simulacao s,
                                      Dictionary<string, clsTipo_Movimento_Financeiro> movimentos,
                                      DateTime dAgora, string sFiou_Pkey)
        {
            // Unlike the cash path, there is no fallback to the series code here: the payment type
            // must have its own write-off code.
            string sBaixa = (objTipo.Baixa_Movimento_Financeiro_ID ?? string.Empty).Trim();
            if (sBaixa == string.Empty)
            {
                throw new MensagemInformativa_Exception(
                    l.Tipo.Nome + " é vale crédito e precisa do código financeiro de baixa no cadastro do tipo " +
                    "de pagamento, de quitação (com ou sem movimento no caixa). Nada foi gravado.");
            }
            clsTipo_Movimento_Financeiro objMovimento_Baixa = _Movimento_Financeiro(movimentos, sBaixa);
            // The write-off code is accepted only when it is a settlement, is not a reversal, and
            // its Flag_Valor_Liquido converts to -1; anything else stops the recording.
            if (!objMovimento_Baixa.Movimento_Quitacao || objMovimento_Baixa.Movimento_Estorno ||
                (int) objMovimento_Baixa.Flag_Valor_Liquido != -1)
            {
                throw new MensagemInformativa_Exception(
                    l.Tipo.Nome + " é vale crédito, mas o código de baixa do tipo (" + objMovimento_Baixa.Nome +
                    ") não quita o título. O vale já é o pagamento e não haverá recebimento depois: troque " +
                    "por um código de quitação, com ou sem movimento no caixa. Nada foi gravado.");
            }

            // The title is reloaded to get its current net balance; with nothing left to pay, it
            // returns before any movement or voucher use is recorded.
            objNovo.Carregar();
            decimal fSaldo = objNovo.Valor_Liquido;
            if (fSaldo <= decimal.Zero)
            {
                return;
            }

            // The voucher usage text for this balance becomes the note on the write-off movement.
            string sTexto = Vale_Credito.Texto_Uso(l.Vale, fSaldo);

            // The bank and no-bank branches follow the cash write-off, but the bank history ends
            // with " - VALE " and the voucher identifier.
            if (!objMovimento_Baixa.Movimento_Gera_Banco)
            {
                objNovo.Movimentar(objMovimento_Baixa, dAgora, fSaldo, sTexto);
            }
            else
            {
                Titulos_Simulados objT = s.Titulos;
                if (objT.Conta_Caixa_ID == string.Empty)
                {
                    throw new MensagemInformativa_Exception(
                        l.Tipo.Nome + " deve ser baixado no caixa com movimento no banco, mas a estação " +
                        _Nome_Estacao() + " não tem conta caixa cadastrada. Nada foi gravado.");
                }
                string sHistorico = (s.Sinal ?
                        "SINAL EM " + l.Tipo.Nome + " PEDIDO " + objT.Pedido_Numero :
                        "RECEBIMENTO À VISTA EM " + l.Tipo.Nome) +
                    " - VALE " + l.Vale.Identificador;
                clsConta_Bancaria objConta_Caixa = new clsConta_Bancaria(mySessao, myConexao) { Pkey = objT.Conta_Caixa_ID };
                objNovo.Movimentar(objMovimento_Baixa, dAgora, fSaldo, sTexto, objConta_Caixa, dAgora,
                    (clsHistorico_Bancario)null, sHistorico, string.Empty, (clsTipo_Pagamento)null, true, true,
                    (clsMovimento_Bancario_Importacao)null);
            }

            // The voucher use is tied to the title's most recent write-off, which is the one just
            // posted; if no write-off id is found, the recording stops.
            Vale_Credito objVale_CMD = new Vale_Credito(mySessao, myConexao);
            int iBaixa_Id = objVale_CMD.Ultima_Baixa_ID(objNovo.Pkey);
            if (iBaixa_Id <= 0)
            {
                throw new MensagemInformativa_Exception(
                    "A baixa do título não foi localizada para ligar o vale crédito. Nada foi gravado.");
            }

            // The invoice's numeric id is looked up by key with single quotes doubled; it stays
            // null when the key is blank, no row is found, or the column is NULL.
            int? iFiou_Id = null;
            if (!string.IsNullOrWhiteSpace(sFiou_Pkey))
            {
                DataTable objFiou = myConexao.Carregar_DataSet(
                    "SELECT fiou_id FROM Fiscal_Document_Out WHERE fiou_pkey = '" + sFiou_Pkey.Replace("'", "''") + "'")
                    .Tables[0];
                if (objFiou.Rows.Count > 0 && objFiou.Rows[0]["fiou_id"] != DBNull.Value)
                {
                    iFiou_Id = Convert.ToInt32(objFiou.Rows[0]["fiou_id"]);
                }
            }

            // The voucher is charged the written-off balance for this client, with a note naming
            // the order for a down payment; any error it returns is thrown.
            Exception objErro_Usar = objVale_CMD.Usar(l.Vale.ID, s.Cliente, fSaldo, iBaixa_Id, iFiou_Id,
                s.Sinal ? "Sinal do pedido " + s.Titulos.Pedido_Numero : "Recebimento no caixa", out decimal fJa_Usado);
            if (objErro_Usar != null)
            {
                throw objErro_Usar;
            }
        }
    }
}
