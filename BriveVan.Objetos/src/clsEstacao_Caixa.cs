/*
 * Each instance mirrors one cash-register workstation row, read and written only through stored
 * procedures on the connection inherited from ClasseBase. Carregar and
 * Carregar_Por_Nome_Computador fill the fields through _Carregar_Campos. Salvar inserts or
 * updates, and Excluir deletes. The linked bank account and tax-receipt device are kept as key
 * strings plus a cached object. Their getters load the object on first read, and their setters
 * keep the key in step. _Carregar_Campos empties both caches after a reload, so a later read
 * fetches the objects for the new keys instead of returning stale ones.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsEstacao_Caixa : ClasseBase
    {

        private string myID = string.Empty;
        private string myNome_Computador = string.Empty;
        private string myDescricao = string.Empty;
        /// <summary>
        /// Key of the linked bank account, held apart from the cached object so Salvar can send it
        /// without loading the account; the getter loads by it.
        /// </summary>
        private string myCsac_bacc_fkey = string.Empty;
        private clsConta_Bancaria myConta_Corrente_Vinculada = null;
        /// <summary>
        /// Key of the linked tax-receipt device, paired with myEquipamento_SAT in the same way as
        /// the account key and its cache.
        /// </summary>
        private string myCsac_esat_id = string.Empty;
        private clsEquipamento_SAT myEquipamento_SAT = null;

        #region "Propriedades"
        public clsEquipamento_SAT Equipamento_SAT
        {
            get
            {
                // Lazy load: runs only when nothing is cached and a key is stored. Setting the
                // property to null stores string.Empty as the key, so no load is attempted.
                if (myEquipamento_SAT == null && myCsac_esat_id != string.Empty)
                {
                    // If the shared connection is open, the device is loaded on it. Otherwise a
                    // separate connection is built from the same connection string and closed
                    // right after the load, which leaves the shared connection in its current
                    // state.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEquipamento_SAT = new clsEquipamento_SAT(mySessao, myConexao);
                        myEquipamento_SAT.ID = myCsac_esat_id;
                        myEquipamento_SAT.Carregar();
                    }
                    else
                    {
                        myEquipamento_SAT = new clsEquipamento_SAT(mySessao, myConexao.String_Conexao);
                        myEquipamento_SAT.ID = myCsac_esat_id;
                        myEquipamento_SAT.Carregar();
                        myEquipamento_SAT.Conexao.Fechar();
                    }
                }

                return myEquipamento_SAT;
            }
            set
            {
                myEquipamento_SAT = value;
                // Setting null also clears the stored key to string.Empty.
                myCsac_esat_id = myEquipamento_SAT?.ID ?? string.Empty;
            }
        }

        public clsConta_Bancaria Conta_Corrente_Vinculada
        {
            get
            {
                // Uses the same open/closed connection split as Equipamento_SAT, but the account
                // is addressed through Pkey rather than ID.
                if (myConta_Corrente_Vinculada == null && myCsac_bacc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Corrente_Vinculada = new clsConta_Bancaria(mySessao, myConexao);
                        myConta_Corrente_Vinculada.Pkey = myCsac_bacc_fkey;
                        myConta_Corrente_Vinculada.Carregar();
                    }
                    else
                    {
                        myConta_Corrente_Vinculada = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
                        myConta_Corrente_Vinculada.Pkey = myCsac_bacc_fkey;
                        myConta_Corrente_Vinculada.Carregar();
                        myConta_Corrente_Vinculada.Conexao.Fechar();
                    }
                }

                return myConta_Corrente_Vinculada;
            }
            set
            {
                myConta_Corrente_Vinculada = value;
                // Keeps the foreign key in step with the assigned account; assigning null makes
                // the key string.Empty.
                myCsac_bacc_fkey = myConta_Corrente_Vinculada?.Pkey ?? string.Empty;
            }
        }

        public string Descricao
        {
            get { return this.myDescricao; }
            set { this.myDescricao = value; }
        }

        public string Nome_Computador
        {
            get { return this.myNome_Computador; }
            set { this.myNome_Computador = value; }
        }

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        #endregion

        #region "Construtores"

        /// <summary>
        /// Construtor que herda a sessão e cria uma conexão a partir do web.config
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstacao_Caixa(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e utiliza a string de conexão passada
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstacao_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e conexão passadas
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstacao_Caixa(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion



        #region "Procedimentos e Funcoes"
        /// <summary>
        /// Looks the workstation up by ID and returns whether a row matched; an ID of only
        /// whitespace throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            // Verifica os campos obrigatórios
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // When no row comes back, the fields keep their previous values, and only the false
            // result tells the caller.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed here, so the loaded values survive only in the fields copied
            // by _Carregar_Campos.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Looks the workstation up by computer name instead of ID, with the same true/false result
        /// and the same untouched fields when nothing matches.
        /// </summary>
        public bool Carregar_Por_Nome_Computador()
        {
            // Verifica os campos obrigatórios
            if (string.IsNullOrWhiteSpace(myNome_Computador))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome_Computador"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Carregar_Por_Computador");
            // The name is sent as held, without the Trim that Salvar applies when it stores the
            // name.
            objSP.Adicionar_Parametro("@csac_comp_name", System.Data.SqlDbType.VarChar, myNome_Computador);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Inserts the workstation when it has no ID yet (the new key comes back into ID), otherwise updates it, through
        /// sp_EVRANO_clsEstacao_Caixa_Salvar; the computer name and the description are required, the account and the
        /// tax-receipt device go as their stored keys (null when unset).
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myNome_Computador))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome_Computador"));
            }
            if (string.IsNullOrWhiteSpace(myDescricao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Descricao"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Salvar");
            // @chave is the return parameter whose value is read back as Retorno_Valor after the
            // call.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.VarChar, 40);
            objSP.Adicionar_Parametro("@csac_pkey", System.Data.SqlDbType.VarChar, myID, true);
            objSP.Adicionar_Parametro("@csac_comp_name", System.Data.SqlDbType.VarChar, myNome_Computador.Trim(), false);
            objSP.Adicionar_Parametro("@csac_desc", System.Data.SqlDbType.VarChar, myDescricao.Trim(), false);
            objSP.Adicionar_Parametro("@csac_bacc_fkey", System.Data.SqlDbType.VarChar, myCsac_bacc_fkey, true);
            objSP.Adicionar_Parametro("@csac_esat_id", System.Data.SqlDbType.VarChar, myCsac_esat_id, true);
            objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only an insert takes the returned key; on an update ID keeps its value. For example,
            // a blank ID with a returned key of 17 leaves ID as "17".
            if (string.IsNullOrWhiteSpace(myID)) myID = Convert.ToString(objSP.Retorno_Valor);
            this.myCarregado = true;
        }

        /// <summary>
        /// Removes the workstation through sp_EVRANO_clsEstacao_Caixa_Excluir.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Excluir");
            objSP.Adicionar_Parametro("@csac_pkey", System.Data.SqlDbType.VarChar, myID, false);

            try
            {
                // The fields and the loaded flag stay as they were after deletion, so the object
                // still holds the removed row's values.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #region "Métodos Privados"
        /// <summary>
        /// Copies the first row only, so callers must check that at least one row exists.
        /// DBNull.ToString gives string.Empty, so a null key column turns the matching lazy getter
        /// into a no-op that returns null.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["csac_pkey"].ToString();
            this.myNome_Computador = dsQry.Tables[0].Rows[0]["csac_comp_name"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["csac_desc"].ToString();
            this.myCsac_bacc_fkey = dsQry.Tables[0].Rows[0]["csac_bacc_fkey"].ToString();
            // Clearing the cache makes the getter reload with the new key. For example, if an
            // account with Pkey "A" was cached and the row brings "B", skipping this step would
            // keep returning account "A".
            this.myConta_Corrente_Vinculada = null;
            this.myCsac_esat_id = dsQry.Tables[0].Rows[0]["csac_esat_id"].ToString();
            this.myEquipamento_SAT = null;
        }
        #endregion

    }
}
