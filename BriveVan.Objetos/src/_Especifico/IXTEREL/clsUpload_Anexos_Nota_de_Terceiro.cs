/*
 * Records a file as an attachment of a clsNota_Fiscal_Propria inside a repository folder. The
 * private constructor stores the session, connection and repository settings. Insert_Repositor
 * loads the repository by the stored ID, builds the folder path from its drive plus the given ID,
 * loads that record, and inserts an attachment row for the file name and extension inside a
 * transaction on the shared connection. Errors are written to the console and rethrown, and the
 * connection is closed on every path.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.IO;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Objetos._Especifico.IXTEREL
{
    public class clsUpload_Anexos_Nota_de_Terceiro
    {

        #region VARIAVEIS
        private CALTARIX.ConexaoSqlClient myConexao = null;
        private clsSessao mySessao = null;
        private string myREPOSITORIO_ID = string.Empty;
        private string myFILIAL = string.Empty;
        private string myTIPO_DOC = string.Empty;
        private string myCAMINHO = string.Empty;
        #endregion

        private clsUpload_Anexos_Nota_de_Terceiro(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, string REPOSITORIO_ID, string FILIAL, string TIPO_DOC, string CAMINHO)
        {
            this.myConexao = objConexao;
            this.mySessao = objSessao;
            this.myREPOSITORIO_ID = REPOSITORIO_ID;
            this.myFILIAL = FILIAL;
            this.myTIPO_DOC = TIPO_DOC;
            this.myCAMINHO = CAMINHO;
        }

        private void Insert_Repositor(string pathFile, Int32 ID)
        {

            CALTARIX.ConexaoSqlClient conn = null;

            try
            {
                //Pegar o caminho do repositorio

                string pkeyRepositorio = myREPOSITORIO_ID;

                clsRepositorio_Local _repositorioLocal = new clsRepositorio_Local(this.mySessao, this.myConexao);
                _repositorioLocal.ID = pkeyRepositorio;
                _repositorioLocal.Carregar();
                // Repositorio/ANEXOS/NOTA FISCAL PROPRIA/ID/

                conn = null;
                conn?.Transacao_Begin();
                myConexao.Transacao_Begin();

                // If Unidade_Completa is "D:\Repo\" and ID is 42, the path becomes
                // "D:\Repo\ANEXOS\NOTA FISCAL PROPRIA\42\"; Unidade_Completa needs a trailing
                // separator for the folders to join.
                string repositorioFile = _repositorioLocal.Unidade_Completa + "ANEXOS\\NOTA FISCAL PROPRIA\\" + ID.ToString() + "\\";

                Exception Exerro = null;
                if (Exerro == null)
                {
                    clsNota_Fiscal_Propria_Anexo _anexo = new clsNota_Fiscal_Propria_Anexo(this.mySessao, this.myConexao);
                    clsNota_Fiscal_Propria _NotaPropria = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao);
                    _NotaPropria.ID = ID;
                    _NotaPropria.Carregar();

                    // FileInfo only splits the name here: for "C:\in\nota.pdf", Arquivo becomes
                    // "nota" and Extensao ".pdf", with the leading dot kept.
                    FileInfo fi = new FileInfo(pathFile);
                    _anexo.Nota_Fiscal_Propria = _NotaPropria;
                    _anexo.Arquivo = Path.GetFileNameWithoutExtension(fi.Name);
                    _anexo.Extensao = fi.Extension;
                    _anexo.Caminho = repositorioFile;
                    _anexo.Inserir();

                    conn?.Transacao_Commit(false);
                    // The commit follows Inserir, so the attachment row is kept only when the
                    // insert has succeeded.
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    conn?.Transacao_Rollback();
                    myConexao.Transacao_Rollback();
                    throw Exerro;
                }




            }
            catch (Exception ex)
            {
                conn?.Transacao_Rollback();
                this.myConexao?.Fechar();
                
                Console.WriteLine("❌ Erro no repositório: " + ex.Message);
                // throw; passes the original exception and stack trace to the caller.
                throw;
            }
            finally
            {
                this.myConexao?.Fechar();
                conn?.Fechar();
            }
        }
    }
}
