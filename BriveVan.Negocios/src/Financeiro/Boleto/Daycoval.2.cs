/*
 * Fills in Daycoval boleto data for one receivable title and writes it to Account_ToReceive,
 * returning an Exception instead of throwing on failure. Preencher_Boleto loads the title by
 * stored procedure. When the title has no stored bank account, it resolves one, reserves the next
 * 10-digit nosso número, builds the messages and writes the first-print fields straight away.
 * Otherwise it reuses the stored values for a second copy and stamps that copy's time. It then
 * reads the account's branch, account number and bank code, plus the correspondent bank and
 * operation parameters, trims or pads them to fixed widths and passes them to
 * clsBoleto.Gerar_Dados_Boleto; the account key, IPTE line, barcode and computed nosso número are
 * saved only after generation succeeds.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Daycoval : ClasseBaseNegocios
    {
        #region Parâmetros da DAYCOVAL

        /// <summary>
        /// Keys of per-account parameters. The print-local key also appears literally in the
        /// account query below, so both must change together.
        /// </summary>
        public const string cntDAY_ImpressaoBoletoLocal = "Day_400_PrintBoletoLocal";
        public const string cntDAY_BancoCorrespondente = "Day_400_BancoCorrespondente";
        public const string cntDAY_CodCarteira = "Day_400_CodCarteira";
        public const string cntDAY_CodigoCedente = "Day_400_CodigoCedente";
        public const string cntDAY_CodTransmissao = "Day_400_CodTransmissao";
        public const string cntDAY_Operacao = "Day_400_Operacao";
        public const string cntDAY_MsgBoletoCorpo = "Day_400_Msg_Boleto_Corpo";
        public const string cntDAY_MsgBoletoJuros = "Day_400_Msg_Boleto_Juros";
        public const string cntDAY_MsgBoletoMulta = "Day_400_Msg_Boleto_Multa";
        public const string cntDAY_NumeroCarteira = "Day_400_NumeroCarteira";
        public const string cntDAY_ProtestoDiasCorridos = "Day_400_ProtDiasCorridos";
        public const string cntDAY_SequencialNossoNum = "Day_400_SequencialNossoNum";
        public const string cntDAY_PercJurosPorDia = "Day_400_PercJurosPorDia";
        public const string cntDAY_PercMultaAtraso = "Day_400_PercMultaAtraso";
        public const string cntDAY_CodEmissaoBoleto = "Day_400_CodEmissaoBoleto";

        /// <summary>
        /// Replaced only in the mora message text.
        /// </summary>
        private const string cntMarcador_Valor_Juros_Dia = "@VALOR_JUROS_DIA";

        #endregion

        #region Tamanho dos campos do Daycoval

        /// <summary>
        /// Field widths for the generator and the stored carteira. Example: account code '1234'
        /// becomes '001234', and carteira '9' becomes '009'.
        /// </summary>
        private const int cntTamanho_Agencia = 4;
        private const int cntTamanho_Conta = 6;
        private const int cntTamanho_Carteira = 3;
        private const int cntTamanho_Operacao = 7;
        private const int cntTamanho_Nosso_Numero = 10;

        #endregion

        public Daycoval(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Returns null once the boleto data has been generated and saved, or else the exception
        /// describing why not; exceptions thrown inside are caught and returned. sBacc_Pkey is
        /// consulted only while the title has no stored account.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient cnn = null;

            try
            {
                cnn = new ConexaoSqlClient(myString_Conexao);

                string nosso_num = string.Empty;
                string carteira = string.Empty;
                string msg_mora = string.Empty;
                string msg_multa = string.Empty;
                string msg_corpo = string.Empty;

                //Pegar dados para Impressão do boleto:
                Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Daycoval_Pegar_Dados");
                proc.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);

                cnn.Carregar_Stored_Procedure(proc);

                if (proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));
                }

                DataRow row = proc.Retorno_DataSet.Tables[0].Rows[0];

                // The title needs a payment type, and that type must be flagged for bank
                // collection.
                if (row["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(row["acpa_cobr_bancaria"]))
                {
                    return new Exception(string.Format(
                        "O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));
                }

                // An empty stored account marks a title never printed. That key is written only in
                // the final update after generation, so a failed generation leaves the title on
                // this path.
                if (row["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        // Without a caller-supplied account, the account whose print-local
                        // parameter is 'S' is used.
                        sBacc_Pkey = cnn.Pegar_Campo(
                            "SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'Day_400_PrintBoletoLocal' AND bacp_valu = 'S'"
                            ).ToString().Trim();
                    }

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception(string.Format(
                            "Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));
                    }

                    // The carteira parameter is reduced to digits and padded to three positions,
                    // both when stored and when passed to the generator.
                    carteira = clsParametro.Pegar(cnn, cntDAY_NumeroCarteira, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();

                    // Reserves the account's next sequence value. Example: stored '0000000041'
                    // gives 41, plus one is 42, padded to '0000000042'. The stored text is used
                    // whole, with no left cut and no zero default for an empty value.
                    nosso_num = Sequencial_Nosso_Numero.Reservar(
                        cnn, sBacc_Pkey, cntDAY_SequencialNossoNum, false, tore_id,
                        sLido =>
                        {
                            long novo_numero = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                            // 9999999999 plus one has 11 digits, so this throws instead of
                            // returning an over-wide number.
                            if (novo_numero.ToString().Length > cntTamanho_Nosso_Numero)
                                throw new Exception(string.Format(
                                    "A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número do Daycoval (tore_id = {3})",
                                    cntDAY_SequencialNossoNum, novo_numero, cntTamanho_Nosso_Numero, tore_id
                                    ));

                            return novo_numero.ToString().CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);
                        }
                        );

                    decimal valor = Convert.ToDecimal(row["tore_valu_liqu"]);
                    // Only the daily interest amount is computed here: the title's net value with
                    // the percentage applied by Util_Boleto, formatted with two decimals in the
                    // current culture.
                    decimal perc_mora_dia = Util_Boleto.Pegar_Percentual(cnn, cntDAY_PercJurosPorDia, sBacc_Pkey);
                    string vlr_juros_dia = Util_Boleto.Aplicar_Percentual_Truncado(
                        valor, perc_mora_dia).ToString("n2");

                    // Parameter texts are used untrimmed and with no fallback defaults.
                    msg_mora = clsParametro.Pegar(cnn, cntDAY_MsgBoletoJuros, sBacc_Pkey).Valor.Replace(cntMarcador_Valor_Juros_Dia, vlr_juros_dia);
                    msg_multa = clsParametro.Pegar(cnn, cntDAY_MsgBoletoMulta, sBacc_Pkey).Valor;
                    msg_corpo = clsParametro.Pegar(cnn, cntDAY_MsgBoletoCorpo, sBacc_Pkey).Valor;

                    //Update da data/hora de 1a impressão com o nosso número:
                    SQLEdit edt = new SQLEdit();

                    edt.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    // Single quotes in the key are doubled so it stays inside the SQL string
                    // literal. The bank is read from the account rather than assumed.
                    string bank_pkey = cnn.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    edt.Fd("tore_boleto_bank_fkey", bank_pkey); //'Day_400_PrintBoletoLocal' pode mudar para outro banco...
                    edt.Fd("tore_boleto_carteira", carteira.CALTARIX_Preencher_Zeros(cntTamanho_Carteira));
                    edt.Fd("tore_boleto_msg_corpo", msg_corpo);
                    edt.Fd("tore_msg_mora", msg_mora);
                    edt.Fd("tore_msg_multa", msg_multa);
                    edt.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Sql);
                    edt.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

                    edt.CreateSQL();

                    // Executed right away, before the boleto is generated. It does not set
                    // tore_boleto_bacc_fkey, which the final update writes.
                    cnn.Executar_Sql(edt.SQL);
                }
                else
                {
                    // The reprint path reuses the account, carteira and messages stored at first
                    // print.
                    sBacc_Pkey = row["tore_boleto_bacc_fkey"].ToString().Trim();
                    carteira = row["tore_boleto_carteira"].ToString().CALTARIX_Pegar_Numeros();
                    msg_corpo = row["tore_boleto_msg_corpo"].ToString();
                    msg_mora = row["tore_msg_mora"].ToString();
                    msg_multa = row["tore_msg_multa"].ToString();

                    //Title do Contas a Receber já foi impresso antes, apenas pegar nosso número e colocar, seguido do DAC,
                    //na base do boleto e, por fim, dar um LPad com zeros à esquerda. Mesmo nosso número
                    //que já foi impresso, com a mesma data de vencimento e o mesmo valor gera o mesmo Código de Barras:

                    nosso_num = row["tore_boleto_nosso_numero"].ToString().Trim();

                    // At least two characters are required because the last one is dropped below.
                    if (nosso_num.Length < 2)
                    {
                        return new Exception(string.Format(
                            "O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));
                    }

                    // Example: stored '00000000427' becomes '0000000042'.
                    nosso_num = nosso_num.CALTARIX_Pegar_Esquerda(nosso_num.Length - 1);

                    //Update da data/hora de 2a impressão com base no nosso número que gerou:
                    SQLEdit edt = new SQLEdit();

                    edt.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    edt.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Sql);

                    edt.CreateSQL();

                    // The second-copy time is written before generation, so it is updated even
                    // when generation then fails.
                    cnn.Executar_Sql(edt.SQL);
                }

                //Preencher dados da conta bancária (agência e conta) para uso no boleto:
                DataSet conta = cnn.Carregar_DataSet(
                    "SELECT bacc_site, bacc_code, bank_code FROM Bank_Account INNER JOIN Bank ON bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'");

                // A key with no Bank_Account row stops here, after the first-print or second-copy
                // update has already run.
                if (conta.Tables[0].Rows.Count == 0)
                {
                    return new Exception(string.Format(
                        "Conta bancária do boleto não encontrada (bacc_pkey = {0}, tore_id = {1})", sBacc_Pkey, tore_id));
                }

                // The branch keeps its first four digits, e.g. '0123-4' gives digits '01234' and
                // then '0123'. The account digits are left-padded to six.
                DataRow rContaParametros = conta.Tables[0].Rows[0];

                // Both values are reduced to digits, and the operation is padded to seven
                // positions for the generator.
                string bancoCorrespondente = clsParametro.Pegar(cnn, cntDAY_BancoCorrespondente, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();
                string operacao = clsParametro.Pegar(cnn, cntDAY_Operacao, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();

                //Gerar o Título e, além dele, o código de barras do título:
                clsBoleto.clsBoleto_Preenchido boleto = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.clsBoleto.Gerar_Dados_Boleto(
                    bancoCorrespondente, rContaParametros["bank_code"].ToString().Trim(),
                    rContaParametros["bacc_site"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Pegar_Esquerda(cntTamanho_Agencia),
                    rContaParametros["bacc_code"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(cntTamanho_Conta),
                    carteira.CALTARIX_Preencher_Zeros(cntTamanho_Carteira), operacao.CALTARIX_Preencher_Zeros(cntTamanho_Operacao), nosso_num,
                    Convert.ToDateTime(row["tore_due__date"]), Convert.ToDateTime(row["tore_prin_date"]),
                    Convert.ToDecimal(row["tore_valu_liqu"])
                    );

                // Nothing further is written on failure, so a first-print title keeps an empty
                // account key.
                if (!boleto.Sucesso)
                {
                    return new Exception(string.Format("{0} - (tore_id = {1})", boleto.Erro, tore_id));
                }

                SQLEdit edt2 = new SQLEdit();

                edt2.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                // Saving the account key here marks the title as printed, which sends later calls
                // to the reprint path.
                edt2.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                edt2.Fd("tore_boleto_ipte", boleto.IPTE_Formatado);
                edt2.Fd("tore_boleto_barras", boleto.Codigo_Barras);
                edt2.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                // The reprint path later reads this stored value and drops its last character.
                edt2.Fd("tore_boleto_nosso_numero", boleto.Nosso_Numero_Calculado);
                edt2.Fd("tore_boleto_nosso_numero_dac", boleto.DAC_Nosso_Numero);

                edt2.CreateSQL();

                cnn.Executar_Sql(edt2.SQL);

                return null;
            }
            catch (Exception ex)
            {
                // Returned rather than rethrown, which keeps the method's error-by-return
                // convention.
                return ex;
            }
            finally
            {
                // Closes only an opened connection; cnn stays null if the constructor failed.
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) cnn.Fechar();
            }
        }
    }
}
