/*
 * Reads the two solution files, keeps only the projects built in "Release|Any CPU", and works out
 * which file each one produces and which loaded projects it depends on. Dependencies come from
 * ProjectReference entries and from HintPaths into a _Libs folder that name another loaded
 * project's assembly. Carregar must run first: it fills Projetos and then calls Montar_Ondas,
 * which groups the projects into numbered waves, each limited to one solution.
 * Arquivos_Libs_Atualizados and Localizar_Saida use the loaded projects to find the copies in the
 * other repository's _Libs and the fresh build outputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValroZa.Release
{
    /// <summary>
    /// Conjunto dos projetos nos dois DevOps, as dependências dentro de cada um e a ordem das ondas de compilação.
    /// </summary>
    internal class clsRelease_Projetos
    {
        /// <summary>
        /// Caminhos da solution, do _Libs e do bin\Release de cada repositório
        /// </summary>
        public static readonly string Sln_Hub = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVanHub\BriveVanHub\BriveVanHub.sln");
        public static readonly string Sln_Atmos = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVan\BriveVan\BriveVan.sln");
        public static readonly string Libs_Hub = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVanHub\BriveVanHub\_Libs");
        public static readonly string Libs_Atmos = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVan\BriveVan\BriveVan\_Libs");
        public static readonly string Bin_Hub = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVanHub\BriveVanHub\bin\Release");
        public static readonly string Bin_Atmos = Path.Combine(@"D:\CALTARIX\DevOps", @"BriveVan\BriveVan\BriveVan\bin\Release");

        /// <summary>
        /// Matches only Project lines whose path ends in .csproj. Group 1 is the display name,
        /// group 2 the path relative to the .sln, and group 3 the braced project GUID used to find
        /// that project's configuration lines.
        /// </summary>
        private static readonly Regex myProjeto_Sln = new Regex(@"^Project\(""\{[^}]+\}""\)\s*=\s*""([^""]+)""\s*,\s*""([^""]+\.csproj)""\s*,\s*""(\{[^}]+\})""", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        private static readonly Regex myAssembly_Name = new Regex(@"<AssemblyName>([^<]+)</AssemblyName>", RegexOptions.IgnoreCase);
        private static readonly Regex myOutput_Type = new Regex(@"<OutputType>\s*(Exe|WinExe)\s*</OutputType>", RegexOptions.IgnoreCase);
        private static readonly Regex myProject_Reference = new Regex(@"<ProjectReference\s+Include=""([^""]+)""", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only HintPaths with a \_Libs\ folder segment count; other DLL references are ignored
        /// when building dependencies.
        /// </summary>
        private static readonly Regex myHint_Path_Libs = new Regex(@"<HintPath>([^<]*\\_Libs\\[^<]+)</HintPath>", RegexOptions.IgnoreCase);

        private const string cntConfiguracao_Solution = "Release|Any CPU";

        public static string Nome_Solution(eRelease_Solution eSolution)
        {
            return eSolution == eRelease_Solution.Hub ? "BriveVanHub" : "BriveVan";
        }

        /// <summary>
        /// Output crosses over: a Hub project's file belongs in Libs_Atmos, and any other project's
        /// file belongs in Libs_Hub.
        /// </summary>
        public static string Pasta_Libs_Destino(eRelease_Solution eOrigem)
        {
            return eOrigem == eRelease_Solution.Hub ? Libs_Atmos : Libs_Hub;
        }

        public List<clsRelease_Projeto> Projetos { get; } = new List<clsRelease_Projeto>();
        public List<clsRelease_Onda> Ondas { get; } = new List<clsRelease_Onda>();

        /// <summary>
        /// Works in two passes. The first reads every project so that all paths and assembly names
        /// are known. The second resolves references against them. The waves are rebuilt at the
        /// end, and calling it again starts from empty lists.
        /// </summary>
        public void Carregar()
        {
            Projetos.Clear();
            Ondas.Clear();
            // Keyed by full project path, case-insensitive, and shared by both solutions. A
            // project listed in both is kept only under Hub, because Hub is read first.
            Dictionary<string, clsRelease_Projeto> dicPorCaminho = new Dictionary<string, clsRelease_Projeto>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, List<string>> dicProjectReference = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, List<string>> dicHintPath_Libs = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (Tuple<eRelease_Solution, string> tupSolution in new List<Tuple<eRelease_Solution, string>>()
                 { Tuple.Create<eRelease_Solution, string>(eRelease_Solution.Hub, Sln_Hub), Tuple.Create<eRelease_Solution, string>(eRelease_Solution.Atmos, Sln_Atmos) })
            {
                if (!File.Exists(tupSolution.Item2)) throw new Exception("Não existe a solution " + tupSolution.Item2 + ".");
                string sTextoSln = File.ReadAllText(tupSolution.Item2);
                foreach (Match myLocalizarProjeto in myProjeto_Sln.Matches(sTextoSln))
                {
                    string sCaminhoRelativo = myLocalizarProjeto.Groups[2].Value;
                    string sCaminhoProjeto = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(tupSolution.Item2), sCaminhoRelativo));
                    if (dicPorCaminho.ContainsKey(sCaminhoProjeto)) continue;     // o mesmo caminho citada mais de uma vez em uma solution não conta duas vezes
                    string sNome_Projeto = myLocalizarProjeto.Groups[3].Value;    // o GUID da linha Project, é o mesmo que a configuração da solution usa
                    // Finds the project's ActiveCfg line for the Release|Any CPU solution
                    // configuration and captures its configuration and platform. Without both that
                    // line and a Build.0 line, the project is skipped as not built.
                    Match myConfiguracao = Regex.Match(sTextoSln,
                        Regex.Escape(sNome_Projeto) + @"\." + Regex.Escape(cntConfiguracao_Solution) + @"\.ActiveCfg\s*=\s*([^|\r\n]+)\|([^\r\n]+)", RegexOptions.IgnoreCase);
                    bool bCompila = Regex.IsMatch(sTextoSln,
                        Regex.Escape(sNome_Projeto) + @"\." + Regex.Escape(cntConfiguracao_Solution) + @"\.Build\.0\s*=", RegexOptions.IgnoreCase);
                    if (!myConfiguracao.Success || !bCompila) continue;   // fora do build: não é construído
                    if (!File.Exists(sCaminhoProjeto)) throw new Exception("A solution " + Path.GetFileName(tupSolution.Item2) + " cita o projeto " + sCaminhoProjeto + ", que não existe.");
                    string sCsproj = File.ReadAllText(sCaminhoProjeto);
                    string sNomeBase_Arquivo = Path.GetFileNameWithoutExtension(sCaminhoProjeto);
                    Match myAssemblyName = myAssembly_Name.Match(sCsproj);
                    // An AssemblyName that uses an MSBuild property ("$(") can't be resolved here,
                    // so the csproj file name is used instead. The extension is .exe for Exe or
                    // WinExe output and .dll otherwise.
                    string sAssembly = myAssemblyName.Success && !myAssemblyName.Groups[1].Value.Contains("$(") ? myAssemblyName.Groups[1].Value.Trim() : sNomeBase_Arquivo;
                    clsRelease_Projeto objProjeto = new clsRelease_Projeto
                    {
                        Nome = sNomeBase_Arquivo,
                        Caminho = sCaminhoProjeto,
                        Solution = tupSolution.Item1,
                        Arquivo = sAssembly + (myOutput_Type.IsMatch(sCsproj) ? ".exe" : ".dll"),
                        Configuracao = myConfiguracao.Groups[1].Value.Trim(),
                        Plataforma = myConfiguracao.Groups[2].Value.Trim().Replace("Any CPU", "AnyCPU")
                    };
                    dicPorCaminho.Add(sCaminhoProjeto, objProjeto);
                    Projetos.Add(objProjeto);
                    // Reference paths are relative to the project's own folder, so they are made
                    // absolute before they are looked up in dicPorCaminho.
                    dicProjectReference[sCaminhoProjeto] = (from Match myProjetoReferenciado in myProject_Reference.Matches(sCsproj)
                                                            select Path.GetFullPath(Path.Combine(objProjeto.Pasta, myProjetoReferenciado.Groups[1].Value))).ToList();
                    dicHintPath_Libs[sCaminhoProjeto] = (from Match myDllReferenciada in myHint_Path_Libs.Matches(sCsproj)
                                                         select Path.GetFileNameWithoutExtension(myDllReferenciada.Groups[1].Value)).ToList();
                }
            }
            // When two projects share an assembly name, the first one in Projetos (Hub before
            // Atmos) is the one that _Libs references resolve to.
            Dictionary<string, clsRelease_Projeto> dicPorAssembly = new Dictionary<string, clsRelease_Projeto>(StringComparer.OrdinalIgnoreCase);
            foreach (clsRelease_Projeto objProjeto in Projetos)
                if (!dicPorAssembly.ContainsKey(objProjeto.Nome_Assembly)) dicPorAssembly.Add(objProjeto.Nome_Assembly, objProjeto);
            foreach (clsRelease_Projeto objProjeto in Projetos)
            {
                // References to projects that weren't loaded, such as ones outside the build, add
                // no dependency. The Contains checks stop duplicates when both a ProjectReference
                // and a HintPath point at the same project.
                foreach (string sProjetoReferenciado in dicProjectReference[objProjeto.Caminho])
                    if (dicPorCaminho.ContainsKey(sProjetoReferenciado) && !objProjeto.Dependencias.Contains(dicPorCaminho[sProjetoReferenciado]))
                        objProjeto.Dependencias.Add(dicPorCaminho[sProjetoReferenciado]);
                foreach (string sNomeDoProjeto in dicHintPath_Libs[objProjeto.Caminho])
                    // a DLL de outro projeto do _Libs, achado pelo nome do assembly
                    if (dicPorAssembly.ContainsKey(sNomeDoProjeto) && !ReferenceEquals(dicPorAssembly[sNomeDoProjeto], objProjeto)
                        && !objProjeto.Dependencias.Contains(dicPorAssembly[sNomeDoProjeto]))
                        objProjeto.Dependencias.Add(dicPorAssembly[sNomeDoProjeto]);
            }
            Montar_Ondas();
        }

        /// <summary>
        /// Each round tries Hub and then Atmos, and adds a wave for each solution that has ready
        /// projects. For example, with A(Hub), B(Atmos) depending on A, and C(Hub) depending on B,
        /// round one gives wave 1 {A} and wave 2 {B}, and round two gives wave 3 {C}.
        /// </summary>
        private void Montar_Ondas()
        {
            HashSet<clsRelease_Projeto> hsFeitos = new HashSet<clsRelease_Projeto>();
            while (hsFeitos.Count < Projetos.Count)
            {
                bool bAvancou = false;
                foreach (eRelease_Solution eSolution in new[] { eRelease_Solution.Hub, eRelease_Solution.Atmos })
                {
                    // The number is taken before the wave is added, and empty waves are dropped at
                    // 129, so wave numbers stay consecutive.
                    clsRelease_Onda objOnda = new clsRelease_Onda { Numero = Ondas.Count + 1, Solution = eSolution };
                    bool bTemNaLeva = true;
                    // Scans repeat until one adds nothing, so a project whose dependency joined
                    // this same wave later in the list still gets in. For example, if D depends on
                    // E and D comes first, the first scan adds E and the second adds D.
                    while (bTemNaLeva)
                    {
                        bTemNaLeva = false;
                        foreach (clsRelease_Projeto objProjeto in Projetos)
                            if (objProjeto.Solution == eSolution && !hsFeitos.Contains(objProjeto) && !objOnda.Projetos.Contains(objProjeto)
                                && objProjeto.Dependencias.All(x => hsFeitos.Contains(x) || objOnda.Projetos.Contains(x)))
                            {
                                objOnda.Projetos.Add(objProjeto);
                                bTemNaLeva = true;
                            }
                    }
                    if (objOnda.Projetos.Count == 0) continue;
                    Ondas.Add(objOnda);
                    foreach (clsRelease_Projeto objProjeto in objOnda.Projetos) hsFeitos.Add(objProjeto);
                    bAvancou = true;
                }
                // A whole round that placed nothing means the remaining projects wait on each
                // other (or on themselves through a ProjectReference). Without this exception the
                // outer loop would never end.
                if (!bAvancou)
                {
                    string sImpedidos = string.Join(", ", Projetos.Where(x => !hsFeitos.Contains(x)).Select(x => x.Nome));
                    throw new Exception("Há dependência circular entre projetos, e a ordem de compilação não fecha. Projetos presos: " + sImpedidos + ".");
                }
            }
        }

        /// <summary>
        /// Os arquivos dos projetos que existem na pasta _Libs de destino de cada um, sem repetir.
        /// </summary>
        public List<string> Arquivos_Libs_Atualizados()
        {
            List<string> listArquivos = new List<string>();
            foreach (clsRelease_Projeto objProjeto in Projetos)
            {
                // Only files that already exist are listed. The comparison ignores case, matching
                // the case-insensitive paths used throughout.
                string sArquivo = Path.Combine(Pasta_Libs_Destino(objProjeto.Solution), objProjeto.Arquivo);
                if (File.Exists(sArquivo) && !listArquivos.Contains(sArquivo, StringComparer.OrdinalIgnoreCase)) listArquivos.Add(sArquivo);
            }
            return listArquivos;
        }

        /// <summary>
        /// Saída gerada nesta passagem: a bin\Release do repositório e as bin\Release das
        /// pastas dos projetos dele. Só conta o arquivo gravado desde dDesde, e entre eles o mais recente.
        /// </summary>
        public static string Localizar_Saida(clsRelease_Projeto objProjeto, DateTime dDesde)
        {
            // The repository's shared bin\Release is a candidate even if the file is missing
            // there. The filter at 165 drops any candidate that doesn't exist.
            List<string> listCandidatos = new List<string> { Path.Combine(objProjeto.Solution == eRelease_Solution.Hub ? Bin_Hub : Bin_Atmos, objProjeto.Arquivo) };
            string sBin = Path.Combine(objProjeto.Pasta, @"bin\Release");
            if (Directory.Exists(sBin)) listCandidatos.AddRange(Directory.GetFiles(sBin, objProjeto.Arquivo, SearchOption.AllDirectories));
            // Files older than dDesde are treated as left over from an earlier build. When no
            // candidate qualifies, the result is string.Empty rather than null.
            return listCandidatos.Where(x => File.Exists(x) && File.GetLastWriteTime(x) >= dDesde).OrderByDescending(x => File.GetLastWriteTime(x)).FirstOrDefault() ?? string.Empty;
        }
    }
}
