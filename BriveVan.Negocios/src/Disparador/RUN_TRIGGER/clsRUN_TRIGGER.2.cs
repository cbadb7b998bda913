/*
 * Runs one trigger and records the run: Processar inserts an execution record, then either
 * executes a stored procedure or, for selection triggers, generates e-mails, and finally writes
 * the outcome into that record. E-mail generation takes one of two paths: an external
 * cpdconector.exe export whose output files become attachments of a single e-mail, or an
 * in-process query where each result row yields one e-mail, optionally with a third-party note XML
 * attached from the repository. Attachments are written through a separate repository connection
 * whose transaction is opened and closed alongside the main connection's. Errors are returned as
 * Exception values rather than thrown, and Concluido_Com_Avisos is reset on each Processar call.
 */
using BriveVan.Global;
using BriveVan.Objetos.Disparador;
using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Repositorio;
using CALTARIX.IO;
using CALTARIX.Extensions;
using CALTARIX;
using System.Linq;
using System.Collections.Generic;

namespace BriveVan.Negocios.Disparador.RUN_TRIGGER {
    public class clsRUN_TRIGGER : ClasseBaseConexao {

        // True quando a execucao concluiu mas registrou anomalias toleraveis (ex.: notas com XML ausente).
        public bool Concluido_Com_Avisos { get; private set; } = false;

        // Quantos itens de cada lista sao mostrados no detalhe da execucao registrada.
        private const int cntMax_Itens_Lista = 20;

