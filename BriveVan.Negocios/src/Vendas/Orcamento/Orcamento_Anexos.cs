/*
 * Loads the attachments of a budget into Anexos and copies their files to a local folder. Carregar
 * must succeed before Download_Anexos is called. Download_Anexos walks the loaded list and fetches
 * each file through the repository connection for that file's path. It stops at the first failure
 * and returns that exception together with the list of files already copied.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<clsPedido_Compra_Anexo> myAnexos;

        public List<clsPedido_Compra_Anexo> Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; this.NotifyPropertyChanged(); }
        }

        #region ClsBaseConexao

        public Orcamento_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                Stored_Procedure _spCarregar = new Stored_Procedure("sp_Pedido_Compra_Anexos_Carregar");
                _spCarregar.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objOrcamento.ID, false);
                myConexao.Carregar_Stored_Procedure(_spCarregar);

                // Filled through the field; PropertyChanged is raised for Anexos once the list is full.
                myAnexos = new List<clsPedido_Compra_Anexo>();
                foreach (DataRow dr in _spCarregar.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment loads through its own connection from the global logon,
                    // which is closed and detached right after Carregar, so the list keeps no open
                    // connections.
                    clsPedido_Compra_Anexo anexo = new clsPedido_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["pdcan_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    myAnexos.Add(anexo);
                }
                this.NotifyPropertyChanged("Anexos");
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Requires Anexos from a successful Carregar; files already downloaded stay in
        /// listArquivos_Baixados even when a later one fails.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception myException = null;
            // Ensures a trailing backslash so file names can be appended, e.g. C:\Temp becomes
            // C:\Temp\ while C:\Temp\ stays unchanged.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\") sCaminho_Local_Destino += @"\";
            foreach (clsPedido_Compra_Anexo an in myAnexos)
            {
                ConexaoSqlClient conexao = null;

                try
                {
                    // The connection is chosen by the attachment's full path, so files stored in
                    // different repositories each use the matching connection.
                    conexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, an.Caminho);
                    myException = Repositorio.Download_Arquivo(conexao, an.Caminho, an.Arquivo + an.Extensao, sCaminho_Local_Destino);
                    if (myException == null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + an.Arquivo + an.Extensao);
                    else
                        break;
                }

                catch (Exception ex)
                {
                    myException = ex;
                    break;
                }

                finally
                {
                    // Errors while closing, including a null connection when
                    // Pegar_Conexao_Por_Caminho_Completo failed, are ignored so they cannot
                    // replace the download result.
                    try { conexao.Fechar(); } catch { }
                }

            }
            return myException;
        }
    }
}
