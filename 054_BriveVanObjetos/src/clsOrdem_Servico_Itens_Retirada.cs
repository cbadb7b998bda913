/*
 * Models one withdrawal line of a service order item: a product key, two quantities, a user key, a
 * registration date, and links to the order, the order item and the product. Each link is a key
 * string plus a cached object that is loaded lazily from that key. Inserir_Item_Retirada writes
 * the line with GUID order and item keys and keeps the returned key in myID when ID was blank.
 * Registrar_Separacao and Pegar_Qtde_Pendente_Separacao both need that ID, so they depend on the
 * insert having run or on ID having been set.
 */
using System;

using CALTARIX;

using EVRANO;

using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Itens_Retirada : ClasseBase
    {
        #region .: Propriedades :..

        /// <summary>
        /// The first read loads the product when the key is not the empty string and caches it. A
        /// key made only of spaces still triggers a load. The connection is shared when open;
        /// otherwise the product opens its own connection and closes it after loading. The setter
        /// copies the key from the assigned object.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if ((myProduto == null) && (myProd_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProd_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProd_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;

                myProd_Fkey = myProduto.ID;
            }
        }

        /// <summary>
        /// Works like Produto, except that it loads by Pkey. Inserir_Item_Retirada reads the order
        /// through this getter, so setting only the key is enough there.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if ((myOrdem_Servico == null) && (myOser_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myOser_Fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myOser_Fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;

                myOser_Fkey = myOrdem_Servico.Pkey;
            }
        }

        /// <summary>
        /// Works like Produto. Reading it fills myOrdem_Servico_Item, and both Registrar_Separacao
        /// and Inserir_Item_Retirada later read that field directly.
        /// </summary>
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if ((myOrdem_Servico_Item == null) && (myOsit_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        myOrdem_Servico_Item.ID = myOsit_Fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Item.ID = myOsit_Fkey;
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;

                myOsit_Fkey = myOrdem_Servico_Item.ID;
            }
        }

        #endregion

        #region .: Entidades :..

        /// <summary>
        /// This line's own key. It must be a GUID string for Registrar_Separacao and
        /// Pegar_Qtde_Pendente_Separacao, because both pass it through Guid.Parse.
        /// </summary>
        private string myID = string.Empty;

        private string myOser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;

        private string myProd_Fkey = string.Empty;
        private clsProduto myProduto = null;

        private double myQuantidade = 0;

        private double myQuantidade_retirada = 0;

        private string myOsit_Fkey = string.Empty;
        private clsOrdem_Servico_Item myOrdem_Servico_Item = null;

        private string myCuse_Fkey = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for a date that has not been set.
        /// </summary>
        private DateTime myData_Registro = DateTime.MinValue;

        #endregion

        #region .: ID :..

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        #endregion

        #region .: Prod_Fkey :..

        /// <summary>
        /// Setting the key directly does not clear a cached myProduto, so Produto keeps returning
        /// the object already loaded.
        /// </summary>
        public string Prod_Fkey
        {
            get { return myProd_Fkey; }
            set { myProd_Fkey = value; }
        }

        #endregion

        #region .: Quantidade :..

        public double Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        #endregion

        #region .: Quantidade_retirada :..

        public double Quantidade_retirada
        {
            get { return myQuantidade_retirada; }
            set { myQuantidade_retirada = value; }
        }

        #endregion

        #region .: Osit_Fkey :..

        /// <summary>
        /// As with Prod_Fkey, changing this key leaves any cached order item in place.
        /// </summary>
        public string Osit_Fkey
        {
            get { return myOsit_Fkey; }
            set { myOsit_Fkey = value; }
        }

        #endregion

        #region .: Cuse_Fkey :..

        public string Cuse_Fkey
        {
            get { return myCuse_Fkey; }
            set { myCuse_Fkey = value; }
        }

        #endregion

        #region .: Data_Registro :..

        public DateTime Data_Registro
        {
            get { return myData_Registro; }
            set { myData_Registro = value; }
        }

        #endregion

        #region .: Construtor public clsOrdem_Servico_Itens_Retirada() :..

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }

        #endregion

        #region .: Registrar_Separacao :..

        /// <summary>
        /// Records a separation for this withdrawal. The item is read through its lazy getter, so it
        /// may be loaded from its key; myOrdem_Servico is read as a field and must already be
        /// assigned or loaded. myID, the order key and the item ID must be GUID strings. Guid.Parse throws
        /// FormatException on anything else, including an empty string.
        /// </summary>
        public void Registrar_Separacao(string sProd_Pkey, double dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            // Reading Ordem_Servico_Item loads the item when only Osit_Fkey is set. That fills
            // myOrdem_Servico_Item, which the @osit_pkey parameter below reads.
            if (Ordem_Servico_Item.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOrdem_Servico_Item_Registrar_Separacao_Retirada");

            // The session ID identifies the session on the procedure side and is sent as Int.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico.Pkey), false);
            objSP.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID), false);
            objSP.Adicionar_Parametro("@spitn_oser_itens_prod_fkey", SqlDbType.Char, sProd_Pkey, false);
            // The double quantity goes out under a Decimal type. The same applies to the
            // quantities in Inserir_Item_Retirada.
            objSP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            objSP.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao, false);
            objSP.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes, false);
            objSP.Adicionar_Parametro("@spitn_osrt_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            // Unlike the other database calls in this class, an error here is not passed through
            // Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        #endregion

        #region .: Salvar :..

        public void Salvar()
        {

        }

        #endregion

        #region .: Carregar :..

        public void Carregar()
        {

        }

        #endregion

        #region .: Inserir :..

        /// <summary>
        /// Inserts the withdrawal. The order is read through the Ordem_Servico getter, so it may be
        /// loaded from its key. The item is read through its getter in the same way.
        /// </summary>
        public void Inserir_Item_Retirada()
        {
            // The getter read loads the item from Osit_Fkey when needed. This check does not trim,
            // so an ID made of spaces passes it and then makes Guid.Parse throw FormatException
            // below.
            if (Ordem_Servico_Item.ID == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Insert");

            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

            // A Pkey or item ID that is not a GUID throws FormatException while the parameters are
            // built. That exception is raised outside the try and so reaches the caller
            // untranslated.
            objSP.Adicionar_Parametro("@osrt_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Servico.Pkey), false);
            objSP.Adicionar_Parametro("@osrt_prod_fkey", SqlDbType.Char, myProd_Fkey, false);
            objSP.Adicionar_Parametro("@osrt_qtde", SqlDbType.Decimal, myQuantidade, false);
            objSP.Adicionar_Parametro("@osrt_qtde_retirada", SqlDbType.Decimal, myQuantidade_retirada, false);

            objSP.Adicionar_Parametro("@osrt_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID), false);
            // The user key is sent as VarChar, while the product key is sent as Char.
            objSP.Adicionar_Parametro("@osrt_cuse_fkey", SqlDbType.VarChar, myCuse_Fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // The returned key is adopted only when ID was blank. An ID set beforehand is kept
            // even though the procedure returns a key.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        public double Pegar_Qtde_Pendente_Separacao()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Pegar_Qtde_Pendente_Separacao");

            objSP.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSP.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);

            myConexao.Executar_Stored_Procedure(objSP);

            return Convert.ToDouble(objSP.Retorno_Valor);
        }

        #endregion
    }
}
