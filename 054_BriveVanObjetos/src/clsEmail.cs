/*
 * Stores e-mail boxes and e-mail messages through stored procedures on a connection inherited from
 * ClasseBase, and sends messages by SMTP or SMS, saving each outcome back to the database.
 * clsEmail_Caixa holds one box: its four type flags are kept mutually exclusive, and its account
 * is loaded on first read. clsEmail holds one message: it loads its box and template on first
 * read, and loads its attachments whenever its fields are filled from a row. Both types save the
 * same way: Salvar inserts when the ID is blank and keeps the returned key, otherwise it updates,
 * and Carregar requires the ID to be set first. clsCentro_Custo_Receita_Rateio pairs a cost centre
 * with a split percentage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.IO;
using EVRANO;
using CALTARIX;
using CALTARIX.Exceptions;
using RestSharp;
using System.Net;

namespace BriveVan.Objetos
{
    /// <summary>
    /// An e-mail box row whose type is given by four flags, of which at most one stays true when
    /// set through the properties.
    /// </summary>
    public class clsEmail_Caixa : ClasseBase
    {
        private string myID = string.Empty;
        private string myNome = string.Empty;
        /// <summary>
        /// Account key as text, filled from the loaded row or by the Conta setter; the Conta getter
        /// uses it to load the account on demand.
        /// </summary>
        private string myEmcai_emcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta = null;
        private bool myCaixa_Entrada = false;
        private bool myCaixa_Saida = false;
        private bool myCaixa_Enviados = false;
        private bool myCaixa_Excluidos = false;

        #region Propriedades
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// Loads the account on first read only when no account object is cached and a key is
        /// present; later reads return the cached object.
        /// </summary>
        public clsEmail_Conta Conta
        {
            get
            {
                if (myEmail_Conta == null && !string.IsNullOrEmpty(myEmcai_emcon_id))
                {
                    // An open shared connection is reused directly; otherwise the account gets its
                    // own connection from the connection string, and Fechar is called on that
                    // connection after loading, so the shared connection is not touched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = myEmcai_emcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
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
                // Assigning null also sets the key to null through the null-conditional, so the
                // getter will not try to reload it.
                myEmcai_emcon_id = myEmail_Conta?.ID;
            }
        }
        /// <summary>
        /// Each flag setter re-runs _Ajustar_Tipo_Caixa, so turning one flag on clears the other
        /// three; turning a flag off leaves the others as they are.
        /// </summary>
        public bool Caixa_Entrada
        {
            get { return myCaixa_Entrada; }

            set
            {
                myCaixa_Entrada = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Saida
        {
            get { return myCaixa_Saida; }

            set
            {
                myCaixa_Saida = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Enviados
        {
            get { return myCaixa_Enviados; }

            set
            {
                myCaixa_Enviados = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        public bool Caixa_Excluidos
        {
            get { return myCaixa_Excluidos; }

            set
            {
                myCaixa_Excluidos = value;
                _Ajustar_Tipo_Caixa();
            }
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order (Entrada, Saida, Enviados, Excluidos), and the first true
        /// flag clears the rest. For example, with Excluidos true, setting Enviados true clears
        /// Excluidos. With Entrada true, however, setting Saida true is cleared again at once, so
        /// Entrada must be set false first.
        /// </summary>
        private void _Ajustar_Tipo_Caixa()
        {
            if (myCaixa_Entrada)
            {
                myCaixa_Saida = false;
                myCaixa_Enviados = false;
                myCaixa_Excluidos = false;
            }
            else if (myCaixa_Saida)
            {
                myCaixa_Entrada = false;
                myCaixa_Enviados = false;
                myCaixa_Excluidos = false;
            }
            else if (myCaixa_Enviados)
            {
                myCaixa_Entrada = false;
                myCaixa_Saida = false;
                myCaixa_Excluidos = false;
            }
            else if (myCaixa_Excluidos)
            {
                myCaixa_Entrada = false;
                myCaixa_Saida = false;
                myCaixa_Enviados = false;
            }
        }

        #region Construtores
        public clsEmail_Caixa() : base(null) { }
        public clsEmail_Caixa(clsSessao objSessao) : base(objSessao) { }
        public clsEmail_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEmail_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos
        /// <summary>
        /// Chooses insert or update from whether myID is blank, then passes the same field
        /// parameters to either procedure.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Inserir");
                // On insert the new key comes back through this return parameter and is read after
                // execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Alterar");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@emcai_nome", SqlDbType.VarChar, myNome);
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, myEmcai_emcon_id);
            objSP.Adicionar_Parametro("@emcai_entrada", SqlDbType.Bit, myCaixa_Entrada);
            objSP.Adicionar_Parametro("@emcai_saida", SqlDbType.Bit, myCaixa_Saida);
            objSP.Adicionar_Parametro("@emcai_enviados", SqlDbType.Bit, myCaixa_Enviados);
            objSP.Adicionar_Parametro("@emcai_excluidos", SqlDbType.Bit, myCaixa_Excluidos);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Any database error is rethrown as the exception produced by Erros.Traduzir_Erro,
                // so callers never see the raw exception.
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path stores the returned key and marks the object as loaded; an
            // update leaves myID unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found and copied into the fields; with no row the fields
        /// keep their current values and the method returns false.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID throws before any query runs.
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0; ;
            // The result set is disposed here, after both the copy and the count check have read
            // it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Assigns the backing fields directly instead of using the setters, so the four flags are
        /// taken exactly as stored and no flag adjustment runs. The cached account is cleared so
        /// Conta reloads it for the key just read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["emcai_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["emcai_nome"].ToString();
            myEmcai_emcon_id = dsQry.Tables[0].Rows[0]["emcai_emcon_id"].ToString();
            myEmail_Conta = null;

            myCaixa_Entrada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_entrada"]);
            myCaixa_Saida = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_saida"]);
            myCaixa_Enviados = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_enviados"]);
            myCaixa_Excluidos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_excluidos"]);
        }

        /// <summary>
        /// Returns one lightweight clsEmail per row, filled with only ID and Data and sharing this
        /// object's connection; call Carregar on an item to get its remaining fields and
        /// attachments. No rows gives an empty list.
        /// </summary>
        public List<clsEmail> Pegar_Emails()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Caixa_Pegar_Emails");
            objSP.Adicionar_Parametro("@email_encai_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(objSP);

            List<clsEmail> objLista = new List<clsEmail>();

            foreach (DataRow drwTmp in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail objEmail = new clsEmail(mySessao, myConexao);
                objEmail.ID = drwTmp["email_id"].ToString();
                objEmail.Data = Convert.ToDateTime(drwTmp["email_data"]);
                objLista.Add(objEmail);
            }

            return objLista;
        }
        #endregion
    }

    /// <summary>
    /// One stored message: its addresses, subject, body, error text, box key, template key, IMAP
    /// UID and attachments. It also sends the message by SMTP or SMS and saves the result.
    /// </summary>
    public class clsEmail : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Replaced with a new list each time attachments are loaded, so references to the old list
        /// go stale after Carregar.
        /// </summary>
        public List<clsEmail_Anexo> Anexos { get; private set; } = new List<clsEmail_Anexo>();
        public string ID { get; set; } = string.Empty;
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Origem { get; set; } = string.Empty;
        public string Destino { get; set; } = string.Empty;
        public string Destino_CC { get; set; } = string.Empty;
        public string Destino_CCO { get; set; } = string.Empty;
        public string Assunto { get; set; } = string.Empty;
        public string Corpo { get; set; } = string.Empty;
        /// <summary>
        /// Inside this class the name Erros refers to this string property, which is why calls to
        /// the error translator are written as CALTARIX.Exceptions.Erros.
        /// </summary>
        public string Erros { get; set; } = string.Empty;
        public string Caixa_Id { get; set; } = string.Empty;
        private clsEmail_Caixa myCaixa = null;
        /// <summary>
        /// Loaded on first read from Caixa_Id, following the same open-or-own-connection rule as
        /// clsEmail_Caixa.Conta.
        /// </summary>
        public clsEmail_Caixa Caixa
        {
            get
            {
                if (myCaixa == null && Caixa_Id != "")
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
                // The box key is copied from the assigned box, so Salvar stores whichever box was
                // assigned last.
                Caixa_Id = myCaixa.ID;
            }
        }
        /// <summary>
        /// Loaded on first read from the template key; the setter keeps that key in step, including
        /// setting it to null when given null.
        /// </summary>
        public clsEmail_Template Template_Email
        {
            get
            {
                if (myTemplate_Email == null && !string.IsNullOrEmpty(myEmail_emtpl_id))
                {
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
                myEmail_emtpl_id = myTemplate_Email?.ID;
            }
        }

        private string myEmail_emtpl_id = string.Empty;
        private clsEmail_Template myTemplate_Email = null;
        /// <summary>
        /// Zero means no UID is known; _Carregar_Campos also uses zero when the column is absent or
        /// NULL.
        /// </summary>
        public int IMAP_UID { get; set; } = 0;
        #endregion

        #region Construtores
        public clsEmail() : base(null) { }
        public clsEmail(clsSessao objSessao) : base(objSessao) { }
        public clsEmail(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEmail(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos
        /// <summary>
        /// Inserts when ID is blank, otherwise updates, using the V2 procedures, which also take
        /// the IMAP UID.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsEmail_Salvar_Inserir_V2");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEmail_Salvar_Atualizar_V2");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@email_data", SqlDbType.DateTime, Data);
            objSP.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, Origem);
            objSP.Adicionar_Parametro("@email_destino", SqlDbType.VarChar, Destino);
            objSP.Adicionar_Parametro("@email_destino_cc", SqlDbType.VarChar, Destino_CC);
            objSP.Adicionar_Parametro("@email_destino_cco", SqlDbType.VarChar, Destino_CCO);
            objSP.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, Assunto);
            objSP.Adicionar_Parametro("@email_corpo", SqlDbType.VarChar, Corpo);
            objSP.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, Erros);
            objSP.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, Caixa_Id);
            // A blank or null template key is sent as DBNull, so the row stores NULL rather than
            // failing to convert an empty string to an int.
            if (!string.IsNullOrWhiteSpace(myEmail_emtpl_id)) objSP.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, myEmail_emtpl_id);
            else objSP.Adicionar_Parametro("@email_emtpl_id", SqlDbType.Int, System.DBNull.Value);
            objSP.Adicionar_Parametro("@email_imap_uid", SqlDbType.Int, IMAP_UID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                // Only the insert path reads back the generated key.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Same contract as clsEmail_Caixa.Carregar, except that a successful load also reloads the
        /// attachments through _Carregar_Campos.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Looks up a stored message for the given account by Origem, Data and Assunto. Origem and
        /// Data must be set, but Assunto may be empty. On a match it takes the first row's email_id
        /// and either stops there or loads everything. With no match, ID is left unchanged and the
        /// method returns false.
        /// </summary>
        public bool Carregar_Por_Conta_Origem_Data_Assunto(clsEmail_Conta obJConta_Pesquisada, bool bCarregar_Completo)
        {
            if (string.IsNullOrWhiteSpace(Origem)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Origem")); }
            if (Data == DateTime.MinValue) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Carregar_Por_Conta_Origem_Data_Assunto");
            objSP.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, obJConta_Pesquisada.ID);
            objSP.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, Origem);
            objSP.Adicionar_Parametro("@email_data", SqlDbType.DateTime, Data);
            objSP.Adicionar_Parametro("@email_assunto", SqlDbType.VarChar, Assunto);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["email_id"].ToString();

                if (bCarregar_Completo)
                {
                    // The result of the full load is returned, so a row that disappears between
                    // the two queries yields false.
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
        /// Reads row 0. email_data is cast directly, so that column must hold a date.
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
            // A NULL template key converts to an empty string through DBNull.ToString, which later
            // makes Salvar send DBNull again and keeps Template_Email from loading.
            myEmail_emtpl_id = dsQry.Tables[0].Rows[0]["email_emtpl_id"].ToString();
            // The UID column is optional, so result sets without it still load, with IMAP_UID set
            // to 0.
            if (dsQry.Tables[0].Columns.Contains("email_imap_uid") && dsQry.Tables[0].Rows[0]["email_imap_uid"] != DBNull.Value)
                IMAP_UID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["email_imap_uid"]);
            else
                IMAP_UID = 0;

            // Attachments are loaded last because their query uses the ID assigned above.
            _Carregar_Anexos();
        }

        /// <summary>
        /// Runs one query for the attachment keys, then one Carregar per attachment on the shared
        /// connection; n attachments therefore cost n+1 calls.
        /// </summary>
        private void _Carregar_Anexos()
        {
            Anexos = new List<clsEmail_Anexo>();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Carregar_Anexos");
            objSP.Adicionar_Parametro("@emanx_email_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);
            foreach (DataRow drwTmp in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail_Anexo objAnexo = new clsEmail_Anexo(mySessao, myConexao);
                objAnexo.ID = drwTmp["emanx_id"].ToString();
                objAnexo.Carregar();
                Anexos.Add(objAnexo);
            }
        }

        /// <summary>
        /// Changes the box only in the database; Caixa_Id and the cached box on this object are not
        /// updated.
        /// </summary>
        public void Mover_Para_Caixa(clsEmail_Caixa objCaixa_Destino)
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Mover_Para_Caixa");
            objSP.Adicionar_Parametro("@email_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, objCaixa_Destino.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// The in-memory Erros is updated only after the procedure returns without throwing, so a
        /// failed call leaves both copies as they were.
        /// </summary>
        public void Atualizar_Mensagem_Erro(string sErro)
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Atualizar_Mensagem_Erro");
            objSP.Adicionar_Parametro("@email_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@email_erros", SqlDbType.VarChar, sErro);

            myConexao.Executar_Stored_Procedure(objSP);
            Erros = sErro;
        }

        /// <summary>
        /// Requires a saved message and an account with a non-blank From; stores that address as
        /// the origin in the database without changing Origem here.
        /// </summary>
        public void Registrar_Envio(clsEmail_Conta objConta_Origem)
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            if (string.IsNullOrWhiteSpace(objConta_Origem.From)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConta_Origem.From")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Registrar_Envio");
            objSP.Adicionar_Parametro("@email_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@email_origem", SqlDbType.VarChar, objConta_Origem.From);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Sends Destino as the recipient list over SMTP, always with SSL and an HTML body, and
        /// then saves the outcome. Destino_CC, Destino_CCO and Anexos are not used here. Returns
        /// true after a send that did not throw, and false after a send that failed.
        /// </summary>
        public bool Envia_Email(string sOrigem, string sSmtpUser, string sSmtpSenha, string sHost, int Porta)
        {
            string sFrom = sOrigem;
            string sTo = this.Destino;
            string sSubject = this.Assunto;
            string sBody = this.Corpo;

            string sSmtpUserTmp = sSmtpUser;
            string sSmtpSenhaTmp = sSmtpSenha;
            string sHostTmp = sHost;
            int iPortaTmp = Porta;

            using (SmtpClient objClient = new SmtpClient(sHostTmp, iPortaTmp))
            {
                MailMessage objMailMessage = new MailMessage();
                // The addresses are parsed before the try, so a malformed sFrom or Destino throws
                // to the caller and nothing is saved.
                objMailMessage.From = new MailAddress(sFrom);
                objMailMessage.To.Add(sTo);
                objMailMessage.Subject = sSubject;
                objMailMessage.Body = sBody;
                objMailMessage.IsBodyHtml = true;
                objClient.Credentials = new System.Net.NetworkCredential(sSmtpUserTmp, sSmtpSenhaTmp);
                objClient.EnableSsl = true;

                try
                {
                    objClient.Send(objMailMessage);
                    // On success the box key is set to "3", the error text is cleared and the row
                    // is saved, which inserts it if it had no ID.
                    Caixa_Id = "3";
                    Erros = "";
                    Salvar();
                    return true;
                }
                catch (Exception Message)
                {
                    // On failure the exception text is kept in Erros, the box key is set to "1"
                    // and the row is saved, so each send attempt leaves a record.
                    Erros = "Erro ao Enviar E-mail...." + Message.Message.ToString();
                    Caixa_Id = "1";
                    Salvar();
                    return false;
                }
            };
        }

        /// <summary>
        /// Posts a JSON SMS request to an external HTTP endpoint, using the authorization header
        /// value the caller passes in, then saves the outcome. The box key becomes "7" on rejection
        /// or on any exception, and "6" otherwise. Returns the raw response body, the saved error
        /// text, or the exception message.
        /// </summary>
        public string Envia_SMS(string sFone_Destino, string sAutorizacao, string sTextoSMS)
        {
            IRestResponse objResultado = null;
            try
            {
                var client = new RestClient("https://api.infobip.com/sms/1/text/single");
                var request = new RestRequest(Method.POST);
                request.AddHeader("accept", "application/json");
                request.AddHeader("content-type", "application/json");
                request.AddHeader("authorization", sAutorizacao);
                // Both the phone number and the text go through _Escapar_Json, so quotes or line
                // breaks in them cannot break the JSON string literals; the sender name is fixed.
                request.AddParameter("application/json", "{\"from\":\"InfoSMS\", \"to\":\"" + _Escapar_Json(sFone_Destino) + "\",\"text\":\"" + _Escapar_Json(sTextoSMS) + "\"}", ParameterType.RequestBody);
                objResultado = client.Execute(request);
                string sResult = objResultado.Content.ToString();
                // Rejection is detected only by the substring REJECTED appearing anywhere in the
                // response body; any other body, including an error body without that word, counts
                // as sent.
                if (sResult.IndexOf("REJECTED") >= 0)
                {
                    Erros = sResult;
                    Caixa_Id = "7";
                    Salvar();
                    return Erros;
                }
                else
                {
                    Caixa_Id = "6";
                    Erros = "Enviado com Sucesso! " + sResult;
                    Salvar();
                    return sResult;
                }
            }
            catch (Exception Message)
            {
                // A response with no content also ends here, because Content.ToString cannot run
                // on null.
                Erros = "Erro ao Enviar SMS...." + Message.Message.ToString() + "Retorno SMS: ";
                Caixa_Id = "7";
                Salvar();
                return Message.Message.ToString();
            }
        }

        private static string _Escapar_Json(string sValor)
        {
            if (sValor == null) return string.Empty;
            System.Text.StringBuilder sbTmp = new System.Text.StringBuilder(sValor.Length);
            foreach (char c in sValor)
            {
                if (c == '"') sbTmp.Append("\\\"");
                else if (c == '\\') sbTmp.Append("\\\\");
                else if (c < 0x20 || c == '\u2028' || c == '\u2029') sbTmp.Append("\\u").Append(((int)c).ToString("x4"));
                else sbTmp.Append(c);
            }
            return sbTmp.ToString();
        }
        /// <summary>
        /// Downloads the page at Url and puts its whole body in Corpo without saving. A response
        /// with an error status makes GetResponse throw a WebException before Corpo changes.
        /// </summary>
        public void Obter_Pagina(string Url)
        {
            WebRequest objRequisicao = WebRequest.Create(Url);
            HttpWebResponse objResposta = (HttpWebResponse)objRequisicao.GetResponse();

            Stream objFluxo = objResposta.GetResponseStream();
            StreamReader objLeitor = new StreamReader(objFluxo);
            string sResPosta = objLeitor.ReadToEnd();

            // Fecha os objetos "StreamReader", "Stream" e "HttpWebResponse"
            objLeitor.Close();
            objFluxo.Close();
            objResposta.Close();
            // The body is assigned only after the reader, stream and response are closed.
            Corpo = sResPosta;
        }
        #endregion
    }

    /// <summary>
    /// A cost centre together with its share of revenue; ID, Nome and Classificacao are read
    /// through to the centre.
    /// </summary>
    [Serializable]
    public class clsCentro_Custo_Receita_Rateio
    {
        #region Variáveis
        private double myPercentual_Rateio = 0d;
        private clsCentro_Custo_Receita myCentro_Custo_Receita;
        #endregion

        #region Propriedades
        /// <summary>
        /// GET: Retorna o ID do Centro de Custo.
        /// </summary>
        public string ID
        {
            get
            {
                try
                {
                    // When no centre is set, the read throws, and the catch turns that into an
                    // empty string; the same pattern is used for Nome and Classificacao.
                    return myCentro_Custo_Receita.ID;
                }

                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// GET: Retorna o nome do Centro de Custo.
        /// </summary>
        public string Nome
        {
            get
            {
                try
                {
                    return myCentro_Custo_Receita.Nome;
                }

                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// GET: Retorna a Classificação do Centro de Custo.
        /// </summary>
        public string Classificacao
        {
            get
            {
                try
                {
                    return myCentro_Custo_Receita.Classificacao;
                }

                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }


        /// <summary>
        /// GET/SET: Percentual de Rateio da Receita.
        /// </summary>
        public double Percentual_Rateio
        {
            // Stored as given; the range of the value is not checked here.
            get => myPercentual_Rateio;

            set
            {
                myPercentual_Rateio = value;
            }
        }

        /// <summary>
        /// GET/SET: Centro de Custos.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get { return myCentro_Custo_Receita; }
            set { myCentro_Custo_Receita = value; }
        }
        #endregion
    }
}
