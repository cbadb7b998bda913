using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Business object for one campaign question; the campaign, group and answer options are loaded
    /// on first access and are not filled by Carregar.
    /// </summary>
    public class clsSAC_Campanha_Pergunta : ClasseBase
    {

        private string myID = string.Empty;
        private string mySccpq_saccp_id = string.Empty;
        private clsSAC_Campanha mySAC_Campanha = null;
        private string mySccpq_scpgr_id = string.Empty;
        private clsSAC_Campanha_Pergunta_Grupo mySAC_Campanha_Pergunta_Grupo = null;
        private string myNome = string.Empty;
        private bool myObrigatoria = false;
        private int myNumero = 0;
        private List<clsSAC_Campanha_Pergunta_Reposta> mySAC_Campanha_Pergunta_Resposta = new List<clsSAC_Campanha_Pergunta_Reposta>();
       
        /// <summary>
        /// Propriedade que indica o grupo de perguntas
        /// </summary>
        public clsSAC_Campanha_Pergunta_Grupo SAC_Campanha_Pergunta_Grupo
        {
            get
            {
                // The load runs only once per cached object; an empty group key leaves this null.
                if (mySAC_Campanha_Pergunta_Grupo == null
                        && mySccpq_scpgr_id != string.Empty)
                {
                    // With an open shared connection the group reuses it and leaves it open;
                    // otherwise it gets its own connection from the connection string, which is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao);
                        mySAC_Campanha_Pergunta_Grupo.ID = mySccpq_scpgr_id;
                        mySAC_Campanha_Pergunta_Grupo.Carregar();
                    }
                    else
                    {
                        mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha_Pergunta_Grupo.ID = mySccpq_scpgr_id;
                        mySAC_Campanha_Pergunta_Grupo.Carregar();
                        mySAC_Campanha_Pergunta_Grupo.Conexao.Fechar();
                    }
                }
                return mySAC_Campanha_Pergunta_Grupo;
            }
            set
            {
                mySAC_Campanha_Pergunta_Grupo = value;
                // Keeps the key in step with the object; assigning null clears the key to an
                // empty string, so the getter returns null.
                mySccpq_scpgr_id = mySAC_Campanha_Pergunta_Grupo?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Propriedade que indica a campanha
        /// </summary>
        public clsSAC_Campanha SAC_Campanha
        {
            get
            {
                // Same lazy rule as the group: load once, only when a campaign key is known.
                if (mySAC_Campanha == null && mySccpq_saccp_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao);
                        mySAC_Campanha.ID = mySccpq_saccp_id;
                        mySAC_Campanha.Carregar();
                    }
                    else
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha.ID = mySccpq_saccp_id;
                        mySAC_Campanha.Carregar();
                        mySAC_Campanha.Conexao.Fechar();
                    }
                }
                return mySAC_Campanha;
            }
            set
            {
                mySAC_Campanha = value;
                mySccpq_saccp_id = mySAC_Campanha?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Propriedade que indica o identificador da pergunta
        /// </summary>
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

        /// <summary>
        /// Propriedade que indica o nome da pergunta
        /// </summary>
        public string Nome { get => myNome; set => myNome = value; }

        /// <summary>
        /// Propriedade que indica se a pergunta é obrigatoria
        /// </summary>
        public bool Obrigatoria { get => myObrigatoria; set => myObrigatoria = value; }

        /// <summary>
        /// Propriedade que indica o número da pergunta
        /// </summary>
        public int Numero { get => myNumero; set => myNumero = value; }

        /// <summary>
        /// Propriedade que indica as respostas da pergunta
        /// </summary>
        public List<clsSAC_Campanha_Pergunta_Reposta> SAC_Campanha_Pergunta_Resposta
        {
            get
            {
                // An empty list is the "not loaded" marker, so a question with no answer options
                // queries the database again on every read.
                if (mySAC_Campanha_Pergunta_Resposta.Count == 0)
                    Carregar_SAC_Campanha_Pergunta_Resposta();
                
                return mySAC_Campanha_Pergunta_Resposta;
            }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        public clsSAC_Campanha_Pergunta(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="sString_Conexao">String de conexão a ser utilizada</param>
        public clsSAC_Campanha_Pergunta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="objConexao">Conexão atual</param>
        public clsSAC_Campanha_Pergunta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega os dados com base no Identificador
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            var objConsulta = new Stored_Procedure("sp_clsSAC_Campanha_Pergunta_ID");
            // The ID is kept as text but sent as an Int parameter, so a non-numeric ID fails at
            // the database call and is translated there.
            objConsulta.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // When no row comes back the fields keep their previous values and the method returns
            // false.
            if (objConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objConsulta.Retorno_DataSet);
            }
            bool fRetorno = objConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objConsulta.Retorno_DataSet.Dispose();
            objConsulta = null;
            return fRetorno;
        }

        /// <summary>
        /// Carrega os dados com base no dataset para preencher os campos
        /// </summary>
        /// <param name="dsQry">Dataset para preencher os campos</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["sccpq_id"].ToString();
            mySccpq_saccp_id = dsQry.Tables[0].Rows[0]["sccpq_saccp_id"].ToString();
            // Clearing the cached campaign and group forces them to reload for the new keys on
            // next access.
            mySAC_Campanha = null;
            mySccpq_scpgr_id = dsQry.Tables[0].Rows[0]["sccpq_scpgr_id"].ToString();
            mySAC_Campanha_Pergunta_Grupo = null;
            myNome = dsQry.Tables[0].Rows[0]["sccpq_nome"].ToString();
            myObrigatoria = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_obrigatoria"]);
            // The number is read as Int16, so a stored value outside -32768..32767 throws an
            // OverflowException.
            myNumero = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sccpq_numero"]);
        }

        /// <summary>
        /// Loads each answer option by ID with its own query on the shared connection, so N options
        /// cost N+1 calls; failures here are not translated.
        /// </summary>
        private void Carregar_SAC_Campanha_Pergunta_Resposta()
        {
            var objConsulta = new Stored_Procedure("sp_SAC_Campanha_Pergunta_Resposta_Carregar");
            objConsulta.Adicionar_Parametro("@scprs_sccpq_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(objConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow registro in objConsulta.Retorno_DataSet.Tables[0].Rows)
            {
                clsSAC_Campanha_Pergunta_Reposta objCampanha_Pergunta_Resposta = new clsSAC_Campanha_Pergunta_Reposta(mySessao, myConexao)
                {
                    ID = registro["scprs_id"].ToString()
                };
                objCampanha_Pergunta_Resposta.Carregar();
                mySAC_Campanha_Pergunta_Resposta.Add(objCampanha_Pergunta_Resposta);
            }
        }

        /// <summary>
        /// Carrega todas as perguntas da campanha e retorna um DataTable com os dados.
        /// </summary>
        public DataTable Carregar_Todas_Perguntas(string Saccp_id)
        {
            var objConsulta = new Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Carregar_Todos");
            objConsulta.Adicionar_Parametro("@sccpq_saccp_id", SqlDbType.Int, Saccp_id);
            // A connection the caller already had open stays open.
            bool bJa_Aberta = myConexao.Estado_Conexao == ConnectionState.Open;
            try
            {
                myConexao.Executar_Stored_Procedure(objConsulta);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            myConexao.Carregar_Stored_Procedure(objConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            if (!bJa_Aberta)
                myConexao.Fechar();
            return objConsulta.Retorno_DataSet.Tables[0];
        }
    }
}
