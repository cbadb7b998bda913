/*
 * Maps one row of a table with rfaon_ columns to an object and moves it to and from the database
 * through stored procedures run on the inherited myConexao. Salvar inserts when ID is blank and
 * updates otherwise, and after an insert the key returned in @chave becomes ID. Carregar_ID and
 * Carregar_Nota each fill every field from the first row found through _Carregar_Campos, which
 * also sets ID, so a later Salvar updates that row. Carregar_Todos and Carregar_Todos_Somado
 * return whole result sets for a parent key instead of filling fields, and Excluir deletes by ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan._Especifico.LORRADOR
{
    public class clsFechamento_OS_Nota_Entrada : BriveVan.Objetos.ClasseBase
    {

        /// <summary>
        /// Key kept as text; empty or whitespace means the row is not saved yet, which is how
        /// Salvar chooses insert over update.
        /// </summary>
        private string myID = string.Empty;
        private string myFechamento_Id = string.Empty;
        private string myNota = string.Empty;
        private DateTime myData = DateTime.MinValue;
        private string myGrupo = string.Empty;
        private string myTipo_Nota = string.Empty;
        private decimal myQtd = 0;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public string Fechamento_Id
        {
            get { return myFechamento_Id; }
            set { myFechamento_Id = value; }
        }
        public string Nota
        {
            get { return myNota; }
            set { myNota = value; }
        }
        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }
        public string Grupo
        {
            get { return myGrupo; }
            set { myGrupo = value; }
        }
        public string Tipo_Nota
        {
            get { return myTipo_Nota; }
            set { myTipo_Nota = value; }
        }
        public decimal Qtd
        {
            get{ return myQtd; }
            set { myQtd = value; }
        }
        /// <summary>
        /// The three constructors only hand the session, and optionally a connection string or an
        /// existing connection, to the base class, which supplies myConexao.
        /// </summary>
        public clsFechamento_OS_Nota_Entrada(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {

        }
        public clsFechamento_OS_Nota_Entrada(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsFechamento_OS_Nota_Entrada(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                SP.Adicionar_Parametro("@rfaon_rfaor_rfaos_fkey", SqlDbType.Int, myFechamento_Id, false);
            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Salvar_Atualizar");
                SP.Adicionar_Parametro("@rfaon_pkey", SqlDbType.Int, myID, false);
            }

            
            // These five value parameters are shared by both branches and are added after the
            // branch-specific ones.
            SP.Adicionar_Parametro("@rfaon_nota", SqlDbType.VarChar, myNota, false);
            SP.Adicionar_Parametro("@rfaon_data", SqlDbType.DateTime, myData, false);
            SP.Adicionar_Parametro("@rfaon_grupo", SqlDbType.VarChar, myGrupo, false);
            SP.Adicionar_Parametro("@rfaon_tipo_nota", SqlDbType.VarChar, myTipo_Nota, false);
            SP.Adicionar_Parametro("@rfaon_qtd", SqlDbType.Decimal, myQtd, false);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as the exception Traduzir_Erro builds from it, and this
                // happens before the key is stored, so ID stays unchanged when an insert fails.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Checked again after the call because only the insert branch returns a key; the
            // update branch leaves ID and the loaded flag as they were.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }
        /// <summary>
        /// Deletes the row whose key is ID. It returns true when the call completes, and a failure
        /// throws instead, so false is never returned. The fields, ID included, are left as they
        /// were.
        /// </summary>
        public bool Excluir()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Excluir_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                return true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }


        /// <summary>
        /// Loads the row whose key is ID into the fields and returns whether one was found. With no
        /// row, the fields are untouched and false is returned.
        /// </summary>
        public bool Carregar_ID()
        {
            // Trim makes an ID of only spaces count as missing.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }


            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied; any further rows are ignored.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool _Bool_Retorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, since nothing reads the
            // DataSet afterwards.
            SP.Retorno_DataSet.Dispose();
            SP = null;

            return _Bool_Retorno;
        }
        /// <summary>
        /// Looks up a row by parent key, Nota and Grupo together, so all three must be set first.
        /// On a match every field, ID included, is overwritten from the row, and a following Salvar
        /// then takes the update branch.
        /// </summary>
        public bool Carregar_Nota()
        {
            // Only the parent key is checked here; Nota and Grupo are sent even when empty.
            if (myFechamento_Id.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }


            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Carregar_Nota");
            SP.Adicionar_Parametro("@rfaon_rfaor_rfaos_fkey", SqlDbType.Int, myFechamento_Id, false);
            SP.Adicionar_Parametro("@rfaon_nota", SqlDbType.VarChar, myNota, false);
            SP.Adicionar_Parametro("@rfaon_grupo", SqlDbType.VarChar, myGrupo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool _Bool_Retorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;

            return _Bool_Retorno;
        }
        /// <summary>
        /// Copies row 0 of the first table into the fields and sets the inherited myCarregado flag.
        /// Both callers reach it only after checking that the table has a row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["rfaon_pkey"].ToString();
            myFechamento_Id = dsQry.Tables[0].Rows[0]["rfaon_rfaor_rfaos_fkey"].ToString();
            myNota = dsQry.Tables[0].Rows[0]["rfaon_nota"].ToString();
            // The date is cast directly, so this column must hold a non-null datetime or the cast
            // throws.
            myData = (DateTime)  dsQry.Tables[0].Rows[0]["rfaon_data"];
            myGrupo = dsQry.Tables[0].Rows[0]["rfaon_grupo"].ToString();
            myTipo_Nota = dsQry.Tables[0].Rows[0]["rfaon_tipo_nota"].ToString();
            // A NULL quantity leaves myQtd at its previous value rather than resetting it to 0.
            if(dsQry.Tables[0].Rows[0]["rfaon_qtd"] != DBNull.Value)
                myQtd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rfaon_qtd"]);
        }

        /// <summary>
        /// Returns the full result for the parent key passed as the argument, not from this
        /// object's fields. When the first table is empty, the result is a new DataSet with no
        /// tables, so callers should check Tables.Count before reading Tables[0]. Otherwise the
        /// procedure's own DataSet is returned undisposed, for the caller to own.
        /// </summary>
        public DataSet Carregar_Todos(string ID)
        {
            DataSet retorno = new DataSet();
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Carregar");
            SP.Adicionar_Parametro("@rfaon_rfaor_rfaos_fkey", SqlDbType.Int, ID, false);
            try
            {
                // The value 200 is set on the shared connection object before the call, and this
                // method does not restore it.
                myConexao.CommandTimeout = 200;
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = SP.Retorno_DataSet;
            }

            SP = null;
            return retorno;
        }

        /// <summary>
        /// Same flow and empty-result rule as Carregar_Todos, including the 200 timeout, but it
        /// runs the Somado procedure for the parent key.
        /// </summary>
        public DataSet Carregar_Todos_Somado(string ID)
        {
            DataSet retorno = new DataSet();
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Nota_Entrada_Somado_Carregar");
            SP.Adicionar_Parametro("@rfaon_rfaor_rfaos_fkey", SqlDbType.Int, ID, false);
            try
            {
                myConexao.CommandTimeout = 200;
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = SP.Retorno_DataSet;
            }

            SP = null;
            return retorno;
        }
    }
}
