/*
 * Holds one UF record, including its tax rates. It can be filled from a stored procedure by Sigla
 * through Carregar or by Codigo_IBGE through Carregar_Por_IBGE. Both paths share _Carregar_Campos,
 * which reads the first returned row into every field, so a load by one key also fills the other.
 * Carregar_Todos is static and returns the whole list as a DataSet without building any objects.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos
{
    public class clsUF : ClasseBase
    {
        #region "Propriedades Próprias"
        #region "Sigla"
        private string mySigla = string.Empty;
        public string Sigla
        {
            get
            {
                return mySigla;
            }
            set
            {
                mySigla = value;
            }
        }
        #endregion
        #region "Nome"
        private string myNome = string.Empty;
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        #endregion
        #region "Codigo_IBGE"
        /// <summary>
        /// Kept as text, but Carregar_Por_IBGE sends it as an Int parameter.
        /// </summary>
        private string myCodigo_IBGE = string.Empty;
        public string Codigo_IBGE
        {
            get
            {
                return myCodigo_IBGE;
            }
            set
            {
                myCodigo_IBGE = value;
            }
        }
        #endregion
        #region "ICMS_Aliquota_Interna"
        /// <summary>
        /// The three rate fields stay 0 until a load. _Carregar_Campos converts them with
        /// Convert.ToDecimal, so a NULL rate in the row makes the load throw.
        /// </summary>
        private decimal myICMS_Aliquota_Interna = 0;
        public decimal ICMS_Aliquota_Interna
        {
            get
            {
                return myICMS_Aliquota_Interna;
            }
            set
            {
                myICMS_Aliquota_Interna = value;
            }
        }
        #endregion
        #region "Aliquota_FECP"
        /// <summary>
        /// The backing field is named myFECP while the property is Aliquota_FECP; it is filled from
        /// the Aliquota_FECP column.
        /// </summary>
        private decimal myFECP = 0;
        public decimal Aliquota_FECP
        {
            get
            {
                return myFECP;
            }
            set
            {
                myFECP = value;
            }
        }
        #endregion
        #region "ICMS_Aliquota_Interestadual"
        private decimal myICMS_Aliquota_Interestadual = 0;
        public decimal ICMS_Aliquota_Interestadual
        {
            get
            {
                return myICMS_Aliquota_Interestadual;
            }
            set
            {
                myICMS_Aliquota_Interestadual = value;
            }
        }
        #endregion
        #region "IE_ST"
        private string myIE_Substituto_Tributario = string.Empty;
        public string IE_Substituto_Tributario
        {
            get
            {
                return myIE_Substituto_Tributario;
            }
            set
            {
                myIE_Substituto_Tributario = value;
            }
        }
        #endregion
        #endregion
        #region "Construtores"
        public clsUF(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsUF(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsUF(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Padrões de Interface"
        private void Salvar()
        {
        }

        private void Excluir()
        {
        }

        /// <summary>
        /// Throws when Sigla is blank. Otherwise it returns whether any row came back, overwrites
        /// the fields only in that case, and disposes the returned DataSet afterwards.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(mySigla))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sigla (UF)"));
            }
            bool bPossui_Dados = false;
            Stored_Procedure objSP = new Stored_Procedure("sp_clsUF_Carregar_ID");
            objSP.Adicionar_Parametro("@stap_alia", SqlDbType.VarChar, mySigla);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Aqui que o bicho pega, definindo os dados na classe
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bPossui_Dados = !(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bPossui_Dados;
        }
        // Carrega com o Codigo_IBGE
        public bool Carregar_Por_IBGE()
        {
            // Whitespace-only codes are rejected by the trimmed comparison, while a null code
            // throws from Trim before the check is made.
            if (myCodigo_IBGE.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_IBGE"));
            }
            bool bPossui_Dados = false;
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_IBGE");
            objSP.Adicionar_Parametro("@stap_ibge_code", SqlDbType.Int, myCodigo_IBGE);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Aqui que o bicho pega, definindo os dados na classe
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bPossui_Dados = !(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bPossui_Dados;
        }

        /// <summary>
        /// Unlike the load in clsCALTARIX_Evento, this does not set myCarregado. The stap_ie_st
        /// text is passed through Texto.Pegar_Numeros before it is stored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            mySigla = dsQry.Tables[0].Rows[0]["stap_alia"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["stap_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["stap_ibge_code"].ToString();
            myICMS_Aliquota_Interna = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Aliquota_Interna"]);
            myFECP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Aliquota_FECP"]);
            myICMS_Aliquota_Interestadual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stap_defa_tax1_rate"]);
            myIE_Substituto_Tributario = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["stap_ie_st"].ToString());
        }
        /// <summary>
        /// Runs on the connection passed in, since no instance exists. When rows come back, the
        /// procedure's own DataSet is returned undisposed for the caller to own. With no rows, a
        /// new DataSet with no tables is returned, so callers cannot assume Tables[0] exists.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            DataSet dsQry = new DataSet();
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_Todos"); ;
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dsQry = objSP.Retorno_DataSet;
            }
            objSP = null;
            return dsQry;
        }
        #endregion
    }
}
