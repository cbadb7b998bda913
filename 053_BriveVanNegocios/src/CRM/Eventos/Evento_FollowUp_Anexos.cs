/*
 * Holds the attachment list of a follow-up event and copies those attachments into a local folder.
 * Carregar must run first. It fetches the attachment IDs through a stored procedure on the
 * inherited connection, then loads each attachment with its own short-lived connection.
 * Download_Anexos walks that list and opens a repository connection for each file. Both methods
 * report failure by returning the exception instead of throwing it.
 */
using System;
using System.Collections.Generic;
using EVRANO;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using System.Data;
using CALTARIX.IO;

namespace BriveVan.Negocios.CRM.Eventos
{
    public class Evento_FollowUp_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until Carregar runs; Download_Anexos iterates it outside its try block, so calling
        /// Download_Anexos first throws NullReferenceException.
        /// </summary>
        private List<clsEvento_FollowUp_Anexo> myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public List<clsEvento_FollowUp_Anexo> Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns null on success or the caught exception. The list is created before the rows are
        /// read, so a failure partway through leaves myAnexos holding the attachments loaded so
        /// far. The field is assigned directly, so no PropertyChanged is raised for Anexos.
        /// </summary>
        public Exception Carregar(clsEvento_FollowUp objEvento)
        {
            try
            {
                // Obtem os anexos do evento
                Stored_Procedure objSP = new Stored_Procedure("sp_Evento_FollowUp_Anexos_Carregar");
                objSP.Adicionar_Parametro("@crmf_id", SqlDbType.Int, objEvento.ID, false);
                myConexao.Carregar_Stored_Procedure(objSP);

                myAnexos = new List<clsEvento_FollowUp_Anexo>();
                // Only the first result table is read, and each row contributes just its crmnx_id;
                // the full attachment record comes from that attachment's own Carregar.
                foreach (DataRow drwAnexos in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsEvento_FollowUp_Anexo objAnexo = new clsEvento_FollowUp_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = drwAnexos["crmnx_id"].ToString();
                    objAnexo.Carregar();
                    objAnexo.Conexao.Fechar();
                    // The connection is closed and detached once the record is loaded, so the
                    // objects kept in the list hold no open connection.
                    objAnexo.Conexao = null;

                    myAnexos.Add(objAnexo);
                }
                return null;
            }
            catch (Exception objEx)
            {
                return objEx;
            }
        }

        /// <summary>
        /// Faz o download dos anexos do evento carregado.
        /// </summary>
        /// <param name="sCaminho_Local_Destino">Caminho da Pasta (terminando com \) de destino</param>
        /// <param name="listArquivos_Baixados">Lista com o caminho + arquivo + extensao dos arquivos baixados com sucesso</param>
        /// <returns></returns>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            // The output list starts empty. A file's full path is added only after its download
            // returns no error; for example, Arquivo nota with Extensao .pdf into C:\Temp\ adds
            // C:\Temp\nota.pdf.
            listArquivos_Baixados = new List<string>();
            // Holds the result of the latest download, and the loop stops at the first failure.
            // After the loop it is null only if every attachment was copied, so an empty list also
            // returns null.
            Exception objExRetorno = null;

            // Verificando se o caminho termina com \
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (clsEvento_FollowUp_Anexo objIt in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // Each file gets its own connection, looked up from the file's Caminho
                    // together with myConexao.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objIt.Caminho);
                    objExRetorno = Repositorio.Download_Arquivo(objConexao, objIt.Caminho, objIt.Arquivo + objIt.Extensao, sCaminho_Local_Destino);
                    if (objExRetorno == null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objIt.Arquivo + objIt.Extensao);
                    else
                        break;
                }
                catch (Exception objEx) { objExRetorno = objEx; break; }
                finally
                {
                    // Closing has its own try, so a null connection (when the lookup threw) or a
                    // close error cannot replace the download result.
                    try { objConexao.Fechar(); } catch {}
                }
            }

            // Retorno
            return objExRetorno;
        }
    }
}
