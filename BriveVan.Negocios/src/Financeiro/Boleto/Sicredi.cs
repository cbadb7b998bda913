/*
 * Fills an Account_ToReceive title with SICREDI boleto data, following the same first-copy and
 * second-copy flow as the SICOOB class and returning the error instead of throwing it, with null
 * on success. A first copy reserves a 5-digit sequential and copies the body, mora and multa texts
 * straight from per-account parameters. A second copy extracts the sequential from the stored
 * 9-digit nosso número. Gerar_Dados_Boleto also receives the agency, the UA/posto, the beneficiary
 * code, the bite and the title's print date. No transaction is opened, so each update is kept as
 * soon as it runs.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Sicredi : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters. The PrintBoletoLocal value is repeated literally in
        /// the fallback account query below.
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

        private const string cntCarteira = "1";
        private const int cntTamanho_Agencia = 4;
        private const int cntTamanho_Sequencial = 5;

        public Sicredi(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Returns null on success, or the error, including caught exceptions. sBacc_Pkey matters
        /// only for a first copy.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                oCon = new CALTARIX.ConexaoSqlClient(this.myString_Conexao);

                string sNosso_Numero = string.Empty;
                string sMsg_Mora = string.Empty;
                string sMsg_Multa = string.Empty;
                string sMsg_Corpo = string.Empty;

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sicredi_Pegar_Dados");

                oSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);
                oCon.Carregar_Stored_Procedure(oSP);

                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return new CALTARIX.Exceptions.RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                DataRow oDR = oSP.Retorno_DataSet.Tables[0].Rows[0];

                // Titles without a payment type, or whose payment type is not bank collection, are
                // rejected before anything is written.
                if (oDR["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(oDR["acpa_cobr_bancaria"])) return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                if (oDR["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    // With no account passed in, the account whose PrintBoletoLocal parameter is
                    // 'S' is used.
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) sBacc_Pkey = oCon.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'sicredi_240_PrintBoletoLocal' AND bacp_valu = 'S'").ToString().Trim();
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    //Reserva o número do boleto
                    sNosso_Numero = Sequencial_Nosso_Numero.Reservar(oCon, sBacc_Pkey, cntSICREDI_SequencialNossoNum, false, tore_id, delegate (string sLido)
                    {
                        // The stored value is reduced to its digits and incremented. For example,
                        // "00041" becomes "00042", padded to 5 digits.
                        long lLido = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;
                        // "99999" plus one has 6 digits, so the sequential range is exhausted and
                        // an error is raised.
                        if (lLido.ToString().Length > 5) throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do sequencial do SICREDI (tore_id = {3})", cntSICREDI_SequencialNossoNum, lLido, 5, tore_id));

                        return lLido.ToString().CALTARIX_Preencher_Zeros(5);
                    });

                    //Preenche as mensagens
                    sMsg_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_ObsInfo5Corpo, sBacc_Pkey).Valor;
                    sMsg_Mora = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_ObsInformacao6Mora, sBacc_Pkey).Valor;
                    sMsg_Multa = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_ObsInfo7Multa, sBacc_Pkey).Valor;

                    //Grava o título com os dados do boleto
                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();

                    // The account key is not set in this update; the final update writes it for
                    // both paths.
                    oSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);

                    string sBank = oCon.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    oSQL.Fd("tore_boleto_bank_fkey", sBank);

                    oSQL.Fd("tore_boleto_carteira", cntCarteira);
                    oSQL.Fd("tore_boleto_msg_corpo", sMsg_Corpo);
                    oSQL.Fd("tore_msg_mora", sMsg_Mora);
                    oSQL.Fd("tore_msg_multa", sMsg_Multa);

                    oSQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);
                    oSQL.Fd("tore_boleto_2a_via_datetime", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);

                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);
                }
                else
                {
                    sBacc_Pkey = oDR["tore_boleto_bacc_fkey"].ToString().Trim();
                    sMsg_Corpo = oDR["tore_boleto_msg_corpo"].ToString();
                    sMsg_Mora = oDR["tore_msg_mora"].ToString();
                    sMsg_Multa = oDR["tore_msg_multa"].ToString();

                    string sNosso_Numero_Gravado = oDR["tore_boleto_nosso_numero"].ToString().Trim().CALTARIX_Pegar_Numeros();
                    // The stored value is reduced to digits and must be exactly 9 long, otherwise
                    // the reprint is refused.
                    if (sNosso_Numero_Gravado.Length != 9) return new Exception(string.Format("O nosso número gravado no título ('{0}') não tem o formato do SICREDI: ano (2) + bite (1) + sequencial ({1}) + DV (1) (tore_id = {2})", sNosso_Numero_Gravado, 5, tore_id));

                    // Nosso-número SICREDI: ano(2) + bite(1) + sequencial(5) + DV(1).
                    sNosso_Numero = sNosso_Numero_Gravado.Substring(3, 5);

                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();

                    oSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);
                    oSQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Sql);

                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);
                }

                //Cabecalho do arquivo
                string sConvenio = oCon.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
            

                // The UA, beneficiary code and bite are read from the current parameters on both
                // paths, even for a reprint. Just above, bacc_site is reduced to its digits and
                // the first four are taken as the agency: "0710-5" gives "0710".
                string sUA = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_UA_Posto, sBacc_Pkey).Valor;

                string sCodBenef = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_CodigoBeneficiario, sBacc_Pkey).Valor;
                string sBite = BriveVan.Objetos.CNAB.clsParametro.Pegar(oCon, cntSICREDI_BiteGeracao, sBacc_Pkey).Valor;

                //Dados
                CALTARIX.Bancario.CNAB.Std.SICREDI.clsBoleto.clsBoleto_Preenchido oResultado =
                    CALTARIX.Bancario.CNAB.Std.SICREDI.clsBoleto.Gerar_Dados_Boleto(
                            sConvenio.CALTARIX_Pegar_Numeros().CALTARIX_Pegar_Esquerda(4),
                            sUA,
                            sCodBenef, 
                            sBite,
                            sNosso_Numero,
                            Convert.ToDateTime(oDR["tore_due__date"]),
                            Convert.ToDateTime(oDR["tore_prin_date"]),
                            Convert.ToDecimal(oDR["tore_valu_liqu"]));
                // A failure here returns after the earlier title update has already run.
                if (!oResultado.Sucesso) return new Exception(string.Format("{0} - (tore_id = {1})", oResultado.Erro, tore_id));

                CALTARIX.SQLEdit oSQL_Boleto = new CALTARIX.SQLEdit();
                oSQL_Boleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Update);

                oSQL_Boleto.Fd("tore_boleto_ipte", oResultado.IPTE_Formatado);
                oSQL_Boleto.Fd("tore_boleto_barras", oResultado.Codigo_Barras);
                oSQL_Boleto.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                oSQL_Boleto.Fd("tore_boleto_nosso_numero", oResultado.Nosso_Numero_Calculado);
                oSQL_Boleto.Fd("tore_boleto_nosso_numero_dac", oResultado.DAC_Nosso_Numero);
                // Writing the account here covers both the first copy and the reprint.
                oSQL_Boleto.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                oSQL_Boleto.CreateSQL();
                oCon.Executar_Sql(oSQL_Boleto.SQL);

                return null;
            }
            catch (Exception oErr)
            {
                return oErr;
            }
            finally
            {
                // The connection is closed on every exit, including the early returns inside try.
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open) oCon.Fechar();
            }
        }
    }
}
