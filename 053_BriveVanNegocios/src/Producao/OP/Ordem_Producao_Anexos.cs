/*
 * Loads the attachments of a production order and copies their files to a local folder. Carregar
 * must succeed before Download_Anexos, which walks the list that Carregar fills. Both methods
 * report failure by returning the caught Exception instead of throwing, with null meaning success.
 * After a load, PropertyChanged is raised for Anexos so that bound views can refresh.
 */
#region Referï¿½ncias
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using CALTARIX.Std.Extensions;
using CALTARIX.IO;
#endregion
namespace BriveVan.Negocios.Producao.OP
{
    public class Ordem_Producao_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        private List<clsOrdem_Producao_Anexo> myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public List<clsOrdem_Producao_Anexo> Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }

        public Ordem_Producao_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Ordem_Producao_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Ordem_Producao_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Each attachment is created with the global session and connection string rather than
        /// this object's connection, then loaded. Its own connection is then closed and cleared, so
        /// items in the list hold no open connection. An exception partway through the loop leaves
        /// a partial list and skips the notification.
        /// </summary>
        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                Stored_Procedure tmpSP = new Stored_Procedure("sp_Ordem_Producao_Anexos_Carregar");
                tmpSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, objOrdem_Producao.ID);

                myConexao.Carregar_Stored_Procedure(tmpSP);

                // The list is replaced only after the procedure returns, so on error the previous
                // list stays.
                myAnexos = new List<clsOrdem_Producao_Anexo>();
                foreach (DataRow rw in tmpSP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsOrdem_Producao_Anexo objOrdemAnexo = new clsOrdem_Producao_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    
                    objOrdemAnexo.ID = rw["opanx_id"].ToString();
                    objOrdemAnexo.Carregar();
                    objOrdemAnexo.Conexao.Fechar();
                    objOrdemAnexo.Conexao = null;
                    myAnexos.Add(objOrdemAnexo);
                }
                NotifyPropertyChanged(nameof(Anexos));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Files are processed in list order, and the first failure, whether returned or thrown,
        /// stops the loop; listArquivos_Baixados then holds only the files copied before it. With
        /// destination C:\tmp and an attachment named plan with extension .pdf, the path added is
        /// C:\tmp\plan.pdf.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception objEx = null;

            // Ensures a trailing backslash so that the file name can be appended directly.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsOrdem_Producao_Anexo objOrdemAnexo in myAnexos)
            {
                ConexaoSqlClient objCon_Anexo = null;
                try
                {
                    //conecta com o caminho centralizado
                    objCon_Anexo = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objOrdemAnexo.Caminho);

                    //baixa do caminho
                    objEx = Repositorio.Download_Arquivo(objCon_Anexo, objOrdemAnexo.Caminho, objOrdemAnexo.Arquivo + objOrdemAnexo.Extensao, sCaminho_Local_Destino);

                    if (objEx == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objOrdemAnexo.Arquivo + objOrdemAnexo.Extensao);
                    }
                    else
                        break;
                }
                catch (Exception ex)
                {
                    objEx = ex;
                    break;
                }
                finally
                {
                    // Closing is attempted even when the connection lookup failed and objCon_Anexo
                    // is still null; any error here is discarded so it cannot replace objEx.
                    try { objCon_Anexo.Fechar(); } catch { }
                }
            }

            return objEx;
        }


    }
}
