/*
 * Loads a title-discount process with its items, moves selected items between the Pendente, Pago
 * and Mantido situations, and carries out the recompra of items still held by the financeira.
 * Carregar must run first, because Processo is the state every later step reads. The recompra flow
 * runs in this order: Preparar_Recompra fills Itens_Recompra, then the screen sets Juros per item
 * or through Ratear_Juros_Recompra, fills the settable properties, optionally calls
 * Validar_Recompra, and finally calls Recomprar. Recomprar validates again and writes the optional
 * juros payable, one estorno per item, the carteira changes and the process fields in a single
 * transaction and lote. Most public operations return an Exception instead of throwing, with null
 * meaning success, and SQL errors numbered 50000 come back as informative messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Desconto_Titulo
{
    /// <summary>
    /// Ações sobre um processo de desconto de títulos. Toda a conferência fica aqui, não na tela.
    /// Cada operação grava em uma transação; <see cref="Recomprar"/> envolve o estorno do título a receber,
    /// o título a pagar dos juros (se houver) e o movimento bancário de saída.
    /// </summary>
    public class Acoes_Desconto : ClasseBaseConexao
    {
        /// <summary>
        /// Maximum length of the batch document "DESC &lt;Numero&gt;" that Recomprar cuts with
        /// Lancamento_Pagar_Desconto.Cortar; the estorno document of each title is cut to 255
        /// instead.
        /// </summary>
        const int cntTamanho_Documento = 20;
        /// <summary>
        /// The three constructors only pass the session and, optionally, a connection string or an
        /// existing connection to the base class. Each operation that reaches the database checks
        /// that myConexao exists and is open before it does anything.
        /// </summary>
        public Acoes_Desconto(clsSessao objSessao) : base(objSessao) {}
        public Acoes_Desconto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {}
        public Acoes_Desconto(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}

        /// <summary>
        /// Set only by a successful Carregar. _Itens and the recompra validation refuse to run
        /// while it is null.
        /// </summary>
        public clsDesconto_Titulo Processo { get; private set; }
        /// <summary>
        /// Replaced as a whole by Preparar_Recompra; both totals are summed from it each time they
        /// are read, so edits to Juros show up in them at once.
        /// </summary>
        public List<Item_Recompra> Itens_Recompra { get; private set; } = new List<Item_Recompra>();
        /// <summary>
        /// DateTime.MinValue stands for "not informed" and is rejected by _Validar_Recompra.
        /// </summary>
        public DateTime Data_Recompra { get; set; } = DateTime.MinValue;
        /// <summary>
        /// int.MinValue stands for "no account chosen"; _Validar_Recompra refuses it before it
        /// loads the account.
        /// </summary>
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;
        /// <summary>
        /// These ids count as not chosen when null, empty or whitespace, as tested by
        /// IsNullOrWhiteSpace in the validation. Plano_Contas_Juros_ID is only required when
        /// Total_Juros_Recompra is above zero.
        /// </summary>
        public string Historico_Bancario_ID { get; set; } = string.Empty;
        public string Movimento_Estorno_ID { get; set; } = string.Empty;
        public string Plano_Contas_Juros_ID { get; set; } = string.Empty;
        /// <summary>
        /// Checked only inside the positive-juros branch of _Validar_Recompra; with zero juros it
        /// is never looked at.
        /// </summary>
        public string Centro_Custo_ID { get; set; } = string.Empty;            //só para os juros; o título a pagar dos juros exige
        /// <summary>
        /// When true, _Validar_Recompra refuses a recompra date after the server date. The value is
        /// passed to both the juros payable and each estorno movement.
        /// </summary>
        public bool Compensado { get; set; } = true;

        /// <summary>Total de face dos títulos da recompra (= o valor do estorno, sem juros).</summary>
        public decimal Total_Face_Recompra { get { return Itens_Recompra.Sum(i => i.Valor_Face); } }
        /// <summary>Total dos juros da recompra (vão na saída do movimento bancário e podem gerar um título a pagar).</summary>
        public decimal Total_Juros_Recompra { get { return Itens_Recompra.Sum(i => i.Juros); } }

        #region Carregar

        /// <summary>Carrega o processo pelo id, com os itens.</summary>
        public Exception Carregar(int iProcesso_ID)
        {
            // Any exception, including one thrown by objProcesso.Carregar, is returned instead of
            // propagated, so the caller treats a non-null result as failure.
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o processo de desconto.");
                }

                // A fresh object is built on this class's session and connection; its ID must be
                // set before Carregar reads it.
                clsDesconto_Titulo objProcesso = new clsDesconto_Titulo(mySessao, myConexao);
                objProcesso.ID = iProcesso_ID;

                // A false result means no row was found for that id. Processo keeps whatever it
                // held before.
                if (!objProcesso.Carregar())
                {
                    return new MensagemInformativa_Exception("O processo de desconto não foi localizado. Pode ter sido desfeito por outro usuário. Atualize a lista.");
                }

                // Assigned only after a successful load, so a failed reload leaves the previous
                // process and its items in place.
                Processo = objProcesso;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion Carregar

        #region Validações e mudança de situação

        /// <summary>
        /// Pega os títulos do processo marcados na tela, conferindo que todos estão no processo
        /// (lista desatualizada) e na situação que a ação pede. Em falha a mensagem já sai pronta.
        /// </summary>
        private List<clsDesconto_Titulo_Item> _Itens(List<int> listItens_ID, string sAcao, params clsDesconto_Titulo_Item.eSituacao[] Aceitas)
        {
            // Unlike the public methods, this helper throws its messages; each caller catches them
            // and returns them as its result.
            if (Processo == null)
            {
                throw new MensagemInformativa_Exception("Não há processo de desconto carregado.");
            }

            // A null list and an empty list get the same message.
            if (listItens_ID == null || listItens_ID.Count == 0)
            {
                throw new MensagemInformativa_Exception("Marque os títulos.");
            }

            // Ids that are not in Processo.Itens are dropped silently here; the count check below
            // is what catches them.
            List<clsDesconto_Titulo_Item> listItens = Processo.Itens.Where(i => listItens_ID.Contains(i.ID)).ToList();

            // Compares against the distinct id count so that an id marked twice does not look like
            // a missing title. For example, ids {5, 5, 7} with both titles present give 2 items
            // against 2 distinct ids and pass, while {5, 9} with 9 absent gives 1 against 2 and
            // fails.
            if (listItens.Count != listItens_ID.Distinct().Count())
            {
                throw new MensagemInformativa_Exception("Algum título marcado não está mais no processo. Atualize a lista.");
            }

            // Builds one "Documento (situation label)" line for each item whose situation is not
            // among Aceitas.
            List<string> listErradas = listItens.Where(i => !Aceitas.Contains(i.Situacao)).Select(i => i.Documento + " (" + Descrever(i.Situacao) + ")").ToList();

            if (listErradas.Count > 0)
            {
                // The message joins the accepted labels with " ou " and lists one wrong title per
                // line. Marcar_Pago on a Recomprado title, for example, yields "Pago pelo cliente"
                // vale só para títulos Pendente na financeira, followed by that document with
                // (Recomprado).
                throw new MensagemInformativa_Exception("\"" + sAcao + "\" vale só para títulos " + string.Join(" ou ", Aceitas.Select(a => Descrever(a))) + ". Estes não estão:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, listErradas));
            }

            // The returned objects are the same instances held in Processo.Itens, so changes the
            // callers make to them also change the loaded process.
            return listItens;
        }

        /// <summary>
        /// Portuguese labels used in validation messages and in the event log. Any situation
        /// without a case falls back to the enum name.
        /// </summary>
        public static string Descrever(clsDesconto_Titulo_Item.eSituacao eSituacao)
        {
            switch (eSituacao)
            {
                case clsDesconto_Titulo_Item.eSituacao.Pendente: return "Pendente na financeira";
                case clsDesconto_Titulo_Item.eSituacao.Pago: return "Pago pelo cliente";
                case clsDesconto_Titulo_Item.eSituacao.Recomprado: return "Recomprado";
                case clsDesconto_Titulo_Item.eSituacao.Mantido: return "Mantido na financeira";
                default: return eSituacao.ToString();
            }
        }

        /// <summary>Marcou que o cliente pagou o título, pendente → pago pelo cliente.</summary>
        public Exception Marcar_Pago(List<int> listItens_ID, string sFonte)
        {
            // Accepts only Pendente items. The Pago branch of _Mudar_Situacao then moves each
            // title to its exit carteira.
            return _Mudar_Situacao(listItens_ID, "Pago pelo cliente", clsDesconto_Titulo_Item.eSituacao.Pago, sFonte, clsDesconto_Titulo_Item.eSituacao.Pendente);
        }

        /// <summary>O cliente não pagou e a financeira decidiu cobrar ela mesma, pendente → mantido na financeira. Cessão sem recompra.</summary>
        public Exception Manter_Financeira(List<int> listItens_ID, string sFonte)
        {
            // Accepts only Pendente items. Mantido leaves the carteira untouched.
            return _Mudar_Situacao(listItens_ID, "Manter na financeira", clsDesconto_Titulo_Item.eSituacao.Mantido, sFonte, clsDesconto_Titulo_Item.eSituacao.Pendente);
        }

        /// <summary>Desfaz um 'Pago' ou um 'Mantido', volta para pendente.</summary>
        public Exception Voltar_Pendente(List<int> listItens_ID, string sFonte)
        {
            // Accepts Pago and Mantido items. Returning to Pendente puts the title back into
            // Processo.Carteira_ID.
            return _Mudar_Situacao(listItens_ID, "Voltar para pendente", clsDesconto_Titulo_Item.eSituacao.Pendente, sFonte, clsDesconto_Titulo_Item.eSituacao.Pago, clsDesconto_Titulo_Item.eSituacao.Mantido);
        }

        /// <summary>
        /// Shared body of the three situation changes. It validates the selection, then updates
        /// each item, moves its carteira and logs an event, all inside one transaction.
        /// </summary>
        private Exception _Mudar_Situacao(List<int> listItens_ID, string sAcao, clsDesconto_Titulo_Item.eSituacao Nova, string sFonte, params clsDesconto_Titulo_Item.eSituacao[] Aceitas)
        {
            // Messages thrown by _Itens and any database error both end up in the outer catch and
            // are returned.
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para mudar a situação dos títulos.");
                }

                // The selection is validated before the transaction opens, so a rejected selection
                // never begins one.
                List<clsDesconto_Titulo_Item> listItens = _Itens(listItens_ID, sAcao, Aceitas);
                // Records whether a transaction is open, so the catch rolls back only when
                // Transacao_Begin has succeeded and no commit has happened yet.
                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    foreach (clsDesconto_Titulo_Item objItem in listItens)
                    {
                        // The previous situation is captured before the change so the event can
                        // show "before → after".
                        clsDesconto_Titulo_Item.eSituacao Antes = objItem.Situacao;
                        // Points the item at this class's connection, the one the transaction was
                        // begun on, before Atualizar writes it.
                        objItem.Conexao = myConexao;
                        objItem.Situacao = Nova;
                        objItem.Atualizar();

                        //"Mantido na financeira" não troca a carteira. "Pago pelo cliente" tira o título da carteira de desconto e "pendente" o devolve para ela.
                        if (Nova == clsDesconto_Titulo_Item.eSituacao.Pago)
                        {
                            // _Carteira_Saida can return an empty string, which _Trocar_Carteira
                            // sends to the procedure as DBNull.
                            _Trocar_Carteira(objItem.Titulo_Receber_ID, _Carteira_Saida(objItem));
                        }
                        else if (Nova == clsDesconto_Titulo_Item.eSituacao.Pendente)
                        {
                            // Back to Pendente means back to the discount carteira recorded on the
                            // process.
                            _Trocar_Carteira(objItem.Titulo_Receber_ID, Processo.Carteira_ID);
                        }

                        // Each item is logged inside the transaction with no extra data.
                        _Registrar_Situacao(objItem, Antes, sFonte, null);
                    }

                    // Commits only after every item is done, so a failure on any one item rolls
                    // back all of them.
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    // Rolls back and rethrows; the outer catch then translates the error.
                    if (bTransacao) { myConexao.Transacao_Rollback(); }
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // An SQL error numbered 50000 becomes an informative message; any other error is
                // returned unchanged.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        #endregion Validações e mudança de situação

        #region Recompra

        /// <summary>
        /// Entregou os títulos para a recompra: valida as situações e guarda os itens na tela.
        /// Os juros vêm zerados, a tela os informa por item (ou rateia o total).
        /// </summary>
        public Exception Preparar_Recompra(List<int> listItens_ID)
        {
            try
            {
                // Only Pendente and Mantido titles can be recomprados; Pago and Recomprado are
                // refused with the "Recomprar" message.
                List<clsDesconto_Titulo_Item> listItens = _Itens(listItens_ID, "Recomprar", clsDesconto_Titulo_Item.eSituacao.Pendente, clsDesconto_Titulo_Item.eSituacao.Mantido);

                // Each item starts with Juros at 0. Calling this again discards the list and any
                // juros typed into it.
                Itens_Recompra = listItens.Select(i => new Item_Recompra { Item = i }).ToList();

                return null;
            }
            catch (Exception ex)
            {
                // No connection is needed here, since nothing is read from the database; a missing
                // Processo arrives through the exception thrown by _Itens.
                return ex;
            }
        }

        /// <summary>Coisa de tela (não mexe em banco).</summary>
        /// <remarks>
        /// Rateia o total que a financeira cobrou pela recompra entre os títulos pela proporção do
        /// valor de face, o último recebe o resto. O usuário pode ajustar item a item depois.
        /// </remarks>
        public void Ratear_Juros_Recompra(decimal dTotal)
        {
            // The proportion base is the total face value of the items. The last item receives
            // whatever is left, so the shares always add up to dTotal.
            decimal dBase = Total_Face_Recompra;
            decimal dDistribuido = 0m;

            // With an empty list the loop never runs and nothing is assigned. A single item is
            // also the last one and receives the whole total.
            for (int iIndice = 0; iIndice < Itens_Recompra.Count; iIndice++)
            {
                decimal dJuros;

                if (iIndice == Itens_Recompra.Count - 1)
                {
                    // Remainder example: total 10.00 over three faces of 1.00 gives 3.33 and 3.33
                    // by proportion, and the last item gets 10.00 − 6.66 = 3.34.
                    dJuros = dTotal - dDistribuido;
                }
                else
                {
                    // Share rounded to cents away from zero. For example, total 100 over faces
                    // 300, 300 and 400 (base 1000) gives 30.00 and 30.00 here and 40.00 for the
                    // last. When the base is zero or less every share is 0, so the last item takes
                    // the whole total.
                    dJuros = dBase <= 0 ? 0m : Math.Round(dTotal * Itens_Recompra[iIndice].Valor_Face / dBase, 2, MidpointRounding.AwayFromZero);
                }

                Itens_Recompra[iIndice].Juros = dJuros;
                // Running sum of what has been assigned, used to compute the last item's
                // remainder.
                dDistribuido += dJuros;
            }
        }

        /// <summary>Confere os dados da recompra sem gravar nada.</summary>
        public Exception Validar_Recompra()
        {
            try
            {
                Conferidos objConferidos;
                // The loaded records are discarded; only the verdict is returned.
                return _Validar_Recompra(out objConferidos);
            }
            catch (Exception ex)
            {
                // Exceptions thrown while loading the records are returned rather than propagated.
                return ex;
            }
        }

        /// <summary>Conferência da recompra, usada por <see cref="Validar_Recompra"/> e por <see cref="Recomprar"/>.
        /// Devolve os cadastros já carregados em <paramref name="objConferidos"/>.</summary>
        private Exception _Validar_Recompra(out Conferidos objConferidos)
        {
            // Created first so the out parameter is assigned on every path; on failure it holds
            // only what was loaded up to that point.
            objConferidos = new Conferidos();

            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para a recompra.");
            }

            // Covers a process that was never loaded and a recompra that was never prepared.
            if (Processo == null || Itens_Recompra.Count == 0)
            {
                return new MensagemInformativa_Exception("Não há títulos na recompra.");
            }

            if (Data_Recompra == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data da recompra.");
            }

            // Compares dates only, so a recompra on the same day as the process is allowed.
            if (Data_Recompra.Date < Processo.Data.Date)
            {
                return new MensagemInformativa_Exception(string.Format("A data da recompra não pode ser anterior à data do processo ({0:dd/MM/yyyy}).", Processo.Data));
            }

            //mesmo período financeiro (FINANCEIRO) que o contas a pagar/receber usam.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            // The result of Carregar is not tested here; Eh_Data_Permitida decides, and Carregado
            // only chooses which explanation the message gives.
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(Data_Recompra))
            {
                // When the period loaded, the message shows its bounds; otherwise it tells the
                // user to register the period.
                string sPeriodo = objPeriodo.Carregado
                    ? string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final)
                    : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

                return new MensagemInformativa_Exception(string.Format("A data da recompra ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data_Recompra, sPeriodo));
            }

            // The checks run in a fixed order and the first failure is returned, so the user sees
            // one problem at a time.
            foreach (Item_Recompra objTri in Itens_Recompra)
            {
                // Negative juros are refused, while zero is accepted.
                if (objTri.Juros < 0m)
                {
                    return new MensagemInformativa_Exception("O título " + objTri.Documento.Trim() + " está com juros da recompra negativos.");
                }

                // The title must have no open balance. This uses the Saldo_Titulo held by the
                // item, and _Recomprar_Titulo checks again against a freshly loaded title inside
                // the transaction.
                if (objTri.Item.Saldo_Titulo != 0m)
                {
                    return new MensagemInformativa_Exception(string.Format("O título {0} tem saldo em aberto ({1:N2}) e não pode ser recomprado. Confira os movimentos dele.", objTri.Documento.Trim(), objTri.Item.Saldo_Titulo));
                }
            }

            if (string.IsNullOrWhiteSpace(Movimento_Estorno_ID))
            {
                return new MensagemInformativa_Exception("Escolha o movimento de estorno da recompra.");
            }

            // The estorno type is kept in objConferidos so that Recomprar and the procedure lookup
            // reuse this loaded record.
            objConferidos.Movimento_Estorno = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objConferidos.Movimento_Estorno.ID = Movimento_Estorno_ID;

            if (!objConferidos.Movimento_Estorno.Carregar())
            {
                return new MensagemInformativa_Exception("O movimento de estorno escolhido não foi localizado.");
            }

            // An inactive type is refused even though it was found.
            if (!objConferidos.Movimento_Estorno.Ativo)
            {
                return new MensagemInformativa_Exception("O movimento de estorno (" + objConferidos.Movimento_Estorno.Nome + ") está inativo.");
            }

            //tem que ser estorno de quitação, de débito, gerar movimento bancário e somar ao valor líquido do título a receber.
            if (objConferidos.Movimento_Estorno.Movimento_Estorno == false
                || objConferidos.Movimento_Estorno.Movimento_Quitacao == false
                || objConferidos.Movimento_Estorno.Movimento_Gera_Banco == false
                || objConferidos.Movimento_Estorno.Movimento_Credito == true
                || objConferidos.Movimento_Estorno.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
            {
                // Any one of the five required flags being wrong produces this single message.
                return new MensagemInformativa_Exception("O movimento " + objConferidos.Movimento_Estorno.Nome + " precisa ser de estorno de quitação, gerar movimento bancário e somar ao valor líquido.");
            }

            objConferidos.Movimento_Pagamento = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            // The payment type comes from the process, not from the screen; Recomprar uses it only
            // for the juros payable.
            objConferidos.Movimento_Pagamento.ID = Processo.Movimento_Pagamento_ID;

            if (!objConferidos.Movimento_Pagamento.Carregar())
            {
                return new MensagemInformativa_Exception("O movimento de quitação dos encargos do processo não foi localizado.");
            }

            // The plano and centro de custo are required and checked only when there are juros to
            // pay; with zero juros neither is loaded.
            if (Total_Juros_Recompra > 0m)
            {
                if (string.IsNullOrWhiteSpace(Plano_Contas_Juros_ID))
                {
                    return new MensagemInformativa_Exception("Escolha o plano de contas dos juros da recompra.");
                }

                clsConta_Fluxo_Caixa objPlano = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                objPlano.ID = Plano_Contas_Juros_ID;

                if (!objPlano.Carregar())
                {
                    return new MensagemInformativa_Exception("O plano de contas dos juros da recompra não foi localizado.");
                }

                if (objPlano.Inativo)
                {
                    return new MensagemInformativa_Exception("O plano de contas dos juros da recompra (" + objPlano.Nome + ") está inativo.");
                }

                //juros são saída, o plano não pode ser de entrada.
                if (objPlano.Natureza == clsConta_Fluxo_Caixa.eNatureza.Ingresso)
                {
                    // Only Ingresso is refused, so any other nature is accepted for the juros.
                    return new MensagemInformativa_Exception("O plano de contas dos juros da recompra (" + objPlano.Nome + ") é de entrada. Escolha um de saída.");
                }

                //o título a pagar dos juros exige o centro de custo.
                if (string.IsNullOrWhiteSpace(Centro_Custo_ID))
                {
                    return new MensagemInformativa_Exception("Escolha o centro de custo do título a pagar dos juros da recompra.");
                }

                // The centro de custo is loaded only to confirm that it exists; it is not kept in
                // objConferidos.
                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(mySessao, myConexao);
                objCentro.ID = Centro_Custo_ID;

                if (!objCentro.Carregar())
                {
                    return new MensagemInformativa_Exception("O centro de custo escolhido não foi localizado.");
                }
            }

            if (Conta_Bancaria_ID == int.MinValue)
            {
                return new MensagemInformativa_Exception("Escolha a conta bancária.");
            }

            // Kept for Recomprar, which passes it to the payable, to each estorno and to the final
            // balance recalculation.
            objConferidos.Conta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
            objConferidos.Conta_Bancaria.ID = Conta_Bancaria_ID;

            if (!objConferidos.Conta_Bancaria.Carregar())
            {
                return new MensagemInformativa_Exception("A conta bancária escolhida não foi localizada.");
            }

            // The account refuses movements on or before its conciliation date.
            if (!objConferidos.Conta_Bancaria.Eh_Data_Permitida_Conciliacao(Data_Recompra))
            {
                return new MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes.", objConferidos.Conta_Bancaria.Data_Conciliacao));
            }

            // Accounts restricted to cheque-only movements are refused.
            if (objConferidos.Conta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            {
                return new MensagemInformativa_Exception("Esta conta bancária aceita apenas movimentos com cheque. Escolha outra conta.");
            }

            //lançamento compensado não pode ter data futura.
            if (Compensado == true)
            {
                // Uses the server's date, not the local clock, and compares dates only, so today
                // passes.
                if (Data_Recompra.Date > myConexao.Pegar_Data_Servidor().Date)
                {
                    return new MensagemInformativa_Exception(string.Format("Lançamento compensado não pode ter data futura ({0:dd/MM/yyyy}). Desmarque o compensado ou informe uma data até hoje.", Data_Recompra));
                }
            }

            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Escolha o histórico bancário.");
            }

            // Kept for Recomprar along with the account and the movement types.
            objConferidos.Historico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
            objConferidos.Historico_Bancario.ID = Historico_Bancario_ID;

            if (!objConferidos.Historico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário escolhido não foi localizado.");
            }

            // Reaching here means every check passed and objConferidos is fully filled.
            return null;
        }

        /// <remarks>
        /// O estorno de cada título a receber vai pela mesma rotina de movimentação do Contas a
        /// Receber, todos os lançamentos no mesmo lote. Havendo juros, eles viram um título a pagar
        /// já quitado, no mesmo lote e na mesma data.
        /// </remarks>
        public Exception Recomprar(string sFonte)
        {
            try
            {
                Conferidos objConferidos;
                // Validates again before opening the transaction, so Recomprar does not depend on
                // an earlier call to Validar_Recompra.
                Exception exConferencia = _Validar_Recompra(out objConferidos);

                if (exConferencia != null)
                {
                    return exConferencia;
                }

                // Same rollback guard as in _Mudar_Situacao.
                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;


                    //lote único para os estornos do Receber e o título a pagar dos juros.
                    int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);

                    // Batch document shared by the juros payable and each estorno, cut to
                    // cntTamanho_Documento characters.
                    string sDocumento = Lancamento_Pagar_Desconto.Cortar(string.Format("DESC {0}", Processo.Numero), cntTamanho_Documento);

                    // Stays null when there are no juros, and every item then records no payable.
                    int? iTitulo_Pagar_ID = null;
                    
                    // The payable is written before the estornos so that its id can be stored on
                    // the items that carry juros.
                    if (Total_Juros_Recompra > 0m)
                    {
                        string sDoc_Juros = string.Format("JUROS RECOMPRA DESCONTO DE TÍTULOS Nº {0}", Processo.Numero);

                        // Posts the total juros as an already settled payable with the process's
                        // filial and financeira, on the recompra date and in the same lote as the
                        // estornos.
                        iTitulo_Pagar_ID = Lancamento_Pagar_Desconto.Lancar_Quitado(mySessao, myConexao, new Lancamento_Pagar_Desconto.Dados
                        {
                            Filial_ID = Processo.Filial_ID,
                            Financeira_ID = Processo.Financeira_ID,
                            Plano_Contas_ID = Plano_Contas_Juros_ID,
                            Centro_Custo_ID = Centro_Custo_ID,
                            Descricao = sDoc_Juros,
                            Documento = sDocumento,
                            Observacoes_Titulo = string.Format("Juros cobrados pela financeira na recompra de {0} título(s) do processo de desconto nº {1}, quitado na mesma data e no mesmo lote dos estornos.", Itens_Recompra.Count, Processo.Numero),
                            Observacoes_Movimento = string.Format("Recompra do desconto de títulos nº {0}", Processo.Numero),
                            Historico_Extrato = sDoc_Juros,
                            Valor = Total_Juros_Recompra,
                            Data = Data_Recompra.Date,
                            Movimento_Pagamento = objConferidos.Movimento_Pagamento,
                            Conta_Bancaria = objConferidos.Conta_Bancaria,
                            Historico_Bancario = objConferidos.Historico_Bancario,
                            Compensado = Compensado,
                            Lote = iLote
                        });
                    }

                    // If any item throws, the catch rolls back the whole transaction, the juros
                    // payable included.
                    foreach (Item_Recompra objTri in Itens_Recompra)
                    {
                        _Recomprar_Titulo(objTri, objConferidos, iLote, sDocumento, iTitulo_Pagar_ID, sFonte);
                    }

                    //guarda no processo o movimento de estorno e o plano dos juros, só quando ainda estão vazios.
                    bool bAtualizar_Processo = false;

                    // Fills the estorno type only when the process has none yet, so a later
                    // recompra does not overwrite the first choice.
                    if (String.IsNullOrWhiteSpace(Processo.Movimento_Estorno_ID))
                    {
                        Processo.Movimento_Estorno_ID = objConferidos.Movimento_Estorno.ID;
                        bAtualizar_Processo = true;
                    }

                    // The juros plano is recorded only when this recompra actually had juros.
                    if (String.IsNullOrWhiteSpace(Processo.Plano_Contas_Juros_Recompra_ID) && Total_Juros_Recompra > 0m)
                    {
                        Processo.Plano_Contas_Juros_Recompra_ID = Plano_Contas_Juros_ID;
                        bAtualizar_Processo = true;

                    }

                    // The process is written once, and only when one of the two fields was filled.
                    if (bAtualizar_Processo == true)
                    {
                        Processo.Conexao = myConexao;
                        Processo.Atualizar();
                    }

                    //recalcula o saldo do banco a partir da data da recompra.
                    objConferidos.Conta_Bancaria.Recalcular_Saldo(Data_Recompra.Date);

                    // Commits only after every estorno, the process update and the balance
                    // recalculation have succeeded.
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    // Rolls back and rethrows; the outer catch then translates the error.
                    if (bTransacao) { myConexao.Transacao_Rollback(); }
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Informative messages and other exceptions are returned the same way as in the
                // situation changes.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>Um título da recompra: estorna o título a receber, troca a carteira e a situação.</summary>
        /// <param name="objConferidos">Cadastros já carregados e conferidos em _Validar_Recompra.</param>
        private void _Recomprar_Titulo(Item_Recompra objItem, Conferidos objConferidos, int iLote, string sDocumento, int? iTitulo_Pagar_ID, string sFonte)
        {
            clsDesconto_Titulo_Item objTitulo = objItem.Item;

            // The title a receber is loaded fresh by Titulo_Pkey on the connection that holds the
            // transaction.
            clsTitulo_Receber objReceber = new clsTitulo_Receber(mySessao, myConexao);
            objReceber.Pkey = objTitulo.Titulo_Pkey;

            if (!objReceber.Carregar())
            {
                throw new MensagemInformativa_Exception("O título " + objTitulo.Documento + " não foi localizado.");
            }

            // Checks the open balance against the database, not the item snapshot. A failure
            // throws and rolls back the whole recompra.
            if (objReceber.Valor_Liquido != 0m)
            {
                throw new MensagemInformativa_Exception(string.Format("O título {0} tem saldo em aberto ({1:N2}) e não pode ser recomprado. Atualize a lista.", objTitulo.Documento, objReceber.Valor_Liquido));
            }

            // The previous situation is captured for the event, before it is overwritten.
            clsDesconto_Titulo_Item.eSituacao Antes = objTitulo.Situacao;

            //marca recomprado antes de movimentar o título a receber.
            objTitulo.Conexao = myConexao;
            // Updates the situation object in memory and writes it before Movimentar runs.
            objTitulo.Situacao = clsDesconto_Titulo_Item.eSituacao.Recomprado;
            objTitulo.Atualizar();

            // Per-title estorno text with the process number and the receivable's document, cut to
            // 255 characters.
            string sDocumento_Estorno = Lancamento_Pagar_Desconto.Cortar(string.Format("RECOMPRA DESCONTO TÍTULOS Nº {0} - {1}", Processo.Numero, objReceber.Documento.Trim()), 255);

            // The estorno moves the face value only; the juros are paid through the separate
            // payable. It uses the loaded type, account and histórico, the recompra date, the
            // batch document, the title's own payment type and the shared lote.
            objReceber.Movimentar(objConferidos.Movimento_Estorno, Data_Recompra.Date, objTitulo.Valor_Face, string.Format("Recompra do desconto de títulos nº {0}", Processo.Numero), objConferidos.Conta_Bancaria, Data_Recompra.Date, objConferidos.Historico_Bancario, sDocumento_Estorno, sDocumento, objReceber.Tipo_Pagamento, Compensado, false, null, iLote, string.Empty);

            //id do movimento financeiro do estorno gravado no lote.
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Processo_Desconto_Movimento_Lote");
            // The procedure receives the title id, the lote and the estorno type id, and returns
            // rows read below.
            objProcedure.Adicionar_Parametro("@tore_id", SqlDbType.Int, objTitulo.Titulo_Receber_ID, false);
            objProcedure.Adicionar_Parametro("@Lote", SqlDbType.Int, iLote, false);
            objProcedure.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, objConferidos.Movimento_Estorno.ID, false);
            myConexao.Carregar_Stored_Procedure(objProcedure);

            int? iRemoveu_Financeiro_ID = null;

            // Only the first row's "remo_id" is read.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                iRemoveu_Financeiro_ID = Convert.ToInt32(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["remo_id"]);
            }

            // The dataset is disposed as soon as the id has been read.
            objProcedure.Retorno_DataSet.Dispose();

            // Without the estorno id the item cannot be linked to its movement, so the throw rolls
            // back everything.
            if (iRemoveu_Financeiro_ID == null)
            {
                throw new MensagemInformativa_Exception(string.Format("O estorno do título {0} não foi localizado no lote {1}. Nada foi gravado.", objTitulo.Documento, iLote));
            }

            // After a recompra the title leaves the discount carteira for its exit carteira, or
            // none.
            _Trocar_Carteira(objTitulo.Titulo_Receber_ID, _Carteira_Saida(objTitulo));

            //guarda o estorno, os juros, o título a pagar e o lote da recompra no item.
            objTitulo.Movimento_Estorno_ID = iRemoveu_Financeiro_ID;
            // Juros typed for this item, which may be zero.
            objTitulo.Juros_Recompra = objItem.Juros;
            // Only items whose own juros are positive point at the payable; the rest get null even
            // when a payable exists.
            objTitulo.Titulo_Pagar_Recompra_ID = (objItem.Juros > 0m) ? iTitulo_Pagar_ID : null;
            objTitulo.Lote_Recompra = iLote;
            // Second write of the same item, now with the estorno, juros, payable and lote links.
            objTitulo.Atualizar();

            // Besides the base fields, the event records the date, face value, juros, lote and the
            // account's Pkey.
            _Registrar_Situacao(objTitulo, Antes, sFonte, new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("Data_Recompra", Data_Recompra.ToString("dd/MM/yyyy")),
                new KeyValuePair<string, string>("Valor_Face", objTitulo.Valor_Face.ToString("N2")),
                new KeyValuePair<string, string>("Juros_Recompra", objItem.Juros.ToString("N2")),
                new KeyValuePair<string, string>("Lote", iLote.ToString()),
                new KeyValuePair<string, string>("Conta_Bancaria", objConferidos.Conta_Bancaria.Pkey.Trim())
            });
        }

        /// <summary>Carteira para a qual o título volta ao sair do desconto: a anterior do item. Vazio quando não há, não existe mais ou é de descontados.</summary>
        private string _Carteira_Saida(clsDesconto_Titulo_Item objItem)
        {
            // An item with no previous carteira leaves the title with no carteira.
            if (String.IsNullOrWhiteSpace(objItem.Carteira_Anterior_ID))
            {
                return string.Empty;
            }

            clsCarteira_Titulo objCarteira = new clsCarteira_Titulo(mySessao, myConexao);
            objCarteira.ID = objItem.Carteira_Anterior_ID;

            // If the previous carteira cannot be loaded or is a descontados carteira, the result
            // is empty, which becomes DBNull in _Trocar_Carteira.
            if (!objCarteira.Carregar_Cadastro() || objCarteira.Descontados)
            {
                //carteira não existe mais ou é de descontados, não tem porque voltar para lá.
                return string.Empty;
            }

            // Otherwise the previous carteira's id is returned.
            return objCarteira.ID;
        }

        private void _Trocar_Carteira(int iTitulo_ID, string sCarteira_ID)
        {
            // A blank id is sent as DBNull, so the procedure receives a null carteira.
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Processo_Desconto_Trocar_Carteira");
            objProcedure.Adicionar_Parametro("@tore_id", SqlDbType.Int, iTitulo_ID, false);
            objProcedure.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, (string.IsNullOrWhiteSpace(sCarteira_ID) ? DBNull.Value : (object)sCarteira_ID), false);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>Registra o evento de mudança de situação do item, com os dados extras quando houver.</summary>
        private void _Registrar_Situacao(clsDesconto_Titulo_Item objItem, clsDesconto_Titulo_Item.eSituacao Antes, string sFonte, List<KeyValuePair<string, string>> listExtras)
        {
            // Every event carries the process number, the document and the "before → after"
            // labels.
            List<KeyValuePair<string, string>> listMudancas = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("Processo", Processo.Numero.ToString()),
                new KeyValuePair<string, string>("Titulo", objItem.Documento),
                new KeyValuePair<string, string>("Situacao", Descrever(Antes) + " → " + Descrever(objItem.Situacao))
            };

            // Extras are appended after the three base entries.
            if (listExtras != null)
            {
                listMudancas.AddRange(listExtras);
            }

            // One event per item, keyed by the item's ID, with the same "before → after" text in
            // its description.
            BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao, BriveVan.Objetos.Eventos.eEventos.Financeiro_Desconto_Titulo_Situacao_Alterada, sFonte, string.Format("Desconto nº {0} - {1}", Processo.Numero, objItem.Documento), Convert.ToString(objItem.ID), string.Format("Título {0} do processo de desconto nº {1}: {2} → {3}", objItem.Documento, Processo.Numero, Descrever(Antes), Descrever(objItem.Situacao)), null, listMudancas.ToArray());

        }

        /// <summary>
        /// Erro levantado pelo banco com número 50000 (direto ou no InnerException) vira mensagem informativa.
        /// Qualquer outro erro devolve null.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // The exception itself is checked first, then its InnerException; deeper nesting is
            // not searched.
            Microsoft.Data.SqlClient.SqlException ex_Banco = ex as Microsoft.Data.SqlClient.SqlException;

            // The ex != null test lets a null argument fall through to the null return.
            if (ex_Banco == null && ex != null)
            {
                ex_Banco = ex.InnerException as Microsoft.Data.SqlClient.SqlException;
            }

            if (ex_Banco == null)
            {
                return null;
            }

            // 50000 is the number SQL Server gives to a RAISERROR raised with a message text
            // instead of a message id; that text becomes what the user reads.
            if (ex_Banco.Number == 50000)
            {
                return new MensagemInformativa_Exception(ex_Banco.Message);
            }

            return null;
        }

        #endregion Recompra

        /// <summary>Item da recompra que a tela mostra e edita (ex.: juros da recompra).</summary>
        public class Item_Recompra
        {
            /// <summary>
            /// Set within this assembly, here by Preparar_Recompra; the read-only properties below
            /// all read through it.
            /// </summary>
            public clsDesconto_Titulo_Item Item { get; internal set; }

            public string Documento { get { return Item.Documento; } }
            public DateTime Vencimento { get { return Item.Vencimento; } }
            public decimal Valor_Face { get { return Item.Valor_Face; } }

            /// <summary>
            /// The only field the screen edits; it starts at 0 and is summed into
            /// Total_Juros_Recompra.
            /// </summary>
            public decimal Juros { get; set; }
        }

        /// <remarks>
        /// Cadastros carregados e conferidos em _Validar_Recompra, reaproveitados na gravação da recompra.
        /// </remarks>
        private class Conferidos
        {
            /// <summary>
            /// Filled in order by _Validar_Recompra, so on a failed validation the later fields can
            /// still be null.
            /// </summary>
            public clsConta_Bancaria Conta_Bancaria;
            public clsHistorico_Bancario Historico_Bancario;
            public clsTipo_Movimento_Financeiro Movimento_Estorno;
            public clsTipo_Movimento_Financeiro Movimento_Pagamento;   //movimento de pagamento do processo
        }
    }
}
