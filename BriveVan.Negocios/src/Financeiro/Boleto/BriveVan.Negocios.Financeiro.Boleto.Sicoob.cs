/*
 * Fills the boleto fields of one receivable title in Account_ToReceive for a SICOOB account, then
 * regenerates its payment line and barcode. Preencher_Boleto first loads the title through a
 * stored procedure. Inside one transaction it then takes one of two paths. On first issue it
 * chooses the account, reserves the next sequential, builds the three printed messages and saves
 * them. On reissue it reuses the saved data and stamps a second-copy time. Both paths then pass
 * the site code, beneficiary code and sequential to Gerar_Dados_Boleto and save its output, and
 * the finally block undoes anything left uncommitted.
 */
#region using
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario;
using static CALTARIX.Bancario.CNAB.Std.SICOOB.clsBoleto;

using BriveVan.Global;
using CALTARIX.IO;
using Microsoft.Data.SqlClient;
using CALTARIX.Extensions;

using BriveVan.Objetos.CNAB;
using System.Data;
using CALTARIX.Bancario.CNAB.Std.SICOOB;
using BriveVan.Objetos.CNAB.Especificos;
#endregion

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Sicoob : ClasseBaseNegocios
    {
        #region Membros

        /// <summary>
        /// Keys of per-account parameters. The local-print key is matched against bacp_cnpa_fkey to
        /// find the account flagged 'S'. The others are read through clsParametro.Pegar or
        /// Util_Boleto.Pegar_Percentual together with the chosen account key.
        /// </summary>
        public const string cntSICOOB_ImpressaoBoletoLocal = "sicoob_240_PrintBoletoLocal";
        public const string cntSICOOB_CodigoBeneficiario = "sicoob_240_CodigoBeneficiario";
        public const string cntSICOOB_SequencialNossoNum = "sicoob_240_SequencialNossoNum";
        public const string cntSICOOB_PercentualJurosMes = "sicoob_240_PercentualJurosMes";
        public const string cntSICOOB_PercentualMulta = "sicoob_240_PercentualMulta";
        public const string cntSICOOB_Msg_Boleto_40_Pos = "sicoob_240_Msg_Boleto_40_Pos";

        /// <summary>
        /// Fixed values passed to Gerar_Dados_Boleto. The carteira is also saved on the title at
        /// first issue.
        /// </summary>
        private const string cntCarteira = "1";
        private const string cntCodigo_Modalidade = "01";
        private const string cntNumero_Parcela = "001";
        private const int cntTamanho_Agencia = 4;
        /// <summary>
        /// Width of the sequential part of the nosso número. Reserved values are zero-padded to 7
        /// digits, and a value that needs more digits is refused.
        /// </summary>
        private const int cntTamanho_Sequencial = 7;

        /// <summary>
        /// The {0} is filled with the truncated juros or multa amount, formatted with the "C"
        /// currency format of the current culture.
        /// </summary>
        private const string cntMsg_Juros = "APOS O VENCIMENTO COBRAR JUROS DE {0} AO MES";
        private const string cntMsg_Multa = "APOS O VENCIMENTO COBRAR MULTA DE {0}";
        /// <summary>
        /// Defaults used at first issue when the matching parameter is zero or blank. A
        /// SICOOB-specific message provider, when configured, replaces all three.
        /// </summary>
        private const string cntMsg_Padrao_Corpo = "Não aceitamos depósito bancário";
        private const string cntMsg_Padrao_Mora = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
        private const string cntMsg_Padrao_Multa = "Sujeito a protesto";

        #endregion 

        #region Construtores

        /// <summary>
        /// Preencher_Boleto opens its own connection from the connection string held by the base
        /// class.
        /// </summary>
        public Sicoob(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }
        #endregion

        /// <summary>
        /// Returns null on success, or an Exception describing why the title could not be filled.
        /// Exceptions raised inside the body are caught and returned rather than thrown. sBacc_Pkey
        /// picks the account on first issue and may be empty; on reissue it is replaced by the
        /// account already saved on the title.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient oConexao = null;
            // Set once the transaction starts and cleared only after the commit, so the finally
            // block knows whether to roll back.
            bool bTransacao = false;

            try
            {
                oConexao = new ConexaoSqlClient(this.myString_Conexao);

                SQLEdit oEditor;
                string sNossoNumero = string.Empty;
                string sMsgMora = string.Empty;
                string sMsgMulta = string.Empty;
                string sMsgCorpo = string.Empty;

                //--------------------------------------------------------------------------
                // Pegar o título e os parâmetros de geração de nosso número caso ainda não
                // exista
                //--------------------------------------------------------------------------
                Stored_Procedure oPegarDados = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sicoob_Pegar_Dados");
                oPegarDados.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);

                oConexao.Carregar_Stored_Procedure(oPegarDados);

                // A missing title, or one whose payment type is not bank collection, is rejected
                // before any transaction is opened, so nothing is written.
                if (oPegarDados.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));
                
                DataRow oDataRow = oPegarDados.Retorno_DataSet.Tables[0].Rows[0];
                if (oDataRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace()
                    || !Convert.ToBoolean(oDataRow["acpa_cobr_bancaria"]))
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                //--------------------------------------------------------------------------
                // Preencher os demais campos com base no layout do SICOOB
                //--------------------------------------------------------------------------
                
                oConexao.Transacao_Begin();
                // Every return between here and the commit leaves this flag true. The finally
                // block then rolls back whatever these steps wrote, including the first-issue
                // update.
                bTransacao = true;

                // An empty tore_boleto_bacc_fkey means no boleto was issued yet. Otherwise the
                // saved account, messages and nosso número are reused.
                if (oDataRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    // When the caller gives no account, the account whose local-print parameter is
                    // 'S' is used. The result is trimmed, so an empty lookup falls through to the
                    // error below.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        sBacc_Pkey = oConexao.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '" + Sicoob.cntSICOOB_ImpressaoBoletoLocal
                                                                   + "' AND bacp_valu = 'S'").ToString().Trim();
                    }

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));
                    }
                    else
                    {
                        //gravar o sequencial numérico na Account_ToReceive mais o bacc_pkey
                        sNossoNumero = Sequencial_Nosso_Numero.Reservar(oConexao, sBacc_Pkey, Sicoob.cntSICOOB_SequencialNossoNum, false, tore_id,
                                                               sLido =>
                                                               {
                                                                   // The reservation callback receives the stored
                                                                   // sequential text and returns the next one. It keeps
                                                                   // the leftmost 7 characters, strips them to digits,
                                                                   // treats an empty result as 0 and adds 1. Example:
                                                                   // "0000041" gives 42, which is returned as
                                                                   // "0000042".
                                                                   string sSequencial = sLido.CALTARIX_Pegar_Esquerda(Sicoob.cntTamanho_Sequencial).CALTARIX_Pegar_Numeros();
                                                                   long lNumeroAtual = (sSequencial.IsNullOrWhiteSpace() ? 0 : Convert.ToInt64(sSequencial)) + 1;

                                                                   // A value that no longer fits in 7 digits throws
                                                                   // instead of being cut or wrapped around. Example:
                                                                   // "9999999" becomes 10000000, which has 8 digits.
                                                                   if (lNumeroAtual.ToString().Length > Sicoob.cntTamanho_Sequencial)
                                                                       throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número do SICOOB (tore_id = {3})",
                                                                                                          Sicoob.cntSICOOB_SequencialNossoNum, lNumeroAtual, Sicoob.cntTamanho_Sequencial, tore_id));

                                                                   return lNumeroAtual.ToString().CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);
                                                               });

                        // The messages use the gross value tore_valu, while the barcode below uses
                        // the net value tore_valu_liqu.
                        decimal dTitulo = Convert.ToDecimal(oDataRow["tore_valu"]);
                        decimal dPercentualJuros = Util_Boleto.Pegar_Percentual(oConexao, Sicoob.cntSICOOB_PercentualJurosMes, sBacc_Pkey);
                        // A positive monthly rate gives a message with the computed amount, e.g. 2
                        // % of 150.00 gives 3.00 in currency format. Zero or less gives the fixed
                        // default mora text.
                        if (dPercentualJuros > 0)
                            sMsgMora = string.Format(Sicoob.cntMsg_Juros, Util_Boleto.Aplicar_Percentual_Truncado(dTitulo, dPercentualJuros).ToString("C"));
                        else
                            sMsgMora = Sicoob.cntMsg_Padrao_Mora;

                        decimal dPercentualMulta = Util_Boleto.Pegar_Percentual(oConexao, Sicoob.cntSICOOB_PercentualMulta, sBacc_Pkey);
                        if (dPercentualMulta > 0)
                            sMsgMulta = string.Format(Sicoob.cntMsg_Multa, Util_Boleto.Aplicar_Percentual_Truncado(dTitulo, dPercentualMulta).ToString("C"));
                        else
                            sMsgMulta = Sicoob.cntMsg_Padrao_Multa;

                        // The 40-position body message parameter is trimmed and falls back to the
                        // default when blank.
                        sMsgCorpo = clsParametro.Pegar(oConexao, Sicoob.cntSICOOB_Msg_Boleto_40_Pos, sBacc_Pkey).Valor.Trim();
                        if (sMsgCorpo.IsNullOrWhiteSpace())
                            sMsgCorpo = Sicoob.cntMsg_Padrao_Corpo;

                        //SICOOB
                        clsCNAB_Especificos.Especifico_Sicoob_240 oSicoob_240 = clsCNAB_Especificos.Sicoob_240(oConexao);
                        // When a SICOOB-specific provider with a Boleto_Mensagens delegate exists,
                        // its body, mora and multa texts replace all three values built above.
                        // They are computed from the gross value and the original due date.
                        if ((oSicoob_240 != null) && (oSicoob_240.Boleto_Mensagens != null))
                        {
                            clsCNAB_Especificos.Mensagens_Boleto oMsgsBoleto = oSicoob_240.Boleto_Mensagens(dTitulo, Convert.ToDateTime(oDataRow["tore_orig_due__date"]));
                            sMsgCorpo = oMsgsBoleto.Corpo;
                            sMsgMora = oMsgsBoleto.Mora;
                            sMsgMulta = oMsgsBoleto.Multa;
                        }

                        oEditor = new SQLEdit();
                        // The first-issue update saves the account, its bank in both bank columns,
                        // the carteira and the messages. It stamps the first-copy time with
                        // GETDATE() and clears the second-copy time. The nosso número itself is
                        // written later, with the generated data.
                        oEditor.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                        oEditor.Fd("tore_boleto_bacc_fkey", sBacc_Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        string sBank = oConexao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                        oEditor.Fd("tore_boleto_bank_fkey", sBank, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_bank_fkey", sBank, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        oEditor.Fd("tore_boleto_carteira", Sicoob.cntCarteira, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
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
                    // On reissue the saved account and messages are kept as they are; only the
                    // second-copy time changes here.
                    sBacc_Pkey = oDataRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    sMsgCorpo = oDataRow["tore_boleto_msg_corpo"].ToString();
                    sMsgMora = oDataRow["tore_msg_mora"].ToString();
                    sMsgMulta = oDataRow["tore_msg_multa"].ToString();

                    sNossoNumero = oDataRow["tore_boleto_nosso_numero"].ToString().Trim();
                    // The saved nosso número needs at least 2 characters, so that removing its
                    // last one still leaves something.
                    if (sNossoNumero.Length < 2)
                        return new Exception(string.Format("O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));

                    // The last character of the saved calculated number is dropped before it goes
                    // back into Gerar_Dados_Boleto. Example: "12345678" becomes "1234567".
                    sNossoNumero = sNossoNumero.CALTARIX_Pegar_Esquerda(sNossoNumero.Length - 1);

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
                string sCodigoBancoCobrador = oConexao.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                // Only the text before the first hyphen of bacc_site is kept, e.g. "3069-2"
                // becomes "3069". A value with no hyphen is used whole.
                if (sCodigoBancoCobrador.IndexOf('-') >= 0)
                    sCodigoBancoCobrador = sCodigoBancoCobrador.CALTARIX_Pegar_Esquerda(sCodigoBancoCobrador.IndexOf('-'));

                // The beneficiary code is read per account and trimmed, on both first issue and
                // reissue.
                string sCodigoBeneficiario = clsParametro.Pegar(oConexao, Sicoob.cntSICOOB_CodigoBeneficiario, sBacc_Pkey).Valor.Trim();

                // Uses the current due date tore_due__date and the net value, plus the fixed
                // modalidade and parcela constants.
                clsBoleto_Preenchido oBol = Gerar_Dados_Boleto(sCodigoBancoCobrador, sCodigoBeneficiario, Sicoob.cntCarteira, Sicoob.cntCodigo_Modalidade, sNossoNumero, Sicoob.cntNumero_Parcela,
                                            Convert.ToDateTime(oDataRow["tore_due__date"]), Convert.ToDecimal(oDataRow["tore_valu_liqu"]));
                // On a generation failure the bank module's error text is returned with the title
                // id. The open transaction is then rolled back, so a failed first issue leaves no
                // saved account or messages.
                if (!oBol.Sucesso)
                    return new Exception(string.Format("{0} - (tore_id = {1})", oBol.Erro, tore_id));

                oEditor = new SQLEdit();
                // Every successful call saves the generated formatted payment line, barcode,
                // calculated nosso número and its check digit, on first issue and reissue alike.
                oEditor.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                oEditor.Fd("tore_boleto_ipte", oBol.IPTE_Formatado, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_barras", oBol.Codigo_Barras, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_barras_codificado", ">>>PNG<<<", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_nosso_numero", oBol.Nosso_Numero_Calculado, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                oEditor.Fd("tore_boleto_nosso_numero_dac", oBol.DAC_Nosso_Numero, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                oEditor.CreateSQL();
                oConexao.Executar_Sql(oEditor.SQL);

                oConexao.Transacao_Commit();
                // Cleared right after the commit, so the finally block does not try to roll back
                // committed work.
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
                // level counted by Contador_Transacoes before closing, so a partial issue is not
                // left behind.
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
