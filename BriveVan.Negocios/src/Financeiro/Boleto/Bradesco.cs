/*
 * Fills the bank-collection slip data of one receivable title for an account set up with the
 * Bradesco CNAB 400 parameters, and writes it back to Account_ToReceive inside one transaction.
 * Preencher_Boleto reads the title through a stored procedure. If the title has never been issued,
 * it builds a first issue: the account, the carteira taken from IdEmpresa, the next nosso número
 * plus its DAC, and the mora and multa messages. If the title already carries an account, it
 * reuses the stored values and only stamps the second-issue time. Both paths then get the
 * digitable line and bar code from clsBoleto.Gerar_Dados_Boleto and store them. Failures are
 * returned, not thrown; null means success.
 */
using System;
using System.Data;
using BriveVan.Objetos.CNAB;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Bancario.CNAB.Std.BRADESCO;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Montagem de dados de boleto da cobrança bancária do Bradesco (CNAB 400).
    /// </summary>
    public class Bradesco : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters; Preencher_Boleto reads the IdEmpresa, percentage
        /// and message keys, passing the bank account key as the second argument to
        /// clsParametro.Pegar.
        /// </summary>
        public const string cntBDC_CodEmpresa            = "bcd_400_codempresa";
        public const string cntBDC_IdEmpresa             = "bdc_400_idempresa";
        public const string cntBDC_PriInstrucao          = "bdc_400_priInstrucao";
        public const string cntBDC_SegInstrucao          = "bdc_400_segInstrucao";
        public const string cntBDC_PercDiasAtraso        = "bdc_400_PercDiasAtraso";
        public const string cntBDC_MsgBoleto             = "bdc_400_msgboleto";
        public const string cntBDC_PercentualMulta       = "bdc_400_PercentualMulta";
        /// <summary>Parâmetro da conta: boletos desta conta são impressos localmente</summary>
        public const string cntBDC_ImpressaoBoletoLocal  = "bdc_400_PrintBoletoLocal";
        /// <summary>Parâmetro da conta: última sequência de nosso número gerada</summary>
        public const string cntBDC_SequencialNossoNum    = "bdc_400_SequencialNossoNum";

        /// <summary>Mensagem de juros de mora do boleto</summary>
        private const string cntMsg_Mora                 = "APOS O VENCIMENTO COBRAR MORA DE {0} AO DIA";
        /// <summary>Mensagem de multa por atraso do boleto</summary>
        private const string cntMsg_Multa                = "APOS {0} MULTA DE {1}";
        /// <summary>
        /// Written to tore_msg_multa when the computed fine amount is zero or less, so a first
        /// issue never leaves the multa message empty.
        /// </summary>
        private const string cntMsg_Multa_Dispensada     = "DISPENSAR MULTA";

        /// <summary>
        /// Length of the nosso número before the DAC is appended; the sequence is padded to this
        /// size, and the overflow check in the sequence lambda uses it too.
        /// </summary>
        private const int cntTamanho_Nosso_Numero        = 11;
        /// <summary>A carteira fica no IdEmpresa: 2 posições a partir da posição 2</summary>
        private const int cntPosicao_Carteira_No_IdEmpresa = 2;
        /// <summary>
        /// With position 2 and length 2, IdEmpresa needs at least 4 characters; for an IdEmpresa of
        /// "0312345" the carteira is "12".
        /// </summary>
        private const int cntTamanho_Carteira            = 2;

        public Bradesco(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Preenche os dados do boleto no título a receber: conta bancária (informada ou
        /// a da impressão local configurada), carteira, nosso número com DAC, linha
        /// digitável, código de barras e marcador da imagem do código, mensagens, banco e
        /// data de emissão da 1a via. Reemissão de título já preenchido apenas carimba a
        /// 2a via, usando os dados gravados.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            // Declared outside try so finally can close the connection; bTransacao tells finally
            // whether a rollback is still owed, and it is cleared right after commit.
            ConexaoSqlClient con = null;
            bool bTransacao = false;
            try
            {
                con = new ConexaoSqlClient(this.myString_Conexao);
                string sCarteira = string.Empty;
                string sNossoNumero = string.Empty;
                decimal dPercMora = 0;
                string sMensMora = string.Empty;
                decimal dPercMulta = 0;
                string sMensMulta = string.Empty;
                string sMensCorpo = string.Empty;

                Stored_Procedure spBoleto = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Bradesco_Pegar_Dados");
                spBoleto.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                con.Carregar_Stored_Procedure(spBoleto);
                // Zero rows means the title id does not exist; this returns before any transaction
                // is opened, so finally only closes the connection.
                if (spBoleto.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                System.Data.DataRow drRow = spBoleto.Retorno_DataSet.Tables[0].Rows[0];
                // A title with no payment type, or whose payment type has acpa_cobr_bancaria
                // false, gets no slip.
                if (drRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || System.Convert.ToBoolean(drRow["acpa_cobr_bancaria"]) == false)
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                // The transaction starts only after the read-only checks; from here on, any return
                // or exception leaves bTransacao true, and finally rolls back the updates made on
                // this connection.
                con.Transacao_Begin();
                bTransacao = true;

                // An empty tore_boleto_bacc_fkey marks a title never issued; once the first issue
                // stores an account here, later calls take the reissue branch.
                if (drRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //1a via: conta bancária informada ou a marcada para impressão local
                    if (sBacc_Pkey.IsNullOrWhiteSpace()) sBacc_Pkey = con.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'bdc_400_PrintBoletoLocal' AND bacp_valu = 'S'", null).ToString().Trim();
                    // Reached when neither the argument nor a parameter row with the value 'S'
                    // gave an account; the trimmed result counts as blank here too.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    // Sequência de nosso número controlada pelo parâmetro bdc_400_SequencialNossoNum:
                    //   - 1a via:   somente incrementa o parâmetro bdc_400_SequencialNossoNum
                    //   - reemissão: usa o nº já gravado no título
                    string sIdEmpresa = clsParametro.Pegar(con, cntBDC_IdEmpresa, sBacc_Pkey).Valor.Trim();
                    // Guards the Substring below, which would throw for an IdEmpresa shorter than
                    // 4 characters.
                    if (sIdEmpresa.Length < (cntPosicao_Carteira_No_IdEmpresa + cntTamanho_Carteira))
                        return new Exception(string.Format("O parâmetro {0} da conta bancária não está preenchido corretamente: são necessárias ao menos {1} posições para extrair a carteira (tore_id = {2})", cntBDC_IdEmpresa, cntPosicao_Carteira_No_IdEmpresa + cntTamanho_Carteira, tore_id));
                    sCarteira = sIdEmpresa.Substring(cntPosicao_Carteira_No_IdEmpresa, cntTamanho_Carteira);

                    // Reservar gets this connection, so it runs inside the open transaction; the
                    // lambda turns the last stored value into the next number.
                    sNossoNumero = Sequencial_Nosso_Numero.Reservar(con, sBacc_Pkey, cntBDC_SequencialNossoNum, false, tore_id, sLido =>
                    {
                        // Only the digits of the stored value are kept before adding one, so a
                        // stored "00000000041" gives 42.
                        long iNumero = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;
                        // A stored 99999999999 becomes 100000000000, which has 12 digits, so the
                        // lambda throws instead of returning a number that does not fit 11
                        // positions.
                        if (iNumero.ToString().Length > cntTamanho_Nosso_Numero)
                            throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do layout do Bradesco (tore_id = {3})", cntBDC_SequencialNossoNum, iNumero, cntTamanho_Nosso_Numero, tore_id));
                        return iNumero.ToString();
                    });
                    // The zero padding to 11 positions is what the DAC calculation and the stored
                    // nosso número both rely on.
                    sNossoNumero = sNossoNumero.CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);

                    //DAC do nosso número: módulo 11 BASE 7 sobre carteira + nosso número
                    string sDAC = clsBoleto.Modulo11_Base_7_Nosso_Numero_Bradesco(sCarteira + sNossoNumero);
                    // The message below gives the cause of an empty DAC: the carteira or the nosso
                    // número is not numeric.
                    if (sDAC.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Não foi possível calcular o DAC do nosso número: carteira '{0}' e nosso número '{1}' precisam ser numéricos (tore_id = {2})", sCarteira, sNossoNumero, tore_id));
                    // The DAC is appended, so tore_boleto_nosso_numero holds number plus check
                    // digit, and the reissue branch passes that stored value unchanged to
                    // Gerar_Dados_Boleto.
                    sNossoNumero = sNossoNumero + sDAC;

                    decimal dPercMoraDia = Negocios.Financeiro.Boleto.Util_Boleto.Pegar_Percentual(con, cntBDC_PercDiasAtraso, sBacc_Pkey);
                    // The daily mora amount comes from the net value tore_valu_liqu and the
                    // account percentage; a result of zero or less leaves the mora message empty.
                    dPercMora = Negocios.Financeiro.Boleto.Util_Boleto.Aplicar_Percentual_Truncado(System.Convert.ToDecimal(drRow["tore_valu_liqu"]), dPercMoraDia);
                    if (dPercMora > 0)
                        sMensMora = string.Format(cntMsg_Mora, dPercMora.ToString("C"));

                    decimal dPercMultaAtraso = Negocios.Financeiro.Boleto.Util_Boleto.Pegar_Percentual(con, cntBDC_PercentualMulta, sBacc_Pkey);
                    // Same calculation with the fine percentage; the message carries the due date
                    // as dd/MM/yyyy and the amount in the current culture's "C" currency format.
                    dPercMulta = Negocios.Financeiro.Boleto.Util_Boleto.Aplicar_Percentual_Truncado(System.Convert.ToDecimal(drRow["tore_valu_liqu"]), dPercMultaAtraso);
                    if (dPercMulta > 0)
                        sMensMulta = string.Format(cntMsg_Multa, System.Convert.ToDateTime(drRow["tore_due__date"]).ToString("dd/MM/yyyy"), dPercMulta.ToString("C"));
                    else
                        sMensMulta = cntMsg_Multa_Dispensada;

                    // The body message is stored as read, without trimming.
                    sMensCorpo = clsParametro.Pegar(con, cntBDC_MsgBoleto, sBacc_Pkey).Valor;

                    SQLEdit sqlBoleto = new SQLEdit();
                    sqlBoleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    sqlBoleto.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    // A pkey do banco copiada do cadastro de conta bancária gravada no título
                    string sBoletoBank = con.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim();
                    sqlBoleto.Fd("tore_boleto_bank_fkey", sBoletoBank);
                    sqlBoleto.Fd("tore_bank_fkey", sBoletoBank);
                    sqlBoleto.Fd("tore_boleto_carteira", sCarteira);
                    sqlBoleto.Fd("tore_boleto_nosso_numero", sNossoNumero);
                    sqlBoleto.Fd("tore_boleto_msg_corpo", sMensCorpo);
                    sqlBoleto.Fd("tore_msg_mora", sMensMora);
                    sqlBoleto.Fd("tore_msg_multa", sMensMulta);
                    // GETDATE() is passed raw, so the database clock stamps the first issue, and a
                    // new first issue clears any second-issue stamp.
                    sqlBoleto.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.CreateSQL();
                    con.Executar_Sql(sqlBoleto.SQL);
                }
                else
                {
                    //2a via: reemissão usa os dados salvos no título
                    sBacc_Pkey = drRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    sCarteira = drRow["tore_boleto_carteira"].ToString().Trim();
                    sNossoNumero = drRow["tore_boleto_nosso_numero"].ToString().Trim();
                    sMensCorpo = drRow["tore_boleto_msg_corpo"].ToString();
                    sMensMora = drRow["tore_msg_mora"].ToString();
                    sMensMulta = drRow["tore_msg_multa"].ToString();

                    SQLEdit sqlBoleto = new SQLEdit();
                    sqlBoleto.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                    // Only the second-issue time changes; the first-issue stamp stays as it was.
                    sqlBoleto.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqlBoleto.CreateSQL();
                    con.Executar_Sql(sqlBoleto.SQL);
                }

                // Runs after both branches, since each one sets sBacc_Pkey; bacc_code and
                // bacc_site of that account feed Gerar_Dados_Boleto along with the carteira, nosso
                // número, due date and net value.
                string sCodigoCedente = con.Pegar_Campo("SELECT bacc_code FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim();
                clsBoleto.clsBoleto_Preenchido Boleto = clsBoleto.Gerar_Dados_Boleto(
                    con.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'", null).ToString().Trim(),
                    sCodigoCedente,
                    sCarteira,
                    sNossoNumero,
                    System.Convert.ToDateTime(drRow["tore_due__date"]),
                    System.Convert.ToDecimal(drRow["tore_valu_liqu"]));
                // A failed generation returns its error with the title id, and finally rolls back
                // the stamps written above.
                if (Boleto.Sucesso == false)
                    return new Exception(string.Format("{0} - (tore_id = {1})", Boleto.Erro, tore_id));

                // Second update in the same transaction: it stores the formatted digitable line,
                // the bar code and the fixed marker text, and writes the separate DAC column empty
                // because the DAC is already inside the nosso número.
                SQLEdit sqlDados = new SQLEdit();
                sqlDados.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id), SQLEdit.eType.Update);
                sqlDados.Fd("tore_boleto_ipte", Boleto.IPTE_Formatado);
                sqlDados.Fd("tore_boleto_barras", Boleto.Codigo_Barras);
                sqlDados.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                sqlDados.Fd("tore_boleto_nosso_numero_dac", string.Empty);
                sqlDados.CreateSQL();
                con.Executar_Sql(sqlDados.SQL);

                // Commit, then clear bTransacao so finally only closes the connection.
                con.Transacao_Commit();
                bTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // Any exception raised inside try is returned to the caller instead of
                // propagating; finally still runs.
                return ex;
            }
            finally
            {
                // Cleanup happens only while the connection is open; the loop rolls back until
                // Contador_Transacoes reaches zero, so nested transactions on this connection are
                // unwound as well.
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
