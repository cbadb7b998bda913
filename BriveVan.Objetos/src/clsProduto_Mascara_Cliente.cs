/*
 * Stores a code, three descriptions, a unit and a conversion factor for one product and customer
 * pair, and reads and writes them through stored procedures keyed by a numeric ID. Carregar finds
 * a record by ID and Carregar_Por_Codigo finds one by product, customer and Codigo; both copy the
 * first returned row through _Carregar_Campos. Salvar inserts when ID is blank, taking the new ID
 * from the return value, and otherwise updates; Excluir deletes by ID. Customer, product and
 * movement type are held as keys and loaded on first read, either sharing the open connection or
 * using a short-lived one.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsProduto_Mascara_Cliente : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Codigo is also a search input, so set it together with Produto and Cliente before
        /// calling Carregar_Por_Codigo.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;


        public string Descricao_Portugues { get; set; } = string.Empty;

        public string Descricao_Ingles { get; set; } = string.Empty;


        public string Descricao_Espanhol { get; set; } = string.Empty;

        /// <summary>
        /// Customer key, set from Cliente or _Carregar_Campos. Carregar_Por_Codigo requires it, and
        /// Salvar sends it only when inserting.
        /// </summary>
        private string myCusp_cust_fkey = string.Empty;
        private clsCliente myCliente;
        public clsCliente Cliente
        {
            get
            {
                // Loads once and then caches. It reuses the inherited connection when that is
                // open; otherwise the customer gets its own connection, which is closed after
                // Carregar. With an empty key the getter returns null.
                if ((myCliente == null) && (!myCusp_cust_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            set
            {
                // Null clears the key to empty, so the getter will not try to load again.
                myCliente = value;
                if (value != null)
                {
                    myCusp_cust_fkey  = myCliente.ID;
                }
                else
                {
                    myCusp_cust_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Product key with the same rules as the customer key: Carregar_Por_Codigo requires it,
        /// and it is sent only on insert, so a Salvar on an existing ID leaves the stored product
        /// as it was.
        /// </summary>
        private string myCusp_prod_fkey = string.Empty;
        private clsProduto myProduto;
        public clsProduto Produto
        {
            get
            {
                if ((myProduto == null) && (!myCusp_prod_fkey.IsNullOrWhiteSpace()))
                {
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

                return myProduto;
            }
            set
            {
                myProduto = value;
                if (myProduto != null)
                {
                    myCusp_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myCusp_prod_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Movement type key, which is optional; Salvar sends NULL when no movement type is set or
        /// keyed.
        /// </summary>
        private string myCusp_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento;
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if ((myTipo_Movimento == null) && (!myCusp_moty_fkey.IsNullOrWhiteSpace()))
                {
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

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (myTipo_Movimento != null)
                {
                    myCusp_moty_fkey = myTipo_Movimento.Pkey;
                }
                else
                {
                    myCusp_moty_fkey = string.Empty;
                }
            }
        }

        public string Unidade_Medida { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 1 for a new object; loading replaces it with cusp_fator_conversao.
        /// </summary>
        public decimal Fator_Conversao { get; set; } = 1;

        #endregion

        #region Metodos Construtores
        public clsProduto_Mascara_Cliente(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsProduto_Mascara_Cliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsProduto_Mascara_Cliente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos de Acesso a Dados

        /// <summary>
        /// Looks up the record by ID, sent as an Int parameter. It returns true and refreshes every
        /// field when a row comes back, and false with the fields unchanged otherwise. A blank ID
        /// throws.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, this.ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;

        }

        /// <summary>
        /// Copies the first row. Code and descriptions are trimmed but the unit is not, and the
        /// related caches are cleared so the getters reload by the new keys. ID is overwritten too,
        /// which is how Carregar_Por_Codigo gives the object its ID.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cusp_id"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();
            this.Descricao_Portugues = dsQry.Tables[0].Rows[0]["cusp_prod_desc"].ToString().Trim();
            this.Descricao_Ingles = dsQry.Tables[0].Rows[0]["cusp_prod_desc_en"].ToString().Trim();
            this.Descricao_Espanhol = dsQry.Tables[0].Rows[0]["cusp_prod_desc_es"].ToString().Trim();

            myCusp_cust_fkey = dsQry.Tables[0].Rows[0]["cusp_cust_fkey"].ToString();
            myCliente = null;

            myCusp_prod_fkey= dsQry.Tables[0].Rows[0]["cusp_prod_fkey"].ToString();
            myProduto = null;

            myCusp_moty_fkey = dsQry.Tables[0].Rows[0]["cusp_moty_fkey"].ToString();
            myTipo_Movimento = null;

            Unidade_Medida = dsQry.Tables[0].Rows[0]["cusp_unidade"].ToString();
            Fator_Conversao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cusp_fator_conversao"]);
        }

        /// <summary>
        /// Needs the product and customer keys set, and sends Codigo as it is, even when empty. On
        /// a match the whole object, ID included, is overwritten; with no match it returns false
        /// and keeps its values.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (myCusp_prod_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (myCusp_cust_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_Por_Codigo");
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, this.Codigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();

            return blnRetorno;

        }

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey, false);
                objStored_Procedure.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey, false);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID, false);
            }

            objStored_Procedure.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, Codigo, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc", SqlDbType.Char, Descricao_Portugues, false);

            // Reading Tipo_Movimento may load it from the database. It is null only when there is
            // neither a key nor an object, and then the column goes as NULL.
            if (Tipo_Movimento != null)
            {
                objStored_Procedure.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, myCusp_moty_fkey, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            objStored_Procedure.Adicionar_Parametro("@cusp_unidade", SqlDbType.VarChar, Unidade_Medida, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_fator_conversao", SqlDbType.Decimal, Fator_Conversao, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc_en", SqlDbType.VarChar, Descricao_Ingles, false);
            objStored_Procedure.Adicionar_Parametro("@cusp_prod_desc_es", SqlDbType.VarChar, Descricao_Espanhol, false);


            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so this takes the returned key. For
            // example, a return value of 42 makes ID "42", and a second Salvar then updates that
            // row.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID and throws when ID is blank. ID and the other fields keep their values
        /// afterwards, so a later Salvar would take the update path for the deleted key.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Excluir");
            objStored_Procedure.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
