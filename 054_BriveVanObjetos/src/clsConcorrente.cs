/*
 * Maps a competitor record (ID, code and name) onto an object and runs named stored procedures
 * through the inherited connection to insert, update, load, delete, check usage and move linked
 * records. Salvar chooses insert or update by whether ID is blank, and after an insert it takes
 * the new key from the procedure's return value. Both load methods send a key, and when the first
 * result table has rows they pass it to _Carregar, which overwrites all three fields and marks the
 * object loaded. Salvar, both load methods, Excluir, Possui_Registro_Em_Uso and
 * Transferir_Registros_Para rethrow database errors through Erros.Traduzir_Erro. Methods that need
 * the key throw when ID is blank, so callers must set ID or load first.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsConcorrente : ClasseBase
    {
        /// <summary>
        /// Holds the integer key as text; blank or whitespace means the record has not been
        /// inserted yet, which is what Salvar tests to pick insert or update.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myCodigo = string.Empty;
        /// <summary>
        /// Código de seleção.
        /// </summary>
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        private string myNome = string.Empty;
        /// <summary>
        /// Nome do concorrente.
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        #region Métodos públicos

        #region Construtores
        /// <summary>
        /// Cria um novo objeto na memória utilizando a conexão padrão do Objeto const.dbs
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        public clsConcorrente(clsSessao objSessao)
            : base(objSessao)
        {
        }

        //Cria um novo objeto na memória utilizando uma string de conexão especificada.
        /// <summary>
        /// Cria um novo objeto na memória utilizando a string de conexão informada.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="sString_Conexao">String de conexão utilizada para este objeto.</param>
        public clsConcorrente(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        //Cria um novo objeto na memória utilizando uma conexão especificada.
        /// <summary>
        /// Cria um novo objeto na memória utilizando uma conexão específica.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
        public clsConcorrente(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Salvar Registro

        public void Salvar()
        {
            EVRANO.Stored_Procedure cSP;

            // A blank ID selects the insert procedure, which also gets the return parameter that
            // will carry the new key.
            if (string.IsNullOrWhiteSpace(myID))
            {
                cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Salvar_Inserir");
                cSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The code is sent only on insert; the update branch sends just the ID and the
                // name, so changing Codigo on a saved object does not reach the database through
                // this method.
                cSP.Adicionar_Parametro("@cconc_codigo", SqlDbType.VarChar, myCodigo, false);
            }
            else
            {
                cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Salvar_Atualizar");
                cSP.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            }
            // The name is added after the branch because both procedures take it.
            cSP.Adicionar_Parametro("@cconc_nome", SqlDbType.VarChar, myNome, false);
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);

            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }
            // myID has not changed since the first test, so this repeats the insert decision; e.g.
            // an insert whose procedure returns 17 leaves ID as "17" and the object marked loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = cSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion

        #region Carregar
        /// <summary>
        /// Returns true when the procedure yields at least one row; with no row the fields keep
        /// their prior values and the method returns false instead of throwing.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Carregar_ID");
            cSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(cSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            // Only the first row is read, through _Carregar; any further rows are ignored.
            if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(cSP.Retorno_DataSet);
            }

            // The row count is captured before the DataSet is disposed on the next line.
            bool bRetorno = cSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cSP.Retorno_DataSet.Dispose();
            cSP = null;

            return bRetorno;

        }

        /// <summary>
        /// Same flow as Carregar, but looked up by Codigo sent as VarChar; a match also replaces
        /// ID, so later Salvar calls update that record.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(myCodigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Carregar_Codigo");
            cSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(cSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(cSP.Retorno_DataSet);
            }

            bool bRetorno = cSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cSP.Retorno_DataSet.Dispose();
            cSP = null;

            return bRetorno;
        }


        #endregion

        #region Pegar Proximo Código

        /// <summary>
        /// Returns what the connection computes from this table and column with the argument 3;
        /// nothing is reserved on this object, and errors are not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("CRM_Concorrentes", "cconc_codigo", 3);
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Requires a key; deletes by ID and leaves the in-memory fields, including ID, unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Excluir");
            cSP.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }
        }
        #endregion

        #region Possui Registro em Uso

        /// <summary>
        /// Returns true when the first row's Total column, read as a number, is above zero; an
        /// empty result gives false.
        /// </summary>
        public bool Possui_Registro_Em_Uso()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Possui_Registro_Em_Uso");
            cSP.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(cSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            bool bRetorno = false;
            if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                bRetorno = Convert.ToDouble(cSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
            }

            cSP.Retorno_DataSet.Dispose();
            cSP = null;

            return bRetorno;
        }

        #endregion

        #region carregar_todos
        /// <summary>
        /// Carrega todos os registros de concorrentes existentes na Base de Dados
        /// </summary>
        /// <param name="objConexao">Objeto de conexão a ser utilizado na consulta.</param>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            // Static and wrapped in no try block, so database errors reach the caller
            // untranslated; the returned DataSet is not disposed here and belongs to the caller.
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(cSP);
            return cSP.Retorno_DataSet;
        }


        #endregion

        #region Transferir Registros Para

        /// <summary>
        /// Transfere todos os registros deste objeto para o destino especificado.
        /// </summary>
        /// <param name="objConcorrente_Destino">Objeto para onde os registros serão transferidos. Este objeto em si não será alterado nem excluído na base.</param>
        public void Transferir_Registros_Para(clsConcorrente objConcorrente_Destino)
        {

            // The source must have a key, and the destination must differ from it, otherwise the
            // call is rejected before any database work.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // IDs are compared as plain strings, e.g. source "5" and destination "5" are rejected.
            if (myID == objConcorrente_Destino.ID)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConcorrente_Destino"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsConcorrente_Transferir_Registros_Para");
            cSP.Adicionar_Parametro("@origem_cconc_id", SqlDbType.Int, myID, false);
            cSP.Adicionar_Parametro("@destino_cconc_id", SqlDbType.Int, objConcorrente_Destino.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
            }
            catch (Exception exSQL)
            {

                throw Erros.Traduzir_Erro(exSQL);
            }


        }

        #endregion


        #endregion

        #region Métodos privados

        /// <summary>
        /// Expects at least one row in the first table; callers check the row count first, because
        /// Rows[0] would throw on an empty table.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            // The loaded flag is set before the columns are read, so a missing column throws with
            // the flag already true.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cconc_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["cconc_codigo"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["cconc_nome"].ToString();
        }


        #endregion

    }
}
