/*
 * Collects a named procedure's input parameters and an optional return parameter, and renders the
 * call as a T-SQL script of DECLARE and EXEC statements. Callers chain Adicionar_Parametro calls,
 * which append to Parametros in call order. That order is both the declaration order and the EXEC
 * argument order. When Permite_Nulo is set, known placeholder values become DBNull before they are
 * stored. The result properties are only holders: this class creates the empty DataSet and leaves
 * filling them to its users.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace CALTARIX
{
    public class Stored_Procedure
    {
        public string Nome { get; set; }

        public List<Stored_Procedure_Parametro> Parametros { get; set; } = new List<Stored_Procedure_Parametro>();

        /// <summary>
        /// Set only through Adicionar_Parametro_Retorno, where each call replaces the previous one;
        /// Pegar_TSQL_EXEC never writes it.
        /// </summary>
        public Stored_Procedure_Parametro Parametro_Retorno { get; private set; }

        public object Retorno_Valor { get; set; }

        public Microsoft.Data.SqlClient.SqlDataReader Retorno_SqlDataReader { get; set; }

        public DataSet Retorno_DataSet { get; set; }

        public int Registros_Afetados { get; set; }

        public Stored_Procedure(string strNome)
        {
            this.Nome = strNome;
            // Retorno_DataSet starts as an empty DataSet rather than null, and the finalizer
            // disposes it.
            this.Retorno_DataSet = new DataSet();
        }

        ~Stored_Procedure()
        {
            this.Retorno_DataSet.Dispose();
        }

        public Stored_Procedure Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados, object Valor, bool Permite_Nulo = false)
        {
            Stored_Procedure_Parametro par = new Stored_Procedure_Parametro();

            par.Nome_Parametro = Nome;
            par.Tipo_Dados = Tipo_Dados;

            // Forçando DBNull em caso de padrão conhecido:
            // Char ou VarChar= String.Empty
            // Date = DateTime.MinValue
            // DateTime = DateTime.MinValue
            // DateTime2 = DateTime.MinValue
            // DateTimeOffset = DateTimeOffset.MinValue
            // Decimal = double.MinValue
            // Money = double.MinValue
            // Float = double.MinValue
            // Real = float.MinValue
            // int = int.MinValue
            // SmallInt = short.MinValue
            // BigInt= long.MinValue

            if (Permite_Nulo)
            {
                // Null is tested first so the later branches never call ToString or Convert on
                // null. The branch is chosen by Tipo_Dados, and its Convert call must succeed for
                // the value; for example, an Int value beyond the Int32 range throws instead of
                // being stored.
                if (Valor == null)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Char && Valor.ToString().Trim() == string.Empty)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.VarChar && Valor.ToString().Trim() == string.Empty)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Date && Convert.ToDateTime(Valor) == DateTime.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTime && Convert.ToDateTime(Valor) == DateTime.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTime2 && Convert.ToDateTime(Valor) == DateTime.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.SmallDateTime && Convert.ToDateTime(Valor) == DateTime.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTimeOffset && (Valor is DateTimeOffset offs) && offs == DateTimeOffset.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Decimal && Convert.ToDouble(Valor) == double.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Money && Convert.ToDouble(Valor) == double.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Float && Convert.ToDouble(Valor) == double.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Real && Convert.ToSingle(Valor) == float.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Int && Convert.ToInt32(Valor) == int.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.SmallInt && Convert.ToInt16(Valor) == short.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.BigInt && Convert.ToInt64(Valor) == long.MinValue)
                {
                    par.Valor = DBNull.Value;
                }
                else
                {
                    // Any value that is not its type's placeholder is stored unchanged.
                    par.Valor = Valor;
                }
            }
            else
            {
                par.Valor = Valor;
            }

            // Adiciona na lista
            this.Parametros.Add(par);
            return this;
        }

        public Stored_Procedure Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados)
        {
            Stored_Procedure_Parametro par = new Stored_Procedure_Parametro();

            par.Nome_Parametro = Nome;
            par.Tipo_Dados = Tipo_Dados;
            // Storing DBNull makes the script declare this variable as NULL.
            par.Valor = DBNull.Value;

            // Adiciona na lista
            this.Parametros.Add(par);
            return this;
        }

        public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados, int iTamanho)
        {
            this.Parametro_Retorno = new Stored_Procedure_Parametro();
            this.Parametro_Retorno.Nome_Parametro = Nome;
            this.Parametro_Retorno.Tipo_Dados = Tipo_Dados;
            this.Parametro_Retorno.Tamanho = iTamanho;
        }

        /// <summary>
        /// Tipo_Dados defaults to Int; Tamanho 0 means no size.
        /// </summary>
        public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados = SqlDbType.Int)
        {
            this.Parametro_Retorno = new Stored_Procedure_Parametro();
            this.Parametro_Retorno.Nome_Parametro = Nome;
            this.Parametro_Retorno.Tipo_Dados = Tipo_Dados;
            this.Parametro_Retorno.Tamanho = 0;
        }

        public string Pegar_TSQL_EXEC()
        {
            StringBuilder sqlPrevia = new StringBuilder();

            if (this.Parametros.Count > 0)
                sqlPrevia.AppendLine("DECLARE");
            // Adiciona parametros
            for (int iParam = 0; iParam < this.Parametros.Count; iParam++)
            {
                Stored_Procedure_Parametro Param = this.Parametros[iParam];
                sqlPrevia.Append($"{Param.Nome_Parametro}_ {Param.Tipo_Dados}");

                // The SqlDbType name is the declared SQL type. A DateTime value must be a DateTime
                // or DBNull and is written in a fixed pattern whatever the current culture. Char
                // takes its length from the text, at least 1, so "AB" declares Char(2).
                if (Param.Tipo_Dados == SqlDbType.DateTime)
                    sqlPrevia.Append(Param.Valor is DBNull ? " = NULL" : $" = '{(DateTime)Param.Valor:yyyy-MM-dd HH:mm:ss}'");
                else if (Param.Tipo_Dados == SqlDbType.VarChar || Param.Tipo_Dados == SqlDbType.NVarChar)
                    sqlPrevia.Append($"(MAX) = {Literal_TSQL(Param.Valor)}");
                else if (Param.Tipo_Dados == SqlDbType.Char)
                    sqlPrevia.Append($"({Math.Max(1, Param.Valor.ToString().Length)}) = {Literal_TSQL(Param.Valor)}");
                else
                    sqlPrevia.Append($" = {Literal_TSQL(Param.Valor)}");

                // No comma after the last declaration. With no parameters at all, neither DECLARE
                // nor declarations are written, and the script is just EXEC and the name.
                if (iParam < this.Parametros.Count - 1)
                    sqlPrevia.AppendLine(",");
                else
                    sqlPrevia.AppendLine();
            }
            sqlPrevia.AppendLine();
            sqlPrevia.Append("EXEC " + this.Nome);
            for (int iParam = 0; iParam < this.Parametros.Count; iParam++)
            {
                Stored_Procedure_Parametro Param = this.Parametros[iParam];
                sqlPrevia.Append(" " + Param.Nome_Parametro + " = " + Param.Nome_Parametro + "_");
                if (iParam < this.Parametros.Count - 1)
                    sqlPrevia.Append(",");
            }
            return sqlPrevia.ToString();
        }

        /// <summary>
        /// Numbers use the invariant culture, so 1.5 stays 1.5 under a comma-decimal culture. A
        /// bool becomes 1 or 0. Anything else is quoted with each ' doubled, including a Date or
        /// DateTime2 value, which is written in invariant format.
        /// </summary>
        private static string Literal_TSQL(object Valor)
        {
            if (Valor == null || Valor == DBNull.Value)
                return "NULL";
            if (Valor is bool b)
                return b ? "1" : "0";
            if (Valor is byte || Valor is short || Valor is int || Valor is long || Valor is decimal || Valor is double || Valor is float)
                return Convert.ToString(Valor, CultureInfo.InvariantCulture);
            return "'" + Convert.ToString(Valor, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
}
