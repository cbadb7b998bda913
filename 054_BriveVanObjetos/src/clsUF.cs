/*
 * Loads a state record, keyed by abbreviation or by IBGE code, with its tax rates and
 * substitute-taxpayer registration, through stored procedures on the inherited connection. Each
 * load method checks its key and runs its procedure. When a row exists it copies the first row
 * through _Carregar_Campos, then returns whether a row came back. clsCidade's lazy UF getter sets
 * Sigla and calls Carregar, and static Carregar_Todos returns the full list.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos
{
    public class clsUF : ClasseBase
    {
        /// <summary>
        /// Lookup key for Carregar. clsCidade stores this same value as its state key.
        /// </summary>
        private string mySigla = string.Empty;
        private string myNome = string.Empty;
        private string myCodigo_IBGE = string.Empty;
        private double myICMS_Aliquota_Interna = 0;
        public double Aliquota_FECP { get; set; } = 0;
        private double myICMS_Aliquota_Interestadual = 0;
        private string myIE_Substituto_Tributario = string.Empty;

        public string IE_Substituto_Tributario
        {
            set { myIE_Substituto_Tributario = value; }
            get { return myIE_Substituto_Tributario; }
        }
        public double ICMS_Aliquota_Interestadual
        {
            set { myICMS_Aliquota_Interestadual = value; }
            get { return myICMS_Aliquota_Interestadual; }
        }
        public double ICMS_Aliquota_Interna
        {
            set { myICMS_Aliquota_Interna = value; }
            get { return myICMS_Aliquota_Interna; }
        }




        public string Sigla
        {
            set { mySigla = value; }
            get { return mySigla; }
        }
        public string Nome
        {
            set { myNome = value; }
            get { return myNome; }
        }
        public string Codigo_IBGE
        {
            set { myCodigo_IBGE = value; }
            get { return myCodigo_IBGE; }
        }

        #region Cnstrutor
        public clsUF(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsUF(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao)
        {
        }
        public clsUF(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao)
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
        /// Requires a non-blank Sigla. On a match every field, including Sigla itself, is replaced
        /// by the row's values. Otherwise the fields stay unchanged and it returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(mySigla))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Sigla (UF)"));
            }
            Stored_Procedure objSp = new Stored_Procedure("sp_clsUF_Carregar_ID");
            objSp.Adicionar_Parametro("@stap_alia", SqlDbType.VarChar, mySigla);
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
        /// The code starts as an empty string, so this check works before any value is set. It is
        /// trimmed only for the test and is passed untrimmed as an Int parameter.
        /// </summary>
        public bool Carregar_Por_IBGE()
        {
            if (myCodigo_IBGE.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo_IBGE"));
            }
            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_IBGE");
            objSp.Adicionar_Parametro("@stap_ibge_code", SqlDbType.Int, myCodigo_IBGE);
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

        private void _Carregar_Campos(DataSet dsQry)
        {
            mySigla = dsQry.Tables[0].Rows[0]["stap_alia"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["stap_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["stap_ibge_code"].ToString();
            myICMS_Aliquota_Interna = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Aliquota_Interna"]);
            Aliquota_FECP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Aliquota_FECP"]);
            myICMS_Aliquota_Interestadual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stap_defa_tax1_rate"]);
            myIE_Substituto_Tributario = Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["stap_ie_st"].ToString());;
        }
        /// <summary>
        /// Returns the procedure's DataSet when it has rows; otherwise it returns a new DataSet
        /// with no tables. Callers must check Tables.Count before reading Tables[0]. The returned
        /// set is not disposed here.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            DataSet objDS = new DataSet();
            Stored_Procedure objSp;

            objSp = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_Todos");
            try
            {
                objConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objDS = objSp.Retorno_DataSet;
            }
            objSp = null;
            return objDS;
        }
        #endregion
    }
}
