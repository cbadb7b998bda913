/*
 * Loads a code and description pair by its ID through the stored procedure
 * sp_clsCodigo_ANP_Carregar_ID, and can also return every row at once. Carregar checks the ID,
 * runs the procedure on the connection held by the base class, copies the first row into the
 * fields through _Carregar_Campos, and then disposes the result. Carregar_Todos is static and
 * hands the raw DataSet to the caller.
 */
using System;
using System.Data;
using System.Linq;
using EVRANO;

using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCodigo_ANP : ClasseBase
    {
        private string myDescricao;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;

        public clsCodigo_ANP(clsSessao objSessao) : base(objSessao) { }
        public clsCodigo_ANP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCodigo_ANP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        public void Salvar()
        {
            
        }
        /// <summary>
        /// Returns true when the procedure returns at least one row. When it returns none, the
        /// fields keep whatever they held before and the method returns false.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spInsert = new Stored_Procedure("sp_clsCodigo_ANP_Carregar_ID");
            // The ID is held as a string but is declared to the procedure as an Int parameter.
            spInsert.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spInsert, ConexaoSqlClient.eTipo_Retorno_SP.Select);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            // Only the first row is copied. Any further rows are ignored.
            if (spInsert.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spInsert.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed on the next line.
            Boolean bRetorno = spInsert.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spInsert.Retorno_DataSet.Dispose();
            spInsert = null;
            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Overwrites myID with the stored value as text, so ID reflects what the database
            // returned.
            myID = dsQry.Tables[0].Rows[0]["coanp_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["coanp_descricao"].ToString();
        }
        /// <summary>
        /// The caller owns the returned DataSet. Errors are not passed through Erros.Traduzir_Erro
        /// here, so they reach the caller as raised.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            Stored_Procedure spInsert = new Stored_Procedure("sp_clsCodigo_ANP_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(spInsert);
            return spInsert.Retorno_DataSet;
        }
    }
}
