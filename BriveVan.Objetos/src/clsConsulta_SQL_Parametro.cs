/*
 * Describes one parameter of a stored SQL query, identified by the pair of owning query id and
 * formula, and moves it to and from the database through stored procedures. Carregar, Excluir and
 * Atualizar_Ordem each need both parts of that pair filled in. Carregar copies the fields from the
 * first returned row, and Salvar writes them all back. The Tipo value drives three mappings: the
 * T-SQL type text in Formula_TSQL, the CLR type in Pegar_Type, and through it the conversion in
 * Valor_Padrao_Tipado, which first passes the default through Resolver_Formula. The owning query
 * object is loaded lazily from the stored id.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>Define o objeto Consulta_SQL_Parametro e suas operações.</summary>
	public class clsConsulta_SQL_Parametro : ClasseBase
    {
        #region Objetos

        /// <summary>
        /// Cached owning query; it stays null until Consulta_SQL is first read, and it is cleared
        /// whenever a load replaces the stored id.
        /// </summary>
        private clsConsulta_SQL myConsulta_SQL = null;

        #endregion

        #region Variáveis

        /// <summary>
        /// Id of the owning query as GUID text; together with myFormula it forms the key that
        /// Carregar, Excluir and Atualizar_Ordem send, and those methods refuse to run while it is
        /// blank.
        /// </summary>
        private string mySqlpr_sqlqr_id = string.Empty;
        private string myFormula = string.Empty;
        private string myNome = string.Empty;
        private string myDescricao = string.Empty;

        /// <summary>
        /// Raw default text, which may be a '#'-prefixed formula that Valor_Padrao_Tipado resolves
        /// on each read.
        /// </summary>
        private string myValor_Padrao = string.Empty;
        private eConsulta_SQL_Parametro_Tipo_Dados myTipo = eConsulta_SQL_Parametro_Tipo_Dados.Desconhecido;
        /// <summary>
        /// Length for Texto, where 0 means no limit, and the first argument of NUMERIC for Decimal;
        /// Salvar sends it as tinyint.
        /// </summary>
        private int myTamanho = 0;
        /// <summary>
        /// Second argument of NUMERIC for Decimal parameters; the other types ignore it.
        /// </summary>
        private int myPrecisao = 0;
        #endregion

        #region Micelaneos

        /// <summary>Retorna o campo formatado para TSQL (Anallise e execucao de querys)</summary>
		public string Formula_TSQL
        {
            get
            {
                // Example: Decimal with Tamanho 10 and Precisao 2 gives NUMERIC(10,2); Texto with
                // Tamanho 0 gives VARCHAR(MAX) and with 50 gives VARCHAR(50); Desconhecido and any
                // unnamed value give an empty string.
                switch (myTipo)
                {
                    case eConsulta_SQL_Parametro_Tipo_Dados.Booleano:
                        return "BIT";
                    case eConsulta_SQL_Parametro_Tipo_Dados.Data:
                        return "DATE";
                    case eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora:
                        return "DATETIME";
                    case eConsulta_SQL_Parametro_Tipo_Dados.Decimal:
                        return $"NUMERIC({myTamanho},{myPrecisao})";
                    case eConsulta_SQL_Parametro_Tipo_Dados.Inteiro:
                        return "INT";
                    case eConsulta_SQL_Parametro_Tipo_Dados.Texto:
                        if (myTamanho == 0)
                            return "VARCHAR(MAX)";
                        return $"VARCHAR({myTamanho})";
                    // Filial codes are always declared as three-character text, whatever Tamanho
                    // holds.
                    case eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial:
                        return "VARCHAR(3)";
                    default:
                        return string.Empty;
                }
            }
        }


        #endregion

        #region Propriedades

        /// <summary>Retorna ou atribui Consulta_SQL.</summary>
		public clsConsulta_SQL Consulta_SQL
        {
            get
            {
                // Loads at most once, and only when an id is known; a query assigned through the
                // setter or loaded earlier is returned as it is.
                if ((this.myConsulta_SQL == null) && (this.mySqlpr_sqlqr_id != string.Empty))
                {
                    // An open connection is shared with the loaded query, so it runs on the same
                    // connection; otherwise the query gets its own connection built from the
                    // connection string, and that connection is closed right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myConsulta_SQL = new clsConsulta_SQL(this.mySessao, this.myConexao);

                        this.myConsulta_SQL.ID = this.mySqlpr_sqlqr_id;
                        this.myConsulta_SQL.Carregar();
                    }
                    else
                    {
                        this.myConsulta_SQL = new clsConsulta_SQL(this.mySessao, this.myConexao.String_Conexao);

                        this.myConsulta_SQL.ID = this.mySqlpr_sqlqr_id;
                        this.myConsulta_SQL.Carregar();
                        this.myConsulta_SQL.Conexao.Fechar();
                    }
                }
                return this.myConsulta_SQL;
            }
            // Keeps the stored id in step with the assigned object, so Salvar and the key-based
            // methods use the new query's id; assigning null also sets the id to null through the
            // ?. operator.
            set { this.myConsulta_SQL = value; this.mySqlpr_sqlqr_id = this.myConsulta_SQL?.ID; }
        }

        public string Formula
        {
            get
            {
                return this.myFormula;
            }
            set
            {
                this.myFormula = value;
            }
        }

        public string Nome
        {
            get
            {
                return this.myNome;
            }
            set
            {
                this.myNome = value;
            }
        }

        public string Descricao
        {
            get
            {
                return this.myDescricao;
            }
            set
            {
                this.myDescricao = value;
            }
        }

        public string Valor_Padrao
        {
            get
            {
                return this.myValor_Padrao;
            }
            set
            {
                this.myValor_Padrao = value;
            }
        }

        public int Tamanho
        {
            get
            {
                return this.myTamanho;
            }
            set
            {
                this.myTamanho = value;
            }
        }

        public int Precisao
        {
            get
            {
                return this.myPrecisao;
            }
            set
            {
                this.myPrecisao = value;
            }
        }

        public object Valor_Padrao_Tipado
        {
            get
            {
                // The CLR type chosen by Tipo decides how the resolved default is converted below.
                Type tTipo = this.Pegar_Type();
              
                // The default is resolved on every read, so a '#dbo.' formula queries the database
                // each time this property is read.
                string sValor = Resolver_Formula(this.myConexao, this.myValor_Padrao);

                // Order matters: text types return the resolved value even when blank, while the
                // other known types turn blank into null before any Convert call, which would
                // throw on empty text. Unparseable text still makes Convert throw FormatException,
                // and unknown types fall through to the raw, unresolved default.
                if (tTipo == typeof(String))
                    return sValor;
                else if (string.IsNullOrWhiteSpace(sValor) && tTipo != typeof(Object))
                    return null;
                else if (tTipo == typeof(DateTime))
                    return Convert.ToDateTime(sValor);
                else if (tTipo == typeof(Int32))
                    return Convert.ToInt32(sValor);
                else if (tTipo == typeof(Double))
                    return Convert.ToDecimal(sValor);
                else if (tTipo == typeof(Boolean))
                    return Convert.ToBoolean(sValor);
                else
                    return this.myValor_Padrao;
            }
        }

        /// <summary>Retorna ou atribui Tipo.</summary>
        public eConsulta_SQL_Parametro_Tipo_Dados Tipo
        {
            get
            {
                return this.myTipo;
            }
            set
            {
                this.myTipo = value;
            }
        }

        #endregion

        #region Construtores
        /// <summary>Construtor da Classe</summary>
        public clsConsulta_SQL_Parametro(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsConsulta_SQL_Parametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsConsulta_SQL_Parametro(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region SP: Salvar

        /// <summary>Salva os dados do objeto na base de dados.</summary>
		public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsConsulta_SQL_Parametro_Salvar_Inserir");

            // mySqlpr_sqlqr_id must already hold GUID text, because Guid.Parse throws on blank or
            // malformed text before anything reaches the database.
            objSP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySqlpr_sqlqr_id), false);

            objSP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, this.myFormula, false);
            objSP.Adicionar_Parametro("@sqlpr_nome", SqlDbType.VarChar, this.myNome, false);
            objSP.Adicionar_Parametro("@sqlpr_descricao", SqlDbType.VarChar, this.myDescricao, false);
            // Tipo, Tamanho and Precisao go out as tinyint, so their values must stay within 0 to
            // 255; CALTARIX_Filial at 100 fits.
            objSP.Adicionar_Parametro("@sqlpr_tipo", SqlDbType.TinyInt, this.myTipo, false);
            objSP.Adicionar_Parametro("@sqlpr_tamanho", SqlDbType.TinyInt, this.myTamanho, false);
            objSP.Adicionar_Parametro("@sqlpr_precisao", SqlDbType.TinyInt, this.myPrecisao, false);
            objSP.Adicionar_Parametro("@sqlpr_valor_padrao", SqlDbType.VarChar, this.myValor_Padrao, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                // Marks the object as matching the stored row only after the procedure succeeds;
                // on failure the flag keeps its previous value and the translated error is thrown.
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
        #region SP: Excluir
        /// <summary>Exclui os dados do objeto na base de dados.</summary>
		public void Excluir()
        {
            // Both key parts are checked before the call is built, so a missing one surfaces as
            // CampoNaoPreenchido_Exception instead of a Guid.Parse failure; an id that is not
            // blank but is not a GUID still fails in Guid.Parse.
            if (string.IsNullOrWhiteSpace(this.mySqlpr_sqlqr_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));

            if (string.IsNullOrWhiteSpace(this.myFormula))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsConsulta_SQL_Parametro_Excluir");

            objSP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySqlpr_sqlqr_id), false);
            objSP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, this.myFormula, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion



        #region SP: Carregar
        /// <summary>Carrega os dados do objeto da base de dados pelo ID.</summary>
		public bool Carregar()
        {
            // Same key checks as Excluir, with the same exceptions.
            if (string.IsNullOrWhiteSpace(this.mySqlpr_sqlqr_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));

            if (string.IsNullOrWhiteSpace(this.myFormula))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsConsulta_SQL_Parametro_Carregar_ID");

            objSP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySqlpr_sqlqr_id), false);
            objSP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, this.myFormula, false);

            try
            {
                // The result is requested as a DataSet, and table 0 holds the matching rows.
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields stay as they were and the method returns false; when
            // several rows match, only the first is copied.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after its row count has been captured in bRetorno.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Setting the flag here means any row that is found counts as loaded.
            this.myCarregado = true;

            this.mySqlpr_sqlqr_id = dsQry.Tables[0].Rows[0]["sqlpr_sqlqr_id"].ToString();
            // Dropping the cached query forces the Consulta_SQL getter to reload it for the id
            // just read.
            this.myConsulta_SQL = null;

            this.myFormula = dsQry.Tables[0].Rows[0]["sqlpr_formula"].ToString();
            this.myNome = dsQry.Tables[0].Rows[0]["sqlpr_nome"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["sqlpr_descricao"].ToString();
            // The stored number is cast straight to the enum, so a number with no named member
            // still becomes that numeric Tipo, which Formula_TSQL maps to an empty string and
            // Pegar_Type maps to Object.
            this.myTipo = (eConsulta_SQL_Parametro_Tipo_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tipo"]);
            this.myTamanho = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tamanho"]);
            this.myPrecisao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_precisao"]);
            this.myValor_Padrao = dsQry.Tables[0].Rows[0]["sqlpr_valor_padrao"].ToString();
        }

        #endregion

        #region Métodos Estáticos
        /// <summary>Pegar lista de tipos de campos desejáveis e suas representações em TSQL, softwares, etc.</summary>
        /// <returns>Lista de KeyValue com chave: Enumerador, Valor: Formula TSQL</returns>
		public static Dictionary<string, string> Pegar_Lista_Tipos()
        {
            // Keys are the enum numbers as text: Data gives 1, Data_Hora 2, Inteiro 3, Decimal 4,
            // Booleano 6 and CALTARIX_Filial 100. Texto appears twice, as 5.1 for sized VARCHAR
            // and 5.2 for VARCHAR(MAX); the suffixes keep the keys distinct, because a dictionary
            // initializer throws on duplicate keys.
            return new Dictionary<string, string>()
            {
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Data).ToString(), "DATE" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora).ToString(), "DATETIME" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Inteiro).ToString(), "INT" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Decimal).ToString(), "NUMERIC" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Texto) + ".1", "VARCHAR" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Texto) + ".2", "VARCHAR(MAX)" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.Booleano).ToString(), "BIT" },
                { ((Int16)eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial).ToString(), "CALTARIX - Filial" }
            };
        }

        /// <summary>
        /// Data and Data_Hora both map to DateTime, and Texto and CALTARIX_Filial both map to
        /// String; Desconhecido or any unnamed value gives Object, which makes Valor_Padrao_Tipado
        /// return the raw text.
        /// </summary>
        public Type Pegar_Type()
        {
            if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data)
                return typeof(DateTime);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
                return typeof(DateTime);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Inteiro)
                return typeof(Int32);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Decimal)
                return typeof(Double);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Texto)
                return typeof(String);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Booleano)
                return typeof(Boolean);
            else if (this.Tipo == eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
                return typeof(String);
            else
                return typeof(Object);
        }

        /// <summary>Resolve a formula de um parametro SQL</summary>
        /// <returns>Retorna o conteúdo da formula coletada na base de dados</returns>
        public static string Resolver_Formula(CALTARIX.ConexaoSqlClient objConexao, string sFormula)
        {
            // The original text, including its '#', is what comes back unless a database lookup
            // succeeds and returns a row.
            string sRetorno = sFormula;

            //Se começa com #, a formula deve ser resolvida na base de dados.
            if ((sFormula.CALTARIX_Pegar_Esquerda(1) == "#"))
            {
                //Remover Inicio do Codigo
                sFormula = sFormula.Substring(1);

                // Only formulas that begin with '#dbo.' are resolved; any other text starting with
                // '#' is returned unchanged.
                string sParametro_Esquerda = sFormula.CALTARIX_Pegar_Esquerda(4);
                if ((sParametro_Esquerda == "dbo."))
                {
                    //É uma função do TSQL para pegar dados da empresa
                    try
                    {
                        // Example: '#dbo.Fn()' runs 'SELECT dbo.Fn()' and returns the first column
                        // of the first row as text; a result with no rows leaves the original
                        // formula as the result.
                        System.Data.DataSet dsQry = objConexao.Carregar_DataSet("SELECT " + sFormula);
                        if ((dsQry.Tables.Count > 0) && (dsQry.Tables[0].Rows.Count > 0))
                            sRetorno = dsQry.Tables[0].Rows[0][0].ToString();
                    }
                    catch (Exception ex)
                    {
                        // Errors are caught and dropped, so a failing formula also yields the
                        // original text instead of an exception.
                        string sErro = ex.Message;
                    }
                }
            }

            return sRetorno;
        }
        #endregion

        #region Atualizadores

        /// <summary>Atualiza a ordem de exibição do registro</summary>
        /// <param name="iOrdem">Nova ordem de exibição</param>
        public void Atualizar_Ordem(int iOrdem)
        {
            // Same key checks as Excluir; the new order is sent as tinyint, so it must lie between
            // 0 and 255.
            if (string.IsNullOrWhiteSpace(this.mySqlpr_sqlqr_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));

            if (string.IsNullOrWhiteSpace(this.myFormula))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsConsulta_SQL_Parametro_Atualizar_Ordem");

            objSP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySqlpr_sqlqr_id), false);
            objSP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, this.myFormula, false);
            objSP.Adicionar_Parametro("@sqlpr_ordem", SqlDbType.TinyInt, iOrdem, false);


            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
        #region Enumeradores

        /// <summary>Enumerador para 'Tipo'.</summary>
		public enum eConsulta_SQL_Parametro_Tipo_Dados
        {   
            Desconhecido = 0,
            Data = 1,
            /// <summary>
            /// These numbers are what Salvar stores in sqlpr_tipo and what _Carregar_Campos reads
            /// back. Data_Hora through Booleano take 2 to 6 implicitly, so inserting or reordering
            /// members changes the meaning of saved rows and the keys of Pegar_Lista_Tipos.
            /// </summary>
            Data_Hora,
            Inteiro,
            Decimal,
            Texto,
            Booleano,
            CALTARIX_Filial = 100
        }

        #endregion
    }
}
