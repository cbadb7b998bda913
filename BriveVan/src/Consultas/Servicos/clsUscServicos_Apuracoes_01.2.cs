/*
 * Fills a grid and a bar chart with forecast versus realised hours per criticality, using one
 * stored procedure. Processar runs the query with optional filters, binds the first table to the
 * grid, then calls Atualizar_Grafico. That method reads the rows back from the grid's first view
 * rather than from the query result. The query must return columns named Criticidade,
 * Total_Previsto, Total_Realizado and Perc_Desvio, since the grid columns and chart points read
 * them by those names.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using System;
using System.Data;
using System.Drawing;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
namespace BriveVan.Consultas.Servicos
{
	internal class clsUscServicos_Apuracoes_01
	{
		private DevExpress.XtraGrid.GridControl myGrid_Control;
		private DevExpress.XtraCharts.ChartControl myChart_Control;

		public clsUscServicos_Apuracoes_01(DevExpress.XtraGrid.GridControl objGrid_Control, DevExpress.XtraCharts.ChartControl objChart_Control)
		{
			myGrid_Control = objGrid_Control;
			myChart_Control = objChart_Control;

			// Grid columns are defined once here; each Processar call only rebinds data.
			Inicializar_Grid();
		}

		private void Inicializar_Grid()
		{
			// With the "as" cast, a first view that is not a GridView gives null, and the next
			// line throws.
			DevExpress.XtraGrid.Views.Grid.GridView objGrid_View = myGrid_Control.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

			objGrid_View.Columns.Clear();

			objGrid_View.OptionsBehavior.AutoExpandAllGroups = true;
			objGrid_View.OptionsBehavior.Editable = false;

			objGrid_View.OptionsView.ShowAutoFilterRow = true;
			objGrid_View.OptionsView.ShowFooter = true;

			GridColumn objColuna = new GridColumn();
			objColuna.Caption = "Criticidade";
			objColuna.FieldName = "Criticidade";
			objColuna.Visible = true;
			objGrid_View.Columns.Add(objColuna);

			objColuna = new GridColumn();
			objColuna.Caption = "Total Previsto [Hrs]";
			objColuna.FieldName = "Total_Previsto";
			objColuna.Visible = true;
			objColuna.DisplayFormat.FormatType = FormatType.Numeric;
			objColuna.DisplayFormat.FormatString = "n2";
			objColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Previsto", "{0:n2}");
			objGrid_View.Columns.Add(objColuna);

			objColuna = new GridColumn();
			objColuna.Caption = "Total Realizado";
			objColuna.FieldName = "Total_Realizado";
			objColuna.Visible = true;
			objColuna.DisplayFormat.FormatType = FormatType.Numeric;
			objColuna.DisplayFormat.FormatString = "n2";
			objColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total_Realizado", "{0:n2}");
			objGrid_View.Columns.Add(objColuna);

			objColuna = new GridColumn();
			objColuna.Caption = "%Desvio";
			objColuna.FieldName = "Perc_Desvio";
			objColuna.Visible = true;
			objColuna.DisplayFormat.FormatType = FormatType.Numeric;
			objColuna.DisplayFormat.FormatString = "n2";
			// The footer sums the percentages like the hour columns, e.g. rows of 10 and 20 show
			// 30.00.
			objColuna.Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Perc_Desvio", "{0:n2}");
			objGrid_View.Columns.Add(objColuna);
		}

		/// <summary>
		/// Rebuilds all series and titles on each call, so repeated calls do not stack points.
		/// </summary>
		private void Atualizar_Grafico(DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim, clsFuncionario objFuncionario)
		{
			DevExpress.XtraCharts.Series objSerie_Previsto;
			DevExpress.XtraCharts.Series objSerie_Realizado;
			DevExpress.XtraCharts.Series objSerie_Desvio;
			DevExpress.XtraCharts.ChartTitle objTitleGraphico = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.ChartTitle objTitle_Periodo = new DevExpress.XtraCharts.ChartTitle();

			myChart_Control.Series.Clear();

			// Each series is added by name and fetched back by the same name, so the three names
			// must stay distinct.
			myChart_Control.Series.Add("Previsto", ViewType.Bar);
			objSerie_Previsto = myChart_Control.GetSeriesByName("Previsto");
			myChart_Control.Series.Add("Realizado", ViewType.Bar);
			objSerie_Realizado = myChart_Control.GetSeriesByName("Realizado");
			myChart_Control.Series.Add("%Desvio", ViewType.Bar);
			objSerie_Desvio = myChart_Control.GetSeriesByName("%Desvio");

			myChart_Control.Titles.Clear();
			objTitleGraphico.Text = "Gráfico Indicador de Eficiência";
			objTitleGraphico.Font = new Font(objTitleGraphico.Font.FontFamily, 12);
			myChart_Control.Titles.Add(objTitleGraphico);
			// DateTime.MinValue as start means no period, and the end date is then ignored.
			if (dPeriodo_Inicio != DateTime.MinValue)
				objTitle_Periodo.Text = string.Format("De {0} a {1}", dPeriodo_Inicio.ToString("dd/MM/yyyy"), dPeriodo_Fim.ToString("dd/MM/yyyy"));
			else
				objTitle_Periodo.Text = "Sem Período Definido";
			objTitle_Periodo.Font = new Font(objTitle_Periodo.Font.FontFamily, 10);
			myChart_Control.Titles.Add(objTitle_Periodo);
			if ((objFuncionario != null))
			{
				// Loads the employee only when not yet loaded, so an object holding just an ID
				// gets its Nome here.
				if (!(objFuncionario.Carregado))
					objFuncionario.Carregar();
				DevExpress.XtraCharts.ChartTitle objTitle_Funcionario = new DevExpress.XtraCharts.ChartTitle();
				objTitle_Funcionario.Font = new Font(objTitleGraphico.Font.FontFamily, 10);
				objTitle_Funcionario.Text = objFuncionario.Nome;
				myChart_Control.Titles.Add(objTitle_Funcionario);
			}

			// {V} is the point value, so a value of 8 shows as "8 Horas", and a deviation of 25
			// shows as "25%".
			objSerie_Previsto.LegendPointOptions.Pattern = "{V} Horas";
			objSerie_Previsto.Label.PointOptions.Pattern = "{V} Horas";
			objSerie_Realizado.LegendPointOptions.Pattern = "{V} Horas";
			objSerie_Realizado.Label.PointOptions.Pattern = "{V} Horas";
			objSerie_Desvio.LegendPointOptions.Pattern = "{V}%";
			objSerie_Desvio.Label.PointOptions.Pattern = "{V}%";

			// With no data source, the chart keeps its titles and three empty series.
			if ((myGrid_Control.Views[0].DataSource != null))
			{
				// Expects the view's data source to be a DataView, as obtained from the DataTable
				// bound in Processar.
				foreach (DataRowView objLinha in (DataView)myGrid_Control.Views[0].DataSource)
				{
					DevExpress.XtraCharts.SeriesPoint objPonto;
					// Each row adds one bar per series at the same Criticidade argument. For
					// example, "Alta" with 8, 10, 25 gives three side-by-side bars.
					objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Criticidade"].ToString(), new object[] { System.Convert.ToDecimal(objLinha["Total_Previsto"]) });
					objSerie_Previsto.Points.Add(objPonto);
					objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Criticidade"].ToString(), new object[] { System.Convert.ToDecimal(objLinha["Total_Realizado"]) });
					objSerie_Realizado.Points.Add(objPonto);
					objPonto = new DevExpress.XtraCharts.SeriesPoint(objLinha["Criticidade"].ToString(), new object[] { System.Convert.ToDecimal(objLinha["Perc_Desvio"]) });
					objSerie_Desvio.Points.Add(objPonto);
				}
			}
		}

		public void Processar(DateTime dPeriodo_Inicio, DateTime dPeriodo_Fim, clsFuncionario objFuncionario_Responsavel, clsOrdem_Servico_Tipo objOS_Tipo)
		{
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscServicos_Apuracoes_01_Processar");
			// A null filter is sent as DBNull rather than being left out, so the procedure always
			// receives all four parameters.
			if ((objFuncionario_Responsavel != null))
				objStored_Procedure.Adicionar_Parametro("@Oser_responsavel_empl_Fkey", SqlDbType.Char, objFuncionario_Responsavel.ID, false);
			else
				objStored_Procedure.Adicionar_Parametro("@Oser_responsavel_empl_Fkey", SqlDbType.Char, DBNull.Value, false);
			if ((objOS_Tipo != null))
				objStored_Procedure.Adicionar_Parametro("@Oser_osti_fkey", SqlDbType.Char, objOS_Tipo.ID, false);
			else
				objStored_Procedure.Adicionar_Parametro("@Oser_osti_fkey", SqlDbType.Char, DBNull.Value, false);
			// A MinValue start sends both dates as DBNull, so dPeriodo_Fim is then ignored.
			if ((dPeriodo_Inicio != DateTime.MinValue))
			{
				objStored_Procedure.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dPeriodo_Inicio, false);
				objStored_Procedure.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dPeriodo_Fim, false);
			}
			else
			{
				objStored_Procedure.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, DBNull.Value, false);
				objStored_Procedure.Adicionar_Parametro("@Fim", SqlDbType.DateTime, DBNull.Value, false);
			}
			objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			// Only the first result table is shown.
			myGrid_Control.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

			if ((objFuncionario_Responsavel != null))
			{
				// A fresh employee on this connection, given only the ID of the one passed in, is
				// what the chart loads to show its name.
				clsFuncionario objFuncionario = new clsFuncionario(Sessao.Sessao_Atual, objConexao);
				objFuncionario.ID = objFuncionario_Responsavel.ID;
				Atualizar_Grafico(dPeriodo_Inicio, dPeriodo_Fim, objFuncionario);
				objFuncionario = null;
			}
			else
			{
				Atualizar_Grafico(dPeriodo_Inicio, dPeriodo_Fim, null);
			}
			// The connection is closed only after the chart, because the employee object built on
			// it may load there.
			objConexao.Fechar();
			objConexao = null;
			objStored_Procedure = null;
		}
	}
}
