/*
 * Records one status entry for a release request: a situation code, a date, the user and notes,
 * written by Salvar through a stored procedure. The request and the user are held as string keys
 * and loaded lazily on the first property read. That load reuses an open connection or opens one
 * from the connection string and closes it afterwards. After an insert, the new ID comes back in
 * the @chave return parameter and the object is marked as loaded.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Log para Solicitação de Liberação (clsPedido_Venda_Solicitacao_Liberacao_Log)
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Liberacao_Log : ClasseBase
    {
        /// <summary>
        ///  Identificador do Log 
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        ///  Situação
        /// </summary>
        public int Situacao { get; set; } = 0;

        /// <summary>
        /// Request key as text, sent by Salvar as an Int parameter.
        /// </summary>
        private string mySollg_solbp_id = string.Empty;

        /// <summary>
        ///  Chave para Solicitação de Liberação 
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Solicitacao_Liberacao
        {
            get
            {
                // Loads the request only when nothing is cached and the key is not empty, using
                // the same connection rule as the other lazy properties.
                if (mySolicitacao_Liberacao == null && mySollg_solbp_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySolicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                        mySolicitacao_Liberacao.ID = mySollg_solbp_id;
                        mySolicitacao_Liberacao.Carregar();
                    }
                    else
                    {
                        mySolicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao.String_Conexao);
                        mySolicitacao_Liberacao.ID = mySollg_solbp_id;
                        mySolicitacao_Liberacao.Carregar();
                        mySolicitacao_Liberacao.Conexao.Fechar();
                    }
                }
                return mySolicitacao_Liberacao;
            }

            set
            {
                mySolicitacao_Liberacao = value;
                mySollg_solbp_id = mySolicitacao_Liberacao.ID;
            }
        }
        private clsPedido_Venda_Solicitacao_Liberacao mySolicitacao_Liberacao = null;

        /// <summary>
        ///  Data 
        /// </summary>
        public DateTime Data { get; set; }

        /// <summary>
        /// User key as text, sent by Salvar as a Char parameter.
        /// </summary>
        private string mySollg_cuse_fkey = string.Empty;

        /// <summary>
        ///  Chave do usuário que criou o log 
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Log == null && mySollg_cuse_fkey != string.Empty)
                {
                    // clsUsuario is built from the connection alone, without the session.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Log = new clsUsuario(myConexao);
                        myUsuario_Log.ID = mySollg_cuse_fkey;
                        myUsuario_Log.Carregar();
                    }
                    else
                    {
                        myUsuario_Log = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Log.ID = mySollg_cuse_fkey;
                        myUsuario_Log.Carregar();
                        myUsuario_Log.Conexao.Fechar();
                    }
                }
                return myUsuario_Log;
            }

            // Assigning a user also replaces the key that Salvar will write.
            set
            {
                myUsuario_Log = value;
                mySollg_cuse_fkey = myUsuario_Log.ID;
            }
        }
        private clsUsuario myUsuario_Log = null;

        private string myObservacoes = string.Empty;
        /// <summary>
        ///  Observações 
        /// </summary>
        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Log(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spQry;

            // A blank ID selects the insert procedure and registers @chave to receive the new key.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQry = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Log_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spQry = new Stored_Procedure("");
                spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            }

            spQry.Adicionar_Parametro("@sollg_solbp_id", SqlDbType.Int, mySollg_solbp_id, false);
            // Data is sent as it stands. If it was never set, it holds DateTime.MinValue.
            spQry.Adicionar_Parametro("@sollg_data", SqlDbType.DateTime, Data, false);
            // Situacao goes out as TinyInt, a column type that holds only values from 0 to 255.
            spQry.Adicionar_Parametro("@sollg_situacao", SqlDbType.TinyInt, Situacao, false);
            spQry.Adicionar_Parametro("@sollg_cuse_fkey", SqlDbType.Char, mySollg_cuse_fkey, false);
            spQry.Adicionar_Parametro("@sollg_observacoes", SqlDbType.VarChar, myObservacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // ID is still blank here only after an insert. The returned key becomes ID, for
            // example 12 gives "12".
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
       
        /// <summary>
        /// Carregar
        /// </summary>
        public void Carregar()
        {
            
        }
    }
}
