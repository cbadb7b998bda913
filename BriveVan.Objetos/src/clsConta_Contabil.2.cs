/*
 * Maps one chart-of-accounts row to an object and moves it to and from the database through stored
 * procedures on the connection inherited from ClasseBase. Salvar picks an insert or an update
 * procedure by whether ID is blank, and on insert it takes the generated key back into ID.
 * Carregar and Carregar_Por_Codigo_Reduzido query by ID or by reduced code and hand the first
 * returned row to _Carregar, which fills every field. The account's natureza is held only as its
 * key until the Natureza property is read, when it is loaded on demand. Each database failure is
 * rethrown after passing through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;


namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa uma conta do plano de contas. 
    /// Tipo: Sintético = Conta de Resumo, Analiticos=Conta aonde lançamentos contáveis são realizados.
    /// </summary>
    public class clsConta_Contabil : ClasseBase
    {
        /// <summary>
        /// Stored as a single letter: Sintetico is written and read as "S" and Analitico as "A";
        /// see Salvar and _Carregar.
        /// </summary>
        public enum eTipo_Conta_Contabil { Sintetico = 0, Analitico = 1 }

        private string myID = string.Empty;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myPlcta_plcnt_id = string.Empty;
        /// <summary>
        /// Cache for the natureza object; it stays null until the Natureza getter first loads it or
        /// a caller assigns one.
        /// </summary>
        private clsConta_Contabil_Natureza myConta_Contabil_Natureza = null;
        /// <summary>
        /// New accounts default to Analitico, the same value _Carregar falls back to for any code
        /// other than "S".
        /// </summary>
        private eTipo_Conta_Contabil myTipo = eTipo_Conta_Contabil.Analitico;
        private int myNivel = 0;
        private string myClassificacao = string.Empty;
        private string myNome = string.Empty;
        private string myCodigo_Reduzido = string.Empty;
        private string myObservacoes = string.Empty;
        private string myCodigo_Reduzido_Aglutinado = string.Empty;
        private string myClassificacao_Aglutinada = string.Empty;

        #region "Propriedades"


        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        ///<summary>
        /// Propriedade Codigo_Reduzido
        /// 
        /// Código reduzido da conta.
        /// </summary>
        public string Codigo_Reduzido
        {
            get { return myCodigo_Reduzido; }
            set { myCodigo_Reduzido = value; }
        }

        /// <summary>
        /// Propriedade Nome
        /// 
        /// Reppresenta a descrição da conta.
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }


        /// <summary>
        /// Propriedade Classificacao
        /// 
        /// Representa a estrutura hierárquica do plano de contas.
        /// </summary>
        public string Classificacao
        {
            get { return myClassificacao; }
            set { myClassificacao = value; }
        }


        /// <summary>
        /// Propriedade Nivel
        /// 
        /// Indica qual o nível da conta no plano de contas
        /// </summary>
        public int Nivel
        {
            get { return myNivel; }
            set { myNivel = value; }
        }

        /// <summary>
        /// Propriedade Data_Alteracao 
        /// 
        /// Informa a data da última alteração 
        /// para o controle de alreraização com outros módulo do sistema.
        /// </summary>
        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }


        /// <summary>
        /// Propriedade Conta_Contabil_Natureza
        /// </summary>
        public clsConta_Contabil_Natureza Natureza
        {
            // Lazy load: the first read with no cached object and a non-empty key builds a
            // clsConta_Contabil_Natureza, calls its Carregar and caches it, so later reads skip
            // the database. If the key matches no row, that Carregar returns false and the cached
            // object keeps only its ID, with empty Codigo and Descricao.
            get
            {
                if (myConta_Contabil_Natureza == null && myPlcta_plcnt_id != string.Empty)
                {
                    // With this object's connection already open, the natureza shares it;
                    // otherwise it gets its own connection from the same connection string, and
                    // that connection is closed once the load is done.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Contabil_Natureza = new clsConta_Contabil_Natureza(mySessao, myConexao);
                        myConta_Contabil_Natureza.ID = myPlcta_plcnt_id;
                        myConta_Contabil_Natureza.Carregar();
                    }
                    else
                    {
                        myConta_Contabil_Natureza = new clsConta_Contabil_Natureza(mySessao, myConexao.String_Conexao);
                        myConta_Contabil_Natureza.ID = myPlcta_plcnt_id;
                        myConta_Contabil_Natureza.Carregar();
                        myConta_Contabil_Natureza.Conexao.Fechar();
                    }
                }
                return myConta_Contabil_Natureza;
            }

            // Assigning a natureza also copies its ID into the key, so the next Salvar writes the
            // new link.
            set
            {
                myConta_Contabil_Natureza = value;
                myPlcta_plcnt_id = myConta_Contabil_Natureza.ID;
            }
        }



        /// <summary>
        /// Propriedade Tipo
        /// 
        /// Tipo: Sintético, Analítico
        /// Sintético: Conta onde vai imputar os valores do resultado das contas inferiores. Possuindo um valor resumido do resultado.
        /// Analítico: Conta onde o lançamento será efetuado.
        /// </summary>
        public eTipo_Conta_Contabil Tipo
        {
            get { return myTipo; }
            set { myTipo = value; }
        }


        /// <summary>
        /// Propriedade ID do registro
        /// 
        /// Campo retornado do banco SQL, Campo Chave Primária (PKEY)
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Classificacao_Aglutinada
        {
            get { return myClassificacao_Aglutinada; }
            set { myClassificacao_Aglutinada = value; }
        }

        public string Codigo_Reduzido_Aglutinado
        {
            get { return myCodigo_Reduzido_Aglutinado; }
            set { myCodigo_Reduzido_Aglutinado = value; }
        }
        #endregion

        #region "Construtores"
        public clsConta_Contabil(clsSessao objSessao) : base(objSessao) { }
        public clsConta_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsConta_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos Públicos"

        #region "Métodos Registros"

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsConta_Contabil_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsConta_Contabil_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@plcta_id", SqlDbType.Int, myID, false);
            }
            objSP.Adicionar_Parametro("@plcta_data_alteracao", System.Data.SqlDbType.DateTime, myData_Alteracao, false);
            objSP.Adicionar_Parametro("@plcta_plcnt_id", System.Data.SqlDbType.Int, myPlcta_plcnt_id, false);
            // Tipo is converted to its letter code; any value that is not Sintetico is written as
            // "A".
            if (myTipo == eTipo_Conta_Contabil.Sintetico)
                objSP.Adicionar_Parametro("@plcta_analitico_sintetico", System.Data.SqlDbType.VarChar, "S", false);
            else
                objSP.Adicionar_Parametro("@plcta_analitico_sintetico", System.Data.SqlDbType.VarChar, "A", false);
            objSP.Adicionar_Parametro("@plcta_nivel", System.Data.SqlDbType.Int, myNivel, false);
            objSP.Adicionar_Parametro("@plcta_classificacao", System.Data.SqlDbType.VarChar, myClassificacao, false);
            objSP.Adicionar_Parametro("@plcta_nome", System.Data.SqlDbType.VarChar, myNome, false);
            objSP.Adicionar_Parametro("@plcta_codigo_reduzido", System.Data.SqlDbType.VarChar, myCodigo_Reduzido, false);
            objSP.Adicionar_Parametro("@plcta_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);
            objSP.Adicionar_Parametro("@plcta_codigo_reduzido_aglutinada", System.Data.SqlDbType.VarChar, myCodigo_Reduzido_Aglutinado, false);
            objSP.Adicionar_Parametro("@plcta_classificacao_aglutinada" ,SqlDbType.VarChar, myClassificacao_Aglutinada, false);
            // A failed execution is rethrown translated before the ID check below is reached, so a
            // failed insert leaves ID blank and a later Salvar tries the insert again.
            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // myID is still blank here only on the insert path, so this reads the key returned
            // through @chave (a return of 42 sets ID to "42") and marks the object as loaded.
            if (string.IsNullOrWhiteSpace(myID)) //Quando inserir recupera o ID gerado
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Método Carregar.
        /// 
        /// Esse método carrega um objeto de conta contabil através do ID.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace-only ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Contabil_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // Only the first row of the first table is applied; with no rows the fields keep their
            // current values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed, so the result is true exactly
            // when at least one row came back.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        public bool Carregar_Por_Codigo_Reduzido()
        {
            // Same flow as Carregar but keyed by Codigo_Reduzido; on success _Carregar overwrites
            // ID as well, so the object can afterwards be saved or deleted by key.
            if (string.IsNullOrWhiteSpace(Codigo_Reduzido))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_Reduzido"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Contabil_Carregar_Codigo_Reduzido");
            objSP.Adicionar_Parametro("@Codigo_Reduzido", System.Data.SqlDbType.Int, Codigo_Reduzido, false);
            try { myConexao.Carregar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Requires a non-blank ID and returns true once the procedure runs; any error is thrown
        /// translated, so this method never returns false.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConta_Contabil_Excluir");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
        }
        #endregion


        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Método _Carregar.
        /// 
        /// Carrega o objeto de conta contábil através de um dataset recebido como parâmetro.
        /// </summary>
        /// <param name="dsQry">ADO.NET Dataset</param> 
        private void _Carregar(DataSet dsQry)
        {
            // Marks the object as loaded, then copies each column of row 0 into its field; the
            // caller must make sure the first table has at least one row.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["plcta_id"].ToString();
            // Convert.ToDateTime throws InvalidCastException on DBNull, so plcta_data_alteracao
            // must hold a value.
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["plcta_data_alteracao"]);
            myPlcta_plcnt_id = dsQry.Tables[0].Rows[0]["plcta_plcnt_id"].ToString();
            // Only an exact "S" yields Sintetico; "A", an empty string, a lowercase "s" or any
            // other code yields Analitico.
            if (dsQry.Tables[0].Rows[0]["plcta_analitico_sintetico"].ToString() == "S")
                myTipo = eTipo_Conta_Contabil.Sintetico;
            else
                myTipo = eTipo_Conta_Contabil.Analitico;

            // Direct unboxing cast: the column must come back as an Int32, and a DBNull or another
            // numeric type throws InvalidCastException.
            myNivel = (int)dsQry.Tables[0].Rows[0]["plcta_nivel"];
            // ToString turns DBNull into an empty string, so the text fields below become empty
            // rather than failing when a column is null.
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
