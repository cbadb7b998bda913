/*
 * Holds one record of identity numbers, names, address parts and registration codes, all as
 * strings, tied to a clsPre_DFe_NFe record and optionally to a supplier and a customer record.
 * Carregar reads the row for the parent key through a stored procedure, _Carregar_Campos copies it
 * and then immediately loads the linked supplier and customer, and Inserir writes the text fields
 * back. The parent, supplier and customer are held as string keys and built on first read of their
 * properties. The supplier and customer keys change only when a row is loaded or when
 * Associar_Fornecedor or Associar_Cliente store a link both in the database and in this object.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Emit : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Key of the parent record, kept as text and sent as SqlDbType.Int. Carregar, Inserir and
        /// both Associar methods throw while it is empty.
        /// </summary>
        private string myPdnfe_emit_pdnfe_id = string.Empty;

        /// <summary>
        /// Cache for the parent; null until loaded or assigned, and reset by _Carregar_Campos so a
        /// reload rebuilds it from the key just read.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            // Loads the parent only when nothing is cached and a key exists, returning null with
            // an empty key. An open connection is shared; otherwise the parent gets the connection
            // string and its Conexao is closed right after its Carregar.
            get
            {
                if (myPre_DFe_NFe == null && !myPdnfe_emit_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            // Keeps the key in step: assigning a parent whose ID is "7" makes Carregar, Inserir
            // and the Associar methods send 7, while null clears the key so they all throw.
            set
            {
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_emit_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_emit_pdnfe_id = string.Empty;
            }
        }


        
        /// <summary>
        /// Each field below defaults to an empty string, is filled by ToString in _Carregar_Campos
        /// and is sent as VarChar by Inserir, so a NULL column comes back and goes out as an empty
        /// string.
        /// </summary>
        public string CNPJ { get; set; } = string.Empty;
        
        public string CPF { get; set; } = string.Empty;
        
        public string xNome { get; set; } = string.Empty;
        
        public string xFant { get; set; } = string.Empty;
        
        public string ender_xLgr { get; set; } = string.Empty;
        
        public string ender_nro { get; set; } = string.Empty;
        
        public string ender_xCpl { get; set; } = string.Empty;
        
        public string ender_xBairro { get; set; } = string.Empty;
        
        public string ender_cMun { get; set; } = string.Empty;
        
        public string ender_xMun { get; set; } = string.Empty;
        
        public string ender_UF { get; set; } = string.Empty;
        
        public string ender_CEP { get; set; } = string.Empty;
        
        public string ender_cPais { get; set; } = string.Empty;
        
        public string ender_xPais { get; set; } = string.Empty;
        
        public string ender_fone { get; set; } = string.Empty;
        
        public string IE { get; set; } = string.Empty;
        
        public string IEST { get; set; } = string.Empty;
        
        public string IM { get; set; } = string.Empty;
        
        public string CNAE { get; set; } = string.Empty;
        
        public string CRT { get; set; } = string.Empty;


        
        /// <summary>
        /// Supplier key read from pdnfe_emit_dist_fkey; Associar_Fornecedor sends it as
        /// SqlDbType.Char, not Int.
        /// </summary>
        private string myPdnfe_emit_dist_fkey = string.Empty;

        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Has no setter, so its key and cache change only in _Carregar_Campos and
        /// Associar_Fornecedor. Loading follows the same open-connection or connection-string rule
        /// as Pre_DFe_NFe, and it returns null while the key is empty.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && !myPdnfe_emit_dist_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        /// Customer key read from pdnfe_emit_cust_fkey; Associar_Cliente sends it as
        /// SqlDbType.Char.
        /// </summary>
        private string myPdnfe_emit_cust_fkey = string.Empty;

        private clsCliente myCliente = null;
        /// <summary>
        /// Has no setter; key and cache change only in _Carregar_Campos and Associar_Cliente. Same
        /// lazy load and connection rule as Fornecedor, returning null while the key is empty.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !myPdnfe_emit_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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


        #endregion Propriedades

        #region Construtores

        public clsPre_DFe_NFe_Emit(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_Emit(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_Emit(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        /// <summary>
        /// Returns true when a row was found and copied, false when none came back, in which case
        /// every property keeps its previous value. Procedure failures are rethrown after
        /// Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read before the DataSet is disposed; only the copied values are
            // kept afterwards.
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Every column goes through ToString, so a
        /// NULL becomes an empty string; a row with no supplier link therefore ends with an empty
        /// key and a null Fornecedor.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Key and cache are replaced together so Pre_DFe_NFe later loads the parent of this
            // row.
            myPdnfe_emit_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_emit_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            
            this.CNPJ = dsQry.Tables[0].Rows[0]["pdnfe_emit_CNPJ"].ToString();
            this.CPF = dsQry.Tables[0].Rows[0]["pdnfe_emit_CPF"].ToString();
            this.xNome = dsQry.Tables[0].Rows[0]["pdnfe_emit_xNome"].ToString();
            this.xFant = dsQry.Tables[0].Rows[0]["pdnfe_emit_xFant"].ToString();
            this.ender_xLgr = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xLgr"].ToString();
            this.ender_nro = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_nro"].ToString();
            this.ender_xCpl = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xCpl"].ToString();
            this.ender_xBairro = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xBairro"].ToString();
            this.ender_cMun = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_cMun"].ToString();
            this.ender_xMun = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xMun"].ToString();
            this.ender_UF = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_UF"].ToString();
            this.ender_CEP = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_CEP"].ToString();
            this.ender_cPais = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_cPais"].ToString();
            this.ender_xPais = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_xPais"].ToString();
            this.ender_fone = dsQry.Tables[0].Rows[0]["pdnfe_emit_ender_fone"].ToString();
            this.IE = dsQry.Tables[0].Rows[0]["pdnfe_emit_IE"].ToString();
            this.IEST = dsQry.Tables[0].Rows[0]["pdnfe_emit_IEST"].ToString();
            this.IM = dsQry.Tables[0].Rows[0]["pdnfe_emit_IM"].ToString();
            this.CNAE = dsQry.Tables[0].Rows[0]["pdnfe_emit_CNAE"].ToString();
            this.CRT = dsQry.Tables[0].Rows[0]["pdnfe_emit_CRT"].ToString();

            // Keys are replaced and caches cleared before the reads at the end, so those reads
            // load the records named by this row.
            myPdnfe_emit_dist_fkey = dsQry.Tables[0].Rows[0]["pdnfe_emit_dist_fkey"].ToString();
            myFornecedor = null;

            myPdnfe_emit_cust_fkey = dsQry.Tables[0].Rows[0]["pdnfe_emit_cust_fkey"].ToString();
            myCliente = null;

            // Reading Cliente and Fornecedor here runs both lazy getters during Carregar: each
            // non-empty key loads its record right away, through the open connection or a
            // connection string, while an empty key leaves the property null.
            var Teste1 = this.Cliente;
            var Teste2 = this.Fornecedor;
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Sends the parent key and the text fields as a new row; the supplier and customer links
        /// are not part of this call and are written by the Associar methods. myCarregado is set
        /// only after success, and failures are rethrown after Traduzir_Erro.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Inserir");

            objSP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_CNPJ", System.Data.SqlDbType.VarChar, CNPJ, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_CPF", System.Data.SqlDbType.VarChar, CPF, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_xNome", System.Data.SqlDbType.VarChar, xNome, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_xFant", System.Data.SqlDbType.VarChar, xFant, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_xLgr", System.Data.SqlDbType.VarChar, ender_xLgr, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_nro", System.Data.SqlDbType.VarChar, ender_nro, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_xCpl", System.Data.SqlDbType.VarChar, ender_xCpl, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_xBairro", System.Data.SqlDbType.VarChar, ender_xBairro, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_cMun", System.Data.SqlDbType.VarChar, ender_cMun, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_xMun", System.Data.SqlDbType.VarChar, ender_xMun, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_UF", System.Data.SqlDbType.VarChar, ender_UF, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_CEP", System.Data.SqlDbType.VarChar, ender_CEP, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_cPais", System.Data.SqlDbType.VarChar, ender_cPais, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_xPais", System.Data.SqlDbType.VarChar, ender_xPais, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_ender_fone", System.Data.SqlDbType.VarChar, ender_fone, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_IE", System.Data.SqlDbType.VarChar, IE, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_IEST", System.Data.SqlDbType.VarChar, IEST, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_IM", System.Data.SqlDbType.VarChar, IM, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_CNAE", System.Data.SqlDbType.VarChar, CNAE, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_CRT", System.Data.SqlDbType.VarChar, CRT, false);



            try
            {
                // A failure here skips the myCarregado assignment and goes to the catch below.
                myConexao.Executar_Stored_Procedure(objSP);

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }




        /// <summary>
        /// Stores the supplier link for this record, then caches its key and the given object, so
        /// Fornecedor returns it without another database read. The procedure runs first, so if it
        /// throws, the previous key and object stay in place. objFornecedor must not be null.
        /// </summary>
        public void Associar_Fornecedor(clsFornecedor objFornecedor)
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Associar_Fornecedor");
            objSP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);

            myPdnfe_emit_dist_fkey = objFornecedor.ID;
            myFornecedor = objFornecedor;
        }
        /// <summary>
        /// Stores the customer link the same way as Associar_Fornecedor: the procedure runs first,
        /// then the key and the given object are cached so Cliente returns it directly. objCliente
        /// must not be null.
        /// </summary>
        public void Associar_Cliente(clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_emit_pdnfe_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Emit_Associar_Cliente");
            objSP.Adicionar_Parametro("@pdnfe_emit_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_emit_pdnfe_id, false);
            objSP.Adicionar_Parametro("@pdnfe_emit_cust_fkey", System.Data.SqlDbType.Char, objCliente.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);

            myPdnfe_emit_cust_fkey = objCliente.ID;
            myCliente = objCliente;
        }
    }
}
