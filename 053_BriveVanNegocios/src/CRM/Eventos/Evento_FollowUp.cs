/*
 * Wraps one follow-up event and loads it together with its attachments on two parallel tasks. Each
 * task uses its own connection, built from the current session and the logon connection string.
 * CarregarAsync blocks until both tasks finish and then marks the wrapper as loaded.
 * PropertyChanged is raised for Evento and for Anexos from the worker threads, as each part
 * completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EVRANO;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using System.Security.Cryptography.X509Certificates;
using BriveVan.Negocios.CRM.Eventos;

namespace BriveVan.Negocios.CRM.Eventos
{
    public class Evento_FollowUp : INotifyPropertyChanged
    {
        private clsEvento_FollowUp myEvento_FollowUp;
        private Evento_FollowUp_Anexos myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsEvento_FollowUp Evento
        {
            get { return myEvento_FollowUp; }
            private set { myEvento_FollowUp = value; NotifyPropertyChanged(); }
        }

        public Evento_FollowUp_Anexos Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Set to true only after both load tasks finish without throwing; it stays false when
        /// CarregarAsync returns an exception.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        public Evento_FollowUp(clsEvento_FollowUp objEvento)
        {
            myEvento_FollowUp = objEvento;
        }

        /// <summary>
        /// Returns null on success, or the AggregateException from Task.WaitAll. Only thrown
        /// exceptions count: an exception that Anexos.Carregar returns is not inspected, so the
        /// load still ends as successful. Exceptions raised before WaitAll, such as in the
        /// constructors, are not caught here and reach the caller.
        /// </summary>
        public AggregateException CarregarAsync()
        {
            try
            {
                List<Task> lstTasks = new List<Task>();
                // Evento Principal
                clsPedido_Compra objEvento = new clsPedido_Compra((clsSessao)null);
                objEvento.ID = myEvento_FollowUp.ID;
                objEvento.Pkey = myEvento_FollowUp.Pkey;
                myEvento_FollowUp = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                myEvento_FollowUp.ID = objEvento.ID;
                myEvento_FollowUp.Pkey = objEvento.Pkey;
                lstTasks.Add(Task.Factory.StartNew(() =>
                {
                    myEvento_FollowUp.ID = objEvento.ID;
                    myEvento_FollowUp.Pkey = objEvento.Pkey;
                    myEvento_FollowUp.Carregar();
                    myEvento_FollowUp.Conexao.Fechar();

                    NotifyPropertyChanged(nameof(Evento));
                }));

                // Anexos
                myAnexos = new Evento_FollowUp_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // The attachments task reads myEvento_FollowUp after it has been replaced and
                // keyed above, and it needs only the ID, so it can run alongside the event load.
                lstTasks.Add(Task.Factory.StartNew(() =>
                {
                    myAnexos.Carregar(myEvento_FollowUp);
                    myAnexos.Conexao.Fechar();

                    NotifyPropertyChanged(nameof(Anexos));
                }));

                // Blocks the calling thread until both tasks end; a failure in either one surfaces
                // as a single AggregateException.
                Task.WaitAll(lstTasks.ToArray());
                Carregado = true;
                return null;
            }
            catch (AggregateException objEx)
            {
                return objEx;
            }
        }
    }
}
