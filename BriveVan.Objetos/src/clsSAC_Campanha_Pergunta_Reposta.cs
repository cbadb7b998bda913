using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Business object for one answer option of a question, with its type and complement flags.
    /// </summary>
    public class clsSAC_Campanha_Pergunta_Reposta : ClasseBase
    {
        /// <summary>
        /// Values map to the integer stored in the answer-type column; 0 is the default before
        /// loading.
        /// </summary>
        public enum eSAC_Tipo_Resposta
        {
            Desconhecido = 0,
            Booleano_Multiplo = 1,
            Booleano_Exclusivo = 2,
            Texto = 3,
            Numero_Inteiro = 4,
            Numero_Decimal = 5,
            Data_Hora = 6,
            Data = 7, 
        }
        
        private string myID = string.Empty;
        private string myScprs_sccpq_id = string.Empty;
        private clsSAC_Campanha_Pergunta mySAC_Campanha_Pergunta = null;
        private string myNome = string.Empty;
        private eSAC_Tipo_Resposta myTipo_Resposta = eSAC_Tipo_Resposta.Desconhecido;
        private bool myComplemento = false;
        private bool myComplemento_Obrigatorio = false;

        /// <summary>
        /// Propriedade que indica a pergunta da resposta
        /// </summary>
        public clsSAC_Campanha_Pergunta SAC_Campanha_Pergunta
        {
            get
            {
                // Loads the owning question once, only when its key is known; the loaded question
                // does not load its answer options until they are read.
                if (mySAC_Campanha_Pergunta == null && myScprs_sccpq_id != string.Empty)
                {
                    // Reuses an open connection without closing it; otherwise loads through a
                    // temporary connection and closes it.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySAC_Campanha_Pergunta = new clsSAC_Campanha_Pergunta(mySessao, myConexao);
                        mySAC_Campanha_Pergunta.ID = myScprs_sccpq_id;
                        mySAC_Campanha_Pergunta.Carregar();
                    }
                    else
                    {
                        mySAC_Campanha_Pergunta = new clsSAC_Campanha_Pergunta(mySessao, myConexao.String_Conexao);
                        mySAC_Campanha_Pergunta.ID = myScprs_sccpq_id;
                        mySAC_Campanha_Pergunta.Carregar();
                        mySAC_Campanha_Pergunta.Conexao.Fechar();
                    }
                }
                return mySAC_Campanha_Pergunta;
            }
            set
            {
                mySAC_Campanha_Pergunta = value;
                // A null question clears the key to empty, so the getter then returns null.
                myScprs_sccpq_id = mySAC_Campanha_Pergunta?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Propriedade que indica o identificador da resposta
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
        /// Propriedade que indica o nome da resposta
        /// </summary>
        public string Nome { get => myNome; set => myNome = value; }

        /// <summary>
        /// Propriedade que indica o tipo da resposta
        /// </summary>
        public eSAC_Tipo_Resposta Tipo_Resposta { get => myTipo_Resposta; set => myTipo_Resposta = value; }

        /// <summary>
        /// Propriedade que indica se a resposta possui complemento
        /// </summary>
        public bool Complemento { get => myComplemento; set => myComplemento = value; }

        /// <summary>
        /// Propriedade que indica se o complemento da resposta é obrigatorio
        /// </summary>
        public bool Complemento_Obrigatorio { get => myComplemento_Obrigatorio; set => myComplemento_Obrigatorio = value; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="sString_Conexao">String de conexão a ser utilizada</param>
        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Sessão atual</param>
        /// <param name="objConexao">Conexão atual</param>
        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega os dados com base no Identificador
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before querying; the ID must be numeric text to match the Int
            // parameter.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            var objConsulta = new Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Reposta_Carregar_ID");
            objConsulta.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // No matching row means false and unchanged fields.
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
            myID = dsQry.Tables[0].Rows[0]["scprs_id"].ToString();
            myScprs_sccpq_id = dsQry.Tables[0].Rows[0]["scprs_sccpq_id"].ToString();
            mySAC_Campanha_Pergunta = null;
            myNome = dsQry.Tables[0].Rows[0]["scprs_nome"].ToString();
            // The integer is cast without checking, so an undefined type value is kept as a raw
            // number outside the enum.
            myTipo_Resposta = (eSAC_Tipo_Resposta)Convert.ToInt32(dsQry.Tables[0].Rows[0]["scprs_tipo_resposta"]);
            // These flag columns use the question prefix sccpq, unlike the other scprs columns; a
            // DBNull value makes Convert.ToBoolean throw.
            myComplemento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_complemento"]);
            myComplemento_Obrigatorio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_complemento_obrigatorio"]);
        }
    }
}
