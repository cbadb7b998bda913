/*
 * Loads one fiscal model row by its string key through a stored procedure and copies its key,
 * description and abbreviation into the object; a static method returns the whole list of fiscal
 * models as a DataSet. Carregar needs a non-blank ID first, reports whether a row was found and
 * overwrites the fields only in that case.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de modelo fiscal
    /// </summary>
    public class clsModelo_Fiscal : ClasseBase
    {
        #region Propriedades
        public String ID { get { return myID; } set { myID = value; } }

        public String Sigla { get { return mySigla; } set { mySigla = value; } }

        public String Nome { get { return myNome; } set { myNome = value; } }
        #endregion


        #region Variaveis locais

        private String myID = String.Empty;

        private String myNome = String.Empty;

        private String mySigla = string.Empty;
        #endregion


        #region Construtor
        public clsModelo_Fiscal(clsSessao objSessao) : base(objSessao) { }
        public clsModelo_Fiscal(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsModelo_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        #region Métodos
        private void Salvar() { }


        /// <summary>
        /// Carrega os dados da classe
        /// </summary>
        /// <returns>Retorna se existe registro</returns>
        public Boolean Carregar()
        {
            // A blank or whitespace ID is rejected before any database call, so a missing key
            // surfaces as a translated required-field error rather than an empty result.
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsModelo_Fiscal_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Fields are copied only when the procedure returned a row; with no row the object
            // keeps its previous values and myCarregado is left unchanged.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed only after its values were copied into string fields, so
            // nothing kept by the object depends on it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bReturn;
        }


        /// <summary>
        /// Carrega os dados do registro no dataset auxiliar
        /// </summary>
        /// <param name="dsQry">Dataset da stored procedure</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read; any extra rows from the procedure are ignored.
            myID = dsQry.Tables[0].Rows[0]["fimo_pkey"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["fimo_desc"].ToString();
            mySigla = dsQry.Tables[0].Rows[0]["fimo_sigla"].ToString();

        }


        /// <summary>
        /// Carrega todos os modelos de documento fiscal
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        /// <returns>Retorna o dataset com os registros</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Unlike Carregar, errors here are not passed through Erros.Traduzir_Erro, and the
            // caller receives the DataSet to use and dispose.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Fiscal_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
