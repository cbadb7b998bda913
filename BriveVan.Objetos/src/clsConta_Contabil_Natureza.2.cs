using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa a Natureza de uma conta do plano de contas. 
    /// </summary>
    public class clsConta_Contabil_Natureza : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo = string.Empty;

        #region "Propriedades"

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

        /// <summary>
        /// Propriedade ID do registro
        /// Campo retornado do banco SQL, Campo Chave Primária (PKEY)
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region "Construtores"
        public clsConta_Contabil_Natureza(clsSessao objSessao) : base(objSessao) { }
        public clsConta_Contabil_Natureza(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsConta_Contabil_Natureza(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos Públicos"

        #region "Métodos Registros"

        /// <summary>
        /// The body is empty, so calling it writes nothing to the database.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Método Carregar.
        /// 
        /// Esse método carrega um objeto de natureza da conta contabil através do ID.
        /// </summary>
        public bool Carregar()
        {
            // Loading needs a key; an empty ID is reported as a missing field instead of running
            // the procedure.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Contabil_Natureza_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // When no row matches, the previous values stay in place and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        #endregion


        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Método _Carregar.
        /// 
        /// Carrega o objeto de natureza da conta contábil através de um dataset recebido como parâmetro.
        /// </summary>
        /// <param name="dsQry">ADO.NET Dataset</param> 
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["plcnt_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["plcnt_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["plcnt_descricao"].ToString();
        }
        #endregion

    }
}
