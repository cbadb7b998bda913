/*
 * Saves and loads one integration record through stored procedures on the connection held by the
 * base class. Salvar inserts when ID is blank and updates otherwise; after an insert it stores the
 * returned key in ID, so a later Salvar updates the same row. Carregar and Carregar_Por_Chave run
 * a lookup procedure, copy the first row into the fields through _Carregar_Campos, and return
 * whether any row came back. The linked sales order is kept only as its key string until
 * Pedido_Venda is read, which loads it on demand, and setting Pedido_Venda keeps that key in step.
 * Excluir deletes by ID, and each database failure is rethrown through Erros.Traduzir_Erro.
 */
using static CALTARIX.Criptografia;
using System;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos._Conquiste
{
    /// <summary>
    /// Tracks one sales order sent to the external sales platform: export date, whether it was
    /// integrated, the web service reply and the order number.
    /// </summary>
    public class clsConquiste_Integracao : ClasseBase
    {
        #region Propriedades
        public string ID {
            get {
                return myID;
            }
            set {
                myID = value;
            }  
        }
        /// <summary>
        /// Salvar, Carregar and Excluir all decide what to do from whether this is blank; it is
        /// filled from the database only by an insert in Salvar or by a load.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Key of the linked sales order, kept as text. The Pedido_Venda getter loads from it, the
        /// setter overwrites it, and Salvar and Carregar_Por_Chave parse it as a Guid.
        /// </summary>
        private string mySelo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // Lazy load of the sales order, using the open connection when there is one, or
                // else a temporary connection closed after loading.
                if (myPedido_Venda == null && mySelo_fkey != string.Empty)
                {
                    // When the shared connection is open, the order is loaded on it and the
                    // connection is left open for the caller.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySelo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySelo_fkey;
                        myPedido_Venda.Carregar();
                        // Only the order's own connection, built from the connection string, is
                        // closed here; myConexao is left as it was.
                        myPedido_Venda.Conexao.Fechar();
                    }                   
                }
                // Once an order is cached, it is returned as is. A load through _Carregar_Campos
                // replaces the key but does not clear this cache.
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                // Setting null clears the key, so Salvar then sends a null order key.
                if (value != null)
                    mySelo_fkey = myPedido_Venda.Pkey;
                else
                    mySelo_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Contador has no setter and is filled only from conin_contador when a record is loaded.
        /// </summary>
        private int myContador;
        public int Contador { get { return myContador; } }
        /// <summary>
        /// Filled on load from conin_sessa_id, while Salvar always sends the current session's ID.
        /// Sessao_Envio is neither set nor read by this class's own methods.
        /// </summary>
        private string mySessao_Envio_ID;
        public string Sessao_Envio_ID
        {
            get { return mySessao_Envio_ID; }
            set { mySessao_Envio_ID = value; }
        }        
        private clsSessao mySessao_Envio;
        public clsSessao Sessao_Envio
        {
            get { return mySessao_Envio; }
            set { mySessao_Envio = value; }
        }
        private DateTime myData_Exportacao = DateTime.MinValue;
        public DateTime Data_Exportacao
        {
            get { return myData_Exportacao; }
            set { myData_Exportacao = value; }
        }
        private bool myIntegrado = false;
        public bool Integrado
        {
            get { return myIntegrado; }
            set { myIntegrado = value; }
        }

        private string myRetorno = string.Empty;

        public string Retorno
        {
            get { return myRetorno; }
            set { myRetorno = value; }
        }
        /// <summary>
        /// Read from conin_devolucao_numero on load, but Salvar does not send it.
        /// </summary>
        private int myNumero_Devolucao_Conquiste = 0;

        public int Numero_Devolucao_Conquiste
        {
            get { return myNumero_Devolucao_Conquiste; }
            set { myNumero_Devolucao_Conquiste = value; }
        }
        private bool myDevolucao = false;

        /// <summary>
        /// Write-only. It is sent only when inserting, as a bit.
        /// </summary>
        public bool Devolucao { set { myDevolucao = value; } }

        private string myNumero_Pedido = string.Empty;

        public string Numero_Pedido
        {
            get { return myNumero_Pedido; }
            set { myNumero_Pedido = value; }
        }
        #endregion
        #region construtores
        /// <summary>
        /// The three constructors differ only in what they pass to ClasseBase: the session alone, a
        /// connection string, or an existing connection.
        /// </summary>
        public clsConquiste_Integracao(clsSessao objSessao) : base(objSessao)
        { }
        public clsConquiste_Integracao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsConquiste_Integracao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion
        #region Metodos
        /// <summary>
        /// Inserts when ID is blank and updates otherwise. The session sent is always the current
        /// one, never Sessao_Envio.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Salvar_Inserir");
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Salvar_Inserir");
                // Convert.ToInt32 turns the flag into 0 or 1 for the bit parameter.
                objSP.Adicionar_Parametro("@Devolucao", SqlDbType.Bit, Convert.ToInt32(myDevolucao));
                // The value of @chave is read back after execution through objSP.Retorno_Valor.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Salvar_Atualizar");

                // The update finds the row by ID and sends it as text.
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);
            }
            // The order key must parse as a Guid. A blank key is sent as null.
            if (!string.IsNullOrWhiteSpace(mySelo_fkey))
                objSP.Adicionar_Parametro("@conin_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySelo_fkey));
            else
                objSP.Adicionar_Parametro("@conin_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            objSP.Adicionar_Parametro("@conin_sessa_id", SqlDbType.Int, mySessao.ID);
            // With no export date set, DateTime.MinValue is sent, which falls outside the SQL
            // datetime range.
            objSP.Adicionar_Parametro("@conin_data_exportacao", SqlDbType.DateTime, myData_Exportacao);
            objSP.Adicionar_Parametro("@conin_integrado", SqlDbType.Bit, myIntegrado);
            objSP.Adicionar_Parametro("@conin_retorno_ws", SqlDbType.VarChar, myRetorno);
            objSP.Adicionar_Parametro("@conin_pedido", SqlDbType.VarChar, myNumero_Pedido);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // A failed call is rethrown as the translated error, so after a failed insert ID
                // stays blank.
                throw Erros.Traduzir_Erro(ex);
            }
            // Only an insert takes the new key from @chave.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // For example, if @chave returns 42, ID becomes "42" and the next Salvar takes the
                // update branch.
                myID = objSP.Retorno_Valor.ToString();
                // Sets the same loaded flag that _Carregar_Campos sets.
                myCarregado = true;
            }
        }
        public bool Excluir()
        {
            // A blank or whitespace ID is refused before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Returns true only when the call completes; a failure throws instead of returning
                // false.
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Calls Trim on myID, so a null ID set through the property throws here.
        /// </summary>
        public bool Carregar()
        {
            // A whitespace-only ID counts as empty here.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Carregar_ID"); ;            
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);      
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With zero rows the fields keep their previous values. The same row test then becomes
            // the return value.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its values are copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        /// <summary>
        /// Looks up by order key when one is set and by ID otherwise. The key takes precedence, and
        /// ID is then sent empty.
        /// </summary>
        public bool Carregar_Por_Chave()
        {
            // This first test compares the key exactly, so a whitespace-only key passes it; the
            // trimmed test below then treats that key as absent and falls back to ID.
            if (myID.Trim() == string.Empty && mySelo_fkey == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Selo_fkey"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConquiste_Integracao_Carregar_Chave");
            if (mySelo_fkey.Trim() != string.Empty)
            {
                // Guid.Parse throws FormatException on a key that is not in Guid form, before the
                // procedure runs.
                objSP.Adicionar_Parametro("@conin_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySelo_fkey));
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, string.Empty);
            }
            else
            {
                objSP.Adicionar_Parametro("@conin_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                // With no order key, the lookup uses ID, and the key parameter goes as a database
                // null.
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        #endregion
        #region Privados
        /// <summary>
        /// conin_data_exportacao is cast directly, so a DBNull throws. The same goes for the
        /// contador and return number columns through Convert.ToInt32.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before the columns are read, so it stays true even if a later
            // conversion throws.
            myCarregado = true;
            // Only the first row of the first table is read; any further rows are ignored.
            myID = dsQry.Tables[0].Rows[0]["conin_id"].ToString();
            // ToString on a DBNull column gives an empty string, which the Pedido_Venda getter
            // treats as no order to load.
            mySelo_fkey = dsQry.Tables[0].Rows[0]["conin_selo_fkey"].ToString();
            mySessao_Envio_ID = dsQry.Tables[0].Rows[0]["conin_sessa_id"].ToString();
            myData_Exportacao = (DateTime)dsQry.Tables[0].Rows[0]["conin_data_exportacao"];
            // Convert.ToBoolean takes the bit column's value as a bool.
            myIntegrado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["conin_integrado"]);
            myRetorno = dsQry.Tables[0].Rows[0]["conin_retorno_ws"].ToString();
            myContador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conin_contador"]);
            myNumero_Devolucao_Conquiste = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conin_devolucao_numero"]);
            // The order number is copied as text, so a DBNull here becomes an empty string rather
            // than throwing.
            myNumero_Pedido = dsQry.Tables[0].Rows[0]["conin_pedido"].ToString();
        }
        #endregion
    }
}
