/*
 * Holds the issuer block of a pre-DFe NFe, keyed by the parent's ID, and moves it between this
 * object and the database through stored procedures. Carregar fetches the row by the parent key
 * and copies its columns into the string properties. It then reads Cliente and Fornecedor so both
 * linked records load at once. Inserir writes every issuer property as a new row but sends no
 * supplier or customer key; Associar_Fornecedor and Associar_Cliente set those links afterwards,
 * updating the database first and then the cached key and object. The three related-object
 * properties share one pattern: they load on the first read when a key is present, reusing this
 * object's connection when it is open.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Emit : ClasseBase
    {
        #region "Propriedades"
        private String myPdnfe_emit_pdnfe_id = String.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Loads only on the first read and only when a key exists, so a blank key returns
                // null. Once an instance is cached it is returned again whatever its Carregar
                // reported, with no further query.
                if ((myPre_DFe_NFe == null) && (myPdnfe_emit_pdnfe_id.IsNullOrWhiteSpace() == false))
                {
                    // When this object's connection is open the parent shares it. Otherwise the
                    // parent is built from the connection string, and the parent's own connection
                    // is closed right after loading, leaving this object's connection as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_emit_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_emit_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            set
            {
                // Assigning the object also rewrites the key, so Carregar, Inserir and the
                // Associar methods then target the assigned parent's ID; assigning null clears the
                // key, which makes those methods throw.
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_emit_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_emit_pdnfe_id = String.Empty;
            }
        }

        /// <summary>
        /// Issuer fields are plain strings that default to empty. After Carregar, a NULL column
        /// also reads as empty, because DBNull.ToString() returns an empty string.
        /// </summary>
        public String CNPJ { get; set; } = String.Empty;
        public String CPF { get; set; } = String.Empty;
        public String xNome { get; set; } = String.Empty;
        public String xFant { get; set; } = String.Empty;
        public String ender_xLgr { get; set; } = String.Empty;
        public String ender_nro { get; set; } = String.Empty;
        public String ender_xCpl { get; set; } = String.Empty;
        public String ender_xBairro { get; set; } = String.Empty;
        public String ender_cMun { get; set; } = String.Empty;
        public String ender_xMun { get; set; } = String.Empty;
        public String ender_UF { get; set; } = String.Empty;
        public String ender_CEP { get; set; } = String.Empty;
        public String ender_cPais { get; set; } = String.Empty;
        public String ender_xPais { get; set; } = String.Empty;
        public String ender_fone { get; set; } = String.Empty;
        public String IE { get; set; } = String.Empty;
        public String IEST { get; set; } = String.Empty;
        public String IM { get; set; } = String.Empty;
        public String CNAE { get; set; } = String.Empty;
        public String CRT { get; set; } = String.Empty;

        /// <summary>
        /// Supplier key, read from the row by Carregar and set by Associar_Fornecedor; Inserir
        /// never sends it.
        /// </summary>
        private String myPdnfe_emit_dist_fkey = String.Empty;
        private clsFornecedor myFornecedor = null;
        public clsFornecedor Fornecedor
        {
            get
            {
                // Same lazy-load pattern as Pre_DFe_NFe but with no setter, so the supplier
                // changes only through Carregar or Associar_Fornecedor.
                if ((myFornecedor == null) && (myPdnfe_emit_dist_fkey.IsNullOrWhiteSpace() == false))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myPdnfe_emit_dist_fkey;
                        myFornecedor.Carregar();

                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myPdnfe_emit_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }

                return myFornecedor;
            }
        }

        /// <summary>
        /// Customer key, filled by Carregar or Associar_Cliente and, like the supplier key, not
        /// written by Inserir.
        /// </summary>
        private String myPdnfe_emit_cust_fkey = String.Empty;
        private clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get
            {
                // Mirrors Fornecedor: returns null while the key is blank, otherwise loads once
                // and caches the customer.
                if ((myCliente == null) && (myPdnfe_emit_cust_fkey.IsNullOrWhiteSpace() == false))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myPdnfe_emit_cust_fkey;
                        myCliente.Carregar();

                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myPdnfe_emit_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
        }

        #endregion

        #region "Construtores"
        public clsPre_DFe_NFe_Emit(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_Emit(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_Emit(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "CRUD"

        #region "Carregar"
        /// <summary>
        /// Returns true when the procedure yields at least one row, and then the first row replaces
        /// every field. With no row it returns false and leaves all fields and myCarregado as they
        /// were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Carregar_ID");
            objSTP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);

            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, so callers receive the
                // translated exception instead of the raw one.
                myConexao.Carregar_Stored_Procedure(objSTP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSTP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSTP.Retorno_DataSet);
            }
            Boolean bRetorno = (objSTP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSTP.Retorno_DataSet.Dispose();

            return bRetorno;


        }

        /// <summary>
        /// Reads only Rows[0]; any further rows in the result are ignored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_emit_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_emit_pdnfe_id"].ToString();
            // Drops the cached parent so the next read of Pre_DFe_NFe reloads it for the key just
            // read, instead of returning an object loaded for an earlier key.
            myPre_DFe_NFe = null;
            CNPJ = dsQry.Tables[0].Rows[0]["pdnfe_emit_CNPJ"].ToString();
            CPF = dsQry.Tables[0].Rows[0]["pdnfe_emit_CPF"].ToString();
            xNome = dsQry.Tables[0].Rows[0]["pdnfe_emit_xNome"].ToString();
            xFant = dsQry.Tables[0].Rows[0]["pdnfe_emit_xFant"].ToString();
            ender_xLgr = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xLgr"].ToString();
            ender_nro = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_nro"].ToString();
            ender_xCpl = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xCpl"].ToString();
            ender_xBairro = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xBairro"].ToString();
            ender_cMun = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_cMun"].ToString();
            ender_xMun = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xMun"].ToString();
            ender_UF = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_UF"].ToString();
            ender_CEP = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_CEP"].ToString();
            ender_cPais = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_cPais"].ToString();
            ender_xPais = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xPais"].ToString();
            ender_fone = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_fone"].ToString();
            IE = dsQry.Tables[0].Rows[0]["pdnfe_emit_IE"].ToString();
            IEST = dsQry.Tables[0].Rows[0]["pdnfe_emit_IEST"].ToString();
            IM = dsQry.Tables[0].Rows[0]["pdnfe_emit_IM"].ToString();
            CNAE = dsQry.Tables[0].Rows[0]["pdnfe_emit_CNAE"].ToString();
            CRT = dsQry.Tables[0].Rows[0]["pdnfe_emit_CRT"].ToString();

            myPdnfe_emit_dist_fkey = dsQry.Tables[0].Rows[0]["pdnfe_emit_dist_fkey"].ToString();
            // The related caches are cleared together with their keys. For example, if Cliente was
            // loaded for key A and the row now holds key B, clearing myCliente makes the getter
            // load B.
            myFornecedor = null;
            myPdnfe_emit_cust_fkey = dsQry.Tables[0].Rows[0]["pdnfe_emit_cust_fkey"].ToString();
            myCliente = null;

            // Reading both properties makes their lazy getters run now, so the linked customer and
            // supplier are loaded before Carregar returns; a getter with a blank key just returns
            // null.
            clsCliente objCliente = Cliente;
            clsFornecedor objFornecedor = Fornecedor;
        }

        #endregion

        #region "Salvar"

        void Salvar()
        {

        }
        #endregion

        #region "Inserir"

        /// <summary>
        /// Requires the parent key, and the error names the Pre_DFe_NFe field. Every issuer
        /// property is passed to the procedure as currently held, but the supplier and customer
        /// keys are not.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Inserir");

            objSTP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_CNPJ", System.Data.SqlDbType.VarChar, CNPJ, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_CPF", System.Data.SqlDbType.VarChar, CPF, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_xNome", System.Data.SqlDbType.VarChar, xNome, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_xFant", System.Data.SqlDbType.VarChar, xFant, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_xLgr", System.Data.SqlDbType.VarChar, ender_xLgr, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_nro", System.Data.SqlDbType.VarChar, ender_nro, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_xCpl", System.Data.SqlDbType.VarChar, ender_xCpl, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_xBairro", System.Data.SqlDbType.VarChar, ender_xBairro, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_cMun", System.Data.SqlDbType.VarChar, ender_cMun, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_xMun", System.Data.SqlDbType.VarChar, ender_xMun, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_UF", System.Data.SqlDbType.VarChar, ender_UF, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_CEP", System.Data.SqlDbType.VarChar, ender_CEP, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_cPais", System.Data.SqlDbType.VarChar, ender_cPais, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_xPais", System.Data.SqlDbType.VarChar, ender_xPais, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_ender_fone", System.Data.SqlDbType.VarChar, ender_fone, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_IE", System.Data.SqlDbType.VarChar, IE, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_IEST", System.Data.SqlDbType.VarChar, IEST, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_IM", System.Data.SqlDbType.VarChar, IM, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_CNAE", System.Data.SqlDbType.VarChar, CNAE, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_CRT", System.Data.SqlDbType.VarChar, CRT, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSTP);
                // myCarregado is set only after the procedure succeeds; on an exception it keeps
                // its earlier value and the translated error is thrown.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }
        #endregion

        #endregion

        #region "Funções Específicas"
        /// <summary>
        /// Writes the supplier's ID to the stored row first and only then updates the cached key
        /// and object, so if the procedure throws, neither local field changes. Unlike Carregar and
        /// Inserir, errors here are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Associar_Fornecedor(clsFornecedor objFornecedor)
        {
            if (String.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Associar_Fornecedor");
            objSTP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID, false);
            myConexao.Executar_Stored_Procedure(objSTP);

            myPdnfe_emit_dist_fkey = objFornecedor.ID;
            // Caching the passed object means a later read of Fornecedor returns it directly
            // without a query.
            myFornecedor = objFornecedor;
        }

        /// <summary>
        /// Same order as Associar_Fornecedor: the database update comes first, then the key and
        /// cached customer, so a failing call leaves this object unchanged.
        /// </summary>
        public void Associar_Cliente(clsCliente objCliente)
        {
            if (String.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Associar_Cliente");
            objSTP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSTP.Adicionar_Parametro("@pdnfe_emit_cust_fkey", System.Data.SqlDbType.Char, objCliente.ID, false);
            myConexao.Executar_Stored_Procedure(objSTP);

            myPdnfe_emit_cust_fkey = objCliente.ID;
            myCliente = objCliente;
        }

        #endregion
    }
}
