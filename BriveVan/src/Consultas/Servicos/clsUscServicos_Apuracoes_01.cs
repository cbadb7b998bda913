/*
 * Fetches planned versus actual hours per criticality from a stored procedure, shows them in a
 * DevExpress grid and mirrors the same rows as bar series in a chart. The constructor fixes the
 * grid columns, whose field names must match the procedure's result columns. Processar binds the
 * result table to the grid, then calls Atualizar_Grafico, which reads the rows back from the
 * grid's first view, so the chart reflects what was just bound. Absent filters are sent as DBNull,
 * and a start date of DateTime.MinValue means no period.
 */
using System;
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using System.Data;
using static BriveVan.Util;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraCharts;
using System.Drawing;

namespace BriveVan.Consultas.Servicos
{
    class clsUscServicos_Apuracoes_01
    {

        /// <summary>
        /// Both controls come from the caller; Processar fills the grid, and the chart is rebuilt
        /// from the grid's data on each call.
        /// </summary>
        private GridControl myGrid_Control;
        private ChartControl myChart_Control;


        public clsUscServicos_Apuracoes_01(GridControl objGrid_Control, ChartControl objChart_Control)
        {
            this.myGrid_Control = objGrid_Control;
            this.myChart_Control = objChart_Control;
            Inicializar_Grid();
        }

        private void Inicializar_Grid()
        {
            // The grid's first view is cast to GridView; its columns are cleared so only the four
            // bound columns below remain.
            GridView objGrid = (myGrid_Control.Views[0] as GridView);
            
            objGrid.Columns.Clear();
            objGrid.OptionsBehavior.AutoExpandAllGroups = true;
            objGrid.OptionsBehavior.Editable = false;
            objGrid.OptionsView.ShowAutoFilterRow = true;
            objGrid.OptionsView.ShowFooter = true;

            // Criticidade
            GridColumn objColumn = new GridColumn();
            objColumn.Caption = "Criticidade";
            objColumn.FieldName = "Criticidade";
            objColumn.Visible = true;
            objGrid.Columns.Add(objColumn);

            // Total Previsto
            objColumn = new GridColumn();
            objColumn.Caption = "Total Previsto [Hrs]";
            objColumn.FieldName = "Total_Previsto";
            objColumn.Visible = true;
            objColumn.DisplayFormat.FormatType = FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "n2";
            // The footer sums each column over all rows. For Perc_Desvio this is the plain sum of
            // the row percentages: rows of 10 and -5 show 5.00.
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Previsto", "{0:n2}");
            objGrid.Columns.Add(objColumn);

            // Total Realizado
            objColumn = new GridColumn();
            objColumn.Caption = "Total Realizado";
            objColumn.FieldName = "Total_Realizado";
            objColumn.Visible = true;
            objColumn.DisplayFormat.FormatType = FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "n2";
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Realizado", "{0:n2}");
            objGrid.Columns.Add(objColumn);

            // Desvio
            objColumn = new GridColumn();
            objColumn.Caption = "%Desvio";
            objColumn.FieldName = "Perc_Desvio";
            objColumn.Visible = true;
            objColumn.DisplayFormat.FormatType = FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "n2";
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Perc_Desvio", "{0:n2}");
            objGrid.Columns.Add(objColumn);
        }

