/*
 * Loads the attachment list of a follow-up event and downloads those attachments to a local
 * folder. Carregar runs a stored procedure keyed by the event ID and builds one attachment object
 * per returned row, each loaded over its own connection. Download_Anexos then walks that list and
 * fetches every file from the repository that holds it, so Carregar must have filled the list
 * first. Both methods report failure through the returned Exception rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CRM.Eventos
{
    public class Evento_FollowUp_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Variáveis privadas

        /// <summary>
        /// Written directly by Carregar, so filling it does not raise the "Anexos" notification.
        /// </summary>
        private List<clsEvento_FollowUp_Anexo> myAnexos;

        #endregion

        #region Propriedade

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public List<clsEvento_FollowUp_Anexo> Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                myAnexos = value;
                this.NotifyPropertyChanged("Anexos");
            }
        }

        #endregion

        #region Construtores

        public Evento_FollowUp_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns null on success. On failure the list holds the attachments loaded before the
        /// failing row, or keeps the previous list if the stored procedure itself failed.
        /// </summary>
        public Exception Carregar(clsEvento_FollowUp objEvento)
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Evento_FollowUp_Anexos_Carregar");

                objSP.Adicionar_Parametro("@crmf_id", SqlDbType.Int, objEvento.ID);
                this.myConexao.Carregar_Stored_Procedure(objSP);

                this.myAnexos = new List<clsEvento_FollowUp_Anexo>();
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection, which is closed and dropped right
                    // after loading, so the stored list holds no open connections.
                    clsEvento_FollowUp_Anexo objAnexo = new clsEvento_FollowUp_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                    objAnexo.ID = objRow["crmnx_id"].ToString();
                    objAnexo.Carregar();

                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;
                    this.myAnexos.Add(objAnexo);
                }

                return null;
            }
            catch (Exception excFalha)
            {
                return excFalha;
            }
        }
        
        /// <summary>
        /// Stops at the first failed file and returns its exception, and listArquivos_Baixados then
        /// names only the files saved before it. An empty attachment list returns null with an
        /// empty output list.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception excRetorno = null;

            //Corrigindo Diretório
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += "\\";

            // Each attachment asks the repository for the connection that matches its own path, so
            // files may come from different repositories.
            foreach (clsEvento_FollowUp_Anexo objAnexo in this.myAnexos)
            {
                ConexaoSqlClient objConexao_Temp = null;

                try
                {
                    //Pegando Conexão de Repositório
                    objConexao_Temp = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, objAnexo.Caminho);
                    // Download_Arquivo reports failure through its return value, so a non-null
                    // result ends the loop just as a thrown exception does.
                    excRetorno = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao_Temp, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);

                    if (excRetorno == null)
                    {
                        // Full local path: for example, destination "C:\Temp\" with file "laudo"
                        // and extension ".pdf" gives "C:\Temp\laudo.pdf".
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception excFalha)
                {
                    excRetorno = excFalha;
                    break;
                }
                finally
                {
                    //Fechando Conexão temporária de Repositório
                    try
                    {
                        // Runs after every attempt, including a failed one. The empty catch
                        // swallows any error from closing, including the case where no connection
                        // was obtained.
                        objConexao_Temp.Fechar();
                    }
                    catch
                    {
                    }
                }

            }

            return excRetorno;
        }

        #endregion
    }
}
