using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Uma tabela pode armazenar itens em uma longa época do ano e em uma OS, agora servem para que itens ficam retidos em um certo técnico em forma de remessa.
    /// Irão ajudar para um controle sobre determinado técnico(varias OS), como um retorno que o técnico informa para o sistema que utilizou item X em uma OS... Eles serão armazenados aqui como posse do técnico.
    /// </summary>
    public class clsOrdem_Servico_Itens_Retirada : ClasseBase
    {
        #region Variáveis

        /// <summary>
        /// Empty until Inserir_Item_Retirada stores the key returned by the database.
        /// Registrar_Separacao and Pegar_Qtde_Pendente_Separacao parse it as a Guid, so they throw
        /// while it is still empty.
        /// </summary>
        private string myID = string.Empty;
        private string myOser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        private string myProd_Fkey = string.Empty;
        private clsProduto myProduto = null;
        private decimal myQuantidade = 0;
        private decimal myQuantidade_retirada = 0;
        private string myOsit_Fkey = string.Empty;
        private clsOrdem_Servico_Item myOrdem_Servico_Item = null;
        private string myCuse_Fkey = string.Empty;
        private DateTime myData_Registro = DateTime.MinValue;
        #endregion

        #region Construtores
        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Propriedades

        public clsProduto Produto
        {
            get
            {
                // Lazy load happens only once. After the first read the cached object is returned
                // even if Prod_Fkey is changed later, because that setter does not clear
                // myProduto.
                if (myProduto == null && myProd_Fkey != string.Empty)
                {
                    // An open shared connection is reused and left open. Otherwise the product
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myProd_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myProd_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // Keeps the foreign key in step with the object. A null value throws here, because
                // the setter reads Pkey with no null check.
                myProd_Fkey = myProduto.Pkey;
            }
        }

        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && myOser_Fkey != string.Empty)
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
                // A null value throws here. The setter is also the only way to set myOser_Fkey,
                // because the class exposes no Oser_Fkey property.
                myOser_Fkey = myOrdem_Servico.Pkey;
            }
        }

        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && myOsit_Fkey != string.Empty)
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
                // Setting Osit_Fkey directly does not clear the cached item, so the getter may
                // keep returning the old item.
                myOsit_Fkey = myOrdem_Servico_Item.ID;
            }
        }

        public string ID { get => myID; set => myID = value; }
        public string Prod_Fkey { get => myProd_Fkey; set => myProd_Fkey = value; }
        public decimal Quantidade { get => myQuantidade; set => myQuantidade = value; }
        public decimal Quantidade_retirada { get => myQuantidade_retirada; set => myQuantidade_retirada = value; }
        public string Osit_Fkey { get => myOsit_Fkey; set => myOsit_Fkey = value; }
        public string Cuse_Fkey { get => myCuse_Fkey; set => myCuse_Fkey = value; }
        public DateTime Data_Registro { get => myData_Registro; set => myData_Registro = value; }

        #endregion

        #region Métodos

        /// <summary>
        /// <b>Camada de Negócio:</b>Método que registra as separações dos itens da OS<c>clsOrdem_Servico_Itens_Remessa</c> associados a seu item na tabela spt_ordem_servico_itens .
        /// </summary>
        /// <param name="sProd_Pkey">PKEY do produto</param>
        /// <param name="dQuantidade">Quantidade a ser separada para aquele item(PKEY1)</param>
        public void Registrar_Separacao(string sProd_Pkey, decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            // This reads the lazy property, so the item can be loaded from Osit_Fkey when only
            // the key was set. The field used below is filled by that read.
            if (Ordem_Servico_Item.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var sp = new Stored_Procedure("sp_clsOrdem_Servico_Item_Registrar_Separacao_Retirada");
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            // This uses the field and not the property, so the order must already be loaded or
            // assigned. The key must be in Guid format, otherwise Guid.Parse throws
            // FormatException.
            sp.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico.Pkey));
            sp.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID));
            sp.Adicionar_Parametro("@spitn_oser_itens_prod_fkey", SqlDbType.Char, sProd_Pkey);
            sp.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            sp.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);
            sp.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes);
            // Links the separation to this withdrawal row. It requires that Inserir_Item_Retirada
            // has already run and filled myID.
            sp.Adicionar_Parametro("@spitn_osrt_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// <b>Camada de Negócio:</b>Método que salva as configurações dos itens da retirada.
        /// </summary>
        public void Salvar()
        {
            //Não tem nada aqui para salvar.
        }

        /// <summary>
        /// <b>Camada de Negócio:</b>Método que carrega todas as configurações da retirada do item X do técnico.
        /// </summary>
        public void Carregar()
        {//Não vou carregar nada!
        }

        /// <summary>
        /// <b>Camada de Negócio:</b> Método que sprocedure para inserir a configuração da retirada do X técnico.
        /// </summary>
        public void Inserir_Item_Retirada()
        {
            if(Ordem_Servico_Item.ID == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var sp = new Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Insert");

            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            // This goes through the Ordem_Servico property, so the order can be lazily loaded from
            // myOser_Fkey. The item check above does the same for the item through Osit_Fkey.
            sp.Adicionar_Parametro("@osrt_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Servico.Pkey));
            sp.Adicionar_Parametro("@osrt_prod_fkey", SqlDbType.Char, myProd_Fkey);
            sp.Adicionar_Parametro("@osrt_qtde", SqlDbType.Decimal, myQuantidade);
            sp.Adicionar_Parametro("@osrt_qtde_retirada", SqlDbType.Decimal, myQuantidade_retirada);
            sp.Adicionar_Parametro("@osrt_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID));
            sp.Adicionar_Parametro("@osrt_cuse_fkey", SqlDbType.VarChar, myCuse_Fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The returned key is applied only on a first insert. If ID is already set, the
            // procedure still runs and inserts again, and the existing ID is kept.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// <b>Camada de Negócio:</b>Método que carrega a quantidade do item pendente para separação em OS da retirada.
        /// </summary>
        /// <returns></returns>
        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            // ID here is the withdrawal key, and the procedure receives it as @osit_pkey. The
            // pending quantity is therefore looked up by the withdrawal ID.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var sp = new Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Pegar_Qtde_Pendente_Separacao");
            sp.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            sp.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);
            myConexao.Executar_Stored_Procedure(sp);
            // Convert.ToDecimal returns 0 when the output parameter comes back as null, so
            // "nothing found" cannot be told apart from a pending quantity of zero.
            return Convert.ToDecimal(sp.Retorno_Valor);
        }
        #endregion
    }
}
