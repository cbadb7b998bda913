using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Componentes.SQL_Editor;

namespace BriveVan.Componentes.CALTARIXStoredProcedure
{
    /// <summary>
    /// The T-SQL of one stored procedure, read from the server into the SQL editor's T-SQL pane; the edited text goes back
    /// as ALTER PROCEDURE, one batch per GO.
    /// </summary>
    public class uscSP : UserControl
    {
        /// <summary>Comments and strings are matched too, so a CREATE inside them is left alone.</summary>
        private static readonly Regex myCriacao = new Regex(@"--[^\r\n]*|/\*.*?\*/|'(?:[^']|'')*'|\bCREATE(\s+)(PROC(EDURE)?)\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly uscSQL_Editor_Query_TSQL uscSQL_Editor_Query_TSQL_SP = new uscSQL_Editor_Query_TSQL { Dock = DockStyle.Fill, Name = "uscSQL_Editor_Query_TSQL_SP" };

        public uscSP()
        {
            Controls.Add(uscSQL_Editor_Query_TSQL_SP);
        }

        /// <summary>Reads the procedure's text (sp_helptext); the error is returned, not thrown.</summary>
        public Exception Carregar(string sStored_Procedure)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_helptext");
                objSP.Adicionar_Parametro("@objname", SqlDbType.NVarChar, sStored_Procedure, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                uscSQL_Editor_Query_TSQL_SP.TSQL = string.Concat(objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>The edited text with its CREATE PROCEDURE turned into ALTER PROCEDURE (the procedure exists), split at GO.</summary>
        public List<StringBuilder> Pegar_TSQL_Criacao_Procedure()
        {
            bool bTrocado = false;
            string sTSQL = myCriacao.Replace(uscSQL_Editor_Query_TSQL_SP.TSQL, m =>
            {
                if (bTrocado || !m.Groups[1].Success) { return m.Value; }
                bTrocado = true;
                return "ALTER" + m.Groups[1].Value + m.Groups[2].Value;
            });
            return SQLRun.Separar_Lotes(sTSQL).Where(l => !string.IsNullOrWhiteSpace(l.Texto)).Select(l => new StringBuilder(l.Texto)).ToList();
        }
    }
}