        #region ::Construtores & Destrutores
        /// <summary>
        /// All three constructors pass straight to the base class, which supplies the session and
        /// connection later read as mySessao and myConexao.
        /// </summary>
        public clsRUN_TRIGGER(clsSessao objSessao) : base(objSessao) { }
        public clsRUN_TRIGGER(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRUN_TRIGGER(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        // Indica se a especializacao de e-mail do disparador tem implementacao no RUN_TRIGGER.
        // A tela de disparadores usa isto para permitir as especializacoes ja suportadas.
        public static bool Especializacao_Implementada(clsDisparador.eEspecializacao_Email Especializacao) {
            // Exactly these five specializations count as implemented; any other enum value
            // returns false, and Validar_Disparador_Selecao then rejects the trigger.
            switch (Especializacao) {
                case clsDisparador.eEspecializacao_Email.eSem_Especializacao:
                case clsDisparador.eEspecializacao_Email.eNF_Terceiros_Anexar_XML:
                case clsDisparador.eEspecializacao_Email.eBI_Executar_Anexar_CSV:
                case clsDisparador.eEspecializacao_Email.eBI_Executar_Anexar_PDF:
                case clsDisparador.eEspecializacao_Email.eQualidade_Repositorio_Pendencias:
                    return true;
                default:
                    return false;
            }
        }

        // Guarda para a action de disparar e-mail: falha cedo quando o disparador nao
        // leva e-mail a lugar nenhum (sem conta de e-mail) ou quando a especializacao nao tem implementacao.
        private static Exception Validar_Disparador_Selecao(clsDisparador objDisparador) {
            if (objDisparador.Email_Conta == null)
                return new MensagemInformativa_Exception("O disparador " + objDisparador.Nome + " é de seleção (SELECT), mas não tem conta de e-mail: o resultado da consulta não teria destino. Informe a conta e o template no cadastro do disparador.");
            if (!Especializacao_Implementada(objDisparador.Especializacao_Email))
                return new MensagemInformativa_Exception(string.Format("A especialização de e-mail {0} do disparador {1} não está implementada: nenhum e-mail seria gerado. Escolha outra especialização no cadastro do disparador.", objDisparador.Especializacao_Email, objDisparador.Nome));
            return null;
        }

        /// <summary>
        /// Entry point for one run. It returns null on success or the failure as an Exception, and
        /// fills sInfoAdicional with the summary that is stored in the execution record.
        /// </summary>
        public Exception Processar(clsDisparador objDisparador, out StringBuilder sInfoAdicional) {
            sInfoAdicional = new StringBuilder();
            // The flag is cleared first so that a warning from a previous run on the same instance
            // does not carry over.
            Concluido_Com_Avisos = false;
            // The execution record is inserted before the try block, so every failure path below
            // can still close it with Registrar_Conclusao. The same record is also the parent of
            // the keys written by Registrar_Chave.
            clsDisparador_Execucao objConfigDisparadorExecucao = new clsDisparador_Execucao(mySessao, myConexao);
            objConfigDisparadorExecucao.Disparador = objDisparador;
            objConfigDisparadorExecucao.Inserir();

            try {
                Exception retorno = null;
                if (!objDisparador.Carregado)
                    objDisparador.Carregar();

                if (!objDisparador.Execute_TSQL) {
                    retorno = Validar_Disparador_Selecao(objDisparador);
                    if (retorno == null) {
                        // The enum name is compared by prefix to choose the external BI export;
                        // every other specialization runs the trigger's query in-process.
                        if (objDisparador.Especializacao_Email.ToString().StartsWith("BI_Executar_Anexar_"))
                            retorno = Processar_Acao_Disparo_Email_Exportar_BI(objDisparador, objConfigDisparadorExecucao, ref sInfoAdicional);
                        else
                            retorno = Processar_Acao_Disparo_Email(objDisparador, objConfigDisparadorExecucao, ref sInfoAdicional);
                    }
                } else {
                    // For TSQL triggers, Transact_SQL holds the name of the procedure to run, and
                    // nothing is returned or sent.
                    Stored_Procedure objSql = new Stored_Procedure(objDisparador.Consulta_Sql.Transact_SQL);
                    myConexao.Executar_Stored_Procedure(objSql);
                    sInfoAdicional.Append("Procedure " + objDisparador.Consulta_Sql.Transact_SQL + " executada com sucesso.");
                }

                // On success the summary text is stored with an empty message. On failure the
                // message is stored and the summary is dropped, although the e-mail path has often
                // already placed its counts inside that message.
                if (retorno == null)
                    objConfigDisparadorExecucao.Registrar_Conclusao(String.Empty, sInfoAdicional.ToString());
                else {
                    // Registra a mensagem de retorno na própria mensagem da exception, para aparecer no grid de execuções
                    objConfigDisparadorExecucao.Registrar_Conclusao(retorno.Message, String.Empty);
                }

                return retorno;

            } catch (Exception ex) {

                // A failure thrown midway can leave the main connection inside a transaction,
                // which is rolled back before the run is recorded.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                objConfigDisparadorExecucao.Registrar_Conclusao(ex.Message, String.Empty);
                return ex;

            }

        }

        /// <summary>
        /// Calls the external exporter for the BI query whose key is Chave_Disparador and sends
        /// every file it produces as attachments of a single e-mail to Parametro_Email_TO.
        /// </summary>
        private Exception Processar_Acao_Disparo_Email_Exportar_BI(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional) {
            if (objDisparador.Parametro_Email_TO.IsNullOrWhiteSpace()) {
                return new Exception("O parâmetro EMAIL_TO não foi especificado.");
            }

            try {
                // Attachments can only be stored through the e-mail account's repository. Without
                // one, the run fails with the explanation that was also appended to
                // sInfoAdicional.
                clsRepositorio_Local objRepositorioAnexosOFX = objDisparador.Email_Conta.Repositorio_Anexos;
                if (objRepositorioAnexosOFX == null) {
                    sInfoAdicional.AppendLine(string.Format("Disparador com envio por e-mail de consulta do BI. Modo de email [{0}]", objDisparador.Especializacao_Email));
                    sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                    sInfoAdicional.AppendLine();
                    sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");
                    return new Exception(sInfoAdicional.ToString());
                }

                StringBuilder objMensagemInfoAdicional = new StringBuilder();
                objMensagemInfoAdicional.AppendLine(string.Format("Disparador com envio por e-mail de consulta do BI. Modo de email [{0}]", objDisparador.Especializacao_Email));
                // The {0} placeholder is filled with the recipients by AppendFormat once the
                // e-mail has been saved.
                objMensagemInfoAdicional.AppendLine("Destinatários: {0}");
                ConexaoSqlClient objConexaoRepositorio = null;

                try {
                    // PREPARAÇÃO DA CHAMADA DE EXTERNO ATRAVÉS DE LINHA DE COMANDO
                    string sCaminho_Executavel = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // Ticks give each run its own folder under the temp path, so files from other
                    // runs are not picked up by the directory scan.
                    string sCaminho_Destino = Path.GetTempPath() + DateTime.Now.Ticks + "\\";
                    string sCMD =
                        "/server:" + GlobalUtil.Logon.SQL_Servidor +
                        " /db:" + GlobalUtil.Logon.SQL_Banco_Dados +
                        " /user:" + GlobalUtil.Logon.SQL_Usuario +
                        " /pass:" + GlobalUtil.Logon.SQL_Senha +
                        " /cpduser:#000000000" +
                        " /MsgId:BI_EXPORT" +
                        " /bi_id:" + objDisparador.Chave_Disparador +
                        " /bi_export_path:\"" + sCaminho_Destino + "\\\"";

                    ProcessStartInfo objProcessStartInfo = new ProcessStartInfo {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        FileName = sCaminho_Executavel + "\\cpdconector.exe",
                        Arguments = sCMD,
                        RedirectStandardOutput = true,
                        StandardOutputEncoding = Encoding.GetEncoding(850),
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };
                    Process objProccess = new Process {
                        StartInfo = objProcessStartInfo
                    };

                    objProccess.Start();
                    // Standard output is read to the end before WaitForExit, because waiting first
                    // can block if the child fills the redirected pipe.
                    string sRetornoCompleto = objProccess.StandardOutput.ReadToEnd();
                    objProccess.WaitForExit();

                    // The exporter signals success only by output that begins with "OK". Any other
                    // non-blank output becomes the error message as it stands.
                    if (sRetornoCompleto.StartsWith("OK")) {
                        // Every file in the export folder, including subfolders, becomes an
                        // attachment.
                        List<string> objArquivos_Gerados = new List<string>(Directory.GetFiles(sCaminho_Destino, "*", SearchOption.AllDirectories));

                        if (objArquivos_Gerados.Count == 0)
                            return new MensagemInformativa_Exception(string.Format("A consulta do BI foi executada, mas o cpdconector não gerou nenhum arquivo para anexar (modo {0}). Nenhum e-mail foi gerado.", objDisparador.Especializacao_Email));

                        clsEmail_Caixa objCaixa_Saida = objDisparador.Email_Conta.Pegar_Caixa_Saida();
                        clsEmail objEmail = new clsEmail(mySessao, myConexao);
                        objEmail.Corpo = objDisparador.Email_Template.Corpo_HTML;
                        objEmail.Assunto = objDisparador.Email_Template.Assunto;
                        objEmail.Caixa = objCaixa_Saida;
                        objEmail.Destino = objDisparador.Parametro_Email_TO;
                        objEmail.Data = myConexao.Pegar_Data_Servidor();
                        objEmail.Origem = objDisparador.Email_Conta.From;

                        if (objArquivos_Gerados.Count > 0) {
                            objConexaoRepositorio = Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorioAnexosOFX.ID);

                            // Both transactions are opened before Salvar, because the e-mail ID
                            // produced by Salvar forms part of each attachment's repository path.
                            // The e-mail, its attachment records and the uploads then succeed or
                            // roll back as a unit.
                            myConexao.Transacao_Begin();
                            objConexaoRepositorio.Transacao_Begin();
                            objEmail.Salvar();

                            foreach (string sCaminho_Arquivo in objArquivos_Gerados) {
                                string sCaminho_Repositorio_Destino = objRepositorioAnexosOFX.Unidade_Completa + @"ANEXOS\EMAIL\" + objDisparador.Email_Conta.ID + "\\" + objEmail.ID + "\\";
                                Exception objResultado = Repositorio.Upload_Arquivo(objConexaoRepositorio, sCaminho_Arquivo, sCaminho_Repositorio_Destino);

                                if (objResultado == null) {
                                    clsEmail_Anexo objEmailAnexo = new clsEmail_Anexo(mySessao, myConexao);
                                    objEmailAnexo.Arquivo_Caminho = sCaminho_Repositorio_Destino;
                                    objEmailAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sCaminho_Arquivo);
                                    objEmailAnexo.Arquivo_Extensao = Path.GetExtension(sCaminho_Arquivo);
                                    objEmailAnexo.Email = objEmail;
                                    objEmailAnexo.Inserir();
                                } else {
                                    // One failed upload rolls back both connections and returns
                                    // the upload's own error, even if earlier files in the loop
                                    // were uploaded.
                                    myConexao.Transacao_Rollback();
                                    objConexaoRepositorio.Transacao_Rollback();
                                    return objResultado;
                                }
                            }

                            // The repository is committed before the main connection here, while
                            // the row-based path below commits in the opposite order.
                            objConexaoRepositorio.Transacao_Commit(false);
                            myConexao.Transacao_Commit(false);
                        }

                        sInfoAdicional.AppendFormat(objMensagemInfoAdicional.ToString(), objDisparador.Parametro_Email_TO);

                        return null;
                    } else {
                        if (!sRetornoCompleto.IsNullOrWhiteSpace()) {
                            return new Exception(sRetornoCompleto);
                        } else {
                            return new Exception("Ocorreu um erro desconhecido ao invokar CPDCONECTOR.EXE. Ele foi acionado mas retornou vazio.");
                        }
                    }
                } catch (Exception ex) {
                    // Whichever of the two transactions is still open is rolled back. The
                    // repository connection is checked for null because the failure may come
                    // before it was obtained.
                    if (objConexaoRepositorio != null && objConexaoRepositorio.Em_Transacao)
                        objConexaoRepositorio.Transacao_Rollback();
                    if (myConexao.Em_Transacao)
                        myConexao.Transacao_Rollback();
                    return ex;
                }
            } catch (Exception ex) {
                // Failures before the export starts, such as reading the account's repository, are
                // returned without any rollback, since no transaction has been opened yet.
                return ex;
            }
        }

