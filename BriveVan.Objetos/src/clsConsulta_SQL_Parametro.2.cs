/*
 * Models one parameter of a stored SQL query: the query it belongs to, its formula key, name,
 * description, data type, size, precision and default value. The type enum is turned into a T-SQL
 * declaration by Formula_TSQL and into a .NET type by Pegar_Type. Valor_Padrao_Tipado uses
 * Pegar_Type and Resolver_Formula to turn the stored default text into a typed value, optionally
 * computed by a database function. Rows are identified by the pair of query id and formula. Salvar
 * inserts a row, Carregar fills the fields from one row through _Carregar_Campos, and Excluir and
 * Atualizar_Ordem act on the row matching that pair. The owning query object is only loaded on the
 * first read of Consulta_SQL.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL_Parametro : ClasseBase
    {
        public enum eConsulta_SQL_Parametro_Tipo_Dados
        {
            Desconhecido = 0,
            Data = 1,
            Data_Hora = 2,
            Inteiro = 3,
            Decimal = 4,
            Texto = 5,
            Booleano = 6,
            CALTARIX_Filial = 100
        }

        /// <summary>
        /// Key of the owning query, held as text. Salvar, Excluir, Carregar and Atualizar_Ordem all
        /// pass it through Guid.Parse, which throws FormatException for text that is not a GUID.
        /// </summary>
        private string mySqlpr_sqlqr_id = String.Empty;
        private clsConsulta_SQL myConsulta_SQL = null;
        private string myFormula = String.Empty;
        private string myNome = String.Empty;
        private string myDescricao = String.Empty;
        private eConsulta_SQL_Parametro_Tipo_Dados myTipo = eConsulta_SQL_Parametro_Tipo_Dados.Desconhecido;
        private int myTamanho = 0;
        private int myPrecisao = 0;
        private string myValor_Padrao = String.Empty;

        /// <summary>
        /// Builds the declaration from Tipo, Tamanho and Precisao. For example, Decimal with
        /// Tamanho 10 and Precisao 2 gives "NUMERIC(10,2)". Desconhecido, or any number outside the
        /// enum, gives an empty string.
        /// </summary>
        public string Formula_TSQL
        {
            get
            {
                if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Booleano)
                    return "BIT";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Data)
                    return "DATE";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
                    return "DATETIME";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Decimal)
                    return String.Format("NUMERIC({0},{1})", myTamanho, myPrecisao);
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Inteiro)
                    return "INT";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Texto)
                {
                    // A Tamanho of 0 means no length limit, so Texto becomes VARCHAR(MAX); Tamanho
                    // 50 gives VARCHAR(50).
                    if (myTamanho == 0)
                        return "VARCHAR(MAX)";
                    else
                        return String.Format("VARCHAR({0})", myTamanho);
                }
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
                {
                    // The filial type always has a fixed width of 3 and ignores Tamanho.
                    return "VARCHAR(3)";
                }
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns null while no query id is set. Otherwise the query is loaded once and kept in
        /// myConsulta_SQL.
        /// </summary>
        public clsConsulta_SQL Consulta_SQL
        {
            get
            {
                if (myConsulta_SQL == null && mySqlpr_sqlqr_id != String.Empty)
                {
                    // When the shared connection is open, it is reused. Otherwise the query gets
                    // its own connection from the connection string, and that connection is closed
                    // after loading so none is left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConsulta_SQL = new clsConsulta_SQL(mySessao, myConexao);
                        myConsulta_SQL.ID = mySqlpr_sqlqr_id;
                        myConsulta_SQL.Carregar();
                    }
                    else
                    {
                        myConsulta_SQL = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
                        myConsulta_SQL.ID = mySqlpr_sqlqr_id;
                        myConsulta_SQL.Carregar();
                        myConsulta_SQL.Conexao.Fechar();
                    }
                }

                return myConsulta_SQL;
            }
            set
            {
                myConsulta_SQL = value;
                // Keeps the stored key in step with the object assigned, so Salvar and the other
                // calls use the new query's ID.
                mySqlpr_sqlqr_id = myConsulta_SQL?.ID;
            }
        }

        public string Formula { get => myFormula; set => myFormula = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public string Descricao { get => myDescricao; set => myDescricao = value; }
        public string Valor_Padrao { get => myValor_Padrao; set => myValor_Padrao = value; }
        public int Tamanho { get => myTamanho; set => myTamanho = value; }
        public int Precisao { get => myPrecisao; set => myPrecisao = value; }
        /// <summary>
        /// Worked cases: Inteiro with "42" gives 42. Texto returns the resolved text even when it
        /// is blank. Data, Inteiro, Decimal or Booleano with blank text give null. Desconhecido
        /// falls to the last branch and returns the raw, unresolved default. Decimal reports double
        /// from Pegar_Type, but Convert.ToDecimal boxes a decimal. Convert.ToBoolean accepts only
        /// "True" or "False" text. Text that cannot be converted makes these conversions throw.
        /// </summary>
        public object Valor_Padrao_Tipado
        {
            get
            {
                Type sTipo = Pegar_Type();
                // The formula is resolved on every read, so a default of the form "#dbo...." runs
                // a query each time this property is read.
                string myValor_Padrao_Calculo = Resolver_Formula(myConexao, myValor_Padrao);
                if (sTipo == typeof(string))
                    return myValor_Padrao_Calculo;
                else if (string.IsNullOrWhiteSpace(myValor_Padrao_Calculo) && sTipo != typeof(object))
                    return null;
                else if (sTipo == typeof(DateTime))
                    return Convert.ToDateTime(myValor_Padrao_Calculo);
                else if (sTipo == typeof(int))
                    return Convert.ToInt32(myValor_Padrao_Calculo);
                else if (sTipo == typeof(double))
                    return Convert.ToDecimal(myValor_Padrao_Calculo);
                else if (sTipo == typeof(bool))
                    return Convert.ToBoolean(myValor_Padrao_Calculo);
                else
                    return myValor_Padrao;
            }
        }

        public eConsulta_SQL_Parametro_Tipo_Dados Tipo { get => myTipo; set => myTipo = value; }

        public clsConsulta_SQL_Parametro(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsConsulta_SQL_Parametro(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsConsulta_SQL_Parametro(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Always calls the insert procedure. Tipo is sent as its enum number, and Tamanho and
        /// Precisao are sent as TinyInt.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Salvar_Inserir");
            // Guid.Parse runs before the try block, so a bad query id surfaces as a
            // FormatException and does not go through Traduzir_Erro.
            SP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id));
            SP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, myFormula);
            SP.Adicionar_Parametro("@sqlpr_nome", SqlDbType.VarChar, myNome);
            SP.Adicionar_Parametro("@sqlpr_descricao", SqlDbType.VarChar, myDescricao);
            SP.Adicionar_Parametro("@sqlpr_tipo", SqlDbType.TinyInt, myTipo);
            SP.Adicionar_Parametro("@sqlpr_tamanho", SqlDbType.TinyInt, myTamanho);
            SP.Adicionar_Parametro("@sqlpr_precisao", SqlDbType.TinyInt, myPrecisao);
            SP.Adicionar_Parametro("@sqlpr_valor_padrao", SqlDbType.VarChar, myValor_Padrao);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Both keys are checked in order, so a missing query id is reported before a missing
        /// formula.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Consulta_SQL")));
            }
            else if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Formula")));
            }
            else
            {
                Stored_Procedure SP = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Excluir");
                SP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id));
                SP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, myFormula);

                try
                {
                    myConexao.Executar_Stored_Procedure(SP);
                }
                catch (Exception ex)
                {
                    throw (Exceptions.Erros.Traduzir_Erro(ex));
                }
            }
        }

        /// <summary>
        /// Requires both keys. Returns true and copies the first matching row into the fields, or
        /// returns false and leaves the fields as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Consulta_SQL")));
            }
            else if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Formula")));
            }
            else
            {
                Stored_Procedure SP = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Carregar_ID");
                SP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id));
                SP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, myFormula);

                try
                {
                    myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex)
                {
                    throw (Exceptions.Erros.Traduzir_Erro(ex));
                }

                if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(SP.Retorno_DataSet);
                }

                bool bRetorno = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
                // The result DataSet is disposed after the row count has been taken, because the
                // row data has already been copied.
                SP.Retorno_DataSet.Dispose();
                SP = null;
                return bRetorno;
            }
        }

        /// <summary>
        /// Reads only the first row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            mySqlpr_sqlqr_id = dsQry.Tables[0].Rows[0]["sqlpr_sqlqr_id"].ToString();
            // Clears the cached query, so the next read of Consulta_SQL loads the query for the id
            // that was just read.
            myConsulta_SQL = null;
            myFormula = dsQry.Tables[0].Rows[0]["sqlpr_formula"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["sqlpr_nome"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["sqlpr_descricao"].ToString();
            // A stored number outside the enum is kept as it is. It then falls to the default
            // branches: an empty Formula_TSQL and typeof(object).
            myTipo = (eConsulta_SQL_Parametro_Tipo_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tipo"]);
            myTamanho = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tamanho"]);
            myPrecisao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_precisao"]);
            myValor_Padrao = dsQry.Tables[0].Rows[0]["sqlpr_valor_padrao"].ToString();
        }

        /// <summary>
        /// Builds a new dictionary on each call. Keys are the enum numbers as text, except that
        /// Texto is split into "5.1" (sized VARCHAR) and "5.2" (VARCHAR(MAX)), matching the Tamanho
        /// 0 rule in Formula_TSQL.
        /// </summary>
        public static Dictionary<string, string> Pegar_Lista_Tipos()
        {
            Dictionary<string, string> Lista_Itens = new Dictionary<string, string>();
            Lista_Itens.Add("1", "DATE");
            Lista_Itens.Add("2", "DATETIME");
            Lista_Itens.Add("3", "INT");
            Lista_Itens.Add("4", "NUMERIC");
            Lista_Itens.Add("5.1", "VARCHAR");
            Lista_Itens.Add("5.2", "VARCHAR(MAX)");
            Lista_Itens.Add("6", "BIT");
            Lista_Itens.Add("100", "CALTARIX - Filial");
            return Lista_Itens;
        }

        /// <summary>
        /// Data and Data_Hora both map to DateTime, and Texto and CALTARIX_Filial both map to
        /// string. An unknown type maps to object, which Valor_Padrao_Tipado treats as a signal to
        /// return the raw default.
        /// </summary>
        public Type Pegar_Type()
        {
            if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data)
                return typeof(DateTime);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
                return typeof(DateTime);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Inteiro)
                return typeof(int);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Decimal)
                return typeof(double);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Texto)
                return typeof(string);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Booleano)
                return typeof(bool);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
                return typeof(string);
            else
                return typeof(object);
        }

        /// <summary>
        /// Example: "#dbo.f()" runs "SELECT dbo.f()" and returns the first cell of the first row as
        /// text. "abc" or "#abc" come back unchanged, including the "#".
        /// </summary>
        public static string Resolver_Formula(ConexaoSqlClient objConexao, string sFormula)
        {
            // The result starts as the untouched input. An empty result set or a failed query
            // therefore returns the input, "#" included.
            string myValor_Padrao_Calculo = sFormula;

            if (sFormula.CALTARIX_Pegar_Esquerda(1) == "#")
            {
                sFormula = sFormula.Substring(1);
                if (sFormula.CALTARIX_Pegar_Esquerda(4) == "dbo.")
                {
                    try
                    {
                        // The text after "#" is appended to SELECT and run as written on
                        // objConexao. Any exception is swallowed by the empty catch.
                        DataSet ds = objConexao.Carregar_DataSet("SELECT " + sFormula);
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            myValor_Padrao_Calculo = ds.Tables[0].Rows[0][0].ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return myValor_Padrao_Calculo;
        }

        /// <summary>
        /// Requires both keys. iOrdem is sent as TinyInt. On success the object is marked as
        /// loaded, as Salvar does.
        /// </summary>
        public void Atualizar_Ordem(int iOrdem)
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Consulta_SQL")));
            }
            else if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Formula")));
            }
            else
            {
                Stored_Procedure SP = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Atualizar_Ordem");
                SP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id));
                SP.Adicionar_Parametro("@sqlpr_formula", SqlDbType.VarChar, myFormula);
                SP.Adicionar_Parametro("@sqlpr_ordem", SqlDbType.TinyInt, iOrdem);

                try
                {
                    myConexao.Executar_Stored_Procedure(SP);
                    myCarregado = true;
                }
                catch (Exception ex)
                {
                    throw (Exceptions.Erros.Traduzir_Erro(ex));
                }
            }
        }
    }
}
