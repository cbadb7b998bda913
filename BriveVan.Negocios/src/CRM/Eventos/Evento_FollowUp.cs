/*
 * Loads a follow-up event together with its attachment list, and can download those attachments to
 * a local folder. Evento_FollowUp rebuilds the event on the global session in CarregarAsync. It
 * then runs two tasks in parallel: one loads the event and the other fills an
 * Evento_FollowUp_Anexos by the event's ID. Each task closes its own connection and raises
 * PropertyChanged when done. Evento_FollowUp_Anexos reads the attachment rows through a stored
 * procedure and turns each into a loaded, connection-free object, which Download_Anexos then
 * fetches from the repository one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CRM.Eventos
{
    public class Evento_FollowUp : INotifyPropertyChanged
    {
        ///<summary>Objeto principal da Classe, neste caso, Evento[clsEvento_FollowUp]</summary>
        private clsEvento_FollowUp myEvento_FollowUp;
        #region Properties
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        ///<summary>Informa se o objeto principal foi carregado ou não</summary>
        public bool Carregado { get; private set; }

        public clsEvento_FollowUp Evento { get => myEvento_FollowUp; private set { myEvento_FollowUp = value; NotifyPropertyChanged(); } }

        private Evento_FollowUp_Anexos myAnexos;
        public Evento_FollowUp_Anexos Anexos { get => myAnexos; private set { myAnexos = value; NotifyPropertyChanged(); } }

        #endregion

        /// <summary>
        /// The object passed in serves only as the source of ID and Pkey; CarregarAsync replaces it
        /// with a freshly loaded instance.
        /// </summary>
        public Evento_FollowUp(clsEvento_FollowUp objEvento)
        {
            myEvento_FollowUp = objEvento;
        }

        /// <summary>
        /// Carrega o Evento FollowUp e suas partes de forma assíncrona
        /// </summary>
        public AggregateException CarregarAsync()
        {
            try
            {                
                List<Task> listTarefas = new List<Task>();
                
                // ID and Pkey are set aside in a throwaway object before the event is recreated on
                // the current session and connection string, so the load below uses a connection
                // of its own.
                clsPedido_Compra objEvento = new clsPedido_Compra(null);
                objEvento.ID = myEvento_FollowUp.ID;
                objEvento.Pkey = myEvento_FollowUp.Pkey;
                myEvento_FollowUp = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                myEvento_FollowUp.ID = objEvento.ID;
                myEvento_FollowUp.Pkey = objEvento.Pkey;

                // Both tasks start before either is awaited. The attachment task reads only the
                // event's ID, which is set above before either task starts, so it does not wait on
                // the event load.
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    myEvento_FollowUp.Carregar();
                    myEvento_FollowUp.Conexao.Fechar();
                    NotifyPropertyChanged(nameof(Evento));
                }));

                myAnexos = new Evento_FollowUp_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    myAnexos.Carregar(myEvento_FollowUp);
                    myAnexos.Conexao.Fechar();
                    NotifyPropertyChanged(nameof(Anexos));
                }));

                // WaitAll rethrows any task failure as an AggregateException, which the catch
                // returns instead of throwing; Carregado is then not set.
                Task.WaitAll(listTarefas.ToArray());
                Carregado = true;
                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }
    }

    public class Evento_FollowUp_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {

        private List<clsEvento_FollowUp_Anexo> myAnexos;

        #region "Properties"
        public event PropertyChangedEventHandler PropertyChanged;
        
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public List<clsEvento_FollowUp_Anexo> Anexos { get => myAnexos; private set { myAnexos = value; NotifyPropertyChanged(); } }
        #endregion

        public Evento_FollowUp_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Evento_FollowUp_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns any failure rather than throwing it. The list is replaced only after the stored
        /// procedure returns, so a failed query keeps the previous list, while a failure on some
        /// row leaves a list holding only the rows before it.
        /// </summary>
        public Exception Carregar(clsEvento_FollowUp objEvento)
        {
            try
            {
                Stored_Procedure stpAnexos = new Stored_Procedure("sp_Evento_FollowUp_Anexos_Carregar");
                stpAnexos.Adicionar_Parametro("@crmf_id", System.Data.SqlDbType.Int, objEvento.ID);
                myConexao.Carregar_Stored_Procedure(stpAnexos);

                myAnexos = new List<clsEvento_FollowUp_Anexo>();
                foreach (DataRow item in stpAnexos.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment is loaded on its own connection, which is closed and
                    // detached right after, so the stored list holds no open connections.
                    clsEvento_FollowUp_Anexo objAnexo = new clsEvento_FollowUp_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = item["crmnx_id"].ToString();
                    objAnexo.Carregar();
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;
                    myAnexos.Add(objAnexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Stops at the first failure and returns that exception; the out list then holds only the
        /// files downloaded before it. A null return means every attachment was downloaded. Needs
        /// Carregar to have filled the list first.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();

            Exception exRetorno = null;

            // Ensures a trailing backslash so names can be appended directly, e.g. C:\Temp becomes
            // C:\Temp\ and an attachment named laudo with extension .pdf is reported as
            // C:\Temp\laudo.pdf.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (clsEvento_FollowUp_Anexo item in myAnexos)
            {
                CALTARIX.ConexaoSqlClient myConexaoArquivo = null;

                try
                {
                    myConexaoArquivo = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, item.Caminho);
                    exRetorno = CALTARIX.IO.Repositorio.Download_Arquivo(myConexaoArquivo, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);
                    if (exRetorno == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + item.Arquivo + item.Extensao);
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
                    try
                    {
                        // Closing is attempted for every attachment, and any error here, including
                        // when no connection was obtained, is swallowed so it cannot replace the
                        // download result.
                        myConexaoArquivo.Fechar();
                    }
                    catch { }
                }
            }

            return exRetorno;
        }
    }
}
