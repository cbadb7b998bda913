/*
 * Models one stored e-mail and moves it between this object and the database through stored
 * procedures. Salvar inserts or updates. Carregar and the search by account, origin, date and
 * subject fill the fields, and smaller calls record box moves, errors, resends and sends. The
 * template and the box load lazily from their ids, reusing the shared connection when it is open,
 * and every field load also reloads the attachment list. Envia_Email sends over SMTP and then
 * saves the outcome through Salvar. The failure counters are read-only from outside and change
 * through loading, the error update and the resend.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que trata os e-mails trafegados pelo sistema.
    /// </summary>
    public class clsEmail : ClasseBase
    {
        /// <summary>
        /// Representa o template de e-mail.
        /// </summary>
        public clsEmail_Template Template_Email
        {
            get
            {
                // Loads the template on first read only when an id is known. Clearing the template
                // through the setter leaves the id null, which counts as no id.
                if (myTemplate_Email == null && !string.IsNullOrEmpty(myEmail_emtpl_id))
                {
                    // An open shared connection is reused as is. Otherwise the template gets its
                    // own connection built from the connection string, and that connection is
                    // closed right after loading so nothing stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTemplate_Email = new clsEmail_Template(mySessao, myConexao);
                        myTemplate_Email.ID = myEmail_emtpl_id;
                        myTemplate_Email.Carregar();
                    }
                    else
                    {
                        myTemplate_Email = new clsEmail_Template(mySessao, myConexao.String_Conexao);
                        myTemplate_Email.ID = myEmail_emtpl_id;
                        myTemplate_Email.Carregar();
                        myTemplate_Email.Conexao.Fechar();
                    }
                }
                return myTemplate_Email;
            }
            set
            {
                myTemplate_Email = value;
                // Keeps the id in step with the object. A null template stores a null id, so
                // Salvar then sends DBNull for the template.
                myEmail_emtpl_id = myTemplate_Email?.ID;
            }
        }

        private clsEmail_Template myTemplate_Email = null;
        /// <summary>
        /// Template id as text, filled by loading and by the setter and read by Salvar and the lazy
        /// getter. Empty or null means no template.
        /// </summary>
        private string myEmail_emtpl_id = string.Empty;

        /// <summary>
        /// Representa a Caixa de E-mail.
        /// </summary>
        public clsEmail_Caixa Caixa
        {
            get
            {
                // The load happens only while nothing is cached. Changing Caixa_Id after a load
                // does not refresh myCaixa, because only the null check decides.
                if (myCaixa == null && Caixa_Id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCaixa = new clsEmail_Caixa(mySessao, myConexao);
                        myCaixa.ID = Caixa_Id;
                        myCaixa.Carregar();
                    }
                    else
                    {
                        myCaixa = new clsEmail_Caixa(mySessao, myConexao.String_Conexao);
                        myCaixa.ID = Caixa_Id;
                        myCaixa.Carregar();
                        myCaixa.Conexao.Fechar();
                    }
                }
                return myCaixa;
            }
            set
            {
                myCaixa = value;
                // Caixa_Id follows the assigned box, so the next Salvar stores it.
                Caixa_Id = myCaixa.ID;
            }
        }

        /// <summary>
        /// Lista de Anexos do E-mail.
        /// </summary>
        public List<clsEmail_Anexo> Anexos { get; private set; } = new List<clsEmail_Anexo>();

        /// <summary>
        /// Cached box returned by Caixa. It stays null until the first read with a non-empty
        /// Caixa_Id, or until a box is assigned.
        /// </summary>
        private clsEmail_Caixa myCaixa = null;

        /// <summary>
        /// Id do E-mail.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an unset date. Carregar_Por_Conta_Origem_Data_Assunto refuses to
        /// search with it.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Origem { get; set; } = string.Empty;
        public string Destino { get; set; } = string.Empty;
        public string Destino_CC { get; set; } = string.Empty;
        public string Destino_CCO { get; set; } = string.Empty;
        public string Assunto { get; set; } = string.Empty;
        public string Corpo { get; set; } = string.Empty;
        public string Erros { get; set; } = string.Empty;
        /// <summary>
        /// Box id as text, sent by Salvar as an Int parameter. Envia_Email overwrites it with a
        /// fixed id on every outcome.
        /// </summary>
        public string Caixa_Id { get; set; } = string.Empty;
        /// <summary>
        /// Zero stands for no UID. Loading yields 0 when the column is missing or null.
        /// </summary>
        public int IMAP_UID { get; set; } = 0;

        /// <summary>
        /// Número de tentativas de envio (para controle de falha).
        /// </summary>
        public int Tentativas { get; private set; } = 0;

        /// <summary>
        /// Minutos que se passaram desde a primeira tentativa de envio (para controle de falha).
        /// </summary>
        public int Minutos_Desde_Primeira_Falha { get; private set; } = 0;

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail"/>
        /// </summary>
        public clsEmail() : base()
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        public clsEmail(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        /// <param name="sString_Conexao">String de conexão com a base de dados</param>
        public clsEmail(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        /// <param name="objConexao">Conexão SQL em que o objeto será instanciado</param>
        public clsEmail(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Inserts when ID is blank and updates otherwise, sending every field each time. After an
        /// insert, the procedure's return value becomes the new ID and the object counts as loaded.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpDados;

            if (string.IsNullOrWhiteSpace(ID))
            {
                stpDados = new Stored_Procedure("sp_clsEmail_Salvar_Inserir_V2");
                // The return parameter carries the new key, which is read back after the call.
                stpDados.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                stpDados = new Stored_Procedure("sp_clsEmail_Salvar_Atualizar_V2");
                stpDados.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            }

            stpDados.Adicionar_Parametro("@email_data", SqlDbType.DateTime, Data, false);
            stpDados.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, Origem, false);
            stpDados.Adicionar_Parametro("@email_destino", SqlDbType.VarChar, Destino, false);
            stpDados.Adicionar_Parametro("@email_destino_cc", SqlDbType.VarChar, Destino_CC, false);
            stpDados.Adicionar_Parametro("@email_destino_cco", SqlDbType.VarChar, Destino_CCO, false);
            stpDados.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, Assunto, false);
            stpDados.Adicionar_Parametro("@email_corpo", SqlDbType.VarChar, Corpo, false);
            stpDados.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, Erros, false);
            stpDados.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, Caixa_Id, false);
            // A blank or null template id is sent as DBNull, so "no template" is stored as a
            // database null.
            if (!string.IsNullOrWhiteSpace(myEmail_emtpl_id))
                stpDados.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, myEmail_emtpl_id, false);
            else
                stpDados.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, DBNull.Value, false);
            stpDados.Adicionar_Parametro("@email_imap_uid", SqlDbType.Int, IMAP_UID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(stpDados);
            }
            catch (Exception excErro)
            {
                // Every database error is rethrown through Traduzir_Erro. After a failed insert ID
                // therefore stays blank, because the assignment below is never reached.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // ID is checked again because only the insert path started with it blank. An update
            // leaves ID as it was.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = stpDados.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega os dados de um e-mail
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // Requires ID. A blank ID throws a translated CampoNaoPreenchido_Exception that names
            // the field.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Carregar_ID");
            stpDados.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpDados,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // With no row, the fields keep their current values and the method returns false.
            if (stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpDados.Retorno_DataSet);
            }

            // The row count is captured first because the DataSet is disposed right after.
            bool bRetorno = stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0;

            stpDados.Retorno_DataSet.Dispose();
            stpDados = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os dados do E-mail a partir da conta, origem e data do E-mail.
        /// </summary>
        /// <returns><see langword="true" /> caso tenha encontrado e carregado o e-mail; <see langword="false" /> caso contrário.</returns>
        public bool Carregar_Por_Conta_Origem_Data_Assunto(clsEmail_Conta obJConta_Pesquisada,
            bool bCarregar_Completo)
        {
            // Origem and Data must be set before calling. Assunto is sent as is, even when empty.
            if (string.IsNullOrWhiteSpace(this.Origem))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Origem"));
            }

            if (this.Data == DateTime.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data"));
            }

            Stored_Procedure stpDados =
                new Stored_Procedure("sp_clsEmail_Carregar_Por_Conta_Origem_Data_Assunto");
            // Only the account id is taken from obJConta_Pesquisada.
            stpDados.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, obJConta_Pesquisada.ID, false);
            stpDados.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, Origem, false);
            stpDados.Adicionar_Parametro("@email_data", SqlDbType.DateTime, Data, false);
            stpDados.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, Assunto, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpDados,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            if (stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is used. Its id replaces ID even when the full load
                // is skipped, so a later Carregar or Salvar works on that e-mail.
                this.ID = stpDados.Retorno_DataSet.Tables[0].Rows[0]["email_id"].ToString();
                if (bCarregar_Completo)
                {
                    // The full load returns Carregar's own result, re-reading the row by the id
                    // just found.
                    return Carregar();
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Expects at least one row in the first table; both callers check the count first.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["email_id"].ToString();
            Data = (DateTime)dsQry.Tables[0].Rows[0]["email_data"];
            Origem = dsQry.Tables[0].Rows[0]["email_origem"].ToString();
            Destino = dsQry.Tables[0].Rows[0]["email_destino"].ToString();
            Destino_CC = dsQry.Tables[0].Rows[0]["email_destino_cc"].ToString();
            Destino_CCO = dsQry.Tables[0].Rows[0]["email_destino_cco"].ToString();
            Assunto = dsQry.Tables[0].Rows[0]["email_assunto"].ToString();
            Corpo = dsQry.Tables[0].Rows[0]["email_corpo"].ToString();
            Erros = dsQry.Tables[0].Rows[0]["email_erros"].ToString();
            Caixa_Id = dsQry.Tables[0].Rows[0]["email_emcai_id"].ToString();
            // A database null becomes an empty string through ToString. The template getter and
            // Salvar both treat that as no template.
            myEmail_emtpl_id = dsQry.Tables[0].Rows[0]["email_emtpl_id"].ToString();

            // email_tentativas is optional in the result. When the column is absent, the count
            // resets to 0.
            if (dsQry.Tables[0].Columns.Contains("email_tentativas"))
                Tentativas = Convert.ToInt32(dsQry.Tables[0].Rows[0]["email_tentativas"]);
            else
                Tentativas = 0;

            // Both a missing column and a database null give 0, e.g. a row with email_imap_uid
            // null leaves IMAP_UID at 0.
            if (dsQry.Tables[0].Columns.Contains("email_imap_uid") && dsQry.Tables[0].Rows[0]["email_imap_uid"] != DBNull.Value)
                IMAP_UID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["email_imap_uid"]);
            else
                IMAP_UID = 0;

            // Attachments reload after every field load. Each Carregar therefore costs one query
            // for the attachment ids plus one query per attachment.
            _Carregar_Anexos();
        }

        /// <summary>
        /// The list is replaced instead of cleared, so a list a caller kept from before is left as
        /// it was. Each attachment shares this object's session and connection and loads itself by
        /// its id.
        /// </summary>
        private void _Carregar_Anexos()
        {
            Anexos = new List<clsEmail_Anexo>();

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Carregar_Anexos");
            stpDados.Adicionar_Parametro("@emanx_email_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(stpDados);

            foreach (DataRow drwLinha in stpDados.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail_Anexo objAnexo = new clsEmail_Anexo(mySessao, myConexao);

                objAnexo.ID = drwLinha["emanx_id"].ToString();
                objAnexo.Carregar();

                Anexos.Add(objAnexo);
            }
        }

        /// <summary>
        /// Move o E-mail de uma Caixa para outra.
        /// </summary>
        /// <param name="objCaixa_Destino">Caixa de destino do E-mail</param>
        public void Mover_Para_Caixa(clsEmail_Caixa objCaixa_Destino)
        {
            // Updates the database only. Caixa_Id and the cached Caixa in memory still point at
            // the old box afterwards.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Mover_Para_Caixa");
            stpDados.Adicionar_Parametro("@email_id", SqlDbType.Int, ID, false);
            stpDados.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, objCaixa_Destino.ID, false);
            myConexao.Executar_Stored_Procedure(stpDados);
        }

        /// <summary>
        /// Atualiza a mensagem de erro do E-mail
        /// </summary>
        /// <param name="sErro">Mensagem de erro</param>
        public void Atualizar_Mensagem_Erro(string sErro)
        {
            // Stores the message in the database first, then mirrors it into Erros.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Atualizar_Mensagem_Erro");
            stpDados.Adicionar_Parametro("@email_id", SqlDbType.Int, ID, false);
            stpDados.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, sErro, false);
            myConexao.Carregar_Stored_Procedure(stpDados);

            Erros = sErro;

            // The procedure may return the failure counters. When it gives a row, both are
            // refreshed, with a null minutes value read as 0. Example: a row with 3 and null gives
            // Tentativas 3 and Minutos_Desde_Primeira_Falha 0.
            if (stpDados.Retorno_DataSet != null && stpDados.Retorno_DataSet.Tables.Count > 0 &&
                stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow drw_Retorno = stpDados.Retorno_DataSet.Tables[0].Rows[0];
                Tentativas = Convert.ToInt32(drw_Retorno["email_tentativas"]);
                Minutos_Desde_Primeira_Falha = drw_Retorno["Minutos_Desde_Primeira_Falha"].Equals(DBNull.Value)
                    ? 0
                    : Convert.ToInt32(drw_Retorno["Minutos_Desde_Primeira_Falha"]);
            }
        }

        /// <summary>
        /// Reenvia o E-mail independente dos controles de falha anteriores.
        /// </summary>
        /// <returns><see langword="true" /> caso o e-mail possa ser reenviado; <see langword="false" /> caso contrário.</returns>
        public bool Reenviar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Reenviar");
            stpDados.Adicionar_Parametro("@email_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpDados);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // The counters are zeroed locally once the call succeeds, without reading them back
            // from the database.
            Tentativas = 0;
            Minutos_Desde_Primeira_Falha = 0;

            // Reads the Qtde count from the first returned row. For example, Qtde 1 gives true and
            // Qtde 0 gives false.
            return Convert.ToInt32(stpDados.Retorno_DataSet.Tables[0].Rows[0]["Qtde"]) > 0;
        }

        /// <summary>
        /// Registra o envio do E-mail e atualiza o Último Envio da conta caso tenha sido enviado para o Smtp.
        /// </summary>
        public void Registrar_Envio(clsEmail_Conta objConta_Origem)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Both the e-mail ID and the account's From address must be present. From is sent as
            // the e-mail origin instead of the Origem property.
            if (string.IsNullOrWhiteSpace(objConta_Origem.From))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConta_Origem.From"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Registrar_Envio");
            stpDados.Adicionar_Parametro("@email_id", SqlDbType.Int, ID, false);
            stpDados.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, objConta_Origem.From, false);
            myConexao.Executar_Stored_Procedure(stpDados);
        }

        /// <summary>
        /// Método que envia e-mail
        /// </summary>
        /// <param name="sOrigem">E-mail origem</param>
        /// <param name="sSmtpUser">Usuário de acesso ao SMTP</param>
        /// <param name="sSmtpSenha">Senha de acesso ao SMTP</param>
        /// <param name="sHost">Endereço do SMTP</param>
        /// <param name="Porta">Porta do SMTP</param>
        /// <returns></returns>
        public bool Envia_Email(string sOrigem, string sSmtpUser, string sSmtpSenha, string sHost,
            int Porta)
        {
            // Reads Destino, Assunto and Corpo from the object. The origin and the SMTP settings
            // come only from the parameters.
            string stringOrigem = sOrigem;
            string stringDestino = Destino;
            string stringAssunto = Assunto;
            string stringCorpo = Corpo;

            string stringUsuario = sSmtpUser;
            string stringSenhaEmail = sSmtpSenha;
            string stringhost = sHost;

            int portaEmail = Porta;

            // The SmtpClient is disposed when the using block ends, after the outcome has been
            // saved.
            using (SmtpClient objSmtp = new SmtpClient(stringhost, portaEmail))
            {
                MailMessage message = new MailMessage();
                // Address parsing happens before the try. A malformed origin or destination throws
                // to the caller without any error being saved. MailAddressCollection.Add accepts
                // several comma-separated addresses in Destino.
                message.From = new MailAddress(stringOrigem);
                message.To.Add(stringDestino);
                
                message.Subject = stringAssunto;
                message.Body = stringCorpo;
                // The body is sent as HTML, and SSL is required on the SMTP connection.
                message.IsBodyHtml = true;
                objSmtp.Credentials = new NetworkCredential(stringUsuario, stringSenhaEmail);
                objSmtp.EnableSsl = true;

                // Salvar sits inside the try. A save failure after a successful send therefore
                // also takes the catch path, which saves again with Caixa_Id "1" and returns
                // false.
                try
                {
                    objSmtp.Send(message);
                    // A fixed box id is stored on each outcome: "3" after a send and "1" after a
                    // failure. Salvar then writes it together with the cleared or new error text.
                    Caixa_Id = "3";
                    Erros = "";
                    Salvar();
                    return true;
                }
                catch (Exception e)
                {
                    // The exception message is appended to a fixed prefix and stored in Erros.
                    Erros = "Erro ao Enviar E-mail...." + e.Message.ToString();
                    Caixa_Id = "1";
                    Salvar();
                    return false;
                }
            }
        }

        /// <summary>
        /// Método que carrega o conteúdo de uma página.
        /// </summary>
        /// <param name="Url">Url da página</param>
        public void Obter_Pagina(string Url)
        {
            // Fetches the URL synchronously and replaces Corpo with the whole response text. The
            // cast to HttpWebResponse needs an http or https URL.
            WebRequest objWebRequest = WebRequest.Create(Url);
            HttpWebResponse objWebRespose = (HttpWebResponse) objWebRequest.GetResponse();
            Stream objReceiveStream = objWebRespose.GetResponseStream();
            StreamReader objStreReader = new StreamReader(objReceiveStream);
            string sPagina = objStreReader.ReadToEnd();

            // The reader, the stream and the response are closed in reverse order of opening.
            // Corpo changes only after the whole page has been read.
            objStreReader.Close();
            objReceiveStream.Close();
            objWebRespose.Close();

            Corpo = sPagina;
        }

        #endregion Métodos
    }
}
