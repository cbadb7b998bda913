/*
 * Keeps one clsGR_Vendas_Ajuste record, holding a date, a value and notes tied to a client key and
 * a vendedor key, and persists it through stored procedures. Salvar inserts when ID is empty,
 * keeping the returned key; otherwise it updates. Carregar and Excluir both require ID. The
 * related clsCliente and clsVendedor objects are loaded lazily from their keys on first read and
 * then cached. Loading a row clears those caches so later reads follow the new keys.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGR_Vendas_Ajuste : ClasseBase
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor = 0;

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Data stays DateTime.MinValue until it is loaded or set, and Salvar sends it as it is.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;
        public decimal Valor 
        { 
            get => myValor;
            set => myValor = value;
        }
        public string Observacoes { get; set; } = string.Empty;

        #region Tabela Vendedor: Chave Estrangeira
        /// <summary>
        /// This key is set only by the Vendedor setter or by _Carregar_Campos. Salvar reads
        /// Vendedor.ID rather than this key directly.
        /// </summary>
        public string Sell_Fkey { get; private set; } = string.Empty;

        private clsVendedor myVendedor = null;
        /// <summary>
        /// The getter loads the clsVendedor once and caches it, reusing the shared connection when
        /// it is open. Otherwise it builds the object from the connection string and closes that
        /// object's connection after loading. It returns null while the key is empty and nothing
        /// was assigned. The setter needs a non-null value, because its ID becomes the key.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null && Sell_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = Sell_Fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = Sell_Fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
                    }
                }
                return myVendedor;
            }
            set
            {
                myVendedor = value;
                Sell_Fkey = myVendedor.ID;
            }
        }
        #endregion
        #region Tabela Cliente: Chave Estrangeira
        public string Cust_Fkey { get; private set; } = string.Empty;

        private clsCliente myCliente = null;
        /// <summary>
        /// Follows the same lazy, cached pattern for clsCliente, keyed by Cust_Fkey.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && Cust_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                Cust_Fkey = myCliente.ID;
            }
        }
        #endregion

        #region Construtor
        public clsGR_Vendas_Ajuste(clsSessao objSessao) : base(objSessao) { }
        public clsGR_Vendas_Ajuste(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGR_Vendas_Ajuste(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Métodos

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grvaj_pkey", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@grvaj_data", SqlDbType.DateTime, Data, false);
            objSP.Adicionar_Parametro("@grvaj_valor", SqlDbType.Decimal, Valor, false);
            objSP.Adicionar_Parametro("@grvaj_observacoes", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@grvaj_cust_fkey", SqlDbType.VarChar, Cliente.ID, false);
            objSP.Adicionar_Parametro("@grvaj_sell_fkey", SqlDbType.VarChar, Vendedor.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // ID is assigned only after the insert succeeds. A failed insert leaves ID empty, so
            // calling Salvar again tries the insert again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true on success. Failures come back as translated exceptions, so false is never
        /// returned.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Vendas_Ajuste_Excluir_ID");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Returns true and fills the fields when a row exists for ID. Returns false and leaves the
        /// object unchanged otherwise. The DataSet is released before returning.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Vendas_Ajuste_Carregar_ID");

            objSP.Adicionar_Parametro("@grvaj_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        /// <summary>
        /// Reads only the first row. A NULL grvaj_data or grvaj_valor throws in its Convert call,
        /// while NULL notes become an empty string. The cached related objects are cleared before
        /// the keys change, so the getters load the records for this row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["grvaj_id"].ToString();
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grvaj_data"]);
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["grvaj_valor"]);
            Observacoes = dsQry.Tables[0].Rows[0]["grvaj_observacoes"].ToString();
            myCliente = null;
            Cust_Fkey = dsQry.Tables[0].Rows[0]["grvaj_cust_fkey"].ToString();
            myVendedor = null;
            Sell_Fkey = dsQry.Tables[0].Rows[0]["grvaj_sell_fkey"].ToString();
        }
        #endregion

    }
}
