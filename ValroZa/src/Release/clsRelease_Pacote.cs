/*
 * Builds a release staging folder and turns it into the packages in the packages folder, recording
 * each output file for the check report. A caller first sets Nome_Base through Definir_Nome, then
 * calls Gerar. Gerar copies the binaries, compares the file list with the newest earlier light
 * package and hashes the solution binaries. It then zips the light package, adds the dev folder,
 * zips the FULL one, and copies the procedures script. Every output is written under a .parcial
 * name kept in a list, so Concluir can write the report and rename them all, or Descartar can
 * delete them after a failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace ValroZa.Release
{
    /// <summary>
    /// Arquivo registrado para a conferência. Tipo B = binário (origem preenchida e SHA256 calculado),
    /// P = pacote.
    /// </summary>
    internal class clsRelease_Arquivo
    {
        /// <summary>
        /// 'B' marks a solution binary hashed from the staging folder and 'P' a generated package;
        /// Concluir looks up only 'P' entries.
        /// </summary>
        public char Tipo { get; set; }
        public string Nome { get; set; } = string.Empty;
        public string Origem { get; set; } = string.Empty;
        public long Tamanho { get; set; }
        public string SHA256 { get; set; } = string.Empty;
        public DateTime Gravado { get; set; }
    }

    /// <summary>
    /// Monta a pasta do pacote e gera os pacotes na pasta dos pacotes, primeiro como .parcial.
    /// </summary>
    internal class clsRelease_Pacote
    {
        /// <summary>
        /// Appended to every output path until Concluir; Registrar_Pacote and Concluir cut exactly
        /// this many characters off the end to get the final name.
        /// </summary>
        private const string cntParcial = ".parcial";

        /// <summary>Documento Stored_Procedures.sql do BriveVan.Objetos.Std.</summary>
        public static string Stored_Procedures
        {
            // Gerar refuses to start when this file is missing, before anything is copied.
            get { return Path.Combine(clsRelease_Parametros.cntRaiz, "BriveVan.Objetos.Std\\BriveVan.Objetos.Std\\_Doc\\Stored_Procedures.sql"); }
        }

        /// <summary>
        /// Receives the message, its kind and the flag that Log forwards unchanged.
        /// </summary>
        private readonly Action<string, ValroZa.Updater.eUpdater_Log_Tipo, bool> myLog;
        /// <summary>
        /// Polled before each zip and before every zip entry, so a stop request ends Gerar with
        /// false and leaves the partial files for Descartar.
        /// </summary>
        private readonly Func<bool> myParar;
        /// <summary>
        /// Full paths of outputs still under the .parcial name; each is removed once renamed or
        /// deleted, so after Descartar only paths that could not be deleted remain.
        /// </summary>
        private readonly List<string> myParciais = new List<string>();

        /// <summary>
        /// Prefix, version and date to the minute; must be set by Definir_Nome before Gerar, since
        /// every output path is built from it.
        /// </summary>
        public string Nome_Base { get; private set; } = string.Empty;

        /// <summary>
        /// Entries added by Registrar_Nossos ('B') and Registrar_Pacote ('P'), in the order they
        /// were registered.
        /// </summary>
        public List<clsRelease_Arquivo> Arquivos { get; } = new List<clsRelease_Arquivo>();
        /// <summary>
        /// Report lines: package counts, the comparison with the earlier package and the binary
        /// hashes.
        /// </summary>
        public List<string> Relato { get; } = new List<string>();

        public clsRelease_Pacote(Action<string, ValroZa.Updater.eUpdater_Log_Tipo, bool> fnLog, Func<bool> fnParar)
        {
            myLog = fnLog;
            myParar = fnParar;
        }

        private void Log(string sMensagem, ValroZa.Updater.eUpdater_Log_Tipo eTipo, bool bSubstituir_Ultimo = false)
        {
            myLog(sMensagem, eTipo, bSubstituir_Ultimo);
        }

        /// <summary>Define o nome a partir da data e checa se já não existe algum pacote com ele.</summary>
        public bool Definir_Nome(DateTime dData)
        {
            // The name carries the time only to the minute, so two runs in the same minute get the
            // same base and the loop below stops the second one.
            Nome_Base = clsRelease_Nome.Montar_Base(clsRelease_Parametros.Versao_Dev, dData);

            // Checks the final names of all four outputs; the .parcial names are not checked here.
            foreach (var sSufixo in Sufixos())
            {
                string sArquivo = Path.Combine(clsRelease_Parametros.Pasta_Pacotes, Nome_Base + sSufixo);
                if (File.Exists(sArquivo))
                {
                    Log("Já existe o " + Path.GetFileName(sArquivo) + " na pasta dos pacotes. Espere um minuto e gere de novo.",
                        ValroZa.Updater.eUpdater_Log_Tipo.Erro);
                    return false;
                }
            }

            return true;
        }

        private static string[] Sufixos()
        {
            return new[] { clsRelease_Nome.cntSufixo_Leve, clsRelease_Nome.cntSufixo_Full, clsRelease_Nome.cntSufixo_Procedures, clsRelease_Nome.cntSufixo_Conferencia };
        }

        /// <summary>Monta a pasta do pacote com o bin do Atmos e os executáveis das Hubs, e gera o leve, o FULL e o de procedures.</summary>
        public bool Gerar(string sMontagem, IEnumerable<string> listNossos)
        {
            // Checked first, so a missing script fails before the staging folder is created.
            if (!File.Exists(Stored_Procedures))
            {
                Log("Não existe o " + Stored_Procedures + ".", ValroZa.Updater.eUpdater_Log_Tipo.Erro);
                return false;
            }

            Log("Montando a pasta do pacote...", ValroZa.Updater.eUpdater_Log_Tipo.Andamento);
            Directory.CreateDirectory(sMontagem);

            // Filtered copy: no .pdb, .xml or .zip, no files with the excluded name prefix and
            // nothing under an excluded top-level folder.
            Copiar_Pasta(clsRelease_Projetos.Bin_Atmos, sMontagem, true);

            // Each listed hub executable and its .config must exist in the hub bin or File.Copy
            // throws; overwriting replaces a same-named file that came from the main bin.
            foreach (string sExe in clsRelease_Conferencia.Executaveis_Hub)
            {
                File.Copy(Path.Combine(clsRelease_Projetos.Bin_Hub, sExe), Path.Combine(sMontagem, sExe), true);
                File.Copy(Path.Combine(clsRelease_Projetos.Bin_Hub, sExe + ".config"), Path.Combine(sMontagem, sExe + ".config"), true);
            }
            // Only language subfolders that exist are copied, and only their top-level files.
            foreach (string sIdioma in myIdiomas_Hub)
            {
                string sPasta = Path.Combine(clsRelease_Projetos.Bin_Hub, sIdioma);
                if (Directory.Exists(sPasta))
                {
                    Directory.CreateDirectory(Path.Combine(sMontagem, sIdioma));
                    foreach (string sArquivo in Directory.GetFiles(sPasta))
                    {
                        File.Copy(sArquivo, Path.Combine(sMontagem, sIdioma, Path.GetFileName(sArquivo)), true);
                    }
                }
            }

            // Counted before the dev folder is added, so this is the light package's content.
            var listLeve = Listar(sMontagem);
            Log(string.Format("Pasta do pacote montada: {0} arquivos.", listLeve.Count), ValroZa.Updater.eUpdater_Log_Tipo.OK, true);
            Relato.Add(string.Format("Pacote leve: {0} arquivos", listLeve.Count));

            // Runs before the light zip is started, so the package being built cannot be picked as
            // the earlier one.
            Comparar_Com_Anterior(listLeve);
            // Hashes come from the staging copies, the same bytes that go into the zips.
            Registrar_Nossos(sMontagem, listNossos);

            if (myParar())
            {
                return false;
            }
            if (!Compactar(sMontagem, clsRelease_Nome.cntSufixo_Leve))
            {
                return false;
            }

            // The staging folder is reused: the dev folder is copied over the light content
            // without filter, overwriting files with the same relative path, so FULL holds both.
            Copiar_Pasta(clsRelease_Parametros.Pasta_Dev, sMontagem, false);
            Relato.Add(string.Format("Pacote FULL: {0} arquivos", Listar(sMontagem).Count));

            if (myParar())
            {
                return false;
            }
            if (!Compactar(sMontagem, clsRelease_Nome.cntSufixo_Full))
            {
                return false;
            }

            // Registered as partial before the copy, so Descartar removes it if the copy fails;
            // copying without overwrite throws if that partial already exists.
            string sProcedures = Caminho_Parcial(clsRelease_Nome.cntSufixo_Procedures);
            File.Copy(Stored_Procedures, sProcedures, false);
            // Origem holds the script path here; Concluir replaces it with the final package path.
            Registrar_Pacote(sProcedures, Stored_Procedures);
            Log(Nome_Base + clsRelease_Nome.cntSufixo_Procedures + " gerado.", ValroZa.Updater.eUpdater_Log_Tipo.OK);

            return true;
        }

        /// <summary>Grava o relatório e renomeia tudo de .parcial para o nome final.</summary>
        public void Concluir(string sConferencia)
        {
            // Registered as partial like the zips, so it is renamed together with them.
            string sTxt = Caminho_Parcial(clsRelease_Nome.cntSufixo_Conferencia);
            File.WriteAllText(sTxt, sConferencia, new UTF8Encoding(true));
            // Hashed after writing; the text was built by the caller beforehand, so it cannot
            // contain its own hash.
            Registrar_Pacote(sTxt, string.Empty);

            // Iterates over a copy because entries are removed inside the loop; if File.Move
            // throws, the paths not yet renamed stay in the list.
            foreach (string sParcial in myParciais.ToList())
            {
                string sFinal = sParcial.Substring(0, sParcial.Length - cntParcial.Length);
                File.Move(sParcial, sFinal);
                myParciais.Remove(sParcial);

                // Matched by final file name, which Registrar_Pacote stored without .parcial, so
                // Origem ends up pointing at the renamed file.
                var clsArquivo = Arquivos.FirstOrDefault(x => x.Tipo == 'P' && x.Nome == Path.GetFileName(sFinal));
                if (clsArquivo != null) { clsArquivo.Origem = sFinal; }
            }
        }

        /// <summary>Apaga o que ficou parcial quando algum deu errado. Não guarda pacote torto.</summary>
        public void Descartar()
        {
            foreach (string sParcial in myParciais.ToList())
            {
                // File.Delete does not throw for a path never created, so outputs registered
                // before a failure also leave the list; a path whose delete fails stays and is
                // only logged.
                try { File.Delete(sParcial); myParciais.Remove(sParcial); }
                catch (Exception eEx) { Log("Não foi possível apagar o " + sParcial + ". Apague à mão. " + eEx.Message, ValroZa.Updater.eUpdater_Log_Tipo.Aviso); }
            }
        }

        private string Caminho_Parcial(string sSufixo)
        {
            // Added before the file exists, so a failure anywhere after this call still leaves the
            // path for Descartar.
            string sCaminho = Path.Combine(clsRelease_Parametros.Pasta_Pacotes, Nome_Base + sSufixo + cntParcial);
            myParciais.Add(sCaminho);
            return sCaminho;
        }

        /// <summary>
        /// Copia a pasta para a montagem, sem os .zip. Com filtro, deixa de fora também os .pdb e .xml,
        /// as DLLs da DevExpress e a pasta do Unimake.
        /// </summary>
        private static void Copiar_Pasta(string sOrigem, string sDestino, bool bFiltrar)
        {
            foreach (string sArquivo in Directory.GetFiles(sOrigem, "*", SearchOption.AllDirectories))
            {
                // Trimming a trailing backslash makes the cut land in the same place whether or
                // not the origin ends with one: origin X and file X\sub\f.dll give sub\f.dll.
                string sRelativo = sArquivo.Substring(sOrigem.TrimEnd('\\').Length + 1);
                string sNome = Path.GetFileName(sArquivo);
                string sExtensao = Path.GetExtension(sArquivo).ToLowerInvariant();

                if (sExtensao == ".zip") { continue; }

                if (bFiltrar)
                {
                    if (myExtensoes_Fora.Contains(sExtensao) || sNome.StartsWith("DevExpress.", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // Top-level folder of the relative path, sub for sub\f.dll; a file directly in
                    // the origin gets an empty name, which matches no excluded folder, so it is
                    // kept.
                    string sPasta_Raiz = sRelativo.Contains("\\") ? sRelativo.Substring(0, sRelativo.IndexOf('\\')) : string.Empty;
                    if (myPastas_Fora.Contains(sPasta_Raiz, StringComparer.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                }

                string sArquivo_Destino = Path.Combine(sDestino, sRelativo);
                // Creates whatever subfolders the relative path needs.
                Directory.CreateDirectory(Path.GetDirectoryName(sArquivo_Destino));
                File.Copy(sArquivo, sArquivo_Destino, true);
            }
        }

        /// <summary>Lista em ordem ordinal (maiúsculas e minúsculas juntas), com as barras como no ZIP.</summary>
        private static List<string> Listar(string sPasta)
        {
            // Slashes as in ZIP entry names, so the same strings serve as entry names in Compactar
            // and as keys against the earlier zip's entries.
            return Directory.GetFiles(sPasta, "*", SearchOption.AllDirectories)
                            .Select(x => x.Substring(sPasta.TrimEnd('\\').Length + 1).Replace('\\', '/'))
                            .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
                            .ToList();
        }

        private bool Compactar(string sMontagem, string sSufixo)
        {
            string sZip = Nome_Base + sSufixo;
            Log("Compactando o " + sZip + "...", ValroZa.Updater.eUpdater_Log_Tipo.Andamento);

            string sCaminho = Caminho_Parcial(sSufixo);
            List<string> listArquivos = Listar(sMontagem);

            // CreateNew throws if this partial file already exists instead of overwriting it.
            using (var tStream = new FileStream(sCaminho, FileMode.CreateNew))
            {
                using (var tZip = new ZipArchive(tStream, ZipArchiveMode.Create))
                {
                    foreach (string sArquivo in listArquivos)
                    {
                        // Returning here disposes the archive and stream; the partial zip is not
                        // registered in Arquivos but stays in the partial list for Descartar.
                        if (myParar())
                        {
                            return false;
                        }
                        // Turns the entry name back into a Windows path to find the staging file.
                        tZip.CreateEntryFromFile(Path.Combine(sMontagem, sArquivo.Replace('/', '\\')), sArquivo, CompressionLevel.Optimal);
                    }
                }
            }

            var clsPacote = Registrar_Pacote(sCaminho, string.Empty);
            // Size in MB with one decimal: 52428800 bytes / 1024 / 1024 gives 50.0.
            Log(string.Format("{0} gerado: {1} arquivos, {2:N1} MB.", sZip, listArquivos.Count, clsPacote.Tamanho / 1024.0 / 1024.0), ValroZa.Updater.eUpdater_Log_Tipo.OK, true);
            return true;
        }

        private clsRelease_Arquivo Registrar_Pacote(string sArquivo, string sOrigem)
        {
            var clsInfo = new FileInfo(sArquivo);
            // Nome drops the .parcial ending so it matches the final file name; the hash is taken
            // from the partial file.
            var clsPacote = new clsRelease_Arquivo { Tipo = 'P', Nome = clsInfo.Name.EndsWith(cntParcial, StringComparison.OrdinalIgnoreCase) ? clsInfo.Name.Substring(0, clsInfo.Name.Length - cntParcial.Length) : clsInfo.Name, Origem = sOrigem, Tamanho = clsInfo.Length, SHA256 = clsRelease_Motor.Hash(sArquivo), Gravado = clsInfo.LastWriteTime };
            Arquivos.Add(clsPacote);
            return clsPacote;
        }

        /// <summary>Toda a DLL das duas solutions, pelo hash dos bytes e não só pelo nome.</summary>
        private void Registrar_Nossos(string sMontagem, IEnumerable<string> listNossos)
        {
            Relato.Add(string.Empty);
            Relato.Add("SHA256 dos binários das duas solutions no pacote:");

            // Names differing only in case are handled once; names absent from the staging folder
            // are skipped without a report line.
            foreach (string sNome in listNossos.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                string sArquivo = Path.Combine(sMontagem, sNome);
                if (!File.Exists(sArquivo))
                {
                    continue;
                }
                // Hub executables were copied from the hub bin and everything else from the main
                // bin, so the recorded origin follows the same split.
                bool bHub = clsRelease_Conferencia.Executaveis_Hub.Contains(sNome, StringComparer.OrdinalIgnoreCase);
                string sOrigem = Path.Combine(bHub ? clsRelease_Projetos.Bin_Hub : clsRelease_Projetos.Bin_Atmos, sNome);

                var clsInfo = new FileInfo(sArquivo);
                var clsBinario = new clsRelease_Arquivo { Tipo = 'B', Nome = sNome, Origem = sOrigem, Tamanho = clsInfo.Length, SHA256 = clsRelease_Motor.Hash(sArquivo), Gravado = clsInfo.LastWriteTime };
                Arquivos.Add(clsBinario);
                // Name padded to 34 columns so the hashes line up.
                Relato.Add(string.Format("    {0,-34} {1}", sNome, clsBinario.SHA256));
            }
        }

        /// <summary>Compara com o último pacote leve da pasta de pacotes. É só aviso.</summary>
        private void Comparar_Com_Anterior(List<string> listLeve)
        {
            var clsPasta = new DirectoryInfo(clsRelease_Parametros.Pasta_Pacotes);
            string sBase = clsRelease_Nome.cntPrefixo;

            // Newest by last write time among prefixed .zip files that are neither FULL nor
            // procedures, that is, light packages.
            var clsAnterior = clsPasta.GetFiles(sBase + "*.zip")
                                      .Where(x => !x.Name.EndsWith(clsRelease_Nome.cntSufixo_Full, StringComparison.OrdinalIgnoreCase) &&
                                                  !x.Name.EndsWith(clsRelease_Nome.cntSufixo_Procedures, StringComparison.OrdinalIgnoreCase))
                                      .OrderByDescending(x => x.LastWriteTime)
                                      .FirstOrDefault();

            if (clsAnterior == null)
            {
                Relato.Add("Sem pacote anterior na pasta dos pacotes para comparar.");
                return;
            }

            List<string> listAnterior;
            try
            {
                using (var tZip = ZipFile.OpenRead(clsAnterior.FullName))
                {
                    // Entries with an empty Name are folder entries and are skipped; backslashes
                    // become slashes to match Listar.
                    listAnterior = tZip.Entries.Where(x => x.Name != string.Empty).Select(x => x.FullName.Replace('\\', '/')).ToList();
                }
            }
            catch (Exception eEx)
            {
                Relato.Add("Não foi possível ler o pacote anterior " + clsAnterior.Name + ": " + eEx.Message);
                return;
            }

            // Case-insensitive differences; the entered list keeps Listar's sorted order, while
            // the left list is sorted here.
            var listEntraram = listLeve.Except(listAnterior, StringComparer.OrdinalIgnoreCase).ToList();
            var listSairam = listAnterior.Except(listLeve, StringComparer.OrdinalIgnoreCase).OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();

            Relato.Add(string.Format("Comparado com o {0} ({1} arquivos): {2} entraram, {3} saíram", clsAnterior.Name, listAnterior.Count, listEntraram.Count, listSairam.Count));
            foreach (string sArquivo in listEntraram)
            {
                Relato.Add("    entrou: " + sArquivo);
            }
            foreach (string sArquivo in listSairam)
            {
                Relato.Add("    saiu: " + sArquivo);
            }

            // Only the first ten names go to the log; the report lines above hold the full lists.
            if (listEntraram.Count > 0)
            {
                Log(string.Format("Em relação ao {0}, entraram {1} arquivo(s): {2}{3}", clsAnterior.Name, listEntraram.Count, string.Join(", ", listEntraram.Take(10)), listEntraram.Count > 10 ? "..." : string.Empty), ValroZa.Updater.eUpdater_Log_Tipo.OK);
            }
            if (listSairam.Count > 0)
            {
                Log(string.Format("Em relação ao {0}, saíram {1} arquivo(s): {2}{3}. Confira se a falta é esperada.", clsAnterior.Name, listSairam.Count, string.Join(", ", listSairam.Take(10)), listSairam.Count > 10 ? "..." : string.Empty), ValroZa.Updater.eUpdater_Log_Tipo.Aviso);
            }
        }

        private static readonly string[] myExtensoes_Fora = { ".pdb", ".xml", ".zip" };
        private static readonly string[] myPastas_Fora = { "Unimake_EXE" };
        private static readonly string[] myIdiomas_Hub = { "en", "es" };
    }
}
