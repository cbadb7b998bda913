/*
 * Fills the bank-collection slip data of one receivable title for an account set up with the CAIXA
 * CNAB 240 parameters, and stores the results in Account_ToReceive inside one transaction.
 * Preencher_Boleto reads the title through a stored procedure. On first issue it picks the
 * account, reserves the next 15-position nosso número, and builds the body, mora and multa
 * messages from account parameters, defaults or a clsCNAB_Especificos override. A reissue reuses
 * the stored values and only stamps the second-issue time. Both paths then call the CAIXA
 * Gerar_Dados_Boleto with the fixed carteira and store the digitable line, bar code, and nosso
 * número with its check digit. Errors are returned, not thrown; null means success.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Bancario.CNAB.Std.CAIXA;
using BriveVan.Objetos.CNAB;
using BriveVan.Objetos.CNAB.Especificos;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Montagem de dados de boleto da cobrança bancária da CAIXA (CNAB 240).
    /// </summary>
    public class Caixa : ClasseBaseNegocios
    {
        /// <summary>
        /// Per-account parameter keys read with clsParametro.Pegar; the PrintBoletoLocal value also
        /// appears as a literal in the account lookup query below.
        /// </summary>
        public const string cntCAIXA_ImpressaoBoletoLocal  = "caixa_240_PrintBoletoLocal";
        public const string cntCAIXA_CodigoBeneficiario    = "caixa_240_CodigoBeneficiario";
        /// <summary>Parâmetro da conta: última sequência de nosso número gerada</summary>
        public const string cntCAIXA_SequencialNossoNum    = "caixa_240_SequencialNossoNum";
        public const string cntCAIXA_MsgBoletoCorpo        = "caixa_240_Msg_Boleto_Corpo";
        public const string cntCAIXA_MsgBoletoJuros        = "caixa_240_Msg_Boleto_Juros";
        public const string cntCAIXA_MsgBoletoMulta        = "caixa_240_Msg_Boleto_Multa";
        public const string cntCAIXA_PercJurosPorDia       = "caixa_240_PercJurosPorDia";
        public const string cntCAIXA_PercMultaAtraso       = "caixa_240_PercMultaAtraso";

        /// <summary>
        /// Markers replaced inside the mora and multa parameter messages with the computed amounts,
        /// formatted with "n2".
        /// </summary>
        private const string cntMarcador_Valor_Juros_Dia   = "@VALOR_JUROS_DIA";
        private const string cntMarcador_Valor_Multa       = "@VALOR_MULTA";

        /// <summary>
        /// Fixed carteira for every slip built here; it is stored on first issue and passed again
        /// to Gerar_Dados_Boleto on each call.
        /// </summary>
        private const string cntCarteira                   = "14";
        /// <summary>
        /// Length of the nosso número before the check digit; the sequence is padded to it, and the
        /// reissue branch drops one trailing character to get back to it.
        /// </summary>
        private const int cntTamanho_Nosso_Numero          = 15;

        /// <summary>
        /// Defaults used when the matching account parameter is blank; they are written as they
        /// stand, with no marker replacement.
        /// </summary>
        private const string cntMsg_Padrao_Corpo           = "Não conceder desconto.";
        private const string cntMsg_Padrao_Mora            = "Após Venc. mora de 0,16 % ao dia.";
        private const string cntMsg_Padrao_Multa           = "Protesto no 3º dia após vencimento.";

        public Caixa(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Preenche os dados do boleto no título a receber: conta bancária (informada ou
        /// a da impressão local configurada), carteira, nosso número com dígito verificador,
        /// linha digitável, código de barras e marcador da imagem do código, mensagens, banco
        /// e data de emissão da 1a via. Reemissão de título já preenchido apenas carimba a
        /// 2a via, usando os dados gravados.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            // Declared outside try so finally can reach the connection; bTransacao stays true from
            // Transacao_Begin until commit so that finally knows to roll back.
            ConexaoSqlClient con = null;
            bool bTransacao = false;
            try
            {
                con = new ConexaoSqlClient(this.myString_Conexao);
                string sNossoNumero = string.Empty;
                string sMensMora = string.Empty;
                string sMensMulta = string.Empty;
                string sMensCorpo = string.Empty;

                Stored_Procedure spBoleto = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Caixa_Pegar_Dados");
                spBoleto.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                con.Carregar_Stored_Procedure(spBoleto);
                // A missing title returns before the transaction starts.
                if (spBoleto.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                System.Data.DataRow drRow = spBoleto.Retorno_DataSet.Tables[0].Rows[0];
                // No slip unless the title has a payment type with acpa_cobr_bancaria true.
                if (drRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || System.Convert.ToBoolean(drRow["acpa_cobr_bancaria"]) == false)
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                // From here on, every early return leaves bTransacao true, so finally rolls back
                // the updates done on this connection.
                con.Transacao_Begin();
                bTransacao = true;

                // First issue: the title has no stored account yet.
                if (drRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //1a via: conta bancária informada ou a marcada para impressão local
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) sBacc_Pkey = con.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'caixa_240_PrintBoletoLocal' AND bacp_valu = 'S'", null).ToString().Trim();
                    // Neither the argument nor a parameter row marked 'S' gave an account.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    // 1a via somente incrementa o parâmetro caixa_240_SequencialNossoNum (15 posições);
                    // reemissão usa o nº já gravado no título
                    sNossoNumero = Sequencial_Nosso_Numero.Reservar(con, sBacc_Pkey, cntCAIXA_SequencialNossoNum, false, tore_id, sLido =>
                    {
                        // The read value is cut with CALTARIX_Pegar_Esquerda(15) before its digits
                        // are taken. When that leaves nothing, 0 is used, so the next number is
                        // "000000000000001".
                        string sNum = sLido.CALTARIX_Pegar_Esquerda(cntTamanho_Nosso_Numero).CALTARIX_Pegar_Numeros();
                        // Example: a stored "000000000000041" gives 42, which is then padded to
                        // "000000000000042".
                        long iNumero = (sNum.IsNullOrWhiteSpace() ? 0 : Convert.ToInt64(sNum)) + 1;
                        // A stored 999999999999999 plus one has 16 digits, so the lambda throws
                        // instead of returning a number over 15 positions.
                        if (iNumero.ToString().Length > cntTamanho_Nosso_Numero)
                            throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número da CAIXA (tore_id = {3})", cntCAIXA_SequencialNossoNum, iNumero, cntTamanho_Nosso_Numero, tore_id));
                        return iNumero.ToString().CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);
                    });

                    //Mensagens com os marcadores do parâmetro da conta:
                    // @VALOR_JUROS_DIA = juros por dia sobre o valor líquido
                    // @VALOR_MULTA     = multa por atraso sobre o valor líquido
                    decimal dValorLiqu = System.Convert.ToDecimal(drRow["tore_valu_liqu"]);
                    // The "n2" format follows the current culture; for example, an amount of 0.5
                    // becomes "0,50" under pt-BR.
                    string sValorJurosDia = Negocios.Financeiro.Boleto.Util_Boleto.Aplicar_Percentual_Truncado(dValorLiqu, Negocios.Financeiro.Boleto.Util_Boleto.Pegar_Percentual(con, cntCAIXA_PercJurosPorDia, sBacc_Pkey)).ToString("n2");
                    string sValorMulta = Negocios.Financeiro.Boleto.Util_Boleto.Aplicar_Percentual_Truncado(dValorLiqu, Negocios.Financeiro.Boleto.Util_Boleto.Pegar_Percentual(con, cntCAIXA_PercMultaAtraso, sBacc_Pkey)).ToString("n2");

                    sMensCorpo = clsParametro.Pegar(con, cntCAIXA_MsgBoletoCorpo, sBacc_Pkey).Valor.Trim();
                    // Parameter values are trimmed, and a blank one falls back to the default
                    // text.
                    if (sMensCorpo.IsNullOrWhiteSpace()) sMensCorpo = cntMsg_Padrao_Corpo;

                    sMensMora = clsParametro.Pegar(con, cntCAIXA_MsgBoletoJuros, sBacc_Pkey).Valor.Trim();
                    if (sMensMora.IsNullOrWhiteSpace()) sMensMora = cntMsg_Padrao_Mora;
                    else sMensMora = sMensMora.Replace(cntMarcador_Valor_Juros_Dia, sValorJurosDia).Replace(cntMarcador_Valor_Multa, sValorMulta);

                    sMensMulta = clsParametro.Pegar(con, cntCAIXA_MsgBoletoMulta, sBacc_Pkey).Valor.Trim();
                    if (sMensMulta.IsNullOrWhiteSpace()) sMensMulta = cntMsg_Padrao_Multa;
                    else sMensMulta = sMensMulta.Replace(cntMarcador_Valor_Juros_Dia, sValorJurosDia).Replace(cntMarcador_Valor_Multa, sValorMulta);

                    //Especifico pode substituir as mensagens vindas do parâmetro da conta
                    clsCNAB_Especificos.Especifico_Caixa_240 esp_caixa = clsCNAB_Especificos.Caixa_240(con);
                    // When the specific configuration exists and its Boleto_Mensagens delegate is
                    // set, its result replaces all three messages and discards the parameter texts
                    // and defaults.
                    if (esp_caixa != null && esp_caixa.Boleto_Mensagens != null)
                    {
                        clsCNAB_Especificos.Mensagens_Boleto esp_mens = esp_caixa.Boleto_Mensagens();
                        sMensCorpo = esp_mens.Corpo;
                        sMensMora = esp_mens.Mora;
                        sMensMulta = esp_mens.Multa;
                    }

                    SQLEdit sqlBoleto = new SQLEdit();
                    sqlBoleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    sqlBoleto.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    string sBoletoBank = con.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim();
                    sqlBoleto.Fd("tore_boleto_bank_fkey", sBoletoBank);
                    sqlBoleto.Fd("tore_bank_fkey", sBoletoBank);
                    // The carteira is stored here; the nosso número is written in the later
                    // update, once Gerar_Dados_Boleto has added the check digit.
                    sqlBoleto.Fd("tore_boleto_carteira", cntCarteira);
                    sqlBoleto.Fd("tore_boleto_msg_corpo", sMensCorpo);
                    sqlBoleto.Fd("tore_msg_mora", sMensMora);
                    sqlBoleto.Fd("tore_msg_multa", sMensMulta);
                    // The database clock stamps the first issue, and any second-issue stamp is
                    // cleared.
                    sqlBoleto.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.CreateSQL();
                    con.Executar_Sql(sqlBoleto.SQL);
                }
                else
                {
                    //2a via: reemissão usa os dados salvos no título; a 1a via não é alterada
                    sBacc_Pkey = drRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    // Reissue reads the account and messages from the title; the carteira is the
                    // constant.
                    sMensCorpo = drRow["tore_boleto_msg_corpo"].ToString();
                    sMensMora = drRow["tore_msg_mora"].ToString();
                    sMensMulta = drRow["tore_msg_multa"].ToString();

                    //O nosso número gravado traz o dígito verificador no fim; ele é retirado para gerar os dados de novo
                    sNossoNumero = drRow["tore_boleto_nosso_numero"].ToString().Trim();
                    // The stored value needs at least a digit plus its check digit; a stored
                    // "0000000000000421" (16 characters) becomes "000000000000042" once the last
                    // character is removed.
                    if (sNossoNumero.Length < 2)
                        return new Exception(string.Format("O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));
                    sNossoNumero = sNossoNumero.CALTARIX_Pegar_Esquerda(sNossoNumero.Length - 1);

                    SQLEdit sqlBoleto = new SQLEdit();
                    sqlBoleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    // Only the second-issue time changes on reissue.
                    sqlBoleto.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.CreateSQL();
                    con.Executar_Sql(sqlBoleto.SQL);
                }

                // The beneficiary code comes from the account parameter and is read after both
                // branches, since each one sets sBacc_Pkey.
                CALTARIX.Bancario.CNAB.Std.CAIXA.clsBoleto.clsBoleto_Preenchido Boleto = CALTARIX.Bancario.CNAB.Std.CAIXA.clsBoleto.Gerar_Dados_Boleto(
                    clsParametro.Pegar(con, cntCAIXA_CodigoBeneficiario, sBacc_Pkey).Valor.Trim(),
                    cntCarteira,
                    sNossoNumero,
                    System.Convert.ToDateTime(drRow["tore_due__date"]),
                    System.Convert.ToDecimal(drRow["tore_valu_liqu"]));
                // A failed generation returns its error, and finally rolls back the updates above.
                if (Boleto.Sucesso == false)
                    return new Exception(string.Format("{0} - (tore_id = {1})", Boleto.Erro, tore_id));

                SQLEdit sqlDados = new SQLEdit();
                sqlDados.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                sqlDados.Fd("tore_boleto_ipte", Boleto.IPTE_Formatado);
                sqlDados.Fd("tore_boleto_barras", Boleto.Codigo_Barras);
                sqlDados.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                //Nosso número com o dígito verificador incluído
                sqlDados.Fd("tore_boleto_nosso_numero", Boleto.Nosso_Numero_Calculado);
                sqlDados.Fd("tore_boleto_nosso_numero_dac", Boleto.DAC_Nosso_Numero);
                sqlDados.CreateSQL();
                con.Executar_Sql(sqlDados.SQL);

                // Commit and clear bTransacao, so finally only closes the connection.
                con.Transacao_Commit();
                bTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // Exceptions from inside try are returned to the caller, not rethrown.
                return ex;
            }
            finally
            {
                // While the connection is open, the loop rolls back until Contador_Transacoes
                // reaches zero, then the connection is closed.
                if (con != null && con.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bTransacao == true)
                    {
                        while (con.Contador_Transacoes > 0)
                            con.Transacao_Rollback();
                    }
                    con.Fechar();
                }
            }
        }
    }
}
