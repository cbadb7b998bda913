/*
 * Wraps a visit for the CRM layer. It loads the visit header on a background task and deletes the
 * visit inside a transaction that also records a security event. Carregar fills Cabecalho with a
 * freshly loaded visit and sets Carregado. Excluir works on its own connection and needs only the
 * ID of the visit given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.CRM.Visita
{
    public class Visita : INotifyPropertyChanged
    {
        #region Propriedade

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Visita_Cabecalho Cabecalho
        {
            get
            {
                return myCabecalho;
            }
            private set
            {
                myCabecalho = value;
                this.NotifyPropertyChanged("Cabecalho");
            }
        }

        #endregion

        #region Variáveis privadas

        /// <summary>
        /// Excluir reads only its ID; Carregar hands the whole object to the header, which also
        /// uses only the ID.
        /// </summary>
        private clsVisita myVisita;
        private Visita_Cabecalho myCabecalho;

        #endregion

        #region Public Fields

        public bool Carregado { get; private set; } = false;

        #endregion

        #region Construtor

        public Visita(clsVisita objVisita)
        {
            this.myVisita = objVisita;
        }

        #endregion

        #region Métodos Públicos

        public Exception Carregar()
        {
            try
            {
                List<Task> listTarefas = new List<Task>();

                // Assigned to the field first so the task can fill it; the property is set again
                // inside the task only to raise the notification.
                myCabecalho = new Visita_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(this.myVisita);
                    myCabecalho.Conexao.Fechar();

                    // This is the same instance the field already holds. Going through the setter
                    // raises "Cabecalho" after loading, on the pool thread.
                    this.Cabecalho = myCabecalho;
                }));


                // A failure inside the task surfaces here as an AggregateException, which is
                // returned and leaves Carregado unchanged.
                Task.WaitAll(listTarefas.ToArray());

                this.Carregado = true;

                return null;
            }
            catch (AggregateException excFalha)
            {
                return excFalha;
            }
        }

        /// <summary>
        /// Returns null on success, or the exception after rolling back. sLogObservacoes is written
        /// into the security event.
        /// </summary>
        public Exception Excluir(string sLogObservacoes = "")
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                // Reloads the visit on the transaction's connection so its seller and client data
                // are still available for the log after the deletion.
                clsVisita objVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objVisita.ID = this.myVisita.ID;
                objVisita.Carregar();
                objVisita.Excluir();

                // Logged inside the same transaction, so the deletion and its log entry commit or
                // roll back together.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao,
                        eEventos.Visita_Excluido,
                        "BriveVan.Negocios.CRM.Visita.Excluir()",
                        objVisita.ID,
                        objVisita.ID,
                        sLogObservacoes,
                        null,
                        new KeyValuePair<string, string>("Vendedor.ID", objVisita.Vendedor.ID),
                        new KeyValuePair<string, string>("Vendedor.Nome", objVisita.Vendedor.Fantasia),
                        new KeyValuePair<string, string>("Cliente", objVisita.Cliente_Nome));

                objConexao.Transacao_Commit(false);

                return null;

            }
            catch (Exception excFalha)
            {
                // The connection is null only when creating it failed, and then there is nothing
                // to roll back.
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                return excFalha;
            }
        }

        #endregion
    }
}
