/*
 * Maps one installment row of a budget to and from the database through stored procedures. Inserir
 * validates the required fields, sends every column and stores the key the procedure returns.
 * Carregar fetches a row by ID, and _Carregar_Campos copies it into the properties. Each foreign
 * key (budget, payment type, debtor customer) is held as a string key, and its object is loaded
 * lazily on first read. The static Excluir_Por_Orcamento works on a given connection with no
 * instance state.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOrcamento_Duplicata : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// Empty until Inserir stores the returned key or _Carregar_Campos reads it; Carregar
        /// parses it as a GUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks "not set", and Inserir refuses to run while it holds that value.
        /// </summary>
        public int Ordem { get; set; } = int.MinValue;
        public int Dias { get; set; } = 0;
        public decimal Percentual { get; set; } = 0;
        public decimal Acrescimo_Percentual { get; set; } = 0;
        /// <summary>
        /// DateTime.MinValue marks "not set", and Inserir rejects it.
        /// </summary>
        public DateTime Data_Prevista { get; set; } = DateTime.MinValue;
        public decimal Valor_Previsto { get; set; } = 0;
        public int Tipo_Dias { get; set; } = 1;

        #region Propriedades PKEY de Fk's

        /// <summary>
        /// The raw key is kept apart from the cached object so Tipo_Pagamento_ID can be read
        /// without a database call.
        /// </summary>
        private string mySetb_acpa_fkey = string.Empty;
        public string Tipo_Pagamento_ID => mySetb_acpa_fkey;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            // Loads at most once: when no object is cached and the key is not blank, it builds
            // one, sets its ID and calls Carregar. A blank key returns null, and once the object
            // is cached the key is not checked again.
            get
            {
                if (myTipo_Pagamento == null && !string.IsNullOrWhiteSpace(mySetb_acpa_fkey))
                {
                    // An open shared connection is reused as is and left open. Otherwise the
                    // object gets its own connection from the connection string, which is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = mySetb_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = mySetb_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                // Assigning an object copies its ID into the key. Assigning null clears the key,
                // so Inserir then sends DBNull for this column.
                myTipo_Pagamento = value;
                if (value != null)
                    mySetb_acpa_fkey = myTipo_Pagamento.ID;
                else
                    mySetb_acpa_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load and setter rules as Tipo_Pagamento, keyed by mySetb_cust_fkey.
        /// </summary>
        private string mySetb_cust_fkey = string.Empty;
        public string Cliente_Devedor_ID => mySetb_cust_fkey;
        private clsCliente myCliente_Devedor = null;
        public clsCliente Cliente_Devedor
        {
            get
            {
                if (myCliente_Devedor == null && !string.IsNullOrWhiteSpace(mySetb_cust_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Devedor = new clsCliente(mySessao, myConexao);
                        myCliente_Devedor.ID = mySetb_cust_fkey;
                        myCliente_Devedor.Carregar();
                    }
                    else
                    {
                        myCliente_Devedor = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Devedor.ID = mySetb_cust_fkey;
                        myCliente_Devedor.Carregar();
                        myCliente_Devedor.Conexao.Fechar();
                    }
                }
                return myCliente_Devedor;
            }
            set
            {
                myCliente_Devedor = value;
                if (value != null)
                    mySetb_cust_fkey = myCliente_Devedor.ID;
                else
                    mySetb_cust_fkey = string.Empty;
            }
        }
        private string mySetb_sebu_fkey = string.Empty;
        public string Orcamento_ID => mySetb_sebu_fkey;
        private clsOrcamento myOrcamento = null;
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && !string.IsNullOrWhiteSpace(mySetb_sebu_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        // Unlike the other two lookups, the budget object is keyed through Pkey,
                        // not ID.
                        myOrcamento.Pkey = mySetb_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = mySetb_sebu_fkey;
                        myOrcamento.Carregar();
                        myOrcamento.Conexao.Fechar();
                    }
                }
                return myOrcamento;
            }
            set
            {
                myOrcamento = value;
                if (value != null)
                    mySetb_sebu_fkey = myOrcamento.Pkey;
                else
                    mySetb_sebu_fkey = string.Empty;
            }
        }
        #endregion

        #endregion

        #region Construtor

        public clsOrcamento_Duplicata(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOrcamento_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsOrcamento_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Métodos

        private void Salvar()
        {
        }

        /// <summary>
        /// Always inserts a new row; nothing here updates an existing one. The budget key, Ordem
        /// and Data_Prevista are checked in that order, and the first missing one raises a
        /// translated CampoNaoPreenchido_Exception.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(mySetb_sebu_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));

            if (Ordem == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem"));

            if (Data_Prevista == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data Prevista"));

            var stpInserir = new Stored_Procedure("sp_clsOrcamento_Duplicata_Inserir");

            stpInserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

            // Guid.Parse runs outside the try block, so a budget key that is not a GUID throws
            // FormatException untranslated before the procedure is called.
            stpInserir.Adicionar_Parametro("@setb_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySetb_sebu_fkey));
            stpInserir.Adicionar_Parametro("@setb_sequ", SqlDbType.Int, Ordem);
            stpInserir.Adicionar_Parametro("@setb_date", SqlDbType.DateTime, Data_Prevista);
            stpInserir.Adicionar_Parametro("@setb_perc", SqlDbType.Float, Percentual);
            stpInserir.Adicionar_Parametro("@setb_days", SqlDbType.Int, Dias);
            stpInserir.Adicionar_Parametro("@setb_perc_acresc", SqlDbType.Float, Acrescimo_Percentual);
            stpInserir.Adicionar_Parametro("@setb_type_days", SqlDbType.TinyInt, Tipo_Dias);
            // Payment type and debtor are optional: a blank key is sent as DBNull.Value instead of
            // an empty string.
            stpInserir.Adicionar_Parametro("@setb_acpa_fkey", SqlDbType.Char, mySetb_acpa_fkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)mySetb_acpa_fkey);
            stpInserir.Adicionar_Parametro("@setb_valu", SqlDbType.Money, Valor_Previsto);
            stpInserir.Adicionar_Parametro("@setb_cust_fkey", SqlDbType.Char, mySetb_cust_fkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)mySetb_cust_fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(stpInserir);

                // ID and myCarregado change only after the procedure succeeds. On failure the
                // translated exception leaves ID empty.
                ID = stpInserir.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true and fills the fields when a row exists. It returns false when none does,
        /// leaving every property as it was. A blank ID throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var stpCarregar = new Stored_Procedure("sp_clsOrcamento_Duplicata_Carregar_ID");

            stpCarregar.Adicionar_Parametro("@setb_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table's first row is read. Any further rows are ignored.
            bool carregar = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (carregar)
                _Carregar_Campos(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]);

            // The DataSet is disposed only after the fields have been copied out of the row.
            stpCarregar.Retorno_DataSet.Dispose();

            return carregar;
        }

        /// <summary>
        /// Copies one row into the properties. Every column except setb_perc_acresc is converted
        /// without a null check, so a DBNull in any of them makes Convert throw.
        /// </summary>
        private void _Carregar_Campos(DataRow dr)
        {
            ID = dr["setb_pkey"].ToString();
            Ordem = Convert.ToInt32(dr["setb_sequ"]);
            Data_Prevista = Convert.ToDateTime(dr["setb_date"]);
            Percentual = Convert.ToDecimal(dr["setb_perc"]);
            Dias = Convert.ToInt32(dr["setb_days"]);
            // A null surcharge reads as zero, so it cannot be told apart from a stored zero.
            Acrescimo_Percentual = !dr["setb_perc_acresc"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["setb_perc_acresc"]) : decimal.Zero;
            Tipo_Dias = Convert.ToInt32(dr["setb_type_days"]);
            Valor_Previsto = Convert.ToDecimal(dr["setb_valu"]);
            mySetb_sebu_fkey = dr["setb_sebu_fkey"].ToString();
            // Each cached object is reset after its key changes, so the next getter call loads the
            // record for the new key.
            myOrcamento = null;
            // Trim removes padding from the fixed-length Char key, so a blank stored value becomes
            // empty and Inserir sends it back as DBNull.
            mySetb_acpa_fkey = dr["setb_acpa_fkey"].ToString().Trim();
            myTipo_Pagamento = null;
            mySetb_cust_fkey = dr["setb_cust_fkey"].ToString().Trim();
            myCliente_Devedor = null;

            myCarregado = true;
        }

        /// <summary>
        /// Static: runs on the caller's connection and uses only the budget key passed in, so no
        /// instance or session is needed.
        /// </summary>
        public static void Excluir_Por_Orcamento(ConexaoSqlClient objConexao, string sOrcamento_Pkey)
        {
            if (string.IsNullOrWhiteSpace(sOrcamento_Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));

            var objStpExcluir = new Stored_Procedure("sp_clsOrcamento_Duplicata_Excluir_Por_Orcamento");

            objStpExcluir.Adicionar_Parametro("@setb_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sOrcamento_Pkey));

            try
            {
                objConexao.Executar_Stored_Procedure(objStpExcluir);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
