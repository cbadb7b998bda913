using System.Collections.Generic;

namespace ValroZa.Release
{
    /// <summary>
    /// Uma onda: um grupo numerado de projetos de um solution.
    /// </summary>
    internal class clsRelease_Onda
    {
        public int Numero { get; set; }
        public eRelease_Solution Solution { get; set; }
        public List<clsRelease_Projeto> Projetos { get; } = new List<clsRelease_Projeto>();

        /// <summary>A numeração e o solution da onda.</summary>
        public string Descricao
        {
            // Example: Numero 2 gives "Onda 2 (" + solution name + ")".
            get { return string.Format("Onda {0} ({1})", Numero, clsRelease_Projetos.Nome_Solution(Solution)); }
        }
    }
}
