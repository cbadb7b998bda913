/*
 * Holds a question that a quotation participant asks and the answer recorded for it, read and
 * written through stored procedures on the connection inherited from ClasseBase. Carregar fetches
 * one row by ID and hands it to _Carregar_Campos, which fills the public fields and the two
 * private keys. Inserir creates the question and sets ID, and Responder stores an answer against
 * that ID. The participant and the answering session are kept as raw keys and built as objects
 * only when their properties are first read.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Questionamento : ClasseBase
    {
        /// <summary>
        /// Database key of the asking participant; Inserir sends this value and the Participante
        /// getter loads from it, so it must stay in step with myParticipante.
        /// </summary>
        private string myCoqst_confr_id = string.Empty;
        /// <summary>
        /// Propriedade retorna o Participante que solicitou a pergunta na cotacao
        /// </summary>
        public clsCotacao_Online_Participantes Participante
        {
            get
            {
                // Loads lazily, only when nothing is cached and a key exists; with an empty key
                // the getter returns null and makes no database call.
                if (myParticipante == null && !(myCoqst_confr_id.IsNullOrWhiteSpace()))
                {
                 
                    // An open shared connection is reused; otherwise the participant gets its own
                    // connection from the connection string, and that connection is closed right
                    // after loading so no extra one stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

                // Assigning an object also replaces the key, and assigning null clears it, so a
                // later Inserir sends the new participant's ID or an empty key.
                if (value != null)
                    myCoqst_confr_id = myParticipante.ID;
                else
                    myCoqst_confr_id = string.Empty;

            }
        }

        private clsCotacao_Online_Participantes myParticipante = null;

        /// <summary>
        /// Database key of the session that answered; filled by _Carregar_Campos and used by the
        /// Sessao_Criacao getter to build the session on demand.
        /// </summary>
        private string myCoqst_resposta_sessa_id = string.Empty;
        /// <summary>
        /// Propriedade retorna a Sessão que respondeu a pergunta do participante da cotacao
        /// 
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as Participante, but the session is built with myUsuario and
                // the key test is an exact comparison with an empty string.
                if (mySessao_Resposta == null && myCoqst_resposta_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myCoqst_resposta_sessa_id = mySessao_Resposta?.ID ?? string.Empty;
            }
        }

        private clsSessao mySessao_Resposta = null;
        /// <summary>
        /// Identificador da pergunta no banco de dados
        /// 
        /// OBS: Campo identity indexado no banco de dados
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public DateTime Data_Pergunta { get; set; } = DateTime.MinValue;

        public string Pergunta { get; set; } = string.Empty;

        public DateTime Data_Resposta { get; set; } = DateTime.MinValue;

        public string Resposta { get; set; } = string.Empty;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsCotacao_Online_Questionamento(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsCotacao_Online_Questionamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }


        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsCotacao_Online_Questionamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Metodos

        /// <summary>
        /// Metodo para carregar os dados da classe utilizando o ID como chave primária.
        /// </summary>
        public bool Carregar()
        {

            // A blank ID stops the load before any database call and is raised as a translated
            // missing-field error.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure TSP = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Carregar_ID");

            TSP.Adicionar_Parametro("@coqst_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(TSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row the fields keep their previous values and the method returns
            // false; for example, an ID of 15 with no row leaves the object as it was.
            if (TSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(TSP.Retorno_DataSet);
            }

            bool Carregou_Registros = TSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            TSP.Retorno_DataSet.Dispose();
            TSP = null;

            return Carregou_Registros;

        }
        private void _Carregar_Campos(DataSet dsQry)
        {


            // Marks the object as loaded; only the first row of the first table is read.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["coqst_id"].ToString();
            myCoqst_confr_id = dsQry.Tables[0].Rows[0]["coqst_confr_id"].ToString();
            // Clearing the cached participant makes the Participante getter reload it with the new
            // key instead of returning an object from an earlier load.
            myParticipante = null;
            Data_Pergunta = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coqst_pergunta_data"]);
            Pergunta = dsQry.Tables[0].Rows[0]["coqst_pergunta"].ToString();

            // A null answer date in the row becomes DateTime.MinValue, so MinValue in
            // Data_Resposta means the question has no answer yet.
            if (!dsQry.Tables[0].Rows[0]["coqst_resposta_data"].Equals(DBNull.Value))
                Data_Resposta = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coqst_resposta_data"]);
            else
                Data_Resposta = DateTime.MinValue;

            Resposta = dsQry.Tables[0].Rows[0]["coqst_resposta"].ToString();
            myCoqst_resposta_sessa_id = dsQry.Tables[0].Rows[0]["coqst_resposta_sessa_id"].ToString();
            mySessao_Resposta = null;
        }

        public void Inserir()
        {

            Stored_Procedure TSP = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Inserir");

            // The procedure's return value carries the new key, which becomes ID after a
            // successful call.
            TSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Only the participant key and the question text are sent; the dates, the answer and
            // the answering session are not part of the insert.
            TSP.Adicionar_Parametro("@coqst_confr_id", SqlDbType.Int, myCoqst_confr_id);

            TSP.Adicionar_Parametro("@coqst_pergunta", SqlDbType.VarChar, Pergunta);

            try
            {
                myConexao.Executar_Stored_Procedure(TSP);

                // ID and the loaded flag are set inside the try, so a failed call leaves ID
                // unchanged and the exception is translated.
                this.ID = TSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Stores an answer for the question identified by ID; the answering session sent is the
        /// current mySessao, not Sessao_Criacao.
        /// </summary>
        public void Responder(string sReposta)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure TSP = new Stored_Procedure("sp_clsCotacao_Online_Questionamento_Responder");

            TSP.Adicionar_Parametro("@coqst_id", SqlDbType.Int, ID);

            TSP.Adicionar_Parametro("@coqst_resposta", SqlDbType.VarChar, sReposta);

            TSP.Adicionar_Parametro("@coqst_resposta_sessa_id", SqlDbType.Int, mySessao.ID);


            try
            {
                myConexao.Executar_Stored_Procedure(TSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
