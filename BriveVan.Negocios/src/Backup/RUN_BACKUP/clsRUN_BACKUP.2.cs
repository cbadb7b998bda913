/*
 * Runs one backup profile, either for real or as a test. Processar records an execution row and
 * reads the server, the base list and the usable destinations. A test only runs checks (_Testar).
 * A real run (_Executar) takes each base in turn: space check, unique file name, BACKUP DATABASE
 * into the working folder, optional RESTORE VERIFYONLY, then a ZIP per base or one shared ZIP,
 * copy to every destination, removal from the working folder, and retention per destination. Every
 * step adds text to three shared lists (myErros, myAvisos, myInfo), which later set the final
 * status, the e-mail, the CRM reminder and the returned summary. Destination connections are
 * opened lazily, cached in myAcessos and closed in Processar's finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Backup;
using BriveVan.Negocios.Backup.RUN_BACKUP.Destinos;

namespace BriveVan.Negocios.Backup.RUN_BACKUP
{
    /// <summary>
    /// Executa um perfil de backup: o BACKUP DATABASE roda no SQL Server com o arquivo na pasta
    /// de trabalho; depois o serviço compacta, copia para cada destino e aplica a retenção.
    ///
    /// CONTA DO SERVIÇO DO SQL SERVER: os comandos do SQL Server (BACKUP e RESTORE VERIFYONLY)
    /// rodam com a conta própria da instância. Ela precisa de permissão de gravação na pasta de
    /// trabalho — isso só se confirma no primeiro backup de verdade.
    /// </summary>
    public class clsRUN_BACKUP : ClasseBaseConexao
    {
        /// <summary>Formato da data da máscara quando a marcação não traz um formato próprio.</summary>
        public const string FORMATO_DATA_PADRAO = "yyyyMMdd_HHmmss";
        /// <summary>
        /// Used to build the working-folder and destination file names. _Raiz_Em_Uso checks both
        /// extensions for every root, whatever the ZIP mode.
        /// </summary>
        private const string EXTENSAO_BAK = ".bak";
        private const string EXTENSAO_ZIP = ".zip";

        /// <summary>
        /// Espaço que nunca é tocado, somado à estimativa do que será gravado na pasta de trabalho.
        /// </summary>
        private const Int64 cntReserva_Disco = 1024L * 1024 * 1024; // 1 GB
        /// <summary>Folga sobre o backup estimado.</summary>
        private const Double cntMargem_Espaco = 1.10;
        /// <summary>Razão presumida quando ainda não houve nenhum backup neste perfil para medir.</summary>
        private const Double cntRazao_Zip_Padrao = 0.6;

        /// <summary>
        /// Matches "{NAME}" or "{NAME:format}". The name may hold only letters, and the format runs
        /// up to the first "}". For "{DATA:yyyyMMdd}" the group nome is "DATA" and formato is
        /// "yyyyMMdd"; for "{BASE}" formato is empty.
        /// </summary>
        private static readonly Regex rgxMarcador = new Regex(@"\{(?<nome>[A-Za-z]+)(:(?<formato>[^}]*))?\}", RegexOptions.Compiled);

        // Linhas do LastErrorText do Chilkat que aparecem tanto no sucesso como na falha: nunca
        // entram no resumo.
        private static readonly string[] myCabecalho_Chilkat = new string[] { "DllDate", "ChilkatVersion", "UnlockPrefix", "UnlockStatus", "Architecture", "Language", "VerboseLogging",
            "enabled", "heartbeatMs", "sendBufferSize",
            "Hostname", "Port", "IdleTimeoutMs", "ImplicitSsl", "AuthTls", "AuthSsl" };
        // Linha que descreve um erro de verdade (inclui os códigos de resposta 4xx e 5xx).
        private static readonly Regex rgxMotivo_Chilkat = new Regex(
              @"fail|error|denied|refused"
            + @"|incorrect|invalid|timeout|timed out|cannot|unable|not logged"
            + @"|\b[45]\d\d\b",
            RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// True quando a última execução terminou sem erro, mas com avisos.
        /// </summary>
        public Boolean Concluido_Com_Avisos { get; private set; } = false;
        /// <summary>
        /// Destino do e-mail de aviso vindo do parâmetro /EMAIL_TO: quando preenchido, substitui
        /// os endereços gravados no perfil; os e-mails dos responsáveis ativos entram junto.
        /// Vazio = sem parâmetro.
        /// </summary>
        public String Parametro_Email_TO { get; set; } = String.Empty;

        /// <summary>
        /// Error messages of the current run. A non-empty list makes the run end as Erro, triggers
        /// the CRM reminder and is listed first in the summary and the e-mail.
        /// </summary>
        private List<String> myErros = new List<String>();
        /// <summary>
        /// Warnings of the current run. With no errors, a non-empty list ends the run as
        /// Concluida_Com_Aviso.
        /// </summary>
        private List<String> myAvisos = new List<String>();
        /// <summary>
        /// Informational lines of the current run. _Executar inserts its one-line summary at index
        /// 0, ahead of the lines added per base.
        /// </summary>
        private List<String> myInfo = new List<String>();
        /// <summary>
        /// ID of the execution row inserted by Processar. _Registrar_Arquivo and
        /// _Registrar_Exclusao link their rows to it, so it must be set before any backup step
        /// runs.
        /// </summary>
        private Int32 myExecucao_ID = Int32.MinValue;
        /// <summary>
        /// Open connections keyed by destination ID. _Acesso fills it on first use, _Descricao
        /// reads it, and _Fechar_Destinos disposes and clears it at the end of each Processar call.
        /// </summary>
        private Dictionary<Int32, IDestino_Backup> myAcessos = new Dictionary<Int32, IDestino_Backup>();
        /// <summary>
        /// Set by _Avisar_Sem_Permissao_Conferir so the missing-permission warning is added once,
        /// however many bases hit it.
        /// </summary>
        private Boolean myAvisou_Sem_Permissao_Conferir = false;
        /// <summary>
        /// Measured ZIP/.bak ratio per base name, case-insensitive. _Conferir_Espaco_Base writes it
        /// and _Conferir_Espaco_Zip_Unico reads it. Cleared at the start of every Processar call.
        /// </summary>
        private Dictionary<String, Double> myRazoes_Zip = new Dictionary<String, Double>(StringComparer.OrdinalIgnoreCase);
        // Lidos uma vez por execução.
        private List<clsBackup_Perfil_Responsavel> myResponsaveis = null;

        /// <summary>
        /// The constructors only pass the session and the connection or connection string on to
        /// ClasseBaseConexao.
        /// </summary>
        public clsRUN_BACKUP(clsSessao objSessao) : base(objSessao) { }

        public clsRUN_BACKUP(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRUN_BACKUP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Máscara do perfil: texto comum, marcadores {BASE}, {PERFIL}, {SERVIDOR}, {TIPO} e
        /// {DATA:formato} (formatos de DateTime.ToString, ex.: {DATA:yyyy-MM-dd_HH-mm-ss}).
        /// Marcador desconhecido fica como está. Caracteres que não valem em nome de arquivo
        /// viram "_".
        /// </summary>
        public static String Montar_Nome_Arquivo(String sMascara, String sBase, String sPerfil,
            String sServidor, String sTipo, DateTime dData)
        {
            // A null mask is treated as empty. With nothing left after the replacements, the
            // method returns "backup". Example: mask "{PERFIL}-{TIPO}" with profile "Noite" and
            // type "FULL" gives "Noite-FULL".
            var sNome = rgxMarcador.Replace(sMascara ?? String.Empty, match =>
            {
                // Empty when the marker has no ":" part. DATA then falls back to
                // FORMATO_DATA_PADRAO.
                var sFormato = match.Groups["formato"].Value;
                // The comparison uses ToUpperInvariant, so "{base}" and "{Base}" are replaced like
                // "{BASE}".
                switch (match.Groups["nome"].Value.ToUpperInvariant())
                {
                    case "BASE":
                        // Null arguments become empty text, so a marker never inserts the word
                        // "null".
                        return sBase ?? String.Empty;
                    case "PERFIL":
                        return sPerfil ?? String.Empty;
                    case "SERVIDOR":
                        return sServidor ?? String.Empty;
                    case "TIPO":
                        return sTipo ?? String.Empty;
                    case "DATA":
                        // A custom format may produce characters such as ":" (for example from
                        // "HH:mm"). They are not valid in a file name and become "_" in the loop
                        // below.
                        try
                        {
                            return dData.ToString(String.IsNullOrEmpty(sFormato) ? FORMATO_DATA_PADRAO : sFormato, CultureInfo.InvariantCulture);
                        }
                        catch (FormatException)
                        {
                            // A format string that DateTime.ToString rejects with FormatException
                            // falls back to the default format instead of failing the whole run.
                            return dData.ToString(FORMATO_DATA_PADRAO, CultureInfo.InvariantCulture);
                        }
                    default:
                        // Unknown markers are returned as matched. Braces are valid file-name
                        // characters, so "{XYZ}" survives into the name unchanged.
                        return match.Value;
                }
            });
            // Every character that Path.GetInvalidFileNameChars lists is replaced, directory
            // separators included. The result is a bare file name that Path.Combine keeps inside
            // the working folder.
            foreach (var cInvalido in System.IO.Path.GetInvalidFileNameChars())
                sNome = sNome.Replace(cInvalido, '_');
            // Trim removes surrounding whitespace, then trailing dots and spaces are removed, so
            // "nome. " becomes "nome".
            sNome = sNome.Trim().TrimEnd('.', ' ');
            return sNome == String.Empty ? "backup" : sNome;
        }

        /// <summary>
        /// Roda o perfil. Retorna a exceção do que falhou (as falhas de uma base ou de um destino
        /// não derrubam as outras), ou null quando a execução terminou sem erro.
        /// </summary>
        public Exception Processar(clsBackup_Perfil objPerfil, Boolean bTeste, out StringBuilder sInfoAdicional)
        {
            // Assigned first so the caller always gets a builder, even when an exception leaves it
            // empty.
            sInfoAdicional = new StringBuilder();
            // Resets all per-run state, so the same instance can run several profiles one after
            // another without messages, ratios or responsibles leaking between runs.
            Concluido_Com_Avisos = false;
            myErros.Clear();
            myAvisos.Clear();
            myInfo.Clear();
            myResponsaveis = null;
            myRazoes_Zip.Clear();

            // The execution row is inserted before anything else. Each file row and the final
            // Registrar_Conclusao, including the one in the catch block, refer to its ID.
            var objExecucao = new clsBackup_Execucao(mySessao, myConexao);
            objExecucao.Perfil_ID = objPerfil.ID;
            objExecucao.Teste = bTeste;
            objExecucao.Inserir();
            myExecucao_ID = objExecucao.ID;

            try
            {
                // Taken once. Every file name in this run uses this same instant through {DATA},
                // and the duration line and the e-mail are measured from it.
                var dInicio = DateTime.Now;
                // Reads the instance data from the stored procedure. An exception here, or in the
                // two calls below, goes straight to the catch block.
                var objServidor = _Conferir_Servidor(objPerfil.Pasta_Trabalho);
                var lstBases = _Listar_Bases(objPerfil.ID);
                var lstDestinos = _Escolher_Destinos(objPerfil);

                // Express editions reject native backup compression, so a profile that forces it
                // is an error before any BACKUP is tried.
                if (objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada && objServidor.Express)
                    myErros.Add("O perfil liga a compressão nativa, que o SQL Server " + objServidor.Edicao + " não tem. Mude a compressão para \"padrão do servidor\" ou \"desligada\".");
                if (lstBases.Count == 0)
                    myErros.Add("Nenhuma base para copiar: confira a lista de bases do perfil.");
                if (lstDestinos.Count == 0)
                    myErros.Add("O perfil não tem destino ativo de um tipo disponível nesta versão do serviço: o backup não teria para onde ir.");

                // A test runs its checks even when errors were already found, to report everything
                // at once. A real run starts only when the three checks above added no error.
                if (bTeste)
                    _Testar(objPerfil, objServidor, lstBases, lstDestinos);
                else if (myErros.Count == 0)
                    _Executar(objPerfil, objServidor, lstBases, lstDestinos, dInicio);

                // Formatted with hh:mm:ss. The days component of the TimeSpan is not shown.
                myInfo.Add("Duração: " + (DateTime.Now - dInicio).ToString(@"hh\:mm\:ss") + ".");

                // O aviso vem antes do desfecho: uma falha ao gravá-lo entra na lista de avisos
                // da execução.
                if (bTeste)
                {
                    // Only in test mode: the e-mail settings and responsibles are checked, but no
                    // e-mail and no reminder are created.
                    _Conferir_Aviso(objPerfil);
                    _Conferir_Responsaveis(objPerfil);
                }
                else
                {
                    // Decides on its own, from the profile and the current lists, whether to write
                    // an e-mail. Any failure inside it becomes a warning, so it never aborts the
                    // run.
                    _Enviar_Aviso(objPerfil, objServidor, dInicio);
                }
                // The CRM reminder is only created for real runs with errors. Its warnings or info
                // lines still reach the summary because the summary is built after it.
                if (!bTeste && myErros.Count > 0)
                    _Criar_Lembrete(objPerfil, objServidor.Nome, dInicio);

                // The summary lists errors, then warnings, then info. The same text is stored with
                // the execution row and returned to the caller.
                var sCabecalho = bTeste ? "Teste do perfil de backup \"" + objPerfil.Nome + "\"" : "Backup do perfil \"" + objPerfil.Nome + "\"";
                sInfoAdicional.AppendLine(sCabecalho);
                foreach (var sErro in myErros) sInfoAdicional.AppendLine("ERRO: " + sErro);
                foreach (var sAviso in myAvisos) sInfoAdicional.AppendLine("AVISO: " + sAviso);
                foreach (var sInfo in myInfo) sInfoAdicional.AppendLine(sInfo);

                if (myErros.Count > 0)
                {
                    objExecucao.Registrar_Conclusao(clsBackup_Execucao.eSituacao.Erro, String.Join(Environment.NewLine, myErros), sInfoAdicional.ToString());
                    // An error run returns MensagemInformativa_Exception carrying the summary text
                    // instead of null. The execution row gets the joined errors as its error text.
                    return new MensagemInformativa_Exception(sInfoAdicional.ToString());
                }

                // The public flag is set only on this success path. Errors, or an exception, leave
                // it false.
                Concluido_Com_Avisos = myAvisos.Count > 0;
                objExecucao.Registrar_Conclusao(Concluido_Com_Avisos ? clsBackup_Execucao.eSituacao.Concluida_Com_Aviso : clsBackup_Execucao.eSituacao.Ok, String.Empty, sInfoAdicional.ToString());
                return null;
            }
            catch (Exception ex)
            {
                // Reached for failures outside the per-base handling, such as reading the server
                // or the base list. In test mode nothing is e-mailed or reminded.
                if (!bTeste)
                {
                    myErros.Add(ex.Message);
                    try
                    {
                        // The server may never have been read at this point, so a Servidor holding
                        // only the local machine name is built for the e-mail subject and body.
                        _Enviar_Aviso(objPerfil, new Servidor { Nome = Environment.MachineName }, DateTime.Now);
                    }
                    catch (Exception exAviso)
                    {
                        // _Enviar_Aviso already turns its own failures into warnings. This catch
                        // covers anything thrown before its own try block.
                        myAvisos.Add("Aviso por e-mail: não foi possível gravar o e-mail (" + exAviso.Message + ").");
                    }
                    _Criar_Lembrete(objPerfil, Environment.MachineName, DateTime.Now);
                }
                // The builder holds only what was appended before the exception, often nothing, so
                // the stored error text is just ex.Message.
                objExecucao.Registrar_Conclusao(clsBackup_Execucao.eSituacao.Erro, ex.Message, sInfoAdicional.ToString());
                return ex;
            }
            finally
            {
                // Runs on every path, including the early returns above, so each destination
                // connection opened by _Acesso is disposed.
                _Fechar_Destinos();
            }
        }

        /// <summary>
        /// Uma cadeia por base: backup na pasta de trabalho, compactação, cópia para cada
        /// destino e só então a .bak (e o ZIP) saem da pasta. Uma base que falha em qualquer
        /// passo não aborta as outras, e a retenção de cada destino só roda quando nada falhou
        /// nele.
        /// </summary>
        private void _Executar(clsBackup_Perfil objPerfil, Servidor objServidor, List<Base_Instancia> lstBases,
            List<clsBackup_Destino> lstDestinos, DateTime dInicio)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists. If it fails, no
                // base is processed, because the SQL Server would have nowhere to write.
                System.IO.Directory.CreateDirectory(objPerfil.Pasta_Trabalho);
            }
            catch (Exception ex)
            {
                myErros.Add("Não foi possível criar a pasta de trabalho " + objPerfil.Pasta_Trabalho + " com a conta " + Conta_Tarefa() + ": " + ex.Message);
                return;
            }

            // Iterates over a copy because failing destinations are removed from lstDestinos
            // inside the loop. A removed destination gets no copies, no retention, and is left out
            // of the destination count in the summary.
            foreach (var objDestino in lstDestinos.ToList())
            {
                try
                {
                    // The first _Acesso call also connects, so a connection failure lands in this
                    // catch just like a folder-creation failure.
                    _Acesso(objDestino).Garantir_Pasta();
                }
                catch (Exception ex)
                {
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + ex.Message + ". O destino ficou fora desta execução.");
                    lstDestinos.Remove(objDestino);
                }
            }
            // With every destination removed, no backup is made at all.
            if (lstDestinos.Count == 0)
                return;

            // Stays empty when the profile does not compress or defines no password. The empty
            // value means a ZIP without encryption in _Compactar.
            String sSenhaZip = String.Empty;
            var bCompacta = objPerfil.Zip != clsBackup_Perfil.eZip.Nao;
            if (bCompacta && objPerfil.Zip_Senha_Definida)
            {
                try
                {
                    // Read inside the try so that any exception raised while reading the stored
                    // password is reported like an empty one. In both cases no base is backed up.
                    sSenhaZip = objPerfil.Zip_Senha;
                    if (sSenhaZip.Length == 0)
                        throw new Exception("a senha gravada decifrou vazia. Defina a senha de novo.");
                }
                catch (Exception ex)
                {
                    myErros.Add("Senha do ZIP: " + ex.Message + " Nenhum backup foi feito.");
                    return;
                }
            }
            // When Zip is Nao, both flags are false and the raw .bak goes straight to the
            // destinations.
            var bPorBase = objPerfil.Zip == clsBackup_Perfil.eZip.PorBase;
            var bUnico = objPerfil.Zip == clsBackup_Perfil.eZip.UnicoZip;

            // Roots already handed out in this run, case-insensitive. Two bases whose masks give
            // the same name still get distinct files.
            var hsRaizes_Usadas = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
            // Destination IDs that failed at least one copy in this run. Retention is skipped for
            // them below.
            var hsDestinos_Com_Falha = new HashSet<Int32>();
            // Only used in single-ZIP mode. The .bak files wait here until every base is done.
            var lstGerados = new List<Bak_Gerado>();
            // Bases that reached at least one destination. In single-ZIP mode it is set in one
            // step after the shared ZIP is delivered.
            var iCopiadas = 0;

            foreach (var objBase in lstBases)
            {
                // Missing, tempdb, offline or unpermitted bases are skipped. The last case also
                // adds an error.
                if (_Pular_Base(objBase))
                    continue;
                // Checked right before each backup, because the earlier bases have already left
                // the working folder by then.
                if (!_Conferir_Espaco_Base(objPerfil, objBase.Nome))
                    continue;

                var sRaiz = _Raiz_Unica(objPerfil, objServidor, objBase.Nome, dInicio, lstDestinos, hsRaizes_Usadas);
                // Returns null after recording its own error, either for a failed BACKUP or a
                // failed verification.
                var objGerado = _Fazer_Backup(objPerfil, objServidor, objBase.Nome, sRaiz);
                if (objGerado == null)
                    continue;

                // In single-ZIP mode the .bak stays in the working folder. Delivery and deletion
                // happen after the loop.
                if (bUnico)
                {
                    lstGerados.Add(objGerado);
                    continue;
                }

                var sOrigem = objGerado.Caminho;
                var sInfo_Zip = String.Empty;
                if (bPorBase)
                {
                    var sCaminho_Zip = System.IO.Path.Combine(objPerfil.Pasta_Trabalho, sRaiz + EXTENSAO_ZIP);
                    // On failure the .bak stays in the working folder and the base is not
                    // delivered. _Compactar already recorded the error.
                    if (!_Compactar(new List<Bak_Gerado>() { objGerado }, sCaminho_Zip, objPerfil.Zip_Nivel, sSenhaZip, objBase.Nome, out var tsDuracao_Zip))
                        continue;
                    // The .bak is deleted once its ZIP exists and has been checked. The ZIP is
                    // what travels from here on.
                    _Apagar_Da_Pasta_Trabalho(objGerado.Caminho, objBase.Nome);
                    sOrigem = sCaminho_Zip;
                    sInfo_Zip = ", ZIP de " + Tamanho_Legivel(new System.IO.FileInfo(sCaminho_Zip).Length) + " em " + _Duracao(tsDuracao_Zip);
                }

                // When no destination received the file, it stays in the working folder and the
                // base is not counted.
                if (!_Entregar(sOrigem, lstDestinos, objBase.Nome, hsDestinos_Com_Falha, out var sInfo_Copias))
                    continue;
                iCopiadas++;
                // Example line: base, .bak size, backup time, optional verification time, optional
                // ZIP size and time, then one "cópia em …" entry per destination.
                myInfo.Add(objBase.Nome + ": " + Tamanho_Legivel(objGerado.Tamanho) + ", backup em " + _Duracao(objGerado.Duracao) + objGerado.Info_Conferencia + sInfo_Zip + "; " + sInfo_Copias);
            }

            // If the space check for the shared ZIP fails, no ZIP is made and the .bak files stay
            // in the working folder.
            if (bUnico && lstGerados.Count > 0 && _Conferir_Espaco_Zip_Unico(objPerfil, lstGerados))
            {
                // The profile name is passed as the base, so {BASE} in the mask becomes the
                // profile name for the shared ZIP.
                var sRaiz_Zip = _Raiz_Unica(objPerfil, objServidor, objPerfil.Nome, dInicio, lstDestinos, hsRaizes_Usadas);
                var sCaminho_Zip = System.IO.Path.Combine(objPerfil.Pasta_Trabalho, sRaiz_Zip + EXTENSAO_ZIP);
                // An empty base name makes the helpers label their messages and file rows as "ZIP
                // único".
                if (_Compactar(lstGerados, sCaminho_Zip, objPerfil.Zip_Nivel, sSenhaZip, String.Empty, out var tsDuracao_Zip))
                {
                    // The .bak files are deleted once the checked ZIP exists, even before
                    // delivery. If delivery then fails, only the ZIP is left in the working
                    // folder.
                    foreach (var objBak in lstGerados)
                        _Apagar_Da_Pasta_Trabalho(objBak.Caminho, objBak.Base);
                    var lTamanho_Zip = new System.IO.FileInfo(sCaminho_Zip).Length;
                    if (_Entregar(sCaminho_Zip, lstDestinos, String.Empty, hsDestinos_Com_Falha, out var sInfo_Copias))
                    {
                        // Every base in the ZIP counts as copied only when at least one
                        // destination received the shared ZIP.
                        iCopiadas = lstGerados.Count;
                        foreach (var objBak in lstGerados)
                            myInfo.Add(objBak.Base + ": " + Tamanho_Legivel(objBak.Tamanho) + ", backup em " + _Duracao(objBak.Duracao) + objBak.Info_Conferencia + ".");
                        myInfo.Add("ZIP único " + System.IO.Path.GetFileName(sCaminho_Zip) + " de " + Tamanho_Legivel(lTamanho_Zip) + ", compactado em " + _Duracao(tsDuracao_Zip) + "; " + sInfo_Copias);
                    }
                }
            }

            // Example: "2 de 3 base(s) copiada(s) para 2 destino(s), um ZIP por base sem senha."
            // The total counts every listed base, skipped ones included.
            myInfo.Insert(0, String.Format("{0} de {1} base(s) copiada(s) para {2} destino(s)", iCopiadas, lstBases.Count, lstDestinos.Count) + (bPorBase ? ", um ZIP por base" : bUnico ? ", num ZIP único" : String.Empty) + (objPerfil.Zip != clsBackup_Perfil.eZip.Nao ? (sSenhaZip.Length > 0 ? " com senha" : " sem senha") : String.Empty) + ".");

            // Retention runs only on a destination that got every copy sent to it in this run, and
            // only when at least one base was delivered.
            foreach (var objDestino in lstDestinos)
            {
                if (hsDestinos_Com_Falha.Contains(objDestino.ID))
                    myAvisos.Add("Destino " + _Descricao(objDestino) + ": a retenção não rodou, porque houve falha de cópia para ele nesta execução.");
                else if (iCopiadas == 0)
                    myAvisos.Add("Destino " + _Descricao(objDestino) + ": a retenção não rodou, porque nenhum backup chegou a ele nesta execução.");
                else
                    _Aplicar_Retencao_Protegida(objDestino, false);
            }
        }

        /// <summary>
        /// Envia a .bak (ou o ZIP) para cada destino da lista. Não aborta no primeiro destino com
        /// falha: o backup tem que chegar aos outros. false quando nenhum destino recebeu o
        /// arquivo.
        ///
        /// O arquivo só sai da pasta de trabalho quando chega em pelo menos um destino.
        /// </summary>
        private Boolean _Entregar(String sOrigem, List<clsBackup_Destino> lstDestinos, String sBase, HashSet<Int32> hsDestinos_Com_Falha,
            out String sInfo_Copias)
        {
            // Collects one description per destination that received the file, joined into the
            // info line.
            var lstCopias = new List<String>();
            var iOk = 0;
            foreach (var objDestino in lstDestinos)
            {
                // A failed copy is recorded by _Copiar_Para_Destino. The loop goes on so the other
                // destinations still get the file.
                if (!_Copiar_Para_Destino(sOrigem, objDestino, sBase, out var tsDuracao))
                {
                    hsDestinos_Com_Falha.Add(objDestino.ID);
                    continue;
                }
                iOk++;
                // For S3 the text is the destination description plus the file name. Other types
                // show the full path from the destination object.
                var sLocal = objDestino.Tipo == clsBackup_Destino.eTipo.AmazonS3
                    ? _Descricao(objDestino) + "/" + System.IO.Path.GetFileName(sOrigem)
                    : _Acesso(objDestino).Caminho_Completo(System.IO.Path.GetFileName(sOrigem));
                lstCopias.Add("cópia em " + _Duracao(tsDuracao) + _Acesso(objDestino).Detalhe_Envio + ": " + sLocal);
            }
            sInfo_Copias = String.Join("; ", lstCopias);
            // With zero successes the file stays in the working folder, and the error names where
            // it is.
            if (iOk == 0)
            {
                myErros.Add((sBase.Length > 0 ? sBase : "ZIP único") + ": nenhum destino recebeu o backup; o arquivo ficou em " + sOrigem + ".");
                return false;
            }
            // Reached when at least one destination has the file. A deletion failure here only
            // adds a warning.
            _Apagar_Da_Pasta_Trabalho(sOrigem, sBase);
            return true;
        }

        /// <summary>
        /// Wraps retention so any exception becomes a warning. With bSimular true (test mode)
        /// nothing is deleted and no row is marked.
        /// </summary>
        private void _Aplicar_Retencao_Protegida(clsBackup_Destino objDestino, Boolean bSimular)
        {
            try
            {
                _Aplicar_Retencao(objDestino, bSimular);
            }
            catch (Exception ex)
            {
                myAvisos.Add("Retenção em " + _Descricao(objDestino) + ": não rodou (" + ex.Message + "). Nada foi apagado por ela nesta execução; os backups desta execução estão entregues.");
            }
        }

        private void _Aplicar_Retencao(clsBackup_Destino objDestino, Boolean bSimular)
        {
            var sDescricao = _Descricao(objDestino);
            // Zero days turns retention off for this destination. Nothing is listed or deleted.
            if (objDestino.Retencao_Dias == 0)
            {
                myInfo.Add("Retenção em " + sDescricao + ": desligada (0 dias); nada é apagado.");
                return;
            }

            // Cópia registrada que sumiu do destino por fora é marcada como apagada e deixa de
            // contar entre as cópias mantidas; na simulação, só é contada.
            var objListagem = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Retencao");
            // First pass, with @todas set: every copy recorded for this destination is probed to
            // find the ones that no longer exist.
            objListagem.Adicionar_Parametro("@bkde_id", SqlDbType.Int, objDestino.ID, false);
            objListagem.Adicionar_Parametro("@todas", SqlDbType.Bit, true, false);
            myConexao.Carregar_Stored_Procedure(objListagem, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            var iAusentes = 0;
            foreach (DataRow drItem in objListagem.Retorno_DataSet.Tables[0].Rows)
            {
                var sCaminho = drItem["bkea_caminho"].ToString();
                // Tamanho returns a negative value for a path that is not in the destination. Any
                // value of zero or more means the file is there.
                if (_Acesso(objDestino).Tamanho(sCaminho) >= 0)
                    continue;
                iAusentes++;
                if (!bSimular)
                {
                    // Outside a simulation, the missing copy is marked deleted at once, so the
                    // second listing no longer counts it among the kept copies.
                    _Registrar_Exclusao(Convert.ToInt32(drItem["bkea_id"]));
                    myAvisos.Add("Retenção em " + sDescricao + ": " + System.IO.Path.GetFileName(sCaminho) + " já não estava no destino (apagado por fora); marcado como apagado e deixa de contar entre as cópias mantidas.");
                }
            }
            objListagem.Retorno_DataSet.Dispose();
            // A simulation marks nothing, so it only reports how many rows the real run would
            // mark.
            if (bSimular && iAusentes > 0)
                myAvisos.Add(String.Format("Retenção em {0}: {1} cópia(s) registrada(s) já não estão no destino (apagadas por fora); no backup, serão marcadas como apagadas e deixam de contar entre as cópias mantidas.", sDescricao, iAusentes));

            // Relida depois das marcações acima: os arquivos que sumiram do destino não entram
            // na conta de quem tem de sobrar.
            var objAtuais = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Retencao");
            // Second pass without @todas. Each row returned is treated as a file to delete. Which
            // rows come back is decided by the stored procedure for this destination.
            objAtuais.Adicionar_Parametro("@bkde_id", SqlDbType.Int, objDestino.ID, false);
            myConexao.Carregar_Stored_Procedure(objAtuais, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            var drArquivos = objAtuais.Retorno_DataSet.Tables[0];

            var iApagados = 0;
            Int64 lLiberado = 0;
            foreach (DataRow drArquivo in drArquivos.Rows)
            {
                var iArquivo_ID = Convert.ToInt32(drArquivo["bkea_id"]);
                var sCaminho = drArquivo["bkea_caminho"].ToString();
                // A row without a recorded size gets -1. Such a row can never match an existing
                // file, so it is never deleted.
                var lRegistrado = drArquivo["bkea_tamanho"] == DBNull.Value ? -1L : Convert.ToInt64(drArquivo["bkea_tamanho"]);

                var lAtual = _Acesso(objDestino).Tamanho(sCaminho);
                // In a simulation the missing copies were not marked in the first pass, so they
                // can show up here again and are skipped without a second warning.
                if (lAtual < 0)
                {
                    if (!bSimular)
                    {
                        _Registrar_Exclusao(iArquivo_ID);
                        myAvisos.Add("Retenção em " + sDescricao + ": " + System.IO.Path.GetFileName(sCaminho) + " já não estava no destino (apagado por fora); marcado como apagado.");
                    }
                    continue;
                }
                // A file whose current size differs from the recorded size is left in place.
                // Example: recorded 5.0 GB, found 4.2 GB gives a warning and no deletion.
                if (lAtual != lRegistrado)
                {
                    myAvisos.Add("Retenção em " + sDescricao + ": " + System.IO.Path.GetFileName(sCaminho) + " tem " + Tamanho_Legivel(lAtual) + " e o backup registrado tinha " + Tamanho_Legivel(lRegistrado) + "; não é mais o arquivo gerado pelo perfil e não foi apagado.");
                    continue;
                }

                if (!bSimular)
                {
                    try
                    {
                        // The row is marked deleted only after Apagar succeeds. A failed deletion
                        // adds a warning and leaves the row as it was.
                        _Acesso(objDestino).Apagar(sCaminho);
                    }
                    catch (Exception ex)
                    {
                        myAvisos.Add("Retenção em " + sDescricao + ": não foi possível apagar " + System.IO.Path.GetFileName(sCaminho) + " (" + ex.Message + ").");
                        continue;
                    }
                    _Registrar_Exclusao(iArquivo_ID);
                }
                // In a simulation this counts what would be deleted, using the current size of
                // each file.
                iApagados++;
                lLiberado += lAtual;
            }
            objAtuais.Retorno_DataSet.Dispose();

            // The rule text only echoes the destination's settings for the message. The selection
            // itself came from the stored procedure.
            var sRegra = String.Format("mais antigos que {0} dia(s), mantendo no mínimo {1} cópia(s) de cada base",
                objDestino.Retencao_Dias, objDestino.Retencao_Minimo);
            if (bSimular)
                myInfo.Add(String.Format("Retenção em {0} ({1}): hoje apagaria {2} arquivo(s), {3}.", sDescricao, sRegra, iApagados, Tamanho_Legivel(lLiberado)));
            else
                myInfo.Add(String.Format("Retenção em {0} ({1}): {2} arquivo(s) apagado(s), {3} liberados.", sDescricao, sRegra, iApagados, Tamanho_Legivel(lLiberado)));
        }

        /// <summary>
        /// Marks an existing file row as deleted by the current execution, which is why
        /// myExecucao_ID is passed.
        /// </summary>
        private void _Registrar_Exclusao(Int32 iArquivo_ID)
        {
            var objArquivo = new clsBackup_Execucao_Arquivo(mySessao, myConexao);
            objArquivo.ID = iArquivo_ID;
            objArquivo.Registrar_Exclusao(myExecucao_ID);
        }

        /// <summary>
        /// Roda o BACKUP DATABASE com o caminho na pasta de trabalho e, se o perfil pede, a
        /// conferência. Retorna null quando a base falha (o erro fica registrado).
        /// </summary>
        private Bak_Gerado _Fazer_Backup(clsBackup_Perfil objPerfil, Servidor objServidor, String sBase, String sRaiz)
        {
            // The same path string goes to the stored procedure, which has the SQL Server write
            // there, and is then read locally through FileInfo. Both sides must see the working
            // folder under that path.
            var sArquivo_Bak = sRaiz + EXTENSAO_BAK;
            var sCaminho_Bak = System.IO.Path.Combine(objPerfil.Pasta_Trabalho, sArquivo_Bak);
            // Timed separately for success and failure, so the file row always carries a duration
            // in milliseconds.
            var tsInicio = Stopwatch.StartNew();
            try
            {
                var objBackup = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Backup_Database");
                objBackup.Adicionar_Parametro("@base", SqlDbType.NVarChar, sBase, false);
                objBackup.Adicionar_Parametro("@caminho", SqlDbType.NVarChar, sCaminho_Bak, false);
                // The profile's COPY_ONLY, CHECKSUM and native compression settings are passed on
                // as they are. The compression enum goes as its integer value.
                objBackup.Adicionar_Parametro("@copy_only", SqlDbType.Bit, objPerfil.Copy_Only, false);
                objBackup.Adicionar_Parametro("@checksum", SqlDbType.Bit, objPerfil.Checksum, false);
                objBackup.Adicionar_Parametro("@compressao", SqlDbType.TinyInt, (Int32)objPerfil.Compressao_Nativa, false);
                myConexao.Executar_Stored_Procedure(objBackup, null, 0);
            }
            catch (Exception ex)
            {
                tsInicio.Stop();
                var sErro = sBase + ": o backup falhou. " + ex.Message;
                // "Operating system error 5" is the Windows access-denied code. The message then
                // names the SQL Server service account that needs write access to the folder.
                if (ex.Message.Contains("Operating system error 5") || ex.Message.Contains("error 5("))
                    sErro += " A conta do serviço do SQL Server (" + (objServidor.Conta_Servico ?? "não identificada") + ") precisa de permissão de gravação em " + objPerfil.Pasta_Trabalho + ".";
                myErros.Add(sErro);
                // Failed rows use Int32.MinValue as destination (the working folder) and
                // Int64.MinValue as size.
                _Registrar_Arquivo(sBase, Int32.MinValue, sArquivo_Bak, sCaminho_Bak, Int64.MinValue, (Int32)tsInicio.ElapsedMilliseconds, sErro);
                return null;
            }
            tsInicio.Stop();

            var objGerado = new Bak_Gerado();
            objGerado.Base = sBase;
            objGerado.Caminho = sCaminho_Bak;
            // The size is read from the file the server just wrote. This line is outside the try,
            // so an exception here is not turned into a per-base error.
            objGerado.Tamanho = new System.IO.FileInfo(sCaminho_Bak).Length;
            objGerado.Duracao = tsInicio.Elapsed;
            // The .bak row is recorded as Ok before verification. A later verification failure
            // adds an error but does not change this row.
            _Registrar_Arquivo(sBase, Int32.MinValue, sArquivo_Bak, sCaminho_Bak, objGerado.Tamanho, (Int32)tsInicio.ElapsedMilliseconds, String.Empty);

            if (objPerfil.Verificar)
            {
                // Without the permission the backup is delivered unverified, and the warning
                // appears once per run.
                if (!objServidor.Pode_Verificar)
                {
                    _Avisar_Sem_Permissao_Conferir();
                }
                else
                {
                    var tsInicio_Conferencia = Stopwatch.StartNew();
                    try
                    {
                        var objVerificar = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Verificar_Backup");
                        objVerificar.Adicionar_Parametro("@caminho", SqlDbType.NVarChar, sCaminho_Bak, false);
                        objVerificar.Adicionar_Parametro("@checksum", SqlDbType.Bit, objPerfil.Checksum, false);
                        myConexao.Executar_Stored_Procedure(objVerificar, null, 0);
                        tsInicio_Conferencia.Stop();
                        objGerado.Info_Conferencia = ", conferido em " + _Duracao(tsInicio_Conferencia.Elapsed);
                    }
                    catch (Exception ex)
                    {
                        tsInicio_Conferencia.Stop();
                        // Permission errors raised by VERIFYONLY itself get the same treatment as
                        // the missing flag: the backup is delivered unverified.
                        if (_Erro_De_Permissao(ex))
                        {
                            _Avisar_Sem_Permissao_Conferir();
                        }
                        else
                        {
                            // Any other verification failure stops this base. The .bak stays in
                            // the working folder and is not compressed or delivered.
                            myErros.Add(sBase + ": o backup foi gravado, mas não passou na conferência (RESTORE VERIFYONLY) e não foi entregue. " + ex.Message + " O arquivo ficou em " + sCaminho_Bak + ".");
                            return null;
                        }
                    }
                }
            }
            return objGerado;
        }

        /// <summary>
        /// Uma vez por execução: sem a permissão, os backups são entregues sem conferir.
        /// </summary>
        private void _Avisar_Sem_Permissao_Conferir()
        {
            // Adds the warning only on the first call. Later calls return at once.
            if (myAvisou_Sem_Permissao_Conferir)
                return;
            myAvisou_Sem_Permissao_Conferir = true;
            myAvisos.Add("Conferência do backup: o login do token não tem a permissão CREATE DATABASE, que o RESTORE VERIFYONLY exige; os backups foram entregues sem conferir. O administrador pode dar a permissão ao login ou desligar a conferência no perfil.");
        }

        /// <summary>
        /// True quando a falha do VERIFYONLY é falta de permissão (erros 262 e 229 do SQL Server).
        /// </summary>
        private static Boolean _Erro_De_Permissao(Exception ex)
        {
            // Only SqlException is inspected. Any other exception type counts as a real
            // verification failure.
            if (!(ex is Microsoft.Data.SqlClient.SqlException objSql))
                return false;
            // Every error in the collection is checked, not just the first.
            foreach (Microsoft.Data.SqlClient.SqlError objErro in objSql.Errors)
            {
                if (objErro.Number == 262 || objErro.Number == 229)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compacta os .bak num ZIP com o Chilkat, com AES de 256 bits quando há senha, e confere
        /// o ZIP gravado. Na falha, o ZIP é apagado e os .bak ficam na pasta de trabalho.
        /// </summary>
        private Boolean _Compactar(List<Bak_Gerado> lstBaks, String sCaminho_Zip, Int32 iNivel, String sSenha, String sBase,
            out TimeSpan tsDuracao)
        {
            // Label for messages. An empty base name means the shared ZIP of all bases.
            var sRotulo_Base = sBase.Length > 0 ? sBase : "ZIP único";
            var tsInicio = Stopwatch.StartNew();
            try
            {
                var zip = new Chilkat.Zip();
                // Temporary files go to the ZIP's own folder, the working folder, whose space was
                // checked beforehand.
                zip.TempDir = System.IO.Path.GetDirectoryName(sCaminho_Zip);
                // Each failing Chilkat call returns false and is turned into an IOException with a
                // trimmed LastErrorText, so all failures share the catch below.
                if (!zip.NewZip(sCaminho_Zip))
                    throw new System.IO.IOException(Resumo_Chilkat(zip.LastErrorText));
                // The profile's level is passed to Chilkat as it is.
                zip.SetCompressionLevel(iNivel);
                if (sSenha.Length > 0)
                {
                    zip.Encryption = 4; // AES compatível com o WinZip
                    // A 256-bit key with the AES mode above. Encryption is only set when a
                    // password was given.
                    zip.EncryptKeyLength = 256;
                    zip.EncryptPassword = sSenha;
                }
                foreach (var objBak in lstBaks)
                {
                    // _Conferir_Zip matches entries by bare file name, so the entry names stored
                    // here must equal Path.GetFileName of each .bak.
                    if (!zip.AddFile(objBak.Caminho, false))
                        throw new System.IO.IOException(Resumo_Chilkat(zip.LastErrorText));
                }
                if (!zip.WriteZipAndClose())
                    throw new System.IO.IOException(Resumo_Chilkat(zip.LastErrorText));
                // The written ZIP is reopened and checked. A mismatch throws IOException and is
                // handled like a write failure.
                _Conferir_Zip(sCaminho_Zip, lstBaks);
            }
            catch (Exception ex)
            {
                tsInicio.Stop();
                tsDuracao = tsInicio.Elapsed;
                // The .bak files are never deleted here. The callers delete them only after this
                // returns true.
                var sErro = sRotulo_Base + ": a compactação em ZIP falhou (" + ex.Message + "). O backup (.bak) ficou na pasta de trabalho.";
                myErros.Add(sErro);
                // The failed ZIP gets a file row with the working-folder destination
                // (Int32.MinValue) and an unknown size (Int64.MinValue).
                _Registrar_Arquivo(sBase, Int32.MinValue, System.IO.Path.GetFileName(sCaminho_Zip), sCaminho_Zip, Int64.MinValue, (Int32)tsInicio.ElapsedMilliseconds, sErro);
                try
                {
                    // A partial ZIP is removed so that a later run does not see it as an existing
                    // root. Errors while removing it are ignored.
                    if (System.IO.File.Exists(sCaminho_Zip))
                        System.IO.File.Delete(sCaminho_Zip);
                }
                catch { }
                return false;
            }

            tsInicio.Stop();
            tsDuracao = tsInicio.Elapsed;
            // The success row records the ZIP's real size on disk.
            _Registrar_Arquivo(sBase, Int32.MinValue, System.IO.Path.GetFileName(sCaminho_Zip), sCaminho_Zip,
                new System.IO.FileInfo(sCaminho_Zip).Length, (int)tsInicio.ElapsedMilliseconds, String.Empty);
            return true;
        }

        /// <summary>
        /// Reabre o ZIP gravado e confere que traz exatamente os .bak esperados, cada um com o
        /// tamanho original.
        /// </summary>
        private static void _Conferir_Zip(String sCaminhoZip, List<Bak_Gerado> lstBaks)
        {
            // Keyed by bare file name. _Raiz_Unica keeps roots distinct within a run, so
            // ToDictionary finds no duplicate keys.
            var dicEsperados = lstBaks.ToDictionary(objBak => System.IO.Path.GetFileName(objBak.Caminho), objBak => objBak.Tamanho, StringComparer.OrdinalIgnoreCase);
            var zip = new Chilkat.Zip();
            if (!zip.OpenZip(sCaminhoZip))
                throw new System.IO.IOException("o ZIP gravado não abre: " + Resumo_Chilkat(zip.LastErrorText));
            try
            {
                // The entry count must match exactly, so a missing or extra entry fails before
                // sizes are compared.
                if (zip.NumEntries != dicEsperados.Count)
                    throw new System.IO.IOException(String.Format("o ZIP gravado tem {0} arquivo(s) e deveria ter {1}", zip.NumEntries, dicEsperados.Count));
                // One ZipEntry object is reused for every index.
                var objEntry = new Chilkat.ZipEntry();
                for (int iIndice = 0; iIndice < zip.NumEntries; iIndice++)
                {
                    if (!zip.EntryAt(iIndice, objEntry))
                        throw new System.IO.IOException("não foi possível ler o ZIP gravado: " + Resumo_Chilkat(zip.LastErrorText));
                    if (!dicEsperados.TryGetValue(objEntry.FileName, out var lTamanho_Esperado))
                        throw new System.IO.IOException("o ZIP gravado tem um arquivo inesperado (" + objEntry.FileName + ")");
                    // The uncompressed length must equal the .bak size measured right after the
                    // backup, byte for byte.
                    if (objEntry.UncompressedLength64 != lTamanho_Esperado)
                        throw new System.IO.IOException(objEntry.FileName + " ficou com " + Tamanho_Legivel(objEntry.UncompressedLength64) + " no ZIP e o original tem " + Tamanho_Legivel(lTamanho_Esperado));
                }
            }
            finally
            {
                // CloseZip runs even when a check throws, so the ZIP is released before _Compactar
                // tries to delete it.
                zip.CloseZip();
            }
        }

        /// <summary>
        /// Resume o LastErrorText do Chilkat para a mensagem: as últimas linhas que descrevem um
        /// erro (ou, sem nenhuma, as últimas linhas de detalhe), no máximo 400 caracteres.
        /// </summary>
        internal static String Resumo_Chilkat(String sLastErrorText)
        {
            // Two lists: lines that match the error pattern, and every remaining detail line as a
            // fallback. Both keep first-seen order and skip duplicates.
            var lstEncontradas = new List<String>();
            var lstSecundarias = new List<String>();
            // Splitting on both CR and LF with RemoveEmptyEntries treats CRLF as one line break.
            foreach (var sLinha_Bruta in (sLastErrorText ?? String.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var sLinha = sLinha_Bruta.Trim();
                // Drops separators ("--"), header lines ending in ":" and "..." lines, which carry
                // no cause.
                if (sLinha.Length == 0 || sLinha.StartsWith("--") || sLinha.EndsWith(":") || sLinha == "...")
                    continue;
                // Skips the fixed header lines listed in myCabecalho_Chilkat, matched as "Name:"
                // without regard to case.
                if (myCabecalho_Chilkat.Any(sItem => sLinha.StartsWith(sItem + ":", StringComparison.OrdinalIgnoreCase)))
                    continue;
                if (!lstSecundarias.Contains(sLinha))
                    lstSecundarias.Add(sLinha);
                if (rgxMotivo_Chilkat.IsMatch(sLinha) && !lstEncontradas.Contains(sLinha))
                    lstEncontradas.Add(sLinha);
            }
            // Error lines are used when at least one exists. Otherwise the plain detail lines are
            // used.
            var lstLinhas = lstEncontradas.Count > 0 ? lstEncontradas : lstSecundarias;
            // As linhas mais fundas são o motivo de verdade: o topo da pilha fica acima (contexto).
            var sResumo = String.Join(" | ", lstLinhas.Skip(Math.Max(0, lstLinhas.Count - 4)));
            // Empty or null input, or input with only filtered lines, gives a fixed placeholder
            // instead of an empty message.
            if (sResumo.Length == 0)
                sResumo = "sem detalhe do componente";
            // Cut at 400 characters with "..." appended, so the result is at most 403 characters.
            return sResumo.Length > 400 ? sResumo.Substring(0, 400) + "..." : sResumo;
        }

        private Boolean _Copiar_Para_Destino(String sOrigem, clsBackup_Destino objDestino, String sBase, out TimeSpan tsDuracao)
        {
            var sArquivo = System.IO.Path.GetFileName(sOrigem);
            // The destination path is computed before sending so that a failure row still records
            // where the file was meant to go.
            var sCaminho_Destino = _Acesso(objDestino).Caminho_Completo(sArquivo);
            // The size is taken from the local file before sending. Retention later compares the
            // size found in the destination with the recorded size.
            var lTamanho = new System.IO.FileInfo(sOrigem).Length;
            var tsInicio = Stopwatch.StartNew();
            try
            {
                // The destination object decides how the file travels. Any exception it throws is
                // reported as a copy failure for this destination only.
                _Acesso(objDestino).Enviar(sOrigem, sArquivo);
            }
            catch (Exception ex)
            {
                tsInicio.Stop();
                tsDuracao = tsInicio.Elapsed;
                var sErro = (sBase.Length > 0 ? sBase : "ZIP único") + ": o backup foi gerado, mas a cópia para " + _Descricao(objDestino) + " falhou (" + ex.Message + ").";
                myErros.Add(sErro);
                _Registrar_Arquivo(sBase, objDestino.ID, sArquivo, sCaminho_Destino, Int64.MinValue, (Int32)tsInicio.ElapsedMilliseconds, sErro);
                return false;
            }
            tsInicio.Stop();
            tsDuracao = tsInicio.Elapsed;
            // Success row tied to the destination ID. These rows are what retention later lists
            // and deletes.
            _Registrar_Arquivo(sBase, objDestino.ID, sArquivo, sCaminho_Destino, lTamanho, (Int32)tsInicio.ElapsedMilliseconds, String.Empty);
            return true;
        }

        private void _Apagar_Da_Pasta_Trabalho(String sCaminho, String sBase)
        {
            try
            {
                // A failure only becomes a warning. A leftover file also makes _Raiz_Em_Uso treat
                // that root as taken in later runs.
                System.IO.File.Delete(sCaminho);
            }
            catch (Exception ex)
            {
                myAvisos.Add((sBase.Length > 0 ? sBase : "ZIP único") + ": não foi possível apagar " + sCaminho + " da pasta de trabalho (" + ex.Message + ").");
            }
        }

        private Boolean _Pular_Base(Base_Instancia objBase)
        {
            // The checks run in this order. Only the last one, missing BACKUP permission, is an
            // error; the others are warnings. Any of them makes the base be skipped.
            if (!objBase.Existe)
            {
                myAvisos.Add(objBase.Nome + ": a base não existe nesta instância e foi pulada. Tire-a da lista do perfil, se foi desativada de propósito.");
                return true;
            }
            // tempdb is skipped by name, whatever the stored procedure says about it.
            if (String.Equals(objBase.Nome, "tempdb", StringComparison.OrdinalIgnoreCase))
            {
                myAvisos.Add("tempdb: não tem backup (o SQL Server a recria a cada reinício) e foi pulada.");
                return true;
            }
            if (!objBase.Online)
            {
                myAvisos.Add(objBase.Nome + ": a base não está online (" + objBase.Estado + ") e foi pulada.");
                return true;
            }
            if (!objBase.Permissao)
            {
                myErros.Add(objBase.Nome + ": o login do token não tem permissão de backup nesta base (BACKUP DATABASE). O administrador precisa dar a permissão (db_backupoperator).");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nome da cópia de uma base, ou do ZIP único, que não repete nesta execução, na pasta de
        /// trabalho nem nos destinos. Na primeira colisão, se a máscara não traz o nome da base,
        /// ele é acrescentado; depois vem um sufixo numérico.
        /// </summary>
        private String _Raiz_Unica(clsBackup_Perfil objPerfil, Servidor objServidor, String sBase, DateTime dInicio, List<clsBackup_Destino> lstDestinos, HashSet<String> hsRaizes_Usadas)
        {
            // Builds the name with type "FULL" and the run's start time, so every base in a run
            // shares the same timestamp.
            var sBase_Raiz = Montar_Nome_Arquivo(objPerfil.Mascara_Nome, sBase, objPerfil.Nome, objServidor.Nome, "FULL", dInicio);
            var sRaiz = sBase_Raiz;
            var iSufixo = 1;
            while (_Raiz_Em_Uso(sRaiz, objPerfil.Pasta_Trabalho, lstDestinos, hsRaizes_Usadas))
            {
                // Example with mask "{PERFIL}" and profile "Noite", base "Vendas": "Noite" is
                // taken, so it tries "Noite_Vendas", then "Noite_3", "Noite_4". If the mask
                // already holds the base name, the tries are "X_2", "X_3" and so on.
                sRaiz = iSufixo == 1 && sBase_Raiz.IndexOf(sBase, StringComparison.OrdinalIgnoreCase) < 0
                    ? Montar_Nome_Arquivo(sBase_Raiz + "_{BASE}", sBase, objPerfil.Nome, objServidor.Nome, "FULL", dInicio)
                    : sBase_Raiz + "_" + (iSufixo + 1);
                iSufixo++;
            }
            // Reserved at once, so the next base or the shared ZIP cannot reuse it, even if this
            // backup then fails.
            hsRaizes_Usadas.Add(sRaiz);
            return sRaiz;
        }

        /// <summary>
        /// Raiz já usada nesta execução ou com arquivo .bak ou .zip já existente na pasta de
        /// trabalho ou em algum destino: o que já estiver lá nunca é sobrescrito.
        /// </summary>
        private Boolean _Raiz_Em_Uso(String sRaiz, String sPasta_Trabalho, List<clsBackup_Destino> lstDestinos, HashSet<String> hsRaizes_Usadas)
        {
            // Roots handed out earlier in this run count as used even when no file was written for
            // them.
            if (hsRaizes_Usadas.Contains(sRaiz))
                return true;
            foreach (var sExtensao in new[] { EXTENSAO_BAK, EXTENSAO_ZIP })
            {
                if (System.IO.File.Exists(System.IO.Path.Combine(sPasta_Trabalho, sRaiz + sExtensao)))
                    return true;
                // Probes each destination through its Tamanho method. This opens the connection
                // through _Acesso on first use.
                if (lstDestinos.Any(objDestino => _Acesso(objDestino).Tamanho(_Acesso(objDestino).Caminho_Completo(sRaiz + sExtensao)) >= 0))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts one file row for the current execution. The status is Ok when the error text is
        /// empty or whitespace, otherwise Erro.
        /// </summary>
        private void _Registrar_Arquivo(String sBase, Int32 iDestino_ID, String sArquivo, String sCaminho, Int64 lTamanho, Int32 iDuracao_Ms, String sErro)
        {
            var objArquivo = new clsBackup_Execucao_Arquivo(mySessao, myConexao);
            objArquivo.Execucao_ID = myExecucao_ID;
            objArquivo.Destino_ID = iDestino_ID;
            objArquivo.Base = sBase;
            objArquivo.Arquivo = sArquivo;
            objArquivo.Caminho = sCaminho;
            objArquivo.Tamanho = lTamanho;
            objArquivo.Duracao_Ms = iDuracao_Ms;
            objArquivo.Situacao = sErro.IsNullOrWhiteSpace() ? clsBackup_Execucao_Arquivo.eSituacao.Ok : clsBackup_Execucao_Arquivo.eSituacao.Erro;
            objArquivo.Erro = sErro;
            objArquivo.Inserir();
        }

        /// <summary>
        /// Estimativa de uma base ANTES de gravar: o último backup deste perfil; sem ele, o
        /// último backup completo registrado no SQL Server; na falta dos dois, o espaço de dados
        /// em uso na base. null quando não dá para medir.
        /// </summary>
        private Estimativa _Estimar_Base(clsBackup_Perfil objPerfil, String sBase)
        {
            // Any failure, including a result with no row, makes the whole method return null. The
            // caller then proceeds without checking space.
            try
            {
                var objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Estimar_Base");
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, objPerfil.ID, false);
                objSP.Adicionar_Parametro("@base", SqlDbType.NVarChar, sBase, false);
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                var drEstimativa = objSP.Retorno_DataSet.Tables[0].Rows[0];
                // Reads a column as a nullable long, so database nulls become null instead of
                // throwing.
                Func<String, Int64?> fLer = sColuna => drEstimativa[sColuna] != DBNull.Value ? Convert.ToInt64(drEstimativa[sColuna]) : (Int64?)null;
                var lBak_Historico = fLer("bak_historico");
                var lZip_Historico = fLer("zip_historico");
                var lBak_Msdb = fLer("msdb_backup");
                var lMsdb_Comprimido = fLer("msdb_comprimido");
                var lDados_Usados = fLer("dados_usados");
                objSP.Retorno_DataSet.Dispose();

                var objEstimativa = new Estimativa();
                if (lBak_Historico.HasValue)
                {
                    objEstimativa.Bak = lBak_Historico.Value;
                    objEstimativa.Origem = "último backup deste perfil";
                }
                else if (lBak_Msdb.HasValue)
                {
                    // With native compression forced on and a compressed size recorded, the
                    // compressed size is used, because the .bak will come out compressed.
                    objEstimativa.Bak = objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada && lMsdb_Comprimido.HasValue ? lMsdb_Comprimido.Value : lBak_Msdb.Value;
                    objEstimativa.Origem = "último backup completo registrado no SQL Server";
                }
                else if (lDados_Usados.HasValue)
                {
                    objEstimativa.Bak = lDados_Usados.Value;
                    objEstimativa.Origem = "espaço de dados em uso na base";
                }
                else
                    return null;

                // The lifted comparison is false when there is no history. Example: history 10 GB
                // .bak and 4 GB ZIP gives 0.4. Without history the default 0.6 applies, even when
                // the size came from the server's records or the data space.
                objEstimativa.Razao_Zip = lBak_Historico > 0 && lZip_Historico.HasValue ? (Double)lZip_Historico.Value / lBak_Historico.Value : cntRazao_Zip_Padrao;
                return objEstimativa;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Bytes livres do disco da pasta, ou -1 quando não dá para ler (pasta fora de disco
        /// local resolvível, como caminho UNC).
        /// </summary>
        internal static Int64 Espaco_Livre(String sPasta)
        {
            try
            {
                // GetFullPath resolves relative paths. A root starting with "\" (a UNC share)
                // cannot be read by DriveInfo, so -1 is returned.
                var sRaiz = System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(sPasta));
                if (String.IsNullOrEmpty(sRaiz) || sRaiz.StartsWith(@"\"))
                    return -1;
                // AvailableFreeSpace is the space the current account may use on that drive.
                return new System.IO.DriveInfo(sRaiz).AvailableFreeSpace;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Per-base need. Example with a 10 GB estimate: 11 GB for the .bak. With one ZIP per base
        /// add 10 × 0.6 × 1.1 = 6.6 GB, for 17.6 GB, plus 1 GB reserve. Single-ZIP mode counts only
        /// the .bak here, because the shared ZIP is checked later.
        /// </summary>
        private static Int64 _Necessario_Base(clsBackup_Perfil objPerfil, Estimativa objEstimativa)
        {
            var dNecessario = objEstimativa.Bak * cntMargem_Espaco;
            if (objPerfil.Zip == clsBackup_Perfil.eZip.PorBase)
                dNecessario += objEstimativa.Bak * objEstimativa.Razao_Zip * cntMargem_Espaco;
            return (Int64)dNecessario + cntReserva_Disco;
        }

        /// <summary>
        /// Conferência de espaço por base, logo antes de gravar cada uma. true quando dá para
        /// seguir (ou quando não foi possível medir).
        /// </summary>
        private Boolean _Conferir_Espaco_Base(clsBackup_Perfil objPerfil, String sBase)
        {
            // With no estimate the base goes ahead with only a warning. A wrong refusal would cost
            // a backup.
            var objEstimativa = _Estimar_Base(objPerfil, sBase);
            if (objEstimativa == null)
            {
                myAvisos.Add(sBase + ": não foi possível estimar o tamanho do backup; o espaço livre na pasta de trabalho não foi conferido antes de gravar.");
                return true;
            }
            // The ratio is stored before the disk is read, so the single-ZIP check can use it even
            // when the free space is unreadable.
            myRazoes_Zip[sBase] = objEstimativa.Razao_Zip;
            var lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);
            if (lLivre < 0)
            {
                myAvisos.Add(sBase + ": não foi possível ler o espaço livre do disco da pasta de trabalho " + objPerfil.Pasta_Trabalho + "; o espaço não foi conferido antes de gravar.");
                return true;
            }
            var lNecessario = _Necessario_Base(objPerfil, objEstimativa);
            if (lLivre >= lNecessario)
                return true;
            // The ZIP part of the message only appears in per-base ZIP mode, the only mode in
            // which the ZIP is part of this need.
            var sZip = objPerfil.Zip == clsBackup_Perfil.eZip.PorBase ? " e o ZIP em " + Tamanho_Legivel((Int64)(objEstimativa.Bak * objEstimativa.Razao_Zip)) : String.Empty;
            myErros.Add(sBase + ": espaço insuficiente na pasta de trabalho " + objPerfil.Pasta_Trabalho + ": livre " + Tamanho_Legivel(lLivre) + ", necessário cerca de " + Tamanho_Legivel(lNecessario) + " (backup estimado em " + Tamanho_Legivel(objEstimativa.Bak) + " pelo " + objEstimativa.Origem + sZip + ", com margem de 10% e 1 GB de reserva no disco). A base foi pulada para não encher o disco.");
            // The base is skipped with an error, and the loop goes on to the next base.
            return false;
        }

        /// <summary>
        /// ZIP único: os .bak já estão na pasta, e o disco ainda tem que caber o ZIP estimado
        /// pela razão de compactação de cada base (a presumida quando não há medida).
        /// </summary>
        private Boolean _Conferir_Espaco_Zip_Unico(clsBackup_Perfil objPerfil, List<Bak_Gerado> lstGerados)
        {
            // An unreadable disk lets the ZIP go ahead without adding a warning.
            var lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);
            if (lLivre < 0)
                return true;
            Double dNecessario = 0;
            foreach (var objGerado in lstGerados)
            {
                // Bases without a stored ratio, such as those whose estimate failed, use the
                // default 0.6.
                if (!myRazoes_Zip.TryGetValue(objGerado.Base, out var dRazao))
                    dRazao = cntRazao_Zip_Padrao;
                dNecessario += objGerado.Tamanho * dRazao;
            }
            // Example: .bak files of 10 GB (ratio 0.4) and 5 GB (default 0.6) give 4 + 3 = 7 GB,
            // times 1.1 = 7.7 GB, plus 1 GB reserve.
            var lNecessario = (Int64)(dNecessario * cntMargem_Espaco) + cntReserva_Disco;
            if (lLivre >= lNecessario)
                return true;
            // On failure the .bak files stay in the working folder and no destination gets
            // anything from this run.
            myErros.Add("ZIP único: espaço insuficiente na pasta de trabalho " + objPerfil.Pasta_Trabalho + " para compactar: livre " + Tamanho_Legivel(lLivre) + ", necessário cerca de " + Tamanho_Legivel(lNecessario) + ". O ZIP não foi gerado e os .bak ficaram na pasta de trabalho; nenhum destino recebeu backup nesta execução.");
            return false;
        }

        private void _Conferir_Espaco_Teste(clsBackup_Perfil objPerfil, List<Base_Instancia> lstBases)
        {
            Int64 lMaior_Necessario = 0;
            Double dSoma_Bak = 0;
            Double dSoma_Zip = 0;
            var lstSem_Estimativa = new List<String>();
            // Only bases that pass the existence, online and permission flags are estimated.
            foreach (var objBase in lstBases.Where(objBase => objBase.Existe && objBase.Online && objBase.Permissao))
            {
                var objEstimativa = _Estimar_Base(objPerfil, objBase.Nome);
                if (objEstimativa == null)
                {
                    lstSem_Estimativa.Add(objBase.Nome);
                    continue;
                }
                // Uma base por vez na pasta: o disco tem que caber a maior delas, não a soma.
                lMaior_Necessario = Math.Max(lMaior_Necessario, _Necessario_Base(objPerfil, objEstimativa));
                dSoma_Bak += objEstimativa.Bak;
                dSoma_Zip += objEstimativa.Bak * objEstimativa.Razao_Zip;
            }
            if (lstSem_Estimativa.Count > 0)
                myAvisos.Add("Não foi possível estimar o tamanho do backup de: " + String.Join(", ", lstSem_Estimativa) + "; o espaço dessas bases não entra na conta abaixo.");
            // Single-ZIP mode needs all .bak files plus the ZIP at once. The other modes need only
            // the largest single base. Example: needs of 18.6 GB and 5 GB give 18.6 GB.
            var lNecessario = objPerfil.Zip == clsBackup_Perfil.eZip.UnicoZip
                ? (Int64)((dSoma_Bak + dSoma_Zip) * cntMargem_Espaco) + cntReserva_Disco
                : lMaior_Necessario;
            // Zero means no base could be estimated, so no space line is written.
            if (lNecessario == 0)
                return;
            var lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);
            var sMotivo = objPerfil.Zip == clsBackup_Perfil.eZip.UnicoZip ? "todos os .bak e o ZIP único juntos" : "a maior base, que sai da pasta antes da próxima";
            if (lLivre < 0)
                myAvisos.Add("Espaço na pasta de trabalho: não foi possível ler o espaço livre do disco; o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sMotivo + ", com margem e 1 GB de reserva).");
            else if (lLivre < lNecessario)
                myErros.Add("Espaço na pasta de trabalho " + objPerfil.Pasta_Trabalho + ": livre " + Tamanho_Legivel(lLivre) + ", o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sMotivo + ", com margem e 1 GB de reserva). Libere espaço ou use outra pasta de trabalho.");
            else
                myInfo.Add("Espaço na pasta de trabalho: livre " + Tamanho_Legivel(lLivre) + "; o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sMotivo + ", com margem e 1 GB de reserva).");
        }

        /// <summary>
        /// Conferências do Teste: instância, acesso de cada base, gravação em cada destino,
        /// compressão com ZIP e senha do ZIP. Nada é copiado, nada é apagado, e o aviso não é
        /// enviado.
        /// </summary>
        private void _Testar(clsBackup_Perfil objPerfil, Servidor objServidor, List<Base_Instancia> lstBases,
            List<clsBackup_Destino> lstDestinos)
        {
            // Reports both accounts: the SQL Server service account writes the .bak, and the
            // account running this task copies and deletes it.
            myInfo.Add("Servidor: " + objServidor.Nome + " (" + objServidor.Edicao + "). Conta do serviço do SQL Server: " + (objServidor.Conta_Servico ?? "não identificada") + ". Conta desta tarefa: " + Conta_Tarefa() + ".");

            if (objServidor.Pasta_Backup_Padrao != null)
            {
                // Compared without trailing backslashes and without regard to case, so
                // "D:\Backup\" matches "D:\Backup".
                if (String.Equals(objServidor.Pasta_Backup_Padrao.TrimEnd('\\'), objPerfil.Pasta_Trabalho.Trim().TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                    myInfo.Add("A pasta de trabalho é a pasta padrão de backup da instância (" + objServidor.Pasta_Backup_Padrao + ").");
                else
                    myInfo.Add("A pasta padrão de backup da instância é " + objServidor.Pasta_Backup_Padrao + "; a pasta de trabalho do perfil é outra, e a conta do serviço do SQL Server precisa de permissão de gravação nela.");
            }
            // Three-state answer from the server: false is an error, null means the login could
            // not ask, and true adds nothing.
            if (objServidor.Pasta_Existe == false)
                myErros.Add("O SQL Server não encontra a pasta de trabalho " + objPerfil.Pasta_Trabalho + ". Crie a pasta e dê permissão de gravação à conta do serviço do SQL Server.");
            else if (objServidor.Pasta_Existe == null)
                myAvisos.Add("Não foi possível perguntar ao SQL Server se a pasta de trabalho " + objPerfil.Pasta_Trabalho + " existe (o login do token não tem VIEW SERVER STATE).");

            // Tests this task's account only. The SQL Server account is tested only by a real
            // backup.
            var sProblema_Pasta = Testar_Gravacao_Pasta(objPerfil.Pasta_Trabalho);
            if (sProblema_Pasta == String.Empty)
                myInfo.Add("Pasta de trabalho " + objPerfil.Pasta_Trabalho + ": a conta da tarefa grava e apaga.");
            else
                myErros.Add("Pasta de trabalho " + objPerfil.Pasta_Trabalho + ": " + sProblema_Pasta);

            foreach (var objBase in lstBases)
            {
                // Uses the same skip rules as a real run, so the test shows the same warnings and
                // errors for each base.
                if (_Pular_Base(objBase))
                    continue;
                myInfo.Add(objBase.Nome + ": existe, está online e o login tem permissão de backup.");
            }
            _Conferir_Espaco_Teste(objPerfil, lstBases);

            foreach (var objDestino in lstDestinos)
            {
                String sProblema;
                try
                {
                    // The first _Acesso call connects. A connection failure is an error and skips
                    // the retention simulation for that destination.
                    sProblema = _Acesso(objDestino).Testar_Gravacao();
                }
                catch (Exception ex)
                {
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + ex.Message);
                    continue;
                }
                // Reads the destination parameters only to flag FTPS with a non-zero Tls value.
                if (objDestino.Tipo == clsBackup_Destino.eTipo.FTPS && clsBackup_Destino_Parametros.Ler(objDestino.Parametros).Tls != 0)
                    myInfo.Add("Destino " + _Descricao(objDestino) + ": FTPS em versão BETA (ainda sem uso em servidor real); acompanhe a primeira execução de verdade e confira os arquivos no servidor.");
                // An empty string from Testar_Gravacao means the write test passed. The success
                // text depends on the destination type.
                if (sProblema == String.Empty)
                    myInfo.Add("Destino " + _Descricao(objDestino) + ": " + (objDestino.Tipo == clsBackup_Destino.eTipo.Pasta ? "a conta da tarefa grava e apaga." : objDestino.Tipo == clsBackup_Destino.eTipo.AmazonS3 ? "a access key grava, lista e apaga." : "o usuário do servidor grava e apaga."));
                else
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + sProblema);

                // Simulação da retenção em cada destino: traz o que apagaria hoje.
                _Aplicar_Retencao_Protegida(objDestino, true);
            }

            // Compressão: avisa de combinação que não faz sentido antes da execução
            if (objPerfil.Zip == clsBackup_Perfil.eZip.Nao)
                myInfo.Add("ZIP: não compacta; o destino recebe o .bak.");
            else
            {
                myInfo.Add(String.Format("ZIP: {0}, nível {1}, {2}.",
                    objPerfil.Zip == clsBackup_Perfil.eZip.PorBase ? "um por base" : "único, com todas as bases",
                    objPerfil.Zip_Nivel,
                    objPerfil.Zip_Senha_Definida ? "com senha (AES-256)" : "sem senha"));
                // With native compression on, the .bak is already compressed, so a ZIP on top only
                // gets a warning, not an error.
                if (objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada)
                    myAvisos.Add("A compressão do SQL Server está ligada e o perfil também compacta em ZIP: o .bak já sai comprimido, e o ZIP quase não reduz o tamanho (só gasta tempo). Use um dos dois.");
            }

            if (objPerfil.Zip_Senha_Definida)
            {
                try
                {
                    // Reads the stored password the same way a real run does. An empty value or an
                    // exception becomes an error here.
                    if (objPerfil.Zip_Senha.Length == 0)
                        throw new Exception("a senha gravada decifrou vazia. Defina a senha de novo.");
                    myInfo.Add("Senha do ZIP: gravada e legível.");
                }
                catch (Exception ex)
                {
                    myErros.Add("Senha do ZIP: " + ex.Message);
                }
            }
            if (!objPerfil.Verificar)
                myInfo.Add("Conferência do backup: desligada no perfil.");
            else if (objServidor.Pode_Verificar)
                myInfo.Add("Conferência do backup: ligada; o login tem a permissão CREATE DATABASE que o RESTORE VERIFYONLY exige.");
            else
                myAvisos.Add("Conferência do backup: ligada, mas o login do token não tem a permissão CREATE DATABASE que o RESTORE VERIFYONLY exige; os backups seriam entregues sem conferir. Dê a permissão ao login ou desligue a conferência no perfil.");

            // Always added, because the test cannot prove the service account's write access.
            myInfo.Add("Observação: se a conta do serviço do SQL Server grava na pasta de trabalho só se confirma no primeiro backup de verdade.");
        }

        /// <summary>
        /// Grava e apaga um arquivo de prova na pasta com a conta desta tarefa. Vazio = gravou e
        /// apagou; caso contrário, o problema com o nome da conta.
        /// </summary>
        internal static String Testar_Gravacao_Pasta(String sPasta)
        {
            // A missing folder, or one this account cannot see, is reported without trying to
            // write.
            if (!System.IO.Directory.Exists(sPasta))
                return "a pasta não existe ou a conta " + Conta_Tarefa() + " não a enxerga.";
            // A new GUID in the "N" format (32 hex digits) gives a name that cannot clash with an
            // existing file.
            var sArquivo = System.IO.Path.Combine(sPasta, String.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));
            try
            {
                System.IO.File.WriteAllText(sArquivo, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");
                System.IO.File.Delete(sArquivo);
                // Empty means the file was written and deleted. Any other return value describes
                // the problem.
                return String.Empty;
            }
            catch (Exception ex)
            {
                return "a conta " + Conta_Tarefa() + " não consegue gravar e apagar (" + ex.Message + ").";
            }
        }

        /// <summary>
        /// Grava o e-mail de aviso na Caixa de Saída da conta do perfil, conforme o que o perfil
        /// pede (sempre, só com erro, ou com erro ou aviso). Falha aqui vira aviso.
        /// </summary>
        private void _Enviar_Aviso(clsBackup_Perfil objPerfil, Servidor objServidor, DateTime dInicio)
        {
            // The status is taken from the lists at this moment. Messages added later, such as the
            // reminder's, change neither the status nor the e-mail.
            var objSituacao = myErros.Count > 0 ? clsBackup_Execucao.eSituacao.Erro
                : myAvisos.Count > 0 ? clsBackup_Execucao.eSituacao.Concluida_Com_Aviso
                : clsBackup_Execucao.eSituacao.Ok;
            Boolean bEnviar;
            // Profile values other than the three listed, such as Nunca, send nothing.
            switch (objPerfil.Email_Quando)
            {
                case clsBackup_Perfil.eEmail_Quando.Sempre:
                    bEnviar = true;
                    break;
                case clsBackup_Perfil.eEmail_Quando.Erro:
                    bEnviar = objSituacao == clsBackup_Execucao.eSituacao.Erro;
                    break;
                case clsBackup_Perfil.eEmail_Quando.Erro_Ou_Aviso:
                    bEnviar = objSituacao != clsBackup_Execucao.eSituacao.Ok;
                    break;
                default:
                    bEnviar = false;
                    break;
            }
            if (!bEnviar)
                return;

            var sDestinatarios = _Destinatarios(objPerfil);
            // With no recipient at all, only a warning is added and no e-mail is written.
            if (sDestinatarios.Length == 0)
            {
                myAvisos.Add("Aviso por e-mail: o perfil pede aviso, mas não tem destinatário válido (nem nos endereços do perfil, nem no /EMAIL_TO, nem nos responsáveis). Nenhum e-mail foi gerado.");
                return;
            }

            try
            {
                // Each missing piece (account, outbox) ends with a warning and no e-mail.
                var objConta = objPerfil.Email_Conta;
                if (objConta == null)
                {
                    myAvisos.Add("Aviso por e-mail: a conta de e-mail do perfil não foi encontrada. Nenhum e-mail foi gerado.");
                    return;
                }
                var objCaixa = objConta.Pegar_Caixa_Saida();
                if (objCaixa == null)
                {
                    myAvisos.Add("Aviso por e-mail: a conta " + objConta.From + " não tem Caixa de Saída. Nenhum e-mail foi gerado.");
                    return;
                }

                var sSituacao = objSituacao == clsBackup_Execucao.eSituacao.Erro ? "ERRO"
                    : objSituacao == clsBackup_Execucao.eSituacao.Concluida_Com_Aviso ? "Com aviso"
                    : "Ok";
                var lstLinhas = new List<String>();
                // Every line is HTML-encoded, so message text containing "<" or "&" cannot break
                // the HTML body.
                lstLinhas.Add("<b>Backup " + System.Net.WebUtility.HtmlEncode(objPerfil.Nome) + ": " + sSituacao + "</b>");
                // Server name and start time as dd/MM/yyyy HH:mm, with no seconds.
                lstLinhas.Add(System.Net.WebUtility.HtmlEncode(String.Format("Servidor {0}, início em {1:dd/MM/yyyy HH:mm}.", objServidor.Nome, dInicio)));
                lstLinhas.AddRange(myErros.Select(sErro => "ERRO: " + System.Net.WebUtility.HtmlEncode(sErro)));
                lstLinhas.AddRange(myAvisos.Select(sAviso => "AVISO: " + System.Net.WebUtility.HtmlEncode(sAviso)));
                lstLinhas.AddRange(myInfo.Select(sInfo => System.Net.WebUtility.HtmlEncode(sInfo)));

                var objEmail = new clsEmail(mySessao, myConexao);
                objEmail.Assunto = "[Backup] " + objPerfil.Nome + " - " + sSituacao + " - " + objServidor.Nome;
                objEmail.Corpo = "<html><body style=\"font-family:Arial,sans-serif;font-size:13px\">" + String.Join("<br>\r\n", lstLinhas) + "</body></html>";
                objEmail.Caixa = objCaixa;
                objEmail.Destino = sDestinatarios;
                // The e-mail is stamped with the database server's clock, not the local one.
                objEmail.Data = myConexao.Pegar_Data_Servidor();
                objEmail.Origem = objConta.From;
                // Only saves the e-mail in the outbox. This method does not send it.
                objEmail.Salvar();
                // Added after the body was built, so this line appears in the run summary but not
                // in the e-mail itself.
                myInfo.Add("Aviso por e-mail gravado na Caixa de Saída de " + objConta.From + " para " + sDestinatarios + " (sai pelo serviço SENDMAIL da conta).");
            }
            catch (Exception ex)
            {
                myAvisos.Add("Aviso por e-mail: não foi possível gravar o e-mail (" + ex.Message + "). O backup não foi afetado.");
            }
        }

        /// <summary>No Teste: confere a conta, a Caixa de Saída e os destinatários do aviso.</summary>
        private void _Conferir_Aviso(clsBackup_Perfil objPerfil)
        {
            // In the test, a profile set to Nunca gets one info line and no further checks.
            if (objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Nunca)
            {
                myInfo.Add("Aviso por e-mail: desligado no perfil.");
                return;
            }
            var sQuando = objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Sempre ? "sempre"
                : objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Erro ? "só com erro"
                : "com erro ou aviso";
            // Recipients are built first. The chain below reports only the first problem found, as
            // an error.
            var sDestinatarios = _Destinatarios(objPerfil);
            var objConta = objPerfil.Email_Conta;
            if (objConta == null)
                myErros.Add("Aviso por e-mail: a conta de e-mail do perfil não foi encontrada.");
            else if (objConta.Pegar_Caixa_Saida() == null)
                myErros.Add("Aviso por e-mail: a conta " + objConta.From + " não tem Caixa de Saída.");
            else if (sDestinatarios.Length == 0)
                myErros.Add("Aviso por e-mail: o perfil pede aviso, mas não tem destinatário.");
            else
                myInfo.Add("Aviso por e-mail (" + sQuando + "): pela conta " + objConta.From + ", para " + sDestinatarios + ". Sai pelo serviço SENDMAIL da conta, que precisa estar agendado.");
        }

        /// <summary>
        /// O /EMAIL_TO, quando informado, ou os endereços do perfil, juntos com os e-mails dos
        /// responsáveis ativos.
        /// </summary>
        private String _Destinatarios(clsBackup_Perfil objPerfil)
        {
            // /EMAIL_TO, when not blank, replaces the profile's addresses. The profile value is
            // trimmed, so it must not be null.
            var sPara = !Parametro_Email_TO.IsNullOrWhiteSpace() ? Parametro_Email_TO.Trim() : objPerfil.Email_Para.Trim();
            // Business e-mails of the active responsibles, joined with "; ".
            var sResponsaveis = String.Join("; ", _Responsaveis(objPerfil).Where(objResponsavel => !objResponsavel.Inativo).Select(objResponsavel => objResponsavel.Email_Comercial));
            // The result is combined by ExtString.CALTARIX_Merge_Emails. Callers treat an empty
            // result as no recipient.
            return ExtString.CALTARIX_Merge_Emails(sPara, sResponsaveis);
        }

        private List<clsBackup_Perfil_Responsavel> _Responsaveis(clsBackup_Perfil objPerfil)
        {
            // Loaded once per run. Processar sets the cache to null at the start, so each run
            // reads the list again.
            if (myResponsaveis == null)
                myResponsaveis = objPerfil.Listar_Responsaveis();
            return myResponsaveis;
        }

        /// <summary>
        /// Cria um lembrete no CRM para os responsáveis do perfil quando o backup falha. Falha
        /// aqui vira aviso.
        /// </summary>
        private void _Criar_Lembrete(clsBackup_Perfil objPerfil, String sServidor, DateTime dInicio)
        {
            try
            {
                // The memo holds the failure line, a pointer to the execution history, a blank
                // line, then every error and warning known at this point.
                var lstMemo = new List<String>();
                lstMemo.Add(String.Format("O backup do perfil \"{0}\" falhou no servidor {1}, início em {2:dd/MM/yyyy HH:mm}.", objPerfil.Nome, sServidor, dInicio));
                lstMemo.Add("Confira o histórico de execuções na Configuração de Backup (Painel de Controle).");
                lstMemo.Add(String.Empty);
                lstMemo.AddRange(myErros.Select(sErro => "ERRO: " + sErro));
                lstMemo.AddRange(myAvisos.Select(sAviso => "AVISO: " + sAviso));

                var sAssunto = "[Backup] " + objPerfil.Nome + " - ERRO - " + sServidor;
                // The subject is cut to 240 characters so that long profile or server names do not
                // fail the call.
                if (sAssunto.Length > 240)
                    sAssunto = sAssunto.Substring(0, 240);

                var objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Criar_Lembrete");
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, objPerfil.ID, false);
                objSP.Adicionar_Parametro("@assunto", SqlDbType.VarChar, sAssunto, false);
                objSP.Adicionar_Parametro("@memo", SqlDbType.VarChar, String.Join(Environment.NewLine, lstMemo), false);
                // The stored procedure returns the number of reminders created, one per active
                // responsible it found.
                objSP.Adicionar_Parametro_Retorno("@lembretes", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objSP);
                var iLembretes = Convert.ToInt32(objSP.Retorno_Valor);
                // Zero means nobody was reminded. That becomes a warning, not an error.
                if (iLembretes == 0)
                    myAvisos.Add("Lembrete no CRM: o perfil não tem responsável ativo. Nenhum lembrete foi criado.");
                else
                    myInfo.Add(String.Format("Lembrete no CRM criado para {0} responsável(is).", iLembretes));
            }
            catch (Exception ex)
            {
                myAvisos.Add("Lembrete no CRM: não foi possível criar (" + ex.Message + ").");
            }
        }

        /// <summary>No Teste: lista os responsáveis ativos e avisa de quem não tem usuário ligado.</summary>
        private void _Conferir_Responsaveis(clsBackup_Perfil objPerfil)
        {
            // Uses the cached list from _Responsaveis, so the test and the e-mail recipients see
            // the same people.
            var lstAtivos = _Responsaveis(objPerfil).Where(objResponsavel => !objResponsavel.Inativo).ToList();
            if (lstAtivos.Count == 0)
            {
                myAvisos.Add("Responsáveis: o perfil não tem responsável ativo; se o backup falhar, ninguém recebe lembrete no sistema. Informe os responsáveis na Configuração de Backup.");
                return;
            }
            myInfo.Add("Responsáveis (lembrete no sistema e e-mail quando o backup falhar): " + String.Join(", ", lstAtivos.Select(objResponsavel => objResponsavel.Colaborador_Nome)) + ".");
            // Active responsibles without a linked user still get e-mails, but no reminder is
            // shown to them.
            var sSem_Usuario = String.Join(", ", lstAtivos.Where(objResponsavel => !objResponsavel.Tem_Usuario).Select(objResponsavel => objResponsavel.Colaborador_Nome));
            if (sSem_Usuario.Length > 0)
                myAvisos.Add("Responsáveis sem usuário ativo ligado, que recebem só o e-mail (o lembrete aparece para o usuário do colaborador): " + sSem_Usuario + ".");
        }

        private Servidor _Conferir_Servidor(String sPasta_Trabalho)
        {
            // Passes the working folder so that the server can report whether it sees that path.
            // One result row is expected.
            var objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Conferir_Servidor");
            objSP.Adicionar_Parametro("@pasta", SqlDbType.NVarChar, sPasta_Trabalho, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            var drServidor = objSP.Retorno_DataSet.Tables[0].Rows[0];
            var objServidor = new Servidor();
            objServidor.Nome = drServidor["servidor"].ToString();
            objServidor.Edicao = drServidor["edicao"].ToString();
            objServidor.Express = Convert.ToBoolean(drServidor["express"]);
            // A database null means the login could not ask. It stays null so that _Testar can
            // tell "unknown" from "missing".
            objServidor.Pasta_Existe = drServidor["pasta_existe"] != DBNull.Value ? Convert.ToBoolean(drServidor["pasta_existe"]) : (Boolean?)null;
            objServidor.Conta_Servico = drServidor["conta_servico"] == DBNull.Value ? null : drServidor["conta_servico"].ToString();
            objServidor.Pasta_Backup_Padrao = drServidor["pasta_backup_padrao"] == DBNull.Value ? null : drServidor["pasta_backup_padrao"].ToString();
            // A result without the pode_verificar column counts as no permission, so verification
            // is skipped with a warning.
            objServidor.Pode_Verificar = drServidor.Table.Columns.Contains("pode_verificar") && Convert.ToBoolean(drServidor["pode_verificar"]);
            objSP.Retorno_DataSet.Dispose();
            return objServidor;
        }

        private List<Base_Instancia> _Listar_Bases(Int32 iPerfil_ID)
        {
            // One row per base in the profile's list, with the instance's view of it. The skip
            // decisions in _Pular_Base come from these flags.
            var objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Bases");
            objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            var lstBases = new List<Base_Instancia>();
            foreach (DataRow drBase in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                var objBase = new Base_Instancia();
                objBase.Nome = drBase["base"].ToString();
                objBase.Existe = Convert.ToBoolean(drBase["existe"]);
                objBase.Online = Convert.ToBoolean(drBase["online"]);
                objBase.Estado = drBase["estado"].ToString();
                objBase.Permissao = Convert.ToBoolean(drBase["permissao"]);
                lstBases.Add(objBase);
            }
            objSP.Retorno_DataSet.Dispose();
            return lstBases;
        }

        /// <summary>Destinos ativos do perfil de um tipo que esta versão do serviço atende.</summary>
        private List<clsBackup_Destino> _Escolher_Destinos(clsBackup_Perfil objPerfil)
        {
            // The same four types that _Criar_Acesso can build. Adding a type needs both places
            // changed.
            var hsDisponiveis = new HashSet<clsBackup_Destino.eTipo>()
            {
                clsBackup_Destino.eTipo.Pasta,
                clsBackup_Destino.eTipo.FTPS,
                clsBackup_Destino.eTipo.SFTP,
                clsBackup_Destino.eTipo.AmazonS3
            };
            // Inactive destinations are dropped silently. Active ones of an unsupported type get a
            // warning each.
            var lstAtivos = objPerfil.Listar_Destinos().Where(objDestino => objDestino.Ativo).ToList();
            foreach (var objDestino in lstAtivos.Where(objDestino => !hsDisponiveis.Contains(objDestino.Tipo)))
                myAvisos.Add(String.Format("Destino {0} {1}: tipo de destino ainda não disponível nesta versão do serviço; não recebe cópia.", objDestino.Tipo, objDestino.Caminho));
            return lstAtivos.Where(objDestino => hsDisponiveis.Contains(objDestino.Tipo)).ToList();
        }

        private BriveVan.Negocios.Backup.RUN_BACKUP.Destinos.IDestino_Backup _Acesso(clsBackup_Destino objDestino)
        {
            // One connected object per destination ID per run. Later calls reuse it.
            if (myAcessos.TryGetValue(objDestino.ID, out var objAcesso))
                return objAcesso;

            objAcesso = _Criar_Acesso(objDestino);
            // Connects before caching. If Conectar throws, nothing is cached and the next call
            // tries again.
            objAcesso.Conectar();
            myAcessos.Add(objDestino.ID, objAcesso);
            // The connection warning is added once per destination per run, when the connection is
            // made.
            if (!objAcesso.Aviso_Conexao.IsNullOrWhiteSpace())
                myAvisos.Add("Destino " + objAcesso.Descricao + ": " + objAcesso.Aviso_Conexao);
            return objAcesso;
        }

        private static IDestino_Backup _Criar_Acesso(clsBackup_Destino objDestino)
        {
            switch (objDestino.Tipo)
            {
                case clsBackup_Destino.eTipo.Pasta:
                    return new clsDestino_Pasta(objDestino);
                case clsBackup_Destino.eTipo.FTPS:
                    return new clsDestino_FTP(objDestino);
                case clsBackup_Destino.eTipo.SFTP:
                    return new clsDestino_SFTP(objDestino);
                case clsBackup_Destino.eTipo.AmazonS3:
                    return new clsDestino_S3(objDestino);
                default:
                    // Reached only for types outside the supported set. _Escolher_Destinos already
                    // filters them out.
                    throw new NotSupportedException("tipo de destino " + objDestino.Tipo + " ainda não disponível nesta versão do serviço");
            }
        }

        private String _Descricao(clsBackup_Destino objDestino)
        {
            // Uses the connected object when one exists. Otherwise a new object is built only to
            // read Descricao, without connecting.
            if (myAcessos.TryGetValue(objDestino.ID, out var objAcesso))
                return objAcesso.Descricao;
            try
            {
                return _Criar_Acesso(objDestino).Descricao;
            }
            catch
            {
                // If even building the object fails, the stored path is used as the description.
                return objDestino.Caminho;
            }
        }

        private void _Fechar_Destinos()
        {
            // Errors while disposing are ignored, so one failing connection does not stop the
            // others from closing.
            foreach (var objAcesso in myAcessos.Values)
            {
                try
                {
                    objAcesso.Dispose();
                }
                catch { }
            }
            // Cleared so that the next Processar call connects again.
            myAcessos.Clear();
        }

        /// <summary>
        /// Conta com que esta tarefa roda (DOMINIO\usuario), para as mensagens de erro.
        /// </summary>
        internal static String Conta_Tarefa()
        {
            return System.Environment.UserDomainName.IsNullOrWhiteSpace() ? Environment.UserName : Environment.UserDomainName + "\\" + Environment.UserName;
        }

        private static String _Duracao(TimeSpan tsDuracao)
        {
            // Shows hours, minutes and seconds. The days component of the TimeSpan is not shown.
            return tsDuracao.ToString(@"hh\:mm\:ss");
        }

        public static String Tamanho_Legivel(Int64 lBytes)
        {
            // Uses cntReserva_Disco as the 1 GB unit and a pt-BR decimal comma. Example:
            // 1,610,612,736 bytes gives "1,50 GB".
            if (lBytes >= cntReserva_Disco)
                return (lBytes / (Double)cntReserva_Disco).ToString("0.00", CultureInfo.GetCultureInfo("pt-BR")) + " GB";
            // Between 1 MB and 1 GB, one decimal place. Example: 5,242,880 bytes gives "5,0 MB".
            if (lBytes >= 1024 * 1024)
                return (lBytes / (1024d * 1024)).ToString("0.0", CultureInfo.GetCultureInfo("pt-BR")) + " MB";
            // Below 1 MB the value is rounded to whole KB.
            return (lBytes / 1024d).ToString("0", CultureInfo.GetCultureInfo("pt-BR")) + " KB";
        }

        /// <summary>Uma base da lista do perfil, como a instância a vê.</summary>
        private class Base_Instancia
        {
            /// <summary>
            /// Base name as listed in the profile. It is used in every message and file row for the
            /// base.
            /// </summary>
            public String Nome;
            public Boolean Existe;
            public Boolean Online;
            /// <summary>
            /// Instance state text, shown only when the base is skipped for being offline.
            /// </summary>
            public String Estado;
            /// <summary>
            /// False makes _Pular_Base add an error and skip the base.
            /// </summary>
            public Boolean Permissao;
        }

        /// <summary>Dados do servidor para decidir o que cabe no backup e conferir o acesso à pasta.</summary>
        private class Servidor
        {
            /// <summary>
            /// Instance name, used in file names through {SERVIDOR}, in the e-mail and in the
            /// reminder.
            /// </summary>
            public String Nome;
            public String Edicao;
            /// <summary>
            /// True blocks a profile that forces native compression.
            /// </summary>
            public Boolean Express;
            /// <summary>
            /// Null when the server could not be asked, false when it cannot see the working
            /// folder.
            /// </summary>
            public Boolean? Pasta_Existe;
            /// <summary>
            /// Null when unknown. Messages then say "não identificada".
            /// </summary>
            public String Conta_Servico;
            /// <summary>
            /// Null when unknown. Only the test compares it with the working folder.
            /// </summary>
            public String Pasta_Backup_Padrao;
            /// <summary>
            /// Permission needed by RESTORE VERIFYONLY. When false, verification is skipped with a
            /// one-time warning.
            /// </summary>
            public Boolean Pode_Verificar;
        }

        private class Bak_Gerado
        {
            /// <summary>
            /// Base the .bak belongs to. It is the key for the measured ZIP ratio and the label in
            /// the single-ZIP lines.
            /// </summary>
            public String Base;
            public String Caminho;
            /// <summary>
            /// Size in bytes measured right after the backup. _Conferir_Zip compares each entry
            /// against it.
            /// </summary>
            public Int64 Tamanho;
            public TimeSpan Duracao;
            /// <summary>
            /// Empty unless verification ran and passed. It is appended as it is to the base's info
            /// line.
            /// </summary>
            public String Info_Conferencia = String.Empty;
        }

        private class Estimativa
        {
            /// <summary>
            /// Estimated .bak size in bytes, from the first source that has a value.
            /// </summary>
            public Int64 Bak;
            /// <summary>
            /// Expected ZIP size divided by .bak size, measured from history or the default 0.6.
            /// </summary>
            public Double Razao_Zip;
            /// <summary>
            /// Where the estimate came from, shown in the "insufficient space" error.
            /// </summary>
            public String Origem;
        }
    }
}
