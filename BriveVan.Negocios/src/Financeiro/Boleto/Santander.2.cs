/*
 * Fills the boleto fields of one receivable in Account_ToReceive for a Santander account, then
 * derives its typeable line and barcode. Preencher_Boleto reads the receivable through a stored
 * procedure. On first issue it chooses the account, reserves a 7-digit sequence through
 * Sequencial_Nosso_Numero.Reservar, appends a modulo-11 DAC and stores the 13-position nosso
 * número with the messages. On reprint it reuses the stored values and only stamps the second-copy
 * time. Both paths also read the cedente code, which is not kept on the receivable, and pass it
 * with carteira, nosso número, due date and net value to clsBoleto.Gerar_Dados_Boleto. Errors come
 * back as the returned Exception; null means success.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.SANTANDER;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB;
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Santander : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters, matched against bacp_cnpa_fkey and read with
        /// clsParametro.Pegar. This class reads the carteira number, cedente code, local and
        /// interest messages, local-printing flag and sequence keys.
        /// </summary>
        public const string cntBNP_CodTransmissao = "bnp_400_CodTransmissao";
        public const string cntBNP_PercentualMultaAtraso = "bnp_400_PercentualMultaAtraso";
        public const string cntBNP_CodCarteira = "bnp_400_CodCarteira";
        public const string cntBNP_NumeroCarteira = "bnp_400_NumeroCarteira";
        public const string cntBNP_EspecieTitulo = "bnp_400_EspTitulo";
        public const string cntBNP_PriInstrucaoCobranca = "bnp_400_PriInstCobr";
        public const string cntBNP_SegInstrucaoCobranca = "bnp_400_SegInstCobr";
        public const string cntBNP_JurosPercPorDia = "bnp_400_VlrJurosPerPorDia";
        public const string cntBNP_ProtestarDiasCorridos = "bnp_400_ProtestarDiasCorridos";
        public const string cntBNP_Complemento = "bnp_400_Complemento";
        public const string cntBNP_ImpressaoBoletoLocal = "bnp_400_PrintBoletoLocal";
        public const string cntBNP_Msg_Boleto_Local = "bnp_400_Msg_Boleto_Local";
        public const string cntBNP_Msg_Juros_Boleto_Local = "bnp_400_Msg_Boleto_Juros";
        public const string cntBNP_CodigoCedente = "bnp_400_CodigoCedente";
        public const string cntBNP_SequencialNossoNum = "bnp_400_SequencialNossoNum";

        /// <summary>
        /// Sizes of the nosso número parts. The sequence has 7 digits; the fallback is 2 year
        /// characters plus 5 code digits, also 7. The result is 13 positions once the DAC is
        /// appended.
        /// </summary>
        private const int cntTamanho_Sequencial = 7;
        private const int cntTamanho_Nosso_Numero = 13;
        private const int cntTamanho_Ano = 2;
        private const int cntTamanho_Codigo = 5;

        public Santander(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Gera os campos necessários do boleto do Santander na tabela Account_ToReceive
        /// </summary>
        /// <param name="tore_id">ID do título a receber</param>
        /// <param name="sBacc_Pkey">Conta bancária a ser utilizada (opcional)</param>
        /// <returns>Exception caso tenha ocorrido algum erro</returns>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient objCon = null;
            SQLEdit objSQLEdit;
            string sCarteira, sCodCedente, sNossoNumero, sMsgJuros, sMsgMulta, sMsgCorpo;

            try
            {
                // The connection opened here is closed in finally, and only when its state is
                // Open.
                objCon = new ConexaoSqlClient(myString_Conexao);

                sCarteira = string.Empty;
                sCodCedente = string.Empty;
                sNossoNumero = string.Empty;
                sMsgJuros = string.Empty;
                sMsgMulta = string.Empty;
                sMsgCorpo = string.Empty;

                //Buscar dados do título a receber
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Santander_Pegar_Dados");
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);

                objCon.Carregar_Stored_Procedure(objSP);

                //Verifica se o título foi encontrado
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception($"Título não encontrado (tore_id = {tore_id})");

                // Only the first row is used. The payment type must exist and be flagged
                // acpa_cobr_bancaria, or an Exception is returned before any write.
                DataRow objRowToReceive = objSP.Retorno_DataSet.Tables[0].Rows[0];

                //Verifica se o tipo de pagamento do título está configurado como Cobrança Bancária
                if (objRowToReceive["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(objRowToReceive["acpa_cobr_bancaria"]))
                    return new Exception($"O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {tore_id})");

                //Se vazio, significa que o título a receber ainda não tem os campos do boleto preenchido
                if (objRowToReceive["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //Se informado um conta no parâmetro da função, utilizar essa
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objCon.Pegar_Campo($"SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '{cntBNP_ImpressaoBoletoLocal}' AND bacp_valu = 'S'").ToString().Trim();

                    // No account from the caller or the parameter table; nothing has been written
                    // yet.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception($"Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {tore_id})");

                    //Atualiza os campos do boleto na tabela
                    sCarteira = clsParametro.Pegar(objCon, cntBNP_NumeroCarteira, sBacc_Pkey).Valor.Trim();
                    // The lambda adds one to the digits read and returns the number unpadded. If
                    // it needs more than 7 digits, say a stored 9999999 giving 10000000, it throws
                    // before Reservar's conditional write. The stored sequence then stays
                    // unchanged and the exception reaches the catch below. With bVazio_Permitido
                    // true, a missing or digit-free parameter yields empty.
                    string sSequencial = Sequencial_Nosso_Numero.Reservar(objCon, sBacc_Pkey, cntBNP_SequencialNossoNum, true, tore_id, sLido =>
                    {
                        long lProximo = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;
                        if (lProximo.ToString().Length > cntTamanho_Sequencial)
                            throw new Exception($"A faixa de nosso número da conta bancária se esgotou: o parâmetro {cntBNP_SequencialNossoNum} chegou a {lProximo}, acima das {cntTamanho_Sequencial} posições do sequencial do Santander (tore_id = {tore_id})");
                        return lProximo.ToString();
                    });

                    if (sSequencial.IsNullOrWhiteSpace())
                    {
                        // Fallback without a sequence: tore_code digits 123456 keep their last
                        // five, 23456, after the last two characters of tore_year. Shorter codes
                        // are filled to five.
                        sNossoNumero = objRowToReceive["tore_year"].ToString().CALTARIX_Pegar_Direita(cntTamanho_Ano) +
                                       objRowToReceive["tore_code"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Pegar_Direita(cntTamanho_Codigo).CALTARIX_Preencher_Zeros(cntTamanho_Codigo);
                    }
                    else
                    {
                        // The sequence is filled here to 7 positions, so 1235 becomes a 7-position
                        // value.
                        sNossoNumero = sSequencial.CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);
                    }

                    // Modulo11_SANTANDER gives the check digit. An empty result is returned as an
                    // error before anything is written for this receivable.
                    string sDAC = clsBoleto.Modulo11_SANTANDER(sNossoNumero);
                    if (sDAC.IsNullOrWhiteSpace())
                        return new Exception($"Não foi possível calcular o DAC do nosso número '{sNossoNumero}': o valor precisa ser numérico (tore_id = {tore_id})");
                    // The DAC becomes part of the stored nosso número: the seven positions plus
                    // the DAC, filled to 13.
                    sNossoNumero = (sNossoNumero + sDAC).CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);

                    // The cedente code is needed by Gerar_Dados_Boleto but is not stored on the
                    // receivable, so it is read here and again on the reprint path.
                    sCodCedente = clsParametro.Pegar(objCon, cntBNP_CodigoCedente, sBacc_Pkey).Valor.Trim();

                    // The interest message is the parameter text in upper case. No fine message is
                    // produced, so tore_msg_multa is stored empty.
                    sMsgJuros = clsParametro.Pegar(objCon, cntBNP_Msg_Juros_Boleto_Local, sBacc_Pkey).Valor.Trim().ToUpper();
                    sMsgMulta = string.Empty;

                    sMsgCorpo = clsParametro.Pegar(objCon, cntBNP_Msg_Boleto_Local, sBacc_Pkey).Valor.Trim();

                    objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);
                    // Storing the account with the nosso número sends later calls to the else
                    // branch, so reprints keep the same number.
                    objSQLEdit.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    // Quotes in the account key are doubled because it is placed inside the SQL
                    // text.
                    string sBank = objCon.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                    objSQLEdit.Fd("tore_boleto_bank_fkey", sBank);

                    objSQLEdit.Fd("tore_boleto_carteira", sCarteira);
                    objSQLEdit.Fd("tore_boleto_nosso_numero", sNossoNumero);
                    objSQLEdit.Fd("tore_boleto_msg_corpo", sMsgCorpo);
                    objSQLEdit.Fd("tore_msg_mora", sMsgJuros);
                    objSQLEdit.Fd("tore_msg_multa", sMsgMulta);
                    
                    // The first issue records its time and clears any second-copy time, both as
                    // SQL expressions flagged sqlEdit_NoChanges.
                    objSQLEdit.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    objSQLEdit.CreateSQL();
                    objCon.Executar_Sql(objSQLEdit.SQL);
                }
                else
                {
                    // Reprint path: bank account, carteira, nosso número and messages come from
                    // the row written by the first issue.
                    sBacc_Pkey = objRowToReceive["tore_boleto_bacc_fkey"].ToString().Trim();
                    sCarteira = objRowToReceive["tore_boleto_carteira"].ToString().Trim();
                    sNossoNumero = objRowToReceive["tore_boleto_nosso_numero"].ToString().Trim();
                    sMsgCorpo = objRowToReceive["tore_boleto_msg_corpo"].ToString();
                    sMsgJuros = objRowToReceive["tore_msg_mora"].ToString();
                    sMsgMulta = objRowToReceive["tore_msg_multa"].ToString();
                    // The cedente code is re-read from the current parameter. A change to that
                    // parameter reaches reprints, while the stored fields do not change.
                    sCodCedente = clsParametro.Pegar(objCon, cntBNP_CodigoCedente, sBacc_Pkey).Valor.Trim();

                    objSQLEdit = new SQLEdit();

                    objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    objSQLEdit.CreateSQL();
                    objCon.Executar_Sql(objSQLEdit.SQL);
                }

                //Gera os dados que são interpretados pelo boleto e salva no banco
                var objRetorno = clsBoleto.Gerar_Dados_Boleto(sCodCedente, sCarteira, sNossoNumero, Convert.ToDateTime(objRowToReceive["tore_due__date"])
                                                                        , Convert.ToDecimal(objRowToReceive["tore_valu_liqu"]));

                // A generation failure is returned with its message and tore_id. The branch update
                // above has already been executed.
                if (!objRetorno.Sucesso)
                    return new Exception($"{objRetorno.Erro} - (tore_id = {tore_id})");

                // Second update, run only after a successful generation.
                objSQLEdit = new SQLEdit();
                objSQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                //Atualiza os campos de IPTE, Barras e DAC do Nosso Número na tabela
                objSQLEdit.Fd("tore_boleto_ipte", objRetorno.IPTE_Formatado);
                objSQLEdit.Fd("tore_boleto_barras", objRetorno.Codigo_Barras);
                // The encoded-barcode column receives a fixed literal, not a value from
                // objRetorno.
                objSQLEdit.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                // Stored empty because the DAC already ends tore_boleto_nosso_numero.
                objSQLEdit.Fd("tore_boleto_nosso_numero_dac", string.Empty);
                
                objSQLEdit.CreateSQL();
                objCon.Executar_Sql(objSQLEdit.SQL);

                return null;
            }
            catch (Exception ex)
            {
                // Any exception is returned rather than thrown, including the sequence-overflow
                // error raised inside the Reservar lambda.
                return ex;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
    }
}
