/*
 * Fills in the boleto data for one receivable title at Sofisa inside a single transaction.
 * Preencher_Boleto reads the title, checks that its payment type uses bank collection, then takes
 * one of two paths. On first issue it picks the bank account, reserves a new nosso número and
 * stores account, wallet and messages on the title; on reissue it reuses what the title already
 * holds and only stamps the second-copy time. Both paths then build the typed line, barcode and
 * check digit with clsBoleto and write them back before committing. _Prefixo picks the
 * parameter-name prefix from the account's CNAB layout, and Util_Boleto parses user-typed
 * percentages and applies them with truncation.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.SOFISA;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB;
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Sofisa : ClasseBaseNegocios
    {
        /// <summary>
        /// Parameter name suffixes, each read with the prefix from _Prefixo in front, e.g.
        /// sofisa_240_CodigoCarteira.
        /// </summary>
        private const string cntSOFISA_ImpressaoBoletoLocal = "PrintBoletoLocal";
        private const string cntSOFISA_BancoCorrespondente = "BancoCorrespondente";
        private const string cntSOFISA_CodigoCarteira = "CodigoCarteira";
        private const string cntSOFISA_CodigoBeneficiario = "CodigoBeneficiario";
        private const string cntSOFISA_ObsInfo5Corpo = "ObsInfo5Corpo";
        private const string cntSOFISA_ObsInformacao6Mora = "ObsInformacao6Mora";
        private const string cntSOFISA_ObsInfo7Multa = "ObsInfo7Multa";
        private const string cntSOFISA_SequencialNossoNum = "SequencialNossoNum";
        /// <summary>
        /// Width the wallet code is zero-filled to before it is stored and passed to clsBoleto.
        /// </summary>
        private const int cntSOFISA_TamanhoCarteira = 3;
        /// <summary>
        /// Positions of the nosso número; the reservation callback refuses any value that needs
        /// more digits.
        /// </summary>
        private const int cntSOFISA_TamanhoNossoNumero = 12;

        public Sofisa(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient objConexao = null;
            // Tracks whether a transaction is still pending, so finally rolls back only when the
            // commit was not reached.
            bool blnTransacao_Aberta = false;
            try
            {

                // This method always opens its own connection, and finally closes it.
                objConexao = new ConexaoSqlClient(myString_Conexao);

                SQLEdit objSQLEdit;
                string sNossoNum = string.Empty,
                    sCarteira = string.Empty,
                    sObsMulta = string.Empty,
                    sObsMora = string.Empty,
                    sObsCorpo = string.Empty,
                    strPrefixo = cntPrefixo_240;

                #region busca dados para montar numero título
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sofisa_Pegar_Dados");
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new CALTARIX.Exceptions.RegistroNaoEncontrado_Exception($"Título não encontrado (tore_id = {tore_id})");
                var registro = objSP.Retorno_DataSet.Tables[0].Rows[0];
                // Both checks run before the transaction begins, so a rejected title leaves no
                // writes behind.
                if (registro["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace()
                    || !Convert.ToBoolean(registro["acpa_cobr_bancaria"]))
                    return new Exception($"O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {tore_id})");
                #endregion

                // Begun after the read-only checks; the title updates below and the final commit
                // share this transaction.
                objConexao.Transacao_Begin();
                blnTransacao_Aberta = true;

                
                // No account stored on the title means it was never issued, so this is the
                // first-copy path; otherwise the else branch reissues.
                if (registro["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                                        
                    // Without an account from the caller, the first account with local printing
                    // set to 'S' is used, matching the parameter name to that account's layout:
                    // 400 accounts look for the 444 prefix, all others for the 240 prefix.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objConexao.Pegar_Campo($@"SELECT TOP 1 bacp_bacc_fkey FROM Bank_Account_CNABParameters
                            INNER JOIN Bank_Account ON bacc_pkey = bacp_bacc_fkey
                            WHERE bacp_valu = 'S'
                                AND bacp_cnpa_fkey = CASE WHEN bacc_type_cnab = '400' THEN '{cntPrefixo_444}' ELSE '{cntPrefixo_240}' END + '{cntSOFISA_ImpressaoBoletoLocal}'").ToString().Trim();
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception($"Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {tore_id})");

                    strPrefixo = _Prefixo(objConexao, sBacc_Pkey);

                    sCarteira = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_CodigoCarteira}", sBacc_Pkey).Valor
                        .CALTARIX_Pegar_Numeros();
                    var sParametro_Sequencial = $"{strPrefixo}{cntSOFISA_SequencialNossoNum}";
                    // The callback receives the value read as sLido and returns the next one, e.g.
                    // "000000000041" gives 41 + 1 = 42, zero-filled to 12 positions.
                    sNossoNum = Sequencial_Nosso_Numero.Reservar(objConexao, sBacc_Pkey, sParametro_Sequencial, false, tore_id, (string sLido) =>
                    {
                        var lngNossoNumero = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;
                        // Counting the digits catches an exhausted range: 999999999999 + 1 =
                        // 1000000000000 has 13 digits and throws instead of producing a longer
                        // number.
                        if (lngNossoNumero.ToString().Length > cntSOFISA_TamanhoNossoNumero)
                            throw new Exception($"A faixa de nosso número da conta bancária se esgotou: o parâmetro {sParametro_Sequencial} chegou a {lngNossoNumero}, acima das {cntSOFISA_TamanhoNossoNumero} posições do nosso número do Sofisa (tore_id = {tore_id})");

                        return lngNossoNumero.ToString().CALTARIX_Preencher_Zeros(cntSOFISA_TamanhoNossoNumero);
                    });

                    sObsCorpo = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_ObsInfo5Corpo}", sBacc_Pkey).Valor;
                    sObsMora = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_ObsInformacao6Mora}", sBacc_Pkey).Valor;
                    sObsMulta = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_ObsInfo7Multa}", sBacc_Pkey).Valor;

                    objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'");
                    objSQLEdit.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    // The account's bank is written to both bank columns of the title, so they
                    // always agree after a first issue.
                    var sBank_pkey = objConexao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    objSQLEdit.Fd("tore_boleto_bank_fkey", sBank_pkey);
                    objSQLEdit.Fd("tore_bank_fkey", sBank_pkey); //tore_bank_fkey = conta de débito do título = a mesma de depósito do boleto

                    // Stored already zero-filled to 3 positions, so the reissue path reads it back
                    // in the same form.
                    objSQLEdit.Fd("tore_boleto_carteira", sCarteira.CALTARIX_Preencher_Zeros(cntSOFISA_TamanhoCarteira));

                    objSQLEdit.Fd("tore_boleto_msg_corpo", sObsCorpo);
                    objSQLEdit.Fd("tore_msg_mora", sObsMora);
                    objSQLEdit.Fd("tore_msg_multa", sObsMulta);

                    // Passed as raw SQL so the server clock stamps the first copy; clearing the
                    // second-copy time marks this as a fresh issue.
                    objSQLEdit.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Outros);
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.Outros);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                else
                {
                    // Reissue takes account, wallet and messages from the title as stored on first
                    // issue, so the slip repeats the original data.
                    sBacc_Pkey = registro["tore_boleto_bacc_fkey"].ToString().Trim();
                    strPrefixo = _Prefixo(objConexao, sBacc_Pkey);
                    sCarteira = registro["tore_boleto_carteira"].ToString().CALTARIX_Pegar_Numeros();
                    sObsCorpo = registro["tore_boleto_msg_corpo"].ToString();
                    sObsMora = registro["tore_msg_mora"].ToString();
                    sObsMulta = registro["tore_msg_multa"].ToString();
                    sNossoNum = registro["tore_boleto_nosso_numero"].ToString().Trim();
                    // Fewer than two characters would leave nothing once the check digit is
                    // dropped, so reissue is refused; e.g. a stored "0000000000427" becomes
                    // "000000000042".
                    if (sNossoNum.Length < 2)
                        return new Exception($"O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {tore_id})");
                    sNossoNum = sNossoNum.Substring(0, sNossoNum.Length - 1); //reaproveita o nosso número original e remove o DAC (último dígito)

                    objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'");
                    // Only the second-copy time changes; the first-copy time and the stored
                    // numbers stay as they were.
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Outros);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                #region calcula valores do boleto

                // Both paths meet here, with sBacc_Pkey and strPrefixo set by whichever branch
                // ran.
                var sBank_Code = objConexao.Pegar_Campo("SELECT bank_code FROM Bank_Account INNER JOIN Bank ON bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                var aBCO_Cod = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_BancoCorrespondente}", sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();
                var aCod_Benef = clsParametro.Pegar(objConexao, $"{strPrefixo}{cntSOFISA_CodigoBeneficiario}", sBacc_Pkey).Valor;
                // The wallet is zero-filled again because on reissue it was read back through
                // digit extraction only.
                var oBoleto = clsBoleto.Gerar_Dados_Boleto(
                    aBCO_Cod, 
                    sBank_Code, 
                    sCarteira.CALTARIX_Preencher_Zeros(cntSOFISA_TamanhoCarteira),
                    aCod_Benef,
                    sNossoNum, 
                    Convert.ToDateTime(registro["tore_due__date"]),
                    Convert.ToDateTime(registro["tore_prin_date"]),
                    Convert.ToDecimal(registro["tore_valu_liqu"]));
                // A failure reported by clsBoleto returns before the commit, so finally rolls back
                // the updates above, including any first-issue data.
                if (!oBoleto.Sucesso)
                    return new Exception($"{oBoleto.Erro} - (tore_id = {tore_id})");

                objSQLEdit = new SQLEdit();
                objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'");
                objSQLEdit.Fd("tore_boleto_ipte", oBoleto.IPTE_Formatado);
                objSQLEdit.Fd("tore_boleto_barras", oBoleto.Codigo_Barras);
                objSQLEdit.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                // The reissue path reads this column back and drops its last character before
                // calling clsBoleto again.
                objSQLEdit.Fd("tore_boleto_nosso_numero", oBoleto.Nosso_Numero_Calculado);
                objSQLEdit.Fd("tore_boleto_nosso_numero_dac", oBoleto.DAC_Nosso_Numero);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);

                #endregion

                objConexao.Transacao_Commit(false);
                // Clearing the flag after the commit keeps finally from rolling back.
                blnTransacao_Aberta = false;

                return null;

            }
            catch (Exception ex)
            {
                // Any exception that reaches here is returned instead of thrown, so the caller
                // tells success from failure only by null.
                return ex;
            }
            finally
            {

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnTransacao_Aberta)
                    {
                        // Rolls back repeatedly until the connection's transaction counter reaches
                        // zero, covering any nested transaction left open.
                        while (objConexao.Contador_Transacoes > 0)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                    
                    // Closed whether or not a rollback ran, since this method opened the
                    // connection.
                    objConexao.Fechar();
                }
            }
        }

        const string cntPrefixo_240 = "sofisa_240_";
        const string cntPrefixo_444 = "sofisa_444_";
        private static string _Prefixo(ConexaoSqlClient objConexao, string sBacc_Pkey)
        {
            // The 444 prefix is returned only for CNAB 400 accounts; null, DBNull, a missing
            // account or any other layout falls back to 240.
            var oTipoCNAB = objConexao.Pegar_Campo("SELECT bacc_type_cnab FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'");
            var sTipoCNAB = (oTipoCNAB == null || oTipoCNAB == DBNull.Value ? string.Empty : oTipoCNAB.ToString().Trim());
            if (sTipoCNAB == "400")
                return cntPrefixo_444;
            return cntPrefixo_240;
        }

    }

    /// <summary>
    /// Number helpers for slip charges: reading percentages typed with either separator and
    /// applying them with truncation.
    /// </summary>
    internal static class Util_Boleto
    {

        /// <summary>
        /// Lê o parâmetro do banco no formato flexível do usuário (aceita os dois separadores) e devolve o percentual como decimal
        /// </summary>
        public static decimal Pegar_Percentual(ConexaoSqlClient objConexao, string sNome_Parametro, string sBacc_Pkey)
        {
            // A blank parameter value converts to 0 through Converter_Numero.
            return Converter_Numero(clsParametro.Pegar(objConexao, sNome_Parametro, sBacc_Pkey).Valor);
        }

        public static decimal Converter_Numero(string sValor)
        {
            if (sValor.IsNullOrWhiteSpace())
                return 0;

            sValor = sValor.Trim();

            //o separador decimal é o último ponto OU vírgula presente, INDEPENDENTE da ordem, aceitando tudo que o usuário digita na tela
            //"5,50" e "5.500" e "5.500,00" e "5,50 " e "5.5" viram todos decimal válido, sem mudança de formato no parâmetro do banco
            var iPos_Ultimo_Separador = Math.Max(sValor.LastIndexOf('.'), sValor.LastIndexOf(','));
            string sInteiro;
            var sDecimal = string.Empty;
            // e.g. "5.500,00": the last separator is the comma at index 5, so the integer part is
            // "5.500" and the decimal part is "00", which the digit stripping below turns into
            // 5500.00.
            if (iPos_Ultimo_Separador < 0)
            {
                sInteiro = sValor;
            }
            else
            {
                sInteiro = sValor.CALTARIX_Pegar_Esquerda(iPos_Ultimo_Separador);
                sDecimal = sValor.Substring(iPos_Ultimo_Separador + 1);
            }

            // The sign is read from the trimmed text before digit stripping removes the minus,
            // e.g. "-2,5" parses to 2.5 and returns -2.5.
            var blnNegativo = sValor.StartsWith("-");

            sInteiro = sInteiro.CALTARIX_Pegar_Numeros();
            sDecimal = sDecimal.CALTARIX_Pegar_Numeros();

            // Text with no digits at all, such as ",", gives 0; a leading separator as in ",5"
            // gets integer part "0" and parses as 0.5.
            if (sInteiro.Length == 0 && sDecimal.Length == 0)
                return 0;
            if (sInteiro.Length == 0)
                sInteiro = "0";

            // The parts are rejoined with a dot and parsed in the invariant culture, so the
            // machine's culture has no effect; a failed parse returns 0.
            if (!decimal.TryParse((sDecimal.Length == 0 ? sInteiro : sInteiro + "." + sDecimal),
                System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture,
                out decimal dRetorno))
                return 0;

            return (blnNegativo ? -dRetorno : dRetorno);
        }

        /// <summary>
        /// Aplica o percentual sobre o valor do título e TRUNCA (nunca arredonda) em 2 casas decimais, devolvendo o encargo calculado
        /// ex: R$ 1.000,00 com 4,60% resulta R$ 46,00 (1000 * 4,60 / 100 = 46,000000, trunca para 46,00)
        /// ex: R$ 486,39 com 5,0% resulta R$ 24,31
        /// ex: R$ 205,00 com 5,5% resulta R$ 11,27 (truncado, sem arredondamento para 11,28)
        /// </summary>
        public static decimal Aplicar_Percentual_Truncado(decimal dValor_Titulo, decimal dPercentual)
        {
            // A zero or negative amount or percentage yields no charge.
            if (dPercentual <= 0 || dValor_Titulo <= 0)
                return 0;
            // Scaling by 100 before Math.Truncate keeps two decimals, e.g. 333.33 at 1.5% is
            // 4.99995, times 100 is 499.995, truncated to 499, then divided back to 4.99.
            return Math.Truncate(dValor_Titulo * dPercentual / 100m * 100m) / 100m;
        }

    }

}
