/*
 * Runs one trigger (disparador) end to end and records the outcome on an execution row. Processar
 * inserts that row, then either runs the trigger's query text as a stored procedure or, when an
 * email account is set, hands off to one of two email actions. One action runs an external
 * connector program to export a BI query and mails the exported files. The other resolves the
 * email template for each row of the trigger query, optionally attaching an invoice XML. Both
 * actions open their own transactions on the shared main connection and use a second connection to
 * the attachment repository for uploads. Registrar_Chave writes per-row keys inside the
 * main-connection transaction already open.
 */
using EVRANO;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Disparador;
using BriveVan.Objetos.Repositorio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace BriveVan.Negocios.Disparador.RUN_TRIGGER
{
    public class clsRUN_TRIGGER : ClasseBaseConexao
    {
        /// <summary>
        /// These overloads only pass the session, and optionally a connection string or an existing
        /// connection, to the base class, which supplies the mySessao and myConexao used
        /// throughout.
        /// </summary>
        public clsRUN_TRIGGER(clsSessao objSessao) : base(objSessao) { }
        public clsRUN_TRIGGER(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRUN_TRIGGER(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Processa o disparador
        /// </summary>
        /// <param name="sInfoAdicional">Informação gerada pelo processamento a ser jogada no histórico</param>
        /// <returns>Exception se houve erro no processamento</returns>
        public Exception Processar(clsDisparador objDisparador, out StringBuilder sInfoAdicional)
        {
            // The email actions return errors as values rather than throwing them. Such an error
            // is written to the execution row as its message, and Processar still returns null.
            // Only exceptions thrown inside the try reach the caller.
            sInfoAdicional = new StringBuilder();
            clsDisparador_Execucao objDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao);
            objDisparador_Execucao.Disparador = objDisparador;
            // The execution row is inserted before the try, so a failure here propagates to the
            // caller with no conclusion recorded.
            objDisparador_Execucao.Inserir();

            try
            {
                Exception ex = null;

                if (!objDisparador.Carregado) objDisparador.Carregar();

                if (!objDisparador.Execute_TSQL)
                {
                    // When the T-SQL flag is off and no email account is set, no action runs and
                    // the execution is concluded with an empty message, the same as a success.
                    if (objDisparador.Email_Conta != null)
                    {
                        // The specialization's enum name, not its value, selects the BI export.
                        // Any member whose name starts with this prefix goes there, and every
                        // other member goes to the per-row mailer.
                        if (objDisparador.Especializacao_Email.ToString().StartsWith("BI_Executar_Anexar_"))
                            ex = Processar_Acao_Disparo_Email_Exportar_BI(objDisparador, objDisparador_Execucao, ref sInfoAdicional);
                        else
                            ex = Processar_Acao_Disparo_Email(objDisparador, objDisparador_Execucao, ref sInfoAdicional);
                    }
                }
                else
                {
                    // Here the query text is the name of the procedure to run, and nothing is read
                    // back from it.
                    Stored_Procedure sp = new Stored_Procedure(objDisparador.Consulta_Sql.Transact_SQL);
                    myConexao.Executar_Stored_Procedure(sp);
                    sInfoAdicional.Append("Procedure " + objDisparador.Consulta_Sql.Transact_SQL + " executada com sucesso.");
                }

                if (ex == null)
                    objDisparador_Execucao.Registrar_Conclusao(string.Empty, sInfoAdicional.ToString()); //completou!
                else
                {
                    objDisparador_Execucao.Registrar_Conclusao(ex.Message, string.Empty);
                }

                return null;
            }
            catch (Exception ex)
            {
                // An action may throw while its transaction is still open on the shared
                // connection. Rolling back first means the conclusion below is not written inside
                // that half-done transaction.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                objDisparador_Execucao.Registrar_Conclusao(ex.Message, string.Empty);     //deu ruim!
                return ex;
            }
        }

        /// <summary>
        /// Exporta a consulta do BI do disparador e envia os arquivos gerados como anexo para o destinatário do parâmetro EMAIL_TO
        /// </summary>
        private Exception Processar_Acao_Disparo_Email_Exportar_BI(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional)
        {
            // This is checked before anything else, so a missing recipient costs neither the
            // export nor any email.
            if (objDisparador.Parametro_Email_TO.IsNullOrWhiteSpace())
            {
                return new Exception("O parâmetro EMAIL_TO não foi especificado.");
            }

            try
            {
                clsRepositorio_Local repositorio_Local = objDisparador.Email_Conta.Repositorio_Anexos;

                // A missing repository is reported as an exception carrying the full info text, so
                // the execution row shows why no email was made.
                if (repositorio_Local == null)
                {
                    sInfoAdicional.AppendLine($"Disparador com envio por e-mail de consulta do BI. Modo de email [{objDisparador.Especializacao_Email}]");
                    sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                    sInfoAdicional.AppendLine();
                    sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");
                    return new Exception(sInfoAdicional.ToString());
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"Disparador com envio por e-mail de consulta do BI. Modo de email [{objDisparador.Especializacao_Email}]");
                // {0} is a placeholder that AppendFormat fills with the recipient only after the
                // email work succeeds.
                sb.AppendLine("Destinatários: {0}");

                // This is declared outside the inner try so that its catch can roll back a
                // transaction already begun on it.
                ConexaoSqlClient myConexaoRedeConetora = null;
                try
                {
                    string exeLocal = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // A fresh folder named by the current tick count keeps each export's files
                    // apart. The connector is told to write into it, and every file found there
                    // afterwards is attached.
                    string tmpDir = $"{Path.GetTempPath()}{DateTime.Now.Ticks}\\";

                    string sExecutavel = $"{exeLocal}\\cpdconector.exe";
                    // The connector receives the logon's server, database and login values, plus
                    // the trigger key as the BI to export.
                    string sArgumentos = $"/server:{GlobalUtil.Logon.SQL_Servidor} /db:{GlobalUtil.Logon.SQL_Banco_Dados} /user:{GlobalUtil.Logon.SQL_Usuario} /pass:{GlobalUtil.Logon.SQL_Senha} /cpduser:#000000000 /MsgId:BI_EXPORT /bi_id:{objDisparador.Chave_Disparador} /bi_export_path:\"{tmpDir}\\\"";

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.FileName = sExecutavel;
                    startInfo.Arguments = sArgumentos;
                    startInfo.RedirectStandardOutput = true;
                    startInfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;

                    Process process = new Process();
                    process.StartInfo = startInfo;
                    process.Start();

                    // Output is read fully before WaitForExit. Because standard output is
                    // redirected, waiting first could stall once the pipe buffer fills.
                    string sCMDOutput = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    // Success is judged only by the output beginning with "OK", not by the exit
                    // code. Any other non-empty output becomes the exception message.
                    if (sCMDOutput.StartsWith("OK"))
                    {
                        // Subfolders are searched too, so every file the export wrote becomes an
                        // attachment.
                        List<string> lstFiles = new List<string>(Directory.GetFiles(tmpDir, "*", SearchOption.AllDirectories));

                        clsEmail_Caixa email_caixa_saida = objDisparador.Email_Conta.Pegar_Caixa_Saida();

                        clsEmail objEmail = new clsEmail(mySessao, myConexao);
                        objEmail.Corpo = objDisparador.Email_Template.Corpo_HTML;
                        objEmail.Assunto = objDisparador.Email_Template.Assunto;
                        objEmail.Caixa = email_caixa_saida;

                        objEmail.Destino = objDisparador.Parametro_Email_TO;
                        // The email is stamped with the server's clock, whereas the per-row mailer
                        // uses the local DateTime.Now.
                        objEmail.Data = myConexao.Pegar_Data_Servidor();
                        objEmail.Origem = objDisparador.Email_Conta.From;

                        // When the export yields no files, the email is never saved, yet the info
                        // line is still added and null is returned.
                        if (lstFiles.Count > 0)
                        {
                            myConexaoRedeConetora = Repositorio.Pegar_Conexao_Por_ID(myConexao, repositorio_Local.ID);

                            // Both transactions open before the email is saved. A failed upload
                            // can then roll back the email row and every attachment row inserted
                            // so far together.
                            myConexao.Transacao_Begin();
                            myConexaoRedeConetora.Transacao_Begin();

                            // Saving first gives the email its ID, which forms the last folder of
                            // the upload path: the repository root, then ANEXOS\EMAIL\, the
                            // account ID, a backslash, the email ID and a trailing backslash.
                            objEmail.Salvar();
                            foreach (string item in lstFiles)
                            {
                                string sOrigemPath = $"{repositorio_Local.Unidade_Completa}ANEXOS\\EMAIL\\{objDisparador.Email_Conta.ID}\\{objEmail.ID}\\";

                                Exception exRedeConectora = Repositorio.Upload_Arquivo(myConexaoRedeConetora, item, sOrigemPath);
                                if (exRedeConectora == null)
                                {
                                    clsEmail_Anexo objEmailAnexo = new clsEmail_Anexo(mySessao, myConexao);
                                    objEmailAnexo.Arquivo_Caminho = sOrigemPath;
                                    objEmailAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(item);
                                    objEmailAnexo.Arquivo_Extensao = Path.GetExtension(item);
                                    objEmailAnexo.Email = objEmail;
                                    objEmailAnexo.Inserir();
                                }
                                else
                                {
                                    myConexao.Transacao_Rollback();
                                    myConexaoRedeConetora.Transacao_Rollback();
                                    return exRedeConectora;
                                }
                            }
                            // The repository connection commits before the main one, which is the
                            // opposite of the order the per-row mailer uses.
                            myConexaoRedeConetora.Transacao_Commit(false);
                            myConexao.Transacao_Commit(false);
                        }

                        sInfoAdicional.AppendFormat(sb.ToString(), objDisparador.Parametro_Email_TO);
                        return null;
                    }
                    else
                    {
                        if (!sCMDOutput.IsNullOrWhiteSpace())
                        {
                            return new Exception(sCMDOutput);
                        }
                        else
                            return new Exception("Ocorreu um erro desconhecido ao invokar CPDCONECTOR.EXE. Ele foi acionado mas retornou vazio.");
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the process, the repository lookup, the uploads or the saves
                    // land here. Whichever connection is still in a transaction is rolled back.
                    if (myConexaoRedeConetora != null && myConexaoRedeConetora.Em_Transacao) myConexaoRedeConetora.Transacao_Rollback();
                    if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                    return ex;
                }
            }
            catch (Exception ex)
            {
                // This catches failures raised before the inner try, such as reading the account's
                // repository.
                return ex;
            }
        }

        private Exception Processar_Acao_Disparo_Email(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional)
        {
            // 1. Carregar dados para disparar n vezes o filho de envio de emails (DataTable com chave/valor do tamanho do template)
            DataSet ds = myConexao.Carregar_DataSet(objDisparador.Consulta_Sql.Transact_SQL);

            // 2. Caixa de saída
            clsEmail_Caixa email_caixa_saida = objDisparador.Email_Conta.Pegar_Caixa_Saida();

            // 3. Repositório para anexo de email (XML, PDF, etc)
            clsRepositorio_Local repositorio_Local = objDisparador.Email_Conta.Repositorio_Anexos;

            // The header text carries numbered placeholders that the three counters fill at the
            // end. For a specialization matched by neither branch, sb stays empty and nothing is
            // added to the info.
            StringBuilder sb = new StringBuilder();
            if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Sem_Especializacao)
            {
                //caso padrão
                sb.AppendLine("Disparador com geração de email. Modo de email [Sem Especialização]");
                // Only {0} is used here; AppendFormat ignores the two extra counters passed later.
                sb.AppendLine("Emails gerados com sucesso: {0}");

            }
            else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Nota_Fiscal_Terceiros_Anexar_XML_No_Repositorio_de_Anexo)
            {
                // Unlike the default mode, this mode cannot run without a repository, because each
                // email's XML is uploaded there.
                if (repositorio_Local == null)
                {
                    sInfoAdicional.AppendLine($"Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                    sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                    sInfoAdicional.AppendLine();
                    sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");
                    return new Exception(sInfoAdicional.ToString());
                }

                sb.AppendLine($"Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                sb.AppendLine("Emails gerados com sucesso: {0}");
                sb.AppendLine("Emails não gerados por XML não localizado: {1}");
                sb.AppendLine("Emails não gerados por Excpetion: {2}");
            }

            int iCount_OK = 0;
            int iCount_ERRO_NAO_TEM_XML = 0;
            int iCount_ERRO_EXCEPTION = 0;

            ConexaoSqlClient myConexaoRedeConetora = null;
            // The repository connection is opened once and reused for every row. It stays null
            // when the account has no repository, and the default mode never touches it.
            if (repositorio_Local != null) myConexaoRedeConetora = Repositorio.Pegar_Conexao_Por_ID(myConexao, repositorio_Local.ID);

            try
            {
                // Each row gets its own transaction. A thrown exception rolls back only the
                // current row in the outer catch and skips the remaining rows, while rows
                // committed earlier stay saved.
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    // 4. Resolver template de email
                    clsEmail objEmail = objDisparador.Email_Template.Resolver_Template(item);
                    objEmail.Caixa = email_caixa_saida;
                    // A query without an EMAIL_TO column leaves the destination empty instead of
                    // failing. Rows with an empty destination produce no email.
                    try
                    {
                        objEmail.Destino = item["EMAIL_TO"].ToString();
                    }
                    catch
                    {
                        objEmail.Destino = string.Empty;
                    }
                    objEmail.Data = DateTime.Now;
                    objEmail.Origem = objDisparador.Email_Conta.From;

                    if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Sem_Especializacao)
                    {
                        //caso padrão
                        if (!objEmail.Destino.IsNullOrWhiteSpace())
                        {
                            myConexao.Transacao_Begin();
                            objEmail.Salvar();

                            // The keys are written in the same transaction as the email, so a
                            // failing key insert undoes the email too.
                            if (objDisparador.Registrar_Chaves)
                            {
                                Registrar_Chave(item, objDisparador_Execucao);
                            }

                            myConexao.Transacao_Commit(false);
                            iCount_OK++;
                        }
                    }
                    else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Nota_Fiscal_Terceiros_Anexar_XML_No_Repositorio_de_Anexo)
                    {
                        // 5. Arquivo XML de Nota de Terceiros do tipo 55 no repositório de anexo da classificação de email
                        Stored_Procedure sp_ctefiscal_Destinatario_CTE = new Stored_Procedure("sp_clsRUN_TRIGGER_Processar_Acao_Disparo_Email_Pegar_XML_Manifestacao");
                        // The fiin_id column of the trigger query identifies the incoming invoice
                        // whose XML is looked up.
                        sp_ctefiscal_Destinatario_CTE.Adicionar_Parametro("@fiin_id", SqlDbType.Int, item["fiin_id"], false);
                        myConexao.Carregar_Stored_Procedure(sp_ctefiscal_Destinatario_CTE);

                        if (sp_ctefiscal_Destinatario_CTE.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            string sSourceFile = string.Empty;

                            DataRow drRetorno = sp_ctefiscal_Destinatario_CTE.Retorno_DataSet.Tables[0].Rows[0];
                            // Stored XML text takes precedence. It is parsed, and malformed text
                            // throws and ends the loop through the outer catch. The parsed XML is
                            // written to the temp folder as <access key>-nfe.xml. Otherwise the
                            // manifest file path is used as is.
                            if (!drRetorno["fiin_nfe_xml"].Equals(DBNull.Value))
                            {
                                XmlDocument xml = new XmlDocument();
                                xml.LoadXml(drRetorno["fiin_nfe_xml"].ToString());
                                sSourceFile = $"{Path.GetTempPath()}{drRetorno["fiin_nfe_chave_acesso"]}-nfe.xml";
                                xml.Save(sSourceFile);
                            }
                            else if (!string.IsNullOrWhiteSpace(drRetorno["manif_caminho_xml"].ToString()))
                            {
                                sSourceFile = drRetorno["manif_caminho_xml"].ToString();
                            }
                            else
                            {
                                sSourceFile = string.Empty;
                            }

                            // A row that lacks a destination or a source file, or whose file does
                            // not exist, is counted as XML not found. None of these cases is
                            // reported separately.
                            if (!objEmail.Destino.IsNullOrWhiteSpace() && !sSourceFile.IsNullOrWhiteSpace() && File.Exists(sSourceFile))
                            {
                                myConexao.Transacao_Begin();
                                objEmail.Salvar();

                                // 6. Enviar arquivo pela rede conectora e atrelar anexo ao email
                                string sOrigemPath = $"{repositorio_Local.Unidade_Completa}ANEXOS\\EMAIL\\{objDisparador.Email_Conta.ID}\\{objEmail.ID}\\";

                                // This transaction begins after the email is saved on the main
                                // connection. An upload error rolls back both transactions, counts
                                // the row as an exception and moves on to the next row.
                                myConexaoRedeConetora.Transacao_Begin();
                                Exception exRedeConectora = Repositorio.Upload_Arquivo(myConexaoRedeConetora, sSourceFile, sOrigemPath);
                                if (exRedeConectora == null)
                                {
                                    clsEmail_Anexo objEmailAnexo = new clsEmail_Anexo(mySessao, myConexao);
                                    objEmailAnexo.Arquivo_Caminho = sOrigemPath;
                                    objEmailAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sSourceFile);
                                    objEmailAnexo.Arquivo_Extensao = Path.GetExtension(sSourceFile);
                                    objEmailAnexo.Email = objEmail;
                                    objEmailAnexo.Inserir();

                                    clsNota_Fiscal_Terceiros_Email objNFTerceiros_Email = new clsNota_Fiscal_Terceiros_Email(mySessao, myConexao);
                                    // Links the invoice to the email as a confirmation notice. The
                                    // invoice object is built with only its ID, taken from the
                                    // same fiin_id.
                                    objNFTerceiros_Email.Nota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(null) { ID = Convert.ToInt32(item["fiin_id"]) };
                                    objNFTerceiros_Email.Email = objEmail;
                                    objNFTerceiros_Email.Tipo = clsNota_Fiscal_Terceiros_Email.eTipo_Email.Notificacao_Confirmacao;
                                    objNFTerceiros_Email.Inserir();

                                    // In this mode the key comes from fiin_id with a fixed table
                                    // name, rather than from the Trigger_ columns that
                                    // Registrar_Chave reads.
                                    if (objDisparador.Registrar_Chaves)
                                    {
                                        clsDisparador_Execucao_Chaves objDisparador_Execucao_Chaves = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
                                        objDisparador_Execucao_Chaves.Disparador_Execucao = objDisparador_Execucao;
                                        objDisparador_Execucao_Chaves.Chave_Int = Convert.ToInt32(item["fiin_id"]);
                                        objDisparador_Execucao_Chaves.Tabela = "Fiscal_Document_In";
                                        objDisparador_Execucao_Chaves.Inserir();
                                    }

                                    myConexao.Transacao_Commit(false);
                                    myConexaoRedeConetora.Transacao_Commit(false);
                                    iCount_OK++;
                                }
                                else
                                {
                                    myConexao.Transacao_Rollback();
                                    myConexaoRedeConetora.Transacao_Rollback();
                                    iCount_ERRO_EXCEPTION++;
                                }
                            }
                            else
                            {
                                iCount_ERRO_NAO_TEM_XML++;
                            }

                        }
                        else
                            iCount_ERRO_NAO_TEM_XML++;
                    }
                    else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Notificar_Cancelamento_CTe_Para_Destinatario)
                    {
                    }
                }

                // The counters fill {0}, {1} and {2} of the header. For example, 5 sent, 2 without
                // XML and 1 upload failure yield those three lines ending in 5, 2 and 1.
                sInfoAdicional.AppendFormat(sb.ToString(), iCount_OK, iCount_ERRO_NAO_TEM_XML, iCount_ERRO_EXCEPTION);
                return null;
            }
            catch (Exception ex)
            {
                if (myConexaoRedeConetora != null && myConexaoRedeConetora.Em_Transacao) myConexaoRedeConetora.Transacao_Rollback();
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }
        }


        /// <summary>
        /// Maps the row's Trigger_ columns onto a key record for this execution. Each optional
        /// column that is missing or cannot be converted falls back to the marker value the
        /// comments call NULL. For example, a DBNull Trigger_Chave_Int makes Convert.ToInt32 throw,
        /// giving int.MinValue. An empty Trigger_Chave_Guid fails Guid.Parse, giving Guid.Empty.
        /// </summary>
        private void Registrar_Chave(DataRow item, clsDisparador_Execucao objDisparador_Execucao)
        {
            clsDisparador_Execucao_Chaves objDisparador_Execucao_Chaves = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
            objDisparador_Execucao_Chaves.Disparador_Execucao = objDisparador_Execucao;

            try
            {
                objDisparador_Execucao_Chaves.Chave_Int = Convert.ToInt32(item["Trigger_Chave_Int"]);
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_Int = int.MinValue; // NULL
            }

            try
            {
                objDisparador_Execucao_Chaves.Chave_Guid = Guid.Parse(item["Trigger_Chave_Guid"].ToString());
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_Guid = Guid.Empty; // NULL
            }

            try
            {
                // A DBNull value already converts to an empty string here, so the catch only
                // covers a missing column.
                objDisparador_Execucao_Chaves.Chave_String = item["Trigger_Chave_String"].ToString();
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_String = string.Empty;// NULL
            }

            // Trigger_Tabela has no fallback. A missing column throws out to the caller's catch,
            // which rolls back the email being saved.
            objDisparador_Execucao_Chaves.Tabela = item["Trigger_Tabela"].ToString();
            objDisparador_Execucao_Chaves.Inserir();
        }
    }
}
