/*
 * Stores email boxes and email accounts through stored procedures on the ClasseBase connection;
 * each loads by key, chooses insert or update from a blank or filled ID, and fetches related
 * objects only when first read. A box carries one of five mutually exclusive type flags plus the
 * key of its account, loads that account on demand through Conta, and can list its emails as
 * lightweight objects. An account load fills its fields, decrypts the password with a key made
 * from the trimmed, lower-cased sender, and reloads each listed box. Saving a new account creates
 * its five default boxes in the same transaction. Carregar, Excluir and every lookup throw when ID
 * is blank.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Keeps its type as five flags of which at most one stays true through the setters, and holds
    /// the owning account's key apart from the cached account object.
    /// </summary>
    public class clsEmail_Caixa : ClasseBase
    {
        #region Propriedades do objeto

        private string myID = string.Empty;
        private string myNome = string.Empty;

        public string ID
        {
            get
            {
                return myID;
            }

            set
            {
                myID = value;
            }
        }
        public string Nome
        {
            get
            {
                return myNome;
            }

            set
            {
                myNome = value;
            }
        }

        /// <summary>
        /// Owning account's key held as text and sent as Int by Salvar. It becomes null when Conta
        /// is set to null, which the getter's IsNullOrEmpty check covers.
        /// </summary>
        private string myEmcai_emcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta = null;
        public clsEmail_Conta Conta
        {
            get
            {
                // Loads the account only once. _Carregar_Campos clears the cached object, so a box
                // reloaded with a different key fetches the matching account on the next read.
                if (myEmail_Conta is null && !string.IsNullOrEmpty(myEmcai_emcon_id))
                {
                    // An open shared connection is reused, so the load runs alongside whatever
                    // else is using that connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = myEmcai_emcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the account loads on a connection of
                        // its own built from the same string. Its boxes load during that Carregar,
                        // before the connection is closed on the next lines.
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
                        myEmail_Conta.ID = myEmcai_emcon_id;
                        myEmail_Conta.Carregar();
                        myEmail_Conta.Conexao.Fechar();
                    }
                }
                return myEmail_Conta;
            }
            set
            {
                myEmail_Conta = value;
                // Copies the account's current ID, so the account must already have its key: a box
                // given an unsaved account stores an empty key. Setting null stores null.
                myEmcai_emcon_id = myEmail_Conta?.ID;
            }
        }

        private bool myCaixa_Entrada = false;
        private bool myCaixa_Saida = false;
        private bool myCaixa_Enviados = false;
        private bool myCaixa_Excluidos = false;
        private bool myCaixa_Erro = false;
        public bool Caixa_Entrada
        {
            get
            {
                return myCaixa_Entrada;
            }
            set
            {
                myCaixa_Entrada = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Saida
        {
            get
            {
                return myCaixa_Saida;
            }
            set
            {
                myCaixa_Saida = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Enviados
        {
            get
            {
                return myCaixa_Enviados;
            }
            set
            {
                myCaixa_Enviados = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Excluidos
        {
            get
            {
                return myCaixa_Excluidos;
            }
            set
            {
                myCaixa_Excluidos = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Erro
        {
            get
            {
                return myCaixa_Erro;
            }
            set
            {
                myCaixa_Erro = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        /// <summary>
        /// Keeps at most one flag true, with precedence Entrada, Saida, Enviados, Excluidos, Erro.
        /// For example, with Caixa_Saida already true, setting Caixa_Enviados to true runs this
        /// method, which finds Saida first and clears Enviados again. To change a box's type, set
        /// the earlier flag to false before setting the new one. When every flag is false, nothing
        /// changes.
        /// </summary>
        private void _Ajustar_Tipo_Caixa()
        {
            if (myCaixa_Entrada)
            {
                myCaixa_Saida = false;
                myCaixa_Enviados = false;
                myCaixa_Excluidos = false;
                myCaixa_Erro = false;
            }
            else if (myCaixa_Saida)
            {
                myCaixa_Entrada = false;
                myCaixa_Enviados = false;
                myCaixa_Excluidos = false;
                myCaixa_Erro = false;
            }
            else if (myCaixa_Enviados)
            {
                myCaixa_Entrada = false;
                myCaixa_Saida = false;
                myCaixa_Excluidos = false;
                myCaixa_Erro = false;
            }
            else if (myCaixa_Excluidos)
            {
                myCaixa_Entrada = false;
                myCaixa_Saida = false;
                myCaixa_Enviados = false;
                myCaixa_Erro = false;
            }
            else if (myCaixa_Erro)
            {
                myCaixa_Entrada = false;
                myCaixa_Saida = false;
                myCaixa_Enviados = false;
                myCaixa_Excluidos = false;
            }
        }

        #endregion

        #region Métodos e funções auxiliares

        /// <summary>
        /// Passes a null session to the base class.
        /// </summary>
        public clsEmail_Caixa() : base(null)
        {
        }

        public clsEmail_Caixa(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmail_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmail_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Inserts when myID is blank and updates otherwise. After a successful insert, the
        /// returned key becomes the ID, so the next save updates that row.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Alterar");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@emcai_nome", SqlDbType.VarChar, myNome);
            // Must already hold the owning account's key, which the Conta setter copies from the
            // account.
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, myEmcai_emcon_id);

            objSP.Adicionar_Parametro("@emcai_entrada", SqlDbType.Bit, myCaixa_Entrada);
            objSP.Adicionar_Parametro("@emcai_saida", SqlDbType.Bit, myCaixa_Saida);
            objSP.Adicionar_Parametro("@emcai_enviados", SqlDbType.Bit, myCaixa_Enviados);
            objSP.Adicionar_Parametro("@emcai_excluidos", SqlDbType.Bit, myCaixa_Excluidos);

            // Sent on every update, but on insert only when the error flag is true; inserting any
            // other box type runs the procedure without this parameter.
            if (!string.IsNullOrWhiteSpace(myID) || myCaixa_Erro)
                objSP.Adicionar_Parametro("@emcai_erro", SqlDbType.Bit, myCaixa_Erro);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // myID is still blank only when this call inserted a row, and in that case the @chave
            // output supplies the new key.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether the row exists. When no row comes back, the fields keep their previous
        /// values. A blank ID throws before the query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Caixa_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // Taken before the DataSet is disposed, since the count cannot be read afterwards.
            bool fExistem_Dados = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return fExistem_Dados;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["emcai_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["emcai_nome"].ToString();
            myEmcai_emcon_id = dsQry.Tables[0].Rows[0]["emcai_emcon_id"].ToString();
            // Drops the cached account so that Conta loads the account matching the key just read.
            myEmail_Conta = null;
            // The flags are assigned to the fields directly, bypassing _Ajustar_Tipo_Caixa, so the
            // stored values are taken as they are.
            myCaixa_Entrada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_entrada"]);
            myCaixa_Saida = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_saida"]);
            myCaixa_Enviados = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_enviados"]);
            myCaixa_Excluidos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_excluidos"]);

            // When the result has no emcai_erro column, the box is treated as not being an error
            // box.
            if (dsQry.Tables[0].Columns.Contains("emcai_erro"))
                myCaixa_Erro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_erro"]);
            else
                myCaixa_Erro = false;
        }

        #endregion

        #region Métodos e funções adicionais (se for o caso)

        /// <summary>
        /// Runs one query and returns one clsEmail per row, each carrying only ID and Data; no
        /// other email field is loaded and Carregar is never called on them.
        /// </summary>
        public List<clsEmail> Pegar_Emails() 
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Caixa_Pegar_Emails");

            objSP.Adicionar_Parametro("@email_encai_id", SqlDbType.Int, myID);

            myConexao.Carregar_Stored_Procedure(objSP);

            var olst = new List<clsEmail>();
            
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                var oEmail = new clsEmail(mySessao, myConexao)
                {
                    ID = dr["email_id"].ToString(),
                    Data = Convert.ToDateTime(dr["email_data"])
                };
                olst.Add(oEmail);
            }

            return olst;
        }

        #endregion
    }

    /// <summary>
    /// Account fields mirror the emcon_ columns. The password is kept in plain text in memory and
    /// is encrypted only on the way to the database.
    /// </summary>
    public class clsEmail_Conta : ClasseBase
    {
        #region Propriedades do objeto

        private string myPassword = string.Empty;
        /// <summary>
        /// Cache behind Repositorio_Anexos; _Carregar_Campos resets it on every load.
        /// </summary>
        private Objetos.Repositorio.clsRepositorio_Local myRepositorio_Anexos = null;
        /// <summary>
        /// Public field that each successful load replaces with a new list; Salvar never writes
        /// these boxes back.
        /// </summary>
        public List<clsEmail_Caixa> Caixas = new List<clsEmail_Caixa>();

        /// <summary>
        /// Empty means the account has not been inserted yet, and that is how Salvar chooses
        /// between insert and update.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome_Amigavel { get; set; } = string.Empty;
        public string From { get; set; } = string.Empty;
        public string Host_SMTP { get; set; } = string.Empty;

        public string Host_IMAP { get; set; } = string.Empty;

        public int Porta_SMTP { get; set; } = 0;
        public int Porta_IMAP { get; set; } = 0;

        public string User { get; set; } = string.Empty;
        public string Password 
        {
            get
            {
                return myPassword;
            }
            set
            {
                myPassword = value;
            }
        }
        public bool IsBodyHTML { get; set; } = false;
        public bool UseSSL { get; set; } = false;
        public bool StartTLS { get; set; } = false;
        public eEmail_Conta_Tipo Tipo { get; set; } = eEmail_Conta_Tipo.Email;

        /// <summary>
        /// Attachment repository key held as text. Salvar passes any non-blank value to Guid.Parse,
        /// so it must be a valid Guid.
        /// </summary>
        private string myEmcon_rpool_id = string.Empty;
        public string Repositorio_Anexos_ID
        {
            get { return myEmcon_rpool_id; }
        }

        public Objetos.Repositorio.clsRepositorio_Local Repositorio_Anexos
        {
            get
            {
                // Loads only when there is no cached object and a non-blank key exists; with a
                // blank key the getter returns null.
                if (myRepositorio_Anexos == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myEmcon_rpool_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRepositorio_Anexos = new Objetos.Repositorio.clsRepositorio_Local(mySessao, myConexao);
                        myRepositorio_Anexos.ID = myEmcon_rpool_id;
                        myRepositorio_Anexos.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the repository loads on its own
                        // connection from the same string, which is closed straight after.
                        myRepositorio_Anexos = new Objetos.Repositorio.clsRepositorio_Local(mySessao, myConexao.String_Conexao);
                        myRepositorio_Anexos.ID = myEmcon_rpool_id;
                        myRepositorio_Anexos.Carregar();
                        myRepositorio_Anexos.Conexao.Fechar();
                    }
                }

                return myRepositorio_Anexos;
            }
            set
            {
                myRepositorio_Anexos = value;
                // Keeps the key in step with the object, so the next Salvar writes either the new
                // repository's key or a null key.
                if (value != null)
                    myEmcon_rpool_id = myRepositorio_Anexos.ID;
                else
                    myEmcon_rpool_id = string.Empty;
                    
            }
        }

        #endregion

        #region Métodos e funções auxiliares

        public clsEmail_Conta(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmail_Conta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmail_Conta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when the account row exists. When no row comes back, the fields keep their
        /// previous values. A blank ID throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Carregar_ID");

            // The text ID is sent as Int, so a non-numeric ID fails when the procedure executes
            // and is rethrown through Traduzir_Erro.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // Taken before the DataSet is disposed, since the count cannot be read afterwards.
            bool fExistem_Dados = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return fExistem_Dados;
        }
    
        /// <summary>
        /// Needs table 0 to have at least one row and table 1 to hold the box rows. Carregar checks
        /// only table 0, so the procedure must always return the second table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["emcon_id"].ToString();
            Nome_Amigavel = dsQry.Tables[0].Rows[0]["emcon_nome_amigavel"].ToString();
            From = dsQry.Tables[0].Rows[0]["emcon_from"].ToString();
            Host_SMTP = dsQry.Tables[0].Rows[0]["emcon_host"].ToString();
            // A null port becomes 0. Convert.ToInt16 takes values only up to 32767, so a larger
            // stored number throws here.
            if (!dsQry.Tables[0].Rows[0]["emcon_port"].Equals(DBNull.Value))
                Porta_SMTP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port"]);
            else
                Porta_SMTP = 0;

            // A null IMAP host leaves the property at whatever value it had before this load.
            if (!dsQry.Tables[0].Rows[0]["emcon_host_imap"].Equals(DBNull.Value))
                Host_IMAP = dsQry.Tables[0].Rows[0]["emcon_host_imap"].ToString();

            if (!dsQry.Tables[0].Rows[0]["emcon_port_imap"].Equals(DBNull.Value))
                Porta_IMAP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port_imap"]);
            else
                Porta_IMAP = 0;

            User = dsQry.Tables[0].Rows[0]["emcon_user"].ToString();
            // From, assigned a few lines above, supplies the key. The decryption must follow that
            // assignment, or it would use the previous sender.
            myPassword = new Criptografia(From.Trim().ToLower()).Descriptografar(dsQry.Tables[0].Rows[0]["emcon_pass"].ToString(), System.Security.Cryptography.CipherMode.ECB);
            // Parsed from the column's text, which must read True or False for Convert.ToBoolean
            // to succeed.
            IsBodyHTML = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_is_body_html"].ToString());
            UseSSL = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_ssl"]);
            StartTLS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_starttls"]);
            // The cast does no validation: a stored number outside 1 to 3 yields an enum value
            // with no named member.
            Tipo = (eEmail_Conta_Tipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_tipo"]);
            
            myEmcon_rpool_id = dsQry.Tables[0].Rows[0]["emcon_rpool_id"].ToString();
            // Clearing the cache makes Repositorio_Anexos load the repository for the key just
            // read.
            myRepositorio_Anexos = null;

            Caixas = new List<clsEmail_Caixa>();
            // Each box row is reloaded through its own Carregar on the shared connection, so 5
            // boxes add 5 queries.
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                var oCaixa = new clsEmail_Caixa(mySessao, myConexao)
                {
                    ID = dr["emcai_id"].ToString()
                };
                oCaixa.Carregar();
                Caixas.Add(oCaixa);
            }
        }

        /// <summary>
        /// Every field is sent on both paths, so properties left at their defaults overwrite the
        /// stored values during an update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsEmail_Conta_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // Sent as null on insert only; the update path never sends this parameter.
                objSP.Adicionar_Parametro("@emcon_emass_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEmail_Conta_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@emcon_tipo", SqlDbType.TinyInt, Convert.ToInt16(Tipo));
            objSP.Adicionar_Parametro("@emcon_nome_amigavel", SqlDbType.VarChar, Nome_Amigavel);
            objSP.Adicionar_Parametro("@emcon_from", SqlDbType.VarChar, From);
            objSP.Adicionar_Parametro("@emcon_host", SqlDbType.VarChar, Host_SMTP);
            objSP.Adicionar_Parametro("@emcon_port", SqlDbType.VarChar, Porta_SMTP);
            objSP.Adicionar_Parametro("@emcon_user", SqlDbType.VarChar, User);

            // The key comes from the current From, trimmed and lower-cased, so " Name@Host " and
            // "name@host" give the same key and Carregar can decrypt the result.
            var oCrypto = new CALTARIX.Criptografia(From.Trim().ToLower());
            objSP.Adicionar_Parametro("@emcon_pass", SqlDbType.VarChar, oCrypto.Criptografar(myPassword, System.Security.Cryptography.CipherMode.ECB));

            objSP.Adicionar_Parametro("@emcon_is_body_html", SqlDbType.Bit, IsBodyHTML);
            objSP.Adicionar_Parametro("@emcon_use_ssl", SqlDbType.Bit, UseSSL);
            objSP.Adicionar_Parametro("@emcon_use_starttls", SqlDbType.Bit, StartTLS);
            objSP.Adicionar_Parametro("@emcon_host_imap", SqlDbType.VarChar, Host_IMAP);
            objSP.Adicionar_Parametro("@emcon_port_imap", SqlDbType.VarChar, Porta_IMAP);

            // Guid.Parse throws a FormatException on a key that is not a Guid, before the
            // transaction starts.
            if (!string.IsNullOrWhiteSpace(myEmcon_rpool_id))
                objSP.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(myEmcon_rpool_id));
            else
                objSP.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // Captured before the try because _Salvar_Inserir_Caixas_Padrao assigns ID, after
            // which the catch block could no longer tell from ID that this call was an insert.
            bool Inserindo = string.IsNullOrWhiteSpace(ID);

            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                // The boxes are saved inside the same transaction, so a failure in any one of them
                // rolls back the new account too.
                if(Inserindo)
                {
                    _Salvar_Inserir_Caixas_Padrao(objSP);
                }
                    
                myConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only if a transaction is still open, since the failure may have
                // happened in Transacao_Begin or after the commit.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                if (Inserindo)
                {
                    // Restoring an empty ID makes a retry take the insert path again, instead of
                    // updating a row that was rolled back.
                    ID = string.Empty;
                    myCarregado = false;
                }
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        private void _Salvar_Inserir_Caixas_Padrao(Stored_Procedure objSP)
        {
            ID = objSP.Retorno_Valor.ToString();
            myCarregado = true;

            new clsEmail_Caixa(mySessao, myConexao)
            {
                // Object initializers assign in the order written, so Conta copies this account's
                // new ID into the box before Salvar runs.
                Conta = this,
                Nome = "Caixa de Entrada",
                Caixa_Entrada = true,
            }.Salvar();

            new clsEmail_Caixa(mySessao, myConexao)
            {
                Conta = this,
                Nome = "Caixa de Saída",
                Caixa_Saida = true,
            }.Salvar();

            new clsEmail_Caixa(mySessao, myConexao)
            {
                Conta = this,
                Nome = "Itens Enviados",
                Caixa_Enviados = true,
            }.Salvar();

            new clsEmail_Caixa(mySessao, myConexao)
            {
                Conta = this,
                Nome = "Itens Excluídos",
                Caixa_Excluidos = true,
            }.Salvar();

            // The error box is the only default box that sends @emcai_erro on insert, because
            // clsEmail_Caixa.Salvar adds that parameter only when the flag is true.
            new clsEmail_Caixa(mySessao, myConexao)
            {
                Conta = this,
                Nome = "Erros de Envio",
                Caixa_Erro = true,
            }.Salvar();
        }

        /// <summary>
        /// SMS and Email_API_Maildocker take 2 and 3 implicitly, counting on from Email = 1.
        /// Inserting a member above them would renumber them and change the meaning of stored
        /// emcon_tipo values.
        /// </summary>
        public enum eEmail_Conta_Tipo
        {
            Email = 1,
            SMS,
            Email_API_Maildocker
        }

        /// <summary>
        /// Deletes by ID outside any transaction. The fields stay as they are, so a later Salvar on
        /// this instance takes the update path.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Excluir");
            objSP.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #region Métodos e funções adicionais (se for o caso)

        /// <summary>
        /// Builds each account with a null session on the given connection and loads it fully. The
        /// cost is one query for the list, plus one per account, plus one per box.
        /// </summary>
        static public List<clsEmail_Conta> Pegar_Contas(ConexaoSqlClient objConexao) 
        {
            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Contas");

            objConexao.Carregar_Stored_Procedure(objSP);

            var olst = new List<clsEmail_Conta>();
            
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                var oConta = new clsEmail_Conta(null, objConexao)
                {
                    ID = dr["emcon_id"].ToString()
                     
                };
                oConta.Carregar();
                olst.Add(oConta);
            }
            return olst;
        }

        /// <summary>
        /// Reads Total from the first row and converts it to Int64, so both int and bigint counts
        /// work; a result with no rows would throw.
        /// </summary>
        public bool Possui_Mensagens()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Possui_Mensagem");

            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);
            
            myConexao.Carregar_Stored_Procedure(objSP);

            return Convert.ToInt64(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Returns null when no outbox row comes back; otherwise it returns a fully loaded box on
        /// the shared connection.
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Saida()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Saida");

            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var oCaixa = new clsEmail_Caixa(mySessao, myConexao)
                {
                    ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString()
                };
                oCaixa.Carregar();

                return oCaixa;
            }

            return null;
        }

        /// <summary>
        /// Same pattern as Pegar_Caixa_Saida, using the procedure for the sent-items box.
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Itens_Enviados()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Enviados");

            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var oCaixa = new clsEmail_Caixa(mySessao, myConexao)
                {
                    ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString()
                };
                oCaixa.Carregar();

                return oCaixa;
            }

            return null;
        }

        /// <summary>
        /// Same pattern, returning the box that has the error flag, or null when there is none.
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Erro()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Erro");

            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var oCaixa = new clsEmail_Caixa(mySessao, myConexao)
                {
                    ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString()
                };
                oCaixa.Carregar();

                return oCaixa;
            }

            return null;
        }

        /// <summary>
        /// Same pattern, returning the inbox, or null when the account has none.
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Entrada()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Entrada");

            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var oCaixa = new clsEmail_Caixa(mySessao, myConexao)
                {
                    ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString()
                };
                oCaixa.Carregar();

                return oCaixa;
            }

            return null;
        }

        /// <summary>
        /// Returns the raw DataSet without disposing it, so the caller owns it.
        /// </summary>
        static public System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the email_imap_uid value from the first row, or 0 when the procedure returns no
        /// rows.
        /// </summary>
        public int Pegar_Ultimo_IMAP_UID()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Ultimo_IMAP_UID");

            objSP.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
               return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["email_imap_uid"]);

            }
            return 0;
        }

        #endregion
    }
}
