/*
 * Describes what a kardex entry came from, as up to eight optional source links. Each link is a
 * public string key field plus a private cached object that a property fills on demand. A getter
 * loads only when its cache is null and its key is non-empty. It shares the owner's connection if
 * that is open; otherwise it builds the child from the connection string and calls Fechar on the
 * child's connection after Carregar. Setters store the object and copy its key (ID for some types,
 * Pkey for others), so a link that was just assigned needs no database read. Because the key
 * fields are public, other code can fill them and let the getters load lazily.
 */
using System.Data;
using System.Data.SqlTypes;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    public class clsKardex_Origem : ClasseBase
    {
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        private clsVale myVale;
        private clsOrdem_Producao myOrdem_Producao;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        private clsAcerto_Financeiro myAcerto_Financeiro;
        private clsOrdem_Servico_Item myOrdem_Servico_Item;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item;
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // The cache test comes first, so once an object is loaded it is returned even if
                // myKard_fiit_fkey is later rewritten. The boolean from Carregar is ignored, so an
                // object is cached whether or not a row matched.
                if (myNota_Fiscal_Terceiros_Item == null && myKard_fiit_fkey != string.Empty)
                {
                    // When the owner's connection is closed, the child gets its own connection
                    // from String_Conexao and closes it after loading. The owner's connection is
                    // not touched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                // Unlike clsEmpenho_Origem, this setter reads the key from value without a null
                // check, so it expects a non-null object. The same holds for every setter in this
                // class.
                myKard_fiit_fkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }

        /// <summary>
        /// Matches on ID rather than Pkey; otherwise it loads and caches the same way as
        /// Nota_Fiscal_Terceiros_Item.
        /// </summary>
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && myKard_osit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Also matches on ID, using myKard_acer_fkey.
        /// </summary>
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null && myKard_acer_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Ordem_Producao_Programacao and Ordem_Producao both match on Pkey. Each property uses
        /// whichever key member its child type exposes.
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null && myKard_prom_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null && myKard_pror_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Key read by Nota_Fiscal_Propria. The key fields are declared apart from the properties
        /// that read them; for example, myKard_buac_fkey further down feeds Vale.
        /// </summary>
        public string myKard_fiou_fkey = string.Empty;

        /// <summary>
        /// Matches on ID, taken from myKard_buac_fkey.
        /// </summary>
        public clsVale Vale
        {
            get
            {
                if (myVale == null && myKard_buac_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Key read by Nota_Fiscal_Terceiros, matched against Pkey.
        /// </summary>
        public string myKard_fiin_fkey = string.Empty;

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myKard_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myKard_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

        /// <summary>
        /// These are the keys for Vale (buac), Ordem_Producao (pror), Ordem_Producao_Programacao
        /// (prom), Acerto_Financeiro (acer), Ordem_Servico_Item (osit) and
        /// Nota_Fiscal_Terceiros_Item (fiit). Writing one before the first read makes the getter
        /// load that record. Once the object is cached, the write no longer changes what the
        /// property returns.
        /// </summary>
        public string myKard_buac_fkey = string.Empty;
        public string myKard_pror_fkey = string.Empty;
        public string myKard_prom_fkey = string.Empty;
        public string myKard_acer_fkey = string.Empty;
        public string myKard_osit_fkey = string.Empty;
        public string myKard_fiit_fkey = string.Empty;

        /// <summary>
        /// Each constructor passes the session, plus either nothing, a connection string or an
        /// existing connection, to ClasseBase. The getters above rely on the inherited myConexao
        /// and mySessao.
        /// </summary>
        public clsKardex_Origem(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsKardex_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsKardex_Origem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
    }
}
