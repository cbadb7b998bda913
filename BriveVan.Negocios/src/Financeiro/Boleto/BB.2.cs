using System;
using System.Data;
using CALTARIX;
using CALTARIX.Bancario;

using CALTARIX.Bancario.CNAB.Std.BB;

using CALTARIX.Exceptions;

using CALTARIX.Extensions;

using BriveVan.Objetos.CNAB;


namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Fills the boleto fields of one receivable for a bank account of this bank and keeps the "our
    /// number" as the 7-digit agreement followed by a 10-digit sequence.
    /// </summary>
    public class BB : ClasseBaseNegocios
    {

        #region "Declarações BB 400"

        #region "Parâmetros BB 400"

        public const String cntBB_NumConvenio = "bb_400_NumConvenio";

        public const String cntBB_DisplayCarteira = "bb_400_DisplayCarteira";
        public const String cntBB_DisplayComando = "bb_400_DisplayComando";
        public const String cntBB_DisplayEspTitulo = "bb_400_DisplayEspTitulo";
        public const String cntBB_NumBordero = "bb_400_NumBordero";
        public const String cntBB_TipoCobranca = "bb_400_TipoCobranca";
        public const String cntBB_VariacaoCarteira = "bb_400_VariacaoCarteira";

        public const String cntBB_DisplayPriInstCod = "bb_400_DisplayPriInstCod";
        public const String cntBB_DisplaySegInstCod = "bb_400_DisplaySegInstCod";

        public const String cntBB_JurosMora = "bb_400_JurosMora";
        public const String cntBB_PercentualMulta = "bb_400_PercentualMulta";

        public const String cntBB_OBS = "bb_400_Obs";
        public const String cntBB_Aceite = "bb_400_aceite";
        public const String cntBB_DiasProtesto = "bb_400_DiasProtesto";

        public const String cntBB_ImpressaoBoletoLocal = "bb_400_PrintBoletoLocal";
        public const String cntBB_SequencialNossoNum = "bb_400_SequencialNossoNum";

        #endregion "Parâmetros BB 400"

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

        private const String cntMsg_Multa_Dispensada = "DISPENSAR MULTA";

        #endregion "Mensagens"

        #region "Convênio e Nosso Número"

        /// <summary>
        /// Apenas o convênio de 7 dígitos (numeração definida pelo BB) está implementado.
        /// </summary>
        private const Int32 cntTamanho_Convenio = 7;

        /// <summary>
        /// O nosso número é composto pelo convênio de 7 dígitos seguido de 10 posições numéricas sequenciais, atribuídas pelo Cedente.
        /// </summary>
        private const Int32 cntTamanho_Sequencial = 10;

        #endregion "Convênio e Nosso Número"

        #endregion 

        public BB(String sID_Sessao, String sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Preenche os campos do boleto no título (Account_ToReceive) com informações da conta bancária e da possível cobrança bancária configurada.
        /// Retorna nulo caso tenha obtido sucesso, ou uma exceção caso tenha falhado.
        /// </summary>
        public Exception Preencher_Boleto(int tore_id, String sBacc_Pkey)
        {
            ConexaoSqlClient neg_Conexao = null;

            Stored_Procedure neg_Stored_Procedure;

            DataRow drTitulo;

            SQLEdit neg_SQLEdit;

            String sIn_Convenio;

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

                sIn_Convenio = string.Empty;

                sIn_Carteira = string.Empty;

                sIn_NossoNumero = string.Empty;

                dValu_Juros = default(Decimal);

                sIn_MsgJuros = string.Empty;

                dValu_Multa = default(Decimal);

                sIn_MsgMulta = string.Empty;

                sIn_MsgCorpo = string.Empty;

                #endregion "Inicializações"
                
                neg_Stored_Procedure = new Stored_Procedure("sp_Negocios_Financeiro_Boleto_BB_Pegar_Dados");

                neg_Stored_Procedure.Adicionar_Parametro("@tore_id", SqlDbType.Int, tore_id, false);

                neg_Conexao.Carregar_Stored_Procedure(neg_Stored_Procedure);

                if (neg_Stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new RegistroNaoEncontrado_Exception($"Título não encontrado (tore_id = {tore_id})");
                }

                drTitulo = neg_Stored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                //  Check do título.
                if (drTitulo["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(drTitulo["acpa_cobr_bancaria"]))
                {
                    return new Exception($"O título informado não possui tipo de pagamento configurado para Cobrança Bancária (tore_id = {tore_id})");
                }

                //  Caso o título já tenha preenchidos todos os campos necessários, usa os valores do título. Caso contrário, preenche com os valores da conta bancária configurada.
                if (drTitulo["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                {
                    //  Se a conta bancária para geração do boleto não foi informada, usa a conta marcada para impressão local, caso exista.
                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        // The value is trimmed, so a blank result means no account is flagged 'S'
                        // for local printing. The next check turns that into an error.
                        sBacc_Pkey = neg_Conexao.Pegar_Campo($"SELECT bacp_bacc_fkey FROM Bank_Account_CNABParameters WHERE bacp_cnpa_fkey = '{BB.cntBB_ImpressaoBoletoLocal}' AND bacp_valu = 'S'").ToString().Trim();
                    }

                    if (sBacc_Pkey.IsNullOrWhiteSpace())
                    {
                        return new Exception($"Nenhuma conta bancária configurada para impressão de boleto local (tore_id = {tore_id})");
                    }

                    //
                    //  O número de convênio só pode ter 7 dígitos nessa versão.
                    //
                    sIn_Convenio = clsParametro.Pegar(neg_Conexao, BB.cntBB_NumConvenio, sBacc_Pkey).Valor.Trim();

                    //  A carteira não precisa de nenhum trabalho adicional.
                    sIn_Carteira = clsParametro.Pegar(neg_Conexao, BB.cntBB_DisplayCarteira, sBacc_Pkey).Valor.Trim();

                    // Counts only the digits, so punctuation in the stored parameter is allowed,
                    // but anything other than exactly 7 digits stops here before a sequence number
                    // is reserved.
                    if (sIn_Convenio.CALTARIX_Pegar_Numeros().Length != cntTamanho_Convenio)
                    {
                        return new Exception($"O parâmetro {BB.cntBB_NumConvenio} da conta bancária deve ter {cntTamanho_Convenio} dígitos: apenas o convênio de {cntTamanho_Convenio} posições está implementado (tore_id = {tore_id})");
                    }

                    //
                    //  Pega e incrementa o sequencial do nosso número, de 10 posições.
                    //

                    String sSequencial = Sequencial_Nosso_Numero.Reservar(neg_Conexao, sBacc_Pkey, cntBB_SequencialNossoNum, false, tore_id, (sLido) =>
                    {
                        // Only the digits of the stored value count, so a value such as "00042"
                        // becomes 42, and the next number handed out is 43.
                        Int64 iIncremento = Convert.ToInt64(sLido.CALTARIX_Pegar_Numeros()) + 1;

                        // Stops once the sequence would need more than 10 digits. For example, a
                        // stored 9999999999 plus one gives 10000000000, which has 11 digits. The
                        // exception escapes the lambda and reaches the outer catch, so the caller
                        // gets it back instead of a boleto.
                        if (iIncremento.ToString().Length > cntTamanho_Sequencial) throw new Exception($"A faixa de nosso número da conta bancária se esgotou: o parâmetro {BB.cntBB_SequencialNossoNum} chegou a {iIncremento}, acima das {cntTamanho_Sequencial} posições do sequencial do BB (tore_id = {tore_id})");

                        return iIncremento.ToString();
                    });

                    //
                    //  Monta o nosso número concatenando o convênio com o sequencial, este com até 10 posições.
                    //
                    sIn_NossoNumero = sIn_Convenio.CALTARIX_Pegar_Numeros() + sSequencial.CALTARIX_Preencher_Zeros(cntTamanho_Sequencial);
                    
                    //
                    //  Mensagem de mora.
                    //

                    //  Pega o valor de Mora.
                    dValu_Juros = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(drTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(neg_Conexao, BB.cntBB_JurosMora, sBacc_Pkey));

                    // A zero or negative interest value leaves the interest message empty, so the
                    // slip shows no interest line.
                    if (dValu_Juros > Decimal.Zero)
                    {
                        sIn_MsgJuros = String.Format(BB.cntMsg_Mora, dValu_Juros.ToString("C"));
                    }

                    //
                    //  Mensagem de multa.
                    //

                    //  Pega o valor de Multa.
                    dValu_Multa = Util_Boleto.Aplicar_Percentual_Truncado(Convert.ToDecimal(drTitulo["tore_valu_liqu"]), Util_Boleto.Pegar_Percentual(neg_Conexao, BB.cntBB_PercentualMulta, sBacc_Pkey));

                    // Unlike interest, a zero fine still writes a message, telling the bank to
                    // waive the fine instead of leaving the field blank.
                    if (dValu_Multa > Decimal.Zero)
                    {
                        // The due date is formatted as dd/MM, and the amount uses the current
                        // culture's currency format, so the message depends on the thread culture.
                        sIn_MsgMulta = String.Format(BB.cntMsg_Multa, Convert.ToDateTime(drTitulo["tore_due__date"]).ToString("dd/MM/yyyy"), dValu_Multa.ToString("C"));
                    }
                    else
                    {
                        sIn_MsgMulta = BB.cntMsg_Multa_Dispensada;
                    }

                    //
                    //  Mensagem no corpo do boleto.
                    //

                    //  Pega a mensagem.
                    sIn_MsgCorpo = clsParametro.Pegar(neg_Conexao, BB.cntBB_OBS, sBacc_Pkey).Valor;
                    
                    //  Seta as informações no título.
                    neg_SQLEdit = new CALTARIX.SQLEdit();

                    neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                    neg_SQLEdit.Fd("tore_boleto_bacc_fkey", sBacc_Pkey);

                    String sIn_Bank = neg_Conexao.Pegar_Campo($"SELECT bacc_bank_fkey FROM Bank_Account WHERE bacc_pkey = '{sBacc_Pkey.Replace("'", "''")}'").ToString().Trim();

                    neg_SQLEdit.Fd("tore_boleto_bank_fkey", sIn_Bank);

                    neg_SQLEdit.Fd("tore_boleto_carteira", sIn_Carteira);

                    neg_SQLEdit.Fd("tore_boleto_nosso_numero", sIn_NossoNumero);

                    //  Seta a mensagem no corpo do boleto.
                    neg_SQLEdit.Fd("tore_boleto_msg_corpo", sIn_MsgCorpo);

                    neg_SQLEdit.Fd("tore_msg_mora", sIn_MsgJuros);
                    neg_SQLEdit.Fd("tore_msg_multa", sIn_MsgMulta);

                    // Records the first-issue time and clears any second-copy time. Both are
                    // written in the same statement as the reserved number, so a title with a
                    // number always has a first-issue time.
                    neg_SQLEdit.Fd("tore_boleto_1a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    neg_SQLEdit.Fd("tore_boleto_2a_via_datetime", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    neg_SQLEdit.CreateSQL();

                    neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);
                }
                else
                {
                    // On a reprint the values stored at first issue are reused unchanged, so later
                    // changes to the account's parameters do not alter an existing boleto.
                    sBacc_Pkey = drTitulo["tore_boleto_bacc_fkey"].ToString().Trim();
                    sIn_Carteira = drTitulo["tore_boleto_carteira"].ToString().Trim();
                    sIn_NossoNumero = drTitulo["tore_boleto_nosso_numero"].ToString().Trim();
                    sIn_MsgCorpo = drTitulo["tore_boleto_msg_corpo"].ToString();
                    sIn_MsgJuros = drTitulo["tore_msg_mora"].ToString();
                    sIn_MsgMulta = drTitulo["tore_msg_multa"].ToString();
                    // The agreement is not stored on the title, so it is read again from the
                    // account's current parameter to build the barcode.
                    sIn_Convenio = BriveVan.Objetos.CNAB.clsParametro.Pegar(neg_Conexao, BB.cntBB_NumConvenio, sBacc_Pkey).Valor.Trim();

                    neg_SQLEdit = new CALTARIX.SQLEdit();
                    neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                    // A reprint only moves the second-copy time; the first-issue time is kept.
                    neg_SQLEdit.Fd("tore_boleto_2a_via_datetime", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    neg_SQLEdit.CreateSQL();

                    neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);
                }

                //
                //  Pronto, com todos os campos necessários preenchidos, agora gera os dados de impressão do boleto.
                //
                var objBoleto = clsBoleto.Gerar_Dados_Boleto(sIn_Convenio, sIn_Carteira, sIn_NossoNumero, Convert.ToDateTime(drTitulo["tore_due__date"]), Convert.ToDecimal(drTitulo["tore_valu_liqu"]));

                // If generation fails, the first-issue or reprint update above has already been
                // executed and stays in place.
                if (!objBoleto.Sucesso)
                {
                    return new Exception($"{objBoleto.Erro} - (tore_id = {tore_id})");
                }

                neg_SQLEdit = new CALTARIX.SQLEdit();

                neg_SQLEdit.Edit("Account_ToReceive", $"WHERE tore_id = '{tore_id}'", SQLEdit.eType.Sql_Server);

                neg_SQLEdit.Fd("tore_boleto_ipte", objBoleto.IPTE_Formatado);

                neg_SQLEdit.Fd("tore_boleto_barras", objBoleto.Codigo_Barras);

                neg_SQLEdit.Fd("tore_boleto_barras_codificado", ">>>PNG<<<");

                // Stored empty because for this bank the check digit depends on the agreement.
                neg_SQLEdit.Fd("tore_boleto_nosso_numero_dac", String.Empty);  //  O DAC do Banco do Brasil infelizmente depende do convênio, que é um conceito muito próprio desse banco, e não padronizado para todos os bancos.

                neg_SQLEdit.CreateSQL();

                neg_Conexao.Executar_Sql(neg_SQLEdit.SQL);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the connection only when it is open, so a failure before it opens leaves
                // nothing to close.
                if (neg_Conexao != null && neg_Conexao.Estado_Conexao == ConnectionState.Open) neg_Conexao.Fechar();
            }
        }
    }
}
