/*
 * Loads the attachment records of one service order through a stored procedure and copies each
 * attachment's file from its repository into a local folder. Download_Anexos walks the list that
 * Carregar builds, so Carregar must run first. Carregar loads each attachment over its own
 * connection, built from the global session and logon connection string, and closes that
 * connection once the record is filled. Download_Anexos opens one repository connection per
 * attachment and closes it in a finally block. Both methods return a caught or reported Exception
 * instead of throwing, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Std.Extensions;
using CALTARIX.IO;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Declarações e Estruturas

        /// <summary>
        /// Attachments filled by Carregar. The field stays null until Carregar runs.
        /// </summary>
        private List<clsOrdem_Servico_Anexo> myAnexos;

        #endregion Declarações e Estruturas

        #region Eventos, Gatilhos e Disparadores
        // ------------------------------------------------------------------------------------- \\

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name. Nothing is raised when no handler
        /// is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // ------------------------------------------------------------------------------------- \\
        #endregion Eventos, Gatilhos e Disparadores

        public List<clsOrdem_Servico_Anexo> Anexos
        {
            get
            {
                return this.myAnexos;
            }
            // Only this setter raises the notification. Carregar writes the field directly, so
            // loading raises no PropertyChanged.
            private set
            {
                this.myAnexos = value;
                this.NotifyPropertyChanged();
            }
        }

        public Ordem_Servico_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }

        public Ordem_Servico_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Ordem_Servico_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Only osanx_id is read from each row of the first result table, and anexo.Carregar then
        /// fetches the full record. The list is assigned before the loop, so a failure partway
        /// leaves a partly filled list in place while the exception is returned.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Ordem_Servico_Anexos_Carregar");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, objOrdem_Servico.ID);
                myConexao.Carregar_Stored_Procedure(sp);

                this.myAnexos = new List<clsOrdem_Servico_Anexo>();

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Uses the global session and logon connection string rather than this
                    // instance's connection, so each attachment loads over a separate connection.
                    clsOrdem_Servico_Anexo anexo = new clsOrdem_Servico_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["osanx_id"].ToString();
                    anexo.Carregar();
                    // Closing and clearing the connection keeps the stored attachment objects from
                    // holding open connections.
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    this.myAnexos.Add(anexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Stops at the first failure and returns it. listArquivos_Baixados then holds only the
        /// full local paths of the files copied before that failure. With no attachments it returns
        /// null and an empty list.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();

            Exception exRetorno = null;

            // Appends a backslash unless CALTARIX_Pegar_Direita(1) already yields one, so the file
            // name appended later lands inside the folder.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsOrdem_Servico_Anexo objAnexo in this.myAnexos)
            {
                ConexaoSqlClient objRepositorio = null;

                try
                {
                    // The repository connection is resolved from each attachment's stored path, so
                    // attachments can come from different repositories.
                    objRepositorio = Repositorio.Pegar_Conexao_Por_Caminho_Completo(
                        myConexao,
                        objAnexo.Caminho
                        );

                    // Download_Arquivo reports failure through its return value rather than by
                    // throwing, and a non-null result ends the loop.
                    exRetorno = Repositorio.Download_Arquivo(
                        objRepositorio,
                        objAnexo.Caminho,
                        objAnexo.Arquivo + objAnexo.Extensao,
                        sCaminho_Local_Destino
                        );

                    if (exRetorno == null)
                    {
                        // The recorded path is the destination folder plus file name plus
                        // extension, the same name passed to Download_Arquivo.
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                        break;
                }
                catch (Exception ex)
                {
                    exRetorno = ex;
                    break;
                }
                finally
                {
                    // Has its own try with an empty catch so that a failing close, or a null
                    // connection when resolution threw, cannot replace the error already being
                    // returned.
                    try
                    {
                        objRepositorio.Fechar();
                    }
                    catch
                    {
                    }
                }
            }

            return exRetorno;
        }

    }
}
