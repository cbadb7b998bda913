/*
 * Queues NF-e distribution e-mails. For each series returned by one stored procedure, it loads
 * that series' e-mail template and account, fetches the series' recent documents through a second
 * procedure, prepares attachments with DFe_Preparar_Anexos, and builds one stored e-mail per
 * document. Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML resolves template formulas, picks
 * recipients, saves the e-mail, links the document's XML and PDF attachments and the document
 * itself, and uploads boleto files to the account's repository, all inside transactions on the
 * shared connection. Per-document failures are counted and listed, while a series with a blank
 * template or account id stops the whole run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Util
{
    public static partial class Faturamento
    {
        public static Exception Processar_DFE_SENDMAIL_Email_Distribuicao_XML(int Qtde_Dias
                                                                            , out int Qtde_Emails_Criados
                                                                            , out int Qtde_Emails_Falha
                                                                            , out List<string> Falhas)
        {
            // The outs are initialised first so they hold valid values on every return path,
            // including the error ones.
            Qtde_Emails_Criados = 0;
            Qtde_Emails_Falha = 0;
            Falhas = new List<string>();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objStored = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Email_Distribuicao_XML_Pegar_Series");
                objConexao.Carregar_Stored_Procedure(objStored);

                foreach (DataRow drSerie in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    clsEmail_Template objEmail_Template = new clsEmail_Template(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = drSerie["seri_emtpl_id"].ToString() };

                    // A blank template id ends the entire run with an error naming the series;
                    // e-mails already created for earlier series stay, and later series are not
                    // processed.
                    if (string.IsNullOrWhiteSpace(objEmail_Template.ID))
                        return new Exception(string.Format("Template de Email inválido | Série Seri_Pkey: {0}", drSerie["fiou_seri"]));

                    objEmail_Template.Carregar();

                    clsEmail_Conta objEmail_Conta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = drSerie["seri_emcon_id"].ToString() };

                    if (string.IsNullOrWhiteSpace(objEmail_Conta.ID))
                        return new Exception(string.Format("Conta de Email inválida | Série Seri_Pkey: {0}", drSerie["fiou_seri"]));

                    objEmail_Conta.Carregar();

                    Stored_Procedure objStored_Documentos = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Email_Distribuicao_XML_Pegar_Documentos");
                    // Documents are selected by seri_pkey, while the error messages above show
                    // fiou_seri from the same row.
                    objStored_Documentos.Adicionar_Parametro("@fiou_seri", SqlDbType.VarChar, drSerie["seri_pkey"].ToString());
                    objStored_Documentos.Adicionar_Parametro("@Qtde_Dias", SqlDbType.Int, Qtde_Dias);
                    objConexao.Carregar_Stored_Procedure(objStored_Documentos);

                    foreach (DataRow drDocumento in objStored_Documentos.Retorno_DataSet.Tables[0].Rows)
                    {
                        #region Preparar Anexos

                        List<string> boletos_anexos;
                        // A failure here skips the document without creating an e-mail;
                        // boletos_anexos holds the file paths that later become boleto
                        // attachments.
                        Exception objException = Faturamento.DFe_Preparar_Anexos(Convert.ToInt32(drDocumento["fiou_id"]), out boletos_anexos);
                        if (objException != null)
                        {
                            Qtde_Emails_Falha++;
                            Falhas.Add(string.Format("Nota fiscal {0} (fiou_id {1}): {2}", drDocumento["fiou_docu_numb"], drDocumento["fiou_id"], objException.Message));
                            continue;
                        }

                        #endregion

                        #region Preparar E-mail

                        objException = Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML(objConexao
                             , drDocumento, objEmail_Template, objEmail_Conta
                             , boletos_anexos);

                        // Every handled document increments exactly one of the two counters, and
                        // its failure text names the document number and fiou_id.
                        if (objException != null)
                        {
                            Qtde_Emails_Falha++;
                            Falhas.Add(string.Format("Nota fiscal {0} (fiou_id {1}): {2}", drDocumento["fiou_docu_numb"], drDocumento["fiou_id"], objException.Message));
                        }
                        else Qtde_Emails_Criados++;

                        #endregion
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is always created by this method, so this method closes it when
                // it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds and stores one distribution e-mail for a document row; any exception is caught
        /// and returned, after rolling back an open transaction.
        /// </summary>
        private static Exception Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML(ConexaoSqlClient objConexao
                                                                                , DataRow drNota
                                                                                , clsEmail_Template objEmail_Template
                                                                                , clsEmail_Conta objEmail_Conta
                                                                                , List<string> boletos_anexos)
        {
            try
            {
                // Attachment rows keep the name without extension, so the XML filename is stripped
                // before the attachment lookup below.
                string nomeArquivo = System.IO.Path.GetFileNameWithoutExtension(drNota["fiou_nfe_xml_filename"].ToString());

                string sAssunto = DFe_Resolver_Formulas_Email(drNota, objEmail_Template.Assunto);
                string sCorpo = DFe_Resolver_Formulas_Email(drNota, objEmail_Template.Corpo_HTML);

                string destino;
                // Boleto attachments widen the recipients: with none, only Email_Faturamento is
                // used; otherwise it is merged with Email_Cobranca. The list is then sanitized and
                // validated.
                if (boletos_anexos.Count == 0) destino = drNota["Email_Faturamento"].ToString();
                else destino = ExtString.CALTARIX_Merge_Emails(drNota["Email_Faturamento"].ToString(), drNota["Email_Cobranca"].ToString());

                destino = destino.CALTARIX_Sanitizar_Emails();

                // An invalid recipient list returns here before anything is saved, so no
                // transaction is open yet.
                if (!destino.CALTARIX_Eh_Email_Valido(true))
                    return new Exception(string.Format("nenhum e-mail válido para envio da NF-e no cadastro do destinatário [{0}].", drNota["Email_Faturamento"]));

                // Salvar cabeçalho referente ao e-mail
                clsEmail objEmail = new clsEmail(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objEmail.Assunto = sAssunto;
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Corpo = sCorpo;
                objEmail.Data = objConexao.Pegar_Data_Servidor();
                objEmail.Destino = destino;
                objEmail.Origem = objEmail_Conta.From;
                objEmail.Template_Email = objEmail_Template;

                // The transaction starts only after validation; the e-mail header, its attachment
                // rows and the document link are all saved inside it and committed at the end.
                objConexao.Transacao_Begin();
                objEmail.Salvar();

                // Salvar anexos referente ao e-mail (DANFE É ANEXADO AQUI, caso prefira usar imagem ao corpo, mude aqui!)
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("    fioux_caminho,");
                sb.AppendLine("    fioux_arquivo,");
                sb.AppendLine("    fioux_extensao");
                sb.AppendLine("FROM Fiscal_Document_Out_Anexos");
                sb.AppendLine("WHERE");
                // Picks the document's XML and PDF attachments filed under the same stripped name;
                // each is added to the e-mail with Shortcut set and its stored repository path,
                // instead of being uploaded again.
                sb.AppendLine(string.Format("    fioux_fiou_id = '{0}'", drNota["fiou_id"]));
                sb.AppendLine("    AND fioux_arquivo = '" + _Escapar_Aspas_Sql(nomeArquivo) + "'");
                sb.AppendLine("    AND fioux_extensao IN ('.xml', '.pdf')");

                DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    clsEmail_Anexo objEmail_Anexo = new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objEmail_Anexo.Email = objEmail;
                    objEmail_Anexo.Arquivo_Nome = dr["fioux_arquivo"].ToString();
                    objEmail_Anexo.Arquivo_Extensao = dr["fioux_extensao"].ToString();
                    objEmail_Anexo.Arquivo_Caminho = dr["fioux_caminho"].ToString();
                    objEmail_Anexo.Shortcut = true;
                    objEmail_Anexo.Inserir();
                }

                // Vincular DFe ao e-mail gerado
                clsNota_Fiscal_Propria_Email objNota_Fiscal_Propria_Email = new clsNota_Fiscal_Propria_Email(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objNota_Fiscal_Propria_Email.Tipo = clsNota_Fiscal_Propria_Email.eTipo_Email.NFE_Distribuicao_XML;
                objNota_Fiscal_Propria_Email.Email = objEmail;
                objNota_Fiscal_Propria_Email.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria() { ID = Convert.ToInt32(drNota["fiou_id"]) };
                objNota_Fiscal_Propria_Email.Inserir();

                // ------------------------------| Manipular Boleto como anexo:

                if (boletos_anexos.Count > 0)
                {
                    ConexaoSqlClient objConexao_Repo = null;

                    try
                    {
                        // Boleto files go through a separate connection to the account's
                        // attachment repository, so that connection has its own transaction.
                        objConexao_Repo = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao, objEmail_Conta.Repositorio_Anexos.ID);
                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    objConexao_Repo.Transacao_Begin();
                    // Both transactions begin before the upload loop and are committed together
                    // after it; the first failed upload rolls both back and is rethrown, and the
                    // outer catch returns it.
                    objConexao.Transacao_Begin();

                    Exception ex_upload = null;

                    foreach (string arquivo_boleto in boletos_anexos)
                    {
                        // Built from objEmail.ID after the Salvar call above: account 3 and e-mail
                        // 150 give <root>ANEXOS\EMAIL\3\150\.
                        string caminho_repo = objEmail_Conta.Repositorio_Anexos.Unidade_Completa + "ANEXOS\\EMAIL\\" + objEmail_Conta.ID + "\\" + objEmail.ID + "\\";

                        ex_upload = CALTARIX.IO.Repositorio.Upload_Arquivo(objConexao_Repo, arquivo_boleto, caminho_repo);

                        if (ex_upload == null)
                        {
                            // Salvar referência na tabela Email_Anexo

                            clsEmail_Anexo objEmail_Anexo = new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            objEmail_Anexo.Email = objEmail;
                            objEmail_Anexo.Arquivo_Nome = System.IO.Path.GetFileNameWithoutExtension(arquivo_boleto);
                            objEmail_Anexo.Arquivo_Extensao = System.IO.Path.GetExtension(arquivo_boleto);
                            objEmail_Anexo.Arquivo_Caminho = caminho_repo;
                            objEmail_Anexo.Inserir();
                        }
                        else
                        {
                            objConexao_Repo.Transacao_Rollback();
                            objConexao.Transacao_Rollback();
                            throw ex_upload;
                        }
                    }

                    objConexao_Repo.Transacao_Commit();
                    objConexao.Transacao_Commit();
                }

                // Commits the transaction opened before the e-mail header was saved.
                objConexao.Transacao_Commit();
                return null;
            }
            catch (Exception ex)
            {
                // The rollback runs only while a transaction is open on an open connection, so an
                // exception raised before Transacao_Begin, for example during formula resolution,
                // skips it.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
        }
    }
}
