/*
 * Represents a municipality row and loads it from the database by name plus state, by IBGE code or
 * by SIAFI code, each through its own stored procedure. Every lookup checks its key, runs the
 * procedure on the base-class connection, copies the first row into the private fields with
 * _Carregar_Campos, and returns whether a row was found. The lookups store only the keys of the
 * state and country. The UF and Pais getters load the full objects lazily on first access. The
 * static Carregar_Todos overloads return the raw DataSet of cities, optionally filtered by state.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>/// Tabela Cidade do GIC, considerado Cidade o nome do Municipio/(Cidade)./// </summary>
    public class clsCidade : ClasseBase
    {
        #region ==================== DECLARAÇÃO DE PROPRIEDADES ====================
        #region ==================== DECLARAÇÃO DE PRIVADOS ====================
        private string myNome = string.Empty;
        private string myCodigo_IBGE = string.Empty;
        /// <summary>
        /// Key of the state, matched against clsUF.Sigla. Carregar sends it, and the UF getter
        /// loads from it.
        /// </summary>
        private string myUF_id = string.Empty;
        private clsUF myUF;
        /// <summary>
        /// Country name used as the key for clsPais. _Carregar_Campos always sets it to "BRASIL".
        /// </summary>
        private string myPais_id = string.Empty;
        private clsPais myPais;
        /// <summary>
        /// Zero means not informed, and Carregar_Por_SIAFI refuses to run with it.
        /// </summary>
        private int myCodigo_SIAFI = 0;
        #endregion

        /// <summary>
        /// Atualiza/retorna o Nome.
        /// </summary>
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
        /// <summary>
        /// Atualiza/retorna o Codigo_IBGE.
        /// </summary>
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
        /// <summary>
        /// Atualiza/retorna o UF.
        /// </summary>
        public clsUF UF
        {
            get
            {
                // Loads the state only once, and only when a key is known; an empty key returns
                // null. With an open shared connection, the clsUF reuses it and leaves it open.
                // Otherwise the clsUF gets its own connection from the connection string, and that
                // connection is closed right after the load.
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
                // The value must not be null, since its Sigla is read at once to keep myUF_id in
                // step with the object.
                myUF = value;
                myUF_id = myUF.Sigla;
            }
        }
        /// <summary>
        /// Retorna o nome do Pais.
        /// </summary>
        public string Pais_Nome
        {
            get
            {
                // Returns the stored country key, not a loaded clsPais, so reading it never
                // touches the database.
                return myPais_id;
            }
        }
        /// <summary>
        /// Atualiza/retorna o Pais.
        /// </summary>
        public clsPais Pais
        {
            get
            {
                // Uses the same lazy scheme as UF. The country is looked up by name from myPais_id
                // the first time it is read, reusing an open connection or opening and then
                // closing a separate one.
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
                // The value must not be null, because its Nome becomes the key used by later lazy
                // loads.
                myPais = value;
                myPais_id = myPais.Nome;
            }
        }
        /// <summary>
        /// Atualiza/retorna o Codigo_SIAFI.
        /// </summary>
        public int Codigo_SIAFI
        {
            get { return myCodigo_SIAFI; }
            set { myCodigo_SIAFI = value; }
        }
        #endregion

        #region ==================== DECLARAÇÃO DE MÉTODOS ====================
        #region ==================== PÚBLICOS ====================
        #region ==================== CONSTRUTORES ====================
        /// <summary>
        /// Instancia um objeto da classe clsCidade.
        /// </summary>
        public clsCidade(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Instancia um objeto da classe clsCidade, passando a Conexão por parâmetro.
        /// </summary>
        /// <param name="sString_Conexao">Conexão com a base de dados.</param>
        public clsCidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Instancia um objeto da classe clsCidade, passando as configurações para a nova conexão criada pelo objeto.
        /// </summary>
        public clsCidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #endregion
        #region ==================== PÚBLICOS ====================
        private void Salvar()
        {

        }

        private void Excluir()
        {

        }

        /// <summary>
        /// Carrega os campos do objeto, baseando-se nas chaves primárias.
        /// </summary>
        public bool Carregar()
        {
            // The name is checked before the state, so when both are blank the error reports the
            // name.
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome (Cidade)"));
            }

            if (string.IsNullOrWhiteSpace(myUF_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF (Cidade)"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_ID");
            objSP.Adicionar_Parametro("@city_uf", SqlDbType.VarChar, myUF_id);
            objSP.Adicionar_Parametro("@city_desc", SqlDbType.VarChar, myNome);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // A miss leaves every field as it was and returns false; only a found row overwrites
            // them.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet can be disposed here because the found values have already been copied
            // into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }

        /// <summary>
        /// Carrega o objeto Cidade, via o campo IBGE
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Por_IBGE()
        {
            if (string.IsNullOrWhiteSpace(myCodigo_IBGE))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("IBGE"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_IBGE");
            // On a hit, _Carregar_Campos also replaces Nome and the state key, so a later UF read
            // loads the state of the found city.
            objSP.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, myCodigo_IBGE);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }

        /// <summary>
        /// Carrega o objeto Cidade, via o campo Siafi
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Por_SIAFI()
        {
            // Zero is the field's default, so an unset SIAFI code is rejected before any call; any
            // non-zero value, negative included, is sent.
            if (myCodigo_SIAFI == 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SIAFI"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_SIAFI");
            objSP.Adicionar_Parametro("@city_codigo_siafi", SqlDbType.Int, myCodigo_SIAFI);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }
        #endregion
        #region ==================== PRIVADOS E INTERNOS ====================
        /// <summary>
        /// Carrega um DataSet com as cidades, filtrando pela UF quando informada.
        /// </summary>
        /// <returns></returns>
        private static DataSet _Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            // When no rows come back, this empty DataSet is returned instead of the procedure's
            // result. It has no tables, so callers must check Tables.Count before reading
            // Tables[0].
            DataSet dsRetorna = new DataSet();
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_Todos");

            // A null state object and a state with a blank Sigla are treated alike: @UF is sent as
            // DBNull, so no state value is given to filter on.
            if (string.IsNullOrWhiteSpace(objUF?.Sigla))
            {
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@UF", SqlDbType.VarChar, objUF.Sigla);
            }

            try { objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The procedure's DataSet is handed to the caller undisposed, and the caller owns
                // it from here.
                dsRetorna = objSP.Retorno_DataSet;
            }

            objSP = null;
            return dsRetorna;
        }

        /// <summary>
        /// Retorna DataSet com todos os objetos.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Passes null as the state, which takes the DBNull branch in _Carregar_Todos.
            return _Carregar_Todos(objConexao, null);
        }

        /// <summary>
        /// Retorna DataSet com todos os objetos, com filtro de UF.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            return _Carregar_Todos(objConexao, objUF);
        }

        /// <summary>
        /// Reads only the first row of the first table and is called only after a row count check.
        /// Setting myUF and myPais to null forces the UF and Pais getters to reload from the new
        /// keys instead of returning objects cached for an earlier city.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["city_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["city_ibge_code"].ToString();
            myUF_id = dsQry.Tables[0].Rows[0]["city_uf"].ToString();
            myUF = null;
            myPais_id = "BRASIL";
            myPais = null;
            // A DBNull SIAFI column turns into an empty string, so the field keeps its previous
            // value. For example, after a city with code 1234 is loaded, loading another whose
            // column is null leaves 1234 in place. Any other value goes through Convert.ToInt32,
            // which throws if it is not a whole number.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["city_codigo_siafi"].ToString())) myCodigo_SIAFI = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["city_codigo_siafi"]);
        }
        #endregion
        #endregion
    }
}
