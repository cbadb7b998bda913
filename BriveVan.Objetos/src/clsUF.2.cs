/*
 * Loads a Brazilian state's record through stored procedures: its abbreviation, name, IBGE code,
 * ICMS rates, FECP rate and substitute-taxpayer registration. An instance is looked up either by
 * Sigla with Carregar or by Codigo_IBGE with Carregar_Por_IBGE; both copy the first result row
 * through _Carregar_Campos. Carregar_Todos is static and returns the whole list as a DataSet.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Unidade Federativa do Brasil
    /// </summary>
    /// <remarks>clsUF.cs</remarks>
    public class clsUF : ClasseBase        
    {           
        public string IE_Substituto_Tributario
        {
            get { return myIE_Substituto_Tributario; }
            set { myIE_Substituto_Tributario = value; }
        }

        /// <summary>
        /// Filled from the stap_defa_tax1_rate column on load.
        /// </summary>
        public decimal ICMS_Aliquota_Interestadual
        {
            get { return myICMS_Aliquota_Interestadual; }
            set { myICMS_Aliquota_Interestadual = value; }
        }

        /// <summary>
        /// Filled from the Aliquota_Interna column on load.
        /// </summary>
        public decimal ICMS_Aliquota_Interna
        {
            get { return myICMS_Aliquota_Interna; }
            set { myICMS_Aliquota_Interna = value; }
        }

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
        public string Codigo_IBGE
        {
            get { return myCodigo_IBGE; }
            set { myCodigo_IBGE = value; }
        }

        private string mySigla = string.Empty;
        private string myNome = string.Empty;
        private string myCodigo_IBGE = string.Empty;
        private decimal myICMS_Aliquota_Interna = 0;
        private decimal myICMS_Aliquota_Interestadual = 0;
        private string myIE_Substituto_Tributario = string.Empty;

        public decimal Aliquota_FECP
        {
            get { return pMyAliquota_FECP; }
            set { pMyAliquota_FECP = value; }
        }
        /// <summary>
        /// Hidden from the debugger's variable view; inspect it through Aliquota_FECP instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal pMyAliquota_FECP = 0;
   

        public clsUF(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsUF (clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }
        public clsUF(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

#region Persistência
        private void Salvar()
        { }
        private void Excluir()
        { }
#endregion

        #region Persistência
        /// <summary>
        /// Looks the state up by Sigla and throws when Sigla is blank. Returns true after copying
        /// the first row, or false with the properties untouched when no row comes back. The result
        /// DataSet is disposed in both cases.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.mySigla))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sigla (UF)"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsUF_Carregar_ID");
            objCmd.Adicionar_Parametro("@stap_alia", SqlDbType.VarChar, this.mySigla);

            try
            {
                this.myConexao.Carregar_Stored_Procedure (objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool ret = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return ret;
        }
        
        /// <summary>
        /// Works like Carregar but is keyed by Codigo_IBGE, which is sent as an Int parameter. A
        /// whitespace-only code is rejected before any database call.
        /// </summary>
        public bool Carregar_Por_IBGE()
        {
            if (this.myCodigo_IBGE.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_IBGE"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUF_Carregar_IBGE");
            objCmd.Adicionar_Parametro("@stap_ibge_code", SqlDbType.Int, this.myCodigo_IBGE);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool ret = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return ret;
        }

        /// <summary>
        /// Copies the first row and replaces Sigla and Codigo_IBGE with the stored values. The
        /// three rate columns go through Convert.ToDecimal, so a NULL in any of them throws instead
        /// of giving zero. The substitute-taxpayer registration passes through Texto.Pegar_Numeros
        /// before it is stored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.mySigla = dsQry.Tables[0].Rows[0]["stap_alia"].ToString();
            this.myNome = dsQry.Tables[0].Rows[0]["stap_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["stap_ibge_code"].ToString();
            myICMS_Aliquota_Interna = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Aliquota_Interna"]);
            this.Aliquota_FECP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Aliquota_FECP"]);
            myICMS_Aliquota_Interestadual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stap_defa_tax1_rate"]);
            this.IE_Substituto_Tributario = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["stap_ie_st"].ToString());
        }

        /// <summary>
        /// Uses the given connection directly. When rows come back, it returns the procedure's own
        /// DataSet, which is not disposed here. With no rows, it returns a new empty DataSet that
        /// has no tables, so callers should check Tables.Count before reading Tables[0].
        /// </summary>
        public static DataSet Carregar_Todos (ConexaoSqlClient objConexao)
        {
            DataSet ret = new DataSet();

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUF_Carregar_Todos");

            try
            {
                objConexao.Carregar_Stored_Procedure(objCmd, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                ret = objCmd.Retorno_DataSet;
            }

            objCmd = null;
            return ret;
        }

        #endregion
    }
}
