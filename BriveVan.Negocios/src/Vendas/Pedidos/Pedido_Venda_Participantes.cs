/*
 * Keeps the participant list of one sales order in memory and persists it. Carregar sets Pedido,
 * runs a procedure for the order's participant keys, and loads each participant on the shared
 * connection. Adicionar and Remover change only the in-memory list. Salvar deletes the order's
 * stored participants and inserts every participant in the list again, so Pedido must be set, by
 * Carregar or directly, before saving. List changes raise PropertyChanged for "Participantes".
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Participantes : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Notificação
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name; the list methods pass
        /// "Participantes" explicitly because they change the backing field directly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Atributos e Propriedades de classe

        public clsPedido_Venda Pedido { get; set; }
        public List<clsPedido_Venda_Participante> Participantes { get => myParticipantes; private set { myParticipantes = value; NotifyPropertyChanged();} }
        private List<clsPedido_Venda_Participante> myParticipantes = new List<clsPedido_Venda_Participante>();
        #endregion

        #region Construtores
        public Pedido_Venda_Participantes(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Venda_Participantes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Venda_Participantes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos MÚTUOS

        public Exception Carregar(clsPedido_Venda objPedido)
        {
            try
            {
                // The new list replaces the old one before loading starts, so a failure partway
                // through leaves a partial list and raises no notification.
                myParticipantes = new List<clsPedido_Venda_Participante>();
                Pedido = objPedido;

                var lstSP = new Stored_Procedure("sp_clsPedido_Venda_Carregar_Participantes");
                // Guid.Parse throws on a key that is not a GUID; the catch turns that into the
                // returned exception.
                lstSP.Adicionar_Parametro("@sepa_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido.Pkey), false);
                myConexao.Carregar_Stored_Procedure(lstSP);
                foreach (DataRow objRow in lstSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each participant is built with the global current session and this object's
                    // connection and then loads itself, so there is one extra load per returned
                    // row.
                    clsPedido_Venda_Participante objParticipante = new clsPedido_Venda_Participante(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objParticipante.ID = objRow["sepa_pkey"].ToString();
                    objParticipante.Carregar();
                    myParticipantes.Add(objParticipante);
                }

                NotifyPropertyChanged("Participantes");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public void Adicionar(clsPedido_Venda_Participante objParticipante)
        {
            myParticipantes.Add(objParticipante);
            NotifyPropertyChanged("Participantes");
        }

        public void Remover(clsPedido_Venda_Participante objParticipante)
        {
            myParticipantes.Remove(objParticipante);
            NotifyPropertyChanged("Participantes");
        }

        /// <summary>
        /// Returns null on success. It stops at the first failing insert and returns that
        /// exception, after the deletion at the start has already run.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                //Excluir todos os participantes existentes para recriar todos os participantes novamente (incluindo os já existentes)
                clsPedido_Venda_Participante.Excluir_Por_Pedido(myConexao, Pedido.Pkey);

                foreach (clsPedido_Venda_Participante objParticipante in myParticipantes)
                {
                    // Reassigning the connection and order means participants added through
                    // Adicionar are saved on this connection and under the current Pedido.
                    objParticipante.Conexao = myConexao;
                    objParticipante.Pedido_Venda = Pedido;

                    // The ID is blanked before Inserir because the stored rows were just deleted
                    // and each participant is written again.
                    objParticipante.ID = string.Empty;

                    objParticipante.Inserir();
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
    }

    /// <summary>
    /// The setters are internal, so code outside this assembly can only read a title's values.
    /// </summary>
    public class Pedido_Venda_Titulo
    {
        //
        // Summary:
        //     Valor ORIGINAL do Título.
        public decimal Valor { get; internal set; }

        //
        // Summary:
        //     Data de Emissão. DateTime.MinValue em caso nulo.
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;

        //
        // Summary:
        //     Data de Vencimento. DateTime.MinValue em caso nulo.
        public DateTime Vencimento { get; internal set; } = DateTime.MinValue;

        //
        // Summary:
        //     Documentacao. Em caso nulo, String.Empty.
        public string Documento { get; internal set; } = string.Empty;

        //
        // Summary:
        //     Tipo de Pagamento. Em caso nulo, String.Empty.
        public string Tipo_Pagamento { get; internal set; } = string.Empty;

        //
        // Summary:
        //     Inicializar nova Instância da classe Titulo.
        public Pedido_Venda_Titulo()
        {
        }
    }
}
