/*
 * Holds the origin of a reservation as up to three string keys, one each for a sales item, a
 * production-order item and a service-order item, and turns each key into the matching object on
 * first read. clsEmpenho writes these keys directly when it loads a row and reads them when it
 * inserts one, which is why they are internal. An empty string means no origin of that kind. The
 * setters keep key and object in step and clear the key when null is assigned.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    public class clsEmpenho_Origem : ClasseBase
    {
        /// <summary>
        /// Internal so clsEmpenho can fill and read it without loading the item. Empty stands for
        /// no service-order origin.
        /// </summary>
        internal string myStol_osit_fkey = string.Empty;
        internal string myStol_seli_fkey = string.Empty;

        private clsOrdem_Servico_Item myOrdem_Servico_Item;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;
        
        /// <summary>
        /// Production-order key, handled like the other two. Empty means no production origin.
        /// </summary>
        internal string myStol_poit_fkey = string.Empty;
        private clsOrdem_Producao_Item myOrdem_Producao_Item = null;

        /// <summary>
        /// Loads the service-order item lazily from its key. It reuses the shared connection when
        /// it is open and otherwise opens and closes a separate one just for the load. Once cached,
        /// the object is still returned even if clsEmpenho later writes a different key into the
        /// field.
        /// </summary>
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && myStol_osit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

            // Assigning null clears the key, so Salvar then sends DBNull for this origin.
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
        /// Same lazy load, but the sales item is addressed through Pkey rather than ID.
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                if (myPedido_Venda_Item == null && myStol_seli_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        /// <summary>
        /// Same lazy load and cache rule, keyed by myStol_poit_fkey.
        /// </summary>
        public clsOrdem_Producao_Item Ordem_Producao_Item
        {
            get
            {
                if (myOrdem_Producao_Item == null && myStol_poit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        /// <summary>
        /// The constructors only forward the session and connection source to ClasseBase, which
        /// supplies the inherited mySessao and myConexao that the lazy loads use.
        /// </summary>
        public clsEmpenho_Origem(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmpenho_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmpenho_Origem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }
    }
}
