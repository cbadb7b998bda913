/*
 * Records an attached file against an own-invoice record. It loads a repository entry by the
 * repository ID given at construction, then builds a folder path from that entry's root and the
 * invoice ID. It then loads the invoice and inserts an attachment row with the file's name,
 * extension and folder, inside a transaction on the shared connection. The shared connection is
 * closed when the method ends, whether it succeeds or fails.
 */
using System;
using System.IO;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.IXTEREL;

namespace BriveVan.Objetos._Especifico.IXTEREL
{
    public class clsUpload_Anexos_Nota_de_Terceiro
    {
        // Variáveis de conexao
        private ConexaoSqlClient myConexao = default;

        private string myREPOSITORIO_ID = string.Empty;
        private string myFILIAL = string.Empty;
        private string myTIPO_DOC = string.Empty;
        private string myCAMINHO = string.Empty;
        private clsSessao mySessao = null;

        // Construtor para inicializar o upload de arquivos
        private clsUpload_Anexos_Nota_de_Terceiro(clsSessao objSessao, ConexaoSqlClient objConexao, string REPOSITORIO_ID, string FILIAL, string TIPO_DOC, string CAMINHO)
        {
            myConexao = objConexao;
            mySessao = objSessao;
            myREPOSITORIO_ID = REPOSITORIO_ID;
            myFILIAL = FILIAL;
            myTIPO_DOC = TIPO_DOC;
            myCAMINHO = CAMINHO;
        }
        /// <summary>
        /// idRepositorio is used as the invoice ID and as the last folder in the path. pathFile
        /// supplies only the name and extension, so the file itself is not read here.
        /// </summary>
        private void Insert_Repositor(string pathFile, int idRepositorio)
        {
            ConexaoSqlClient myConexao_local = null;
            try
            {
                string strId = this.myREPOSITORIO_ID;
                BriveVan.Objetos.Repositorio.clsRepositorio_Local myBusca_Referencia_Repo = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(mySessao, myConexao)
                {
                    ID = strId
                };
                // The loaded repository entry's Unidade_Completa is the root of the folder path
                // built below.
                myBusca_Referencia_Repo.Carregar();

                myConexao_local = null;
                myConexao_local?.Transacao_Begin();
                // The invoice load and the attachment insert both run inside this transaction,
                // which is committed only after Inserir returns.
                myConexao.Transacao_Begin();

                // For example, a root of "D:\\REPO\\" and an ID of 15 give "D:\\REPO\\ANEXOS\\NOTA
                // FISCAL PROPRIA\\15\\". The root must end in a backslash for the parts to join.
                string diretorio = myBusca_Referencia_Repo.Unidade_Completa + "ANEXOS\\NOTA FISCAL PROPRIA\\" + idRepositorio + "\\";

                //Salvar no banco de dados
                clsNota_Fiscal_Propria_Anexo Anexo = new clsNota_Fiscal_Propria_Anexo(mySessao, myConexao);
                clsNota_Fiscal_Propria fiscalPropria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                fiscalPropria.ID = idRepositorio;
                fiscalPropria.Carregar();

                FileInfo arquivo = new FileInfo(pathFile);

                Anexo.Nota_Fiscal_Propria = fiscalPropria;
                // For example, "C:\\tmp\\nota.pdf" is stored as file name "nota" and extension
                // ".pdf", the extension keeping its leading dot.
                Anexo.Arquivo = Path.GetFileNameWithoutExtension(arquivo.Name);
                Anexo.Extensao = arquivo.Extension;
                Anexo.Caminho = diretorio;
                Anexo.Inserir();

                myConexao_local?.Transacao_Commit(false);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                myConexao_local?.Transacao_Rollback();
                myConexao?.Fechar();
                Console.WriteLine("❌ Erro no repositório: " + ex.Message);
                // The message is written to the console, and the same exception is rethrown so the
                // caller still receives it.
                throw;
            }
            finally
            {
                // Runs after success and failure alike, so the connection given to the constructor
                // is closed when this method returns, and a caller reusing it must reopen it.
                myConexao?.Fechar();
                myConexao_local?.Fechar(); // fechando aqui por garantia
            }
        }
    }
}
