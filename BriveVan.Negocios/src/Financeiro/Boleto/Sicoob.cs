/*
 * Fills one receivable title (the Account_ToReceive row picked by tore_id) with SICOOB boleto data
 * and reports the outcome as a returned Exception, with null meaning success. A stored procedure
 * loads the title. If no bank account is recorded on it yet, this is a first copy: an account is
 * chosen, a nosso número is reserved, the mora, multa and body messages are built, and all of
 * these are written to the title. Otherwise it is a second copy, which reuses the stored account,
 * messages and nosso número and only stamps the reprint time. Both paths then get the digitable
 * line and barcode from Gerar_Dados_Boleto and write them back, all inside one transaction.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Sicoob : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters. The PrintBoletoLocal value is also written out
        /// literally in the fallback account query below, so the two must change together.
        /// </summary>
        public const string cntSICOOB_ImpressaoBoletoLocal = "sicoob_240_PrintBoletoLocal";
        public const string cntSICOOB_CodigoBeneficiario = "sicoob_240_CodigoBeneficiario";
        public const string cntSICOOB_SequencialNossoNum = "sicoob_240_SequencialNossoNum";
        public const string cntSICOOB_PercentualJurosMes = "sicoob_240_PercentualJurosMes";
        public const string cntSICOOB_PercentualMulta = "sicoob_240_PercentualMulta";
        public const string cntSICOOB_Msg_Boleto_40_Pos = "sicoob_240_Msg_Boleto_40_Pos";

        /// <summary>
        /// Fixed carteira, modalidade and parcela passed to Gerar_Dados_Boleto. The carteira is
        /// also stored on the title.
        /// </summary>
        private const string cntCarteira = "1";
        private const string cntCodigo_Modalidade = "01";
        private const string cntNumero_Parcela = "001";
        private const int cntTamanho_Agencia = 4;
        private const int cntTamanho_Sequencial = 7;

        /// <summary>
        /// {0} receives an amount already formatted as currency, not the percentage itself.
        /// </summary>
        private const string cntMsg_Juros = "APOS O VENCIMENTO COBRAR JUROS DE {0} AO MES";
        private const string cntMsg_Multa = "APOS O VENCIMENTO COBRAR MULTA DE {0}";

        /// <summary>
        /// Defaults used only when the matching parameter is zero or blank. A Sicoob_240 specific
        /// that has Boleto_Mensagens replaces all three messages anyway.
        /// </summary>
        private const string cntMsg_Padrao_Corpo = "Não aceitamos depósito bancário";
        private const string cntMsg_Padrao_Mora = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
        private const string cntMsg_Padrao_Multa = "Sujeito a protesto";

        public Sicoob(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Returns the error instead of throwing it, including any exception caught below.
        /// sBacc_Pkey is only consulted for a first copy; on a reprint the account already stored
        /// on the title is used.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            CALTARIX.ConexaoSqlClient oCon = null;
            bool bTransacao = false;

            try
            {
                oCon = new CALTARIX.ConexaoSqlClient(this.myString_Conexao);

                string sNosso_Numero = string.Empty;
                string sMsg_Mora = string.Empty;
                string sMsg_Multa = string.Empty;
                string sMsg_Corpo = string.Empty;

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sicoob_Pegar_Dados");

                oSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);
                oCon.Carregar_Stored_Procedure(oSP);

                // Only the first row of the first result table is read.
                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return new CALTARIX.Exceptions.RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                DataRow oDR = oSP.Retorno_DataSet.Tables[0].Rows[0];

                // A title with no payment type, or with one whose acpa_cobr_bancaria is false, is
                // rejected before the transaction starts and before any write.
                if (oDR["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(oDR["acpa_cobr_bancaria"])) return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                // Every write below, the reserved nosso número included, is kept only if the final
                // commit runs; a return or throw before it is rolled back in finally.
                oCon.Transacao_Begin();
                bTransacao = true;

                // An empty tore_boleto_bacc_fkey marks a title that never had a boleto, so this
                // branch issues the first copy.
                if (oDR["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    // With no account passed in, the account whose PrintBoletoLocal parameter is
                    // 'S' is used instead.
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) sBacc_Pkey = oCon.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'sicoob_240_PrintBoletoLocal' AND bacp_valu = 'S'").ToString().Trim();
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    //Reserva o número do boleto
                    sNosso_Numero = Sequencial_Nosso_Numero.Reservar(oCon, sBacc_Pkey, cntSICOOB_SequencialNossoNum, false, tore_id, delegate (string sLido)
                    {
                        // The delegate turns the stored sequential into the next one. Only the
                        // first 7 characters are kept, reduced to their digits, and blank counts
                        // as 0. For example, "0000041" becomes 42, which is returned as "0000042".
                        string sNumeros = sLido.CALTARIX_Pegar_Esquerda(7).CALTARIX_Pegar_Numeros();
                        long lLido = (sNumeros.IsNullOrWhiteSpace() ? 0 : Convert.ToInt64(sNumeros)) + 1;
                        // The range ends at 7 digits: "9999999" plus one is 10000000, which has 8
                        // digits, so an exception is thrown here and the reservation is rolled
                        // back in finally.
                        if (lLido.ToString().Length > 7) throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número do SICOOB (tore_id = {3})", cntSICOOB_SequencialNossoNum, lLido, 7, tore_id));

                        return lLido.ToString().CALTARIX_Preencher_Zeros(7);
                    });

                    //Preenche as mensagens
                    decimal dValor_Nominal = Convert.ToDecimal(oDR["tore_valu"]);

                    decimal dPerc_Juros = Util_Boleto.Pegar_Percentual(oCon, cntSICOOB_PercentualJurosMes, sBacc_Pkey);
                    // A positive monthly interest rate is turned into a currency amount of the
                    // nominal value (tore_valu, not the net value used for the barcode). A zero
                    // rate falls back to the fixed default text.
                    if (dPerc_Juros > 0) sMsg_Mora = string.Format(cntMsg_Juros, Util_Boleto.Aplicar_Percentual_Truncado(dValor_Nominal, dPerc_Juros).ToString("C"));
                    else sMsg_Mora = cntMsg_Padrao_Mora;

                    decimal dPerc_Multa = Util_Boleto.Pegar_Percentual(oCon, cntSICOOB_PercentualMulta, sBacc_Pkey);
                    if (dPerc_Multa > 0) sMsg_Multa = string.Format(cntMsg_Multa, Util_Boleto.Aplicar_Percentual_Truncado(dValor_Nominal, dPerc_Multa).ToString("C"));
                    else sMsg_Multa = cntMsg_Padrao_Multa;

                    // The body text is trimmed, and an empty result falls back to the default.
                    sMsg_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICOOB_Msg_Boleto_40_Pos, sBacc_Pkey).Valor.Trim();
                    if (sMsg_Corpo.IsNullOrWhiteSpace()) sMsg_Corpo = cntMsg_Padrao_Corpo;

                    //Especificos
                    BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Especifico_Sicoob_240 oEspecifico = BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Sicoob_240(oCon);
                    // When present, the specific's messages overwrite all three texts built above,
                    // and they are computed from the nominal value and the original due date.
                    if (oEspecifico != null && oEspecifico.Boleto_Mensagens != null)
                    {
                        BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Mensagens_Boleto oMsg = oEspecifico.Boleto_Mensagens(dValor_Nominal, Convert.ToDateTime(oDR["tore_orig_due__date"]));
                        sMsg_Corpo = oMsg.Corpo;
                        sMsg_Mora = oMsg.Mora;
                        sMsg_Multa = oMsg.Multa;
                    }

                    //Grava o título com os dados do boleto
                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();

                    oSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);
                    oSQL.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    string sBank = oCon.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    oSQL.Fd("tore_boleto_bank_fkey", sBank);

                    oSQL.Fd("tore_boleto_carteira", cntCarteira);
                    oSQL.Fd("tore_boleto_msg_corpo", sMsg_Corpo);
                    oSQL.Fd("tore_msg_mora", sMsg_Mora);
                    oSQL.Fd("tore_msg_multa", sMsg_Multa);

                    // Raw SQL expressions: the first-copy time is set on the server, and any
                    // earlier second-copy time is cleared.
                    oSQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);
                    oSQL.Fd("tore_boleto_2a_via_datetime", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);

                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);
                }
                else
                {
                    // Reprint reuses the account and messages saved on the first copy, so
                    // parameter changes made since then do not affect them.
                    sBacc_Pkey = oDR["tore_boleto_bacc_fkey"].ToString().Trim();
                    sMsg_Corpo = oDR["tore_boleto_msg_corpo"].ToString();
                    sMsg_Mora = oDR["tore_msg_mora"].ToString();
                    sMsg_Multa = oDR["tore_msg_multa"].ToString();

                    sNosso_Numero = oDR["tore_boleto_nosso_numero"].ToString().Trim();
                    // A stored value shorter than two characters is rejected, because trimming its
                    // last character would leave nothing.
                    if (sNosso_Numero.Length < 2) return new Exception(string.Format("O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));

                    // Drops the final character of the stored value. For example, "12345678"
                    // becomes "1234567", which is the form passed to Gerar_Dados_Boleto.
                    sNosso_Numero = sNosso_Numero.CALTARIX_Pegar_Esquerda(sNosso_Numero.Length - 1);

                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();

                    oSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);
                    oSQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);

                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);
                }

                //Cabecalho do arquivo
                string sPrefixo = oCon.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();            
                // The account's bacc_site is cut before its first hyphen. For example, "3069-2"
                // gives "3069"; a value without a hyphen is used whole.
                if (sPrefixo.IndexOf('-') >= 0) sPrefixo = sPrefixo.CALTARIX_Pegar_Esquerda(sPrefixo.IndexOf('-'));

                string sCodBenef = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICOOB_CodigoBeneficiario, sBacc_Pkey).Valor.Trim();

                //Dados
                CALTARIX.Bancario.CNAB.Std.SICOOB.clsBoleto.clsBoleto_Preenchido oResultado =
                    CALTARIX.Bancario.CNAB.Std.SICOOB.clsBoleto.Gerar_Dados_Boleto(
                            sPrefixo, 
                            sCodBenef, 
                            cntCarteira, 
                            cntCodigo_Modalidade, 
                            sNosso_Numero, 
                            cntNumero_Parcela, 
                            Convert.ToDateTime(oDR["tore_due__date"]), 
                            Convert.ToDecimal(oDR["tore_valu_liqu"]));
                // A generation failure returns before the commit, so every write above is undone.
                if (!oResultado.Sucesso) return new Exception(string.Format("{0} - (tore_id = {1})", oResultado.Erro, tore_id));
                 
                CALTARIX.SQLEdit oSQL_Boleto = new CALTARIX.SQLEdit();
                oSQL_Boleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);

                oSQL_Boleto.Fd("tore_boleto_ipte", oResultado.IPTE_Formatado);
                oSQL_Boleto.Fd("tore_boleto_barras", oResultado.Codigo_Barras);
                oSQL_Boleto.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                // The calculated nosso número stored here is the value the reprint branch reads
                // back later.
                oSQL_Boleto.Fd("tore_boleto_nosso_numero", oResultado.Nosso_Numero_Calculado);
                oSQL_Boleto.Fd("tore_boleto_nosso_numero_dac", oResultado.DAC_Nosso_Numero);

                oSQL_Boleto.CreateSQL();
                oCon.Executar_Sql(oSQL_Boleto.SQL);

                // bTransacao is cleared after the commit so that finally only closes the
                // connection.
                oCon.Transacao_Commit();
                bTransacao = false;

                return null;
            }
            catch (Exception oErr)
            {
                return oErr;
            }
            finally
            {
                // The connection is closed on every exit path, including early returns and caught
                // errors, after an uncommitted transaction is rolled back.
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao) while (oCon.Contador_Transacoes > 0) oCon.Transacao_Rollback();
                    oCon.Fechar();
                }
            }
        }
    }
}
