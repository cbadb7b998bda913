/*
 * Represents a city record that is loaded from the database in one of three ways: by name plus
 * state, by IBGE code, or by SIAFI code. Each lookup calls its own stored procedure, and
 * _Carregar_Campos copies the first result row into the fields. The state and the country are held
 * only as keys, the state sigla and the country name. The UF and Pais getters build and load those
 * objects the first time they are read, and each successful load clears them so they are rebuilt
 * for the new keys. The static Carregar_Todos returns every city, optionally filtered by state, as
 * a raw DataSet.
 */
using System;
using System.Data;
using CALTARIX.Exceptions.Std;
using CALTARIX.Std;

namespace BriveVan.Objetos.Std
{
    public class clsCidade : ClasseBase
    {
        private string myNome = string.Empty;
        private string myCodigo_IBGE = string.Empty;
        /// <summary>
        /// Sigla used to load the related clsUF. While this is empty the UF getter returns null and
        /// never touches the database.
        /// </summary>
        private string myUF_id = string.Empty;
        /// <summary>
        /// Country key, which is the country name that clsPais.Carregar searches by. Every
        /// successful load sets it to a fixed value.
        /// </summary>
        private string myPais_id = string.Empty;

        /// <summary>
        /// Zero means not set, which is why Carregar_Por_SIAFI refuses to search while this is 0.
        /// </summary>
        private int myCodigo_SIAFI = 0;

        private clsUF myUF;
        private clsPais myPais;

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
                // Loads only when nothing is cached and a key exists, so later reads reuse the
                // same clsUF until a new load or a set replaces it.
                if ((this.myUF == null) && (myUF_id != string.Empty))
                {
                    // An already open shared connection is reused and left open. Otherwise the
                    // clsUF gets its own connection from the connection string, and it is closed
                    // after loading so the getter leaves no connection open.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUF = new clsUF(mySessao, this.myConexao);

                        this.myUF.Sigla = myUF_id;
                        // The boolean result of Carregar is ignored. A sigla with no matching row
                        // still yields a clsUF with only Sigla filled.
                        myUF.Carregar();
                    }
                    else
                    {
                        this.myUF = new clsUF(mySessao, this.myConexao.String_Conexao);

                        this.myUF.Sigla = myUF_id;
                        myUF.Carregar();

                        this.myUF.Conexao.Fechar();
                    }
                }

                return this.myUF;
            }

            set
            {
                // The value must not be null, because its Sigla is read right away to keep the key
                // in step with the object.
                this.myUF = value;
                this.myUF_id = this.myUF.Sigla;
            }
        }

        public clsPais Pais
        {
            get
            {
                // Works the same way as the UF getter, but the key is the country name.
                if ((this.myPais == null) && (myPais_id != string.Empty))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myPais = new clsPais(mySessao, this.myConexao);

                        this.myPais.Nome = myPais_id;
                        this.myPais.Carregar();
                    }
                    else
                    {
                        this.myPais = new clsPais(mySessao, this.myConexao.String_Conexao);

                        this.myPais.Nome = myPais_id;
                        this.myPais.Carregar();

                        this.myPais.Conexao.Fechar();
                    }
                }

                return this.myPais;
            }

            set
            {
                this.myPais = value;
                // The country name doubles as the key, so a country set here reloads by that name
                // after the cache is cleared.
                this.myPais_id = this.myPais.Nome;
            }
        }
        
        public int Codigo_SIAFI
        {
            get { return myCodigo_SIAFI; }
            set { myCodigo_SIAFI = value; }
        }

        public clsCidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCidade(clsSessao objSessao, CALTARIX.Std.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        private void Excluir()
        {
        }

        /// <summary>
        /// Needs both Nome and the state key, and whitespace-only counts as missing. Either one
        /// missing throws before any database call. Returns true when at least one row matches and
        /// uses only the first row. On no match the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            // Verificar se esta tudo preenchido antes de efetuar a pesquisa...

            if (String.IsNullOrWhiteSpace(myNome))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));

            if (String.IsNullOrWhiteSpace(myUF_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF"));


            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_ID");

            objSP.Adicionar_Parametro("@city_uf", SqlDbType.VarChar, this.myUF_id);
            objSP.Adicionar_Parametro("@city_desc", SqlDbType.VarChar, this.myNome);

            // Consultar CIDADE...

            try
            {
                // Any failure from the connection is rethrown through Erros.Traduzir_Erro, so
                // callers always get the translated exception.
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the result must be
            // captured first.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Loads by IBGE code alone. A blank code throws, and a match replaces name, state and
        /// SIAFI from the row.
        /// </summary>
        public bool Carregar_Por_IBGE()
        {
            // Verificar se esta tudo preenchido antes de efetuar a pesquisa...

            if (String.IsNullOrWhiteSpace(myCodigo_IBGE))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("IBGE"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_IBGE");

            objSP.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, this.myCodigo_IBGE);

            // Consultar CIDADE...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Loads by SIAFI code. Only 0 is rejected, so negative codes are still sent to the
        /// procedure.
        /// </summary>
        public bool Carregar_Por_SIAFI()
        {
            // Verificar se esta tudo preenchido antes de efetuar a pesquisa...

            if (myCodigo_SIAFI == 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SIAFI"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_SIAFI");

            // Reads through the Codigo_SIAFI property, which returns the same field that was just
            // checked.
            objSP.Adicionar_Parametro("@city_codigo_siafi", SqlDbType.Int, this.Codigo_SIAFI);

            // Consultar CIDADE...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        private static DataSet _Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            DataSet dsQry = new DataSet();

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_Todos");

            if (string.IsNullOrWhiteSpace(objUF?.Sigla))
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, objUF.Sigla);


            // Consultar CIDADEs...

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The result DataSet is handed to the caller rather than disposed here, so the
                // caller owns it.
                dsQry = objSP.Retorno_DataSet;
            }

            objSP = null;

            return dsQry;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            return _Carregar_Todos(objConexao, null);
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            return _Carregar_Todos(objConexao, objUF);
        }

        /// <summary>
        /// Reads only row 0. It clears myUF and myPais so the lazy getters reload for the new keys,
        /// and it always sets the country key to the same fixed name.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["city_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["city_ibge_code"].ToString();
            myUF_id = dsQry.Tables[0].Rows[0]["city_uf"].ToString();
            myUF = null;

            myPais_id = "BRASIL";
            myPais = null;

            // DBNull turns into empty text, so a NULL SIAFI column leaves the previous code in
            // place. For example, an earlier value of 1234 survives a row whose column is NULL.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["city_codigo_siafi"].ToString()))
                myCodigo_SIAFI = Convert.ToInt32(dsQry.Tables[0].Rows[0]["city_codigo_siafi"]);
        }

    }
}
