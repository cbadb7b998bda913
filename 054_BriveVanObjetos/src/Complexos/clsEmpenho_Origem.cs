/*
 * Represents where an empenho came from, as up to three optional links: a service-order item, a
 * sales-order item and a production-order item. Each link is kept as a string key plus a cached
 * object. A getter loads its object on first read when the key is non-empty. It reuses the owner's
 * connection if that is open; otherwise it builds the child from the connection string and calls
 * Fechar on the child's connection after Carregar. Each setter stores the object and copies its
 * key, so key and cache stay in step, and assigning null clears the key to string.Empty.
 */
using System.Data;
using EVRANO;

namespace BriveVan.Objetos.Complexos
{ 
    public class clsEmpenho_Origem : ClasseBase
    {
        private clsOrdem_Servico_Item myOrdem_Servico_Item;

        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                // The object loads only once. After a non-null object is cached, later reads
                // return it even if myStol_osit_fkey has since been changed directly. The result
                // of Carregar is not checked, so an object is cached whether or not a row was
                // found.
                if (myOrdem_Servico_Item == null && myStol_osit_fkey != string.Empty)
                {
                    // When the owner's connection is open, the child shares it. When it is closed,
                    // the child gets its own connection from the same string, and that connection
                    // is closed right after loading.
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
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;
                if (value != null)
                    myStol_osit_fkey = myOrdem_Servico_Item.ID;
                else
                    myStol_osit_fkey = string.Empty;
            }
        }

        /// <summary>
        /// These internal keys can be written by other code in the assembly without going through
        /// the setters. Such a write does not reset an object that is already cached.
        /// </summary>
        internal string myStol_osit_fkey = string.Empty;
        internal string myStol_seli_fkey = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;

        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                // Follows the same lazy pattern as Ordem_Servico_Item, but matches on Pkey instead
                // of ID.
                if (myPedido_Venda_Item == null && myStol_seli_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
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
                    myStol_seli_fkey = myPedido_Venda_Item.Pkey;
                else
                    myStol_seli_fkey = string.Empty;
            }
        }

        internal string myStol_poit_fkey = string.Empty;
        private clsOrdem_Producao_Item myOrdem_Producao_Item = null;

        public clsOrdem_Producao_Item Ordem_Producao_Item
        {
            get
            {
                // Follows the same lazy pattern, matching on ID through myStol_poit_fkey.
                if (myOrdem_Producao_Item == null && myStol_poit_fkey != string.Empty)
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
                    myStol_poit_fkey = myOrdem_Producao_Item.ID;
                else
                    myStol_poit_fkey = string.Empty;
            }
        }

        public clsEmpenho_Origem(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsEmpenho_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmpenho_Origem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
    }
}
