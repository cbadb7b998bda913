/*
 * Maps one trigger row to an object. Salvar inserts or updates the row through stored procedures.
 * Carregar and Carregar_Por_Chave_Disparadora fetch it and pass the first row to _Carregar_Campos.
 * Each related record (the creating and altering sessions, the SQL query, the email template and
 * the email account) is kept as a private ID string plus a cached object. The getters load that
 * object on first read, the setters keep the ID in step, and Salvar works from the ID strings
 * alone. Each lazy load reuses the shared connection when it is open; otherwise it opens its own
 * connection from the connection string and closes it afterwards.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    public class clsDisparador : ClasseBase
    {
        /// <summary>
        /// Indica Quem criou a Sessão
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // The property loads lazily. A cleared setter leaves the ID null, and the next read
                // then returns null without loading.
                if (mySessao_Criacao == null && !string.IsNullOrEmpty(myDispr_criacao_sessa_id))
                {
                    // An open shared connection is reused and left open. Otherwise the loaded
                    // object gets its own connection built from the connection string, and that
                    // connection is closed right after Carregar, so reading the property leaves no
                    // extra connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The session objects are built from myUsuario, while the other related
                        // objects in this class take mySessao.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myDispr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myDispr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        // This closes the connection owned by the newly loaded object and leaves
                        // myConexao in the state it was found.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set { mySessao_Criacao = value; myDispr_criacao_sessa_id = mySessao_Criacao?.ID; }
        }
        /// <summary>
        /// Indica Quem fez a última alteração
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && !string.IsNullOrEmpty(myDispr_alteracao_sessa_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set { mySessao_Alteracao = value; myDispr_alteracao_sessa_id = mySessao_Alteracao?.ID; }
        }
        /// <summary>
        /// Esse disparador ativa o Template de e-mail
        /// </summary>
        public clsEmail_Template Email_Template
        {
            get
            {
                if (myEmail_Template == null && !string.IsNullOrEmpty(myEmtpl_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao);
                        myEmail_Template.ID = myEmtpl_id;
                        myEmail_Template.Carregar();
                    }
                    else
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao.String_Conexao);
                        myEmail_Template.ID = myEmtpl_id;
                        myEmail_Template.Carregar();
                        myEmail_Template.Conexao.Fechar();
                    }
                }
                return myEmail_Template;
            }
            // Assigning null sets myEmtpl_id to null, so Salvar sends DBNull for the template and
            // the getter keeps returning null.
            set { myEmail_Template = value; myEmtpl_id = myEmail_Template?.ID; }
        }
        /// <summary>
        /// Consulta SQL dono da chave desse disparador. Todos os disparadores estão associados a uma Consulta SQL, mesmo que essa consulta não tenha sido utilizada
        /// para nada, ela pode utilizada na hora de associar com outros objetos
        /// </summary>
        public clsConsulta_SQL Consulta_Sql
        {
            get
            {
                if (myConsulta_Sql == null && !string.IsNullOrEmpty(mySqlqr_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao);
                        myConsulta_Sql.ID = mySqlqr_id;
                        myConsulta_Sql.Carregar();
                    }
                    else
                    {
                        myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
                        myConsulta_Sql.ID = mySqlqr_id;
                        myConsulta_Sql.Carregar();
                        myConsulta_Sql.Conexao.Fechar();
                    }
                }
                return myConsulta_Sql;
            }
            // Salvar passes mySqlqr_id to Guid.Parse, so the query assigned here must carry a
            // GUID-formatted ID before the trigger is saved.
            set { myConsulta_Sql = value; mySqlqr_id = myConsulta_Sql?.ID; }
        }
        public clsEmail_Conta Email_Conta
        {
            get
            {
                if (myEmail_Conta == null && !string.IsNullOrEmpty(myEmcon_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = myEmcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
                        myEmail_Conta.ID = myEmcon_id;
                        myEmail_Conta.Carregar();
                        myEmail_Conta.Conexao.Fechar();
                    }
                }

                return myEmail_Conta;
            }
            set { myEmail_Conta = value; myEmcon_id = myEmail_Conta?.ID; }
        }

        /// <summary>
        /// The ID string is what Salvar sends and what the getter loads from. The cached object
        /// next to it stays null until it is first read, and it is reset whenever a row is loaded.
        /// </summary>
        private string myDispr_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        private string myDispr_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        private string mySqlqr_id = string.Empty;
        private clsConsulta_SQL myConsulta_Sql = null;

        private string myEmtpl_id = string.Empty;
        private clsEmail_Template myEmail_Template = null;

        private string myEmcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta = null;

        /// <summary>
        /// An empty ID means the row has not been inserted yet. Salvar chooses between insert and
        /// update on it, and Carregar refuses to run without it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome chave do Disparador que indica esse disparador e registra as execuções
        /// </summary>
        public string Chave_Disparador { get; private set; } = string.Empty;
        /// <summary>
        /// Both dates are filled only by loading a row. Salvar never sends Data_Criacao, and the
        /// DateTime.Now it sends for alteration is not copied back into Data_Alteracao.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Quando TRUE: O sistema registra as execuções desse disparador através dessa classe
        /// Quando FALSE: O sistema apenas envia e-mail, gera PDF etc... os meta-dados desse disparador são salvos em outras tabelas
        /// </summary>
        public bool Registrar_Chaves { get; set; } = false;
        /// <summary>
        /// DateTime.MinValue means the trigger is active, and Salvar sends NULL for it. A loaded
        /// NULL column resets it to DateTime.MinValue.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// A Consulta SQL desse Disparador não tem cláusula Select, é comando T-SQL
        /// </summary>
        public bool Execute_TSQL { get; set; } = false;

        /// <summary>
        /// Values are persisted as integers in dispr_email_especializacao, so the number, not the
        /// order, identifies each member. The gaps, steps of ten and then 2001 upward, mean
        /// existing numbers must stay unchanged when members are added.
        /// </summary>
        public enum eEspecializacao_Email : int
        {
            Sem_Especializacao = 0,
            Nota_Propria_Anexar_XML = 10,
            Nota_Propria_Anexar_XML_DANFE = 20,
            Nota_Propria_Anexar_XML_DANFE_Boleto = 30,
            Nota_Propria_Anexar_DANFE = 40,
            Nota_Propria_Anexar_DANFE_Boleto = 50,
            Nota_Propria_Anexar_Boleto = 60,

            Nota_Terceiros_Anexar_XML = 70,

            Eventos_CRM_Notificar_Interacao = 80,

            BI_Executar_Anexar_PDF = 2001,
            BI_Executar_Anexar_Excel = 2002,
            BI_Executar_Anexar_Word = 2003,
            BI_Executar_Anexar_Embedded = 2004
        }

        public eEspecializacao_Email Especializacao_Email { get; set; } = eEspecializacao_Email.Sem_Especializacao;

        /// <summary>
        /// Se o Disparador for especializado em Email, pode ter um parametro como TO:
        /// </summary>
        public string Parametro_Email_TO { get; set; } = string.Empty;

        public clsDisparador(clsSessao objSessao) : base(objSessao) { }
        public clsDisparador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDisparador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank ID selects the insert procedure, which returns the new key through @chave
            // and records the current session as creator. Otherwise the update procedure records
            // the current session as last alterer together with the local clock time.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsDisparador_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                objSP.Adicionar_Parametro("@dispr_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsDisparador_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

                objSP.Adicionar_Parametro("@dispr_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);
                objSP.Adicionar_Parametro("@dispr_data_alteracao", SqlDbType.DateTime, DateTime.Now);
            }
            objSP.Adicionar_Parametro("@dispr_nome", SqlDbType.VarChar, this.Nome);
            objSP.Adicionar_Parametro("@dispr_descricao", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@dispr_registrar_chaves", SqlDbType.Bit, this.Registrar_Chaves);
            // Guid.Parse runs before the procedure and outside the try, so an empty or non-GUID
            // mySqlqr_id throws here and nothing is written. For example, a fresh instance never
            // linked to a query still has string.Empty and fails at this point.
            objSP.Adicionar_Parametro("@dispr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySqlqr_id));

            // A blank template or account ID goes as DBNull, so the column holds NULL.
            // _Carregar_Campos turns that NULL back into an empty ID.
            if (!(string.IsNullOrWhiteSpace(this.myEmtpl_id))) objSP.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, this.myEmtpl_id);
            else objSP.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, DBNull.Value);

            if (!(string.IsNullOrWhiteSpace(this.myEmcon_id))) objSP.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, this.myEmcon_id);
            else objSP.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, DBNull.Value);

            objSP.Adicionar_Parametro("@dispr_tsql_execute", SqlDbType.Bit, this.Execute_TSQL);

            if (Data_Inativacao != DateTime.MinValue) objSP.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, Data_Inativacao);
            else objSP.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, DBNull.Value);
            // The enum is sent as its number; for example, BI_Executar_Anexar_PDF goes as 2001.
            objSP.Adicionar_Parametro("@dispr_email_especializacao", SqlDbType.Int, Convert.ToInt32(Especializacao_Email));

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                // The exception is rethrown in the form produced by Erros.Traduzir_Erro, so
                // callers see that form rather than the raw provider error.
                throw Erros.Traduzir_Erro(erro);
            }

            // ID has not changed since the first check, so this branch again means the insert
            // path. Storing the returned key in ID makes the next Salvar an update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true and fills the fields when the procedure finds a row. With no row it returns
        /// false and leaves every field and cached object as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The fields have already been copied out, so the DataSet is released here.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRet;
        }
        /// <summary>
        /// Looks the trigger up by its GUID key instead of the numeric ID, and returns and handles
        /// an empty result the same way as Carregar.
        /// </summary>
        public bool Carregar_Por_Chave_Disparadora(string sChave_Disparadora)
        {
            if (string.IsNullOrWhiteSpace(sChave_Disparadora))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Chave_Disparador"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Carregar_Por_Chave_Disparadora");

            // Guid.Parse sits outside the try, so a non-blank value that is not a GUID, such as
            // "42", raises FormatException here without going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@dispr_chave", SqlDbType.UniqueIdentifier, Guid.Parse(sChave_Disparadora));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRet;
        }
        /// <summary>
        /// Reads only row 0, which is why both callers check Rows.Count first: an empty table would
        /// throw on Rows[0].
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["dispr_id"].ToString();
            Chave_Disparador = dsQry.Tables[0].Rows[0]["dispr_chave"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_criacao"]);
            // The cached session is dropped before its ID changes, so the getter reloads it for
            // the new row instead of returning the previous one.
            mySessao_Criacao = null;
            myDispr_criacao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_criacao_sessa_id"].ToString();
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_alteracao"]);
            this.Nome = dsQry.Tables[0].Rows[0]["dispr_nome"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["dispr_descricao"].ToString();
            mySessao_Alteracao = null;
            myDispr_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_alteracao_sessa_id"].ToString();
            // The direct (bool) cast expects a non-NULL bit column, because casting DBNull to bool
            // throws InvalidCastException; dispr_tsql_execute below relies on the same thing.
            this.Registrar_Chaves = (bool)dsQry.Tables[0].Rows[0]["dispr_registrar_chaves"];
            if (!(dsQry.Tables[0].Rows[0]["dispr_data_inativacao"] == DBNull.Value)) Data_Inativacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_inativacao"]);
            else Data_Inativacao = DateTime.MinValue;
            // Nullable foreign keys are reset to empty when NULL, so reusing an instance for
            // another row does not carry over old IDs, and the cached objects are reloaded.
            myConsulta_Sql = null; myEmail_Template = null; myEmail_Conta = null;
            if (!(dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"] == DBNull.Value)) mySqlqr_id = dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"].ToString();
            else mySqlqr_id = string.Empty;
            if (!(dsQry.Tables[0].Rows[0]["dispr_emtpl_id"] == DBNull.Value)) myEmtpl_id = dsQry.Tables[0].Rows[0]["dispr_emtpl_id"].ToString();
            else myEmtpl_id = string.Empty;
            if (!(dsQry.Tables[0].Rows[0]["dispr_emcon_id"] == DBNull.Value)) myEmcon_id = dsQry.Tables[0].Rows[0]["dispr_emcon_id"].ToString();
            else myEmcon_id = string.Empty;
            this.Execute_TSQL = (bool)dsQry.Tables[0].Rows[0]["dispr_tsql_execute"];
            // The cast accepts any integer, so a stored number not listed in eEspecializacao_Email
            // still loads as an unnamed enum value.
            this.Especializacao_Email = (eEspecializacao_Email)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dispr_email_especializacao"]);
        }
    }
}
