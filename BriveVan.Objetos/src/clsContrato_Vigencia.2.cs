/*
 * Represents one validity period of a contract: a start date, an optional next renewal date, an
 * optional closing date and notes, linked to its contract by an integer key. Inserir and Atualizar
 * write the start date, renewal date and notes, turning a DateTime.MinValue renewal date into a
 * database null, while only Encerrar writes the closing date. Carregar reads one row by ID through
 * _Carregar_Campos, which maps null dates back to DateTime.MinValue and clears the cached
 * contract. The contract itself is loaded lazily through Contrato, in the same way clsContrato
 * loads its related objects.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The attribute pairs the class with the Contrato_Vigencia table and the ctrvg_id column, and
    /// the properties marked with CALTARIX_CampometaDado name their own columns.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia", "ctrvg_id", false)]
    public class clsContrato_Vigencia : ClasseBaseV2<clsContrato_Vigencia>
    {

        #region "[ PROPRIEDADES ]"

        /// <summary>
        /// int.MinValue marks a period not yet inserted; Atualizar, Encerrar and Carregar refuse to
        /// run with it.
        /// </summary>
        public int ID
        {
            get;
            set;
        } = int.MinValue;

        /// <summary>
        /// A read-only view of the key: the link changes only through the Contrato setter or when a
        /// row is loaded.
        /// </summary>
        public int Contrato_ID
        {
            get { return myCtrvg_ctrto_id; }
        }

        /// <summary>
        /// Pode retornar nulo caso a instancia sejá criada como ClasseBaseV2, porem apenas instaciada como clsContrato_Vigencia.Carregar()
        /// </summary>
        public clsContrato Contrato 
        {
            get
            {
                // The parent is loaded only when none is cached and the key is set, over the open
                // shared connection or else over a private one that is closed after loading; an
                // unset key returns null.
                if (myContrato == null)
                {
                    if (myCtrvg_ctrto_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myContrato = new clsContrato(mySessao, myConexao);
                            myContrato.ID = myCtrvg_ctrto_id;
                            myContrato.Carregar();
                        }
                        else
                        {
                            // Obtendo de maneira mais isolada
                            myContrato = new clsContrato(mySessao, myConexao.String_Conexao);
                            myContrato.ID = myCtrvg_ctrto_id;
                            myContrato.Carregar();
                            myContrato.Conexao.Fechar();
                        }
                    }

                }
                return myContrato;
            }
            set
            {
                // The key is taken from the contract's ID, so assigning an unsaved contract sets
                // the key to int.MinValue, the same as assigning null, and Inserir then refuses to
                // run.
                myContrato = value;
                if (value != null)
                    myCtrvg_ctrto_id = myContrato.ID;
                else
                    myCtrvg_ctrto_id = int.MinValue;
            }
         }

        [CALTARIX_CampometaDado("ctrvg_data_vigencia_inicio")]
        public DateTime Data_Vigencia_Inicio
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Within this class, only Encerrar and _Carregar_Campos assign it; DateTime.MinValue means
        /// the period has no closing date.
        /// </summary>
        [CALTARIX_CampometaDado("ctrvg_data_vigencia_encerramento")]
        public DateTime Data_Vigencia_Encerramento
        {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue stands for no renewal date: it is sent as a database null, and loading
        /// a null column gives MinValue back.
        /// </summary>
        [CALTARIX_CampometaDado("ctrvg_data_proxima_renovacao")]
        public DateTime Data_Proxima_Renovacao
        {
            get;
            set;
        } = DateTime.MinValue;

        [CALTARIX_CampometaDado("ctrvg_observacoes")]
        public string Observacoes
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region "[ VARIÁVEIS LOCAIS ]"

        /// <summary>
        /// The key and the cached contract pair up: a null object with a set key means the contract
        /// loads on its next read.
        /// </summary>
        private int myCtrvg_ctrto_id = int.MinValue;
        private clsContrato myContrato = null;

        #endregion

        #region "[ CONSTRUTORES ]"
        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        public clsContrato_Vigencia(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        /// <param name="sString_Conexao">Dados de acesso ao banco de dados em Base64</param>
        public clsContrato_Vigencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsContrato_Vigencia(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "[ OPERAÇÕES ]"

        public void Inserir()
        {
            if (myCtrvg_ctrto_id == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Contrato"));
            }

            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Vigencia_Inserir");
            objSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSQL.Adicionar_Parametro("@ctrvg_ctrto_id", SqlDbType.VarChar, myCtrvg_ctrto_id);

            objSQL.Adicionar_Parametro("@ctrvg_data_vigencia_inicio", SqlDbType.DateTime, Data_Vigencia_Inicio);
            // The cast to object lets the conditional mix DBNull and DateTime in one expression.
            objSQL.Adicionar_Parametro("@ctrvg_data_proxima_renovacao", SqlDbType.DateTime, Data_Proxima_Renovacao == DateTime.MinValue ? (object)DBNull.Value : Data_Proxima_Renovacao);
            objSQL.Adicionar_Parametro("@ctrvg_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSQL);
                // The new key is read inside the try, so a conversion failure is also translated
                // and leaves ID at int.MinValue.
                this.ID = Convert.ToInt32(objSQL.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// Rewrites the start date, renewal date and notes of an existing ID; the contract key and
        /// closing date are not part of this update.
        /// </summary>
        public void Atualizar()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Vigencia_Salvar_Atualizar");
            objSQL.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, ID);
            objSQL.Adicionar_Parametro("@ctrvg_data_vigencia_inicio", SqlDbType.DateTime, this.Data_Vigencia_Inicio);
            objSQL.Adicionar_Parametro("@ctrvg_data_proxima_renovacao", SqlDbType.DateTime, this.Data_Proxima_Renovacao == DateTime.MinValue ? (object)DBNull.Value : this.Data_Proxima_Renovacao);
            objSQL.Adicionar_Parametro("@ctrvg_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSQL);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }


        /// <summary>
        /// Sends only the ID and the closing date. The property is set after the procedure
        /// succeeds, so a failed call leaves Data_Vigencia_Encerramento unchanged.
        /// </summary>
        public void Encerrar(DateTime dData_Vigencia_Encerramento)
        {
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Vigencia_Encerrar");
            objSQL.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, ID);
            objSQL.Adicionar_Parametro("@ctrvg_data_vigencia_encerramento", SqlDbType.DateTime, dData_Vigencia_Encerramento);
            try
            {
                myConexao.Executar_Stored_Procedure(objSQL);
                Data_Vigencia_Encerramento = dData_Vigencia_Encerramento;
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// The new keyword hides the base Carregar. Returns true when a row exists and loads it;
        /// otherwise the properties are untouched.
        /// </summary>
        public new bool Carregar()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Vigencia_Carregar_ID");
            objSQL.Adicionar_Parametro("@ctrvg_id", SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }
            bool bRet = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return bRet;
        }

        /// <summary>
        /// Nullable dates are checked against DBNull before conversion and fall back to
        /// DateTime.MinValue, matching how Inserir and Atualizar send MinValue as null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_id"]);
            this.Data_Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_inicio"]);

            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"].Equals(DBNull.Value))
                this.Data_Vigencia_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"]);
            else
                this.Data_Vigencia_Encerramento = DateTime.MinValue;


            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"].Equals(DBNull.Value))
                this.Data_Proxima_Renovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"]);
            else
                this.Data_Proxima_Renovacao = DateTime.MinValue;

            this.Observacoes = dsQry.Tables[0].Rows[0]["ctrvg_observacoes"].ToString();
            // The key is read from the row, then the cached contract is cleared so Contrato
            // reloads the contract for this key.
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_ctrto_id"]);
            myContrato = null;
        }
        #endregion

    }
}
