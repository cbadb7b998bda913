/*
 * Checks a simulated release package before it is sent and sorts the findings into Erros
 * (blocking), Avisos (may still work) and Relato (report lines). Conferir first builds a map from
 * file name to path out of three folders. It then reads the .NET metadata of every mapped binary
 * in a separate domain and runs four checks over that data. The checks cover required executables
 * and their configs, each project's build date, optimization and architecture, the satellite
 * resource DLLs per language, and the reference chain against the binding redirects in each
 * executable's config. Conferir clears the lists on entry, so they always hold the last run only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ValroZa.Updater;

namespace ValroZa.Release
{
    /// <summary>
    /// Confere, simulando o pacote na pasta do ambiente de desenvolvimento,
    /// o que vai sair no release antes de enviar: se as DLLs da suite
    /// são deste release, se os idiomas e o "resources." foram junto, o que
    /// essas DLLs pedem de assemblies, e se o pedido cabe na pasta.
    /// </summary>
    internal class clsRelease_Conferencia
    {
        /// <summary>
        /// O que bloqueia: falta peça, peça antiga, peça em Debug.
        /// </summary>
        public List<string> Erros { get; } = new List<string>();
        /// <summary>
        /// O que o release pede que a pasta não tem: pode funcionar, pode
        /// faltar no cliente.
        /// </summary>
        public List<string> Avisos { get; } = new List<string>();
        /// <summary>
        /// Tudo que este release fez constar, erro ou aviso à parte.
        /// </summary>
        public List<string> Relato { get; } = new List<string>();

        /// <summary>
        /// Os três executáveis desta suite e seus .config.
        /// </summary>
        public static readonly string[] Executaveis_Hub = { "BrinoBex.exe", "CaltaTo.exe", "JalvoTra.exe" };

        /// <summary>
        /// Executables that must exist in the Atmos bin folder. Their configs are checked only in
        /// Conferir_Cadeia, not by Conferir_Obrigatorios.
        /// </summary>
        private static readonly string[] myExecutaveis_Atmos = { "PelriNor.exe", "CALTARIXConector.exe" };
        /// <summary>
        /// Culture subfolders searched for satellite DLLs. A language is required only for projects
        /// that have a .resx for it.
        /// </summary>
        private static readonly string[] myIdiomas = { "en", "es" };
        /// <summary>
        /// Folder of the 64-bit .NET Framework 4 runtime. A missing reference found here, or in its
        /// WPF subfolder, is not reported.
        /// </summary>
        private static readonly string myFramework = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Microsoft.NET\Framework64\v4.0.30319");
        /// <summary>
        /// GAC roots under the Windows folder. A reference counts as installed when a directory
        /// with its simple name exists under any of them, whatever version it holds.
        /// </summary>
        private static readonly string[] myGac =
        {
            @"Microsoft.NET\assembly\GAC_MSIL",
            @"Microsoft.NET\assembly\GAC_64",
            @"Microsoft.NET\assembly\GAC_32",
            @"assembly\GAC_MSIL",
            @"assembly\GAC_64",
            @"assembly\GAC_32",
            @"assembly\GAC"
        };

        /// <summary>
        /// Runs the checks in a fixed order. dInicio is the release start, and any mapped file or
        /// satellite written before it counts as left over from another build.
        /// </summary>
        public void Conferir
        (
            clsRelease_Projetos objProjetos,
            DateTime dInicio
        )
        {
            // Without clearing, a second call on the same instance would append to the previous
            // results.
            Erros.Clear();
            Avisos.Clear();
            Relato.Clear();

            // Ler skips native files, so dicInfo holds only .NET assemblies. It is keyed by
            // assembly name, while dicPasta is keyed by file name; when two files report the same
            // assembly name, the first one Ler returns is kept.
            Dictionary<string, string>                  dicPasta = Montar_Pasta();
            Dictionary<string, clsRelease_Assembly_Info> dicInfo = clsRelease_Inspetor.Ler(dicPasta.Values)
                                                                                       .GroupBy(x => x.Nome, StringComparer.OrdinalIgnoreCase)
                                                                                       .ToDictionary(x => x.Key, x => x.First(), StringComparer.OrdinalIgnoreCase);
            // The count is of .NET assemblies only; native DLLs in the map are not included.
            Relato.Add("Pasta do pacote simulada: " + dicInfo.Count + " assemblies .NET");

            Conferir_Obrigatorios();
            Conferir_Nossos(objProjetos, dicPasta, dicInfo, dInicio);
            Conferir_Satelites(objProjetos, dicPasta, dInicio);
            Conferir_Cadeia(dicPasta, dicInfo);
        }

        /// <summary>
        /// O nome do arquivo, casado sem maiúsculas, aponta para o caminho:
        /// os executáveis do Hub e as DLLs da pasta de desenvolvimento
        /// sobrepõem os da pasta do Atmos.
        /// </summary>
        private static Dictionary<string, string> Montar_Pasta()
        {
            // Case-insensitive keys make "X.DLL" and "x.dll" the same entry, so a later source
            // replaces an earlier one regardless of case.
            Dictionary<string, string> dicPasta = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // The Atmos bin folder is read first so the Hub and dev sources below can overwrite
            // its entries.
            if (Directory.Exists(clsRelease_Projetos.Bin_Atmos))
            {
                foreach (string arq in Directory.GetFiles(clsRelease_Projetos.Bin_Atmos).Where(x => Eh_Binario(x)))
                {
                    dicPasta[Path.GetFileName(arq)] = arq;
                }
            }

            // Only the three named Hub executables are taken from the Hub bin folder; their
            // .config files are not mapped.
            foreach (string exe in Executaveis_Hub)
            {
                string sCaminho = Path.Combine(clsRelease_Projetos.Bin_Hub, exe);

                if (File.Exists(sCaminho))
                {
                    dicPasta[exe] = sCaminho;
                }
            }

            // The dev folder is read last and only for top-level DLLs, so it wins. For example, if
            // Foo.dll is in both the Atmos bin and the dev folder, the map points to the dev copy.
            string sDev = clsRelease_Parametros.Pasta_Dev;

            // A blank or missing dev folder is skipped without any message.
            if (string.IsNullOrWhiteSpace(sDev) == false && Directory.Exists(sDev))
            {
                foreach (string arq in Directory.GetFiles(sDev, "*.dll"))
                {
                    dicPasta[Path.GetFileName(arq)] = arq;
                }
            }

            return dicPasta;
        }

        /// <summary>
        /// Compares the lowercased extension, so "A.DLL" matches and a file with no extension does
        /// not.
        /// </summary>
        private static bool Eh_Binario(string sArquivo)
        {
            string sExt = Path.GetExtension(sArquivo).ToLowerInvariant();

            return sExt == ".dll" || sExt == ".exe";
        }

        /// <summary>
        /// Looks at the bin folders on disk, not at the map. A Hub executable that is missing
        /// yields one error, and its .config is checked only when the executable exists.
        /// </summary>
        private void Conferir_Obrigatorios()
        {
            foreach (string sExe in myExecutaveis_Atmos)
            {
                if (File.Exists(Path.Combine(clsRelease_Projetos.Bin_Atmos, sExe)) == false)
                {
                    Erros.Add("Falta o " + sExe + " em " + clsRelease_Projetos.Bin_Atmos + ".");
                }
            }

            foreach (string sExe in Executaveis_Hub)
            {
                string sCaminho = Path.Combine(clsRelease_Projetos.Bin_Hub, sExe);

                if (File.Exists(sCaminho) == false)
                {
                    Erros.Add("Falta o " + sExe + " em " + clsRelease_Projetos.Bin_Hub + ".");
                }
                else if (File.Exists(sCaminho + ".config") == false)
                {
                    Erros.Add("Falta o " + sExe + ".config em " + clsRelease_Projetos.Bin_Hub + ".");
                }
            }
        }

        /// <summary>
        /// Reports one line per project whose file is in the map, in file-name order. Projects
        /// whose file is not mapped are skipped without an error.
        /// </summary>
        private void Conferir_Nossos
        (
            clsRelease_Projetos objProjetos,
            Dictionary<string, string> dicPasta,
            Dictionary<string, clsRelease_Assembly_Info> dicInfo,
            DateTime dInicio
        )
        {
            foreach (clsRelease_Projeto projeto in objProjetos.Projetos.OrderBy(x => x.Arquivo))
            {
                if (dicPasta.TryGetValue(projeto.Arquivo, out string sCaminho))
                {
                    // This local last-write time is both printed and compared with dInicio below.
                    DateTime dArquivo = File.GetLastWriteTime(sCaminho);
                    // Pads the file name to 34 columns on the left, e.g. "CaltaTo.exe" followed
                    // by 20 spaces, then "05/03/2024 14:07".
                    string   sLinha   = string.Format("{0,-34} {1:dd/MM/yyyy HH:mm}", projeto.Arquivo, dArquivo);

                    // The lookup is by assembly name, so the entry describes whichever file Ler
                    // reported first under that name. No profile tag is added when the file is
                    // native or was not read.
                    if (dicInfo.TryGetValue(projeto.Nome_Assembly, out clsRelease_Assembly_Info info))
                    {
                        // A non-empty Erro means loading failed, so the Debug flag was never read;
                        // that case only warns and is tagged "?".
                        if (info.Erro != string.Empty)
                        {
                            Avisos.Add("Não foi possível conferir o perfil do " + projeto.Arquivo + ": " + info.Erro);

                            sLinha += "  ?";
                        }
                        else if (info.Debug)
                        {
                            // Debug is true only when the assembly's DebuggableAttribute disables
                            // the JIT optimizer.
                            Erros.Add("O " + projeto.Arquivo + " foi compilado em Debug (sem otimização).");

                            sLinha += "  DEBUG";
                        }
                        else
                        {
                            sLinha += "  Release";
                        }

                        // Arquitetura comes from the assembly name, not from loading, so this
                        // check runs even when Erro is set. It applies to PelriNor.exe only.
                        if (string.Equals(projeto.Arquivo, "PelriNor.exe", StringComparison.OrdinalIgnoreCase) && (info.Arquitetura != ProcessorArchitecture.Amd64))
                        {
                            Erros.Add("O PelriNor.exe está como " + info.Arquitetura + ". O esperado é x64 (Amd64).");
                        }
                    }

                    // Runs whether or not metadata was found. For example, with a release start of
                    // 10:00, a file written at 09:58 is an error and is tagged ANTIGO.
                    if (dArquivo < dInicio)
                    {
                        Erros.Add(string.Format("O {0} da pasta do pacote é de {1:dd/MM/yyyy HH:mm}, antes deste release. É sobra de outra compilação ({2}).", projeto.Arquivo, dArquivo, sCaminho));

                        sLinha += "  ANTIGO";
                    }

                    Relato.Add(sLinha);
                }
            }
        }

        /// <summary>
        /// Looks for satellites in the bin folder of the project's solution: Hub projects use
        /// Bin_Hub and every other solution uses Bin_Atmos. They are not taken from the map, which
        /// holds only top-level files.
        /// </summary>
        private void Conferir_Satelites(clsRelease_Projetos objProjetos, Dictionary<string, string> dicPasta, DateTime dInicio)
        {
            foreach (clsRelease_Projeto projeto in objProjetos.Projetos)
            {
                if (dicPasta.ContainsKey(projeto.Arquivo) == false)
                {
                    continue;
                }

                string sPastaBin = (projeto.Solution == eRelease_Solution.Hub) ? clsRelease_Projetos.Bin_Hub : clsRelease_Projetos.Bin_Atmos;

                foreach (string sIdioma in myIdiomas)
                {
                    // A language without a .resx in the project does not require a satellite.
                    if (Tem_Traducao(projeto.Pasta, sIdioma) == false)
                    {
                        continue;
                    }

                    // For example, Bin_Hub\en\Foo.resources.dll for a Hub project whose assembly
                    // is Foo.
                    string sSatelite = Path.Combine(sPastaBin, sIdioma, projeto.Nome_Assembly + ".resources.dll");

                    // Two outcomes are errors: a missing satellite, or one older than dInicio.
                    if (File.Exists(sSatelite) == false)
                    {
                        Erros.Add("Falta a tradução " + sIdioma + " do " + projeto.Arquivo + " (" + sSatelite + ").");
                    }
                    else if (File.GetLastWriteTime(sSatelite) < dInicio)
                    {
                        Erros.Add(string.Format("A tradução {0} do {1} é de {2:dd/MM/yyyy HH:mm}, antes deste release ({3}).", sIdioma, projeto.Arquivo, File.GetLastWriteTime(sSatelite), sSatelite));
                    }
                }
            }
        }

        /// <summary>
        /// Se o projeto tem algum .resx do idioma fora das pastas bin e obj.
        /// </summary>
        private static bool Tem_Traducao(string sPasta, string sIdioma)
        {
            // Searches recursively and ignores matches whose path has a "\bin\" or "\obj\"
            // segment, so copied build output does not count. Directory.EnumerateFiles throws when
            // sPasta does not exist, and that propagates out of Conferir.
            return Directory.EnumerateFiles(sPasta, "*." + sIdioma + ".resx", SearchOption.AllDirectories)
                            .Any(x => x.IndexOf(@"\bin\", StringComparison.OrdinalIgnoreCase) < 0 && x.IndexOf(@"\obj\", StringComparison.OrdinalIgnoreCase) < 0);
        }

        /// <summary>
        /// Assemblies da DevExpress, cujos pedidos não são conferidos.
        /// </summary>
        private static bool Pedido_Pela_DevExpress(string sNome)
        {
            // Prefix match ignoring case. Assemblies named like this are not used as requesters in
            // Conferir_Cadeia.
            return sNome.StartsWith("DevExpress.", StringComparison.OrdinalIgnoreCase)
                || sNome.StartsWith("DevExtreme.", StringComparison.OrdinalIgnoreCase)
                || sNome.StartsWith("Web.DemoData.", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// O que as DLLs da pasta pedem, com a versão pedida olhando o que a
        /// pasta tem, e os redirects dos .config dos executáveis.
        /// </summary>
        private void Conferir_Cadeia(Dictionary<string, string> dicPasta, Dictionary<string, clsRelease_Assembly_Info> dicInfo)
        {
            // Pairs each requesting assembly's name with one of its references. Assemblies whose
            // load failed have an empty reference list and add nothing.
            List<Tuple<string, clsRelease_Referencia>> listPedidos = dicInfo.Values.Where(x => Pedido_Pela_DevExpress(x.Nome) == false)
                                                                                    .SelectMany(x => x.Referencias.Select(y => Tuple.Create(x.Nome, y)))
                                                                                    .ToList();

            // Keeps requests for assemblies that are in the folder at a different version, grouped
            // by the requested name.
            Dictionary<string, List<Tuple<string, clsRelease_Referencia>>> dicFora = listPedidos.Where(x => dicInfo.ContainsKey(x.Item2.Nome))
                                                                                                .Where(x => dicInfo[x.Item2.Nome].Versao != x.Item2.Versao)
                                                                                                .GroupBy(x => x.Item2.Nome, StringComparer.OrdinalIgnoreCase)
                                                                                                .ToDictionary(x => x.Key, x => x.ToList(), StringComparer.OrdinalIgnoreCase);

            Relato.Add("Assemblies pedidos em versão diferente da que está na pasta: " + dicFora.Count);

            foreach (KeyValuePair<string, List<Tuple<string, clsRelease_Referencia>>> par in dicFora)
            {
                Version objPresente = dicInfo[par.Key].Versao;
                List<string> listMaisNovos = par.Value.Where(x => x.Item2.Versao > objPresente)
                                                      .Select(x => x.Item2.Versao + " pelo " + x.Item1)
                                                      .Distinct()
                                                      .ToList();

                if (listMaisNovos.Count > 0)
                {
                    // At most four distinct requests are listed per assembly.
                    Avisos.Add("A pasta tem o " + par.Key + " " + objPresente + ", mais velho que o pedido: " + string.Join(", ", listMaisNovos.Take(4)) + ".");
                }
            }

            string sWindows = Environment.GetFolderPath(Environment.SpecialFolder.Windows);

            // References to names absent from the folder, one group per name, in alphabetical
            // order so the warnings come out stable.
            foreach (IGrouping<string, Tuple<string, clsRelease_Referencia>> grupo in listPedidos.Where(x => dicInfo.ContainsKey(x.Item2.Nome) == false)
                                                                                                 .GroupBy(x => x.Item2.Nome, StringComparer.OrdinalIgnoreCase)
                                                                                                 .OrderBy(x => x.Key))
            {
                string sNome = grupo.Key;
                // A name counts as found when it exists as a DLL in the Framework folder or its
                // WPF subfolder, or as a directory under any GAC root.
                bool bAchou = File.Exists(Path.Combine(myFramework, sNome + ".dll"))
                              || File.Exists(Path.Combine(myFramework, @"WPF\", sNome + ".dll"))
                              || myGac.Any(x => Directory.Exists(Path.Combine(sWindows, x, sNome)));

                if (bAchou == false)
                {
                    // At most five distinct requesters are named.
                    Avisos.Add("O " + sNome + " não está na pasta do pacote nem no .NET. Pedido por " + string.Join(", ", grupo.Select(x => x.Item1).Distinct().Take(5)) + ".");
                }
            }

            // Checks each Atmos and Hub executable that is in the map; unmapped ones are skipped
            // here, since Conferir_Obrigatorios already reports them.
            foreach (string sExe in myExecutaveis_Atmos.Concat(Executaveis_Hub))
            {
                if (dicPasta.TryGetValue(sExe, out string sCaminho) == false)
                {
                    continue;
                }

                // The config is expected next to the mapped executable path.
                string sConfig = sCaminho + ".config";

                if (File.Exists(sConfig) == false)
                {
                    Erros.Add("O " + sExe + " não tem .config (" + sConfig + ").");

                    continue;
                }

                Dictionary<string, Version> dicRedirects;
                List<string> listFora;

                // An unreadable or malformed config becomes an error, and that executable's
                // redirect checks are skipped.
                try
                {
                    dicRedirects = Ler_Redirects(sConfig);
                }
                catch (Exception er)
                {
                    Erros.Add("Não foi possível ler o " + Path.GetFileName(sConfig) + ": " + er.Message);

                    continue;
                }

                listFora = new List<string>();

                // Each assembly requested at a version other than the folder's must have a
                // redirect in this config, but only when it has a public key token. Binding
                // redirects apply to strong-named assemblies.
                foreach (string sNome in dicFora.Keys)
                {
                    clsRelease_Assembly_Info objInfo = dicInfo[sNome];

                    if (objInfo.Token == string.Empty)
                    {
                        continue;
                    }

                    if (dicRedirects.ContainsKey(sNome) == false)
                    {
                        listFora.Add("sem redirect para o " + objInfo.Nome + " (pasta tem " + objInfo.Versao + ")");
                    }
                }

                foreach (KeyValuePair<string, Version> par in dicRedirects)
                {
                    if (dicInfo.TryGetValue(par.Key, out clsRelease_Assembly_Info info) && (par.Value != info.Versao))
                    {
                        listFora.Add("redirect do " + info.Nome + " para " + par.Value + ", mas a pasta tem " + info.Versao);
                    }
                }

                // One summary line per executable, with the problems themselves added below as
                // errors.
                Relato.Add(sExe + " (" + dicRedirects.Count + " redirects): " + ((listFora.Count == 0) ? "OK" : listFora.Count + " problema(s)"));

                // Sorted so the error order does not depend on dictionary order.
                foreach (string sFora in listFora.OrderBy(x => x))
                {
                    Erros.Add(sExe + ": " + sFora + ".");
                }
            }
        }

        /// <summary>
        /// Maps assembly name to redirect target version from a config file. Entries without an
        /// identity or redirect element, or whose newVersion does not parse, are skipped. A missing
        /// name becomes an empty key, and for repeated names the last entry wins.
        /// </summary>
        private static Dictionary<string, Version> Ler_Redirects(string sConfig)
        {
            // The binding elements sit in this XML namespace, so unqualified element names would
            // match nothing.
            XNamespace objNs = "urn:schemas-microsoft-com:asm.v1";
            Dictionary<string, Version> dicRedirects = new Dictionary<string, Version>(StringComparer.OrdinalIgnoreCase);

            foreach (XElement objDependente in XDocument.Load(sConfig).Descendants(objNs + "dependentAssembly"))
            {
                XElement objIdentidade = objDependente.Element(objNs + "assemblyIdentity");
                XElement objRedirect = objDependente.Element(objNs + "bindingRedirect");

                if (objIdentidade == null || objRedirect == null)
                {
                    continue;
                }

                // Attributes are read without the namespace because XML default namespaces do not
                // apply to attributes.
                if (Version.TryParse((string)objRedirect.Attribute("newVersion"), out Version objVersao))
                {
                    dicRedirects[(string)objIdentidade.Attribute("name") ?? string.Empty] = objVersao;
                }
            }

            return dicRedirects;
        }
    }
}
