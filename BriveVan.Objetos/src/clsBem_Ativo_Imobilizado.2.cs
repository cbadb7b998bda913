/*
 * Persists one clsBem_Ativo_Imobilizado record through stored procedures and lazily resolves three
 * related objects from foreign keys it keeps as strings. Salvar inserts when ID is blank and
 * updates otherwise. Carregar fills the fields from the first returned row, and Excluir deletes by
 * ID. All three run on the connection held by ClasseBase and rethrow failures through
 * Exceptions.Erros.Traduzir_Erro. Produto, Bem_Principal and Conta_Contabil load on first read,
 * and their setters copy the related object's key back so that Salvar writes it; a blank key
 * string means "no link" when loading and when saving.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsBem_Ativo_Imobilizado : ClasseBase
    {
        /// <summary>
        /// Empty until Carregar or a first Salvar fills it. While it is blank or whitespace, Salvar
        /// inserts a new row instead of updating one.
        /// </summary>
        private String myID = String.Empty;
        public Int32 Numero_Parcelas
        {
            get { return myNumero_Parcelas; }
            set { myNumero_Parcelas = value; }
        }

        /// <summary>
        /// Key behind Produto. Salvar sends it as a Char parameter, and loading fills it from
        /// batim_prod_fkey. When it is empty, the Produto getter returns null.
        /// </summary>
        private String myBatim_Prod_Fkey = String.Empty;
        private String myDescricao = String.Empty;
        public String Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// Defaults to Bem, so a new object saves batim_tipo as 1 unless the type is changed.
        /// </summary>
        private clsBem_Ativo_Imobilizado.eTipo_Ativo_Imobilizado myTipo_Ativo_Imobilizado = eTipo_Ativo_Imobilizado.Bem;

        public clsBem_Ativo_Imobilizado.eTipo_Ativo_Imobilizado Tipo_Ativo_Imobilizado
        {
            get { return myTipo_Ativo_Imobilizado; }
            set { myTipo_Ativo_Imobilizado = value; }
        }

        private String myCodigo_Patrimonio = String.Empty;
        public String Codigo_Patrimonio
        {
            get { return myCodigo_Patrimonio; }
            set { myCodigo_Patrimonio = value; }
        }

        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Loaded once and then cached, so later reads return the same object even if the
                // row changes in the database. If the connection is already open, the product
                // shares it. Otherwise the product gets its own connection from the connection
                // string, which is closed right after loading so no extra connection stays open.
                if ((myProduto == null))
                {
                    if ((myBatim_Prod_Fkey != String.Empty))
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                }
                return myProduto;
            }
            set
            {
                // The key is taken from the assigned object, so that object must already have its
                // Pkey set for Salvar to store the link.
                myProduto = value;
                myBatim_Prod_Fkey = myProduto.Pkey;
            }
        }

        private String myBatim_Principal_Id = String.Empty;
        private clsBem_Ativo_Imobilizado myBem_Principal = null;
        public clsBem_Ativo_Imobilizado Bem_Principal
        {
            get
            {
                // Same lazy, cached pattern as Produto, but it loads another instance of this
                // class by its ID.
                if ((myBem_Principal == null))
                {
                    if ((myBatim_Principal_Id != String.Empty))
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                }
                return myBem_Principal;
            }
            set
            {
                myBem_Principal = value;
                myBatim_Principal_Id = myBem_Principal.ID;
            }
        }

        /// <summary>
        /// Key behind Conta_Contabil, read from batim_plcta_id. A NULL in the database becomes an
        /// empty string here, and Salvar sends an empty key back as NULL.
        /// </summary>
        private String myBatim_plcta_id = String.Empty;
        private clsConta_Contabil myConta_Contabil = null;
        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                if ((myConta_Contabil == null))
                {
                    if ((myBatim_plcta_id != String.Empty))
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                }
                return myConta_Contabil;
            }
            set
            {
                myConta_Contabil = value;
                myBatim_plcta_id = myConta_Contabil.ID;
            }
        }

        /// <summary>
        /// Loading goes through Convert.ToInt16, so stored values must fit in -32768..32767 even
        /// though the property is Int32.
        /// </summary>
        private Int32 myNumero_Parcelas = 0;

        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsBem_Ativo_Imobilizado(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsBem_Ativo_Imobilizado(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsBem_Ativo_Imobilizado(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;
            // A blank ID selects the insert procedure, which reports the new key through the
            // @chave return parameter. Any other ID updates the existing row.
            if (String.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Atualizar");
                SP.Adicionar_Parametro("@batim_id", SqlDbType.Int, myID);
            }
            SP.Adicionar_Parametro("@batim_codigo_patrimonio", SqlDbType.VarChar, myCodigo_Patrimonio);
            SP.Adicionar_Parametro("@batim_prod_fkey", SqlDbType.Char, myBatim_Prod_Fkey);
            SP.Adicionar_Parametro("@batim_tipo", SqlDbType.Int, (Int32)myTipo_Ativo_Imobilizado);
            SP.Adicionar_Parametro("@batim_descricao", SqlDbType.VarChar, myDescricao);
            // Optional links are sent as DBNull when blank, so these Int columns store NULL rather
            // than an empty string.
            if (String.IsNullOrWhiteSpace(myBatim_Principal_Id))
            {
                SP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                SP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int, myBatim_Principal_Id);
            }
            if (String.IsNullOrWhiteSpace(myBatim_plcta_id))
            {
                SP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                SP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, myBatim_plcta_id);
            }
            SP.Adicionar_Parametro("@batim_numero_parcelas", SqlDbType.Int, myNumero_Parcelas);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // After a successful insert, the returned key becomes ID and the object counts as
            // loaded, so the next Salvar updates that row instead of inserting again. If the
            // procedure throws, ID stays blank.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public Boolean Carregar()
        {
            // Loading needs an ID, and a blank one is rejected before any database call.
            if (myID.Trim() == String.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Fields change only when a row is found. For an unknown ID the object keeps its
            // current values and the method returns false.
            if ((SP.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            Boolean Existe = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The result DataSet is disposed once its rows have been copied into the fields.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Existe;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["batim_id"].ToString();
            myBatim_Prod_Fkey = dsQry.Tables[0].Rows[0]["batim_prod_fkey"].ToString();
            myCodigo_Patrimonio = dsQry.Tables[0].Rows[0]["batim_codigo_patrimonio"].ToString();
            // Unboxing cast: batim_tipo must come back as a non-null int column, or this throws
            // InvalidCastException. Values other than 1 and 2 are kept as undefined enum values.
            myTipo_Ativo_Imobilizado = (clsBem_Ativo_Imobilizado.eTipo_Ativo_Imobilizado)dsQry.Tables[0].Rows[0]["batim_tipo"];
            myDescricao = dsQry.Tables[0].Rows[0]["batim_descricao"].ToString();
            // DBNull.ToString() yields an empty string, so a NULL principal or account becomes the
            // blank key that Salvar turns back into NULL.
            myBatim_Principal_Id = dsQry.Tables[0].Rows[0]["batim_principal_id"].ToString();
            myBatim_plcta_id = dsQry.Tables[0].Rows[0]["batim_plcta_id"].ToString();
            myNumero_Parcelas = Convert.ToInt16(dsQry.Tables[0].Rows[0]["batim_numero_parcelas"]);
        }

        /// <summary>
        /// Returns true when the delete procedure runs without error. Every failure surfaces as a
        /// translated exception, so false is never returned.
        /// </summary>
        public Boolean Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Excluir");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                return true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
        }
        /// <summary>
        /// Stored as its integer value in batim_tipo: Bem is 1 and Componente is 2.
        /// </summary>
        public enum eTipo_Ativo_Imobilizado
        {
            Bem = 1,
            Componente = 2
        }
    }

}
