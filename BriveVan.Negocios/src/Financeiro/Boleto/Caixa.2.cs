/*
 * Fills in the CAIXA boleto data for one receivable title and saves it on its Account_ToReceive
 * row. Failures are returned as an Exception rather than thrown. Preencher_Boleto loads the title
 * through a stored procedure and then takes one of two paths. If the title has no stored bank
 * account, it resolves an account, reserves the next nosso número and builds the message texts.
 * Otherwise it reuses the stored account, messages and nosso número to issue a second copy. Both
 * paths feed clsBoleto.Gerar_Dados_Boleto, whose IPTE line, barcode and computed nosso número are
 * written back; the first-print update is kept as SQL text until generation succeeds.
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
    public class Caixa : ClasseBaseNegocios
    {
        #region Parâmetros da conta bancária

        /// <summary>
        /// Keys of per-account CNAB parameters. The print-local key also appears literally in the
        /// account lookup query below, so both must change together.
        /// </summary>
        public const string cntCAIXA_ImpressaoBoletoLocal = "caixa_240_PrintBoletoLocal";
        public const string cntCAIXA_CodigoBeneficiario = "caixa_240_CodigoBeneficiario";
        public const string cntCAIXA_SequencialNossoNum = "caixa_240_SequencialNossoNum";

        public const string cntCAIXA_MsgBoletoCorpo = "caixa_240_Msg_Boleto_Corpo";
        public const string cntCAIXA_MsgBoletoJuros = "caixa_240_Msg_Boleto_Juros";
        public const string cntCAIXA_MsgBoletoMulta = "caixa_240_Msg_Boleto_Multa";
        public const string cntCAIXA_PercJurosPorDia = "caixa_240_PercJurosPorDia";
        public const string cntCAIXA_PercMultaAtraso = "caixa_240_PercMultaAtraso";

        /// <summary>
        /// Placeholders replaced inside the mora and multa parameter texts with the two-decimal
        /// amounts computed from the title value.
        /// </summary>
        private const string cntMarcador_Valor_Juros_Dia = "@VALOR_JUROS_DIA";
        private const string cntMarcador_Valor_Multa = "@VALOR_MULTA";

        #endregion

        private const string cntCarteira = "14";
        /// <summary>
        /// Width of the CAIXA nosso número. Reserved values are zero-padded to it, and a value
        /// needing more digits stops the reservation.
        /// </summary>
        private const int cntTamanho_Nosso_Numero = 15;

        /// <summary>
        /// Fallback texts used when the matching message parameter is blank after trimming.
        /// </summary>
        private const string cntMsg_Padrao_Corpo = "Não conceder desconto.";
        private const string cntMsg_Padrao_Mora = "Após Venc. mora de 0,16 % ao dia.";
        private const string cntMsg_Padrao_Multa = "Protesto no 3º dia após vencimento.";

        public Caixa(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Returns null once the boleto data has been generated and saved, or else the exception
        /// describing why not. Exceptions thrown inside, including from the sequence callback, are
        /// caught and returned. sBacc_Pkey is consulted only on a first print, because a title that
        /// already has an account keeps it.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient cnn = null;

            try
            {
                cnn = new ConexaoSqlClient(myString_Conexao);

                string nosso_num = string.Empty;
                string msg_mora = string.Empty;
                string msg_multa = string.Empty;
                string msg_corpo = string.Empty;
                string sql_1a_via = null;

                Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Caixa_Pegar_Dados");
                proc.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);

                cnn.Carregar_Stored_Procedure(proc);

                // No row means there is no title with this id.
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
                
                // An empty stored account marks a title never printed. That field is set only by
                // the first-print SQL, which runs after a successful generation.
                if (row["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        // Without a caller-supplied account, the account whose print-local
                        // parameter is 'S' is used.
                        sBacc_Pkey = cnn.Pegar_Campo(
                            "SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'caixa_240_PrintBoletoLocal' AND bacp_valu = 'S'"
                            ).ToString().Trim();
                    }

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception(string.Format(
                            "Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));
                    }

                    // Reserves the account's next sequence value, with the lambda mapping the
                    // stored text to the new number. Example: stored '000000000000041' gives
                    // digits 41, plus one is 42, padded to '000000000000042'. A blank stored value
                    // counts as 0, so it yields '000000000000001'.
                    nosso_num = Sequencial_Nosso_Numero.Reservar(
                        cnn, sBacc_Pkey, cntCAIXA_SequencialNossoNum, false, tore_id,
                        sLido =>
                        {
                            string numero_lido = sLido.CALTARIX_Pegar_Esquerda(cntTamanho_Nosso_Numero).CALTARIX_Pegar_Numeros();
                            long novo_numero = (numero_lido.IsNullOrWhiteSpace() ? 0 : Convert.ToInt64(numero_lido)) + 1;

                            // 999999999999999 plus one has 16 digits, so this throws instead of
                            // returning a number that does not fit 15 positions.
                            if (novo_numero.ToString().Length > cntTamanho_Nosso_Numero)
                                throw new Exception(string.Format(
                                    "A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do nosso número da CAIXA (tore_id = {3})",
                                    cntCAIXA_SequencialNossoNum, novo_numero, cntTamanho_Nosso_Numero, tore_id
                                    ));

                            return novo_numero.ToString().CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);
                        }
                        );

                    decimal valor = Convert.ToDecimal(row["tore_valu_liqu"]);
                    // Each amount is the title's net value with a per-account percentage applied
                    // by Util_Boleto, formatted with two decimals in the current culture.
                    string percentual_mora_dia = Util_Boleto.Aplicar_Percentual_Truncado(
                        valor, Util_Boleto.Pegar_Percentual(cnn, cntCAIXA_PercJurosPorDia, sBacc_Pkey)
                        ).ToString("n2");
                    string percentual_multa_dia = Util_Boleto.Aplicar_Percentual_Truncado(
                        valor, Util_Boleto.Pegar_Percentual(cnn, cntCAIXA_PercMultaAtraso, sBacc_Pkey)
                        ).ToString("n2");

                    // Each message comes from its account parameter, trimmed, with the default
                    // text used when blank. Placeholders are substituted only in parameter texts,
                    // never in the body.
                    msg_corpo = clsParametro.Pegar(cnn, cntCAIXA_MsgBoletoCorpo, sBacc_Pkey).Valor.Trim();
                    if (msg_corpo.IsNullOrWhiteSpace()) msg_corpo = cntMsg_Padrao_Corpo;

                    msg_mora = clsParametro.Pegar(cnn, cntCAIXA_MsgBoletoJuros, sBacc_Pkey).Valor.Trim();
                    if (msg_mora.IsNullOrWhiteSpace())
                        msg_mora = cntMsg_Padrao_Mora;
                    else
                        msg_mora = msg_mora.Replace(cntMarcador_Valor_Juros_Dia, percentual_mora_dia).Replace(cntMarcador_Valor_Multa, percentual_multa_dia);

                    msg_multa = clsParametro.Pegar(cnn, cntCAIXA_MsgBoletoMulta, sBacc_Pkey).Valor.Trim();
                    if (msg_multa.IsNullOrWhiteSpace())
                        msg_multa = cntMsg_Padrao_Multa;
                    else
                        msg_multa = msg_multa.Replace(cntMarcador_Valor_Juros_Dia, percentual_mora_dia).Replace(cntMarcador_Valor_Multa, percentual_multa_dia);

                    // When the CAIXA-specific object provides a message delegate, its three texts
                    // replace everything computed above, including the defaults and the
                    // substituted amounts.
                    clsCNAB_Especificos.Especifico_Caixa_240 especifico = clsCNAB_Especificos.Caixa_240(cnn);
                    if (especifico != null && especifico.Boleto_Mensagens != null)
                    {
                        clsCNAB_Especificos.Mensagens_Boleto msgsBoleto = especifico.Boleto_Mensagens();

                        msg_corpo = msgsBoleto.Corpo;
                        msg_mora = msgsBoleto.Mora;
                        msg_multa = msgsBoleto.Multa;
                    }

                    //Update da data/hora de 1a impressão com o nosso número:
                    SQLEdit edt = new SQLEdit();

                    edt.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                    edt.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    // Single quotes in the key are doubled so it stays inside the SQL string
                    // literal. The bank is read from the account rather than assumed.
                    string bank_pkey = cnn.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    edt.Fd("tore_boleto_bank_fkey", bank_pkey); //'caixa_240_PrintBoletoLocal' pode mudar para outro banco...
                    edt.Fd("tore_boleto_carteira", cntCarteira);
                    edt.Fd("tore_boleto_msg_corpo", msg_corpo);
                    edt.Fd("tore_msg_mora", msg_mora);
                    edt.Fd("tore_msg_multa", msg_multa);
                    // The first-print time is set to the server's GETDATE(), and any earlier
                    // second-copy time is cleared.
                    edt.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    edt.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    edt.CreateSQL();

                    // Kept as text so that a failed generation writes none of these first-print
                    // fields.
                    sql_1a_via = edt.SQL;
                }
                else
                {
                    // The reprint path reuses the account and messages stored at first print, so
                    // later parameter changes do not alter a reissued boleto.
                    sBacc_Pkey = row["tore_boleto_bacc_fkey"].ToString().Trim();
                    msg_corpo = row["tore_boleto_msg_corpo"].ToString();
                    msg_mora = row["tore_msg_mora"].ToString();
                    msg_multa = row["tore_msg_multa"].ToString();

                    //Title do Contas a Receber já foi impresso antes, apenas pegar nosso número e colocar, seguido do DAC,
                    //na base do boleto, e, por fim, preencher com zeros à esquerda. Mesmo nosso número que já foi impresso,
                    //com a mesma data de vencimento e o mesmo valor gera o mesmo Código de Barras IPTE:

                    nosso_num = row["tore_boleto_nosso_numero"].ToString().Trim();

                    // At least two characters are required because the last one is dropped below.
                    if (nosso_num.Length < 2)
                    {
                        return new Exception(string.Format(
                            "O título não tem nosso número gravado para reimpressão de 2a via (tore_id = {0})", tore_id));
                    }

                    // Example: stored '0000000000000427' becomes '000000000000042'.
                    nosso_num = nosso_num.CALTARIX_Pegar_Esquerda(nosso_num.Length - 1);

                    //Update da data/hora de 2a impressão com base no nosso número que gerou:
                    SQLEdit edt = new SQLEdit();

                    edt.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
                    edt.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    edt.CreateSQL();

                    // The second-copy time is written before generation, so it is updated even
                    // when generation then fails.
                    cnn.Executar_Sql(edt.SQL);
                }

                // Read from whichever account the path above resolved.
                string codg_benef = clsParametro.Pegar(cnn, cntCAIXA_CodigoBeneficiario, sBacc_Pkey).Valor.Trim();

                //Gerar o Título IPTE e, além dele, os códigos de barras do título:
                clsBoleto.clsBoleto_Preenchido boleto = CALTARIX.Bancario.CNAB.Std.CAIXA.clsBoleto.Gerar_Dados_Boleto(
                    codg_benef, cntCarteira, nosso_num, Convert.ToDateTime(row["tore_due__date"]), Convert.ToDecimal(row["tore_valu_liqu"])
                    );

                // The first-print update is saved only after a successful generation, so a failed
                // generation leaves the title as not yet printed.
                if (!boleto.Sucesso)
                {
                    return new Exception(string.Format("{0} - (tore_id = {1})", boleto.Erro, tore_id));
                }

                // Only the first-print path sets this text.
                if (sql_1a_via != null) cnn.Executar_Sql(sql_1a_via);

                SQLEdit edt2 = new SQLEdit();

                edt2.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Sql_Server);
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
