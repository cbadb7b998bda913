using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe referente ao cadastro de regiões de frete.
    /// </summary>
    public class clsFrete_Regiao : ClasseBase
    {
        #region Dados Principais

        private string myID = string.Empty;
        /// <summary>
        /// Identificador único no banco de dados
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myNome = string.Empty;
        /// <summary>
        /// Nome da região de frete
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        private string myUF = string.Empty;
        /// <summary>
        /// Unidade da federação relativa a ela.
        /// </summary>
        public string UF
        {
            get { return myUF; }
            set { myUF = value; }
        }


        private string myCarr_Fkey = string.Empty;
        private string myRedespacho_Carr_Fkey = string.Empty;

        private double myPercentual = 0;
        /// <summary>
        /// Percentual que irá onerar o valor do frete.
        /// </summary>
        public double Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        private double myValor_Minimo = 0;
        /// <summary>
        /// Valor mínimo a ser cobrado independene do valor onerado pelo percentual.
        /// </summary>
        public double Valor_Minimo
        {
            get { return myValor_Minimo; }
            set { myValor_Minimo = value; }
        }

        private clsTransportadora myTransportadora = null;
        /// <summary>
        /// Se utilizado, atua como a definição da própria transportadora, 
        /// então os percentuais e valores mínimos serão descartados e o valor do frete será igual a cotação feita no sistema de fretes contratado pela empresa.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                // Loads the carrier lazily from the stored key on the first read. An empty key
                // means no carrier, and the getter then returns null. _Carregar_Campos clears the
                // cached object, so after a reload the getter uses the new key.
                if (myTransportadora == null && myCarr_Fkey != string.Empty)
                {
                    // An open connection is shared, so the lookup runs on the same connection as
                    // the work in progress. Otherwise a separate connection is built from the
                    // connection string and closed after the load, so the getter does not leave it
                    // open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Na própria conexão atual do objeto pois já está aberta.
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        //Na conexão padrão pois esta está fechada.
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }

                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                // Salvar writes only the key, never the object, so the key must follow every
                // assignment. Assigning null clears the key, and the column is then saved as NULL.
                if (value != null)
                    myCarr_Fkey = myTransportadora.ID;
                else
                    myCarr_Fkey = string.Empty;
            }
        }

        private clsTransportadora myTransportadora_Redespacho = null;
        /// <summary>
        /// Se utilizado, atua como a definição da própria transportadora do redespacho, 
        /// então os percentuais e valores mínimos serão descartados e o valor do frete será igual a cotação feita no sistema de fretes contratado pela empresa.
        /// </summary>
        public clsTransportadora Transportadora_Redespacho
        {
            get
            {
                // Same lazy load as Transportadora, driven by the transshipment carrier key
                // instead.
                if (myTransportadora_Redespacho == null && myRedespacho_Carr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Na própria conexão atual do objeto pois já está aberta.
                        myTransportadora_Redespacho = new clsTransportadora(mySessao, myConexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
                    }
                    else
                    {
                        //Na conexão padrão pois esta está fechada.
                        myTransportadora_Redespacho = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
                        myTransportadora_Redespacho.Conexao.Fechar();
                    }
                }

                return myTransportadora_Redespacho;
            }
            set
            {
                myTransportadora_Redespacho = value;
                // Only this key reaches Salvar, so it is kept in step with the assigned object.
                if (value != null)
                    myRedespacho_Carr_Fkey = myTransportadora_Redespacho.ID;
                else
                    myRedespacho_Carr_Fkey = string.Empty;
            }
        }

        private clsCidade myCidade = null;
        private string myCidad_Nome = string.Empty;
        /// <summary>
        /// Cidade que dá origem as exceções para esta região. Por exemplo, se numa região que inclui Manaus, São Paulo será considerado uma exceção.
        /// </summary>
        public clsCidade Cidade
        {
            get
            {
                // A city is found by name inside this region's UF. The UF is therefore loaded and
                // attached before the city's Carregar runs.
                if (myCidade == null && myCidad_Nome != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Na própria conexão atual do objeto pois já está aberta.
                        myCidade = new clsCidade(mySessao, myConexao);
                        clsUF objUF = new clsUF(mySessao, myConexao);
                        objUF.Sigla = myUF;
                        objUF.Carregar();
                        myCidade.UF = objUF;
                        myCidade.Nome = myCidad_Nome;
                        myCidade.Carregar();
                    }
                    else
                    {
                        myCidade = new clsCidade(mySessao, myConexao);
                        clsUF objUF = new clsUF(mySessao, myConexao);
                        objUF.Sigla = myUF;
                        objUF.Carregar();
                        myCidade.UF = objUF;
                        myCidade.Nome = myCidad_Nome;
                        myCidade.Carregar();
                        myCidade.Conexao.Fechar();
                    }
                }

                return myCidade;
            }
            set
            {
                myCidade = value;
                // Only the city name is stored. On the next load the city is looked up again under
                // myUF, not under the UF of the object assigned here.
                if (value != null)
                    myCidad_Nome = myCidade.Nome;
                else
                    myCidad_Nome = string.Empty;
            }
        }



        #endregion

        #region Métodos Publicos

        #region Construtores

        /// <summary>
        /// Cria um novo objeto na memória utilizando a conexão padrão do Objeto const.dbs
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        public clsFrete_Regiao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        //Cria um novo objeto na memória utilizando uma string de conexão especificada.
        /// <summary>
        /// Cria um novo objeto na memória utilizando a string de conexão informada.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="sString_Conexao">String de conexão utilizada para este objeto.</param>
        public clsFrete_Regiao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        //Cria um novo objeto na memória utilizando uma conexão especificada.
        /// <summary>
        /// Cria um novo objeto na memória utilizando uma conexão específica.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
        public clsFrete_Regiao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Salva os dados na base de dados.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure objStoredProcedure;

            // An empty or whitespace ID means a new record. The insert procedure returns the
            // generated key in @chave, while the update procedure is given the existing ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStoredProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Inserir");
                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStoredProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Atualizar");
                objStoredProcedure.Adicionar_Parametro("@frtrg_id", SqlDbType.Int, myID);
            }

            objStoredProcedure.Adicionar_Parametro("@frtrg_nome", SqlDbType.VarChar, myNome);
            // Empty or whitespace names and keys are saved as NULL rather than as empty text. NULL
            // loads back as an empty string through ToString, which the getters read as no related
            // record.
            if (!string.IsNullOrWhiteSpace(myCidad_Nome))
                objStoredProcedure.Adicionar_Parametro("@frtrg_cidade", SqlDbType.VarChar, myCidad_Nome, false);
            else
                objStoredProcedure.Adicionar_Parametro("@frtrg_cidade", SqlDbType.VarChar, DBNull.Value, false);
            objStoredProcedure.Adicionar_Parametro("@frtrg_uf", SqlDbType.VarChar, myUF);
            objStoredProcedure.Adicionar_Parametro("@frtrg_percentual", SqlDbType.Decimal, myPercentual);
            objStoredProcedure.Adicionar_Parametro("@frtrg_valor_minimo", SqlDbType.Decimal, myValor_Minimo);
            if (!string.IsNullOrWhiteSpace(myCarr_Fkey))
                objStoredProcedure.Adicionar_Parametro("@frtrg_carr_fkey", SqlDbType.Char, myCarr_Fkey, false);
            else
                objStoredProcedure.Adicionar_Parametro("@frtrg_carr_fkey", SqlDbType.Char, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(myRedespacho_Carr_Fkey))
                objStoredProcedure.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", SqlDbType.Char, myRedespacho_Carr_Fkey, false);
            else
                objStoredProcedure.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            // ID is still empty here only after an insert, so the returned key is copied in. An
            // update leaves ID and myCarregado as they were.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega os dados de um registro da base de dados, seja informando o ID ou outras informações pré-requisitadas.
        /// </summary>
        /// <returns>True se encontrar o registro na base de dados.</returns>
        public bool Carregar()
        {
            // With no ID a translated CampoNaoPreenchido exception is thrown before any database
            // call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@frtrg_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            // When no row comes back, the fields keep their current values and the method returns
            // false.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The values have already been copied into the fields, so the DataSet is no longer
            // needed.
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return bRetorno;

        }

        #endregion

        #region Métodos Privados

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["frtrg_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["frtrg_nome"].ToString();
            myUF = dsQry.Tables[0].Rows[0]["frtrg_uf"].ToString();
            // Cached related objects are cleared so their getters reload from the keys read below.
            // Without this they would return objects from an earlier record.
            myCidade = null;
            myCidad_Nome = dsQry.Tables[0].Rows[0]["frtrg_cidade"].ToString();
            myPercentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["frtrg_percentual"]);
            myValor_Minimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["frtrg_valor_minimo"]);
            myTransportadora = null;
            myCarr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_carr_fkey"].ToString();
            myTransportadora_Redespacho = null;
            myRedespacho_Carr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_redespacho_carr_fkey"].ToString();
        }

        #endregion

        #endregion
    }
}
