/*
 * Represents one campaign event row. Carregar reads it by its string ID through a stored
 * procedure, and _Carregar_Campos copies the columns, keeping each relation only as a key and
 * clearing its cached object. The relation properties then load the campaign, question group,
 * customer, supplier or employee on first read, using this object's connection when it is open and
 * a private one otherwise. Encerrar_Evento closes the event with an optional IP. Each Responder
 * overload saves one answer row linked to this event and picks the stored value by the answer's
 * type. ID must be set before any of these calls.
 */
using System;

using System.Data;
using System.Data.SqlTypes;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One campaign dispatch to a single target: a customer, supplier or employee, or a raw e-mail
    /// address or phone number. It also records when the event was closed, from which IP, and the
    /// survey answers given.
    /// </summary>
    public class clsSAC_Campanha_Evento : ClasseBase
    {
        #region "Variáveis Locais"
        /// <summary>
        /// Event key. Every database method checks it first and throws a translated
        /// CampoNaoPreenchido_Exception when it is null or whitespace.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Campaign key behind SAC_Campanha. When it is string.Empty the getter returns null
        /// without querying.
        /// </summary>
        private string mySacce_saccp_id = string.Empty;
        /// <summary>
        /// Cached campaign. It is null until the first read, and every load resets it to null.
        /// </summary>
        private clsSAC_Campanha mySAC_Campanha = null;
        /// <summary>
        /// DateTime.MinValue means not yet loaded or set.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myURL = string.Empty;
        /// <summary>
        /// Raw e-mail and phone targets are copied from the row as they are; nothing here checks
        /// their format.
        /// </summary>
        private string myAlvo_Email = string.Empty;
        private string myAlvo_Telefone = string.Empty;
        /// <summary>
        /// Customer, supplier and employee targets each keep a key and a cache. Any of the keys may
        /// be empty, because a NULL column loads as string.Empty through DBNull's ToString.
        /// </summary>
        private string mySacce_alvo_cust_fkey = string.Empty;
        private clsCliente myAlvo_Cliente = null;
        private string mySacce_alvo_dist_fkey = string.Empty;
        private clsFornecedor myAlvo_Fornecedor = null;
        private string mySacce_alvo_empl_fkey = string.Empty;
        private clsFuncionario myAlvo_Funcionario = null;
        /// <summary>
        /// Filled only by _Carregar_Campos, with DateTime.MinValue standing for no answer.
        /// </summary>
        private DateTime myResposta_Data = DateTime.MinValue;
        private string myResposta_IP = string.Empty;
        /// <summary>
        /// Question group cache and its key. _Carregar_Campos writes neither of them, so after
        /// Carregar this relation stays null unless the setter is used.
        /// </summary>
        private clsSAC_Campanha_Pergunta_Grupo mySAC_Campanha_Pergunta_Grupo = null;
        private string mySacce_grupo_id = string.Empty;
        #endregion

        #region "Propriedades"
        /* Campos que se relacionam */
        public clsSAC_Campanha_Pergunta_Grupo SAC_Campanha_Pergunta_Grupo
        {
            get
            {
                // Loads only when nothing is cached and the key is not string.Empty. Once loaded,
                // the object is kept until the setter replaces it.
                if (mySAC_Campanha_Pergunta_Grupo == null && mySacce_grupo_id != string.Empty)
                {
                    // An open shared connection is reused. Otherwise a private connection is
                    // opened and then closed once loading is done.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Built on the shared connection, so its Carregar runs inside any
                        // transaction open on it.
                        mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao);
                        mySAC_Campanha_Pergunta_Grupo.ID = mySacce_grupo_id;
                        mySAC_Campanha_Pergunta_Grupo.Carregar();
                    }
                    else
                    {
                        // Built from the connection string, so it works on a connection of its
                        // own.
                        mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha_Pergunta_Grupo.ID = mySacce_grupo_id;
                        mySAC_Campanha_Pergunta_Grupo.Carregar();
                        // Only this private connection is closed; the shared one is left open for
                        // whoever opened it.
                        mySAC_Campanha_Pergunta_Grupo.Conexao.Fechar();
                    }
                }
                // Returns null when the key is empty, and the same cached object on every later
                // read.
                return mySAC_Campanha_Pergunta_Grupo;
            }
            // Setting null stores null in the id, not string.Empty. The getter compares with
            // string.Empty, so a null id does not block the lazy load check, and it is passed on
            // as the ID of the new object.
            set
            {
                mySAC_Campanha_Pergunta_Grupo = value;
                mySacce_grupo_id = (mySAC_Campanha_Pergunta_Grupo == null ? null : mySAC_Campanha_Pergunta_Grupo.ID);
            }
        }

        public clsFuncionario Alvo_Funcionario
        {
            get
            {
                // Same lazy-load rule as the other relations: an empty key returns null, and an
                // open connection is reused.
                if (myAlvo_Funcionario == null && mySacce_alvo_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The employee is loaded on the open shared connection and stays cached
                        // afterwards.
                        myAlvo_Funcionario = new clsFuncionario(mySessao, myConexao);
                        myAlvo_Funcionario.ID = mySacce_alvo_empl_fkey;
                        myAlvo_Funcionario.Carregar();
                    }
                    else
                    {
                        myAlvo_Funcionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myAlvo_Funcionario.ID = mySacce_alvo_empl_fkey;
                        myAlvo_Funcionario.Carregar();
                        myAlvo_Funcionario.Conexao.Fechar();
                    }
                }
                return myAlvo_Funcionario;
            }
            set
            {
                myAlvo_Funcionario = value;
                mySacce_alvo_empl_fkey = (myAlvo_Funcionario == null ? null : myAlvo_Funcionario.ID);
            }
        }

        public clsFornecedor Alvo_Fornecedor
        {
            get
            {
                // Compares only with string.Empty, so a supplier key made of spaces still triggers
                // a lookup.
                if (myAlvo_Fornecedor == null && mySacce_alvo_dist_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Same load as the other relations, on the open shared connection.
                        myAlvo_Fornecedor = new clsFornecedor(mySessao, myConexao);
                        myAlvo_Fornecedor.ID = mySacce_alvo_dist_fkey;
                        myAlvo_Fornecedor.Carregar();
                    }
                    else
                    {
                        myAlvo_Fornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myAlvo_Fornecedor.ID = mySacce_alvo_dist_fkey;
                        myAlvo_Fornecedor.Carregar();
                        myAlvo_Fornecedor.Conexao.Fechar();
                    }
                }
                return myAlvo_Fornecedor;
            }
            set
            {
                myAlvo_Fornecedor = value;
                mySacce_alvo_dist_fkey = (myAlvo_Fornecedor == null ? null : myAlvo_Fornecedor.ID);
            }
        }


        public clsCliente Alvo_Cliente
        {
            get
            {
                // Each target is independent: assigning a customer does not clear Alvo_Email,
                // Alvo_Telefone or the other target keys, so several targets can be set at once.
                if (myAlvo_Cliente == null && mySacce_alvo_cust_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlvo_Cliente = new clsCliente(mySessao, myConexao);
                        myAlvo_Cliente.ID = mySacce_alvo_cust_fkey;
                        myAlvo_Cliente.Carregar();
                    }
                    else
                    {
                        myAlvo_Cliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myAlvo_Cliente.ID = mySacce_alvo_cust_fkey;
                        myAlvo_Cliente.Carregar();
                        myAlvo_Cliente.Conexao.Fechar();
                    }
                }
                return myAlvo_Cliente;
            }
            set
            {
                myAlvo_Cliente = value;
                // The customer's ID becomes the stored key; null clears it to null.
                mySacce_alvo_cust_fkey = (myAlvo_Cliente == null ? null : myAlvo_Cliente.ID);
            }
        }

        public clsSAC_Campanha SAC_Campanha
        {
            get
            {
                // The campaign is loaded only when a campaign key was read or assigned.
                if (mySAC_Campanha == null && mySacce_saccp_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao);
                        mySAC_Campanha.ID = mySacce_saccp_id;
                        mySAC_Campanha.Carregar();
                    }
                    else
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha.ID = mySacce_saccp_id;
                        mySAC_Campanha.Carregar();
                        mySAC_Campanha.Conexao.Fechar();
                    }
                }
                return mySAC_Campanha;
            }
            set
            {
                mySAC_Campanha = value;
                // Assigning a campaign replaces its key, so the next load of this event overwrites
                // both again.
                mySacce_saccp_id = (mySAC_Campanha == null ? null : mySAC_Campanha.ID);
            }
        }

        /* Composição do Evento da Campanha */
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        public string URL
        {
            get { return myURL; }
            set { myURL = value; }
        }

        public string Alvo_Email
        {
            get { return myAlvo_Email; }
            set { myAlvo_Email = value; }
        }

        public string Alvo_Telefone
        {
            get { return myAlvo_Telefone; }
            set { myAlvo_Telefone = value; }
        }

        /// <summary>
        /// Read-only. Only Carregar fills these; closing an event does not refresh them.
        /// </summary>
        public DateTime Resposta_Data
        {
            get { return myResposta_Data; }
        }

        public string Resposta_IP
        {
            get { return myResposta_IP; }
        }
        #endregion


        #region "Construtores"
        /// <summary>
        /// Takes only the session and leaves connection setup to ClasseBase.
        /// </summary>
        public clsSAC_Campanha_Evento(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Used by the lazy getters when no shared connection is open; the object then works on its
        /// own connection.
        /// </summary>
        public clsSAC_Campanha_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection, so loads and saves here join any transaction on it.
        /// </summary>
        public clsSAC_Campanha_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Básicos para CRUD"
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            // The procedure returns the row in its first table, and only Rows[0] is read.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSAC_Campanha_Evento_Carregar_ID");
            // Sent as VarChar here, but _Encerrar_Evento parses the same ID as a Guid.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID, false);

            try
            {
                // Any failure, including a connection error, is rethrown after passing through
                // Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Throws on a blank ID. Returns false when no row is found, leaving the fields
            // untouched.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }


            // The row count is read before the DataSet is disposed on the next line.
            bool bResposta = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bResposta;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The object is marked as loaded before any column is read.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["sacce_id"].ToString();

            mySacce_saccp_id = dsQry.Tables[0].Rows[0]["sacce_saccp_id"].ToString();
            // Only the campaign cache is cleared. The question group cached under the same id is
            // kept, so it can go stale after a reload.
            mySAC_Campanha = null;

            // Convert.ToDateTime throws on a DBNull value, so every row must carry an emission
            // date.
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_data_emissao"]);

            myURL = dsQry.Tables[0].Rows[0]["sacce_url"].ToString();

            myAlvo_Email = dsQry.Tables[0].Rows[0]["sacce_alvo_email"].ToString();
            myAlvo_Telefone = dsQry.Tables[0].Rows[0]["sacce_alvo_telefone"].ToString();

            // Each target key is copied and its cache cleared. The next read of Alvo_Cliente,
            // Alvo_Fornecedor or Alvo_Funcionario then loads the record for the new key.
            mySacce_alvo_cust_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_cust_fkey"].ToString();
            myAlvo_Cliente = null;

            mySacce_alvo_dist_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_dist_fkey"].ToString();
            myAlvo_Fornecedor = null;

            mySacce_alvo_empl_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_empl_fkey"].ToString();
            myAlvo_Funcionario = null;

            // A null column becomes an empty string through ToString, so MinValue is used as "no
            // answer yet".
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sacce_reposta_data"].ToString())) myResposta_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_reposta_data"]); else myResposta_Data = DateTime.MinValue;
            // A NULL IP becomes string.Empty.
            myResposta_IP = dsQry.Tables[0].Rows[0]["sacce_reposta_ip"].ToString();
        }
        #endregion

        #region "Métodos Próprios"
        /// <summary>
        /// Closes the event with no IP recorded.
        /// </summary>
        public void Encerrar_Evento()
        {
            // Passes string.Empty, so the procedure always receives an IP value and never NULL.
            _Encerrar_Evento(string.Empty);
        }

        public void Encerrar_Evento(string sEndereco_IP)
        {
            _Encerrar_Evento(sEndereco_IP);
        }

        private void _Encerrar_Evento(string sEndereco_IP)
        {
            // Guid.Parse throws FormatException when the ID is not a GUID. That exception, like
            // database errors here, is not translated.
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSAC_Campanha_Evento_Encerrar_Evento");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            // The IP is sent exactly as given, even when empty.
            objSP.Adicionar_Parametro("@sacce_reposta_ip", System.Data.SqlDbType.VarChar, sEndereco_IP, false);

            // Runs on this object's connection without opening a transaction of its own.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Each overload fills only its own value slot and sends neutral defaults for the rest.
        /// _Responder then keeps just the slot that matches the answer's type.
        /// </summary>
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, string Valor)
        {
            _Responder(objReposta, Valor, false, DateTime.MinValue, decimal.Zero, string.Empty);
        }

        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor)
        {
            // Example: if the answer's type is Texto, this overload still saves a row, but
            // Resposta_Texto is string.Empty and the bool value is dropped.
            _Responder(objReposta, string.Empty, Valor, DateTime.MinValue, decimal.Zero, string.Empty);
        }
        
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor)
        {
            _Responder(objReposta, string.Empty, false, Valor, decimal.Zero, string.Empty);
        }

        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, decimal Valor)
        {
            _Responder(objReposta, string.Empty, false, DateTime.MinValue, Valor, string.Empty);
        }


        /// <summary>
        /// The overloads taking sComplemento differ only in passing it on; the shorter ones send
        /// string.Empty.
        /// </summary>
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, string Valor, string sComplemento)
        {
            _Responder(objReposta, Valor, false, DateTime.MinValue, decimal.Zero, sComplemento);
        }

        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor, string sComplemento)
        {
            _Responder(objReposta, string.Empty, Valor, DateTime.MinValue, decimal.Zero, sComplemento);
        }

        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor, string sComplemento)
        {
            _Responder(objReposta, string.Empty, false, Valor, decimal.Zero, sComplemento);
        }

        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, decimal Valor, string sComplemento)
        {
            _Responder(objReposta, string.Empty, false, DateTime.MinValue, Valor, sComplemento);
        }


        /// <summary>
        /// The answer definition is loaded first, when needed, because its Tipo_Resposta decides
        /// which value is stored.
        /// </summary>
        private void _Responder(clsSAC_Campanha_Pergunta_Reposta objResposta, string Valor_String, bool Valor_Booleano, DateTime Valor_DateTime, decimal Valor_Numerico, string sComplemento)
        {
            // The answer definition must already have its key set. It is loaded here, before the
            // event ID is checked.
            if (!objResposta.Carregado) objResposta.Carregar();
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            // Built on this event's connection, so its Salvar joins any transaction open on it.
            clsSAC_Campanha_Evento_Resposta objRespostaEvento = new clsSAC_Campanha_Evento_Resposta(mySessao, myConexao);
            // The event object itself is linked, not just its ID.
            objRespostaEvento.SAC_Campanha_Evento = this;
            objRespostaEvento.SAC_Campanha_Pergunta_Reposta = objResposta;
            // An answer type not listed leaves every value at its default, and the row is still
            // saved.
            if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Exclusivo || objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Multiplo) objRespostaEvento.Resposta_Booleano = Valor_Booleano;
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data) objRespostaEvento.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd"));
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data_Hora) objRespostaEvento.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd HH:mm"));
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Decimal) objRespostaEvento.Resposta_Numerica = Valor_Numerico;
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Inteiro) objRespostaEvento.Resposta_Numerica = Convert.ToInt16(Valor_Numerico);
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Texto) objRespostaEvento.Resposta_Texto = Valor_String;

            // The complement is stored for every type, including types that set no value.
            objRespostaEvento.Resposta_Complemento = sComplemento;
            // Each call builds and saves a new answer object.
            objRespostaEvento.Salvar();
        }
        #endregion
    }
}
