/*
 * Maps one row of Contrato_Vigencia_Grupo_Consumivel_Rol, keyed by cvgcr_id, holding a product
 * key, a consumable group id, a contracted quantity and value, a unit value, and code and
 * description masks. Inserir writes every field and takes the new key from the procedure's return
 * value. Atualizar rewrites only the three amounts and Atualizar_Mascaras only the two masks, so
 * none of the methods here change the product or group after insertion. Carregar reads the row
 * back by ID and resets the cached product and group so they load again on next access. ID is
 * int.MinValue until Inserir or an assignment gives it a value, and every call except Inserir
 * requires it.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using System;
    using System.Data;

    /// <summary>
    /// The attribute names the table and its key column, cvgcr_id, for the base class.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Rol", "cvgcr_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Rol : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Rol>
    {
        //Variaveis privadas
        private string myCvgcr_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        /// <summary>
        /// int.MinValue marks the group as unset, and Inserir refuses to run with that value.
        /// </summary>
        private int myCvgcr_cvgcs_id = int.MinValue;
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;

        //Propriedades do mapeamentos no BD
        [CALTARIX_CampometaDado("cvgcr_qtde_contratada")]
        public decimal Quantidade_Contratada { get; set; }
        /// <summary>
        /// Each CALTARIX_CampometaDado attribute names the column its property maps to. The
        /// decimals have no initializer, so they start at 0 and an unset amount is sent as zero.
        /// </summary>
        [CALTARIX_CampometaDado("cvgcr_valor_contratado")]
        public decimal Valor_Contratado { get; set; }
        [CALTARIX_CampometaDado("cvgcr_valor_unitario")]
        public decimal Valor_Unitario { get; set; }
        /// <summary>
        /// The masks start as empty strings rather than null, and only Inserir and
        /// Atualizar_Mascaras write them.
        /// </summary>
        [CALTARIX_CampometaDado("cvgcr_mascara_codigo")]
        public string Mascara_Codigo { get; set; } = String.Empty;
        [CALTARIX_CampometaDado("cvgcr_mascara_descricao")]
        public string Mascara_Descricao { get; set; } = String.Empty;

        //Variaveis publicas

        /// <summary>
        /// Id do Produto a que o rol se refere
        /// </summary>
        public string Produto_ID
        {
            get { return this.myCvgcr_prod_fkey; }
        }

        /// <summary>
        /// Produto que o grupo de consumível representa
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Lazy product load: it runs once, only for a non-blank key, and caches the
                // result. This includes a product whose row was not found, because the bool
                // returned by Carregar is ignored.
                if (this.myProduto == null && !this.myCvgcr_prod_fkey.IsNullOrWhiteSpace())
                {
                    // With an open connection the product reuses it; otherwise it gets its own
                    // connection from the connection string, and that one is closed after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myCvgcr_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myCvgcr_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }
                return this.myProduto;
            }
            set
            {
                // Keeps the key and the cache together; null clears the key, so the getter then
                // returns null instead of querying.
                this.myProduto = value;

                if (value != null)
                {
                    this.myCvgcr_prod_fkey = this.myProduto.Pkey;
                }
                else
                {
                    this.myCvgcr_prod_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Id do Grupo de Consumíveis a que esse rol pertence
        /// </summary>
        public int Grupo_Consumivel_ID
        {
            get { return this.myCvgcr_cvgcs_id; }
        }
        /// <summary>
        /// Grupo de Consumíveis associado a esse grupo
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // Same lazy loading as Produto, with int.MinValue in place of a blank key as the
                // unset marker.
                if (this.myGrupo_Consumivel == null && this.myCvgcr_cvgcs_id != int.MinValue)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, this.myConexao);
                        this.myGrupo_Consumivel.ID = this.myCvgcr_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, this.myConexao.String_Conexao);
                        this.myGrupo_Consumivel.ID = this.myCvgcr_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                        this.myGrupo_Consumivel.Conexao.Fechar();
                    }
                }
                return this.myGrupo_Consumivel;
            }
            set
            {
                // Grupo_Consumivel_ID is read-only, so outside code sets the group only through
                // here; null restores int.MinValue, and Inserir then fails.
                this.myGrupo_Consumivel = value;

                if (value != null)
                {
                    this.myCvgcr_cvgcs_id = this.myGrupo_Consumivel.ID;
                }
                else
                {
                    this.myCvgcr_cvgcs_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Identificador único do Grupo de Rol de Consumíveis
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        //Construtor das Classes

        /// <summary>
        /// Construtor Base
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="objConexao">Connexão Base SQL Server</param>
        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
            if (this.myCvgcr_cvgcs_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo_Consumivel"));
            }
            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Inserir");

            // @chave is a return parameter; its value after the call becomes ID.
            sp_Fn1.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            sp_Fn1.Adicionar_Parametro("@cvgcr_cvgcs_id", System.Data.SqlDbType.Int, this.myCvgcr_cvgcs_id);
            // The product key goes as Char and may be empty, since only the group is checked
            // above.
            sp_Fn1.Adicionar_Parametro("@cvgcr_prod_fkey", System.Data.SqlDbType.Char, this.myCvgcr_prod_fkey);
            sp_Fn1.Adicionar_Parametro("@cvgcr_qtde_contratada", System.Data.SqlDbType.Decimal, this.Quantidade_Contratada);
            sp_Fn1.Adicionar_Parametro("@cvgcr_valor_contratado", System.Data.SqlDbType.Decimal, this.Valor_Contratado);
            // Both masks are sent as VarChar here and again by Atualizar_Mascaras.
            sp_Fn1.Adicionar_Parametro("@cvgcr_mascara_codigo", System.Data.SqlDbType.VarChar, this.Mascara_Codigo);
            sp_Fn1.Adicionar_Parametro("@cvgcr_mascara_descricao", System.Data.SqlDbType.VarChar, this.Mascara_Descricao);
            sp_Fn1.Adicionar_Parametro("@cvgcr_valor_unitario", System.Data.SqlDbType.Decimal, this.Valor_Unitario);

            try
            {
                // myCarregado becomes true only when the procedure and the key conversion both
                // succeed; any failure goes through Erros.Traduzir_Erro.
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
                this.ID = Convert.ToInt32(sp_Fn1.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }


        /// <summary>
        /// Writes only the quantity, contracted value and unit value of the row with this ID. Masks
        /// go through Atualizar_Mascaras, and the product and group are not sent at all. With ID
        /// still int.MinValue it throws before building the procedure.
        /// </summary>
        public void Atualizar()
        {

            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Salvar_Atualizar");

            sp_Fn1.Adicionar_Parametro("@cvgcr_id", System.Data.SqlDbType.Int, this.ID);
            sp_Fn1.Adicionar_Parametro("@cvgcr_qtde_contratada", System.Data.SqlDbType.Decimal, this.Quantidade_Contratada);
            sp_Fn1.Adicionar_Parametro("@cvgcr_valor_contratado", System.Data.SqlDbType.Decimal, this.Valor_Contratado);
            sp_Fn1.Adicionar_Parametro("@cvgcr_valor_unitario", System.Data.SqlDbType.Decimal, this.Valor_Unitario);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Writes only the two masks, so they can change without resending the amounts, and it
        /// needs a set ID just as Atualizar does.
        /// </summary>
        public void Atualizar_Mascaras()
        {

            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Atualizar_Mascaras");

            sp_Fn1.Adicionar_Parametro("@cvgcr_id", System.Data.SqlDbType.Int, this.ID);
            sp_Fn1.Adicionar_Parametro("@cvgcr_mascara_codigo", System.Data.SqlDbType.VarChar, this.Mascara_Codigo);
            sp_Fn1.Adicionar_Parametro("@cvgcr_mascara_descricao", System.Data.SqlDbType.VarChar, this.Mascara_Descricao);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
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

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Carregar_ID");

            sp_Fn1.Adicionar_Parametro("@cvgcr_id", System.Data.SqlDbType.Int, this.ID);

            try
            {
                // Fills Retorno_DataSet, whose first table is read below.
                this.myConexao.Carregar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, every field keeps its value and false is returned; with a row, the
            // first record is copied and true is returned.
            if (sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(sp_Fn1.Retorno_DataSet);
            }
            // Counted before the DataSet is disposed.
            bool _carregado = sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp_Fn1.Retorno_DataSet.Dispose();
            sp_Fn1 = null;
            return _carregado;

        }

        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;

            // ID is overwritten from the row, which normally holds the same value that was
            // queried.
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_id"]);

            this.myCvgcr_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_cvgcs_id"]);
            // Dropping the caches makes the next Produto or Grupo_Consumivel read load the records
            // for the keys just read.
            this.myGrupo_Consumivel = null;

            // A DBNull key becomes an empty string, which means no product.
            this.myCvgcr_prod_fkey = dsQry.Tables[0].Rows[0]["cvgcr_prod_fkey"].ToString();
            this.myProduto = null;

            // Convert.ToDecimal throws on DBNull, so the amount columns must hold values; the
            // masks below fall back to empty strings instead.
            this.Quantidade_Contratada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_qtde_contratada"]);
            this.Valor_Contratado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_valor_contratado"]);
            this.Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_valor_unitario"]);
            this.Mascara_Codigo = dsQry.Tables[0].Rows[0]["cvgcr_mascara_codigo"].ToString();
            this.Mascara_Descricao = dsQry.Tables[0].Rows[0]["cvgcr_mascara_descricao"].ToString();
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

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Excluir");

            // Only ID is sent; the object's fields stay unchanged after the row is deleted.
            sp_Fn1.Adicionar_Parametro("@cvgcr_id", System.Data.SqlDbType.Int, this.ID);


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
