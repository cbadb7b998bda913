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
        /// When myArquivos is null the form keeps its own Arquivos. Atualizar_Grid runs only after
        /// every property is set, so the grid reflects them.
        /// </summary>
        public static void Upload(string sCaminho, List<UtilGerenciador.clsArquivo> myArquivos = null, bool bModo_Rapido = false)
        {
            var frm = new frmGerenciador_Upload();
            frm.Caminho = sCaminho;
            if (myArquivos != null)
                frm.Arquivos = myArquivos;
            frm.Modo_Rapido = bModo_Rapido;
            frm.Atualizar_Grid();
            frm.ShowDialog();
        }
    }
}
