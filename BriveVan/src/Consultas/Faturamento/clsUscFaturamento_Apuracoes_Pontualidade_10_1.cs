/*
 * Fetches delivery punctuality counts per contract administrator and shows them in a read-only
 * grid and as a grouped bar chart. The constructor keeps the caller's grid and chart and lays out
 * the grid's columns at once. Processar sends the employee, period and movement filters to a
 * stored procedure, binds the first result table to the grid, closes the connection, and only then
 * calls Atualizar_Grafico. That method reads its rows back from the grid's view, so the grid is
 * the state both steps share and the chart must be rebuilt after the grid's data source is set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using BriveVan.Negocios;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;


namespace BriveVan.Consultas.Faturamento
{
    internal class clsUscFaturamento_Apuracoes_Pontualidade_10_1
    {
        /// <summary>
        /// The caller owns both controls. This class configures and fills them but never creates or
        /// disposes them.
        /// </summary>
        private DevExpress.XtraGrid.GridControl myGrid_Control;
        private DevExpress.XtraCharts.ChartControl myChart_Control;

        public clsUscFaturamento_Apuracoes_Pontualidade_10_1(DevExpress.XtraGrid.GridControl objGrid_Control, DevExpress.XtraCharts.ChartControl objChart_Control)
        {
            myGrid_Control = objGrid_Control;
            myChart_Control = objChart_Control;

            // Only the grid is set up here, because the chart is rebuilt from scratch on each
            // Processar.
            Inicializar_Grid();
        }
        #region "Inicializar"
        private void Inicializar_Grid()
        {
            // The first view must be a GridView, otherwise the as cast gives null and the next
            // line throws.
            DevExpress.XtraGrid.Views.Grid.GridView objView = myGrid_Control.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
            //
            objView.Columns.Clear();
            objView.OptionsBehavior.AutoExpandAllGroups = true;
            objView.OptionsBehavior.Editable = false;
            //
            objView.OptionsView.ShowAutoFilterRow = true;
            // The footer is needed for the four Sum summaries added below.
            objView.OptionsView.ShowFooter = true;
            //
            DevExpress.XtraGrid.Columns.GridColumn colColuna;
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Administrador";
            colColuna.FieldName = "Administrador";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Total";
            colColuna.FieldName = "Qtde_Total";
            colColuna.Visible = true;
            // Footer sums show two decimals with culture-specific separators, so rows of 10 and
            // 2.5 give 12.50.
            colColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Qtde_Total", "{0:n2}");
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Antecipado";
            colColuna.FieldName = "Antecipado";
            colColuna.Visible = true;
            colColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Antecipado", "{0:n2}");
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Pontual";
            colColuna.FieldName = "Pontual";
            colColuna.Visible = true;
            colColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Pontual", "{0:n2}");
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Atrasado";
            colColuna.FieldName = "Atrasado";
            colColuna.Visible = true;
            colColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Atrasado", "{0:n2}");
            //
            objView.Columns.Add(colColuna);
        }
        /// <summary>
        /// Clears the series and titles first, so repeated calls replace the chart instead of
        /// stacking on it. It then adds four bar series and gives each of them one point per grid
        /// row. The period only feeds the subtitle and does not filter the rows.
        /// </summary>
        private void Atualizar_Grafico(DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim)
        {
            DevExpress.XtraCharts.Series objSerie_Total;
            DevExpress.XtraCharts.Series objSerie_Antecipado;
            DevExpress.XtraCharts.Series objSerie_Pontual;
            DevExpress.XtraCharts.Series objSerie_Atrasado;

            DevExpress.XtraCharts.ChartTitle objTitulo_Principal = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle objTitulo_Secundario = new DevExpress.XtraCharts.ChartTitle();

            //
            //
            myChart_Control.Series.Clear();
            //
            myChart_Control.Series.Add("Total", ViewType.Bar);
            // GetSeriesByName fetches the series just added under that name, so both strings must
            // match.
            objSerie_Total = myChart_Control.GetSeriesByName("Total");
            myChart_Control.Series.Add("Antecipado", ViewType.Bar);
            objSerie_Antecipado = myChart_Control.GetSeriesByName("Antecipado");
            myChart_Control.Series.Add("Pontual", ViewType.Bar);
            objSerie_Pontual = myChart_Control.GetSeriesByName("Pontual");
            myChart_Control.Series.Add("Atrasado", ViewType.Bar);
            objSerie_Atrasado = myChart_Control.GetSeriesByName("Atrasado");
            //
            //
            myChart_Control.Titles.Clear();
            //
            objTitulo_Principal.Text = "Pontualidade de Entrega por Administrador de Contrato";
            // Keeps the title's default font family and changes only its size.
            objTitulo_Principal.Font = new Font(objTitulo_Principal.Font.FontFamily, 12);
            myChart_Control.Titles.Add(objTitulo_Principal);

            // Both ends of the period show as day/month/four-digit year, and their times are
            // dropped.
            objTitulo_Secundario.Text = string.Format("De {0} a {1}", dPeriodo_Inicio.ToString("dd/MM/yyyy"), dPeriodo_Fim.ToString("dd/MM/yyyy"));
            objTitulo_Secundario.Font = new Font(objTitulo_Secundario.Font.FontFamily, 10);
            myChart_Control.Titles.Add(objTitulo_Secundario);
            //
            objSerie_Total.LegendTextPattern = "{V} Unidades";
            // {V} is the point's value, so a bar of 12 is labelled "12 Unidades". The other three
            // series use the same pattern.
            objSerie_Total.Label.PointOptions.Pattern = "{V} Unidades";

            objSerie_Antecipado.LegendPointOptions.Pattern = "{V} Unidades";
            objSerie_Antecipado.Label.PointOptions.Pattern = "{V} Unidades";

            objSerie_Pontual.LegendPointOptions.Pattern = "{V} Unidades";
            objSerie_Pontual.Label.PointOptions.Pattern = "{V} Unidades";

            objSerie_Atrasado.LegendPointOptions.Pattern = "{V} Unidades";
            objSerie_Atrasado.Label.PointOptions.Pattern = "{V} Unidades";

            //
            DataView dt_View = (DataView)myGrid_Control.Views[0].DataSource;
            // The rows are read through the view's DataSource cast to DataView. A null source
            // skips this loop and leaves four empty series.
            if (dt_View != null)
            {
                foreach (DataRowView objLinha in dt_View)
                {
                    DevExpress.XtraCharts.SeriesPoint objPonto;

                    // Each row gives every series one point with the same argument, the
                    // administrator's name, so the four bars for that administrator stand side by
                    // side. For example, Qtde_Total 10, Antecipado 2, Pontual 5 and Atrasado 3
                    // give bars of 10, 2, 5 and 3. A DBNull in any of these fields makes
                    // Convert.ToDecimal throw.
                    objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Administrador"].ToString(), Convert.ToDecimal(objLinha["Qtde_Total"]));
                    objSerie_Total.Points.Add(objPonto);

                    objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Administrador"].ToString(), Convert.ToDecimal(objLinha["Antecipado"]));
                    objSerie_Antecipado.Points.Add(objPonto);

                    objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Administrador"].ToString(), Convert.ToDecimal(objLinha["Pontual"]));
                    objSerie_Pontual.Points.Add(objPonto);

                    objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Administrador"].ToString(), Convert.ToDecimal(objLinha["Atrasado"]));
                    objSerie_Atrasado.Points.Add(objPonto);
                }
            }
        }

        #endregion
        #region "Ações"
        /// <summary>
        /// Loads results for the given filters, then refreshes the grid and after it the chart.
        /// </summary>
        public void Processar(clsFuncionario objFuncionario, DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim, string sMovimento)
        {
            ConexaoSqlClient objAtmos = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUscFaturamento_Apuracoes_Pontualidade_01_Processar");
            // The employee's ID goes as a Char parameter. With no employee, DBNull is sent.
            if (objFuncionario != null)
                objSP.Adicionar_Parametro("@Selo_adm_empl_fkey", SqlDbType.Char, objFuncionario.ID, false);
            else
                objSP.Adicionar_Parametro("@Selo_adm_empl_fkey", SqlDbType.Char, DBNull.Value, false);

            objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dPeriodo_Inicio, false);
            objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dPeriodo_Fim, false);
            // Null, empty and whitespace-only movement strings are all sent as DBNull, so "  " and
            // null are handled alike.
            if (string.IsNullOrWhiteSpace(sMovimento))
                objSP.Adicionar_Parametro("@Tipo_Movimento", SqlDbType.VarChar, DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@Tipo_Movimento", SqlDbType.VarChar, sMovimento, false);

            // Runs the procedure into a DataSet, and Tables[0] throws if it returns no table. The
            // chart is updated last because it reads its rows from the grid, which must already
            // hold the new table. Closing the connection first does not affect it, since the rows
            // are already loaded.
            objAtmos.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            //
            myGrid_Control.DataSource = objSP.Retorno_DataSet.Tables[0];
            //
            objAtmos.Fechar();
            //
            Atualizar_Grafico(dPeriodo_Inicio, dPeriodo_Fim);
        }
        #endregion
    }
}
