/*
 * Maps one row of the contract-period table onto an object that can be inserted and then loaded
 * again by its key, and that can fetch the contract it belongs to on demand. int.MinValue in ID
 * and in the contract key means "not set". Inserir and Carregar stop before touching the database
 * when that sentinel is present. Carregar fills the fields through _Carregar_Campos, which also
 * drops the cached contract. The Contrato property and Inserir both read the contract key, so a
 * contract has to be assigned before inserting.
 */
using System;
using System.Data;
using CALTARIX.Std;
using EVRANO;
using System.Data.SqlClient;
using CALTARIXLib;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The table and key column named here match the ctrvg_ columns that _Carregar_Campos reads.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia", "ctrvg_id", false)]
    public class clsContrato_Vigencia : ClasseBaseV2<clsContrato_Vigencia>
    {
        #region Propriedade

        /// <summary>
        /// Exposes the raw contract key without loading anything. It returns int.MinValue when no
        /// contract has been assigned or loaded.
        /// </summary>
        public int Contrato_ID { get => myCtrvg_ctrto_id; }

        /// <summary>
        /// Loads the contract lazily on the first read, then returns the cached object on later
        /// reads until a load or a set replaces it.
        /// </summary>
        public clsContrato Contrato
        {
            get
            {
                // A null cache with a key still set means "not fetched yet". The object is cached
                // even if its Carregar finds no row, in which case it holds only its ID.
                if (myContrato == null && myCtrvg_ctrto_id != int.MinValue)
                {
                    // When this object's connection is already open, the contract reuses it.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myContrato = new clsContrato(this.mySessao, myConexao);
                        this.myContrato.ID = myCtrvg_ctrto_id;
                        this.myContrato.Carregar();
                    }
                    else
                    {
                        // Otherwise the contract gets its own connection built from the same
                        // connection string, and that connection is closed as soon as the load
                        // ends.
                        this.myContrato = new clsContrato(this.mySessao, myConexao.String_Conexao);
                        this.myContrato.ID = myCtrvg_ctrto_id;
                        this.myContrato.Carregar();
                        this.myContrato.Conexao.Fechar();
                    }
                }

                return myContrato;
            }
            // The key is copied from value.ID at the moment of assignment, so the assigned
            // contract should already have its ID. Assigning null resets the key to int.MinValue.
            set
            {
                this.myContrato = value;

                if (value != null)
                    myCtrvg_ctrto_id = myContrato.ID;
                else
                    myCtrvg_ctrto_id = int.MinValue;
            }
        }
        #endregion Propriedade

        #region Atributos

        private int myCtrvg_ctrto_id = int.MinValue;
        private clsContrato myContrato = null;

        #endregion Atributos

        #region Propriedade

        /// <summary>
        /// int.MinValue means no row yet. Inserir replaces it with the new key, and Carregar needs
        /// it set before it runs.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado("ctrvg_data_vigencia_inicio")]
        public DateTime Data_Vigencia_Inicio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Only _Carregar_Campos assigns this value, because it has a private setter; Inserir sends
        /// no closing date.
        /// </summary>
        [CALTARIX_CampometaDado("ctrvg_data_vigencia_encerramento")]
        public DateTime Data_Vigencia_Encerramento { get; private set; } = DateTime.MinValue;

        [CALTARIX_CampometaDado("ctrvg_data_proxima_renovacao")]
        public DateTime Data_Proxima_Renovacao { get; set; } = DateTime.MinValue;

        [CALTARIX_CampometaDado("ctrvg_observacoes")]
        public String Observacoes { get; set; } = string.Empty;

        #endregion Propriedade

        #region Construtor

        public clsContrato_Vigencia(clsSessao objSessao) : base(objSessao) { }

        public clsContrato_Vigencia(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }
        
        /// <summary>
        /// Inserts a new row through a stored procedure and takes the key the procedure returns as
        /// ID. Every failure is passed through Erros.Traduzir_Erro before being thrown.
        /// </summary>
        public void Inserir()
        {
            // A contract must be linked first; otherwise nothing is sent.
            if(myCtrvg_ctrto_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contrato"));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Inserir");
            // The procedure's return value comes back through @chave and is read after execution.
            myProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            myProcedure.Adicionar_Parametro("@ctrvg_ctrto_id", SqlDbType.VarChar, myCtrvg_ctrto_id, false);
            // The start date is sent as it is. A renewal date left unset still holds
            // DateTime.MinValue and is sent as null.
            myProcedure.Adicionar_Parametro("@ctrvg_data_vigencia_inicio", SqlDbType.DateTime, Data_Vigencia_Inicio, false);
            myProcedure.Adicionar_Parametro("@ctrvg_data_proxima_renovacao", SqlDbType.DateTime, Data_Proxima_Renovacao == DateTime.MinValue ? (object)DBNull.Value : Data_Proxima_Renovacao, false);
            myProcedure.Adicionar_Parametro("@ctrvg_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
                // ID and the loaded flag change only after the procedure succeeds, so a failed
                // insert leaves ID at int.MinValue.
                ID = Convert.ToInt32(myProcedure.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Reads the row whose key is ID. It returns true when a row came back and false when none
        /// did; with no row, every field keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Carregar_ID");
            myProcedure.Adicionar_Parametro("@ctrvg_id", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProcedure, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used.
            if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProcedure.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed.
            bool ok = (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            myProcedure.Retorno_DataSet.Dispose();
            myProcedure = null;

            return ok;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. It assumes the caller has
        /// already checked that the row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_id"]);
            // The start date is converted with no null check, unlike the two dates below.
            Data_Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_inicio"]);

            // A null closing date becomes DateTime.MinValue, the same sentinel the unset default
            // uses.
            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"].Equals(DBNull.Value))
                Data_Vigencia_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"]);
            else
                Data_Vigencia_Encerramento = DateTime.MinValue;

            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"].Equals(DBNull.Value))
                Data_Proxima_Renovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"]);
            else
                Data_Proxima_Renovacao = DateTime.MinValue;

            // A null comment becomes an empty string, because DBNull.ToString() returns "".
            Observacoes = dsQry.Tables[0].Rows[0]["ctrvg_observacoes"].ToString();
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_ctrto_id"]);
            // The cached contract is dropped so that the next read of Contrato loads the one that
            // matches the new key.
            myContrato = null;
        }

        #endregion
    }
}
