using System;
using System.Data;
using System.Data.OleDb;

namespace BriveVan.Negocios.Importador
{
    /// <summary>
    /// Classe responsável pelos métodos Excel de Importação
    /// </summary>
    /// <remarks>
    /// Pré-Requisito: Office 12 Runtime - http://www.microsoft.com/en-us/download/details.aspx?id=13255
    /// </remarks>
    public partial class clsImportador
    {
        /// <summary>
        /// Classe responsável pelos métodos Excel de Importação
        /// </summary>
        /// <remarks>
        /// Pré-Requisito: Office 12 Runtime - http://www.microsoft.com/en-us/download/details.aspx?id=13255
        /// </remarks>
        public class Excel
        {
            /// <summary>
            /// Reads one sheet into dsDataSet and returns null, or returns the exception. dsDataSet
            /// is never null, even on failure.
            /// </summary>
            public static Exception Carregar_DataSet(out System.Data.DataSet dsDataSet, string sArquivo, string sPlanilha, bool bIgnorar_Primeira_Linha)
            {
                dsDataSet = new System.Data.DataSet();
                try
                {
                    OleDbConnectionStringBuilder objConexaoBuilder = new OleDbConnectionStringBuilder();
                    objConexaoBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
                    objConexaoBuilder.DataSource = sArquivo ?? string.Empty;
                    // HDR=NO keeps the first sheet row as data. That is why the optional removal
                    // below exists and why column names are replaced.
                    objConexaoBuilder["Extended Properties"] = "Excel 12.0 Xml;HDR=NO;";
                    string sConexao = objConexaoBuilder.ConnectionString;

                    // The "$" suffix addresses a whole worksheet. Removing "]" keeps the name from
                    // closing the bracketed identifier early.
                    string sSQL = string.Format("SELECT * FROM [{0}$]", (sPlanilha ?? string.Empty).Replace("]", string.Empty));

                    OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(sSQL, sConexao);
                    objDataAdapter.Fill(dsDataSet);

                    // Caso tenha que fazer o tratamento da Primeira Linha
                    if (dsDataSet.Tables.Count > 0)
                    {
                        //Remove Primeira Linha do DataSet
                        if (bIgnorar_Primeira_Linha)
                        {
                            // Throws when the sheet has no rows. The catch turns this into a
                            // returned exception.
                            dsDataSet.Tables[0].Rows.Remove(dsDataSet.Tables[0].Rows[0]);
                            dsDataSet.Tables[0].AcceptChanges();
                        }

                        //Renomeia Colunas para ColN a partir da primeira coluna. Para garantir o match no resultado.
                        int iColuna = 1;
                        // Columns become Col1, Col2 and so on by position, so callers match
                        // columns by their index and not by the sheet headers.
                        foreach (System.Data.DataColumn Coluna in dsDataSet.Tables[0].Columns)
                        {
                            Coluna.ColumnName = String.Format("Col{0}", iColuna++);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }
    }
}
