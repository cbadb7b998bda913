/*
 * Describes a stored procedure call: a name, an ordered list of input parameters, an optional
 * return parameter and properties that hold results. Pegar_TSQL_EXEC renders the input parameters
 * as a T-SQL script. The script DECLAREs one variable per parameter, named with a trailing
 * underscore and set to a literal of its value, then EXECs the procedure, passing each variable by
 * name; Literal_TSQL builds those literals.
 */
namespace CALTARIX.Std;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

public class Stored_Procedure
{
    public string Nome { get; set; }
    public List<Stored_Procedure_Parametro> Parametros { get; set; } = new List<Stored_Procedure_Parametro>();
    /// <summary>
    /// Each call to Adicionar_Parametro_Retorno replaces this, so there is at most one return
    /// parameter.
    /// </summary>
    public Stored_Procedure_Parametro Parametro_Retorno { get; private set; }
    public object Retorno_Valor { get; set; }
    public SqlDataReader Retorno_SqlDataReader { get; set; }
    public DataSet Retorno_DataSet { get; set; }
    public int Registros_Afetados { get; set; }

    public Stored_Procedure(string sNome)
    {
        Nome = sNome;
        Retorno_DataSet = new DataSet();
    }

    ~Stored_Procedure()
    {
        Retorno_DataSet.Dispose();
    }

    public void Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados, object Valor)
    {
        Stored_Procedure_Parametro SP_Parametro = new Stored_Procedure_Parametro();
        SP_Parametro.Nome_Parametro = Nome;
        SP_Parametro.Tipo_Dados = Tipo_Dados;
        SP_Parametro.Valor = Valor;
        Parametros.Add(SP_Parametro);
    }

    public void Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados)
    {
        Stored_Procedure_Parametro SP_Parametro = new Stored_Procedure_Parametro();
        SP_Parametro.Nome_Parametro = Nome;
        SP_Parametro.Tipo_Dados = Tipo_Dados;
        // A parameter added without a value holds DBNull and renders as NULL.
        SP_Parametro.Valor = DBNull.Value;
        Parametros.Add(SP_Parametro);
    }

    public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados, int iTamanho)
    {
        Parametro_Retorno = new Stored_Procedure_Parametro();
        Parametro_Retorno.Nome_Parametro = Nome;
        Parametro_Retorno.Tipo_Dados = Tipo_Dados;
        Parametro_Retorno.Tamanho = iTamanho;
    }

    public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados)
    {
        Parametro_Retorno = new Stored_Procedure_Parametro();
        Parametro_Retorno.Nome_Parametro = Nome;
        Parametro_Retorno.Tipo_Dados = Tipo_Dados;
        Parametro_Retorno.Tamanho = 0;
    }

    public string Pegar_TSQL_EXEC()
    {
        StringBuilder SB = new StringBuilder();
        if (Parametros.Count > 0)
            SB.AppendLine("DECLARE");
        for (int i = 0; i < Parametros.Count; i++)
        {
            Stored_Procedure_Parametro SP_Parametro = Parametros[i];
            // Example: name @Id, type Int and value 5 give @Id_ Int = 5, the type text being the
            // SqlDbType name.
            SB.Append($"{SP_Parametro.Nome_Parametro}_ {SP_Parametro.Tipo_Dados}");
            if (SP_Parametro.Tipo_Dados == SqlDbType.DateTime)
            {
                // A DateTime parameter holds a DateTime value or DBNull.
                SB.Append(SP_Parametro.Valor is DBNull ? " = NULL" : $" = '{(DateTime)SP_Parametro.Valor:yyyy-MM-dd HH:mm:ss}'");
            }
            else if (SP_Parametro.Tipo_Dados == SqlDbType.VarChar || SP_Parametro.Tipo_Dados == SqlDbType.NVarChar)
            {
                // Strings are declared MAX so any value fits; the value O'Neil gives (MAX) =
                // N'O''Neil'.
                SB.Append($"(MAX) = {Literal_TSQL(SP_Parametro.Valor)}");
            }
            else if (SP_Parametro.Tipo_Dados == SqlDbType.Char)
            {
                // Char is sized to the value's text length but at least 1, so a DBNull value gives
                // (1) = NULL.
                SB.Append($"({Math.Max(1, SP_Parametro.Valor.ToString().Length)}) = {Literal_TSQL(SP_Parametro.Valor)}");
            }
            else
            {
                SB.Append($" = {Literal_TSQL(SP_Parametro.Valor)}");
            }
            // Commas join the declarations into one DECLARE statement.
            if (i < Parametros.Count - 1)
                SB.AppendLine(",");
            else
                SB.AppendLine();
        }
        SB.AppendLine();
        SB.Append("EXEC " + Nome);
        for (int i = 0; i < Parametros.Count; i++)
        {
            Stored_Procedure_Parametro SP_Parametro = Parametros[i];
            // Each argument binds a procedure parameter to its variable, e.g. @Id = @Id_.
            SB.Append(" " + SP_Parametro.Nome_Parametro + " = " + SP_Parametro.Nome_Parametro + "_");
            if (i < Parametros.Count - 1)
                SB.Append(",");
        }

        return SB.ToString();
    }

    private static string Literal_TSQL(object Valor)
    {
        // null and DBNull both give NULL.
        if (Valor == null || Valor == DBNull.Value)
            return "NULL";
        if (Valor is bool b)
            return b ? "1" : "0";
        if (Valor is byte || Valor is short || Valor is int || Valor is long || Valor is decimal || Valor is double || Valor is float)
            return Convert.ToString(Valor, CultureInfo.InvariantCulture);
        // Other values become Unicode literals with single quotes doubled, so a quote stays inside
        // the string.
        return "N'" + Convert.ToString(Valor, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
    }

}
