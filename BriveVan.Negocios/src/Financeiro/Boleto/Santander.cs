/*
 * Fills in the boleto data of one receivable title for a Santander account in one database
 * transaction, following the same steps as the Itaú version. On first issue, the nosso número is a
 * 7-digit sequence or year-and-code value with a modulo-11 DAC appended, and the juros message
 * comes from an account parameter. On reprint, the stored values are reused. The cedente code is
 * read from the account parameters on both paths, then clsBoleto.Gerar_Dados_Boleto builds the
 * digit line and barcode, which are written back before commit.
 */
using System;
using System.Data;
using BriveVan.Objetos.CNAB;
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.SANTANDER;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Santander : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters, read through clsParametro.Pegar with the bank
        /// account key.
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
        /// <summary>
        /// The same key is written as a literal in the fallback account query, so both must change
        /// together.
        /// </summary>
        public const string cntBNP_ImpressaoBoletoLocal = "bnp_400_PrintBoletoLocal";
        public const string cntBNP_Msg_Boleto_Local = "bnp_400_Msg_Boleto_Local";
        public const string cntBNP_Msg_Juros_Boleto_Local = "bnp_400_Msg_Boleto_Juros";
        public const string cntBNP_CodigoCedente = "bnp_400_CodigoCedente";
        public const string cntBNP_SequencialNossoNum = "bnp_400_SequencialNossoNum";

        //Parâmetros do cálculo do nosso número do Santander: sequencial de 7 + DAC de 1 = 8 dígitos
        private const int cntTamanho_Sequencial = 7;
        /// <summary>
        /// The width to which the nosso número, DAC included, is zero-filled before storage.
        /// </summary>
        private const int cntTamanho_Nosso_Numero = 13;
        /// <summary>
        /// Year digits plus code digits (2 + 5) match the 7-digit sequence, so both ways of
        /// building the nosso número give 7 characters before the DAC.
        /// </summary>
        private const int cntTamanho_Ano = 2;
        private const int cntTamanho_Codigo = 5;

        public Santander(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Returns null on success or the error as an Exception object. Exceptions are caught and
        /// returned, never thrown to the caller. sBacc_Pkey matters only when the title has no
        /// account yet.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient objConexao = null;
            // True from Transacao_Begin until commit. While it is set, finally rolls back, so any
            // return or exception in between undoes the updates.
            var bTransacao_Controlada = false;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                SQLEdit objSql;
                var sNro_Carteira = string.Empty;
                var sCedente = string.Empty;
                var sNosso_Numero = string.Empty;
                var sMsg_Juros = string.Empty;
                var sMsg_Multa = string.Empty;
                var sMsg_Boleto_Local = string.Empty;

                //Manipula parâmetros
                //----------------------------
                var objSP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Santander_Pegar_Dados");
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                var rowTitulo = objSP.Retorno_DataSet.Tables[0].Rows[0];

                if (rowTitulo["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(rowTitulo["acpa_cobr_bancaria"]))
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                objConexao.Transacao_Begin();
                bTransacao_Controlada = true;

                // An empty account key on the title means first issue; a filled one means a
                // reprint with the stored data.
                if (rowTitulo["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //Se título ainda não tem conta bancária, ou se veio vazia do parâmetro de entrada, usa a última usada, indicada para Impressão Local
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objConexao.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'bnp_400_PrintBoletoLocal' AND bacp_valu = 'S'").ToString().Trim();

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    sNro_Carteira = clsParametro.Pegar(objConexao, cntBNP_NumeroCarteira, sBacc_Pkey).Valor.Trim();

                    var sNosso_Numero_Seq = Sequencial_Nosso_Numero.Reservar(objConexao, sBacc_Pkey, cntBNP_SequencialNossoNum, true, tore_id,
                        sLido =>
                        {
                            // Takes the digits of the last value plus one; for example, "0000041"
                            // gives 42. The check below rejects a result longer than 7 digits:
                            // "9999999" gives 10000000, which has 8. That exception is not caught
                            // inside Reservar, so it reaches the catch below, is returned, and the
                            // transaction is rolled back.
                            var iProximo = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                            if (iProximo.ToString().Length > cntTamanho_Sequencial)
                                throw new Exception(string.Format("A faixa de nosso número da conta bancária se esgotou: o parâmetro {0} chegou a {1}, acima das {2} posições do sequencial do Santander (tore_id = {3})", cntBNP_SequencialNossoNum, iProximo, cntTamanho_Sequencial, tore_id));

                            // The result is returned without zero-fill, so the value handed to the
                            // parameter write is the bare number, such as "42". Padding to 7
                            // happens afterwards.
                            return iProximo.ToString();
                        });

                    // This is the fallback: the last 2 characters of the year plus the last 5
                    // digits of the code, zero-filled to 5. For example, code "A-123456" keeps
                    // "23456".
                    if (sNosso_Numero_Seq.IsNullOrWhiteSpace())
                        sNosso_Numero = rowTitulo["tore_year"].ToString().CALTARIX_Pegar_Direita(cntTamanho_Ano) + rowTitulo["tore_code"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Pegar_Direita(cntTamanho_Codigo).CALTARIX_Preencher_Zeros(cntTamanho_Codigo);
                    else
                        sNosso_Numero = sNosso_Numero_Seq.CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);

                    // An empty check digit stops the issue before this branch writes anything; the
                    // return still rolls back through finally.
                    var dAux = clsBoleto.Modulo11_SANTANDER(sNosso_Numero);
                    if (dAux.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Não foi possível calcular o DAC do nosso número '{0}': o valor precisa ser numérico (tore_id = {1})", sNosso_Numero, tore_id));

                    // The DAC is appended and the result zero-filled to 13. For example, "0000042"
                    // plus its digit makes 8 characters, which are then filled to 13.
                    sNosso_Numero = (sNosso_Numero + dAux).CALTARIX_Preencher_Zeros(cntTamanho_Nosso_Numero);

                    sCedente = clsParametro.Pegar(objConexao, cntBNP_CodigoCedente, sBacc_Pkey).Valor.Trim();
                    // The juros text is used as configured, only upper-cased, with no amount
                    // computed. The multa message is left empty on first issue.
                    sMsg_Juros = clsParametro.Pegar(objConexao, cntBNP_Msg_Juros_Boleto_Local, sBacc_Pkey).Valor.Trim().ToUpper();
                    sMsg_Multa = string.Empty;
                    sMsg_Boleto_Local = clsParametro.Pegar(objConexao, cntBNP_Msg_Boleto_Local, sBacc_Pkey).Valor.Trim();

                    objSql = new SQLEdit();
                    objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                    objSql.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    // The bank key comes from the account row and is saved in both bank columns of
                    // the title.
                    var sBank_Pkey = objConexao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();

                    objSql.Fd("tore_boleto_bank_fkey", sBank_Pkey);
                    objSql.Fd("tore_bank_fkey", sBank_Pkey);
                    objSql.Fd("tore_boleto_carteira", sNro_Carteira);
                    objSql.Fd("tore_boleto_nosso_numero", sNosso_Numero);
                    objSql.Fd("tore_boleto_msg_corpo", sMsg_Boleto_Local);
                    objSql.Fd("tore_msg_mora", sMsg_Juros);
                    objSql.Fd("tore_msg_multa", sMsg_Multa);
                    objSql.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.INSTRUCAO);
                    objSql.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.INSTRUCAO);

                    objSql.CreateSQL();
                    objConexao.Executar_Sql(objSql.SQL);
                }
                else
                {
                    sBacc_Pkey = rowTitulo["tore_boleto_bacc_fkey"].ToString().Trim();
                    sNro_Carteira = rowTitulo["tore_boleto_carteira"].ToString().Trim();
                    sNosso_Numero = rowTitulo["tore_boleto_nosso_numero"].ToString().Trim();
                    sMsg_Boleto_Local = rowTitulo["tore_boleto_msg_corpo"].ToString();
                    sMsg_Juros = rowTitulo["tore_msg_mora"].ToString();
                    sMsg_Multa = rowTitulo["tore_msg_multa"].ToString();

                    // The cedente is not stored on the title, so a reprint reads it again from the
                    // account parameters. A changed parameter therefore changes the reprinted
                    // digit line.
                    sCedente = clsParametro.Pegar(objConexao, cntBNP_CodigoCedente, sBacc_Pkey).Valor.Trim();

                    objSql = new SQLEdit();
                    objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                    objSql.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.INSTRUCAO);
                    objSql.CreateSQL();
                    objConexao.Executar_Sql(objSql.SQL);
                }

                //Gera boleto
                //----------------------------
                var objBoleto_Preenchido = clsBoleto.Gerar_Dados_Boleto(sCedente, sNro_Carteira, sNosso_Numero, Convert.ToDateTime(rowTitulo["tore_due__date"]), Convert.ToDecimal(rowTitulo["tore_valu_liqu"]));
                if (!objBoleto_Preenchido.Sucesso)
                    return new Exception(string.Format("{0} - (tore_id = {1})", objBoleto_Preenchido.Erro, tore_id));

                objSql = new SQLEdit();
                objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                objSql.Fd("tore_boleto_ipte", objBoleto_Preenchido.IPTE_Formatado);
                objSql.Fd("tore_boleto_barras", objBoleto_Preenchido.Codigo_Barras);
                objSql.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                // Written empty because the check digit is already the last character of
                // tore_boleto_nosso_numero.
                objSql.Fd("tore_boleto_nosso_numero_dac", string.Empty);
                objSql.CreateSQL();
                objConexao.Executar_Sql(objSql.SQL);

                objConexao.Transacao_Commit();
                bTransacao_Controlada = false;

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Rolls back until Contador_Transacoes is zero, so nested transactions are all
                // undone, then closes the connection.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Controlada)
                        while (objConexao.Contador_Transacoes > 0)
                            objConexao.Transacao_Rollback();

                    objConexao.Fechar();
                }
            }
        }
    }
}
