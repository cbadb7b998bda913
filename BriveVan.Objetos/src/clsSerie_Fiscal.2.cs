/*
 * Represents a fiscal series used to issue invoices. It loads one series by its key through a
 * stored procedure and maps the row into properties. The stored branch and model keys are turned
 * into loaded objects on first read. The static Carregar_Todos overloads return all series as a
 * DataSet, optionally filtered by branch.
 */
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe guarda as séries fiscais necessárias para emissão de notas.
    /// </summary>
    public class clsSerie_Fiscal : ClasseBase
    {
        #region Public Enumerators
        /// <summary>
        /// Orientation of the printed DANFE; the values 1 and 2 match the text codes read from
        /// seri_orientacao_danfe, and any other code maps to Nao_Se_Aplica.
        /// </summary>
        public enum eNFe_tpImp_DANFE
        {
            Nao_Se_Aplica=0,
            Retrato=1,
            Paisagem=2
        }
        #endregion


        #region Private fields
        /// <summary>
        /// Branch key as text; empty means no branch, and the Filial getter then returns null
        /// without querying.
        /// </summary>
        private string mySeri_filial = string.Empty;
        private clsFilial myFilial = null;
        private string mySeri_modelo = string.Empty;
        /// <summary>
        /// Model cache, reset whenever a row is loaded so Modelo reloads from the new key.
        /// </summary>
        private clsModelo_Fiscal myModelo = null;
        #endregion


        #region Public Properties

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string SAT_SIGNAC { get; set; } = string.Empty;
        public string SAT_CNPJ_Softhouse { get; set; } = string.Empty;
        public string Padrao_NFSE { get; set; } = string.Empty;
        public string Modelo_Equipamento_ECF_SAT { get; set; } = string.Empty;
        public eNFe_tpImp_DANFE Formato_Impressao_DANFE { get; set; } = eNFe_tpImp_DANFE.Nao_Se_Aplica;
        public string Serie { get; set; } = string.Empty;
        public bool ECF { get; set; } = false;
        /// <summary>
        /// Loads the branch for mySeri_filial on first read and caches it. It reuses myConexao when
        /// that is open; otherwise it opens its own connection from the connection string and
        /// closes it after loading.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && mySeri_filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao,myConexao);
                        myFilial.ID = mySeri_filial;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao,myConexao.String_Conexao);
                        myFilial.ID = mySeri_filial;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                // A null branch stores string.Empty, as Modelo does.
                mySeri_filial = myFilial?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Exposes the raw model key without loading the model, avoiding the query that reading
        /// Modelo can trigger.
        /// </summary>
        public string Modelo_ID
        {
            get { return mySeri_modelo; }
        }
        /// <summary>
        /// Same lazy-load pattern as Filial, keyed by mySeri_modelo.
        /// </summary>
        public clsModelo_Fiscal Modelo
        {
            get
            {
                if (myModelo == null && mySeri_modelo != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myModelo = new clsModelo_Fiscal(mySessao,myConexao);
                        myModelo.ID = mySeri_modelo;
                        myModelo.Carregar();
                    }
                    else
                    {
                        myModelo = new clsModelo_Fiscal(mySessao,myConexao.String_Conexao);
                        myModelo.ID = mySeri_modelo;
                        myModelo.Carregar();
                        myModelo.Conexao.Fechar();
                    }
                }
                return myModelo;
            }
            set
            {
                myModelo = value;
                // Keeps the key in step with the assigned model; null clears it so the getter
                // returns null.
                if (value != null)
                    mySeri_modelo = myModelo.ID;
                else
                    mySeri_modelo = string.Empty;
            }
        }

        /// <summary>
        /// Diretório para a disponibilização (reset) do arquivo de remessa.
        /// </summary>
        public string NFSe_Caminho_Remessa 
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Diretório para retorno do arquivo. O nome do arquivo retornado será salvo no banco de dados.
        /// </summary>
        public string NFSe_Caminho_Retorno 
        {
            get;
            set;
        } = string.Empty;

        public string Seri_Sat_Versao_Xml 
        {
            get;
            set;
        } = string.Empty;

        public bool NFSe_Item_Unico 
        {
            get;
            set;
        } = false;
        #endregion

        #region Construtores

        /// <summary>
        /// Este construtor está Obsoleto. A classe CALTARIX.ConexaoSqlClient irá herdar as configurações da CALTARIX.Atmos.Main.Conexao.
        /// </summary>
        public clsSerie_Fiscal(clsSessao objSessao) : base(objSessao)
        {
        }

        
        public clsSerie_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao,sString_Conexao)
        {
        }

        /// <summary>
        /// Use este construtor quando quiser reaproveitar uma conexão aberta.
        /// </summary>
        /// <param name="objConexao">Uma instãncia da classe CALTARIX.ConexaoSqlClient.</param>
        public clsSerie_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao,objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        private void Salvar()
        {
            
        }

        /// <summary>
        /// Carrega os dados de uma identificação que representa a Série Fiscal
        /// </summary>
        public bool Carregar()
        {
            // A blank ID throws before any query; the key is then sent as Char to the load
            // procedure.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsSeries_Fiscais_Carregar_ID");

            objCmd.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, ID, Permite_Nulo: false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // If no row matches, the properties keep their values and false is returned; otherwise
            // only the first row is mapped.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool functionReturnValue = objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once mapped, and nothing from it is kept.
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;

            return functionReturnValue;

            
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Sets the loaded flag and copies the first row. The model and branch caches are cleared
        /// after their keys so the lazy getters cannot return objects tied to older keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["seri_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["seri_name"].ToString();
            // A direct cast, so the column must hold a boolean value; a DBNull there throws
            // InvalidCastException.
            ECF = (bool)dsQry.Tables[0].Rows[0]["seri_ecf"];
            Serie = dsQry.Tables[0].Rows[0]["seri_serie"].ToString();
            mySeri_modelo = dsQry.Tables[0].Rows[0]["seri_modelo"].ToString();
            myModelo = null;
            // The code is trimmed before comparing, so a padded "1 " still gives Retrato. "2"
            // gives Paisagem, and any other text, including the empty string from DBNull, gives
            // Nao_Se_Aplica.
            if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "1")
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Retrato;
            else if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "2")
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Paisagem;
            else
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Nao_Se_Aplica;
            Modelo_Equipamento_ECF_SAT = dsQry.Tables[0].Rows[0]["seri_modelo_ecf"].ToString();
            Padrao_NFSE = dsQry.Tables[0].Rows[0]["seri_padrao_nfse"].ToString();
            SAT_CNPJ_Softhouse = dsQry.Tables[0].Rows[0]["seri_sat_cnpj_sh"].ToString();
            SAT_SIGNAC = dsQry.Tables[0].Rows[0]["seri_sat_signac"].ToString();
            mySeri_filial = dsQry.Tables[0].Rows[0]["seri_filial"].ToString();
            myFilial = null;

            NFSe_Caminho_Remessa = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_rem_txt"].ToString();
            NFSe_Caminho_Retorno = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_ret_txt"].ToString();
            Seri_Sat_Versao_Xml = dsQry.Tables[0].Rows[0]["seri_sat_versao_xml"].ToString();

            // The column is optional: when the result set lacks it or holds DBNull the flag is
            // false, so a result set without the column still loads.
            if (dsQry.Tables[0].Columns.Contains("seri_nfse_item_unico") && dsQry.Tables[0].Rows[0]["seri_nfse_item_unico"] != System.DBNull.Value)
                NFSe_Item_Unico = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["seri_nfse_item_unico"]);
            else
                NFSe_Item_Unico = false;
        }

        /// <summary>
        /// Retorna um DataSet com todas as séries fiscais.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Delegates with no branch, so the filter parameter is sent as DBNull.
            return Carregar_Todos(objConexao, null);
        }

        /// <summary>
        /// Retorna um DataSet com as séries fiscais, filtradas pela filial quando esta for informada.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsFilial filial)
        {
            // Unlike Carregar, errors are not translated here and the returned DataSet is not
            // disposed, so the caller holds it.
            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsSerie_Fiscal_Carregar_Todos");

            // The @seri_filial parameter is always added; a null branch sends DBNull instead of a
            // key.
            if (filial != null)
                objCmd.Adicionar_Parametro("@seri_filial", SqlDbType.Char, filial.ID, Permite_Nulo: false);
            else
                objCmd.Adicionar_Parametro("@seri_filial", SqlDbType.Char, System.DBNull.Value, Permite_Nulo: false);

            objConexao.Carregar_Stored_Procedure(objCmd);

            return objCmd.Retorno_DataSet;
        }
        #endregion
    }
}
