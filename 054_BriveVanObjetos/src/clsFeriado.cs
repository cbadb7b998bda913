/*
 * Represents a holiday record loaded by its numeric ID through a stored procedure, with day,
 * month, optional year, state and audit dates. The related city and the creation and alteration
 * sessions are stored as raw keys. Each is turned into an object lazily on first access, either
 * reusing this object's open connection or opening a separate one that is closed again. Loading
 * resets those cached objects so the getters rebuild them from the new keys. A static helper
 * shifts a date by a count of weekdays, skipping Saturdays and Sundays.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsFeriado : ClasseBase
    {
        /// <summary>
        /// Raw city key as read from the row. The Cidade getter uses it to build and load a
        /// clsCidade on demand.
        /// </summary>
        private string myFeria_city_ibge_code = string.Empty;
        public string Cidade_ID
        {
            get { return myFeria_city_ibge_code; }
        }

        private clsCidade myCidade = null;
        public clsCidade Cidade
        {
            get
            {
                // The city is fetched only once, while nothing is cached and a key exists. After
                // that the cached object is returned until a load or the setter replaces it.
                if (myCidade == null & !myFeria_city_ibge_code.IsNullOrWhiteSpace())
                {
                    // When the shared connection is already open it is reused. Otherwise the city
                    // gets its own connection from the connection string and closes it after
                    // loading, leaving this object's connection untouched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCidade = new clsCidade(mySessao, myConexao);
                        myCidade.Codigo_IBGE = myFeria_city_ibge_code;
                        myCidade.Carregar_Por_IBGE();
                    }
                    else
                    {

                        myCidade = new clsCidade(mySessao, myConexao.String_Conexao);
                        myCidade.Codigo_IBGE = myFeria_city_ibge_code;
                        myCidade.Carregar_Por_IBGE();
                        myCidade.Conexao.Fechar();
                    }
                }
                return myCidade;
            }
            set
            {
                myCidade = value;
                // Assigning a city keeps the raw key in step with it. Null clears the key, so the
                // getter then returns null instead of reloading.
                if (value != null) myFeria_city_ibge_code = myCidade.Codigo_IBGE; else myFeria_city_ibge_code = string.Empty;
            }
        }

        private string myFeria_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy-load pattern as Cidade. The session is built with myUsuario and loaded
                // by its stored ID.
                if (mySessao_Criacao == null & myFeria_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myFeria_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {

                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myFeria_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null) myFeria_criacao_sessa_id = mySessao_Criacao.ID; else myFeria_criacao_sessa_id = string.Empty;
            }
        }

        private string myFeria_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy-load pattern for the session that last altered the record.
                if (mySessao_Alteracao == null & myFeria_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myFeria_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {

                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myFeria_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null) myFeria_alteracao_sessa_id = mySessao_Alteracao.ID; else myFeria_alteracao_sessa_id = string.Empty;
            }
        }

        #region " propriedades "

        /// <summary>
        /// int.MinValue marks an ID, day, month or year that has not been set. Carregar refuses to
        /// run while ID still holds it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public int Dia { get; set; } = int.MinValue;
        public int Mes { get; set; } = int.MinValue;
        public int Ano { get; set; } = int.MinValue;
        public string UF { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        #endregion

        #region " Construtor/Destruidor "
        public clsFeriado(clsSessao objSessao) : base(objSessao) { }

        public clsFeriado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsFeriado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region " Procedimentos "
        void Salvar()
        {
        }

        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsFeriado_Carregar_ID");
            // The int ID is passed as-is.
            oSP.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            // Only a returned row overwrites the fields. With no row, the method returns false and
            // the object is unchanged.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool RetornoSP = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();

            return RetornoSP;

        }
        /// <summary>
        /// Reads row 0 of the first table. Convert.ToInt32 and Convert.ToDateTime throw on DBNull,
        /// so those columns must be present.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["feria_id"]);
            Nome = dsQry.Tables[0].Rows[0]["feria_nome"].ToString();
            Dia = Convert.ToInt32(dsQry.Tables[0].Rows[0]["feria_dia"]);
            Mes = Convert.ToInt32(dsQry.Tables[0].Rows[0]["feria_mes"]);
            // The year is optional. When it is DBNull, Ano keeps its previous value, which is
            // int.MinValue on a fresh object.
            if (dsQry.Tables[0].Rows[0]["feria_ano"] != System.DBNull.Value) Ano = Convert.ToInt32(dsQry.Tables[0].Rows[0]["feria_ano"]);
            UF = dsQry.Tables[0].Rows[0]["feria_uf"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["feria_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["feria_data_alteracao"]);
            myFeria_city_ibge_code = dsQry.Tables[0].Rows[0]["feria_city_ibge_code"].ToString();
            // Clearing the cached objects after storing the new keys forces the lazy getters to
            // load the objects that belong to this row.
            myCidade = null;
            myFeria_criacao_sessa_id = dsQry.Tables[0].Rows[0]["feria_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myFeria_alteracao_sessa_id = string.Empty;
            mySessao_Alteracao = null;
        }

        /// <summary>
        /// Moves one day at a time in the sign's direction, iDias steps in all, and returns the
        /// reference date unchanged for zero. For example, from a Thursday with +2: the first step
        /// lands on Friday; the second lands on Saturday and jumps 2 more to Monday, so the result
        /// is Monday.
        /// </summary>
        public static DateTime Adicionar_Dias_Uteis(ConexaoSqlClient objConexao, DateTime dData_Referencia, int iDias)
        {
            if (iDias == 0)
            {
                return dData_Referencia;
            }

            DateTime dRetorno = dData_Referencia;
            bool Sucessivo = false;
            // Negative counts are made positive and the direction is stored in Sucessivo, so one
            // loop handles both directions.
            if (iDias < 0)
            {
                Sucessivo = false;
                iDias *= -1;
            }
            else
            {
                Sucessivo = true;
            }
            for (int i = 1; i <= iDias; i++)
            {
                if (Sucessivo)
                {
                    dRetorno = dRetorno.AddDays(1); // sucessivo
                    if (dRetorno.DayOfWeek == DayOfWeek.Saturday)
                    {
                        dRetorno = dRetorno.AddDays(2); // somo 2 dias pra cair numa segunda-feira
                    }
                    else if (dRetorno.DayOfWeek == DayOfWeek.Sunday)
                    {
                        dRetorno = dRetorno.AddDays(1); // somo 1 e cai numa segunda-feira
                    }
                }
                else
                {
                    // Going backward, landing on a weekend moves back to Friday. For example, from
                    // a Monday with -1, the step hits Sunday and subtracts 2 more, giving the
                    // previous Friday.
                    dRetorno = dRetorno.AddDays(-1); // anterior
                    if (dRetorno.DayOfWeek == DayOfWeek.Saturday)
                    {
                        dRetorno = dRetorno.AddDays(-1); // subtrai 1 pra cair em uma sexta
                    }
                    else if (dRetorno.DayOfWeek == DayOfWeek.Sunday)
                    {
                        dRetorno = dRetorno.AddDays(-2); // subtrai 2 pra cair em uma sexta
                    }
                }
            }
            return dRetorno;
        }
        #endregion

    }
}
