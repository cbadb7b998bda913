/*
 * Models a municipality and fills it from the database through stored procedures, by name plus
 * state, by IBGE code or by SIAFI code. Each public lookup checks its key, runs its procedure on
 * the base-class connection, copies the first returned row into the private fields via
 * _Carregar_Campos, and reports whether a row came back. State and country are kept as keys and
 * become clsUF and clsPais objects only when the UF or Pais property is read. The static
 * Carregar_Todos returns the city list as a DataSet, filtered by state when one is given.
 */
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCidade : ClasseBase
    {
        private clsUF myUF;
        private clsPais myPais;

        private string myNome = string.Empty;

        private string myCodigo_IBGE = string.Empty;

        /// <summary>
        /// Stays at 0 until set or loaded, and Carregar_Por_SIAFI treats 0 as missing.
        /// </summary>
        private int myCodigo_SIAFI;


        private string myUF_id = string.Empty;
        /// <summary>
        /// Country key passed to clsPais.Nome. It is set only to "BRASIL" by _Carregar_Campos, or
        /// from a clsPais assigned to Pais.
        /// </summary>
        private string myPais_id = string.Empty;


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

        public clsUF UF
        {
            get
            {
                // Cached after the first load, so later reads make no database call; a blank key
                // returns null. An open connection is shared with the clsUF. A closed one makes
                // the clsUF open its own from the connection string and close it after loading.
                if (myUF == null && myUF_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUF = new clsUF(mySessao, myConexao);
                        myUF.Sigla = myUF_id;
                        myUF.Carregar();
                    }
                    else
                    {
                        myUF = new clsUF(mySessao, myConexao.String_Conexao);
                        myUF.Sigla = myUF_id;
                        myUF.Carregar();
                        myUF.Conexao.Fechar();
                    }
                }

                return myUF;
            }
            set
            {
                myUF = value;
                // Assigning null throws here, because the key is taken from the new object's
                // Sigla.
                myUF_id = myUF.Sigla;
            }
        }

        public string Pais_Nome
        {
            get
            {
                // Gives the country key without loading clsPais.
                return myPais_id;
            }
        }

        public clsPais Pais
        {
            get
            {
                // Loads the country by name on first read, following the same
                // open-or-separate-connection rule as UF.
                if (myPais == null && myPais_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPais = new clsPais(mySessao, myConexao);
                        myPais.Nome = myPais_id;
                        myPais.Carregar();
                    }
                    else
                    {
                        myPais = new clsPais(mySessao, myConexao.String_Conexao);
                        myPais.Nome = myPais_id;
                        myPais.Carregar();
                        myPais.Conexao.Fechar();
                    }
                }

                return myPais;
            }
            set
            {
                myPais = value;
                myPais_id = myPais.Nome;
            }
        }

        public int Codigo_SIAFI
        {
            get { return myCodigo_SIAFI; }
            set { myCodigo_SIAFI = value; }
        }

        public clsCidade(clsSessao objSessao) 
            : base(objSessao)
        {
        }

        public clsCidade(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao)
        {
        }

        public clsCidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        private void Excluir()
        {

        }

        /// <summary>
        /// Requires both Nome and the state key. Blank or whitespace values raise the translated
        /// CampoNaoPreenchido error before the query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome (Cidade)"));
            }

            if (string.IsNullOrWhiteSpace(myUF_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF (Cidade)"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCidade_Carregar_ID");
            objSP.Adicionar_Parametro("@city_uf", SqlDbType.VarChar, myUF_id, false);
            objSP.Adicionar_Parametro("@city_desc", SqlDbType.VarChar, myNome, false);

            try
            {
                // Any database error is rethrown through Erros.Traduzir_Erro, so callers see the
                // translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, nothing is copied and false is returned, and the fields keep the values
            // used for the search.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega uma cidade, atribuindo os valores encontrados as propriedades
        /// </summary>
        public bool Carregar_Por_IBGE()
        {
            if (string.IsNullOrWhiteSpace(myCodigo_IBGE))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("IBGE"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCidade_Carregar_IBGE");
            // On success, the found row also replaces Nome and the state key, so reading UF
            // afterwards loads the state of this city.
            objSP.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, myCodigo_IBGE, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega uma cidade, atribuindo os valores encontrados as propriedades
        /// </summary>
        public bool Carregar_Por_SIAFI()
        {
            if (myCodigo_SIAFI == 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SIAFI"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCidade_Carregar_SIAFI");
            // The property getter returns myCodigo_SIAFI, so this sends the same value checked
            // above.
            objSP.Adicionar_Parametro("@city_codigo_siafi", SqlDbType.Int, Codigo_SIAFI, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        private static DataSet _Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsUF objUF)
        {
            DataSet dsQry = new DataSet();
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCidade_Carregar_Todos");

            // Both a null state and a state with a blank Sigla send DBNull for @UF, so no state
            // value is given to filter on.
            if (string.IsNullOrWhiteSpace(objUF?.Sigla))
            {
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, System.DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, objUF.Sigla, false);
            }

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows, the fresh DataSet built above is returned. It has no tables, so
            // callers must check Tables.Count before using Tables[0]. With rows, the procedure's
            // DataSet is returned undisposed, and the caller owns it.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dsQry = objSP.Retorno_DataSet;
            }

            objSP = null;

            return dsQry;
        }

        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            return _Carregar_Todos(objConexao, null);
        }

        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsUF objUF)
        {
            return _Carregar_Todos(objConexao, objUF);
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["city_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["city_ibge_code"].ToString();
            myUF_id = dsQry.Tables[0].Rows[0]["city_uf"].ToString();
            // Clearing the cached objects makes the next UF or Pais read load from the new keys
            // rather than return the previous city's state or country.
            myUF = null;
            
            myPais_id = "BRASIL";
            myPais = null;

            // A null SIAFI column converts to an empty string and is skipped, so the old value
            // survives: a field holding 1234 from a previous city stays 1234. A non-empty value
            // that is not a whole number makes Convert.ToInt32 throw.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["city_codigo_siafi"].ToString()))
            {
                myCodigo_SIAFI = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["city_codigo_siafi"]);
            }
        }
    }
}
