/*
 * Loads one ICMS CST origin record by its ID through a stored procedure, and lists all origins as
 * a raw DataSet. Callers set ID and then call Carregar, which copies ID and Descricao from the
 * first returned row and sets the inherited myCarregado flag. Carregar_Todos is static and runs on
 * a connection the caller supplies.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCST_ICMS_Origem : ClasseBase
    {
        #region Atributos

        private string myID = string.Empty;
        private string myDescricao = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// ID da Origem do CST ICMS
        /// </summary>
        [Category("Dados")]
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

        [Category("Dados")]
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        #endregion


        #region Construtores 

        /// <summary>
        /// Construtor da Classe clsCST_ICMS_Origem
        /// </summary>
        /// <returns>Instância de um objeto clsCST_ICMS_Origem</returns>
        public clsCST_ICMS_Origem(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe clsCST_ICMS_Origem
        /// </summary>
        /// <param name="sString_Conexao"></param>
        /// <returns></returns>
        public clsCST_ICMS_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe clsCST_ICMS_Origem
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>	
        public clsCST_ICMS_Origem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


     #endregion

        #region Métodos

        public void Salvar()
        {
        }

        /// <summary>
        /// Carregar uma origem de CST ICMS com base em seu ID
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace-only ID is rejected before any database call. The
            // missing-field error is passed through Erros.Traduzir_Erro before it is thrown.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (CST Origem ICMS)"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCST_ICMS_Origem_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                // Any failure in the procedure call is rethrown after passing through
                // Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            // Only the first row is read. When no row matches, ID and Descricao keep their
            // previous values and the loaded flag is left as it was.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["stra_pkey"].ToString();
                myDescricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["stra_desc"].ToString();
            }

            // The row count is taken before the DataSet is disposed, because it becomes the return
            // value after the data is released.
            bool Resultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Resultado;
        }

        /// <summary>
        /// Unlike Carregar, this applies no error translation and does not dispose the returned
        /// DataSet, so the caller owns it and must release it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCST_ICMS_Origem_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
