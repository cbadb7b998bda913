/*
 * Routes interop request messages to handlers that generate NF-e and NFS-e XML, import NF-e XML,
 * print or emit SAT and NFC-e documents, fill boleto data on receivables, write CNAB remittance
 * files and flatten CNAB return files into delimited text. Executar_Acao matches the message's
 * Assunto text and calls one Cmd_ method. That method reads its input from Envio_Valor, which may
 * be a record key, a semicolon list of keys, a lot ID or file content, and works through the
 * session and connection inherited from ClasseBase. Each handler reports through Salvar_Retorno,
 * which saves a reply message tied to the request's ID_Mensagem. Some handlers save several
 * replies for one request, and many rethrow after saving a failure. Bank settings come from
 * Bank_Account_CNABParameters rows, read either by direct SQL or through clsParametro lookups
 * keyed by the bank account, while NF-e paths come from clsParametro values keyed by branch.
 */
using System;
using CALTARIX;
using BriveVan.Objetos.NFe;
using CALTARIX.Exceptions;
using System.Linq;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using System.Text;
using System.Data;
using System.Collections.Generic;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.Bancario.CNAB.Std.SICOOB.C240;
using System.IO;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Objetos.Interop
{
    /// <summary>
    /// The handlers keep their working data in locals and share only the session and connection
    /// that ClasseBase holds, so values computed for one message are not carried into the next.
    /// Several SAT paths call Fechar on a connection when they finish, and Gera_Arquivo_Dados_SAT
    /// closes myConexao itself.
    /// </summary>
    public class clsInterop : ClasseBase
    {
        System.Net.CookieContainer myCookies = new System.Net.CookieContainer();

        /// <summary>
        /// Both constructors pass straight through to ClasseBase. This one receives a connection
        /// string; the one below receives an existing ConexaoSqlClient. Either way, the Cmd_
        /// methods reach the result as mySessao and myConexao, which this class does not declare
        /// itself.
        /// </summary>
        public clsInterop(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// With this overload the handlers run on the connection object the caller already holds.
        /// The SQL updates, the parameter lookups and the transactions begun in Cmd_IMPORTAR_XML
        /// therefore all happen on that shared object.
        /// </summary>
        public clsInterop(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #region "Sub Rotinas"
        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside the quoted SQL literals that the
        /// string.Format queries below build. For example, d'agua becomes d''agua. Convert.ToString
        /// turns null into an empty string, so a null key produces '' in a WHERE clause instead of
        /// throwing here.
        /// </summary>
        private static string Sql_Texto(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Compares Assunto with each known subject in turn, using exact and case-sensitive string
        /// equality, and runs only the first match. A subject that matches nothing falls through
        /// without any handler running, so no reply is saved for it. GERA_XML_CCE,
        /// CANCELAR_NFE_EVENTO and CONSULTAR_NFSE_NACIONAL are matched, but their branches are
        /// empty, which has the same outcome. Exceptions thrown by a handler reach the caller
        /// unchanged, after that handler has saved whatever failure reply it writes.
        /// </summary>
        public void Executar_Acao(clsInterop_Mensagem objMensagem)
        {
            try
            {

                #region "NFe"


                // The four NF-e generation subjects choose the XML layout by name: 2.00 with
                // pl_006s, 3.10 with pl_008h2, 4.00 with PL_009c, and 4.00 with PL_010e behind the
                // _RT handler. Each of them receives a note key in Envio_Valor.
                if (objMensagem.Assunto == "GENERATE_NFE_200")
                {
                    Cmd_GENERATE_NFE_200(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFE_310")
                {
                    Cmd_GENERATE_NFE_310(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFE_400")
                {
                    Cmd_GENERATE_NFE_400(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFE_400_RT")
                {
                    Cmd_GENERATE_NFE_400_RT(objMensagem);
                }
                else if (objMensagem.Assunto == "GERA_XML_CCE" || objMensagem.Assunto == "CANCELAR_NFE_EVENTO")
                {
                }
                #endregion

                #region "NFSe"

                else if (objMensagem.Assunto == "GENERATE_NFSE_CHAPECO")
                {
                    // Each NFS-e subject names one municipal standard. The handler it reaches
                    // decides which Nfse class builds and signs the XML for the note or lot in
                    // Envio_Valor.
                    Cmd_GENERATE_NFSE_CHAPECO(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_TIPLAN")
                {
                    Cmd_GENERATE_NFSE_TIPLAN(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_GINFES")
                {
                    Cmd_GENERATE_NFSE_GINFES(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_DSF_v203")
                {
                    // The subject text keeps a lowercase v. Because the comparison is exact, a
                    // subject spelled DSF_V203 would not reach Cmd_GENERATE_NFSE_V203.
                    Cmd_GENERATE_NFSE_V203(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_VINHEDO")
                {
                    // This subject and CONSULTAR_NFSE_VINHEDO below are the only NFS-e subjects
                    // here that work from a lot ID or from return content rather than from a
                    // single note key.
                    Cmd_GENERATE_NFSE_VINHEDO(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_VINHEDO")
                {
                    Cmd_CONSULTAR_NFSE_VINHEDO(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_JAGUARIUNA")
                {
                    Cmd_GENERATE_NFSE_JAGUARIUNA(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_SIGISSWEB_VALINHOS")
                {
                    Cmd_GENERATE_NFSE_VALINHOS(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_NACIONAL")
                {
                    // The national model uses Monta_Envio instead of the Monta_Envio_Lote builders
                    // that the municipal standards use.
                    Cmd_GENERATE_NFSE_NACIONAL(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_NACIONAL")
                {
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_RPS")
                {
                    // Both consult subjects receive a note key. They choose the NFS-e class from
                    // the standard set on the note's series, not from the subject text, so one
                    // subject covers several municipalities.
                    Cmd_CONSULTAR_NFSE_POR_RPS(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_LOTE")
                {
                    Cmd_CONSULTAR_NFSE_POR_LOTE(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_SITUACAO_NFE")
                {
                    // The status query subject carries no version suffix, and it always produces a
                    // layout 3.10 query through Cmd_CONSULTAR_SITUACAO_NFE_310.
                    Cmd_CONSULTAR_SITUACAO_NFE_310(objMensagem);
                }
                #endregion

                else if (objMensagem.Assunto == "IMPORTAR_XML")
                {
                    // For import, Envio_Valor holds the raw XML text itself rather than a key that
                    // points to a record.
                    Cmd_IMPORTAR_XML(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRIMIR_NFCE")
                {
                    // Both NFC-e print subjects pass an access key straight to clsImpressao_NFCe.
                    // That class returns a failure as an exception object instead of throwing one.
                    Cmd_IMPRIMIR_NFCE(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRIMIR_CANCELAMENTO_NFCE")
                {
                    Cmd_IMPRIMIR_CANCELAMENTO_NFCE(objMensagem);
                }
                else if (objMensagem.Assunto == "EMITIR_SAT")
                {
                    // EMITIR_SAT and CANCELAR_SAT drive the SAT classes for a note key. The _NUVEM
                    // variants below only write data files, and only for one database name.
                    Cmd_EMITIR_SAT(objMensagem);
                }
                else if (objMensagem.Assunto == "EMITIR_SAT_NUVEM")
                {
                    Cmd_EMITIR_SAT_NUVEM(objMensagem);
                }
                else if (objMensagem.Assunto == "CANCELAR_SAT")
                {
                    Cmd_CANCELAR_SAT(objMensagem);
                }
                else if (objMensagem.Assunto == "CANCELAR_SAT_NUVEM")
                {
                    Cmd_CANCELAR_SAT_NUVEM(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRESSORA_CFE")
                {
                    // The printer check reads nothing from the message except what Salvar_Retorno
                    // needs to build the reply.
                    Cmd_VERIFICAR_IMPRESSORA_CFE(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRIMIR_SAT")
                {
                    Cmd_IMPRIMIR_SAT(objMensagem);
                }

                #region [ CNAB ]

                #region [ SICOOB ]

                else if (objMensagem.Assunto == "SICOOB_BOLETO")
                {
                    // CNAB subjects come in groups of three for each bank. _BOLETO takes one
                    // receivable key, _REMESSA takes a semicolon list of receivable keys, and
                    // _RETORNO takes the text of a return file.
                    Cmd_GERAR_SICOOB_BOLETO(objMensagem);
                }
                else if (objMensagem.Assunto == "SICOOB_REMESSA_240")
                {
                    Cmd_GERAR_SICOOB_REMESSA_240(objMensagem);
                }
                else if (objMensagem.Assunto == "SICOOB_RETORNO_240")
                {
                    Cmd_GERAR_SICOOB_RETORNO_240(objMensagem);
                }

                #endregion

                #region [ SICREDI ]

                else if (objMensagem.Assunto == "SICREDI_BOLETO")
                {
                    Cmd_GERAR_SICREDI_BOLETO(objMensagem);
                }
                else if (objMensagem.Assunto == "SICREDI_REMESSA_240")
                {
                    Cmd_GERAR_SICREDI_REMESSA_240(objMensagem);
                }
                else if (objMensagem.Assunto == "SICREDI_RETORNO_240")
                {
                    Cmd_GERAR_SICREDI_RETORNO_240(objMensagem);
                }

                #endregion

                #region [ DAYCOVAL ]

                else if (objMensagem.Assunto == "DAYCOVAL_BOLETO")
                {
                    Cmd_GERAR_DAYCOVAL_BOLETO(objMensagem);
                }
                else if (objMensagem.Assunto == "DAYCOVAL_REMESSA_400" ||

                         objMensagem.Assunto == "DAYCOVAL_REMESSA_240")
                {
                    // Both the 400 and the 240 remittance subjects for this bank run the
                    // 400-layout handler. The return subjects just below are routed the same way.
                    Cmd_GERAR_DAYCOVAL_REMESSA_400(objMensagem);
                }
                else if (objMensagem.Assunto == "DAYCOVAL_RETORNO_400" ||
                         objMensagem.Assunto == "DAYCOVAL_RETORNO_240")
                {
                    Cmd_GERAR_DAYCOVAL_RETORNO_400(objMensagem);
                }

                #endregion

                #region [ CAIXA ]

                else if (objMensagem.Assunto == "CAIXA_BOLETO")
                {
                    Cmd_GERAR_CAIXA_BOLETO(objMensagem);
                }
                else if (objMensagem.Assunto == "CAIXA_REMESSA_240")
                {
                    Cmd_GERAR_CAIXA_REMESSA_240(objMensagem);
                }
                else if (objMensagem.Assunto == "CAIXA_RETORNO_240")
                {
                    Cmd_GERAR_CAIXA_RETORNO_240(objMensagem);
                }

                #endregion

                #region [ SOFISA ]

                else if (objMensagem.Assunto == "SOFISA_BOLETO")
                {
                    Cmd_GERAR_SOFISA_BOLETO(objMensagem);
                }
                else if (objMensagem.Assunto == "SOFISA_REMESSA_240")
                {
                    Cmd_GERAR_SOFISA_REMESSA_240(objMensagem);
                }
                else if (objMensagem.Assunto == "SOFISA_RETORNO_240")
                {
                    Cmd_GERAR_SOFISA_RETORNO_240(objMensagem);
                }

                #region [ SOFISA 444 ]

                else if (objMensagem.Assunto == "SOFISA_BOLETO_444")
                {
                    // The 444 variants use their own parameter keys, prefixed sofisa_444_, and the
                    // C444 classes. Apart from that, they follow the same three-step pattern as
                    // the 240 subjects above.
                    Cmd_GERAR_SOFISA_BOLETO_444(objMensagem);
                }
                else if (objMensagem.Assunto == "SOFISA_REMESSA_444")
                {
                    Cmd_GERAR_SOFISA_REMESSA_444(objMensagem);
                }
                else if (objMensagem.Assunto == "SOFISA_RETORNO_444")
                {
                    Cmd_GERAR_SOFISA_RETORNO_444(objMensagem);
                }

                #endregion

                #endregion

                #endregion

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a new reply message instead of updating the request. It copies ID_Mensagem,
        /// Assunto and Usuario_Requisitante from the request so the reply can be matched to it,
        /// marks the message as Resposta, and stores the outcome in Sucesso and the text in
        /// Retorno_Valor. Because it is static, it runs on the request's own Conexao rather than on
        /// myConexao. A handler may call it more than once for one request, and each call saves
        /// another reply with the same ID_Mensagem.
        /// </summary>
        public static void Salvar_Retorno(clsInterop_Mensagem objMensagem_Origem, bool bSucesso, string sMensagem_Retorno)
        {
            // This session, built for the requesting user with ID "0", is used only to construct
            // the reply message and is not kept afterwards.
            clsSessao tmpSessao = new clsSessao(objMensagem_Origem.Usuario_Requisitante);
            tmpSessao.ID = "0";

            clsInterop_Mensagem objMensagem = new clsInterop_Mensagem(tmpSessao, objMensagem_Origem.Conexao);
            // Reusing the request's ID_Mensagem is what links this reply to the request it
            // answers.
            objMensagem.ID_Mensagem = objMensagem_Origem.ID_Mensagem;
            objMensagem.Assunto = objMensagem_Origem.Assunto;
            // Retorno_Nome is always blank. The whole result text goes into Retorno_Valor.
            objMensagem.Retorno_Nome = string.Empty;
            objMensagem.Retorno_Valor = sMensagem_Retorno;
            objMensagem.Tipo_Mensagem = clsInterop_Mensagem.eInterop_Mensagem_Tipo.Resposta;
            // Stores the file path of the assembly that contains this class, so each saved reply
            // records which module produced it.
            objMensagem.Nome_Modulo_Interop = System.Reflection.Assembly.GetExecutingAssembly().Location;
            objMensagem.Usuario_Requisitante = objMensagem_Origem.Usuario_Requisitante;
            objMensagem.Sucesso = bSucesso;

            objMensagem.Salvar();

        }

        #region [ Cmd_ ]

        /// <summary>
        /// Reads the NF-e layout version from the XML text and imports the document with the
        /// importer for that major version. The import runs inside a transaction on myConexao, and
        /// each branch saves a reply that reports the outcome.
        /// </summary>
        private void Cmd_IMPORTAR_XML(clsInterop_Mensagem objMensagem)
        {
            string sResultado = string.Empty;

            // Pegar_Versao_XML reads the version from the XML content in Envio_Valor. A null,
            // empty or whitespace result leads to the invalid-file reply at the end of the method.
            string sVersao_XML = CALTARIX.NFe.Schemas.Std.Util.Pegar_Versao_XML(objMensagem.Envio_Valor);
            if (!string.IsNullOrWhiteSpace(sVersao_XML))
            {
                // Only the first character is kept, so 4.00 becomes 4 and 3.10 becomes 3, and the
                // comparisons below then choose 2, 3 or 4. A version starting with any other
                // character matches no branch, and the method ends without saving a reply.
                sVersao_XML = sVersao_XML.Substring(0, 1);

                if (sVersao_XML == "2")
                {
                    try
                    {
                        // The order is begin, import, reply, commit. The success reply is saved
                        // before Transacao_Commit. An exception from the import, from the reply or
                        // from the commit rolls the import back and saves a failure reply holding
                        // the exception text. If the commit itself throws, both a success reply
                        // and a failure reply end up saved.
                        myConexao.Transacao_Begin();
                        // Importar_XML_200 returns its summary through sResultado. That text
                        // becomes the success reply unchanged, and XML_Completo asks for the whole
                        // document to be imported.
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_200(myConexao, objMensagem.Envio_Valor, out sResultado, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        Salvar_Retorno(objMensagem, true, sResultado);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception ex)
                    {
                        myConexao.Transacao_Rollback();
                        Salvar_Retorno(objMensagem, false, ex.Message);
                    }
                }
                else if (sVersao_XML == "3")
                {
                    try
                    {
                        myConexao.Transacao_Begin();
                        // Layout 3 documents go through Importar_XML_300, again scoped to the
                        // complete XML and handled with the same transaction order as the branch
                        // above.
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_300(myConexao, objMensagem.Envio_Valor, out sResultado, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        Salvar_Retorno(objMensagem, true, sResultado);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception ex)
                    {
                        myConexao.Transacao_Rollback();
                        Salvar_Retorno(objMensagem, false, ex.Message);
                    }
                }
                else if (sVersao_XML == "4")
                {
                    try
                    {
                        myConexao.Transacao_Begin();
                        // Layout 4 documents use the _RT importer, the same generation that
                        // _Cmd_GENERATE_NFE_400_RT writes.
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_400_RT(myConexao, objMensagem.Envio_Valor, out sResultado, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        Salvar_Retorno(objMensagem, true, sResultado);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception ex)
                    {
                        myConexao.Transacao_Rollback();
                        Salvar_Retorno(objMensagem, false, ex.Message);
                    }
                }

            }
            else
            {
                // Reached only when no version could be read from the text.
                Salvar_Retorno(objMensagem, false, "Arquivo Inválido. Não foi possível determinar a versão do XML");
            }
        }


        #region [ SICOOB ]

        /// <summary>
        /// Fills the boleto fields of one receivable. It computes the next sequential number for
        /// the title's bank account, builds the barcode and typed line, chooses three printed
        /// messages by database name, and writes all of them onto the Account_ToReceive row. It
        /// then stores the new sequence back in the account parameters. The two updates are
        /// separate statements with no transaction here. Any exception saves a failure reply and is
        /// rethrown.
        /// </summary>
        private void Cmd_GERAR_SICOOB_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                // For this subject, Envio_Valor holds a single receivable key.
                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                objTitulo_Receber.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                // The title's boleto account, Tore_Boleto_Bacc_Fkey, decides the agency, the
                // beneficiary code and the number sequence used below.
                objConta.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                // Compensacao, Moeda and Carteira are fixed literals in this handler rather than
                // values read from parameters. Carteira is also the value written to
                // tore_boleto_carteira.
                parametros.Compensacao = "756";
                parametros.Moeda = "9";
                parametros.Carteira = "1";

                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                // Only the first four characters of the account's Agencia are used. An agency text
                // shorter than four characters makes Substring throw, and the catch turns that
                // into a failure reply.
                parametros.CodigoAgenciaCooperativa = objConta.Agencia.Substring(0, 4);
                parametros.CodigoModalidade = "01";
                parametros.NumeroParcela = "001";


                #region [ Pegar Codigo do Cedente ]


                DataSet objretorno = new DataSet();
                StringBuilder objSql = new StringBuilder();
                objretorno = new DataSet();
                objSql = new StringBuilder();
                // Reads the beneficiary code from the row keyed by this account and
                // sicoob_240_CodigoBeneficiario. When no such row exists, Rows[0] throws and the
                // handler reports failure.
                objSql.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                            Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_CodigoBeneficiario"));
                objretorno = myConexao.Carregar_DataSet(objSql.ToString());
                parametros.CodigoBeneficiarioCliente = objretorno.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                #endregion

                #region [ Pegar Nosso Numero ]


                objretorno = new DataSet();
                objSql = new StringBuilder();
                // Builds the next number in SQL. The first seven characters of the stored value
                // are converted to a number, the maximum across the matching rows is taken, one is
                // added, and the result is padded to seven digits, so a stored 0000041 yields
                // 0000042. The value is only read here; it is written back at the end, after the
                // title update.
                objSql.Append(string.Format("select format(Max(substring(isnull(bacp_valu, 0),1, 7)) + 1,'0000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                            Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_SequencialNossoNum"));
                objretorno = myConexao.Carregar_DataSet(objSql.ToString());
                parametros.NossoNumero = objretorno.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();


                #endregion

                string nossonumero = string.Empty;


                // Both builders receive nossonumero by ref. The value left in it after these calls
                // is what goes into tore_boleto_nosso_numero, while parametros.NossoNumero keeps
                // the bare sequence that is written to the parameter table.
                string codbarras = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(parametros, ref nossonumero);
                string ipte = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(parametros, ref nossonumero);


                // Placeholder texts. Every branch below replaces at least some of them, and the
                // final else covers any database name not listed.
                string Msg0 = "teste corpo do boleto";
                string Msg1 = "teste mensagem de mora";
                string Msg2 = "teste mensagem de multa";

                // The printed messages depend on the server's database name. The first four names
                // are compared exactly, and the later ones after ToUpper.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CLIENTE_ALFA")
                {
                    Msg0 = "Não conceder desconto.";
                    Msg1 = "Após Venc. mora de 0,16 % ao dia.";
                    Msg2 = "Protesto no 5º dia após vencimento.";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CLIENTE_BETA")
                {
                    // Mora is 0.033 percent of the issue value per day, and the fine is 2 percent.
                    // With a Valor_Emissao of 1000 these give 0.33 and 20.00, both printed with
                    // the n2 format of the current culture.
                    decimal valor_mora = ((objTitulo_Receber.Valor_Emissao * (decimal)0.033) / 100);
                    decimal valor_multa = ((objTitulo_Receber.Valor_Emissao * 2) / 100);
                    Msg0 = "NÃO CONCEDER DESCONTO.";
                    Msg1 = "APOS O VENCIMENTO COBRAR MORA DE R$ " + valor_mora.ToString("n2") + "  AO DIA";
                    // The fine message names the original due date rather than Vencimento_Atual,
                    // formatted as dd/MM/yyyy.
                    Msg2 = "APOS " + objTitulo_Receber.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + valor_multa.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CLIENTE_GAMA")
                {
                    // Daily interest is one percent divided by ten, which is 0.1 percent, and the
                    // fine is 3 percent. A Valor_Emissao of 1000 gives 1.00 per day and a fine of
                    // 30.00.
                    decimal valor_mora = ((objTitulo_Receber.Valor_Emissao * (decimal)1) / 100) / 10;
                    decimal valor_multa = ((objTitulo_Receber.Valor_Emissao * 3) / 100);
                    Msg0 = "";
                    Msg1 = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + valor_mora.ToString("n2") + "  AO DIA";
                    Msg2 = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + valor_multa.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "IXVEDEX")
                {
                    // Fixed texts for this name. Nothing is computed from the title's values in
                    // this branch.
                    Msg0 = "Não conceder desconto.";
                    Msg1 = "Após Venc. mora de 0,2 % ao dia.";
                    Msg2 = "Sujeito a protesto após 5 dias do vencimento";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    // Same formulas and wording as the CLIENTE_BETA branch, reached here through
                    // an upper-cased comparison.
                    decimal valor_mora = ((objTitulo_Receber.Valor_Emissao * (decimal)0.033) / 100);
                    decimal valor_multa = ((objTitulo_Receber.Valor_Emissao * 2) / 100);
                    Msg0 = "NÃO CONCEDER DESCONTO.";
                    Msg1 = "APOS O VENCIMENTO COBRAR MORA DE R$ " + valor_mora.ToString("n2") + "  AO DIA";
                    Msg2 = "APOS " + objTitulo_Receber.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + valor_multa.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {

                    decimal valor_mora = ((objTitulo_Receber.Valor_Emissao * (decimal)0.033) / 100);
                    decimal valor_multa = ((objTitulo_Receber.Valor_Emissao * 3) / 100);
                    // The three texts in this branch are fixed, so the figures printed on the
                    // boleto do not change with the title's value.
                    Msg0 = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                    Msg1 = "JUROS DE 3% AO MÊS";
                    Msg2 = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "TELNEREL" || myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "CLIENTE_DELTA")
                {
                    decimal valor_mora = ((objTitulo_Receber.Valor_Emissao * (decimal)0.033) / 100);
                    decimal valor_multa = ((objTitulo_Receber.Valor_Emissao * 3) / 100);
                    // This branch assigns Msg1 and Msg2 before Msg0. Each variable is assigned
                    // once, so the order has no effect on the result.
                    Msg1 = "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO";
                    Msg2 = "APÓS O VENCIMENTO COBRAR MULTA DE 5%";
                    Msg0 = "SUJEITO A PROTESTO";
                }
                else
                {
                    // Default texts for any database name not matched above.
                    Msg0 = "Não aceitamos depósito bancário";
                    Msg1 = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
                    Msg2 = "Sujeito a protesto";
                }


                objSql = new StringBuilder();
                // Writes the typed line, barcode, computed number, the three messages and the
                // carteira onto the receivable row. Every literal is passed through Sql_Texto
                // first, so quotes in the messages cannot end the SQL string early.
                objSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                        Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(nossonumero), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(objSql.ToString());


                objSql = new StringBuilder();
                // Stores parametros.NossoNumero, the sequence read above, as the account's new
                // last-used value, and the next boleto adds one to it. If the title update above
                // succeeds and this statement fails, the title keeps its number while the stored
                // sequence stays at the old value.
                objSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_SequencialNossoNum"));
                myConexao.Executar_Sql(objSql.ToString());

                // The success reply is the same fixed text for every title. The number and the
                // typed line are only found on the updated row.
                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                // The failure text is the fixed prefix with the exception message appended
                // directly, without a separator. The exception is then rethrown to the caller of
                // Executar_Acao.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Loads every receivable listed in Envio_Valor, sorts them by branch (Filial.ID) and
        /// writes one remittance file per branch with clsCnab_Sicoob_240.Montar_Arquivo_Remessa,
        /// saving one success reply per file. With keys for branches A, A and B, the loop writes a
        /// file for the two A titles when it meets B, and the block after the loop writes the file
        /// for B.
        /// </summary>
        private void Cmd_GERAR_SICOOB_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Keys are separated by semicolons. Empty or whitespace-only pieces, such as the
                // one after a trailing semicolon, are skipped. Every other piece is added after
                // Carregar, whatever that call returns.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        // objTitulo_Receber_Cnab is reassigned for each key, so after the loop it
                        // refers to the last title listed. Its Tore_Boleto_Bacc_Fkey is the
                        // account used for every file below, whatever the other titles hold.
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }

                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);
                DataSet objretorno = new DataSet();
                StringBuilder objSql = new StringBuilder();
                objSql.Append(string.Format("select * from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}'",
                                            Sql_Texto(objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey)
                                            ));
                objretorno = myConexao.Carregar_DataSet(objSql.ToString());

                // LINQ OrderBy is a stable sort, so titles of the same branch keep the order in
                // which their keys were sent, and each file lists them in that order.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                // primeiro marks that no branch has been seen yet, so the first title sets
                // pkey_Filial and joins the group through the equality test below.
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    // A title with the current branch joins the group. The first title with a
                    // different branch triggers writing the group built so far, before that title
                    // starts the next group.
                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // The account comes from the last title parsed from the message, not from
                        // tmpTitulo or from the titles in the group being written.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // The path is Caminho_CNAB, then Prefixo_CNAB, then today's date as
                        // MMddyyyy, then the .CED extension. It therefore changes only with the
                        // account and the day, not with the branch.
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 cnabClass = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                        // Montar_Arquivo_Remessa receives only the current branch's titles. The
                        // text it returns is passed straight into the reply.
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        // One success reply is saved for each file, and each carries whatever text
                        // Montar_Arquivo_Remessa returned for it.
                        Salvar_Retorno(objMensagem, true, retorno);

                        // The new group starts with the title that caused the write, and
                        // pkey_Filial moves to that title's branch. Setting primeiro and clearing
                        // it again at once has the same effect as assigning pkey_Filial directly.
                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }
                
                // The last group is never written inside the loop, so it is written here. The
                // Count check skips this step when Envio_Valor held no usable keys, in which case
                // no reply is saved at all.
                if(lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();

                    caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 cnabClass = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }




            }
            catch (Exception ex)
            {

                // Any failure, including one after some files were already written, saves this
                // failure reply after any success replies already saved and then rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses the return file text from Envio_Valor into clsRetorno_Cnab with
        /// clsCnab_Sicoob_240.Montar_Classe_Retorno, and flattens each segment pair into one
        /// delimited record. All the records are returned in a single success reply, and nothing is
        /// written to the database here. The reply starts with #, and each record adds twelve
        /// fields, each followed by a pipe, then a closing #.
        /// </summary>
        private void Cmd_GERAR_SICOOB_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string arq_retorno = objMensagem.Envio_Valor;
                CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab cnab = new CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab();
                BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 cnabClass = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                // Montar_Classe_Retorno fills the cnab object passed to it. Its Seguimentos are
                // read after this call returns.
                cnabClass.Montar_Classe_Retorno(arq_retorno, cnab);

                DateTime dataCredito;
                DateTime dataOcorrencia;
                decimal valorPago = 0;
                string cod_Ocorrencia_Aux = string.Empty;
                string cod_ocorrencia = string.Empty;
                decimal juro_multa_encargos = 0;
                decimal valor_Desconto = 0;
                decimal valorTitulo = 0;
                decimal valor_abatimento = 0;
                decimal valor_outrasDespesas = 0;
                string docNumero = string.Empty;
                string nossoNumero = string.Empty;
                string idTituloEmpresa = string.Empty;

                // The leading # means that an empty file yields the reply #, and that every record
                // sits between two # marks.
                string regs = "";
                regs = "#";
                // Each clsSeguimentos pairs a T segment, holding the document, the numbers, the
                // title value and the movement code, with a U segment holding the amounts and
                // dates of the payment.
                foreach (clsSeguimentos seguimentoRetorno in cnab.Seguimentos)
                {
                    docNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Numero_Documento;
                    nossoNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Nosso_Numero;
                    idTituloEmpresa = seguimentoRetorno.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    valorTitulo = seguimentoRetorno.Registro_Detalhe_Seg_T.Valor_Titulo;
                    // The movement code is sent twice: first as its numeric enum value padded to
                    // two digits, so 6 becomes 06, and then as its enum text from ToString.
                    cod_ocorrencia = (((int)seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00"));
                    cod_Ocorrencia_Aux = (seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString());

                    //Seg Segmento U
                    valorPago = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    juro_multa_encargos = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    valor_abatimento = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    valor_Desconto = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    valor_outrasDespesas = seguimentoRetorno.Registro_Detalhe_Seg_U.Outras_Despesas;
                    dataCredito = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Credito;
                    dataOcorrencia = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // A credit date equal to DateTime's default value means the file carried no
                    // credit date, and the occurrence date is sent in its place.
                    if (dataCredito.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        regs = regs + dataOcorrencia.ToString("dd/MM/yyyy") + "|";
                    }
                    else
                    {
                        regs = regs + dataCredito.ToString("dd/MM/yyyy") + "|";
                    }

                    // After the date the fields are: document number, company title ID, title
                    // value, two-digit code, code text, amount paid, interest plus fine plus
                    // charges, rebate, discount, other expenses and our number. A record might
                    // read #date|123|T1|150.00|06|Liquidacao|150.00|0|0|0|0|000042|#, where the
                    // text and decimal forms follow ToString and the current culture.
                    regs = regs + docNumero.ToString().Trim() + "|";
                    regs = regs + idTituloEmpresa.ToString().Trim() + "|";
                    regs = regs + valorTitulo.ToString().Trim() + "|";
                    regs = regs + cod_ocorrencia.ToString().Trim() + "|";
                    regs = regs + cod_Ocorrencia_Aux.ToString().Trim() + "|";
                    regs = regs + valorPago.ToString().Trim() + "|";
                    regs = regs + juro_multa_encargos.ToString().Trim() + "|";
                    regs = regs + valor_abatimento.ToString().Trim() + "|";
                    regs = regs + valor_Desconto.ToString().Trim() + "|";
                    regs = regs + valor_outrasDespesas.ToString().Trim() + "|";
                    regs = regs + nossoNumero.ToString().Trim() + "|";
                    regs = regs + "#";
                }
                // The whole string goes into one reply, however many segments the file holds.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }


        #endregion

        #region [ SICREDI ]
        /// <summary>
        /// Produces the same result as Cmd_GERAR_SICOOB_BOLETO: barcode, typed line, number and
        /// messages on the receivable row, then the new sequence in the parameters. Here, though,
        /// the beneficiary, posto, generation byte and message texts all come from clsParametro
        /// lookups keyed by the account, and the number stored on the title is
        /// parametros.NossoNumeroCalculado.
        /// </summary>
        public void Cmd_GERAR_SICREDI_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                objTitulo_Receber.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICREDI.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.SICREDI.Boleto_Parametro();
                // Compensacao is fixed at 748 and Carteira at 1. Unlike the Daycoval and Sofisa
                // handlers, this handler does not read Compensacao from the account's bank.
                parametros.Compensacao = "748";
                parametros.Moeda = "9";
                parametros.Carteira = "1";

                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.Emissao = objTitulo_Receber.Data_Emissao;
                // The agency is cut to its first four characters, as in Cmd_GERAR_SICOOB_BOLETO,
                // and a shorter agency text throws.
                parametros.CodigoAgenciaCooperativa = objConta.Agencia.Substring(0, 4);
                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametros.CodigoModalidade = "1";
                parametros.NumeroParcela = "001";

                StringBuilder stbSql = new StringBuilder();

                // clsParametro.Pegar reads a named CNAB parameter for this account, and its Valor
                // feeds each field. The same beneficiary parameter is read twice, on the lines
                // below, to split it into code and digit.
                parametros.PostoCooperativaCredito = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_UA_Posto", objConta.Pkey).Valor;
                parametros.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", objConta.Pkey).Valor;
                // The stored beneficiary code ends with its check digit. A stored 123459 becomes
                // code 12345 here and digit 9 two lines below. An empty value makes both Substring
                // calls throw.
                parametros.CodigoBeneficiarioCliente = parametros.CodigoBeneficiarioCliente.Substring(0, parametros.CodigoBeneficiarioCliente.Length - 1);
                parametros.DigitoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", objConta.Pkey).Valor;
                parametros.DigitoBeneficiarioCliente = (parametros.DigitoBeneficiarioCliente.Substring(parametros.DigitoBeneficiarioCliente.Length - 1, 1));
                // The next number is the stored last value plus one, padded to five digits, so 41
                // becomes 00042. A non-numeric stored value makes Convert.ToInt32 throw.
                parametros.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_SequencialNossoNum", objConta.Pkey).Valor) + 1).ToString("00000");
                parametros.Bite_Geracao = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_Bite_Geracao ", objConta.Pkey).Valor;

                // These builders take no ref argument. The number written to the title is read
                // afterwards from parametros.NossoNumeroCalculado.
                string codbarras = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Codigo_Barra(parametros);
                string ipte = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Linha_Digitavel(parametros);

                // The three message texts are per-account parameters, so they differ by account
                // rather than by database name as in Cmd_GERAR_SICOOB_BOLETO.
                string Msg0 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo5Corpo", objConta.Pkey).Valor;
                string Msg1 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInformacao6Mora", objConta.Pkey).Valor;
                string Msg2 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo7Multa", objConta.Pkey).Valor;


                stbSql = new StringBuilder();
                // Writes the computed number instead of the bare sequence, with every value passed
                // through Sql_Texto.
                stbSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                                         Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(parametros.NossoNumeroCalculado), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(stbSql.ToString());
                                               
                stbSql = new StringBuilder();
                // The bare sequence, such as 00042, becomes the new last value of
                // sicredi_240_SequencialNossoNum. It is written after the title update, the same
                // order as in Cmd_GERAR_SICOOB_BOLETO.
                stbSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey),"sicredi_240_SequencialNossoNum"));
                myConexao.Executar_Sql(stbSql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICREDI!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Follows the branch grouping of Cmd_GERAR_SICOOB_REMESSA_240, with clsCnab_Sicredi_240
        /// writing the files. Unlike that method, it loads no parameter rows before grouping.
        /// </summary>
        private void Cmd_GERAR_SICREDI_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Keys are split on semicolons, and blank pieces are skipped before any title is
                // loaded.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        // Reassigned for each key, so the title left here after the loop is the
                        // last one listed, and its account is used for every file.
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }
                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);

                // Stable sort by Filial.ID, so each branch's titles form one contiguous run in
                // their original order.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    // A change of branch writes the finished group before the current title starts
                    // a new one.
                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // The account is the boleto account of the last title parsed, the same for
                        // every group written in this call.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // Same dated .CED naming as the other 240 handlers, built from
                        // Caminho_CNAB, Prefixo_CNAB and MMddyyyy.
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 cnabClass = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        // One success reply per written file, each with that file's returned text.
                        Salvar_Retorno(objMensagem, true, retorno);

                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }

                // Writes the final group, which the loop never flushes. The Count check skips this
                // step, and all replies, when no key was given.
                if (lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();


                    caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 cnabClass = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }

            }
            catch (Exception ex)
            {

                // Saves the failure reply with the exception text and rethrows, even after earlier
                // files and replies were produced.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICRED!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same flattening as Cmd_GERAR_SICOOB_RETORNO_240, over segments parsed by the SICREDI
        /// C240 classes. The twelve-field record layout and the rule that replaces a default credit
        /// date match it exactly.
        /// </summary>
        private void Cmd_GERAR_SICREDI_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {

                string arq_retorno = objMensagem.Envio_Valor;
                CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab cnab = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab();
                BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 cnabClass = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                // Fills cnab from the file text in Envio_Valor. A parse error thrown here reaches
                // the catch below.
                cnabClass.Montar_Classe_Retorno(arq_retorno, cnab);

                DateTime dataCredito;
                DateTime dataOcorrencia;
                decimal valorPago = 0;
                string cod_Ocorrencia_Aux = string.Empty;
                string cod_ocorrencia = string.Empty;
                decimal juro_multa_encargos = 0;
                decimal valor_Desconto = 0;
                decimal valorTitulo = 0;
                decimal valor_abatimento = 0;
                decimal valor_outrasDespesas = 0;
                string docNumero = string.Empty;
                string nossoNumero = string.Empty;
                string idTituloEmpresa = string.Empty;

                string regs = "";
                // Starts the reply with #, so a file with no segments yields just #.
                regs = "#";
                foreach (CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos seguimentoRetorno in cnab.Seguimentos)
                {
                    docNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Numero_Documento;
                    nossoNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Nosso_Numero;
                    idTituloEmpresa = seguimentoRetorno.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    valorTitulo = seguimentoRetorno.Registro_Detalhe_Seg_T.Valor_Titulo;
                    // Numeric movement code padded to two digits, so 2 becomes 02. The enum text
                    // follows on the next line.
                    cod_ocorrencia = (((int)seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00"));
                    cod_Ocorrencia_Aux = (seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString());

                    //Seg Segmento U
                    valorPago = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    juro_multa_encargos = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    valor_abatimento = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    valor_Desconto = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    valor_outrasDespesas = seguimentoRetorno.Registro_Detalhe_Seg_U.Outras_Despesas;
                    dataCredito = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Credito;
                    dataOcorrencia = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // A default DateTime credit date is replaced by the occurrence date, and the
                    // chosen date is formatted as dd/MM/yyyy.
                    if (dataCredito.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        regs = regs + dataOcorrencia.ToString("dd/MM/yyyy") + "|";
                    }
                    else
                    {
                        regs = regs + dataCredito.ToString("dd/MM/yyyy") + "|";
                    }

                    // Fields are appended in the fixed order shared by all 240 return handlers,
                    // each trimmed and followed by a pipe, with # closing the record.
                    regs = regs + docNumero.ToString().Trim() + "|";
                    regs = regs + idTituloEmpresa.ToString().Trim() + "|";
                    regs = regs + valorTitulo.ToString().Trim() + "|";
                    regs = regs + cod_ocorrencia.ToString().Trim() + "|";
                    regs = regs + cod_Ocorrencia_Aux.ToString().Trim() + "|";
                    regs = regs + valorPago.ToString().Trim() + "|";
                    regs = regs + juro_multa_encargos.ToString().Trim() + "|";
                    regs = regs + valor_abatimento.ToString().Trim() + "|";
                    regs = regs + valor_Desconto.ToString().Trim() + "|";
                    regs = regs + valor_outrasDespesas.ToString().Trim() + "|";
                    regs = regs + nossoNumero.ToString().Trim() + "|";
                    regs = regs + "#";
                }
                // One reply carries every record of the file.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }

        #endregion

        #region [ CAIXA ]

        /// <summary>
        /// Unlike the other boleto handlers, this one loads no bank account object. The agency and
        /// modalidade stay at fixed values, and only the beneficiary code and the number sequence
        /// are read from Bank_Account_CNABParameters by direct SQL.
        /// </summary>
        private void Cmd_GERAR_CAIXA_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                // The receivable's Tore_Boleto_Bacc_Fkey is the only account reference used. It
                // keys both parameter queries and the final sequence update.
                objTitulo_Receber.Carregar();


                CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro();
                parametros.Compensacao = "104";
                parametros.Moeda = "9";
                // Carteira 14 is fixed, and it is the value later stored in tore_boleto_carteira.
                parametros.Carteira = "14";

                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametros.NumeroParcela = "001";


                // The agency is left blank and the modalidade fixed at 1. The beneficiary code is
                // blanked here, filled from the parameter table below, and its digit stays empty.
                parametros.CodigoAgenciaCooperativa = "";
                parametros.CodigoModalidade = "1";
                parametros.CodigoBeneficiarioCliente = "";
                parametros.CodigoBeneficiarioClienteDigito = "";


                #region [ Pegar Codigo do Cedente ]


                DataSet objretorno = new DataSet();
                StringBuilder objSql = new StringBuilder();
                // Reads caixa_240_CodigoBeneficiario for the account. A missing row makes Rows[0]
                // throw and the handler reports failure.
                objSql.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                            Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "caixa_240_CodigoBeneficiario"));
                objretorno = myConexao.Carregar_DataSet(objSql.ToString());
                parametros.CodigoBeneficiarioCliente = objretorno.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                #endregion

                #region [ Pegar Nosso Numero ]


                objretorno = new DataSet();
                objSql = new StringBuilder();
                // SQL Server's SUBSTRING with a start of 0 and a length of 16 returns the first 15
                // characters, matching the 15-digit format string. A stored 000000000000009
                // therefore yields 000000000000010.
                objSql.Append(string.Format("select format(Max(substring(isnull(bacp_valu, 0),0,16)) + 1,'000000000000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                            Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "caixa_240_SequencialNossoNum"));
                objretorno = myConexao.Carregar_DataSet(objSql.ToString());
                parametros.NossoNumero = objretorno.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();


                #endregion

                string nossonumero = string.Empty;


                // nossonumero is passed by ref to both builders, and the value left in it after
                // the calls is what the title row receives.
                string codbarras = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Codigo_Barra(parametros, ref nossonumero);
                // The barcode is placed on parametros before Linha_Digitavel is called, so that
                // call can read it from the parameters object.
                parametros.CodigoBarra = codbarras;
                string ipte = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Linha_Digitavel(parametros, ref nossonumero);
                // Regroups a plain typed line of at least 47 characters into dotted and spaced
                // blocks of 5.5, 5.6, 5.6, 1 and 14 characters. A shorter string makes Substring
                // throw, and the handler reports failure.
                ipte = ipte.Substring(0, 5) + "." + ipte.Substring(5, 5) + " " + ipte.Substring(10, 5) + "." + ipte.Substring(15, 6) + " " + ipte.Substring(21, 5) + "." + ipte.Substring(26, 6) + " " + ipte.Substring(32, 1) + " " + ipte.Substring(33, 14);

                string Msg0 = "teste corpo do boleto";
                string Msg1 = "teste mensagem de mora";
                string Msg2 = "teste mensagem de multa";

                // Database names are compared after ToUpper here. Two names share one set of
                // texts, and any other name gets the final else.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELMERIA")
                {
                    Msg0 = "Não receber após 30 dias do vencimento.";
                    Msg1 = "Juros de 0,90% ao dia de atraso ";
                    Msg2 = "Multa de 2% sobre o valor do título ";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "OBNEMEX" || myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    Msg0 = "Não conceder desconto.";
                    Msg1 = "Após vencimento aplicar multa de 2,00%.";
                    Msg2 = "Sujeito a protesto.";
                }
                else
                {
                    Msg0 = "Não conceder desconto.";
                    Msg1 = "Após Venc. mora de 0,16 % ao dia.";
                    Msg2 = "Protesto no 3º dia após vencimento.";
                }


                // Here the sequence is stored before the title row is updated, the reverse of
                // Cmd_GERAR_SICOOB_BOLETO. If the title update then fails, the number has already
                // been consumed.
                objSql = new StringBuilder();
                objSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "caixa_240_SequencialNossoNum"));
                myConexao.Executar_Sql(objSql.ToString());


                objSql = new StringBuilder();
                // Fills the title's boleto columns with the formatted typed line and the computed
                // number, with every value escaped by Sql_Texto.
                objSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                                        Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(nossonumero), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(objSql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                // The failure reply carries the exception message after the fixed prefix, and the
                // exception is rethrown.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same per-branch grouping as Cmd_GERAR_SICOOB_REMESSA_240. The files are built by
        /// clsCnab_Caixa_240, and one success reply is saved per file.
        /// </summary>
        private void Cmd_GERAR_CAIXA_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Semicolon-separated receivable keys. Blank entries are ignored, and each
                // remaining key is loaded and kept whatever Carregar returns.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }

                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);

                // Sorting by branch ID makes every branch a single run, so a group is closed only
                // once per branch.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // Every group uses the boleto account of the last title parsed from the
                        // message.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // The file path is built from the account folder, the prefix and today's
                        // MMddyyyy, with a .CED extension.
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 cnabClass = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        Salvar_Retorno(objMensagem, true, retorno);

                        // The title that ended the previous group opens the next one, and
                        // pkey_Filial follows its branch.
                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }

                // Flushes the final group, which the loop cannot close itself. With no keys,
                // nothing is written and no reply is saved.
                if (lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();


                    caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 cnabClass = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same flattening as Cmd_GERAR_SICOOB_RETORNO_240, over segments parsed by the CAIXA C240
        /// classes, with the same twelve fields in the same order.
        /// </summary>
        private void Cmd_GERAR_CAIXA_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string arq_retorno = objMensagem.Envio_Valor;
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab cnab = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab();
                BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 cnabClass = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                cnabClass.Montar_Classe_Retorno(arq_retorno, cnab);

                DateTime dataCredito;
                DateTime dataOcorrencia;
                decimal valorPago = 0;
                string cod_Ocorrencia_Aux = string.Empty;
                string cod_ocorrencia = string.Empty;
                decimal juro_multa_encargos = 0;
                decimal valor_Desconto = 0;
                decimal valorTitulo = 0;
                decimal valor_abatimento = 0;
                decimal valor_outrasDespesas = 0;
                string docNumero = string.Empty;
                string nossoNumero = string.Empty;
                string idTituloEmpresa = string.Empty;

                string regs = "";
                // Every record is wrapped by # marks, and an empty file returns #.
                regs = "#";
                foreach (CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos seguimentoRetorno in cnab.Seguimentos)
                {
                    docNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Numero_Documento;
                    nossoNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Nosso_Numero;
                    idTituloEmpresa = seguimentoRetorno.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    valorTitulo = seguimentoRetorno.Registro_Detalhe_Seg_T.Valor_Titulo;
                    // The code is sent as two digits and then as enum text, so a receiver gets
                    // both forms of the same movement.
                    cod_ocorrencia = (((int)seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00"));
                    cod_Ocorrencia_Aux = (seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString());

                    //Seg Segmento U
                    valorPago = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    juro_multa_encargos = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    valor_abatimento = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    valor_Desconto = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    valor_outrasDespesas = seguimentoRetorno.Registro_Detalhe_Seg_U.Outras_Despesas;
                    dataCredito = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Credito;
                    dataOcorrencia = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // A default credit date falls back to the occurrence date.
                    if (dataCredito.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        regs = regs + dataOcorrencia.ToString("dd/MM/yyyy") + "|";
                    }
                    else
                    {
                        regs = regs + dataCredito.ToString("dd/MM/yyyy") + "|";
                    }

                    regs = regs + docNumero.ToString().Trim() + "|";
                    regs = regs + idTituloEmpresa.ToString().Trim() + "|";
                    regs = regs + valorTitulo.ToString().Trim() + "|";
                    regs = regs + cod_ocorrencia.ToString().Trim() + "|";
                    regs = regs + cod_Ocorrencia_Aux.ToString().Trim() + "|";
                    regs = regs + valorPago.ToString().Trim() + "|";
                    regs = regs + juro_multa_encargos.ToString().Trim() + "|";
                    regs = regs + valor_abatimento.ToString().Trim() + "|";
                    regs = regs + valor_Desconto.ToString().Trim() + "|";
                    regs = regs + valor_outrasDespesas.ToString().Trim() + "|";
                    regs = regs + nossoNumero.ToString().Trim() + "|";
                    regs = regs + "#";
                }
                // All records go back in one success reply.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }
        #endregion

        #region [ DAYCOVAL ]
        /// <summary>
        /// Builds the boleto for a correspondent bank chosen by the Day_400_BancoCorrespondente
        /// parameter. The value 341 routes the barcode and typed line through clsBoleto_Itau, and
        /// 707 routes them through clsBoleto_Daycoval. Any other value leaves both empty, and they
        /// are stored empty on the title. Compensacao comes from the account's bank code instead of
        /// a fixed literal.
        /// </summary>
        public void Cmd_GERAR_DAYCOVAL_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                objTitulo_Receber.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Parametro();
                // The bank code of the loaded account, not a constant, becomes Compensacao.
                parametros.Compensacao = objConta.Banco.Codigo;
                parametros.Moeda = "9";
                parametros.Carteira = "1";

                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.Emissao = objTitulo_Receber.Data_Emissao;
                // The first four characters of the agency are kept, and a shorter agency throws.
                parametros.CodigoAgenciaCooperativa = objConta.Agencia.Substring(0, 4);
                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametros.CodigoModalidade = "1";
                parametros.NumeroParcela = "001";
                parametros.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_BancoCorrespondente", objConta.Pkey).Valor;

                // Keeps only the digits of the account number and pads them to six, so 1234-5
                // gives 12345 and then 012345. A digit run above Int32.MaxValue makes
                // Convert.ToInt32 throw.
                parametros.ContaCorrente = Convert.ToInt32(objConta.Numero.CALTARIX_Pegar_Numeros()).ToString("000000");


                StringBuilder stbSql = new StringBuilder();

                parametros.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_CodigoCedente", objConta.Pkey).Valor;
                // The digit is the last character of the code. Unlike Cmd_GERAR_SICREDI_BOLETO,
                // the code itself keeps that character.
                parametros.DigitoBeneficiarioCliente = (parametros.CodigoBeneficiarioCliente.Substring(parametros.CodigoBeneficiarioCliente.Length - 1, 1));
                // The stored last value plus one, padded to ten digits, so 41 becomes 0000000042.
                parametros.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_SequencialNossoNum", objConta.Pkey).Valor) + 1).ToString("0000000000");
                // Operacao is padded to five digits. Carteira, replacing the 1 set above, is
                // padded to three, so 7 becomes 007, and that padded value is what
                // tore_boleto_carteira receives.
                parametros.Operacao = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Operacao", objConta.Pkey).Valor).ToString("00000");
                parametros.Carteira = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_NumeroCarteira", objConta.Pkey).Valor).ToString("000");


                string codbarras = string.Empty;
                string ipte = string.Empty;

                // These are two independent ifs, not an if-else chain. Since BancoCorrespondente
                // holds one value, at most one of them runs.
                if (parametros.BancoCorrespondente == "341")
                {
                    codbarras = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Itau.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Itau.Linha_Digitavel(parametros);
                }
                if (parametros.BancoCorrespondente == "707")
                {
                    codbarras = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Daycoval.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Daycoval.Linha_Digitavel(parametros);
                }

                string Msg0 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Corpo", objConta.Pkey).Valor;


                // Daily interest is the stored percentage applied to Valor_Liquido. A rate of 2 on
                // a Valor_Liquido of 150 gives 3, formatted as n2 in the current culture.
                string juro_por_dia = ((Convert.ToDecimal(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_PercJurosPorDia", objConta.Pkey).Valor) * objTitulo_Receber.Valor_Liquido) / 100).ToString("n2");

                // The computed amount replaces the @VALOR_JUROS_DIA token in the stored interest
                // message. A message without that token is used unchanged.
                string Msg1 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Juros", objConta.Pkey).Valor.Replace("@VALOR_JUROS_DIA", juro_por_dia);
                string Msg2 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Multa", objConta.Pkey).Valor;


                stbSql = new StringBuilder();
                // The title receives NossoNumeroCalculado and the three-digit carteira.
                stbSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                                         Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(parametros.NossoNumeroCalculado), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(stbSql.ToString());

                stbSql = new StringBuilder();
                // The bare ten-digit sequence is saved as the new last value of
                // Day_400_SequencialNossoNum.
                stbSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "Day_400_SequencialNossoNum"));
                myConexao.Executar_Sql(stbSql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O BOLETO CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Groups the receivables by branch as Cmd_GERAR_SICOOB_REMESSA_240 does, and writes each
        /// group with clsCnab_Daycoval_400. The file name depends on the account's prefix.
        /// </summary>
        private void Cmd_GERAR_DAYCOVAL_REMESSA_400(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Blank pieces between semicolons are skipped. Each other key is loaded and added.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }

                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);

                // Titles of one branch end up adjacent, so each branch produces one file.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // The account is the one of the last title parsed, reused for every group.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // With prefix JQQ, the name is the prefix, the day and month as ddMM, and
                        // the account's daily file sequence, ending in .TXT, and Caminho_CNAB is
                        // not put in front of it. Any other prefix uses the dated .CED path of the
                        // other banks.
                        if (objConta.Prefixo_CNAB == "JQQ")
                        {
                            // Pegar_Sequencial_Diario_CNAB_File is called once per file, for each
                            // group that uses the JQQ naming.
                            caminho_Arquivo = objConta.Prefixo_CNAB + System.DateTime.Now.ToString("ddMM") + objConta.Pegar_Sequencial_Diario_CNAB_File(objConta.Pkey) + ".TXT";
                        }
                        else
                        {
                            caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";
                        }

                        BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 cnabClass = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        // One reply per written file, holding the text returned by
                        // Montar_Arquivo_Remessa.
                        Salvar_Retorno(objMensagem, true, retorno);

                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        // The title that changed the branch opens the next group.
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }

                if (lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();

                    // The last group is named as the groups flushed inside the loop.
                    if (objConta.Prefixo_CNAB == "JQQ")
                    {
                        caminho_Arquivo = objConta.Prefixo_CNAB + System.DateTime.Now.ToString("ddMM") + objConta.Pegar_Sequencial_Diario_CNAB_File(objConta.Pkey) + ".TXT";
                    }
                    else
                    {
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";
                    }

                    BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 cnabClass = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                    // The final group goes through the same writer as the groups written inside
                    // the loop.
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }

            }
            catch (Exception ex)
            {

                // Saves the failure text with the exception message and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O REMESSA CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Parses the 400-layout file into a list of clsRegistro_Retorno and returns one record per
        /// entry, in the same twelve-field shape as the 240 handlers, with Banco_Retorno and
        /// Ocorrencia in the two code slots. A record is included only when its ID_Titulo does not
        /// load as a receivable or loads with a Valor_Liquido above zero. Titles found with a zero
        /// or negative net value are therefore left out of the reply.
        /// </summary>
        private void Cmd_GERAR_DAYCOVAL_RETORNO_400(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string arq_retorno = objMensagem.Envio_Valor;
                List<CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Retorno> retorno = new List<CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Retorno>();
                BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 cnabClass = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                // Montar_Classe_Retorno adds the parsed records to the list passed in, and the
                // loop reads them after it returns.
                cnabClass.Montar_Classe_Retorno(arq_retorno, retorno);

                string regs = "#";
                foreach (CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Retorno registro in retorno)
                {
                    // One receivable object is loaded per record, purely to apply the inclusion
                    // test below.
                    clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                    objTitulo_Receber.Pkey = registro.ID_Titulo.ToString().Trim();
                    if (!objTitulo_Receber.Carregar() || objTitulo_Receber.Valor_Liquido > 0)
                    {
                        // Data_Credito is sent as it is. Unlike the 240 handlers, there is no
                        // fallback to an occurrence date when it holds the default value.
                        regs = regs + registro.Data_Credito.ToString("dd/MM/yyyy") + "|";
                        regs = regs + registro.Documento.ToString().Trim() + "|";
                        // ID_Titulo, the value used as the receivable key above, fills the
                        // company-ID slot of the record.
                        regs = regs + registro.ID_Titulo.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Titulo.ToString().Trim() + "|";
                        regs = regs + registro.Banco_Retorno.ToString().Trim() + "|";
                        regs = regs + registro.Ocorrencia.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Pago.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Acrescimo.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Abatimento.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Desconto.ToString().Trim() + "|";
                        regs = regs + registro.Valor_Outras_Despesas.ToString().Trim() + "|";
                        regs = regs + registro.Nosso_Numero.ToString().Trim() + "|";
                        regs = regs + "#";

                    }
                }

                // One reply with all included records. If every record was filtered out, the reply
                // is just #.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O RETORNO CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }

        #endregion

        #region [ SOFISA ]
        /// <summary>
        /// Works like Cmd_GERAR_DAYCOVAL_BOLETO, with two differences. The correspondent values are
        /// 637, handled by clsBoleto_Sofisa, and 033, handled by clsBoleto_Santander. The carteira
        /// comes from sofisa_240_CodigoCarteira, and the number sequence is held in a 64-bit
        /// integer.
        /// </summary>
        public void Cmd_GERAR_SOFISA_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                objTitulo_Receber.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro();
                parametros.Compensacao = objConta.Banco.Codigo;
                parametros.Moeda = "9";
                // The carteira is read as stored, with no padding, and it is what
                // tore_boleto_carteira receives.
                parametros.Carteira = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoCarteira", objConta.Pkey.ToString()).Valor;
                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.Emissao = objTitulo_Receber.Data_Emissao;

                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametros.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_BancoCorrespondente", objConta.Pkey).Valor;

                parametros.AgenciaComDigito = objConta.Agencia;
                // Takes the digits of Agencia without the last one, so 1234-5 gives 12345 and then
                // 1234. An agency with no digits makes Substring(0, -1) throw.
                parametros.AgenciaSemDigito = Texto.Pegar_Numeros(objConta.Agencia).Substring(0, Texto.Pegar_Numeros(objConta.Agencia).Length - 1);
                StringBuilder stbSql = new StringBuilder();




                parametros.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoBeneficiario", objConta.Pkey).Valor;
                // The check digit is the last character of the stored beneficiary code, and the
                // code keeps that character.
                parametros.DigitoBeneficiarioCliente = (parametros.CodigoBeneficiarioCliente.Substring(parametros.CodigoBeneficiarioCliente.Length - 1, 1));
                // Parsed as Int64 and padded to twelve digits, so 41 becomes 000000000042. Values
                // beyond the range of a 32-bit integer are still accepted.
                parametros.NossoNumero = (Convert.ToInt64(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_SequencialNossoNum", objConta.Pkey).Valor) + 1).ToString("000000000000");

                string codbarras = string.Empty;
                string ipte = string.Empty;
                // Two independent ifs. A correspondent value other than 637 or 033 leaves the
                // barcode and typed line empty.
                if (parametros.BancoCorrespondente == "637")
                {
                    // For correspondent 637, both agency fields are replaced by fixed values
                    // before the barcode is built, overriding the agency read from the account.
                    parametros.AgenciaComDigito = "0001";
                    parametros.AgenciaSemDigito = "1";
                    codbarras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Linha_Digitavel(parametros);
                }
                if (parametros.BancoCorrespondente == "033")
                {
                    codbarras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Linha_Digitavel(parametros);
                }



                // The message texts are per-account parameters under the sofisa_240_ prefix.
                string Msg0 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo5Corpo", objConta.Pkey).Valor;
                string Msg1 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInformacao6Mora", objConta.Pkey).Valor;
                string Msg2 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo7Multa", objConta.Pkey).Valor;



                stbSql = new StringBuilder();
                stbSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                                             Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(parametros.NossoNumeroCalculado), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(stbSql.ToString());

                stbSql = new StringBuilder();
                // Stores the twelve-digit sequence as the new last value after the title row has
                // been updated.
                stbSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sofisa_240_SequencialNossoNum"));
                myConexao.Executar_Sql(stbSql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same per-branch grouping as Cmd_GERAR_SICOOB_REMESSA_240. The files are built by
        /// clsCnab_Sofisa_240, one reply per file.
        /// </summary>
        private void Cmd_GERAR_SOFISA_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Each non-blank, semicolon-separated key becomes one loaded receivable in the
                // list.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }

                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);

                // Stable sort by branch, so each file keeps the order in which the keys were sent.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // The last parsed title's boleto account is used for every group in this
                        // call.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // Dated .CED path built from the account folder and the prefix.
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        Salvar_Retorno(objMensagem, true, retorno);

                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        // The next group begins with the title whose branch differed.
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }

                // Writes the remaining group. With no keys, neither a file nor a reply is
                // produced.
                if (lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();


                    caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same flattening as Cmd_GERAR_SICOOB_RETORNO_240, over the SOFISA C240 segments, with the
        /// twelve-field layout and the default-date fallback unchanged.
        /// </summary>
        private void Cmd_GERAR_SOFISA_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string arq_retorno = objMensagem.Envio_Valor;
                CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Cnab cnab = new CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Cnab();
                BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                cnabClass.Montar_Classe_Retorno(arq_retorno, cnab);

                DateTime dataCredito;
                DateTime dataOcorrencia;
                decimal valorPago = 0;
                string cod_Ocorrencia_Aux = string.Empty;
                string cod_ocorrencia = string.Empty;
                decimal juro_multa_encargos = 0;
                decimal valor_Desconto = 0;
                decimal valorTitulo = 0;
                decimal valor_abatimento = 0;
                decimal valor_outrasDespesas = 0;
                string docNumero = string.Empty;
                string nossoNumero = string.Empty;
                string idTituloEmpresa = string.Empty;

                string regs = "";
                // The reply opens with #, and each record is closed by another #.
                regs = "#";
                foreach (CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsSeguimentos seguimentoRetorno in cnab.Seguimentos)
                {
                    docNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Numero_Documento;
                    nossoNumero = seguimentoRetorno.Registro_Detalhe_Seg_T.Nosso_Numero;
                    idTituloEmpresa = seguimentoRetorno.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    valorTitulo = seguimentoRetorno.Registro_Detalhe_Seg_T.Valor_Titulo;
                    // Two-digit numeric code first, then the enum text.
                    cod_ocorrencia = (((int)seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00"));
                    cod_Ocorrencia_Aux = (seguimentoRetorno.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString());

                    //Seg Segmento U
                    valorPago = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    juro_multa_encargos = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    valor_abatimento = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    valor_Desconto = seguimentoRetorno.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    valor_outrasDespesas = seguimentoRetorno.Registro_Detalhe_Seg_U.Outras_Despesas;
                    dataCredito = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Credito;
                    dataOcorrencia = seguimentoRetorno.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // A credit date with the default DateTime value gives way to the occurrence
                    // date.
                    if (dataCredito.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        regs = regs + dataOcorrencia.ToString("dd/MM/yyyy") + "|";
                    }
                    else
                    {
                        regs = regs + dataCredito.ToString("dd/MM/yyyy") + "|";
                    }

                    regs = regs + docNumero.ToString().Trim() + "|";
                    regs = regs + idTituloEmpresa.ToString().Trim() + "|";
                    regs = regs + valorTitulo.ToString().Trim() + "|";
                    regs = regs + cod_ocorrencia.ToString().Trim() + "|";
                    regs = regs + cod_Ocorrencia_Aux.ToString().Trim() + "|";
                    regs = regs + valorPago.ToString().Trim() + "|";
                    regs = regs + juro_multa_encargos.ToString().Trim() + "|";
                    regs = regs + valor_abatimento.ToString().Trim() + "|";
                    regs = regs + valor_Desconto.ToString().Trim() + "|";
                    regs = regs + valor_outrasDespesas.ToString().Trim() + "|";
                    regs = regs + nossoNumero.ToString().Trim() + "|";
                    regs = regs + "#";


                }
                // All parsed segments are returned in one success reply.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }

        #region [ SOFISA 444 ]
        /// <summary>
        /// Follows the same steps as Cmd_GERAR_SOFISA_BOLETO with sofisa_444_ parameter keys. The
        /// 240 and 444 paths therefore keep separate carteira, beneficiary, message and
        /// number-sequence values for the same account.
        /// </summary>
        public void Cmd_GERAR_SOFISA_BOLETO_444(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);

                objTitulo_Receber.Pkey = objMensagem.Envio_Valor;
                objTitulo_Receber.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro parametros = new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro();
                parametros.Compensacao = objConta.Banco.Codigo;
                parametros.Moeda = "9";
                // The carteira is read from the 444 key, not from the 240 one.
                parametros.Carteira = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_CodigoCarteira", objConta.Pkey.ToString()).Valor;
                parametros.Vencimento = objTitulo_Receber.Vencimento_Atual;
                parametros.Emissao = objTitulo_Receber.Data_Emissao;

                parametros.ValorBoleto = objTitulo_Receber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametros.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_BancoCorrespondente", objConta.Pkey).Valor;

                parametros.AgenciaComDigito = objConta.Agencia;
                // The agency keeps all its digits except the last, and the 637 branch below
                // replaces it anyway.
                parametros.AgenciaSemDigito = Texto.Pegar_Numeros(objConta.Agencia).Substring(0, Texto.Pegar_Numeros(objConta.Agencia).Length - 1);
                StringBuilder stbSql = new StringBuilder();




                parametros.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_CodigoBeneficiario", objConta.Pkey).Valor;
                parametros.DigitoBeneficiarioCliente = (parametros.CodigoBeneficiarioCliente.Substring(parametros.CodigoBeneficiarioCliente.Length - 1, 1));
                // Reads, increments and pads the 444 sequence, so 99 becomes 000000000100.
                parametros.NossoNumero = (Convert.ToInt64(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_SequencialNossoNum", objConta.Pkey).Valor) + 1).ToString("000000000000");

                string codbarras = string.Empty;
                string ipte = string.Empty;
                // 637 selects clsBoleto_Sofisa with fixed agency values, and 033 selects
                // clsBoleto_Santander. Any other value leaves the barcode and typed line empty.
                if (parametros.BancoCorrespondente == "637")
                {
                    parametros.AgenciaComDigito = "0001";
                    parametros.AgenciaSemDigito = "1";
                    codbarras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Linha_Digitavel(parametros);
                }
                if (parametros.BancoCorrespondente == "033")
                {
                    codbarras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Codigo_Barra(parametros);
                    ipte = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Linha_Digitavel(parametros);
                }



                string Msg0 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInfo5Corpo", objConta.Pkey).Valor;
                string Msg1 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInformacao6Mora", objConta.Pkey).Valor;
                string Msg2 = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInfo7Multa", objConta.Pkey).Valor;



                stbSql = new StringBuilder();
                stbSql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                                             Sql_Texto(ipte), Sql_Texto(codbarras), Sql_Texto(parametros.NossoNumeroCalculado), Sql_Texto(Msg0), Sql_Texto(Msg1), Sql_Texto(Msg2), Sql_Texto(parametros.Carteira), Sql_Texto(objTitulo_Receber.Pkey)));
                myConexao.Executar_Sql(stbSql.ToString());

                stbSql = new StringBuilder();
                // The increment is persisted under sofisa_444_SequencialNossoNum, leaving the 240
                // sequence untouched.
                stbSql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
                                            Sql_Texto(parametros.NossoNumero), Sql_Texto(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sofisa_444_SequencialNossoNum"));
                myConexao.Executar_Sql(stbSql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Per-branch grouping as in Cmd_GERAR_SICOOB_REMESSA_240, with clsCnab_Sofisa_444 writing
        /// the files.
        /// </summary>
        private void Cmd_GERAR_SOFISA_REMESSA_444(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string pkey_Filial;
                string caminho_Arquivo = string.Empty;
                List<clsTitulo_Receber> lstTitulo_Receber = new List<clsTitulo_Receber>();
                List<clsTitulo_Receber> lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();

                clsTitulo_Receber objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);
                clsConta_Bancaria objConta;


                // Blank pieces in the semicolon list are skipped. Each other key is loaded and
                // added.
                foreach (string titulo in objMensagem.Envio_Valor.Split(';'))
                {
                    if (titulo.Trim() != string.Empty)
                    {
                        objTitulo_Receber_Cnab = new clsTitulo_Receber(mySessao, myConexao);

                        objTitulo_Receber_Cnab.Pkey = titulo;
                        objTitulo_Receber_Cnab.Carregar();

                        lstTitulo_Receber.Add(objTitulo_Receber_Cnab);
                    }

                }

                objConta = new clsConta_Bancaria(mySessao, myConexao);

                // Sorting by Filial.ID keeps each branch's titles contiguous.
                clsTitulo_Receber[] tmpLista_Ordenada = lstTitulo_Receber.OrderBy(s => s.Filial.ID).ToArray();
                pkey_Filial = "";
                bool primeiro = true;
                foreach (clsTitulo_Receber tmpTitulo in tmpLista_Ordenada)
                {
                    if (primeiro)
                    {
                        pkey_Filial = tmpTitulo.Filial.ID;
                        primeiro = false;
                    }

                    if (tmpTitulo.Filial.ID == pkey_Filial)
                    {
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);
                    }
                    else
                    {
                        objConta = new clsConta_Bancaria(mySessao, myConexao);
                        // The account of the last parsed title serves every group.
                        objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                        objConta.Carregar();

                        // The file uses the same dated .CED naming as the 240 handlers, even in
                        // this 444 layout.
                        caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                        string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                        Salvar_Retorno(objMensagem, true, retorno);

                        lstTitulo_Receber_Filial_Remessa = new List<clsTitulo_Receber>();
                        lstTitulo_Receber_Filial_Remessa.Add(tmpTitulo);

                        primeiro = true;
                        if (primeiro)
                        {
                            pkey_Filial = tmpTitulo.Filial.ID;
                            primeiro = false;
                        }
                    }
                }

                // Writes the last group, or nothing when the message held no keys.
                if (lstTitulo_Receber_Filial_Remessa.Count > 0)
                {
                    objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objTitulo_Receber_Cnab.Tore_Boleto_Bacc_Fkey;
                    objConta.Carregar();


                    caminho_Arquivo = objConta.Caminho_CNAB + objConta.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                    string retorno = cnabClass.Montar_Arquivo_Remessa(myConexao, caminho_Arquivo, lstTitulo_Receber_Filial_Remessa, objConta);

                    Salvar_Retorno(objMensagem, true, retorno);
                }

            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// The 444 return holds one transaction record per title instead of T/U segment pairs. Each
        /// record is flattened into the same twelve-field shape, with Seu_Numero and Uso_Empresa in
        /// the document and ID slots and Tarifa_Cobranca in the other-expenses slot.
        /// </summary>
        private void Cmd_GERAR_SOFISA_RETORNO_444(clsInterop_Mensagem objMensagem)
        {

            try
            {

                string arq_retorno = objMensagem.Envio_Valor;
                CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Cnab cnab = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Cnab();
                BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 cnabClass = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                // Fills cnab.Transacoes from the file text.
                cnabClass.Montar_Classe_Retorno(arq_retorno, cnab);

                string regs = "#";


                foreach (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Registro_Transacao seguimentoRetorno in cnab.Transacoes)
                {

                    // Uses the credit date unless it equals DateTime.MinValue, in which case it
                    // uses the occurrence date, the same rule the 240 handlers apply by comparing
                    // text.
                    DateTime data_pagamento = (seguimentoRetorno.Data_Gravacao_Credito == DateTime.MinValue ? seguimentoRetorno.Data_Ocorrencia : seguimentoRetorno.Data_Gravacao_Credito);

                    regs = regs + data_pagamento.ToString("dd/MM/yyyy") + "|";
                    regs = regs + seguimentoRetorno.Seu_Numero.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Uso_Empresa.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Valor_Titulo.ToString().Trim() + "|";
                    // The occurrence code is sent as a two-digit number and then as enum text,
                    // matching the code slots of the 240 records.
                    regs = regs + ((int)seguimentoRetorno.Codigo_Ocorrencia).ToString("00") + "|";
                    regs = regs + seguimentoRetorno.Codigo_Ocorrencia.ToString() + "|";
                    regs = regs + seguimentoRetorno.Valor_Pago.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Juros_Mora_Multa.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Valor_Abatimento.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Valor_Desconto.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Tarifa_Cobranca.ToString().Trim() + "|";
                    regs = regs + seguimentoRetorno.Nosso_Numero.ToString().Trim() + "|";
                    regs = regs + "#";
                }
                // One reply carrying every transaction record.
                Salvar_Retorno(objMensagem, true, regs);
            }
            catch (Exception ex)
            {

                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Prints the NFC-e for the access key in Envio_Valor. clsImpressao_NFCe.Imprimir reports a
        /// failure by returning an exception instead of throwing one, and that exception's message
        /// goes into the failure reply.
        /// </summary>
        private void Cmd_IMPRIMIR_NFCE(clsInterop_Mensagem objMensagem)
        {
            if (objMensagem == null)
            {
                Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
                return; 
            }

            string chaveNFCe = objMensagem.Envio_Valor;

            // A null result means the print succeeded, and anything else is treated as a failure.
            System.Exception Ex = clsImpressao_NFCe.Imprimir(mySessao, myConexao, chaveNFCe);

            if (Ex == null) { Salvar_Retorno(objMensagem, true, "NFCE IMPRESSA COM SUCESSO!"); }
            else { Salvar_Retorno(objMensagem, false, "FALHA AO IMPRIMIR NFCE! " + Ex.Message); }
        }
        
        /// <summary>
        /// Prints the cancellation receipt for the sale whose NFC-e key is in Envio_Valor. The
        /// outcome is reported the same way as in Cmd_IMPRIMIR_NFCE, through a returned exception
        /// or null.
        /// </summary>
        private void Cmd_IMPRIMIR_CANCELAMENTO_NFCE(clsInterop_Mensagem objMensagem)
        {
            if (objMensagem == null)
            {
                Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
                return;
            }

            string chaveNFCeVenda = objMensagem.Envio_Valor;

            // Imprimir_Cancelamento returns null on success and an exception on failure. Its
            // message is appended to the failure text.
            System.Exception Ex = clsImpressao_NFCe.Imprimir_Cancelamento(mySessao, myConexao, chaveNFCeVenda);

            if(Ex == null)      { Salvar_Retorno(objMensagem, true, "NFCE DE CANCELAMENTO IMPRESSA COM SUCESSO!"); }
            else                { Salvar_Retorno(objMensagem, false, "FALHA AO IMPRIMIR O CANCELAMENTO DA NFCE! " + Ex.Message); }

        }

        /// <summary>
        /// Generates a layout 2.00 XML. The output folder depends on the transmitter parameter. In
        /// the path selected by that parameter, the file is written under
        /// &lt;NFE_UNINFE_PATH&gt;\ValnoTra\ and then moved into the folder the transmitter
        /// watches. Otherwise it stays in NFE_SEND_PATH.
        /// </summary>
        private void Cmd_GENERATE_NFE_200(clsInterop_Mensagem objMensagem)
        {
            // bEnviar decides whether the note is confirmed or marked as a signing failure. It is
            // set only after the XML has been written and imported.
            bool bEnviar;
            string strMsg = string.Empty;
            string sPathWindows = string.Empty;
            string sPath_Destino = string.Empty;
            string strPath_Assinado = string.Empty;
            bool bAssinar = false;

            // The note key comes from Envio_Valor. Carregar returning false leads to the not-found
            // reply at the end.
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // NFE_TRANSMISSOR is read for the note's branch. The value tested here turns on
                // the watched-folder move and the ValnoTra staging path.
                if (clsParametro.Pegar(myConexao, "NFE_TRANSMISSOR", objNota_Fiscal.Filial, "").Valor == "UNINFE")
                {
                    bAssinar = true;
                    sPathWindows = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
                    // Adds a trailing backslash when one is missing, so C:\NFe becomes C:\NFe\ and
                    // folder names can be appended directly.
                    if (Texto.Pegar_Direita(sPathWindows, 1) != @"\")
                    {
                        sPathWindows = string.Format(@"{0}\", sPathWindows);
                    }
                    // This NFE_UNINFE_SIGN lookup passes no branch, while the lookup after the XML
                    // is written passes objNota_Fiscal.Filial. Here the value 1 targets Envio\,
                    // and any other value targets Envio\Assinado\.
                    if (clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN", "").Valor == "1")
                    {
                        strPath_Assinado = @"Envio\";
                    }
                    else
                    {
                        strPath_Assinado = @"Envio\Assinado\";
                    }

                    sPath_Destino = string.Format(@"{0}ValnoTra\", sPathWindows);


                }
                else
                {
                    sPathWindows = string.Empty;
                    strPath_Assinado = string.Empty;
                    sPath_Destino = clsParametro.Pegar(myConexao, "NFE_SEND_PATH", objNota_Fiscal.Filial, "").Valor;
                    bAssinar = false;
                }

                BriveVan.Objetos.NFe.clsNFe objNFe = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                pl_006s.NewDataSet dsTmp;
                BriveVan.Objetos.NFe.clsChave_Acesso objChave;
                // Fills the pl_006s dataset and returns the access key. The key names the file,
                // giving <key>-nfe.xml.
                if (objNFe.Gerar_Dataset_NFe_v200_pl_006s(objNota_Fiscal, out dsTmp, out objChave))
                {
                    // The file is written into sPath_Destino, which is the ValnoTra staging folder
                    // or NFE_SEND_PATH depending on the branch above.
                    if (objNFe.Gerar_XML_v200_pl_006s(dsTmp, sPath_Destino, string.Format("{0}-nfe.xml", objChave.Chave_Acesso)))
                    {
                        // The generated XML is attached to the note while it still sits in
                        // sPath_Destino, before any move.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_Destino, string.Format("{0}-nfe.xml", objChave.Chave_Acesso));

                        // bEnviar is true only when the branch's NFE_UNINFE_SIGN is 1. Otherwise
                        // the note's situation is set to a signing-failure text and the reply
                        // reports failure, with the file left where it was written.
                        if (clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN", objNota_Fiscal.Filial, "").Valor == "1")
                        {
                            bEnviar = true;
                        }
                        else
                        {
                            string sNome_Certificado = clsParametro.Pegar(myConexao, "NFE_CERT_NAME", objNota_Fiscal.Filial, "").Valor;
                            bEnviar = false;
                        }

                        if (bEnviar)
                        {
                            if (bAssinar)
                            {
                                try
                                {
                                    // File.Move throws when the target already exists, so any
                                    // earlier file for the same key in the watched folder is
                                    // deleted first. A missing file or any other delete error is
                                    // ignored.
                                    System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"));
                                }
                                catch
                                {

                                }
                                // A failing move here is not caught in this method. It propagates
                                // out of Executar_Acao without any reply being saved.
                                System.IO.File.Move(string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"),
                                                    string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"));
                                try
                                {
                                    // After a successful move the source no longer exists, and
                                    // File.Delete on a missing file does nothing.
                                    System.IO.File.Delete(string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"));
                                }
                                catch
                                {
                                }
                                strMsg = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            }
                            else
                            {
                                // Reached when signing is on but the transmitter value did not
                                // match. The file stays in NFE_SEND_PATH, and only the message
                                // differs.
                                strMsg = "XML da NF-e gerado e assinado com sucesso. Aguardando transmissão através do software emissor gratuito do fisco e posterior retorno ao ValnoTra.";
                            }

                            // Confirmar_Geracao_NFe records the key and message on the note before
                            // the success reply is saved.
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChave, strMsg);

                            Salvar_Retorno(objMensagem, true, strMsg);
                        }
                        else
                        {
                            objNota_Fiscal.Atualizar_Situação_NFe("Não foi possível assinar digitalmente o XML. Verifique se o certificado digital está funcionando corretamente e tente gerar a NF-e novamente.");

                            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL ASSINAR O XML. VERIFIQUE SE O CERTIFICADO ESTÁ OK!");
                        }
                    }
                    else
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }
                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Generates a layout 3.10 XML into &lt;NFE_UNINFE_PATH&gt;\ValnoTra\, imports it onto
        /// the note, then moves it to &lt;NFE_UNINFE_PATH&gt;\Envio\. The note is confirmed as
        /// generated only after the move succeeds.
        /// </summary>
        private void Cmd_GENERATE_NFE_310(clsInterop_Mensagem objMensagem)
        {
            string sPathWindows = string.Empty;
            string sPath_Destino = string.Empty;
            string strPath_Assinado = string.Empty;
            string strMsg = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // Envio_Valor carries the note key. Carregar returning false leads to the not-found
            // reply.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // NFE_UNINFE_PATH is read for the note's branch. Unlike the 2.00 handler, this one
                // does not consult the transmitter parameter.
                sPathWindows = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                // Guarantees a trailing backslash, so the Envio\ and ValnoTra\ names below join
                // cleanly.
                if (Texto.Pegar_Direita(sPathWindows, 1) != @"\")
                {
                    sPathWindows = string.Format(@"{0}\", sPathWindows);
                }

                strPath_Assinado = @"Envio\";
                sPath_Destino = string.Format(@"{0}ValnoTra\", sPathWindows);


                // Creates the staging folder when it is absent. Any error from the creation is
                // swallowed here.
                if (!System.IO.Directory.Exists(sPath_Destino))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(sPath_Destino);
                    }
                    catch
                    {

                    }
                }

                BriveVan.Objetos.NFe.clsNFe objNFe = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                pl_008h2.NewDataSet dsTmp;
                BriveVan.Objetos.NFe.clsChave_Acesso objChave;
                // Builds the pl_008h2 dataset and the access key that names the file.
                if (objNFe.Gerar_Dataset_NFe_v310_pl_008h2(objNota_Fiscal, out dsTmp, out objChave))
                {
                    // This writer takes the full path including the file name, while
                    // Importar_XML_NFe_Enviado below takes the folder and the name separately.
                    if (objNFe.Gerar_XML_v310_pl_008h2(ref dsTmp, string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml")))
                    {
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_Destino, string.Format("{0}-nfe.xml", objChave.Chave_Acesso));

                        try
                        {
                            // Clears any earlier file with the same key in Envio\, because
                            // File.Move refuses to overwrite. A delete error is ignored.
                            System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        {

                        }

                        // Confirmation and the success reply sit inside the move's try, so they
                        // run only after the move succeeds. An exception from the move, the
                        // confirmation or the reply lands in the catch, which saves a failure
                        // reply naming both paths and the error.
                        try
                        {
                            System.IO.File.Move(string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"),
                                                string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"));

                           
                           
                                strMsg = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";

                                objNota_Fiscal.Confirmar_Geracao_NFe(objChave, strMsg);

                                Salvar_Retorno(objMensagem, true, strMsg);

                            
                        }
                        catch (System.Exception Ex)
                        {
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"), Ex.Message));
                        }

                        try
                        {
                            // Runs whether the move worked or not. It removes the staged copy if
                            // it is still there, and does nothing otherwise.
                            System.IO.File.Delete(string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }

                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }
        /// <summary>
        /// Follows the same staging, import, move and confirm sequence as Cmd_GENERATE_NFE_310, but
        /// the dataset and XML come from the PL_009c layout 4.00 schema, and the paths are joined
        /// by concatenation instead of string.Format.
        /// </summary>
        private void Cmd_GENERATE_NFE_400(clsInterop_Mensagem objMensagem)
        {
            string sPathWindows = string.Empty;
            string sPath_Destino = string.Empty;
            string strPath_Assinado = string.Empty;
            string strMsg = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // The base folder is read per branch and given a trailing backslash below.
                sPathWindows = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (Texto.Pegar_Direita(sPathWindows, 1) != @"\")
                {
                    sPathWindows = string.Format(@"{0}\", sPathWindows);
                }

                strPath_Assinado = @"Envio\";
                sPath_Destino = string.Format(@"{0}ValnoTra\", sPathWindows);


                // A missing ValnoTra folder is created, and a creation error is ignored.
                if (!System.IO.Directory.Exists(sPath_Destino))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(sPath_Destino);
                    }
                    catch
                    {

                    }
                }

                BriveVan.Objetos.NFe.clsNFe objNFe = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet dsTmp;
                BriveVan.Objetos.NFe.clsChave_Acesso objChave;
                // Fills the layout 4.00 dataset and the access key that names <key>-nfe.xml.
                if (objNFe.Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(objNota_Fiscal, out dsTmp, out objChave))
                {
                    // Writes to the full staging path. A false result leads to the cannot-generate
                    // reply, and no file is moved.
                    if (objNFe.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref dsTmp, sPath_Destino + objChave.Chave_Acesso + "-nfe.xml"))
                    {
                        // Attaches the staged XML to the note before it leaves the staging folder.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_Destino, objChave.Chave_Acesso + "-nfe.xml");

                        try
                        {
                            // The Envio\ target is cleared first because File.Move does not
                            // overwrite.
                            System.IO.File.Delete(sPathWindows + strPath_Assinado + objChave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {

                        }

                        try
                        {
                            // A successful move is followed by confirmation and the success reply.
                            // Any exception in these steps saves a failure reply with both paths.
                            System.IO.File.Move(sPath_Destino + objChave.Chave_Acesso + "-nfe.xml",
                                                sPathWindows + strPath_Assinado + objChave.Chave_Acesso + "-nfe.xml");

                         
                           

                                strMsg = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";

                                objNota_Fiscal.Confirmar_Geracao_NFe(objChave, strMsg);
                                Salvar_Retorno(objMensagem, true, strMsg);
                            
                        }
                        catch (System.Exception Ex)
                        {
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"), Ex.Message));
                        }

                        try
                        {
                            // Leftover staging copies are removed on both outcomes.
                            System.IO.File.Delete(sPath_Destino + objChave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }

                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Writes a layout 3.10 status query XML for the note into the staging folder, moves it to
        /// Envio\, and then marks the note as waiting for the query. Every file step swallows its
        /// own errors, so the success reply is saved whenever the XML was generated, even when the
        /// move did not happen.
        /// </summary>
        private void Cmd_CONSULTAR_SITUACAO_NFE_310(clsInterop_Mensagem objMensagem)
        {
            string sPathWindows = string.Empty;
            string sPath_Destino = string.Empty;
            string strPath_Assinado = string.Empty;
            string strMsg = string.Empty;
            string sArquivo = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // The base folder is read per branch, as in the generation handlers, and given a
                // trailing backslash.
                sPathWindows = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (Texto.Pegar_Direita(sPathWindows, 1) != @"\")
                {
                    sPathWindows = string.Format(@"{0}\", sPathWindows);
                }

                strPath_Assinado = @"Envio\";
                sPath_Destino = string.Format(@"{0}ValnoTra\", sPathWindows);


                // Creates the staging folder if needed, ignoring any error.
                if (!System.IO.Directory.Exists(sPath_Destino))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(sPath_Destino);
                    }
                    catch
                    {

                    }
                }

                BriveVan.Objetos.NFe.clsNFe objNFe = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                // sArquivo receives the file name chosen by the generator, and the delete, move
                // and delete paths below are built from it.
                if (objNFe.Gerar_XML_Consulta_Situacao_v310(objNota_Fiscal, sPath_Destino, out sArquivo))
                {
                    try
                    {
                        // Clears any earlier file of the same name in Envio\ so the move can
                        // succeed.
                        System.IO.File.Delete(string.Format("{0}{1}{2}", sPathWindows, strPath_Assinado, sArquivo));
                    }
                    catch
                    {

                    }

                    try
                    {
                        // A failed move is ignored here, and the method still reports success
                        // below.
                        System.IO.File.Move(string.Format("{0}{1}", sPath_Destino, sArquivo),
                                            string.Format("{0}{1}{2}", sPathWindows, strPath_Assinado, sArquivo));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Removes the staged file if the move left it behind.
                        System.IO.File.Delete(string.Format("{0}{1}", sPath_Destino, sArquivo));
                    }
                    catch
                    {

                    }

                    strMsg = "Pedido de Consulta em processamento, aguarde...";

                    // The note's situation shows the waiting message until a result updates it.
                    objNota_Fiscal.Atualizar_Situação_NFe(strMsg);

                    Salvar_Retorno(objMensagem, true, strMsg);
                }
                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Wraps the PL_010e generator so that an unexpected exception still tries to leave a
        /// failure reply. If saving that reply also throws, the second error is ignored and the
        /// original exception is rethrown.
        /// </summary>
        private void Cmd_GENERATE_NFE_400_RT(clsInterop_Mensagem objMensagem)
        {
            try
            {
                _Cmd_GENERATE_NFE_400_RT(objMensagem);
            }
            catch (Exception ex)
            {
                try
                {
                    Salvar_Retorno(objMensagem, false, ex.Message);
                }
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Generates a layout 4.00 XML with the PL_010e schema after refusing notes that are
        /// already processed. It then follows the same stage, import, move and confirm steps as
        /// Cmd_GENERATE_NFE_400. Expected failures are answered here with replies; only unexpected
        /// exceptions reach the wrapper above.
        /// </summary>
        private void _Cmd_GENERATE_NFE_400_RT(clsInterop_Mensagem objMensagem)
        {
            string sPathWindows = string.Empty;
            string sPath_Destino = string.Empty;
            string strPath_Assinado = string.Empty;
            string strMsg = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // Valida se a nota já tem protocolo, protocolo de denegação ou tem o XML aprovado
                // anexado, o que indica que a nota já foi processada e não pode ser gerada de novo.
                #region protocolos e anexos
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nota_Fiscal_Eletronica?.Numero_Protocolo_Autorizacao))
                {
                    // Each refusal saves a failure reply naming the note number and the stored
                    // protocol or file, then returns before any folder or file is touched.
                    Salvar_Retorno(objMensagem, false, 
                        "A nota fiscal " + objNota_Fiscal.Numero + 
                        " já tem protocolo de autorização (" + objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao.Trim() +
                        ") e não pode ser gerada de novo.");
                    return;
                }

                // With ?., a missing NFe_Gravado counts as having no denial protocol, so the check
                // passes.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.NFe_Gravado?.Protocolo_Denegacao))
                {
                    Salvar_Retorno(objMensagem, false, 
                        "A nota fiscal " + objNota_Fiscal.Numero + 
                        " foi denegada pela SEFAZ (protocolo " + objNota_Fiscal.NFe_Gravado.Protocolo_Denegacao.Trim() +
                        ") e não pode ser gerada de novo.");
                    return;
                }

                // A null NFe_Gravado makes ?? false apply, so only an attached XML blocks
                // regeneration.
                if (objNota_Fiscal.NFe_Gravado?.XML_Anexado ?? false)
                {
                    Salvar_Retorno(objMensagem, false, 
                        "A nota fiscal " + objNota_Fiscal.Numero + 
                        " já tem guardado o XML processado pela SEFAZ (" + objNota_Fiscal.NFe_Gravado.XML_Arquivo.Trim() +
                        ") e não pode ser gerada de novo.");
                    return;
                }
                #endregion

                // From here on the flow matches Cmd_GENERATE_NFE_400: the branch folder with a
                // trailing backslash, Envio\ as the target, and ValnoTra\ as the staging area.
                sPathWindows = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (Texto.Pegar_Direita(sPathWindows, 1) != @"\")
                {
                    sPathWindows = string.Format(@"{0}\", sPathWindows);
                }

                strPath_Assinado = @"Envio\";
                sPath_Destino = string.Format(@"{0}ValnoTra\", sPathWindows);


                // Creates the staging folder when absent and ignores any error.
                if (!System.IO.Directory.Exists(sPath_Destino))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(sPath_Destino);
                    }
                    catch
                    {

                    }
                }
                BriveVan.Objetos.NFe.clsNFe objNFe = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                CALTARIX.NFe.Schemas.Std.PL_010e_v1_02.NewDataSet dsTmp;
                BriveVan.Objetos.NFe.clsChave_Acesso objChave;
                // Fills the PL_010e dataset and the access key.
                if (objNFe.Gerar_Dataset_NFe_v400_pl_010e_v1_02(objNota_Fiscal, out dsTmp, out objChave))
                {
                    // Writes to the full staging path. A false result leads to the cannot-generate
                    // reply.
                    if (objNFe.Gerar_XML_v400_pl_010e_v1_02_XML(ref dsTmp, sPath_Destino + objChave.Chave_Acesso + "-nfe.xml"))
                    {
                        // Attaches the staged XML to the note before moving it.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_Destino, objChave.Chave_Acesso + "-nfe.xml");

                        try
                        {
                            // Removes any earlier target file, since File.Move refuses to
                            // overwrite.
                            System.IO.File.Delete(sPathWindows + strPath_Assinado + objChave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {

                        }

                        try
                        {
                            // Confirmation and the success reply follow only a successful move.
                            // Any exception in this block saves a failure reply naming both paths.
                            System.IO.File.Move(sPath_Destino + objChave.Chave_Acesso + "-nfe.xml",
                                                sPathWindows + strPath_Assinado + objChave.Chave_Acesso + "-nfe.xml");

                            strMsg = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";

                            objNota_Fiscal.Confirmar_Geracao_NFe(objChave, strMsg);
                            Salvar_Retorno(objMensagem, true, strMsg);

                        }
                        catch (Exception ex)
                        {
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sPath_Destino, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPathWindows, strPath_Assinado, objChave.Chave_Acesso, "-nfe.xml"), ex.Message));
                        }

                        try
                        {
                            // Deletes the staged copy if it is still present, on either outcome.
                            System.IO.File.Delete(sPath_Destino + objChave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        { }
                    }
                    else
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }

                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Builds the NFS-e batch for one note through clsNFSe_Americana. The reply text is fixed,
        /// and a failure saves a fixed message without the exception text before rethrowing.
        /// </summary>
        private void Cmd_GENERATE_NFSE_TIPLAN(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                // The builder is created only after the note has loaded.
                BriveVan.Objetos.Nfse.clsNFSe_Americana objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Americana(mySessao, myConexao);

                try
                {
                    // Monta_Envio_Lote receives the loaded note. Any exception it throws leads to
                    // the failure reply and is rethrown.
                    objNFSe.Monta_Envio_Lote(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (TIPLAN)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Generates the NFS-e for one note with clsNFSe_Jundiai and its Monta_Envio_Lote_2_04
        /// builder.
        /// </summary>
        private void Cmd_GENERATE_NFSE_GINFES(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Jundiai objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Jundiai(mySessao, myConexao);
                try
                {
                    // The 2_04 builder is the only one called here. An exception saves the fixed
                    // failure text and is rethrown.
                    objNFSe.Monta_Envio_Lote_2_04(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (GINFES)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Generates the NFS-e for one note with clsNfse_Campinas_V203. Failures are reported with
        /// a fixed text and rethrown.
        /// </summary>
        private void Cmd_GENERATE_NFSE_V203(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);

                try
                {
                    objNFSe.Monta_Envio_Lote(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (TIPLAN)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Takes an internal NFS-e lot ID rather than a note key and builds one submission for all
        /// the notes in that lot. The final argument, true, is passed unchanged to
        /// Pegar_Notas_Por_Lote_Interno_NFSe. Unlike the single-note handlers, there is no
        /// not-found reply, and an empty list goes straight to Monta_Envio_Lote.
        /// </summary>
        private void Cmd_GENERATE_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;

            List<clsNota_Fiscal_Propria> lst = new List<clsNota_Fiscal_Propria>();

            // The list is read from the lot ID in Envio_Valor before the builder is created.
            lst = clsNota_Fiscal_Propria.Pegar_Notas_Por_Lote_Interno_NFSe(myConexao, objMensagem.Envio_Valor, true);
            BriveVan.Objetos.Nfse.clsNfse_Vinhedo objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Vinhedo(mySessao, myConexao);
 
            try
            {
                // One call submits the whole list. An exception saves the fixed failure text and
                // is rethrown.
                objNFSe.Monta_Envio_Lote(lst);
                sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                Salvar_Retorno(objMensagem, true, sArquivo_Saida);
            }
            catch
            {
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
                throw;
            }
        }

        /// <summary>
        /// Processamento do Retorno da DSF de Vinhedo
        /// </summary>
        /// <param name="objMensagem"></param>
        private void Cmd_CONSULTAR_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
        {
            // Passes Envio_Valor to clsNfse_Vinhedo.Processa_Retorno as the return content to
            // process. Any exception saves the fixed failure text and is rethrown.
            string sArquivo_Saida = string.Empty;
            List<clsNota_Fiscal_Propria> lst = new List<clsNota_Fiscal_Propria>();
            BriveVan.Objetos.Nfse.clsNfse_Vinhedo objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Vinhedo(mySessao, myConexao);

            try
            {
                objNFSe.Processa_Retorno(objMensagem.Envio_Valor);
                sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                Salvar_Retorno(objMensagem, true, sArquivo_Saida);
            }
            catch
            {
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
                throw;
            }
        }

        /// <summary>
        /// Assigns an RPS number through Update_Atribuir_Numero_RPS before loading the note, so
        /// Carregar runs after that call has finished. The whole sequence sits in one try: a note
        /// that is not found still gets its reply without throwing, while any exception adds its
        /// message to the failure reply and is rethrown.
        /// </summary>
        private void Cmd_GENERATE_NFSE_VALINHOS(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();
            BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs(mySessao, myConexao);

            try
            {
                // Works from the key alone, so it runs even for a key that will not load below.
                objNFSe.Update_Atribuir_Numero_RPS(objNota_Fiscal.Pkey);

                if (objNota_Fiscal.Carregar())
                {
                    // The builder receives the note as loaded after the RPS step.
                    objNFSe.Monta_Envio_Lote(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                else
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
                }
            }
            catch (Exception ex)
            {
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E VALINHOS! " + ex.Message);
                throw;
            }


        }

        /// <summary>
        /// Generates the NFS-e for one note with clsNFSe_Chapeco. A fixed failure text is saved and
        /// the exception rethrown.
        /// </summary>
        private void Cmd_GENERATE_NFSE_CHAPECO(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Chapeco objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Chapeco(mySessao, myConexao);
                try
                {
                    // Builds and signs the batch for the loaded note.
                    objNFSe.Monta_Envio_Lote(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Chapecó)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Generates the NFS-e for one note with clsNFSe_Jaguariuna, with the same reply and
        /// rethrow pattern as the other municipal handlers.
        /// </summary>
        private void Cmd_GENERATE_NFSE_JAGUARIUNA(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna(mySessao, myConexao);
                try
                {
                    // Any exception from the builder saves the fixed failure text and is rethrown.
                    objNFSe.Monta_Envio_Lote(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Jaguariúna)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// NFSe - Gerar modelo Nacional
        /// </summary>
        /// <param name="objMensagem"></param>
        private void Cmd_GENERATE_NFSE_NACIONAL(clsInterop_Mensagem objMensagem)
        {
            // Loads the note and hands it to clsNFse_Nacional.Monta_Envio. A failure saves a fixed
            // text and rethrows.
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFse_Nacional objNFSe = new BriveVan.Objetos.Nfse.clsNFse_Nacional(mySessao, myConexao);
                try
                {
                    // Monta_Envio, not a lot builder, produces the national model's XML for this
                    // single note.
                    objNFSe.Monta_Envio(objNota_Fiscal);
                    sArquivo_Saida = string.Format("XML da NFS-e gerado e assinado com sucesso.");
                    Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                }
                catch
                {
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (NACIONAL)!");
                    throw;
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Chooses the query builder from the note's Serie_Fiscal.Padrao_NFSE. GINFES, TIPLAN,
        /// DSF_v203, SIGCORP or CHAPECO, SIGISSWEB_VALINHOS, and SONNER each map to one Nfse class.
        /// A standard outside that list, compared exactly, saves no reply. Failures append
        /// ex.ToString(), which includes the exception type and stack trace, unlike the generation
        /// handlers.
        /// </summary>
        private void Cmd_CONSULTAR_NFSE_POR_RPS(clsInterop_Mensagem objMensagem)
        {
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                    BriveVan.Objetos.Nfse.clsNFSe_Jundiai objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Jundiai(mySessao, myConexao);

                    try
                    {
                        // The GINFES standard uses the consult-by-RPS request, while several
                        // branches below use a lot-status request instead.
                        objNFSe.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta RPS gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (GINFES) - Jundiai" + ex.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "TIPLAN")
                {
                    BriveVan.Objetos.Nfse.clsNFSe_Americana objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Americana(mySessao, myConexao);

                    try
                    {
                        // The TIPLAN query goes through Monta_ConsultarLoteRpsEnvio, a lot
                        // consultation for the note's RPS.
                        objNFSe.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta RPS gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN) - Americana" + ex.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203") // Campinas
                {
                    BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);

                    try
                    {
                        // The DSF_v203 standard uses the V203 class's lot consultation. Only this
                        // exact spelling matches here.
                        objNFSe.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta RPS gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (DSF) - Campinas" + ex.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGCORP" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "CHAPECO")
                {
                    // SIGCORP and CHAPECO share the same class and query.
                    BriveVan.Objetos.Nfse.clsNFSe_Chapeco objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Chapeco(mySessao, myConexao);

                    try
                    {
                        objNFSe.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta RPS gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (SIGCORP) - Chapecó" + ex.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGISSWEB_VALINHOS")
                {
                    BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs(mySessao, myConexao);

                    try
                    {
                        // The Valinhos class builds its own NFS-e consultation and reports a
                        // shorter success text.
                        objNFSe.Monta_ConsultarNFSeEnvio(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SIGISWEBB) - Valinhos" + ex.ToString());
                        throw;
                    }
                }
                else if ( objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SONNER")
                {
                    BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna objNFSe = new BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna(mySessao, myConexao);

                    try
                    {
                        // SONNER uses the Jaguariuna class's consult-by-RPS request.
                        objNFSe.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML Consulta gerado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch (Exception ex)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SONNER -  Jaguariúna) - " + ex.ToString());
                        throw;
                    }
                }

            }
            else
            {
                // Saved only when the note key does not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Consulta NFSe por Lote (DSF)
        /// </summary>
        /// <param name="objMensagem"></param>
        private void Cmd_CONSULTAR_NFSE_POR_LOTE(clsInterop_Mensagem objMensagem)
        {
            // The GINFES branch does nothing and saves no reply. DSF uses the older
            // clsNfse_Campinas request, while DSF_V203 and DSF_v203 both reach the V203 class,
            // covering both spellings.
            string sArquivo_Saida = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF")
                {
                    BriveVan.Objetos.Nfse.clsNfse_Campinas objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Campinas(mySessao, myConexao);
                    try
                    {
                        // Builds the lot consultation request for the note's lot. An exception
                        // saves the fixed failure text and is rethrown.
                        objNFSe.Monta_ReqConsultaLote(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML da NFS-e de consulta de lote gerado e assinado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!"); throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_V203" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                {
                    BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);
                    try
                    {
                        // Same lot consultation method that Cmd_CONSULTAR_NFSE_POR_RPS uses for
                        // DSF_v203.
                        objNFSe.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sArquivo_Saida = string.Format("XML da NFS-e de consulta de lote gerado e assinado com sucesso.");
                        Salvar_Retorno(objMensagem, true, sArquivo_Saida);
                    }
                    catch { Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!"); throw; }
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Appends one line per call to a fixed file. Each line holds the timestamp with
        /// milliseconds, the context in square brackets, and then the message. Any I/O error, such
        /// as a missing folder, is swallowed, so logging cannot interrupt the caller.
        /// </summary>
        private void LogDebug(string contexto, string mensagem)
        {
            try
            {
                string caminhoLog = @"C:\Temp\log_nfse_debug.txt";
                // The {0:yyyy-MM-dd HH:mm:ss.fff} format gives a sortable timestamp with
                // milliseconds, followed by the bracketed context.
                string linha = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, contexto, mensagem);
                System.IO.File.AppendAllText(caminhoLog, linha + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Reprints a SAT receipt. The note's authorized XML is written to a fixed file, replacing
        /// any earlier one, and the printer class is pointed at that file together with the current
        /// database name. When no authorized XML is found, nothing is printed and no reply is
        /// saved.
        /// </summary>
        private void Cmd_IMPRIMIR_SAT(clsInterop_Mensagem objMensagem)
        {
            CALTARIX.SAT.Std.Elgin.clsSAT objSAT = new CALTARIX.SAT.Std.Elgin.clsSAT();
            var nota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            nota_Fiscal.Pkey = objMensagem.Envio_Valor;
            string xml = "";
            if (nota_Fiscal.Pegar_XML_NFe_Autorizado(out xml))
            {
                // File.CreateText overwrites the fixed file, so only one reprint file exists at a
                // time, and WriteLine adds a line break after the XML.
                var arquivo = File.CreateText(@"C:\Sat\ReImpSat\00001.xml");
                arquivo.WriteLine(xml);
                arquivo.Close();
                // The database name is set before ImprimirSat runs, so the printer class receives
                // it with the file path.
                objSAT.BancoDeDados = myConexao.Pegar_Nome_Banco_Dados_Servidor();
                objSAT.ImprimirSat(@"C:\Sat\ReImpSat\00001.xml");
                Salvar_Retorno(objMensagem, true, $"SAT REIMPRESSO");
            }

            
        }
        /// <summary>
        /// Cancels a SAT sale with ClsSatElgin when the series' equipment model equals ELGIN, and
        /// with clsSAT.CANCELAR_SAT otherwise, since the brace-less else binds to that second if.
        /// Both report a failure through an out exception whose message goes into the reply. The
        /// note's connection is closed at the end on every path, including the not-found one.
        /// </summary>
        private void Cmd_CANCELAR_SAT(clsInterop_Mensagem objMensagem)
        {
            System.Exception Ex;
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            BriveVan.Objetos.SAT.ClsSatElgin Sat_Elgin = new BriveVan.Objetos.SAT.ClsSatElgin();
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            // A note that does not load skips both cancellation paths and gets the not-found
            // reply.
            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    // EXECUTA O CANCELAMENTO DO SAT - ELGIN 
                    if (Sat_Elgin.Cancelar_Sat_Elgin(objNota_Fiscal, out Ex, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor()))
                        Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
                    else
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Ex.Message));
                }
                else
                 
                // EXECUTA O CANCELAMENTO DO SAT
                if (objSAT.CANCELAR_SAT(objNota_Fiscal, out Ex))
                    Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
                else
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI CANCELADO: {0}", Ex.Message));
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
            // Runs after every branch. The note's connection is closed before the method returns.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
            objSAT = null;
        }
        /// <summary>
        /// Produces a cancellation data file instead of talking to a device, and only for the ELGIN
        /// model on one specific database name. Every other case saves a failure reply. The success
        /// path closes the connection and returns early, which is why closing statements also
        /// appear at the end.
        /// </summary>
        private void Cmd_CANCELAR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
        {
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            BriveVan.Objetos.SAT.ClsSatElgin Sat_Elgin = new BriveVan.Objetos.SAT.ClsSatElgin();


            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
                    {
                        // true asks Gera_Arquivo_Dados_SAT for the cancellation variant of the
                        // procedure and file name.
                        Gera_Arquivo_Dados_SAT(objNota_Fiscal, true);

                        Salvar_Retorno(objMensagem, true, $"XML DE CANCELAMENTO EMITIDO EM C:\\SAT");
                        objNota_Fiscal.Conexao.Fechar();
                        objNota_Fiscal = null;
                        return;
                    }
                   
                    // An ELGIN note on any other database name gets a failure reply without
                    // further detail.
                    Salvar_Retorno(objMensagem, false, $"FALHA! O SAT NÃO FOI CANCELADO:");
                }
                else
                {
                    Salvar_Retorno(objMensagem, false, $"FALHA! O SAT NÃO FOI CANCELADO:");
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
            // Closes the note's connection on the non-returning paths, including not found.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
        }
        /// <summary>
        /// Emits a SAT sale through ClsSatElgin for the ELGIN model, passing the database name and
        /// receiving a GUID in uGuid_Sat. Otherwise it uses clsSAT.Gerar_SAT, which also receives
        /// the request message. The connection is closed at the end on every path.
        /// </summary>
        public void Cmd_EMITIR_SAT(clsInterop_Mensagem objMensagem)
        {
            System.Exception Ex;
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            BriveVan.Objetos.SAT.ClsSatElgin Sat_Elgin = new BriveVan.Objetos.SAT.ClsSatElgin();
            string uGuid_Sat = "";
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
            var BD = objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "CLIENTE_BETA";
            // A note that does not load skips emission and gets the not-found reply.
            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    // Gerar_SAT_ELGIN reports the outcome as a bool plus an out exception, and its
                    // message goes into the failure reply.
                    if (Sat_Elgin.Gerar_SAT_ELGIN(objNota_Fiscal, out Ex, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor(), out uGuid_Sat))
                        Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
                    else
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Ex.Message));
                }
                else
                if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out Ex))
                {
                    Salvar_Retorno(objMensagem, true, "SAT EMITIDO");

                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "CLIENTE_BETA")
                    {
                    }
                }
                else
                {
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Ex.Message));
                }
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }


            // Closes the note's connection after all branches.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
            objSAT = null;
        }

        /// <summary>
        /// Writes the emission data file for ELGIN notes on one specific database name and reports
        /// failure with a bare FALHA! text in every other case. The success path closes the
        /// connection and returns early.
        /// </summary>
        private void Cmd_EMITIR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
        {
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            BriveVan.Objetos.SAT.ClsSatElgin Sat_Elgin = new BriveVan.Objetos.SAT.ClsSatElgin();

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
                    {
                        // false selects the emission variant of the stored procedure call and file
                        // name.
                        Gera_Arquivo_Dados_SAT(objNota_Fiscal, false);

                        Salvar_Retorno(objMensagem, true, $"XML DE ENVIO EMITIDO EM C:\\SAT");
                        objNota_Fiscal.Conexao.Fechar();
                        objNota_Fiscal = null;
                        return;
                    }

                    // Failure replies on this path carry no detail beyond FALHA!.
                    Salvar_Retorno(objMensagem, false, $"FALHA!");
                } else
                {
                    Salvar_Retorno(objMensagem, false, $"FALHA!");
                }


            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA!");
            }


            // Closes the note's connection when the early return was not taken.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
        }
        private void Gera_Arquivo_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
        {
            DataTable objRetorno = new DataTable();
            Stored_Procedure objStored = new Stored_Procedure("sp_clsInterop_SAT_Carregar_Nota_ID");

            // The note key is passed as a Char parameter, and the Cancelar flag is passed as the
            // parameter value typed Int.
            objStored.Adicionar_Parametro("@fiou_Pkey", System.Data.SqlDbType.Char, objNota_Fiscal.Pkey, false);
            objStored.Adicionar_Parametro("@Cancelar", System.Data.SqlDbType.Int, Cancelar, false);

            try
            {
                // Errors from this call are converted by Traduzir_Erro before they propagate.
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                //Tratamento erro
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Loads the procedure's result into objStored.Retorno_DataSet, the DataSet that the
            // XML is written from below.
            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            // The connection is closed before the file is written, so the database work is
            // complete even if WriteXml then fails.
            myConexao.Fechar();
            if (Cancelar)
                objStored.Retorno_DataSet.WriteXml(@"M:\SAT\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnotaCan.xml");
            else
                objStored.Retorno_DataSet.WriteXml(@"M:\SAT\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnota.xml");
        }
        /// <summary>
        /// Same call pattern as Gera_Arquivo_Dados_SAT, run against
        /// sp_clsInterop_SAT_Atualiza_Registro, but no file is produced from the loaded result. The
        /// connection is closed at the end.
        /// </summary>
        private void Gera_Registro_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
        {
            DataTable objRetorno = new DataTable();
            Stored_Procedure objStored = new Stored_Procedure("sp_clsInterop_SAT_Atualiza_Registro");

            objStored.Adicionar_Parametro("@fiou_Pkey", System.Data.SqlDbType.Char, objNota_Fiscal.Pkey, false);
            objStored.Adicionar_Parametro("@Cancelar", System.Data.SqlDbType.Int, Cancelar, false);

            try
            {
                // Database errors are passed through Traduzir_Erro and rethrown.
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                //Tratamento erro
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            myConexao.Fechar();
         

        }
        /// <summary>
        /// Emits through clsSAT.Gerar_SAT whatever the equipment model is, matching the non-ELGIN
        /// path of Cmd_EMITIR_SAT. The note's connection is closed at the end on every path.
        /// </summary>
        private void Cmd_EMITIR_SAT_ELGIN(clsInterop_Mensagem objMensagem)
        {
            System.Exception Ex;
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
            if (objNota_Fiscal.Carregar())
            {
                // A false result carries its reason in the out exception, whose message goes into
                // the failure reply.
                if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out Ex))
                    Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
                else
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Ex.Message));
            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
            objSAT = null;
        }
        /// <summary>
        /// Checks the CF-e printer through clsSAT and replies with its state. On failure, the reply
        /// carries the message of the out exception.
        /// </summary>
        private void Cmd_VERIFICAR_IMPRESSORA_CFE(clsInterop_Mensagem objMensagem)
        {
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            System.Exception Ex;

            // VERIFICAR_IMPRESSORA_CFE returns false when the printer is not ready and fills Ex,
            // which the failure text reads.
            if (!objSAT.VERIFICAR_IMPRESSORA_CFE(out Ex))
            Salvar_Retorno(objMensagem, false, string.Format("A IMPRESSORA NAO ESTA LIGADA !!: {0}", Ex.Message));
            else
            Salvar_Retorno(objMensagem, true, "IMPRESSORA LIGADA");
        }
        #endregion



    }
}
