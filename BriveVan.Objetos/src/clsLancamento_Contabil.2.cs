/*
 * Maps one accounting entry row to an object and back through stored procedures. Salvar sends the
 * fields to an insert procedure when ID is blank and to an update procedure otherwise. Carregar
 * fetches by ID and hands the DataSet to _Carregar_Campos, which copies the first row into the
 * properties. Each of the creation and alteration sessions is held twice: as an ID string and as a
 * lazily loaded clsSessao object. Loading clears the cached objects, so the getters rebuild them
 * from the new IDs on their next access. Data_Criacao and Data_Alteracao are set only from loaded
 * rows.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;
using static CALTARIX.Extensions.Extensoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa um Lançamento Contábil (tabela LACON).
    /// </summary>
    public class clsLancamento_Contabil : ClasseBase
    {
        /// <summary>
        /// tipo de Débito/Crédito do Lançamento Contábil
        /// </summary>
        public enum eDebito_Credito { Indefinido = -1, Debito, Credito }

        /// <summary>
        /// Sessão que criou o Lançamento Contábil.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // The session is loaded only when nothing is cached and an ID is known. With the
            // shared connection open, the new clsSessao reuses it. Otherwise it is built from the
            // connection string, and its own connection is closed after Carregar. The result stays
            // cached for later calls.
            get
            {
                if (mySessao_Criacao == null && myLacon_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        // Closing here keeps the separately created connection from staying open,
                        // while the loaded session data stays cached.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            // The setter keeps the ID in step with the object. Null clears both, so the getter
            // returns null afterwards without trying to load.
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myLacon_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myLacon_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Sessão que alterou o Lançamento Contábil.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            // Works like Sessao_Criacao, driven by the alteration session ID.
            get
            {
                if (mySessao_Alteracao == null && myLacon_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myLacon_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myLacon_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Identificadora do Lançamento Contábil.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora da sessão de criação.
        /// </summary>
        private string myLacon_criacao_sessa_id = string.Empty;

        /// <summary>
        /// Sessão de criação.
        /// </summary>
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Identificadora da sessão de alteração.
        /// </summary>
        private string myLacon_alteracao_sessa_id = string.Empty;

        /// <summary>
        /// Sessão de alteração.
        /// </summary>
        private clsSessao mySessao_Alteracao = null;

        /// <summary>
        /// Data de criação do Lançamento Contábil.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Data de alteração do Lançamento Contábil.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Data do Lançamento Contábil.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Complemento do Lançamento Contábil.
        /// </summary>
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public clsLancamento_Contabil(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsLancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsLancamento_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salva as informações (nova criação ou não)
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSp;

            // A blank ID (null, empty or whitespace) means a new row. That path uses the insert
            // procedure, with a return parameter for the new key and the creation session.
            // Otherwise the update procedure is used, keyed by ID, with the alteration session.
            // Both paths take the ID of this object's own session (mySessao), not of the
            // Sessao_Criacao or Sessao_Alteracao properties.
            if (string.IsNullOrWhiteSpace(ID))
            {
                oSp = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Inserir");
                oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                oSp.Adicionar_Parametro("@lacon_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                oSp = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Atualizar");
                oSp.Adicionar_Parametro("@lacon_id", SqlDbType.Int, ID);
                oSp.Adicionar_Parametro("@lacon_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            }

            // These parameters are shared by both paths. @lacon_hictb_id is always sent as DBNull.
            oSp.Adicionar_Parametro("@lacon_data", SqlDbType.Date, Data);
            oSp.Adicionar_Parametro("@lacon_hictb_id", SqlDbType.Int, DBNull.Value);
            oSp.Adicionar_Parametro("@lacon_complemento", SqlDbType.VarChar, Complemento);

            // Errors are passed through Erros.Traduzir_Erro before being rethrown. ID is untouched
            // on failure, so calling Salvar again still inserts.
            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // This runs only after an insert. ID takes the procedure's return value as text (a
            // returned 57 becomes "57"), and the object is marked as loaded. After an update,
            // nothing here changes, and Data_Alteracao stays as last loaded until Carregar runs
            // again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega um Lançamento Contábil baseado em sua ID.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // A blank ID throws instead of returning false.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var oSp = new Stored_Procedure("sp_clsLancamento_Contabil_Carregar_ID");
            oSp.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // The method returns true only when the first table has at least one row. With zero
            // rows, every property keeps its current value and false is returned. The DataSet is
            // disposed only after its row count has been read.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }
            var xRetorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;
            return xRetorno;
        }

        /// <summary>
        /// Carrega os dados do Lançamento Contábil a partir do Dataset.
        /// </summary>
        /// <param name="dsQry">DataSet da stored procedure.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. Convert.ToDateTime throws on a DBNull date column.
            // ToString turns a DBNull session column into an empty string, which makes the
            // matching session getter return null.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["lacon_id"].ToString();
            myLacon_criacao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_criacao_sessa_id"].ToString();
            // The cached sessions are cleared so their getters reload them for the IDs just read.
            mySessao_Criacao = null;
            myLacon_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_alteracao_data"]);
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_data"]);
            Complemento = dsQry.Tables[0].Rows[0]["lacon_complemento"].ToString();
        }
    }
}
