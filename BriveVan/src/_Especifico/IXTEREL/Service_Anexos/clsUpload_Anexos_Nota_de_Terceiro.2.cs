/*
 * Copies a local file into a file repository and records it as an attachment row for an invoice
 * record. Insert_Repositor loads the repository location from the stored id, gets that location's
 * connection, and opens a transaction on it and on the main connection. It uploads the file into a
 * per-invoice folder. On success it loads the invoice, inserts the attachment with name, extension
 * and folder, and commits both connections. On upload failure both are rolled back and the error
 * is rethrown, and both connections are closed on exit.
 */
using System;
using System.IO;
using CALTARIX;
using BriveVan.Objetos.Repositorio;
using BriveVan.Objetos;
using System.Data.SqlClient;
using CALTARIX.IO;
using System.Windows.Forms;


namespace BriveVan._Especifico.IXTEREL.Service_Anexos
{
    using clsSessao = BriveVan.Objetos.clsSessao;
    public class clsUpload_Anexos_Nota_de_Terceiro
    {
        private ConexaoSqlClient myConexao;
        /// <summary>
        /// Id of the repository location that Insert_Repositor loads before uploading.
        /// </summary>
        private string myREPOSITORIO_ID = string.Empty;
        private string myFILIAL = string.Empty;
        private string myTIPO_DOC = string.Empty;
        private string myCAMINHO = string.Empty;
        private clsSessao mySessao = null;

        /// <summary>
        /// Private, so instances can only be created from inside this class.
        /// </summary>
        private clsUpload_Anexos_Nota_de_Terceiro(
            clsSessao objSessao,
            ConexaoSqlClient objConexao,
            string REPOSITORIO_ID,
            string FILIAL,
            string TIPO_DOC,
            string CAMINHO)
        {
            myConexao = objConexao;
            mySessao = objSessao;
            this.myREPOSITORIO_ID = REPOSITORIO_ID;
            this.myFILIAL = FILIAL;
            this.myTIPO_DOC = TIPO_DOC;
            this.myCAMINHO = CAMINHO;
        }
        private void Insert_Repositor(string pathFile, int NOTA_FISCAL_PROPRIA_ID)
        {
            ConexaoSqlClient objConexaoRepositorio = null;

            try
            {
               
                string IDREPOSITORIO = myREPOSITORIO_ID;

                clsRepositorio_Local objLocal = new clsRepositorio_Local(mySessao, myConexao);
                objLocal.ID = IDREPOSITORIO;
                objLocal.Carregar();

                // Uses the id held by the location after Carregar to get the connection that
                // serves that repository.
                objConexaoRepositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao, objLocal.ID);

                // Both transactions are opened here and committed in the same order below, so the
                // upload and the attachment row succeed or fail together.
                objConexaoRepositorio.Transacao_Begin();
                myConexao.Transacao_Begin();

                // Built from the repository root plus a fixed subfolder and the invoice id, so each
                // invoice gets its own folder "...\NOTA FISCAL PROPRIA\<id>\".
                string pathFileRepositorio = objLocal.Unidade_Completa + @"ANEXOS\NOTA FISCAL PROPRIA\" + NOTA_FISCAL_PROPRIA_ID.ToString() + "\\";

                // The upload reports failure through its return value rather than by throwing;
                // null means the file was stored.
                Exception objErrorUpload = CALTARIX.IO.Repositorio.Upload_Arquivo(objConexaoRepositorio, pathFile, pathFileRepositorio);

                if (objErrorUpload == null)
                {
                    clsNota_Fiscal_Propria_Anexo objNota_Fiscal_Propria_Anexo = new clsNota_Fiscal_Propria_Anexo(mySessao, myConexao);

                    clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    // Loads the invoice by the same id used to build the folder path.
                    objNota_Fiscal_Propria.ID = NOTA_FISCAL_PROPRIA_ID;
                    objNota_Fiscal_Propria.Carregar();

                    FileInfo arquivo = new FileInfo(pathFile);

                    objNota_Fiscal_Propria_Anexo.Nota_Fiscal_Propria = objNota_Fiscal_Propria;
                    // For "nota.pdf", Arquivo becomes "nota" and Extensao ".pdf", since
                    // FileInfo.Extension keeps the leading dot.
                    objNota_Fiscal_Propria_Anexo.Arquivo = Path.GetFileNameWithoutExtension(arquivo.Name);
                    objNota_Fiscal_Propria_Anexo.Extensao = arquivo.Extension;
                    objNota_Fiscal_Propria_Anexo.Caminho = pathFileRepositorio;

                    objNota_Fiscal_Propria_Anexo.Inserir();



                    objConexaoRepositorio.Transacao_Commit(false);
                    myConexao.Transacao_Commit(false);

                }
                else
                {
                    objConexaoRepositorio.Transacao_Rollback();
                    myConexao.Transacao_Rollback();

                    // Rethrowing the returned error sends control into the catch below.
                    throw objErrorUpload;


                }


            }
            catch (Exception ex)
            {
                // Writes the message to the console, then rethrows with the original stack trace
                // kept.
                objConexaoRepositorio?.Transacao_Rollback();
                myConexao?.Fechar();
                Console.WriteLine("❌ Erro no repositório: " + ex.Message);
                throw;
            }
            finally
            {
                myConexao?.Fechar();
                objConexaoRepositorio?.Fechar();
            }
        }
    }
}
