/*
 * Maps one manufacturer record between its fields and the database through stored procedures run
 * on the connection inherited from ClasseBase. Salvar chooses insert or update by whether the ID
 * is blank. After an insert, Salvar takes the new key from the procedure's return parameter.
 * Carregar and Carregar_Para_Persistencia need an ID and copy the first returned row into the
 * fields: Carregar fills all of them, Carregar_Para_Persistencia only Codigo and Fantasia.
 * Database exceptions are rethrown as the exception Erros.Traduzir_Erro returns for them, and
 * Carregar_Todos is static and works on a connection the caller passes in.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsFabricante : ClasseBase
    {
        #region Construtores
        public clsFabricante(clsSessao objSessao) : base(objSessao) { }
        public clsFabricante(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFabricante(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region AcessoresPropriedades
        public string ID
        { get { return myID; } set { myID = value; } }
        public string Codigo
        { get { return myCodigo; } set { myCodigo = value; } }
        public string Razao_Social
        { get { return myRazao_Social; } set { myRazao_Social = value; } }
        public string Fantasia
        { get { return myFantasia; } set { myFantasia = value; } }
        public string Telefone
        { get { return myTelefone; } set { myTelefone = value; } }
        public string Fax
        { get { return myFax; } set { myFax = value; } }
        public string Internet
        { get { return myInternet; } set { myInternet = value; } }
        public string Email
        { get { return myEmail; } set { myEmail = value; } }
        #endregion

        #region Atributos
        /// <summary>
        /// Every field starts as an empty string, so an object fresh from a constructor counts as
        /// new for Salvar and is rejected by Carregar until ID is set.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myFantasia = string.Empty;
        private string myTelefone = string.Empty;
        private string myFax = string.Empty;
        private string myInternet = string.Empty;
        private string myEmail = string.Empty;
        #endregion

        #region Metodos
        /// <summary>
        /// Sends every field except Codigo, so Codigo is read back by the load methods but never
        /// written here.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;

            // A blank or whitespace-only ID selects the insert procedure, which returns the
            // generated key through @chave, sized to 6 characters. Any other ID updates the row
            // with that key.
            if (string.IsNullOrWhiteSpace(myID))
            {
                //INSERE NOVO REGISTRO
                SP = new Stored_Procedure("sp_clsFabricante_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 6);
            }
            else
            {
                //ALTERAR
                SP = new Stored_Procedure("sp_clsFabricante_Salvar_Atualizar");
                SP.Adicionar_Parametro("@fact_pkey", SqlDbType.Char, myID);
            }

            SP.Adicionar_Parametro("@fact_desc", SqlDbType.VarChar, myRazao_Social);
            SP.Adicionar_Parametro("@fact_alia", SqlDbType.VarChar, myFantasia);
            SP.Adicionar_Parametro("@fact_phon", SqlDbType.VarChar, myTelefone);
            SP.Adicionar_Parametro("@fact_fax", SqlDbType.VarChar, myFax);
            SP.Adicionar_Parametro("@fact_inet_addr", SqlDbType.VarChar, myInternet);
            SP.Adicionar_Parametro("@fact_inet_mail", SqlDbType.VarChar, myEmail);

            // If the procedure fails, the translated exception is thrown before myID is touched,
            // so a failed insert leaves the object still counting as new.
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // myID has not changed since the first check, so this test is true only on the insert
            // path. For example, a new object with ID "" ends with ID set to the returned key and
            // marked loaded, which makes the next Salvar an update.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true once the delete procedure runs without error. It never returns false, since
        /// a missing ID and a failed call both throw.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsFabricante_Excluir_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                return true;
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
        /// <summary>
        /// Comparing the trimmed ID to an empty string rejects whitespace-only IDs as well. Returns
        /// whether a row was found; when none is, the fields keep their previous values and the
        /// object is not marked loaded.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsFabricante_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool funcao = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count has already been copied into funcao, so the DataSet is not read after
            // it is disposed.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return (funcao);
        }
        /// <summary>
        /// A lighter load that fills only Codigo and Fantasia from the first row and marks the
        /// object loaded. The other fields keep whatever they held, so a Salvar afterwards would
        /// send those values unchanged.
        /// </summary>
        public bool Carregar_Para_Persistencia()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsFabricante_Carregar_Descricao");
            SP.Adicionar_Parametro("@fact_pkey", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                Codigo = SP.Retorno_DataSet.Tables[0].Rows[0]["fact_code"].ToString().Trim();
                myFantasia = SP.Retorno_DataSet.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
            }

            bool funcao = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return funcao;
        }
        /// <summary>
        /// Reads only row 0 of table 0, so callers check the row count first. The text columns are
        /// trimmed, while fact_pkey is stored exactly as returned.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["fact_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["fact_code"].ToString().Trim();
            myRazao_Social = dsQry.Tables[0].Rows[0]["fact_desc"].ToString().Trim();
            myFantasia = dsQry.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
            myTelefone = dsQry.Tables[0].Rows[0]["fact_phon"].ToString().Trim();
            myFax = dsQry.Tables[0].Rows[0]["fact_fax"].ToString().Trim();
            myInternet = dsQry.Tables[0].Rows[0]["fact_inet_addr"].ToString().Trim();
            myEmail = dsQry.Tables[0].Rows[0]["fact_inet_mail"].ToString().Trim();
        }
        /// <summary>
        /// Uses the overload without a return type and returns the DataSet without disposing it, so
        /// the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsFabricante_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(SP);
            return SP.Retorno_DataSet;
        }
        #endregion
    }

}
