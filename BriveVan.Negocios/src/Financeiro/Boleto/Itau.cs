/*
 * Fills in the boleto data of one receivable title for an Itaú account, all inside one database
 * transaction. Preencher_Boleto loads the title through a stored procedure. On first issue it
 * assigns an account, carteira, nosso número and late-fee messages; on reprint it reuses the
 * stored values and stamps a second-copy time. Both paths then call clsBoleto.Gerar_Dados_Boleto
 * and write the digit line, barcode and DAC back to Account_ToReceive. The nosso número is
 * reserved through Sequencial_Nosso_Numero, which works inside the transaction opened here.
 */
using System;
using System.Data;
using BriveVan.Objetos.CNAB;
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.ITAU;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    public class Itau : ClasseBaseNegocios
    {
        /// <summary>
        /// Keys of per-account CNAB parameters, read through clsParametro.Pegar or
        /// Util_Boleto.Pegar_Percentual together with a bank account key.
        /// </summary>
        public const string cntITAU_NumeroCarteira = "itau_400_NumeroCarteira";
        public const string cntITAU_CodigoCarteira = "itau_400_CodigoCarteira";
        public const string cntITAU_Aceite = "itau_400_Aceite";
        public const string cntITAU_PrimInstrucaoCobranca = "itau_400_PrimInstrucaoCobranca";
        public const string cntITAU_SegInstrucaoCobranca = "itau_400_SegInstrucaoCobranca";
        public const string cntITAU_JurosDiaAtraso = "itau_400_JurosPorDiaAtraso";
        public const string cntITAU_PercentualMulta = "itau_400_Perc_Multa";
        public const string cntITAU_PrazoDeProtesto = "itau_400_PrazoProtesto";
        public const string cntITAU_Msg_Boleto_30_Pos = "itau_400_Msg_Boleto_30_Pos";
        public const string cntITAU_Msg_Boleto_40_Pos = "itau_400_Msg_Boleto_40_Pos";
        /// <summary>
        /// The same key is written as a literal in the fallback account query in Preencher_Boleto,
        /// so the two must change together.
        /// </summary>
        public const string cntITAU_ImpressaoBoletoLocal = "itau_400_PrintBoletoLocal";
        public const string cntITAU_SequencialNossoNum = "itau_400_SequencialNossoNum";
        public const string cntITAU_EnvioPorEmail = "itau_400_EnvioPorEmail";

        public Itau(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// {0} receives the computed amount formatted with ToString("C") in the current culture.
        /// </summary>
        private const string cntMsg_Juros = "APOS O VENCIMENTO COBRAR JUROS DE {0} AO DIA";
        private const string cntMsg_Multa = "APOS O VENCIMENTO COBRAR MULTA DE {0}";
        /// <summary>
        /// Returns null on success and the error as an Exception object otherwise. The catch below
        /// turns every exception into the return value, so nothing is thrown to the caller.
        /// sBacc_Pkey matters only when the title has no account yet.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, string sBacc_Pkey)
        {
            ConexaoSqlClient objConexao = null;
            // Set once the transaction opens and cleared only after commit. While it is true,
            // finally rolls back, so any return or exception in between undoes every update.
            var bTransacao_Controlada = false;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                SQLEdit objSql;
                var sNro_Carteira = string.Empty;
                var sNosso_Numero = string.Empty;
                var dJuros = decimal.Zero;
                var sMsg_Juros = string.Empty;
                var dMulta = decimal.Zero;
                var sMsg_Multa = string.Empty;
                var sMsg_Boleto_Local = string.Empty;

                //Manipula parâmetros
                //----------------------------
                var objSP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Itau_Pegar_Dados");
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                objConexao.Carregar_Stored_Procedure(objSP);

                // These checks run before the transaction opens, so returning here leaves nothing
                // to roll back; finally still closes the connection.
                if(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new RegistroNaoEncontrado_Exception(string.Format("Título não encontrado (tore_id = {0})", tore_id));

                var rowTitulo = objSP.Retorno_DataSet.Tables[0].Rows[0];

                if (rowTitulo["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(rowTitulo["acpa_cobr_bancaria"]))
                    return new Exception(string.Format("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {0})", tore_id));

                objConexao.Transacao_Begin();
                bTransacao_Controlada = true;

                // An empty account key on the title marks the first issue; a filled one means the
                // boleto is reprinted with its stored data.
                if (rowTitulo["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //Se título ainda não tem conta bancária, ou se ela veio vazia no parâmetro de entrada, usa a última usada, indicada para Impressão Local
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        sBacc_Pkey = objConexao.Pegar_Campo("SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = 'itau_400_PrintBoletoLocal' AND bacp_valu = 'S'").ToString().Trim();

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                        return new Exception(string.Format("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {0})", tore_id));

                    sNro_Carteira = clsParametro.Pegar(objConexao, cntITAU_NumeroCarteira, sBacc_Pkey).Valor;

                    // The lambda keeps the digits of the last value, parses them, adds one and
                    // zero-fills the result to 8. For example, "00001234" becomes 1234, then 1235,
                    // then "00001235". Empty is allowed, so an unset sequence yields an empty
                    // string rather than an error.
                    sNosso_Numero = Sequencial_Nosso_Numero.Reservar(objConexao, sBacc_Pkey, cntITAU_SequencialNossoNum, true, tore_id,
                        sLido =>
                            (Convert.ToInt32(sLido.CALTARIX_Pegar_Numeros()) + 1).ToString().CALTARIX_Preencher_Zeros(8));

                    // This is the fallback when the account has no sequence: the last two
                    // characters of the year, followed by the code's digits zero-filled to 6. For
                    // example, code "A-57" gives "000057".
                    if (sNosso_Numero.IsNullOrWhiteSpace())
                        sNosso_Numero = rowTitulo["Tore_Year"].ToString().CALTARIX_Pegar_Direita(2) + rowTitulo["Tore_Code"].ToString().CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(6);

                    // The interest and the fine are amounts derived from the net value and the
                    // account's percentage. Only a positive amount produces a message, so a zero
                    // percentage leaves tore_msg_mora or tore_msg_multa empty.
                    dJuros = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(rowTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(objConexao, cntITAU_JurosDiaAtraso, sBacc_Pkey));
                    if (dJuros > decimal.Zero)
                        sMsg_Juros = string.Format(cntMsg_Juros, dJuros.ToString("C"));

                    dMulta = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(rowTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(objConexao, cntITAU_PercentualMulta, sBacc_Pkey));
                    if (dMulta > decimal.Zero)
                        sMsg_Multa = string.Format(cntMsg_Multa, dMulta.ToString("C"));

                    sMsg_Boleto_Local = clsParametro.Pegar(objConexao, cntITAU_Msg_Boleto_40_Pos, sBacc_Pkey).Valor;

                    objSql = new SQLEdit();
                    // This update also records the account, so the next call for this title takes
                    // the reprint branch.
                    objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                    objSql.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    var sBank_Pkey = objConexao.Pegar_Campo("SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") +"'").ToString().Trim();

                    objSql.Fd("tore_boleto_bank_fkey", sBank_Pkey);
                    objSql.Fd("tore_bank_fkey", sBank_Pkey);
                    objSql.Fd("tore_boleto_carteira", sNro_Carteira);
                    objSql.Fd("tore_boleto_nosso_numero", sNosso_Numero);
                    objSql.Fd("tore_boleto_msg_corpo", sMsg_Boleto_Local);
                    objSql.Fd("tore_msg_mora", sMsg_Juros);
                    objSql.Fd("tore_msg_multa", sMsg_Multa);
                    // GETDATE() and NULL are SQL expressions, passed with the INSTRUCAO type
                    // unlike the plain values above. A first issue also clears the second-copy
                    // time.
                    objSql.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.INSTRUCAO);
                    objSql.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.INSTRUCAO);

                    objSql.CreateSQL();
                    objConexao.Executar_Sql(objSql.SQL);
                }
                else
                {
                    // On reprint, every value comes from the title as first stored, so the digit
                    // line is rebuilt from the same data. The caller's sBacc_Pkey is overwritten.
                    sBacc_Pkey = rowTitulo["tore_boleto_bacc_fkey"].ToString().Trim();
                    sNro_Carteira = rowTitulo["tore_boleto_carteira"].ToString().Trim();
                    sNosso_Numero = rowTitulo["tore_boleto_nosso_numero"].ToString().Trim();
                    sMsg_Boleto_Local = rowTitulo["tore_boleto_msg_corpo"].ToString();
                    sMsg_Juros = rowTitulo["tore_msg_mora"].ToString();
                    sMsg_Multa = rowTitulo["tore_msg_multa"].ToString();

                    objSql = new SQLEdit();
                    objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                    objSql.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.INSTRUCAO);
                    objSql.CreateSQL();
                    objConexao.Executar_Sql(objSql.SQL);
                }

                //Gera boleto
                //----------------------------
                var sBanco = objConexao.Pegar_Campo("SELECT bacc_code FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();
                var objBoleto_Preenchido = clsBoleto.Gerar_Dados_Boleto(objConexao.Pegar_Campo("SELECT bacc_site FROM Bank_Account WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim(), sBanco, sNro_Carteira, sNosso_Numero, Convert.ToDateTime(rowTitulo["tore_due__date"]), Convert.ToDecimal(rowTitulo["tore_valu_liqu"]));
                // The failure is returned with the title id appended; the updates above are still
                // uncommitted and are rolled back in finally.
                if (!objBoleto_Preenchido.Sucesso)
                    return new Exception(string.Format("{0} - (tore_id = {1})", objBoleto_Preenchido.Erro, tore_id));

                objSql = new SQLEdit();
                objSql.Edit("Account_ToReceive", string.Format("WHERE tore_id = '{0}'", tore_id));
                objSql.Fd("tore_boleto_ipte", objBoleto_Preenchido.IPTE_Formatado);
                objSql.Fd("tore_boleto_barras", objBoleto_Preenchido.Codigo_Barras);
                objSql.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                objSql.Fd("tore_boleto_nosso_numero_dac", objBoleto_Preenchido.DAC_Nosso_Numero);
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
                // The loop rolls back until Contador_Transacoes reaches zero, undoing any nested
                // transactions on this connection before it closes.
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
