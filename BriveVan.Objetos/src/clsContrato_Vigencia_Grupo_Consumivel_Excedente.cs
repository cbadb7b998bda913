/*
 * Maps one row of the Contrato_Vigencia_Grupo_Consumivel_Excedente table, keyed by cvgce_id, to an
 * object that can insert, load and delete that row through stored procedures. The record holds a
 * product key, a consumable group id and a multiple quantity. The product and the group are kept
 * as raw keys and become loaded objects only when their properties are first read. Each database
 * call uses the connection held by ClasseBaseV2, and every failure is passed through
 * Erros.Traduzir_Erro before it is thrown. An ID of int.MinValue means the object has no key yet,
 * so Carregar and Excluir need an ID that was assigned or returned by Inserir.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using System;
    using System.Data;

    /// <summary>
    /// The attribute names the table and its key column, cvgce_id, for the base class.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Excedente", "cvgce_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Excedente : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Excedente>
    {
        //Variaveis privadas
        private string myCvgce_prod_fkey = string.Empty;
        /// <summary>
        /// Cache behind Produto: null means not loaded yet, and it is cleared whenever the key is
        /// reloaded from the database.
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// int.MinValue marks the consumable group as unset, and Inserir refuses to run with that
        /// value.
        /// </summary>
        private int myCvgce_cvgcs_id = int.MinValue;
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;

        //Propriedades do mapeamentos no BD
        [CALTARIX_CampometaDado("cvgce_qtde_multipla")]
        public decimal Quantidade_Multipla { get; set; } = decimal.MinValue;


        //Variaveis publicas

        /// <summary>
        /// Id do Produto a que o grupo de excedente se refere
        /// </summary>
        public string Produto_ID
        {
            get { return this.myCvgce_prod_fkey; }
        }

        /// <summary>
        /// Produto que o grupo de consumível representa
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Loads only once and only when a key exists; an empty or whitespace key leaves
                // the result null. For example, key "P1" with no cache builds a product with Pkey
                // P1, loads it and keeps it, so later reads make no query.
                if (this.myProduto == null && !this.myCvgce_prod_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is handed to the product and reused; otherwise the
                    // product gets its own connection from the connection string, and that one is
                    // closed right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myCvgce_prod_fkey;
                        // The bool from Carregar is not checked, so a key with no matching row
                        // still returns a non-null product.
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myCvgce_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }
                return this.myProduto;
            }
            set
            {
                // Keeps the cache and the key in step: an object sets the key from its Pkey, while
                // null resets the key to string.Empty so the getter returns null instead of
                // querying.
                this.myProduto = value;

                if (value != null)
                {
                    this.myCvgce_prod_fkey = this.myProduto.Pkey;
                }
                else
                {
                    this.myCvgce_prod_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Id do Grupo de Consumíveis a que o grupo de Excedente se refere
        /// </summary>
        public int Grupo_Consumivel_ID
        {
            get { return this.myCvgce_cvgcs_id; }
        }
        /// <summary>
        /// Grupo de Consumíveis associado a esse grupo de excedentes
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // Same lazy loading as Produto, with int.MinValue in place of a blank key; a group
                // id of 7 loads group 7 once and caches it.
                if (this.myGrupo_Consumivel == null && this.myCvgce_cvgcs_id != int.MinValue)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, this.myConexao);
                        this.myGrupo_Consumivel.ID = this.myCvgce_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, this.myConexao.String_Conexao);
                        this.myGrupo_Consumivel.ID = this.myCvgce_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                        this.myGrupo_Consumivel.Conexao.Fechar();
                    }
                }
                return this.myGrupo_Consumivel;
            }
            set
            {
                // Grupo_Consumivel_ID has no setter, so this setter and a load are the only ways
                // to set the group; null brings back int.MinValue, and Inserir then fails until a
                // group is set again.
                this.myGrupo_Consumivel = value;

                if (value != null)
                {
                    this.myCvgce_cvgcs_id = this.myGrupo_Consumivel.ID;
                }
                else
                {
                    this.myCvgce_cvgcs_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Identificador único do Grupo de Excedente de Consumíveis
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        //Construtor das Classes

        /// <summary>
        /// Construtor Base
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="objConexao">Connexão Base SQL Server</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Insere o registro em banco de dados
        /// </summary>
        public void Inserir()
        {
            //Validações
            if (this.myCvgce_cvgcs_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo_Consumivel"));
            }
            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Inserir");

            // @chave is a return parameter; its value after the call becomes the new ID.
            sp_Fn1.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            sp_Fn1.Adicionar_Parametro("@cvgce_cvgcs_id", System.Data.SqlDbType.Int, this.myCvgce_cvgcs_id);
            sp_Fn1.Adicionar_Parametro("@cvgce_prod_fkey", System.Data.SqlDbType.Char, this.myCvgce_prod_fkey);
            sp_Fn1.Adicionar_Parametro("@cvgce_qtde_multipla", System.Data.SqlDbType.Decimal, this.Quantidade_Multipla);


            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
                // Convert.ToInt32 turns the return value into the key; myCarregado is set only
                // after the procedure and this conversion both succeed.
                this.ID = Convert.ToInt32(sp_Fn1.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the conversion above, goes through
                // Erros.Traduzir_Erro, and whatever that returns is thrown.
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Carrega o registro do banco de dados
        /// </summary>
        public bool Carregar()
        {

            //Validações
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Carregar_ID");

            sp_Fn1.Adicionar_Parametro("@cvgce_id", System.Data.SqlDbType.Char, this.ID);

            try
            {
                // Carregar_Stored_Procedure fills Retorno_DataSet, which is read below.
                this.myConexao.Carregar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is copied. With no rows, every field keeps its
            // current value and false is returned.
            if (sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(sp_Fn1.Retorno_DataSet);
            }
            // The row count is taken before the DataSet is disposed.
            bool _carregado = sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp_Fn1.Retorno_DataSet.Dispose();
            sp_Fn1 = null;
            return _carregado;

        }

        private void _Carregar_Campos(DataSet dsQry)
        {

            // The flag is set before the conversions below, and any of those conversions can still
            // throw after it.
            myCarregado = true;

            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_id"]);

            // Convert.ToInt32 throws on a DBNull column, so the row must carry a group id.
            this.myCvgce_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_cvgcs_id"]);
            // Dropping the cached objects makes the next read of Grupo_Consumivel or Produto load
            // the records for the new keys.
            this.myGrupo_Consumivel = null;

            // ToString turns a DBNull key into an empty string, which the Produto getter treats as
            // no product.
            this.myCvgce_prod_fkey = dsQry.Tables[0].Rows[0]["cvgce_prod_fkey"].ToString();
            this.myProduto = null;

            this.Quantidade_Multipla = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgce_qtde_multipla"]);
        }

        /// <summary>
        /// Exclui o registro atual do banco de dados
        /// </summary>
        public void Excluir()
        {
            //Validações
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Excluir");

            // Only the ID is sent; the object's fields, ID included, stay as they were after the
            // row is deleted.
            sp_Fn1.Adicionar_Parametro("@cvgce_id", System.Data.SqlDbType.Int, this.ID);


            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

    }
}
