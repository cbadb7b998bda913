/*
 * Runs one trigger (disparador) and logs that run. Processar inserts an execution record and loads
 * the trigger if needed. A T-SQL trigger then executes as a stored procedure; a selection trigger
 * is validated and routed either to the BI export path or to the per-row email path. The BI path
 * runs cpdconector.exe and attaches the files it writes. The per-row path runs the trigger's query
 * and builds one email per row; in Nota_Terceiros_Anexar_XML mode it also fetches each note's XML
 * into a temp folder, uploads it to the account's attachment repository and counts generated,
 * missing-XML and failed notes. Where attachments are uploaded, a transaction on the main
 * connection is paired with one on the repository connection. Results come back as an Exception
 * (null on success) plus info text, and Concluido_Com_Avisos flags partial success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Negocios.DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.Disparador;
using BriveVan.Objetos.Repositorio;
using clsSessao = BriveVan.Objetos.clsSessao;

namespace BriveVan.Negocios.Disparador.RUN_TRIGGER
{
    public class clsRUN_TRIGGER : ClasseBaseConexao
    {
        /// <summary>
        /// Caps the failure lines copied into the info text; past the cap one summary line is
        /// added. For example, 25 failures give 20 lines plus "... e mais 5".
        /// </summary>
        const int cntMax_Itens_Lista = 20;
        /// <summary>
        /// Reset at the start of each Processar. It is set only when the per-row path ends with
        /// some emails generated and some errors.
        /// </summary>
        public bool Concluido_Com_Avisos { get; private set; }

        public clsRUN_TRIGGER(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRUN_TRIGGER(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsRUN_TRIGGER(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Specializations this class can produce emails for; any other value is rejected by
        /// Validar_Disparador_Selecao before any email work starts.
        /// </summary>
        public static bool Especializacao_Implementada(clsDisparador.eEspecializacao_Email Especializacao)
        {
            switch (Especializacao)
            {
                case clsDisparador.eEspecializacao_Email.Sem_Especializacao:
                case clsDisparador.eEspecializacao_Email.Nota_Terceiros_Anexar_XML:
                case clsDisparador.eEspecializacao_Email.BI_Executar_Anexar_Excel:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the first problem found, or null. The account is checked before the
        /// specialization, so a trigger missing both reports only the account.
        /// </summary>
        static Exception Validar_Disparador_Selecao(clsDisparador objDisparador)
        {
            if (objDisparador.Email_Conta == null)
            {
                return new MensagemInformativa_Exception("O disparador " + objDisparador.Nome + " é de seleção (SELECT), mas não tem conta de e-mail: o resultado da consulta não teria destino. Informe a conta e o template no cadastro do disparador.");
            }

            if (!Especializacao_Implementada(objDisparador.Especializacao_Email))
            {
                return new MensagemInformativa_Exception(string.Format("A especialização de e-mail {0} do disparador {1} não está implementada: nenhum e-mail seria gerado. Escolha outra especialização no cadastro do disparador.", objDisparador.Especializacao_Email, objDisparador.Nome));
            }

            return null;
        }

        public Exception Processar(clsDisparador objDisparador, out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();
            Concluido_Com_Avisos = false;

            // The execution record is inserted before any other work, so every outcome, including
            // an exception from Carregar, ends in a Registrar_Conclusao call on it.
            clsDisparador_Execucao objDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao);
            objDisparador_Execucao.Disparador = objDisparador;
            objDisparador_Execucao.Inserir();

            try
            {
                Exception objException = null;

                // Loads the trigger only when needed; an exception here falls into the catch below
                // and is recorded.
                if (!objDisparador.Carregado)
                {
                    objDisparador.Carregar();
                }

                if (!objDisparador.Execute_TSQL)
                {
                    objException = Validar_Disparador_Selecao(objDisparador);
                    if (objException == null)
                    {
                        // Routes by enum name prefix. Of the specializations that pass validation,
                        // only BI_Executar_Anexar_Excel takes the BI path.
                        if (objDisparador.Especializacao_Email.ToString().StartsWith("BI_Executar_Anexar_"))
                        {
                            objException = Processar_Acao_Disparo_Email_Exportar_BI(objDisparador, objDisparador_Execucao, ref sInfoAdicional);
                        }
                        else
                        {
                            //O disparador em si eh o email, basta enviar para o endereco de destino setado no campo e o corpo do email no formato definido na caixa de destino.
                            objException = Processar_Acao_Disparo_Email(objDisparador, objDisparador_Execucao, ref sInfoAdicional);
                        }
                    }
                }
                else
                {
                    // The Transact_SQL text is passed to Stored_Procedure and executed; this
                    // branch needs no email account or specialization.
                    Stored_Procedure objStored_Procedure = new Stored_Procedure(objDisparador.Consulta_Sql.Transact_SQL);
                    myConexao.Executar_Stored_Procedure(objStored_Procedure);
                    sInfoAdicional.Append("Procedure " + objDisparador.Consulta_Sql.Transact_SQL + " executada com sucesso.");
                }

                // An error goes to the message field with empty info. On success the info text is
                // recorded, so warnings from a partial success end up there.
                if (objException == null)
                {
                    objDisparador_Execucao.Registrar_Conclusao(string.Empty, sInfoAdicional.ToString());
                }
                else
                {
                    objDisparador_Execucao.Registrar_Conclusao(objException.Message, string.Empty);
                }

                return objException;
            }
            catch (Exception ex)
            {
                // Transação não finalizada em processamentos longos estorava com erro que nao o original
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }

                objDisparador_Execucao.Registrar_Conclusao(ex.Message, string.Empty);

                return ex;
            }
        }

        // Fluxo separado para os modos BI_Executar_Anexar_XLSX*:
        // dispara o cpdconector.exe com BI_EXPORT, varre a pasta temporaria e anexa o que ele gerar
        // no repositorio local. NAO deleta a pasta (deixa pro SO limpar o %temp% depois).
        Exception Processar_Acao_Disparo_Email_Exportar_BI(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional)
        {
            // Without recipients the method stops before touching the repository or starting the
            // process.
            if (objDisparador.Parametro_Email_TO.IsNullOrWhiteSpace())
            {
                return new Exception("O parâmetro EMAIL_TO não foi especificado.");
            }

            try
            {
                // The attachment repository of the email account; null means there is nowhere to
                // upload the exported files.
                clsRepositorio_Local objRepositorio = objDisparador.Email_Conta.Repositorio_Anexos;

                if (objRepositorio == null)
                {
                    sInfoAdicional.AppendLine("Disparador com envio por e-mail de consulta do BI. Modo de email [" + objDisparador.Especializacao_Email + "]");
                    sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                    sInfoAdicional.AppendLine();
                    sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");
                    // A plain Exception whose message is the info text, so Processar records that
                    // text as the error.
                    return new Exception(sInfoAdicional.ToString());
                }

                StringBuilder _sBuilder = new StringBuilder();
                _sBuilder.AppendLine("Disparador com envio por e-mail de consulta do BI. Modo de email [" + objDisparador.Especializacao_Email + "]");
                // The {0} placeholder is filled with the recipients by AppendFormat, and only on
                // the success path.
                _sBuilder.AppendLine("Destinatários: {0}");

                ConexaoSqlClient objConexaoRepositorio = null;
                try
                {
                    // cpdconector.exe is expected in the same folder as the running assembly.
                    string sCALTARIXConector_Path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                    // Pasta temporaria unica por execucao do disparador: o timestamp evita colisao
                    // com disparadores rodando em paralelo na mesma maquina.
                    string sBI_Export_Path_Raiz = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks);
                    // The command line carries the SQL connection settings from the global logon,
                    // a fixed cpduser, the BI_EXPORT message, the BI id taken from
                    // Chave_Disparador and the export folder.
                    string sArgumentos = "/server:" + GlobalUtil.Logon.SQL_Servidor + " /db:" + GlobalUtil.Logon.SQL_Banco_Dados + " /user:" + GlobalUtil.Logon.SQL_Usuario + " /pass:" + GlobalUtil.Logon.SQL_Senha + " /cpduser:#000000000 /MsgId:BI_EXPORT /bi_id:" + objDisparador.Chave_Disparador + " /bi_export_path:\"" + sBI_Export_Path_Raiz + "\\\"";

                    ProcessStartInfo objProcessStartInfo = new ProcessStartInfo();
                    objProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    objProcessStartInfo.FileName = sCALTARIXConector_Path + "\\cpdconector.exe";
                    objProcessStartInfo.Arguments = sArgumentos;
                    // Standard output is decoded with code page 850. It is read to the end before
                    // WaitForExit, so the child process cannot block on a full pipe while this
                    // process waits.
                    objProcessStartInfo.RedirectStandardOutput = true;
                    objProcessStartInfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                    objProcessStartInfo.UseShellExecute = false;
                    objProcessStartInfo.CreateNoWindow = true;

                    Process objProcess = new Process();
                    objProcess.StartInfo = objProcessStartInfo;
                    objProcess.Start();
                    string outInvoke = objProcess.StandardOutput.ReadToEnd();
                    objProcess.WaitForExit();

                    // Output starting with "OK" counts as success; any other output is treated as
                    // the error text.
                    if (outInvoke.StartsWith("OK"))
                    {
                        // Every file in the export folder and its subfolders becomes an
                        // attachment. If the folder was never created, GetFiles throws and the
                        // catch below returns that exception.
                        List<string> lstFiles = new List<string>(Directory.GetFiles(sBI_Export_Path_Raiz, "*", SearchOption.AllDirectories));

                        if (lstFiles.Count == 0)
                        {
                            return new MensagemInformativa_Exception(string.Format("A consulta do BI foi executada, mas o cpdconector não gerou nenhum arquivo para anexar (modo {0}). Nenhum e-mail foi gerado.", objDisparador.Especializacao_Email));
                        }

                        clsEmail_Caixa objEmail_Caixa_Saida = objDisparador.Email_Conta.Pegar_Caixa_Saida();

                        //Preenche email
                        clsEmail objEmail = new clsEmail(mySessao, myConexao);
                        objEmail.Corpo = objDisparador.Email_Template.Corpo_HTML;
                        objEmail.Assunto = objDisparador.Email_Template.Assunto;
                        objEmail.Caixa = objEmail_Caixa_Saida;
                        objEmail.Destino = objDisparador.Parametro_Email_TO;
                        // The date comes from the database server, unlike the per-row path, which
                        // uses local DateTime.Now.
                        objEmail.Data = myConexao.Pegar_Data_Servidor();
                        objEmail.Origem = objDisparador.Email_Conta.From;

                        if (lstFiles.Count > 0)
                        {
                            objConexaoRepositorio = null;
                            objConexaoRepositorio = Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorio.ID);

                            // Both transactions open before the email is saved, so the email, the
                            // uploads and the attachment rows commit or roll back together. Here
                            // the repository connection commits first, then the main connection.
                            myConexao.Transacao_Begin();
                            objConexaoRepositorio.Transacao_Begin();

                            // Salvar runs before the loop because the repository path built inside
                            // it includes objEmail.ID, which keeps each email's files in its own
                            // folder: unit\ANEXOS\EMAIL\<account id>\<email id>\.
                            objEmail.Salvar();

                            foreach (string sFileName in lstFiles)
                            {
                                //Atencao para a organizacao do arquivo no repositorio, a fim de nao ocorrer sobrepujacao
                                string sCaminho_Repositorio = objRepositorio.Unidade_Completa + @"ANEXOS\EMAIL\" + objDisparador.Email_Conta.ID + @"\" + objEmail.ID + @"\";
                                Exception objException = Repositorio.Upload_Arquivo(objConexaoRepositorio, sFileName, sCaminho_Repositorio);

                                if (objException == null)
                                {
                                    clsEmail_Anexo objEmail_Anexo = new clsEmail_Anexo(mySessao, myConexao);
                                    objEmail_Anexo.Arquivo_Caminho = sCaminho_Repositorio;
                                    // Name and extension are stored separately; for example
                                    // "Vendas.xlsx" gives "Vendas" and ".xlsx".
                                    objEmail_Anexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sFileName);
                                    objEmail_Anexo.Arquivo_Extensao = Path.GetExtension(sFileName);
                                    objEmail_Anexo.Email = objEmail;
                                    objEmail_Anexo.Inserir();
                                }
                                else
                                {
                                    // The first failed upload discards the whole email, including
                                    // attachments already inserted, on both connections.
                                    myConexao.Transacao_Rollback();
                                    objConexaoRepositorio.Transacao_Rollback();

                                    return objException;
                                }
                            }

                            objConexaoRepositorio.Transacao_Commit(false);
                            myConexao.Transacao_Commit(false);
                        }

                        // On success the info text holds only the header and the recipients.
                        sInfoAdicional.AppendFormat(_sBuilder.ToString(), objDisparador.Parametro_Email_TO);

                        return null;
                    }
                    else
                    {
                        // Non-blank output that does not start with "OK" becomes the error message
                        // unchanged.
                        if (!outInvoke.IsNullOrWhiteSpace())
                        {
                            return new Exception(outInvoke);
                        }
                        else
                        {
                            return new Exception("Ocorreu um erro desconhecido ao invokar CPDCONECTOR.EXE. Ele foi acionado mas retornou vazio.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back whichever connection still has an open transaction; the
                    // repository connection is null if the failure happened before it was
                    // obtained.
                    if (objConexaoRepositorio != null && objConexaoRepositorio.Em_Transacao)
                    {
                        objConexaoRepositorio.Transacao_Rollback();
                    }
                    if (myConexao.Em_Transacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    return ex;
                }
            }
            catch (Exception ex)
            {
                // Catches failures before the inner try, such as reading the repository or the
                // account ID.
                return ex;
            }
        }

        /// <summary>
        /// Runs the trigger's query and builds one email per row. Only Sem_Especializacao and
        /// Nota_Terceiros_Anexar_XML reach here, because validation and routing in Processar send
        /// every other value elsewhere.
        /// </summary>
        Exception Processar_Acao_Disparo_Email(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional)
        {
            // The query runs outside this method's try, so a query failure propagates to
            // Processar's catch.
            DataSet objDataSet = myConexao.Carregar_DataSet(objDisparador.Consulta_Sql.Transact_SQL);

            clsEmail_Caixa objEmail_Caixa_Saida = objDisparador.Email_Conta.Pegar_Caixa_Saida();
            clsRepositorio_Local objRepositorio = objDisparador.Email_Conta.Repositorio_Anexos;

            StringBuilder _sBuilder = new StringBuilder();
            // The format string depends on the mode. Nota mode uses three placeholders;
            // Sem_Especializacao uses only {0}, and AppendFormat ignores the extra counts.
            if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Sem_Especializacao)
            {
                _sBuilder.AppendLine("Disparador com geração de email. Modo de email [Sem Especialização]");
                _sBuilder.AppendLine("Emails gerados com sucesso: {0}");
            }
            else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Nota_Terceiros_Anexar_XML)
            {
                if (objRepositorio == null)
                {
                    sInfoAdicional.AppendLine("Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                    sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                    sInfoAdicional.AppendLine();
                    sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");

                    // A missing repository ends the run before any row is processed; the info text
                    // becomes the error message.
                    return new Exception(sInfoAdicional.ToString());
                }

                _sBuilder.AppendLine("Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                _sBuilder.AppendLine("Emails gerados com sucesso: {0}");
                _sBuilder.AppendLine("Emails não gerados por XML não localizado: {1}");
                _sBuilder.AppendLine("Emails não gerados por Excpetion: {2}");
            }

            int iGerados = 0;
            int iSem_XML = 0;
            int iErros = 0;
            // Amostra das falhas, para a mensagem final dizer o que travou e nao so a contagem.
            List<string> lstFalhas = new List<string>();

            // Conexao do repositorio aberta uma vez fora do loop e reaproveitada em cada nota.
            ConexaoSqlClient objConexaoRepositorio = null;
            if (objRepositorio != null)
            {
                // Obtained whenever the account has a repository, although only Nota mode uses
                // this connection.
                objConexaoRepositorio = Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorio.ID);
            }

            try
            {
            foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
            {
                // Each row yields its own email from the trigger's template.
                clsEmail objEmail = objDisparador.Email_Template.Resolver_Template(objDataRow);
                objEmail.Caixa = objEmail_Caixa_Saida;

                try
                {
                    // A missing EMAIL_TO column leaves the destination empty. Sem_Especializacao
                    // then skips the row without counting it, and Nota mode counts it in iSem_XML.
                    objEmail.Destino = objDataRow["EMAIL_TO"].ToString();
                }
                catch
                {
                    objEmail.Destino = string.Empty;
                }

                // Local machine time, not the server time used by the BI path.
                objEmail.Data = DateTime.Now;
                objEmail.Origem = objDisparador.Email_Conta.From;

                if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Sem_Especializacao)
                {
                    // Conteudo completamente customizado, apenas geramos os emails mesmo
                    // Email pode não ter sido preenchido
                    if (!objEmail.Destino.IsNullOrWhiteSpace())
                    {
                        // Each row commits in its own transaction, so later failures keep earlier
                        // emails. An exception from Salvar or Registrar_Chave, though, reaches the
                        // outer catch, which rolls back and stops the remaining rows.
                        myConexao.Transacao_Begin();
                        objEmail.Salvar();

                        if (objDisparador.Registrar_Chaves)
                        {
                            Registrar_Chave(objDataRow, objDisparador_Execucao);
                        }

                        myConexao.Transacao_Commit(false);
                        iGerados++;
                    }
                }
                else if (objDisparador.Especializacao_Email == clsDisparador.eEspecializacao_Email.Nota_Terceiros_Anexar_XML)
                {
                    // Nota mode requires a fiin_id column. A DBNull value makes Convert.ToInt32
                    // throw, which ends the whole loop through the outer catch.
                    int iFiin_ID = Convert.ToInt32(objDataRow["fiin_id"]);

                    // Pasta temporaria unica por nota, para nao misturar arquivos de outra execucao.
                    string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));
                    try
                    {
                        Directory.CreateDirectory(sPasta_Temporaria);

                        string sXML_File_Path;
                        bool blnTipoManifestacao;
                        // Downloads the note's XML into the temp folder and reports its path and
                        // whether the note came in through a manifestation.
                        Exception objException = Repositorio_DFe_Terceiros.Baixar_XML_Nota_Terceiros(myConexao, iFiin_ID, sPasta_Temporaria, out sXML_File_Path, out blnTipoManifestacao);

                        // Nota recebida por manifestacao: o XML vem do caminho gravado na manifestacao.
                        if (objException == null && blnTipoManifestacao)
                        {
                            // For a manifestation note, the path is replaced with the one found by
                            // _Pegar_XML_Manifestacao.
                            objException = _Pegar_XML_Manifestacao(iFiin_ID, sPasta_Temporaria, out sXML_File_Path);
                        }

                        if (objException != null)
                        {
                            // Nao mascara a falha como nota sem XML: o e-mail nao sai e a nota fica
                            // contada em iErros pra o aviso final aparecer.
                            iErros++;
                            lstFalhas.Add(string.Format("Nota fiin_id {0}: o XML não foi lido: {1}", iFiin_ID, objException.Message));
                        }
                        else if (!objEmail.Destino.IsNullOrWhiteSpace()
                            && !sXML_File_Path.IsNullOrWhiteSpace()
                            && File.Exists(sXML_File_Path))
                        {
                            // An email is created only when the destination and the XML path are
                            // set and the file exists; otherwise the note counts as missing XML.
                            // The email is saved before the upload because its ID is part of the
                            // repository path.
                            myConexao.Transacao_Begin();
                            objEmail.Salvar();

                            string sCaminho_Repositorio = objRepositorio.Unidade_Completa + @"ANEXOS\EMAIL\" + objDisparador.Email_Conta.ID + @"\" + objEmail.ID + @"\";
                            objConexaoRepositorio.Transacao_Begin();
                            Exception objUploadException = Repositorio.Upload_Arquivo(objConexaoRepositorio, sXML_File_Path, sCaminho_Repositorio);

                            if (objUploadException == null)
                            {
                                clsEmail_Anexo objEmail_Anexo = new clsEmail_Anexo(mySessao, myConexao);
                                objEmail_Anexo.Arquivo_Caminho = sCaminho_Repositorio;
                                objEmail_Anexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sXML_File_Path);
                                objEmail_Anexo.Arquivo_Extensao = Path.GetExtension(sXML_File_Path);
                                objEmail_Anexo.Email = objEmail;
                                objEmail_Anexo.Inserir();

                                clsNota_Fiscal_Terceiros_Email objFiscal_Invoice_In_Email = new clsNota_Fiscal_Terceiros_Email(mySessao, myConexao);
                                objFiscal_Invoice_In_Email.Nota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(null) { ID = iFiin_ID };
                                objFiscal_Invoice_In_Email.Email = objEmail;
                                objFiscal_Invoice_In_Email.Tipo = clsNota_Fiscal_Terceiros_Email.eTipo_Email.Gerado_Via_Disparador;
                                objFiscal_Invoice_In_Email.Inserir();

                                if (objDisparador.Registrar_Chaves)
                                {
                                    clsDisparador_Execucao_Chaves objDisparador_Execucao_Chaves = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
                                    objDisparador_Execucao_Chaves.Disparador_Execucao = objDisparador_Execucao;
                                    objDisparador_Execucao_Chaves.Chave_Int = iFiin_ID;
                                    objDisparador_Execucao_Chaves.Tabela = "Fiscal_Document_In";
                                    objDisparador_Execucao_Chaves.Inserir();
                                }

                                // In this path the main connection commits before the repository
                                // connection, the reverse of the BI path.
                                myConexao.Transacao_Commit(false);
                                objConexaoRepositorio.Transacao_Commit(false);

                                iGerados++;
                            }
                            else
                            {
                                // A failed upload discards this note's email on both connections
                                // and the loop moves on to the next note.
                                myConexao.Transacao_Rollback();
                                objConexaoRepositorio.Transacao_Rollback();

                                iErros++;
                                lstFalhas.Add(string.Format("Nota fiin_id {0}: o XML não foi gravado no repositório: {1}", iFiin_ID, objUploadException.Message));
                            }
                        }
                        else
                        {
                            iSem_XML++;
                        }
                    }
                    finally
                    {
                        // Limpa a pasta temporaria da nota; o anexo ja foi copiado para o repositorio.
                        try
                        {
                            if (Directory.Exists(sPasta_Temporaria))
                            {
                                // Deletes recursively. An XML path from the manifestation that
                                // points outside this folder is not deleted.
                                Directory.Delete(sPasta_Temporaria, true);
                            }
                        }
                        catch (IOException)
                        {
                            // Arquivo ainda travado: fica como pasta órfã em %Temp%.
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }
            }

            // For example, 8 generated, 2 without XML and 1 error fill {0}, {1} and {2};
            // Sem_Especializacao shows only the first count.
            sInfoAdicional.AppendFormat(_sBuilder.ToString(), iGerados, iSem_XML, iErros);
            if (lstFalhas.Count > 0)
            {
                // Teto na amostra pra nao virar muro de texto no log do job.
                sInfoAdicional.AppendLine();
                for (int i = 0; i < lstFalhas.Count && i < cntMax_Itens_Lista; i++)
                {
                    sInfoAdicional.AppendLine(lstFalhas[i]);
                }
                if (lstFalhas.Count > cntMax_Itens_Lista)
                {
                    sInfoAdicional.AppendLine(string.Format("... e mais {0}", lstFalhas.Count - cntMax_Itens_Lista));
                }
            }

            // Notes without XML never cause failure or a warning. For example, 0 generated with 3
            // errors returns an exception, while 5 generated with 1 error returns null and sets
            // Concluido_Com_Avisos.
            if (iErros > 0)
            {
                // Nenhuma nota gerou e-mail: falha. Parcial continua sucesso, mas marcado com aviso.
                if (iGerados == 0 && iErros > 0)
                {
                    // The whole info text is embedded in the message, and Processar records it as
                    // the error with empty info.
                    return new Exception(string.Format("Nenhum e-mail foi gerado: as notas com XML falharam.{0}{1}", Environment.NewLine, sInfoAdicional));
                }

                Concluido_Com_Avisos = true;
            }

            return null;
            }
            catch (Exception ex)
            {
                // Nao deixa transacao aberta nas conexoes ao sair com erro.
                if (objConexaoRepositorio != null && objConexaoRepositorio.Em_Transacao)
                {
                    objConexaoRepositorio.Transacao_Rollback();
                }
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                // Returned rather than thrown, so Processar records it as the run's error.
                return ex;
            }
        }

        /// <summary>
        /// Gets the XML path stored on the note's manifestation through a stored procedure, and the
        /// first row with a non-blank path decides the result. With no rows or only blank paths, it
        /// returns null with an empty path, which the caller counts as missing XML.
        /// </summary>
        Exception _Pegar_XML_Manifestacao(int iFiin_ID, string sPasta_Temporaria, out string sXML_File_Path)
        {
            sXML_File_Path = string.Empty;

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRUN_TRIGGER_Processar_Acao_Disparo_Email_Pegar_XML_Manifestacao");
            objStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            foreach (DataRow objDataRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Trimmed before the checks, so a value holding only spaces is skipped like an
                // empty one.
                string sManif_Caminho_XML = objDataRow["manif_caminho_xml"].ToString().Trim();
                if (sManif_Caminho_XML.IsNullOrWhiteSpace())
                {
                    continue;
                }

                // Caminho no repositorio: baixa para a pasta temporaria.
                if (sManif_Caminho_XML.StartsWith("#") && sManif_Caminho_XML.Contains(@":\"))
                {
                    // A value that starts with "#" and contains ":\" is treated as a repository
                    // reference and downloaded into the note's temp folder.
                    return Repositorio_DFe_Terceiros.Baixar_Do_Repositorio(myConexao, sManif_Caminho_XML, sPasta_Temporaria, out sXML_File_Path);
                }

                // Any other non-blank value is used as a local file path as it stands; the caller
                // checks that the file exists.
                sXML_File_Path = sManif_Caminho_XML;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Copies the optional Trigger_Chave_* columns into a key record. Each unreadable or
        /// missing column falls back to Int32.MinValue, Guid.Empty or "". Trigger_Tabela has no
        /// fallback, so a missing column throws into the caller's transaction.
        /// </summary>
        void Registrar_Chave(DataRow item, clsDisparador_Execucao objDisparador_Execucao)
        {
            clsDisparador_Execucao_Chaves objDisparador_Execucao_Chaves = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
            objDisparador_Execucao_Chaves.Disparador_Execucao = objDisparador_Execucao;

            try
            {
                // DBNull or a missing column throws, and the catch stores Int32.MinValue instead.
                objDisparador_Execucao_Chaves.Chave_Int = Convert.ToInt32(item["Trigger_Chave_Int"]);
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_Int = Int32.MinValue;
            }

            try
            {
                objDisparador_Execucao_Chaves.Chave_Guid = Guid.Parse(item["Trigger_Chave_Guid"].ToString());
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_Guid = Guid.Empty;
            }

            try
            {
                // ToString already turns DBNull into ""; the catch covers a missing column.
                objDisparador_Execucao_Chaves.Chave_String = item["Trigger_Chave_String"].ToString();
            }
            catch
            {
                objDisparador_Execucao_Chaves.Chave_String = string.Empty;
            }

            objDisparador_Execucao_Chaves.Tabela = item["Trigger_Tabela"].ToString();

            objDisparador_Execucao_Chaves.Inserir();
        }
    }
}
