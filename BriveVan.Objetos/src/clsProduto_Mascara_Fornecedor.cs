/*
 * Maps one database row that ties a product to a supplier's own code, description, unit of measure
 * and conversion factor, and reads, inserts, updates and deletes that row through stored
 * procedures on the inherited connection. The supplier, product and movement-type links are held
 * as string keys, and the matching properties turn them into full objects only when they are first
 * read. Carregar and Carregar_Por_Codigo both fill the fields and clear those cached objects, so
 * later reads follow the new keys. Salvar inserts when ID is blank and updates otherwise, and
 * Excluir needs an ID first.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa a mascara de um produto para um determinado fornecedor
    /// </summary>
    public class clsProduto_Mascara_Fornecedor: ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Código único do registro no Banco de dados
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Cached supplier object; null until Fornecedor is first read or until a load clears it,
        /// and kept in step with myDisp_dist_fkey by the setter.
        /// </summary>
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Retorna o Fornecedor associado a esta mascara de produto
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                // Loads at most once, and only when a supplier key exists; with a blank key the
                // getter returns whatever is cached, which is null after a load or a null
                // assignment.
                if (this.myFornecedor == null && !Extensoes.IsNullOrWhiteSpace(myDisp_dist_fkey))
                {
                    // An open connection is shared so the lookup runs on the same connection;
                    // otherwise the supplier gets its own connection built from the same
                    // connection string.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myFornecedor = new clsFornecedor(this.mySessao, this.myConexao);
                        this.myFornecedor.ID = this.myDisp_dist_fkey;
                        this.myFornecedor.Carregar();
                    }
                    else
                    {
                        this.myFornecedor = new clsFornecedor(this.mySessao, this.myConexao.String_Conexao);
                        this.myFornecedor.ID = this.myDisp_dist_fkey;
                        this.myFornecedor.Carregar();
                        // Only the connection created in the else branch is closed here; the
                        // shared connection in the first branch is left open.
                        this.myFornecedor.Conexao.Fechar();
                    }
                }

                return this.myFornecedor;
            }
            set
            {
                // Assigning an object rewrites the key, so a later insert sends the new supplier's
                // ID; assigning null empties the key, after which the getter no longer tries to
                // load.
                this.myFornecedor = value;
                if (value != null)
                {
                    this.myDisp_dist_fkey = this.myFornecedor.ID;
                }
                else
                {
                    this.myDisp_dist_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Código do produto no Fornecedor
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Descrição do produto no Fornecedor
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Supplier key, read from disp_dist_fkey or copied from Fornecedor.ID; this string, not
        /// the object, is what the lookups and the insert send.
        /// </summary>
        private string myDisp_dist_fkey = string.Empty;

        private clsProduto myProduto = null;
        /// <summary>
        /// Retorna o Produto associado a este registro
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Same lazy-load rule as Fornecedor, except that the product is identified by Pkey
                // instead of ID.
                if (this.myProduto == null && !Extensoes.IsNullOrWhiteSpace(myDisp_prod_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myDisp_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myDisp_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                this.myProduto = value;
                if (value != null)
                {
                    this.myDisp_prod_fkey = this.myProduto.Pkey;
                }
                else
                {
                    this.myDisp_prod_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Product key; Carregar_Por_Codigo requires it, and Salvar sends it only on insert.
        /// </summary>
        private string myDisp_prod_fkey = string.Empty;
        
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Propriedades do Tipo de Movimento
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Reading Tipo_Movimento can reach the database; Salvar reads it, so saving a row
                // whose movement type is not yet cached triggers this load first.
                if (this.myTipo_Movimento == null && !Extensoes.IsNullOrWhiteSpace(myDisp_moty_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
                        this.myTipo_Movimento.Pkey = this.myDisp_moty_fkey;
                        this.myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        this.myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo_Movimento.Pkey = this.myDisp_moty_fkey;
                        this.myTipo_Movimento.Carregar();
                        this.myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                this.myTipo_Movimento = value;
                if (value != null)
                {
                    this.myDisp_moty_fkey = myTipo_Movimento.Pkey;
                }
                else
                {
                    this.myDisp_moty_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Movement-type key; it may stay empty, in which case Salvar sends a database null.
        /// </summary>
        private string myDisp_moty_fkey = string.Empty;
        /// <summary>
        /// Unidade de  Medida da Mascara do Produto
        /// </summary>
        public string Unidade_Medida { get; set; } = string.Empty;

        /// <summary>
        /// Fator de Conversão do  Produto em relação ao Fornecedor
        /// </summary>
        public decimal Fator_Conversao { get; set; } = decimal.One;
        #endregion

        #region "Construtores"
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Carrega os dados da mascara  do produto
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // A blank or whitespace ID fails here, before any procedure is built.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_ID");

            objStored.Adicionar_Parametro("@disp_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                // Any failure while running the procedure is passed to Erros.Traduzir_Erro, and
                // the exception it returns is what the caller receives.
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first table is read; with zero rows the fields keep their previous values
            // and the method simply returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            // The result only says whether a row came back; for example, an ID of "15" with no
            // matching record gives false and leaves the object unchanged.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset can be disposed here because its values have already been copied into
            // the fields.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }
        /// <summary>
        /// Preenche os campos da classe conforme dados do dataset
        /// </summary>
        /// <param name="dsQry">Dataset contendo os dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is used; any further rows are ignored.
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["disp_id"].ToString();
            // Code and description are trimmed, so padded values come back without trailing
            // spaces; the keys and the unit are kept exactly as returned.
            this.Codigo = dsQry.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
            this.Descricao = dsQry.Tables[0].Rows[0]["disp_prod_desc"].ToString().Trim();
            this.myDisp_dist_fkey = dsQry.Tables[0].Rows[0]["disp_dist_fkey"].ToString();
            // Each cached related object is cleared right after its key changes, so a later getter
            // read loads the record for the new key instead of returning the one cached before the
            // load.
            this.myFornecedor = null;
            this.myDisp_prod_fkey = dsQry.Tables[0].Rows[0]["disp_prod_fkey"].ToString();
            this.myProduto = null; 
            this.myDisp_moty_fkey = dsQry.Tables[0].Rows[0]["disp_moty_fkey"].ToString();
            this.myTipo_Movimento = null;
            this.Unidade_Medida = dsQry.Tables[0].Rows[0]["disp_unidade"].ToString();
            // The column must hold a number, because Convert.ToDecimal cannot turn DBNull into a
            // decimal.
            this.Fator_Conversao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["disp_fator_conversao"]);
        }
        /// <summary>
        /// Carrega os dados da mascara  conforme a propriedade Produto e fornecedor
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Por_Codigo()
        {
            // Both keys must be set, typically through the Produto and Fornecedor setters, before
            // this lookup; Codigo is sent as it stands, even when empty.
            if (string.IsNullOrWhiteSpace(this.myDisp_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(this.myDisp_dist_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor"));
            }

            // Finds the record by product, supplier and supplier code instead of by ID; on a hit,
            // _Carregar_Campos also fills ID, so the object can then be updated or deleted.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_Por_Codigo");

            objStored.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, this.myDisp_prod_fkey);
            objStored.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, this.myDisp_dist_fkey);
            objStored.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, this.Codigo);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // As in Carregar, zero rows leave the fields untouched and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            return bRetorno;
        }
        /// <summary>
        /// Salva os dados da classe no Banco de dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored;
            // A blank ID marks a new record: the insert procedure gets a return parameter for the
            // generated key, plus the product and supplier keys.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objStored = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Inserir");

                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, this.myDisp_prod_fkey);
                objStored.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, this.myDisp_dist_fkey);
            }
            else
            {
                // The update is identified by ID alone and does not send the product or supplier
                // keys, so changing Produto or Fornecedor on a saved record is not written by this
                // call.
                objStored = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@disp_id", SqlDbType.Int, this.ID);
            }

            // Both procedures take these fields, so they are added after the branch-specific
            // parameters.
            objStored.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, this.Codigo);
            objStored.Adicionar_Parametro("@disp_prod_desc", SqlDbType.Char, this.Descricao);
            // The code reads the getter rather than the key, so a key whose object is not yet
            // loaded is resolved first; an empty key gives null, and the column is then sent as
            // DBNull.
            if (this.Tipo_Movimento != null)
            {
                objStored.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, this.myDisp_moty_fkey);
            }
            else
            {
                objStored.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, DBNull.Value);
            }
            objStored.Adicionar_Parametro("@disp_unidade", SqlDbType.VarChar, this.Unidade_Medida);
            objStored.Adicionar_Parametro("@disp_fator_conversao", SqlDbType.Decimal, this.Fator_Conversao);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // ID is still blank only on the insert path, so this copies the generated key into ID
            // and marks the object loaded; the next Salvar then takes the update path.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objStored.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Exclui os dados da classe do Banco de dados
        /// </summary>
        public void Excluir()
        {
            // Deletion is by ID only; a record found through Carregar_Por_Codigo already has its
            // ID filled by the load.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduto_Mascara_fornecedor_Excluir");
            
            objStored.Adicionar_Parametro("@disp_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
#endregion
    }
}
