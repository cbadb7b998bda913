using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para manipular as contas de e-mail
    /// </summary>
    public class clsEmail_Conta : ClasseBase
    {
        /// <summary>
        /// Enum do tipo de conta
        /// </summary>
        public enum eEmail_Conta_Tipo
        {
            /// <summary>
            /// Tipo E-mail
            /// </summary>
            Email = 1,

            /// <summary>
            /// Tipo SMS
            /// </summary>
            SMS = 2
        }

        /// <summary>
        /// Retorna o ID da conta
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define o nome amigável da conta
        /// </summary>
        public string Nome_Amigavel { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define o e-mail da conta
        /// </summary>
        public string From { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define a senha
        /// </summary>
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

        /// <summary>
        /// Retorna ou define o host SMTP da conta
        /// </summary>
        public string Host_SMTP { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define a porta SMTP da conta
        /// </summary>
        public int Porta_SMTP { get; set; } = 0;

        /// <summary>
        /// Retorna ou define o host IMAP da conta
        /// </summary>
        public string Host_IMAP { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define a porta IMAP da conta
        /// </summary>
        public int Porta_IMAP { get; set; } = 0;

        /// <summary>
        /// Retorna ou define o usuário da conta
        /// </summary>
        public string User { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou define se a mensagem é HTML
        /// </summary>
        public bool IsBodyHTML { get; set; } = false;

        /// <summary>
        /// Retorna ou define se usa SSL
        /// </summary>
        public bool UseSSL { get; set; } = false;

        /// <summary>
        /// Retorna ou define se usa StartTLS
        /// </summary>
        public bool StartTLS { get; set; } = false;

        /// <summary>
        /// Retorna o id do repositorio de anexos
        /// </summary>
        public string Repositorio_Anexos_ID
        {
            // Gives the stored id without loading the repository.
            get { return myEmcon_rpool_id; }
        }

        /// <summary>
        /// Retorna ou define o repositorio_anexos
        /// </summary>
        public clsRepositorio_Local Repositorio_Anexos
        {
            get
            {
                // Lazy load happens only when an id is stored and nothing is cached yet.
                if ((myRepositorio_Anexos == null) && (!myEmcon_rpool_id.IsNullOrWhiteSpace()))
                {
                    // An open connection is reused. Otherwise the repository gets its own
                    // connection, which is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRepositorio_Anexos = new clsRepositorio_Local(mySessao, myConexao);


                        myRepositorio_Anexos.ID = myEmcon_rpool_id;
                        myRepositorio_Anexos.Carregar();
                    }
                    else
                    {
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

                // Armazenar a pasta atual
                if (value != null)
                    myEmcon_rpool_id = myRepositorio_Anexos.ID;
                else
                    myEmcon_rpool_id = string.Empty;
            }
        }

        /// <summary>
        /// Retorna ou define o tipo da conta
        /// </summary>
        public eEmail_Conta_Tipo Tipo { get; set; } = eEmail_Conta_Tipo.Email;

        /// <summary>
        /// Retorna a lista de Caixas
        /// </summary>
        public List<clsEmail_Caixa> Caixas = new List<clsEmail_Caixa>();

        private string myPassword = string.Empty;
        private string myEmcon_rpool_id = string.Empty;
        private clsRepositorio_Local myRepositorio_Anexos = null;

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsEmail_Conta(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão do objeto</param>
        public clsEmail_Conta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsEmail_Conta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carregar os dados da conta
        /// </summary>
        /// <returns>Retorna TRUE se carregou e FALSE se não.</returns>
        public bool Carregar()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Acessar os dados
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Carregar_ID");
            // ID is text but is sent as SqlDbType.Int, so it must hold an integer.
            spQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //Se encontrou pega os dados
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(spQry.Retorno_DataSet);

            //Retornar se encontrou
            bool Retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return Retorno;
        }

        /// <summary>
        /// Preencher os dados da conta
        /// </summary>
        /// <param name="dsQry">DataSet da consulta</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Host_IMAP is assigned below only when not DBNull. A DBNull value keeps whatever
            // Host_IMAP held before.
            myCarregado = true;

            // Dados Gerais
            ID = dsQry.Tables[0].Rows[0]["emcon_id"].ToString();
            Nome_Amigavel = dsQry.Tables[0].Rows[0]["emcon_nome_amigavel"].ToString();
            From = dsQry.Tables[0].Rows[0]["emcon_from"].ToString();

            // Host e Porta
            Host_SMTP = dsQry.Tables[0].Rows[0]["emcon_host"].ToString();
            // A DBNull port becomes 0. Convert.ToInt16 throws OverflowException for values above
            // 32767.
            if (!dsQry.Tables[0].Rows[0]["emcon_port"].Equals(DBNull.Value))
                Porta_SMTP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port"]);
            else
                Porta_SMTP = 0;

            // Host e Porta do IMAP
            if (!dsQry.Tables[0].Rows[0]["emcon_host_imap"].Equals(DBNull.Value))
                Host_IMAP = dsQry.Tables[0].Rows[0]["emcon_host_imap"].ToString();
            if (!dsQry.Tables[0].Rows[0]["emcon_port_imap"].Equals(DBNull.Value))
                Porta_IMAP = Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_port_imap"]);
            else
                Porta_IMAP = 0;

            // Login e Senha
            User = dsQry.Tables[0].Rows[0]["emcon_user"].ToString();
            // The password is decrypted on load, so the Password getter returns plain text.
            myPassword = new Criptografia(From.Trim().ToLower()).Descriptografar(dsQry.Tables[0].Rows[0]["emcon_pass"].ToString());

            // Se o corpo do e-mail será HTML
            IsBodyHTML = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_is_body_html"].ToString());

            // Se deve usar SSL
            UseSSL = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_ssl"]);
            StartTLS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcon_use_starttls"]);

            // Tipo
            Tipo = (eEmail_Conta_Tipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["emcon_tipo"]);

            // Repositorio_Anexos
            myEmcon_rpool_id = dsQry.Tables[0].Rows[0]["emcon_rpool_id"].ToString();
            // Clearing the cache makes the next Repositorio_Anexos read load the new id.
            myRepositorio_Anexos = null;

            // Caixas
            this.Caixas = new List<clsEmail_Caixa>();
            // The second result table lists the account's mailboxes. Each one is loaded with its
            // own query on this same connection.
            foreach (DataRow rwCaixa in dsQry.Tables[1].Rows)
            {
                clsEmail_Caixa objCaixa = new clsEmail_Caixa(mySessao, myConexao);

                objCaixa.ID = rwCaixa["emcai_id"].ToString();
                objCaixa.Carregar();

                this.Caixas.Add(objCaixa);
            }
        }

        /// <summary>
        /// Salvar os dados da conta
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spQry;

            // Inserir a conta
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQry = new Stored_Procedure("sp_clsEmail_Conta_Salvar_Inserir");

                // @emcon_emass_id is sent as NULL on insert and is not sent on update. @chave
                // returns the new integer key.
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                spQry.Adicionar_Parametro("@emcon_emass_id", SqlDbType.Int, DBNull.Value, false);
            }
            // Atualizar a conta
            else
            {
                spQry = new Stored_Procedure("sp_clsEmail_Conta_Salvar_Atualizar");

                spQry.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID, false);
            }

            // Tipo de conta
            spQry.Adicionar_Parametro("@emcon_tipo", SqlDbType.TinyInt, Convert.ToInt16(Tipo), false);

            // Dados Gerais
            spQry.Adicionar_Parametro("@emcon_nome_amigavel", SqlDbType.VarChar, Nome_Amigavel, false);
            spQry.Adicionar_Parametro("@emcon_from", SqlDbType.VarChar, From, false);

            // Host e Porta
            spQry.Adicionar_Parametro("@emcon_host", SqlDbType.VarChar, Host_SMTP, false);
            // The port is sent as VarChar.
            spQry.Adicionar_Parametro("@emcon_port", SqlDbType.VarChar, Porta_SMTP, false);

            // Login e Senha
            spQry.Adicionar_Parametro("@emcon_user", SqlDbType.VarChar, User, false);
            // The same key rule as the load, taken from From at save time.
            Criptografia objCript = new Criptografia(From.Trim().ToLower());
            spQry.Adicionar_Parametro("@emcon_pass", SqlDbType.VarChar, objCript.Criptografar(myPassword), false);

            // Se o corpo do e-mail será HTML
            spQry.Adicionar_Parametro("@emcon_is_body_html", SqlDbType.Bit, IsBodyHTML, false);

            // Se deve usar SSL
            spQry.Adicionar_Parametro("@emcon_use_ssl", SqlDbType.Bit, UseSSL, false);
            spQry.Adicionar_Parametro("@emcon_use_starttls", SqlDbType.Bit, StartTLS, false);

            // Host e Porta do Imap 
            spQry.Adicionar_Parametro("@emcon_host_imap", SqlDbType.VarChar, Host_IMAP, false);
            spQry.Adicionar_Parametro("@emcon_port_imap", SqlDbType.VarChar, Porta_IMAP, false);

            // Repositorio_Anexos
            if (!string.IsNullOrWhiteSpace(myEmcon_rpool_id))
                spQry.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(myEmcon_rpool_id), false);
            else
                spQry.Adicionar_Parametro("@emcon_rpool_id", SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            // @emcon_rpool_id above depends on the stored id, which the Repositorio_Anexos setter keeps in step.
            try
            {
                // The transaction covers the account row and, on insert, the four default
                // mailboxes. All of them commit together at the end.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }

            //Retornar a chave
            if (string.IsNullOrWhiteSpace(ID))
            {
                // ID must be set before the mailboxes below are created, because each one is
                // linked through Conta = this.
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;

                //Inserir a caixa de entrada
                clsEmail_Caixa objCaixaEntrada = new clsEmail_Caixa(mySessao, myConexao);
                // Each mailbox uses myConexao, so it is saved inside the open transaction.
                objCaixaEntrada.Conta = this;
                objCaixaEntrada.Nome = "Caixa de Entrada";
                objCaixaEntrada.Caixa_Entrada = true;
                objCaixaEntrada.Salvar();

                //Inserir a caixa de saída
                clsEmail_Caixa objCaixaSaida = new clsEmail_Caixa(mySessao, myConexao);
                objCaixaSaida.Conta = this;
                objCaixaSaida.Nome = "Caixa de Saída";
                objCaixaSaida.Caixa_Saida = true;
                objCaixaSaida.Salvar();

                //Inserir a caixa de itens enviados
                clsEmail_Caixa objCaixaEnviados = new clsEmail_Caixa(mySessao, myConexao);
                objCaixaEnviados.Conta = this;
                objCaixaEnviados.Nome = "Itens Enviados";
                objCaixaEnviados.Caixa_Enviados = true;
                objCaixaEnviados.Salvar();

                //Inserir a caixa de itens excluídos
                clsEmail_Caixa objCaixaExcluidos = new clsEmail_Caixa(mySessao, myConexao);
                objCaixaExcluidos.Conta = this;
                objCaixaExcluidos.Nome = "Itens Excluídos";
                objCaixaExcluidos.Caixa_Excluidos = true;
                objCaixaExcluidos.Salvar();

            }

            // On update no mailboxes are created, and only the account row is committed.
            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Excluir a conta
        /// </summary>
        public void Excluir()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Excluir a conta
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Excluir");

            // The key is sent as Int.
            spQry.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Pegar todas as contas cadastradas
        /// </summary>
        /// <returns>Lista com todas as contas</returns>
        public static List<clsEmail_Conta> Pegar_Contas(ConexaoSqlClient objConexao)
        {
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Contas");
            objConexao.Carregar_Stored_Procedure(spQry);

            List<clsEmail_Conta> lstRetorno = new List<clsEmail_Conta>();

            foreach (DataRow rwConta in spQry.Retorno_DataSet.Tables[0].Rows)
            {
                // Accounts are built with a null session. Each Carregar runs one query per
                // account, plus one per mailbox.
                clsEmail_Conta objConta = new clsEmail_Conta((clsSessao)null, objConexao);

                objConta.ID = rwConta["emcon_id"].ToString();
                objConta.Carregar();

                lstRetorno.Add(objConta);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Indica se a conta possui mensagens armazenadas
        /// </summary>
        /// <returns>Retorna se possui mensagens</returns>
        public bool Possui_Mensagens()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Contar as mensagens da conta
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Possui_Mensagem");

            spQry.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(spQry);

            // Expects one row with a Total column.
            return Convert.ToInt64(spQry.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Pegar a caixa de saída da conta
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Saida()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Pegar a caixa de saída
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Saida");

            spQry.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(spQry);

            // Only the first row is used. The method returns null when the account has no such
            // mailbox.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objCaixaSaida = new clsEmail_Caixa(mySessao, myConexao);

                objCaixaSaida.ID = spQry.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objCaixaSaida.Carregar();
                return objCaixaSaida;
            }
            else
                return null;
        }

        /// <summary>
        /// Pegar a caixa de Itens Enviados da conta
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Itens_Enviados()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Pegar a caixa de itens enviados
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Enviados");

            spQry.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(spQry);

            // Only the first row is used. The method returns null when the account has no
            // sent-items mailbox.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objCaixaEnviados = new clsEmail_Caixa(mySessao, myConexao);

                objCaixaEnviados.ID = spQry.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objCaixaEnviados.Carregar();
                return objCaixaEnviados;
            }
            else
                return null;
        }

        /// <summary>
        /// Pegar a caixa de entrada da conta
        /// </summary>
        public clsEmail_Caixa Pegar_Caixa_Entrada()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //Pegar a caixa de entrada
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Caixa_Entrada");

            spQry.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(spQry);

            // Only the first row is used. The method returns null when the account has no inbox.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsEmail_Caixa objCaixaEntrada = new clsEmail_Caixa(mySessao, myConexao);

                objCaixaEntrada.ID = spQry.Retorno_DataSet.Tables[0].Rows[0]["emcai_id"].ToString();
                objCaixaEntrada.Carregar();
                return objCaixaEntrada;
            }

            return null;
        }

        /// <summary>
        /// Pegar todas as contas
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(spQry);
            return spQry.Retorno_DataSet;
        }

        /// <summary>
        /// Retorna o último UID_IMAP que foi cadastrado
        /// </summary>
        public int Pegar_Ultimo_IMAP_UID()
        {
            //Validar o campos
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Returns 0 only when no row comes back. A DBNull email_imap_uid makes Convert.ToInt32
            // throw InvalidCastException.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsEmail_Conta_Pegar_Ultimo_IMAP_UID");

            // Adicionar Parâmetros
            spQry.Adicionar_Parametro("@emcon_id", SqlDbType.Int, ID, false);

            // Executar
            myConexao.Carregar_Stored_Procedure(spQry);

            // Retornar
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return Convert.ToInt32(spQry.Retorno_DataSet.Tables[0].Rows[0]["email_imap_uid"]);
            else
                return 0;
        }
    }
}
