/*
 * Holds one type, an ID and a description, read by integer ID through a stored procedure on the
 * inherited connection. Carregar needs ID set; it copies the first returned row through
 * _Carregar_Campos and reports whether a row was found. Carregar_Todos returns the whole type
 * table for listing.
 */
using System;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public class clsOrcamento_Tipo : Objetos.ClasseBase
    {
        public string ID 
        { 
            get => myID; 
            set => myID = value; 
        }
        public string Descricao 
        { 
            get => myDescricao;
            set => myDescricao = value;
        }

        private string myID = string.Empty;
        private string myDescricao = string.Empty;

        public clsOrcamento_Tipo(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrcamento_Tipo(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrcamento_Tipo(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

        }

        public bool Carregar()
        {

            // A blank ID throws the translated missing-field error before any database call.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure mySP;
            bool retorno;

            mySP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Tipo_Carregar_ID");

            mySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // With no row, false is returned and ID and Descricao stay as they were.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            retorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return retorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // ID is overwritten with the stored value, and the object is marked as loaded
            // afterwards.
            myID = dsQry.Tables[0].Rows[0]["mctipo_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["mctipo_desc"].ToString();
            myCarregado = true;
        }
        /// <summary>
        /// Returns table 0 directly, without the error translation that Carregar uses, and leaves
        /// its DataSet undisposed for the caller.
        /// </summary>
        public System.Data.DataTable Carregar_Todos()
        {
            CALTARIX.Stored_Procedure mysp;

            mysp = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Tipo_Carregar_Todos");
            myConexao.Carregar_Stored_Procedure(mysp);

            return mysp.Retorno_DataSet.Tables[0];
        }
        public void Excluir()
        {

        }
    }
}
