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
            Nome = sStored_Procedure;
            try
            {
                string sNomeSeguro = (Nome ?? string.Empty).Replace("'", "''");

                DataSet oDataSet = objConexao.Carregar_DataSet("EXEC sp_helptext N'" + sNomeSeguro + "'");

                this.TSQL_Header = new List<string>();
                this.TSQL_Completo = new List<string>();
                this.TSQL_Body = new List<string>();

                bool iBeginBody = false;

                foreach (DataRow dr in oDataSet.Tables[0].Rows)
                {
                    string value = dr[0].ToString();
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        this.TSQL_Completo.Add(value);

                        if (!iBeginBody)
                        {
                            this.TSQL_Header.Add(value);
                            // Detecta o início do body da stored procedure
                            if (value.Trim().ToUpper() == "AS")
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

        public string Nome { get; private set; } = string.Empty;
    }
}
