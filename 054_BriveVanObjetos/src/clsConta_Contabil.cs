/*
 * Reads and writes one account record whose columns carry the plcta_ prefix, through the session
 * and connection held by ClasseBase. Salvar chooses an insert or an update stored procedure by
 * whether ID is blank, and after an insert it takes the returned key as the new ID. Carregar and
 * Carregar_Por_Codigo_Reduzido each run a query and, when a row comes back, pass the DataSet to
 * _Carregar, which copies the first row into the fields. Excluir deletes by ID. Natureza loads its
 * related object on first read from the stored plcnt id.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsConta_Contabil : ClasseBase
    {
        /// <summary>
        /// Each value has a one-letter code in the database: Salvar writes "S" for Sintetico and
        /// "A" for Analitico, and _Carregar reads the letter back.
        /// </summary>
        public enum eTipo_Conta_Contabil
        {
            Sintetico = 0,
            Analitico = 1
        }

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }
        public string Codigo_Reduzido
        {
            get
            {
                return myCodigo_Reduzido;
            }
            set
            {
                myCodigo_Reduzido = value;
            }
        }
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
        public string Classificacao
        {
            get
            {
                return myClassificacao;
            }
            set
            {
                myClassificacao = value;
            }
        }
        public int Nivel
        {
            get
            {
                return myNivel;
            }
            set
            {
                myNivel = value;
            }
        }
        public DateTime Data_Alteracao
        {
            get
            {
                return myData_Alteracao;
            }
            set
            {
                myData_Alteracao = value;
            }
        }
        /// <summary>
        /// The getter loads only when nothing is cached and the plcnt id is non-empty, so a later
        /// read returns the same object without another query. The setter copies the new object's
        /// ID into the plcnt id, so the next Salvar writes that link.
        /// </summary>
        public clsConta_Contabil_Natureza Natureza
        {
            get
            {
                if (myConta_Contabil_Natureza == null && myPlcta_plcnt_id != string.Empty)
                {
                    // An open connection is shared so the load runs on it. Otherwise the related
                    // object opens a connection from the string, loads, and closes that connection
                    // right after.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil_Natureza = new clsConta_Contabil_Natureza (mySessao, myConexao);
                        myConta_Contabil_Natureza.ID = myPlcta_plcnt_id;

                        myConta_Contabil_Natureza.Carregar ();
                    }
                    else
                    {
                        myConta_Contabil_Natureza = new clsConta_Contabil_Natureza (mySessao, myConexao.String_Conexao);
                        myConta_Contabil_Natureza.ID = myPlcta_plcnt_id;

                        myConta_Contabil_Natureza.Carregar ();
                        myConta_Contabil_Natureza.Conexao.Fechar ();
                    }
                }

                return myConta_Contabil_Natureza;
            }
            set
            {
                myConta_Contabil_Natureza = value;
                myPlcta_plcnt_id = myConta_Contabil_Natureza.ID;
            }
        }
        public eTipo_Conta_Contabil Tipo
        {
            get
            {
                return myTipo;
            }
            set
            {
                myTipo = value;
            }
        }

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// A blank ID means the record has not been saved yet. Salvar, Carregar and Excluir all
        /// test it with IsNullOrWhiteSpace.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Salvar sends this value as it stands, so a record saved without setting Data_Alteracao
        /// writes DateTime.MinValue.
        /// </summary>
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myPlcta_plcnt_id = string.Empty;
        private clsConta_Contabil_Natureza myConta_Contabil_Natureza = null;
        /// <summary>
        /// With this default, a new record saved without setting Tipo is written with the flag "A".
        /// </summary>
        private eTipo_Conta_Contabil myTipo = eTipo_Conta_Contabil.Analitico;
        private int myNivel = 0;
        private string myClassificacao = string.Empty;
        private string myNome = string.Empty;
        private string myCodigo_Reduzido = string.Empty;
        private string myObservacoes = string.Empty;

        public string Codigo_Reduzido_Aglutinado
        {
            get
            {
                return myCodigo_Reduzido_Aglutinado;
            }
            set
            {
                myCodigo_Reduzido_Aglutinado = value;
            }
        }
        public string Classificacao_Aglutinada
        {
            get
            {
                return myClassificacao_Aglutinada;
            }
            set
            {
                myClassificacao_Aglutinada = value;
            }
        }

        /// <summary>
        /// These two values are only stored and returned. Salvar sends them, and _Carregar fills
        /// them from the *_aglutinada columns.
        /// </summary>
        private string myCodigo_Reduzido_Aglutinado = string.Empty;
        private string myClassificacao_Aglutinada = string.Empty;

        #region Construtores
        public clsConta_Contabil (clsSessao objSessao) : base (objSessao) { }
        public clsConta_Contabil (clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }
        public clsConta_Contabil (clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
            Stored_Procedure objPar;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objPar = new Stored_Procedure("sp_clsConta_Contabil_Salvar_Inserir");
                objPar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objPar = new Stored_Procedure("sp_clsConta_Contabil_Salvar_Atualizar");
                objPar.Adicionar_Parametro("@plcta_id", SqlDbType.Int, myID, false);
            }

            objPar.Adicionar_Parametro("@plcta_data_alteracao", SqlDbType.DateTime, myData_Alteracao, false);
            objPar.Adicionar_Parametro("@plcta_plcnt_id", SqlDbType.Int, myPlcta_plcnt_id, false);
            // Tipo is stored as a one-letter flag. For example, Sintetico gives "S" and every
            // other value gives "A".
            if (myTipo == eTipo_Conta_Contabil.Sintetico)
                objPar.Adicionar_Parametro("@plcta_analitico_sintetico", SqlDbType.VarChar, "S", false);
            else
                objPar.Adicionar_Parametro("@plcta_analitico_sintetico", SqlDbType.VarChar, "A", false);
            objPar.Adicionar_Parametro("@plcta_nivel", SqlDbType.Int, myNivel, false);
            objPar.Adicionar_Parametro("@plcta_classificacao", SqlDbType.VarChar, myClassificacao, false);
            objPar.Adicionar_Parametro("@plcta_nome", SqlDbType.VarChar, myNome, false);
            objPar.Adicionar_Parametro("@plcta_codigo_reduzido", SqlDbType.VarChar, myCodigo_Reduzido, false);
            objPar.Adicionar_Parametro("@plcta_observacoes", SqlDbType.VarChar, myObservacoes, false);
            objPar.Adicionar_Parametro("@plcta_codigo_reduzido_aglutinada", SqlDbType.VarChar, myCodigo_Reduzido_Aglutinado, false);
            objPar.Adicionar_Parametro("@plcta_classificacao_aglutinada", SqlDbType.VarChar, myClassificacao_Aglutinada, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objPar);
            }
            catch (System.Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            // ID is still blank here only if this call took the insert branch. The new key then
            // comes from the return parameter, and the object is marked loaded; an update leaves
            // ID unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objPar.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception when ID is blank. Returns true and
        /// refreshes the fields when the first result table has a row. With no row it returns false
        /// and leaves the fields untouched. The DataSet is disposed in both cases.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objPar = new Stored_Procedure("sp_clsConta_Contabil_Carregar_ID");
            objPar.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objPar, ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (System.Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            // Only the first row is copied, even if the query returns more.
            if (objPar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objPar.Retorno_DataSet);
            }
            bool bRetorno = objPar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objPar.Retorno_DataSet.Dispose();
            objPar = null;
            return bRetorno;
        }
        /// <summary>
        /// Works like Carregar, but the lookup key is Codigo_Reduzido, which is sent as an Int
        /// parameter. A blank Codigo_Reduzido throws before any query runs.
        /// </summary>
        public bool Carregar_Por_Codigo_Reduzido()
        {
            if (string.IsNullOrWhiteSpace(Codigo_Reduzido))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_Reduzido"));
            }
            Stored_Procedure objPar = new Stored_Procedure("sp_clsConta_Contabil_Carregar_Codigo_Reduzido");
            objPar.Adicionar_Parametro("@Codigo_Reduzido", SqlDbType.Int, Codigo_Reduzido, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objPar, ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (System.Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            if (objPar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objPar.Retorno_DataSet);
            }
            bool bRetorno = objPar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objPar.Retorno_DataSet.Dispose();
            objPar = null;
            return bRetorno;
        }
        /// <summary>
        /// Returns true when the procedure runs. It never returns false, because a failure is
        /// rethrown as a translated exception.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objPar = new Stored_Procedure("sp_EVRANO_clsConta_Contabil_Excluir");
            objPar.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objPar);
                return true;
            }
            catch (System.Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }
        }
        /// <summary>
        /// Requires at least one row in the first table, which both callers check first. It sets
        /// myCarregado before copying, and it reads every column from row 0.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["plcta_id"].ToString();
            // Convert.ToDateTime throws on DBNull, so a null plcta_data_alteracao column makes
            // this load fail.
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["plcta_data_alteracao"]);
            myPlcta_plcnt_id = dsQry.Tables[0].Rows[0]["plcta_plcnt_id"].ToString();
            // Chooses Tipo from plcta_analitico_sintetico: "S" gives Sintetico, anything else
            // Analitico.
            if (dsQry.Tables[0].Rows[0]["plcta_analitico_sintetico"].ToString() == "S")
                myTipo = eTipo_Conta_Contabil.Sintetico;
            else
                myTipo = eTipo_Conta_Contabil.Analitico;
            // The direct cast needs the column to hold a boxed int. A DBNull or any other numeric
            // type throws InvalidCastException.
            myNivel = (int)dsQry.Tables[0].Rows[0]["plcta_nivel"];
            myClassificacao = dsQry.Tables[0].Rows[0]["plcta_classificacao"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["plcta_nome"].ToString();
            myCodigo_Reduzido = dsQry.Tables[0].Rows[0]["plcta_codigo_reduzido"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["plcta_observacoes"].ToString();
            myCodigo_Reduzido_Aglutinado = dsQry.Tables[0].Rows[0]["plcta_codigo_reduzido_aglutinada"].ToString();
            myClassificacao_Aglutinada = dsQry.Tables[0].Rows[0]["plcta_classificacao_aglutinada"].ToString();
        }
        #endregion
    }
}
