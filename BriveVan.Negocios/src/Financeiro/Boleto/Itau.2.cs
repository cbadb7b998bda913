/*
 * Fills the bank-slip (boleto) fields of one receivable in Account_ToReceive for an Itaú account,
 * then derives its typeable line and barcode. Preencher_Boleto reads the receivable through a
 * stored procedure. On the first call it picks the bank account, reserves a nosso número through
 * Sequencial_Nosso_Numero.Reservar, builds the interest and fine messages and writes them all. On
 * later calls it reuses the stored values and only stamps the second-copy time. Both paths then
 * pass agency, account, carteira, nosso número, due date and net value to
 * clsBoleto.Gerar_Dados_Boleto and write its results back. Errors come back as the returned
 * Exception; null means success.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.ITAU;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB;
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Itau : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters, matched against bacp_cnpa_fkey and read through
        /// clsParametro.Pegar together with the bank account key. This class reads the carteira,
        /// interest, fine, 40-position message, local-printing and sequence keys.
        /// </summary>
        public const string cntITAU_NumeroCarteira = "itau_400_NumeroCarteira";
        public const string cntITAU_CodigoCarteira = "itau_400_CodigoCarteira";
        public const string cntITAU_Aceite = "itau_400_Aceite";
        public const string cntITAU_PrimInstrucaoCobranca = "itau_400_PrimInstrucaoCobranca";
        public const string cntITAU_SegInstrucaoCobranca = "itau_400_SegInstrucaoCobranca";
        public const string cntITAU_JurosDiaAtraso = "itau_400_JurosPorDiaAtraso";
        public const string cntITAU_PercentualMulta = "itau_400_Perc_Multa";
        public const string cntITAU_PrazoDeProtesto = "itau_400_PrazoProtesto";
        public const string cntITAU_Msg_Boleto_30_Pos = "itau_400_Msg_Boleto_30_Pos";
        public const string cntITAU_Msg_Boleto_40_Pos = "itau_400_Msg_Boleto_40_Pos";
        public const string cntITAU_ImpressaoBoletoLocal = "itau_400_PrintBoletoLocal";
        public const string cntITAU_SequencialNossoNum = "itau_400_SequencialNossoNum";
        public const string cntITAU_EnvioPorEmail = "itau_400_EnvioPorEmail";

        /// <summary>
        /// Templates whose {0} receives the interest or fine amount formatted with ToString("C"),
        /// so the currency symbol and separators follow the current culture.
        /// </summary>
        private const string cntMsg_Juros = "APOS O VENCIMENTO COBRAR JUROS DE {0} AO DIA";
        private const string cntMsg_Multa = "APOS O VENCIMENTO COBRAR MULTA DE {0}";

        public Itau(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Gera os campos necessários do boleto do Itaú na tabela Account_ToReceive
        /// </summary>
        /// <param name="tore_id">ID do título a receber</param>
        /// <param name="sBacc_Pkey">Conta bancária a ser utilizada (opcional)</param>
        /// <returns>Exception caso tenha ocorrido algum erro</returns>
        public Exception Preencher_Boleto (int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient objCon = null;
            SQLEdit objSQLEdit;
            string sCarteira, sNossoNumero, sMsgCorpo, sMsgJuros, sMsgMulta;
            decimal dJuros, dMulta;

            try
            {
                // The connection opened here is closed in finally, and only when its state is
                // Open.
                objCon = new ConexaoSqlClient(myString_Conexao);

                // These defaults matter only on the first-issue path; the reprint path overwrites
                // each string from the stored row.
                sCarteira = string.Empty;
                sNossoNumero = string.Empty;
                dJuros = default(decimal);
                sMsgJuros = string.Empty;
                dMulta = default(decimal);
                sMsgMulta = string.Empty;
                sMsgCorpo = string.Empty;

                //Buscar dados do título a receber
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Itau_Pegar_Dados");
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);

                objCon.Carregar_Stored_Procedure(objSP);

                //Verifica se o título foi encontrado
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception($"Título não encontrado (tore_id = {tore_id})");

                // Only the first row is used. The checks below need the receivable's payment type
                // to exist and be flagged acpa_cobr_bancaria; otherwise an Exception is returned
                // before anything is written.
                DataRow objRowToReceive = objSP.Retorno_DataSet.Tables[0].Rows[0];

                //Verifica se o tipo de pagamento do título está configurado como Cobrança Bancária
                if (objRowToReceive["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(objRowToReceive["acpa_cobr_bancaria"]))
                    return new Exception($"O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {tore_id})");

                //Se vazio, significa que o título a receber ainda não tem os campos do boleto preenchido
                if (objRowToReceive["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //Se informado um conta no parâmetro da função, utilizar essa
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objCon.Pegar_Campo($"SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '{cntITAU_ImpressaoBoletoLocal}' AND bacp_valu = 'S'").ToString().Trim();

                    // Reached when neither the caller nor the parameter table supplies an account.
                    // Nothing has been written yet, so the call can simply be repeated once an
                    // account is configured.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception($"Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {tore_id})");

                    //Atualiza os campos do boleto na tabela
                    sCarteira = clsParametro.Pegar(objCon, cntITAU_NumeroCarteira, sBacc_Pkey).Valor;
                    // Reservar reads the account's sequence and applies the lambda. It writes the
                    // result back only if the stored value is still the one it read, retrying up
                    // to 30 times. The lambda keeps the digits, adds one and fills to 8: a stored
                    // 00001234 yields 1235, filled to 8 positions. Because bVazio_Permitido is
                    // true, a missing or digit-free parameter returns empty instead of throwing.
                    sNossoNumero = Sequencial_Nosso_Numero.Reservar(objCon, sBacc_Pkey, cntITAU_SequencialNossoNum, true, tore_id, sLido => (Convert.ToInt32(sLido.CALTARIX_Pegar_Numeros()) + 1).ToString().CALTARIX_Preencher_Zeros(8));

                    if (sNossoNumero.IsNullOrWhiteSpace())
                    {
                        string sYear = objRowToReceive["Tore_Year"].ToString();
                        // Fallback when the account has no usable sequence: the last two
                        // characters of Tore_Year followed by the digits of Tore_Code filled to 6,
                        // so code 57 gives the year pair plus 57 filled to six positions.
                        sNossoNumero = (sYear.CALTARIX_Pegar_Direita(2) + objRowToReceive["Tore_Code"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(6));
                    }

                    // The account's per-day interest percentage is applied to the net value
                    // tore_valu_liqu. A zero result leaves sMsgJuros empty, so no interest line is
                    // stored.
                    dJuros = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(objRowToReceive["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(objCon, cntITAU_JurosDiaAtraso, sBacc_Pkey));

                    if (dJuros > decimal.Zero)
                        sMsgJuros = string.Format(cntMsg_Juros, dJuros.ToString("C"));

                    // Same rule for the fine: the account's fine percentage on the same net value,
                    // with the message only when the amount is above zero.
                    dMulta = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(objRowToReceive["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(objCon, cntITAU_PercentualMulta, sBacc_Pkey));

                    if (dMulta > decimal.Zero)
                        sMsgMulta = string.Format(cntMsg_Multa, dMulta.ToString("C"));

                    // The body message comes from the 40-position parameter.
                    sMsgCorpo = clsParametro.Pegar(objCon, cntITAU_Msg_Boleto_40_Pos, sBacc_Pkey).Valor;

                    objSQLEdit = new SQLEdit();

                    // The filter is built from the int tore_id; every update in this method
                    // targets that one row.
                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);
                    // Storing the account together with the nosso número sends later calls to the
                    // else branch, so a receivable keeps one nosso número across reprints.
                    objSQLEdit.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    // The bank key of the chosen account; quotes are doubled because the key is
                    // placed inside the SQL text.
                    string sBank = objCon.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    objSQLEdit.Fd("tore_boleto_bank_fkey", sBank);

                    objSQLEdit.Fd("tore_boleto_carteira", sCarteira);
                    objSQLEdit.Fd("tore_boleto_nosso_numero", sNossoNumero);
                    objSQLEdit.Fd("tore_boleto_msg_corpo", sMsgCorpo);
                    objSQLEdit.Fd("tore_msg_mora", sMsgJuros);
                    objSQLEdit.Fd("tore_msg_multa", sMsgMulta);

                    // GETDATE() and NULL are passed with sqlEdit_NoChanges, unlike the plain
                    // string fields: the first issue records its time and clears any second-copy
                    // time.
                    objSQLEdit.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    objSQLEdit.CreateSQL();
                    objCon.Executar_Sql(objSQLEdit.SQL);
                }
                else //Já tem dados na geração de boleto, logo, iremos prosseguir com esses mesmos dados
                {
                    // Reprint path: everything comes from the row written by the first issue, so
                    // the nosso número and messages stay unchanged.
                    sBacc_Pkey = objRowToReceive["tore_boleto_bacc_fkey"].ToString().Trim();
                    sCarteira = objRowToReceive["tore_boleto_carteira"].ToString().Trim();
                    sNossoNumero = objRowToReceive["tore_boleto_nosso_numero"].ToString().Trim();
                    sMsgCorpo = objRowToReceive["tore_boleto_msg_corpo"].ToString();
                    sMsgJuros = objRowToReceive["tore_msg_mora"].ToString();
                    sMsgMulta = objRowToReceive["tore_msg_multa"].ToString();

                    objSQLEdit = new SQLEdit();

                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    objSQLEdit.CreateSQL();
                    objCon.Executar_Sql(objSQLEdit.SQL);
                }

                //Gera os dados que são interpretados pelo boleto e salva no banco
                string sBanco_Conta_Corrente = objCon.Pegar_Campo("SELECT bacc_code FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                // Agency (bacc_site) and account code (bacc_code) are read for whichever account
                // the branch settled on, on both paths.
                string sBanco_Agencia = objCon.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();

                var objRetorno = clsBoleto.Gerar_Dados_Boleto(sBanco_Agencia, sBanco_Conta_Corrente, sCarteira
                                                         , sNossoNumero, Convert.ToDateTime(objRowToReceive["tore_due__date"])
                                                         , Convert.ToDecimal(objRowToReceive["tore_valu_liqu"]));

                // A generation failure is returned with its message and tore_id. The branch update
                // above has already been executed by then.
                if (!objRetorno.Sucesso)
                    return new Exception($"{objRetorno.Erro} - (tore_id = {tore_id})");

                // Second update, run only after a successful generation, with the typeable line,
                // barcode and nosso número DAC from objRetorno.
                var objSQL_UpdatePrincipal = new SQLEdit();
                objSQL_UpdatePrincipal.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                //Atualiza os campos de IPTE e Barras na tabela
                objSQL_UpdatePrincipal.Fd("tore_boleto_ipte", objRetorno.IPTE_Formatado);
                objSQL_UpdatePrincipal.Fd("tore_boleto_barras", objRetorno.Codigo_Barras);
                // The encoded-barcode column receives a fixed literal, not a value from
                // objRetorno.
                objSQL_UpdatePrincipal.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                objSQL_UpdatePrincipal.Fd("tore_boleto_nosso_numero_dac", objRetorno.DAC_Nosso_Numero);

                objSQL_UpdatePrincipal.CreateSQL();
                objCon.Executar_Sql(objSQL_UpdatePrincipal.SQL);

				return null;
			}
			catch (Exception ex)
            {
                // Any exception is returned rather than thrown. That includes Reservar giving up
                // after 30 attempts or a conversion failure on a row column.
                return ex;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
    }
}
