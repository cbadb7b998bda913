/*
 * Static entry points that open repository dialogs: one creates a folder through
 * frmGerenciador_Nova_Pasta and returns it, the other opens frmGerenciador_Upload for a target
 * path, optionally with preset files.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Objetos.Repositorio;
using BriveVan.Utilitario.Repositorio.Gerenciador;
using System;
using System.Collections.Generic;
using static BriveVan.Utilitario.Repositorio.Gerenciador.UtilGerenciador;
using static Util.Mensagem;

namespace BriveVan.Utilitario.Repositorio
{
    class UtilRepositorio
    {
        /// <summary>
        /// Returns the created folder when the dialog ends with OK, and null when the user cancels.
        /// </summary>
        public static clsDiretorio Criar_Pasta(clsRepositorio_Local objRepositorio_Local, clsDiretorio objDiretorio_Pai)
        {
            frmGerenciador_Nova_Pasta myFrmGerenciador_Nova_Pasta = new frmGerenciador_Nova_Pasta();
            myFrmGerenciador_Nova_Pasta.Repositorio_Local = objRepositorio_Local;
            myFrmGerenciador_Nova_Pasta.Diretorio_Pai = objDiretorio_Pai;
            // Called before ShowDialog so the base path is ready when the form's Shown handler
            // rebuilds it.
            myFrmGerenciador_Nova_Pasta.Carregar();

            if (myFrmGerenciador_Nova_Pasta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return myFrmGerenciador_Nova_Pasta.Diretorio_Criado;
            }

            return null;
        }

        /// <summary>
        /// Resolves the repository and folder IDs to a full path, then uses the path overload with
        /// no preset files.
        /// </summary>
        public static void Upload(String sID_Repositorio, String sID_Diretorio)
        {
            string sCaminho = Diretorio.Pegar_Caminho_Completo(sID_Repositorio, sID_Diretorio);
            Upload(sCaminho);
        }


        public static void Upload(String sCaminho, List<clsArquivo> myArquivos = null, bool bModo_Rapido = false)
        {
            frmGerenciador_Upload myForm = new frmGerenciador_Upload();
            myForm.Caminho = sCaminho;
            // A null list leaves the form's own Arquivos value untouched.
            if (myArquivos != null)
                myForm.Arquivos = myArquivos;

            myForm.Modo_Rapido = bModo_Rapido;
            myForm.Atualizar_Grid(-1);
            myForm.ShowDialog();
        }
    }
}
