/*
 * Loads the attachment records of a purchase order and copies their files from the file repository
 * into a local folder. Carregar must run first, because it fills the list that Download_Anexos
 * walks. It gets the attachment IDs from a stored procedure and loads each attachment on its own
 * short-lived connection. Errors caught inside either method are returned as the result rather
 * than rethrown, and null means success.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using EVRANO;
using System.Runtime.CompilerServices;
using System.Data;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using CALTARIX.IO;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region "   Constructors"

        public Pedido_Compra_Anexos(clsSessao objSessao) : base(objSessao)
        {}

        public Pedido_Compra_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {}

        public Pedido_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {}

        #endregion

        #region "   Attributes"

        /// <summary>
        /// Only Carregar fills this field, so it stays null until that method runs.
        /// </summary>
        private List<clsPedido_Compra_Anexo> myAnexos;

        #endregion

        #region "   Events"

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region "   Properties"

        #region "       Anexos"

        public List<clsPedido_Compra_Anexo> Anexos
        {
            get => myAnexos;
            private set
            {
                myAnexos = value;
                this.NotifyPropertyChanged();
            }
        }

        #endregion

        #endregion

        #region "   Public Methods"

        public Exception Carregar(clsPedido_Compra objPedido_Compra)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Pedido_Compra_Anexos_Carregar");
                sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido_Compra.ID);
                this.myConexao.Carregar_Stored_Procedure(sp);

                // The value goes to the field, not to the Anexos property, so no PropertyChanged
                // event is raised. If a later row fails, the partly built list is kept and the
                // exception is returned.
                this.myAnexos = new List<clsPedido_Compra_Anexo>();
                foreach (DataRow objDr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the logged-on connection
                    // string. The connection is closed and detached right after loading, so the
                    // stored objects hold no open connection.
                    clsPedido_Compra_Anexo objAnexo = new clsPedido_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = objDr["pdcan_id"].ToString();
                    objAnexo.Carregar();
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;
                    this.myAnexos.Add(objAnexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();
            Exception err = null;

            // Makes the folder end with a backslash, because the saved paths below are built by
            // plain concatenation: C:\Temp with file a and extension .pdf gives C:\Temp\a.pdf.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            // Expects Carregar to have filled myAnexos. The loop stops at the first attachment
            // that fails, and the out list then holds only the files copied before it.
            foreach (var objAnexo in this.myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The repository connection is picked from each attachment's own path, so
                    // attachments can come from different repositories.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, objAnexo.Caminho);
                    err = Repositorio.Download_Arquivo(objConexao, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);
                    if (err != null)
                    {
                        break;
                    }

                    listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                }
                catch (Exception ex)
                {
                    err = ex;
                    break;
                }
                finally
                {
                    // Closes the per-attachment connection and ignores any error here, including a
                    // null connection when the lookup threw, so the error returned is the one that
                    // stopped the loop.
                    try { objConexao.Fechar(); } catch { }
                }
            }

            return err;
        }

        #endregion

    }
}
