/*
 * Links a stock-movement (Kardex) record to the document it came from, such as an invoice,
 * voucher, production order, financial settlement or service-order item. Each link is held as a
 * public string key field plus a lazily loaded object. A property getter loads its object from the
 * key the first time it is read, and a setter stores an object and copies its key back into the
 * matching field. Loading uses the instance's connection from ClasseBase when it is open.
 * Otherwise a separate object is built from the connection string, loaded, and its own connection
 * closed afterward.
 */
using BriveVan.Objetos;

namespace BriveVan.Objetos.Complexos
{
    public class clsKardex_Origem : ClasseBase
    {

        #region Propriedades

        /// <summary>
        /// Caches for the lazily loaded origin objects. Each stays null until its getter runs with
        /// a non-empty key, or until its setter is called.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        private clsVale myVale;
        private clsOrdem_Producao myOrdem_Producao;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        private clsAcerto_Financeiro myAcerto_Financeiro;
        private clsOrdem_Servico_Item myOrdem_Servico_Item;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item;

        /// <summary>
        /// The same lazy-load and setter pattern repeats for each origin property below. Only the
        /// type and the key field differ: some types are keyed by Pkey and others by ID.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // Loads only once. After the cache is filled, later changes to myKard_fiit_fkey do
                // not cause a reload, because the cache is no longer null.
                if (myNota_Fiscal_Terceiros_Item == null
                    && myKard_fiit_fkey != string.Empty)
                {
                    // With an open shared connection, the loaded object reuses it and leaves it
                    // open for the caller.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        // When the shared connection is not open, the object gets its own
                        // connection from the connection string. That connection is closed right
                        // after Carregar, so the cached object keeps no open connection.
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros_Item;
            }
            // The value must not be null, because its Pkey is read at once to keep
            // myKard_fiit_fkey consistent with the cached object.
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                myKard_fiit_fkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }

        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                // Lazy-load trigger keyed by myKard_osit_fkey. This type is addressed by ID rather
                // than Pkey.
                if (myOrdem_Servico_Item == null
                    && myKard_osit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        myOrdem_Servico_Item.ID = myKard_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Item.ID = myKard_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;
                myKard_osit_fkey = myOrdem_Servico_Item.ID;
            }
        }

        /// <summary>
        /// Loads a clsAcerto_Financeiro by ID from myKard_acer_fkey, with the same
        /// reuse-or-own-connection choice as above.
        /// </summary>
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null
                    && myKard_acer_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        myAcerto_Financeiro.ID = myKard_acer_fkey;
                        myAcerto_Financeiro.Carregar();
                    }
                    else
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
                        myAcerto_Financeiro.ID = myKard_acer_fkey;
                        myAcerto_Financeiro.Carregar();
                        myAcerto_Financeiro.Conexao.Fechar();
                    }
                }
                return myAcerto_Financeiro;
            }
            set
            {
                myAcerto_Financeiro = value;
                myKard_acer_fkey = myAcerto_Financeiro.ID;
            }
        }

        /// <summary>
        /// Uses myKard_prom_fkey as the Pkey. The setter writes the object's Pkey back into that
        /// field.
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null
                    && myKard_prom_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myKard_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myKard_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                myKard_prom_fkey = myOrdem_Producao_Programacao.Pkey;
            }
        }

        /// <summary>
        /// Uses myKard_pror_fkey as the Pkey for clsOrdem_Producao, following the same loading
        /// rules.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null
                    && myKard_pror_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.Pkey = myKard_pror_fkey;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.Pkey = myKard_pror_fkey;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                myKard_pror_fkey = myOrdem_Producao.Pkey;
            }
        }

        /// <summary>
        /// Loads a clsVale by ID from myKard_buac_fkey. Assigning a voucher overwrites that key
        /// with the voucher's ID.
        /// </summary>
        public clsVale Vale
        {
            get
            {
                if (myVale == null
                    && myKard_buac_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVale = new clsVale(mySessao, myConexao);
                        myVale.ID = myKard_buac_fkey;
                        myVale.Carregar();
                    }
                    else
                    {
                        myVale = new clsVale(mySessao, myConexao.String_Conexao);
                        myVale.ID = myKard_buac_fkey;
                        myVale.Carregar();
                        myVale.Conexao.Fechar();
                    }
                }
                return myVale;
            }
            set
            {
                myVale = value;
                myKard_buac_fkey = myVale.ID;
            }
        }

        /// <summary>
        /// Keyed by myKard_fiin_fkey. An empty key makes the getter return null without touching
        /// the database.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null
                    && myKard_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myKard_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myKard_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                myKard_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }

        /// <summary>
        /// Keyed by myKard_fiou_fkey through Pkey, using the same open-connection check before
        /// loading.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null
                    && myKard_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myKard_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myKard_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                myKard_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }

        #endregion Propriedades


        #region Campos Kardex
        /// <summary>
        /// Public key fields that drive the getters above. An empty string means no origin of that
        /// kind, and the matching getter then returns null unless an object was assigned. Setting a
        /// field directly does not clear a cached object.
        /// </summary>
        public string myKard_fiou_fkey = string.Empty;
        public string myKard_fiin_fkey = string.Empty;
        public string myKard_buac_fkey = string.Empty;
        public string myKard_pror_fkey = string.Empty;
        public string myKard_prom_fkey = string.Empty;
        public string myKard_acer_fkey = string.Empty;
        public string myKard_osit_fkey = string.Empty;
        public string myKard_fiit_fkey = string.Empty;
        #endregion Campos Kardex

        #region Construtores
        /// <summary>
        /// The three constructors pass the session and either nothing, a connection string or an
        /// existing connection to ClasseBase. The getters then read myConexao, so it must be
        /// non-null by the time a property is read.
        /// </summary>
        public clsKardex_Origem(clsSessao objSessao) : base(objSessao) { }
        public clsKardex_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsKardex_Origem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores
    }
}
