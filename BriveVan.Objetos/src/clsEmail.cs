/*
 * Represents one stored e-mail message and its attachments, with stored procedures for saving,
 * loading, moving it between boxes, recording errors and retries, and sending it over SMTP. Salvar
 * inserts or updates depending on whether ID is blank. Carregar and the lookup by account, sender,
 * date and subject fill the fields through _Carregar_Campos, which then loads every attachment as
 * a clsEmail_Anexo. Caixa and Template_Email are loaded lazily from stored ids, sharing this
 * object's connection when it is open and otherwise opening and closing one of their own.
 * Envia_Email sends the message, then records the outcome by setting Caixa_Id and Erros and
 * calling Salvar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    public class clsEmail : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Origem { get; set; } = string.Empty;
        public string Destino { get; set; } = string.Empty;
        public string Destino_CC { get; set; } = string.Empty;
        public string Destino_CCO { get; set; } = string.Empty;
        public string Assunto { get; set; } = string.Empty;
        public string Corpo { get; set; } = string.Empty;
        public string Erros { get; set; } = string.Empty;
        public string Caixa_Id { get; set; } = string.Empty;
        /// <summary>
        /// Replaced with a new list each time fields are loaded, so a list reference a caller took
        /// earlier does not receive the new attachments.
        /// </summary>
        public List<clsEmail_Anexo> Anexos { get; private set; } = new List<clsEmail_Anexo>();

        /// <summary>
        /// Cache for the Caixa property. The setter sets it together with Caixa_Id, but the getter
        /// consults Caixa_Id only while this cache is empty.
        /// </summary>
        private clsEmail_Caixa myCaixa = null;
        public clsEmail_Caixa Caixa
        {
            get {
                // Loads only while nothing is cached and Caixa_Id is not empty; with an empty
                // Caixa_Id and no cache the getter returns null.
                if (myCaixa == null && Caixa_Id != string.Empty)
                {
                    // With an open connection the box reuses it. Otherwise the box gets its own
                    // connection from the connection string, which is closed right after the load.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCaixa = new clsEmail_Caixa(mySessao, this.myConexao);
                        myCaixa.ID = Caixa_Id;
                        myCaixa.Carregar();
                    }
                    else
                    {
                        myCaixa = new clsEmail_Caixa(mySessao, this.myConexao.String_Conexao);
                        myCaixa.ID = Caixa_Id;
                        myCaixa.Carregar();
                        myCaixa.Conexao.Fechar();
                    }
                }
                return myCaixa; }
            set 
            {
                myCaixa = value;
                this.Caixa_Id = myCaixa.ID;
            }
        }

        private clsEmail_Template myTemplate_Email = null;
        /// <summary>
        /// Template id as read from email_emtpl_id, kept apart from the cached template so the
        /// template itself is loaded only when Template_Email is read.
        /// </summary>
        private string myEmail_emtpl_id = string.Empty;
        public clsEmail_Template Template_Email
        {
            get
            {
                if (myTemplate_Email == null && !string.IsNullOrEmpty(this.myEmail_emtpl_id))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTemplate_Email = new clsEmail_Template(mySessao, this.myConexao);
                        myTemplate_Email.ID = this.myEmail_emtpl_id;
                        myTemplate_Email.Carregar();
                    }
                    else
                    {
                        myTemplate_Email = new clsEmail_Template(mySessao, this.myConexao.String_Conexao);
                        myTemplate_Email.ID = this.myEmail_emtpl_id;
                        myTemplate_Email.Carregar();
                        myTemplate_Email.Conexao.Fechar();
                    }
                }
                return myTemplate_Email;
            }
            set 
            {
                myTemplate_Email = value;
                // A null template sets the id to null, and Salvar then sends @email_emtpl_id as
                // NULL because IsNullOrWhiteSpace treats null as blank.
                this.myEmail_emtpl_id = myTemplate_Email?.ID;
            }
        }

        public int IMAP_UID { get; set; } = 0;

        /// <summary>
        /// Set from email_tentativas on load or by Atualizar_Mensagem_Erro, and reset to 0 by
        /// Reenviar; callers cannot set it.
        /// </summary>
        public int Tentativas { get; private set; }

        /// <summary>
        /// Set only by Atualizar_Mensagem_Erro from the database, with NULL becoming 0, and reset
        /// to 0 by Reenviar.
        /// </summary>
        public int Minutos_Desde_Primeira_Falha { get; private set; }

        public clsEmail() : base((clsSessao)null)
        {
        }

        public clsEmail(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmail(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmail(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure objProcedure;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objProcedure = new Stored_Procedure("sp_clsEmail_Salvar_Inserir_V2");
                objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objProcedure = new Stored_Procedure("sp_clsEmail_Salvar_Atualizar_V2");
                objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);
            }

            objProcedure.Adicionar_Parametro("@email_data", SqlDbType.DateTime, Data);
            objProcedure.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, Origem);
            objProcedure.Adicionar_Parametro("@email_destino", SqlDbType.VarChar, Destino);
            objProcedure.Adicionar_Parametro("@email_destino_cc", SqlDbType.VarChar, Destino_CC);
            objProcedure.Adicionar_Parametro("@email_destino_cco", SqlDbType.VarChar, Destino_CCO);
            objProcedure.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, Assunto);
            objProcedure.Adicionar_Parametro("@email_corpo", SqlDbType.VarChar, Corpo);
            objProcedure.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, Erros);
            objProcedure.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, this.Caixa_Id);

            if (!string.IsNullOrWhiteSpace(this.myEmail_emtpl_id))
            {
                objProcedure.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, myEmail_emtpl_id);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, DBNull.Value);
            }

            objProcedure.Adicionar_Parametro("@email_imap_uid", SqlDbType.Int, IMAP_UID);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            
            // The generated key becomes ID only after an insert, so calling Salvar again on the
            // same object runs the update.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false and leaves the current fields untouched when no row has this ID. A found
        /// row also reloads the attachment list.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Carregar_ID");

            objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if(objProcedure.Retorno_DataSet.Tables[0].Rows.Count>0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Origem and Data are required, while Assunto is sent even when empty. On a match only ID
        /// is taken from the first row. With bCarregar_Completo the result of Carregar is returned;
        /// otherwise the method returns true without reading the other fields.
        /// </summary>
        public bool Carregar_Por_Conta_Origem_Data_Assunto(clsEmail_Conta obJConta_Pesquisada,bool bCarregar_Completo)
        {
            if (string.IsNullOrWhiteSpace(this.Origem))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Origem"));
            }

            if (this.Data == DateTime.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Carregar_Por_Conta_Origem_Data_Assunto");

            objProcedure.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, obJConta_Pesquisada.ID);
            objProcedure.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, this.Origem);
            objProcedure.Adicionar_Parametro("@email_data", SqlDbType.DateTime, this.Data);
            objProcedure.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, this.Assunto);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this.ID = objProcedure.Retorno_DataSet.Tables[0].Rows[0]["email_id"].ToString();

                if (bCarregar_Completo)
                { return this.Carregar(); }
                else
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// email_data is cast straight to DateTime, so the row must hold a non-NULL value there.
        /// email_tentativas and email_imap_uid are read only when the result set has those columns;
        /// when they are missing the row still loads, with both values at 0.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["email_id"].ToString();
            this.Data = (DateTime)dsQry.Tables[0].Rows[0]["email_data"];
            this.Origem = dsQry.Tables[0].Rows[0]["email_origem"].ToString();
            this.Destino = dsQry.Tables[0].Rows[0]["email_destino"].ToString();
            this.Destino_CC = dsQry.Tables[0].Rows[0]["email_destino_cc"].ToString();
            this.Destino_CCO = dsQry.Tables[0].Rows[0]["email_destino_cco"].ToString();
            this.Assunto = dsQry.Tables[0].Rows[0]["email_assunto"].ToString();
            this.Corpo = dsQry.Tables[0].Rows[0]["email_corpo"].ToString();
            this.Erros = dsQry.Tables[0].Rows[0]["email_erros"].ToString();
            this.Caixa_Id = dsQry.Tables[0].Rows[0]["email_emcai_id"].ToString();
            this.myEmail_emtpl_id = dsQry.Tables[0].Rows[0]["email_emtpl_id"].ToString();

            if(dsQry.Tables[0].Columns.Contains("email_tentativas"))
                this.Tentativas = Convert.ToInt32(dsQry.Tables[0].Rows[0]["email_tentativas"]);
            else
                this.Tentativas = 0;

            if (dsQry.Tables[0].Columns.Contains("email_imap_uid") && dsQry.Tables[0].Rows[0]["email_imap_uid"] != DBNull.Value)
                this.IMAP_UID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["email_imap_uid"]);
            else
                this.IMAP_UID = 0;

            // Runs last because the attachment query is keyed by the ID set just above.
            _Carregar_Anexos();
        }

        /// <summary>
        /// Runs one query for the attachment ids and then one Carregar per attachment, all on this
        /// object's connection. The attachments do not point back to this instance; reading their
        /// Email property loads a separate clsEmail.
        /// </summary>
        private void _Carregar_Anexos()
        {
            this.Anexos = new List<clsEmail_Anexo>();

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Carregar_Anexos");

            objProcedure.Adicionar_Parametro("@emanx_email_id", System.Data.SqlDbType.Int, this.ID);
            myConexao.Carregar_Stored_Procedure(objProcedure);

            foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail_Anexo objAnexo = new clsEmail_Anexo(mySessao, myConexao);
                objAnexo.ID = dr["emanx_id"].ToString();
                objAnexo.Carregar();
                this.Anexos.Add(objAnexo);
            }
        }

        /// <summary>
        /// Changes only the box of the database row; Caixa_Id and the cached Caixa on this object
        /// keep their earlier values.
        /// </summary>
        public void Mover_Para_Caixa(clsEmail_Caixa objCaixa_Destino)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Mover_Para_Caixa");

            objProcedure.Adicionar_Parametro("@email_id", SqlDbType.Int, this.ID);
            objProcedure.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, objCaixa_Destino.ID);
            
            myConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Writes the error text and copies it to Erros only after the call returns. When the
        /// procedure returns a row, its attempt count and its minutes since the first failure are
        /// copied too, with a NULL minute value becoming 0; with no row, both keep their previous
        /// values. Errors from this call propagate without Traduzir_Erro.
        /// </summary>
        public void Atualizar_Mensagem_Erro(string sErro)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Atualizar_Mensagem_Erro");

            objProcedure.Adicionar_Parametro("@email_id", SqlDbType.Int, this.ID);
            objProcedure.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, sErro);

            myConexao.Carregar_Stored_Procedure(objProcedure);
            this.Erros = sErro;

            if (objProcedure.Retorno_DataSet != null &&
                objProcedure.Retorno_DataSet.Tables.Count > 0 &&
                objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow objRow = objProcedure.Retorno_DataSet.Tables[0].Rows[0];
                this.Tentativas = Convert.ToInt32(objRow["email_tentativas"]);
                this.Minutos_Desde_Primeira_Falha = objRow["Minutos_Desde_Primeira_Falha"].Equals(System.DBNull.Value) ? 0 : Convert.ToInt32(objRow["Minutos_Desde_Primeira_Falha"]);
            }
        }

        /// <summary>
        /// The local counters are reset only after the procedure succeeds. The method returns true
        /// when the Qtde column of the first returned row is above zero, so the procedure must
        /// return at least one row.
        /// </summary>
        public bool Reenviar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Reenviar");

            objProcedure.Adicionar_Parametro("@email_id", SqlDbType.Int, this.ID);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            this.Tentativas = 0;
            this.Minutos_Desde_Primeira_Falha = 0;

            return Convert.ToInt32(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["Qtde"]) > 0;
        }

        /// <summary>
        /// Uses the account's From address as the sender, and checks it for blank before anything
        /// is sent to the database.
        /// </summary>
        public void Registrar_Envio(clsEmail_Conta objConta_Origem)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(objConta_Origem.From))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConta_Origem.From"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Registrar_Envio");

            objProcedure.Adicionar_Parametro("@email_id", SqlDbType.Int, this.ID);
            objProcedure.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, objConta_Origem.From);

            this.myConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// The sender is the sOrigem argument, not Origem, and Destino is added as a single To
        /// entry. The body is sent as HTML over SSL with the given SMTP credentials.
        /// </summary>
        public bool Envia_Email(string sOrigem, string sSmtpUser, string sSmtpSenha, string sHost, int Porta)
        {
            string sPara = Destino;
            string sAssunto = Assunto;
            string sMensagem = Corpo;
            Criptografia cPrincipal = new Criptografia("<chave>");

            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(sHost, Porta))
            {
                System.Net.Mail.MailMessage mensagem = new System.Net.Mail.MailMessage();
                mensagem.From = new System.Net.Mail.MailAddress(sOrigem);
                mensagem.To.Add(sPara);
                mensagem.Subject = sAssunto;
                mensagem.Body = sMensagem;
                mensagem.IsBodyHtml = true;
                client.Credentials = new System.Net.NetworkCredential(sSmtpUser, sSmtpSenha);
                client.EnableSsl = true;


                // On success Caixa_Id becomes "3" and Erros is cleared. On failure the exception
                // message goes into Erros and Caixa_Id becomes "1". Either way Salvar stores the
                // result, and an exception thrown by the first Salvar is also caught here and
                // recorded as a send error.
                try
                {
                    client.Send(mensagem);
                    this.Caixa_Id = "3";
                    Erros = "";
                    this.Salvar();

                    return true;

                }
                catch (Exception ex)
                {
                    Erros = "Erro ao Enviar E-mail...." + ex.Message.ToString();
                    this.Caixa_Id = "1";
                    // An exception from this Salvar is not caught and leaves the method.
                    this.Salvar();
                    return false;
                }

            }
        }

        /// <summary>
        /// Downloads the page at Url with a plain request and stores the whole response text in
        /// Corpo; nothing is saved to the database.
        /// </summary>
        public void Obter_Pagina(string Url)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(Url);
            System.Net.WebResponse resp = req.GetResponse();

            System.IO.Stream stream = resp.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream);

            string Out = sr.ReadToEnd();

            // fechar o reader , stream e response 
            sr.Close();
            stream.Close();
            resp.Close();

            Corpo = Out;
        }
    }
}
