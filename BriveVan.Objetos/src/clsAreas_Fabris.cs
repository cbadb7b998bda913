/*
 * Represents a factory area with an integer key kept as text, a code, a description and notes,
 * plus its links to defects. Salvar inserts when the ID is blank and takes the key from the @chave
 * return parameter; otherwise it updates that row. Carregar and Carregar_Por_Codigo both fill the
 * fields through _Carregar_Campos, so loading by code also sets the ID. Defect links are added and
 * removed through stored procedures and checked with a direct count query, and Carregar_Todos
 * returns every area for a given connection.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos
{
    public class clsAreas_Fabris : ClasseBase
    {
        #region Variáveis

        /// <summary>
        /// Holds the numeric key as a string; blank means the area has not been saved yet.
        /// </summary>
        private String myID = string.Empty;
        private String myCodigo = string.Empty;
        private String myDescricao = string.Empty;
        private String myObservacoes = string.Empty;

        public String Codigo
        {
            set { myCodigo = value; }
            get { return myCodigo; }
        }

        public String Descricao
        {
            set { myDescricao = value; }
            get { return myDescricao; }
        }

        public String Observacoes
        {
            set { myObservacoes = value; }
            get { return myObservacoes; }
        }

        public String ID
        {
            set { myID = value; }
            get { return myID; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Passes a null session to ClasseBase.
        /// </summary>
        public clsAreas_Fabris()
            : base(null)
        { }

        public clsAreas_Fabris(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsAreas_Fabris(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsAreas_Fabris(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Métodos INSERT, UPDATE

        public void Salvar()
        {
            Stored_Procedure myQry;

            // A blank ID chooses the insert, whose new key comes back as an Int through @chave;
            // otherwise the update is keyed by this ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myQry = new Stored_Procedure("sp_clsAreas_Fabris_Salvar_Inserir");
                myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                myQry = new Stored_Procedure("sp_clsAreas_Fabris_Salvar_Atualizar");
                myQry.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            }

            // The three text fields are sent on both insert and update.
            myQry.Adicionar_Parametro("@arfab_codigo", SqlDbType.VarChar, myCodigo, false);
            myQry.Adicionar_Parametro("@arfab_descricao", SqlDbType.VarChar, myDescricao, false);
            myQry.Adicionar_Parametro("@arfab_observacoes", SqlDbType.VarChar, myObservacoes, false);


            try
            {
                myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // The call leaves ID unchanged, so a blank ID here means the insert ran and its key is
            // stored.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = myQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion

        #region Carregar
        /// <summary>
        /// Returns whether a row was found; if none was, the fields keep their values.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_ID");
            myQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            Boolean sFound = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return sFound;
        }

        /// <summary>
        /// Looks the area up by Codigo instead of ID. When a row is found, _Carregar_Campos
        /// overwrites every field with the stored row, ID included.
        /// </summary>
        public Boolean Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(myCodigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_Codigo");
            myQry.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            Boolean sFound = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return sFound;
        }

        /// <summary>
        /// Reads the first row of the first table; both loaders call it only when that row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["arfab_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["arfab_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["arfab_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["arfab_observacoes"].ToString();

        }

        /// <summary>
        /// Delegates to the connection with this table, the code column and the value 4, and
        /// returns the text it produces.
        /// </summary>
        public String Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("EVRANO_Areas_Fabris", "arfab_codigo", 4);
        }


        #endregion

        #region Relacionar Defeito

        /// <summary>
        /// Neither link method passes errors through Traduzir_Erro; both use this area's ID and the
        /// defect's ID as they stand.
        /// </summary>
        public void Relacionar_Defeito(clsNao_Conformidade objDefeito)
        {
            Stored_Procedure myQry = new Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Inserir");
            myQry.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            myQry.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);
            myConexao.Executar_Stored_Procedure(myQry);
        }
        public void Remover_Defeito(clsNao_Conformidade objDefeito)
        {
            Stored_Procedure myQry = new Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Excluir");
            myQry.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            myQry.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);
            myConexao.Executar_Stored_Procedure(myQry);
        }
        public Boolean Existe_Defeito_Relacionado(clsNao_Conformidade objDefeito)
        {
            // Builds the query text directly. The ID is converted to int, which throws on a blank
            // or non-numeric ID. Single quotes in the defect ID are doubled inside the literal,
            // and a null defect ID becomes an empty string.
            string sQry = String.Format("SELECT COUNT(0) AS Total FROM EVRANO_Areas_Fabris_Defeitos WHERE arfdf_arfab_id = {0} AND arfdf_ncon_fkey = '{1}'", Convert.ToInt32(myID), (objDefeito.ID ?? string.Empty).Replace("'", "''"));
            Boolean bRetorno = false;
            // Returns true whenever at least one link row matches, so duplicate links also give
            // true.
            if (Convert.ToInt32(myConexao.Carregar_DataSet(sQry).Tables[0].Rows[0]["Total"]) > 0)
            { bRetorno = true; }
            else
            { bRetorno = false; }

            return bRetorno;
        }
        #endregion


        #region Carregar Todos
        /// <summary>
        /// Works on the given connection rather than an instance; the returned DataSet is not
        /// disposed here, so the caller is left holding it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure myQry = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(myQry);
            return myQry.Retorno_DataSet;
        }
        #endregion
    }
}
