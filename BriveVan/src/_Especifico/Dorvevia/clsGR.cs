/*
 * Fills ten session-scoped staging tables for one seller and then opens a Crystal Reports summary
 * that reads those rows back. Processar opens one SQL connection and calls Limpar_Dados first. It
 * then runs the numbered writer methods in sequence, passing each the same connection. Some
 * writers receive JPEG snapshots of on-screen DevExpress charts, cloned and resized for print.
 * Every row is stamped with the current session ID and the seller ID. Those same two values go to
 * the report as formulas, so the report shows only this run's rows.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Drawing.Imaging;

namespace BriveVan._Especifico.Dorvevia
{
    /// <summary>
    /// Holds no state of its own. Every method works through the connection it is given, plus the
    /// global session in Util.Sessao.
    /// </summary>
    static class clsGR
    {
        /// <summary>
        /// Expects the faturamento panel to be loaded already, because its charts are captured as
        /// they currently stand. Cleanup must run before any insert: without it, an earlier run in
        /// the same session would leave a second copy of every row for the report to read.
        /// </summary>
        public static void Processar(Consultas.GR.Faturamento.uscGR_Faturamento objGR_Faturamento)
        {
            // This connection is shared by every helper below and is closed only at the end of
            // Processar.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Limpar_Dados(objConexao);

            // Monthly revenue-versus-target figures are computed in code and inserted row by row,
            // not inserted by a stored procedure.
            _GR_Faturamento_RPT_Dorvevia_01(objConexao, objGR_Faturamento.GR_Meta, objGR_Faturamento.Vendedor, objGR_Faturamento.Data_Inicial, objGR_Faturamento.Data_Final);

            // The chart is cloned so that the size and legend changes below apply only to the
            // exported image. The control shown on screen keeps its own layout.
            var ChartReceitaMeta = (DevExpress.XtraCharts.ChartControl)objGR_Faturamento.GR_Faturamento_Metas_Evolucao_Mensal.ChartControl_Meta_Faturamento.Clone();
            // Width and height are in pixels and fix the resolution of the JPEG stored for the
            // report.
            ChartReceitaMeta.Width = 720;
            ChartReceitaMeta.Height = 300;
            ChartReceitaMeta.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            ChartReceitaMeta.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;

            // The chart is rendered to JPEG bytes, which are stored in a varbinary column through
            // the writer for table 02.
            byte[] imagem = ChartReceitaMeta.CALTARIX_Pegar_Imagem_Bytes(ImageFormat.Jpeg);
            _GR_Faturamento_RPT_Dorvevia_02(objConexao, objGR_Faturamento.Vendedor, imagem);

            // The bar chart and pie chart of the ABC visit curve are captured separately. Both
            // images then go into a single row of table 03.
            var ChartAbcVisitas = (DevExpress.XtraCharts.ChartControl)objGR_Faturamento.GR_Curva_ABC_Visitas_Painel.GR_Curva_ABC_Visitas_Por_Atividade.ChartControl_Barras.Clone();
            ChartAbcVisitas.Width = 300;
            ChartAbcVisitas.Height = 300;

            // The imagem variable is reused here, so the bytes sent to table 02 are no longer held
            // after this line.
            imagem = ChartAbcVisitas.CALTARIX_Pegar_Imagem_Bytes(ImageFormat.Jpeg);

            var ChartPizzaVisitas = (DevExpress.XtraCharts.ChartControl)objGR_Faturamento.GR_Curva_ABC_Visitas_Painel.GR_Curva_ABC_Visitas_Por_Atividade.ChartControl_Pizza.Clone();
            ChartPizzaVisitas.Width = 400;
            ChartPizzaVisitas.Height = 300;

            // A separate variable is needed because table 03 takes two images in the same call.
            byte[] imagem2 = ChartPizzaVisitas.CALTARIX_Pegar_Imagem_Bytes(ImageFormat.Jpeg);
            // An empty text is passed, so the text column of table 03 receives an empty string
            // rather than NULL.
            _GR_Faturamento_RPT_Dorvevia_03(objConexao, objGR_Faturamento.Vendedor, imagem, imagem2, string.Empty);

            var ChartPosicao = (DevExpress.XtraCharts.ChartControl)objGR_Faturamento.GR_Orcamentos_Painel.GR_Vendas_Orcamentos_Chart_Posicao.ChartControl_Barras.Clone();
            ChartPosicao.Width = 730;
            ChartPosicao.Height = 500;
            // The legend may use the full chart width and is placed below the plot. The next line
            // casts the diagram to XYDiagram to hide the X-axis labels, which throws if the bar
            // chart uses any other diagram type.
            ChartPosicao.Legend.MaxHorizontalPercentage = 100;
            ChartPosicao.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            ChartPosicao.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            ((DevExpress.XtraCharts.XYDiagram)ChartPosicao.Diagram).AxisX.Label.Visible = false;
            imagem = ChartPosicao.CALTARIX_Pegar_Imagem_Bytes(ImageFormat.Jpeg);
            _GR_Faturamento_RPT_Dorvevia_04(objConexao, objGR_Faturamento.Vendedor, imagem, string.Empty);

            // The date range is passed on to the table 05 procedure, which computes its rows on
            // the database side.
            _GR_Faturamento_RPT_Dorvevia_05(objConexao, objGR_Faturamento.Vendedor, objGR_Faturamento.Data_Inicial, objGR_Faturamento.Data_Final);

            // This chart is exported at twice the height of the revenue-versus-target chart.
            var ChartReceitaCusto = (DevExpress.XtraCharts.ChartControl)objGR_Faturamento.GR_Financeiro_Competencia_Evolucao_Mensal.ChartControl_Barras.Clone();
            ChartReceitaCusto.Width = 720;
            ChartReceitaCusto.Height = 600;
            ChartReceitaCusto.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            ChartReceitaCusto.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;
            imagem = ChartReceitaCusto.CALTARIX_Pegar_Imagem_Bytes(ImageFormat.Jpeg);
            _GR_Faturamento_RPT_Dorvevia_06(objConexao, objGR_Faturamento.Vendedor, imagem);

            // Tables 07 to 10 receive only the session and seller. Whatever they store is produced
            // entirely by their stored procedures.
            _GR_Faturamento_RPT_Dorvevia_07(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_08(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_09(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_10(objConexao, objGR_Faturamento.Vendedor);
            
            var objCrystal = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

            // The seller ID is wrapped in single quotes so that Crystal reads it as a string
            // literal. The session ID on the next line is passed unquoted.
            objCrystal.CALTARIX_Adicionar_Formula("f_sell_pkey", "'" + objGR_Faturamento.Vendedor.ID + "'");
            objCrystal.CALTARIX_Adicionar_Formula("f_sessa_id", Util.Sessao.Sessao_Atual.ID);

            // Rendering reports failure by returning an Exception instead of throwing it. A null
            // result means the report was shown.
            Exception objException = objCrystal.CALTARIX_Renderizar_e_Exibir("GR_Faturamento_Resumo_Vendedor.rpt", "");

            // Descansar runs before the error check, so it happens whether or not rendering
            // failed.
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }

            objConexao.Fechar();
        }
        /// <summary>
        /// Deletes staging rows belonging to the current session, and also rows of any session
        /// whose last activity is more than 60 minutes old. Stale data from abandoned sessions is
        /// therefore removed whenever any user runs the report.
        /// </summary>
        public static void Limpar_Dados(CALTARIX.ConexaoSqlClient objConexao)
        {
            string sSql = string.Empty;

            // The session ID is concatenated into the statement as a number. The subquery selects
            // sessions in CALTARIX_Sessao idle for over 60 minutes. For example, a session last
            // active 61 minutes ago matches, while one active 60 minutes ago does not, because the
            // comparison is strict.
            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_01 WHERE grrpt_dorvevia_01_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_01_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_02 WHERE grrpt_dorvevia_02_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_02_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_03 WHERE grrpt_dorvevia_03_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_03_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_04 WHERE grrpt_dorvevia_04_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_04_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_05 WHERE grrpt_dorvevia_05_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_05_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_06 WHERE grrpt_dorvevia_06_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_06_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_07 WHERE grrpt_dorvevia_07_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_07_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_08 WHERE grrpt_dorvevia_08_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_08_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_09 WHERE grrpt_dorvevia_09_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_09_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

            sSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_10 WHERE grrpt_dorvevia_10_sessa_id = " + Util.Sessao.Sessao_Atual.ID + " OR grrpt_dorvevia_10_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(sSql);

        }


        /// <summary>
        /// Builds twelve rows for the report, one per month of the initial date's year. Each row
        /// holds projected and realized revenue, the performance percentage, monthly cost and the
        /// cost's share of revenue. Two stored procedures are read: first the cost data, then the
        /// target data.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_01(CALTARIX.ConexaoSqlClient objConexao, clsGR_Meta objMeta, clsVendedor objVendedor, DateTime dData_Inicial, DateTime dData_Final)
        {
            //RECEITA X META
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscGR_Financeiro_Competencia_Evolucao_Mensal_Processar");
            // The target ID, the year and the seller select the cost figures for this procedure.
            objSP.Adicionar_Parametro("@grfic_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // Holds the yearly cost per month, with index 0 for month 1 through index 11 for month
            // 12.
            var custo_detalhado = new decimal[12];
            // Columns 2 to 13 of the result are read as twelve monthly amounts and summed down
            // every row. For example, if two rows hold 10 and 5 in column 2, index 0 ends at 15. A
            // DBNull cell would make Convert.ToDecimal throw.
            for (int i = 2; i <= 13; i++)
            {
                foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    custo_detalhado[i - 2] = custo_detalhado[i - 2] + Convert.ToDecimal(row[i]);
                }
            }

            // This second result replaces objSP and supplies projected and realized values per
            // month.
            objSP = new CALTARIX.Stored_Procedure("sp_uscGR_Faturamento_Metas_Evolucao_Mensal_Processar");
            objSP.Adicionar_Parametro("@grmft_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // Row 0 is read as the projected value and row 1 as the realized value, with months in
            // columns 1 to 12. The table must therefore have at least two rows and thirteen
            // columns.
            var dtTabela = objSP.Retorno_DataSet.Tables[0];
            for (int i = 1; i <= 12; i++)
            {
                decimal desempenho;

                // A new SQLEdit is created for each month, producing one INSERT per month and
                // twelve rows per run.
                CALTARIX.SQLEdit objEdit = new CALTARIX.SQLEdit();
                objEdit.AddNew("GR_Faturamento_RPT_Dorvevia_01", CALTARIX.SQLEdit.eType.Insert);

                objEdit.Fd("grrpt_dorvevia_01_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);
                objEdit.Fd("grrpt_dorvevia_01_sell_fkey", objVendedor.ID);
                objEdit.Fd("grrpt_dorvevia_01_ano", dData_Inicial.Year, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);
                objEdit.Fd("grrpt_dorvevia_01_mes", i, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);
                // The projected and realized values are passed with the dt_int data type, like the
                // other numeric fields of this row.
                objEdit.Fd("grrpt_dorvevia_01_projetado", Convert.ToDecimal(dtTabela.Rows[0][i]), CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);
                decimal receita = Convert.ToDecimal(dtTabela.Rows[1][i]);
                objEdit.Fd("grrpt_dorvevia_01_realizado", receita, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);

                // When the projection is greater than zero, performance equals (1 −
                // realized/projected) × 100. For example, projected 200 and realized 150 gives (1
                // − 0.75) × 100 = 25. A zero or negative projection stores 0, which also avoids
                // dividing by zero.
                if (Convert.ToDecimal(dtTabela.Rows[0][i]) > 0)
                    desempenho = (1 - (Convert.ToDecimal(dtTabela.Rows[1][i]) / Convert.ToDecimal(dtTabela.Rows[0][i]))) * 100;
                else
                    desempenho = 0;

                objEdit.Fd("grrpt_dorvevia_01_desempenho", desempenho, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);

                /* custo: */
                decimal custo = custo_detalhado[i - 1];
                // The month number i maps to index i − 1, so month 1 reads custo_detalhado[0].
                objEdit.Fd("grrpt_dorvevia_01_custo_mensal", custo, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);

                /* participação da despesa de vendas*/
                if (receita > 0)
                    desempenho = (custo / receita) * 100;
                else
                    desempenho = 0;
                // The desempenho variable is reused for the cost share: cost / revenue × 100. For
                // example, cost 30 and revenue 150 gives 20. A revenue of zero or less stores 0.
                objEdit.Fd("grrpt_dorvevia_01_participacao_desp_vendas", desempenho, CALTARIX.SQLEdit.eSQLEdit_DataType.dt_int);

                // CreateSQL must run before the SQL text is read. Without it, the statement
                // executed would not include the fields set above.
                objEdit.CreateSQL();
                objConexao.Executar_Sql(objEdit.SQL);
            }
        }

        /// <summary>
        /// Stores one chart image for the seller in table 02, tagged with the session. The insert
        /// itself is done by the stored procedure.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_02(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor, byte[] imagem)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_02_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_02_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_02_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_02_grafico", System.Data.SqlDbType.VarBinary, imagem, false);

            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Stores two chart images and a text in one row of table 03.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_03(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor, byte[] imagem_01, byte[] imagem_02, string sTexto)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_03_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_03_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_03_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_01", System.Data.SqlDbType.VarBinary, imagem_01, false);
            // A null second image is sent as DBNull.Value, so the column receives SQL NULL instead
            // of the parameter being left without a value.
            if (imagem_02 != null)
            {
                objSP.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_02", System.Data.SqlDbType.VarBinary, imagem_02, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_02", System.Data.SqlDbType.VarBinary, DBNull.Value, false);
            }
            objSP.Adicionar_Parametro("@grrpt_dorvevia_03_texto", System.Data.SqlDbType.VarChar, sTexto, false);

            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Stores one chart image and a text in table 04.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_04(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor, byte[] imagem_01, string sTexto)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_04_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_04_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_04_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_04_grafico", System.Data.SqlDbType.VarBinary, imagem_01, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_04_texto", System.Data.SqlDbType.VarChar, sTexto, false);

            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// The date range is sent as DateTime parameters, and the procedure computes the table 05
        /// rows from it.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_05(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor, DateTime dData_Inicial, DateTime dData_Final)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_05_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_05_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_05_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);

            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Stores the revenue-versus-cost chart image in table 06.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_06(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor, byte[] imagem)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_06_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_06_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_06_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_06_grafico", System.Data.SqlDbType.VarBinary, imagem, false);

            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Passes only the session and seller. The content of table 07 comes entirely from the
        /// procedure. Tables 08 to 10 below follow the same pattern.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_07(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_07_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_07_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_07_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Same session and seller tagging as the other writers, so Limpar_Dados and the report
        /// filters both match these rows.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_08(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_08_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_08_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_08_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Fills table 09 for the current session and seller.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_09(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_09_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_09_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_09_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Fills table 10, the last step before the report is rendered.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_10(CALTARIX.ConexaoSqlClient objConexao, clsVendedor objVendedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_10_Insert");
            objSP.Adicionar_Parametro("@grrpt_dorvevia_10_sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objSP.Adicionar_Parametro("@grrpt_dorvevia_10_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
        }
    }
}
