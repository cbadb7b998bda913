/*
 * Uploads a local file into a configured file repository and records it as an attachment row of a
 * fiscal note. Both the repository's own connection and the main connection run a transaction, so
 * the file and the row commit or roll back together. Insert_Repositor loads the repository by the
 * stored ID, uploads into a per-note folder, inserts the attachment, and commits. On failure it
 * rolls back, logs to the console and rethrows. The finally block closes both connections.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.IO;

namespace BriveVan._Especifico.IXTEREL.Service_Anexos
{
    public class clsUpload_Anexos_Nota_de_Terceiro
    {
        ConexaoSqlClient myConexao;
        clsSessao mySessao;

        string myREPOSITORIO_ID = string.Empty;
        string myFILIAL = string.Empty;
        string myTIPO_DOC = string.Empty;
        string myCAMINHO = string.Empty;

        /// <summary>
        /// The constructor stores its arguments unchanged for later calls.
        /// </summary>
        private clsUpload_Anexos_Nota_de_Terceiro(clsSessao objSessao, ConexaoSqlClient objConexao, string REPOSITORIO_ID, string FILIAL, string TIPO_DOC, string CAMINHO)
        {
            myConexao = objConexao;
            mySessao = objSessao;
            myREPOSITORIO_ID = REPOSITORIO_ID;
            myFILIAL = FILIAL;
            myTIPO_DOC = TIPO_DOC;
            myCAMINHO = CAMINHO;
        }
        private void Insert_Repositor(string pathFile, int ID_NOTA_PROPRIA)
        {

            ConexaoSqlClient conexaoReposit = null;

            try
            {
                string REPOSITORIO = myREPOSITORIO_ID;

                var objRepositorio = new clsRepositorio_Local(mySessao, myConexao) { ID = REPOSITORIO };
                objRepositorio.Carregar();

                // The repository has its own connection, found by repository ID, and its
                // transaction begins before the main one.
                conexaoReposit = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorio.ID);
                conexaoReposit.Transacao_Begin();
                myConexao.Transacao_Begin();

                // The folder is built with no separator after Unidade_Completa. For example, "R:\"
                // with note 42 gives "R:\ANEXOS\NOTA FISCAL PROPRIA\42\".
                string path = objRepositorio.Unidade_Completa +
                              "ANEXOS" + "\\" +
                              "NOTA FISCAL PROPRIA" + "\\" +
                              ID_NOTA_PROPRIA.ToString() + "\\";

                // Failure comes back as a returned Exception instead of a thrown one, and null
                // means the upload succeeded.
                Exception exc = CALTARIX.IO.Repositorio.Upload_Arquivo(conexaoReposit, pathFile, path);

                if (exc == null)
                {
                    var objNota = new clsNota_Fiscal_Propria_Anexo(mySessao, myConexao);
                    var objNota_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    objNota_Propria.ID = ID_NOTA_PROPRIA;
                    objNota_Propria.Carregar();

                    // For "C:\tmp\boleto.pdf", Arquivo becomes "boleto" and Extensao becomes
                    // ".pdf", dot included.
                    FileInfo file = new FileInfo(pathFile);

                    objNota.Nota_Fiscal_Propria = objNota_Propria;
                    objNota.Arquivo = Path.GetFileNameWithoutExtension(file.Name);
                    objNota.Extensao = file.Extension;
                    objNota.Caminho = path;

                    objNota.Inserir();

                    // The repository commits first, then the main connection.
                    conexaoReposit.Transacao_Commit(false);
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    // Both transactions are rolled back, and the rethrown exception then passes
                    // through the catch below as well.
                    conexaoReposit.Transacao_Rollback();
                    myConexao.Transacao_Rollback();
                    throw exc;
                }
            }
            catch (Exception ex)
            {
                // This catch also covers failures in Carregar or Inserir; throw; keeps the
                // original stack trace.
                conexaoReposit?.Transacao_Rollback();
                myConexao?.Fechar();
                Console.WriteLine("❌ Erro no repositório: " + ex.Message);
                throw; // Propaga o erro
            }
            finally
            {
                // The finally block closes both connections on success and on failure.
                myConexao?.Fechar();
                conexaoReposit?.Fechar();
            }
        }

    }
}
