/*
 * Loads the attachment records of one purchase order and copies their files from the file
 * repository into a local folder. Carregar must run first, because it fills the Anexos list that
 * Download_Anexos walks. Each entry in that list is already loaded and has its own connection
 * closed. Both methods report failure by returning the exception instead of throwing it. The
 * download also hands back, through an out list, the local paths it wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX.Exceptions.Global;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Global;
using CALTARIX;
using System.Data;
using CALTARIX.IO;
using CALTARIX.Extensions;
using CALTARIX.Email;
using CALTARIX.Prints;
using CALTARIX.Security;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Define a classe de negócios responsável por manipular os anexos de um pedido de compra.
    /// Responsabilidade:
    /// => Carregar os anexos de um pedido como uma collection.
    /// => Baixar os arquivos anexos para uma pasta local.
    /// </summary>
    public class Pedido_Compra_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region "Variáveis Locais"

        #endregion

        #region "Eventos"

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "Propriedades"

        /// <summary>
        /// Filled only by Carregar and iterated by Download_Anexos, so it stays null until Carregar
        /// has run.
        /// </summary>
        private List<clsPedido_Compra_Anexo> myAnexos;

        public List<clsPedido_Compra_Anexo> Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region "Construtores"

        public Pedido_Compra_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Returns null on success or the caught exception. A failure inside the loop leaves
        /// myAnexos holding the attachments loaded up to that point.
        /// </summary>
        public Exception Carregar(clsPedido_Compra objPedido_Compra)
        {
            try
            {                
                Stored_Procedure objProcedure = new Stored_Procedure("sp_Pedido_Compra_Anexos_Carregar");
                objProcedure.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido_Compra.ID, false);
                myConexao.Carregar_Stored_Procedure(objProcedure);

                // Assigned to the field rather than the Anexos property, so no PropertyChanged is
                // raised for the new list.
                this.myAnexos = new List<clsPedido_Compra_Anexo>();
                foreach (DataRow row in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the logon connection string and
                    // loads itself by pdcan_id. That connection is then closed and detached, so
                    // the stored objects hold no open connection.
                    clsPedido_Compra_Anexo anexo = new clsPedido_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = row["pdcan_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    this.myAnexos.Add(anexo);
                }

                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Stops at the first file that fails and returns that exception. listArquivos_Baixados
        /// then holds only the full local paths of files that did download, in list order.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception ex = null;            
            // Makes the folder end in a backslash before file names are appended, so "C:\Temp"
            // becomes "C:\Temp\".
            if (Extensoes.CALTARIX_Pegar_Direita(sCaminho_Local_Destino, 1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (var anexo in this.myAnexos)
            {
                ConexaoSqlClient conexao = null;
                try
                {
                    // The repository connection is chosen from the attachment's full path, so
                    // attachments stored in different repositories each get the matching
                    // connection.
                    conexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, anexo.Caminho);
                    ex = Repositorio.Download_Arquivo(conexao, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
                    if (ex == null)
                    {
                        listArquivos_Baixados.Add((sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao));
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception exDownload)
                {
                    ex = exDownload;
                    break;
                }
                finally
                {
                    // The empty catch swallows any error while closing, including when conexao is
                    // still null because the lookup above threw. The exception kept in ex is the
                    // one returned.
                    try
                    {
                        conexao.Fechar();
                    }
                    catch { };
                }
            }
            return ex;
        }
        #endregion
    }
}
