using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

// <summary>
// Classe referente a tabela TWClasfis ( Classificação fiscal  )
// </summary>
namespace BriveVan.Objetos
{
    /// <summary>
    /// Fiscal classification entry, loaded only; there is no save or delete.
    /// </summary>
    public class clsNCM : ClasseBase
    {
        public string Codigo_CEST
        {
            get { return myCodigo_CEST; }
            set { myCodigo_CEST = value; }
        }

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

        /*Variaveis*/
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo_CEST = string.Empty;

        // <summary>
        // Construtor da classe
        // </summary>
        public clsNCM(clsSessao objSessao) : base(objSessao) { }

        // <summary>
        // Construtor da classe
        // </summary>
        public clsNCM(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        // <summary>
        // Construtor da classe
        // </summary>
        public clsNCM(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        /// <summary>
        /// Método usado para carregar a partir da Chave Primária
        /// </summary>
        /// <exception cref="Exception">Exceção genérica é lançada quando ocorre erros não tratados pela biblioteca.</exception>
        public bool Carregar()
        {
            // A blank ID is rejected; anything else is sent as is in a VarChar
            // parameter.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_EVRANO_clsNCM_Carregar_ID");
            objStoreProcedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);
            try { myConexao.Carregar_Stored_Procedure(objStoreProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            if (objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoreProcedure.Retorno_DataSet);
            }
            bool bResposta = objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoreProcedure.Retorno_DataSet.Dispose();
            objStoreProcedure = null;
            return bResposta;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The ID is replaced by the clfi_clas value, which a second Carregar
            // sends as is.
            myID = dsQry.Tables[0].Rows[0]["clfi_clas"].ToString();
            // Descricao is not filled from the row and keeps whatever value it held before.
            myCodigo_CEST = dsQry.Tables[0].Rows[0]["clfi_cest"].ToString();

        }
    }
}
