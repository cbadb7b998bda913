/*
 * Holds one log entry for a clsPedido_Venda_Solicitacao_Liberacao, made up of a date, a Situacao
 * value, observations and a user. The request and the user are loaded lazily from their stored
 * keys and cached. Salvar writes the entry through a stored procedure on the inherited connection
 * and, after an insert, stores the returned integer key as ID.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsPedido_Venda_Solicitacao_Liberacao_Log : ClasseBase
    {

        #region Construtores
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        public string ID { get; set; } = string.Empty;
        private string mySollg_solbp_id { get; set; } = string.Empty;
        private clsPedido_Venda_Solicitacao_Liberacao mySolicitacao_Liberacao { get; set; } = null;
        /// <summary>
        /// Never initialised, so it is DateTime.MinValue until set, and Salvar sends whatever it
        /// holds.
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>
        /// Salvar sends it as TinyInt, whose range is 0 to 255.
        /// </summary>
        public int Situacao { get; set; } = 0;
        private string mySollg_cuse_fkey { get; set; } = string.Empty;
        private clsUsuario myUsuario_Log { get; set; } = null;
        private string myObservacoes { get; set; } = string.Empty;
        /// <summary>
        /// Loads and caches the request on first read when a key is stored. It uses this object's
        /// connection if that is open, and otherwise a new one from the connection string that is
        /// closed after loading. Nothing here clears the cache, so once loaded the same object is
        /// always returned.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Solicitacao_Liberacao
        {
            get
            {
                if (mySolicitacao_Liberacao == null && mySollg_solbp_id != string.Empty)
                {
                    //se a conexao local esta ativa utiliza ela.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySolicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                        mySolicitacao_Liberacao.ID = mySollg_solbp_id;
                        mySolicitacao_Liberacao.Carregar();
                    }
                    else
                    {   //se nao cria uma nova conexao e ao final destroi essa conexao.
                        mySolicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao.String_Conexao);
                        mySolicitacao_Liberacao.ID = mySollg_solbp_id;
                        mySolicitacao_Liberacao.Carregar();
                        mySolicitacao_Liberacao.Conexao.Fechar();
                    }
                }
                return mySolicitacao_Liberacao;
            }
            // value.ID is read straight away, so null cannot be assigned.
            set
            {
                mySolicitacao_Liberacao = value;
                mySollg_solbp_id = mySolicitacao_Liberacao.ID;
            }
        }
        /// <summary>
        /// Same lazy load for the user, except clsUsuario is built from the connection or
        /// connection string alone, without the session.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Log == null && mySollg_cuse_fkey != string.Empty)
                {
                    //se a conexao local esta ativa utiliza ela.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Log = new clsUsuario(myConexao);
                        myUsuario_Log.ID = mySollg_cuse_fkey;
                        myUsuario_Log.Carregar();
                    }
                    else
                    {   //se nao cria uma nova conexao e ao final destroi essa conexao.
                        myUsuario_Log = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Log.ID = mySollg_cuse_fkey;
                        myUsuario_Log.Carregar();
                        myUsuario_Log.Conexao.Fechar();
                    }
                }
                return myUsuario_Log;
            }
            // Copies value.ID into the key that Salvar sends as @sollg_cuse_fkey. Null is not
            // accepted.
            set
            {
                myUsuario_Log = value;
                mySollg_cuse_fkey = myUsuario_Log.ID;
            }
        }
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        #endregion

        #region Metodos
        public void Salvar()
        {
            Stored_Procedure SP;

            // A blank ID takes the insert procedure, whose @chave return parameter supplies the
            // new key stored in ID afterwards.
            if (string.IsNullOrWhiteSpace(ID))
            {
                //INSERE NOVO REGISTRO
                SP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Log_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                SP = new Stored_Procedure("");
                SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            }

            // The request key is passed as a string to an Int parameter and the user key as Char.
            // Empty keys are sent as they are.
            SP.Adicionar_Parametro("@sollg_solbp_id", SqlDbType.Int, mySollg_solbp_id);
            SP.Adicionar_Parametro("@sollg_data", SqlDbType.DateTime, Data);
            SP.Adicionar_Parametro("@sollg_situacao", SqlDbType.TinyInt, Situacao);
            SP.Adicionar_Parametro("@sollg_cuse_fkey", SqlDbType.Char, mySollg_cuse_fkey);
            SP.Adicionar_Parametro("@sollg_observacoes", SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // ID is unchanged since the first check, so this runs only after an insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public void Carregar()
        {

        }
        #endregion

    }
}
