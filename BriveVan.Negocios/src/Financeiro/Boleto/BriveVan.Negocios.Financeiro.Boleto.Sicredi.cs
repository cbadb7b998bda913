/*
 * Fills the boleto fields of one receivable title in Account_ToReceive for a SICREDI account, then
 * regenerates its payment line and barcode. Preencher_Boleto first loads the title through a
 * stored procedure. Inside one transaction it then takes one of two paths. On first issue it
 * chooses the account, reserves a 5-digit sequential, reads the three printed messages from
 * parameters and saves them. On reissue it extracts the sequential from the saved nosso número and
 * stamps a second-copy time. Both paths then pass the agency, UA/posto, beneficiary code, bite and
 * sequential to Gerar_Dados_Boleto and save the result, and the finally block rolls back
 * uncommitted work.
 */
#region using
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario;
using static CALTARIX.Bancario.CNAB.Std.SICREDI.clsBoleto;

using BriveVan.Global;
using CALTARIX.IO;
using Microsoft.Data.SqlClient;
using CALTARIX.Extensions;

using BriveVan.Objetos.CNAB;
using System.Data;
#endregion

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Sicredi : ClasseBaseNegocios
    {
        #region Membros
        /// <summary>
        /// Keys of per-account CNAB parameters. The local-print key is matched against
        /// bacp_cnpa_fkey with value 'S'. The others are read through clsParametro.Pegar with the
        /// chosen account key.
        /// </summary>
        public const string cntSICREDI_ImpressaoBoletoLocal = "sicredi_240_PrintBoletoLocal";
        public const string cntSICREDI_BiteGeracao = "sicredi_240_Bite_Geracao";
        public const string cntSICREDI_CodigoBeneficiario = "sicredi_240_CodigoBeneficiario";
        public const string cntSICREDI_CodigoProtesto = "sicredi_240_CodigoProtesto";
        public const string cntSICREDI_DiasProtesto = "sicredi_240_DiasProtesto";
        public const string cntSICREDI_JurosMoraCodigo = "sicredi_240_JurosMoraCodigo";
        public const string cntSICREDI_JurosMoraPerc = "sicredi_240_JurosMoraPerc";
        public const string cntSICREDI_LayoutArquivo = "sicredi_240_LayoutArquivo";
        public const string cntSICREDI_MultaCodigo = "sicredi_240_MultaCodigo";
        public const string cntSICREDI_MultaPercentual = "sicredi_240_MultaPercentual";
        public const string cntSICREDI_ObsInfo5Corpo = "sicredi_240_ObsInfo5Corpo";
        public const string cntSICREDI_ObsInformacao6Mora = "sicredi_240_ObsInformacao6Mora";
        public const string cntSICREDI_ObsInfo7Multa = "sicredi_240_ObsInfo7Multa";
        public const string cntSICREDI_SequencialNossoNum = "sicredi_240_SequencialNossoNum";
        public const string cntSICREDI_UA_Posto = "sicredi_240_UA_Posto";

        /// <summary>
        /// Carteira saved on the title at first issue.
        /// </summary>
        private const string cntCarteira = "1";
        private const int cntTamanho_Agencia = 4;
        /// <summary>
        /// Width of the SICREDI sequential. Reserved values are zero-padded to 5 digits, and the
        /// reissue path expects exactly 5 of them inside the saved nosso número.
        /// </summary>
        private const int cntTamanho_Sequencial = 5;
        #endregion

        #region Construtores
        /// <summary>
        /// Preencher_Boleto opens its own connection from the connection string kept by the base
        /// class.
        /// </summary>
        public Sicredi(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }
        #endregion

        /// <summary>
        /// Returns null on success, or an Exception explaining the failure. Exceptions raised in
        /// the body are caught and returned. sBacc_Pkey chooses the account at first issue and may
        /// be empty; on reissue the account saved on the title is used instead.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient oConexao = null;
            // True from the start of the transaction until the commit; the finally block uses it
            // to decide on rollback.
            bool bTransacao = false;

            try
            {
                oConexao = new ConexaoSqlClient(this.myString_Conexao);

                SQLEdit oEditor;
                string sUA_Posto;
                string sCodigoBeneficiario;
                string sBite;
                string sNossoNumero = string.Empty;
                string sMsgMora = string.Empty;
                string sMsgMulta = string.Empty;
                string sMsgCorpo = string.Empty;

                //--------------------------------------------------------------------------
                // Pegar o título e os parâmetros de geração de nosso número caso ainda não
                // exista
                //--------------------------------------------------------------------------
                Stored_Procedure oPegarDados = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sicredi_Pegar_Dados");
                oPegarDados.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);

                oConexao.Carregar_Stored_Procedure(oPegarDados);

                // The not-found and not-bank-collection checks come before the transaction begins,
                // so these returns write nothing.
                if (oPegarDados.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                DataRow oDataRow = oPegarDados.Retorno_DataSet.Tables[0].Rows[0];
                if (oDataRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace()
                    || !Convert.ToBoolean(oDataRow["acpa_cobr_bancaria"]))
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                //--------------------------------------------------------------------------
                // Preencher os demais campos com base no layout da CNAB
                //--------------------------------------------------------------------------

                oConexao.Transacao_Begin();
                // From here on, an early return leaves this flag set, and the finally block rolls
                // back everything written so far.
                bTransacao = true;

                // An empty saved account means first issue. Otherwise the saved data is reused.
                if (oDataRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    // When the caller gives no account, the account whose local-print parameter is
                    // 'S' is looked up. An empty result leads to the error below.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        sBacc_Pkey = oConexao.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '" + Sicredi.cntSICREDI_ImpressaoBoletoLocal
                                                                   + "' AND bacp_valu = 'S'").ToString().Trim();
                    }

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));
                    }
                    else
                    {
                        //gravar o sequencial numérico na Account_ToReceive mais o bacc_pkey
                        sNossoNumero = Sequencial_Nosso_Numero.Reservar(oConexao, sBacc_Pkey, Sicredi.cntSICREDI_SequencialNossoNum, false, tore_id,
                                                               sLido =>
                                                               {
                                                                   // The callback turns the stored sequential text into
                                                                   // the next one by parsing all of its digits and
                                                                   // adding 1. Example: "00041" gives 42, which is
                                                                   // returned as "00042".
                                                                   long lNumeroAtual = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                                                                   // A value over 5 digits throws instead of being
                                                                   // truncated. Example: "99999" becomes 100000, which
                                                                   // has 6 digits.
                                                                   if (lNumeroAtual.ToString().Length > Sicredi.cntTamanho_Sequencial)
                                                                       throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do sequencial do SICREDI (tore_id = {3})",
                                                                                                          Sicredi.cntSICREDI_SequencialNossoNum, lNumeroAtual, Sicredi.cntTamanho_Sequencial, tore_id));

                                                                   return lNumeroAtual.ToString().CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);
                                                               });

                        // The body, mora and multa texts come straight from the account's
                        // parameters. They get no default and no trimming and are saved on the
                        // title as read.
                        sMsgCorpo = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_ObsInfo5Corpo, sBacc_Pkey).Valor;
                        sMsgMora = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_ObsInformacao6Mora, sBacc_Pkey).Valor;
                        sMsgMulta = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_ObsInfo7Multa, sBacc_Pkey).Valor;

                        oEditor = new SQLEdit();
                        // The first-issue update saves the account, its bank in both bank columns,
                        // the carteira and the messages. It stamps the first-copy time and clears
                        // the second-copy time. The nosso número is written later, with the
                        // generated data.
                        oEditor.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                        oEditor.Fd("tore_boleto_bacc_fkey", sBacc_Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        string sBank = oConexao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                        oEditor.Fd("tore_boleto_bank_fkey", sBank, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_bank_fkey", sBank, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_boleto_carteira", Sicredi.cntCarteira, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_boleto_msg_corpo", sMsgCorpo, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_msg_mora", sMsgMora, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_msg_multa", sMsgMulta, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                        oEditor.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                        oEditor.CreateSQL();
                        oConexao.Executar_Sql(oEditor.SQL);
                    }
                }
                else //usar dados gravados na Account_ToReceive
                {
                    // On reissue the saved account and messages are reused unchanged.
                    sBacc_Pkey = oDataRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    sMsgCorpo = oDataRow["tore_boleto_msg_corpo"].ToString();
                    sMsgMora = oDataRow["tore_msg_mora"].ToString();
                    sMsgMulta = oDataRow["tore_msg_multa"].ToString();

                    // Any non-digit characters in the saved nosso número are dropped before its
                    // length is checked.
                    string sNossoNumeroCompleto = oDataRow["tore_boleto_nosso_numero"].ToString().Trim().CALTARIX_Pegar_Numeros();
                    // Exactly 9 digits are required: 2 for the year, 1 for the bite, 5 for the
                    // sequential and 1 check digit.
                    if (sNossoNumeroCompleto.Length != /* ano */2 + /* bite */1 + /* sequencial */5 + /* DV */1)
                        return new Exception(string.Format("O nosso número gravado no título ('{0}') não tem o formato do SICREDI: ano (2) + bite (1) + sequencial ({1}) + DV (1) (tore_id = {2})",
                            sNossoNumeroCompleto, cntTamanho_Sequencial, tore_id));

                    // The sequential sits right after the year and the bite, e.g. "241000427"
                    // gives "00042". It then goes into Gerar_Dados_Boleto just as a freshly
                    // reserved one would.
                    sNossoNumero = sNossoNumeroCompleto.Substring(3, 5);

                    //Marcar como reemissão de 2a via
                    oEditor = new SQLEdit();
                    oEditor.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                    oEditor.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                    oEditor.CreateSQL();
                    oConexao.Executar_Sql(oEditor.SQL);
                }

                //-----------------------------------------------------------------------
                // Gerar a linha digitável e o código de barras no padrão FEBRABAN
                //-----------------------------------------------------------------------
                string sAgenciaCobradora = oConexao.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim().CALTARIX_Pegar_Numeros();

                // UA/posto, beneficiary code and bite are read per account on every call, first
                // issue or reissue, and are passed untrimmed.
                sUA_Posto = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_UA_Posto, sBacc_Pkey).Valor;
                sCodigoBeneficiario = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_CodigoBeneficiario, sBacc_Pkey).Valor;
                sBite = clsParametro.Pegar(oConexao, Sicredi.cntSICREDI_BiteGeracao, sBacc_Pkey).Valor;

                // The agency is the digits of bacc_site cut to the first 4, e.g. "0710-3" becomes
                // "07103" and then "0710". The call also gets the current due date, tore_prin_date
                // and the net value.
                clsBoleto_Preenchido oBol = Gerar_Dados_Boleto(sAgenciaCobradora.CALTARIX_Pegar_Esquerda(4), sUA_Posto, sCodigoBeneficiario, sBite, sNossoNumero, Convert.ToDateTime(oDataRow["tore_due__date"]), Convert.ToDateTime(oDataRow["tore_prin_date"]), Convert.ToDecimal(oDataRow["tore_valu_liqu"]));
                // On a generation failure the bank module's error text is returned with the title
                // id. The open transaction is rolled back, so a failed first issue saves nothing.
                if (!oBol.Sucesso)
                    return new Exception(string.Format("{0} - (tore_id = {1})", oBol.Erro, tore_id));

                oEditor = new SQLEdit();
                // Every successful call saves the generated formatted payment line, barcode,
                // calculated nosso número and its check digit.
                oEditor.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                oEditor.Fd("tore_boleto_ipte", oBol.IPTE_Formatado, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_barras", oBol.Codigo_Barras, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_barras_codificado", ">>>PNG<<<", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_nosso_numero", oBol.Nosso_Numero_Calculado, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_nosso_numero_dac", oBol.DAC_Nosso_Numero, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                oEditor.CreateSQL();
                oConexao.Executar_Sql(oEditor.SQL);

                oConexao.Transacao_Commit();
                // Cleared right after the commit, so the finally block leaves committed work
                // alone.
                bTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                // Any exception that reaches here is returned, and the finally block still runs
                // and undoes the open transaction.
                return ex;
            }
            finally
            {
                // Cleanup runs only on an open connection. It rolls back every nested transaction
                // level counted by Contador_Transacoes, then closes the connection.
                if ((oConexao != null) && (oConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bTransacao)
                    {
                        while (oConexao.Contador_Transacoes > 0)
                            oConexao.Transacao_Rollback();
                    }

                    oConexao.Fechar();
                }
            }
        }

    }
}
