/*
 * Fills in and refreshes the Bradesco boleto data on a receivable title (Account_ToReceive).
 * Preencher_Boleto loads the title through a stored procedure and checks that its payment type
 * allows bank collection. On the first issue, it does several things: it picks a bank account,
 * takes the carteira out of the account's idempresa parameter, reserves the next nosso número and
 * appends its check digit, builds the mora and multa messages, and saves them with a first-issue
 * timestamp. On later calls, it reuses the saved fields and only stamps the second-issue time.
 * Both paths then build the barcode and IPTE from the account's site and code and write them back,
 * returning any failure as an Exception instead of throwing it.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Extensions;
using CALTARIX.Bancario.CNAB.Std.BRADESCO;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Bradesco : ClasseBaseNegocios
    {
        #region "Parâmetros"

        public const String cntBDC_CodEmpresa = "bcd_400_codempresa";    //  Codigo Empresa.

        public const String cntBDC_IdEmpresa = "bdc_400_idempresa";    //  Id Empresa.
        public const String cntBDC_PriInstrucao = "bdc_400_priInstrucao";    //  Primeira Instrução.

        public const String cntBDC_SegInstrucao = "bdc_400_segInstrucao";    //  Segunda Instrução.


        /// <summary>
        /// Key of the percentage that is applied to the title's net value (tore_valu_liqu) to get
        /// the daily mora amount shown in the mora message.
        /// </summary>
        public const String cntBDC_PercDiasAtraso = "bdc_400_PercDiasAtraso";    //  Perc Dias Atraso (Percentual Juros).
        

        public const String cntBDC_MsgBoleto = "bdc_400_msgboleto";    //  Mensagem do Boleto.

        /// <summary>
        /// Key of the percentage that is applied to the title's net value to get the multa amount;
        /// a result of zero or less switches to the waived-multa text.
        /// </summary>
        public const String cntBDC_PercentualMulta = "bdc_400_PercentualMulta";    //  % Multa.

        /// <summary>
        /// Key of the account parameter that marks an account for local printing; an account with
        /// value 'S' is used when the caller passes no account.
        /// </summary>
        public const String cntBDC_ImpressaoBoletoLocal = "bdc_400_PrintBoletoLocal";
        /// <summary>
        /// Key of the account parameter that holds the last nosso número sequential; it is handed
        /// to Sequencial_Nosso_Numero.Reservar along with the increment rule.
        /// </summary>
        public const String cntBDC_SequencialNossoNum = "bdc_400_SequencialNossoNum";

        #endregion "Parâmetros"

        #region "Mensagens"

        /// <summary>
        /// 0: Valor de mora, já formatado com o cifrão inicial (ex.: R$ 0,09).
        /// </summary>
        private const String cntMsg_Mora = "APOS O VENCIMENTO COBRAR MORA DE {0} AO DIA";

        /// <summary>
        /// 0: Data de vencimento do título, no formato dd/mm/yyyy (ex.: 13/09/2001).
        /// 1: Valor de multa, já formatado com o cifrão inicial (ex.: R$ 0,09).
        /// </summary>
        private const String cntMsg_Multa = "APOS {0} MULTA DE {1}";

        /// <summary>
        /// Written when the multa comes out as zero or less, so a first issue always fills
        /// tore_msg_multa, unlike tore_msg_mora, which can stay empty.
        /// </summary>
        private const String cntMsg_Multa_Dispensada = "DISPENSAR MULTA";

        #endregion "Mensagens"

        #region "Nosso Número"

        /// <summary>
        /// O Nosso Número do Bradesco deve ter exatamente 11 posições.
        /// </summary>
        private const Int32 cntTamanho_Nosso_Numero = 11;

        /// <summary>
        /// A Carteira do Bradesco está antecipada no campo idempresa.
        /// A Carteira deve ser armazenada à parte e recortada como parâmetro para geração de boletos.
        /// </summary>
        private const Int32 cntPosicao_Carteira_No_IdEmpresa = 2;
        /// <summary>
        /// With the position 2, the carteira is characters 2 and 3 of the trimmed idempresa, so the
        /// value needs at least 4 characters; for example, "0009012345" gives carteira "09".
        /// </summary>
        private const Int32 cntTamanho_Carteira = 2;

        #endregion "Nosso Número"

        /// <summary>
        /// The connection string kept by the base class is read later as myString_Conexao to open a
        /// new connection on each call.
        /// </summary>
        public Bradesco(String sID_Sessao, String sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Preenche os campos do boleto no título (Account_ToReceive) com informações da conta bancária e da possível cobrança bancária configurada.
        /// Retorna nulo caso tenha obtido sucesso, ou uma exceção caso tenha falhado.
        /// </summary>
        public Exception Preencher_Boleto(Int32 tore_id, String sBacc_Pkey)
        {
            // Declared outside the try so the finally block can still see it and close it after
            // any return or exception.
            ConexaoSqlClient neg_Conexao = null;

            Stored_Procedure neg_Stored_Procedure;

            DataRow drTitulo;

            SQLEdit neg_SQLEdit;

            String sIn_Carteira;

            String sIn_NossoNumero;

            Decimal dValu_Juros;

            String sIn_MsgJuros;

            Decimal dValu_Multa;

            String sIn_MsgMulta;

            String sIn_MsgCorpo;

            try
            {
                neg_Conexao = new ConexaoSqlClient(this.myString_Conexao);

                #region "Inicializações"

                sIn_Carteira = string.Empty;

                sIn_NossoNumero = string.Empty;

                dValu_Juros = default(Decimal);

                sIn_MsgJuros = string.Empty;

                dValu_Multa = default(Decimal);

                sIn_MsgMulta = string.Empty;

                sIn_MsgCorpo = string.Empty;

                #endregion "Inicializações"

                neg_Stored_Procedure = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Bradesco_Pegar_Dados");

                neg_Stored_Procedure.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);

                neg_Conexao.Carregar_Stored_Procedure(neg_Stored_Procedure);

                // An empty result means there is no such title, and a
                // RegistroNaoEncontrado_Exception is returned, not thrown.
                if (neg_Stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new RegistroNaoEncontrado_Exception($"Título não encontrado (tore_id = {tore_id})");
                }

                drTitulo = neg_Stored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                //  Check do título.
                if (drTitulo["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(drTitulo["acpa_cobr_bancaria"]))
                {
                    // Rejects titles that have no payment type, or whose payment type has
                    // acpa_cobr_bancaria set to false.
                    return new Exception($"O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {tore_id})");
                }

                //  Caso o título já tenha preenchidos todos os campos necessários, usa os valores do título. Caso contrário, preenche com os valores da conta bancária configurada.
                if (drTitulo["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //  Se a conta bancária para geração do boleto não foi informada, usa a conta marcada para impressão local, caso exista.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        sBacc_Pkey = neg_Conexao.Pegar_Campo($"SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '{cntBDC_ImpressaoBoletoLocal}' AND bacp_valu = 'S'").ToString().Trim();
                    }

                    // Checked again after the lookup, so this one error covers both a missing
                    // argument and no account flagged for local printing.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception($"Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {tore_id})");
                    }

                    var sIn_Bdc_IdEmpresa = clsParametro.Pegar(neg_Conexao, cntBDC_IdEmpresa, sBacc_Pkey).Valor;

                    // Guards the Substring below, which would otherwise throw on a short value.
                    if (sIn_Bdc_IdEmpresa.Trim().Length < (cntPosicao_Carteira_No_IdEmpresa + cntTamanho_Carteira))
                    {
                        return new Exception($"O parâmetro {cntBDC_IdEmpresa} da conta bancária não está preenchido corretamente: são necessárias ao menos {(cntPosicao_Carteira_No_IdEmpresa + cntTamanho_Carteira)} posições para extrair a carteira (tore_id = {tore_id})");
                    }

                    sIn_Carteira = sIn_Bdc_IdEmpresa.Trim().Substring(cntPosicao_Carteira_No_IdEmpresa, cntTamanho_Carteira);

                    //
                    //  Pega e incrementa o sequencial do nosso número.
                    //

                    String sSequencial = Sequencial_Nosso_Numero.Reservar(neg_Conexao, sBacc_Pkey, cntBDC_SequencialNossoNum, false, tore_id, (sLido) =>
                    {
                        // Takes only the digits of the stored value and adds one; for example, a
                        // stored "00000000041" gives 42.
                        Int64 iIncremento = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                        // The sequential has to fit in 11 digits: 99999999999 + 1 gives a 12-digit
                        // number and throws here, and the outer catch turns that into the returned
                        // exception.
                        if (iIncremento.ToString().Length > cntTamanho_Nosso_Numero) throw new Exception($"A faixa de nosso número da conta bancária se esgotou: o parâmetro {cntBDC_SequencialNossoNum} chegou a {iIncremento}, acima das {cntTamanho_Nosso_Numero} posições do layout do Bradesco (tore_id = {tore_id})");

                        return iIncremento.ToString();
                    });

                    // The reserved sequential is widened to the 11 positions of the Bradesco nosso
                    // número before the check digit is added.
                    sIn_NossoNumero = sSequencial.CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);

                    // The check digit is computed over carteira plus nosso número, for example
                    // "09" + "00000000042"; an empty result means it could not be computed.
                    String sIn_NossoNumero_DAC = CALTARIX.Bancario.CNAB.Std.BRADESCO.clsBoleto.Modulo11_Base_7_Nosso_Numero_Bradesco(sIn_Carteira + sIn_NossoNumero);

                    if (sIn_NossoNumero_DAC.IsNullOrWhiteSpace())
                    {
                        return new Exception($"Não foi possível calcular o DAC do nosso número: carteira '{sIn_Carteira}' e nosso número '{sIn_NossoNumero}' precisam ser numéricos (tore_id = {tore_id})");
                    }

                    // The saved nosso número carries its check digit at the end, which is why
                    // tore_boleto_nosso_numero_dac is written empty further down.
                    sIn_NossoNumero += sIn_NossoNumero_DAC;

                    //
                    //  Mensagem de mora.
                    //

                    //  Pega o valor de Mora.
                    dValu_Juros = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(drTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(neg_Conexao, cntBDC_PercDiasAtraso, sBacc_Pkey));

                    // With no positive mora, tore_msg_mora is saved as an empty string.
                    if (dValu_Juros > Decimal.Zero)
                    {
                        sIn_MsgJuros = String.Format(Bradesco.cntMsg_Mora, dValu_Juros.ToString("C"));
                    }

                    //
                    //  Mensagem de multa.
                    //

                    //  Pega o valor de Multa.
                    dValu_Multa = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(drTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(neg_Conexao, cntBDC_PercentualMulta, sBacc_Pkey));

                    if (dValu_Multa > Decimal.Zero)
                    {
                        sIn_MsgMulta = String.Format(Bradesco.cntMsg_Multa, Convert.ToDateTime(drTitulo["tore_due__date"]).ToString("dd/MM/yyyy"), dValu_Multa.ToString("C"));
                    }
                    else
                    {
                        sIn_MsgMulta = Bradesco.cntMsg_Multa_Dispensada;
                    }

                    //
                    //  Mensagem no corpo do boleto.
                    //

                    //  Pega a mensagem.
                    sIn_MsgCorpo = clsParametro.Pegar(neg_Conexao, cntBDC_MsgBoleto, sBacc_Pkey).Valor;

                    //  Seta as informações no título.
                    neg_SQLEdit = new SQLEdit();

                    // The filter is built from the integer tore_id, so only this title's row is
                    // updated.
                    neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                    neg_SQLEdit.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    // Single quotes in the account key are doubled before it is embedded in the
                    // SQL literal.
                    String sIn_Bank = neg_Conexao.Pegar_Campo($"SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '{sBacc_Pkey.Replace("'", "''")}'").ToString().Trim();

                    neg_SQLEdit.Fd("tore_boleto_bank_fkey", sIn_Bank);

                    neg_SQLEdit.Fd("tore_boleto_carteira", sIn_Carteira);

                    neg_SQLEdit.Fd("tore_boleto_nosso_numero", sIn_NossoNumero);

                    //  Seta a mensagem no corpo do boleto.
                    neg_SQLEdit.Fd("tore_boleto_msg_corpo", sIn_MsgCorpo);

                    neg_SQLEdit.Fd("tore_msg_mora", sIn_MsgJuros);
                    neg_SQLEdit.Fd("tore_msg_multa", sIn_MsgMulta);

                    // The NoChanges type makes GETDATE() and NULL go into the SQL as expressions,
                    // not as quoted text; a first issue also clears any second-issue time.
                    neg_SQLEdit.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    neg_SQLEdit.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    neg_SQLEdit.CreateSQL();

                    neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);
                }
                else
                {
                    // Reprint path: the account saved on the title takes the place of the
                    // sBacc_Pkey argument, and no new sequential is reserved, so the nosso número
                    // stays the same on every reprint.
                    sBacc_Pkey = drTitulo["tore_boleto_bacc_fkey"].ToString().Trim();
                    sIn_Carteira = drTitulo["tore_boleto_carteira"].ToString().Trim();
                    sIn_NossoNumero = drTitulo["tore_boleto_nosso_numero"].ToString().Trim();
                    sIn_MsgCorpo = drTitulo["tore_boleto_msg_corpo"].ToString();
                    sIn_MsgJuros = drTitulo["tore_msg_mora"].ToString();
                    sIn_MsgMulta = drTitulo["tore_msg_multa"].ToString();

                    neg_SQLEdit = new SQLEdit();
                    neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                    // Only the second-issue timestamp changes; the saved messages and nosso número
                    // are left as they are.
                    neg_SQLEdit.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    neg_SQLEdit.CreateSQL();

                    neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);
                }

                //
                //  Pronto, com todos os campos necessários preenchidos, agora gera os dados de impressão do boleto.
                //
                    
                String sBacc_Code = neg_Conexao.Pegar_Campo($"SELECT bacc_code FROM Bank_Account WHERE bacc_pkey = '{sBacc_Pkey.Replace("'", "''")}'").ToString().Trim();

                // Code and site are read from the account in use after either branch, so a reprint
                // uses the title's saved account even if the caller passed another.
                String sBacc_Site = neg_Conexao.Pegar_Campo($"SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '{sBacc_Pkey.Replace("'", "''")}'").ToString().Trim();

                // Due date and amount always come from the title row, so a reprint picks up any
                // change to them made since the first issue.
                clsBoleto.clsBoleto_Preenchido objBoleto = clsBoleto.Gerar_Dados_Boleto(sBacc_Site, sBacc_Code, sIn_Carteira, sIn_NossoNumero, Convert.ToDateTime(drTitulo["tore_due__date"]), Convert.ToDecimal(drTitulo["tore_valu_liqu"]));

                if (!objBoleto.Sucesso)
                {
                    // The generator's own error text is returned with the tore_id added, and the
                    // barcode fields stay as they were.
                    return new Exception($"{objBoleto.Erro} - (tore_id = {tore_id})");
                }

                neg_SQLEdit = new SQLEdit();

                neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                neg_SQLEdit.Fd("tore_boleto_ipte", objBoleto.IPTE_Formatado);

                neg_SQLEdit.Fd("tore_boleto_barras", objBoleto.Codigo_Barras);

                // A fixed marker is stored in this field instead of an encoded barcode image.
                neg_SQLEdit.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");

                neg_SQLEdit.Fd("tore_boleto_nosso_numero_dac", String.Empty);  //  O DAC do Bradesco é colocado no Nosso Número diretamente.

                neg_SQLEdit.CreateSQL();

                neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);

                return null;
            }
            catch (Exception ex)
            {
                // Every failure, including the range error thrown in the increment rule, ends up
                // here as the return value, so callers must check for a non-null result.
                return ex;
            }
            finally
            {
                // The connection is closed only if it is still open, so a failure while creating
                // it does not raise a second error here.
                if (neg_Conexao != null && neg_Conexao.Estado_Conexao == ConnectionState.Open) neg_Conexao.Fechar();
            }
        }
    }
}
