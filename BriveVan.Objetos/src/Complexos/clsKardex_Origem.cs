/*
 * Holds up to eight origin keys in the public myKard_*_fkey fields, each paired with a property
 * that loads the matching object on first read. Every getter returns the cached object if one
 * exists. Otherwise, with a non-empty key, it builds the object, sets its key and calls Carregar.
 * It reuses this instance's connection when that connection is open, or else uses a separate
 * connection from the same connection string and closes it after loading. Every setter stores the
 * object and copies its key into the matching field, and callers can also fill the fields directly
 * before reading a property.
 */
using CALTARIX;
using System;
using System.Data;

namespace BriveVan.Objetos.Complexos
{
    public class clsKardex_Origem : ClasseBase
    {
        /// <summary>
        /// Caches for the properties below. Each stays null until set or first loaded, and once
        /// filled it is returned as is, even if its key field is changed afterwards.
        /// </summary>
        private clsNota_Fiscal_Propria   myNota_Fiscal_Propria     = null;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros   = null;
        private clsVale                  myVale                    = null;
        private clsOrdem_Producao        myOrdem_Producao          = null;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        private clsAcerto_Financeiro     myAcerto_Financeiro       = null;
        private clsOrdem_Servico_Item     myOrdem_Servico_Item      = null;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;

        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // Worked case: with myKard_fiit_fkey empty, the getter returns null without
                // touching the database. With a key set and no cache, the first read loads once
                // and later reads return that same object.
                if (myNota_Fiscal_Terceiros_Item == null && myKard_fiit_fkey != String.Empty)
                {
                    // On an open connection the loaded item shares it, and the connection is left
                    // open for the caller.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        // With the connection not open, the item gets its own connection built
                        // from String_Conexao, which is closed right after Carregar returns.
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKard_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }
                // Returns null when the key is empty and nothing was set.
                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                // The key is read from the value, so value must not be null; the new key replaces
                // the old one, and the given object is cached without being reloaded.
                myKard_fiit_fkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                // Same load-once rule as the property above, keyed by myKard_osit_fkey.
                if (myOrdem_Servico_Item == null && myKard_osit_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        // This type takes its key through ID, not Pkey.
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
                // The setter copies ID back, matching how the getter keys this type.
                myKard_osit_fkey = myOrdem_Servico_Item.ID;
            }
        }
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null && myKard_acer_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        // Keyed through ID, like Ordem_Servico_Item.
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
                // Replaces the key field too, so code that reads myKard_acer_fkey sees the key of
                // the object just set.
                myKard_acer_fkey = myAcerto_Financeiro.ID;
            }
        }
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null && myKard_prom_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        // Keyed through Pkey, filled from myKard_prom_fkey.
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
                if (myOrdem_Producao == null && myKard_pror_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        // Keyed through Pkey from myKard_pror_fkey, while the programacao property
                        // above uses the separate myKard_prom_fkey.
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
                // Setting a production order here does not touch myKard_prom_fkey or the cached
                // programacao object.
                myKard_pror_fkey = myOrdem_Producao.Pkey;
            }
        }
        public clsVale Vale
        {
            get
            {
                if (myVale == null && myKard_buac_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVale = new clsVale(mySessao, myConexao);
                        // Loaded from myKard_buac_fkey through ID.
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
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myKard_fiin_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        // The header record uses myKard_fiin_fkey, while the item property at the
                        // top uses myKard_fiit_fkey, and each is cached separately.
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
                // Does not change myKard_fiit_fkey or the cached item object.
                myKard_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myKard_fiou_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        // Loaded from myKard_fiou_fkey through Pkey.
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
        /// An empty string means no origin of that kind. The getters test against String.Empty, so
        /// a null here would not count as empty and would be passed to the loaded object as its
        /// key.
        /// </summary>
        public string myKard_fiou_fkey = string.Empty;
        public string myKard_fiin_fkey = string.Empty;
        public string myKard_buac_fkey = string.Empty;
        public string myKard_pror_fkey = string.Empty;
        public string myKard_prom_fkey = string.Empty;
        public string myKard_acer_fkey = string.Empty;
        public string myKard_osit_fkey = string.Empty;
        public string myKard_fiit_fkey = string.Empty;
        /// <summary>
        /// None of the constructors load anything; origins are fetched only when a property is
        /// read.
        /// </summary>
        public clsKardex_Origem(clsSessao objSessao) :base(objSessao)
        { }
        public clsKardex_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsKardex_Origem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
    }
}
