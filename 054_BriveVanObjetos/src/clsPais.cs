/*
 * Loads a country record by name or by BACEN code through stored procedures on the inherited
 * connection. On a match it copies the first row into Nome and Codigo_BACEN. clsCidade's lazy Pais
 * getter uses it by setting Nome and then calling Carregar.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsPais : ClasseBase
    {
        /// <summary>
        /// Unlike the other entity classes, both fields start null. Codigo_BACEN must therefore be
        /// assigned before Carregar_Por_BACEN calls Trim on it.
        /// </summary>
        private string myNome;
        private string myCodigo_BACEN;

        public string Nome
        {
            set { myNome = value; }
            get { return myNome; }
        }
        public string Codigo_BACEN
        {
            set { myCodigo_BACEN  = value; }
            get { return myCodigo_BACEN; }
        }
        
        #region Cnstrutor
        public clsPais(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPais(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao)
        {
        }
        public clsPais(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao)
        {
        }
        #endregion
        #region Principais

        private void Salvar()
        {
        }
        private void Excluir()
        {
        }
        /// <summary>
        /// Requires a non-blank Nome. When a row matches it returns true and overwrites both
        /// fields; when none does it returns false and leaves them unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }
            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_ID");
            objSp.Adicionar_Parametro("@coun_desc", SqlDbType.VarChar, myNome);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            var resultado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose(); objSp = null;
            return resultado;
        }
        /// <summary>
        /// A value that is empty after trimming counts as missing and throws a translated
        /// CampoNaoPreenchido exception. The string itself is passed as an Int parameter.
        /// </summary>
        public bool Carregar_Por_BACEN()
        {
            if (myCodigo_BACEN.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo_BACEN"));
            }
            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_BACEN");
            objSp.Adicionar_Parametro("@coun_codigo_bacen", SqlDbType.Int, myCodigo_BACEN);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            var resultado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose(); objSp = null;
            return resultado;
        }
        /// <summary>
        /// Reads Rows[0] only, so callers check the row count first. Nome is replaced by the stored
        /// coun_desc value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["coun_desc"].ToString();
            myCodigo_BACEN = dsQry.Tables[0].Rows[0]["coun_codigo_bacen"].ToString();
        }
        #endregion
    }
}
