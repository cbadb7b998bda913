/*
 * Holds a contract's attachment list and copies the attachment files to a local folder. Carregar
 * asks for the contract's attachment IDs over the inherited myConexao, then loads each attachment
 * on a connection of its own and closes that connection. Download_Anexos walks the loaded list and
 * downloads each file, stopping at the first error. Both methods report errors by return value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Anexos : BriveVan.Objetos.ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos e métodos privados
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public Contrato_Anexos(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Contrato_Anexos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Contrato_Anexos(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region List<BriveVan.Objetos.clsContrato_Anexo> Anexos
        private List<BriveVan.Objetos.clsContrato_Anexo> myAnexos;
        public List<BriveVan.Objetos.clsContrato_Anexo> Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged("Anexos");
            }
        }
        #endregion

        #region Exception Carregar(BriveVan.Objetos.clsContrato objOrdem_Servico)
        /// <summary>
        /// Needs myConexao to be usable, which is why Contrato.Carregar builds this part with a
        /// connection string. The list field is written directly, so no PropertyChanged is raised
        /// here. If one attachment fails midway, the field keeps the attachments loaded so far and
        /// the exception is returned.
        /// </summary>
        public Exception Carregar(BriveVan.Objetos.clsContrato objOrdem_Servico)
        {
            try
            {
                CALTARIX.Stored_Procedure objStored_Anexos = new CALTARIX.Stored_Procedure("sp_Contrato_Anexos_Carregar");
                objStored_Anexos.Adicionar_Parametro("@ctrto_id", System.Data.SqlDbType.Int, objOrdem_Servico.ID, false);
                this.myConexao.Carregar_Stored_Procedure(objStored_Anexos);

                myAnexos = new List<BriveVan.Objetos.clsContrato_Anexo>();
                foreach (System.Data.DataRow objRow in objStored_Anexos.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment opens its own connection from the logon string for its
                    // Carregar and is detached after closing it.
                    BriveVan.Objetos.clsContrato_Anexo objAnexo = new BriveVan.Objetos.clsContrato_Anexo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = objRow["ctanx_id"].ToString();
                    objAnexo.Carregar();
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;
                    myAnexos.Add(objAnexo);
                }
                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        /// <summary>
        /// Works on the list filled by Carregar. It returns null when every file was downloaded.
        /// Otherwise it returns the first error, and listArquivos_Baixados holds the full paths of
        /// the files downloaded before that error.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception objEx = null;

            // Ensures a trailing backslash so the later concatenation forms a file path. For
            // example, "D:\Docs" plus "contrato" and ".pdf" becomes "D:\Docs\contrato.pdf".
            if (CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Direita(sCaminho_Local_Destino, 1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            foreach (BriveVan.Objetos.clsContrato_Anexo objAnexo in myAnexos)
            {
                CALTARIX.ConexaoSqlClient objConexao_SharePoint = null;
                try
                {
                    // Baixar os arquivos do servidor
                    objConexao_SharePoint = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);
                    objEx = CALTARIX.IO.Repositorio.Download_Arquivo(
                        objConexao_SharePoint,
                        objAnexo.Caminho,
                        objAnexo.Arquivo + objAnexo.Extensao,
                        sCaminho_Local_Destino);
                    if (objEx == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    objEx = ex;
                    break;
                }
                finally
                {
                    // Closing is wrapped in an empty catch because the connection is null when the
                    // lookup above threw.
                    try
                    {
                        objConexao_SharePoint.Fechar();
                    }
                    catch { }
                }
            }
            return objEx;
        }
        #endregion
    }
}
