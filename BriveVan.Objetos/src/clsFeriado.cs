/*
 * Maps one holiday row to an object and back through stored procedures, and also adds business
 * days to a date. Salvar, Excluir and Carregar each build a CALTARIX stored procedure call on the
 * inherited connection and pass any failure through Erros.Traduzir_Erro. Carregar hands the first
 * returned row to _Carregar_Campos. Unset numbers are held as int.MinValue and blank strings as
 * empty, and the Valor and Inteiro helpers turn these into DBNull and back again. The city and the
 * creation and change sessions are stored as keys and loaded as objects only on first read.
 * Adicionar_Dias_Uteis is static and needs no instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    public class clsFeriado : ClasseBase
    {
        #region "   Variaveis   "

        private string myFeria_city_ibge_code = string.Empty;
        /// <summary>
        /// Cache for the Cidade getter. Null means not loaded yet, and it is reset whenever the key
        /// changes.
        /// </summary>
        private clsCidade myCidade = null;

        #endregion
        #region "   Propriedades   "

        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = String.Empty;
        /// <summary>
        /// Enumerador clsCalendario.eTipo_Data
        /// </summary>
        public int Tipo_Data { get; set; }
        /// <summary>
        /// Dia, Mes, Ano and Pascoa_Dias use int.MinValue for not set. Salvar sends that as NULL,
        /// and _Carregar_Campos turns a NULL back into int.MinValue.
        /// </summary>
        public int Dia { get; set; } = int.MinValue;
        public int Mes { get; set; } = int.MinValue;
        public int Ano { get; set; } = int.MinValue;
        public int Pascoa_Dias { get; set; } = int.MinValue;
        /// <summary>
        /// Enumerador clsCalendario.eAbrangencia
        /// </summary>
        public int Abrangencia { get; set; }
        public string UF { get; set; } = String.Empty;
        public string Cidade_ID
        {
            get { return myFeria_city_ibge_code; }
            set
            {
                // Null becomes empty and spaces are trimmed. The cached city is dropped so that
                // the next Cidade read loads the city for the new key.
                myFeria_city_ibge_code = (value ?? String.Empty).Trim();
                myCidade = null;
            }
        }
        public clsCidade Cidade
        {
            get
            {
                // Loads lazily. No query runs when a city is already cached, and with no key set
                // the getter returns null.
                if (myCidade == null && !myFeria_city_ibge_code.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the city object. Otherwise the city gets
                    // its own connection from the connection string and closes it after loading,
                    // which leaves this object's connection as it was.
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
                if (value != null)
                {
                    // Keeps the stored key in step with the assigned object. No trimming happens
                    // on this path.
                    myFeria_city_ibge_code = myCidade.Codigo_IBGE;
                }
                else
                {
                    myFeria_city_ibge_code = string.Empty;
                }
            }
        }
        /// <summary>
        /// Read-only outside the class. Only _Carregar_Campos fills it, and only when the result
        /// has a city_uf column; otherwise it stays empty.
        /// </summary>
        public string Cidade_UF { get; private set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;
        public bool Ativo { get; set; } = true;

        /// <summary>
        /// Session keys are kept as strings. An empty string means no session, and the getters then
        /// skip the query.
        /// </summary>
        private string myFeria_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as Cidade, but the session object is built with the inherited
                // user object rather than the session.
                if (mySessao_Criacao == null && myFeria_criacao_sessa_id != String.Empty)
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
                if (value != null)
                {
                    myFeria_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myFeria_criacao_sessa_id = String.Empty;
                }
            }
        }
        private string myFeria_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Loaded the same way as Sessao_Criacao, using the change session key.
                if (mySessao_Alteracao == null && myFeria_alteracao_sessa_id != String.Empty)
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
                if (value != null)
                {
                    myFeria_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myFeria_alteracao_sessa_id = String.Empty;
                }
            }
        }
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        #endregion
        #region "   Construtores   "

        public clsFeriado(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsFeriado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsFeriado(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion
        #region "   Métodos   "

        /// <summary>
        /// Cria ou atualiza um registro de feriado no banco de dados
        /// </summary>
        public void Salvar()
        {
            // Valida Campos
            if (Nome.IsNullOrWhiteSpace())
            {
                // A blank or whitespace-only name is rejected before any database work.
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome")));
            }

            // Pega SP
            CALTARIX.Stored_Procedure SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFeriado_Salvar");

            // insere ou atualiza o registro
            if (ID != int.MinValue)
            {
                // Sent only for a record that has a key. A new record goes to the same procedure
                // without @feria_id.
                SP_Salvar.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);
            }
            SP_Salvar.Adicionar_Parametro("@feria_nome", SqlDbType.VarChar, Nome);
            SP_Salvar.Adicionar_Parametro("@feria_tipo_data", SqlDbType.TinyInt, Tipo_Data);
            // Valor turns int.MinValue into DBNull. For example, a holiday with Ano left unset is
            // saved with a NULL year.
            SP_Salvar.Adicionar_Parametro("@feria_dia", SqlDbType.TinyInt, Valor(Dia));
            SP_Salvar.Adicionar_Parametro("@feria_mes", SqlDbType.TinyInt, Valor(Mes));
            SP_Salvar.Adicionar_Parametro("@feria_ano", SqlDbType.SmallInt, Valor(Ano));
            SP_Salvar.Adicionar_Parametro("@feria_pascoa_dias", SqlDbType.SmallInt, Valor(Pascoa_Dias));
            SP_Salvar.Adicionar_Parametro("@feria_abrangencia", SqlDbType.TinyInt, Abrangencia);
            // Strings are trimmed and blank ones become NULL: " RJ " is sent as "RJ", and "  " is
            // sent as DBNull.
            SP_Salvar.Adicionar_Parametro("@feria_uf", SqlDbType.Char, Valor(UF));
            SP_Salvar.Adicionar_Parametro("@feria_city_ibge_code", SqlDbType.Char, Valor(myFeria_city_ibge_code));
            SP_Salvar.Adicionar_Parametro("@feria_site", SqlDbType.Char, Valor(Filial_ID));
            SP_Salvar.Adicionar_Parametro("@feria_ativo", SqlDbType.Bit, Ativo);
            // With no session, mySessao?.ID is null and Valor sends DBNull.
            SP_Salvar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Valor(mySessao?.ID));

            // The key returned in @chave is read after execution and becomes ID, for both new and
            // existing records.
            SP_Salvar.Adicionar_Parametro_Retorno("@chave");
            try
            {
                //  Executa SP
                myConexao.Executar_Stored_Procedure(SP_Salvar);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            //  Guarda o ID
            ID = Convert.ToInt32(SP_Salvar.Retorno_Valor);

            // Registra que carregou
            myCarregado = true;
        }
        /// <summary>
        /// Maps the int.MinValue sentinel to DBNull for parameters. Any other value, including 0 or
        /// a negative number, is passed as is. Inteiro does the reverse mapping on load.
        /// </summary>
        private static object Valor(int iValor)
        {
            var objResultado = default(object);
            if (iValor != int.MinValue)
            {
                objResultado = iValor;
            }
            else
            {
                objResultado = DBNull.Value;
            }
            return objResultado;
        }
        /// <summary>
        /// Returns the trimmed string, or DBNull for null, empty or whitespace-only input.
        /// </summary>
        private static object Valor(string sValor)
        {
            var objResultado = default(object);
            if (!String.IsNullOrWhiteSpace(sValor))
            {
                objResultado = sValor.Trim();
            }
            else
            {
                objResultado = DBNull.Value;
            }
            return objResultado;
        }
        /// <summary>
        /// Remove um registro de feriado do banco de dados
        /// </summary>
        public void Excluir()
        {
            // Valida Campos
            if (ID == int.MinValue)
            {
                // Deleting needs a key. An unsaved record fails here without calling the database.
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            // Pega SP
            CALTARIX.Stored_Procedure SP_Excluir = new CALTARIX.Stored_Procedure("sp_clsFeriado_Excluir");

            // Adiciona Parametros
            SP_Excluir.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);

            // Executa SP
            try
            {
                myConexao.Executar_Stored_Procedure(SP_Excluir);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
        /// <summary>
        /// Carrega registro de feriado buscando pelo ID
        /// </summary>
        public bool Carregar()
        {
            // Valida Campos
            if (ID == int.MinValue)
            {
                // A key is required because the row is looked up only by ID.
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            // Cria SP
            CALTARIX.Stored_Procedure SP_Carregar = new CALTARIX.Stored_Procedure("sp_clsFeriado_Carregar_ID");

            // Adiciona Paramatros
            SP_Carregar.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);

            // Carrega SP
            try
            {
                myConexao.Carregar_Stored_Procedure(SP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // With no row, every property keeps its current value and the method returns false.
            if (SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega campos
                _Carregar_Campos(SP_Carregar.Retorno_DataSet);
            }

            var objResultado = SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here because all needed values have already been copied into
            // properties.
            SP_Carregar.Retorno_DataSet.Dispose();

            return objResultado;
        }
        /// <summary>
        ///  Carrega campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Jogar os campos para as propriedades da classe
            var objRecord = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            ID = Convert.ToInt32(objRecord["feria_id"]);
            Nome = objRecord["feria_nome"].ToString();
            Tipo_Data = Convert.ToInt32(objRecord["feria_tipo_data"]);
            // Nullable numeric columns go through Inteiro, so NULL becomes int.MinValue, matching
            // what Valor sends on save.
            Dia = Inteiro(objRecord["feria_dia"]);
            Mes = Inteiro(objRecord["feria_mes"]);
            Ano = Inteiro(objRecord["feria_ano"]);
            Pascoa_Dias = Inteiro(objRecord["feria_pascoa_dias"]);
            Abrangencia = Convert.ToInt32(objRecord["feria_abrangencia"]);
            UF = objRecord["feria_uf"].ToString().Trim();
            Filial_ID = objRecord["feria_site"].ToString().Trim();
            Ativo = Convert.ToBoolean(objRecord["feria_ativo"]);
            // The city_uf column is optional in the result. Without it Cidade_UF is left empty,
            // where indexing a missing column would throw.
            Cidade_UF = objRecord.Table.Columns.Contains("city_uf") ? objRecord["city_uf"].ToString().Trim() : string.Empty;
            Data_Criacao = Convert.ToDateTime(objRecord["feria_data_criacao"]);
            // A NULL change date becomes DateTime.MinValue.
            Data_Alteracao = objRecord["feria_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRecord["feria_data_alteracao"]);
            // The backing fields are written directly and every cached object is cleared, so
            // Cidade and both session properties reload from the new keys on their next read.
            myFeria_city_ibge_code = objRecord["feria_city_ibge_code"].ToString().Trim();
            myCidade = null;
            myFeria_criacao_sessa_id = objRecord["feria_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myFeria_alteracao_sessa_id = objRecord["feria_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }
        private static int Inteiro(object objValor)
        {
            var objResultado = default(int);
            if (objValor != DBNull.Value)
            {
                objResultado = Convert.ToInt32(objValor);
            }
            else
            {
                objResultado = int.MinValue;
            }
            return objResultado;
        }

        /// <summary>
        /// Retorna uma data válida adicionando-se uma quantidade de dias e desconsiderando sábados, domingos e feriados registrados na tabela [feriado].
        /// </summary>
        /// <param name="objConexao">Necessário informar para permitir o carregamento dos feriados da base de dados. Caso informe <b>Null</b> então será usado apenas os dias sabados e domingos.</param>
        /// <param name="dData_Referencia">Data inicial para aplicar a adição dos dias úteis.</param>
        /// <param name="iDias">Necessário informar para definir a quantidade de dias úteis a ser considerado a partir da data informada.
        /// Pode usar valores negativos para fazer a subtração quando o numero informado for negativo.</param>
        public static DateTime Adicionar_Dias_Uteis(ConexaoSqlClient objConexao, DateTime dData_Referencia, int iDias, string sSite = "")
        {
            // Zero days returns the reference date unchanged, including its time part, without
            // touching the database.
            if (iDias == 0) return dData_Referencia;

            ICollection<DateTime> lstData_Feriados = null;

            if (objConexao != null)
            {
                // The search window is twice the day count plus 30, on each side of the reference
                // date. iDias = 5 gives 40, so holidays from 40 days before to 40 days after are
                // loaded. iDias = -3 gives 36, since Math.Abs makes negative counts use the same
                // width.
                int iDias_Considerar = (Math.Abs(iDias) * 2) + 30;

                // The bounds use only the date part, so the time of dData_Referencia does not
                // shift the window. sSite is passed through unchanged.
                lstData_Feriados = clsCalendario.Listar_Datas_Feriados(objConexao, sSite, dData_Referencia.Date.AddDays(-iDias_Considerar), dData_Referencia.Date.AddDays(iDias_Considerar));
            }

            // When objConexao is null, the list stays null and is passed as null to
            // clsCalendario.Somar_Dias_Uteis, which does the counting.
            return clsCalendario.Somar_Dias_Uteis(dData_Referencia, iDias, lstData_Feriados);
        }

        #endregion
    }
}
