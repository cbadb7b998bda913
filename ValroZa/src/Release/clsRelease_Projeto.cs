using System.Collections.Generic;
using System.IO;

namespace ValroZa.Release
{
    /// <summary>
    /// O projeto do solution, com a pasta dele e o que ele referencia dentro do próprio solution.
    /// </summary>
    internal class clsRelease_Projeto
    {
        /// <summary>Nome como aparece no .sln.</summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>Caminho absoluto do .csproj.</summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>Nome do .csproj, que é o que o antecedente referencia.</summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>Configuração do .sln que aponta para este projeto.</summary>
        public string Configuracao { get; set; } = "Release";

        /// <summary>Plataforma do .sln que aponta para este projeto.</summary>
        public string Plataforma { get; set; } = "AnyCPU";

        /// <summary>Solution em que este projeto está.</summary>
        public eRelease_Solution Solution { get; set; }

        /// <summary>Pasta do .csproj.</summary>
        public string Pasta
        {
            // Caminho must be set first; with the default empty string Path.GetDirectoryName
            // throws on .NET Framework.
            get { return Path.GetDirectoryName(Caminho); }
        }

        /// <summary>Nome do .csproj sem a extensão.</summary>
        public string Nome_Assembly
        {
            // Only the last extension goes: "A.B.csproj" gives "A.B".
            get { return Path.GetFileNameWithoutExtension(Arquivo); }
        }

        /// <summary>Projetos do próprio solution que ele referencia.</summary>
        public List<clsRelease_Projeto> Dependencias { get; } = new List<clsRelease_Projeto>();
    }
}
