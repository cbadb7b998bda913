/*
 * Processes queued interop requests. Executar_Acao picks a handler from the request's Assunto, and
 * each handler reads its input from Envio_Valor, which holds a record key, a ';'-separated key
 * list, a lot key, or raw file or XML text, depending on the subject. The handlers build NF-e XML
 * and move it into transmitter folders, build NFS-e lots and queries, emit or cancel SAT receipts,
 * build bank slips and remittance files, parse bank return files, print NFC-e receipts and import
 * NF-e XML. Each outcome is recorded through the static Salvar_Retorno, which writes a separate
 * reply row carrying the request's ID_Mensagem and Assunto, so one request can end with no reply,
 * one reply or several. All handlers share the instance's mySessao and myConexao. The bank
 * handlers save a failure reply and rethrow, the NFC-e print handlers only save a reply, and the
 * SAT emission and cancellation handlers close the note's connection before they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.IO;

using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;
using BriveVan.Objetos.Extension;
using BriveVan.Objetos.Utils;
using CALTARIX.Extensions;


namespace BriveVan.Objetos.Interop
{
	/// <summary>
	/// Holds one private handler per request subject plus the static reply writer. Every handler
	/// works through the mySessao and myConexao inherited from ClasseBase, so a handler that closes
	/// or opens a transaction on myConexao changes the state the next handler on the same instance
	/// starts from.
	/// </summary>
	public class clsInterop : ClasseBase
	{
        CookieContainer myCookies = new CookieContainer();
        /// <summary>
        /// Both constructors only pass their arguments on to ClasseBase, and mySessao and
        /// myConexao, which every handler below reads, come from there. This overload takes a
        /// connection string, and the next one takes an existing ConexaoSqlClient object.
        /// </summary>
        public clsInterop(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsInterop(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        
        void Salvar()
        {
           

        }

        void Carregar()
        {
            
        }

        /// <summary>
        /// Used for every value concatenated into the SQL text of the bank handlers, the account
        /// and receivable keys as well as the computed texts. A non-string value goes through
        /// ToString first, so a number is formatted with the current culture before the quotes are
        /// doubled.
        /// </summary>
        private static string Texto_Sql(object oValor)
        {
            // Doubles every single quote so the value can sit inside a quoted T-SQL literal, e.g.
            // O'Brien becomes O''Brien. Null becomes an empty string, so a null key matches only
            // rows whose key is empty.
            return oValor == null ? string.Empty : oValor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Routes a queued message to its handler by exact, case-sensitive match on Assunto. A
        /// subject that matches no branch does nothing and saves no reply, so the requester gets no
        /// answer for it.
        /// </summary>
        public void Executar_Acao(clsInterop_Mensagem objMensagem)
        {
            // The catch only rethrows, so the handler's exception reaches the queue processor with
            // its stack intact. Handlers that save their own failure reply and then rethrow mean a
            // failing request has both a saved reply and an exception.
            try
            {
                // The branches are tested top to bottom and only the first match runs. The subject
                // is compared with ==, which is ordinal, so a subject with extra spaces or a
                // different case reaches no branch and the request ends with no reply and no
                // exception.
                if (objMensagem.Assunto == "GENERATE_NFE_200")
                {
                    // The four NF-e generation subjects differ in the schema their handler builds.
                    // Only the 2.00 handler can leave the XML in a plain send folder, while 3.10,
                    // 4.00 and 4.00_RT always write into a working folder and move the file into
                    // the transmitter's Envio folder.
                    Cmd_GENERATE_NFE_200(objMensagem);
                }
                else if(objMensagem.Assunto == "GENERATE_NFE_310")
                {
                    // The 3.10 handler catches only errors around the final file move. An
                    // exception thrown while the dataset or the XML is built propagates from here
                    // with no reply saved.
                    Cmd_GENERATE_NFE_310(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFE_400")
                {
                    // Same catch shape as the 3.10 handler, but with the 4.00 schema types.
                    Cmd_GENERATE_NFE_400(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFE_400_RT")
                {
                    // Only this generation subject goes through a wrapper that saves a failure
                    // reply for any exception and then rethrows, so every failure of the _RT flow
                    // leaves a reply row as well as an exception.
                    Cmd_GENERATE_NFE_400_RT(objMensagem);
                }
                else if (objMensagem.Assunto == "GERA_XML_CCE" || objMensagem.Assunto == "CANCELAR_NFE_EVENTO")
                {
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_CHAPECO")
                {
                    // The NFS-e generation subjects each name a municipal standard. Each handler
                    // loads the note, calls its own lot builder, saves a reply naming the standard
                    // on failure and rethrows.
                    Cmd_GENERATE_NFSE_CHAPECO(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_TIPLAN")
                {
                    // Uses the builder whose lot-send method serves this standard, and the same
                    // builder also answers RPS queries for series whose standard is stored as
                    // "TIPLAN".
                    Cmd_GENERATE_NFSE_TIPLAN(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_GINFES")
                {
                    // Calls the builder's 2.04 lot method. The same builder answers RPS queries
                    // for series whose standard is "GINFES".
                    Cmd_GENERATE_NFSE_GINFES(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_DSF_v203")
                {
                    // The subject carries the version suffix "DSF_v203", and the handler calls the
                    // v2.03 builder's lot method.
                    Cmd_GENERATE_NFSE_V203(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_VINHEDO")
                {
                    // Here the request value is an internal lot key, not a single note key, and
                    // the handler sends every note of that lot in one call.
                    Cmd_GENERATE_NFSE_VINHEDO(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_VINHEDO")
                {
                    // Here the request value is return content that is handed as it is to the
                    // builder's return processing, so no note is loaded.
                    Cmd_CONSULTAR_NFSE_VINHEDO(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_JAGUARIUNA")
                {
                    // Same load-build-reply pattern as the other NFS-e generators, with this
                    // standard's own builder and failure text.
                    Cmd_GENERATE_NFSE_JAGUARIUNA(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_SIGISSWEB_VALINHOS")
                {
                    // This handler assigns the RPS number before it loads the note, and its catch
                    // covers that assignment and the load as well.
                    Cmd_GENERATE_NFSE_VALINHOS(objMensagem);
                }
                else if (objMensagem.Assunto == "GENERATE_NFSE_NACIONAL")
                {
                    // The national standard uses Monta_Envio instead of a lot method, and its
                    // failure and success handling match the municipal generators.
                    Cmd_GENERATE_NFSE_NACIONAL(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_NACIONAL")
                {
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_RPS")
                {
                    // The RPS query chooses its builder from the note series' stored standard, not
                    // from the subject, so one subject serves every supported standard.
                    Cmd_CONSULTAR_NFSE_POR_RPS(objMensagem);
                }
                else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_LOTE")
                {
                    // The lot query acts only for the DSF standard names. Every other standard
                    // loads the note and then saves nothing.
                    Cmd_CONSULTAR_NFSE_POR_LOTE(objMensagem);
                }
                else if(objMensagem.Assunto == "CONSULTAR_SITUACAO_NFE")
                {
                    // Status queries always use the 3.10 query writer, whatever version the note
                    // was generated with.
                    Cmd_CONSULTAR_SITUACAO_NFE_310(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPORTAR_XML")
                {
                    // The request value is the complete XML text to import. The handler reads the
                    // version from it and saves its own success or failure reply in every case
                    // except an unknown major version.
                    Cmd_IMPORTAR_XML(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRIMIR_NFCE")
                {
                    // NFC-e printing catches every exception and saves a failure reply instead of
                    // rethrowing, so Executar_Acao returns normally even when the printer fails.
                    Cmd_IMPRIMIR_NFCE(objMensagem);
                }
                else if (objMensagem.Assunto == "IMPRIMIR_CANCELAMENTO_NFCE")
                {
                    // Same flow as printing, but for the cancellation receipt, with its own reply
                    // texts.
                    Cmd_IMPRIMIR_CANCELAMENTO_NFCE(objMensagem);
                }

                //----------------------------- SAT  -----------------------------------------------
                else if (objMensagem.Assunto == "EMITIR_SAT") { Cmd_EMITIR_SAT(objMensagem); }
                else if (objMensagem.Assunto == "EMITIR_SAT_NUVEM") { Cmd_EMITIR_SAT_NUVEM(objMensagem); }
                else if (objMensagem.Assunto == "CANCELAR_SAT") { Cmd_CANCELAR_SAT(objMensagem); }
                else if (objMensagem.Assunto == "CANCELAR_SAT_NUVEM") { Cmd_CANCELAR_SAT_NUVEM(objMensagem); }
                else if (objMensagem.Assunto == "IMPRESSORA_CFE") { Cmd_VERIFICAR_IMPRESSORA_CFE(objMensagem); }
                else if (objMensagem.Assunto == "IMPRIMIR_SAT") { Cmd_IMPRIMIR_SAT(objMensagem); }
                else if (objMensagem.Assunto == "SICOOB_BOLETO") { Cmd_GERAR_SICOOB_BOLETO(objMensagem); }
                else if (objMensagem.Assunto == "SICOOB_REMESSA_240") { Cmd_GERAR_SICOOB_REMESSA_240(objMensagem); }
                else if (objMensagem.Assunto == "SICOOB_RETORNO_240") { Cmd_GERAR_SICOOB_RETORNO_240(objMensagem); }
                else if (objMensagem.Assunto == "SICREDI_BOLETO") { Cmd_GERAR_SICREDI_BOLETO(objMensagem); }
                else if (objMensagem.Assunto == "SICREDI_REMESSA_240") { Cmd_GERAR_SICREDI_REMESSA_240(objMensagem); }
                else if (objMensagem.Assunto == "SICREDI_RETORNO_240") { Cmd_GERAR_SICREDI_RETORNO_240(objMensagem); }
                else if (objMensagem.Assunto == "DAYCOVAL_BOLETO") { Cmd_GERAR_DAYCOVAL_BOLETO(objMensagem); }
                else if (objMensagem.Assunto == "DAYCOVAL_REMESSA_400"
                    || objMensagem.Assunto == "DAYCOVAL_REMESSA_240")
                {
                    // Both the 400 and the 240 subjects go to the 400 handler, so the layout
                    // chosen depends only on the handler, not on the suffix of the subject.
                    Cmd_GERAR_DAYCOVAL_REMESSA_400(objMensagem);
                }
                else if (objMensagem.Assunto == "DAYCOVAL_RETORNO_400"
                    || objMensagem.Assunto == "DAYCOVAL_RETORNO_240")
                { Cmd_GERAR_DAYCOVAL_RETORNO_400(objMensagem); }

                else if (objMensagem.Assunto == "CAIXA_BOLETO") { Cmd_GERAR_CAIXA_BOLETO(objMensagem); }
                else if (objMensagem.Assunto == "CAIXA_REMESSA_240") { Cmd_GERAR_CAIXA_REMESSA_240(objMensagem); }
                else if (objMensagem.Assunto == "CAIXA_RETORNO_240") { Cmd_GERAR_CAIXA_RETORNO_240(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_BOLETO") { Cmd_GERAR_SOFISA_BOLETO(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_REMESSA_240") { Cmd_GERAR_SOFISA_REMESSA_240(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_RETORNO_240") { Cmd_GERAR_SOFISA_RETORNO_240(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_BOLETO_444") { Cmd_GERAR_SOFISA_BOLETO_444(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_REMESSA_444") { Cmd_GERAR_SOFISA_REMESSA_444(objMensagem); }
                else if (objMensagem.Assunto == "SOFISA_RETORNO_444") { Cmd_GERAR_SOFISA_RETORNO_444(objMensagem); }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the reply row for a request. It is static, so it can be called from any handler.
        /// It builds its own service session with ID "0" on the request's connection instead of
        /// using the instance session.
        /// </summary>
        public static void Salvar_Retorno(clsInterop_Mensagem objMensagem_Origem, bool bSucesso, string sMensagem_Retorno)
        {
            // The reply's session is built from the request's Usuario_Requisitante rather than
            // from this instance's session. That is why the method can be static, and why it works
            // the same whichever handler calls it.
            clsSessao objSessao_Servico = new clsSessao(objMensagem_Origem.Usuario_Requisitante);
            // The reply is recorded under a fixed service session ID, not the requesting user's
            // session. The requesting user is carried separately in Usuario_Requisitante below.
            objSessao_Servico.ID = "0";
            // The reply is a new message object on the request's own Conexao, not on myConexao, so
            // the request object's fields are left unchanged by what follows.
            clsInterop_Mensagem objMensagem_Retorno = new clsInterop_Mensagem(objSessao_Servico, objMensagem_Origem.Conexao);

            //Copia os dados que serão usados como PK (não pode usar objMensagem.Pkey pq esse metodo é static ...)
            objMensagem_Retorno.ID_Mensagem = objMensagem_Origem.ID_Mensagem;
            // ID_Mensagem and Assunto are copied from the request because together they identify
            // which request this reply answers.
            objMensagem_Retorno.Assunto = objMensagem_Origem.Assunto;
            // Replies carry no name, only a value. Readers must take the whole payload from
            // Retorno_Valor.
            objMensagem_Retorno.Retorno_Nome = string.Empty;
            // The whole reply text goes here. For return files it is the '#'-delimited record
            // string, for remittances it is the content returned by the file builder, and for
            // failures it is the prefixed error text.
            objMensagem_Retorno.Retorno_Valor = sMensagem_Retorno;
            // Sets the row's type to Resposta, so the reply can share ID_Mensagem and Assunto with
            // the request and still be told apart from it.
            objMensagem_Retorno.Tipo_Mensagem = clsInterop_Mensagem.eInterop_Mensagem_Tipo.Resposta;
            // Records the file path of the assembly that produced the reply, which identifies the
            // module when several deployments share the queue.
            objMensagem_Retorno.Nome_Modulo_Interop = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The requester is copied onto the reply row itself as well as being used to build the
            // session above.
            objMensagem_Retorno.Usuario_Requisitante = objMensagem_Origem.Usuario_Requisitante;
            // bSucesso is stored as given. A handler that saves a success reply and then fails
            // saves a second row with false, so readers may find both for one request.
            objMensagem_Retorno.Sucesso = bSucesso;

            // An exception from saving reaches the calling handler. When the call sits inside a
            // catch block, that exception replaces the one being handled.
            objMensagem_Retorno.Salvar();
        }

        /// <summary>
        /// Imports an NF-e XML. The layout family is chosen from the first character of the version
        /// read from the XML. The import and the success reply run inside one transaction, so a
        /// failed import rolls back and saves only a failure reply.
        /// </summary>
        private void Cmd_IMPORTAR_XML(clsInterop_Mensagem objMensagem)
        {
            // Filled by the importer through out and sent as the success reply. On failure it is
            // not used, because the failure reply carries the exception message instead.
            string sMensagem_Retorno = string.Empty;
            // The version is read from the request value itself, which for this subject is the
            // full XML text, not a key.
            string sVersao = CALTARIX.NFe.Schemas.Std.Util.Pegar_Versao_XML(objMensagem.Envio_Valor);

            if (!string.IsNullOrWhiteSpace(sVersao))
            {
                //Remove algum lixo que tenha ficado (ex: aqui é 4.00 ele ia pega só o 4.)
                sVersao = sVersao.Substring(0, 1);

                // The first character alone picks the importer, so any 2.x version goes to the
                // 2.00 importer. A major version other than 2, 3 or 4 matches no branch, so no
                // transaction is opened and no reply is saved.
                if (sVersao == "2")
                {
                    try
                    {
                        // The transaction is opened on the shared myConexao, and the importer gets
                        // the same connection, so its writes are inside this transaction and are
                        // undone by the rollback below.
                        myConexao.Transacao_Begin();
                        // XML_Completo asks for the whole XML to be imported. The text returned
                        // through out becomes the success reply.
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_200(myConexao, objMensagem.Envio_Valor, out sMensagem_Retorno, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        // The success reply is saved before the commit. If the commit throws, the
                        // catch rolls back and saves a failure reply as well.
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, sMensagem_Retorno);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception e)
                    {
                        // Undoes every write of the import on myConexao. If the request's
                        // connection is this same connection, the success reply saved just before
                        // the failure is undone as well.
                        myConexao.Transacao_Rollback();
                        // The failure reply holds only the exception message, and the exception is
                        // not rethrown, so to Executar_Acao the request counts as handled.
                        Salvar_Retorno(objMensagem, false, e.Message);
                    }
                }
                else if (sVersao == "3")
                {
                    try
                    {
                        // Same begin, import, reply and commit order as the 2.x branch, using the
                        // 3.x importer.
                        myConexao.Transacao_Begin();
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_300(myConexao, objMensagem.Envio_Valor, out sMensagem_Retorno, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, sMensagem_Retorno);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception e)
                    {
                        myConexao.Transacao_Rollback();
                        Salvar_Retorno(objMensagem, false, e.Message);
                    }
                }
                else if (sVersao == "4")
                {
                    try
                    {
                        // Version 4 uses an importer with a different name from the 2 and 3
                        // branches, but with the same transaction and reply order.
                        myConexao.Transacao_Begin();
                        // Major version 4 uses the _RT importer with the full-XML scope.
                        BriveVan.Objetos.NFe.clsImportar_XML.Importar_XML_400_RT(myConexao, objMensagem.Envio_Valor, out sMensagem_Retorno, BriveVan.Objetos.NFe.clsImportar_XML.eEscopo_Importacao.XML_Completo);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, sMensagem_Retorno);
                        myConexao.Transacao_Commit(false);
                    }
                    catch (Exception e)
                    {
                        myConexao.Transacao_Rollback();
                        Salvar_Retorno(objMensagem, false, e.Message);
                    }
                }
            }
            else
            {
                // The version could not be read from the payload, so no transaction is opened and
                // only a failure reply is saved.
                Interop.clsInterop.Salvar_Retorno(objMensagem, false, "Arquivo Inválido. Não foi possível determinar a versão do XML");
            }
        }

      
        /// <summary>
        /// Builds one bank slip for a single receivable whose key is the whole request value. It
        /// writes the typed line, the barcode, our-number and message texts onto the receivable,
        /// then advances the account's our-number sequence. Any failure saves a failure reply and
        /// rethrows.
        /// </summary>
        private void Cmd_GERAR_SICOOB_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                // The request value is used as the receivable key exactly as sent, with no
                // trimming.
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                // The receivable supplies the slip account key, the current and original due
                // dates, and the net and issue values used below.
                tr.Carregar();

                clsConta_Bancaria Ba = new clsConta_Bancaria(mySessao, myConexao);
                // The account is the one stored on the receivable for slips, so two receivables
                // can use different accounts and different parameter rows.
                Ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                Ba.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro parametro = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                // Fixed compensation, currency, wallet, modality and instalment codes for this
                // bank's slip layout. The slip routines read them as they are, so changing one
                // changes the barcode.
                parametro.Compensacao = "756";
                parametro.Moeda = "9";
                parametro.Carteira = "1";
                // The current due date goes into the barcode. The original due date appears only
                // in some of the fine texts below.
                parametro.Vencimento = tr.Vencimento_Atual;
                // The net value is written as a fixed-width number with 2 decimal places and 10
                // characters, as the barcode field expects.
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                // Only the first 4 characters of the branch code are used. A branch code shorter
                // than 4 characters throws and fails the request.
                parametro.CodigoAgenciaCooperativa = Ba.Agencia.Substring(0, 4);
                parametro.CodigoModalidade = "01";
                parametro.NumeroParcela = "001";

                DataSet tabela = new DataSet();
                var sql = new StringBuilder();
                
                tabela = new DataSet();
                sql = new StringBuilder();
                // Reads the account's stored beneficiary code from the CNAB parameter table by
                // account key and a fixed parameter name. If several rows match, the first row
                // returned is used.
                sql.Append("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='" + Texto_Sql(tr.Tore_Boleto_Bacc_Fkey) + "' and bacp_cnpa_Fkey='sicoob_240_CodigoBeneficiario'");
                tabela = myConexao.Carregar_DataSet(sql.ToString());
                // Rows[0] throws when the account has no beneficiary-code parameter row. That
                // lands in the catch as a failure reply.
                parametro.CodigoBeneficiarioCliente = tabela.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                tabela = new DataSet();
                sql = new StringBuilder();
                // The next our-number is the first 7 characters of the stored sequence taken as a
                // number, plus one, and padded to 7 digits, e.g. stored "0000041" gives "0000042".
                // If the account has no sequence row, MAX returns NULL and the column comes back
                // as DBNull, so NossoNumero becomes an empty string.
                sql.Append("select format(Max(substring(isnull(bacp_valu, 0),1, 7)) + 1,'0000000') as Proximo_Nosso_Numero " +
                  "from Bank_Account_CNABParameters where bacp_bacc_Fkey='" + Texto_Sql(tr.Tore_Boleto_Bacc_Fkey) + "' and bacp_cnpa_Fkey='sicoob_240_SequencialNossoNum'");
                // If the first 7 characters of the stored value are not numeric, SQL Server cannot
                // convert them for the addition, and the request fails with a database error that
                // ends in the failure reply.
                tabela = myConexao.Carregar_DataSet(sql.ToString());
                parametro.NossoNumero = tabela.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

                // Filled by the barcode call through ref. It holds the our-number with its check
                // digit, and that is what gets stored on the receivable, not the bare sequence
                // value.
                string strNossoNumeroCalculado = String.Empty;
                // Codigo_Barra fills strNossoNumeroCalculado through ref. The typed-line call
                // receives the same variable, so it sees the value the barcode call left in it.
                string Codigo_Barras = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(parametro, ref strNossoNumeroCalculado);
                string Linha_Digitavel = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(parametro, ref strNossoNumeroCalculado);
                // These placeholder texts never reach the database, because the chain below ends
                // in a plain else and every branch assigns all three texts.
                string Mensagem_Corpo = "teste corpo do boleto";
                string Mensagem_Mora = "teste mensagem de mora";
                string Mensagem_Multa = "teste mensagem de multa";
               
                // The slip message texts are chosen by the server database name. Earlier
                // comparisons are case-sensitive, while later ones upper-case the name first, so a
                // database named in another case only matches the later branches.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "DRALARIA")
                {
                    // The texts in this branch are fixed strings, and no amount is computed from
                    // the receivable.
                    Mensagem_Corpo = "Não conceder desconto.";
                    Mensagem_Mora = "Após Venc. mora de 0,16 % ao dia.";
                    Mensagem_Multa = "Protesto no 5º dia após vencimento.";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {
                    // Daily late interest is 0.033% of the issue value and the fine is 2%. For
                    // example, an issue value of 1000.00 gives 0.33 per day and a fine of 20.00.
                    // "n2" formats with the current culture's separators.
                    decimal decMora = tr.Valor_Emissao * 0.033M/100;


                    // The fine is 2% of the issue value (Valor_Emissao), not of the net value that
                    // went into the barcode.
                    decimal decMulta = tr.Valor_Emissao * 2M / 100;

                    // Upper-case texts without accents. The amounts are formatted into the mora
                    // and fine texts below.
                    Mensagem_Corpo = "NÃO CONCEDER DESCONTO.";                       
                    Mensagem_Mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + decMora.ToString("n2") + "  AO DIA";
                    // The fine text quotes the original due date, not the current one used for the
                    // slip.
                    Mensagem_Multa =  "APOS " + tr.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + decMulta.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "MELVATIA")
                {
                    // 0.10% per day and a 3% fine on the issue value. For example, 1000.00 gives
                    // 1.00 per day and a fine of 30.00.
                    decimal decMora = tr.Valor_Emissao * 0.10M / 100.0M;

                    // The fine is 3% of the issue value, e.g. 250.00 gives 7.50. The daily
                    // interest above gives 0.25 for the same value.
                    decimal decMulta = tr.Valor_Emissao * 3M / 100.0M;

                    // This branch leaves the body message empty on purpose, and an empty string is
                    // stored.
                    Mensagem_Corpo = "";
                    // Same shape as the previous computed branch, but the daily amount is worded
                    // as interest, and the fine text quotes no date.
                    Mensagem_Mora = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + decMora.ToString("n2") + "  AO DIA";
                    Mensagem_Multa = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + decMulta.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "IXVEDEX")
                {
                    // Fixed texts again, with a different daily rate and protest wording from the
                    // first branch.
                    Mensagem_Corpo = "Não conceder desconto.";
                    Mensagem_Mora = "Após Venc. mora de 0,2 % ao dia.";
                    Mensagem_Multa = "Sujeito a protesto após 5 dias do vencimento";
                }
            
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    // Same rule as the earlier 0.033% per day and 2% branch. For example, 500.00
                    // gives 0.17 per day and a fine of 10.00 when formatted with n2.
                    decimal decMora = tr.Valor_Emissao * 0.033M / 100;


                    decimal decMulta = tr.Valor_Emissao * 2M / 100;

                    // Same three texts as the earlier branch with the same rates, reached through
                    // the upper-cased name comparison.
                    Mensagem_Corpo = "NÃO CONCEDER DESCONTO.";
                    Mensagem_Mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + decMora.ToString("n2") + "  AO DIA";
                    Mensagem_Multa = "APOS " + tr.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + decMulta.ToString("n2");
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {
                    // The three texts in this branch are fixed. The rates they show are written
                    // into the strings, so a rate change means editing the strings.
                    decimal decMora = tr.Valor_Emissao * 0.033M / 100;
                    decimal decMulta = tr.Valor_Emissao * 3 / 100;
                    Mensagem_Corpo = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                    Mensagem_Mora = "JUROS DE 3% AO MÊS";
                    Mensagem_Multa = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
                }
                else if(myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "TELNEREL" || myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MIVEVIO")
                {
                    // The name comparison accepts either of two database names, upper-cased, and
                    // the texts below are fixed strings with their own percentages.
                    decimal decMora = tr.Valor_Emissao * 0.033M / 100;
                    decimal decMulta = tr.Valor_Emissao * 3 / 100;
                    Mensagem_Mora = "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO";
                    Mensagem_Multa = "APÓS O VENCIMENTO COBRAR MULTA DE 5%";
                    Mensagem_Corpo = "SUJEITO A PROTESTO";
                }
                else
                {
                    // Reached by every database name not matched above, so a new database always
                    // gets these texts unless a branch is added for it.
                    Mensagem_Corpo = "Não aceitamos depósito bancário";
                    Mensagem_Mora = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
                    Mensagem_Multa = "Sujeito a protesto";
                }


                 sql = new StringBuilder();
                    // Every value goes through Texto_Sql because the statement is built as text.
                    // The receivable is updated first and the sequence second.
                    sql.Append(string.Format("update Account_ToReceive set " +
                        "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                        "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(strNossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                    // No transaction is opened in this handler, so this update is kept even if the
                    // sequence update after it fails.
                    myConexao.Executar_Sql(sql.ToString());

                    sql = new StringBuilder();
                    // Saves the bare sequence value, not the calculated our-number, so the next
                    // slip continues from it.
                    sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "sicoob_240_SequencialNossoNum"));
                    myConexao.Executar_Sql(sql.ToString());

                    // The success text is fixed and does not name the receivable. The requester
                    // matches it through the request's ID_Mensagem.
                    Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
           
                
                
            }
            catch (Exception ex)
            {
                // The failure text is the fixed prefix followed directly by the exception message,
                // with no separator between them.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds remittance files from a ';'-separated list of receivable keys. Titles are sorted
        /// by branch, and each run of the same branch becomes one file. Every file saves its own
        /// success reply, so a request spanning three branches saves three replies. An empty list
        /// loads nothing and saves no reply.
        /// </summary>
        private void Cmd_GERAR_SICOOB_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                // Keeps the titles in request order. The branch sort happens later, on a copy.
                var lstTitulos = new List<clsTitulo_Receber>();
                // Holds the titles of the branch being grouped. It is passed to the file builder
                // and then replaced with a new list rather than cleared.
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                // Starts as an unloaded object. With no keys in the request it stays that way, and
                // it is still read by the parameter query below.
                var tr = new clsTitulo_Receber(mySessao, myConexao);

                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Blank entries, such as those left by a trailing ';', are skipped.
                    if (s.Trim() != string.Empty)
                    {
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        // The key is the entry as split, untrimmed. Only the blank check trims.
                        tr.Pkey = s;
                        tr.Carregar();
                        // After this loop, tr is the last title parsed, and its bank account is
                        // used for every group below.
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);
                var Result1 = new DataSet();
                var sql = new StringBuilder();
                sql = new StringBuilder();
                sql.Append(string.Format("select * from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}'", Texto_Sql(tr.Tore_Boleto_Bacc_Fkey)));
                Result1 = myConexao.Carregar_DataSet(sql.ToString());

                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                // Empty until the first title sets it. primeiraFilial guards that first
                // assignment.
                var filialID = "";
                var primeiraFilial = true;

                // Relies on the sort: the same branch must be contiguous, or one branch would
                // produce several files.
                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    // The first title fixes the branch of the first group.
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Filial.ID is compared as a string with ==, so two IDs count as the same
                    // branch only when they match exactly.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // The account comes from the last title of the request, not from the
                        // titles in this group.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        // The loaded account supplies the CNAB folder and prefix for the file path
                        // built next: folder + prefix + today's date as MMddyyyy + ".CED". For
                        // example, prefix "REM" on the fifth of March gives "REM03052024.CED", and
                        // every group built that day gets the same name.
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                         DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 c240 = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                        // The builder receives the connection, the path, the titles of one branch
                        // and the account, and returns the file content that is saved as this
                        // group's reply.
                        string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        // Each finished group saves a reply holding the returned remittance
                        // content.
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        // A new list, not Clear, because the previous list object was handed to
                        // the builder.
                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        // The title that changed the branch starts the next group, so it is not
                        // lost.
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        // Always true here, so the new group takes this title's branch.
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group, which the loop never closes because no later branch
                // change follows it.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    // The last group also loads the last parsed title's account. On a request with
                    // a single branch, this block builds the only file.
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                     DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 c240 = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                    string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    // The final group's reply is saved like the others, so a request with n
                    // distinct branches saves n success replies.
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                }
            }
            catch (Exception ex)
            {
                // Any failure, including one after earlier groups already saved success replies,
                // adds a failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses a bank return file held in the request value. It replies with one record per
        /// segment pair, as "#" followed by fields, each ending in "|", then "#". Example:
        /// "#05/03/2024|123|ABC|150.00|06|Liquidacao|150.00|0|0|0|0|000123|#". Decimals use the
        /// current culture.
        /// </summary>
        private void Cmd_GERAR_SICOOB_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                // The request value is the raw return file content, not a key.
                string ArquivoRetorno = objMensagem.Envio_Valor;
               
                // Starts empty and is filled in place by the parse below.
                CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab Retorno_SICOOB = new CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab();

                BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 c240 = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
                // Montar_Classe_Retorno reads the text into Seguimentos. Each entry pairs a T
                // detail record with a U detail record, and the loop reads document data from T
                // and amounts and dates from U.
                c240.Montar_Classe_Retorno(ArquivoRetorno, Retorno_SICOOB);


                DateTime Data_Credito;
                DateTime Data_Ocorrencia;
                decimal Valor_Titulo = 0;

                string TipoLiquidacao = string.Empty;

                string Codigo_Ocorrencia = string.Empty;


                decimal Valor_Pago = 0;
                decimal Valor_Acrescimo = 0;
                decimal Valor_Abatimento = 0;
                decimal Valor_Desconto = 0;
                decimal Valor_Outras_Despesas = 0;

                string Numero_Documento = string.Empty;
                string Identificacao_Titulo_Empresa = string.Empty;
                string Nosso_Numero = string.Empty;
                
                string Mensagem = "";
                // The reply starts with "#", so an empty return file replies with just "#".
                Mensagem = "#";

                // Every field variable is reassigned at the top of each pass, so nothing from one
                // segment pair is carried into the next record.
                foreach (var Segmentos in Retorno_SICOOB.Seguimentos)
                {
                    Numero_Documento = Segmentos.Registro_Detalhe_Seg_T.Numero_Documento;
                    Nosso_Numero = Segmentos.Registro_Detalhe_Seg_T.Nosso_Numero;
                    Identificacao_Titulo_Empresa = Segmentos.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    Valor_Titulo = Segmentos.Registro_Detalhe_Seg_T.Valor_Titulo;
                    // The movement code is written twice, first as its two-digit numeric value (6
                    // gives "06") and then as the enum name in the next field.
                    TipoLiquidacao = ((int)Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                    // ToString on the enum gives the member name, or the number when the value has
                    // no named member.
                    Codigo_Ocorrencia = Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();                    
                     Valor_Pago = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    Valor_Acrescimo = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    Valor_Abatimento = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    Valor_Desconto = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    Valor_Outras_Despesas = Segmentos.Registro_Detalhe_Seg_U.Outras_Despesas;

                    Data_Credito = Segmentos.Registro_Detalhe_Seg_U.Data_Credito;
                    Data_Ocorrencia = Segmentos.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // A credit date equal to default(DateTime) means no credit was reported, so
                    // the occurrence date is sent in its place.
                    if (Data_Credito.ToString("dd/MM/yyyy") == "01/01/0001")
                        Mensagem = Mensagem + Data_Ocorrencia.ToString("dd/MM/yyyy") + "|";
                    else
                        Mensagem = Mensagem + Data_Credito.ToString("dd/MM/yyyy") + "|";

                    // Each text field is trimmed before its '|' is appended, so padded fixed-width
                    // fields from the file arrive without spaces.
                    Mensagem = Mensagem + Numero_Documento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Identificacao_Titulo_Empresa.ToString().Trim() + "|";
                    // decimal.ToString keeps the scale the parser produced, so the same amount can
                    // print as "150" or "150.00" depending on how it was parsed.
                    Mensagem = Mensagem + Valor_Titulo.ToString().Trim() + "|";
                    Mensagem = Mensagem + TipoLiquidacao.ToString().Trim() + "|";
                    Mensagem = Mensagem + Codigo_Ocorrencia.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Acrescimo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Outras_Despesas.ToString().Trim() + "|";
                    Mensagem = Mensagem + Nosso_Numero.ToString().Trim() + "|"; ;
                    // Each record ends with '#', which also opens the next one, so two records are
                    // separated by a single '#'.
                    Mensagem = Mensagem + "#";
                }

                // One success reply carries every record, so the size of the reply grows with the
                // number of segment pairs in the file.
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Parse errors end here, with one failure reply and a rethrow. No partial record
                // string is saved.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds this bank's slip. Values come from the account's CNAB parameters through
        /// clsParametro instead of inline SQL. The flow and failure handling match the other slip
        /// handlers.
        /// </summary>
        public void Cmd_GERAR_SICREDI_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                tr.Carregar();

                clsConta_Bancaria Ba = new clsConta_Bancaria(mySessao, myConexao);
                Ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                Ba.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICREDI.Boleto_Parametro parametro = new CALTARIX.Bancario.CNAB.Std.SICREDI.Boleto_Parametro();
                // The fixed codes for this layout are set here. Issue date and modality follow,
                // and some of them differ from the first slip handler.
                parametro.Compensacao = "748";
                parametro.Moeda = "9";
                parametro.Carteira = "1";
                parametro.Vencimento = tr.Vencimento_Atual;
                // This layout also takes the issue date, which the first slip handler does not
                // set.
                parametro.Emissao = tr.Data_Emissao;
                parametro.CodigoAgenciaCooperativa = Ba.Agencia.Substring(0, 4);
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametro.CodigoModalidade = "1";
                parametro.NumeroParcela = "001";

                var sql = new StringBuilder();

                // clsParametro.Pegar looks the value up by parameter name and account key, and the
                // Valor it returns is used exactly as stored.
                parametro.PostoCooperativaCredito = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_UA_Posto", Ba.Pkey.ToString()).Valor;

                parametro.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", Ba.Pkey.ToString()).Valor;
                // The stored beneficiary code ends with its check digit. "123456" gives code
                // "12345" here and digit "6" below. An empty stored value throws.
                parametro.CodigoBeneficiarioCliente = parametro.CodigoBeneficiarioCliente.Substring(0, (parametro.CodigoBeneficiarioCliente.Length - 1));
                // The same parameter is read a second time so that its last character can be taken
                // as the digit.
                parametro.DigitoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", Ba.Pkey.ToString()).Valor;
                parametro.DigitoBeneficiarioCliente = parametro.DigitoBeneficiarioCliente.Substring(parametro.DigitoBeneficiarioCliente.Length - 1, 1);
                // The stored sequence is parsed as Int32, incremented and padded to 5 digits, e.g.
                // "41" gives "00042". A non-numeric value throws FormatException and fails the
                // request.
                parametro.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_SequencialNossoNum", Ba.Pkey.ToString()).Valor) + 1).ToString("00000");

                // The key is looked up with its trailing space, so the stored parameter name must
                // match it exactly.
                parametro.Bite_Geracao = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_Bite_Geracao ", Ba.Pkey.ToString()).Valor;

                // No ref argument here. Both routines read everything from parametro, and the
                // barcode routine leaves the calculated our-number on it.
                string Codigo_Barras = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Codigo_Barra(parametro);
                string Linha_Digitavel = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Linha_Digitavel(parametro);
                // The slip texts are per-account parameters, so this handler needs no
                // database-name branches.
                string Mensagem_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo5Corpo", Ba.Pkey.ToString()).Valor;
                string Mensagem_Mora = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInformacao6Mora", Ba.Pkey.ToString()).Valor;
                string Mensagem_Multa = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo7Multa", Ba.Pkey.ToString()).Valor;
                string Carteira = parametro.Carteira;

                sql = new StringBuilder();
                // Here the calculated our-number comes from parametro.NossoNumeroCalculado, which
                // the barcode routine sets, rather than from a ref argument.
                sql.Append(string.Format("update Account_ToReceive set " +
                    "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                    "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(parametro.NossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                // No transaction is opened, so the receivable update stays even if the sequence
                // update after it fails.
                myConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                // Stores the incremented value padded to 5 digits, e.g. "00042", which the next
                // request parses back as 42 and turns into "00043".
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "sicredi_240_SequencialNossoNum"));
                myConexao.Executar_Sql(sql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
            }
            catch (Exception ex)
            {
                // Any failure in loading, parameter lookup, slip building or either update saves
                // this reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICREDI!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Builds this bank's 240 remittance files from a ';'-separated list of receivable keys,
        /// with the same branch grouping as the first remittance handler. Every group is built with
        /// the account of the last parsed title, and each file's content is saved as its own
        /// success reply, so titles spanning two branches save two replies.
        /// </summary>
        private void Cmd_GERAR_SICREDI_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                var lstTitulos = new List<clsTitulo_Receber>();
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                var tr = new clsTitulo_Receber(mySessao, myConexao);
                
                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Blank and whitespace-only entries are skipped, so "a;;b;" loads two titles.
                    if (s.Trim() != string.Empty)
                    {                        
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        tr.Pkey = s;
                        tr.Carregar();
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);
                
                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                // Empty until the first sorted title sets it.
                var filialID = "";
                var primeiraFilial = true;

                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Titles of the current branch are collected, and the first title of a
                    // different branch closes the group.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // Every group reloads the same account, because tr does not change inside
                        // this loop.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                         DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 c240 = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                        // The builder receives one branch's titles and returns the file content
                        // that is saved as a reply.
                        string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        // The title that changed the branch becomes the first member of the next
                        // group.
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group, which the loop never closes.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                     DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 c240 = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                    string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                }
            }
            catch (Exception ex)
            {
                // A failure after some groups already saved success replies still adds this
                // failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICRED!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses this bank's 240 return file with the same record layout as the first return
        /// parser, so one reader can handle either bank's replies.
        /// </summary>
        private void Cmd_GERAR_SICREDI_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string ArquivoRetorno = objMensagem.Envio_Valor;

                CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab Retorno_SICREDI = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab();

                BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 c240 = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
                // Fills Retorno_SICREDI.Seguimentos with T and U segment pairs read from the
                // request's file text.
                c240.Montar_Classe_Retorno(ArquivoRetorno, Retorno_SICREDI);


                DateTime Data_Credito;
                DateTime Data_Ocorrencia;
                decimal Valor_Titulo = 0;

                string TipoLiquidacao = string.Empty;

                string Codigo_Ocorrencia = string.Empty;


                decimal Valor_Pago = 0;
                decimal Valor_Acrescimo = 0;
                decimal Valor_Abatimento = 0;
                decimal Valor_Desconto = 0;
                decimal Valor_Outras_Despesas = 0;

                string Numero_Documento = string.Empty;
                string Identificacao_Titulo_Empresa = string.Empty;
                string Nosso_Numero = string.Empty;

                string Mensagem = "";
                Mensagem = "#";

                foreach (var Segmentos in Retorno_SICREDI.Seguimentos)
                {
                    Numero_Documento = Segmentos.Registro_Detalhe_Seg_T.Numero_Documento;
                    Nosso_Numero = Segmentos.Registro_Detalhe_Seg_T.Nosso_Numero;
                    Identificacao_Titulo_Empresa = Segmentos.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    Valor_Titulo = Segmentos.Registro_Detalhe_Seg_T.Valor_Titulo;
                    TipoLiquidacao = ((int)Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                    Codigo_Ocorrencia = Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
                    Valor_Pago = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    Valor_Acrescimo = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    Valor_Abatimento = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    Valor_Desconto = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    Valor_Outras_Despesas = Segmentos.Registro_Detalhe_Seg_U.Outras_Despesas;

                    Data_Credito = Segmentos.Registro_Detalhe_Seg_U.Data_Credito;
                    Data_Ocorrencia = Segmentos.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // Comparing the formatted text with "01/01/0001" detects an unset DateTime.
                    // Any other credit date is written as it is.
                    if (Data_Credito.ToString("dd/MM/yyyy") == "01/01/0001")
                        Mensagem = Mensagem + Data_Ocorrencia.ToString("dd/MM/yyyy") + "|";
                    else
                        Mensagem = Mensagem + Data_Credito.ToString("dd/MM/yyyy") + "|";

                    Mensagem = Mensagem + Numero_Documento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Identificacao_Titulo_Empresa.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Titulo.ToString().Trim() + "|";
                    Mensagem = Mensagem + TipoLiquidacao.ToString().Trim() + "|";
                    Mensagem = Mensagem + Codigo_Ocorrencia.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Acrescimo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Outras_Despesas.ToString().Trim() + "|";
                    Mensagem = Mensagem + Nosso_Numero.ToString().Trim() + "|"; ;
                    Mensagem = Mensagem + "#";
                }

                // One success reply with all records. An empty file gives "#".
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Parse failures save one reply and rethrow. No partial records are saved.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds this bank's slip. Unlike the other slip handlers, it advances the sequence before
        /// updating the receivable.
        /// </summary>
        private void Cmd_GERAR_CAIXA_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                // The request value is the receivable key, used as sent.
                tr.Carregar();

                CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro parametro = new CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro();
                // This layout's fixed compensation code and currency.
                parametro.Compensacao = "104";
                parametro.Moeda = "9";
                // Wallet 14 is fixed here and is what gets stored on the receivable.
                parametro.Carteira = "14";//14 - RÁPIDA COM REGISTRO
                parametro.Vencimento = tr.Vencimento_Atual;
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);    
                // The instalment number is fixed.
                parametro.NumeroParcela = "001";
                // Branch, beneficiary and digit start empty. Only the beneficiary code is then
                // filled from the parameters, and the slip routine receives the others empty.
                parametro.CodigoAgenciaCooperativa = "";
                parametro.CodigoModalidade = "1";
                parametro.CodigoBeneficiarioCliente = "";
                parametro.CodigoBeneficiarioClienteDigito = "";

                DataSet tabela = new DataSet();
                var sql = new StringBuilder();

                tabela = new DataSet();
                sql = new StringBuilder();
                // Same beneficiary-code lookup as the first slip handler, under this bank's
                // parameter name. No bank account object is loaded here, and only tr's account key
                // is used.
                sql.Append("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='" + Texto_Sql(tr.Tore_Boleto_Bacc_Fkey) + "' and bacp_cnpa_Fkey='caixa_240_CodigoBeneficiario'");
                tabela = myConexao.Carregar_DataSet(sql.ToString());
                // Rows[0] throws when the account has no such row, and that ends in the failure
                // reply.
                parametro.CodigoBeneficiarioCliente = tabela.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                tabela = new DataSet();
                sql = new StringBuilder();
                // T-SQL SUBSTRING starting at 0 with length 16 returns the first 15 characters.
                // The next number is padded to 15 digits, e.g. "000000000000041" gives
                // "000000000000042".
                sql.Append("select format(Max(substring(isnull(bacp_valu, 0),0,16)) + 1,'000000000000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='" + Texto_Sql(tr.Tore_Boleto_Bacc_Fkey) + "' and bacp_cnpa_Fkey='caixa_240_SequencialNossoNum'");
                // A missing sequence row gives NULL from MAX, so NossoNumero becomes an empty
                // string.
                tabela = myConexao.Carregar_DataSet(sql.ToString());
                parametro.NossoNumero = tabela.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

                string strNossoNumeroCalculado = string.Empty;
                // strNossoNumeroCalculado is filled through ref here and passed on to the
                // typed-line routine.
                string Codigo_Barras = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Codigo_Barra(parametro, ref strNossoNumeroCalculado);
                // The barcode is stored on the parameter before the typed line is built, because
                // the typed line routine takes its value from it.
                parametro.CodigoBarra = Codigo_Barras;
                string Linha_Digitavel = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Linha_Digitavel(parametro, ref strNossoNumeroCalculado);
                // Needs at least 47 characters, or Substring throws. It produces the grouped form
                // "AAAAA.AAAAA BBBBB.BBBBBB CCCCC.CCCCCC D EEEEEEEEEEEEEE".
                Linha_Digitavel = Linha_Digitavel.Substring(0, 5) + "." + Linha_Digitavel.Substring(5, 5) + " " + Linha_Digitavel.Substring(10, 5) + "." + Linha_Digitavel.Substring(15, 6) + " " + Linha_Digitavel.Substring(21, 5) + "." + Linha_Digitavel.Substring(26, 6) + " " + Linha_Digitavel.Substring(32, 1) + " " + Linha_Digitavel.Substring(33, 14);
                // Placeholder texts, always replaced by one of the branches below.
                string Mensagem_Corpo = "teste corpo do boleto";
                string Mensagem_Mora = "teste mensagem de mora";
                string Mensagem_Multa = "teste mensagem de multa";
                // Message texts are again chosen by the upper-cased database name, and any other
                // name gets the default texts.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELMERIA")
                {
                    // The comparison upper-cases the database name, so the name matches in any
                    // case.
                    Mensagem_Corpo = "Não receber após 30 dias do vencimento.";
                    Mensagem_Mora = "Juros de 0,90% ao dia de atraso ";
                    Mensagem_Multa = "Multa de 2% sobre o valor do título ";
                }
                else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "OBNEMEX" || myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    // Two database names share this set of texts.
                    Mensagem_Corpo = "Não conceder desconto.";
                    Mensagem_Mora = "Após vencimento aplicar multa de 2,00%.";
                    Mensagem_Multa = "Sujeito a protesto.";
                }
                else
                {
                    // Every other database name gets these texts.
                    Mensagem_Corpo = "Não conceder desconto.";
                    Mensagem_Mora = "Após Venc. mora de 0,16 % ao dia.";
                    Mensagem_Multa = "Protesto no 3º dia após vencimento.";
                }
               
               

        
                // No transaction is opened, so the sequence update is kept even if the receivable
                // update after it fails.
                sql = new StringBuilder();
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "caixa_240_SequencialNossoNum"));
                myConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                sql.Append(string.Format("update Account_ToReceive set " +
                    "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                    "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(strNossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                // Stores the grouped typed line built above, the raw barcode and the calculated
                // our-number on the receivable.
                myConexao.Executar_Sql(sql.ToString());
                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
            }
            catch (Exception ex)
            {
                // Any step failing, including the typed-line formatting, saves this reply and
                // rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Builds this bank's 240 remittance files from a ';'-separated key list with the same
        /// branch grouping as the other remittance handlers. Every group uses the last parsed
        /// title's account, and each file's content is saved as its own success reply.
        /// </summary>
        private void Cmd_GERAR_CAIXA_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                var lstTitulos = new List<clsTitulo_Receber>();
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                var tr = new clsTitulo_Receber(mySessao, myConexao);

                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Whitespace-only entries are skipped. The remaining keys are used untrimmed.
                    if (s.Trim() != string.Empty)
                    {
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        tr.Pkey = s;
                        tr.Carregar();
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);

                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                var filialID = "";
                var primeiraFilial = true;

                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Contiguous titles of one branch are collected. A new branch ID closes the
                    // group.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // Loads the last parsed title's account for every group.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                         DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 c240 = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                        // Each group's file content becomes one success reply.
                        string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB +
                     DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 c240 = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                    string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                }
            }
            catch (Exception ex)
            {
                // Saves a failure reply even after earlier success replies, then rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses this bank's 240 return file into the same '#'-delimited record string as the
        /// other 240 parsers.
        /// </summary>
        private void Cmd_GERAR_CAIXA_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string ArquivoRetorno = objMensagem.Envio_Valor;

                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab Retorno_CAIXA = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab();

                BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 c240 = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                // Fills Retorno_CAIXA.Seguimentos with T and U segment pairs.
                c240.Montar_Classe_Retorno(ArquivoRetorno, Retorno_CAIXA);


                DateTime Data_Credito;
                DateTime Data_Ocorrencia;
                decimal Valor_Titulo = 0;

                string TipoLiquidacao = string.Empty;

                string Codigo_Ocorrencia = string.Empty;


                decimal Valor_Pago = 0;
                decimal Valor_Acrescimo = 0;
                decimal Valor_Abatimento = 0;
                decimal Valor_Desconto = 0;
                decimal Valor_Outras_Despesas = 0;

                string Numero_Documento = string.Empty;
                string Identificacao_Titulo_Empresa = string.Empty;
                string Nosso_Numero = string.Empty;

                string Mensagem = "";
                Mensagem = "#";

                foreach (var Segmentos in Retorno_CAIXA.Seguimentos)
                {
                    Numero_Documento = Segmentos.Registro_Detalhe_Seg_T.Numero_Documento;
                    Nosso_Numero = Segmentos.Registro_Detalhe_Seg_T.Nosso_Numero;
                    Identificacao_Titulo_Empresa = Segmentos.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    Valor_Titulo = Segmentos.Registro_Detalhe_Seg_T.Valor_Titulo;
                    TipoLiquidacao = ((int)Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                    Codigo_Ocorrencia = Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
                    Valor_Pago = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    Valor_Acrescimo = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    Valor_Abatimento = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    Valor_Desconto = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    Valor_Outras_Despesas = Segmentos.Registro_Detalhe_Seg_U.Outras_Despesas;

                    Data_Credito = Segmentos.Registro_Detalhe_Seg_U.Data_Credito;
                    Data_Ocorrencia = Segmentos.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // An unset credit date is detected by its formatted text and replaced with the
                    // occurrence date.
                    if (Data_Credito.ToString("dd/MM/yyyy") == "01/01/0001")
                        Mensagem = Mensagem + Data_Ocorrencia.ToString("dd/MM/yyyy") + "|";
                    else
                        Mensagem = Mensagem + Data_Credito.ToString("dd/MM/yyyy") + "|";

                    Mensagem = Mensagem + Numero_Documento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Identificacao_Titulo_Empresa.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Titulo.ToString().Trim() + "|";
                    Mensagem = Mensagem + TipoLiquidacao.ToString().Trim() + "|";
                    Mensagem = Mensagem + Codigo_Ocorrencia.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Acrescimo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Outras_Despesas.ToString().Trim() + "|";
                    Mensagem = Mensagem + Nosso_Numero.ToString().Trim() + "|"; ;
                    Mensagem = Mensagem + "#";
                }

                // One success reply carrying all records.
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Saves one failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
                throw;
            }
        }

         /// <summary>
         /// Builds the slip for an account whose correspondent bank parameter decides which slip
         /// routine builds the barcode.
         /// </summary>
         public void Cmd_GERAR_DAYCOVAL_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                // Loads the receivable named by the request value, as sent.
                tr.Carregar();

                clsConta_Bancaria Ba = new clsConta_Bancaria(mySessao, myConexao);
                Ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                Ba.Carregar();

                CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Parametro  parametro = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Parametro();
                // The compensation code comes from the account's bank record, not from a constant.
                parametro.Compensacao = Ba.Banco.Codigo;
                // Currency and wallet are set here. The wallet is overwritten further down from a
                // parameter.
                parametro.Moeda = "9";
                parametro.Carteira = "1";
                parametro.Vencimento = tr.Vencimento_Atual;
                // The issue date is also passed to the slip routines.
                parametro.Emissao = tr.Data_Emissao;
                // Only the first 4 characters of the branch code are used. A shorter branch code
                // throws.
                parametro.CodigoAgenciaCooperativa = Ba.Agencia.Substring(0, 4);
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametro.CodigoModalidade = "1";
                parametro.NumeroParcela = "001";
                // The correspondent code decides below which barcode routine runs.
                parametro.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_BancoCorrespondente", Ba.Pkey.ToString()).Valor;
                // The account number value is parsed as Int32 and padded to 6 digits, e.g. 1234
                // gives "001234". A value longer than Int32 allows, or an empty one, throws.
                parametro.ContaCorrente = Convert.ToInt32(Ba.Numero.CALTARIX_Pegar_Numeros()).ToString("000000");

                
                // Declared here but first used for the receivable update.
                var sql = new StringBuilder();

                // The full stored code is kept as the beneficiary code, and only the digit is
                // split off from it.
                parametro.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_CodigoCedente", Ba.Pkey.ToString()).Valor;
                // The last character becomes the digit, e.g. "98765" gives "5". An empty stored
                // value throws.
                parametro.DigitoBeneficiarioCliente = parametro.CodigoBeneficiarioCliente.Substring(parametro.CodigoBeneficiarioCliente.Length - 1, 1);
                // The sequence is padded to 10 digits, e.g. "41" gives "0000000042".
                parametro.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_SequencialNossoNum", Ba.Pkey.ToString()).Valor) + 1).ToString("0000000000");
                // The operation number is padded to 5 digits, e.g. 12 gives "00012". A non-numeric
                // value throws FormatException.
                parametro.Operacao = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Operacao", Ba.Pkey.ToString()).Valor).ToString("00000");
                // Overrides the wallet "1" set above with the configured wallet, padded to 3
                // digits. This value is the one stored on the receivable.
                parametro.Carteira = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_NumeroCarteira", Ba.Pkey.ToString()).Valor).ToString("000");

                // Stays empty unless a known correspondent branch runs below.
                string Codigo_Barras = string.Empty;
                string Linha_Digitavel = string.Empty;

                // Only correspondents "341" and "707" produce a barcode. Any other value leaves
                // both strings empty, and empty values are still written and the sequence still
                // advances.
                if (parametro.BancoCorrespondente == "341")
                {
                    Codigo_Barras = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Itau.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Itau.Linha_Digitavel(parametro);
                }
                // Two separate ifs, not else-if. A value cannot equal both codes, so at most one
                // runs.
                if (parametro.BancoCorrespondente == "707")
                {
                    Codigo_Barras = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Daycoval.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto_Daycoval.Linha_Digitavel(parametro);
                }

                // The slip body text is a per-account parameter, stored without change.
                string Mensagem_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Corpo", Ba.Pkey.ToString()).Valor;

                // Daily interest amount = configured percent × net value / 100. For example, 0.033
                // and 1000.00 give "0.33". It is formatted with n2, and despite the variable name
                // it is a daily value.
                string varJurosPorMes = (((Convert.ToDecimal(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_PercJurosPorDia", Ba.Pkey.ToString()).Valor)) *
                    tr.Valor_Liquido) / 100.0M).ToString("n2");
                // The configured mora text must contain @VALOR_JUROS_DIA for the amount to appear.
                // Without it the text is stored unchanged.
                string Mensagem_Mora = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Juros", Ba.Pkey.ToString()).Valor.Replace("@VALOR_JUROS_DIA", varJurosPorMes);
                // The fine text is stored as configured, with no placeholder replacement.
                string Mensagem_Multa = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Multa", Ba.Pkey.ToString()).Valor;
                string Carteira = parametro.Carteira;

                sql = new StringBuilder();
                sql.Append(string.Format("update Account_ToReceive set " +
                    "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                    "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(parametro.NossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                // Stores the correspondent's barcode, typed line and calculated our-number, the
                // configured messages and the padded wallet.
                myConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                // Stores the 10-digit padded sequence, e.g. "0000000042", which the next request
                // parses back as 42.
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "Day_400_SequencialNossoNum"));
                myConexao.Executar_Sql(sql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
            }
            catch (Exception ex)
            {
                // Any failure saves this reply and rethrows. The updates made before the failure
                // are not undone.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O BOLETO CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same branch grouping as the other remittance handlers. File naming depends on the
        /// account's CNAB prefix.
        /// </summary>
        private void Cmd_GERAR_DAYCOVAL_REMESSA_400(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                var lstTitulos = new List<clsTitulo_Receber>();
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                var tr = new clsTitulo_Receber(mySessao, myConexao);

                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Blank entries are skipped, and the others are loaded untrimmed.
                    if (s.Trim() != string.Empty)
                    {
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        tr.Pkey = s;
                        tr.Carregar();
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);

                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                var filialID = "";
                var primeiraFilial = true;

                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Titles of the current branch are collected, and a new branch closes the
                    // group.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // Every group loads the last parsed title's account.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        if (ba.Prefixo_CNAB == "JQQ")
                            TituloPath = ba.Prefixo_CNAB + DateTime.Now.ToString("ddMM") + ba.Pegar_Sequencial_Diario_CNAB_File(ba.Pkey) + ".TXT";
                        else
                            TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                        // The path is built just above. For prefix "JQQ" it has no folder: it is
                        // the prefix, the day and month as ddMM, the value from
                        // Pegar_Sequencial_Diario_CNAB_File and ".TXT". Any other prefix uses the
                        // folder + prefix + MMddyyyy + ".CED" form.
                        BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 r400 = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                        // The builder returns the file content, which is saved as this group's
                        // success reply.
                        string Arquivo_Remessa = r400.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group with the same path rules.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    if (ba.Prefixo_CNAB == "JQQ")
                        TituloPath = ba.Prefixo_CNAB + DateTime.Now.ToString("ddMM") + ba.Pegar_Sequencial_Diario_CNAB_File(ba.Pkey) + ".TXT";
                    else
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 r400 = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                    string Arquivo_Remessa = r400.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);
                }
            }
            catch (Exception ex)
            {
                // Saves a failure reply even after group replies were saved, then rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O REMESSA CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses a 400-position return file. It skips records whose title exists and already has a
        /// net value of 0 or less, so re-sending a return file does not report those titles again.
        /// </summary>
        private void Cmd_GERAR_DAYCOVAL_RETORNO_400(clsInterop_Mensagem objMensagem)
        {
            try
            {
                // The request value is the raw 400-position return file.
                string ArquivoRetorno = objMensagem.Envio_Valor;

                // Unlike the 240 parsers, this parse fills a flat list of records.
                var Retorno = new System.Collections.Generic.List<CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400.clsRegistro_Retorno>();

                BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 c400 = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                // Fills Retorno with one record per detail line of the file.
                c400.Montar_Classe_Retorno(ArquivoRetorno, Retorno);

                string Mensagem = "";
                Mensagem = "#";

                foreach (var Segmentos in Retorno)
                {
                    //não processa retornos já processados verificando se já existe baixado e com o mesmo valor
                    clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                    // The record's ID_Titulo, trimmed, is used directly as the receivable key.
                    tr.Pkey = Segmentos.ID_Titulo.ToString().Trim();
                    // A title that cannot be loaded is not skipped and is still reported.
                    if (tr.Carregar())
                    {
                        // A net value of zero or less counts as already settled. A title with a
                        // positive net value is reported again.
                        if(tr.Valor_Liquido <= 0)
                        {
                            continue;
                        }
                    }
                    
                    // This layout reports the credit date directly, with no fallback to the
                    // occurrence date, and adds the title ID and the returning bank to the fields.
                    Mensagem = Mensagem + Segmentos.Data_Credito.ToString("dd/MM/yyyy") + "|";
                    // The document number goes in the second slot, and the title ID takes the slot
                    // that the 240 replies use for the company identification.
                    Mensagem = Mensagem + Segmentos.Documento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.ID_Titulo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Titulo.ToString().Trim() + "|";
                    // Banco_Retorno takes the fifth slot, where the 240 replies put the two-digit
                    // movement code.
                    Mensagem = Mensagem + Segmentos.Banco_Retorno.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Ocorrencia.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Acrescimo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Outras_Despesas.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Nosso_Numero.ToString().Trim() + "|";
                    
                    // Each record ends with '#', which separates it from the next.
                    Mensagem = Mensagem + "#";
                }

                // One success reply with the records not skipped. If every title was skipped, the
                // reply is "#".
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Parse or load failures save one reply and rethrow.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O RETORNO CNAB DAYCOVAL!" + ex.Message);
                throw;
            }
        }


        /// <summary>
        /// Builds the slip for an account whose correspondent decides the barcode routine. Wallet,
        /// correspondent and messages all come from the "sofisa_240_" parameters.
        /// </summary>
        public void Cmd_GERAR_SOFISA_BOLETO(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                // Loads the receivable named by the request value.
                tr.Carregar();

                clsConta_Bancaria Ba = new clsConta_Bancaria(mySessao, myConexao);
                Ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                Ba.Carregar();

                CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro parametro = new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro();
                // The compensation code comes from the account's bank record.
                parametro.Compensacao = Ba.Banco.Codigo;
                parametro.Moeda = "9";
                // The wallet comes from a parameter, so the value stored on the receivable is
                // whatever is configured.
                parametro.Carteira = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoCarteira", Ba.Pkey.ToString()).Valor;
                parametro.Vencimento = tr.Vencimento_Atual;
                parametro.Emissao = tr.Data_Emissao;
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                // The correspondent code decides below which barcode routine runs and whether
                // fixed branch values replace the account's.
                parametro.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_BancoCorrespondente", Ba.Pkey.ToString()).Valor;
                // The branch code is kept as stored, digit included.
                parametro.AgenciaComDigito = Ba.Agencia;
                // Digits of the branch code without the last one, e.g. "1234-5" gives "12345" and
                // then "1234". A branch code with no digits throws.
                parametro.AgenciaSemDigito = CALTARIX.Funcoes.Texto.Pegar_Numeros(Ba.Agencia).Substring(0, CALTARIX.Funcoes.Texto.Pegar_Numeros(Ba.Agencia).Length - 1);

                var sql = new StringBuilder();

                // The full stored code is kept, and its last character also becomes the digit.
                parametro.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoBeneficiario", Ba.Pkey.ToString()).Valor;
                // "123456" gives digit "6". An empty stored value throws.
                parametro.DigitoBeneficiarioCliente = parametro.CodigoBeneficiarioCliente.Substring(parametro.CodigoBeneficiarioCliente.Length - 1, 1);
                // Parsed as Int64 and padded to 12 digits, so sequences beyond the Int32 range are
                // accepted.
                parametro.NossoNumero = (Convert.ToInt64(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_SequencialNossoNum", Ba.Pkey.ToString()).Valor) + 1).ToString("000000000000");

                // Stays empty unless one of the two correspondent branches runs.
                string Codigo_Barras = string.Empty;
                string Linha_Digitavel = string.Empty;


                // For correspondent "637", the branch values are replaced by fixed ones before the
                // barcode is built.
                if (parametro.BancoCorrespondente == "637")
                {
                    parametro.AgenciaComDigito = "0001";
                    parametro.AgenciaSemDigito = "1";


                    // Builds from the fixed branch values set just above.
                    Codigo_Barras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Linha_Digitavel(parametro);
                }
                // Only "637" and "033" produce a barcode. Any other correspondent stores empty
                // strings.
                if (parametro.BancoCorrespondente == "033")
                {
                    // For this correspondent the branch values derived from the account are kept.
                    Codigo_Barras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Linha_Digitavel(parametro);
                }

                // The three slip texts are per-account parameters, stored without change.
                string Mensagem_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo5Corpo", Ba.Pkey.ToString()).Valor;
                string Mensagem_Mora = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInformacao6Mora", Ba.Pkey.ToString()).Valor;
                string Mensagem_Multa = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo7Multa", Ba.Pkey.ToString()).Valor;

                sql = new StringBuilder();
                sql.Append(string.Format("update Account_ToReceive set " +
                    "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                    "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(parametro.NossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                // Stores the barcode, the typed line, the calculated our-number, the texts and the
                // configured wallet on the receivable.
                myConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                // Stores the 12-digit padded value, e.g. "000000000042", which the next request
                // parses back as 42.
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "sofisa_240_SequencialNossoNum"));
                myConexao.Executar_Sql(sql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
            }
            catch (Exception ex)
            {
                // Any failure saves this reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Builds this bank's 240 remittance files from a ';'-separated key list, one file per
        /// contiguous branch group, using the last parsed title's account for every group and
        /// saving each file's content as its own success reply.
        /// </summary>
        private void Cmd_GERAR_SOFISA_REMESSA_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                var lstTitulos = new List<clsTitulo_Receber>();
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                var tr = new clsTitulo_Receber(mySessao, myConexao);

                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Blank entries are skipped.
                    if (s.Trim() != string.Empty)
                    {
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        tr.Pkey = s;
                        tr.Carregar();
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);
                
                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                var filialID = "";
                var primeiraFilial = true;

                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Contiguous titles of one branch are collected.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // Every group loads the same account, that of the last parsed title.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 c240 = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                        // Returns the file content, saved below as this group's reply.
                        string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 c240 = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                    string Arquivo_Remessa = c240.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);
                }
            }
            catch (Exception ex)
            {
                // Saves a failure reply after any earlier success replies, then rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses this bank's 240 return file into the common '#'-delimited record string.
        /// </summary>
        private void Cmd_GERAR_SOFISA_RETORNO_240(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string ArquivoRetorno = objMensagem.Envio_Valor;

                CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Cnab Retorno_SOFISA = new CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Cnab();

                BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 c240 = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
                // Fills Retorno_SOFISA.Seguimentos with T and U segment pairs.
                c240.Montar_Classe_Retorno(ArquivoRetorno, Retorno_SOFISA);


                DateTime Data_Credito;
                DateTime Data_Ocorrencia;
                decimal Valor_Titulo = 0;

                string TipoLiquidacao = string.Empty;

                string Codigo_Ocorrencia = string.Empty;


                decimal Valor_Pago = 0;
                decimal Valor_Acrescimo = 0;
                decimal Valor_Abatimento = 0;
                decimal Valor_Desconto = 0;
                decimal Valor_Outras_Despesas = 0;

                string Numero_Documento = string.Empty;
                string Identificacao_Titulo_Empresa = string.Empty;
                string Nosso_Numero = string.Empty;

                string Mensagem = "";
                Mensagem = "#";

                foreach (var Segmentos in Retorno_SOFISA.Seguimentos)
                {
                    Numero_Documento = Segmentos.Registro_Detalhe_Seg_T.Numero_Documento;
                    Nosso_Numero = Segmentos.Registro_Detalhe_Seg_T.Nosso_Numero;
                    Identificacao_Titulo_Empresa = Segmentos.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                    Valor_Titulo = Segmentos.Registro_Detalhe_Seg_T.Valor_Titulo;
                    TipoLiquidacao = ((int)Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                    Codigo_Ocorrencia = Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
                    Valor_Pago = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                    Valor_Acrescimo = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                    Valor_Abatimento = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                    Valor_Desconto = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                    Valor_Outras_Despesas = Segmentos.Registro_Detalhe_Seg_U.Outras_Despesas;

                    Data_Credito = Segmentos.Registro_Detalhe_Seg_U.Data_Credito;
                    Data_Ocorrencia = Segmentos.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                    // An unset credit date falls back to the occurrence date.
                    if (Data_Credito.ToString("dd/MM/yyyy") == "01/01/0001")
                        Mensagem = Mensagem + Data_Ocorrencia.ToString("dd/MM/yyyy") + "|";
                    else
                        Mensagem = Mensagem + Data_Credito.ToString("dd/MM/yyyy") + "|";

                    Mensagem = Mensagem + Numero_Documento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Identificacao_Titulo_Empresa.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Titulo.ToString().Trim() + "|";
                    Mensagem = Mensagem + TipoLiquidacao.ToString().Trim() + "|";
                    Mensagem = Mensagem + Codigo_Ocorrencia.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Acrescimo.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Valor_Outras_Despesas.ToString().Trim() + "|";
                    Mensagem = Mensagem + Nosso_Numero.ToString().Trim() + "|"; ;
                    Mensagem = Mensagem + "#";
                }

                // One success reply carrying all records.
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Saves one failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }


        /// <summary>
        /// Same flow as the 240 slip, but it reads the "sofisa_444_" parameter set, including its
        /// own sequence.
        /// </summary>
        public void Cmd_GERAR_SOFISA_BOLETO_444(clsInterop_Mensagem objMensagem)
        {
            try
            {
                clsTitulo_Receber tr = new clsTitulo_Receber(mySessao, myConexao);
                tr.Pkey = objMensagem.Envio_Valor;
                // Loads the receivable named by the request value.
                tr.Carregar();

                clsConta_Bancaria Ba = new clsConta_Bancaria(mySessao, myConexao);
                Ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                Ba.Carregar();

                CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro parametro = new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro();
                parametro.Compensacao = Ba.Banco.Codigo;
                parametro.Moeda = "9";
                // Every 444 parameter has its own name, so the 240 and 444 slips can be configured
                // differently on the same account.
                parametro.Carteira = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_CodigoCarteira", Ba.Pkey.ToString()).Valor;
                parametro.Vencimento = tr.Vencimento_Atual;
                parametro.Emissao = tr.Data_Emissao;
                parametro.ValorBoleto = tr.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
                parametro.BancoCorrespondente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_BancoCorrespondente", Ba.Pkey.ToString()).Valor;
                parametro.AgenciaComDigito = Ba.Agencia;
                // Digits of the branch code without the last one. A branch code with no digits
                // throws.
                parametro.AgenciaSemDigito = CALTARIX.Funcoes.Texto.Pegar_Numeros(Ba.Agencia).Substring(0, CALTARIX.Funcoes.Texto.Pegar_Numeros(Ba.Agencia).Length - 1);

                var sql = new StringBuilder();

                parametro.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_CodigoBeneficiario", Ba.Pkey.ToString()).Valor;
                // The last character of the stored code becomes the digit. An empty value throws.
                parametro.DigitoBeneficiarioCliente = parametro.CodigoBeneficiarioCliente.Substring(parametro.CodigoBeneficiarioCliente.Length - 1, 1);
                // Reads the 444 sequence, increments it and pads it to 12 digits. The update below
                // writes it back to the same 444 parameter.
                parametro.NossoNumero = (Convert.ToInt64(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_SequencialNossoNum", Ba.Pkey.ToString()).Valor) + 1).ToString("000000000000");

                string Codigo_Barras = string.Empty;
                string Linha_Digitavel = string.Empty;


                // For this correspondent the branch values are replaced with fixed ones before the
                // barcode is built.
                if (parametro.BancoCorrespondente == "637")
                {
                    parametro.AgenciaComDigito = "0001";
                    parametro.AgenciaSemDigito = "1";


                    Codigo_Barras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Sofisa.Linha_Digitavel(parametro);
                }
                // At most one of the two correspondent branches runs. Any other value leaves both
                // strings empty.
                if (parametro.BancoCorrespondente == "033")
                {
                    Codigo_Barras = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Codigo_Barra(parametro);
                    Linha_Digitavel = BriveVan.Objetos.CNAB.SOFISA.clsBoleto_Santander.Linha_Digitavel(parametro);
                }

                // The texts come from the 444 parameter set.
                string Mensagem_Corpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInfo5Corpo", Ba.Pkey.ToString()).Valor;
                string Mensagem_Mora = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInformacao6Mora", Ba.Pkey.ToString()).Valor;
                string Mensagem_Multa = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_444_ObsInfo7Multa", Ba.Pkey.ToString()).Valor;

                sql = new StringBuilder();
                sql.Append(string.Format("update Account_ToReceive set " +
                    "tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  " +
                    "where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_Barras), Texto_Sql(parametro.NossoNumeroCalculado), Texto_Sql(Mensagem_Corpo), Texto_Sql(Mensagem_Mora), Texto_Sql(Mensagem_Multa), Texto_Sql(parametro.Carteira), Texto_Sql(tr.Pkey)));
                myConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                // Stores the padded value back into the 444 sequence parameter.
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(parametro.NossoNumero), Texto_Sql(tr.Tore_Boleto_Bacc_Fkey), "sofisa_444_SequencialNossoNum"));
                myConexao.Executar_Sql(sql.ToString());

                Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
            }
            catch (Exception ex)
            {
                // Any failure saves this reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Builds the 444 remittance files from a ';'-separated key list, one file per contiguous
        /// branch group, using the last parsed title's account and saving each file's content as a
        /// success reply.
        /// </summary>
        private void Cmd_GERAR_SOFISA_REMESSA_444(clsInterop_Mensagem objMensagem)
        {
            try
            {
                //carrega os dados do titulo
                var TituloPath = string.Empty;
                var lstTitulos = new List<clsTitulo_Receber>();
                var lstTituloAgrupado = new List<clsTitulo_Receber>();
                var tr = new clsTitulo_Receber(mySessao, myConexao);

                //separa cada um dos titulos escolhidos pelo usuario
                var result = objMensagem.Envio_Valor.Split(';');
                foreach (string s in result)
                {
                    // Blank entries are skipped.
                    if (s.Trim() != string.Empty)
                    {
                        tr = new clsTitulo_Receber(mySessao, myConexao);
                        tr.Pkey = s;
                        tr.Carregar();
                        lstTitulos.Add(tr);
                    }
                }

                //carrega os dados do banco
                var ba = new clsConta_Bancaria(mySessao, myConexao);
                
                //agrupa por filial
                var lstTituloFilialAgrupado = lstTitulos
                    .OrderBy(s => s.Filial.ID)
                    .ToArray();
                var filialID = "";
                var primeiraFilial = true;

                foreach (clsTitulo_Receber t in lstTituloFilialAgrupado)
                {
                    if (primeiraFilial)
                    {
                        filialID = t.Filial.ID;
                        primeiraFilial = false;
                    }

                    // Contiguous titles of one branch are collected.
                    if (t.Filial.ID == filialID)
                    {
                        lstTituloAgrupado.Add(t);
                    }
                    else
                    {
                        //carrega os dados do banco
                        ba = new clsConta_Bancaria(mySessao, myConexao);
                        // Every group loads the last parsed title's account.
                        ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                        ba.Carregar();

                        //carrega o titulo no path passado na config
                        TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                        BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 c444 = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                        // The 444 builder returns the file content, saved below as this group's
                        // reply.
                        string Arquivo_Remessa = c444.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                        Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);

                        lstTituloAgrupado = new List<clsTitulo_Receber>();
                        lstTituloAgrupado.Add(t);

                        primeiraFilial = true;
                        if (primeiraFilial)
                        {
                            filialID = t.Filial.ID;
                            primeiraFilial = false;
                        }
                    }
                }

                // Flushes the last group.
                if (lstTituloAgrupado.Count > 0)
                {
                    //carrega os dados do banco
                    ba = new clsConta_Bancaria(mySessao, myConexao);
                    ba.Pkey = tr.Tore_Boleto_Bacc_Fkey;
                    ba.Carregar();

                    //carrega o titulo no path passado na config
                    TituloPath = ba.Caminho_CNAB + ba.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 c444 = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                    string Arquivo_Remessa = c444.Montar_Arquivo_Remessa(myConexao, TituloPath, lstTituloAgrupado, ba);
                    Interop.clsInterop.Salvar_Retorno(objMensagem, true, Arquivo_Remessa);
                }
            }
            catch (Exception ex)
            {
                // Saves a failure reply after any earlier success replies, then rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses the 444 return. Its fields are written in the same slot order as the 240 replies:
        /// interest, fine and late charges go in the surcharge slot, and the collection fee goes in
        /// the other-expenses slot, so one reader can handle both.
        /// </summary>
        private void Cmd_GERAR_SOFISA_RETORNO_444(clsInterop_Mensagem objMensagem)
        {
            try
            {
                string ArquivoRetorno = objMensagem.Envio_Valor;

                // Starts empty and is filled by the 444 parse.
                CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Cnab Retorno_SOFISA = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Cnab();

                BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444 c444 = new BriveVan.Objetos.CNAB.SOFISA.C444.clsCnab_Sofisa_444();
                // Fills Retorno_SOFISA.Transacoes, a flat list with one entry per transaction,
                // rather than segment pairs.
                c444.Montar_Classe_Retorno(ArquivoRetorno, Retorno_SOFISA);


                string Mensagem = "";
                Mensagem = "#";

                foreach (var Segmentos in Retorno_SOFISA.Transacoes)
                {
                    // Falls back to the occurrence date when no credit recording date is present.
                    var Data_Ocorrencia = Segmentos.Data_Gravacao_Credito == DateTime.MinValue ? Segmentos.Data_Ocorrencia : Segmentos.Data_Gravacao_Credito;

                    // The chosen date is written as dd/MM/yyyy.
                    Mensagem = Mensagem + Data_Ocorrencia.ToString("dd/MM/yyyy") + "|";
                    // Seu_Numero fills the document slot, and Uso_Empresa fills the
                    // company-identification slot.
                    Mensagem = Mensagem + Segmentos.Seu_Numero.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Uso_Empresa.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Titulo.ToString().Trim() + "|";
                    // The occurrence code is written as two digits and then as its enum name, in
                    // the same two slots the 240 parsers use for the movement code.
                    Mensagem = Mensagem + ((int)Segmentos.Codigo_Ocorrencia).ToString("00") + "|";
                    Mensagem = Mensagem + Segmentos.Codigo_Ocorrencia.ToString() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Pago.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Juros_Mora_Multa.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Abatimento.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Valor_Desconto.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Tarifa_Cobranca.ToString().Trim() + "|";
                    Mensagem = Mensagem + Segmentos.Nosso_Numero.ToString().Trim() + "|"; ;
                    Mensagem = Mensagem + "#";
                }

                // One success reply carrying every transaction.
                Interop.clsInterop.Salvar_Retorno(objMensagem, true, Mensagem);
            }
            catch (Exception ex)
            {
                // Saves one failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
                throw;
            }
        }


        

        /// <summary>
        /// Prints the authorised NFC-e XML of the note. Printer failures save a failure reply and
        /// are not rethrown, unlike the bank handlers.
        /// </summary>
        private void Cmd_IMPRIMIR_NFCE(clsInterop_Mensagem objMensagem)
        {
            // Checked before Envio_Valor is read, so a null request never reaches the note load.
            if (objMensagem == null)
            {
                Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
                return;
            }

            try
            {
                // Criar a nota fiscal e carregar os dados
                clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
                // The request value is the note key.
                objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
                objNota_Fiscal.Carregar();

                
                string sXMLAutorizado;
                // Without an authorised XML there is nothing to print, so it stops with a failure
                // reply.
                if (!objNota_Fiscal.Pegar_XML_NFe_Autorizado(out sXMLAutorizado))
                {
                    Salvar_Retorno(objMensagem, false, "ERRO AO OBTER XML DA NFC-E AUTORIZADA.");
                    return;
                }

                
                // The printer model name passed to the open call.
                string sImpressoraModelo = "i9";
                // The default is the USB connection, with no address or port.
                int iImpressoraTipo = 1; // USB
                // For a USB connection the host argument is the text "USB" and the port is 0.
                string sImpressoraIP = "USB";
                int iImpressoraPorta = 0;

                // Configuração específica para determinado CNPJ
                if (objNota_Fiscal.Filial.CNPJ == "29310613000107")
                {
                    // For one branch tax ID the printer is reached over the network instead of
                    // USB, through a fixed host and port.
                    iImpressoraTipo = 3;
                    sImpressoraIP = "192.168.20.102";
                    iImpressoraPorta = 9100;
                }

                
                // Any exception thrown by the printer library lands in the catch below, which
                // saves a failure reply and does not rethrow.
                int iResultado = CALTARIX.SAT.Std.Elgin.E1_Impressora01.AbreConexaoImpressora(iImpressoraTipo, sImpressoraModelo, sImpressoraIP, iImpressoraPorta);

                // Zero from the open call means the printer connection is ready.
                if (iResultado == 0)
                {
                    // Realiza a impressão da NFC-e
                    iResultado = CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLNFCe(sXMLAutorizado, 1, "0123456789", 4);                   
                    // A non-negative print result counts as success, and only then is the paper
                    // advanced and cut.
                    if (iResultado >= 0)
                    {
                        // Advances 5 units and cuts in mode 3. The return values of these two
                        // calls are not checked.
                        CALTARIX.SAT.Std.Elgin.E1_Impressora01.AvancaPapel(5);
                        CALTARIX.SAT.Std.Elgin.E1_Impressora01.Corte(3);
                    }
                    // The connection is closed after every print attempt, successful or not. It is
                    // not closed when opening failed, because the else branch below skips this
                    // call.
                    CALTARIX.SAT.Std.Elgin.E1_Impressora01.FechaConexaoImpressora();
                    if (iResultado >= 0)
                        Salvar_Retorno(objMensagem, true, "NFCE IMPRESSA COM SUCESSO!");
                    else
                        Salvar_Retorno(objMensagem, false, $"FALHA AO IMPRIMIR NFCE! CÓDIGO DE ERRO: {iResultado}");
                }
                else
                {
                    // The failure code reported here is the one returned by the open call.
                    Salvar_Retorno(objMensagem, false, $"FALHA AO IMPRIMIR NFCE! CÓDIGO DE ERRO: {iResultado}");
                }
            }
            catch (Exception ex)
            {
                // Exceptions, from the note load or the printer, become this reply, with no
                // rethrow.
                Salvar_Retorno(objMensagem, false, "EXCEÇÃO AO IMPRIMIR NFCE:: " + ex.Message);
            }
        }

        /// <summary>
        /// Same flow as printing an NFC-e, but it prints the cancellation from the authorised XML.
        /// </summary>
        private void Cmd_IMPRIMIR_CANCELAMENTO_NFCE(clsInterop_Mensagem objMensagem)
        {
            // Same guard as in the print handler.
            if (objMensagem == null)
            {
                Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
                return;
            }

            try
            {
                // Criar a nota fiscal e carregar os dados
                clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
                // The request value is the note key.
                objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
                objNota_Fiscal.Carregar();


                string sXMLAutorizado;
                // The cancellation print also starts from the authorised XML of the note.
                if (!objNota_Fiscal.Pegar_XML_NFe_Autorizado(out sXMLAutorizado))
                {
                    Salvar_Retorno(objMensagem, false, "ERRO AO OBTER XML DA NFC-E AUTORIZADA.");
                    return;
                }


                // Same default USB settings as the print handler.
                string sImpressoraModelo = "i9";
                int iImpressoraTipo = 1; // USB
                string sImpressoraIP = "USB";
                int iImpressoraPorta = 0;

                // Configuração específica para determinado CNPJ
                if (objNota_Fiscal.Filial.CNPJ == "29310613000107")
                {
                    // Same network printer override for the same branch tax ID as the print
                    // handler.
                    iImpressoraTipo = 3;
                    sImpressoraIP = "192.168.20.102";
                    iImpressoraPorta = 9100;
                }


                int iResultado = CALTARIX.SAT.Std.Elgin.E1_Impressora01.AbreConexaoImpressora(iImpressoraTipo, sImpressoraModelo, sImpressoraIP, iImpressoraPorta);

                // Zero from the open call means the connection is ready.
                if (iResultado == 0)
                {
                    // Realiza a impressão do cancelamento da NFC-e
                    iResultado = CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLCancelamentoNFCe(sXMLAutorizado, 1, "0123456789", 0);
                    // Paper is advanced and cut only when the cancellation print returns a
                    // non-negative result.
                    if (iResultado >= 0)
                    {
                        CALTARIX.SAT.Std.Elgin.E1_Impressora01.AvancaPapel(5);
                        CALTARIX.SAT.Std.Elgin.E1_Impressora01.Corte(3);
                    }
                    // Closed after a print attempt, whatever its result.
                    CALTARIX.SAT.Std.Elgin.E1_Impressora01.FechaConexaoImpressora();
                    if (iResultado >= 0)
                        Salvar_Retorno(objMensagem, true, "NFCE DE CANCELAMENTO IMPRESSA COM SUCESSO!");
                    else
                        Salvar_Retorno(objMensagem, false, $"FALHA AO CANCELAMENTO IMPRIMIR NFCE! CÓDIGO DE ERRO: {iResultado}");
                }
                else
                {
                    // Reports the open call's code. No close is attempted.
                    Salvar_Retorno(objMensagem, false, $"FALHA AO CANCELAMENTO IMPRIMIR NFCE! CÓDIGO DE ERRO: {iResultado}");
                }
            }
            catch (Exception ex)
            {
                // Exceptions become a failure reply, with no rethrow.
                Salvar_Retorno(objMensagem, false, "EXCEÇÃO AO IMPRIMIR NFCE:: " + ex.Message);
            }
        }


        /// <summary>
        /// Generates the NF-e 2.00 XML. It either hands the XML to the UNINFE folders or leaves it
        /// in the configured send path, depending on the branch's transmitter parameter.
        /// </summary>
        private void Cmd_GENERATE_NFE_200(clsInterop_Mensagem objMensagem)
        {
            // True only when the transmitter parameter selects the folder hand-off. It decides
            // below whether the file is moved.
            Boolean bUninfe_Envio = false;
            String sUninfe_Path = string.Empty;
            String sSend_PathFile = string.Empty;
            String sUninfe_Subpath = string.Empty;

            // Set from the branch's sign parameter after the XML is written, and it decides
            // between the success and unsigned-failure paths.
            Boolean bAssinar_XML = false;
            String sRetorno = string.Empty;

            // The request value is the note key.
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            // If Carregar returns false, everything else is skipped and only the not-found reply
            // is saved.
            if (objNota_Fiscal.Carregar())
            {
                // Parameter lookups take the note's branch and an empty default. The transmitter
                // value must match exactly, case included, for the hand-off to be chosen.
                if ((clsParametro.Pegar(myConexao, "NFE_TRANSMISSOR", objNota_Fiscal.Filial, "").Valor == "UNINFE"))
                {
                    bUninfe_Envio = true;
                    // Base folder of the hand-off. Its sub-folders are appended below.
                    sUninfe_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                    // Adds a trailing backslash so the sub-folder names can be appended directly.
                    if (sUninfe_Path.Pegar_Direita(1) != "\\")
                        sUninfe_Path = (sUninfe_Path + "\\");


                    // This lookup has no branch argument, while the signing check below uses the
                    // branch. The two can differ, so the sub-folder and the signing decision may
                    // disagree.
                    if ((clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN", "").Valor == "1"))
                        sUninfe_Subpath = "Envio" + "\\";
                    else
                        sUninfe_Subpath = "Envio" + "\\" + "Assinado" + "\\";

                    // The XML is first written into a working sub-folder of the hand-off path and
                    // moved out of it later.
                    sSend_PathFile = sUninfe_Path + "ValnoTra" + "\\";

                }
                else
                {
                    sUninfe_Path = string.Empty;
                    sUninfe_Subpath = string.Empty;
                    // Without the hand-off, the XML is written into the branch's configured send
                    // path, which is used as configured, with no trailing-backslash check.
                    sSend_PathFile = clsParametro.Pegar(myConexao, "NFE_SEND_PATH", objNota_Fiscal.Filial, "").Valor;
                    bUninfe_Envio = false;
                }

                var objNFE = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                pl_006s.NewDataSet dsNFe;
                BriveVan.Objetos.NFe.clsChave_Acesso objChaveAcesso;

                // Builds the dataset and the access key in one call. The key names every file
                // below as "<key>-nfe.xml".
                if (objNFE.Gerar_Dataset_NFe_v200_pl_006s(objNota_Fiscal, out dsNFe, out objChaveAcesso))
                {
                    // The 2.00 writer receives the folder and the file name separately.
                    if (objNFE.Gerar_XML_v200_pl_006s(dsNFe, sSend_PathFile, string.Format("{0}-nfe.xml", objChaveAcesso.Chave_Acesso)))
                    {
                        // The sent XML is read back into the note before the file is moved away.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sSend_PathFile, string.Format("{0}-nfe.xml", objChaveAcesso.Chave_Acesso));

                        if ((clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN", objNota_Fiscal.Filial, "").Valor == "1"))
                        {
                            bAssinar_XML = true;
                        }
                        else
                        {
                            String Cert_Name = clsParametro.Pegar(myConexao, "NFE_CERT_NAME", objNota_Fiscal.Filial, "").Valor;
                            bAssinar_XML = false;
                        }

                        // When the branch's sign parameter is not "1", the note is marked as
                        // unsigned and a failure reply is saved, even though the XML was
                        // generated.
                        if (bAssinar_XML)
                        {
                            if (bUninfe_Envio)
                            {
                                try
                                {
                                    // Removes any earlier file with the same access key, because
                                    // File.Move throws when the destination already exists. Errors
                                    // are ignored when there is no such file.
                                    System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                                }
                                catch
                                { }

                                // Unlike the later versions, a failed move here is not caught
                                // locally.
                                System.IO.File.Move(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));

                                // Deletes the working copy. After a successful move it is normally
                                // gone, and errors here are ignored.
                                try
                                {
                                    System.IO.File.Delete(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                                }
                                catch
                                { }

                                // The hand-off text says transmission is under way. The other
                                // branch says it waits for an external emitter.
                                sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            }
                            else
                            {
                                // Outside UNINFE, the file stays in the send path for another
                                // emitter to pick up.
                                sRetorno = "XML da NF-e gerado e assinado com sucesso. Aguardando transmissão através do software emissor gratuito do fisco e posterior retorno ao ValnoTra.";
                            }

                            // Confirmar_Geracao_NFe stores the access key and status text on the
                            // note before the success reply is saved.
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChaveAcesso, sRetorno);
                            Salvar_Retorno(objMensagem, true, sRetorno);
                        }
                        else
                        {
                            // The note's status is set to the signing-failure text, so the user
                            // sees it on the note as well as in the reply.
                            objNota_Fiscal.Atualizar_Situação_NFe("Não foi possível assinar digitalmente o XML. Verifique se o certificado digital está funcionando corretamente e tente gerar a NF-e novamente.");
                            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL ASSINAR O XML. VERIFIQUE SE O CERTIFICADO ESTÁ OK!");
                        }
                    }
                    else
                    {
                        // The dataset was built but the writer reported failure, so no file is
                        // moved and the note is not confirmed.
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }
                else
                {
                    // The dataset builder reported failure, so no file is written.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                // The note key did not load, so nothing is generated.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Generates the NF-e 3.10 XML into a working folder under the UNINFE path, then moves it
        /// into the UNINFE "Envio" folder for transmission.
        /// </summary>
        private void Cmd_GENERATE_NFE_310(clsInterop_Mensagem objMensagem)
        {
            String sUninfe_Path = string.Empty;
            String sUninfe_Subpath = string.Empty;
            String sSend_PathFile = string.Empty;
            String sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // This version always uses the hand-off path. There is no transmitter check as in
                // 2.00.
                sUninfe_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                // A path already ending in a backslash is left as it is.
                if (sUninfe_Path.Pegar_Direita(1) != "\\")
                    sUninfe_Path = string.Format("{0}\\", sUninfe_Path);

                // Files go straight to Envio, never to the Assinado sub-folder that 2.00 can
                // choose.
                sUninfe_Subpath = "Envio" + "\\";
                // The working folder sits under the hand-off base, so the move below stays inside
                // one folder tree.
                sSend_PathFile = string.Format("{0}{1}", sUninfe_Path, "ValnoTra\\");

                if (!System.IO.Directory.Exists(sSend_PathFile))
                {
                    // Creation errors are ignored. A folder that still does not exist makes the
                    // XML write fail and saves the generation failure instead.
                    try { System.IO.Directory.CreateDirectory(sSend_PathFile); }
                    catch { }
                }

                // Builds the 3.10 dataset and writer calls.
                var objNFE = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                pl_008h2.NewDataSet dsNFe;
                BriveVan.Objetos.NFe.clsChave_Acesso objChaveAcesso;

                // The same access key is used for the working file and for the destination name.
                if (objNFE.Gerar_Dataset_NFe_v310_pl_008h2(objNota_Fiscal, out dsNFe, out objChaveAcesso))
                {
                    // The 3.10 writer takes the dataset by ref and the full file path in one
                    // string.
                    if (objNFE.Gerar_XML_v310_pl_008h2(ref dsNFe, string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml")))
                    {
                        // The written XML is read back into the note before the file is moved away
                        // from the working folder.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sSend_PathFile, string.Format("{0}-nfe.xml", objChaveAcesso.Chave_Acesso));

                        try
                        {
                            // Removes any previous file with the same access key so the move below
                            // does not fail on an existing destination.
                            System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }

                        try
                        {
                            // The note is confirmed and success is saved only when the move
                            // succeeds. A failed move saves a failure that names both paths.
                            System.IO.File.Move(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));

                            sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            // The note is marked generated only after the file has reached the
                            // hand-off folder.
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChaveAcesso, sRetorno);
                            Salvar_Retorno(objMensagem, true, sRetorno);
                        }
                        catch (Exception ex)
                        {
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"), ex.Message));
                        }

                        try
                        {
                            // Cleans up the working copy whether or not the move succeeded.
                            System.IO.File.Delete(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }
                    }
                    else
                    {
                        // The writer reported failure, so nothing is moved and the note is not
                        // confirmed.
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }
                else
                {
                    // The dataset builder reported failure.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Same flow as 3.10, using the 4.00 schema dataset and writer.
        /// </summary>
        private void Cmd_GENERATE_NFE_400(clsInterop_Mensagem objMensagem)
        {
            String sUninfe_Path = string.Empty;
            String sUninfe_Subpath = string.Empty;
            String sSend_PathFile = string.Empty;
            String sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // Same hand-off base path lookup by branch as the 3.10 handler.
                sUninfe_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (sUninfe_Path.Pegar_Direita(1) != "\\")
                    sUninfe_Path = string.Format("{0}\\", sUninfe_Path);

                sUninfe_Subpath = "Envio" + "\\";
                // Working folder under the hand-off base.
                sSend_PathFile = string.Format("{0}{1}", sUninfe_Path, "ValnoTra\\");

                // Creation errors are ignored, and a missing folder shows up later as a writer
                // failure.
                if (!System.IO.Directory.Exists(sSend_PathFile))
                {
                    try { System.IO.Directory.CreateDirectory(sSend_PathFile); }
                    catch { }
                }

                var objNFE = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                // The schema type fixes the version. Changing schema means changing this type, the
                // dataset builder and the writer together.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet dsNFe;
                BriveVan.Objetos.NFe.clsChave_Acesso objChaveAcesso;

                // Builds the 4.00 dataset and the access key.
                if (objNFE.Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(objNota_Fiscal, out dsNFe, out objChaveAcesso))
                {
                                                            
                    // The writer takes the dataset by ref and the full path of the working file.
                    if (objNFE.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref dsNFe, string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml")))
                    {
                        // The written XML is read back into the note before the move.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sSend_PathFile, string.Format("{0}-nfe.xml", objChaveAcesso.Chave_Acesso));

                       
                        try
                        {
                            // Clears any earlier destination file with the same key, ignoring
                            // errors.
                            System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }

                        try
                        {
                            // Moves the working file into Envio. A failure here goes to the catch
                            // below instead of propagating.
                            System.IO.File.Move(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));

                            sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            // Confirms generation only after a successful move.
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChaveAcesso, sRetorno);
                            Salvar_Retorno(objMensagem, true, sRetorno);

                        }
                        catch (Exception ex)
                        {
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"), ex.Message));
                        }

                        try
                        {
                            // Removes the working copy whether or not the move succeeded, ignoring
                            // errors.
                            System.IO.File.Delete(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }

                    }
                    else
                    {
                        // The writer reported failure.
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }
                else
                {
                    // The dataset builder reported failure.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Writes a status query XML and moves it into the UNINFE "Envio" folder. Move errors are
        /// ignored, so "in processing" is reported even if the file never reached the folder.
        /// </summary>
        private void Cmd_CONSULTAR_SITUACAO_NFE_310(clsInterop_Mensagem objMensagem)
        {
            String sUninfe_Path = string.Empty;
            String sUninfe_Subpath = string.Empty;
            String sSend_PathFile = string.Empty;
            String sRetorno = string.Empty;
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // Same hand-off base path lookup as the generators.
                sUninfe_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (sUninfe_Path.Pegar_Direita(1) != "\\")
                    sUninfe_Path = string.Format("{0}\\", sUninfe_Path);

                sUninfe_Subpath = "Envio" + "\\";
                // Working folder under the hand-off base.
                sSend_PathFile = string.Format("{0}{1}", sUninfe_Path, "ValnoTra\\");

                if (!System.IO.Directory.Exists(sSend_PathFile))
                {
                    try { System.IO.Directory.CreateDirectory(sSend_PathFile); }
                    catch { }
                }

                var objNFE = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                string sNomeArquivoGerado = string.Empty;

                // The builder chooses the file name and returns it through out. The clean-up and
                // move below use that name.
                if (objNFE.Gerar_XML_Consulta_Situacao_v310(objNota_Fiscal, sSend_PathFile, out sNomeArquivoGerado))
                {
                    try
                    {
                        // Clears any earlier destination file with the same name.
                        System.IO.File.Delete(string.Format("{0}{1}{2}", sUninfe_Path, sUninfe_Subpath, sNomeArquivoGerado));
                    }
                    catch
                    { }

                    try
                    {
                        // Moves the query into Envio. Errors are ignored.
                        System.IO.File.Move(string.Format("{0}{1}", sSend_PathFile, sNomeArquivoGerado), string.Format("{0}{1}{2}", sUninfe_Path, sUninfe_Subpath, sNomeArquivoGerado));
                    }
                    catch
                    { }

                    try
                    {
                        // Removes the working copy, ignoring errors.
                        System.IO.File.Delete(string.Format("{0}{1}", sSend_PathFile, sNomeArquivoGerado));
                    }
                    catch
                    { }

                    sRetorno = "Pedido de Consulta em processamento, aguarde...";

                    // Stores the in-processing text as the note's status, where it stays until
                    // something else updates it.
                    objNota_Fiscal.Atualizar_Situação_NFe(sRetorno);
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                else
                {
                    // The query builder reported failure, so no file is moved and the status is
                    // not changed.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Wrapper that saves a failure reply with the exception message and then rethrows. A
        /// failure while saving that reply is swallowed, so the original exception is the one that
        /// propagates.
        /// </summary>
        private void Cmd_GENERATE_NFE_400_RT(clsInterop_Mensagem objMensagem)
        {
            try
            {
                // All the real work is in the underscore method. This layer only adds the catch.
                _Cmd_GENERATE_NFE_400_RT(objMensagem);
            }
            catch (Exception ex)
            {
                try
                {
                    // The inner try keeps a failing reply save from replacing the exception that
                    // is rethrown below.
                    Salvar_Retorno(objMensagem, false, ex.Message);
                }
                catch { }

                // Rethrows the original exception to Executar_Acao with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Same flow as the 4.00 generation, using the PL_010e schema. Its own failure replies are
        /// saved here, and exceptions go to the wrapper.
        /// </summary>
        private void _Cmd_GENERATE_NFE_400_RT(clsInterop_Mensagem objMensagem)
        {
            string sUninfe_Path = string.Empty;
            string sUninfe_Subpath = string.Empty;
            string sSend_PathFile = string.Empty;
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // Same hand-off base path lookup by branch as the other generators.
                sUninfe_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

                if (sUninfe_Path.Pegar_Direita(1) != "\\")
                    sUninfe_Path = string.Format("{0}\\", sUninfe_Path);

                sUninfe_Subpath = "Envio" + "\\";
                // Working folder under the hand-off base.
                sSend_PathFile = string.Format("{0}{1}", sUninfe_Path, "ValnoTra\\");

                if (!System.IO.Directory.Exists(sSend_PathFile))
                {
                    try { System.IO.Directory.CreateDirectory(sSend_PathFile); }
                    catch { }
                }

                BriveVan.Objetos.NFe.clsNFe objNFE = new BriveVan.Objetos.NFe.clsNFe(mySessao, myConexao);
                // The PL_010e dataset type used by this flow.
                CALTARIX.NFe.Schemas.Std.PL_010e_v1_02.NewDataSet dsNFe;
                BriveVan.Objetos.NFe.clsChave_Acesso objChaveAcesso;

                // Builds the dataset and the access key. A false result saves a reply and raises
                // nothing, so the wrapper stays out of it.
                if (objNFE.Gerar_Dataset_NFe_v400_pl_010e_v1_02(objNota_Fiscal, out dsNFe, out objChaveAcesso))
                {
                    // Writes the working XML, taking the dataset by ref.
                    if (objNFE.Gerar_XML_v400_pl_010e_v1_02_XML(ref dsNFe, string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml")))
                    {
                        // The written XML is read back into the note before the move.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sSend_PathFile, string.Format("{0}-nfe.xml", objChaveAcesso.Chave_Acesso));

                        try
                        {
                            // Clears any earlier destination file, ignoring errors.
                            System.IO.File.Delete(string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }

                        try
                        {
                            // Moves the file into Envio, and then confirms and replies inside the
                            // same try.
                            System.IO.File.Move(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"));

                            sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChaveAcesso, sRetorno);
                            Salvar_Retorno(objMensagem, true, sRetorno);
                        }
                        catch (Exception ex)
                        {
                            // Saves the move failure itself without rethrowing, so the wrapper's
                            // catch does not run for it.
                            Salvar_Retorno(objMensagem, false, string.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sUninfe_Path, sUninfe_Subpath, objChaveAcesso.Chave_Acesso, "-nfe.xml"), ex.Message));
                        }

                        try
                        {
                            // Removes the working copy, ignoring errors.
                            System.IO.File.Delete(string.Format("{0}{1}{2}", sSend_PathFile, objChaveAcesso.Chave_Acesso, "-nfe.xml"));
                        }
                        catch
                        { }

                    }
                    else
                    {
                        // The writer reported failure.
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
                    }
                }
                else
                {
                    // The dataset builder reported failure.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Each NFS-e generator loads the note and builds its lot. On failure it saves a reply
        /// naming the standard and rethrows. A note that is not found only saves a reply.
        /// </summary>
        private void Cmd_GENERATE_NFSE_TIPLAN(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // ToString on the string returns it unchanged, so the key is used as sent.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Americana Americana_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Americana(mySessao, myConexao);

                try
                {
                    // Builds the lot for the one loaded note.
                    Americana_LoteRps.Monta_Envio_Lote(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    // The success text is the same across the NFS-e generators, and only the
                    // failure text names the standard.
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                catch
                {
                    // A bare catch, so the exception message is not in the reply, unlike the bank
                    // handlers.
                    Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (TIPLAN)!");
                    throw;
                }
            }
            else
            {
                // A note that does not load saves this reply with no exception.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Same shape as the previous NFS-e generator, calling the builder's 2.04 lot method for
        /// the loaded note.
        /// </summary>
        private void Cmd_GENERATE_NFSE_GINFES(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Jundiai Jundiai_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Jundiai(mySessao, myConexao);

                try
                {
                    // Builds the 2.04 lot for the single note.
                    Jundiai_LoteRps.Monta_Envio_Lote_2_04(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                catch
                {
                    // Saves the failure reply and rethrows.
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
        /// Same shape as the other NFS-e generators, calling the v2.03 builder's lot method.
        /// </summary>
        private void Cmd_GENERATE_NFSE_V203(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 Campinas_LoteRps = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);

                try
                {
                    // Builds the v2.03 lot for the single note.
                    Campinas_LoteRps.Monta_Envio_Lote(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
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
        /// Builds one lot from every note of an internal lot. No note is loaded one by one, so this
        /// handler has no not-found reply.
        /// </summary>
        private void Cmd_GENERATE_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;
            var listNota_Fiscal = new System.Collections.Generic.List<clsNota_Fiscal_Propria>();
            // The request value is an internal NFS-e lot. All notes of that lot are sent together
            // in one envelope.
            listNota_Fiscal = clsNota_Fiscal_Propria.Pegar_Notas_Por_Lote_Interno_NFSe(myConexao, objMensagem.Envio_Valor, true);

            // The builder gets the whole list at once.
            BriveVan.Objetos.Nfse.clsNfse_Vinhedo objVinhedoLoteRps = new BriveVan.Objetos.Nfse.clsNfse_Vinhedo(mySessao, myConexao);

            try
            {
                // Whatever list the lookup returned is passed on as it is.
                objVinhedoLoteRps.Monta_Envio_Lote(listNota_Fiscal);
                sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                Salvar_Retorno(objMensagem, true, sRetorno);
            }
            catch
            {
                // Saves the failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
                throw;
            }
        }

        /// <summary>
        /// Hands the request's return content to the builder's return processing. On success it
        /// saves the same success text as the send handler.
        /// </summary>
        private void Cmd_CONSULTAR_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            System.Collections.Generic.List<clsNota_Fiscal_Propria> listNota_Fiscal = new System.Collections.Generic.List<clsNota_Fiscal_Propria>();

            // The builder class is the same one used for sending.
            BriveVan.Objetos.Nfse.clsNfse_Vinhedo objVinhedoLoteRps = new BriveVan.Objetos.Nfse.clsNfse_Vinhedo(mySessao, myConexao);

            try
            {
                // The request value is the return content to process, not a note key.
                objVinhedoLoteRps.Processa_Retorno(objMensagem.Envio_Valor);
                sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                Salvar_Retorno(objMensagem, true, sRetorno);
            }
            catch
            {
                // Saves the failure reply and rethrows.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
                throw;
            }
        }
        /// <summary>
        /// Unlike the other NFS-e generators, the try covers the RPS assignment and the note load
        /// as well, so a failure in either saves a reply with the exception message and rethrows.
        /// </summary>
        private void Cmd_GENERATE_NFSE_VALINHOS(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            // Built before the try because the RPS assignment uses it first.
            BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs Valinhos_loteRps = new BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs(mySessao, myConexao);

            try
            {
                // The RPS number is assigned before the note is loaded, so the loaded note already
                // carries it when the lot is built.
                Valinhos_loteRps.Update_Atribuir_Numero_RPS(objNota_Fiscal.Pkey);


                // Loading after the assignment lets the note carry its new RPS number into the
                // lot.
                if (objNota_Fiscal.Carregar())
                {
                    Valinhos_loteRps.Monta_Envio_Lote(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                else
                {
                    // A missing note saves this reply, but the RPS assignment above has already
                    // run.
                    Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
                }

            }
            catch (Exception ex)
            {
                // Unlike the other NFS-e generators, the exception message is appended to this
                // failure text.
                Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E VALINHOS! " + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Same load-build-reply shape as the other NFS-e generators, with this standard's own lot
        /// builder and failure text.
        /// </summary>
        private void Cmd_GENERATE_NFSE_CHAPECO(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Chapeco Chapeco_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Chapeco(mySessao, myConexao);

                try
                {
                    // Builds the lot for the single note.
                    Chapeco_LoteRps.Monta_Envio_Lote(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                catch
                {
                    // Saves the failure reply and rethrows.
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
        /// Same load-build-reply shape, with this standard's own builder and failure text.
        /// </summary>
        private void Cmd_GENERATE_NFSE_JAGUARIUNA(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna Jaguariuna_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna(mySessao, myConexao);

                try
                {
                    // Builds the lot for the single note.
                    Jaguariuna_LoteRps.Monta_Envio_Lote(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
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
        /// Uses the national builder's Monta_Envio for one note. The rest of the shape is the same
        /// as the municipal generators.
        /// </summary>
        private void Cmd_GENERATE_NFSE_NACIONAL(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;

            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();

            if (objNota_Fiscal.Carregar())
            {
                BriveVan.Objetos.Nfse.clsNFse_Nacional LoteRps = new BriveVan.Objetos.Nfse.clsNFse_Nacional(mySessao, myConexao);

                try
                {
                    // Builds the submission for the single note.
                    LoteRps.Monta_Envio(objNota_Fiscal);
                    sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
                    Salvar_Retorno(objMensagem, true, sRetorno);
                }
                catch
                {
                    // Saves the failure reply and rethrows.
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
        /// Chooses the query builder by the series' NFS-e standard, matched case-sensitively. A
        /// standard with no branch saves no reply.
        /// </summary>
        private void Cmd_CONSULTAR_NFSE_POR_RPS(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            // The series' standard is read only after the note has loaded.
            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                    BriveVan.Objetos.Nfse.clsNFSe_Jundiai Jundiai_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Jundiai(mySessao, myConexao);
                    try
                    {
                        // For this standard the builder has a dedicated RPS query method.
                        Jundiai_LoteRps.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        sRetorno = "XML Consulta RPS gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        // e.ToString() puts the whole exception text, stack trace included, into
                        // the reply, appended with no separator.
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (GINFES) - Jundiai" + e.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "TIPLAN")
                {
                    BriveVan.Objetos.Nfse.clsNFSe_Americana Americana_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Americana(mySessao, myConexao);
                    try
                    {
                        // For this standard the RPS query is built with the lot-query method.
                        Americana_LoteRps.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sRetorno = "XML Consulta RPS gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN) - Americana" + e.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                {
                    BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 Campinas_LoteRps = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);
                    try
                    {
                        // Uses the v2.03 builder's lot-query method. Only the exact "DSF_v203"
                        // spelling reaches this branch.
                        Campinas_LoteRps.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sRetorno = "XML Consulta RPS gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (DSF) - Campinas" + e.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGCORP" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "CHAPECO")
                {

                    // Two standard names share this builder.
                    BriveVan.Objetos.Nfse.clsNFSe_Chapeco Chapeco_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Chapeco(mySessao, myConexao);
                    try
                    {
                        Chapeco_LoteRps.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sRetorno = "XML Consulta RPS gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (SIGCORP) - Chapecó" + e.ToString());
                        throw;
                    }
                } else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGISSWEB_VALINHOS")
                {

                    // This standard builds an NFS-e query rather than an RPS query, and its
                    // success text differs from the others.
                    BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs Valinhos_Consultar = new BriveVan.Objetos.Nfse.clsNfse_Sigis_Valinhos_cbs(mySessao, myConexao);
                    try
                    {
                        Valinhos_Consultar.Monta_ConsultarNFSeEnvio(objNota_Fiscal);
                        sRetorno = "XML Consulta gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SIGISWEBB) - Valinhos" + e.ToString());
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SONNER")
                {

                    // Uses the builder's dedicated RPS query method.
                    BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna Jaguariuna_LoteRps = new BriveVan.Objetos.Nfse.clsNFSe_Jaguariuna(mySessao, myConexao);
                    try
                    {
                        Jaguariuna_LoteRps.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        sRetorno = "XML Consulta gerado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch (Exception e)
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SONNER -  Jaguariúna) - " + e.ToString());
                        throw;
                    }
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }
        }

        /// <summary>
        /// Lot queries only for the DSF standards. GINFES, or any other standard, does nothing and
        /// saves no reply.
        /// </summary>
        private void Cmd_CONSULTAR_NFSE_POR_LOTE(clsInterop_Mensagem objMensagem)
        {
            string sRetorno = string.Empty;
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // Matched only to do nothing, the same outcome as an unknown standard.
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF")
                {
                    // Plain "DSF" uses the older builder's lot request.
                    BriveVan.Objetos.Nfse.clsNfse_Campinas Campinas_ReqConsultaLote = new BriveVan.Objetos.Nfse.clsNfse_Campinas(mySessao, myConexao);

                    try
                    {
                        Campinas_ReqConsultaLote.Monta_ReqConsultaLote(objNota_Fiscal);
                        sRetorno = "XML da NFS-e de consulta de lote gerado e assinado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!");
                        throw;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_V203" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                {
                    // Both spellings of the v2.03 name are accepted here, while the RPS query
                    // accepts only "DSF_v203".
                    BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 Campinas_ReqConsultaLote = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(mySessao, myConexao);

                    try
                    {
                        Campinas_ReqConsultaLote.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        sRetorno = "XML da NFS-e de consulta de lote gerado e assinado com sucesso.";
                        Salvar_Retorno(objMensagem, true, sRetorno);
                    }
                    catch
                    {
                        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!");
                        throw;
                    }
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }

        }
        /// <summary>
        /// Appends a timestamped line to a fixed file. Any I/O error is swallowed so logging can
        /// never fail a request.
        /// </summary>
        private void LogDebug(string contexto, string mensagem)
        {
            // Each call opens the file, appends one line and closes it. If the folder is missing,
            // the write throws and the error is swallowed.
            try
            {
                var caminho = @"C:\Temp\log_nfse_debug.txt"; 
                // The line has the timestamp as yyyy-MM-dd HH:mm:ss.fff, then the context in
                // brackets, then the message.
                var linha = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{contexto}] {mensagem}";
                System.IO.File.AppendAllText(caminho, linha + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Comando para imprimir SAT
        /// </summary>
        private void Cmd_IMPRIMIR_SAT(clsInterop_Mensagem objMensagem)
        {
            // Reprints a receipt by writing the authorised XML to a fixed file, which each call
            // overwrites, and printing from it. With no authorised XML, no reply is saved.
            CALTARIX.SAT.Std.Elgin.clsSAT objSATElgin = new CALTARIX.SAT.Std.Elgin.clsSAT();
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            // No Carregar call here. The authorised XML is fetched with only the key set.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            String NFE;
            if (objNota_Fiscal.Pegar_XML_NFe_Autorizado(out NFE))
            {
                // File.CreateText creates or overwrites the file. A missing folder throws, and
                // with no catch here the exception propagates.
                StreamWriter sw = File.CreateText("C:\\Sat\\ReImpSat\\00001.xml");
                sw.WriteLine(NFE);
                // Closed before printing, so the whole XML is flushed to the file the printer
                // routine reads.
                sw.Close();

                // The library receives the server database name before printing.
                objSATElgin.BancoDeDados = myConexao.Pegar_Nome_Banco_Dados_Servidor();
                objSATElgin.ImprimirSat("C:\\Sat\\ReImpSat\\00001.xml");

                // A reply is saved only on this path.
                Salvar_Retorno(objMensagem, true, "SAT REIMPRESSO");
            }
        }
        /// <summary>
        /// cancela o SAT
        /// </summary>
        private void Cmd_CANCELAR_SAT(clsInterop_Mensagem objMensagem)
        {
            // Cancels a SAT receipt with the routine chosen by the series' equipment model. The
            // note's connection is closed at the end in every path.
            System.Exception Erro;

            // The generic routine, used when the series' model is not the one checked below.
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            BriveVan.Objetos.SAT.ClsSatElgin objSATElgin = new BriveVan.Objetos.SAT.ClsSatElgin();


            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // The model is compared with == against one exact value. Every other model uses
                // the generic routine.
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    //Chama comando de cancelar a SAT elgin
                    if (objSATElgin.Cancelar_Sat_Elgin(objNota_Fiscal, out Erro, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor()))
                    {
                        // The model-specific routine received the note, its model and the server
                        // database name, and reported success.
                        Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
                    }
                    else
                    {
                        // This cancellation failure reuses the emission failure text.
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Erro.Message));
                    }

                }
                else
                {
                    // Erro comes back through out and is read only when the call returns false.
                    if (objSAT.CANCELAR_SAT(objNota_Fiscal, out Erro))
                    {
                        Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
                    }
                    else
                    {
                        // The failure reply carries the generic routine's error message.
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI CANCELADO: {0}", Erro.Message));
                    }
                }



            }
            else
            {
                // The note key did not load, and the connection is still closed below.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }

            // Closing the note's connection here also ends the work of this handler on it.
            objNota_Fiscal.Conexao.Fechar();

            objNota_Fiscal = null;

            objSAT = null;
        }
        /// <summary>
        /// cancela o SAT usando o modelo em nuvem
        /// </summary>
        private void Cmd_CANCELAR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
        {
            // Only one database name writes the cancellation data file for the cloud flow. Every
            // other case saves a failure.
            System.Exception Erro;

            // Created here even though the cloud flow only writes data files.
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
            BriveVan.Objetos.SAT.ClsSatElgin objSATElgin = new BriveVan.Objetos.SAT.ClsSatElgin();


            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    // The database name is compared with ==, so it must match exactly, case
                    // included.
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
                    {

                        // true selects cancel mode, so the procedure receives 1 and the file gets
                        // the cancellation suffix.
                        Gera_Arquivo_Dados_SAT(objNota_Fiscal, true);
                        clsInterop.Salvar_Retorno(objMensagem, true, string.Format("XML DE CANCELAMENTO EMITIDO EM C:\\SAT"));

                        // The early return closes the connection itself, because the shared close
                        // at the end is skipped.
                        objNota_Fiscal.Conexao.Fechar();
                        objNota_Fiscal = null;

                        return;
                    }

                    // The model matched but the database name did not, so the reply is a failure
                    // with no detail after the colon.
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI CANCELADO:"));


                }
                else
                {
                    // Any other model fails the same way.
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI CANCELADO:"));
                }



            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }

            // Reached on every path except the early return.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;

            objSAT = null;
        }

        /// <summary>
        /// Gera SAT para ser emitida por uma classe continua no exe
        /// </summary>
        public void Cmd_EMITIR_SAT(clsInterop_Mensagem objMensagem)
        {
            // Emits a SAT receipt with the routine chosen by the equipment model. The failure
            // reply carries the message of the returned error.
            System.Exception Erro;

            // The generic routine, used when the series' model is not the one checked below.
            BriveVan.Objetos.SAT.clsSAT objSAT     = new BriveVan.Objetos.SAT.clsSAT();
            BriveVan.Objetos.SAT.ClsSatElgin objSATElgin = new BriveVan.Objetos.SAT.ClsSatElgin();
            string sStatusRetorno = "";
            var objNota_Fiscal     = new clsNota_Fiscal_Propria(mySessao, myConexao);


            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                // An exact, case-sensitive model comparison chooses the routine.
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    //Chama comando de emissao da SAT elgin
                    if (objSATElgin.Gerar_SAT_ELGIN(objNota_Fiscal, out Erro, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor(), out sStatusRetorno))
                    {
                        // The model-specific routine received the note, its model and the server
                        // database name, and reported success.
                        Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
                    }
                    else
                    {
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Erro.Message));
                    }

                }
                else
                {
                    // The generic routine also receives the request message itself.
                    if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out Erro))
                    {
                        Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
                    }
                    else
                    {
                        // The failure reply carries the generic routine's error message.
                        Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Erro.Message));
                    }
                }
            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }

            // Closes the note's connection on every path, including the not-found one.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;

            objSAT = null;
        }
        /// <summary>
        /// Gera SAT para ser emitida por uma classe continua no exe usando o modelo em nuvem
        /// </summary>
        private void Cmd_EMITIR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
        {
            
            // Cloud emission writes the data file for one database name only. Everything else
            // replies "FALHA!" with no detail.
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            BriveVan.Objetos.SAT.ClsSatElgin objSATElgin = new BriveVan.Objetos.SAT.ClsSatElgin();
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);


            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
                {
                    // Exact, case-sensitive database name comparison.
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
                    {
                         // false selects send mode, so the procedure receives 0 and the file name
                         // has no cancellation suffix.
                         Gera_Arquivo_Dados_SAT(objNota_Fiscal, false);
                        clsInterop.Salvar_Retorno(objMensagem, true, string.Format("XML DE ENVIO EMITIDO EM C:\\SAT"));

                        objNota_Fiscal.Conexao.Fechar();
                        objNota_Fiscal = null;

                        return;


                    }

                    // The model matched but the database name did not.
                    Salvar_Retorno(objMensagem, false, "FALHA!" );



                    
                }
                else
                {
                    // Any other model.
                    Salvar_Retorno(objMensagem, false, "FALHA!" );


                }



            }
            else
            {
                // The note key did not load.
                Salvar_Retorno(objMensagem, false, "FALHA!" );
            }

            // Reached on every path except the early return.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;

            objSAT = null;
        }


        /// <summary>
        /// Loads the note's SAT data through the stored procedure and writes it as XML to a fixed
        /// drive, with a suffix that depends on Cancelar.
        /// </summary>
        private void Gera_Arquivo_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
        {
            
            DataTable objDataTable_Itens = new DataTable();
            

            //chama sp 
            Stored_Procedure objStored_Procedur = new Stored_Procedure("sp_clsInterop_SAT_Carregar_Nota_ID");
            // The note key is sent as Char to the procedure.
            objStored_Procedur.Adicionar_Parametro("@fiou_Pkey", SqlDbType.Char, objNota_Fiscal.Pkey, false);
            // The bool is sent as an Int parameter, so the procedure receives 1 for cancel and 0
            // for send.
            objStored_Procedur.Adicionar_Parametro("@Cancelar", SqlDbType.Int, Cancelar, false);

            // A database error in the first run is translated and thrown, so the file is not
            // written.
            try
            {


                // The procedure runs here and again in the load below, so it must give the same
                // result when it runs twice.
                myConexao.Executar_Stored_Procedure(objStored_Procedur);
            }
            catch (Exception ex1)
            {
                // Database errors are translated before they are rethrown to the caller.
                throw Erros.Traduzir_Erro(ex1);
            }

            // Runs the procedure again, this time collecting its result set into Retorno_DataSet.
            // The file write below uses that result. WriteXml with a path creates or replaces the
            // file and writes the data without a schema.
            myConexao.Carregar_Stored_Procedure(objStored_Procedur , ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

          

            // Closes the shared connection, so anything that runs after this on the instance
            // reopens it.
            myConexao.Fechar();

            //grava o dataset no arquivo aqui

            if (Cancelar)
                objStored_Procedur.Retorno_DataSet.WriteXml("M:\\SAT\\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnotaCan.xml");
            else
                objStored_Procedur.Retorno_DataSet.WriteXml("M:\\SAT\\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnota.xml");


            
        }

        /// <summary>
        /// Same call sequence as Gera_Arquivo_Dados_SAT, with the record-update procedure and no
        /// file written: it runs the procedure, loads its result and closes myConexao.
        /// </summary>
        private void Gera_Registro_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
        {

            DataTable objDataTable_Itens = new DataTable();


            //chama sp 
            Stored_Procedure objStored_Procedur = new Stored_Procedure("sp_clsInterop_SAT_Atualiza_Registro");
            // The note key is sent as Char.
            objStored_Procedur.Adicionar_Parametro("@fiou_Pkey", SqlDbType.Char, objNota_Fiscal.Pkey, false);
            // Sent as Int, 1 for cancel and 0 for send.
            objStored_Procedur.Adicionar_Parametro("@Cancelar", SqlDbType.Int, Cancelar, false);

            try
            {


                // Database errors are translated before they are rethrown.
                myConexao.Executar_Stored_Procedure(objStored_Procedur);
            }
            catch (Exception ex1)
            {
                throw Erros.Traduzir_Erro(ex1);
            }

            // Runs the procedure a second time to load its result set.
            myConexao.Carregar_Stored_Procedure(objStored_Procedur, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);



            // Closes myConexao, so later work on this instance has to reopen it.
            myConexao.Fechar();

        }


        /// <summary>
        /// Gera SAT ELGIN APP
        /// </summary>
        private void Cmd_EMITIR_SAT_ELGIN(clsInterop_Mensagem objMensagem)
        {
            // Emits with the generic SAT routine, with no model check, and closes the note's
            // connection at the end.
            System.Exception Erro;

            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
            var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);


            // The request value is the note key.
            objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

            if (objNota_Fiscal.Carregar())
            {
                //Chama comando de emissao da SAT
                if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out Erro))
                {
                    // The generic routine reported success.
                    Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
                }
                else
                {
                    // The failure reply carries the routine's error message.
                    Salvar_Retorno(objMensagem, false, string.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", Erro.Message));
                }

            }
            else
            {
                Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
            }

            // Closes the note's connection on every path.
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;

            objSAT = null;
        }




        /// <summary>
        /// Verifica se a impressora do CF-e está ligada
        /// </summary>
        private void Cmd_VERIFICAR_IMPRESSORA_CFE(clsInterop_Mensagem objMensagem)
        {
            // Checks whether the receipt printer is on. When it is not, the reply carries the
            // error message.
            System.Exception Erro;

            // No note is involved. Only the printer state is checked.
            BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

            // Erro is read only when the check returns false.
            if (!objSAT.VERIFICAR_IMPRESSORA_CFE(out Erro))
            {
                Salvar_Retorno(objMensagem, false, string.Format("A IMPRESSORA NAO ESTA LIGADA !!: {0}", Erro.Message));
            }
            else
            {
                // The success reply is a fixed text.
                Salvar_Retorno(objMensagem, true, "IMPRESSORA LIGADA");
            }           


            objSAT = null;

        }
    }


}
