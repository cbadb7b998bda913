/*
 * Holds the item rows of one stock transaction and inserts new ones, using the connection from
 * ClasseBaseConexao (myConexao) that the owner sets through Conexao before each call. Carregar
 * rebuilds the list from a stored procedure. It also wires each item so that its "Item" changes
 * surface as "Itens" and its reload requests are passed on through CALTARIX_Recarregar_Itens.
 */
using EVRANO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    public class Transacao_Estoque_Itens 
        : BriveVan.Objetos.ClasseBaseConexao
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

        public Objetos.clsTransacao_Estoque Transacao_Estoque { get; set; }

        /// <summary>
        /// Empty until Carregar runs; each load replaces it with a new list instead of clearing the
        /// old one.
        /// </summary>
        private List<Transacao_Estoque_Item> myItens = new List<Transacao_Estoque_Item>();
        public List<Transacao_Estoque_Item> Itens 
        {
            get
            {
                return myItens;
            }
            private set
            {
                myItens = value;
                NotifyPropertyChanged("Itens");
            }
        }

        public Transacao_Estoque_Itens(Objetos.clsSessao objSessao)
            :base(objSessao)
        {
        }

        public Transacao_Estoque_Itens(Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        
        public Transacao_Estoque_Itens(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Keeps the header for later Adicionar_Item checks, then creates one item per returned
        /// row. It raises "Itens" once at the end, and returns any exception instead of throwing
        /// it.
        /// </summary>
        public Exception Carregar(Objetos.clsTransacao_Estoque objTransacao)
        {
            try
            {
                
                this.Transacao_Estoque = objTransacao;
                Stored_Procedure mySP = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Itens_Carregar");
                mySP.Adicionar_Parametro("@treit_trest_id", System.Data.SqlDbType.Int, objTransacao.ID);

                myConexao.Carregar_Stored_Procedure(mySP);

                myItens = new List<Transacao_Estoque_Item>();
                foreach (System.Data.DataRow myRow in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    Transacao_Estoque_Item myItem = new Transacao_Estoque_Item(Global.GlobalUtil.Sessao.Sessao_Atual);
                    myItem.Carregar(myRow);

                    // Per-item handlers are attached to new item objects on each load, so
                    // reloading does not stack handlers on older ones.
                    myItem.PropertyChanged += (s, e) => 
                    { 
                        if (e.PropertyName == "Item")
                        {
                            NotifyPropertyChanged("Itens");
                        }
                    };

                    myItem.CALTARIX_Recarregar_Itens += (s, e) =>
                    {
                        CALTARIX_Recarregar_Itens?.Invoke(s, e);
                    };

                    myItens.Add(myItem);
                }


                NotifyPropertyChanged("Itens");
                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Validates and then inserts the item with this object's connection, detaching that
        /// connection from the item in the finally block. Validation failures are returned as
        /// messages, and other exceptions are rethrown.
        /// </summary>
        public Exception Adicionar_Item(Objetos.clsTransacao_Estoque_Item item)
        {
            try
            {
                // Only a Movimentacao transaction checks warehouses, rejecting an origin and
                // destination with the same ID.
                if (this.Transacao_Estoque.Tipo == Objetos.clsTransacao_Estoque.eTipo.Movimentacao)
                {
                    if (item.Almoxarifado_Origem.ID == item.Almoxarifado_Destino.ID)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O almoxarifado de origem e destino não podem ser os mesmos.");
                    }
                }

                // In serial-number mode, each lot number can be entered only once per transaction;
                // an existing row with the same number makes the insert be refused.
                if(Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                {
                    string sLote_Numero = item.Lote_Numero?.Replace("'", "''");
                    int iQtde = Convert.ToInt32(myConexao.Pegar_Campo($"SELECT COUNT(0) FROM Transacao_Estoque_Itens WHERE treit_trest_id = {this.Transacao_Estoque.ID} AND treit_lote_numero = '{sLote_Numero}'", null));
                    if(iQtde != 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O número de série " + item.Lote_Numero + " já foi lançado.");
                    }
                }

                item.Conexao = myConexao;
                item.Inserir();
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                item.Conexao = null;
            }
        }
    }
}
