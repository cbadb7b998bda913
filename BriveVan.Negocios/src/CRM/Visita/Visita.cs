/*
 * Loads a visit's header data and deletes a visit along with an audit record. Carregar runs a
 * single task that builds a Visita_Cabecalho on the global session, loads a fresh visit by ID
 * through it, closes that connection and publishes the header. Excluir works on its own
 * transactional connection, so the delete and the event log commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.CRM.Visita
{
    
    public class Visita : INotifyPropertyChanged
    {
        ///<summary>Objeto principal da Classe, neste caso, Visita[clsVisita]</summary>
        private clsVisita myVisita;
        #region Properties
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        ///<summary>Informa se o objeto principal foi carregado ou não</summary>
        public bool Carregado { get; private set; }

        private Visita_Cabecalho myCabecalho;
        public Visita_Cabecalho Cabecalho { get => myCabecalho; private set { myCabecalho = value; NotifyPropertyChanged(); } }

        #endregion

        public Visita(clsVisita objVisita)
        {
            myVisita = objVisita;
        }

        /// <summary>
        /// Carrega o objeto principal e suas partes
        /// <para>Visita[objVisita]</para>
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                List<Task> listTarefas = new List<Task>();
                // Carregado is set only after the task completes; a failure surfaces from WaitAll
                // as an AggregateException and is returned, leaving Carregado unset.
                myCabecalho = new Visita_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(myVisita);
                    myCabecalho.Conexao.Fechar();
                    // Assigning through the property raises the Cabecalho notification, after the
                    // header's connection is already closed.
                    Cabecalho = myCabecalho;
                }));
                Task.WaitAll(listTarefas.ToArray());
                Carregado = true;
                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Exclui o Visita
        /// </summary>
        public Exception Excluir(String sLogObservacoes = "")
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                // A separate connection is opened here so the delete and the audit record share
                // one transaction.
                myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                
                myConexao.Transacao_Begin();

                // The visit is reloaded on the transactional connection so its seller and client
                // data can still be read for the log after Excluir.
                clsVisita objVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objVisita.ID = myVisita.ID;
                objVisita.Carregar();
                objVisita.Excluir();

                GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Visita_Excluido, "BriveVan.Negocios.CRM.Visita.Excluir()", objVisita.ID, objVisita.ID, sLogObservacoes, null,
                    new KeyValuePair<String, String>("Vendedor.ID", objVisita.Vendedor.ID),
                    new KeyValuePair<String, String>("Vendedor.Nome", objVisita.Vendedor.Fantasia),
                    new KeyValuePair<String, String>("Cliente", objVisita.Cliente_Nome));

                // Committed only after the event is registered; any failure above rolls back and
                // closes the connection, and the exception is returned rather than thrown.
                myConexao.Transacao_Commit();
                return null;
            }
            catch (Exception ex)
            {
                myConexao?.Fechar_e_Rollback();
                return ex;
            }
        }

    }

    /// <summary>
    /// Classe Interna para Carregar as partes da Visita
    /// </summary>
    public class Visita_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        private clsVisita myVisita;

        #region "Properties"
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public clsVisita Visita { get => myVisita; private set { myVisita = value; NotifyPropertyChanged(); } }
        #endregion 

        public Visita_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// A blank ID leaves Visita as an empty, unloaded object with no error. Otherwise the visit
        /// is loaded and Cliente is read once so whatever its getter does happens now, while this
        /// connection is open, since Visita.Carregar closes it right after.
        /// </summary>
        public void Carregar(clsVisita objVisita)
        {
            myVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            if (!objVisita.ID.IsNullOrWhiteSpace())
            {
                myVisita.ID = objVisita.ID;
                myVisita.Carregar();
                _ = myVisita.Cliente;
            }
        }
    }

}
