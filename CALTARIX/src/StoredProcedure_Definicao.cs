/*
 * Loads a stored procedure's source text and parameter list from SQL Server. CALTARIX_Carregar
 * reads the text with sp_helptext and splits it at the first standalone AS into header and body
 * lines. It drops the last RETURN line from the body and queries the system catalog for the
 * parameters. Errors are returned, not thrown. The Pegar_ methods join the stored lines back into
 * strings, so a load must run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace CALTARIX
{
    public class StoredProcedure_Definicao
    {
        public List<string> TSQL_Header { get; private set; }

        public List<string> TSQL_Body { get; private set; }

        public List<string> TSQL_Completo { get; private set; }

        public DataTable Parametros { get; private set; }

        public Exception CALTARIX_Carregar(ConexaoSqlClient objConexao, string sStored_Procedure)
        {
            // Nome is set before the try, so it keeps the requested name even when loading fails.
            Nome = sStored_Procedure;
            try
            {
                // Doubling single quotes lets the name sit inside the quoted literals of both
                // queries below.
                string sNomeSeguro = (Nome ?? string.Empty).Replace("'", "''");

                DataSet oDataSet = objConexao.Carregar_DataSet("EXEC sp_helptext N'" + sNomeSeguro + "'");

                this.TSQL_Header = new List<string>();
                this.TSQL_Completo = new List<string>();
                this.TSQL_Body = new List<string>();

                bool iBeginBody = false;

                foreach (DataRow dr in oDataSet.Tables[0].Rows)
                {
                    string value = dr[0].ToString();
                    // Blank rows are skipped entirely, so they appear in none of the three lists.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        this.TSQL_Completo.Add(value);

                        if (!iBeginBody)
                        {
                            // Detecta o início do body da stored procedure
                            int iPosAS = Posicao_AS(value);
                            // Text after AS on the same line goes to the body. For example,
                            // "CREATE PROC dbo.P @a INT AS SELECT 1" splits into the header
                            // "CREATE PROC dbo.P @a INT AS" and the body " SELECT 1". When AS ends
                            // the line, the whole line is header.
                            string sResto = iPosAS < 0 ? string.Empty : value.Substring(iPosAS + 2);
                            if (iPosAS < 0 || string.IsNullOrWhiteSpace(sResto))
                            {
                                this.TSQL_Header.Add(value);
                            }
                            else
                            {
                                this.TSQL_Header.Add(value.Substring(0, iPosAS + 2));
                                this.TSQL_Body.Add(sResto);
                            }
                            if (iPosAS >= 0)
                            {
                                iBeginBody = true;
                            }
                        }
                        else
                        {
                            this.TSQL_Body.Add(value);
                        }
                    }
                }

                // Searches from the end and removes only the last line that reads exactly RETURN
                // once trimmed and upper-cased.
                for (int i = this.TSQL_Body.Count - 1; i >= 0; i--)
                {
                    if (this.TSQL_Body[i].Trim().ToUpper() == "RETURN")
                    {
                        this.TSQL_Body.RemoveAt(i);
                        break;
                    }
                }

                // Código da consulta para descobrir os parametros da Stored

                StringBuilder SQL = new StringBuilder();

                SQL.Append("SELECT ");
                SQL.Append("    pa.parameter_id AS [Order],");
                SQL.Append("    pa.name AS [name],");
                SQL.Append("    t.name AS [type],");
                SQL.Append("    pa.max_length,");
                SQL.Append("    pa.precision,");
                SQL.Append("    pa.scale,");
                SQL.Append("    pa.is_output,");
                SQL.Append("    '' AS Entrada ");
                SQL.Append("FROM sys.parameters AS pa ");
                SQL.Append("INNER JOIN sys.procedures AS p on pa.object_id = p.object_id ");
                SQL.Append("INNER JOIN sys.types AS t on pa.system_type_id = t.system_type_id AND pa.user_type_id = t.user_type_id ");
                SQL.Append("WHERE p.name = '" + sNomeSeguro + "' ");
                SQL.Append("ORDER BY pa.parameter_id");

                this.Parametros = objConexao.Carregar_DataSet(SQL.ToString()).Tables[0];

                return null; // OK
            }
            catch (Exception ex)
            {
                // On failure the lists are replaced with empty ones and Parametros becomes null,
                // so the Pegar_ methods return empty strings rather than old text.
                this.TSQL_Header = new List<string>();
                this.TSQL_Completo = new List<string>();
                this.TSQL_Body = new List<string>();
                this.Parametros = null;
                return (ex);
            }
        }

        public string Pegar_TSQL_Completo()
        {
            StringBuilder os = new StringBuilder();

            // Rows are joined with no separator, so any line breaks come only from the row text
            // itself.
            foreach (string TSQL in this.TSQL_Completo)
                os.Append(TSQL);

            return os.ToString();
        }

        public string Pegar_TSQL_Body()
        {
            StringBuilder os = new StringBuilder();

            foreach (string TSQL in this.TSQL_Body)
                os.Append(TSQL);

            return os.ToString();
        }

        public string Pegar_TSQL_Header()
        {
            StringBuilder os = new StringBuilder();

            foreach (string TSQL in this.TSQL_Header)
                os.Append(TSQL);

            return os.ToString();
        }

        private static int Posicao_AS(string sLinha)
        {
            string sUpper = sLinha.ToUpperInvariant();
            int iFim = sUpper.IndexOf("--");
            if (iFim < 0) iFim = sUpper.Length;
            for (int i = 0; i + 2 <= iFim; i++)
            {
                if (sUpper[i] == 'A' && sUpper[i + 1] == 'S'
                    && (i == 0 || (!char.IsLetterOrDigit(sUpper[i - 1]) && sUpper[i - 1] != '_' && sUpper[i - 1] != '@'))
                    && (i + 2 == sUpper.Length || (!char.IsLetterOrDigit(sUpper[i + 2]) && sUpper[i + 2] != '_')))
                {
                    // Not EXECUTE AS, nor a parameter declared as "@p AS type".
                    string sAntes = sUpper.Substring(0, i).TrimEnd();
                    if (!sAntes.EndsWith("EXECUTE") && !sAntes.EndsWith("EXEC")
                        && !System.Text.RegularExpressions.Regex.IsMatch(sAntes, @"@\w+$"))
                        return i;
                }
            }
            return -1;
        }

        public string Nome { get; private set; } = string.Empty;
    }
}
