/*
 * Holds the three possible origin item keys of a reservation, one per item kind: service order
 * item, sales order item, production order item. clsEmpenho writes the internal key fields
 * directly when loading and reads them when saving, and the public properties load the matching
 * item object on first access. Each getter uses the shared connection if it is open and otherwise
 * opens and closes its own. Each setter keeps its key in step with the assigned object.
 */
using System;
using System.Data;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// Loading sets only the keys; an item object is built and loaded only when its property is
    /// first read.
    /// </summary>
    public class clsEmpenho_Origem : ClasseBase
    {
        #region Variáveis locais

        private clsOrdem_Servico_Item myOrdem_Servico_Item;
        private clsPedido_Venda_Item myPedido_Venda_Item;
        private clsOrdem_Producao_Item myOrdem_Producao_Item;

        /// <summary>
        /// Internal so that clsEmpenho can fill them from a database row and read them in Salvar.
        /// String.Empty means no item of that kind.
        /// </summary>
        internal String myStol_osit_fkey = string.Empty;
        internal String myStol_seli_fkey = string.Empty;
        internal String myStol_poit_fkey = string.Empty;

        #endregion

        #region Propriedades públicas
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                // Loads only when no item is cached and a key is present. The result is then
                // cached, so a later change to the key alone does not reload it.
                if (myOrdem_Servico_Item == null && myStol_osit_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        myOrdem_Servico_Item.ID = myStol_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Item.ID = myStol_osit_fkey;
                        myOrdem_Servico_Item.Carregar();

                        // The item was given its own connection from the connection string, so it
                        // is closed here. The shared connection is never closed by these getters.
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;

                // Assigning null clears the key, so Salvar in clsEmpenho sends DBNull for this
                // origin.
                if (value != null)
                {
                    myStol_osit_fkey = myOrdem_Servico_Item.ID;
                }
                else
                {
                    myStol_osit_fkey = String.Empty;
                }
            }
        }

        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                if (myPedido_Venda_Item == null && myStol_seli_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        // Sales order items are keyed through Pkey, not ID as the other two item
                        // kinds are.
                        myPedido_Venda_Item.Pkey = myStol_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = myStol_seli_fkey;
                        myPedido_Venda_Item.Carregar();

                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }

                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;

                if (value != null)
                {
                    myStol_seli_fkey = myPedido_Venda_Item.Pkey;
                }
                else
                {
                    myStol_seli_fkey = String.Empty;
                }
            }
        }

        public clsOrdem_Producao_Item Ordem_Producao_Item
        {
            get
            {
                if (myOrdem_Producao_Item == null && myStol_poit_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        myOrdem_Producao_Item.ID = myStol_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Item.ID = myStol_poit_fkey;
                        myOrdem_Producao_Item.Carregar();

                        myOrdem_Producao_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Item;
            }
            set
            {
                myOrdem_Producao_Item = value;

                if (value != null)
                {
                    myStol_poit_fkey = myOrdem_Producao_Item.ID;
                }
                else
                {
                    myStol_poit_fkey = String.Empty;
                }
            }
        }

        #endregion

        #region Construtores

        public clsEmpenho_Origem(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        ///  Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsEmpenho_Origem(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsEmpenho_Origem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion
    }

}
