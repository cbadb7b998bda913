/*
 * Rebuilds the cash-register titles of an invoiced note in two calls that share one Preparacao
 * object. Preparar reads the note without a lock, checks the chosen register opening, builds one
 * installment and asks Titulos_Nota for a receipt proposal, writing nothing. Redefinir then opens
 * a transaction and rereads the note with a lock. It aborts if the note's key, total or
 * destination register changed since Preparar, and checks the informed receipt. Then it deletes
 * the current movements and titles, writes the new ones, runs the concluding procedure,
 * recalculates each affected account's balance and records an audit event before committing.
 * Failures come back as a returned Exception instead of being thrown to the caller.
 */
using CALTARIX;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace BriveVan.Negocios.Faturamento.Caixa
{
    /// <summary>
    /// Corrige uma nota fiscal faturada no caixa que ficou sem as duplicatas certas de caixa.
    /// 
    /// O que esta classe faz:
    ///   1. apaga os titulos e movimentos de caixa atuais da nota
    ///   2. confere o recebimento informado contra as parcelas da nota
    ///   3. lanca o recebimento no caixa aberto da conta caixa escolhida
    /// 
    /// Separa-se em duas etapas para o usuario poder conferir ANTES de gravar:
    ///   - Preparar      : apenas le. Monta as duplicatas previstas e a proposta de recebimento.
    ///   - Redefinir     : apaga o passado e grava o presente, tudo em transacao, com evento de auditoria.
    /// </summary>
    public class Redefinir_Caixa : ClasseBaseConexao
    {
        #region Constantes

        /// <summary>Parametro com o codigo financeiro de emissao dos titulos.</summary>
        private const string cntSELLER_CODFIN_EMISSAO = "SELLER_CODFIN_EMISSAO";

        /// <summary>Parametro com o plano de contas padrao do fluxo de caixa. Usado quando a nota veio sem plano.</summary>
        private const string cntCASH_FLOW_DEFAULT = "CASH_FLOW_DEFAULT";

        #endregion

        #region Construtores

        /// <summary>
        /// Every stored procedure and helper object in this class runs on this connection,
        /// including the transaction that Redefinir opens.
        /// </summary>
        public Redefinir_Caixa(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Monta a tela de conferencia. Nao grava nada.
        /// </summary>
        public Exception Preparar(string sFiou_Pkey, string sCade_Pkey, out Preparacao objPreparacao)
        {
            // The out value is cleared first, so any early return or caught exception leaves the
            // caller with null and never a half-filled Preparacao.
            objPreparacao = null;

            try
            {
                // Reads with bTravar false, because nothing is written here; Redefinir repeats the
                // read with the lock flag set.
                var objPreparacao_Temp = _Carregar(sFiou_Pkey, false);
                // This call fills the opening, destination, cash account and station fields of the
                // temporary object, and _Configuracao reads those fields, so it has to run first.
                _Validar_Caixa(objPreparacao_Temp, sCade_Pkey, false);

                var objTitulos = new Titulos_Nota(mySessao, myConexao);
                var objConfiguracao = _Configuracao(objTitulos, objPreparacao_Temp);
                var objParcelas = _Parcelas(objTitulos, objPreparacao_Temp, objConfiguracao);

                // If the proposal fails, its error is returned unchanged and objPreparacao stays
                // null.
                Exception oErro_TCaixa = objTitulos.Montar_Proposta_Caixa(objParcelas, out Recebimento_Caixa.Proposta objProposta);
                if (oErro_TCaixa != null)
                    return oErro_TCaixa;

                objPreparacao_Temp.Proposta = objProposta;

                // The out value is assigned only after every step above succeeded.
                objPreparacao = objPreparacao_Temp;
                return null;
            }
            catch (Exception ex)
            {
                // Informative exceptions thrown by the helpers reach the caller here as a return
                // value.
                return ex;
            }
        }

        /// <summary>
        /// Apaga os titulos e movimentos de caixa atuais da nota e grava os novos, em transacao.
        /// </summary>
        public Exception Redefinir(Preparacao objPreparacao, Lancamentos_Recebimento objRecebimento, string sFonte, out Resultado objResultado)
        {
            objResultado = null;

            // These guards return before any transaction exists, so there is nothing to roll back.
            if (objPreparacao == null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O Redefinir não foi preparado.");

            if (objRecebimento == null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o recebimento no caixa antes de redefinir.");

            // Set true only after Transacao_Begin succeeds and reset after commit, so the catch
            // rolls back only a transaction this method opened and has not committed.
            bool bTransacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bTransacao = true;

                // Releitura travada: qualquer gravacao concorrente na nota espera este ponto.
                var objAtual = _Carregar(objPreparacao.Nota_Pkey, true);

                // Stale-data check against what the user saw in Preparar. For example, if Total
                // was 150.00 at Preparar and the locked reread gives 149.90, nothing is written
                // and the user must reopen. Both reads round Total the same way in _Carregar, so
                // equal amounts compare equal.
                if (objAtual.Chave != objPreparacao.Chave ||
                    objAtual.Total != objPreparacao.Total)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "As duplicatas da nota mudaram depois que o Redefinir foi aberto. Nada foi gravado. Abra o Redefinir de novo.");

                // Revalidates the opening saved at Preparar, now with the lock flag. This
                // overwrites objAtual's destination fields, which the next check compares against
                // the prepared ones.
                _Validar_Caixa(objAtual, objPreparacao.Abertura_Pkey, true);

                // Catches a chosen opening that was open at Preparar but closed since, which moves
                // the destination to another register, or an open register that was replaced.
                if (objAtual.Destino_Pkey != objPreparacao.Destino_Pkey)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "O caixa onde o recebimento seria lançado foi fechado ou mudou depois que o Redefinir foi aberto. Nada foi gravado. Abra o Redefinir de novo.");

                // Configuration and installments are rebuilt from the locked data instead of
                // reusing Preparar's, so Data_Base is the server date at the time of writing.
                var objTitulos = new Titulos_Nota(mySessao, myConexao);
                var objConfiguracao = _Configuracao(objTitulos, objAtual);
                var objParcelas = _Parcelas(objTitulos, objAtual, objConfiguracao);

                // The receipt is checked against the rebuilt installments; a failure is rethrown
                // so the catch rolls back.
                Exception oErro = objTitulos.Validar_Recebimento(objConfiguracao, objParcelas, objRecebimento);
                if (oErro != null)
                    throw oErro;

                var objResultado_Temp = new Resultado();
                // Old movements and titles are deleted before the new titles are written. The
                // returned map holds the earliest affected date per bank account, used for the
                // balance recalculation below.
                Dictionary<string, DateTime> dctContas_Afetadas = _Excluir_Atuais(objAtual, objResultado_Temp);

                Titulos_Nota.Resultado objTitulos_Resultado = objTitulos.Gravar(objConfiguracao, objAtual.Nota_Pkey, objParcelas);

                // The reported count adds normal generated titles and titles already received in
                // the cash register.
                objResultado_Temp.Titulos_Gerados = objTitulos_Resultado.Gerados + objTitulos_Resultado.Recebidos_Caixa;
                objResultado_Temp.Quitados = objTitulos_Resultado.Quitados;

                // os titulos de caixa saem com o numero da nota ja gravada (se houver)
                oErro = Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(myConexao, objAtual.Nota_Pkey);
                if (oErro != null)
                    throw oErro;

                var objStored = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Redefinir_Concluir");

                objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objAtual.Nota_Pkey, false);
                // Keys go as one comma-separated string; a null key becomes an empty entry between
                // commas.
                objStored.Adicionar_Parametro("@tore_pkeys", SqlDbType.VarChar, string.Join(",", objTitulos_Resultado.Pkeys.Select(x => (x ?? string.Empty).Trim())), false);

                // Runs inside the same transaction as the deletes and the new titles.
                myConexao.Executar_Stored_Procedure(objStored);

                // saldo da conta: recalcula a partir da menor data excluida (uma vez por conta)
                foreach (KeyValuePair<string, DateTime> kvpConta in dctContas_Afetadas)
                    new clsConta_Bancaria(mySessao, myConexao) { Pkey = kvpConta.Key }.Recalcular_Saldo(kvpConta.Value.Date);

                // Logged before commit, so an exception while building or recording the event
                // rolls back every write above.
                _Registrar_Evento(objAtual, objPreparacao, objRecebimento, objResultado_Temp, sFonte);

                myConexao.Transacao_Commit(false);
                bTransacao = false;

                objResultado = objResultado_Temp;
                return null;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the connection is still open; otherwise the
                // exception is returned without it.
                if (bTransacao && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Transacao_Rollback();

                return ex;
            }
        }

        #endregion

        #region Métodos de Apoio

        /// <summary>
        /// Le a nota, os titulos que serao substituidos e os motivos que impedem a redefinicao.
        /// </summary>
        private Preparacao _Carregar(string sFiou_Pkey, bool bTravar)
        {
            // One procedure returns three tables: the note row, its current duplicates, and the
            // reasons that block a redefinition.
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Redefinir_Carregar");

            objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, (sFiou_Pkey ?? string.Empty).Trim(), false);
            // Redefinir passes true here and Preparar passes false.
            objStored.Adicionar_Parametro("@Travar", SqlDbType.Bit, bTravar, false);

            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

            DataTableCollection lstTabelas = objStored.Retorno_DataSet.Tables;

            // An empty first table means the note key matched nothing.
            if (lstTabelas[0].Rows.Count == 0)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A nota não foi localizada. Ela pode ter sido excluída por outro usuário. Atualize a tela.");

            DataRow dr = lstTabelas[0].Rows[0];
            Preparacao objPreparacao = new Preparacao();

            objPreparacao.Nota_Pkey = (dr["fiou_pkey"].ToString()).Trim();
            objPreparacao.Nota_ID = Convert.ToInt32(dr["fiou_id"]);
            objPreparacao.Numero = (dr["Numero"].ToString()).Trim();
            // A null issue date becomes DateTime.MinValue instead of failing the conversion.
            objPreparacao.Emissao = dr["Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Emissao"]);
            // Rounded to two places, away from zero, so 10.005 becomes 10.01. Redefinir compares
            // this value between two reads, so both must round identically.
            objPreparacao.Total = Math.Round(Convert.ToDecimal(dr["Total"]), 2, MidpointRounding.AwayFromZero);
            // The current duplicates are kept only to describe the previous state in the audit
            // event.
            objPreparacao.Atuais = lstTabelas[1];
            objPreparacao.Filial = (dr["Filial"].ToString()).Trim();
            objPreparacao.Cliente = (dr["Cliente"].ToString()).Trim();
            objPreparacao.Serie = (dr["Serie"].ToString()).Trim();
            objPreparacao.Pedido = (dr["Pedido"].ToString()).Trim();
            objPreparacao.Plano_Contas = (dr["Plano_Contas"].ToString()).Trim();
            objPreparacao.Chave = (dr["Chave"].ToString()).Trim();

            // Any row in the third table blocks the operation. All its reasons go into one
            // message, each on its own line prefixed with "- ".
            if (lstTabelas[2].Rows.Count > 0)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "Não é possível redefinir a nota " + objPreparacao.Numero + ":" + Environment.NewLine + Environment.NewLine +
                    "- " + string.Join(Environment.NewLine + "- ",
                        lstTabelas[2].Rows.Cast<DataRow>().Select(x => x["Motivo"].ToString())));

            return objPreparacao;
        }

        /// <summary>
        /// Confere a abertura escolhida pelo usuario e define o caixa de destino:
        ///   fechada   -> o recebimento e lancado no caixa que ESTA aberto na mesma conta caixa
        ///   aberta    -> o recebimento e lancado nela
        /// Recusa a conta caixa que nao recebeu a nota e as outras contas da nota sem caixa aberto.
        /// </summary>
        private void _Validar_Caixa(Preparacao p, string sCade_Pkey, bool bTravar)
        {
            // A blank opening key is refused before any database call.
            if (string.IsNullOrWhiteSpace(sCade_Pkey))
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "Escolha na grade a abertura de caixa em que o recebimento vai ser lançado (sem o período todo).");

            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Redefinir_Caixa");

            objStored.Adicionar_Parametro("@cade_pkey", SqlDbType.Char, sCade_Pkey.Trim(), false);
            objStored.Adicionar_Parametro("@Travar", SqlDbType.Bit, bTravar, false);

            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

            DataTable tbl = objStored.Retorno_DataSet.Tables[0];
            // The procedure marks the requested opening with the escolhida flag; the remaining
            // rows are the other candidates.
            DataRow drEscolhida = tbl.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToBoolean(x["escolhida"]));

            if (drEscolhida == null)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A abertura de caixa escolhida não foi localizada. Atualize a tela.");

            p.Abertura_Pkey = sCade_Pkey.Trim();
            // An opening counts as closed when its end column is not null.
            p.Abertura_Fechada = drEscolhida["fim"] != DBNull.Value;
            p.Abertura_Descricao = _Descrever(drEscolhida);

            string sConta_Codigo = (drEscolhida["bacc_code"].ToString()).Trim();
            // For a closed opening, the destination is the first unflagged row; an open one
            // receives the payment itself. With no unflagged row, the destination is null and the
            // error below is raised.
            DataRow drDestino = p.Abertura_Fechada
                ? tbl.Rows.Cast<DataRow>().FirstOrDefault(x => !Convert.ToBoolean(x["escolhida"]))
                : drEscolhida;

            if (drDestino == null)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "O caixa escolhido (" + p.Abertura_Descricao + ") já foi fechado, e não há caixa aberto na conta caixa " +
                    sConta_Codigo + ". Abra um caixa dessa conta para redefinir.");

            p.Destino_Pkey = drDestino["cade_pkey"].ToString().Trim();
            p.Destino_Descricao = _Descrever(drDestino);
            p.Conta_Caixa_Pkey = drDestino["bacc_pkey"].ToString().Trim();
            p.Conta_Caixa_Codigo = drDestino["bacc_code"].ToString().Trim();
            // A null station key becomes an empty string for the configuration.
            p.Estacao_Caixa_ID = drDestino["csac_pkey"] == DBNull.Value ? string.Empty : drDestino["csac_pkey"].ToString();

            // Sem contas caixa na nota nao ha o que conferir. Havendo, a conta escolhida precisa ser
            // uma delas e as demais precisam ter caixa aberto, pois os movimentos atuais serao excluidos.
            Stored_Procedure objContas = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Caixa");

            objContas.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, p.Nota_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objContas);

            DataTable tblContas = objContas.Retorno_DataSet.Tables[0];

            // With no cash accounts on the note, the account checks below are skipped entirely.
            if (tblContas.Rows.Count == 0)
                return;

            List<string> lstContas_Caixa = tblContas.Rows.Cast<DataRow>().Select(x => x["bacc_code"].ToString().Trim()).ToList();
            bool bRecebeu_Na_Escolhida = false;
            List<string> lstSemCaixaAberto = new List<string>();

            // The chosen account only sets the flag. Every other account on the note must have an
            // open register, because its current movements will be deleted.
            foreach (DataRow dr in tblContas.Rows)
            {
                if (string.Equals(dr["bacc_pkey"].ToString().Trim(), p.Conta_Caixa_Pkey, StringComparison.OrdinalIgnoreCase))
                    bRecebeu_Na_Escolhida = true;
                else if (!Convert.ToBoolean(dr["caixa_aberto"]))
                    lstSemCaixaAberto.Add(dr["bacc_code"].ToString().Trim());
            }

            // Raised when none of the note's cash accounts matches the destination account,
            // whatever the open state of the others.
            if (!bRecebeu_Na_Escolhida)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A nota " + p.Numero + " recebeu na conta caixa " + string.Join(", ", lstContas_Caixa) +
                    ", e o caixa escolhido é da conta caixa " + p.Conta_Caixa_Codigo +
                    ". Escolha uma abertura da conta " + string.Join(" ou ", lstContas_Caixa) + ".");

            // All accounts without an open register are listed together in one message.
            if (lstSemCaixaAberto.Count > 0)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A nota " + p.Numero + " também recebeu na conta caixa " + string.Join(", ", lstSemCaixaAberto) +
                    ", que não tem caixa aberto em nenhuma estação. Os recebimentos atuais da nota são excluídos pelo Redefinir. " +
                    "Abra um caixa dessa conta antes de redefinir.");
        }

        /// <summary>
        /// Builds the text shown to the user and stored in the audit event: opening start as
        /// day/month/year hour:minute, with " na estação …" appended only when the station name is
        /// not blank.
        /// </summary>
        private static string _Descrever(DataRow drCaixa)
        {
            string sEstacao = (drCaixa["estacao"].ToString()).Trim();

            return string.Format("aberto em {0:dd/MM/yyyy HH:mm}", Convert.ToDateTime(drCaixa["inicio"])) +
                (sEstacao == string.Empty ? string.Empty : " na estação " + sEstacao);
        }

        private Titulos_Nota.Configuracao _Configuracao(Titulos_Nota objTitulos, Preparacao p)
        {
            // A note without a chart-of-accounts plan falls back to the CASH_FLOW_DEFAULT
            // parameter; a missing parameter yields an empty string.
            string sPlano = p.Plano_Contas;

            if (sPlano == string.Empty)
                sPlano = (clsParametro.Pegar(myConexao, cntCASH_FLOW_DEFAULT, string.Empty).Valor ?? string.Empty).Trim();

            Titulos_Nota.Configuracao c = new Titulos_Nota.Configuracao()
            {
                Filial = p.Filial,
                Cliente = p.Cliente,
                Serie = p.Serie,
                Pedido_Pkey = p.Pedido,
                Movimento_Emissao_ID = (clsParametro.Pegar(myConexao, cntSELLER_CODFIN_EMISSAO, string.Empty).Valor ?? string.Empty).Trim(),
                Plano_Padrao_ID = sPlano,
                Data_Base = myConexao.Pegar_Data_Servidor().Date
            };

            // Loading happens before the cash account and station are set, so values assigned
            // afterwards always win over whatever the load fills.
            objTitulos.Carregar_Configuracao(c);

            c.Conta_Caixa_ID = p.Conta_Caixa_Pkey;
            c.Estacao_Caixa_ID = p.Estacao_Caixa_ID;

            // Controle_Caixa is checked only after Carregar_Configuracao, since the values set in
            // the initializer do not include it.
            if (!c.Controle_Caixa)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A empresa não controla caixa: não há caixa para receber a nota.");

            // An empty or missing SELLER_CODFIN_EMISSAO parameter stops the operation.
            if (c.Movimento_Emissao_ID == string.Empty)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "Falta o código financeiro de emissão dos títulos (parâmetro SELLER_CODFIN_EMISSAO).");

            return c;
        }

        /// <summary>
        /// Returns the installment list after Titulos_Nota.Preparar has processed it, refusing it
        /// when nothing is left for the cash register.
        /// </summary>
        private List<Titulos_Nota.Parcela> _Parcelas(Titulos_Nota objTitulos, Preparacao p, Titulos_Nota.Configuracao c)
        {
            // Uma parcela com o valor da nota e a data do servidor. O resto do fluxo decide se vira titulo.
            List<Titulos_Nota.Parcela> lstRetorno = new List<Titulos_Nota.Parcela>()
            {
                new Titulos_Nota.Parcela()
                {
                    // Zero days and a due date equal to Data_Base; the installment keeps the
                    // note's own plan, which may be empty while the configuration holds the
                    // fallback.
                    Dias = 0,
                    Vencimento = c.Data_Base.Date,
                    Valor = p.Total,
                    Plano_Contas_ID = p.Plano_Contas
                }
            };

            // Preparar may change the installments in place; the total below is read afterwards.
            objTitulos.Preparar(c, lstRetorno);

            // A cash total of zero or less means nothing would be received in the register, so the
            // operation stops.
            if (Titulos_Nota.Total_Caixa(lstRetorno) <= decimal.Zero)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "A empresa não controla caixa: não há caixa para receber a nota.");

            return lstRetorno;
        }

        /// <summary>
        /// Apaga os movimentos de caixa e os titulos de caixa atuais da nota.
        /// Retorna as contas bancarias afetadas com a primeira data (a menor) em que o saldo mudou,
        /// para o saldo ser recalculado do ponto certo.
        /// </summary>
        private Dictionary<string, DateTime> _Excluir_Atuais(Preparacao p, Resultado r)
        {
            // The first returned table lists movements to delete and the second lists titles;
            // movements are deleted before titles.
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Redefinir_Preparar");

            objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, p.Nota_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objStored);

            Dictionary<string, DateTime> dctContas = new Dictionary<string, DateTime>();

            string sBanc_Pkey = null;
            DateTime dtData = default(DateTime);

            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Receber_Movimento objMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao)
                {
                    ID = dr["remo_pkey"].ToString()
                };

                // Excluir reports the bank account and date the deleted movement affected.
                objMovimento.Excluir(out sBanc_Pkey, out dtData);

                if (!string.IsNullOrWhiteSpace(sBanc_Pkey))
                {
                    DateTime dtAtual;

                    // Keeps the earliest date per account. For example, movements dated on the
                    // 5th, then the 3rd, then the 7th leave the 3rd, so the balance is
                    // recalculated from there.
                    if (!dctContas.TryGetValue(sBanc_Pkey, out dtAtual) || dtData < dtAtual)
                        dctContas[sBanc_Pkey] = dtData;
                }

                // Counted even when the movement returned no bank account.
                r.Movimentos_Excluidos++;
            }

            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[1].Rows)
            {
                Stored_Procedure objExcluir_Titulo = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Excluir");

                objExcluir_Titulo.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, dr["tore_pkey"].ToString(), false);
                myConexao.Executar_Stored_Procedure(objExcluir_Titulo);

                r.Titulos_Excluidos++;
            }

            return dctContas;
        }

        /// <summary>
        /// Registra o evento de auditoria com o que era antes e o que ficou depois.
        /// </summary>
        private void _Registrar_Evento(Preparacao p, Preparacao objAnterior, Lancamentos_Recebimento objRecebimento, Resultado r, string sFonte)
        {
            // With pt-BR, the N2 format writes 1234.5 as "1.234,50".
            CultureInfo ptBR = CultureInfo.GetCultureInfo("pt-BR");

            // Previous duplicates come from the Preparar snapshot, one "document date value" entry
            // per row, separated by " | ".
            string sAnterior = string.Join(" | ",
                objAnterior.Atuais.Rows.Cast<DataRow>().Select(x => string.Format("{0} {1:dd/MM/yyyy} {2}",
                    x["GridCol_Documento"], Convert.ToDateTime(x["GridCol_Vencimento"]),
                    Convert.ToDecimal(x["GridCol_Valor"]).ToString("N2", ptBR))));

            // Only the receipt lines returned by Recebidos are listed, as type name and amount.
            string sNovo = string.Join(" | ", objRecebimento.Recebidos().Select(l => l.Tipo.Nome + " " + l.Valor_Recebido.ToString("N2", ptBR)));

            BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                myConexao,
                eEventos.Nota_Fiscal_Propria_Duplicatas_Redefinidas,
                sFonte,
                p.Numero,
                p.Nota_Pkey,
                "Duplicatas da nota " + p.Numero + " redefinidas no caixa, total " + p.Total.ToString("N2", ptBR),
                null,
                new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("Nota", p.Numero),
                    new KeyValuePair<string, string>("Total", p.Total.ToString("N2", ptBR)),
                    new KeyValuePair<string, string>("Conta_Caixa", p.Conta_Caixa_Codigo),
                    new KeyValuePair<string, string>("Abertura_Escolhida", p.Abertura_Descricao + (p.Abertura_Fechada ? " (fechada)" : string.Empty)),
                    new KeyValuePair<string, string>("Caixa_Lancado", p.Destino_Descricao),
                    new KeyValuePair<string, string>("Estacao_Usuario", mySessao == null ? string.Empty : Convert.ToString(mySessao.Nome_Estacao).Trim()),
                    new KeyValuePair<string, string>("Duplicatas_Anteriores", sAnterior),
                    new KeyValuePair<string, string>("Formas_Recebidas", sNovo),
                    new KeyValuePair<string, string>("Titulos_Excluidos", r.Titulos_Excluidos.ToString()),
                    new KeyValuePair<string, string>("Movimentos_Excluidos", r.Movimentos_Excluidos.ToString()),
                    new KeyValuePair<string, string>("Titulos_Gerados", r.Titulos_Gerados.ToString())
                });
        }

        #endregion

        #region Classes

        /// <summary>
        /// Carries state from Preparar to Redefinir. Public members are read-only outside the
        /// assembly, and the internal fields hold the keys Redefinir compares and reuses, so
        /// callers cannot alter them.
        /// </summary>
        public class Preparacao
        {
            public string Nota_Pkey { get; internal set; } = string.Empty;
            public int Nota_ID { get; internal set; }
            public string Numero { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public decimal Total { get; internal set; }
            public string Conta_Caixa_Codigo { get; internal set; } = string.Empty;
            public string Abertura_Descricao { get; internal set; } = string.Empty;
            public string Destino_Descricao { get; internal set; } = string.Empty;
            public DataTable Atuais { get; internal set; }
            public bool Abertura_Fechada { get; internal set; }
            public Recebimento_Caixa.Proposta Proposta { get; internal set; }
          
            internal string Filial = string.Empty;
            internal string Cliente = string.Empty;
            internal string Serie = string.Empty;
            internal string Pedido = string.Empty;
            internal string Plano_Contas = string.Empty;
            internal string Chave = string.Empty;
            internal string Abertura_Pkey = string.Empty;
            internal string Destino_Pkey = string.Empty;
            internal string Conta_Caixa_Pkey = string.Empty;
            internal string Estacao_Caixa_ID = string.Empty;
        }

        /// <summary>
        /// Counts filled during Redefinir and returned only after a successful commit.
        /// </summary>
        public class Resultado
        {
            public int Titulos_Excluidos { get; internal set; }
            public int Movimentos_Excluidos { get; internal set; }
            public int Titulos_Gerados { get; internal set; }
            public int Quitados { get; internal set; }
        }

        #endregion
    }
}
