using System.Collections.Generic;
using System.Drawing;

namespace BriveVan.Componentes.Repositorio
{
    /// <summary>Sending files to a folder of the repository through the upload manager (frmGerenciador_Upload).</summary>
    public static class UtilRepositorio
    {
        /// <summary>One file of an upload: where it is, and once sent, how it went.</summary>
        public class clsArquivo
        {
            /// <summary>The file's name with its extension.</summary>
            public string Arquivo { get; set; } = string.Empty;
            /// <summary>The file's full path on this machine.</summary>
            public string Arquivo_Completo { get; set; } = string.Empty;
            public string Resultado { get; set; } = string.Empty;
            public bool Sucesso { get; set; } = false;
            public Image Icone { get; set; }
        }

        /// <summary>
        /// Opens the upload manager on the files for the repository folder sCaminho_Destino; in quick mode it sends them
        /// without asking. Each file's Sucesso and Resultado tell the caller how it went afterwards.
        /// </summary>
        public static void Upload(string sCaminho_Destino, List<clsArquivo> listArquivos, bool bModo_Rapido)
        {
            using (frmGerenciador_Upload objForm = new frmGerenciador_Upload { Caminho = sCaminho_Destino, Arquivos = listArquivos, Modo_Rapido = bModo_Rapido })
            {
                objForm.ShowDialog();
            }
        }
    }
}
