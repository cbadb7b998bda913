/*
 * Models a mail box that belongs to an e-mail account and carries type flags for entrada, saída,
 * enviados, excluídos and erro. Every flag setter runs _Ajustar_Tipo_Caixa, so after any setter
 * call at most one flag is true, chosen by a fixed priority. Salvar inserts or updates through
 * stored procedures. Carregar fills the fields and drops the cached account, which then loads
 * lazily from its id. Pegar_Emails lists the box's e-mails as light objects that hold only ID and
 * Data.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

#endregion

namespace BriveVan.Objetos
{
    public class clsEmail_Caixa : ClasseBase
    {
        #region Campos

        private string myID = string.Empty;
        private string myNome = string.Empty;
        /// <summary>
        /// Account id as text, feeding Salvar and the lazy Conta getter.
        /// </summary>
        private string myEmcai_emcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta = null;
        private bool myCaixa_Entrada = false;
        private bool myCaixa_Saida = false;
        private bool myCaixa_Enviados = false;
        private bool myCaixa_Excluidos = false;
        private bool myCaixa_Erro = false;

        #endregion Campos

        #region Propriedades

        public string ID
        {
            get => myID;
            set => myID = value;
        }

        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }

        public clsEmail_Conta Conta
        {
            get
            {
                // Open connections are reused for the lazy load, and a fresh one is opened and
                // closed otherwise. Setting null stores a null id, which skips the load here.
                if (myEmail_Conta == null && !string.IsNullOrEmpty(myEmcai_emcon_id))
                {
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
                myEmcai_emcon_id = myEmail_Conta?.ID;
            }
        }

        /// <summary>
        /// Each flag setter stores its value and then runs _Ajustar_Tipo_Caixa, so a true just set
        /// may be undone at once by a flag of higher priority.
        /// </summary>
        public bool Caixa_Entrada
        {
            get => myCaixa_Entrada;
            set
            {
                myCaixa_Entrada = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        public bool Caixa_Saida
        {
            get => myCaixa_Saida;
            set
            {
                myCaixa_Saida = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        public bool Caixa_Enviados
        {
            get => myCaixa_Enviados;
            set
            {
                myCaixa_Enviados = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        public bool Caixa_Excluidos
        {
            get => myCaixa_Excluidos;
            set
            {
                myCaixa_Excluidos = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        public bool Caixa_Erro
        {
            get => myCaixa_Erro;
            set
            {
                myCaixa_Erro = value;
                _Ajustar_Tipo_Caixa();
            }
        }

        #endregion propriedades

        /// <summary>
        /// Priority runs Entrada, Saida, Enviados, Excluidos, Erro, and the first true flag clears
        /// all the others. Example: with Caixa_Entrada true, setting Caixa_Saida = true is cleared
        /// again right away. Setting Caixa_Entrada = false afterwards leaves every flag false. With
        /// no flag true, nothing changes.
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

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail_Caixa"/>
        /// </summary>
        public clsEmail_Caixa() : base()
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail_Caixa"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        public clsEmail_Caixa(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail_Caixa"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        /// <param name="sString_Conexao">String de conexão com a base de dados</param>
        public clsEmail_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="clsEmail_Caixa"/>
        /// </summary>
        /// <param name="objSessao">Sessão em que o objeto será executado</param>
        /// <param name="objConexao">Conexão SQL em que o objeto será instanciado</param>
        public clsEmail_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Inserts when myID is blank and takes the returned key as myID; otherwise it updates by
        /// myID. Every field except the erro flag is sent on both paths.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpDados;

            if (string.IsNullOrWhiteSpace(myID))
            {
                stpDados = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Inserir");
                stpDados.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                stpDados = new Stored_Procedure("sp_clsEmail_Caixa_Salvar_Alterar");
                stpDados.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            }

            stpDados.Adicionar_Parametro("@emcai_nome", SqlDbType.VarChar, myNome, false);
            stpDados.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, myEmcai_emcon_id, false);
            stpDados.Adicionar_Parametro("@emcai_entrada", SqlDbType.Bit, myCaixa_Entrada, false);
            stpDados.Adicionar_Parametro("@emcai_saida", SqlDbType.Bit, myCaixa_Saida, false);
            stpDados.Adicionar_Parametro("@emcai_enviados", SqlDbType.Bit, myCaixa_Enviados, false);
            stpDados.Adicionar_Parametro("@emcai_excluidos", SqlDbType.Bit, myCaixa_Excluidos, false);
            // The erro flag is sent on every update, but on an insert only when it is true. An
            // insert with it false leaves the parameter out entirely.
            if (!string.IsNullOrWhiteSpace(myID) || myCaixa_Erro)
                stpDados.Adicionar_Parametro("@emcai_erro", SqlDbType.Bit, myCaixa_Erro, false);

            try
            {
                myConexao.Executar_Stored_Procedure(stpDados);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only the insert path sets myID and marks the object loaded. A failed call has
            // already thrown before reaching this point.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = stpDados.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega os dados da Caixa de Email
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Caixa_Carregar_ID");
            stpDados.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpDados,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // With no row, the fields keep their current values and the method returns false.
            if (stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpDados.Retorno_DataSet);
            }

            bool bRetorno = stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after its row count has been captured into bRetorno.
            stpDados.Retorno_DataSet.Dispose();
            stpDados = null;

            return bRetorno;
        }

        /// <summary>
        /// The flags are copied straight from the row without _Ajustar_Tipo_Caixa, so they reflect
        /// the stored values exactly.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["emcai_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["emcai_nome"].ToString();
            myEmcai_emcon_id = dsQry.Tables[0].Rows[0]["emcai_emcon_id"].ToString();
            // Clearing the cached account makes Conta load the account for the id just read.
            myEmail_Conta = null;
            myCaixa_Entrada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_entrada"]);
            myCaixa_Saida = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_saida"]);
            myCaixa_Enviados = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_enviados"]);
            myCaixa_Excluidos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_excluidos"]);

            // emcai_erro is optional in the result. When the column is missing, the flag reads
            // false.
            if (dsQry.Tables[0].Columns.Contains("emcai_erro"))
                myCaixa_Erro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emcai_erro"]);
            else
                myCaixa_Erro = false;
        }

        /// <summary>
        /// Requires myID. Returns the box's e-mails as new clsEmail objects on this session and
        /// connection, with only ID and Data filled, so callers run Carregar on each to get the
        /// rest. An empty result gives an empty list.
        /// </summary>
        public List<clsEmail> Pegar_Emails()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Caixa_Pegar_Emails");
            stpDados.Adicionar_Parametro("@email_encai_id", SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(stpDados);

            List<clsEmail> lstEmails = new List<clsEmail>();

            foreach (DataRow drwLinha in stpDados.Retorno_DataSet.Tables[0].Rows)
            {
                clsEmail objEmail = new clsEmail(mySessao, myConexao);

                objEmail.ID = drwLinha["email_id"].ToString();
                objEmail.Data = Convert.ToDateTime(drwLinha["email_data"]);
                lstEmails.Add(objEmail);
            }

            return lstEmails;
        }

        #endregion Métodos
    }
}
