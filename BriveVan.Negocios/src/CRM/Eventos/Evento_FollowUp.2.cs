/*
 * Reloads a follow-up event and its attachments in parallel, using fresh objects built on the
 * current session and connection string. CarregarAsync keeps only the ID and Pkey of the event
 * passed to the constructor and replaces the event with a new instance. It then runs one task that
 * loads the event and one that loads its attachments, and blocks until both end. Each task closes
 * its own connection and raises its own change notification, and Carregado turns true only when
 * neither task threw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CRM.Eventos
{
    public class Evento_FollowUp : INotifyPropertyChanged
    {
        #region Variáveis

        /// <summary>
        /// Replaced by CarregarAsync; until then it is the object given to the constructor.
        /// </summary>
        private clsEvento_FollowUp myEvento_FollowUp;
        private Evento_FollowUp_Anexos myAnexos;

        #endregion

        #region Propriedades

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public clsEvento_FollowUp Evento
        {
            get
            {
                return myEvento_FollowUp;
            }
            private set
            {
                myEvento_FollowUp = value;
                this.NotifyPropertyChanged("Evento");
            }
        }

        public Evento_FollowUp_Anexos Anexos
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

        #region Public Fields

        /// <summary>
        /// Set only at the end of a successful CarregarAsync and never set back to false
        /// afterwards.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        #endregion

        #region Construtor

        public Evento_FollowUp(clsEvento_FollowUp objEvento)
        {
            this.myEvento_FollowUp = objEvento;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// It blocks until both loads finish. A failure thrown inside a task is returned as an
        /// AggregateException rather than thrown, and null means success.
        /// </summary>
        public AggregateException CarregarAsync()
        {
            try
            {
                List<Task> listTarefas = new List<Task>();

                // Holds the ID and Pkey aside so they survive the field being replaced by a new,
                // empty instance on the next line.
                clsPedido_Compra objEvento = new clsPedido_Compra(null)
                {
                    ID = this.myEvento_FollowUp.ID,
                    Pkey = this.myEvento_FollowUp.Pkey
                };
                this.myEvento_FollowUp = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                this.myEvento_FollowUp.ID = objEvento.ID;
                this.myEvento_FollowUp.Pkey = objEvento.Pkey;
                // Runs on a pool thread, so the "Evento" notification and its handlers run off the
                // caller's thread.
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    this.myEvento_FollowUp.ID = objEvento.ID;
                    this.myEvento_FollowUp.Pkey = objEvento.Pkey;
                    this.myEvento_FollowUp.Carregar();
                    this.myEvento_FollowUp.Conexao.Fechar();
                    NotifyPropertyChanged("Evento");
                }));

                // Assigned through the field, so no "Anexos" notification fires until its task has
                // finished loading.
                myAnexos = new Evento_FollowUp_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTarefas.Add(Task.Factory.StartNew(() =>
                {
                    // The attachments task reads myEvento_FollowUp.ID while the other task may
                    // still be loading it, so it uses only the ID assigned before the tasks start.
                    this.myAnexos.Carregar(this.myEvento_FollowUp);
                    this.myAnexos.Conexao.Fechar();
                    NotifyPropertyChanged("Anexos");
                }));

                // Rethrows any exception from the tasks wrapped in an AggregateException, which
                // the catch below returns.
                Task.WaitAll(listTarefas.ToArray());

                this.Carregado = true;

                return null;
            }
            catch (AggregateException excFalha)
            {
                return excFalha;
            }
        }

        #endregion
    }
}
