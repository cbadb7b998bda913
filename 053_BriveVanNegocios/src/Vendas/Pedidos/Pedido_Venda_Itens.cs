/*
 * Loads every item of one sales order as a list of Pedido_Venda_Item objects that all share this
 * object's connection. Carregar runs one stored procedure to get the item IDs and then one further
 * load per item, so the cost grows with the item count. Observers can subscribe to PropertyChanged
 * to follow changes to Itens.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<Pedido_Venda_Item> myItens;
        public List<Pedido_Venda_Item> Itens 
        { 
            get => myItens; 
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        #region [ Construtores ]

        public Pedido_Venda_Itens(clsSessao objSessao) : base(objSessao) { }

        public Pedido_Venda_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Pedido_Venda_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion ______________________________________________________

        /// <summary>
        /// Carrega os items de um Pedido de Venda
        /// </summary>
        /// <param name="objPedido"></param>
        /// <returns> Exception == NULL == Execução OK </returns>
        public Exception Carregar(clsPedido_Venda objPedido)
        {
            try
            {
                // Carregar writes the field rather than the Itens setter, so it raises no
                // PropertyChanged. A failed call leaves the items that were loaded before the
                // error.
                myItens = new List<Pedido_Venda_Item>();

                var objStpd = new Stored_Procedure("sp_Negocios_Pedido_Venda_Itens_Carregar");

                objStpd.Adicionar_Parametro("@selo_id", System.Data.SqlDbType.Int, objPedido.ID);

                myConexao.Carregar_Stored_Procedure(objStpd);

                foreach(DataRow drItem in objStpd.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each item gets only its ID, with an empty Pkey. The session comes from
                    // GlobalUtil rather than from this object.
                    var item = new Pedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao, new clsPedido_Venda_Item { ID = Convert.ToInt32(drItem["seli_id"]), Pkey = string.Empty });

                    // An error thrown by an item's Carregar stops the loop and is returned by the
                    // catch.
                    item.Carregar();

                    myItens.Add(item);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
