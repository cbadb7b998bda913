/*
 * Maps an email account row to an object and back through stored procedures on the connection
 * inherited from ClasseBase. Carregar runs one procedure that returns two tables: the first fills
 * the account fields, and the second lists the account's boxes, each of which is reloaded by its
 * own query. The password is decrypted with a key built from the trimmed, lower-cased sender.
 * Salvar inserts or updates inside a transaction, and on insert it also creates the five default
 * boxes in that same transaction, so the account and its boxes commit or roll back together. The
 * other methods fetch one box, a message count or the highest stored IMAP UID, and each needs ID
 * to be filled first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Objetos
{
    public class clsEmail_Conta : ClasseBase
    {
        /// <summary>
        /// Values are stored in emcon_tipo through Convert.ToInt16 in Salvar and cast back in
        /// _Carregar_Campos, so renumbering a member changes the meaning of rows already saved.
        /// </summary>
        public enum eEmail_Conta_Tipo
        {
            Email = 1,
            SMS = 2,
            Email_API_Maildocker = 3
        }

        /// <summary>
        /// Database key held as text. An empty value means the account has not been inserted yet,
        /// and that is how Salvar chooses between insert and update.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Nome_Amigavel { get; set; } = string.Empty;

        public string From { get; set; } = string.Empty;

        public string Host_SMTP { get; set; } = string.Empty;

        public int Porta_SMTP { get; set; } = 0;

        public string Host_IMAP { get; set; } = string.Empty;

        public int Porta_IMAP { get; set; } = 0;

        public string User { get; set; } = string.Empty;

        /// <summary>
        /// Holds the plain-text password in memory. Salvar encrypts it before sending and
        /// _Carregar_Campos decrypts it after reading.
        /// </summary>
        private string myPassword = string.Empty;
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

        /// <summary>
        /// Attachment repository key held as text. Salvar passes any non-blank value to Guid.Parse,
        /// so it must be a valid Guid or the save throws before reaching the database.
        /// </summary>
        private string myEmcon_rpool_id = string.Empty;
        public string Repositorio_Anexos_ID { get { return myEmcon_rpool_id; } }
        private clsRepositorio_Local myRepositorio_Anexos = null;
        /// <summary>
        /// Loaded on first read when a key exists and cached afterwards. _Carregar_Campos clears
        /// the cache, so the next read loads the repository that matches the freshly loaded key.
        /// </summary>
        public clsRepositorio_Local Repositorio_Anexos
        {
            get
            {
                if (myRepositorio_Anexos == null && !myEmcon_rpool_id.IsNullOrWhiteSpace())
                {
                    // Reuses the already open connection, so the repository load runs on the same
                    // connection as any work in progress.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRepositorio_Anexos = new clsRepositorio_Local(mySessao, myConexao);
                        myRepositorio_Anexos.ID = myEmcon_rpool_id;
                        myRepositorio_Anexos.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the repository gets its own
                        // connection built from the same string and closes it after loading, so no
                        // connection is left open.
                        myRepositorio_Anexos = new clsRepositorio_Local(mySessao, myConexao.String_Conexao);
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
                if (value != null) myEmcon_rpool_id = myRepositorio_Anexos.ID; else myEmcon_rpool_id = string.Empty;
            }
        }

        public eEmail_Conta_Tipo Tipo { get; set; } = eEmail_Conta_Tipo.Email;

        /// <summary>
        /// Public field that each successful load replaces with a new list; Salvar never writes
        /// these boxes back.
        /// </summary>
        public List<clsEmail_Caixa> Caixas = new List<clsEmail_Caixa>();

        public clsEmail_Conta(clsSessao objSessao) : base(objSessao) { }
        public clsEmail_Conta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEmail_Conta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns true when the account row exists. When no row comes back, the properties keep
        /// their previous values and false is returned. A blank ID throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Carregar_ID");
            // ID is text but is sent as Int, so a non-numeric ID fails when the procedure executes
            // and surfaces through the translated error below.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Multiplas_Tabelas);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Read before the DataSet is disposed on the next line, because the row count cannot
            // be taken afterwards.
            Boolean blnBool = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnBool;
        }

        /// <summary>
        /// Expects table 0 to have at least one row and table 1 to hold the box rows. Carregar
        /// checks only table 0, so the procedure must always return the second table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["emcon_id"].ToString();

            Nome_Amigavel = dsQry.Tables[0].Rows[0]["emcon_nome_amigavel"].ToString();

            From = dsQry.Tables[0].Rows[0]["emcon_from"].ToString();

            Host_SMTP = dsQry.Tables[0].Rows[0]["emcon_host"].ToString();

            // A null port becomes 0. Convert.ToInt16 takes values only up to 32767, so a larger
            // stored number throws an OverflowException here.
            if (!dsQry.Tables[0].Rows[0]["emcon_port"].Equals(DBNull.Value)) Porta_SMTP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port"]);
            else Porta_SMTP = 0;

            // When the IMAP host column is null, the property keeps whatever value it had before
            // this load. The ports, by contrast, are reset to 0.
            if (!dsQry.Tables[0].Rows[0]["emcon_host_imap"].Equals(DBNull.Value)) Host_IMAP = dsQry.Tables[0].Rows[0]["emcon_host_imap"].ToString();

            if (!dsQry.Tables[0].Rows[0]["emcon_port_imap"].Equals(DBNull.Value)) Porta_IMAP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port_imap"]);
            else Porta_IMAP = 0;

            User = dsQry.Tables[0].Rows[0]["emcon_user"].ToString();

            // From has to be assigned above this line, because the decryption key comes from it;
            // reversing these two assignments would decrypt with the previous sender.
            myPassword = new Criptografia(From.Trim().ToLower()).Descriptografar(dsQry.Tables[0].Rows[0]["emcon_pass"].ToString(), System.Security.Cryptography.CipherMode.ECB); //Chave = Email

            // Parsed from the column's text, so the value must render as True or False for
            // Convert.ToBoolean to succeed.
            IsBodyHTML = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_is_body_html"].ToString());

            UseSSL = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_ssl"]);

            StartTLS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_starttls"]);

            // The cast does no validation: a stored number outside 1 to 3 produces an enum value
            // that has no named member, without raising an error.
            Tipo = (eEmail_Conta_Tipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_tipo"]);

            myEmcon_rpool_id = dsQry.Tables[0].Rows[0]["emcon_rpool_id"].ToString();
            // Clearing the cache makes the next read of Repositorio_Anexos load the repository for
            // the key just read.
            myRepositorio_Anexos = null;

            Caixas = new List<clsEmail_Caixa>();
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                clsEmail_Caixa objCaixa = new clsEmail_Caixa(mySessao, myConexao);
                objCaixa.ID = dr["emcai_id"].ToString();
                // Each box runs its own query on the same connection, so an account with 5 boxes
                // costs 6 round trips in total.
                objCaixa.Carregar();
                Caixas.Add(objCaixa);
            }
        }

        /// <summary>
        /// Every field is sent on both the insert and the update path, so properties left at their
        /// defaults overwrite the stored values.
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
            // The key is derived from the current From, so after From changes, this save
            // re-encrypts the password under the new key and Carregar can still decrypt it.
            Criptografia objCriptografia = new Criptografia(From.Trim().ToLower()); //Chave = Email
            objSP.Adicionar_Parametro("@emcon_pass", SqlDbType.VarChar, objCriptografia.Criptografar(myPassword, System.Security.Cryptography.CipherMode.ECB));
            objSP.Adicionar_Parametro("@emcon_is_body_html", SqlDbType.Bit, IsBodyHTML);
            objSP.Adicionar_Parametro("@emcon_use_ssl", SqlDbType.Bit, UseSSL);
            objSP.Adicionar_Parametro("@emcon_use_starttls", SqlDbType.Bit, StartTLS);
            objSP.Adicionar_Parametro("@emcon_host_imap", SqlDbType.VarChar, Host_IMAP);
            objSP.Adicionar_Parametro("@emcon_port_imap", SqlDbType.VarChar, Porta_IMAP);
            if (!myEmcon_rpool_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(myEmcon_rpool_id));
            else
                objSP.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // Captured before the try because _Salvar_Inserir_Caixas_Padrao assigns ID, and after
            // that ID alone could no longer tell the catch block that this call was an insert.
            bool bInserir = string.IsNullOrWhiteSpace(ID);

            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);
                // The default boxes are saved inside the same transaction, so a failure in any one
                // of them rolls back the new account as well.
                if (bInserir) _Salvar_Inserir_Caixas_Padrao(objSP);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception excErro)
            {
                // Rolls back only if a transaction is still open, because the failure may have
                // happened in Transacao_Begin itself or after the commit.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                if (bInserir)
                {
                    // Clearing ID again means a retry takes the insert path, instead of updating a
                    // row that was rolled back.
                    ID = string.Empty;
                    myCarregado = false;
                }
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        private void _Salvar_Inserir_Caixas_Padrao(Stored_Procedure objSP)
        {
            ID = objSP.Retorno_Valor.ToString();
            myCarregado = true;

            //Caixa de Entrada
            clsEmail_Caixa entrada = new clsEmail_Caixa(mySessao, myConexao);
            // Each box sets a single type flag, and the clsEmail_Caixa setters clear the others,
            // so the five boxes end up with five different types.
            entrada.Conta = this;
            entrada.Nome = "Caixa de Entrada";
            entrada.Caixa_Entrada = true;
            entrada.Salvar();

            //Caixa de Saída
            clsEmail_Caixa saida = new clsEmail_Caixa(mySessao, myConexao);
            saida.Conta = this;
            saida.Nome = "Caixa de Saída";
            saida.Caixa_Saida = true;
            saida.Salvar();

            //Caixa de Itens Enviados
            clsEmail_Caixa enviados = new clsEmail_Caixa(mySessao, myConexao);
            enviados.Conta = this;
            enviados.Nome = "Itens Enviados";
            enviados.Caixa_Enviados = true;
            enviados.Salvar();

            //Caixa de Itens Excluídos
            clsEmail_Caixa excluidos = new clsEmail_Caixa(mySessao, myConexao);
            excluidos.Conta = this;
            excluidos.Nome = "Itens Excluídos";
            excluidos.Caixa_Excluidos = true;
            excluidos.Salvar();

            //Caixa de Erros de Envio
            clsEmail_Caixa erros = new clsEmail_Caixa(mySessao, myConexao);
            erros.Conta = this;
            erros.Nome = "Erros de Envio";
            erros.Caixa_Erro = true;
            erros.Salvar();
        }

        /// <summary>
        /// Deletes by ID outside any transaction. The object's fields are left untouched, so
        /// calling Salvar on this instance afterwards would take the update path.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Excluir");
            objSP.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Builds each account with a null session on the given connection and calls Carregar for
        /// every row. The cost is one query for the list, plus one per account, plus one per box.
        /// </summary>
        public static List<clsEmail_Conta> Pegar_Contas(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Contas");
            objConexao.Carregar_Stored_Procedure(objSP);

            List<clsEmail_Conta> lstRetorno = new List<clsEmail_Conta>();

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail_Conta item = new clsEmail_Conta(null, objConexao);
                item.ID = dr["emcon_id"].ToString();
                item.Carregar();
                lstRetorno.Add(item);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Reads the Total column of the first row; a result with no rows would throw rather than
        /// return false.
        /// </summary>
        public bool Possui_Mensagens()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Possui_Mensagem");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);
            return (Convert.ToInt64(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0);
        }

        /// <summary>
        /// Returns null when no outbox row comes back; otherwise it returns a fully loaded box on
        /// the shared connection. The three lookups below follow the same pattern with different
        /// procedures.
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Saida()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Saida");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objRetorno = new clsEmail_Caixa(mySessao, myConexao);
                objRetorno.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objRetorno.Carregar();
                return objRetorno;
            }
            else
            {
                return null;
            }
        }

        public clsEmail_Caixa Pegar_Caixa_Itens_Enviados()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Enviados");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objRetorno = new clsEmail_Caixa(mySessao, myConexao);
                objRetorno.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objRetorno.Carregar();
                return objRetorno;
            }
            else
            {
                return null;
            }
        }

        public clsEmail_Caixa Pegar_Caixa_Erro()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Erro");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objRetorno = new clsEmail_Caixa(mySessao, myConexao);
                objRetorno.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objRetorno.Carregar();
                return objRetorno;
            }
            else
            {
                return null;
            }
        }

        public clsEmail_Caixa Pegar_Caixa_Entrada()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Entrada");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objRetorno = new clsEmail_Caixa(mySessao, myConexao);
                objRetorno.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objRetorno.Carregar();
                return objRetorno;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the raw DataSet without disposing it, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Returns 0 when the procedure returns no rows.
        /// </summary>
        public int Pegar_Ultimo_IMAP_UID()
        {
            //Busca o maior UID armazenado no banco

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Ultimo_IMAP_UID");
            objSP.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["email_imap_uid"]);
            }
            else
            {
                return 0;
            }
        }

    }

}
