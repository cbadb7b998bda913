/*
 * Represents a fiscal series record: its branch and fiscal model keys, DANFE print orientation,
 * NFS-e file paths and SAT/ECF equipment settings, read through a stored procedure. Filial and
 * Modelo are loaded lazily from their stored keys and cached until replaced. Modelo_ID exposes the
 * raw model key without any lookup. Carregar fills the fields from the first row of the result,
 * and the static Carregar_Todos overloads return the series list for one branch or with no branch
 * filter.
 */
using System;
using System.Data;
using System.Linq;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsSerie_Fiscal : ClasseBase
    {

        private string mySeri_filial = string.Empty;
        private clsFilial myFilial;

        private string mySeri_modelo = string.Empty;
        private clsModelo_Fiscal myModelo;
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public clsFilial Filial
        {
            get
            {
                // Lazy load: runs only when nothing is cached and the key is non-empty. With an
                // open shared connection the branch reuses it; otherwise it opens its own from the
                // connection string and closes it after loading.
                if (myFilial == null)
                {
                    if (mySeri_filial != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myFilial = new clsFilial(mySessao, myConexao);

                            myFilial.ID = mySeri_filial;
                            myFilial.Carregar();
                        }
                        else
                        {
                            myFilial = new clsFilial(mySessao, myConexao.String_Conexao);

                            myFilial.ID = mySeri_filial;

                            myFilial.Carregar();
                            myFilial.Conexao.Fechar();
                        }
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;

                // Setting the object also rewrites the key, and null clears it, so Filial and the
                // key agree after every assignment.
                if (myFilial != null)
                    mySeri_filial = myFilial.ID;
                else
                    mySeri_filial = string.Empty;
            }
        }

        public string SAT_SIGNAC { get; set; } = string.Empty;
        public string SAT_CNPJ_Softhouse { get; set; } = string.Empty;
        public eNFe_tpImp_DANFE Formato_Impressao_DANFE { get; set; }
        public string Padrao_NFSE { get; set; } = string.Empty;
        public bool ECF { get; set; }
        public string Modelo_Equipamento_ECF_SAT { get; set; } = string.Empty;
        /// <summary>
        /// Returns the stored model key directly, without the database load that Modelo performs.
        /// </summary>
        public string Modelo_ID
        {
            get
            {
                return mySeri_modelo;
            }
        }
        public clsModelo_Fiscal Modelo
        {
            get
            {
                // Same lazy pattern as Filial, keyed by mySeri_modelo.
                if (myModelo == null)
                {
                    if (mySeri_modelo != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myModelo = new clsModelo_Fiscal(mySessao, myConexao);

                            myModelo.ID = mySeri_modelo;
                            myModelo.Carregar();
                        }
                        else
                        {
                            myModelo = new clsModelo_Fiscal(mySessao, myConexao.String_Conexao);

                            myModelo.ID = mySeri_modelo;

                            myModelo.Carregar();
                            myModelo.Conexao.Fechar();
                        }
                    }
                }
                return myModelo;
            }
            set
            {
                myModelo = value;

                if (myModelo != null)
                    mySeri_modelo = myModelo.ID;
                else
                    mySeri_modelo = string.Empty;
            }
        }

        public string Serie { get; set; } = string.Empty;

        public string NFSe_Caminho_Remessa { get; set; } = string.Empty;
        public string NFSe_Caminho_Retorno { get; set; } = string.Empty;

        public string Seri_Sat_Versao_Xml { get; set; } = string.Empty;
        public bool NFSe_Item_Unico { get; set; }

        #region "Construtores"
        public clsSerie_Fiscal(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSerie_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSerie_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        //*** Métodos Privados ***//
        private void Salvar()
        {
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSeries_Fiscais_Carregar_ID");

            objSP.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, ID);
            #region "Try/Catch"

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion
            // Fields change only when a row exists; with zero rows the method returns false and
            // the object is left untouched.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            {
                var _with2 = objSP.Retorno_DataSet;
                bool _Carregar = _with2.Tables[0].Rows.Count > 0;
                // The result set is disposed, so the only output of Carregar is the found flag.
                _with2.Dispose();
                objSP = null;
                return _Carregar;
            }
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["seri_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["seri_name"].ToString();

            // Direct cast: the column must hold a non-null bit, because casting DBNull to bool
            // throws InvalidCastException.
            ECF = (bool)dsQry.Tables[0].Rows[0]["seri_ecf"];
            Serie = dsQry.Tables[0].Rows[0]["seri_serie"].ToString();
            // Clearing myModelo after updating the key forces the next Modelo read to load the
            // model matching the new key.
            mySeri_modelo = dsQry.Tables[0].Rows[0]["seri_modelo"].ToString();
            myModelo = null;

            // The code is trimmed before it is compared, so a padded "2 " still maps to Paisagem.
            // Any value other than 1 or 2, including an empty or null column, maps to
            // Nao_Se_Aplica.
            if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "1")
            {
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Retrato;
            }
            else if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "2")
            {
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Paisagem;
            }
            else
            {
                Formato_Impressao_DANFE = eNFe_tpImp_DANFE.Nao_Se_Aplica;
            }

            Modelo_Equipamento_ECF_SAT = dsQry.Tables[0].Rows[0]["seri_modelo_ecf"].ToString();
            Padrao_NFSE = dsQry.Tables[0].Rows[0]["seri_padrao_nfse"].ToString();
            SAT_CNPJ_Softhouse = dsQry.Tables[0].Rows[0]["seri_sat_cnpj_sh"].ToString();
            SAT_SIGNAC = dsQry.Tables[0].Rows[0]["seri_sat_signac"].ToString();

            mySeri_filial = dsQry.Tables[0].Rows[0]["seri_filial"].ToString();
            // As with the model, the cached branch is dropped so Filial reloads by the new key.
            myFilial = null;

            NFSe_Caminho_Remessa = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_rem_txt"].ToString();
            NFSe_Caminho_Retorno = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_ret_txt"].ToString();

            Seri_Sat_Versao_Xml = dsQry.Tables[0].Rows[0]["seri_sat_versao_xml"].ToString();

            // This column is optional: if the result lacks it or holds null, the flag falls back
            // to false instead of throwing.
            if (dsQry.Tables[0].Columns.Contains("seri_nfse_item_unico") && dsQry.Tables[0].Rows[0]["seri_nfse_item_unico"] != DBNull.Value)
            {
                NFSe_Item_Unico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["seri_nfse_item_unico"]);
            }
            else
            {
                NFSe_Item_Unico = false;
            }
        }


        /// <summary>
        /// Esta subrotina estática irá retornar todas as Séries independentemente da Filial.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            return Carregar_Todos(objConexao, null);
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsFilial filial)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSerie_Fiscal_Carregar_Todos");

            // A given branch filters by its ID; a null branch sends DBNull.Value as @seri_filial.
            if (filial != null)
            {
                objSP.Adicionar_Parametro("@seri_filial", SqlDbType.Char, filial.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@seri_filial", SqlDbType.Char, DBNull.Value);
            }

            objConexao.Carregar_Stored_Procedure(objSP);

            // The DataSet is returned without being disposed, so the caller owns it.
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Declared in this order, the members take the values 0, 1 and 2, so Retrato and Paisagem
        /// equal the codes 1 and 2 read in _Carregar_Campos.
        /// </summary>
        public enum eNFe_tpImp_DANFE
        {
            /// <summary>
            /// Opção não existe
            /// </summary>
            Nao_Se_Aplica,
            /// <summary>
            /// 1 - Retrato;
            /// </summary>
            Retrato,
            /// <summary>
            /// 2 - Paisagem;
            /// </summary>
            Paisagem
        }
    }
}
