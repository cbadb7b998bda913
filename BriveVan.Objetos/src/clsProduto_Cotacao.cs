/*
 * Maps a supplier quotation for a product to the database through stored procedures: quote date,
 * prices with and without tax, IPI and ICMS, delivery days, quantity, discount and a preferred
 * flag. An object with a negative ID is new, and Salvar gives it a fresh GUID Pkey, inserts it and
 * takes the int ID back; otherwise Salvar updates by ID. Carregar finds a record by ID or, failing
 * that, by Pkey, and _Carregar_Campos fills the properties and the three foreign keys. Product,
 * supplier and creating user are kept as keys and only loaded as objects when their properties are
 * first read.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Diagnostics;

namespace BriveVan.Objetos {
    public class clsProduto_Cotacao : ClasseBase {
        /// <summary>
        /// int.MinValue marks a quotation not yet saved; Salvar, Carregar and Excluir all test ID
        /// &lt; 0 for that.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Set only from proq_regi_date on load; Salvar never sends it.
        /// </summary>
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;
        public DateTime Data_Cotacao { get; set; } = DateTime.MinValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myUnit_Pric = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myCusto_Sem_Imposto = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myIPI = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myICMS = 0;
        public decimal Preco_Unitario {
            get { return myUnit_Pric; }
            set { myUnit_Pric = value; }
        }
        public decimal Preco_Sem_Imposto {
            get { return myCusto_Sem_Imposto; }
            set { myCusto_Sem_Imposto = value; }
        }
        public decimal IPI {
            get { return myIPI; }
            set { myIPI = value; }
        }
        public decimal ICMS {
            get { return myICMS; }
            set { myICMS = value; }
        }
        public int Entrega_Dias { get; set; } = int.MinValue;
        /// <summary>
        /// When this is saved as true, Salvar first clears the flag on the product's other
        /// quotations in the same transaction.
        /// </summary>
        public bool Preferencial { get; set; } = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myQty = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myDesconto = 0;
        public decimal Quantidade {
            get { return myQty; }
            set { myQty = value; }
        }
        public decimal Desconto {
            get { return myDesconto; }
            set { myDesconto = value; }
        }
        private string myProq_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Same lazy pattern as the other links. The first read with a key loads the product,
        /// reusing the shared connection when it is open, or else opening and then closing its own.
        /// </summary>
        public clsProduto Produto {
            get {
                if (myProduto == null && !myProq_prod_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myProq_prod_fkey;
                        myProduto.Carregar();
                    } else {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myProq_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set {
                myProduto = value;
                if (value != null) myProq_prod_fkey = myProduto.Pkey;
                else myProq_prod_fkey = string.Empty;
            }
        }
        private string myProq_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Supplier link keyed by proq_dist_fkey and loaded through clsFornecedor.ID in the same
        /// way. The setter copies the supplier's ID into the key, or an empty string for null.
        /// </summary>
        public clsFornecedor Fornecedor {
            get {
                if (myFornecedor == null && !myProq_dist_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myProq_dist_fkey;
                        myFornecedor.Carregar();
                    } else {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myProq_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set {
                myFornecedor = value;
                if (value != null) myProq_dist_fkey = myFornecedor.ID;
                else myProq_dist_fkey = string.Empty;
            }
        }
        private string myProq_cuse_fkey = string.Empty;
        private clsUsuario myCriacao_Usuario = null;
        /// <summary>
        /// Has no setter: the creating-user key comes only from a load, so this stays null on a new
        /// object.
        /// </summary>
        public clsUsuario Usuario {
            get {
                if (myCriacao_Usuario == null && !myProq_cuse_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCriacao_Usuario = new clsUsuario(mySessao, myConexao);
                        myCriacao_Usuario.ID = myProq_cuse_fkey;
                        myCriacao_Usuario.Carregar();
                    } else {
                        myCriacao_Usuario = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myCriacao_Usuario.ID = myProq_cuse_fkey;
                        myCriacao_Usuario.Carregar();
                        myCriacao_Usuario.Conexao.Fechar();
                    }
                }
                return myCriacao_Usuario;
            }
        }
        public clsProduto_Cotacao(clsSessao objSessao) : base(objSessao) {
        }
        public clsProduto_Cotacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }
        public clsProduto_Cotacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }
        /// <summary>
        /// Chooses insert or update by the sign of ID, then sends the same field parameters to
        /// either procedure. The user key sent is myUsuario.ID from ClasseBase, not the key loaded
        /// into myProq_cuse_fkey.
        /// </summary>
        public void Salvar() {
            Stored_Procedure stpSalvar;
            if (ID < 0) {
                // A new GUID is made for each insert attempt before the database call, so Pkey
                // holds it even if the insert then fails.
                Pkey = Guid.NewGuid().ToString();
                stpSalvar = new Stored_Procedure("sp_clsProduto_Cotacao_Salvar_Inserir");
                stpSalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                stpSalvar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            } else {
                stpSalvar = new Stored_Procedure("sp_clsProduto_Cotacao_Salvar_Atualizar");
                stpSalvar.Adicionar_Parametro("@proq_id", SqlDbType.Int, ID, false);
            }
            // Both procedures receive this same field list after their key parameter, so a new
            // column is added here once for insert and update.
            stpSalvar.Adicionar_Parametro("@proq_data_cotacao", SqlDbType.DateTime, Data_Cotacao, false);
            stpSalvar.Adicionar_Parametro("@proq_prod_fkey", SqlDbType.Char, myProq_prod_fkey, false);
            stpSalvar.Adicionar_Parametro("@proq_dist_fkey", SqlDbType.Char, myProq_dist_fkey, false);
            stpSalvar.Adicionar_Parametro("@proq_unit_pric", SqlDbType.Money, Preco_Unitario, false);
            stpSalvar.Adicionar_Parametro("@proq_ipi", SqlDbType.Decimal, IPI, false);
            stpSalvar.Adicionar_Parametro("@proq_entrega", SqlDbType.SmallInt, Entrega_Dias, false);
            stpSalvar.Adicionar_Parametro("@proq_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            stpSalvar.Adicionar_Parametro("@proq_cust_sem_imposto", SqlDbType.Money, Preco_Sem_Imposto, false);
            stpSalvar.Adicionar_Parametro("@proq_icms", SqlDbType.Decimal, ICMS, false);
            stpSalvar.Adicionar_Parametro("@proq_preferencial", SqlDbType.Bit, Preferencial, false);
            stpSalvar.Adicionar_Parametro("@proq_qty", SqlDbType.Decimal, Quantidade, false);
            stpSalvar.Adicionar_Parametro("@proq_desconto", SqlDbType.Decimal, Desconto, false);
            try {
                // Clearing the other preferred flags and running the save share one transaction,
                // so a failure in either rolls both back before the translated error is rethrown.
                myConexao.Transacao_Begin();
                // Clears proq_preferencial on every quotation of the same product first, so the
                // flag saved next does not sit beside an older one. Single quotes in the key are
                // doubled to keep the SQL literal closed.
                if (Preferencial) myConexao.Executar_Sql("UPDATE Product_Quotation SET proq_preferencial = 0 WHERE proq_prod_fkey = '" + (myProq_prod_fkey ?? string.Empty).Replace("'", "''") + "'");
                myConexao.Executar_Stored_Procedure(stpSalvar);
                myConexao.Transacao_Commit(false);
            } catch (Exception ex) {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }
            // ID and the loaded flag change only after a committed insert; an update leaves ID as
            // it was.
            if (ID < 0) {
                ID = Convert.ToInt32(stpSalvar.Retorno_Valor);
                myCarregado = true;
            }
        }
        /// <summary>
        /// Needs a non-negative ID or a non-blank Pkey, and ID wins when both are set. The unused
        /// key is sent as DBNull so the procedure filters by one key only. Pkey must parse as a
        /// GUID, otherwise Guid.Parse throws a FormatException before the call. Returns whether a
        /// row was found; with none, the properties stay as they were.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsProduto_Cotacao_Carregar_ID");
            if (ID >= 0) {
                stpCarregar.Adicionar_Parametro("@proq_id", SqlDbType.Int, ID, false);
                stpCarregar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            } else {
                stpCarregar.Adicionar_Parametro("@proq_id", SqlDbType.Int, DBNull.Value, false);
                stpCarregar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }
            try {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.reRetorno_DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(stpCarregar.Retorno_DataSet);
            }
            bool retorno = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;
            return retorno;
        }
        /// <summary>
        /// Reads the first row only, and the Convert calls throw InvalidCastException if a numeric,
        /// date or bit column comes back as DBNull. Each foreign-key reset also clears its cached
        /// object, so the lazy properties reload for the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["proq_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["proq_pkey"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proq_regi_date"]);
            Data_Cotacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proq_data_cotacao"]);
            Preco_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_unit_pric"]);
            Preco_Sem_Imposto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_cust_sem_imposto"]);
            IPI = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_ipi"]);
            ICMS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_icms"]);
            Entrega_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["proq_entrega"]);
            Preferencial = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["proq_preferencial"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_qty"]);
            Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proq_desconto"]);
            myProq_prod_fkey = dsQry.Tables[0].Rows[0]["proq_prod_fkey"].ToString();
            myProduto = null;
            myProq_dist_fkey = dsQry.Tables[0].Rows[0]["proq_dist_fkey"].ToString();
            myFornecedor = null;
            myProq_cuse_fkey = dsQry.Tables[0].Rows[0]["proq_cuse_fkey"].ToString();
            myCriacao_Usuario = null;
        }
        /// <summary>
        /// Deletes by ID only; a negative ID, the unsaved marker, is refused.
        /// </summary>
        public void Excluir() {
            if (ID < 0) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure stpExcluir = new Stored_Procedure("sp_clsProduto_Cotacao_Excluir");
            stpExcluir.Adicionar_Parametro("@proq_id", SqlDbType.Int, ID, false);
            try {
                myConexao.Executar_Stored_Procedure(stpExcluir);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
