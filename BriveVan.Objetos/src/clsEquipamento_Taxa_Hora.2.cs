/*
 * Loads, inserts and marks deleted a dated hourly rate tied to one equipment. Carregar reads a row
 * by ID, and _Carregar_Campos copies it into the properties, keeping the equipment and the
 * creating and deleting sessions as keys that their properties turn into loaded objects on first
 * read. Inserir sends the equipment key, validity dates and value with the current session as
 * creator, and Excluir sends the ID with the current session as deleter; neither reloads the
 * object. Excluido, Data_Criacao and Data_Exclusao have private setters and change only through a
 * load.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;


namespace BriveVan.Objetos
{
    /// <summary>
    /// Dated hourly rate for one equipment. The rate is inserted once and later marked deleted,
    /// with the sessions that created and deleted it kept by key.
    /// </summary>
    public class clsEquipamento_Taxa_Hora : ClasseBase
    {
        #region "Propriedades"

        /// <summary>
        /// Kept as text but sent as an Int parameter to the procedures, so it must hold a number.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Equipment key, filled from the row or from the assigned equipment's ID; Inserir requires
        /// it.
        /// </summary>
        string myEqptx_ouqu_fkey = String.Empty;
        clsEquipamento myEquipamento = null;
        /// <summary>
        /// Returns null when the key is blank. The setter keeps the object and copies its ID as the
        /// key, and null clears both, so assigning an equipment whose ID is blank still fails the
        /// check in Inserir.
        /// </summary>
        public clsEquipamento Equipamento
        {
            get
            {
                if (myEquipamento == null)
                {
                    if (!myEqptx_ouqu_fkey.IsNullOrWhiteSpace())
                    {
                        // Lazy load of the equipment, reusing the open connection or opening and
                        // closing its own, as in clsEquipamento.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myEquipamento = new clsEquipamento(mySessao, myConexao);
                            myEquipamento.ID = myEqptx_ouqu_fkey;
                            myEquipamento.Carregar();
                        }
                        else
                        {
                            myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                            myEquipamento.ID = myEqptx_ouqu_fkey;
                            myEquipamento.Carregar();
                            myEquipamento.Conexao.Fechar();
                        }
                    }
                }
                return myEquipamento;
            }
            set {
                myEquipamento = value;
                if (value != null)
                    myEqptx_ouqu_fkey = myEquipamento.ID;
                else
                    myEqptx_ouqu_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Set only by _Carregar_Campos; Excluir does not change it.
        /// </summary>
        public bool Excluido { get; private set; } = false;    

        /// <summary>
        /// Inserir sends both validity dates as they are, and this class never compares one with
        /// the other.
        /// </summary>
        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;

        public DateTime Vigencia_Fim { get; set; } = DateTime.MinValue;      

        /// <summary>
        /// Sent as Decimal and read back with Convert.ToDecimal.
        /// </summary>
        decimal _Valor = 0m;
        public decimal Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Key behind Sessao_Criacao; an empty key means there is nothing to load.
        /// </summary>
        string myEqptx_criacao_sessa_id = String.Empty;
        clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Loads on first read when a key exists, choosing the connection the same way Equipamento
        /// does. The setter keeps the object and copies its ID, and null clears both.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null)
                {
                    if (myEqptx_criacao_sessa_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            // The session is built from myUsuario, not from mySessao, and loaded
                            // by the stored creation session key.
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                            mySessao_Criacao.ID = myEqptx_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                        }
                        else
                        {
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Criacao.ID = myEqptx_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                            mySessao_Criacao.Conexao.Fechar();
                        }
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myEqptx_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myEqptx_criacao_sessa_id = String.Empty;
            }
        }

        /// <summary>
        /// Stays DateTime.MinValue for a rate that was never deleted.
        /// </summary>
        public DateTime Data_Exclusao { get; private set; } = DateTime.MinValue;

        string myEqptx_exclusao_sessa_id = String.Empty;
        clsSessao mySessao_Exclusao = null;
        /// <summary>
        /// Same lazy load as Sessao_Criacao, driven by the deletion key. A NULL key column reads
        /// back as an empty string, so for a rate that was not deleted the getter returns null.
        /// </summary>
        public clsSessao Sessao_Exclusao
        {
            get
            {
                if (mySessao_Exclusao == null)
                {
                    if (myEqptx_exclusao_sessa_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            mySessao_Exclusao = new clsSessao(myUsuario, myConexao);
                            mySessao_Exclusao.ID = myEqptx_exclusao_sessa_id;
                            mySessao_Exclusao.Carregar();
                        }
                        else
                        {
                            mySessao_Exclusao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Exclusao.ID = myEqptx_exclusao_sessa_id;
                            mySessao_Exclusao.Carregar();
                            mySessao_Exclusao.Conexao.Fechar();
                        }
                    }
                }
                return mySessao_Exclusao;
            }
            set
            {
                mySessao_Exclusao = value;
                if (value != null)
                    myEqptx_exclusao_sessa_id = mySessao_Exclusao.ID;
                else
                    myEqptx_exclusao_sessa_id = String.Empty;
            }
        }


        #endregion

        #region "Construnores"
        /// <summary>
        /// The three constructors differ only in how the base gets its connection: from the session
        /// alone, from a connection string, or from an existing connection.
        /// </summary>
        public clsEquipamento_Taxa_Hora(clsSessao objSessao) : base(objSessao)
        { }

        public clsEquipamento_Taxa_Hora(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEquipamento_Taxa_Hora(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion

        #region <<Carregar>>
        /// <summary>
        /// Loads by numeric ID and returns false when no row exists.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID throws before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure stpSP = new CALTARIX.Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Carregar_ID");
            stpSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception fErro)
            {
                throw Erros.Traduzir_Erro(fErro);
            }

            // Only the first returned row is used.
            if (stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpSP.Retorno_DataSet);
            }

            // Counts rows separately from the copy, so a false result leaves every property as it
            // was before the call.
            bool Retorno = stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpSP.Retorno_DataSet.Dispose();
            stpSP = null;
            return Retorno;
        }

        /// <summary>
        /// Every date column goes through Convert.ToDateTime, except that a NULL deletion date,
        /// for a rate that is not deleted, is read as DateTime.MinValue.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["eqptx_id"].ToString();
            myEqptx_ouqu_fkey = dsQry.Tables[0].Rows[0]["eqptx_ouqu_fkey"].ToString();
            // Cached objects are cleared so the lazy getters follow the keys just read.
            myEquipamento = null;
            Excluido = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["eqptx_excluido"]);
            Vigencia_Inicio = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_inicio"]);
            Vigencia_Fim = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_fim"]);
            Valor = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["eqptx_valor"]);
            Data_Criacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_criacao_data"]);
            myEqptx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            Data_Exclusao = dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"]);
            myEqptx_exclusao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_exclusao_sessa_id"].ToString();
            mySessao_Exclusao = null;
        }
        #endregion

        /// <summary>
        /// Needs an equipment key, which is also the value sent, so an equipment assigned or loaded
        /// by key is enough.
        /// </summary>
        public void Inserir()
        {
            if(string.IsNullOrWhiteSpace(myEqptx_ouqu_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Equipamento"));

            CALTARIX.Stored_Procedure stpSP;

            stpSP = new CALTARIX.Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Inserir");
            // The new key comes back through the return parameter @chave.
            stpSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            // The equipment key is sent as Char, unlike the Int ID parameters.
            stpSP.Adicionar_Parametro("@eqptx_ouqu_fkey", System.Data.SqlDbType.Char, myEqptx_ouqu_fkey, false);
            stpSP.Adicionar_Parametro("@eqptx_vigencia_inicio", System.Data.SqlDbType.DateTime, Vigencia_Inicio, false);
            stpSP.Adicionar_Parametro("@eqptx_vigencia_fim", System.Data.SqlDbType.DateTime, Vigencia_Fim, false);
            stpSP.Adicionar_Parametro("@eqptx_valor", System.Data.SqlDbType.Decimal, Valor, false);
            // The creator is always the current session, not Sessao_Criacao.
            stpSP.Adicionar_Parametro("@eqptx_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(stpSP);
                // ID and the loaded flag are set only after the procedure succeeds. Data_Criacao
                // and Excluido are not refreshed here.
                ID = stpSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception fEx)
            {
                throw Erros.Traduzir_Erro(fEx);
            }
        }

        /// <summary>
        /// Records the deletion with the current session. The object's Excluido and Data_Exclusao
        /// stay as they were until it is loaded again.
        /// </summary>
        public void Excluir()
        {
            // The ID must already be set, either by loading or by an earlier Inserir.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure stpSP;

            stpSP = new CALTARIX.Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Excluir");
            stpSP.Adicionar_Parametro("@eqptx_id", System.Data.SqlDbType.Int, ID, false);
            stpSP.Adicionar_Parametro("@eqptx_exclusao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            try
            {
                // Any failure from the procedure is rethrown through Erros.Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(stpSP);
            }
            catch (Exception fEx)
            {
                throw Erros.Traduzir_Erro(fEx);
            }
        }
    }
}
