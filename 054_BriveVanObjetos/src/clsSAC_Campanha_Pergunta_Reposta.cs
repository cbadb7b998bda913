/*
 * Loads one clsSAC_Campanha_Pergunta_Reposta record by ID: its name, eSAC_Tipo_Resposta type,
 * complement flags and the id of its parent clsSAC_Campanha_Pergunta. Carregar runs
 * sp_clsSAC_Campanha_Pergunta_Reposta_Carregar_ID and, when a row is returned, _Carregar_Campos
 * fills the fields from its first row. The parent object is loaded on the first read of
 * SAC_Campanha_Pergunta and cached until the next reload.
 */
using CALTARIX.Exceptions;

using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsSAC_Campanha_Pergunta_Reposta : ClasseBase
    {
        private string myID = string.Empty;
        /// <summary>
        /// Parent id plus its cached object; _Carregar_Campos fills the id, and the object is built
        /// on demand.
        /// </summary>
        private string myScprs_sccpq_id = string.Empty;
        private clsSAC_Campanha_Pergunta mySAC_Campanha_Pergunta = null;
        private string myNome = string.Empty;
        private eSAC_Tipo_Resposta myTipo_Resposta = eSAC_Tipo_Resposta.Desconhecido;
        private bool myComplemento = false;
        private bool myComplemento_Obrigatorio = false;

        public clsSAC_Campanha_Pergunta SAC_Campanha_Pergunta
        {
            get
            {
                // Loads only when nothing is cached and an id is known. The parent is built with
                // mySessao; an open shared connection is reused, otherwise the parent opens its
                // own from the connection string and closes it after loading.
                if (mySAC_Campanha_Pergunta == null && myScprs_sccpq_id != string.Empty)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                return mySAC_Campanha_Pergunta;
            }
            set
            {
                mySAC_Campanha_Pergunta = value;
                // Assigning null stores an empty id, so the getter then returns null instead of
                // trying to load.
                myScprs_sccpq_id = mySAC_Campanha_Pergunta?.ID ?? string.Empty;
            }
        }
        public string ID { get => myID; set => myID = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public eSAC_Tipo_Resposta Tipo_Resposta { get => myTipo_Resposta; set => myTipo_Resposta = value; }
        public bool Complemento { get => myComplemento; set => myComplemento = value; }
        public bool Complemento_Obrigatorio { get => myComplemento_Obrigatorio; set => myComplemento_Obrigatorio = value; }

        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao) : base(objSessao) { }
        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSAC_Campanha_Pergunta_Reposta(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Reposta_Carregar_ID");
            sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exception)
            {
                throw Erros.Traduzir_Erro(exception);
            }

            // True only when a row came back; otherwise the fields are left as they were. The
            // DataSet is disposed either way.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(sp.Retorno_DataSet);

            bool retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["scprs_id"].ToString();
            myScprs_sccpq_id = dsQry.Tables[0].Rows[0]["scprs_sccpq_id"].ToString();
            // Clearing the cached parent makes the next SAC_Campanha_Pergunta read load the record
            // for the id just read.
            mySAC_Campanha_Pergunta = null;
            myNome = dsQry.Tables[0].Rows[0]["scprs_nome"].ToString();
            // The integer column is cast straight to eSAC_Tipo_Resposta; a C# enum cast does not
            // check the value, so a number outside the defined members yields an unnamed value
            // rather than an error.
            myTipo_Resposta = (eSAC_Tipo_Resposta)Convert.ToInt32(dsQry.Tables[0].Rows[0]["scprs_tipo_resposta"]);
            // The complement flags are read from sccpq_ columns, not scprs_ ones, so the
            // procedure's result must carry those names.
            myComplemento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_complemento"]);
            myComplemento_Obrigatorio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_complemento_obrigatorio"]);
        }

        /// <summary>
        /// Stored as integers in scprs_tipo_resposta; Desconhecido (0) is also the value before
        /// Carregar.
        /// </summary>
        public enum eSAC_Tipo_Resposta
        {
            Desconhecido            = 0,
            Booleano_Multiplo       = 1,
            Booleano_Exclusivo      = 2,
            Texto                   = 3,
            Numero_Inteiro          = 4,
            Numero_Decimal          = 5,
            Data_Hora               = 6,
            Data                    = 7
        }
    }
}