        /// <summary>
        /// Runs the trigger's query and builds one e-mail per row of its first table, using the
        /// template resolved against that row. The e-mail is sent to the row's EMAIL_TO column, and
        /// for third-party notes the note XML found through the row's fiin_id column is attached.
        /// </summary>
        private Exception Processar_Acao_Disparo_Email(clsDisparador objDisparador, clsDisparador_Execucao objDisparador_Execucao, ref StringBuilder sInfoAdicional) {
            DataSet objDS = myConexao.Carregar_DataSet(objDisparador.Consulta_Sql.Transact_SQL); // EXECUTAR A CONSULTA SQL PARA DETERMINAR O RESULSTADO
            clsEmail_Caixa objCaixa = objDisparador.Email_Conta.Pegar_Caixa_Saida();
            clsRepositorio_Local objRepositorioAnexosOFX = objDisparador.Email_Conta.Repositorio_Anexos;
            StringBuilder objMensagemInfoAdicional = new StringBuilder();

            // The summary is built as a format string whose {0}, {1} and {2} receive the
            // generated, no-XML and failed counts at the end. The plain mode shows only the first
            // of these.
            switch (objDisparador.Especializacao_Email) {
                case clsDisparador.eEspecializacao_Email.eSem_Especializacao:
                    objMensagemInfoAdicional.AppendLine("Disparador com geração de email. Modo de email [Sem Especialização]");
                    objMensagemInfoAdicional.AppendLine("Emails gerados com sucesso: {0}"); break;

                case clsDisparador.eEspecializacao_Email.eNF_Terceiros_Anexar_XML:
                    // The XML mode fails before any row is processed when the account has no
                    // repository, so no e-mail is half-built.
                    if (objRepositorioAnexosOFX == null) {
                        sInfoAdicional.AppendLine("Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                        sInfoAdicional.AppendLine("** INEXISTÊNCIA DE REPOSITÓRIO PARA ANEXO E E-MAIL NA CONTA ID " + objDisparador.Email_Conta.ID);
                        sInfoAdicional.AppendLine();
                        sInfoAdicional.AppendLine("Nenhum e-mail foi gerado.");
                        return new Exception(sInfoAdicional.ToString());
                    }
                    objMensagemInfoAdicional.AppendLine("Disparador com geração de email. Modo de email [Nota de Terceiros - Anexar XML]");
                    objMensagemInfoAdicional.AppendLine("Emails gerados com sucesso: {0}");
                    objMensagemInfoAdicional.AppendLine("Emails não gerados por XML não localizado: {1}");
                    objMensagemInfoAdicional.AppendLine("Emails não gerados por Excpetion: {2}");
                    break;
            }

            int iEmails_Gereados = 0;
            int iSem_XML = 0;
            int iOutras_Excecoes = 0;
            List<string> objListaDetalhe = new List<string>();
            ConexaoSqlClient objConexaoRepositorio = null;
            // The repository connection is obtained once for the whole loop, and only when an
            // attachment repository exists.
            if (objRepositorioAnexosOFX != null)
                objConexaoRepositorio = Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorioAnexosOFX.ID);

            try {
                foreach (DataRow item in objDS.Tables[0].Rows) {
                    //-------------------------------------------------------
                    // PREPARAR O-FX
                    clsEmail objEmail = objDisparador.Email_Template.Resolver_Template(item);
                    objEmail.Caixa = objCaixa;

                    // A result set without an EMAIL_TO column leaves the destination empty. In
                    // plain mode such a row is skipped without being counted.
                    try {
                        objEmail.Destino = item["EMAIL_TO"].ToString();
                    } catch {
                        objEmail.Destino = string.Empty;
                    }

                    objEmail.Data = DateTime.Now;
                    objEmail.Origem = objDisparador.Email_Conta.From;

                    switch (objDisparador.Especializacao_Email) {
                        case clsDisparador.eEspecializacao_Email.eSem_Especializacao:
                            if (!objEmail.Destino.IsNullOrWhiteSpace()) {
                                // Each row is saved in its own transaction and committed right
                                // away. If a later row throws, the catch below rolls back only
                                // that row's open work, and the e-mails already committed remain.
                                myConexao.Transacao_Begin();
                                objEmail.Salvar();

                                if (objDisparador.Registrar_Chaves) {
                                    Registrar_Chave(item, objDisparador_Execucao);
                                }

                                myConexao.Transacao_Commit(false);
                                iEmails_Gereados++;
                            }
                            break;

                        case clsDisparador.eEspecializacao_Email.eNF_Terceiros_Anexar_XML:
                            // fiin_id must be present and numeric: Convert.ToInt32 throws on
                            // DBNull, and that stops the whole loop through the outer catch.
                            int iFiin_ID = Convert.ToInt32(item["fiin_id"]);
                            // Exporta o XML para uma pasta temporária do SERVIDOR DA APLICAÇÃO.
                            string sPastaTemporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));
                            try {
                                Directory.CreateDirectory(sPastaTemporaria);
                                string sXML;
                                bool bRenomear;
                                // The download reports failure as a returned exception. bRenomear
                                // asks for the XML stored with the manifestation instead of the
                                // one just downloaded.
                                Exception ex = DFe.Repositorio_DFe_Terceiros.Baixar_XML_Nota_Terceiros(myConexao, iFiin_ID, sPastaTemporaria, out sXML, out bRenomear);
                                // Quando indicado pelo download, pega o XML que veio junto com a manifestação.
                                if (ex == null && bRenomear)
                                    ex = _Pegar_XML_Manifestacao(iFiin_ID, sPastaTemporaria, out sXML);

                                // Download or lookup failures are counted as exceptions, and a
                                // detail line is kept for the summary; the loop moves on to the
                                // next row.
                                if (ex != null) {
                                    iOutras_Excecoes++;
                                    objListaDetalhe.Add(String.Format("Nota fiin_id {0}: o XML não foi lido: {1}", iFiin_ID, ex.Message));
                                } else if (!objEmail.Destino.IsNullOrWhiteSpace() && !sXML.IsNullOrWhiteSpace() && File.Exists(sXML)) {
                                    myConexao.Transacao_Begin();
                                    objEmail.Salvar();

                                    // The path is built after Salvar because it contains the new
                                    // e-mail's ID: repository drive, then ANEXOS\EMAIL\, the
                                    // account ID and the e-mail ID.
                                    string sCaminho_Repositorio_Destino = objRepositorioAnexosOFX.Unidade_Completa + @"ANEXOS\EMAIL\" + objDisparador.Email_Conta.ID + "\\" + objEmail.ID + "\\";
                                    objConexaoRepositorio.Transacao_Begin();
                                    Exception objResultado = Repositorio.Upload_Arquivo(objConexaoRepositorio, sXML, sCaminho_Repositorio_Destino);

                                    if (objResultado == null) {
                                        // GRAVAR A REFERENCIA PARA O NOVO ANEXO
                                        clsEmail_Anexo objEmailAnexo = new clsEmail_Anexo(mySessao, myConexao);
                                        objEmailAnexo.Arquivo_Caminho = sCaminho_Repositorio_Destino;
                                        objEmailAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sXML);
                                        objEmailAnexo.Arquivo_Extensao = Path.GetExtension(sXML);
                                        objEmailAnexo.Email = objEmail;
                                        objEmailAnexo.Inserir();

                                        // GRAVAR A REFERENCIA PARA A NOTA QUE GEROU O EMAIL
                                        clsNota_Fiscal_Terceiros_Email objNFTEmail = new clsNota_Fiscal_Terceiros_Email(mySessao, myConexao);
                                        // The note is referenced by ID alone; the empty object
                                        // only carries the key for the link record.
                                        objNFTEmail.Nota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros((clsSessao)null) { ID = iFiin_ID };
                                        objNFTEmail.Email = objEmail;
                                        objNFTEmail.Tipo = clsNota_Fiscal_Terceiros_Email.eTipo_Email.eAnexo_XML;
                                        objNFTEmail.Inserir();

                                        if (objDisparador.Registrar_Chaves) {
                                            clsDisparador_Execucao_Chaves objDisparador_Execucao_Chave = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
                                            objDisparador_Execucao_Chave.Disparador_Execucao = objDisparador_Execucao;
                                            objDisparador_Execucao_Chave.Chave_Int = iFiin_ID;
                                            // The key is recorded against a fixed table name with
                                            // the note ID, rather than the Trigger_* columns that
                                            // Registrar_Chave reads.
                                            objDisparador_Execucao_Chave.Tabela = "Fiscal_Document_In"; // OVERRIDE DO NOME DA TABELA
                                            objDisparador_Execucao_Chave.Inserir();
                                        }

                                        myConexao.Transacao_Commit(false);
                                        objConexaoRepositorio.Transacao_Commit(false);

                                        iEmails_Gereados++;
                                    } else {
                                        // A failed upload rolls back both connections for this row
                                        // only, counts the row as an exception and lets the loop
                                        // continue.
                                        myConexao.Transacao_Rollback();
                                        objConexaoRepositorio.Transacao_Rollback();
                                        iOutras_Excecoes++;
                                        objListaDetalhe.Add(String.Format("Nota fiin_id {0}: o XML não foi gravado no repositório: {1}", iFiin_ID, objResultado.Message));
                                    }
                                } else {
                                    iSem_XML++;
                                }
                            } finally {
                                // Limpa a pasta temporária após o uso, sucesso ou não.
                                try { if (Directory.Exists(sPastaTemporaria)) Directory.Delete(sPastaTemporaria, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                            }
                            break;
                    }
                }

                // Extra arguments are ignored by AppendFormat, so the plain mode's single {0}
                // template works with the same call.
                sInfoAdicional.AppendFormat(objMensagemInfoAdicional.ToString(), iEmails_Gereados, iSem_XML, iOutras_Excecoes);
                if (objListaDetalhe.Count > 0) {
                    sInfoAdicional.AppendLine();
                    for (int i = 0; i < objListaDetalhe.Count && i < cntMax_Itens_Lista; i++)
                        sInfoAdicional.AppendLine(objListaDetalhe[i]);
                    if (objListaDetalhe.Count > cntMax_Itens_Lista)
                        sInfoAdicional.AppendLine(string.Format("... e mais {0}", objListaDetalhe.Count - cntMax_Itens_Lista));
                }

                // Failures with no e-mail generated fail the run, with the summary in the message.
                // Failures alongside at least one e-mail only set Concluido_Com_Avisos. Rows that
                // were only "no XML" never set the flag.
                if (iOutras_Excecoes > 0) {
                    if (iEmails_Gereados == 0)
                        return new Exception(String.Format("Nenhum e-mail foi gerado: as notas com XML falharam.{0}{1}", Environment.NewLine, sInfoAdicional));
                    Concluido_Com_Avisos = true;
                }

                return null;
            } catch (Exception ex) {
                // The row being processed when an exception escapes may hold open transactions on
                // either connection; those are rolled back, and earlier committed rows stay.
                if (objConexaoRepositorio != null && objConexaoRepositorio.Em_Transacao)
                    objConexaoRepositorio.Transacao_Rollback();
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();
                return ex;
            }
        }

