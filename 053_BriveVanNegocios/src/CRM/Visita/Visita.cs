/*
 * Wraps one visit so that its header data can be loaded and the visit can be deleted. Only the ID
 * of the object given to the constructor matters. Carregar hands it to a Visita_Cabecalho, which
 * loads on a worker task with its own connection. Excluir reloads the visit inside a fresh
 * transaction, deletes it and records a log event on that same transaction before committing.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BriveVan.Negocios.CRM.Visita
{
    public class Visita : INotifyPropertyChanged
    {
        private clsVisita myVisita;
        private Visita_Cabecalho myCabecalho;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public Visita_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set { myCabecalho = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Becomes true only after Carregar's task completes without throwing.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        public Visita(clsVisita objVisita)
        {
            myVisita = objVisita;
        }

        /// <summary>
        /// Carrega a visita com seus dados de acordo com a pkey passada no momento da instanciação.
        /// </summary>
        /// <returns></returns>
        public Exception Carregar()
        {
            try
            {
                // The call blocks until the single header task ends. An exception from
                // Visita_Cabecalho.Carregar or from closing the connection arrives wrapped in an
                // AggregateException, which is the only type caught and returned here.
                List<Task> lstTasks = new List<Task>();

                // Visita
                myCabecalho = new Visita_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                lstTasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(myVisita);
                    myCabecalho.Conexao.Fechar();
                    // Assigning through the property raises PropertyChanged for Cabecalho on the
                    // worker thread, after the connection is closed.
                    Cabecalho = myCabecalho;

                }));

                Task.WaitAll(lstTasks.ToArray());
                Carregado = true;
                return null;
            }
            catch (AggregateException objEx)
            {
                return objEx;
            }
        }

        /// <summary>
        /// Returns null once the deletion and its log entry are committed; otherwise it rolls back
        /// and returns the exception. sLogObservacoes is passed to the log event as its
        /// observations text.
        /// </summary>
        public Exception Excluir(string sLogObservacoes = "")
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Instanciando a classe Visita
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                // The visit is reloaded by ID on the transaction's connection, so the log below
                // records the seller and client read from the database just before the row is
                // deleted.
                clsVisita objVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objVisita.ID = myVisita.ID;
                objVisita.Carregar();

                // Excluindo
                objVisita.Excluir();

                // Log
                GlobalUtil.Seguranca.Registrar_Evento
                (
                    objConexao,
                    BriveVan.Objetos.Eventos.eEventos.Visita_Excluido,
                    "BriveVan.Negocios.CRM.Visita.Excluir()",
                    objVisita.ID,
                    objVisita.ID,
                    sLogObservacoes,
                    (List<clsRestricoes_Item>)null,
                    new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("Vendedor.ID", objVisita.Vendedor.ID),
                        new KeyValuePair<string, string>("Vendedor.Nome", objVisita.Vendedor.Fantasia),
                        new KeyValuePair<string, string>("Cliente", objVisita.Cliente_Nome)
                    }
                );

                // Comita tudo e libera a trava de acesso
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception objEx)
            {
                // objConexao is still null if the connection constructor threw, in which case
                // there is nothing to roll back.
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                return objEx;
            }
        }
    }
}
