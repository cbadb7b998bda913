/*
 * Issues or reissues the bank slip of one receivable title (tore_id) and writes its data onto the
 * title's Account_ToReceive row. Errors come back as an Exception value, and null means success.
 * Preencher_Boleto reads the title through a stored procedure and checks that it exists and uses
 * bank collection before it opens a transaction. On first issue it picks the account, reserves the
 * next sequential to build the nosso número, derives the interest and fine messages and stores
 * them. On reissue it reuses what the row already holds and only stamps the second-copy time. Both
 * paths then ask clsBoleto for the digitable line and bar code, save them and commit.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;
using CALTARIX.Bancario.CNAB.Std.BB;
using CALTARIX.Bancario.Std;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class BB : ClasseBaseNegocios
    {
        #region Chaves do Bank_Account_CNABParameters
        public const string cntBB_NumConvenio = "bb_400_NumConvenio";
        public const string cntBB_DisplayCarteira = "bb_400_DisplayCarteira";
        public const string cntBB_DisplayComando = "bb_400_DisplayComando";
        public const string cntBB_DisplayEspTitulo = "bb_400_DisplayEspTitulo";
        public const string cntBB_NumBordero = "bb_400_NumBordero";
        public const string cntBB_TipoCobranca = "bb_400_TipoCobranca";
        public const string cntBB_VariacaoCarteira = "bb_400_VariacaoCarteira";
        public const string cntBB_DisplayPriInstCod = "bb_400_DisplayPriInstCod";
        public const string cntBB_DisplaySegInstCod = "bb_400_DisplaySegInstCod";
        public const string cntBB_JurosMora = "bb_400_JurosMora";
        public const string cntBB_PercentualMulta = "bb_400_PercentualMulta";
        public const string cntBB_OBS = "bb_400_Obs";
        public const string cntBB_Aceite = "bb_400_aceite";
        public const string cntBB_DiasProtesto = "bb_400_DiasProtesto";
        /// <summary>
        /// Key whose value 'S' marks the account used when the caller passes no account; it is
        /// matched against bacp_cnpa_fkey in the fallback query.
        /// </summary>
        public const string cntBB_ImpressaoBoletoLocal = "bb_400_PrintBoletoLocal";
        public const string cntBB_SequencialNossoNum = "bb_400_SequencialNossoNum";
        #endregion

        #region Mensagens do quadro do boleto (vão gravadas no título)
        /// <summary>
        /// Texts saved on the title: in the mora message {0} is the interest amount; in the fine
        /// message {0} is the due date as dd/MM/yyyy and {1} the fine amount, amounts formatted as
        /// currency in the current culture.
        /// </summary>
        private const string cntMsg_Mora = "APOS O VENCIMENTO COBRAR MORA DE {0} AO DIA";
        private const string cntMsg_Multa = "APOS {0} MULTA DE {1}";
        private const string cntMsg_Multa_Dispensada = "DISPENSAR MULTA";
        #endregion

        /// <summary>
        /// Only a convenio with exactly 7 digits, counted after non-digits are stripped, is
        /// accepted.
        /// </summary>
        private const int cntTamanho_Convenio = 7;
        private const int cntTamanho_Sequencial = 10;   //sequencial do nosso número: 10 dígitos

        public BB(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        #region Preencher_Boleto
        /// <summary>
        /// Exceptions raised inside the try are returned, not thrown. sBacc_Pkey is used only on
        /// first issue and may be empty to let the default account be looked up.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient myTransacao = null;
            // Set right after Transacao_Begin and cleared right after the commit, so the finally
            // block rolls back only a transaction that was started and not committed.
            var iniciou_transacao = false;
            try
            {
                myTransacao = new ConexaoSqlClient(myString_Conexao);

                var objSQL = default(CALTARIX.SQLEdit);
                var convenio = string.Empty;
                var carteira = string.Empty;
                var nosso_numero = string.Empty;
                var juros = 0M;
                var msg_juros = string.Empty;
                var multa = 0M;
                var msg_multa = string.Empty;
                var msg_corpo = string.Empty;

                var SP_Dados = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_BB_Pegar_Dados");
                SP_Dados.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);
                myTransacao.Carregar_Stored_Procedure(SP_Dados);
                // This check and the next return before any transaction begins, so in that case
                // finally only closes the connection.
                if (SP_Dados.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                var dr = SP_Dados.Retorno_DataSet.Tables[0].Rows[0];

                // Requires a payment type on the title that is flagged for bank collection; an
                // empty tore_acpa_fkey short-circuits before acpa_cobr_bancaria is read.
                if (dr["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(dr["acpa_cobr_bancaria"]))
                    return new System.Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                myTransacao.Transacao_Begin();
                iniciou_transacao = true;

                // An empty tore_boleto_bacc_fkey means no slip was issued yet, so a new nosso
                // número is reserved; otherwise the stored slip is reissued with its original
                // values.
                if (dr["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = myTransacao.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '" + cntBB_ImpressaoBoletoLocal + "' AND bacp_valu = 'S'", null).ToString().Trim();

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new System.Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    convenio = clsParametro.Pegar(myTransacao, cntBB_NumConvenio, sBacc_Pkey).Valor.Trim();
                    carteira = clsParametro.Pegar(myTransacao, cntBB_DisplayCarteira, sBacc_Pkey).Valor.Trim();

                    // Example: a convenio stored as '123.456-7' has digits '1234567', length 7,
                    // and passes; '123456' fails here before any sequential is reserved.
                    if (convenio.CALTARIX_Pegar_Numeros().Length != cntTamanho_Convenio)
                        return new System.Exception(string.Format("O parâmetro {0} da conta bancária deve ter {1} dígitos: apenas o convênio de {2} posições está implementado (tore_id = {3})", cntBB_NumConvenio, cntTamanho_Convenio, cntTamanho_Convenio, tore_id));

                    // The callback keeps the digits of the string it gets and adds one, so
                    // '0000000041' becomes '42'. A value with no digits makes Convert.ToInt64
                    // throw a FormatException. Anything above 9999999999 has 11 digits and throws
                    // the range-exhausted exception.
                    var temp = Sequencial_Nosso_Numero.Reservar(myTransacao, sBacc_Pkey, cntBB_SequencialNossoNum, false, tore_id,  sLido =>
                    {
                        long iNovo = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1L;
                        if (iNovo.ToString().Length > cntTamanho_Sequencial)
                            throw new System.Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do sequencial do BB (tore_id = {3})", cntBB_SequencialNossoNum, iNovo, cntTamanho_Sequencial, tore_id));
                        return iNovo.ToString();
                    });

                    // The nosso número is the 7 convenio digits followed by the sequential passed
                    // through CALTARIX_Preencher_Zeros with size 10.
                    nosso_numero = convenio.CALTARIX_Pegar_Numeros() + temp.CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);

                    juros = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(dr["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(myTransacao, cntBB_JurosMora, sBacc_Pkey));
                    if (juros > 0)
                        msg_juros = string.Format(cntMsg_Mora, juros.ToString("C"));

                    multa = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(dr["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(myTransacao, cntBB_PercentualMulta, sBacc_Pkey));
                    // A positive fine gives a message with due date and amount, and a zero fine
                    // writes the dispensing text, so tore_msg_multa is never empty after a first
                    // issue; a zero interest leaves tore_msg_mora empty.
                    if (multa > 0)
                        msg_multa = string.Format(cntMsg_Multa, Convert.ToDateTime(dr["tore_due__date"]).ToString("dd/MM/yyyy"), multa.ToString("C"));
                    else
                        msg_multa = cntMsg_Multa_Dispensada;

                    msg_corpo = clsParametro.Pegar(myTransacao, cntBB_OBS, sBacc_Pkey).Valor;

                    // One UPDATE records account, bank, carteira, nosso número and messages,
                    // stamps the first-copy time with the server's GETDATE() and clears the
                    // second-copy time.
                    objSQL = new SQLEdit();
                    objSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.eEDIT);
                    objSQL.Fd("tore_boleto_bacc_fkey", sBacc_Pkey, SQLEdit.eSQLEdit_DataType.eString);
                    // The bank key from Bank_Account goes to both tore_boleto_bank_fkey and
                    // tore_bank_fkey; single quotes in the account key are doubled before it
                    // enters the query text.
                    var bank_pkey = myTransacao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim();
                    objSQL.Fd("tore_boleto_bank_fkey", bank_pkey, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_bank_fkey", bank_pkey, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_boleto_carteira", carteira, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_boleto_nosso_numero", nosso_numero, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_boleto_msg_corpo", msg_corpo, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_msg_mora", msg_juros, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_msg_multa", msg_multa, SQLEdit.eSQLEdit_DataType.eString);
                    objSQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.eExpression);
                    objSQL.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.eExpression);
                    objSQL.CreateSQL();

                    myTransacao.Executar_Sql(objSQL.SQL);

                }
                else
                {
                    // Reissue path: account, carteira, nosso número and messages come from the row
                    // as first stored, but the convenio is read again from the account's current
                    // parameters.
                    sBacc_Pkey = dr["tore_boleto_bacc_fkey"].ToString().Trim();
                    carteira = dr["tore_boleto_carteira"].ToString().Trim();
                    nosso_numero = dr["tore_boleto_nosso_numero"].ToString().Trim();
                    msg_corpo = dr["tore_boleto_msg_corpo"].ToString();
                    msg_juros = dr["tore_msg_mora"].ToString();
                    msg_multa = dr["tore_msg_multa"].ToString();

                    convenio = clsParametro.Pegar(myTransacao, cntBB_NumConvenio, sBacc_Pkey).Valor.Trim();

                    objSQL = new SQLEdit();
                    objSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.eEDIT);
                    objSQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.eExpression);
                    objSQL.CreateSQL();

                    myTransacao.Executar_Sql(objSQL.SQL);
                }

                // Both branches meet here; the line and bar code are recomputed on every call. A
                // failed result returns before the commit, so the updates above are rolled back in
                // finally.
                var mReturn = clsBoleto.Gerar_Dados_Boleto(convenio, carteira, nosso_numero, Convert.ToDateTime(dr["tore_due__date"]), Convert.ToDecimal(dr["tore_valu_liqu"]));
                if (!mReturn.Sucesso)
                    return new System.Exception(string.Format("{0} - (tore_id = {1})", mReturn.Erro, tore_id));

                objSQL = new SQLEdit();
                objSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.eEDIT);
                objSQL.Fd("tore_boleto_ipte", mReturn.IPTE_Formatado, SQLEdit.eSQLEdit_DataType.eString);
                objSQL.Fd("tore_boleto_barras", mReturn.Codigo_Barras, SQLEdit.eSQLEdit_DataType.eString);
                // tore_boleto_barras_codificado gets this fixed text, and the nosso número
                // check-digit column is emptied.
                objSQL.Fd("tore_boleto_barras_codificado", ">>>PNG<<<", SQLEdit.eSQLEdit_DataType.eString);
                objSQL.Fd("tore_boleto_nosso_numero_dac", string.Empty, SQLEdit.eSQLEdit_DataType.eString);
                objSQL.CreateSQL();

                myTransacao.Executar_Sql(objSQL.SQL);

                // The flag is cleared only after the commit, so a failure in the commit itself
                // still leads to rollback.
                myTransacao.Transacao_Commit(false);
                iniciou_transacao = false;

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Rolls back while Contador_Transacoes is above zero, then closes; a connection
                // not in the Open state is left untouched.
                if (myTransacao != null && myTransacao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (iniciou_transacao)
                        while (myTransacao.Contador_Transacoes > 0) myTransacao.Transacao_Rollback();

                    myTransacao.Fechar();
                }
            }
        }
        #endregion
    }
}
