/*
 * Shows one year of sales-goal figures from a stored procedure, both as a grid and as a chart of
 * four series. In the grid, each row is named by its "Item" text and each other column holds a
 * month value. On Load, the control wires custom cell drawing and applies the grid display
 * settings. Callers then call Processar, which rebinds the grid and rebuilds the chart points from
 * the same result table. Criar_RibbonPage adds print-preview and close buttons to a ribbon page
 * the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;

namespace BriveVan.Consultas.GR.Vendas
{
    [ToolboxItem(false)]
    public partial class uscGR_Vendas_Metas_Evolucao_Mensal : UserControl
    {
        public uscGR_Vendas_Metas_Evolucao_Mensal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control loads: it attaches the cell-drawing handler first and then applies
        /// the grid display settings.
        /// </summary>
        private void uscGR_Evolucao_Mensal_Load(object sender, EventArgs e)
        {
            gridView_Meta_Vendas.CustomDrawCell += GridView_Meta_Vendas_CustomDrawCell;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Styles whole rows by their Item text, so every cell reads its row's label. Only data
        /// rows (RowHandle &gt;= 0) are handled; negative handles are skipped. The Item column is
        /// always bold, and the two percent rows also get a gray background and black border.
        /// </summary>
        private void GridView_Meta_Vendas_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                // Pego a descrição do item.
                var s_Descricao = gridView_Meta_Vendas.GetRowCellValue(e.RowHandle, "Item").ToString();

                if (e.Column.FieldName == "Item")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);

                    if (s_Descricao == "%Realizado Mensal" ||
                        s_Descricao == "%Realizado Mensal Acumulado")
                    {
                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BorderColor = Color.Black;
                    }
                }
                else
                {
                    if (s_Descricao == "%Realizado Mensal" ||
                        s_Descricao == "%Realizado Mensal Acumulado")
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        // Replaces the column's {0:N2} display so a percent sign can be appended,
                        // e.g. a cell value of 87.456 shows as "87.46%".
                        e.DisplayText = Convert.ToDecimal(e.CellValue).ToString("N2") + "%";
                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BorderColor = Color.Black;

                        // Values are compared as whole percentages: 87.46 is drawn red, while 100
                        // or more, such as 100.00, is drawn green.
                        if (Convert.ToDecimal(e.CellValue) < 100)
                            e.Appearance.ForeColor = Color.Red;
                        else
                            e.Appearance.ForeColor = Color.Green;
                    }
                }
            }

        }

        /// <summary>
        /// Fills the parent and makes the grid read-only, with no auto filter, row indicator, zebra
        /// stripes, footer or group panel, but with both grid lines and wrapped headers.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;

            var gridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Meta_Vendas, gridView_Atributos);
            // Set after the shared adjustment so it is not overwritten; together with the
            // transparent focused-row back color from the designer, the focused row looks like any
            // other row.
            gridView_Meta_Vendas.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Runs the procedure and refills both the grid and the chart; it can be called repeatedly
        /// with new filters.
        /// </summary>
        public void Processar(ConexaoSqlClient objConexao
                                , clsGR_Meta objMeta
                                , DateTime dData_Inicial
                                , DateTime dData_Final
                                , clsVendedor objVendedor)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscGR_Vendas_Metas_Evolucao_Mensal_Processar");

            objStored_Procedure.Adicionar_Parametro("@grmvn_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            // Only the year of dData_Inicial is sent, so a start date of any day in a year selects
            // that whole year.
            objStored_Procedure.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Inicial.Year, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // The first result table is used for both the grid binding and the chart points below.
            this.gridControl_Meta_Vendas.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Points are cleared first so that a second call does not append to the points of the
            // previous run.
            foreach (Series series in chartControl_Meta_Vendas.Series)
            {
                series.Points.Clear();
            }

            // Each row is matched by exact Item text to one series, and rows with other labels,
            // such as the percent rows, appear only in the grid. The row "Meta Mensal Acumulada"
            // feeds the series named "Meta Acumulada", so these labels and the series names set in
            // the designer must match exactly.
            foreach (System.Data.DataRow objRetorno_Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                if (objRetorno_Linha["Item"].ToString() == "Realizado Mensal")
                {
                    foreach (System.Data.DataColumn objRetorno_Coluna in objStored_Procedure.Retorno_DataSet.Tables[0].Columns)
                    {
                        if (objRetorno_Coluna.Caption != "Item")
                        {
                            // Each non-Item column becomes one point, with the column caption as
                            // argument, so the chart's X order follows the table's column order.
                            // For example, Janeiro = 1000 in the "Meta Mensal" row gives the point
                            // ("Janeiro", 1000). A DBNull month value makes Convert.ToDecimal
                            // throw here.
                            SeriesPoint objRetorno_Valor = new SeriesPoint(objRetorno_Coluna.Caption, new object[] { Convert.ToDecimal(objRetorno_Linha[objRetorno_Coluna]) });

                            chartControl_Meta_Vendas.Series["Venda Mensal"].Points.Add(objRetorno_Valor);
                        }
                    }
                }

                if (objRetorno_Linha["Item"].ToString() == "Realizado Mensal Acumulado")
                {
                    foreach (System.Data.DataColumn objRetorno_Coluna in objStored_Procedure.Retorno_DataSet.Tables[0].Columns)
                    {
                        if (objRetorno_Coluna.Caption != "Item")
                        {
                            SeriesPoint objRetorno_Valor = new SeriesPoint(objRetorno_Coluna.Caption, new object[] { Convert.ToDecimal(objRetorno_Linha[objRetorno_Coluna]) });

                            chartControl_Meta_Vendas.Series["Venda Acumulada"].Points.Add(objRetorno_Valor);
                        }
                    }
                }

                if (objRetorno_Linha["Item"].ToString() == "Meta Mensal")
                {
                    foreach (System.Data.DataColumn objRetorno_Coluna in objStored_Procedure.Retorno_DataSet.Tables[0].Columns)
                    {
                        if (objRetorno_Coluna.Caption != "Item")
                        {
                            SeriesPoint objRetorno_Valor = new SeriesPoint(objRetorno_Coluna.Caption, new object[] { Convert.ToDecimal(objRetorno_Linha[objRetorno_Coluna]) });

                            chartControl_Meta_Vendas.Series["Meta Mensal"].Points.Add(objRetorno_Valor);
                        }
                    }
                }

                if (objRetorno_Linha["Item"].ToString() == "Meta Mensal Acumulada")
                {
                    foreach (System.Data.DataColumn objRetorno_Coluna in objStored_Procedure.Retorno_DataSet.Tables[0].Columns)
                    {
                        if (objRetorno_Coluna.Caption != "Item")
                        {
                            SeriesPoint objRetorno_Valor = new SeriesPoint(objRetorno_Coluna.Caption, new object[] { Convert.ToDecimal(objRetorno_Linha[objRetorno_Coluna]) });

                            chartControl_Meta_Vendas.Series["Meta Acumulada"].Points.Add(objRetorno_Valor);
                        }
                    }
                }
            }

            // The crosshair shows the series name and the value as currency with two decimals, and
            // the Y axis labels use the same currency format.
            foreach (Series series in chartControl_Meta_Vendas.Series)
            {
                series.CrosshairLabelPattern = "{S}: {V:C2}";
            }

            // The cast relies on the diagram being the XYDiagram assigned in InitializeComponent.
            XYDiagram diagram = chartControl_Meta_Vendas.Diagram as XYDiagram;
            diagram.AxisY.Label.TextPattern = "{V:C2}";
        }

        /// <summary>
        /// Adds two groups to the supplied page, each tagged "##": one with a print-preview button
        /// and one with a close button, and wires their click handlers.
        /// </summary>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Impressao = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Impressão", "ribbonPageGroup_Plano_Acao_Impressao");
            objPageGroup_Impressao.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Impressao = Funcoes_RibbonControl.Criar_Botao(objPageGroup_Impressao, "Visualizar \nImpressão", "barButtonItem_Plano_Acao_Impressao", eIcones_ImageIndex_16_32.Impressao_Visualizar, eIcones_ImageIndex_16_32.Impressao_Visualizar, null, true, false);
            objBotao_Impressao.ItemClick += ObjBotao_Impressao_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;
        }

        private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the hosting form, and any exception is swallowed, including the one raised
            // when the control has no parent form.
            try { this.ParentForm.Close(); }
            catch { }
        }

        private void ObjBotao_Impressao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Turns on print styles so the output uses the grid's print appearance; the ribbon
            // preview covers the grid only, not the chart.
            gridView_Meta_Vendas.OptionsPrint.UsePrintStyles = true;
            gridView_Meta_Vendas.ShowRibbonPrintPreview();
        }
    }
}
