/*
 * Fills the boleto fields of one receivable title for the Sofisa layout. Preencher_Boleto loads
 * the title through a stored procedure and checks that its payment type is set for bank
 * collection. If the title has no boleto account yet, it picks the account, reads its CNAB
 * parameters, reserves a sequential nosso número and writes the configuration. Otherwise it reuses
 * the stored values and stamps the second-copy date. In both cases it then asks the CALTARIX
 * Sofisa generator for the IPTE, barcode and DAC and writes them back. _Prefixo picks the
 * parameter-key prefix from the account's CNAB type, so every parameter read uses that account's
 * layout.
 */
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Logica de negocios para geracao e reimpressao de boleto Sofisa.
    /// </summary>
    public class Sofisa : ClasseBaseNegocios
    {
        /// <summary>
        /// Chaves de parametros (sem prefixo).
        /// </summary>
        private const string cntSOFISA_ImpressaoBoletoLocal = "PrintBoletoLocal";
        /// <summary>
        /// Each key is joined to a layout prefix before lookup, for example "sofisa_444_" +
        /// "CodigoCarteira" gives "sofisa_444_CodigoCarteira". The value is then read per account
        /// through clsParametro.Pegar.
        /// </summary>
        private const string cntSOFISA_BancoCorrespondente = "BancoCorrespondente";
        private const string cntSOFISA_CodigoCarteira = "CodigoCarteira";
        private const string cntSOFISA_CodigoBeneficiario = "CodigoBeneficiario";
        private const string cntSOFISA_ObsInfo5Corpo = "ObsInfo5Corpo";
        private const string cntSOFISA_ObsInformacao6Mora = "ObsInformacao6Mora";
        private const string cntSOFISA_ObsInfo7Multa = "ObsInfo7Multa";
        private const string cntSOFISA_SequencialNossoNum = "SequencialNossoNum";

        /// <summary>
        /// Prefixo de chave por layout CNAB.
        /// </summary>
        private const string cntPrefixo_240 = "sofisa_240_";
        /// <summary>
        /// _Prefixo and the account-selection query both map the CNAB type "400" to this prefix.
        /// Every other type uses the 240 prefix.
        /// </summary>
        private const string cntPrefixo_444 = "sofisa_444_";

        /// <summary>
        /// Tamanhos exigidos pelo MODELO Sofisa.
        /// </summary>
        private const int cntTamanho_Carteira = 3;
        /// <summary>
        /// The carteira is left-padded to 3 digits both when stored and when passed to the
        /// generator. Reserved nosso números are padded to 12 digits, and a next value longer than
        /// 12 digits aborts the reservation.
        /// </summary>
        private const int cntTamanho_Nosso_Numero = 12;

        /// <summary>
        /// Construtor.
        /// </summary>
        public Sofisa(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Gera (se for 1a via) ou reimprime (se for 2a via) o boleto Sofisa para um título a receber.
        /// Resultado é gravado em Account_ToReceive.tore_boleto_* e tore_boleto_2a_via_datetime.
        /// </summary>
        /// <param name="tore_id">ID do título.</param>
        /// <param name="sBacc_Pkey">Conta bancária informada, opcional.</param>
        public System.Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            // The connection is declared outside the try block so the finally block can close it
            // on every exit path.
            CALTARIX.ConexaoSqlClient objConexao = null;
            // The method returns null on success and an exception describing the failure
            // otherwise. Callers must check the return value, because errors are returned rather
            // than thrown.
            System.Exception objRetorno;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(this.myString_Conexao);

                string sNumero_Titulo = string.Empty;
                string sCarteira = string.Empty;
                string sMsg_Mora = string.Empty;
                string sMsg_Multa = string.Empty;
                string sMsg_Corpo = string.Empty;
                // Both branches below overwrite this default before any parameter is read.
                string sPrefixo_nome = Sofisa.cntPrefixo_240; /// Sera ajustado depois de saber a conta.

                /// Buscar o título e dados de gravação.
                CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Financeiro_Boleto_Sofisa_Pegar_Dados");
                objProc.Adicionar_Parametro("@tore_id", System.Data.SqlDbType.Int, tore_id, false);
                objConexao.Carregar_Stored_Procedure(objProc);

                // If the stored procedure returns no row, the method returns a
                // RegistroNaoEncontrado_Exception instead of the generic exception used elsewhere.
                if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    objRetorno = new CALTARIX.Exceptions.RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));
                    return objRetorno;
                }

                DataRow obj_Dados = objProc.Retorno_DataSet.Tables[0].Rows[0];

                /// Validar tipo de pagamento.
                if (obj_Dados["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !System.Convert.ToBoolean(obj_Dados["acpa_cobr_bancaria"]))
                {
                    // The title must have a payment-type key, and that payment type's
                    // acpa_cobr_bancaria flag must be true.
                    objRetorno = new System.Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));
                    return objRetorno;
                }

                /// *************************************
                /// 1a via: grava a configuração de boleto no título.
                if (obj_Dados["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    /// Se não veio conta na chamada, pega a primeira configurada para impressão de boleto local.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objConexao.Pegar_Campo(@"SELECT TOP 1 bacp_bacc_fkey FROM Bank_Account_CNABParameters
                            INNER JOIN Bank_Account ON bacc_pkey = bacp_bacc_fkey
                            WHERE bacp_valu = 'S'
                                AND bacp_cnpa_fkey = CASE WHEN bacc_type_cnab = '400' THEN '" + Sofisa.cntPrefixo_444 + "' ELSE '" + Sofisa.cntPrefixo_240 + "' END + 'PrintBoletoLocal'", null).ToString().Trim();

                    // With no account passed in, the lookup above picks an account whose
                    // PrintBoletoLocal parameter for its own layout is 'S'. An empty result at
                    // this point means no account qualifies.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        objRetorno = new System.Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));
                        return objRetorno;
                    }

                    /// Recalcula prefixo a partir da conta bancaria (depende do tipo de CNAB).
                    sPrefixo_nome = Sofisa._Prefixo(objConexao, sBacc_Pkey);

                    // Only the digits of the stored carteira parameter are kept.
                    string sCarteira_cru = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_CodigoCarteira, sBacc_Pkey).Valor;
                    sCarteira = sCarteira_cru.CALTARIX_Pegar_Numeros();
                    string sParametro_Sequencial = sPrefixo_nome + Sofisa.cntSOFISA_SequencialNossoNum;
                    // Reservar receives a callback that computes the next value from the stored
                    // text. For example, "000000000041" becomes 42 and then "000000000042". A
                    // stored 999999999999 would give a 13-digit 1000000000000, so the callback
                    // throws.
                    sNumero_Titulo = Sequencial_Nosso_Numero.Reservar(objConexao, sBacc_Pkey, sParametro_Sequencial, false, tore_id, sLido =>
                    {
                        long lProximo = System.Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;
                        /// Se o proximo numero nao couber no nosso_numero Sofisa, aborta a reserva.
                        if (lProximo.ToString().Length > Sofisa.cntTamanho_Nosso_Numero)
                            throw new System.Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número do Sofisa (tore_id = {3})", sParametro_Sequencial, lProximo, Sofisa.cntTamanho_Nosso_Numero, tore_id));
                        return lProximo.ToString().CALTARIX_Preencher_Zeros(Sofisa.cntTamanho_Nosso_Numero);
                    });
                    // The three message texts are copied from the account parameters unchanged.
                    string sMsg_Corpo_Cru = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_ObsInfo5Corpo, sBacc_Pkey).Valor;
                    sMsg_Corpo = sMsg_Corpo_Cru;
                    string sMsg_Mora_Cru = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_ObsInformacao6Mora, sBacc_Pkey).Valor;
                    sMsg_Mora = sMsg_Mora_Cru;
                    string sMsg_Multa_Cru = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_ObsInfo7Multa, sBacc_Pkey).Valor;
                    sMsg_Multa = sMsg_Multa_Cru;

                    /// UPDATE Account_ToReceive apenas os campos de configuração, sem tocar nos de geracao.
                    CALTARIX.SQLEdit objEditSQL = new CALTARIX.SQLEdit();
                    // Because the account key is written here, any later call for this title takes
                    // the reissue branch instead of reserving a new number.
                    objEditSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Sql_Server);
                    objEditSQL.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    // The bank key comes from the chosen account, with single quotes doubled
                    // before being placed in the SQL.
                    string sSQL_Pesq_Banco = "SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'";
                    string sBank_pkey = objConexao.Pegar_Campo(sSQL_Pesq_Banco, null).ToString().Trim();
                    objEditSQL.Fd("tore_boleto_bank_fkey", sBank_pkey);
                    objEditSQL.Fd("tore_boleto_carteira", sCarteira.CALTARIX_Preencher_Zeros(Sofisa.cntTamanho_Carteira));
                    objEditSQL.Fd("tore_boleto_msg_corpo", sMsg_Corpo);
                    objEditSQL.Fd("tore_msg_mora", sMsg_Mora);
                    objEditSQL.Fd("tore_msg_multa", sMsg_Multa);
                    // GETDATE() and NULL are passed as SQL expressions with sqlEdit_NoChanges. The
                    // first-copy date is set to now and any earlier second-copy date is cleared.
                    objEditSQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objEditSQL.Fd("tore_boleto_2a_via_datetime", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objEditSQL.CreateSQL();
                    objConexao.Executar_Sql(objEditSQL.SQL);
                }
                else
                {
                    /// 2a via ou reimpressao: usa o que ja esta gravado no título.
                    sBacc_Pkey = obj_Dados["tore_boleto_bacc_fkey"].ToString().Trim();
                    // The prefix is recomputed from the stored account, so the correspondent-bank
                    // and beneficiary parameters read below match that account's layout.
                    sPrefixo_nome = Sofisa._Prefixo(objConexao, sBacc_Pkey);
                    // The stored carteira is already padded. Its digits are extracted here and
                    // padded again when passed to the generator.
                    sCarteira = obj_Dados["tore_boleto_carteira"].ToString().CALTARIX_Pegar_Numeros();
                    sMsg_Corpo = obj_Dados["tore_boleto_msg_corpo"].ToString();
                    sMsg_Mora = obj_Dados["tore_msg_mora"].ToString();
                    sMsg_Multa = obj_Dados["tore_msg_multa"].ToString();
                    sNumero_Titulo = obj_Dados["tore_boleto_nosso_numero"].ToString().Trim();

                    // The stored nosso número ends with its check digit, so fewer than 2
                    // characters leaves no number to reissue.
                    if (sNumero_Titulo.Length < 2)
                    {
                        objRetorno = new System.Exception(string.Format("O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));
                        return objRetorno;
                    }

                    /// Remove o DAC gravado no final do nosso número.
                    sNumero_Titulo = sNumero_Titulo.CALTARIX_Pegar_Esquerda(sNumero_Titulo.Length - 1);

                    /// Atualiza apenas a data de 2ª via.
                    CALTARIX.SQLEdit objEditSQL = new CALTARIX.SQLEdit();
                    // Only the second-copy date changes here; the stored configuration stays as it
                    // is.
                    objEditSQL.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Sql_Server);
                    objEditSQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objEditSQL.CreateSQL();
                    objConexao.Executar_Sql(objEditSQL.SQL);
                }

                /// *************************************
                /// Montar variaveis para gerar IPTE e codigo de barras.
                string sBanco_Emissor = objConexao.Pegar_Campo("SELECT bank_code FROM Bank_Account INNER JOIN Bank ON bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim();
                // The issuing bank's code comes from the Bank table. The correspondent bank
                // (digits only) and the beneficiary code come from the account's layout
                // parameters.
                string sBanco_Corresp = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_BancoCorrespondente, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();
                string sCod_Benef = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sPrefixo_nome + Sofisa.cntSOFISA_CodigoBeneficiario, sBacc_Pkey).Valor;

                // The generator receives the padded carteira, the nosso número without its DAC,
                // the due date, tore_prin_date and the liquid value. It reports failure through
                // Sucesso and Erro.
                CALTARIX.Bancario.CNAB.Std.SOFISA.clsBoleto.clsBoleto_Preenchido objRetorno_Boleto = CALTARIX.Bancario.CNAB.Std.SOFISA.clsBoleto.Gerar_Dados_Boleto(sBanco_Corresp, sBanco_Emissor,
                    sCarteira.CALTARIX_Preencher_Zeros(Sofisa.cntTamanho_Carteira), sCod_Benef, sNumero_Titulo,
                    System.Convert.ToDateTime(obj_Dados["tore_due__date"]),
                    System.Convert.ToDateTime(obj_Dados["tore_prin_date"]),
                    System.Convert.ToDecimal(obj_Dados["tore_valu_liqu"]));

                if (!objRetorno_Boleto.Sucesso)
                {
                    // The generator's error text is returned with the title id appended.
                    objRetorno = new System.Exception(string.Format("{0} - (tore_id = {1})", objRetorno_Boleto.Erro, tore_id));
                    return objRetorno;
                }

                /// *************************************
                /// Monta os valores formatados (com DAC) para GRAVAR no título.
                string sNosso_Numero_Gravar = objRetorno_Boleto.Nosso_Numero_Calculado;
                // The calculated nosso número stored here is the value whose last character the
                // reissue branch strips. For example, a stored "0000000000427" is fed back as
                // "000000000042".
                string sIPTE_Gravar = objRetorno_Boleto.IPTE_Formatado;
                string sCodigo_Barras_Gravar = objRetorno_Boleto.Codigo_Barras;

                /// *************************************
                /// Atualiza o título com os dados calculados.
                CALTARIX.SQLEdit objEditSQL_Final = new CALTARIX.SQLEdit();
                // The final update runs for both first issue and reissue, overwriting the IPTE,
                // barcode and nosso-número columns each time.
                objEditSQL_Final.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), CALTARIX.SQLEdit.eType.Sql_Server);
                objEditSQL_Final.Fd("tore_boleto_ipte", sIPTE_Gravar);
                objEditSQL_Final.Fd("tore_boleto_barras", sCodigo_Barras_Gravar);
                objEditSQL_Final.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                objEditSQL_Final.Fd("tore_boleto_nosso_numero", sNosso_Numero_Gravar);
                objEditSQL_Final.Fd("tore_boleto_nosso_numero_dac", objRetorno_Boleto.DAC_Nosso_Numero);
                objEditSQL_Final.CreateSQL();
                objConexao.Executar_Sql(objEditSQL_Final.SQL);

                // A null return value signals that every step succeeded.
                objRetorno = null;
            }
            catch (System.Exception ex)
            {
                // Any exception is returned instead of thrown, including a type conversion failure
                // on the title row and the range error raised in the reservation callback if it
                // reaches here.
                objRetorno = ex;
            }
            finally
            {
                // The connection is closed only if it was created and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }

            return objRetorno;
        }

        /// <summary>
        /// Le a conta do título e devolve o prefixo de chave do layout CNAB dela.
        /// </summary>
        /// <param name="objConexao">Conexao ativa.</param>
        /// <param name="sBacc_Pkey">Chave da conta bancaria.</param>
        /// <returns>Prefixo "sofisa_240_" ou "sofisa_444_".</returns>
        private static string _Prefixo(CALTARIX.ConexaoSqlClient objConexao, string sBacc_Pkey)
        {
            // A null key is treated as empty, and single quotes are doubled before being placed in
            // the SQL.
            object objTipo = objConexao.Pegar_Campo("SELECT bacc_type_cnab FROM Bank_Account WHERE bacc_pkey = '" + (sBacc_Pkey ?? string.Empty).Replace("'", "''") + "'", null);
            string sTipo_CNAB = (objTipo != null && objTipo != System.DBNull.Value) ? objTipo.ToString().Trim() : string.Empty;
            // Only the exact trimmed value "400" selects the 444 prefix. A missing account, NULL
            // or any other value selects the 240 prefix.
            return sTipo_CNAB == "400" ? Sofisa.cntPrefixo_444 : Sofisa.cntPrefixo_240;
        }
    }
}
