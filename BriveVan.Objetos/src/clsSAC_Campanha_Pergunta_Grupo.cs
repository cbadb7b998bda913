using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Business object for a question group; its campaign is loaded on first access.
    /// </summary>
    public class clsSAC_Campanha_Pergunta_Grupo : ClasseBase
    {
       
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myScpgr_saccp_id = string.Empty;
        private clsSAC_Campanha mySAC_Campanha = null;
        private int myOrdem = 0;

        /// <summary>
        /// Propriedade que indica o identificador do grupo
        /// </summary>
        public string ID { get => myID; set => myID = value; }

        /// <summary>
        /// Propriedade que indica o nome do grupo
        /// </summary>
        public string Nome { get => myNome; set => myNome = value; }

        /// <summary>
        /// Propriedade que indica a ordem do grupo para aparecer na campanha
        /// </summary>
        public int Ordem { get => myOrdem; set => myOrdem = value; }

        /// <summary>
        /// Propriedade que indica a campanha
        /// </summary>
        public clsSAC_Campanha SAC_Campanha
        {
            get
            {
                // Loads the campaign only once and only when a campaign key is present; an empty
                // key returns null.
                if (mySAC_Campanha == null && myScpgr_saccp_id != string.Empty)
                {
                    // An open connection is reused and left open; a closed one leads to a
                    // temporary connection that is closed after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao);
                        mySAC_Campanha.ID = myScpgr_saccp_id;
                        mySAC_Campanha.Carregar();
                    }
                    else
                    {
                        mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha.ID = myScpgr_saccp_id;
                        mySAC_Campanha.Carregar();
                        mySAC_Campanha.Conexao.Fechar();
                    }
                }
                return mySAC_Campanha;
            }
            set
            {
                mySAC_Campanha = value;
                // Assigning null clears the key to string.Empty, so the getter returns null.
                myScpgr_saccp_id = mySAC_Campanha?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="sString_Conexao">String de conexão a ser utilizada</param>
        public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="objConexao">Conexão atual</param>
        public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega os dados com base no Identificador
        /// </summary>
        public bool Carregar()
        {
            // A blank ID throws before the query; the Int parameter rejects non-numeric text at
            // the database.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            var objConsulta = new Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Grupo_Carregar_ID");
            objConsulta.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // With no matching row the fields are left unchanged and false is returned.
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
            myID = dsQry.Tables[0].Rows[0]["scpgr_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["scpgr_nome"].ToString();
            myScpgr_saccp_id = dsQry.Tables[0].Rows[0]["scpgr_saccp_id"].ToString();
            // Dropping the cached campaign makes the next read load it again with the new key.
            mySAC_Campanha = null;
            // The order is converted through Int16, so values beyond 32767 overflow.
            myOrdem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["scpgr_ordem"]);
        }
    }
}
