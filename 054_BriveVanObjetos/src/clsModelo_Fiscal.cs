/*
 * Holds one clsModelo_Fiscal record (ID, Nome, Sigla) and loads it by ID through a stored
 * procedure on the inherited connection. A static method lists every record through a connection
 * the caller supplies, and errors from loading are rethrown as what Erros.Traduzir_Erro returns.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsModelo_Fiscal : ClasseBase
    {

        #region Construtores
        public clsModelo_Fiscal(clsSessao objSessao) : base(objSessao) { }
        public clsModelo_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsModelo_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string mySigla = string.Empty;
        public string Sigla
        {
            get { return mySigla; }
            set { mySigla = value; }
        }
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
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
        #endregion

        #region Metodos
        private void Salvar()
        {

        }
        /// <summary>
        /// Rejects a blank or whitespace-only ID, then returns whether the procedure returned a
        /// row. With no row the fields are left as they were. The ID goes as VarChar here, unlike
        /// the Char keys used by clsFabricante.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsModelo_Fiscal_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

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
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return (funcao);
        }
        /// <summary>
        /// Copies row 0 of table 0 without trimming, so any padding in the columns stays in Nome
        /// and Sigla.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["fimo_pkey"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["fimo_desc"].ToString();
            mySigla = dsQry.Tables[0].Rows[0]["fimo_sigla"].ToString();
        }
        /// <summary>
        /// Static list query on the given connection. The returned DataSet is not disposed here and
        /// belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Fiscal_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(SP);
            return SP.Retorno_DataSet;
        }
        #endregion
    }
}
