/*
 * Loads one CSOSN code and its description by key through a stored procedure, and lists every code
 * through a static query. The caller sets ID first. Carregar then fills ID and Descricao from the
 * first returned row and marks the object as loaded. Carregar_Todos needs no instance and hands
 * the raw DataSet back to the caller.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCSOSN : ClasseBase
    {
        #region Variáveis

        private String myID = String.Empty;
        private String myDescricao = String.Empty;

        #endregion

        #region Construtores

        public clsCSOSN(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsCSOSN(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsCSOSN(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos

        public void Salvar()
        {
        }

        /// <summary>
        /// Requires a non-blank ID and returns true when the procedure returned at least one row.
        /// When nothing is found, ID, Descricao and the loaded flag keep the values they had before
        /// the call.
        /// </summary>
        public Boolean Carregar()
        {
            if (this.myID.Trim() == String.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (CSOSN)"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsCSOSN_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.StoredProcedure_com_Parametros);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read, and ID is overwritten with the key the procedure
            // returns.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                myID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["cson_pkey"].ToString();
                myDescricao = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["cson_desc"].ToString();
            }

            // The found flag is taken before the DataSet is disposed below, since the table is not
            // read after that.
            Boolean bEncontrado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bEncontrado;
        }

        /// <summary>
        /// Uses the connection passed in rather than an instance one. The returned DataSet is not
        /// disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsCSOSN_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Atenção, esta é uma variável interna e NÃO deve ser utilizada para obter informações
        /// Pois a mesa contém campos de controle dos quais esta instância desconhece.        
        /// Pode e Deve ser utilizada para persistência da classe.
        /// </summary>
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public String Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }


        #endregion
    }
}
