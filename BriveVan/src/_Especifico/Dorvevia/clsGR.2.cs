/*
 * Builds a printable sales summary for one seller and shows it as a Crystal Reports document.
 * Processar first deletes this session's old rows and those of sessions idle for more than an hour
 * from ten work tables. It then fills each table through a stored procedure or generated SQL.
 * Every row is keyed by the current session ID and the seller ID. Several on-screen DevExpress
 * charts are cloned, resized and saved as JPEG bytes into those tables. The report is rendered
 * last, filtered by seller and session, so it reads only what this run wrote; one connection
 * serves every step.
 */
using System;


using DevExpress.XtraCharts;

using CALTARIX;

using System.Data;

using CrystalDecisions.Shared;
using BriveVan.Componentes.Extensoes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Windows.Forms;

using static BriveVan.Util;
using BriveVan.Componentes;
using BriveVan.Consultas.GR.Faturamento;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Dorvevia
{
    /// <summary>
    /// Stateless helper. Everything it works with comes from the panel passed to Processar, from
    /// Util.Logon and from Util.Sessao.Sessao_Atual.
    /// </summary>
    static class clsGR
    {
        /// <summary>
        /// Expects the panel's charts to be already built and its meta, seller and dates to be set.
        /// The charts are copied as they look at call time.
        /// </summary>
        public static void Processar(uscGR_Faturamento objGR_Faturamento)
        {
            // This one connection is passed to every fill method and to Limpar_Dados, and is
            // closed only after rendering.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Cleaning must come before any insert. Otherwise a second run in the same session
            // would leave its earlier rows in place, and the report would read them under the same
            // session ID.
            Limpar_Dados(objConexao);

            // Only the year of Data_Inicial drives table 01; the month range inside that year is
            // not applied there.
            _GR_Faturamento_RPT_Dorvevia_01(objConexao, objGR_Faturamento.GR_Meta, objGR_Faturamento.Vendedor, objGR_Faturamento.Data_Inicial, objGR_Faturamento.Data_Final);
            
            // Works on a clone, so the size and legend changes below shape only the exported image
            // and not the chart in the panel. The cast throws if the clone is not a ChartControl.
            ChartControl objChart_Faturameno = (ChartControl)objGR_Faturamento.GR_Faturamento_Metas_Evolucao_Mensal.ChartControl_Meta_Faturamento.Clone();
            objChart_Faturameno.Width = 720;
            objChart_Faturameno.Height = 300;
            objChart_Faturameno.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            objChart_Faturameno.Legend.AlignmentVertical = LegendAlignmentVertical.Center;

            // Renders the 720x300 clone to JPEG bytes. Table 02 stores these bytes as-is.
            Byte[] imagemChart = objChart_Faturameno.CALTARIX_Pegar_Imagem_Bytes(System.Drawing.Imaging.ImageFormat.Jpeg);
            _GR_Faturamento_RPT_Dorvevia_02(objConexao, objGR_Faturamento.Vendedor, imagemChart);

            //Chart 03

            Byte[] imagemChart03, imagemChart04;
            // The same variable is reused for the bar chart of visits by activity, exported at
            // 300x300.
            objChart_Faturameno = (ChartControl)objGR_Faturamento.GR_Curva_ABC_Visitas_Painel.GR_Curva_ABC_Visitas_Por_Atividade.ChartControl_Barras.Clone();
            objChart_Faturameno.Width = 300;
            objChart_Faturameno.Height = 300;

            imagemChart03 = objChart_Faturameno.CALTARIX_Pegar_Imagem_Bytes(System.Drawing.Imaging.ImageFormat.Jpeg);

            // The pie chart from the same panel gets its own clone at 400x300. Both images end up
            // in a single row of table 03.
            ChartControl objchart04 = (ChartControl)objGR_Faturamento.GR_Curva_ABC_Visitas_Painel.GR_Curva_ABC_Visitas_Por_Atividade.ChartControl_Pizza.Clone();
            objchart04.Width = 400;
            objchart04.Height = 300;
            imagemChart04 = objchart04.CALTARIX_Pegar_Imagem_Bytes(System.Drawing.Imaging.ImageFormat.Jpeg);

            // The text column is given an empty string. imagemChart04 is never null at this call,
            // so it is stored as bytes rather than as DBNull.
            _GR_Faturamento_RPT_Dorvevia_03(objConexao, objGR_Faturamento.Vendedor, imagemChart03, imagemChart04, string.Empty);

            // Chart 04
            Byte[] imagemChart05;
            // Budget position bar chart at 730x500. It is taller than the others to leave room for
            // the legend placed below the plot.
            objChart_Faturameno = (ChartControl)objGR_Faturamento.GR_Orcamentos_Painel.GR_Vendas_Orcamentos_Chart_Posicao.ChartControl_Barras.Clone();
            objChart_Faturameno.Width = 730;
            objChart_Faturameno.Height = 500;

            //Margem da legenda ocupar 100%
            objChart_Faturameno.Legend.MaxHorizontalPercentage = 100;

            //Alinhamento para a legenda ficar abaixo do grafico
            objChart_Faturameno.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            // BottomOutside puts the legend under the plot area instead of over it. This is why
            // the extra height is needed.
            objChart_Faturameno.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;

            // Ocultando o agumento do eixo X
            XYDiagram objDiagrama = (XYDiagram)objChart_Faturameno.Diagram;
            // The cast throws InvalidCastException if this chart's diagram is not an XYDiagram,
            // for example a pie layout.
            AxisX eixoX = objDiagrama.AxisX;

            // Hides only the X-axis labels. The axis and the series values stay in the image.
            eixoX.Label.Visible = false;

            imagemChart05 = objChart_Faturameno.CALTARIX_Pegar_Imagem_Bytes(System.Drawing.Imaging.ImageFormat.Jpeg);

            _GR_Faturamento_RPT_Dorvevia_04(objConexao, objGR_Faturamento.Vendedor, imagemChart05, string.Empty);

            // Processamento novo layout 
            _GR_Faturamento_RPT_Dorvevia_05(objConexao, objGR_Faturamento.Vendedor, objGR_Faturamento.Data_Inicial, objGR_Faturamento.Data_Final);

            // Monthly financial bar chart exported at 720x600. imagemChart is reused, and the
            // earlier bytes are already stored in table 02.
            objChart_Faturameno = (ChartControl)objGR_Faturamento.GR_Financeiro_Competencia_Evolucao_Mensal.ChartControl_Barras.Clone();
            objChart_Faturameno.Width = 720;
            objChart_Faturameno.Height = 600;
            objChart_Faturameno.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            objChart_Faturameno.Legend.AlignmentVertical = LegendAlignmentVertical.Center;

            imagemChart = objChart_Faturameno.CALTARIX_Pegar_Imagem_Bytes(System.Drawing.Imaging.ImageFormat.Jpeg);
            _GR_Faturamento_RPT_Dorvevia_06(objConexao, objGR_Faturamento.Vendedor, imagemChart);

            // Tables 07 to 10 receive only session and seller. Whatever they hold is produced by
            // their stored procedures.
            _GR_Faturamento_RPT_Dorvevia_07(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_08(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_09(objConexao, objGR_Faturamento.Vendedor);
            _GR_Faturamento_RPT_Dorvevia_10(objConexao, objGR_Faturamento.Vendedor);

            //Renderização

            CALTARIXCrystalReports objrel = new CALTARIXCrystalReports();

            // The seller ID is wrapped in single quotes so the formula gets a string literal. The
            // session ID below is passed without quotes, as a number.
            objrel.CALTARIX_Adicionar_Formula("f_sell_pkey", "'" + objGR_Faturamento.Vendedor.ID + "'");
            objrel.CALTARIX_Adicionar_Formula("f_sessa_id", Util.Sessao.Sessao_Atual.ID);

            // Rendering reports failure by returning the exception instead of throwing it; null
            // means the report was shown.
            Exception objExceptionLoader = objrel.CALTARIX_Renderizar_e_Exibir("GR_Faturamento_Resumo_Vendedor.rpt", "");

            // Descansar runs whether or not rendering failed, before the error is handled.
            Util.Trabalho.Descansar();
            if (objExceptionLoader != null)
            {
                // The exception is handed to the common error handler instead of being rethrown,
                // so Processar returns normally.
                Util.Erros.Processar_Erro(objExceptionLoader);
            }

            // Closing comes after rendering. Every earlier step, including the stored procedure
            // calls, uses this same connection.
            objConexao.Fechar();
        }

        /// <summary>
        /// Deletes rows from tables 01 to 10 for the current session, and also rows belonging to
        /// any session in CALTARIX_Sessao whose last activity was more than 60 minutes ago. All ten
        /// statements use the same rule, so each report table is cleaned the same way.
        /// </summary>
        public static void Limpar_Dados(ConexaoSqlClient objConexao)
        {
            // Each statement below reuses this variable and runs as its own command. Rows already
            // deleted stay deleted if a later statement fails.
            string strSql = string.Empty;

            // Stale rows are those where DATEDIFF returns more than 60. It counts minute
            // boundaries crossed, so 10:00:59 to 11:01:00 gives 61 and is removed. 10:00 to 11:00
            // gives exactly 60 and is kept.
            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_01 " +
                                "WHERE grrpt_dorvevia_01_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                    " OR grrpt_dorvevia_01_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";

            // Executes the table 01 cleanup at once, before the next statement is built.
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_02 WHERE grrpt_dorvevia_02_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                        " OR grrpt_dorvevia_02_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_03 " +
                             "WHERE grrpt_dorvevia_03_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                 " OR grrpt_dorvevia_03_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_04 " +
                             "WHERE grrpt_dorvevia_04_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                 " OR grrpt_dorvevia_04_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_05 " +
                            "WHERE grrpt_dorvevia_05_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                " OR grrpt_dorvevia_05_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_06 " +
                             "WHERE grrpt_dorvevia_06_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                                " OR grrpt_dorvevia_06_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_07 " +
                         "WHERE grrpt_dorvevia_07_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                             " OR grrpt_dorvevia_07_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_08 " +
                         "WHERE grrpt_dorvevia_08_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                             " OR grrpt_dorvevia_08_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_09 " +
                         "WHERE grrpt_dorvevia_09_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                             " OR grrpt_dorvevia_09_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);

            strSql = "DELETE FROM GR_Faturamento_RPT_Dorvevia_10 " +
                         "WHERE grrpt_dorvevia_10_sessa_id = " + Util.Sessao.Sessao_Atual.ID +
                             " OR grrpt_dorvevia_10_sessa_id  IN (SELECT sessa_id FROM CALTARIX_Sessao WHERE DATEDIFf(MINUTE, sessa_ultima_atividade, GETDATE()) > 60)";
            objConexao.Executar_Sql(strSql);
        }

        #region Chart, imagens e textos

        /// <summary>
        /// Fills GR_Faturamento_RPT_Dorvevia_01 with one row per month, 1 to 12, for the year of
        /// dData_Inicial only. dData_Final is not used here. Each row holds the target, actual
        /// sales, performance, monthly cost and the cost share of sales.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_01(ConexaoSqlClient objConexao,
                                                    clsGR_Meta objMeta,
                                                    clsVendedor objVendedor,
                                                    DateTime dData_Inicial,
                                                    DateTime dData_Final)
        {
            // The first procedure supplies costs. Its result columns 2 to 13 are read as January
            // to December, and columns 0 and 1 are skipped.
            Stored_Procedure objStoredReceita = new Stored_Procedure("sp_uscGR_Financeiro_Competencia_Evolucao_Mensal_Processar");
            objStoredReceita.Adicionar_Parametro("@grfic_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objStoredReceita.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objStoredReceita.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objStoredReceita);

            decimal[] vCusto = new decimal[12];
            // Costs are summed over every returned row, month by month. Two rows holding 100 and
            // 50 in column 2 give vCusto[0] = 150 for January. A DBNull cell would make
            // Convert.ToDecimal throw.
            foreach (DataRow objDr in objStoredReceita.Retorno_DataSet.Tables[0].Rows)
            {
                for (int i = 2; i <= 13; i++)
                {
                    vCusto[i - 2] = vCusto[i - 2] + System.Convert.ToDecimal(objDr[i]);

                }
            }

            // Recuperando os dados de Projetado realizado e desempenho

            Stored_Procedure objStored_Faturamento = new Stored_Procedure("sp_uscGR_Faturamento_Metas_Evolucao_Mensal_Processar");
            // The second procedure supplies target and actual sales for the same meta, year and
            // seller.
            objStored_Faturamento.Adicionar_Parametro("@grmft_grmet_id",
                                                          SqlDbType.Int, objMeta.ID, false);
            objStored_Faturamento.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objStored_Faturamento.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            objConexao.Carregar_Stored_Procedure(objStored_Faturamento);
            // Row 0 is read as the monthly target and row 1 as actual sales, with column index
            // equal to the month number. At least two rows and thirteen columns are required, or
            // the indexing throws.
            DataTable objDT_Faturamento = objStored_Faturamento.Retorno_DataSet.Tables[0];

            //  Processa as informações para o relatório.

            for (int objMes = 1; objMes <= 12; objMes++)
            {
                decimal propDesempenho;

                // A fresh SQLEdit per month builds one UpInsert statement, so twelve statements
                // run for each call.
                SQLEdit objSql_Edit = new SQLEdit();

                objSql_Edit.AddNew("GR_Faturamento_RPT_Dorvevia_01", SQLEdit.eType.UpInsert);
                objSql_Edit.Fd("grrpt_dorvevia_01_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int);
                objSql_Edit.Fd("grrpt_dorvevia_01_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.Char);
                objSql_Edit.Fd("grrpt_dorvevia_01_ano", dData_Inicial.Year, SQLEdit.eSQLEdit_DataType.Int);
                objSql_Edit.Fd("grrpt_dorvevia_01_mes", objMes, SQLEdit.eSQLEdit_DataType.Int);
                // The target is converted from row 0, column objMes. It is read again for the
                // check and the ratio below.
                objSql_Edit.Fd("grrpt_dorvevia_01_projetado", System.Convert.ToDecimal(objDT_Faturamento.Rows[0][objMes]), SQLEdit.eSQLEdit_DataType.Int);

                decimal Valordofaturamento = System.Convert.ToDecimal(objDT_Faturamento.Rows[1][objMes]);
                
                objSql_Edit.Fd("grrpt_dorvevia_01_realizado", Valordofaturamento, SQLEdit.eSQLEdit_DataType.Int);

                // Worked values: target 1000 and actual 800 give (1 - 0.8) * 100 = 20. Actual 1200
                // gives -20. A target of zero or below stores 0, which avoids division by zero.
                if (System.Convert.ToDecimal(objDT_Faturamento.Rows[0][objMes]) > 0)
                    propDesempenho = ((1 - System.Convert.ToDecimal(objDT_Faturamento.Rows[1][objMes]) / System.Convert.ToDecimal(objDT_Faturamento.Rows[0][objMes])) * 100);
                else
                    propDesempenho = 0;

                objSql_Edit.Fd("grrpt_dorvevia_01_desempenho", propDesempenho, SQLEdit.eSQLEdit_DataType.Int);
                // The month number is shifted to a zero-based index: month 1 reads vCusto[0].
                decimal objCustoDoMes = vCusto[objMes - 1];
                objSql_Edit.Fd("grrpt_dorvevia_01_custo_mensal", objCustoDoMes, SQLEdit.eSQLEdit_DataType.Int);

                // Cost share of sales: a cost of 150 against sales of 1000 gives 15. Sales of zero
                // or below store 0 instead of dividing.
                if (Valordofaturamento > 0)
                    propDesempenho = (objCustoDoMes / Valordofaturamento) * 100;
                else
                    propDesempenho = 0;

                objSql_Edit.Fd("grrpt_dorvevia_01_participacao_desp_vendas", propDesempenho, SQLEdit.eSQLEdit_DataType.Int);

                // CreateSQL fills objSql_Edit.SQL from the fields set above. It must run before
                // the SQL text is executed.
                objSql_Edit.CreateSQL();

                objConexao.Executar_Sql(objSql_Edit.SQL);

            }

        }

        /// <summary>
        /// Stores the first chart image for this session and seller through one insert procedure
        /// call.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_02(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor,
                                                    Byte[] imagem)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_02_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_02_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_02_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_02_grafico", SqlDbType.VarBinary, imagem, false);

            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Stores up to two chart images plus a text in one row of table 03.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_03(ConexaoSqlClient objConexao,
                                                   clsVendedor objVendedor,
                                                   Byte[] imagem_01,
                                                   Byte[] imagem_02,
                                                   string sTexto)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_03_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_01", SqlDbType.VarBinary, imagem_01, false);
            // A null second image is sent as DBNull.Value, so the column is stored as SQL NULL.
            if(imagem_02 != null)
                objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_02", SqlDbType.VarBinary, imagem_02, false);
            else
                objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_grafico_02", SqlDbType.VarBinary, System.DBNull.Value, false);
            
            // sTexto is passed as VarChar without a null check.
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_03_texto", SqlDbType.VarChar, sTexto, false);

            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Same pattern as table 03, but with one image and one text.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_04(ConexaoSqlClient objConexao,
                                                   clsVendedor objVendedor,
                                                   Byte[] imagem_01,
                                                   string sTexto)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_04_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_04_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_04_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_04_grafico", SqlDbType.VarBinary, imagem_01, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_04_texto", SqlDbType.VarChar, sTexto, false);

            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Unlike table 01, this procedure receives both dates. Selecting rows inside the range is
        /// left to the procedure.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_05(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor,
                                                    DateTime dData_Inicial,
                                                    DateTime dData_Final)
        {
            // Only keys and dates are passed; the rows themselves are computed by the procedure.
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_05_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_05_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_05_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objStored_Processar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Processar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Stores the monthly financial chart image, with the same parameter layout as table 02.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_06(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor,
                                                    Byte[] imagem)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_06_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_06_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_06_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_06_grafico", SqlDbType.VarBinary, imagem, false);

            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Passes only session and seller; the procedure decides what rows to insert.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_07(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_07_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_07_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_07_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Same call shape as table 07, for table 08.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_08(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_08_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_08_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_08_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Same call shape as table 07, for table 09.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_09(ConexaoSqlClient objConexao,
                                                    clsVendedor objVendedor)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_09_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_09_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_09_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }

        /// <summary>
        /// Same call shape as table 07, for table 10, the last table cleaned by Limpar_Dados.
        /// </summary>
        static void _GR_Faturamento_RPT_Dorvevia_10(ConexaoSqlClient objConexao, 
                                                    clsVendedor objVendedor)
        {
            Stored_Procedure objStored_Processar = new Stored_Procedure("sp_GR_Faturamento_RPT_Dorvevia_10_Insert");
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_10_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
            objStored_Processar.Adicionar_Parametro("@grrpt_dorvevia_10_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Processar);
        }
        #endregion
    }
}
