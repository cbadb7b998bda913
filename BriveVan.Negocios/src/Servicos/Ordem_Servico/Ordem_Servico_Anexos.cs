/*
 * Loads the attachment list of a service order and downloads the attachment files into a local
 * folder. Carregar reads attachment IDs through a stored procedure on the instance connection,
 * then loads each attachment on its own connection and releases it. Download_Anexos walks that
 * list, so it needs a prior successful Carregar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.IO;

using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Event custom
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region Propriedades

        private List<clsOrdem_Servico_Anexo> myAnexos;
        public List<clsOrdem_Servico_Anexo> Anexos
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

        public Ordem_Servico_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Servico_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Servico_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Métodos

        /// <summary>
        /// Returns null on success or the caught exception; a failed query leaves the previous
        /// list, while a failure while loading attachments leaves only those added so far.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                var sp = new Stored_Procedure("sp_Ordem_Servico_Anexos_Carregar");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, objOrdem_Servico.ID, false);
                myConexao.Carregar_Stored_Procedure(sp);

                // The field is set directly, so no PropertyChanged is raised for Anexos.
                myAnexos = new List<clsOrdem_Servico_Anexo>();
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets a fresh connection from the global connection string,
                    // closed and cleared right after its load so none stays open.
                    var anexo = new clsOrdem_Servico_Anexo(Global.GlobalUtil.Sessao.Sessao_Atual, Global.GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["osanx_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    myAnexos.Add(anexo);
                }

                return null;//sucesso
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Stops at the first failure and returns it, or returns null when every file was saved;
        /// listArquivos_Baixados holds the full paths of files saved before any failure.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception ret = null;
            
            // Ensures a trailing backslash so folder, name and extension join into one path; e.g.
            // C:\tmp becomes C:\tmp\.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (var anexo in myAnexos)
            {
                ConexaoSqlClient new_con = null;
                try
                {
                    // The storage connection for each attachment is looked up from its Caminho,
                    // using the instance connection.
                    new_con = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, anexo.Caminho);
                    ret = Repositorio.Download_Arquivo(new_con, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
                    if (ret == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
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
                    // Closing is tried even when the lookup failed and new_con is null; the empty
                    // catch discards that error and any close error so the download result is
                    // kept.
                    try
                    {
                        new_con.Fechar();
                    }
                    catch {}
                }
            }
            return ret;
        }

        #endregion

        #region Classes

        #endregion Classes
    }
}
