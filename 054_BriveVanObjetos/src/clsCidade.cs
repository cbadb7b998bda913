/*
 * Represents a city record loaded from the database through stored procedures. A city can be
 * looked up by name plus state abbreviation, by IBGE code or by SIAFI code. Each load method
 * checks its key field and runs a procedure on the inherited connection. On a hit it copies the
 * first row into the fields through _Carregar_Campos and returns whether any row came back. The
 * related state and country are not fetched with the city: only their keys are kept, and the UF
 * and Pais getters load them on first read.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCidade : ClasseBase
    {
        private string myNome = string.Empty;
        private string myCodigo_IBGE = string.Empty;
        /// <summary>
        /// Cached state object. It stays null until it is assigned or first read through UF, while
        /// myUF_id holds its key.
        /// </summary>
        private clsUF myUF;
        /// <summary>
        /// State key, which is the Sigla. The UF setter or _Carregar_Campos fills it, and Carregar
        /// requires it to be non-blank.
        /// </summary>
        private string myUF_id = string.Empty;
        private clsPais myPais;
        /// <summary>
        /// Country key, which is the country Nome. _Carregar_Campos always sets it to the literal
        /// BRASIL, and the Pais getter uses it to load the country.
        /// </summary>
        private string myPais_id = string.Empty;
        private int myCodigo_SIAFI = 0;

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
        public clsUF UF
        {
            // The value must not be null, because its Sigla is copied at once to keep the key in
            // step with the cached object.
            set 
            {
                myUF = value;
                myUF_id = myUF.Sigla;
            }
            get
            {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null. An open shared connection is reused and left open. Otherwise the
                // new object gets its own connection from the connection string, which is closed
                // right after the load. If no row matches, the returned object holds just the
                // assigned Sigla.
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
            
        }
        /// <summary>
        /// Returns the stored country key rather than the loaded object's name, so reading it never
        /// touches the database.
        /// </summary>
        public string Pais_Nome
        {
            get { return myPais_id; }
        }
        public clsPais Pais
        {
            // The value must not be null; its Nome becomes the key used by later lazy loads.
            set
            {
                myPais = value;
                myPais_id = myPais.Nome;
            }
            get
            {
                // Same lazy pattern as UF: it reuses an open connection, or opens one from the
                // connection string and closes it after Carregar.
                if (myPais == null && myPais_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPais = new clsPais(mySessao,myConexao);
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
        }
        public int Codigo_SIAFI
        {
            set { myCodigo_SIAFI = value; }
            get { return myCodigo_SIAFI; }
        }

        #region Cnstrutor
        public clsCidade(clsSessao objSessao) : base(objSessao)
        {
            
        }
        public clsCidade(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao)
        {
        }
        public clsCidade(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao)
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
        /// Looks a city up by name and state together. Both must be non-blank, or a translated
        /// CampoNaoPreenchido exception is thrown before any database call. With at least one row
        /// it overwrites the fields and returns true; with none the fields are untouched and it
        /// returns false.
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure objSp;
            bool resultado;

            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome (Cidade)"));
            }
            if (string.IsNullOrWhiteSpace(myUF_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("UF (Cidade)"));
            }
            objSp = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_ID");
            objSp.Adicionar_Parametro("@city_uf", SqlDbType.VarChar, myUF_id);
            objSp.Adicionar_Parametro("@city_desc", SqlDbType.VarChar, myNome);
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
            // The result is taken from the row count before the DataSet is disposed, since the set
            // is not read again after this.
            resultado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose(); objSp = null;
            return resultado;
        }
        /// <summary>
        /// Same flow as Carregar, keyed only by the IBGE code and sent as a Char parameter.
        /// </summary>
        public bool Carregar_Por_IBGE()
        {
            Stored_Procedure objSp;
            bool resultado;

            if (string.IsNullOrWhiteSpace(myCodigo_IBGE))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("IBGE"));
            }
            objSp = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_IBGE");
            objSp.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, myCodigo_IBGE);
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
            resultado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose(); objSp = null;
            return resultado;
        }
        /// <summary>
        /// Zero counts as not filled, so a city whose SIAFI code is 0 cannot be found this way.
        /// </summary>
        public bool Carregar_Por_SIAFI()
        {
            Stored_Procedure objSp;
            bool resultado;

            if (myCodigo_SIAFI == 0)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("SIAFI"));
            }
            objSp = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_SIAFI");
            objSp.Adicionar_Parametro("@city_codigo_siafi", SqlDbType.Int, Codigo_SIAFI);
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
            resultado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose(); objSp = null;
            return resultado;
        }
        private static DataSet _Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            DataSet objDS = new DataSet();
            Stored_Procedure objSp;

            objSp = new Stored_Procedure("sp_EVRANO_clsCidade_Carregar_Todos");
            if (string.IsNullOrWhiteSpace(objUF?.Sigla))
                objSp.Adicionar_Parametro("@UF", SqlDbType.VarChar, DBNull.Value);
            else
                objSp.Adicionar_Parametro("@UF", SqlDbType.VarChar, objUF.Sigla);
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
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            return _Carregar_Todos(objConexao, null);
        }
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsUF objUF)
        {
            return _Carregar_Todos(objConexao, objUF);
        }

        /// <summary>
        /// Reads Rows[0] only, so callers check the row count first. Clearing myUF and myPais drops
        /// the cached objects, so the next UF or Pais read reloads them from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["city_desc"].ToString();
            myCodigo_IBGE = dsQry.Tables[0].Rows[0]["city_ibge_code"].ToString();
            myUF_id = dsQry.Tables[0].Rows[0]["city_uf"].ToString();
            myUF = null;
            myPais_id = "BRASIL";
            myPais = null;
            // DBNull gives an empty string here, so a blank SIAFI column skips the conversion and
            // leaves myCodigo_SIAFI at its earlier value.
            if ((!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["city_codigo_siafi"].ToString())))
                myCodigo_SIAFI = Convert.ToInt32(dsQry.Tables[0].Rows[0]["city_codigo_siafi"]);
        }
        #endregion

    }
}
