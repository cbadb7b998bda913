using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.INTER;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Preparação do boleto (CNAB 400) do Banco Inter: o código de barras, a linha digitável
    /// e o dígito do nosso número são gerados pelo clsBoleto_Inter.
    /// </summary>
    public class Inter : ClasseBaseNegocios
    {
        #region Constantes Inter
        //
        // ** Constantes utilizadas para manutenção de parâmetros (PARÂMETROS DO SISTEMA - CNAB)
        //
        public const String cntINTER_Carteira                       = "inter_400_Carteira";
        public const String cntINTER_NumeroOperacao                 = "inter_400_NumeroOperacao";
        public const String cntINTER_FaixaFinal                     = "inter_400_FaixaFinal";
        public const String cntINTER_SequencialNossoNum             = "inter_400_SequencialNossoNum";
        public const String cntINTER_PercentualMulta                = "inter_400_PercentualMulta";
        public const String cntINTER_PercentualMoraMes              = "inter_400_PercentualMoraMes";
        public const String cntINTER_DiasLimitePagamento            = "inter_400_DiasLimitePagamento";
        public const String cntINTER_MsgBoleto                      = "inter_400_MsgBoleto";
        public const String cntINTER_ImpressaoBoletoLocal           = "inter_400_PrintBoletoLocal";

        //
        // Faixas de nosso número do Inter
        //
        public const String cntCarteira_Faixa_Propria               = "110";  //o sistema calcula o nosso número (faixa do cliente)

        //
        // Mensagens de multa e mora do boleto
        //
        private const String cntMsg_Multa                           = "MULTA DE {0}% EM {1}.";
        /// <summary>
        /// {0} is the rate formatted for pt-BR and {1} is the day after the due date.
        /// </summary>
        private const String cntMsg_Mora                            = "MORA DE {0}% AO MES A PARTIR DE {1}.";
        
        //
        // Tamanho do campo nosso número (cobrança) do Inter - 10 posições + 1 de DAC
        //
        private const Int32 cntTamanho_Nosso_Numero                 = 10;
        #endregion

        #region Construtor
        public Inter(String sID_Sessao, String sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }
        #endregion

        #region Preencher_Boleto
        /// <summary>
        /// Gerar o nosso número (faixa própria), calcular o código de barras, preencher a linha
        /// digitável (IPTE) e registrar o preenchimento do boleto no título.
        /// </summary>
        public Exception Preencher_Boleto(Int32 tore_id, String sBacc_Pkey)
        {
            // The reserve delegate below reads this value to cap the sequence.
            Int64 lFaixa_Final;

            ConexaoSqlClient myCon = null;
            Boolean lTransacao = false;

            try
            {
                myCon = new ConexaoSqlClient(myString_Conexao);
                SQLEdit mySQL;

                String sNossoNumero = String.Empty;
                String sCarteira = String.Empty;
                String sMsg_Multa = String.Empty;
                String sMsg_Mora = String.Empty;
                String sMsg_Corpo = String.Empty;

                //
                // buscar os dados do título para preencher o boleto
                //
                Stored_Procedure mySTP = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_Inter_Pegar_Dados");
                mySTP.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id);
                myCon.Carregar_Stored_Procedure(mySTP);

                if (mySTP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new RegistroNaoEncontrado_Exception("Título não encontrado (tore_id = " + tore_id + ")");
                }
                DataRow myRow = mySTP.Retorno_DataSet.Tables[0].Rows[0];

                if(myRow["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() ||
                        !Convert.ToBoolean(myRow["acpa_cobr_bancaria"]))
                {
                    // This is returned, not thrown, like every failure here. Null means the slip
                    // was filled.
                    return new MensagemInformativa_Exception("O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = " + tore_id + ")");
                }

                //vencimento original e valor do título
                DateTime dVencimento = Convert.ToDateTime(myRow["tore_due__date"]);
                Decimal dValor = Convert.ToDecimal(myRow["tore_valu_liqu"]);

                //
                // validações ok, iniciar a transação
                //
                myCon.Transacao_Begin();
                lTransacao = true;

                //
                // ok para continuar: verificar se é cobrança bancária ou se tem que preencher os dados bancários
                //
                if (myRow["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace()) //nunca foi impresso: salvar dados bancários e nosso número no título
                {
                    // The account passed in is used only on a first print. A reprint keeps the
                    // account stored on the receivable.
                    if(sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        //não foi passado a conta bancária: pegar a primeira com imp. local
                        sBacc_Pkey = myCon.Pegar_Campo("SELECT bacp_bacc_fkey " +
                                                        "FROM Bank_Account_CNABParameters " +
                                                        "WHERE bacp_cnpa_fkey = '" + Inter.cntINTER_ImpressaoBoletoLocal + "' " +
                                                            "AND bacp_valu = 'S'").ToString().Trim();

                        // With several accounts marked 'S', the query has no ORDER BY, so the one
                        // returned is not fixed.
                        if(sBacc_Pkey.IsNullOrWhiteSpace())
                        {
                            return new MensagemInformativa_Exception("Nenhuma conta bancária configurada para impressão de boleto local (tore_id = " + tore_id + ")");
                        }
                    }

                    //
                    // o boleto só é impresso no sistema na carteira 110 (faixa do cliente)
                    //
                    sCarteira = clsParametro.Pegar(myCon, cntINTER_Carteira, sBacc_Pkey).Valor.Trim();
                    if (sCarteira != Inter.cntCarteira_Faixa_Propria)
                    {
                        return new MensagemInformativa_Exception("O boleto do Inter só é impresso no sistema na carteira " + Inter.cntCarteira_Faixa_Propria +
                                                                    ". Na carteira " + sCarteira + " quem emite é o banco: deixe a impressão local como N" +
                                                                    " nos Parâmetros CNAB da conta.");
                    }

                    //
                    // preencher o sequencial nosso número (faixa do cliente), respeitando o fim da faixa
                    //
                    lFaixa_Final = 0;
                    String sFaixa_Final = clsParametro.Pegar(myCon, cntINTER_FaixaFinal, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros();
                    // Only the parameter's digits count. Empty, unparseable, zero or negative
                    // values stop the print before any number is reserved.
                    if(sFaixa_Final.IsNullOrWhiteSpace() || !Int64.TryParse(sFaixa_Final, out lFaixa_Final) || lFaixa_Final <= 0)
                    {
                        return new MensagemInformativa_Exception("Preencha o Fim da Faixa de Nosso Número nos Parâmetros CNAB da conta (inter_400_FaixaFinal).");
                    }

                    // Take a range ending at 500. A last value of "499" gives "500", padded to
                    // "0000000500". A last value of "500" gives 501 and throws; the catch returns
                    // that exception and the finally rolls back.
                    sNossoNumero = Sequencial_Nosso_Numero.Reservar(myCon, sBacc_Pkey, cntINTER_SequencialNossoNum, false, tore_id, delegate(string sLido)
                    {
                        Int64 lProximo = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                        //
                        // faixa esgotada: parar com um aviso em vez de estourar nas posições
                        //
                        if (lProximo > lFaixa_Final)
                        {
                            throw new MensagemInformativa_Exception("A faixa de nosso número da conta bancária se esgotou: o próximo seria " + lProximo +
                                                                    " e a faixa termina em " + lFaixa_Final + ". Peça uma faixa nova ao Inter (tore_id = " + tore_id + ").");
                        }

                        // The value is returned unpadded. Padding to 10 digits is applied to what
                        // Reservar returns.
                        return lProximo.ToString();
                    }).CALTARIX_Preencher_Zeros(Inter.cntTamanho_Nosso_Numero);

                    //o 11º dígito do nosso número é o seu dígito verificador
                    sNossoNumero += clsBoleto_Inter.Digito_Nosso_Numero(sCarteira, sNossoNumero);

                    //
                    // montar as mensagens de multa/mora com a taxa e a data a partir da qual
                    // são cobradas (vencimento + 1)
                    //
                    String sDataJuros = dVencimento.AddDays(1).ToString("dd/MM/yyyy");

                    // Multa and mora both start the day after the due date, so a slip due on the
                    // last day of a month shows the 1st of the next month. A zero or negative rate
                    // leaves that message empty.
                    Decimal dMulta = Util_Boleto.Pegar_Percentual(myCon, cntINTER_PercentualMulta, sBacc_Pkey);
                    if (dMulta > Decimal.Zero)
                    {
                        sMsg_Multa = String.Format(Inter.cntMsg_Multa,
                                                    dMulta.ToString("0.##", CultureInfo.GetCultureInfo("pt-BR")),
                                                    sDataJuros);
                    }

                    Decimal dMora = Util_Boleto.Pegar_Percentual(myCon, cntINTER_PercentualMoraMes, sBacc_Pkey);
                    if (dMora > Decimal.Zero)
                    {
                        sMsg_Mora = String.Format(Inter.cntMsg_Mora,
                                                    dMora.ToString("0.##", CultureInfo.GetCultureInfo("pt-BR")),
                                                    sDataJuros);
                    }

                    //mensagem do boleto, com o limite para pagamento quando cadastrado
                    sMsg_Corpo = clsParametro.Pegar(myCon, cntINTER_MsgBoleto, sBacc_Pkey).Valor;

                    Int32 iDiasLimite;
                    // An empty or non-numeric limit adds nothing. A limit of 30 appends the due
                    // date plus 30 days to the body message.
                    if (Int32.TryParse(clsParametro.Pegar(myCon, cntINTER_DiasLimitePagamento, sBacc_Pkey).Valor.CALTARIX_Pegar_Numeros(), out iDiasLimite)
                        && iDiasLimite > 0)
                    {
                        // The outer Trim keeps the text from starting with a space when the body
                        // message is empty.
                        sMsg_Corpo = (sMsg_Corpo.Trim() + " Data Limite para pagamento: " +
                                        dVencimento.AddDays(iDiasLimite).ToString("dd/MM/yyyy")).Trim();
                    }

                    //
                    // registrar os dados bancários onde é impresso localmente
                    //
                    mySQL = new SQLEdit();
                    mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                    mySQL.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);
                    String sBank_Fkey = myCon.Pegar_Campo("SELECT bacc_bank_fkey " +
                                                            "FROM Bank_Account " +
                                                            "WHERE bacc_pkey = '" + sBacc_Pkey.Replace("'", "''") + "'").ToString().Trim();

                    mySQL.Fd("tore_boleto_bank_fkey", sBank_Fkey);
                    mySQL.Fd("tore_bank_fkey", sBank_Fkey);
                    // Stored as read, since it was already checked to be "110".
                    mySQL.Fd("tore_boleto_carteira", sCarteira);
                    // Stored with its check digit, making 11 characters. A reprint passes it
                    // unchanged to the barcode, and tore_boleto_nosso_numero_dac stays empty.
                    mySQL.Fd("tore_boleto_nosso_numero", sNossoNumero);
                    mySQL.Fd("tore_boleto_msg_corpo", sMsg_Corpo);
                    mySQL.Fd("tore_msg_mora", sMsg_Mora);
                    mySQL.Fd("tore_msg_multa", sMsg_Multa);
                    mySQL.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges); //* registrar que foi gerado este boleto
                    mySQL.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    mySQL.CreateSQL();

                    myCon.Executar_Sql(mySQL.SQL);
                }
                else
                {
                    //
                    // 2a via: o nosso número e os dados já gravados no título são mantidos
                    // (junto com a conta bancária que os gerou)
                    //
                    sBacc_Pkey = myRow["tore_boleto_bacc_fkey"].ToString().Trim();
                    // Wallet and nosso número are reused as stored, with the nosso número already
                    // carrying its check digit. The messages are not reread on a reprint.
                    sCarteira = myRow["tore_boleto_carteira"].ToString().Trim();
                    sNossoNumero = myRow["tore_boleto_nosso_numero"].ToString().Trim();

                    //
                    // registrar que foi gerado a 2a via do boleto
                    //
                    mySQL = new SQLEdit();
                    mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                    mySQL.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges); //* registrar que foi gerada esta 2a via
                    mySQL.CreateSQL();

                    myCon.Executar_Sql(mySQL.SQL);
                }

                //
                // calcular IPTE, código de barras e gravar dados
                //
                String sNumeroOperacao = clsParametro.Pegar(myCon, cntINTER_NumeroOperacao, sBacc_Pkey).Valor;

                // The operation number is read from the current parameter on every call, so
                // changing it changes the barcode of a reprint. Due date and value likewise come
                // from the receivable each time.
                clsBoleto_Inter.clsBoleto_Preenchido myBoleto = clsBoleto_Inter.Gerar_Dados_Boleto(
                                        sCarteira,
                                        sNumeroOperacao,
                                        sNossoNumero,
                                        dVencimento,
                                        dValor);

                if (!myBoleto.Sucesso)
                {
                    return new MensagemInformativa_Exception(myBoleto.Erro + " (tore_id = " + tore_id + ")");
                }

                mySQL = new SQLEdit();
                mySQL.Edit("Account_ToReceive", "WHERE tore_id = '" + tore_id + "'", SQLEdit.eType.Sql_Server);
                mySQL.Fd("tore_boleto_ipte", myBoleto.IPTE_Formatado);
                mySQL.Fd("tore_boleto_barras", myBoleto.Codigo_Barras);
                mySQL.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");
                mySQL.Fd("tore_boleto_nosso_numero_dac", String.Empty); //dígito já está dentro do nosso número
                mySQL.CreateSQL();

                myCon.Executar_Sql(mySQL.SQL);

                myCon.Transacao_Commit();
                lTransacao = false;

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (myCon != null
                    && myCon.Estado_Conexao == ConnectionState.Open)
                {
                    if (lTransacao)
                    {
                        // Rolls back until no transaction remains open on this connection, not
                        // just the level begun here.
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
