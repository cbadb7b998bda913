using CALTARIX.IO;
using BriveVan.Objetos.Repositorio;
using BriveVan.Utilitario.Repositorio.Gerenciador;
using System.Collections.Generic;

namespace BriveVan.Utilitario.Repositorio
{
    class UtilRepositorio
    {
        /// <summary>
        /// Shows the new-folder dialog modally. Returns the created directory on OK, or null when
        /// the dialog is cancelled or closed.
        /// </summary>
        public static clsDiretorio Criar_Pasta(clsRepositorio_Local objRepositorio_Local, clsDiretorio objDiretorio_Pai)
        {
            var frm = new frmGerenciador_Nova_Pasta();
            frm.Repositorio_Local = objRepositorio_Local;
            frm.Diretorio_Pai = objDiretorio_Pai;
            frm.Carregar();

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return frm.Diretorio_Criado;

            return null;
        }

        public static void Upload(string sID_Repositorio, string sID_Diretorio)
        {
            Upload(Diretorio.Pegar_Caminho_Completo(sID_Repositorio, sID_Diretorio), null, false);
        }

        /// <summary>
        /// The upload manager is BriveVan.Componentes' (frmGerenciador_Upload, through its UtilRepositorio.Upload): the
        /// files are handed over in its own file type, and each file's Sucesso and Resultado are copied back afterwards.
        /// When myArquivos is null the manager starts with no files.
        /// </summary>
        public static void Upload(string sCaminho, List<UtilGerenciador.clsArquivo> myArquivos = null, bool bModo_Rapido = false)
        {
            var listArquivos = new List<Componentes.Repositorio.UtilRepositorio.clsArquivo>();
            foreach (UtilGerenciador.clsArquivo objArquivo in myArquivos ?? new List<UtilGerenciador.clsArquivo>())
                listArquivos.Add(new Componentes.Repositorio.UtilRepositorio.clsArquivo { Arquivo = objArquivo.Arquivo, Arquivo_Completo = objArquivo.Arquivo_Completo, Icone = objArquivo.Icone });

            Componentes.Repositorio.UtilRepositorio.Upload(sCaminho, listArquivos, bModo_Rapido);

            for (int i = 0; myArquivos != null && i < myArquivos.Count; i++)
            {
                myArquivos[i].Sucesso = listArquivos[i].Sucesso;
                myArquivos[i].Resultado = listArquivos[i].Resultado;
            }
        }
    }
}
