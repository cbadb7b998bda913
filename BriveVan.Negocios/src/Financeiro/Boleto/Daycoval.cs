/*
 * Prepares a Daycoval boleto for one receivable record (Account_ToReceive, keyed by tore_id). A
 * stored procedure loads the record and the code checks that it is set for bank collection. Inside
 * one transaction, the first print assigns a bank account, reserves the next nosso número and
 * stores the account, wallet and messages. A reprint instead reuses the stored values and only
 * stamps the second-copy time. Both paths then pass account data and per-account parameters to
 * clsBoleto.Gerar_Dados_Boleto and write the typed line and barcode back before committing.
 * Failures are returned as Exception values, and the finally block rolls back every open
 * transaction level.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;

using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Objetos.CNAB;
using CALTARIX.Bancario.CNAB.Std;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// <para>Classe Daycoval</para>
    /// <para>Esta classe é utilizada para emissôes e processamentos referentes ao Daycoval.</para>
    /// </summary>
    public class Daycoval : ClasseBaseNegocios
    {
        #region Constantes Daycoval
        //
        // ** Constantes utilizadas para manutenção de parâmetros
        //
        //
        //PARÂMETROS DO SISTEMA
        //
        public const String cntDAY_ImpressaoBoletoLocal             = "Day_400_PrintBoletoLocal";
        /// <summary>
        /// Each Day_400_* key names a CNAB parameter stored per bank account and read through
        /// clsParametro.Pegar with the account key; the print-locally key on the line above is
        /// instead matched directly in Bank_Account_CNABParameters to pick a default account.
        /// </summary>
        public const String cntDAY_BancoCorrespondente              = "Day_400_BancoCorrespondente";
        public const String cntDAY_CodCarteira                      = "Day_400_CodCarteira";
        public const String cntDAY_CodigoCedente                    = "Day_400_CodigoCedente"; //guarda o código do cedente 
        public const String cntDAY_CodTransmissao                   = "Day_400_CodTransmissao"; //guarda o código de transmissão do cedente
        public const String cntDAY_Operacao                         = "Day_400_Operacao";
        public const String cntDAY_MsgBoletoCorpo                   = "Day_400_Msg_Boleto_Corpo";
        public const String cntDAY_MsgBoletoJuros                   = "Day_400_Msg_Boleto_Juros";
        public const String cntDAY_MsgBoletoMulta                   = "Day_400_Msg_Boleto_Multa";
        public const String cntDAY_NumeroCarteira                   = "Day_400_NumeroCarteira";
        public const String cntDAY_ProtestoDiasCorridos             = "Day_400_ProtDiasCorridos";
        /// <summary>
        /// Holds the last nosso número handed out for the account; the reservation delegate adds
        /// one to it.
        /// </summary>
        public const String cntDAY_SequencialNossoNum               = "Day_400_SequencialNossoNum";
        /// <summary>
        /// Percentage applied to the record's net value to get the daily interest amount shown in
        /// the interest message.
        /// </summary>
        public const String cntDAY_PercJurosPorDia                  = "Day_400_PercJurosPorDia";
        public const String cntDAY_PercMultaAtraso                  = "Day_400_PercMultaAtraso";
        public const String cntDAY_CodEmissaoBoleto                 = "Day_400_CodEmissaoBoleto";
        
        //
        // CONSTANTES
        //
        
        //
        // marcador do valor do juros que vem pronto do banco
        //
        private const String cntMarcador_Valor_Juros_Dia            = "@VALOR_JUROS_DIA"; //substituído pelo valor gerado
        //
        // tamanho dos campos que dão origem ao código de barras
        //
        private const Int32 cntTamanho_Agencia                      = 4;
        /// <summary>
        /// The account code is zero-filled to this width, while the branch is cut to its leftmost
        /// cntTamanho_Agencia digits and not filled.
        /// </summary>
        private const Int32 cntTamanho_Conta                        = 6;
        private const Int32 cntTamanho_Carteira                     = 3;
        private const Int32 cntTamanho_Operacao                     = 7;
        /// <summary>
        /// The reservation refuses any number whose digits exceed this width: 9999999999 + 1 =
        /// 10000000000 has 11 digits and throws.
        /// </summary>
        private const Int32 cntTamanho_Nosso_Numero                 = 10;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe Daycoval
        /// </summary>
        /// <param name="sID_Sessao">ID da sessão do usuário logado</param>
        /// <param name="sString_Conexao">String de conexão do Atmos do cliente</param>
        public Daycoval(String sID_Sessao, String sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }
        #endregion

        #region Preencher_Boleto
        /// <summary>
        /// Gerar o nosso número, calcular o código de barras, preencher a linha digitável (IPTE) e registrar o preenchimento do boleto no título.
        /// </summary>
        /// <param name="tore_id">Documento de origem de receita do boleto preenchido</param>
        /// <returns>Mensagem de erro gerada</returns>
        public Exception Preencher_Boleto(Int32 tore_id, String sBacc_Pkey)
        {
            ConexaoSqlClient myCon = null;
            // Set only between Transacao_Begin and Transacao_Commit, so the finally block knows
            // whether an uncommitted transaction must be rolled back.
            Boolean lTransacao = false;

            try
            {
                myCon = new ConexaoSqlClient(myString_Conexao);
                SQLEdit mySQL;

                String sNossoNumero = String.Empty;
                String sCarteira = String.Empty;
                String sMsg_Multa = String.Empty;
                String sMsg_Juros = String.Empty;
                String sMsg_Corpo = String.Empty;

                //
                // buscar os dados do título para preencher o boleto
                //
                Stored_Procedure mySTP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Daycoval_Pegar_Dados");
                mySTP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                myCon.Carregar_Stored_Procedure(mySTP);

                // An empty result returns before any transaction is started, so nothing needs
                // rolling back.
                if (mySTP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new RegistroNaoEncontrado_Exception("Título não encontrado (tore_id = " + tore_id + ")");
                }
                DataRow myRow = mySTP.Retorno_DataSet.Tables[0].Rows[0];

                // Both a payment-type key and a true acpa_cobr_bancaria flag are required;
                // otherwise the record is not a bank-collection title.
                if(myRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() ||
                        !Convert.ToBoolean(myRow["acpa_cobr_bancaria"]))
                {
                    return new Exception("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = " + tore_id + ")");
                }

                //
                // validações ok, iniciar a transação
                //
                myCon.Transacao_Begin();
                // Set right after the transaction starts, so every later return or exception ends
                // in a rollback.
                lTransacao = true;

                //
                // ok para continuar: verificar se é cobrança bancária ou se tem que preencher os dados bancários
                //
                if (myRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace()) //nunca foi impresso: salvar dados bancários e nosso número no título
                {
                    // With no account given, the account comes from the parameter table where
                    // print-locally is 'S'; the query has no ORDER BY, so when several accounts
                    // qualify, which one is returned is not fixed.
                    if(sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        //não foi passado a conta bancária: pegar a primeira com imp. local
                        sBacc_Pkey = myCon.Pegar_Campo("SELECT bacp_bacc_fkey " +
                                                        "FROM Bank_Account_CNABParameters " +
                                                        "WHERE bacp_cnpa_fkey = '" + Daycoval.cntDAY_ImpressaoBoletoLocal + "' " +
                                                            "AND bacp_valu = 'S'").ToString().Trim();

                        // Returning here leaves the transaction open; the finally block rolls it
                        // back.
                        if(sBacc_Pkey.IsNullOrWhiteSpace())
                        {
                            return new Exception("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = " + tore_id + ")");
                        }
                    }

                    //
                    // preencher o sequencial nosso número do arquivo Daycoval (na faixa)
                    //
                    sCarteira = clsParametro.Pegar(myCon, cntDAY_NumeroCarteira, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();

                    // Reservar passes the delegate the stored value and saves what it returns,
                    // e.g. stored "0000000041" becomes 42 and is returned zero-filled to 10
                    // positions as "0000000042".
                    sNossoNumero = Sequencial_Nosso_Numero.Reservar(myCon, sBacc_Pkey, cntDAY_SequencialNossoNum, false, tore_id, delegate(string sLido)
                    {
                        Int64 lLido = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                        // Thrown exceptions reach the outer catch, are returned to the caller and
                        // cause the whole transaction to be rolled back, so the counter is not
                        // advanced.
                        if (lLido.ToString().Length > Daycoval.cntTamanho_Nosso_Numero)
                        {
                            throw new Exception("A faixa de nosso número da conta bancária se esgotou: o parâmetro " + Daycoval.cntDAY_SequencialNossoNum +
                                                " chegou a " + lLido + ", acima das " + Daycoval.cntTamanho_Nosso_Numero + " posições do nosso número do Daycoval" +
                                                " (tore_id = " + tore_id + ")");
                        }
                        return lLido.ToString().CALTARIX_Preencher_Zeros(Daycoval.cntTamanho_Nosso_Numero);
                    });

                    //
                    // calcular a mensagem de juros do boleto mostrando o valor do juros dia 
                    //
                    Decimal dValor = Convert.ToDecimal(myRow["tore_valu_liqu"]);
                    Decimal dPercentual = Util_Boleto.Pegar_Percentual(myCon, cntDAY_PercJurosPorDia, sBacc_Pkey);

                    // The "n2" format uses the current thread culture for decimal and group
                    // separators, so the text put into the message depends on that culture.
                    String sValorJuros = Util_Boleto.Aplicar_Percentual_Truncado(dValor, dPercentual).ToString("n2");

                    // Only the @VALOR_JUROS_DIA marker is replaced; a message without the marker
                    // is stored unchanged.
                    sMsg_Juros = clsParametro.Pegar(myCon, cntDAY_MsgBoletoJuros, sBacc_Pkey).Valor.Replace(Daycoval.cntMarcador_Valor_Juros_Dia, sValorJuros);
                    sMsg_Multa = clsParametro.Pegar(myCon, cntDAY_MsgBoletoMulta, sBacc_Pkey).Valor;
                    sMsg_Corpo = clsParametro.Pegar(myCon, cntDAY_MsgBoletoCorpo, sBacc_Pkey).Valor;

                    //
                    // registrar os dados bancários onde é impresso localmente
                    //
                    mySQL = new SQLEdit();
                    // Edit, Fd and CreateSQL assemble the statement that Executar_Sql runs for
                    // this record only; tore_id is an integer, so the concatenated condition holds
                    // just digits.
                    mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                    mySQL.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    // The account's bank key is written both to the boleto bank column and to the
                    // record's general bank column.
                    String sBank_Fkey = myCon.Pegar_Campo("SELECT bacc_bank_fkey " +
                                                            "FROM Bank_Account " +
                                                            "WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();

                    mySQL.Fd("tore_boleto_bank_fkey", sBank_Fkey);
                    mySQL.Fd("tore_bank_fkey", sBank_Fkey);
                    // The wallet is stored zero-filled to three digits, so a reprint reading it
                    // back with Pegar_Numeros gets the same value that is padded again for the
                    // generator.
                    mySQL.Fd("tore_boleto_carteira", sCarteira.CALTARIX_Preencher_Zeros(Daycoval.cntTamanho_Carteira));
                    mySQL.Fd("tore_boleto_msg_corpo", sMsg_Corpo);
                    mySQL.Fd("tore_msg_mora", sMsg_Juros);
                    mySQL.Fd("tore_msg_multa", sMsg_Multa);
                    // Passed with sqlEdit_NoChanges so the text is used as written, letting the
                    // server evaluate GETDATE() and write NULL rather than literal strings.
                    mySQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges); //* registrar que foi gerado este boleto
                    mySQL.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    mySQL.CreateSQL();

                    // The nosso número is not written here; it is stored later from the
                    // generator's calculated value.
                    myCon.Executar_Sql(mySQL.SQL);
                }
                else
                {
                    // On a reprint the account passed by the caller is ignored in favour of the
                    // one stored at first issue, keeping the same nosso número and messages.
                    sBacc_Pkey = myRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    sCarteira = myRow["tore_boleto_carteira"].ToString().CALTARIX_Pegar_Numeros();
                    sMsg_Corpo = myRow["tore_boleto_msg_corpo"].ToString();
                    sMsg_Juros = myRow["tore_msg_mora"].ToString();
                    sMsg_Multa = myRow["tore_msg_multa"].ToString();

                    sNossoNumero = myRow["tore_boleto_nosso_numero"].ToString().Trim();
                    // At least two characters are needed because the last one, the check digit, is
                    // dropped below, e.g. "00000000423" becomes "0000000042".
                    if (sNossoNumero.Length < 2)
                    {
                        return new Exception("O título não tem nosso número gravado para reimpressão de 2a via (tore_id = " + tore_id + ")");
                    }
                    //
                    // tirar o dígito verificador do nosso número para calcular IPTE e gerar o código de barras
                    //
                    sNossoNumero = sNossoNumero.CALTARIX_Pegar_Esquerda(sNossoNumero.Length - 1);

                    //
                    // registrar que foi gerado a 2a via do boleto
                    //
                    mySQL = new SQLEdit();
                    mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                    mySQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges); //* registrar que foi gerado esta 2a via
                    mySQL.CreateSQL();

                    myCon.Executar_Sql(mySQL.SQL);
                }

                //
                // calcular IPTE, código de barras e gravar dados
                //
                DataSet dsBanco = myCon.Carregar_DataSet("SELECT bacc_site, bacc_code, bank_code " +
                                                            "FROM Bank_Account " +
                                                            "   INNER JOIN Bank ON bacc_bank_fkey = bank_pkey " +
                                                            "WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'");

                // The stored account may no longer exist; the return leads to a rollback,
                // including the second-copy timestamp.
                if (dsBanco.Tables[0].Rows.Count == 0)
                {
                    return new Exception("Conta bancária do boleto não encontrada (bacc_pkey = " + sBacc_Pkey + 
                                        ", tore_id = " + tore_id + ")");
                }
                DataRow myBanco = dsBanco.Tables[0].Rows[0];

                // The correspondent bank and operation are read per account with only their digits
                // kept.
                String sBancoOrigem = clsParametro.Pegar(myCon, cntDAY_BancoCorrespondente, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();
                String sOperacao = clsParametro.Pegar(myCon, cntDAY_Operacao, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();

                // Branch is cut to 4 digits, account, wallet and operation are zero-filled to 6, 3
                // and 7, and due date, tore_prin_date and net value complete the inputs.
                clsBoleto.clsBoleto_Preenchido myBoleto = clsBoleto.Gerar_Dados_Boleto(
                                        sBancoOrigem,
                                        myBanco["bank_code"].ToString().Trim(),
                                        myBanco["bacc_site"].ToString().Trim().CALTARIX_Pegar_Numeros().CALTARIX_Pegar_Esquerda(Daycoval.cntTamanho_Agencia),
                                        myBanco["bacc_code"].ToString().Trim().CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(Daycoval.cntTamanho_Conta),
                                        sCarteira.CALTARIX_Preencher_Zeros(Daycoval.cntTamanho_Carteira),
                                        sOperacao.CALTARIX_Preencher_Zeros(Daycoval.cntTamanho_Operacao),
                                        sNossoNumero,
                                        Convert.ToDateTime(myRow["tore_due__date"]),
                                        Convert.ToDateTime(myRow["tore_prin_date"]),
                                        Convert.ToDecimal(myRow["tore_valu_liqu"]));

                // A failed generation rolls everything back, so a first issue leaves no account,
                // messages or timestamps saved.
                if (!myBoleto.Sucesso)
                {
                    return new Exception(myBoleto.Erro + " - (tore_id = " + tore_id + ")");
                }

                mySQL = new SQLEdit();
                mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                // These values come from the generator; the reprint path relies on the stored
                // nosso número ending in exactly one check digit.
                mySQL.Fd("tore_boleto_ipte", myBoleto.IPTE_Formatado);
                mySQL.Fd("tore_boleto_barras", myBoleto.Codigo_Barras);
                // The fixed text >>>PNG<<< is stored in the encoded barcode column instead of
                // encoded barcode data.
                mySQL.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                mySQL.Fd("tore_boleto_nosso_numero", myBoleto.Nosso_Numero_Calculado);
                mySQL.Fd("tore_boleto_nosso_numero_dac", myBoleto.DAC_Nosso_Numero);
                mySQL.CreateSQL();

                myCon.Executar_Sql(mySQL.SQL);

                // The flag is cleared after the commit so the finally block does not try to roll
                // back a completed transaction.
                myCon.Transacao_Commit();
                lTransacao = false;

                return null;
            }
            catch (Exception e)
            {
                // Exceptions are returned, not thrown; callers must treat a non-null result as
                // failure and null as success.
                return e;
            }
            finally
            {
                // Cleanup only runs on an open connection; the loop rolls back until
                // Contador_Transacoes reaches zero so nested levels are all undone before closing.
                if (myCon != null
                    && myCon.Estado_Conexao == ConnectionState.Open)
                {
                    if (lTransacao)
                    {
                        while (myCon.Contador_Transacoes > 0)
                        {
                            myCon.Transacao_Rollback();
                        }
                    }
                    myCon.Fechar();
                }
            }
        }
        #endregion
    }
}
