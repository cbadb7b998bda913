/*
 * Runs one SQL Server backup profile from start to finish or, in test mode, checks each
 * precondition without writing any backup. Processar inserts an execution row, reads the server,
 * the bases and the destinations, then calls _Testar or _Executar, and finally builds the report,
 * the e-mail and, on error, the reminder. Every step reports through three shared lists (errors,
 * warnings, info); Processar clears them at the start and turns them into the result at the end,
 * and any error makes the run fail. Destination connections are opened on first use by _Acesso,
 * cached by destination ID for the run, and closed in Processar's finally. In a real run each base
 * is backed up to the work folder, optionally verified and zipped, copied to every destination and
 * deleted locally, and then retention runs on each destination.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Backup.RUN_BACKUP.Destinos;
using BriveVan.Objetos;
using BriveVan.Objetos.Backup;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Backup.RUN_BACKUP
{
    /// <summary>
    /// Motor do serviço de backup do SQL Server.
    ///
    /// Tudo falha alto, por padrao: se der para saber que NAO funcionou (base offline,
    /// sem permissao, disco cheio, pasta de destino inacessivel, entrega com falha),
    /// e erro e cai no e-mail e no lembrete. O teste confere cada passo sem fazer
    /// o backup.
    /// </summary>
    public class clsRUN_BACKUP : ClasseBaseConexao
    {
        /// <summary>
        /// Formato padrao do marcador {DATA} na mascara do nome; nao leva extensao.
        /// </summary>
        public const string FORMATO_DATA_PADRAO = "yyyyMMdd_HHmmss";

        /// <summary>
        /// These extensions are appended to the name root built from the mask. _Raiz_Em_Uso checks
        /// both of them, so a root counts as taken if either a .bak or a .zip with that root
        /// already exists.
        /// </summary>
        private const string EXTENSAO_BAK = ".bak";
        private const string EXTENSAO_ZIP = ".zip";

        /// <summary>
        /// Matches markers such as {BASE} or {DATA:format}. Group nome holds letters only, and the
        /// optional group formato holds everything up to the closing brace. For
        /// "{BASE}_{DATA:yyyyMMdd}" there are two matches, and the second has formato "yyyyMMdd". A
        /// format can never contain '}'.
        /// </summary>
        private static readonly Regex rgxMarcador = new Regex(@"\{(?<nome>[A-Za-z]+)(:(?<formato>[^}]*))?\}", RegexOptions.Compiled);

        /// <summary>
        /// Reset to false at the start of every Processar call. It is set only when the run ends
        /// with no errors and at least one warning.
        /// </summary>
        public bool Concluido_Com_Avisos { get; private set; }

        /// <summary>
        /// Destinatarios da execucao (/EMAIL_TO do utilitario de linha de comando).
        /// Se informado, substitui os destinatarios do perfil.
        /// </summary>
        public string Parametro_Email_TO { get; set; } = string.Empty;

        /// <summary>
        /// Error, warning and info lists shared by every step of one run. Any entry in myErros
        /// makes the run end as Erro. Warnings alone give Concluida_Com_Aviso. Info lines are
        /// report detail only.
        /// </summary>
        private List<string> myErros = new List<string>();
        private List<string> myAvisos = new List<string>();
        private List<string> myInfo = new List<string>();
        /// <summary>
        /// Filled lazily by _Responsaveis and reset to null by Processar, so each run reloads the
        /// responsibles once and then reuses them.
        /// </summary>
        private List<clsBackup_Perfil_Responsavel> myResponsaveis;
        /// <summary>
        /// ID of the execution row inserted by Processar. _Registrar_Arquivo and
        /// _Registrar_Exclusao attach their rows to it.
        /// </summary>
        private int myExecucao_ID = int.MinValue;
        /// <summary>
        /// Set by _Avisar_Sem_Permissao_Conferir after its first warning. While it is true, that
        /// method adds nothing more.
        /// </summary>
        private bool myAvisou_Sem_Permissao_Conferir;

        /// <summary>
        /// Open destination accesses keyed by destination ID. _Acesso fills this map, and
        /// _Fechar_Destinos disposes and clears it in Processar's finally.
        /// </summary>
        private Dictionary<int, IDestino_Backup> myAcessos = new Dictionary<int, IDestino_Backup>();

        /// <summary>
        /// Razao zip/bak de cada base, estimada na conferencia de espaco da base,
        /// para conferir o espaco do ZIP unico no fim do lote.
        /// </summary>
        private Dictionary<string, double> myRazoes_Zip = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reserva no disco, alem do espaco estimado.
        /// </summary>
        private const long cntReserva_Disco = 1024L * 1024 * 1024;

        /// <summary>
        /// Folga sobre a estimativa: o tamanho pode ter crescido desde o ultimo backup.
        /// </summary>
        private const double cntMargem_Espaco = 1.10;

        /// <summary>
        /// Razao zip/bak quando nao ha historico do perfil.
        /// </summary>
        private const double cntRazao_Zip_Padrao = 0.6;

        /// <summary>
        /// All constructors only hand the session and the connection to ClasseBaseConexao. The
        /// mySessao and myConexao fields used below come from there.
        /// </summary>
        public clsRUN_BACKUP(clsSessao objSessao) : base(objSessao) { }
        public clsRUN_BACKUP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRUN_BACKUP(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Nome do arquivo do backup, com a mascara do perfil: {BASE}, {PERFIL},
        /// {SERVIDOR}, {TIPO} e {DATA} (.NET, ex.: {DATA:yyyyMMdd_HHmmss}). Caracter
        /// invalido em nome de arquivo vira _ .
        /// </summary>
        public static string Montar_Nome_Arquivo(string sMascara, string sBase, string sPerfil, string sServidor, string sTipo, DateTime dData)
        {
            // The delegate replaces each marker match. An unknown marker name returns m.Value, so
            // text such as {FOO} stays as typed. A null mask is treated as empty, which ends in
            // the "backup" fallback below.
            string sNome = rgxMarcador.Replace(sMascara ?? string.Empty, delegate (Match m)
            {
                string sFormato = m.Groups["formato"].Value;
                // Marker names are compared without regard to case, so {base} works like {BASE}.
                // Null values become empty text.
                switch (m.Groups["nome"].Value.ToUpperInvariant())
                {
                    case "BASE": return sBase ?? string.Empty;
                    case "PERFIL": return sPerfil ?? string.Empty;
                    case "SERVIDOR": return sServidor ?? string.Empty;
                    case "TIPO": return sTipo ?? string.Empty;
                    case "DATA":
                        // An empty format uses FORMATO_DATA_PADRAO. A format that .NET rejects
                        // with FormatException falls back to the same default instead of failing
                        // the name. The invariant culture keeps the digits and separators the same
                        // on every machine.
                        try { return dData.ToString(string.IsNullOrEmpty(sFormato) ? FORMATO_DATA_PADRAO : sFormato, CultureInfo.InvariantCulture); }
                        catch (FormatException) { return dData.ToString(FORMATO_DATA_PADRAO, CultureInfo.InvariantCulture); }
                }
                return m.Value;
            });

            // Every character the platform forbids in file names becomes '_', whether it came from
            // the mask or from a value such as the server name. On Windows, for example, the '\'
            // of a named instance turns into '_'.
            foreach (char cCaracter in Path.GetInvalidFileNameChars())
            {
                sNome = sNome.Replace(cCaracter, '_');
            }

            // Leading spaces and trailing dots and spaces are removed, since Windows does not keep
            // them at the end of a file name. A result made only of dots and spaces ends up empty.
            sNome = sNome.Trim().TrimEnd('.', ' ');

            // An empty result falls back to "backup", so the root is never empty.
            return sNome == string.Empty ? "backup" : sNome;
        }

        /// <summary>
        /// Roda o perfil: ou confere cada passo sem fazer o backup (bTeste), ou faz o backup e entrega.
        ///
        /// Devolve nulo se terminou sem erro (inclusive concluido com avisos);
        /// com avisos, Concluido_Com_Avisos vale true.
        /// </summary>
        public Exception Processar(clsBackup_Perfil objPerfil, bool bTeste, out StringBuilder sInfoAdicional)
        {
            // All per-run state is reset here, so the same instance can process another profile
            // and each call starts with empty lists and no cached responsibles or zip ratios.
            sInfoAdicional = new StringBuilder();
            Concluido_Com_Avisos = false;
            myErros.Clear();
            myAvisos.Clear();
            myInfo.Clear();
            myResponsaveis = null;
            myRazoes_Zip.Clear();

            // The execution row is inserted before the try. Every file row and the final
            // conclusion need its ID. An exception from Inserir reaches the caller instead of
            // being returned.
            clsBackup_Execucao objExecucao = new clsBackup_Execucao(mySessao, myConexao);
            objExecucao.Perfil_ID = objPerfil.ID;
            objExecucao.Teste = bTeste;
            objExecucao.Inserir();
            myExecucao_ID = objExecucao.ID;

            try
            {
                // One timestamp, dInicio, feeds the {DATA} marker of every file name in the run,
                // the duration line, the e-mail and the reminder. All files of one run therefore
                // share the same date part.
                DateTime dInicio = DateTime.Now;

                //--------------- conferencias que valem para teste e backup de verdade ---------------//

                Servidor objServidor = _Conferir_Servidor(objPerfil.Pasta_Trabalho);

                // The server, base and destination queries run in both test and real mode. A
                // failure in any of them throws to the catch below.
                List<Base_Instancia> lstBases = _Listar_Bases(objPerfil.ID);

                List<clsBackup_Destino> lstDestinos = _Escolher_Destinos(objPerfil);

                // Native compression switched on is an error on Express editions. The "server
                // default" and "off" settings pass this check.
                if (objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada && objServidor.Express)
                {
                    myErros.Add("O perfil liga a compressão nativa, que o SQL Server " + objServidor.Edicao + " não tem. Mude a compressão para \"padrão do servidor\" ou \"desligada\".");
                }

                // Empty base and destination lists are errors, not early returns. They stop the
                // real backup, because _Executar runs only while myErros is empty.
                if (lstBases.Count == 0)
                {
                    myErros.Add("Nenhuma base para copiar: confira a lista de bases do perfil.");
                }

                if (lstDestinos.Count == 0)
                {
                    myErros.Add("O perfil não tem destino ativo de um tipo disponível nesta versão do serviço: o backup não teria para onde ir.");
                }

                //--------------- o teste para aqui; o backup faz tudo ---------------//

                if (bTeste)
                {
                    // The test runs even when the checks above already found errors, so its report
                    // lists every problem found in one pass.
                    _Testar(objPerfil, objServidor, lstBases, lstDestinos);
                }
                else if (myErros.Count == 0)
                {
                    // The real backup starts only if the preliminary checks added no error.
                    // Otherwise the run goes straight to the e-mail and the reminder with the
                    // errors collected so far.
                    _Executar(objPerfil, objServidor, lstBases, lstDestinos, dInicio);
                }

                // The custom "hh" format shows the hours part of the TimeSpan (0 to 23), so whole
                // days of a very long run are not shown.
                myInfo.Add("Duração: " + (DateTime.Now - dInicio).ToString("hh\\:mm\\:ss") + ".");

                //--------------- avisos de fora do backup (tambem no teste) ---------------//

                if (bTeste)
                {
                    // In a test the e-mail settings and the responsibles are only checked: no
                    // e-mail is saved and no reminder is created.
                    _Conferir_Aviso(objPerfil);
                    _Conferir_Responsaveis(objPerfil);
                }
                else
                {
                    // The e-mail must come after _Executar, because its result and body are built
                    // from the lists as they are now. Lines it adds itself (success info or
                    // warnings) reach the report below but not the e-mail body already saved.
                    _Enviar_Aviso(objPerfil, objServidor, dInicio);

                    // Falha vira lembrete no sistema.
                    if (myErros.Count > 0)
                    {
                        // The reminder runs after the e-mail, so warnings raised while saving the
                        // e-mail also appear in the reminder memo.
                        _Criar_Lembrete(objPerfil, objServidor.Nome, dInicio);
                    }
                }

                //--------------- resultado ---------------//

                string sCabecalho = bTeste ? "Teste do perfil de backup \"" + objPerfil.Nome + "\"" : "Backup do perfil \"" + objPerfil.Nome + "\"";

                // Report order: header, then each error prefixed "ERRO:", then each warning
                // prefixed "AVISO:", then info lines as they are.
                sInfoAdicional.AppendLine(sCabecalho);

                foreach (string sErro in myErros)
                {
                    sInfoAdicional.AppendLine("ERRO: " + sErro);
                }

                foreach (string sAviso in myAvisos)
                {
                    sInfoAdicional.AppendLine("AVISO: " + sAviso);
                }

                foreach (string sInformacao in myInfo)
                {
                    sInfoAdicional.AppendLine(sInformacao);
                }

                if (myErros.Count > 0)
                {
                    // The conclusion stores the errors joined by line breaks as the error text,
                    // and the whole report as the detail.
                    objExecucao.Registrar_Conclusao(clsBackup_Execucao.eSituacao.Erro, string.Join(Environment.NewLine, myErros), sInfoAdicional.ToString());

                    // A failed run is returned, not thrown: the exception carries the report, and
                    // callers tell success apart by a null result.
                    return new MensagemInformativa_Exception(sInfoAdicional.ToString());
                }

                // Reached only with no errors; any warning marks the run as concluded with
                // warnings.
                Concluido_Com_Avisos = myAvisos.Count > 0;

                // Success is also stored with the full report, so the history keeps the info lines
                // of runs that went well.
                objExecucao.Registrar_Conclusao(Concluido_Com_Avisos ? clsBackup_Execucao.eSituacao.Concluida_Com_Aviso : clsBackup_Execucao.eSituacao.Ok, string.Empty, sInfoAdicional.ToString());

                return null;
            }
            catch (Exception ex)
            {
                // The test never files a reminder or writes the e-mail. The message is added to
                // myErros so the e-mail and the reminder memo show it. The server name may not be
                // known yet, so the machine name is used instead.
                if (!bTeste)
                {
                    myErros.Add(ex.Message);

                    try
                    {
                        // objServidor may not exist when the exception was thrown, so a Servidor
                        // holding only the machine name is passed; _Enviar_Aviso reads only Nome
                        // from it.
                        _Enviar_Aviso(objPerfil, new Servidor { Nome = Environment.MachineName }, DateTime.Now);
                    }
                    catch (Exception exAviso)
                    {
                        // _Enviar_Aviso already catches failures while saving. This outer catch
                        // also covers the parts it runs outside its own try, such as loading the
                        // responsibles for the recipient list.
                        myAvisos.Add("Aviso por e-mail: não foi possível gravar o e-mail (" + exAviso.Message + ").");
                    }

                    // _Criar_Lembrete catches its own exceptions, so this path goes on to register
                    // the conclusion.
                    _Criar_Lembrete(objPerfil, Environment.MachineName, DateTime.Now);
                }

                // sInfoAdicional holds only what was appended before the exception, which is often
                // nothing, so the exception message is stored as the error text.
                objExecucao.Registrar_Conclusao(clsBackup_Execucao.eSituacao.Erro, ex.Message, sInfoAdicional.ToString());

                // The exception itself is returned, so the caller gets a non-null result just as
                // it does for a failed run.
                return ex;
            }
            finally
            {
                // Runs on every exit, including the early returns above, so each destination
                // session opened during the run is disposed.
                _Fechar_Destinos();
            }
        }

        /// <summary>
        /// Faz mesmo: backup de cada base, conferencia, compactacao, entrega nos
        /// destinos e retencao. Um destino com falha sai do lote e vira erro; os
        /// outros continuam.
        /// </summary>
        private void _Executar(clsBackup_Perfil objPerfil, Servidor objServidor, List<Base_Instancia> lstBases, List<clsBackup_Destino> lstDestinos, DateTime dInicio)
        {
            try
            {
                // The work folder is created by the task's account; CreateDirectory does nothing
                // when the folder already exists. Failing here stops the run before any base is
                // touched.
                Directory.CreateDirectory(objPerfil.Pasta_Trabalho);
            }
            catch (Exception ex)
            {
                myErros.Add("Não foi possível criar a pasta de trabalho " + objPerfil.Pasta_Trabalho + " com a conta " + Conta_Tarefa() + ": " + ex.Message);

                return;
            }

            // The loop walks a copy made by ToList, so removing a failed destination from
            // lstDestinos inside the loop is safe for the enumeration.
            foreach (clsBackup_Destino objDestino in lstDestinos.ToList())
            {
                try
                {
                    // _Acesso connects on first use, so a connection failure and a folder that
                    // cannot be created both land in this catch and drop the destination for this
                    // run.
                    _Acesso(objDestino).Garantir_Pasta();
                }
                catch (Exception ex)
                {
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + ex.Message + ". O destino ficou fora desta execução.");

                    lstDestinos.Remove(objDestino);
                }
            }

            // No destination is reachable, so nothing is backed up; the errors already recorded
            // make the run fail.
            if (lstDestinos.Count == 0)
            {
                return;
            }

            string sSenha = string.Empty;

            // The password is read only when the profile zips and has a password set. Reading it
            // may throw, and an empty result is turned into an exception, so both cases stop the
            // run before any backup is written.
            if (objPerfil.Zip != clsBackup_Perfil.eZip.Sem_Zip && objPerfil.Zip_Senha_Definida)
            {
                try
                {
                    sSenha = objPerfil.Zip_Senha;

                    if (sSenha.Length == 0)
                    {
                        throw new Exception("a senha gravada decifrou vazia. Defina a senha de novo.");
                    }
                }
                catch (Exception ex)
                {
                    myErros.Add("Senha do ZIP: " + ex.Message + " Nenhum backup foi feito.");

                    return;
                }
            }

            // Three modes. Sem_Zip delivers the .bak itself. Um_Por_Base zips each .bak before
            // delivering it. Unico keeps all .bak files and zips them once after the loop.
            bool bCompactar_Por_Base = objPerfil.Zip == clsBackup_Perfil.eZip.Um_Por_Base;
            bool bCompactar_Unico = objPerfil.Zip == clsBackup_Perfil.eZip.Unico;

            // hsRaizes_Usadas keeps every name root handed out in this run, so two bases whose
            // masks give the same text still get different names. hsDestinos_Com_Falha collects
            // the IDs of destinations with any failed copy; retention skips those.
            HashSet<string> hsRaizes_Usadas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<int> hsDestinos_Com_Falha = new HashSet<int>();
            List<Bak_Gerado> lstBaks_Do_ZipUnico = new List<Bak_Gerado>();
            int iBases_Copiadas = 0;

            foreach (Base_Instancia objBase in lstBases)
            {
                //--------------- confere a base e o espaco no disco antes de cada backup ---------------//

                if (_Pular_Base(objBase) || !_Conferir_Espaco_Base(objPerfil, objBase.Nome))
                {
                    // The base is skipped here for its state, for missing permission, or for lack
                    // of space. The || means the space estimate is queried only for bases that
                    // passed _Pular_Base.
                    continue;
                }

                // All roots share dInicio. The uniqueness check keeps a new file from overwriting
                // an existing one in the work folder or on any destination.
                string sRaiz = _Raiz_Unica(objPerfil, objServidor, objBase.Nome, dInicio, lstDestinos, hsRaizes_Usadas);

                // A null result means the backup or its verification failed, and the error is
                // already recorded; the base is simply not delivered.
                Bak_Gerado objBak = _Fazer_Backup(objPerfil, objServidor, objBase.Nome, sRaiz);

                if (objBak == null)
                {
                    continue;
                }

                if (bCompactar_Unico)
                {
                    // In single-zip mode the .bak stays in the work folder until the end of the
                    // loop, and nothing is delivered yet.
                    lstBaks_Do_ZipUnico.Add(objBak);

                    continue;
                }

                string sParaEntregar = objBak.Caminho;
                string sInfo_Zip = string.Empty;

                if (bCompactar_Por_Base)
                {
                    // The zip shares the root of its .bak: root "Vendas_FULL" gives
                    // Vendas_FULL.bak packed into Vendas_FULL.zip.
                    string sZip = Path.Combine(objPerfil.Pasta_Trabalho, sRaiz + EXTENSAO_ZIP);

                    // If compaction fails, the .bak stays in the work folder and this base is not
                    // delivered; the error is already recorded.
                    if (!_Compactar(new List<Bak_Gerado> { objBak }, sZip, objPerfil.Zip_Nivel, sSenha, objBase.Nome, out TimeSpan tsDuracao_Zip))
                    {
                        continue;
                    }

                    // The .bak is deleted only after the zip was written and passed its check. A
                    // failed delete is only a warning.
                    _Apagar_Da_Pasta_Trabalho(objBak.Caminho, objBase.Nome);

                    sParaEntregar = sZip;
                    // The zip's size is read now, because _Entregar deletes it from the work
                    // folder after a successful delivery.
                    sInfo_Zip = ", ZIP de " + Tamanho_Legivel(new FileInfo(sZip).Length) + " em " + _Duracao(tsDuracao_Zip);
                }

                // A base counts as copied when at least one destination received it, even if
                // others failed. Those failures are errors and block retention on those
                // destinations.
                if (_Entregar(sParaEntregar, lstDestinos, objBase.Nome, hsDestinos_Com_Falha, out string sInfo_Copias))
                {
                    iBases_Copiadas++;

                    myInfo.Add(objBase.Nome + ": " + Tamanho_Legivel(objBak.Tamanho) + ", backup em " + _Duracao(objBak.Duracao) + objBak.Info_Conferencia + sInfo_Zip + "; " + sInfo_Copias);
                }
            }

            //--------------- ZIP unico: um arquivo com todos os .bak do lote ---------------//

            if (bCompactar_Unico && lstBaks_Do_ZipUnico.Count > 0 && _Conferir_Espaco_Zip_Unico(objPerfil, lstBaks_Do_ZipUnico))
            {
                // The profile name goes in the base slot of the mask, so {BASE} in the single
                // zip's name becomes the profile name.
                string sRaiz = _Raiz_Unica(objPerfil, objServidor, objPerfil.Nome, dInicio, lstDestinos, hsRaizes_Usadas);
                string sZip = Path.Combine(objPerfil.Pasta_Trabalho, sRaiz + EXTENSAO_ZIP);

                // An empty base name makes messages say "ZIP único" and gives the zip's file rows
                // an empty base.
                if (_Compactar(lstBaks_Do_ZipUnico, sZip, objPerfil.Zip_Nivel, sSenha, string.Empty, out TimeSpan tsDuracao_Zip))
                {
                    // The .bak files are deleted only after the zip passed _Conferir_Zip.
                    foreach (Bak_Gerado objBak in lstBaks_Do_ZipUnico)
                    {
                        _Apagar_Da_Pasta_Trabalho(objBak.Caminho, objBak.Base);
                    }

                    // The size is read before _Entregar, which removes the zip from the work
                    // folder once a destination has it.
                    long lTamanho_Zip = new FileInfo(sZip).Length;

                    if (_Entregar(sZip, lstDestinos, string.Empty, hsDestinos_Com_Falha, out string sInfo_Copias))
                    {
                        // Every base in the zip counts as copied at once. If no destination got
                        // the zip, the count stays 0 and retention is skipped everywhere.
                        iBases_Copiadas = lstBaks_Do_ZipUnico.Count;

                        foreach (Bak_Gerado objBak in lstBaks_Do_ZipUnico)
                        {
                            myInfo.Add(objBak.Base + ": " + Tamanho_Legivel(objBak.Tamanho) + ", backup em " + _Duracao(objBak.Duracao) + objBak.Info_Conferencia + ".");
                        }

                        myInfo.Add("ZIP único " + Path.GetFileName(sZip) + " de " + Tamanho_Legivel(lTamanho_Zip) + ", compactado em " + _Duracao(tsDuracao_Zip) + "; " + sInfo_Copias);
                    }
                }
            }

            // The summary goes at the top of the info lines. Example: 3 bases listed, 2 backed up,
            // 2 destinations, per-base zip with password gives "2 de 3 base(s) copiada(s) para 2
            // destino(s), um ZIP por base com senha.". The destination count excludes the ones
            // dropped earlier in this method.
            myInfo.Insert(0,
                string.Format("{0} de {1} base(s) copiada(s) para {2} destino(s)", iBases_Copiadas, lstBases.Count, lstDestinos.Count)
                + (bCompactar_Por_Base ? ", um ZIP por base" : bCompactar_Unico ? ", num ZIP único" : string.Empty)
                + (objPerfil.Zip != clsBackup_Perfil.eZip.Sem_Zip ? (sSenha.Length > 0 ? " com senha" : " sem senha") : string.Empty) + ".");

            //--------------- retencao, de um destino por vez; so onde a entrega deu certo ---------------//

            foreach (clsBackup_Destino objDestino in lstDestinos)
            {
                // Retention runs on a destination only if no copy to it failed in this run and at
                // least one base was copied at all. Where this run's copy is missing, the old
                // copies are kept.
                if (hsDestinos_Com_Falha.Contains(objDestino.ID))
                {
                    myAvisos.Add("Destino " + _Descricao(objDestino) + ": a retenção não rodou, porque houve falha de cópia para ele nesta execução.");
                }
                else if (iBases_Copiadas == 0)
                {
                    myAvisos.Add("Destino " + _Descricao(objDestino) + ": a retenção não rodou, porque nenhum backup chegou a ele nesta execução.");
                }
                else
                {
                    // bSimular false means candidates are actually deleted; any failure inside
                    // only adds a warning.
                    _Aplicar_Retencao_Protegida(objDestino, false);
                }
            }
        }

        /// <summary>
        /// Copia o backup para cada destino. Destino que falha vai para
        /// hsDestinos_Com_Falha (a retencao pula) e e dito no erro.
        /// </summary>
        private bool _Entregar(string sOrigem, List<clsBackup_Destino> lstDestinos, string sBase, HashSet<int> hsDestinos_Com_Falha, out string sInfo_Copias)
        {
            // Tries every destination in turn and returns true when at least one received the
            // file.
            List<string> lstCopias = new List<string>();
            int iEnviados = 0;

            foreach (clsBackup_Destino objDestino in lstDestinos)
            {
                // _Copiar_Para_Destino has already recorded the error and the file row. Here only
                // the ID is kept, so retention skips this destination.
                if (!_Copiar_Para_Destino(sOrigem, objDestino, sBase, out TimeSpan tsDuracao))
                {
                    hsDestinos_Com_Falha.Add(objDestino.ID);

                    continue;
                }

                iEnviados++;

                // For S3 the reported location is the access description, "/" and the file name.
                // Other types report the full path their access builds.
                string sArquivo_No_Destino = objDestino.Tipo == clsBackup_Destino.eTipo.S3 ? _Descricao(objDestino) + "/" + Path.GetFileName(sOrigem) : _Acesso(objDestino).Caminho_Completo(Path.GetFileName(sOrigem));

                lstCopias.Add("cópia em " + _Duracao(tsDuracao) + _Acesso(objDestino).Detalhe_Envio + ": " + sArquivo_No_Destino);
            }

            sInfo_Copias = string.Join("; ", lstCopias);

            if (iEnviados == 0)
            {
                // Sem backup em destino nenhum, o arquivo fica na pasta de trabalho e e dito aqui.
                myErros.Add((sBase.Length > 0 ? sBase : "ZIP único") + ": nenhum destino recebeu o backup; o arquivo ficou em " + sOrigem + ".");

                return false;
            }

            // The source leaves the work folder as soon as one destination has it, even if others
            // failed; with no destination at all, the method returned above and the file stays.
            _Apagar_Da_Pasta_Trabalho(sOrigem, sBase);

            return true;
        }

        /// <summary>
        /// A retencao nunca aborta o que ja foi entregue: falha nela vira aviso.
        /// </summary>
        private void _Aplicar_Retencao_Protegida(clsBackup_Destino objDestino, bool bSimular)
        {
            // Any exception from _Aplicar_Retencao, including query and connection failures,
            // becomes a warning, so retention never makes a run fail.
            try
            {
                _Aplicar_Retencao(objDestino, bSimular);
            }
            catch (Exception ex)
            {
                myAvisos.Add("Retenção em " + _Descricao(objDestino) + ": não rodou (" + ex.Message + "). Nada foi apagado por ela nesta execução; os backups desta execução estão entregues.");
            }
        }

        /// <summary>
        /// Retencao no destino: apaga os candidatos que a procedure lista, so se o
        /// arquivo no destino tem o tamanho registrado. Copias registradas que ja
        /// nao estao no destino sao marcadas como apagadas.
        /// Simulacao (teste) so conta o que a execucao apagaria.
        /// </summary>
        private void _Aplicar_Retencao(clsBackup_Destino objDestino, bool bSimular)
        {
            string sDescricao = _Descricao(objDestino);

            // Zero days switches retention off for this destination, and no query runs.
            if (objDestino.Retencao_Dias == 0)
            {
                myInfo.Add("Retenção em " + sDescricao + ": desligada (0 dias); nada é apagado.");

                return;
            }

            // First pass: with @todas set, the procedure is asked for every registered copy on
            // this destination. A negative Tamanho means the file is not on the destination, so
            // its row is marked deleted before the candidate query below. The warning text says
            // such copies then stop counting among the kept ones.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Retencao");
            objSP.Adicionar_Parametro("@bkde_id", SqlDbType.Int, objDestino.ID, false);
            objSP.Adicionar_Parametro("@todas", SqlDbType.Bit, true, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            int iEntraram_Apagadas_Por_Fora = 0;

            foreach (DataRow drArquivo in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                string sCaminho = drArquivo["bkea_caminho"].ToString();

                if (_Acesso(objDestino).Tamanho(sCaminho) < 0)
                {
                    iEntraram_Apagadas_Por_Fora++;

                    if (!bSimular)
                    {
                        // In simulation these files are only counted. In the real run each one is
                        // marked deleted under this execution's ID.
                        _Registrar_Exclusao(Convert.ToInt32(drArquivo["bkea_id"]));

                        myAvisos.Add("Retenção em " + sDescricao + ": " + Path.GetFileName(sCaminho) + " já não estava no destino (apagado por fora); marcado como apagado e deixa de contar entre as cópias mantidas.");
                    }
                }
            }

            // The first DataSet is disposed before objSP is replaced for the second query.
            objSP.Retorno_DataSet.Dispose();

            // Simulation reports one warning with the count, instead of one warning per file.
            if (bSimular && iEntraram_Apagadas_Por_Fora > 0)
            {
                myAvisos.Add(string.Format("Retenção em {0}: {1} cópia(s) registrada(s) já não estão no destino (apagadas por fora); no backup, serão marcadas como apagadas e deixam de contar entre as cópias mantidas.", sDescricao, iEntraram_Apagadas_Por_Fora));
            }

            //--------------- reconsulta: so os candidatos da retencao ---------------//

            objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Retencao");
            // Second call, without @todas, returns only the retention candidates; the criterion
            // text below describes them as older than Retencao_Dias while keeping at least
            // Retencao_Minimo copies of each base.
            objSP.Adicionar_Parametro("@bkde_id", SqlDbType.Int, objDestino.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            DataTable dtCandidatos = objSP.Retorno_DataSet.Tables[0];

            int iApagados = 0;
            long lLiberado = 0;

            foreach (DataRow drArquivo in dtCandidatos.Rows)
            {
                int iArquivo_ID = Convert.ToInt32(drArquivo["bkea_id"]);
                string sCaminho = drArquivo["bkea_caminho"].ToString();
                // A null registered size becomes -1. An existing file's size is never negative, so
                // such a row can never pass the size match below and is never deleted.
                long lTamanho_Registrado = drArquivo["bkea_tamanho"] == DBNull.Value ? -1 : Convert.ToInt64(drArquivo["bkea_tamanho"]);
                long lTamanho_No_Destino = _Acesso(objDestino).Tamanho(sCaminho);

                // A file can be missing here too. In simulation it is neither marked nor counted,
                // since the first pass already reported it. In the real run its row is marked
                // deleted.
                if (lTamanho_No_Destino < 0)
                {
                    // O arquivo sumiu do destino: so marca como apagado.
                    if (!bSimular)
                    {
                        _Registrar_Exclusao(iArquivo_ID);

                        myAvisos.Add("Retenção em " + sDescricao + ": " + Path.GetFileName(sCaminho) + " já não estava no destino (apagado por fora); marcado como apagado.");
                    }

                    continue;
                }

                // Equal size is the only check that this is the file the profile registered. For
                // example, registered 1073741824 bytes against 1073741900 on the destination
                // leaves the file in place with a warning.
                if (lTamanho_No_Destino != lTamanho_Registrado)
                {
                    // Arquivo com o nome do backup mas tamanho diferente: nao e o que o perfil gerou (ou foi regravado por fora). Nao mexe.
                    myAvisos.Add("Retenção em " + sDescricao + ": " + Path.GetFileName(sCaminho) + " tem " + Tamanho_Legivel(lTamanho_No_Destino) + " e o backup registrado tinha " + Tamanho_Legivel(lTamanho_Registrado) + "; não é mais o arquivo gerado pelo perfil e não foi apagado.");

                    continue;
                }

                if (!bSimular)
                {
                    try
                    {
                        // The file is deleted before its row is marked. If the delete fails, the
                        // row stays registered and nothing is counted.
                        _Acesso(objDestino).Apagar(sCaminho);
                    }
                    catch (Exception ex)
                    {
                        myAvisos.Add("Retenção em " + sDescricao + ": não foi possível apagar " + Path.GetFileName(sCaminho) + " (" + ex.Message + ").");

                        continue;
                    }

                    _Registrar_Exclusao(iArquivo_ID);
                }

                // Counted in both modes; in simulation iApagados means "would delete". lLiberado
                // adds up the sizes read from the destination.
                iApagados++;
                lLiberado += lTamanho_No_Destino;
            }

            objSP.Retorno_DataSet.Dispose();

            string sCriterio = string.Format("mais antigos que {0} dia(s), mantendo no mínimo {1} cópia(s) de cada base", objDestino.Retencao_Dias, objDestino.Retencao_Minimo);

            if (bSimular)
            {
                myInfo.Add(string.Format("Retenção em {0} ({1}): hoje apagaria {2} arquivo(s), {3}.", sDescricao, sCriterio, iApagados, Tamanho_Legivel(lLiberado)));
            }
            else
            {
                myInfo.Add(string.Format("Retenção em {0} ({1}): {2} arquivo(s) apagado(s), {3} liberados.", sDescricao, sCriterio, iApagados, Tamanho_Legivel(lLiberado)));
            }
        }

        /// <summary>
        /// Marks one file row as deleted, passing the current execution ID so the history shows
        /// which run removed it.
        /// </summary>
        private void _Registrar_Exclusao(int iArquivo_ID)
        {
            clsBackup_Execucao_Arquivo objArquivo = new clsBackup_Execucao_Arquivo(mySessao, myConexao);
            objArquivo.ID = iArquivo_ID;
            objArquivo.Registrar_Exclusao(myExecucao_ID);
        }

        /// <summary>
        /// Backup da base para a pasta de trabalho; conferencia (RESTORE
        /// VERIFYONLY) se o perfil pedir e se o login do token tiver a permissao que
        /// o comando exige (CREATE DATABASE). Null se falhou.
        /// </summary>
        private Bak_Gerado _Fazer_Backup(clsBackup_Perfil objPerfil, Servidor objServidor, string sBase, string sRaiz)
        {
            // The .bak path is handed to the stored procedure, and the same path is later read
            // locally with FileInfo. It must therefore name the same folder for the SQL Server
            // service account, which needs write access (see the error 5 hint), and for this
            // process.
            string sArquivo = sRaiz + EXTENSAO_BAK;
            string sCaminho = Path.Combine(objPerfil.Pasta_Trabalho, sArquivo);

            Stopwatch swTempo = Stopwatch.StartNew();

            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Backup_Database");
                objSP.Adicionar_Parametro("@base", SqlDbType.NVarChar, sBase, false);
                objSP.Adicionar_Parametro("@caminho", SqlDbType.NVarChar, sCaminho, false);
                objSP.Adicionar_Parametro("@copy_only", SqlDbType.Bit, objPerfil.Copy_Only, false);
                objSP.Adicionar_Parametro("@checksum", SqlDbType.Bit, objPerfil.Checksum, false);
                objSP.Adicionar_Parametro("@compressao", SqlDbType.TinyInt, (int)objPerfil.Compressao_Nativa, false);
                myConexao.Executar_Stored_Procedure(objSP, null, 0, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Nenhum);
            }
            catch (Exception ex)
            {
                swTempo.Stop();

                string sMensagem = sBase + ": o backup falhou. " + ex.Message;

                // Both texts are the forms in which SQL Server reports an operating-system access
                // failure; the extra hint names the service account and the folder it must be able
                // to write.
                if (ex.Message.Contains("Operating system error 5") || ex.Message.Contains("error 5("))
                {
                    sMensagem += " A conta do serviço do SQL Server (" + (objServidor.Conta_Servico ?? "não identificada") + ") precisa de permissão de gravação em " + objPerfil.Pasta_Trabalho + ".";
                }

                myErros.Add(sMensagem);

                // Even a failed backup gets a file row: int.MinValue stands in the destination
                // slot, as for every work-folder file, and long.MinValue stands in the size.
                _Registrar_Arquivo(sBase, int.MinValue, sArquivo, sCaminho, long.MinValue, (int)swTempo.ElapsedMilliseconds, sMensagem);

                return null;
            }

            swTempo.Stop();

            Bak_Gerado objBak = new Bak_Gerado();
            objBak.Base = sBase;
            objBak.Caminho = sCaminho;
            // The size is read from disk. It feeds the zip check, the single-zip space estimate
            // and the report.
            objBak.Tamanho = new FileInfo(sCaminho).Length;
            objBak.Duracao = swTempo.Elapsed;

            // The row is registered as Ok before verification. A later verification failure adds
            // only an error message and leaves this row as it is.
            _Registrar_Arquivo(sBase, int.MinValue, sArquivo, sCaminho, objBak.Tamanho, (int)swTempo.ElapsedMilliseconds, string.Empty);

            // Verification runs only when the profile asks for it; Pode_Verificar decides whether
            // it can run at all.
            if (objPerfil.Verificar)
            {
                //--------------- RESTORE VERIFYONLY pede CREATE DATABASE; sem a permissao, o backup segue sem conferir e vira aviso ---------------//
                if (!objServidor.Pode_Verificar)
                {
                    _Avisar_Sem_Permissao_Conferir();
                }
                else
                {
                    Stopwatch swConferencia = Stopwatch.StartNew();

                    try
                    {
                        Stored_Procedure objSP_Verificar = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Verificar_Backup");
                        objSP_Verificar.Adicionar_Parametro("@caminho", SqlDbType.NVarChar, sCaminho, false);
                        objSP_Verificar.Adicionar_Parametro("@checksum", SqlDbType.Bit, objPerfil.Checksum, false);
                        myConexao.Executar_Stored_Procedure(objSP_Verificar, null, 0, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Nenhum);

                        swConferencia.Stop();

                        // Info_Conferencia is appended to this base's info line; it stays empty
                        // when the base was not verified.
                        objBak.Info_Conferencia = ", conferido em " + _Duracao(swConferencia.Elapsed);
                    }
                    catch (Exception ex)
                    {
                        swConferencia.Stop();

                        if (_Erro_De_Permissao(ex))
                        {
                            //--------------- a permissao pode ter mudado no meio da execucao ---------------//
                            _Avisar_Sem_Permissao_Conferir();
                        }
                        else
                        {
                            // On a real verification failure, the .bak stays in the work folder
                            // and null keeps the base from being delivered.
                            myErros.Add(sBase + ": o backup foi gravado, mas não passou na conferência (RESTORE VERIFYONLY) e não foi entregue. " + ex.Message + " O arquivo ficou em " + sCaminho + ".");

                            return null;
                        }
                    }
                }
            }

            return objBak;
        }

        /// <summary>
        /// Adds its warning at most once per instance, whether the missing permission was known up
        /// front through Pode_Verificar or found when verification ran.
        /// </summary>
        private void _Avisar_Sem_Permissao_Conferir()
        {
            if (myAvisou_Sem_Permissao_Conferir)
            {
                return;
            }

            myAvisou_Sem_Permissao_Conferir = true;

            myAvisos.Add("Conferência do backup: o login do token não tem a permissão CREATE DATABASE, que o RESTORE VERIFYONLY exige; os backups foram entregues sem conferir. O administrador pode dar a permissão ao login ou desligar a conferência no perfil.");
        }

        private static bool _Erro_De_Permissao(Exception ex)
        {
            // Any exception other than SqlException returns false, so the caller treats it as a
            // failed verification. A SqlException can carry several errors, and one permission
            // number among them is enough.
            Microsoft.Data.SqlClient.SqlException sqlException = ex as Microsoft.Data.SqlClient.SqlException;

            if (sqlException == null)
            {
                return false;
            }

            // 229 e 262: permissao negada.
            return sqlException.Errors.Cast<Microsoft.Data.SqlClient.SqlError>().Any(delegate (Microsoft.Data.SqlClient.SqlError error)
            {
                return error.Number == 262 || error.Number == 229;
            });
        }

        /// <summary>
        /// Compacta os .bak em um zip (AES-256 com a senha do perfil; sem senha, grava
        /// sem criptografia) e confere o zip gravado.
        /// </summary>
        private bool _Compactar(List<Bak_Gerado> lstBaks, string sZip, int iNivel, string sSenha, string sBase, out TimeSpan tsDuracao)
        {
            // An empty base name means the single zip, and messages then use "ZIP único".
            string sRotulo = sBase.Length > 0 ? sBase : "ZIP único";

            Stopwatch swTempo = Stopwatch.StartNew();

            try
            {
                Chilkat.Zip objZip = new Chilkat.Zip();
                // TempDir is set to the zip's own folder, so the library's temporary files stay on
                // the work-folder disk.
                objZip.TempDir = Path.GetDirectoryName(sZip);

                // Each library call reports failure by returning false. LastErrorText is shortened
                // by Resumo_Chilkat and thrown as IOException, so one catch handles every step.
                if (!objZip.NewZip(sZip))
                {
                    throw new IOException(Resumo_Chilkat(objZip.LastErrorText));
                }

                // The level comes from the profile unchanged.
                objZip.SetCompressionLevel(iNivel);

                // Without a password, no encryption property is set and the zip is written
                // unencrypted.
                if (sSenha.Length > 0)
                {
                    objZip.Encryption = 4; //--------------- AES-256 ---------------//
                    objZip.EncryptKeyLength = 256;
                    objZip.EncryptPassword = sSenha;
                }

                foreach (Bak_Gerado objBak in lstBaks)
                {
                    //--------------- o nome dentro do zip nao leva a pasta local ---------------//
                    if (!objZip.AddFile(objBak.Caminho, false))
                    {
                        throw new IOException(Resumo_Chilkat(objZip.LastErrorText));
                    }
                }

                if (!objZip.WriteZipAndClose())
                {
                    throw new IOException(Resumo_Chilkat(objZip.LastErrorText));
                }

                // _Conferir_Zip reopens the written file. Its IOException lands in the same catch,
                // so a zip that fails the check is reported and deleted just like a failed write.
                _Conferir_Zip(sZip, lstBaks);
            }
            catch (Exception ex)
            {
                swTempo.Stop();

                // tsDuracao is an out parameter, so it is set on the failure path as well.
                tsDuracao = swTempo.Elapsed;

                string sMensagem = sRotulo + ": a compactação em ZIP falhou (" + ex.Message + "). O backup (.bak) ficou na pasta de trabalho.";

                myErros.Add(sMensagem);

                // The failed zip gets its own file row, with long.MinValue as its size.
                _Registrar_Arquivo(sBase, int.MinValue, Path.GetFileName(sZip), sZip, long.MinValue, (int)swTempo.ElapsedMilliseconds, sMensagem);

                // Removes a partial zip and ignores any failure to do so. A zip left behind would
                // make _Raiz_Em_Uso treat that root as taken in later runs.
                try
                {
                    if (File.Exists(sZip))
                    {
                        File.Delete(sZip);
                    }
                }
                catch { }

                return false;
            }

            swTempo.Stop();

            tsDuracao = swTempo.Elapsed;

            // The success row carries the zip's size on disk.
            _Registrar_Arquivo(sBase, int.MinValue, Path.GetFileName(sZip), sZip, new FileInfo(sZip).Length, (int)swTempo.ElapsedMilliseconds, string.Empty);

            return true;
        }

        /// <summary>
        /// Conferencia do ZIP gravado: abre, confere a quantidade de entradas e o
        /// nome e o tamanho descompactado de cada uma contra os .bak originais.
        /// </summary>
        private static void _Conferir_Zip(string sZip, List<Bak_Gerado> lstBaks)
        {
            // Expected entries are keyed by file name only, ignoring case, since AddFile stored
            // them without the folder. Names are distinct because each root came from _Raiz_Unica;
            // a duplicate would make ToDictionary throw.
            Dictionary<string, long> dctEsperado = lstBaks.ToDictionary(delegate (Bak_Gerado b) { return Path.GetFileName(b.Caminho); }, delegate (Bak_Gerado b) { return b.Tamanho; }, StringComparer.OrdinalIgnoreCase);

            Chilkat.Zip objZip = new Chilkat.Zip();

            // The open failure is thrown before the try, so CloseZip is called only on a zip that
            // actually opened.
            if (!objZip.OpenZip(sZip))
            {
                throw new IOException("o ZIP gravado não abre: " + Resumo_Chilkat(objZip.LastErrorText));
            }

            try
            {
                // The entry count must match before names are checked. For example, two .bak files
                // in the list and three entries in the zip fail here.
                if (objZip.NumEntries != dctEsperado.Count)
                {
                    throw new IOException(string.Format("o ZIP gravado tem {0} arquivo(s) e deveria ter {1}", objZip.NumEntries, dctEsperado.Count));
                }

                // One ZipEntry object is reused, and EntryAt fills it for each index.
                Chilkat.ZipEntry objEntry = new Chilkat.ZipEntry();

                for (int i = 0; i < objZip.NumEntries; i++)
                {
                    if (!objZip.EntryAt(i, objEntry))
                    {
                        throw new IOException("não foi possível ler o ZIP gravado: " + Resumo_Chilkat(objZip.LastErrorText));
                    }

                    if (!dctEsperado.TryGetValue(objEntry.FileName, out long lTamanho))
                    {
                        throw new IOException("o ZIP gravado tem um arquivo inesperado (" + objEntry.FileName + ")");
                    }

                    // Compares only the uncompressed length with the .bak size on disk, not the
                    // content. A 5 GB .bak must show 5 GB uncompressed.
                    if (objEntry.UncompressedLength64 != lTamanho)
                    {
                        throw new IOException(objEntry.FileName + " ficou com " + Tamanho_Legivel(objEntry.UncompressedLength64) + " no ZIP e o original tem " + Tamanho_Legivel(lTamanho));
                    }
                }
            }
            finally
            {
                objZip.CloseZip();
            }
        }

        /// <summary>
        /// A line counts as a reason if it contains any of these words, ignoring case, or a
        /// standalone three-digit number starting with 4 or 5, such as 550.
        /// </summary>
        private static readonly Regex rgxMotivo_Chilkat = new Regex("fail|error|denied|refused|incorrect|invalid|timeout|timed out|cannot|unable|not logged|\\b[45]\\d\\d\\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Keys of the header and configuration lines to drop; a line is dropped when it starts
        /// with the key followed by ':', ignoring case.
        /// </summary>
        private static readonly string[] myCabecalho_Chilkat = { "DllDate", "ChilkatVersion", "UnlockPrefix", "UnlockStatus", "Architecture", "Language", "VerboseLogging", "enabled", "heartbeatMs", "sendBufferSize", "Hostname", "Port", "IdleTimeoutMs", "ImplicitSsl", "AuthTls", "AuthSsl" };

        /// <summary>
        /// Resumo do LastErrorText: tira o cabecalho (versao da DLL, destravamento,
        /// configuracao) e fica com as ultimas linhas que dizem o motivo da falha.
        /// </summary>
        internal static string Resumo_Chilkat(string sLastErrorText)
        {
            List<string> lstLinhas = new List<string>();
            List<string> lstMotivos = new List<string>();

            // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles CRLF and LF text
            // alike; null input gives an empty summary.
            foreach (string sLinha_Bruta in (sLastErrorText ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sLinha = sLinha_Bruta.Trim();

                // Dropped lines: separators starting with "--", section openers ending in ':', a
                // lone "...", and the header keys.
                if (sLinha.Length == 0 || sLinha.StartsWith("--") || sLinha.EndsWith(":") || sLinha == "..." || myCabecalho_Chilkat.Any(delegate (string sPrefixo) { return sLinha.StartsWith(sPrefixo + ":", StringComparison.OrdinalIgnoreCase); }))
                {
                    continue;
                }

                // Lines are deduplicated while keeping the order in which they first appear.
                if (!lstLinhas.Contains(sLinha))
                {
                    lstLinhas.Add(sLinha);
                }

                if (rgxMotivo_Chilkat.IsMatch(sLinha) && !lstMotivos.Contains(sLinha))
                {
                    lstMotivos.Add(sLinha);
                }
            }

            // Reason lines are preferred, and all kept lines are the fallback. Only the last four
            // are joined: with 6 reasons, Skip(2) keeps reasons 3 to 6, joined with " | ".
            List<string> lstUsar = lstMotivos.Count > 0 ? lstMotivos : lstLinhas;
            string sResumo = string.Join(" | ", lstUsar.Skip(Math.Max(0, lstUsar.Count - 4)));

            if (sResumo.Length == 0)
            {
                sResumo = "sem detalhe do componente";
            }

            // The summary is capped at 400 characters plus "...", so at most 403 characters are
            // returned.
            return sResumo.Length <= 400 ? sResumo : sResumo.Substring(0, 400) + "...";
        }

        /// <summary>
        /// Um destino com falha volta false: quem chamou marca o destino e a
        /// entrega segue para os outros.
        /// </summary>
        private bool _Copiar_Para_Destino(string sOrigem, clsBackup_Destino objDestino, string sBase, out TimeSpan tsDuracao)
        {
            // The destination path is worked out before sending, so it can be registered in both
            // outcomes. lTamanho is the local file's size and is registered as the copy's size;
            // _Aplicar_Retencao later compares the destination file against this number.
            string sArquivo = Path.GetFileName(sOrigem);
            string sDestino = _Acesso(objDestino).Caminho_Completo(sArquivo);
            long lTamanho = new FileInfo(sOrigem).Length;

            Stopwatch swTempo = Stopwatch.StartNew();

            try
            {
                // Any transport or permission failure thrown by Enviar is caught per destination,
                // so delivery goes on to the others.
                _Acesso(objDestino).Enviar(sOrigem, sArquivo);
            }
            catch (Exception ex)
            {
                swTempo.Stop();

                tsDuracao = swTempo.Elapsed;

                string sMensagem = (sBase.Length > 0 ? sBase : "ZIP único") + ": o backup foi gerado, mas a cópia para " + _Descricao(objDestino) + " falhou (" + ex.Message + ").";

                myErros.Add(sMensagem);

                _Registrar_Arquivo(sBase, objDestino.ID, sArquivo, sDestino, long.MinValue, (int)swTempo.ElapsedMilliseconds, sMensagem);

                return false;
            }

            swTempo.Stop();

            tsDuracao = swTempo.Elapsed;

            _Registrar_Arquivo(sBase, objDestino.ID, sArquivo, sDestino, lTamanho, (int)swTempo.ElapsedMilliseconds, string.Empty);

            return true;
        }

        /// <summary>
        /// File.Delete does not throw when the file is already gone, so only real failures such as
        /// a locked file reach the catch.
        /// </summary>
        private void _Apagar_Da_Pasta_Trabalho(string sCaminho, string sBase)
        {
            try
            {
                File.Delete(sCaminho);
            }
            catch (Exception ex)
            {
                //--------------- arquivo preso na pasta de trabalho acumula disco, mas nao derruba o que ja foi copiado ---------------//
                myAvisos.Add((sBase.Length > 0 ? sBase : "ZIP único") + ": não foi possível apagar " + sCaminho + " da pasta de trabalho (" + ex.Message + ").");
            }
        }

        /// <summary>
        /// Base fora do estado esperado na instancia vira aviso e e pulada (tempdb
        /// tambem); sem permissao de backup, erro.
        /// </summary>
        private bool _Pular_Base(Base_Instancia objBase)
        {
            // The order fixes which message appears: a missing base is reported before tempdb, and
            // tempdb before the online state. Only missing backup permission is an error; the
            // other cases are warnings. _Testar uses the same method, so the test reports exactly
            // what a real run would.
            if (!objBase.Existe)
            {
                myAvisos.Add(objBase.Nome + ": a base não existe nesta instância e foi pulada. Tire-a da lista do perfil, se foi desativada de propósito.");

                return true;
            }

            if (objBase.Nome.Equals("tempdb", StringComparison.OrdinalIgnoreCase))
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
        /// Raiz do nome do arquivo (por base ou do ZIP unico), pela mascara do perfil.
        /// Se ja estiver em uso na execucao, na pasta de trabalho ou em algum destino:
        /// primeiro entra a base no nome (se a mascara nao a tiver), depois _2, _3...
        /// </summary>
        private string _Raiz_Unica(clsBackup_Perfil objPerfil, Servidor objServidor, string sBase, DateTime dInicio, List<clsBackup_Destino> lstDestinos, HashSet<string> hsRaizes_Usadas)
        {
            // The type is always "FULL" here. Example: mask "{PERFIL}_{DATA}" with profile Diario
            // and base Vendas gives "Diario_<data>". If that is taken and the mask lacks the base,
            // the next try is "Diario_<data>_Vendas", then "Diario_<data>_3", "_4" and so on; the
            // suffix _2 is not tried in that case. When the mask does contain the base, the tries
            // go _2, _3 and so on.
            string sRaiz_Padrao = Montar_Nome_Arquivo(objPerfil.Mascara_Nome, sBase, objPerfil.Nome, objServidor.Nome, "FULL", dInicio);

            string sRaiz = sRaiz_Padrao;
            int seq = 1;

            while (_Raiz_Em_Uso(sRaiz, objPerfil.Pasta_Trabalho, lstDestinos, hsRaizes_Usadas))
            {
                // The base counts as present by a plain substring test that ignores case, so a
                // short base name found anywhere in the root, even inside another word, counts as
                // already there.
                if (seq == 1 && sRaiz_Padrao.IndexOf(sBase, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    //--------------- a mascara nao tem a base: a primeira tentativa ganha BASE no nome ---------------//
                    sRaiz = Montar_Nome_Arquivo(sRaiz_Padrao + "_{BASE}", sBase, objPerfil.Nome, objServidor.Nome, "FULL", dInicio);
                }
                else
                {
                    sRaiz = sRaiz_Padrao + "_" + (seq + 1).ToString();
                }

                seq++;
            }

            // The root is reserved even if the backup that uses it then fails, so no later base in
            // this run reuses it.
            hsRaizes_Usadas.Add(sRaiz);

            return sRaiz;
        }

        /// <summary>
        /// Checks this run's reserved roots first. Then, for both .bak and .zip, it checks the work
        /// folder and every destination. Each destination check is a Tamanho lookup through
        /// _Acesso, which opens the connection if needed, and a result of 0 or more means the file
        /// exists.
        /// </summary>
        private bool _Raiz_Em_Uso(string sRaiz, string sPasta_Trabalho, List<clsBackup_Destino> lstDestinos, HashSet<string> hsRaizes_Usadas)
        {
            if (hsRaizes_Usadas.Contains(sRaiz))
            {
                return true;
            }

            foreach (string sExtensao in new[] { EXTENSAO_BAK, EXTENSAO_ZIP })
            {
                if (File.Exists(Path.Combine(sPasta_Trabalho, sRaiz + sExtensao)))
                {
                    return true;
                }

                if (lstDestinos.Any(delegate (clsBackup_Destino d) { return _Acesso(d).Tamanho(_Acesso(d).Caminho_Completo(sRaiz + sExtensao)) >= 0; }))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// One history row per file event. A blank sErro means Ok. Local files use int.MinValue as
        /// the destination ID, and failed files use long.MinValue as the size.
        /// </summary>
        private void _Registrar_Arquivo(string sBase, int iDestino_ID, string sArquivo, string sCaminho, long lTamanho, int iDuracao_Ms, string sErro)
        {
            clsBackup_Execucao_Arquivo objArquivo = new clsBackup_Execucao_Arquivo(mySessao, myConexao);
            objArquivo.Execucao_ID = myExecucao_ID;
            objArquivo.Destino_ID = iDestino_ID;
            objArquivo.Base = sBase;
            objArquivo.Arquivo = sArquivo;
            objArquivo.Caminho = sCaminho;
            objArquivo.Tamanho = lTamanho;
            objArquivo.Duracao_Ms = iDuracao_Ms;
            objArquivo.Situacao = Extensoes.IsNullOrWhiteSpace(sErro) ? clsBackup_Execucao_Arquivo.eSituacao.Ok : clsBackup_Execucao_Arquivo.eSituacao.Erro;
            objArquivo.Erro = sErro;
            objArquivo.Inserir();
        }

        /// <summary>
        /// Tamanho esperado do backup de uma base: o ultimo backup deste perfil; senao
        /// o ultimo backup completo registrado no SQL Server; senao o espaco de dados
        /// em uso na base. Null se nao sabe.
        /// </summary>
        private Estimativa _Estimar_Base(clsBackup_Perfil objPerfil, string sBase)
        {
            // Order of preference: this profile's last .bak; then the SQL Server record, using the
            // compressed size when native compression is on and that size is known; then the data
            // space in use. Any exception, including an empty result at Rows[0], returns null,
            // which callers treat as "unknown".
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Estimar_Base");
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, objPerfil.ID, false);
                objSP.Adicionar_Parametro("@base", SqlDbType.NVarChar, sBase, false);
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataRow drEstimativa = objSP.Retorno_DataSet.Tables[0].Rows[0];

                // Turns DBNull into null, so each source can be tested for presence below.
                Func<string, long?> _Linha = delegate (string sColuna) { return drEstimativa[sColuna] == DBNull.Value ? (long?)null : Convert.ToInt64(drEstimativa[sColuna]); };

                long? lBak_Historico = _Linha("bak_historico");
                long? lZip_Historico = _Linha("zip_historico");
                long? lMsdb_Backup = _Linha("msdb_backup");
                long? lMsdb_Comprimido = _Linha("msdb_comprimido");
                long? lDados_Usados = _Linha("dados_usados");

                objSP.Retorno_DataSet.Dispose();

                Estimativa objEstimativa = new Estimativa();

                if (lBak_Historico != null)
                {
                    objEstimativa.Bak = lBak_Historico.Value;
                    objEstimativa.Origem = "último backup deste perfil";
                }
                else if (lMsdb_Backup != null)
                {
                    objEstimativa.Bak = objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada && lMsdb_Comprimido != null ? lMsdb_Comprimido.Value : lMsdb_Backup.Value;
                    objEstimativa.Origem = "último backup completo registrado no SQL Server";
                }
                else if (lDados_Usados != null)
                {
                    objEstimativa.Bak = lDados_Usados.Value;
                    objEstimativa.Origem = "espaço de dados em uso na base";
                }
                else
                {
                    return null;
                }

                // The zip ratio comes from this profile's history only when the .bak history is
                // above zero and a zip history exists; a null .bak history makes the lifted
                // comparison false. Example: 10 GB .bak and 4 GB zip give 0.4; otherwise 0.6 is
                // used.
                objEstimativa.Razao_Zip = lBak_Historico > 0 && lZip_Historico != null ? (double)lZip_Historico.Value / lBak_Historico.Value : cntRazao_Zip_Padrao;

                return objEstimativa;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Espaco livre do disco da pasta, ou -1 se nao sabe (caminho de rede ou erro).
        /// </summary>
        internal static long Espaco_Livre(string sPasta)
        {
            try
            {
                // GetFullPath resolves a relative folder first. A root starting with '\' (a UNC
                // share) or an empty root cannot be measured, so -1 is returned.
                string sRaiz = Path.GetPathRoot(Path.GetFullPath(sPasta));

                if (string.IsNullOrEmpty(sRaiz) || sRaiz.StartsWith("\\"))
                {
                    return -1;
                }

                // AvailableFreeSpace is the space available to the current account, which can be
                // less than the drive's total free space when quotas apply.
                return new DriveInfo(sRaiz).AvailableFreeSpace;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Espaco que uma base pede no disco da pasta de trabalho: o .bak mais,
        /// no zip por base, o ZIP com a razao estimada.
        /// </summary>
        private static long _Necessario_Base(clsBackup_Perfil objPerfil, Estimativa objEstimativa)
        {
            // Example: estimated .bak of 10 GB with ratio 0.6. Per-base zip needs 10 × 1.1 = 11 GB
            // plus 10 × 0.6 × 1.1 = 6.6 GB, plus 1 GB of reserve, giving 18.6 GB. Other modes need
            // 11 + 1 = 12 GB.
            double dNecessario = objEstimativa.Bak * cntMargem_Espaco;

            if (objPerfil.Zip == clsBackup_Perfil.eZip.Um_Por_Base)
            {
                // Zip por base: o .bak e apagado logo depois do zip
                dNecessario += objEstimativa.Bak * objEstimativa.Razao_Zip * cntMargem_Espaco;
            }
            // Zip unico: .bak dura o lote inteiro; essa conta fica no _Conferir_Espaco_Zip_Unico

            return (long)dNecessario + cntReserva_Disco;
        }

        /// <summary>
        /// Antes de gravar uma base: cabe o .bak (com folga) no disco da pasta de
        /// trabalho, mais o .zip se compacta por base? Sem estimativa da base, avisa e
        /// segue; espaco confirmado insuficiente vira erro da base e ela e pulada.
        /// </summary>
        private bool _Conferir_Espaco_Base(clsBackup_Perfil objPerfil, string sBase)
        {
            // Without an estimate the base goes ahead with a warning, since refusing would block
            // every base that has no history.
            Estimativa objEstimativa = _Estimar_Base(objPerfil, sBase);

            if (objEstimativa == null)
            {
                myAvisos.Add(sBase + ": não foi possível estimar o tamanho do backup; o espaço livre na pasta de trabalho não foi conferido antes de gravar.");

                return true;
            }

            // The ratio is stored before the free-space read, so the single-zip check at the end
            // has it even when free space cannot be read.
            myRazoes_Zip[sBase] = objEstimativa.Razao_Zip;

            long lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);

            if (lLivre < 0)
            {
                myAvisos.Add(sBase + ": não foi possível ler o espaço livre do disco da pasta de trabalho " + objPerfil.Pasta_Trabalho + "; o espaço não foi conferido antes de gravar.");

                return true;
            }

            long lNecessario = _Necessario_Base(objPerfil, objEstimativa);

            // Enough space: the backup goes ahead with no message.
            if (lLivre >= lNecessario)
            {
                return true;
            }

            // The zip figure in the message is the raw estimate, without the margin.
            string sZip = objPerfil.Zip == clsBackup_Perfil.eZip.Um_Por_Base ? " e o ZIP em " + Tamanho_Legivel((long)(objEstimativa.Bak * objEstimativa.Razao_Zip)) : string.Empty;

            myErros.Add(sBase + ": espaço insuficiente na pasta de trabalho " + objPerfil.Pasta_Trabalho + ": livre " + Tamanho_Legivel(lLivre) + ", necessário cerca de " + Tamanho_Legivel(lNecessario) + " (backup estimado em " + Tamanho_Legivel(objEstimativa.Bak) + " pelo " + objEstimativa.Origem + sZip + ", com margem de 10% e 1 GB de reserva no disco). A base foi pulada para não encher o disco.");

            return false;
        }

        /// <summary>
        /// Zip unico no fim do lote: os .bak ja estao no disco; cabe o .zip
        /// estimado (com folga e reserva)?
        /// </summary>
        private bool _Conferir_Espaco_Zip_Unico(clsBackup_Perfil objPerfil, List<Bak_Gerado> lstGerados)
        {
            // When free space cannot be read, the zip goes ahead without a warning; the per-base
            // checks already warned about the same folder.
            long lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);

            if (lLivre < 0)
            {
                return true;
            }

            double dZip = 0;

            // Each .bak uses its own base's ratio, or 0.6 if that base had no estimate. Example: 8
            // GB at 0.5 plus 2 GB with no ratio gives 4 + 1.2 = 5.2 GB, then × 1.1 + 1 GB = 6.72
            // GB. Only the zip is counted, since the .bak files are already on disk.
            foreach (Bak_Gerado objBak in lstGerados)
            {
                if (!myRazoes_Zip.TryGetValue(objBak.Base, out double dRazao))
                {
                    dRazao = cntRazao_Zip_Padrao;
                }

                dZip += objBak.Tamanho * dRazao;
            }

            long lNecessario = (long)(dZip * cntMargem_Espaco) + cntReserva_Disco;

            if (lLivre >= lNecessario)
            {
                return true;
            }

            myErros.Add("ZIP único: espaço insuficiente na pasta de trabalho " + objPerfil.Pasta_Trabalho + " para compactar: livre " + Tamanho_Legivel(lLivre) + ", necessário cerca de " + Tamanho_Legivel(lNecessario) + ". O ZIP não foi gerado e os .bak ficaram na pasta de trabalho; nenhum destino recebeu backup nesta execução.");

            return false;
        }

        /// <summary>
        /// Espaco no teste: no zip unico, a soma de todos os .bak e do ZIP; senao,
        /// a maior base (cada uma sai da pasta antes da proxima). Base sem
        /// estimativa fica fora da conta e o teste diz.
        /// </summary>
        private void _Conferir_Espaco_Teste(clsBackup_Perfil objPerfil, List<Base_Instancia> lstBases)
        {
            long lMaior = 0;
            double dBak = 0;
            double dZip = 0;
            List<string> lstSem_Estimativa = new List<string>();

            // Only bases that a real run would back up (existing, online, with permission) enter
            // the sums.
            foreach (Base_Instancia objBase in lstBases.Where(delegate (Base_Instancia b) { return b.Existe && b.Online && b.Permissao; }))
            {
                Estimativa objEstimativa = _Estimar_Base(objPerfil, objBase.Nome);

                if (objEstimativa == null)
                {
                    lstSem_Estimativa.Add(objBase.Nome);

                    continue;
                }

                // lMaior keeps the largest per-base need, which already includes the margin and
                // the reserve; dBak and dZip keep the totals for the single-zip case.
                lMaior = Math.Max(lMaior, _Necessario_Base(objPerfil, objEstimativa));
                dBak += objEstimativa.Bak;
                dZip += objEstimativa.Bak * objEstimativa.Razao_Zip;
            }

            if (lstSem_Estimativa.Count > 0)
            {
                myAvisos.Add("Não foi possível estimar o tamanho do backup de: " + string.Join(", ", lstSem_Estimativa) + "; o espaço dessas bases não entra na conta abaixo.");
            }

            // Single zip: all .bak files and all zips stay together. Example: bases of 10 and 5 GB
            // at 0.6 give (15 + 9) × 1.1 + 1 GB = 27.4 GB. In the other modes each base leaves the
            // folder before the next one, so the largest need alone decides.
            long lNecessario = objPerfil.Zip == clsBackup_Perfil.eZip.Unico ? (long)((dBak + dZip) * cntMargem_Espaco) + cntReserva_Disco : lMaior;

            // Zero means no eligible base had an estimate, so there is nothing to compare.
            if (lNecessario == 0)
            {
                return;
            }

            long lLivre = Espaco_Livre(objPerfil.Pasta_Trabalho);
            string sQuem = objPerfil.Zip == clsBackup_Perfil.eZip.Unico ? "todos os .bak e o ZIP único juntos" : "a maior base, que sai da pasta antes da próxima";

            if (lLivre < 0)
            {
                myAvisos.Add("Espaço na pasta de trabalho: não foi possível ler o espaço livre do disco; o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sQuem + ", com margem e 1 GB de reserva).");

                return;
            }

            if (lLivre >= lNecessario)
            {
                myInfo.Add("Espaço na pasta de trabalho: livre " + Tamanho_Legivel(lLivre) + "; o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sQuem + ", com margem e 1 GB de reserva).");
            }
            else
            {
                myErros.Add("Espaço na pasta de trabalho " + objPerfil.Pasta_Trabalho + ": livre " + Tamanho_Legivel(lLivre) + ", o backup precisa de cerca de " + Tamanho_Legivel(lNecessario) + " (" + sQuem + ", com margem e 1 GB de reserva). Libere espaço ou use outra pasta de trabalho.");
            }
        }

        /// <summary>
        /// Teste: nada de backup e nada de copia; confere servidor, pasta de trabalho,
        /// bases, espaco, destinos (gravacao e retencao simulada), ZIP, senha e
        /// permissao de conferencia.
        /// </summary>
        private void _Testar(clsBackup_Perfil objPerfil, Servidor objServidor, List<Base_Instancia> lstBases, List<clsBackup_Destino> lstDestinos)
        {
            // Both accounts are reported: the SQL Server service account writes the .bak, and the
            // task's account reads, zips and deletes it.
            myInfo.Add("Servidor: " + objServidor.Nome + " (" + objServidor.Edicao + "). Conta do serviço do SQL Server: " + (objServidor.Conta_Servico ?? "não identificada") + ". Conta desta tarefa: " + Conta_Tarefa() + ".");

            if (objServidor.Pasta_Backup_Padrao != null)
            {
                // The paths are compared ignoring case and trailing backslashes.
                if (objServidor.Pasta_Backup_Padrao.TrimEnd('\\').Equals(objPerfil.Pasta_Trabalho.Trim().TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                {
                    myInfo.Add("A pasta de trabalho é a pasta padrão de backup da instância (" + objServidor.Pasta_Backup_Padrao + ").");
                }
                else
                {
                    myInfo.Add("A pasta padrão de backup da instância é " + objServidor.Pasta_Backup_Padrao + "; a pasta de trabalho do perfil é outra, e a conta do serviço do SQL Server precisa de permissão de gravação nela.");
                }
            }

            // Pasta_Existe is the server's own view of the folder; null means the server could not
            // be asked.
            if (objServidor.Pasta_Existe == false)
            {
                myErros.Add("O SQL Server não encontra a pasta de trabalho " + objPerfil.Pasta_Trabalho + ". Crie a pasta e dê permissão de gravação à conta do serviço do SQL Server.");
            }
            else if (objServidor.Pasta_Existe == null)
            {
                myAvisos.Add("Não foi possível perguntar ao SQL Server se a pasta de trabalho " + objPerfil.Pasta_Trabalho + " existe (o login do token não tem VIEW SERVER STATE).");
            }

            // This proves only the task's account. Whether the service account can write is shown
            // only by a real backup, as the last info line says.
            string sErro_Pasta = Testar_Gravacao_Pasta(objPerfil.Pasta_Trabalho);

            if (sErro_Pasta == string.Empty)
            {
                myInfo.Add("Pasta de trabalho " + objPerfil.Pasta_Trabalho + ": a conta da tarefa grava e apaga.");
            }
            else
            {
                myErros.Add("Pasta de trabalho " + objPerfil.Pasta_Trabalho + ": " + sErro_Pasta);
            }

            // _Pular_Base adds the same warnings and errors a real run would; only bases it keeps
            // get this info line.
            foreach (Base_Instancia objBase in lstBases)
            {
                if (!_Pular_Base(objBase))
                {
                    myInfo.Add(objBase.Nome + ": existe, está online e o login tem permissão de backup.");
                }
            }

            _Conferir_Espaco_Teste(objPerfil, lstBases);

            foreach (clsBackup_Destino objDestino in lstDestinos)
            {
                string sErro_Destino;

                try
                {
                    // Testar_Gravacao returns empty on success. A connection failure from _Acesso
                    // is recorded as an error and skips the retention simulation for that
                    // destination.
                    sErro_Destino = _Acesso(objDestino).Testar_Gravacao();
                }
                catch (Exception ex)
                {
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + ex.Message);

                    continue;
                }

                // The TLS setting is read from the destination's parameter text; any value other
                // than Nenhum adds the note.
                if (objDestino.Tipo == clsBackup_Destino.eTipo.FTP && clsBackup_Destino_Parametros.Ler(objDestino.Parametros).Tls != clsBackup_Destino_Parametros.eTls.Nenhum)
                {
                    //--------------- aviso no teste: o FTPS ainda nao foi usado em servidor real ---------------//
                    myInfo.Add("Destino " + _Descricao(objDestino) + ": FTPS em versão BETA (ainda sem uso em servidor real); acompanhe a primeira execução de verdade e confira os arquivos no servidor.");
                }

                if (sErro_Destino == string.Empty)
                {
                    // The wording depends on which credential writes: the task's account for
                    // folders, the access key for S3, and the server user for FTP and SFTP.
                    string sQuem_Grava = objDestino.Tipo == clsBackup_Destino.eTipo.Pasta ? "a conta da tarefa grava e apaga" : objDestino.Tipo == clsBackup_Destino.eTipo.S3 ? "a access key grava, lista e apaga" : "o usuário do servidor grava e apaga";

                    myInfo.Add("Destino " + _Descricao(objDestino) + ": " + sQuem_Grava + ".");
                }
                else
                {
                    myErros.Add("Destino " + _Descricao(objDestino) + ": " + sErro_Destino);
                }

                // Retention is simulated even when the write test failed, so the report also shows
                // what it would delete there.
                _Aplicar_Retencao_Protegida(objDestino, true);
            }

            if (objPerfil.Zip == clsBackup_Perfil.eZip.Sem_Zip)
            {
                myInfo.Add("ZIP: não compacta; o destino recebe o .bak.");
            }
            else
            {
                myInfo.Add(string.Format("ZIP: {0}, nível {1}, {2}.", objPerfil.Zip == clsBackup_Perfil.eZip.Um_Por_Base ? "um por base" : "único, com todas as bases", objPerfil.Zip_Nivel, objPerfil.Zip_Senha_Definida ? "com senha (AES-256)" : "sem senha"));

                if (objPerfil.Compressao_Nativa == clsBackup_Perfil.eCompressao_Nativa.Ligada)
                {
                    myAvisos.Add("A compressão do SQL Server está ligada e o perfil também compacta em ZIP: o .bak já sai comprimido, e o ZIP quase não reduz o tamanho (só gasta tempo). Use um dos dois.");
                }
            }

            // Same decryption check as _Executar, but here it runs whenever a password is stored,
            // even if the profile does not zip.
            if (objPerfil.Zip_Senha_Definida)
            {
                try
                {
                    if (objPerfil.Zip_Senha.Length == 0)
                    {
                        throw new Exception("a senha gravada decifrou vazia. Defina a senha de novo.");
                    }

                    myInfo.Add("Senha do ZIP: gravada e legível.");
                }
                catch (Exception ex)
                {
                    myErros.Add("Senha do ZIP: " + ex.Message);
                }
            }

            if (!objPerfil.Verificar)
            {
                myInfo.Add("Conferência do backup: desligada no perfil.");
            }
            else if (objServidor.Pode_Verificar)
            {
                myInfo.Add("Conferência do backup: ligada; o login tem a permissão CREATE DATABASE que o RESTORE VERIFYONLY exige.");
            }
            else
            {
                myAvisos.Add("Conferência do backup: ligada, mas o login do token não tem a permissão CREATE DATABASE que o RESTORE VERIFYONLY exige; os backups seriam entregues sem conferir. Dê a permissão ao login ou desligue a conferência no perfil.");
            }

            myInfo.Add("Observação: se a conta do serviço do SQL Server grava na pasta de trabalho só se confirma no primeiro backup de verdade.");
        }

        /// <summary>
        /// Grava e apaga um arquivo de prova na pasta. Vazio se ok; senao, o motivo.
        /// </summary>
        internal static string Testar_Gravacao_Pasta(string sPasta)
        {
            // A folder the account cannot see looks the same as a missing one to Directory.Exists,
            // so the message covers both cases.
            if (!Directory.Exists(sPasta))
            {
                return "a pasta não existe ou a conta " + Conta_Tarefa() + " não a enxerga.";
            }

            // The "N" format gives 32 hex digits with no separators, so the probe name does not
            // collide with existing files.
            string sArquivo_Prova = Path.Combine(sPasta, string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));

            try
            {
                // Both writing and deleting must work, since a real run writes the .bak and zip
                // and deletes them after delivery.
                File.WriteAllText(sArquivo_Prova, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                File.Delete(sArquivo_Prova);

                return string.Empty;
            }
            catch (Exception ex)
            {
                return "a conta " + Conta_Tarefa() + " não consegue gravar e apagar (" + ex.Message + ").";
            }
        }

        /// <summary>
        /// Grava o aviso por e-mail na Caixa de Saida da conta do perfil, para o envio sair pelo serviço da conta. Falhar aqui vira aviso, nunca erro: o aviso nao e o backup.
        /// </summary>
        private void _Enviar_Aviso(clsBackup_Perfil objPerfil, Servidor objServidor, DateTime dInicio)
        {
            // The result comes from the lists at call time. After _Executar it reflects the run;
            // in Processar's catch it includes the exception message just added.
            clsBackup_Execucao.eSituacao eResultado = myErros.Count > 0 ? clsBackup_Execucao.eSituacao.Erro : (myAvisos.Count > 0 ? clsBackup_Execucao.eSituacao.Concluida_Com_Aviso : clsBackup_Execucao.eSituacao.Ok);

            // Nao_Avisa matches none of the three conditions, so no e-mail is sent.
            bool bEnviar = objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Sempre || (objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.So_Erro && eResultado == clsBackup_Execucao.eSituacao.Erro) || (objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Erro_Ou_Aviso && eResultado != clsBackup_Execucao.eSituacao.Ok);

            if (!bEnviar)
            {
                return;
            }

            // Recipients are resolved before the try, so an exception while loading responsibles
            // reaches the caller.
            string sDestinatarios = _Destinatarios(objPerfil);

            if (sDestinatarios.Length == 0)
            {
                myAvisos.Add("Aviso por e-mail: o perfil pede aviso, mas não tem destinatário válido (nem nos endereços do perfil, nem no /EMAIL_TO, nem nos responsáveis). Nenhum e-mail foi gerado.");

                return;
            }

            try
            {
                // Missing account or Outbox makes a warning, not an error, so an e-mail problem
                // never fails a backup.
                clsEmail_Conta objConta = objPerfil.Email_Conta;

                if (objConta == null)
                {
                    myAvisos.Add("Aviso por e-mail: a conta de e-mail do perfil não foi encontrada. Nenhum e-mail foi gerado.");

                    return;
                }

                clsEmail_Caixa objCaixa = objConta.Pegar_Caixa_Saida();

                if (objCaixa == null)
                {
                    myAvisos.Add("Aviso por e-mail: a conta " + objConta.From + " não tem Caixa de Saída. Nenhum e-mail foi gerado.");

                    return;
                }

                string sSituacao = eResultado == clsBackup_Execucao.eSituacao.Erro ? "ERRO" : (eResultado == clsBackup_Execucao.eSituacao.Concluida_Com_Aviso ? "Com aviso" : "Ok");

                List<string> lstLinhas = new List<string>();
                // Every text line is HTML-encoded; only the <b> tag, the <br> separators and the
                // outer html wrapper are markup.
                lstLinhas.Add("<b>Backup " + WebUtility.HtmlEncode(objPerfil.Nome) + ": " + sSituacao + "</b>");
                lstLinhas.Add(WebUtility.HtmlEncode(string.Format("Servidor {0}, início em {1:dd/MM/yyyy HH:mm}.", objServidor.Nome, dInicio)));
                lstLinhas.AddRange(myErros.Select<string, string>(delegate (string s) { return "ERRO: " + WebUtility.HtmlEncode(s); }));
                lstLinhas.AddRange(myAvisos.Select<string, string>(delegate (string s) { return "AVISO: " + WebUtility.HtmlEncode(s); }));
                lstLinhas.AddRange(myInfo.Select<string, string>(delegate (string s) { return WebUtility.HtmlEncode(s); }));

                clsEmail objEmail = new clsEmail(mySessao, myConexao);
                objEmail.Assunto = "[Backup] " + objPerfil.Nome + " - " + sSituacao + " - " + objServidor.Nome;
                objEmail.Corpo = "<html><body style=\"font-family:Arial,sans-serif;font-size:13px\">" + string.Join("<br>\r\n", lstLinhas) + "</body></html>";
                objEmail.Caixa = objCaixa;
                objEmail.Destino = sDestinatarios;
                // The e-mail date comes from the database server's clock, not from this machine's.
                objEmail.Data = myConexao.Pegar_Data_Servidor();
                objEmail.Origem = objConta.From;
                // The e-mail is only saved to the account's Outbox; sending is left to that
                // account's service.
                objEmail.Salvar();

                myInfo.Add("Aviso por e-mail gravado na Caixa de Saída de " + objConta.From + " para " + sDestinatarios + " (sai pelo serviço SENDMAIL da conta).");
            }
            catch (Exception ex)
            {
                myAvisos.Add("Aviso por e-mail: não foi possível gravar o e-mail (" + ex.Message + "). O backup não foi afetado.");
            }
        }

        /// <summary>
        /// In a test a missing account, Outbox or recipient is an error, while in a real run the
        /// same cases are only warnings.
        /// </summary>
        private void _Conferir_Aviso(clsBackup_Perfil objPerfil)
        {
            if (objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Nao_Avisa)
            {
                myInfo.Add("Aviso por e-mail: desligado no perfil.");

                return;
            }

            string sQuando = objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.Sempre ? "sempre" : (objPerfil.Email_Quando == clsBackup_Perfil.eEmail_Quando.So_Erro ? "só com erro" : "com erro ou aviso");
            string sDestinatarios = _Destinatarios(objPerfil);

            clsEmail_Conta objConta = objPerfil.Email_Conta;

            if (objConta == null)
            {
                myErros.Add("Aviso por e-mail: a conta de e-mail do perfil não foi encontrada.");

                return;
            }

            if (objConta.Pegar_Caixa_Saida() == null)
            {
                myErros.Add("Aviso por e-mail: a conta " + objConta.From + " não tem Caixa de Saída.");

                return;
            }

            if (sDestinatarios.Length == 0)
            {
                myErros.Add("Aviso por e-mail: o perfil pede aviso, mas não tem destinatário.");

                return;
            }

            myInfo.Add("Aviso por e-mail (" + sQuando + "): pela conta " + objConta.From + ", para " + sDestinatarios + ". Sai pelo serviço SENDMAIL da conta, que precisa estar agendado.");
        }

        /// <summary>
        /// Destinatarios do aviso: os do /EMAIL_TO, se informado, senao os do perfil,
        /// mais os e-mails dos responsaveis ativos do perfil.
        /// </summary>
        private string _Destinatarios(clsBackup_Perfil objPerfil)
        {
            // /EMAIL_TO, when not blank, replaces the profile's addresses entirely. The business
            // e-mails of active responsibles are always added.
            string sPara = !Extensoes.IsNullOrWhiteSpace(Parametro_Email_TO) ? Parametro_Email_TO.Trim() : objPerfil.Email_Para.Trim();

            string sResponsaveis = string.Join("; ", _Responsaveis(objPerfil).Where(delegate (clsBackup_Perfil_Responsavel r) { return !r.Inativo; }).Select<clsBackup_Perfil_Responsavel, string>(delegate (clsBackup_Perfil_Responsavel r) { return r.Email_Comercial; }));

            return sPara.CALTARIX_Merge_Emails(sResponsaveis);
        }

        private List<clsBackup_Perfil_Responsavel> _Responsaveis(clsBackup_Perfil objPerfil)
        {
            // Loaded once per run and shared by _Destinatarios and _Conferir_Responsaveis.
            if (myResponsaveis == null)
            {
                myResponsaveis = objPerfil.Listar_Responsaveis();
            }

            return myResponsaveis;
        }

        /// <summary>
        /// Execucao com erro vira lembrete no sistema para os responsaveis do perfil.
        /// Falhar aqui vira aviso.
        /// </summary>
        private void _Criar_Lembrete(clsBackup_Perfil objPerfil, string sServidor, DateTime dInicio)
        {
            try
            {
                // Memo layout: a summary line, a pointer to the execution history, a blank line,
                // then errors and warnings; info lines are not included.
                List<string> lstMemo = new List<string>();

                lstMemo.Add(string.Format("O backup do perfil \"{0}\" falhou no servidor {1}, início em {2:dd/MM/yyyy HH:mm}.", objPerfil.Nome, sServidor, dInicio));
                lstMemo.Add("Confira o histórico de execuções na Configuração de Backup (Painel de Controle).");
                lstMemo.Add(string.Empty);

                lstMemo.AddRange(myErros.Select<string, string>(delegate (string s) { return "ERRO: " + s; }));
                lstMemo.AddRange(myAvisos.Select<string, string>(delegate (string s) { return "AVISO: " + s; }));

                string sAssunto = "[Backup] " + objPerfil.Nome + " - ERRO - " + sServidor;

                // The subject is cut to 240 characters, so a long profile or server name cannot
                // make the call fail on length.
                if (sAssunto.Length > 240)
                {
                    sAssunto = sAssunto.Substring(0, 240);
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Criar_Lembrete");
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, objPerfil.ID, false);
                objSP.Adicionar_Parametro("@assunto", SqlDbType.VarChar, sAssunto, false);
                objSP.Adicionar_Parametro("@memo", SqlDbType.VarChar, string.Join(Environment.NewLine, lstMemo), false);
                // The procedure's return value is the number of reminders created; 0 means the
                // profile has no active responsible.
                objSP.Adicionar_Parametro_Retorno("@lembretes", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objSP);

                int iPara = Convert.ToInt32(objSP.Retorno_Valor);

                if (iPara == 0)
                {
                    myAvisos.Add("Lembrete no CRM: o perfil não tem responsável ativo. Nenhum lembrete foi criado.");
                }
                else
                {
                    myInfo.Add(string.Format("Lembrete no CRM criado para {0} responsável(is).", iPara));
                }
            }
            catch (Exception ex)
            {
                myAvisos.Add("Lembrete no CRM: não foi possível criar (" + ex.Message + ").");
            }
        }

        /// <summary>
        /// Confere os responsaveis ativos do perfil; quem nao tem usuario ligado
        /// recebe so o e-mail.
        /// </summary>
        private void _Conferir_Responsaveis(clsBackup_Perfil objPerfil)
        {
            // Only active responsibles count, the same filter _Destinatarios uses.
            List<clsBackup_Perfil_Responsavel> lstResponsaveis_Ativos = _Responsaveis(objPerfil).Where(delegate (clsBackup_Perfil_Responsavel r) { return !r.Inativo; }).ToList();

            if (lstResponsaveis_Ativos.Count == 0)
            {
                myAvisos.Add("Responsáveis: o perfil não tem responsável ativo; se o backup falhar, ninguém recebe lembrete no sistema. Informe os responsáveis na Configuração de Backup.");

                return;
            }

            myInfo.Add("Responsáveis (lembrete no sistema e e-mail quando o backup falhar): " + string.Join(", ", lstResponsaveis_Ativos.Select<clsBackup_Perfil_Responsavel, string>(delegate (clsBackup_Perfil_Responsavel r) { return r.Colaborador_Nome; })) + ".");

            // Responsibles without a linked user still get the e-mail, but no reminder appears for
            // them.
            string sSem_Usuario = string.Join(", ", lstResponsaveis_Ativos.Where(delegate (clsBackup_Perfil_Responsavel r) { return !r.Tem_Usuario; }).Select<clsBackup_Perfil_Responsavel, string>(delegate (clsBackup_Perfil_Responsavel r) { return r.Colaborador_Nome; }));

            if (sSem_Usuario.Length > 0)
            {
                myAvisos.Add("Responsáveis sem usuário ativo ligado, que recebem só o e-mail (o lembrete aparece para o usuário do colaborador): " + sSem_Usuario + ".");
            }
        }

        private Servidor _Conferir_Servidor(string sPasta_Trabalho)
        {
            // Expects one row. An empty result throws at Rows[0], and Processar's catch handles
            // it.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Conferir_Servidor");
            objSP.Adicionar_Parametro("@pasta", SqlDbType.NVarChar, sPasta_Trabalho, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            DataRow drServidor = objSP.Retorno_DataSet.Tables[0].Rows[0];

            Servidor objServidor = new Servidor();
            objServidor.Nome = drServidor["servidor"].ToString();
            objServidor.Edicao = drServidor["edicao"].ToString();
            objServidor.Express = Convert.ToBoolean(drServidor["express"]);
            // A null pasta_existe is kept as null, meaning "unknown"; _Testar turns that into a
            // warning instead of an error.
            objServidor.Pasta_Existe = drServidor["pasta_existe"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(drServidor["pasta_existe"]);
            objServidor.Conta_Servico = drServidor["conta_servico"] == DBNull.Value ? null : drServidor["conta_servico"].ToString();
            objServidor.Pasta_Backup_Padrao = drServidor["pasta_backup_padrao"] == DBNull.Value ? null : drServidor["pasta_backup_padrao"].ToString();
            // Pode_Verificar is false when the column is absent, so verification is then skipped
            // with a warning instead of being attempted.
            objServidor.Pode_Verificar = drServidor.Table.Columns.Contains("pode_verificar") && Convert.ToBoolean(drServidor["pode_verificar"]);

            objSP.Retorno_DataSet.Dispose();

            return objServidor;
        }

        /// <summary>
        /// Bases do perfil como estao na instancia: existe, online, estado e permissao
        /// de backup do token.
        /// </summary>
        private List<Base_Instancia> _Listar_Bases(int iPerfil_ID)
        {
            // One row per base in the profile, including bases missing from the instance (existe
            // false), so _Pular_Base can report them.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Listar_Bases");
            objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            List<Base_Instancia> lstBases = new List<Base_Instancia>();

            foreach (DataRow drBase in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Base_Instancia objBase = new Base_Instancia();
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

        /// <summary>
        /// Destinos ativos dos tipos disponiveis nesta versao do servico
        /// (pasta, FTP, SFTP e bucket S3); os de outro tipo viram aviso.
        /// </summary>
        private List<clsBackup_Destino> _Escolher_Destinos(clsBackup_Perfil objPerfil)
        {
            // Only these four types get an access object in _Criar_Acesso.
            HashSet<clsBackup_Destino.eTipo> hsDisponiveis = new HashSet<clsBackup_Destino.eTipo>
            {
                clsBackup_Destino.eTipo.Pasta,
                clsBackup_Destino.eTipo.FTP,
                clsBackup_Destino.eTipo.SFTP,
                clsBackup_Destino.eTipo.S3
            };

            // Inactive destinations are dropped silently; active ones of another type are warned
            // about below.
            List<clsBackup_Destino> lstDestinos = objPerfil.Listar_Destinos().Where(delegate (clsBackup_Destino d) { return d.Ativo; }).ToList();

            foreach (clsBackup_Destino objDesconhecido in lstDestinos.Where(delegate (clsBackup_Destino d) { return !hsDisponiveis.Contains(d.Tipo); }))
            {
                myAvisos.Add(string.Format("Destino {0} {1}: tipo de destino ainda não disponível nesta versão do serviço; não recebe cópia.", objDesconhecido.Tipo, objDesconhecido.Caminho));
            }

            // The returned list holds only active destinations of the supported types.
            return lstDestinos.Where(delegate (clsBackup_Destino d) { return hsDisponiveis.Contains(d.Tipo); }).ToList();
        }

        /// <summary>
        /// Acesso ao destino, aberto uma vez por execucao; o aviso da conexao, se
        /// houver, entra nos avisos.
        /// </summary>
        private IDestino_Backup _Acesso(clsBackup_Destino objDestino)
        {
            IDestino_Backup objAcesso;

            // One access per destination ID for the whole run, so repeated lookups reuse the open
            // connection.
            if (myAcessos.TryGetValue(objDestino.ID, out objAcesso))
            {
                return objAcesso;
            }

            objAcesso = _Criar_Acesso(objDestino);
            // Conectar runs before caching. If it throws, nothing is cached and the next call
            // tries to connect again.
            objAcesso.Conectar();

            myAcessos.Add(objDestino.ID, objAcesso);

            // A connection warning is added once, when the access is first opened.
            if (!Extensoes.IsNullOrWhiteSpace(objAcesso.Aviso_Conexao))
            {
                myAvisos.Add("Destino " + objAcesso.Descricao + ": " + objAcesso.Aviso_Conexao);
            }

            return objAcesso;
        }

        private static IDestino_Backup _Criar_Acesso(clsBackup_Destino objDestino)
        {
            // The default case is not reached for lists from _Escolher_Destinos; _Descricao
            // catches its exception.
            switch (objDestino.Tipo)
            {
                case clsBackup_Destino.eTipo.Pasta:
                    return new clsDestino_Pasta(objDestino);
                case clsBackup_Destino.eTipo.FTP:
                    return new clsDestino_FTP(objDestino);
                case clsBackup_Destino.eTipo.SFTP:
                    return new clsDestino_SFTP(objDestino);
                case clsBackup_Destino.eTipo.S3:
                    return new clsDestino_S3(objDestino);
                default:
                    throw new NotSupportedException(string.Format("tipo de destino {0} ainda não disponível nesta versão do serviço", objDestino.Tipo));
            }
        }

        /// <summary>
        /// Para mensagem e aviso, a descricao do acesso ao destino; se nao der para
        /// criar o acesso, o caminho gravado.
        /// </summary>
        private string _Descricao(clsBackup_Destino objDestino)
        {
            // Uses the open access when there is one. Otherwise it builds an access only to read
            // Descricao, without Conectar, and falls back to the stored path if building it
            // throws.
            if (myAcessos.TryGetValue(objDestino.ID, out IDestino_Backup objAcesso))
            {
                return objAcesso.Descricao;
            }

            try
            {
                return _Criar_Acesso(objDestino).Descricao;
            }
            catch
            {
                return objDestino.Caminho;
            }
        }

        private void _Fechar_Destinos()
        {
            // Each access is disposed in its own try, so one failing close does not keep the
            // others open.
            foreach (IDestino_Backup objAcesso in myAcessos.Values)
            {
                try
                {
                    objAcesso.Dispose();
                }
                catch { }
            }

            myAcessos.Clear();
        }

        internal static string Conta_Tarefa()
        {
            if (!Extensoes.IsNullOrWhiteSpace(Environment.UserDomainName))
            {
                return Environment.UserDomainName + "\\" + Environment.UserName;
            }

            return Environment.UserName;
        }

        private static string _Duracao(TimeSpan tsDuracao)
        {
            // Uses the same "hh" format as the run's duration, so days are not shown.
            return tsDuracao.ToString("hh\\:mm\\:ss");
        }

        public static string Tamanho_Legivel(long lBytes)
        {
            // Binary units with pt-BR decimal commas: 1610612736 bytes gives "1,50 GB", 1572864
            // gives "1,5 MB", and smaller sizes give whole KB, so 2048 gives "2 KB".
            if (lBytes >= 1024L * 1024 * 1024)
            {
                return (lBytes / (1024.0 * 1024 * 1024)).ToString("0.00", CultureInfo.GetCultureInfo("pt-BR")) + " GB";
            }

            if (lBytes >= 1024 * 1024)
            {
                return (lBytes / (1024.0 * 1024)).ToString("0.0", CultureInfo.GetCultureInfo("pt-BR")) + " MB";
            }

            return (lBytes / 1024.0).ToString("0", CultureInfo.GetCultureInfo("pt-BR")) + " KB";
        }

        /// <summary>
        /// Base, estado e permissao de backup como sp_Negocios_RUN_BACKUP_Listar_Bases
        /// informa.
        /// </summary>
        private class Base_Instancia
        {
            public string Nome;
            public bool Existe;
            public bool Online;
            public string Estado;
            /// <summary>
            /// Permissao false is the one state _Pular_Base treats as an error instead of a
            /// warning.
            /// </summary>
            public bool Permissao;
        }

        /// <summary>
        /// Instancia como sp_Negocios_RUN_BACKUP_Conferir_Servidor informa: edicao (Express nao tem compressao nativa), se a pasta de trabalho existe (nulo se nao deu para saber), conta do servico, pasta padrao de backup e permissao de conferencia.
        /// </summary>
        private class Servidor
        {
            public string Nome;
            public string Edicao;
            public bool Express;
            /// <summary>
            /// Null means the server could not be asked, which is different from false, meaning the
            /// folder is known to be missing.
            /// </summary>
            public bool? Pasta_Existe;
            public string Conta_Servico;
            public string Pasta_Backup_Padrao;
            /// <summary>
            /// Read from an optional column; false when the column is absent.
            /// </summary>
            public bool Pode_Verificar;
        }

        /// <summary>
        /// .bak gerado na execucao.
        /// </summary>
        private class Bak_Gerado
        {
            public string Base;
            public string Caminho;
            public long Tamanho;
            public TimeSpan Duracao;
            /// <summary>
            /// Starts empty, so the info lines add nothing when the base was not verified.
            /// </summary>
            public string Info_Conferencia = string.Empty;
        }

        /// <summary>
        /// Tamanho esperado de uma base e a razao zip/bak, vindos de
        /// sp_Negocios_RUN_BACKUP_Estimar_Base.
        /// </summary>
        private class Estimativa
        {
            public long Bak;
            /// <summary>
            /// Stored per base in myRazoes_Zip for the single-zip check; 0.6 when this profile has
            /// no zip history.
            /// </summary>
            public double Razao_Zip;
            public string Origem;
        }
    }
}
