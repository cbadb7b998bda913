/*
 * Loads the rows of a metadata table through a ConexaoSqlClient connection and turns each row into
 * a column on a DevExpress grid view. Each column takes its field name from the row's cired_campo
 * value and its caption from cired_campo_nome. A keyword found in cired_campo sets the column's
 * format and alignment. The table name and the optional ordering text are checked against regular
 * expressions before they are joined into the SQL text.
 */
using CALTARIX;
using System;
using CALTARIX.Extensions;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Compras.Cotacao_Online
{
    public static class Ex
    {
        private enum eTipo
        {
            Varchar,
            Numeric,
            Datetime,
            Bit
        }

        /// <summary>
        /// Accepts only word characters, dots and square brackets, so "dbo.[Tabela]" passes while
        /// any name with spaces, quotes or semicolons is rejected.
        /// </summary>
        private static readonly Regex regTabela = new Regex(@"^[\w\.\[\]]+$");
        /// <summary>
        /// Adds whitespace and commas to the table pattern, so a list such as "campo1, campo2 DESC"
        /// passes.
        /// </summary>
        private static readonly Regex regOrdenacao = new Regex(@"^[\w\.\[\]\s,]+$");


        public static void CALTARIX_Teste(this DevExpress.XtraGrid.Views.Grid.GridView objGridView, ConexaoSqlClient objConexao, string sTabela, string sOrderByField = "")
        {
            eTipo meuEnum;

            // The check runs only when a table name is given.
            if (!String.IsNullOrEmpty(sTabela) && !regTabela.IsMatch(sTabela))
                throw new ArgumentException("Nome de tabela inválido.", nameof(sTabela));

            String sSql = "SELECT * FROM " + sTabela;
            if (sOrderByField.IsNullOrEmpty() == false)
            {
                if (!regOrdenacao.IsMatch(sOrderByField))
                    throw new ArgumentException("Campo de ordenação inválido.", nameof(sOrderByField));
                sSql = sSql + " ORDER BY " + sOrderByField;
            }

            // Only the first table of the returned DataSet is read, one grid column per row, in
            // the order the query returns them.
            DataSet objDataSet = objConexao.Carregar_DataSet(sSql);
            foreach (DataRow row in objDataSet.Tables[0].Rows)
            {
                meuEnum = eTipo.Varchar;
                // The tests run in order and the first match wins, so a value containing both
                // "NUMERIC" and "BIT" becomes Numeric, and a value matching none stays Varchar.
                if (row["cired_campo"].ToString().ToUpper().Contains("NUMERIC"))
                    meuEnum = eTipo.Numeric;
                else if (row["cired_campo"].ToString().ToUpper().Contains("DATETIME"))
                    meuEnum = eTipo.Datetime;
                else if (row["cired_campo"].ToString().ToUpper().Contains("BIT"))
                    meuEnum = eTipo.Bit;


                DevExpress.XtraGrid.Columns.GridColumn objGridColumn;
                // Banded views get a BandedGridColumn, and every other view gets a plain
                // GridColumn.
                if (objGridView is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)
                {
                    objGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                }
                else
                {
                    objGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                }

                objGridColumn.FieldName = row["cired_campo"].ToString();
                objGridColumn.Caption = row["cired_campo_nome"].ToString();



                objGridColumn.Visible = true;
                if (meuEnum == eTipo.Varchar)
                {
                    objGridColumn.Width = 100;
                }
                else if (meuEnum == eTipo.Numeric)
                {
                    // Numeric columns get right alignment for both header and cells, while date
                    // and bit columns below are centred.
                    objGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    objGridColumn.Width = 100;
                    objGridColumn.AppearanceHeader.Options.UseTextOptions = true;
                    objGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    objGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                }
                else if (meuEnum == eTipo.Datetime)
                {
                    objGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    objGridColumn.Width = 100;
                    objGridColumn.AppearanceHeader.Options.UseTextOptions = true;
                    objGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    objGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }
                else if (meuEnum == eTipo.Bit)
                {
                    objGridColumn.Width = 100;
                    objGridColumn.AppearanceHeader.Options.UseTextOptions = true;
                    objGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    objGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }
                else
                {
                    objGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    objGridColumn.Width = 100;
                }
                // The column is appended to the view's existing Columns collection, which is not
                // cleared first.
                objGridView.Columns.Add(objGridColumn);
            }
        }
    }
}
