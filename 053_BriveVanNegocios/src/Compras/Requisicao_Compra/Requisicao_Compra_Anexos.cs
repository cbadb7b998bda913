/*
 * Loads the attachment records of one purchase requisition and downloads their files into a local
 * folder. Carregar must run first, because Download_Anexos iterates the list it builds. Each
 * loaded attachment loads itself over its own connection, which is then closed and detached, so
 * the list holds no open connections. Downloads open one repository connection per file and close
 * it after that file. Errors from loading and downloading are reported through the return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using EVRANO;

using CALTARIX.IO;
using CALTARIX.Std.Extensions;

using BriveVan.Global;
using BriveVan.Negocios.Comum.Cliente;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.Generic.List<clsRequisicao_Compra_Anexo> myAnexos;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public System.Collections.Generic.List<clsRequisicao_Compra_Anexo> Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        #region Construtores
        public Requisicao_Compra_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Requisicao_Compra_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Requisicao_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        /// <summary>
        /// Pega da base de dados apenas os cadastros.
        /// </summary>
        public Exception Carregar(clsRequisicao_Compra objRequisicao_Compra)
        {
            try
            {
                // The stored procedure receives the request ID as an int and returns one row per
                // attachment, and only the rqcan_id column of each row is read here.
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Requisicao_Compra_Anexos_Carregar");
                objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, objRequisicao_Compra.ID);
                this.myConexao.Carregar_Stored_Procedure(objStored);

                // Assigned through the field; PropertyChanged for Anexos is raised once the list is
                // loaded. An exception partway through leaves only the items loaded so far.
                this.myAnexos = new List<clsRequisicao_Compra_Anexo>();
                foreach (DataRow linha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment is given its own connection from the logon string, not this
                    // object's connection. After Carregar, that connection is closed and set to
                    // null so the list items hold no connection.
                    clsRequisicao_Compra_Anexo objRequisicao_Compra_Anexo = new clsRequisicao_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objRequisicao_Compra_Anexo.ID = linha["rqcan_id"].ToString();
                    objRequisicao_Compra_Anexo.Carregar();
                    objRequisicao_Compra_Anexo.Conexao.Fechar();
                    objRequisicao_Compra_Anexo.Conexao = null;
                    this.myAnexos.Add(objRequisicao_Compra_Anexo);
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
        /// Downloads the loaded attachments in list order and stops at the first failure. In that
        /// case the out list names only the files already saved, and the return value is that
        /// failure. Returns null when every file downloads, or when the list is empty.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();
            Exception ret = null;
            // A backslash is appended unless CALTARIX_Pegar_Direita(1) already returns one. This
            // lets the local file paths below be built by plain concatenation.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += @"\";
            foreach (clsRequisicao_Compra_Anexo item in this.myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // Each attachment's stored path selects the repository connection used for its
                    // download.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, item.Caminho);
                    ret = Repositorio.Download_Arquivo(objConexao, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);
                    if (ret == null)
                    {
                        // The recorded path is the destination folder followed directly by Arquivo
                        // and Extensao, with nothing inserted between them.
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + item.Arquivo + item.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ret = ex;
                    break;
                }
                finally
                {
                    // If Pegar_Conexao_Por_Caminho_Completo threw, objConexao is still null and
                    // Fechar raises here. The empty catch absorbs that, so ret keeps the original
                    // error.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch { }
                }
            }

            return ret;
        }
    }
}
