/*
 * Reads ANP code entries. Carregar fills one entry's description by numeric ID, and the static
 * Carregar_Todos returns every entry as a DataSet, using a connection supplied by the caller
 * rather than any instance.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCodigo_ANP : ClasseBase
    {
        private string myID = string.Empty;
        /// <summary>
        /// Starts as null, unlike ID, until a load or the setter assigns it.
        /// </summary>
        private string myDescricao;

        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public string ID {
            get { return myID; }
            set { myID = value; }
        }

        public clsCodigo_ANP(clsSessao objSessao) : base(objSessao) {}
        public clsCodigo_ANP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){ }
        public clsCodigo_ANP(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}


        public void Salvar() {

        }

        public bool Carregar() {
            // Checks the backing field, which the ID property reads and writes directly.
            if (String.IsNullOrWhiteSpace(myID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCodigo_ANP_Carregar_ID");
            myQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(myQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); };
            // When no row matches, false is returned and Descricao keeps its previous value.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            bool bResult = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return bResult;
        }

        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["coanp_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["coanp_descricao"].ToString();
        }


        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao) {
            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCodigo_ANP_Carregar_Todos");
            // Unlike Carregar, this hands the DataSet back undisposed for the caller to use and
            // release.
            objConexao.Carregar_Stored_Procedure(myQry);

            return myQry.Retorno_DataSet;
        }
    }
}