        // Nota de Terceiros: o XML principal não foi baixado, então tenta o XML que veio junto com a manifestação,
        // a partir do caminho manif_caminho_xml retornado pela procedure. Retorna o caminho do arquivo para o e-mail anexar.
        private Exception _Pegar_XML_Manifestacao(int iFiin_ID, string sPasta_Temporaria, out string sXML_File_Path) {
            // The path starts empty, so if no row yields a path the method returns null with an
            // empty path, and the caller's existence check counts the note as "no XML".
            sXML_File_Path = string.Empty;
            Stored_Procedure objConsulta = new Stored_Procedure("sp_clsRUN_TRIGGER_Processar_Acao_Disparo_Email_Pegar_XML_Manifestacao");
            objConsulta.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
            myConexao.Carregar_Stored_Procedure(objConsulta);
            // The first row with a non-blank manif_caminho_xml decides the result; later rows are
            // not read.
            foreach (DataRow item in objConsulta.Retorno_DataSet.Tables[0].Rows) {
                string sCaminho = item["manif_caminho_xml"].ToString().Trim();
                if (!sCaminho.IsNullOrWhiteSpace()) {
                    // caminho no repositório: baixa para a pasta temporária.
                    if (sCaminho.StartsWith("#") && sCaminho.Contains(":\\"))
                        return DFe.Repositorio_DFe_Terceiros.Baixar_Do_Repositorio(myConexao, sCaminho, sPasta_Temporaria, out sXML_File_Path);
                    // caminho direto, atingido a partir do servidor da aplicação
                    sXML_File_Path = sCaminho;
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Records the keys of one sent row under the current execution, read from the optional
        /// Trigger_Chave_* columns and the Trigger_Tabela column.
        /// </summary>
        private void Registrar_Chave(DataRow item, clsDisparador_Execucao objDisparador_Execucao) {
            clsDisparador_Execucao_Chaves objDisparador_Execucao_Chave = new clsDisparador_Execucao_Chaves(mySessao, myConexao);
            objDisparador_Execucao_Chave.Disparador_Execucao = objDisparador_Execucao;

            try {
                // A missing column or an unconvertible value, including DBNull, stores
                // int.MinValue as the "no key" value.
                objDisparador_Execucao_Chave.Chave_Int = Convert.ToInt32(item["Trigger_Chave_Int"]);
            } catch {
                objDisparador_Execucao_Chave.Chave_Int = int.MinValue;
            }

            try {
                // DBNull turns into an empty string, which Guid.Parse rejects, so a null GUID
                // column is stored as Guid.Empty.
                objDisparador_Execucao_Chave.Chave_Guid = Guid.Parse(item["Trigger_Chave_Guid"].ToString());
            } catch {
                objDisparador_Execucao_Chave.Chave_Guid = Guid.Empty;
            }

            try {
                objDisparador_Execucao_Chave.Chave_String = item["Trigger_Chave_String"].ToString();
            } catch {
                objDisparador_Execucao_Chave.Chave_String = string.Empty;
            }

            // Unlike the key columns, Trigger_Tabela is not guarded. A result set without it
            // throws from the DataRow indexer, and the caller's catch rolls back the row's
            // transaction.
            objDisparador_Execucao_Chave.Tabela = item["Trigger_Tabela"].ToString();
            objDisparador_Execucao_Chave.Inserir();
        }

    }
}