        /// <summary>
        /// Rebuilds the chart from scratch, clearing series and titles first so repeated calls do
        /// not stack bars or titles. The employee title appears only when an employee is passed,
        /// and Carregar runs only if the employee is not yet loaded.
        /// </summary>
        private void Atualizar_Grafico(DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim, BriveVan.Objetos.clsFuncionario objFuncionario)
        {
            Series objSerieP;
            Series objSerieR;
            Series objSerieD;
            ChartTitle objTitulo2 = new ChartTitle();

            myChart_Control.Series.Clear();  // Apagar os dados atuais
            myChart_Control.Series.Add("Previsto", ViewType.Bar);
            objSerieP = myChart_Control.GetSeriesByName("Previsto");

            myChart_Control.Series.Add("Realizado", ViewType.Bar);
            objSerieR = myChart_Control.GetSeriesByName("Realizado");

            myChart_Control.Series.Add("%Desvio", ViewType.Bar);
            objSerieD = myChart_Control.GetSeriesByName("%Desvio");

            myChart_Control.Titles.Clear(); //limpa todos os títulos do gráfico

            //AREA DO CABEÇALHO
            //Titulo 1 - Título do Gráfico
            ChartTitle objTitulo = new ChartTitle();
            objTitulo.Text = "Gráfico Indicador de Eficiência";
            objTitulo.Font = new Font(objTitulo.Font.FontFamily, 12);
            myChart_Control.Titles.Add(objTitulo);

            //Titulo 2 - Informações do período
            if (dPeriodo_Inicio != DateTime.MinValue)
            {
                // A start of DateTime.MinValue is the same no-period marker Processar uses; the
                // end date is then not shown.
                objTitulo2.Text = string.Format("De {0} a {1}", dPeriodo_Inicio.ToString("dd/MM/yyyy"), dPeriodo_Fim.ToString("dd/MM/yyyy"));
            }
            else
            {
                objTitulo2.Text = "Sem Período Definido";
            }

            objTitulo2.Font = new Font(objTitulo2.Font.FontFamily, 10);
            myChart_Control.Titles.Add(objTitulo2);

            //Titulo 3 - Informações do Responsável
            if (objFuncionario != null)
            {
                if (objFuncionario.Carregado == false)
                {
                    objFuncionario.Carregar();
                }

                ChartTitle objTitulo4 = new ChartTitle();

                objTitulo4.Font = new Font(objTitulo.Font.FontFamily, 10);
                objTitulo4.Text = objFuncionario.Nome;
                myChart_Control.Titles.Add(objTitulo4);
            }

            // {V} is replaced by each point's value, so a planned value of 8 reads as 8 Horas and
            // a deviation of 12.5 as 12.5%.
            objSerieP.LegendPointOptions.Pattern = "{V} Horas";
            objSerieP.Label.PointOptions.Pattern = "{V} Horas";
            objSerieR.LegendPointOptions.Pattern = "{V} Horas";
            objSerieR.Label.PointOptions.Pattern = "{V} Horas";
            objSerieD.LegendPointOptions.Pattern = "{V}%";
            objSerieD.Label.PointOptions.Pattern = "{V}%";
            // Rows are read back from the grid's view rather than from the procedure result. If
            // that source is null, the chart keeps its titles and three empty series.
            DataView myView = (DataView)myGrid_Control.Views[0].DataSource;
            if (myView != null)
            {
                // Each row adds one point to each series under the same Criticidade argument, so a
                // row's bars sit side by side. For example, Alta with 8, 6 and -25 gives bars
                // labelled 8 Horas, 6 Horas and -25%.
                foreach (DataRowView objLinha in myView)
                {
                    //Série 1 - Previsto
                    SeriesPoint objPonto;
                    objPonto = new SeriesPoint(objLinha["Criticidade"].ToString(), Convert.ToDecimal(objLinha["Total_Previsto"]));
                    objSerieP.Points.Add(objPonto);

                    //Série 2 - Realizado
                    objPonto = new SeriesPoint(objLinha["Criticidade"].ToString(), Convert.ToDecimal(objLinha["Total_Realizado"]));
                    objSerieR.Points.Add(objPonto);

                    objPonto = new SeriesPoint(objLinha["Criticidade"].ToString(), Convert.ToDecimal(objLinha["Perc_Desvio"]));
                    objSerieD.Points.Add(objPonto);
                }
            }
        }

        /// <summary>
        /// Each optional filter goes to the procedure as DBNull when it is not given.
        /// </summary>
        public void Processar(DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim, BriveVan.Objetos.clsFuncionario objFuncionario_Responsavel, BriveVan.Objetos.clsOrdem_Servico_Tipo objOS_Tipo)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUscServicos_Apuracoes_01_Processar");

            if (objFuncionario_Responsavel != null)
                objSP.Adicionar_Parametro("@Oser_responsavel_empl_Fkey", SqlDbType.Char, objFuncionario_Responsavel.ID, false);
            else
                objSP.Adicionar_Parametro("@Oser_responsavel_empl_Fkey", SqlDbType.Char, DBNull.Value, false);

            if (objOS_Tipo != null)
                objSP.Adicionar_Parametro("@Oser_osti_fkey", SqlDbType.Char, objOS_Tipo.ID, false);
            else
                objSP.Adicionar_Parametro("@Oser_osti_fkey", SqlDbType.Char, DBNull.Value, false);

            // DateTime.MinValue marks no period: both dates are then sent as DBNull, so
            // dPeriodo_Fim is only sent together with a real start.
            if (dPeriodo_Inicio != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dPeriodo_Inicio, false);
                objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dPeriodo_Fim, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, DBNull.Value, false);
                objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, DBNull.Value, false);
            }

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            // Only the first table of the result is bound.
            myGrid_Control.DataSource = objSP.Retorno_DataSet.Tables[0];

            if (objFuncionario_Responsavel != null)
            {
                // A fresh employee object is built from the ID on this connection, so its name can
                // load inside Atualizar_Grafico before the connection closes below.
                clsFuncionario objFuncionario = new clsFuncionario(Sessao.Sessao_Atual, objConexao);
                objFuncionario.ID = objFuncionario_Responsavel.ID;

                Atualizar_Grafico(dPeriodo_Inicio, dPeriodo_Fim, objFuncionario);
                objFuncionario = null;
            }
            else
            {
                Atualizar_Grafico(dPeriodo_Inicio, dPeriodo_Fim, null);
            }

            objConexao.Fechar();
            objConexao = null;
            objSP = null;
        }
    }
}
