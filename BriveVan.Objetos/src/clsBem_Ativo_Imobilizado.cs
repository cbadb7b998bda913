/*
 * Maps one fixed-asset row to an object and back through stored procedures: Carregar reads a row
 * by ID into the fields via _Carregar_Campos, Salvar inserts when ID is blank or updates
 * otherwise, and Excluir deletes by ID. The related product, parent asset and ledger account are
 * kept as key strings and turned into objects only when their properties are first read. A
 * property uses the shared connection if it is open; otherwise it opens a separate connection and
 * closes it afterwards. Every database error in Salvar, Carregar and Excluir passes through
 * Erros.Traduzir_Erro before being rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
   public class clsBem_Ativo_Imobilizado : ClasseBase
    {
        #region "Propriedades Privadas"
        /// <summary>
        /// Cached related objects. Each stays null until its property getter loads it or its setter
        /// assigns it. The matching key string is what Salvar persists.
        /// </summary>
        private clsProduto myProduto;
        private clsBem_Ativo_Imobilizado myBem_Principal;
        private clsConta_Contabil myConta_Contabil;
        private int myNumero_Parcelas;

        #endregion

        #region "Propriedades Publicas"

        public int Numero_Parcelas
        {
            get { return myNumero_Parcelas; }
            set { myNumero_Parcelas = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }


        public eTipo_Ativo_Imobilizado Tipo_Ativo_Imobilizado
        {
            get { return myTipo_Ativo_Imobilizado; }
            set { myTipo_Ativo_Imobilizado=value ; }
        }

        public string Codigo_Patrimonio
        {
            get { return myCodigo_Patrimonio; }
            set { myCodigo_Patrimonio = value; }
        }

        public clsProduto Produto
        {
            get
            {
                // Loads only when nothing is cached and a key exists. A NULL key column arrives as
                // an empty string through DBNull.ToString(), so no lookup happens. Once loaded,
                // the instance is kept on later reads, and Carregar does not clear it.
                if (myProduto == null && myBatim_Prod_Fkey != string.Empty)
                {
                    // If the shared connection is already open, the child uses it and leaves it
                    // open. Otherwise the child gets its own connection from the connection
                    // string, and that connection is closed right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myBatim_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myBatim_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // Assigning the object also copies its Pkey into the key field, so Salvar persists
                // the new link.
                myBatim_Prod_Fkey = myProduto.Pkey;
            }
        }


        public clsBem_Ativo_Imobilizado Bem_Principal
        {
            get
            {
                // Same lazy pattern as Produto, keyed by the parent's ID. The parent is another
                // instance of this class, so its own Bem_Principal is loaded only if someone reads
                // it.
                if (myBem_Principal == null && myBatim_Principal_Id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBem_Principal = new clsBem_Ativo_Imobilizado(mySessao, myConexao);
                        myBem_Principal.ID = myBatim_Principal_Id;
                        myBem_Principal.Carregar();
                    }
                    else
                    {
                        myBem_Principal = new clsBem_Ativo_Imobilizado(mySessao, myConexao.String_Conexao);
                        myBem_Principal.ID = myBatim_Principal_Id;
                        myBem_Principal.Carregar();
                        myBem_Principal.Conexao.Fechar();
                    }
                }
                return myBem_Principal;
            }
            set
            {
                myBem_Principal = value;
                myBatim_Principal_Id = myBem_Principal.ID;
            }
        }

        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                // Same lazy pattern for the ledger account, keyed by myBatim_plcta_id.
                if (myConta_Contabil == null && myBatim_plcta_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
                        myConta_Contabil.ID = myBatim_plcta_id;
                        myConta_Contabil.Carregar();
                    }
                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
                        myConta_Contabil.ID = myBatim_plcta_id;
                        myConta_Contabil.Carregar();
                        myConta_Contabil.Conexao.Fechar();
                    }
                }
                return myConta_Contabil;
            }
            set
            {
                myConta_Contabil = value;
                myBatim_plcta_id = myConta_Contabil.ID;
            }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myID = string.Empty;
        private string myBatim_Prod_Fkey = string.Empty;
        private string myCodigo_Patrimonio = string.Empty;
        private eTipo_Ativo_Imobilizado myTipo_Ativo_Imobilizado = eTipo_Ativo_Imobilizado.Bem;
        private string myDescricao = string.Empty;
        private string myBatim_Principal_Id = string.Empty;
        private string myBatim_plcta_id = string.Empty;
        #endregion

        #region "Enumeradores"

        public enum eTipo_Ativo_Imobilizado
        {

            Bem = 1,
            Componente = 2

        }
        #endregion

        #region "Construtores"

        public clsBem_Ativo_Imobilizado(clsSessao objSessao) : base(objSessao)
        {
            // conexão já é aberta e fechada dentro da classe
        }
        public clsBem_Ativo_Imobilizado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBem_Ativo_Imobilizado(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            // conexão já é aberta e fechada por fora da classe.
        }


        #endregion

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@batim_id", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@batim_codigo_patrimonio", SqlDbType.VarChar, myCodigo_Patrimonio);
            objSP.Adicionar_Parametro("@batim_prod_fkey", SqlDbType.Char, myBatim_Prod_Fkey);
            objSP.Adicionar_Parametro("@batim_tipo", SqlDbType.Int, (int)myTipo_Ativo_Imobilizado);
            objSP.Adicionar_Parametro("@batim_descricao", SqlDbType.VarChar, myDescricao);
            // A blank optional key is sent as DBNull, so the Int parameter gets NULL rather than
            // an empty string.
            if (string.IsNullOrWhiteSpace(myBatim_Principal_Id))
            {
                objSP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int, System.DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int,myBatim_Principal_Id);
            }

            if (string.IsNullOrWhiteSpace(myBatim_plcta_id))
            {
                objSP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, System.DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, myBatim_plcta_id);
            }
            objSP.Adicionar_Parametro("@batim_numero_parcelas", SqlDbType.Int, myNumero_Parcelas);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            // myID is still blank here only on the insert path. The returned key is stored and the
            // object is marked loaded, so a second Salvar on the same instance updates instead of
            // inserting again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure yields at least one row and false when it yields none;
        /// on false the fields keep their previous values. A blank ID throws the translated
        /// CampoNaoPreenchido_Exception before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool RetVal = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its first row has been copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return RetVal;
        }

        /// <summary>
        /// Copies only the first row. Nullable key columns become empty strings through ToString(),
        /// which the lazy getters and Salvar treat as no link.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado=true;
            myID = dsQry.Tables[0].Rows[0]["batim_id"].ToString();
            myBatim_Prod_Fkey = dsQry.Tables[0].Rows[0]["batim_prod_fkey"].ToString();
            myCodigo_Patrimonio = dsQry.Tables[0].Rows[0]["batim_codigo_patrimonio"].ToString();
            // This is an unboxing cast, so the column must arrive as a boxed int for it to
            // succeed.
            myTipo_Ativo_Imobilizado = (eTipo_Ativo_Imobilizado)(dsQry.Tables[0].Rows[0]["batim_tipo"]);
            myDescricao = dsQry.Tables[0].Rows[0]["batim_descricao"].ToString();
            myBatim_Principal_Id = dsQry.Tables[0].Rows[0]["batim_principal_id"].ToString();
            myBatim_plcta_id = dsQry.Tables[0].Rows[0]["batim_plcta_id"].ToString();
            // Convert.ToInt16 limits the loaded installment count to -32768..32767. A stored value
            // outside that range throws OverflowException.
            myNumero_Parcelas = Convert.ToInt16(dsQry.Tables[0].Rows[0]["batim_numero_parcelas"]);
        }

        /// <summary>
        /// Deletes by ID and returns true on success. Any failure is translated and thrown, so this
        /// never returns false.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Excluir");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }
        }
    }
}
