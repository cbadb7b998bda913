/*
 * Posts values into DRE accounts for a date range and, optionally, a single branch (filial), and
 * computes a break-even figure on a loaded tree. Most posting methods either read source rows with
 * an inline SQL query and push one stored-procedure call per resulting entry, or hand the whole
 * range to a single stored procedure. Rows booked to branch "003" are not posted there; they are
 * split across seven other branches by fixed percentages. The class holds no state, so the methods
 * can be called in any order. Calcular_Break_Even works only on tree nodes already filled by the
 * caller and never touches the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Objetos;
using CALTARIX;
using BriveVan.Global;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR
{
    /// <summary>
    /// Static helpers only. Every Ajustar_/Apurar_ method takes the same (connection, start, end,
    /// branch) arguments, and a null branch means all branches.
    /// </summary>
    class clsDRE
    {
        /// <summary>
        /// Yields one date per month from startDate while the date is not after endDate. Each
        /// yielded date keeps startDate's day and time, so a month is included only when that same
        /// day in it is not past endDate. For example, start Jan 15 and end Mar 10 yields Jan 15
        /// and Feb 15 but not Mar 15.
        /// </summary>
        private static IEnumerable<DateTime> ByMonths(DateTime startDate, DateTime endDate)
        {
            int iMeses = 0;
            // Each step adds iMeses months to the original startDate instead of to cur, so a
            // clamped day does not carry forward. Starting Jan 31 gives Feb 28 (or 29), then Mar
            // 31; adding to cur would give Mar 28.
            for (var cur = startDate; cur <= endDate; cur = startDate.AddMonths(++iMeses))
                yield return cur;
        }

        /// <summary>
        /// Doubles every single quote so the value can be placed inside a quoted SQL literal; a
        /// null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string Escapar_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Walks the range month by month and, for each commission row of that month with a
        /// positive value, posts a matching pair of entries: the value to account 16 and its
        /// negative to account 30. Each pair nets to zero across the two accounts. A commission row
        /// with a value of zero or less posts nothing.
        /// </summary>
        public static void Ajustar_Comissao(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, clsFilial objFilial)
        {
            decimal dValor;

            foreach (DateTime myData_Aux in ByMonths(dData_Inicio, dData_Fim))
            {
                dValor = 0;

                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("SELECT *  ");
                sbQuery.Append("FROM Fenvetor_Comissao_Periodo ");
                // Only the year and month of the yielded date are used, so the day and time
                // carried by ByMonths do not affect which period is read.
                sbQuery.AppendFormat("WHERE arcmm_ano = {0} AND arcmm_mes = {1} ", myData_Aux.Year.ToString(), myData_Aux.Month.ToString());
                // With a branch given, only that branch's commission rows are read; otherwise
                // every branch's rows for the month are processed.
                if (objFilial != null)
                    sbQuery.AppendFormat(" AND arcmm_filial = '{0}' ", Escapar_Sql(objFilial.ID));

                DataSet MyDs = new DataSet();
                // The DataSet created on the previous line is replaced by the loaded one; only its
                // first table is read.
                MyDs = objConexao.Carregar_DataSet(sbQuery.ToString());

                foreach (DataRow MyDr in MyDs.Tables[0].Rows)
                {
                    dValor = Convert.ToDecimal(MyDr["arcmm_valor_comissao"]);

                    if (dValor > 0)
                    {
                        Stored_Procedure MyProc = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Pedidos_Compra_Inserir");
                        MyProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 16, false);
                        MyProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, MyDr["arcmm_filial"].ToString(), false);
                        // The entry date is always the first day of the commission month, built as
                        // "year-month-01". For example, a yielded date of 2024-03-15 becomes March
                        // 1 of that year.
                        MyProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, DateTime.Parse(string.Format("{0}-{1}-01", myData_Aux.Year.ToString(), myData_Aux.Month.ToString())), false);
                        MyProc.Adicionar_Parametro("@dredd_buyo_fkey", SqlDbType.Char, DBNull.Value, false);
                        MyProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValor, false);
                        MyProc.Adicionar_Parametro("@dredd_participacao_pedido", SqlDbType.Decimal, 100, false);
                        MyProc.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Comissão (Lançada Manualmente)", false);
                        MyProc.Adicionar_Parametro("@dredd_cmv_ref_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        MyProc.Adicionar_Parametro("@dredd_observacoes_documento", SqlDbType.VarChar, DBNull.Value, false);
                        objConexao.Executar_Stored_Procedure(MyProc);

                        // Second call of the pair: same branch, date and value, but account 30 and
                        // the value multiplied by -1. For example, a commission of 500.00 posts
                        // +500.00 to account 16 and -500.00 to account 30.
                        MyProc = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Pedidos_Compra_Inserir");
                        MyProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 30, false);
                        MyProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, MyDr["arcmm_filial"].ToString(), false);
                        MyProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, DateTime.Parse(string.Format("{0}-{1}-01", myData_Aux.Year.ToString(), myData_Aux.Month.ToString())), false);
                        MyProc.Adicionar_Parametro("@dredd_buyo_fkey", SqlDbType.Char, DBNull.Value, false);
                        MyProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValor * -1, false);
                        MyProc.Adicionar_Parametro("@dredd_participacao_pedido", SqlDbType.Decimal, 100, false);
                        MyProc.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Abatimento Comissão (Lançado Manualmente)", false);
                        MyProc.Adicionar_Parametro("@dredd_cmv_ref_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        MyProc.Adicionar_Parametro("@dredd_observacoes_documento", SqlDbType.VarChar, DBNull.Value, false);
                        objConexao.Executar_Stored_Procedure(MyProc);
                    }
                }
            }
        }

        /// <summary>
        /// Posts account 13 entries from outgoing fiscal documents of motive '010046' with status
        /// '4' that fall in the range. A document from any branch other than "003" is posted in
        /// full to its own branch at 100%. A document from "003" is split into seven rounded
        /// shares, one per listed branch, each posted with its percentage.
        /// </summary>
        public static void Apurar_Perdas_Danos(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, clsFilial objFilial)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("SELECT fiou_pkey, fiou_date, fiou_site, fiou_valu ");
            sbQuery.Append("FROM Fiscal_Document_Out ");
            sbQuery.Append("WHERE ");
            // Whole days are covered: the start is taken at 00:00:00 and the end at 23:59:59, so
            // the times carried by the arguments are ignored.
            sbQuery.AppendFormat("    fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            sbQuery.Append("    AND fiou_moty_fkey = '010046'");
            sbQuery.Append("    AND fiou_stat = '4'");
            // Branch "003" is kept in the filter alongside the chosen branch because "003"
            // documents also produce a share for the chosen branch further down.
            if (objFilial != null)
                sbQuery.AppendFormat("    AND fiou_site IN ('{0}', '{1}')", "003", Escapar_Sql(objFilial.ID));

            DataSet MyDs = new DataSet();
            MyDs = objConexao.Carregar_DataSet(sbQuery.ToString());

            foreach (DataRow MyDr in MyDs.Tables[0].Rows)
            {
                // Rows from a real branch are posted unchanged with the full value and a 100
                // percent share.
                if (MyDr["fiou_site"].ToString() != "003")
                {
                    // A row here is either from the chosen branch or, with no branch chosen, from
                    // any branch. The query already restricts non-"003" rows to the chosen branch,
                    // so this test repeats that filter.
                    if ((objFilial == null) || (MyDr["fiou_site"].ToString() == objFilial.ID))
                    {
                        Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Perdas_Danos");
                        objProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 13, false);
                        objProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, MyDr["fiou_site"].ToString(), false);
                        objProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["fiou_date"]), false);
                        objProc.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, MyDr["fiou_pkey"].ToString(), false);
                        objProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, Convert.ToDecimal(MyDr["fiou_valu"]), false);
                        objProc.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(objProc);
                    }
                }
                else
                {
                    // Target branches for splitting a "003" document. Their percentages (8.0 +
                    // 25.1 + 25.1 + 22.2 + 8.5 + 5.4 + 5.7) add up to 100.
                    List<string> myFiliais = new List<string>();
                    myFiliais.Add("001");
                    myFiliais.Add("002");
                    myFiliais.Add("005");
                    myFiliais.Add("006");
                    myFiliais.Add("007");
                    myFiliais.Add("008");
                    myFiliais.Add("015");

                    // Each share is rounded to two decimals on its own, so the seven shares can
                    // differ from the document value by a few cents. Math.Round uses banker's
                    // rounding by default.
                    foreach (string myFilial in myFiliais)
                    {
                        decimal dValor = 0;
                        decimal dPercentual = 0;
                        if (myFilial == "001")
                        {
                            // For example, a 1000.00 document gives 80.00 here, 251.00 each for
                            // "002" and "005", 222.00, 85.00, 54.00 and 57.00, which total
                            // 1000.00.
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.08), 2);
                            dPercentual = new decimal(8.0);
                        }
                        else if (myFilial == "002")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "005")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "006")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.222), 2);
                            dPercentual = new decimal(22.2);
                        }
                        else if (myFilial == "007")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.085), 2);
                            dPercentual = new decimal(8.5);
                        }
                        else if (myFilial == "008")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.054), 2);
                            dPercentual = new decimal(5.4);
                        }
                        else if (myFilial == "015")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.057), 2);
                            dPercentual = new decimal(5.7);
                        }

                        // With a branch chosen, only that branch's share is posted. If the chosen
                        // branch is not one of the seven listed (including "003" itself), a "003"
                        // document posts nothing.
                        if ((objFilial == null) || (myFilial == objFilial.ID))
                        {
                            Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Perdas_Danos");
                            objProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 13, false);
                            objProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, myFilial, false);
                            objProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["fiou_date"]), false);
                            objProc.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, MyDr["fiou_pkey"].ToString(), false);
                            objProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValor, false);
                            objProc.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dPercentual, false);
                            objConexao.Executar_Stored_Procedure(objProc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as Apurar_Perdas_Danos, but for fiscal documents of motive '010058', posted to
        /// account 151 through its own stored procedure. Non-"003" documents go in full to their
        /// own branch, and "003" documents are split by the same seven percentages.
        /// </summary>
        public static void Apurar_Saida_Material_Uso_Consumo(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, clsFilial objFilial)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("SELECT fiou_pkey, fiou_date, fiou_site, fiou_valu ");
            sbQuery.Append("FROM Fiscal_Document_Out ");
            sbQuery.Append("WHERE ");
            // The same whole-day bounds as the other fiscal-document query: 00:00:00 on the first
            // day through 23:59:59 on the last.
            sbQuery.AppendFormat("    fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            sbQuery.Append("    AND fiou_moty_fkey = '010058'");
            sbQuery.Append("    AND fiou_stat = '4'");
            if (objFilial != null)
                sbQuery.AppendFormat("    AND fiou_site IN ('{0}', '{1}')", "003", Escapar_Sql(objFilial.ID));

            DataSet MyDs = new DataSet();
            MyDs = objConexao.Carregar_DataSet(sbQuery.ToString());

            foreach (DataRow MyDr in MyDs.Tables[0].Rows)
            {
                // Direct posting at 100% for documents from a real branch, still subject to the
                // branch filter.
                if (MyDr["fiou_site"].ToString() != "003")
                {
                    if ((objFilial == null) || (MyDr["fiou_site"].ToString() == objFilial.ID))
                    {
                        Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Saida_Material_Uso_Consumo");
                        objProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 151, false);
                        objProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, MyDr["fiou_site"].ToString(), false);
                        objProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["fiou_date"]), false);
                        objProc.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, MyDr["fiou_pkey"].ToString(), false);
                        objProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, Convert.ToDecimal(MyDr["fiou_valu"]), false);
                        objProc.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(objProc);
                    }
                }
                else
                {
                    // The list and the percentages below match Apurar_Perdas_Danos; changing a
                    // split here does not change the other method.
                    List<string> myFiliais = new List<string>();
                    myFiliais.Add("001");
                    myFiliais.Add("002");
                    myFiliais.Add("005");
                    myFiliais.Add("006");
                    myFiliais.Add("007");
                    myFiliais.Add("008");
                    myFiliais.Add("015");

                    foreach (string myFilial in myFiliais)
                    {
                        decimal dValor = 0;
                        decimal dPercentual = 0;
                        if (myFilial == "001")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.08), 2);
                            dPercentual = new decimal(8.0);
                        }
                        else if (myFilial == "002")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "005")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "006")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.222), 2);
                            dPercentual = new decimal(22.2);
                        }
                        else if (myFilial == "007")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.085), 2);
                            dPercentual = new decimal(8.5);
                        }
                        else if (myFilial == "008")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.054), 2);
                            dPercentual = new decimal(5.4);
                        }
                        else if (myFilial == "015")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["fiou_valu"]) * new decimal(0.057), 2);
                            dPercentual = new decimal(5.7);
                        }

                        // Only the chosen branch's share is written when a branch is given; with
                        // no branch, all seven shares are written.
                        if ((objFilial == null) || (myFilial == objFilial.ID))
                        {
                            Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Saida_Material_Uso_Consumo");
                            objProc.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 151, false);
                            objProc.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, myFilial, false);
                            objProc.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["fiou_date"]), false);
                            objProc.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, MyDr["fiou_pkey"].ToString(), false);
                            objProc.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValor, false);
                            objProc.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dPercentual, false);
                            objConexao.Executar_Stored_Procedure(objProc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts consumption of supplies taken through consumption requisitions, valued at quantity
        /// times cost. Unlike the fiscal-document methods, the account comes from each product's
        /// family (fal3_drepc_id) rather than a fixed number. Requisitions from a real branch are
        /// posted in full ("Consumo Integral"), and those from "003" are split by the fixed
        /// percentages ("Consumo Rateado").
        /// </summary>
        public static void Apurar_Saida_Suprimentos(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, clsFilial objFilial)
        {
            // This runs first, with the range cut to whole days: DateTime.Parse of the formatted
            // strings drops the time and sets 00:00:00 and 23:59:59.
            Stored_Procedure objProc = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Preparar_Produtos");
            objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DateTime.Parse(dData_Inicio.ToString("yyyy-MM-dd 00:00:00")), false);
            objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DateTime.Parse(dData_Fim.ToString("yyyy-MM-dd 23:59:59")), false);
            objConexao.Executar_Stored_Procedure(objProc);

            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("SELECT ");
            sbQuery.Append("	kard_pkey, ");
            sbQuery.Append("	kard_prod_fkey, ");
            sbQuery.Append("	kard_data, ");
            sbQuery.Append("	kard_qtde, ");
            sbQuery.Append("	kard_joker_numeric_01, ");
            sbQuery.Append("	kard_custo, ");
            // Custo_Total is the value posted, calculated from kard_joker_numeric_01 rather than
            // kard_qtde. For example, 3 units at a cost of 12.50 give 37.50.
            sbQuery.Append("	(kard_joker_numeric_01 * kard_custo) AS Custo_Total, ");
            sbQuery.Append("	rqcsm_site, ");
            sbQuery.Append("	fal3_drepc_id, ");
            sbQuery.Append("	RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, ");
            sbQuery.Append("	prod_desc ");
            sbQuery.Append("FROM Kardex ");
            sbQuery.Append("INNER JOIN Almoxarifados ON kard_almx_fkey = almx_pkey ");
            sbQuery.Append("INNER JOIN Requisicao_Consumo_Item_Movimento ON rcitm_kard_fkey = kard_pkey ");
            sbQuery.Append("INNER JOIN Requisicao_Consumo_Item ON rcitm_rcsit_id = rcsit_id ");
            sbQuery.Append("INNER JOIN Requisicao_Consumo ON rcsit_rqcsm_id = rqcsm_id ");
            sbQuery.Append("INNER JOIN Product ON kard_prod_fkey = prod_pkey ");
            sbQuery.Append("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey ");
            sbQuery.Append("WHERE ");
            // The rows must come from consumption warehouses, have movement motive '010078', fall
            // in the whole-day range, have a positive kard_joker_numeric_01, and belong to a
            // product family mapped to a DRE account. Rows whose family has no account are not
            // read.
            sbQuery.Append("	almx_consumo = 1 ");
            sbQuery.Append("	AND kard_moty_fkey IN ('010078') ");
            sbQuery.AppendFormat("	AND kard_data BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            sbQuery.Append("	AND kard_joker_numeric_01 > 0 ");
            sbQuery.Append("	AND NOT fal3_drepc_id IS NULL ");
            // The filter applies to the requisition's site, not to the warehouse, and keeps "003"
            // so that split shares reach the chosen branch.
            if (objFilial != null)
                sbQuery.AppendFormat("    AND rqcsm_site IN ('{0}', '{1}')", "003", Escapar_Sql(objFilial.ID));

            DataSet MyDs = new DataSet();
            MyDs = objConexao.Carregar_DataSet(sbQuery.ToString());

            foreach (DataRow MyDr in MyDs.Tables[0].Rows)
            {
                if (MyDr["rqcsm_site"].ToString() != "003")
                {
                    if ((objFilial == null) || (MyDr["rqcsm_site"].ToString() == objFilial.ID))
                    {
                        Stored_Procedure objProcAux = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Inserir_Dados");
                        // The account is parsed from the family column. The query has already
                        // excluded NULLs, so int.Parse sees a value.
                        objProcAux.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, int.Parse(MyDr["fal3_drepc_id"].ToString()), false);
                        objProcAux.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, MyDr["rqcsm_site"].ToString(), false);
                        objProcAux.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["kard_data"]), false);
                        // The Kardex key is passed as a string on an Int parameter.
                        objProcAux.Adicionar_Parametro("@dredd_kard_fkey", SqlDbType.Int, MyDr["kard_pkey"].ToString(), false);
                        objProcAux.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, Convert.ToDecimal(MyDr["Custo_Total"]), false);
                        // The observation records the trimmed barcode and the product description,
                        // prefixed to show the value was posted whole.
                        objProcAux.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Consumo Integral: " + MyDr["prod_bar__code"].ToString() + " - " + MyDr["prod_desc"].ToString(), false);
                        objProcAux.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(objProcAux);
                    }
                }
                else
                {
                    // The split base is Custo_Total, not a fiscal value, but the branches and
                    // percentages are the same as in the other two methods.
                    List<string> myFiliais = new List<string>();
                    myFiliais.Add("001");
                    myFiliais.Add("002");
                    myFiliais.Add("005");
                    myFiliais.Add("006");
                    myFiliais.Add("007");
                    myFiliais.Add("008");
                    myFiliais.Add("015");

                    foreach (string myFilial in myFiliais)
                    {
                        decimal dValor = 0;
                        decimal dPercentual = 0;
                        if (myFilial == "001")
                        {
                            // For example, a Custo_Total of 37.50 gives 3.00 here (37.50 × 0.08),
                            // and 9.41 for "002" (9.4125 rounded).
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.08), 2);
                            dPercentual = new decimal(8.0);
                        }
                        else if (myFilial == "002")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "005")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.251), 2);
                            dPercentual = new decimal(25.1);
                        }
                        else if (myFilial == "006")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.222), 2);
                            dPercentual = new decimal(22.2);
                        }
                        else if (myFilial == "007")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.085), 2);
                            dPercentual = new decimal(8.5);
                        }
                        else if (myFilial == "008")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.054), 2);
                            dPercentual = new decimal(5.4);
                        }
                        else if (myFilial == "015")
                        {
                            dValor = Math.Round(Convert.ToDecimal(MyDr["Custo_Total"]) * new decimal(0.057), 2);
                            dPercentual = new decimal(5.7);
                        }

                        if ((objFilial == null) || (myFilial == objFilial.ID))
                        {
                            Stored_Procedure objProcAux = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Inserir_Dados");
                            objProcAux.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, int.Parse(MyDr["fal3_drepc_id"].ToString()), false);
                            objProcAux.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, myFilial, false);
                            objProcAux.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, Convert.ToDateTime(MyDr["kard_data"]), false);
                            objProcAux.Adicionar_Parametro("@dredd_kard_fkey", SqlDbType.Int, MyDr["kard_pkey"].ToString(), false);
                            objProcAux.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValor, false);
                            // The "Consumo Rateado" prefix separates split shares from whole
                            // postings, while the percentage goes in @dredd_toac_percent.
                            objProcAux.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Consumo Rateado: " + MyDr["prod_bar__code"].ToString() + " - " + MyDr["prod_desc"].ToString(), false);
                            objProcAux.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dPercentual, false);
                            objConexao.Executar_Stored_Procedure(objProcAux);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the whole request to one stored procedure for account 121. The dates go through
        /// as given, without whole-day normalisation, and a null branch is sent as DBNull.
        /// </summary>
        public static void Apurar_CMV_Estorno(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, clsFilial objFilial)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_FENVETOR_clsDRE_Apurar_CMV_Estorno");
            objProc.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 121, false);
            objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicio, false);
            objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Fim, false);
            // DBNull rather than an omitted parameter is what represents "all branches" for the
            // procedure.
            if (objFilial != null)
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            else
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            objConexao.Executar_Stored_Procedure(objProc);
        }

        /// <summary>
        /// Calls the order-sales procedure for account 147 with employee sales selected and returns
        /// excluded. The dates are passed unchanged, including any time part.
        /// </summary>
        public static void Apurar_Vendas_Funcionarios(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Vendas_Pedido");
            objProc.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 147, false);
            objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            if (objFilial != null)
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            else
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            // Devolucao false and Funcionario true select which sales the shared procedure posts
            // for this account.
            objProc.Adicionar_Parametro("@Devolucao", SqlDbType.Bit, false, false);
            objProc.Adicionar_Parametro("@Funcionario", SqlDbType.Bit, true, false);
            objConexao.Executar_Stored_Procedure(objProc);
        }

        /// <summary>
        /// Uses the corporate-sales procedure for account 152, with returns excluded and no
        /// employee flag. The branch is handled the same way as in the other single-procedure
        /// methods.
        /// </summary>
        public static void Apurar_Vendas_Corporativas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Vendas_Pedido_Corporativas");
            objProc.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 152, false);
            objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            if (objFilial != null)
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            else
                objProc.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            objProc.Adicionar_Parametro("@Devolucao", SqlDbType.Bit, false, false);
            objConexao.Executar_Stored_Procedure(objProc);
        }

        /// <summary>
        /// Fills the node with drepc_id "80" in each value column with a break-even value computed
        /// from other nodes of the same column. Only nodes in myNodes are examined, so the caller
        /// decides which tree levels take part. A source node not found in the list counts as zero.
        /// When two nodes share an id, the last one in the list wins.
        /// </summary>
        public static void Calcular_Break_Even(List<TreeListNode> myNodes, TreeListColumnCollection objColunas, Func<TreeListNode, TreeListColumn, Decimal> funcPegar_Soma_Filhos)
        {
            foreach (TreeListColumn objColuna in objColunas)
            {
                // Columns without a Tag, and columns tagged "P", are skipped and keep their
                // current values.
                if (objColuna.Tag != null)
                {
                    if (objColuna.Tag.ToString() != "P")
                    {
                        decimal dCustoFixo = 0;
                        decimal dMargemLiquidaFin = 0;
                        decimal dMargemLiquidaAdm = 0;
                        decimal dMargemLiquidaRH = 0;
                        decimal dMargemLiquidaComercial = 0;
                        decimal dMargemLiquidaMKT = 0;
                        decimal dVendaLiquida = 0;
                        decimal dSubTotal = 0;
                        decimal dLucroLiquido = 0;
                        decimal dDevolucao = 0;
                        decimal dPISCOFINSVenda = 0;
                        decimal dICMSVenda = 0;

                        decimal dBreakEven = 0;
                        TreeListNode myNode_Break_Even = null;

                        // Nodes are matched on the text of their drepc_id cell, so the ids are
                        // compared as strings such as "28", not as numbers.
                        foreach (TreeListNode objNodeAux in myNodes)
                        {
                            if (objNodeAux["drepc_id"].ToString() == "28")
                                dCustoFixo = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "3")
                                dMargemLiquidaFin = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "8")
                                dMargemLiquidaAdm = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "15")
                                dMargemLiquidaRH = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "66")
                                dMargemLiquidaComercial = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "77")
                                dMargemLiquidaMKT = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "1")
                                dVendaLiquida = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "2")
                                dDevolucao = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "6")
                                dPISCOFINSVenda = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);
                            else if (objNodeAux["drepc_id"].ToString() == "70")
                                dICMSVenda = Pegar_Valor_Node(objNodeAux, objColuna, funcPegar_Soma_Filhos);

                            // This test is kept outside the else-if chain because node 80 is the
                            // output target and is not one of the inputs.
                            if (objNodeAux["drepc_id"].ToString() == "80")
                            {
                                myNode_Break_Even = objNodeAux;
                            }
                        }

                        // The numerator is the fixed-cost node 28, held in dLucroLiquido.
                        dLucroLiquido = dCustoFixo;

                        // dMargemLiquidaMKT is reused to hold the sum of the five margin nodes 3,
                        // 8, 15, 66 and 77, so after this line it no longer holds node 77 alone.
                        dMargemLiquidaMKT = dMargemLiquidaFin + dMargemLiquidaAdm + dMargemLiquidaRH + dMargemLiquidaComercial + dMargemLiquidaMKT;

                        // Node 2 is subtracted while nodes 6 and 70 are added, so their stored
                        // signs decide how they affect the base.
                        dSubTotal = (dVendaLiquida - dDevolucao + dPISCOFINSVenda + dICMSVenda);

                        dBreakEven = 0;
                        // Both guards leave the result at 0 instead of dividing by zero: an empty
                        // base, or margins exactly equal to the base.
                        if (dSubTotal != 0)
                        {
                            if ((1 - (dMargemLiquidaMKT / dSubTotal)) != 0)
                            {
                                // For example, fixed cost 30,000, margins summing to 40,000 and a
                                // base of 100,000 give 30,000 / (1 - 0.4) = 50,000.
                                dBreakEven = (dLucroLiquido) / (1 - (dMargemLiquidaMKT / dSubTotal));
                            }
                        }

                        // Without a node 80 in the list, the result for this column is dropped.
                        if (myNode_Break_Even != null)
                        {
                            myNode_Break_Even[objColuna] = dBreakEven;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a leaf node, reads the cell in the given column; Convert.ToDecimal turns a null cell
        /// into 0. For a node with children, uses the caller's summing function instead, so parent
        /// totals come from the caller's own rule.
        /// </summary>
        private static decimal Pegar_Valor_Node(TreeListNode objNode_Alvo, TreeListColumn objColuna_Atual, Func<TreeListNode, TreeListColumn, Decimal> funcPegar_Soma_Filhos)
        {
            decimal dValor = 0;
            // The check uses HasChildren rather than the cell because a parent's displayed cell is
            // not read; its value comes only from funcPegar_Soma_Filhos.
            if (objNode_Alvo.HasChildren == false)
                dValor = Convert.ToDecimal(objNode_Alvo[objColuna_Atual]);
            else
                dValor = funcPegar_Soma_Filhos(objNode_Alvo, objColuna_Atual);

            return dValor;
        }
    }
}
