/*
 * Stores one record key touched by a trigger run and loads it back, using stored procedures on the
 * connection and session inherited from ClasseBase. Inserir sends the run id, the table and the
 * three key forms, and turns each unset form into NULL. It takes the returned key as ID only when
 * ID is blank. Carregar reads a row by ID and passes it to _Carregar_Campos, which sets the run id
 * and clears the cached run. The Disparador_Execucao getter then loads that run on its next read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    /// <summary>
    /// One record key touched by a trigger run: the table name plus the key as an int, a Guid or a
    /// string, whichever fits that table.
    /// </summary>
    public class clsDisparador_Execucao_Chaves : ClasseBase
    {
        #region Atributos

        #region Privados
        /// <summary>
        /// An empty ID means the record is not known yet. Carregar refuses a blank ID, and Inserir
        /// fills it from the procedure's return value.
        /// </summary>
        private string myID = string.Empty;

        private clsDisparador_Execucao myDisparador_Execucao;

        private string myDisparador_Execucao_ID = string.Empty;

        private string myTabela = string.Empty;
        #endregion

        #region Públicos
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

        public clsDisparador_Execucao Disparador_Execucao
        {
            get
            {
                // A load happens only when nothing is cached and a run id is known. Otherwise the
                // cached object, or null, is returned unchanged.
                if (myDisparador_Execucao == null && myDisparador_Execucao_ID != string.Empty)
                {
                    // An open connection is shared with the child object. Otherwise the child is
                    // built from the connection string and closes its own connection after
                    // loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao);
                        myDisparador_Execucao.ID = myDisparador_Execucao_ID;
                        myDisparador_Execucao.Carregar();
                    }
                    else
                    {
                        myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao.String_Conexao);
                        myDisparador_Execucao.ID = myDisparador_Execucao_ID;
                        myDisparador_Execucao.Carregar();
                        myDisparador_Execucao.Conexao.Fechar();
                    }
                }

                return myDisparador_Execucao;
            }
            set
            {
                myDisparador_Execucao = value;
                // The id follows the assigned object, so assigning null leaves both the object and
                // the id empty.
                myDisparador_Execucao_ID = (myDisparador_Execucao != null ? myDisparador_Execucao.ID : string.Empty);
            }
        }

        public string Tabela
        {
            get
            {
                return myTabela;
            }
            set
            {
                myTabela = value;
            }
        }

        /// <summary>
        /// int.MinValue, Guid.Empty and a blank string mark a key form as unset. Inserir sends each
        /// unset form as NULL, so int.MinValue itself can never be stored as a key.
        /// </summary>
        public int Chave_Int { get; set; } = int.MinValue;

        public string Chave_String { get; set; } = string.Empty;

        public Guid Chave_Guid { get; set; } = Guid.Empty;
        #endregion

        #endregion

        #region Construtores
        public clsDisparador_Execucao_Chaves(clsSessao objSessao) : base(objSessao) { }

        public clsDisparador_Execucao_Chaves(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsDisparador_Execucao_Chaves(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        #region Privados
        private void Salvar() { }
        #endregion

        #region Públicos
        /// <summary>
        /// The run id comes only from assigning Disparador_Execucao or from a load, so one of these
        /// must happen before inserting.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure spStored_Procedure;

            spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Inserir");
            // The output key is read from Retorno_Valor after execution and becomes ID when none
            // was set.
            spStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            spStored_Procedure.Adicionar_Parametro("@dechv_dsexc_id", SqlDbType.Int, myDisparador_Execucao_ID);
            spStored_Procedure.Adicionar_Parametro("@dechv_tabela", SqlDbType.VarChar, myTabela);

            if (Chave_Int != int.MinValue)
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, Chave_Int);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, DBNull.Value);
            }

            // For example, a new Guid is sent as is, while the default Guid.Empty goes out as
            // NULL.
            if (Chave_Guid != Guid.Empty)
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, Chave_Guid);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            // A string holding only spaces counts as unset. For example, "  " is sent as NULL,
            // while "ABC" is sent as written.
            if (!string.IsNullOrWhiteSpace(Chave_String))
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, Chave_String);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, DBNull.Value);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(spStored_Procedure);
            }
            catch (Exception ex)
            {
                // When the call fails, the translated exception is thrown before ID is assigned,
                // so the object keeps its earlier state.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The returned key becomes ID only when no ID was set before.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = spStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false when no row has this ID, leaving the fields unchanged. A blank ID throws
        /// before any database call.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Carregar_ID");

            spStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used, even if the procedure returns more.
            if (spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spStored_Procedure.Retorno_DataSet);
            }

            // The count is taken before the DataSet is disposed on the next line, so disposing
            // does not affect the result.
            bool oRetorno_Bool = spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spStored_Procedure.Retorno_DataSet.Dispose();
            spStored_Procedure = null;

            return oRetorno_Bool;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            // ID is re-read from the row in its stored text form.
            myID = dsQry.Tables[0].Rows[0]["dechv_id"].ToString();

            // The cached run is cleared so Disparador_Execucao reloads it for the run id read
            // below.
            myDisparador_Execucao = null;
            myDisparador_Execucao_ID = dsQry.Tables[0].Rows[0]["dechv_dsexc_id"].ToString();
            // Only the id, the run id and the table are read back. Chave_Int, Chave_Guid and
            // Chave_String keep whatever values they held before the load.
            myTabela = dsQry.Tables[0].Rows[0]["dechv_tabela"].ToString();
        }
        #endregion

        #endregion
    }
}
