/*
 * Shows one year of meeting goals against meetings held for a seller, as a month-by-month grid
 * over a chart. A caller runs Processar, which loads the grid rows from a stored procedure, then
 * Calcular_Meta fills in the goal and percentage rows cell by cell, then Atualizar_Chart rebuilds
 * the chart series from the same bound DataTable. The year and the seller are kept in fields by
 * Processar and read by Calcular_Meta, so the goal can't be computed before Processar has set
 * them. The custom-draw handler then formats the count and percentage rows while the grid paints.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.GR
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscGR_Visitas_Metas_Reunioes : UserControl
    {
        #region Atributos
        /// <summary>
        /// Year of the initial date passed to Processar; Calcular_Meta builds all twelve month
        /// ranges from it.
        /// </summary>
        int myAno = 0;

        BriveVan.Objetos.clsVendedor myVendedor;

        /// <summary>
        /// Row handles that Calcular_Meta reads and writes. They assume the result set lists its
        /// rows in this order: rows 3 and 6 are read from the query, and all the others are
        /// overwritten with computed values.
        /// </summary>
        const int cntRow_Meta_Diaria = 0;
        const int cntRow_Meta_Dias_Uteis = 1;
        const int cntRow_Meta_Mensal = 2;
        const int cntRow_Meta_Reunioes_Efetivadas = 3;
        const int cntRow_Meta_Realizado = 4;
        const int cntRow_Meta_Mensal_Acumulado = 5;
        const int cntRow_Meta_Reunioes_Efetivadas_Acumulado = 6;
        const int cntRow_Meta_Realizado_Acumulado = 7;
        #endregion

        #region Construtores
        public uscGR_Visitas_Metas_Reunioes()
        {
            InitializeComponent();
        }
        #endregion

        #region Funcoes
        private void uscGR_Visitas_Metas_Reunioes_Load(object sender, EventArgs e)
        {
            // Attached here rather than in the designer, so the formatting is in place before any
            // data is bound.
            gridView_Meta_Reunioes.CustomDrawCell += GridView_Meta_Reunioes_CustomDrawCell;

            Inicializar_Componentes();
        }
        private void GridView_Meta_Reunioes_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so they have no Item value to look up.
            if (e.RowHandle >= 0)
            {
                string myValor_Coluna_Item = gridView_Meta_Reunioes.GetRowCellValue(e.RowHandle, "Item").ToString();

                // The Item column is always bold; the count and percentage rows also get a gray
                // background to set them apart.
                if (e.Column.FieldName == "Item")
                {
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);

                    // Item text is compared in upper case on both sides, so a difference in letter
                    // case from the query still matches.
                    if (myValor_Coluna_Item.ToUpper() == "Reuniões Efetuadas".ToUpper()
                     || myValor_Coluna_Item.ToUpper() == "%Realizado".ToUpper()
                     || myValor_Coluna_Item.ToUpper() == "Reuniões Efetuadas Acumulado".ToUpper()
                     || myValor_Coluna_Item.ToUpper() == "%Realizado Acumulado".ToUpper())

                    {
                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BorderColor = Color.Black;
                    }
                }
                else
                {
                    if (myValor_Coluna_Item.ToUpper() == "Reuniões Efetuadas".ToUpper()
                     || myValor_Coluna_Item.ToUpper() == "Reuniões Efetuadas Acumulado".ToUpper())
                    {
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);
                        // Meeting counts are shown with no decimals, although the column format in
                        // the designer is N2.
                        e.DisplayText = Convert.ToDecimal(e.CellValue).ToString("N0") ?? "";

                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BorderColor = Color.Black;
                    }
                    else if (myValor_Coluna_Item.ToUpper() == "%Realizado".ToUpper()
                          || myValor_Coluna_Item.ToUpper() == "%Realizado Acumulado".ToUpper())
                    {
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);
                        // Percentage cells already hold the value times 100 (see Calcular_Meta),
                        // so only the sign is appended; for example, 75.76 is shown as 75.76%.
                        e.DisplayText = Convert.ToDecimal(e.CellValue).ToString("N2") + "%";

                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BorderColor = Color.Black;

                        // 100 is the point where the goal is met: anything below it is shown red,
                        // and exactly 100 or more green.
                        if (Convert.ToDecimal(e.CellValue) < 100) { e.Appearance.ForeColor = Color.Red; }
                        else { e.Appearance.ForeColor = Color.Green; }
                    }
                }
            }
        }
        #region Atualizacao / Inicializacao componentes
        /// <summary>
        /// Applies the shared grid look through the extension: read-only, with no auto filter,
        /// record indicator, footer or group panel, grid lines in both directions, and wrapped
        /// headers.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            var objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Meta_Reunioes, objAtributos);
            // With no focus rectangle, and the focused row set transparent in the designer, the
            // focused row keeps the colors set by the custom-draw handler.
            gridView_Meta_Reunioes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }

        /// <summary>
        /// Loads the grid for the given goal, year and seller, then fills the computed rows and
        /// redraws the chart. The chart must come last, because it reads the rows that
        /// Calcular_Meta writes into the bound table.
        /// </summary>
        public void Processar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsVendedor objVendedor)
        {
            this.myAno = dData_Inicial.Year;
            this.myVendedor = objVendedor;

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Visitas_Metas_Reunioes_Atualizar_Grid");
            myStored_Procedure.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            myStored_Procedure.Adicionar_Parametro("@Ano", SqlDbType.Int, this.myAno, false);
            myStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(myStored_Procedure);
            // The grid binds straight to the first result table; both Calcular_Meta and
            // Atualizar_Chart depend on this being a DataTable.
            gridControl_Meta_Reunioes.DataSource = myStored_Procedure.Retorno_DataSet.Tables[0];

            Calcular_Meta(objConexao, objMeta);

            Atualizar_Chart();
        }

        /// <summary>
        /// For each month from 1 to 12, it writes into column i of the view, where Columns[1] is
        /// January and Columns[12] is December, because the Item column is added first. The daily
        /// goal times the working days gives the monthly goal, and myMeta_Anual carries the running
        /// total from month to month, so the accumulated row holds the sum from January through the
        /// current month.
        /// </summary>
        private void Calcular_Meta(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsGR_Meta objMeta_Param)
        {
            decimal myMeta_Anual = 0;

            BriveVan.Objetos.clsGR_Meta myMeta = new BriveVan.Objetos.clsGR_Meta(Util.Sessao.Sessao_Atual, objConexao);
            myMeta.ID = objMeta_Param.ID;

            for (int i = 1; i <= 12; i++)
            {
                // Builds the first day of month i as a year-month-day string; the last day is
                // found by adding one month and taking one day away, so this also works for
                // February and 30-day months.
                DateTime myData_Inicial = DateTime.Parse(this.myAno.ToString() + "-" + i.ToString() + "-" + "01");
                DateTime myData_Final = myData_Inicial.AddMonths(1).AddDays(-1);

                int cntDias_Descontados = 0;
                decimal myMeta_Reunioes = new decimal(2.4);

                // The daily goal for this seller and month comes from the goal object, which was
                // built with the same ID as the goal passed in.
                myMeta_Reunioes = myMeta.Pegar_Meta_Reunioes(this.myVendedor, i);

                // IDs that start with "G" have their daily goal multiplied by the number of
                // Seller_GR_Group rows whose parent key is the fixed prefix plus the ID's last
                // seven characters. For these IDs no days are discounted.
                if (this.myVendedor.ID.Substring(0, 1) == "G")
                {
                    string mySQL_Qtde_Supervisores = "SELECT COUNT(0) AS TOTAL FROM Seller_GR_Group WHERE selgr_pai_sell_fkey = '01001" + CALTARIX.Funcoes.Texto.Pegar_Direita(this.myVendedor.ID, 7).Replace("'", "''") + "'";
                    myMeta_Reunioes *= Convert.ToInt16(objConexao.Carregar_DataSet(mySQL_Qtde_Supervisores).Tables[0].Rows[0]["Total"]);
                    cntDias_Descontados = 0;
                }
                else
                {
                    // Other sellers lose the days counted by the stored procedure for their own ID
                    // within this month.
                    cntDias_Descontados = Pegar_Dias_Descontados(objConexao, this.myVendedor, myData_Inicial, myData_Final);
                }

                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Diaria, gridView_Meta_Reunioes.Columns[i], myMeta_Reunioes);

                // The working-day count is a double and can be fractional, so Convert.ToInt16
                // rounds it before the discounted days are taken away.
                int cntDias_no_Mes = Convert.ToInt16(GetBusinessDays(myData_Inicial, myData_Final));
                cntDias_no_Mes = cntDias_no_Mes - cntDias_Descontados;

                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Dias_Uteis, gridView_Meta_Reunioes.Columns[i], cntDias_no_Mes);

                // Example: a daily goal of 2.4 over 22 working days gives a monthly goal of 52.80.
                decimal myMeta_Mensal = Math.Round(myMeta_Reunioes * cntDias_no_Mes, 2);
                myMeta_Anual += myMeta_Mensal;
                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Mensal, gridView_Meta_Reunioes.Columns[i], myMeta_Mensal);

                decimal myReunioes_Efetivadas = Convert.ToDecimal(gridView_Meta_Reunioes.GetRowCellValue(cntRow_Meta_Reunioes_Efetivadas, gridView_Meta_Reunioes.Columns[i]));
                decimal myRealizado = 0;

                // A monthly goal of zero leaves the percentage at 0 instead of dividing by zero.
                // Example: 40 meetings against 52.80 gives 75.76.
                if (myMeta_Mensal > 0)
                    myRealizado = Math.Round(((myReunioes_Efetivadas / myMeta_Mensal) * 100), 2);

                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Realizado, gridView_Meta_Reunioes.Columns[i], myRealizado);

                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Mensal_Acumulado, gridView_Meta_Reunioes.Columns[i], myMeta_Anual);

                decimal myReunioes_Efetivadas_Acumulado = Convert.ToDecimal(gridView_Meta_Reunioes.GetRowCellValue(cntRow_Meta_Reunioes_Efetivadas_Acumulado, gridView_Meta_Reunioes.Columns[i]));
                decimal myRealizado_Acumulado = 0;

                // The same zero guard applies to the running total. A month of zero still counts
                // toward later months through the accumulated values.
                if (myMeta_Anual > 0)
                    myRealizado_Acumulado = Math.Round(((myReunioes_Efetivadas_Acumulado / myMeta_Anual) * 100), 2);

                gridView_Meta_Reunioes.SetRowCellValue(cntRow_Meta_Realizado_Acumulado, gridView_Meta_Reunioes.Columns[i], myRealizado_Acumulado);
            }
        }
        /// <summary>
        /// Counts weekdays from startD to endD, both days included, with a formula in place of a
        /// loop. Example: a 30-day month that starts on a Monday and ends on a Tuesday gives 1 +
        /// (29*5 + 2)/7 = 22.
        /// </summary>
        public static double GetBusinessDays(DateTime startD, DateTime endD)
        {
            double calcBusinessDays = 1 + ((endD - startD).TotalDays * 5 - ((int)startD.DayOfWeek - (int)endD.DayOfWeek) * 2) / 7;

            // These two corrections remove the weekend days at the edges that the formula still
            // counts when the range ends on a Saturday or starts on a Sunday.
            if (endD.DayOfWeek == DayOfWeek.Saturday) calcBusinessDays--;
            if (startD.DayOfWeek == DayOfWeek.Sunday) calcBusinessDays--;

            return calcBusinessDays;
        }
        /// <summary>
        /// Returns the "Ocorrencias" value from the first row of the result for this seller and
        /// date range, or 0 when the procedure returns no rows.
        /// </summary>
        private int Pegar_Dias_Descontados(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsVendedor objVendedor, DateTime dData_Inicial, DateTime dData_Final)
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Visitas_Metas_Reunioes_Pegar_Dias_Descontados");
            myStored_Procedure.Adicionar_Parametro("@sein_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            myStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            myStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objConexao.Carregar_Stored_Procedure(myStored_Procedure);

            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return Convert.ToInt16(myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Ocorrencias"]);

            return 0;
        }
        /// <summary>
        /// Empties every series and then adds one point per month column for the four rows it
        /// charts, so calling it again replaces the points instead of adding to them.
        /// </summary>
        private void Atualizar_Chart()
        {
            DataTable objDataTable = (DataTable)gridControl_Meta_Reunioes.DataSource;

            foreach (DevExpress.XtraCharts.Series objSerie in chartControl_Meta_Reunioes.Series)
            {
                objSerie.Points.Clear();
            }

            DevExpress.XtraCharts.SeriesPoint objSeriePoint;

            // Rows are matched by exact, case-sensitive Item text, unlike the upper-case match in
            // the draw handler. Rows with other text are not charted.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                if (objDataRow["Item"].ToString() == "Meta Mensal")
                {
                    foreach (DataColumn objColuna in objDataTable.Columns)
                    {
                        // Every column except Item becomes a point, with the column caption as the
                        // X argument, so the order of the months follows the column order of the
                        // table.
                        if (objColuna.Caption != "Item")
                        {
                            objSeriePoint = new DevExpress.XtraCharts.SeriesPoint(objColuna.Caption, new object[] { Convert.ToDecimal(objDataRow[objColuna]) });
                            chartControl_Meta_Reunioes.Series["Meta Mensal"].Points.Add(objSeriePoint);
                        }
                    }
                }

                if (objDataRow["Item"].ToString() == "Meta Mensal Acumulado")
                {
                    foreach (DataColumn objColuna in objDataTable.Columns)
                    {
                        if (objColuna.Caption != "Item")
                        {
                            objSeriePoint = new DevExpress.XtraCharts.SeriesPoint(objColuna.Caption, new object[] { Convert.ToDecimal(objDataRow[objColuna]) });
                            chartControl_Meta_Reunioes.Series["Meta Acumulado"].Points.Add(objSeriePoint);
                        }
                    }
                }

                if (objDataRow["Item"].ToString() == "Reuniões Efetuadas")
                {
                    foreach (DataColumn objColuna in objDataTable.Columns)
                    {
                        if (objColuna.Caption != "Item")
                        {
                            objSeriePoint = new DevExpress.XtraCharts.SeriesPoint(objColuna.Caption, new object[] { Convert.ToDecimal(objDataRow[objColuna]) });
                            chartControl_Meta_Reunioes.Series["Reuniões Efetuadas"].Points.Add(objSeriePoint);
                        }
                    }
                }

                if (objDataRow["Item"].ToString() == "Reuniões Efetuadas Acumulado")
                {
                    foreach (DataColumn objColuna in objDataTable.Columns)
                    {
                        if (objColuna.Caption != "Item")
                        {
                            objSeriePoint = new DevExpress.XtraCharts.SeriesPoint(objColuna.Caption, new object[] { Convert.ToDecimal(objDataRow[objColuna]) });
                            // The series name differs from the row text; it must match the name
                            // set on series2 in the designer, or the lookup fails.
                            chartControl_Meta_Reunioes.Series["Efetuadas Acumulado"].Points.Add(objSeriePoint);
                        }
                    }
                }
            }

            foreach (DevExpress.XtraCharts.Series objSerie in chartControl_Meta_Reunioes.Series)
            {
                // The crosshair shows the series name and the value with two decimals.
                objSerie.CrosshairLabelPattern = "{S}: {V:N2}";
            }

            DevExpress.XtraCharts.XYDiagram myDiagram = chartControl_Meta_Reunioes.Diagram as DevExpress.XtraCharts.XYDiagram;
            myDiagram.AxisY.Label.TextPattern = "{V:N2}";
        }
        #endregion
        #region Atualizar Ribbon
        /// <summary>
        /// Adds a print group and a close group to the page supplied by the caller, each with one
        /// button wired to the handlers below.
        /// </summary>
        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonGroup_Impressao = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Impressão", "ribbonPageGroup_Visitas_Reunioes_Impressao");
            objRibbonGroup_Impressao.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Impressao = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonGroup_Impressao, "Visualizar \nImpressão", "barButtonItem_Visitas_Reunioes_Impressao", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Imprimir, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Imprimir, null, true, false);
            objBotao_Impressao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Impressao_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Fechar_ItemClick);
        }
        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the whole form that hosts this control, not only the control.
            this.ParentForm.Close();
        }
        private void ObjBotao_Impressao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Print styles are switched on before the preview so that it uses the grid's print
            // appearance.
            gridView_Meta_Reunioes.OptionsPrint.UsePrintStyles = true;
            gridView_Meta_Reunioes.ShowRibbonPrintPreview();
        }
        #endregion

        #endregion
    }
}
