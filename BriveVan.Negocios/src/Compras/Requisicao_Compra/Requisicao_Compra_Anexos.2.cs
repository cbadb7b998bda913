/*
 * Loads the attachment records of one purchase requisition and copies their files to a local
 * folder. Carregar must run first, because it fills the list that Download_Anexos walks. The
 * listing query uses the connection inherited from ClasseBaseConexao, while each attachment loads
 * through a connection of its own that is closed right away. Both methods hand back the exceptions
 * they catch instead of throwing them, so callers must check the return value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Compras.Requisicao_Compra;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        private System.Collections.Generic.List<clsRequisicao_Compra_Anexo> myAnexos;

        // https://docs.microsoft.com/pt-br/dotnet/api/system.componentmodel.inotifypropertychanged?view=netframework-4.8&redirectedfrom=MSDN
        public event PropertyChangedEventHandler PropertyChanged;
        // This method is called by the Set accessor of each property.  
        // The CallerMemberName attribute that is applied to the optional propertyName  
        // parameter causes the property name of the caller to be substituted as an argument.  
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // Membros
        public System.Collections.Generic.List<clsRequisicao_Compra_Anexo> Anexos 
        { 
            get { return myAnexos;}
            private set 
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        // Constructors
        public Requisicao_Compra_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Requisicao_Compra_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Requisicao_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        /// <summary>
        /// Returns null on success. The stored procedure is keyed only by the requisition's ID, and
        /// each returned rqcan_id is then loaded as a full attachment object.
        /// </summary>
        public System.Exception Carregar(clsRequisicao_Compra objRequisicao_Compra)
        {
            try
            {
                var oSP = new Stored_Procedure("sp_Negocios_Requisicao_Compra_Anexos_Carregar");
                oSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, objRequisicao_Compra.ID);
                myConexao.Carregar_Stored_Procedure(oSP);
                // The list is replaced only after the procedure has run. If an attachment fails to
                // load later in the loop, myAnexos keeps the ones added so far and the exception
                // is returned.
                myAnexos = new System.Collections.Generic.List<clsRequisicao_Compra_Anexo>();
                foreach(DataRow oRow in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    var objAnexo = new clsRequisicao_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = oRow["rqcan_id"].ToString();
                    objAnexo.Carregar();
                    // Each attachment's connection is closed and then cleared, so loaded items
                    // hold no open connection; Download_Anexos opens its own connection per file.
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;
                    myAnexos.Add(objAnexo);
                }
                // The field was set directly, bypassing the property setter, so the change is
                // announced here by name.
                NotifyPropertyChanged(nameof(Anexos));
                return null;
            }
            catch (System.Exception oEx)
            {
                return oEx;
            }
        }
        /// <summary>
        /// Works on the list filled by Carregar. It stops at the first failed file and returns that
        /// exception, and files copied before it stay in listArquivos_Baixados. It returns null
        /// when every file succeeds or the list is empty.
        /// </summary>
        public System.Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            System.Exception oEx_Final = null;

            // Add a slash
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += "\\";

            // Download de cada anexo
            foreach (clsRequisicao_Compra_Anexo objAnexo in myAnexos)
            {
                ConexaoSqlClient objConexao_TSShared = null;
                try
                {
                    // A separate connection is obtained for each attachment from its full stored
                    // path, starting from this object's connection.
                    objConexao_TSShared = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);

                    // Download
                    oEx_Final = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao_TSShared, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);
                    if (oEx_Final == null)
                    {
                        // The recorded path is destination plus name plus extension. For example,
                        // C:\temp\ + nota + .pdf gives C:\temp\nota.pdf, which is why the trailing
                        // backslash is added first.
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                        break;
                }
                catch (System.Exception oEx)
                {
                    oEx_Final = oEx;
                    break;
                }
                finally
                {
                    try
                    {
                        // Closing is attempted even when no connection was obtained, and any error
                        // here is swallowed so it cannot replace the download result.
                        objConexao_TSShared.Fechar();
                    }
                    catch { }
                }
            }

            return oEx_Final;
        }
    }
}
