/*
 * Maps one fabric-area record (ID, code, description, notes) between this object and the database
 * through stored procedures run on the connection inherited from ClasseBase. Salvar inserts or
 * updates depending on whether the ID is blank. Carregar and Carregar_Por_Codigo fill the fields
 * from the first row returned. The defect methods link, unlink or check this area against a
 * clsNao_Conformidade using the current ID, so that ID must hold a saved numeric key before they
 * are called. Carregar_Todos is static and works only with the connection passed in.
 */
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsAreas_Fabris : ClasseBase
    {
        #region " Declarações "
        /// <summary>
        /// Blank means the record has not been stored yet. Salvar, the defect methods and the
        /// loaders all read this value.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacoes = string.Empty;
        #endregion

        #region " Propriedades "
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region " Construtor/Destruidor "
        public clsAreas_Fabris() : base((clsSessao)null) { }

        public clsAreas_Fabris(clsSessao objSessao) : base(objSessao) { }

        public clsAreas_Fabris(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsAreas_Fabris(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region " Procedimentos "
        public void Salvar()
        {
            EVRANO.Stored_Procedure oSP;
            // A blank or whitespace ID selects the insert procedure; any other value is sent as
            // the key of the row to update.
            if (string.IsNullOrWhiteSpace(myID))
            {
                oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Salvar_Inserir");
                // The insert procedure returns the new key through this parameter, and it is read
                // back once the call succeeds.
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            }
            oSP.Adicionar_Parametro("@arfab_codigo", SqlDbType.VarChar, myCodigo, false);
            oSP.Adicionar_Parametro("@arfab_descricao", SqlDbType.VarChar, myDescricao, false);
            oSP.Adicionar_Parametro("@arfab_observacoes", SqlDbType.VarChar, myObservacoes, false);

            // Database errors are passed through Erros.Traduzir_Erro before being rethrown, so
            // callers see the translated exception rather than the raw one.
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The ID is checked again here because it is still blank only after an insert. This
            // copies the generated key into myID, so a second Salvar call on the same object
            // updates the row instead of inserting a duplicate.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Loading without an ID fails early with a translated "field not filled" error, before
            // any procedure is built.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are overwritten only when a row came back. On an empty result the object
            // keeps its current values and the method returns false.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            
            bool RetornoSP = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here because its data has already been copied into the
            // fields.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            
            return RetornoSP;

        }

        public bool Carregar_Por_Codigo()
        {
            // Same pattern as Carregar, but keyed by the code, which must not be blank.
            if (string.IsNullOrWhiteSpace(myCodigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }


            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Carregar_Codigo");
            oSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool RetornoSP = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return RetornoSP;
        }

        /// <summary>
        /// Only the first row is used. ToString turns a DBNull column into an empty string, so a
        /// missing ID after loading would again make Salvar insert.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["arfab_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["arfab_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["arfab_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["arfab_observacoes"].ToString();
        }

        public string Pegar_Proximo_Codigo()
        {

            // The table name, column and width are handed to the connection, which works out the
            // next code value; nothing is stored on this object.
            return myConexao.Pegar_Proximo_Codigo("EVRANO_Areas_Fabris", "arfab_codigo", 4);
        }

        public void Relacionar_Defeito(clsNao_Conformidade objDefeito)
        {
            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Inserir");
            oSP.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            oSP.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);
            // Unlike Salvar and the loaders, exceptions from this call and from Remover_Defeito
            // propagate without going through Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(oSP);
        }

        public void Remover_Defeito(clsNao_Conformidade objDefeito)
        {
            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Excluir");
            oSP.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            oSP.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);
            myConexao.Executar_Stored_Procedure(oSP);
        }

        public bool Existe_Defeito_Relacionado(clsNao_Conformidade objDefeito)
        {
            DataSet dsQry = new DataSet();
            // int.Parse throws a FormatException when the ID is blank or not numeric, so the area
            // must have been saved or loaded first.
            int iArea_ID = int.Parse(myID);
            // A null defect ID becomes empty, and single quotes are doubled so the value stays
            // inside the quoted SQL literal.
            string sDefeito_ID = (objDefeito.ID ?? string.Empty).Replace("'", "''");
            string strQry = $"SELECT COUNT(0) AS Total FROM EVRANO_Areas_Fabris_Defeitos WHERE arfdf_arfab_id = {iArea_ID} AND arfdf_ncon_fkey = '{sDefeito_ID}'";
            bool RetornoSql = false;
            dsQry = myConexao.Carregar_DataSet(strQry);
            // COUNT always yields one row, so row 0 exists. Any count above zero means the link is
            // present.
            if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["Total"]) > 0) RetornoSql = true; else RetornoSql = false;

            return RetornoSql;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(oSP);
            // The DataSet is returned undisposed, so the caller owns it and must dispose it.
            return oSP.Retorno_DataSet;
        }

        #endregion
    }
}
