/*
 * Holds one question raised by a quotation participant, together with its answer. Carregar fetches
 * the row by ID through a stored procedure. _Carregar_Campos copies the columns and clears the
 * cached participant and answering session, so Participante and Sessao_Criacao reload them on
 * first read. Inserir stores the question text with the participant key and takes the generated
 * key as ID. Responder records the answer with the ID of the current session. The related objects
 * load over the shared connection when it is open; otherwise they use their own connection, which
 * is closed afterwards.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Questionamento : ClasseBase
    {

        #region Classes
        /// <summary>
        /// Loads the participant through its Carregar once, using the key set here or on load.
        /// </summary>
        public clsCotacao_Online_Participantes Participante
        {
            get
            {
                if (myParticipante == null && !myCoqst_confr_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myParticipante = new clsCotacao_Online_Participantes(mySessao, myConexao);
                        myParticipante.ID = myCoqst_confr_id;
                        myParticipante.Carregar();
                    }
                    else
                    {
                        myParticipante = new clsCotacao_Online_Participantes(mySessao, myConexao.String_Conexao);
                        myParticipante.ID = myCoqst_confr_id;
                        myParticipante.Carregar();
                        myParticipante.Conexao.Fechar();
                    }
                }
                return myParticipante;
            }
            set
            {
                myParticipante = value;
                // Null maps to an empty key, so the getter's IsNullOrWhiteSpace check skips
                // loading.
                if (value != null) myCoqst_confr_id = myParticipante.ID;
                else myCoqst_confr_id = string.Empty;
            }
        }

        /// <summary>
        /// Loads the session whose key came from coqst_resposta_sessa_id, the session that
        /// answered, using the shared connection rule.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Resposta == null && myCoqst_resposta_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Resposta = new clsSessao(myUsuario, myConexao);
                        mySessao_Resposta.ID = myCoqst_resposta_sessa_id;
                        mySessao_Resposta.Carregar();
                    }
                    else
                    {
                        mySessao_Resposta = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Resposta.ID = myCoqst_resposta_sessa_id;
                        mySessao_Resposta.Carregar();
                        mySessao_Resposta.Conexao.Fechar();
                    }

                }
                return mySessao_Resposta;
            }
            set
            {
                mySessao_Resposta = value;
                myCoqst_resposta_sessa_id = mySessao_Resposta?.ID;
            }
        }
        #endregion

        #region Atributos
        public string ID { get; set; } = string.Empty;
        private string myCoqst_confr_id = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for no date here.
        /// </summary>
        public DateTime Data_Pergunta { get; set; } = DateTime.MinValue;
        public string Pergunta { get; set; } = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue while the question is unanswered, because a DBNull
        /// coqst_resposta_data maps to MinValue on load.
        /// </summary>
        public DateTime Data_Resposta { get; set; } = DateTime.MinValue;

        public string Resposta { get; set; } = string.Empty;
        private string myCoqst_resposta_sessa_id = string.Empty;
        #endregion

        #region Objetos de classe
        private clsCotacao_Online_Participantes myParticipante = null;
        private clsSessao mySessao_Resposta = null;
        #endregion

        #region Construtor

        public clsCotacao_Online_Questionamento(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online_Questionamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online_Questionamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Needs a non-blank ID; returns true when a row is found and leaves the fields unchanged
        /// on zero rows.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Carregar_ID");
            objSp.Adicionar_Parametro("@coqst_id", System.Data.SqlDbType.Int, ID, false);
            try { myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads the first row only. Convert.ToDateTime needs coqst_pergunta_data to hold a value,
        /// while the answer date is tested for DBNull first. Answer text and session key become
        /// empty strings when null.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["coqst_id"].ToString();
            myCoqst_confr_id = dsQry.Tables[0].Rows[0]["coqst_confr_id"].ToString();
            myParticipante = null;
            Data_Pergunta = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coqst_pergunta_data"]);
            Pergunta = dsQry.Tables[0].Rows[0]["coqst_pergunta"].ToString();
            if (!dsQry.Tables[0].Rows[0]["coqst_resposta_data"].Equals(System.DBNull.Value))
                Data_Resposta = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coqst_resposta_data"]);
            else
                Data_Resposta = DateTime.MinValue;
            Resposta = dsQry.Tables[0].Rows[0]["coqst_resposta"].ToString();
            myCoqst_resposta_sessa_id = dsQry.Tables[0].Rows[0]["coqst_resposta_sessa_id"].ToString();
            mySessao_Resposta = null;
        }

        void Salvar()
        {

        }
        /// <summary>
        /// Sends only the participant key and the question; Data_Pergunta is not sent. Runs inside
        /// the try, so a failure in reading the return value is also translated, and a successful
        /// insert always overwrites ID.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Inserir");
            objSp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objSp.Adicionar_Parametro("@coqst_confr_id", System.Data.SqlDbType.Int, myCoqst_confr_id, false);
            objSp.Adicionar_Parametro("@coqst_pergunta", System.Data.SqlDbType.VarChar, Pergunta, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
                ID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }

        }

        /// <summary>
        /// Needs ID set. The answering session is the one this object was built with, and the local
        /// Resposta, Data_Resposta and session key stay unchanged until Carregar runs again.
        /// </summary>
        public void Responder(string sReposta)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Responder");
            objSp.Adicionar_Parametro("@coqst_id", System.Data.SqlDbType.Int, ID, false);
            objSp.Adicionar_Parametro("@coqst_resposta", System.Data.SqlDbType.VarChar, sReposta, false);
            objSp.Adicionar_Parametro("@coqst_resposta_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);

            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
    }
}
