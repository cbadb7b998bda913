/*
 * Maps one row of the Produto_Mascara_Fornecedor table through stored procedures. It can load a
 * row by its numeric id or by the product, supplier and code triple, save it, and delete it by id.
 * Saving inserts when ID is empty and updates otherwise. Supplier, product and movement type are
 * held as string keys, and the related objects are loaded lazily on first read. Both loaders fill
 * the fields through _Carregar_Campos, which also drops any cached related objects so they reload
 * from the new keys.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe responsável pela tabela Produto_Mascara_Fornecedor no Banco de Dados
    /// </summary>
    public class clsProduto_Mascara_Fornecedor : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// id
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Codigo
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Descricao
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        //Disp_dist_fkey
        private string myDisp_dist_fkey = string.Empty;
        /// <summary>
        /// Cached supplier object. When it is null and myDisp_dist_fkey is not blank, the next read
        /// of Fornecedor loads it.
        /// </summary>
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Fornecedor
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                // Loads only when nothing is cached and a key exists. After that the cached object
                // is returned until the setter or _Carregar_Campos replaces it.
                if (myFornecedor == null && !myDisp_dist_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared so the load runs on it. Otherwise the related
                    // object gets its own connection built from the same connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDisp_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDisp_dist_fkey;
                        myFornecedor.Carregar();
                        // Closes only the connection created for this load; myConexao is left in
                        // the state it was in.
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                // Cache and key change together. Assigning null clears the key, so
                // Carregar_Por_Codigo would then reject the missing supplier.
                myFornecedor = value;
                if (value != null)
                    myDisp_dist_fkey = myFornecedor.ID;
                else
                    myDisp_dist_fkey = string.Empty;
            }
        }

        //Disp_prod_fkey
        private string myDisp_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Produto
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Same lazy load as Fornecedor, but the key is placed in Pkey rather than ID.
                if (myProduto == null && !myDisp_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myDisp_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myDisp_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // Keeps myDisp_prod_fkey in step with the assigned product. Insert sends this key
                // and Carregar_Por_Codigo requires it.
                myProduto = value;
                if (value != null)
                    myDisp_prod_fkey = myProduto.Pkey;
                else
                    myDisp_prod_fkey = string.Empty;
            }
        }

        //Disp_moty_fkey
        private string myDisp_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Tipo de Movimento
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Same lazy load pattern, keyed by myDisp_moty_fkey.
                if (myTipo_Movimento == null && !myDisp_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myDisp_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myDisp_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                // Assigning null empties the key, so Salvar will send DBNull for @disp_moty_fkey.
                myTipo_Movimento = value;
                if (value != null)
                    myDisp_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myDisp_moty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unidade_Medida
        /// </summary>
        public string Unidade_Medida { get; set; } = string.Empty;

        /// <summary>
        /// Fator_Conversao
        /// </summary>
        public decimal Fator_Conversao { get; set; } = decimal.One;

        #endregion
        #region Construtores

        /// <summary>
        /// These mirror the base constructors. The third one shares an existing connection, and the
        /// lazy getters reuse it while it is open.
        /// </summary>
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao) : base(objSessao) { }
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion
        #region Métodos

        #region Carregar

        /// <summary>
        /// Carregar por ID
        /// </summary>
        public bool Carregar()
        {
            // The ID check runs before any database call and throws a translated
            // CampoNaoPreenchido_Exception.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_ID");
            //Adicionar Parametros
            SP.Adicionar_Parametro("@disp_id",SqlDbType.Int,ID);

            try
            {
                // Any exception from the call is passed through Erros.Traduzir_Erro and rethrown,
                // so nothing below runs on failure.
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields change only when a row comes back. With no row the object keeps its current
            // values and the method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar os campos
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool blnRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been read into blnRetorno.
            SP.Retorno_DataSet.Dispose();
            SP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Carregar os campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table, marks the object as loaded, and resets
            // each cached related object so it reloads from its new key.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["disp_id"].ToString();
            // Codigo and Descricao are trimmed, while ID, the keys and Unidade_Medida are stored
            // as returned.
            Codigo = dsQry.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["disp_prod_desc"].ToString().Trim();
            myDisp_dist_fkey = dsQry.Tables[0].Rows[0]["disp_dist_fkey"].ToString();
            myFornecedor = null;
            myDisp_prod_fkey = dsQry.Tables[0].Rows[0]["disp_prod_fkey"].ToString();
            myProduto = null;
            myDisp_moty_fkey = dsQry.Tables[0].Rows[0]["disp_moty_fkey"].ToString();
            myTipo_Movimento = null;
            Unidade_Medida = dsQry.Tables[0].Rows[0]["disp_unidade"].ToString();
            // Replaces the default of 1 that a new instance starts with.
            Fator_Conversao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["disp_fator_conversao"]);
        }

        /// <summary>
        /// Looks up the row by product, supplier and code. The inputs are checked in that order and
        /// the first empty one throws. A match sets ID, so a later Salvar takes the update path.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(myDisp_prod_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            if (string.IsNullOrWhiteSpace(myDisp_dist_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor"));
            if (string.IsNullOrWhiteSpace(Codigo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Código"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_Por_Codigo");
            //Adicionar Parametros
            SP.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, myDisp_prod_fkey);
            SP.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, myDisp_dist_fkey);
            SP.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // As in Carregar, a missing row leaves the fields untouched and yields false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar os campos
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool blnRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();

            return blnRetorno;
        }

        #endregion
        #region Salvar

        /// <summary>
        /// Salvar 
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;

            // An empty ID selects insert, which also sends the product and supplier keys. The
            // update path sends only @disp_id for identification, so those two keys are not
            // written on update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                SP = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Inserir");
                // The return parameter receives the key of the inserted row, which is read after
                // execution.
                SP.Adicionar_Parametro_Retorno("@chave",SqlDbType.Int);

                SP.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, myDisp_prod_fkey);
                SP.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, myDisp_dist_fkey);
            }
            else
            {
                SP = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Atualizar");
                SP.Adicionar_Parametro("@disp_id", SqlDbType.Int, ID);
            }
            SP.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, Codigo);
            SP.Adicionar_Parametro("@disp_prod_desc", SqlDbType.Char, Descricao);

            // Reading Tipo_Movimento can trigger its lazy load here. A null result sends DBNull
            // instead of the key.
            if (Tipo_Movimento != null)
                SP.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, myDisp_moty_fkey);
            else
                SP.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, System.DBNull.Value);
            SP.Adicionar_Parametro("@disp_unidade", SqlDbType.VarChar, Unidade_Medida);
            SP.Adicionar_Parametro("@disp_fator_conversao", SqlDbType.Decimal, Fator_Conversao);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // After an insert, ID takes the returned key and the object is marked loaded. Saving
            // again then updates that same row.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion
        #region Excluir

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            //Verificar se possui o código preenchido
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Deletes by ID only; the in-memory fields, ID included, stay as they were afterwards.
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduto_Mascara_fornecedor_Excluir");
            //Adicionar Parametro
            SP.Adicionar_Parametro("@disp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #endregion
    }
}
