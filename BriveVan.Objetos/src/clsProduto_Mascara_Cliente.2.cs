/*
 * Holds a client-specific view of a product: a code, descriptions in Portuguese, English and
 * Spanish, a unit and a conversion factor, stored through stored procedures on the ClasseBase
 * connection. A record is read by its integer ID with Carregar, or by product, client and code
 * with Carregar_Por_Codigo. Both paths end in _Carregar_Campos, which stores the foreign keys and
 * clears the cached Cliente, Produto and Tipo_Movimento objects so their getters load them again.
 * Salvar inserts when ID is blank and updates otherwise, and Excluir deletes by ID.
 */
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsProduto_Mascara_Cliente : ClasseBase
    {
        /// <summary>
        /// Integer key held as text. A blank value makes Salvar insert, and the text is sent with
        /// SqlDbType.Int, so it must hold an integer.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;

        public string Descricao_Portugues { get; set; } = string.Empty;

        public string Descricao_Ingles { get; set; } = string.Empty;

        public string Descricao_Espanhol { get; set; } = string.Empty;

        /// <summary>
        /// Client key behind the Cliente property; Carregar_Por_Codigo and the insert path of
        /// Salvar send it.
        /// </summary>
        private string myCusp_cust_fkey = string.Empty;

        private clsCliente myCliente = null;
        /// <summary>
        /// Loads the client lazily from myCusp_cust_fkey and caches it; with a blank key it returns
        /// null without touching the database.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Caso a variável referente ao objeto esteja vazia e o valor atribuido não seja nulo
                if (myCliente == null && !myCusp_cust_fkey.IsNullOrWhiteSpace())
                {
                    // Se a conexão receb
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The open shared connection is reused and left open.
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With no open shared connection, the client gets its own connection from
                        // the string, closed right after loading.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                // Retornar o valor requisitado no parâmetro get
                return myCliente;
            } // get
            set
            {
                myCliente = value;
                // Assigning null also empties the key, so the next read returns null and does not
                // reload.
                if (value != null) myCusp_cust_fkey = myCliente.ID;
                else myCusp_cust_fkey = string.Empty;
            } // set
        } // Cliente

        /// <summary>
        /// Product key behind the Produto property; Carregar_Por_Codigo needs it, and the insert
        /// path of Salvar sends it.
        /// </summary>
        private string myCusp_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Same lazy pattern as Cliente, keyed by myCusp_prod_fkey and loaded through the product's
        /// Pkey.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Caso a variável referente ao objeto esteja vazia e o valor atribuido não seja nulo
                if (myProduto == null && !myCusp_prod_fkey.IsNullOrWhiteSpace())
                {
                    // Se a conexão receb
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCusp_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCusp_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                // Retornar o valor requisitado no parâmetro get
                return myProduto;
            } // get
            set
            {
                myProduto = value;
                if (value != null) myCusp_prod_fkey = myProduto.Pkey;
                else myCusp_prod_fkey = string.Empty;
            } // set
        } // Produto

        /// <summary>
        /// Tipo_Movimento key. Salvar sends NULL for it when the Tipo_Movimento getter yields null.
        /// </summary>
        private string myCusp_moty_fkey = string.Empty;

        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Same lazy pattern, keyed by myCusp_moty_fkey; a blank key yields null.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento {
            get
            {
                // Caso a variável referente ao objeto esteja vazia e o valor atribuido não seja nulo
                if (myTipo_Movimento == null && !myCusp_moty_fkey.IsNullOrWhiteSpace())
                {
                    // Se a conexão receb
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myCusp_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myCusp_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                // Retornar o valor requisitado no parâmetro get
                return myTipo_Movimento;
            } // get
            set
            {
                myTipo_Movimento = value;
                if (value != null) myCusp_moty_fkey = myTipo_Movimento.Pkey;
                else myCusp_moty_fkey = string.Empty;
            } // set
        } // Tipo_Movimento

        public string Unidade_Medida { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 1 for a new object, and _Carregar_Campos replaces it with the stored factor.
        /// </summary>
        public decimal Fator_Conversao { get; set; } = 1;

        public clsProduto_Mascara_Cliente(clsSessao objSessao) : base(objSessao) { }
        public clsProduto_Mascara_Cliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProduto_Mascara_Cliente(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Reads the record whose ID matches. It returns true and fills every field when a row
        /// comes back, and returns false with the fields unchanged otherwise.
        /// </summary>
        public bool Carregar()
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // if (string.IsNullOrWhiteSpace(ID) == true)
            #endregion

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Caso a consulta retornou infirmação, setar as variáveis de ambiente
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            //	Informar se o registro foi carregado
            bool bRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // Limpar os valores da memória
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            // Retornar o resultado booleano setado no começo do código
            return bRetorno;
        } // Carregar

        /// <summary>
        /// Copies row 0 into the fields. The code and all three descriptions are trimmed, but the
        /// unit and the keys are not.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cusp_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();
            Descricao_Portugues = dsQry.Tables[0].Rows[0]["cusp_prod_desc"].ToString().Trim();
            Descricao_Ingles = dsQry.Tables[0].Rows[0]["cusp_prod_desc_en"].ToString().Trim();
            Descricao_Espanhol = dsQry.Tables[0].Rows[0]["cusp_prod_desc_es"].ToString().Trim();
            myCusp_cust_fkey = dsQry.Tables[0].Rows[0]["cusp_cust_fkey"].ToString();
            // The related-object caches are cleared so the getters load the records that match the
            // newly read keys.
            myCliente = null;
            myCusp_prod_fkey = dsQry.Tables[0].Rows[0]["cusp_prod_fkey"].ToString();
            myProduto = null;
            myCusp_moty_fkey = dsQry.Tables[0].Rows[0]["cusp_moty_fkey"].ToString();
            myTipo_Movimento = null;
            Unidade_Medida = dsQry.Tables[0].Rows[0]["cusp_unidade"].ToString();
            // A NULL factor column would throw InvalidCastException here, since Convert.ToDecimal
            // does not accept DBNull.
            Fator_Conversao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cusp_fator_conversao"]);
        } // _Carregar_Campos

        /// <summary>
        /// Finds a record by product, client and code. Those three must be set first, for example
        /// through the Produto and Cliente setters; a match overwrites every field, ID included, so
        /// later Salvar calls update that record.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(myCusp_prod_fkey) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
            } // if (string.IsNullOrWhiteSpace(myCusp_prod_fkey) == true)

            if (string.IsNullOrWhiteSpace(myCusp_cust_fkey) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cliente"));
            } // if (string.IsNullOrWhiteSpace(myCusp_cust_fkey) == true)

            if (string.IsNullOrWhiteSpace(Codigo) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Código"));
            } // if (string.IsNullOrWhiteSpace(Codigo) == true)
            #endregion

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_Por_Codigo");
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey);
            objStored_Procedure.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey);
            objStored_Procedure.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Caso a consulta retornou infirmação, setar as variáveis de ambiente
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            //	Informar se o registro foi carregado
            bool bRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // Limpar os valores da memória
            objStored_Procedure.Retorno_DataSet.Dispose();

            // Retornar o resultado booleano setado no começo do código
            return bRetorno;
        } // Carregar_Por_Codigo

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. Only the insert sends the product and
        /// client keys, so changing them on an existing record is not saved.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored_Procedure;
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Inserir");
                // The procedure fills @chave with the new integer key, which becomes ID once the
                // call succeeds.
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey);
                objStored_Procedure.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey);

            } // if (string.IsNullOrWhiteSpace(ID) == true)
            else
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID);
            } // else

            objStored_Procedure.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, Codigo);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc", SqlDbType.Char, Descricao_Portugues);
            
            // The test goes through the Tipo_Movimento getter, which may load that record just to
            // check for null; a blank key sends NULL.
            if(Tipo_Movimento != null) objStored_Procedure.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, myCusp_moty_fkey);
            else objStored_Procedure.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, DBNull.Value);

            objStored_Procedure.Adicionar_Parametro("@cusp_unidade", SqlDbType.VarChar, Unidade_Medida);
            objStored_Procedure.Adicionar_Parametro("@cusp_fator_conversao", SqlDbType.Decimal, Fator_Conversao);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc_en", SqlDbType.VarChar, Descricao_Ingles);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc_es", SqlDbType.VarChar, Descricao_Espanhol);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Caso a operação for de inclusão, setar o ID no objeto
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                // This runs only for inserts, since ID was blank when the method started. Setting
                // ID here makes the next Salvar call an update.
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            } // if (string.IsNullOrWhiteSpace(ID) == true)
        } // Salvar

        /// <summary>
        /// Deletes the stored record by ID. The object keeps its ID and fields, so a later Salvar
        /// would run the update path against the deleted key.
        /// </summary>
        public void Excluir()
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // if (string.IsNullOrWhiteSpace(ID) == true)
            #endregion

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Mascara_Cliente_Excluir");
            objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }


        } // Excluir
    } // clsProduto_Mascara_Cliente
} // BriveVan.Objetos
