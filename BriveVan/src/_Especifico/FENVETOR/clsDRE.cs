/*
 * Posts accounting entries for a date range, optionally limited to one branch, and then derives a
 * break-even figure on a tree-list grid. Most methods read source rows with inline SQL through the
 * connection's Carregar_DataSet and write each resulting entry through a named stored procedure
 * whose @dredd_drepc_id sets the account. The loss, internal-consumption and supply-consumption
 * methods also include rows from site "003" and split each such row across seven listed branches
 * by fixed percentages. Ajustar_Comissao walks the range month by month and posts each positive
 * commission twice, once positive and once negated. Other methods pass the whole job to a single
 * procedure call. Calcular_Break_Even only reads and writes grid cells, so it has to run after the
 * tree has been filled with the account totals it looks up by drepc_id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Data;
using CALTARIX;

namespace BriveVan._Especifico.FENVETOR
{
	/// <summary>
	/// Has only static members and no fields, so calls share no state beyond the connection and
	/// arguments each caller passes in.
	/// </summary>
	class clsDRE
    {
        // Método para listar meses entre duas datas
        private static IEnumerable<DateTime> ByMonths(DateTime startDate, DateTime endDate)
        {
            // Builds each date as startDate.AddMonths(i) instead of adding one month to the
            // previous date, so a short month does not move the day for every later month. From
            // Jan 31 this gives Feb 28 (or 29) and then Mar 31, where chaining would give Mar 28.
            // From 2024-01-15 to 2024-03-10 it yields Jan 15 and Feb 15, and stops because Mar 15
            // is after the end. If startDate is later than endDate, it yields nothing.
            int i = 0;
            // The pre-increment ++i means the second item is startDate plus one month, the third
            // plus two, and so on.
            for (var day = startDate; day <= endDate; day = startDate.AddMonths(++i))
            {
                yield return day;
            }
        }

        public static void Ajustar_Comissao(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, BriveVan.Objetos.clsFilial objFilial)
        {
            // Define vendedores que terão comissão zerada

            foreach (DateTime day in ByMonths(dData_Inicio, dData_Fim))
            {
                decimal curValorComissao = default(decimal);
                string strSQL = "";

                // Inclui relação de vendedores para remover dos cálculos de comissão
                strSQL = "SELECT *  " +
                        "FROM Fenvetor_Comissao_Periodo " +
                        String.Format("WHERE arcmm_ano = {0} AND arcmm_mes = {1} ", day.Year.ToString(), day.Month.ToString());
                // Single quotes in the branch ID are doubled, as a SQL string literal needs, and a
                // null ID becomes an empty string instead of throwing.
                if (objFilial != null)
                {
                    strSQL +=
                        String.Format(" AND arcmm_filial = '{0}' ",
                            (objFilial.ID ?? "").Replace("'", "''"));
                }

                DataSet objDataSet = new DataSet();
                // Only the first table of the returned DataSet is read. When the month has no
                // rows, nothing is posted for it.
                foreach (DataRow curRow in objConexao.Carregar_DataSet(strSQL).Tables[0].Rows)
                {
                    // Convert.ToDecimal throws InvalidCastException on a DBNull column value, so a
                    // null commission stops the whole run at this row.
                    curValorComissao = System.Convert.ToDecimal(curRow["arcmm_valor_comissao"]);

                    // Zero and negative commissions are skipped, so no pair of entries is posted
                    // for them.
                    if (curValorComissao > decimal.Zero)
                    {

                        Stored_Procedure cmdInserir = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Pedidos_Compra_Inserir");

                        // Account 16 gets the commission as a positive amount, with no
                        // purchase-order or sale-item reference. The two DBNull parameters below
                        // stand for those references.
                        cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 16, false);
                        cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, curRow["arcmm_filial"].ToString(), false);
                        // The entry date is rebuilt from the year and month with day "01". For
                        // March 2024 the string is "2024-3-01", which parses as 2024-03-01 at
                        // midnight.
                        cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, DateTime.Parse(String.Format("{0}-{1}-01", day.Year.ToString(), day.Month.ToString())), false);
                        cmdInserir.Adicionar_Parametro("@dredd_buyo_fkey", SqlDbType.Char, DBNull.Value, false);
                        cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, curValorComissao, false);
                        cmdInserir.Adicionar_Parametro("@dredd_participacao_pedido", SqlDbType.Decimal, 100, false);
                        cmdInserir.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Comissão (Lançada Manualmente)", false);
                        cmdInserir.Adicionar_Parametro("@dredd_cmv_ref_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        cmdInserir.Adicionar_Parametro("@dredd_observacoes_documento", SqlDbType.VarChar, DBNull.Value, false);
                        objConexao.Executar_Stored_Procedure(cmdInserir);

                        // A new command object is built for the second call, so no parameter from
                        // the first insert is carried into it.
                        cmdInserir = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Pedidos_Compra_Inserir");

                        cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 30, false);
                        cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, curRow["arcmm_filial"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, DateTime.Parse(String.Format("{0}-{1}-01", day.Year.ToString(), day.Month.ToString())), false);
                        cmdInserir.Adicionar_Parametro("@dredd_buyo_fkey", SqlDbType.Char, DBNull.Value, false);
                        // The same amount goes to account 30 with its sign reversed. A 1500.00
                        // commission posts +1500.00 to account 16 and -1500.00 to account 30.
                        cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, (curValorComissao * -1), false);
                        cmdInserir.Adicionar_Parametro("@dredd_participacao_pedido", SqlDbType.Decimal, 100, false);
                        cmdInserir.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Abatimento Comissão (Lançado Manualmente)", false);
                        cmdInserir.Adicionar_Parametro("@dredd_cmv_ref_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        cmdInserir.Adicionar_Parametro("@dredd_observacoes_documento", SqlDbType.VarChar, DBNull.Value, false);
                        objConexao.Executar_Stored_Procedure(cmdInserir);

                    }
                }
            }
        }

        /// <summary>
        /// Selects outgoing fiscal documents in the range with motive 010046 and status '4', and
        /// posts them to account 13. A document from a site other than "003" is posted whole at 100
        /// percent. A document from "003" is split into seven shares, one for each listed branch.
        /// With a branch filter, only rows and shares that belong to that branch are posted.
        /// </summary>
        public static void Apurar_Perdas_Danos(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, BriveVan.Objetos.clsFilial objFilial)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT fiou_pkey, fiou_date, fiou_site, fiou_valu ");
            strSQL.Append("FROM Fiscal_Document_Out ");
            strSQL.Append("WHERE ");
            // The start is pinned to midnight and the end to 23:59:59, so the whole last day is
            // inside BETWEEN. For 2024-03-01 to 2024-03-31 the bounds are '2024-03-01 00:00:00'
            // and '2024-03-31 23:59:59'.
            strSQL.AppendFormat("    fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            strSQL.Append("    AND fiou_moty_fkey = '010046'");   // 010046 - PERDAS E DANOS
            strSQL.Append("    AND fiou_stat = '4'");
            if (objFilial != null)
            {
                // "003" is always added next to the chosen branch, so head-office documents still
                // come back and that branch's share of them can be computed below.
                strSQL.AppendFormat("    AND fiou_site IN ('{0}', '{1}')", "003", (objFilial.ID ?? "").Replace("'", "''"));
            }

            DataSet objDataSet = new DataSet();
            foreach (DataRow curRow in objConexao.Carregar_DataSet(strSQL.ToString()).Tables[0].Rows)
            {
                // The site decides the path: any site other than "003" is posted as is, and "003"
                // is split.
                if (curRow["fiou_site"].ToString() != "003")
                {
                    // Normal
                    if (objFilial == null || curRow["fiou_site"].ToString() == objFilial.ID)
                    {
                        // A direct document posts its full fiou_valu with 100 percent, and
                        // fiou_pkey links the entry back to the document.
                        Stored_Procedure cmdInserir = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Perdas_Danos");

                        cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 13, false);
                        cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, curRow["fiou_site"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["fiou_date"]), false);
                        cmdInserir.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, curRow["fiou_pkey"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, System.Convert.ToDecimal(curRow["fiou_valu"]), false);
                        cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(cmdInserir);
                    }
                }
                else
                {
                    // Rateio - Casa Matriz
                    List<string> lstFiliais = new List<string>();
                    // "003" itself is not in this list, so a head-office document is never posted
                    // to its own site.
                    lstFiliais.Add("001");
                    lstFiliais.Add("002");
                    lstFiliais.Add("005");
                    lstFiliais.Add("006");
                    lstFiliais.Add("007");
                    lstFiliais.Add("008");
                    lstFiliais.Add("015");

                    foreach (String strFilialRateio in lstFiliais)
                    {
                        // Both values start at zero, so a branch added to the list without a
                        // matching branch below would post a zero entry.
                        decimal dValorRateio = default(decimal);
                        decimal dValorRateioPercentual = default(decimal);

                        // The seven percentages, 8, 25.1, 25.1, 22.2, 8.5, 5.4 and 5.7, add up to
                        // 100. Each share is rounded to two places on its own, with Math.Round's
                        // default banker's rounding, so the shares can differ from the document
                        // total by a few cents. A value of 1000.00 splits exactly into 80.00,
                        // 251.00, 251.00, 222.00, 85.00, 54.00 and 57.00. A value of 10.01 gives
                        // 0.80, 2.51, 2.51, 2.22, 0.85, 0.54 and 0.57, which add up to 10.00.
                        if (strFilialRateio == "001")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.08, 2);
                            dValorRateioPercentual = (decimal)8.0;
                        }
                        else if (strFilialRateio == "002")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "005")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "006")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.222, 2);
                            dValorRateioPercentual = (decimal)22.2;
                        }
                        else if (strFilialRateio == "007")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.085, 2);
                            dValorRateioPercentual = (decimal)8.5;
                        }
                        else if (strFilialRateio == "008")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.054, 2);
                            dValorRateioPercentual = (decimal)5.4;
                        }
                        else if (strFilialRateio == "015")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.057, 2);
                            dValorRateioPercentual = (decimal)5.7;
                        }

                        // Every share is computed, but with a branch filter only the share for
                        // that branch is posted.
                        if (objFilial == null || strFilialRateio == objFilial.ID)
                        {
                            // The share goes to account 13, like a direct document, but with its
                            // own amount and percentage. One head-office document can therefore
                            // produce up to seven rows with the same fiou_pkey.
                            Stored_Procedure cmdInserir = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Perdas_Danos");

                            cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 13, false);
                            cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, strFilialRateio, false);
                            cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["fiou_date"]), false);
                            cmdInserir.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, curRow["fiou_pkey"].ToString(), false);
                            cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValorRateio, false);
                            cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dValorRateioPercentual, false);
                            objConexao.Executar_Stored_Procedure(cmdInserir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as Apurar_Perdas_Danos, with three differences: motive 010058,
        /// account 151 and its own insert procedure. The branch list and split percentages are
        /// repeated here, so changing the split means editing each copy.
        /// </summary>
        public static void Apurar_Saida_Material_Uso_Consumo(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, BriveVan.Objetos.clsFilial objFilial)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT fiou_pkey, fiou_date, fiou_site, fiou_valu ");
            strSQL.Append("FROM Fiscal_Document_Out ");
            strSQL.Append("WHERE ");
            // Uses the same whole-day bounds as the loss query: the start at midnight and the end
            // at 23:59:59.
            strSQL.AppendFormat("    fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            strSQL.Append("    AND fiou_moty_fkey = '010058'");   // 010058 - CONSUMO INTERNO
            strSQL.Append("    AND fiou_stat = '4'");
            if (objFilial != null)
            {
                // "003" is kept in the filter so head-office documents are still returned and can
                // be split.
                strSQL.AppendFormat("    AND fiou_site IN ('{0}', '{1}')", "003", (objFilial.ID ?? "").Replace("'", "''"));
            }

            DataSet objDataSet = new DataSet();
            foreach (DataRow curRow in objConexao.Carregar_DataSet(strSQL.ToString()).Tables[0].Rows)
            {
                // Documents from any site other than "003" are posted whole. Documents from "003"
                // are split below.
                if (curRow["fiou_site"].ToString() != "003")
                {
                    // Normal
                    if (objFilial == null || curRow["fiou_site"].ToString() == objFilial.ID)
                    {
                        // A direct document posts its full value to account 151 at 100 percent.
                        Stored_Procedure cmdInserir = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Saida_Material_Uso_Consumo");

                        cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 151, false);
                        cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, curRow["fiou_site"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["fiou_date"]), false);
                        cmdInserir.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, curRow["fiou_pkey"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, System.Convert.ToDecimal(curRow["fiou_valu"]), false);
                        cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(cmdInserir);
                    }
                }
                else
                {
                    // Rateio - Casa Matriz
                    List<string> lstFiliais = new List<string>();
                    // The same seven receiving branches as the loss split, again without "003".
                    lstFiliais.Add("001");
                    lstFiliais.Add("002");
                    lstFiliais.Add("005");
                    lstFiliais.Add("006");
                    lstFiliais.Add("007");
                    lstFiliais.Add("008");
                    lstFiliais.Add("015");

                    foreach (String strFilialRateio in lstFiliais)
                    {
                        decimal dValorRateio = default(decimal);
                        decimal dValorRateioPercentual = default(decimal);

                        // Uses the same percentage table and per-share rounding to two places as
                        // the loss split.
                        if (strFilialRateio == "001")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.08, 2);
                            dValorRateioPercentual = (decimal)8.0;
                        }
                        else if (strFilialRateio == "002")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "005")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "006")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.222, 2);
                            dValorRateioPercentual = (decimal)22.2;
                        }
                        else if (strFilialRateio == "007")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.085, 2);
                            dValorRateioPercentual = (decimal)8.5;
                        }
                        else if (strFilialRateio == "008")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.054, 2);
                            dValorRateioPercentual = (decimal)5.4;
                        }
                        else if (strFilialRateio == "015")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["fiou_valu"]) * (decimal)0.057, 2);
                            dValorRateioPercentual = (decimal)5.7;
                        }

                        // With a branch filter, only that branch's share is posted.
                        if (objFilial == null || strFilialRateio == objFilial.ID)
                        {
                            // Shares go to account 151 with the percentage that produced them.
                            Stored_Procedure cmdInserir = new Stored_Procedure("sp_EVRANO_Especifico_FENVETOR_clsDRE_Inserir_Saida_Material_Uso_Consumo");

                            cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, 151, false);
                            cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, strFilialRateio, false);
                            cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["fiou_date"]), false);
                            cmdInserir.Adicionar_Parametro("@dredd_fiou_fkey", SqlDbType.Char, curRow["fiou_pkey"].ToString(), false);
                            cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValorRateio, false);
                            cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dValorRateioPercentual, false);
                            objConexao.Executar_Stored_Procedure(cmdInserir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First runs a preparation procedure for the same date range. It then reads stock
        /// movements with motive 010078 from consumption warehouses that are linked to consumption
        /// requisitions. Unlike the other two split methods, the account is not fixed: it comes
        /// from each product's level-3 family (fal3_drepc_id), and the amount is Custo_Total. Rows
        /// whose requisition site is "003" are split with the same seven-branch table.
        /// </summary>
        public static void Apurar_Saida_Suprimentos(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, BriveVan.Objetos.clsFilial objFilial)
        {
            Stored_Procedure cmdPreparar = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Preparar_Produtos");

            // Re-parsing the formatted text drops the time of day. An end date of 2024-03-31 15:20
            // becomes 2024-03-31 23:59:59, and a start date becomes midnight.
            cmdPreparar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DateTime.Parse(dData_Inicio.ToString("yyyy-MM-dd 00:00:00")), false);
            cmdPreparar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DateTime.Parse(dData_Fim.ToString("yyyy-MM-dd 23:59:59")), false);
            // The preparation call finishes before the SELECT below is built and run.
            objConexao.Executar_Stored_Procedure(cmdPreparar);

            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT ");
            strSQL.Append("	kard_pkey, ");
            strSQL.Append("	kard_prod_fkey, ");
            strSQL.Append("	kard_data, ");
            strSQL.Append("	kard_qtde, ");
            strSQL.Append("	kard_joker_numeric_01, ");
            strSQL.Append("	kard_custo, ");
            // The cost multiplies kard_joker_numeric_01, not kard_qtde, by the unit cost. For
            // example, 4 × 12.50 gives 50.00. The same product is the base for both the whole
            // entries and the split shares.
            strSQL.Append("	(kard_joker_numeric_01 * kard_custo) AS Custo_Total, ");
            strSQL.Append("	rqcsm_site, ");
            strSQL.Append("	fal3_drepc_id, ");
            // The barcode is trimmed on both sides so the observation text further down has no
            // stray padding.
            strSQL.Append("	RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, ");
            strSQL.Append("	prod_desc ");
            strSQL.Append("FROM Kardex ");
            strSQL.Append("INNER JOIN Almoxarifados ON kard_almx_fkey = almx_pkey ");
            strSQL.Append("INNER JOIN Requisicao_Consumo_Item_Movimento ON rcitm_kard_fkey = kard_pkey ");
            strSQL.Append("INNER JOIN Requisicao_Consumo_Item ON rcitm_rcsit_id = rcsit_id ");
            strSQL.Append("INNER JOIN Requisicao_Consumo ON rcsit_rqcsm_id = rqcsm_id ");
            strSQL.Append("INNER JOIN Product ON kard_prod_fkey = prod_pkey ");
            strSQL.Append("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey ");
            strSQL.Append("WHERE ");
            // Keeps only movements from consumption warehouses with motive 010078, which the
            // requisition joins tie to a requisition.
            strSQL.Append("	almx_consumo = 1 ");
            strSQL.Append("	AND kard_moty_fkey IN ('010078') ");
            strSQL.AppendFormat("	AND kard_data BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Fim.ToString("yyyy-MM-dd 23:59:59"));
            // Rows with a zero or negative kard_joker_numeric_01 are left out, so Custo_Total is
            // never built from them.
            strSQL.Append("	AND kard_joker_numeric_01 > 0 ");
            // Products whose family has no account are excluded, so the int.Parse calls below
            // always receive a value.
            strSQL.Append("	AND NOT fal3_drepc_id IS NULL ");
            if (objFilial != null)
            {
                // Filters on the requisition's site, not on the stock movement, and keeps "003" so
                // head-office requisitions can still be split.
                strSQL.AppendFormat("    AND rqcsm_site IN ('{0}', '{1}')", "003", (objFilial.ID ?? "").Replace("'", "''"));
            }

            DataSet objDataSet = new DataSet();
            foreach (DataRow curRow in objConexao.Carregar_DataSet(strSQL.ToString()).Tables[0].Rows)
            {
                // The requisition site decides whether the movement is posted whole or split
                // across the listed branches.
                if (curRow["rqcsm_site"].ToString() != "003")
                {
                    // Normal
                    if (objFilial == null || curRow["rqcsm_site"].ToString() == objFilial.ID)
                    {
                        Stored_Procedure cmdInserir = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Inserir_Dados");

                        // The account comes from the row's family, so movements in one run can
                        // land on different accounts.
                        cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, int.Parse(curRow["fal3_drepc_id"].ToString()), false);
                        cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, curRow["rqcsm_site"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["kard_data"]), false);
                        cmdInserir.Adicionar_Parametro("@dredd_kard_fkey", SqlDbType.Int, curRow["kard_pkey"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, System.Convert.ToDecimal(curRow["Custo_Total"]), false);
                        // "Consumo Integral" marks whole entries in the observation text, followed
                        // by the trimmed barcode and the description.
                        cmdInserir.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Consumo Integral: " + curRow["prod_bar__code"].ToString() + " - " + curRow["prod_desc"].ToString(), false);
                        cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, 100, false);
                        objConexao.Executar_Stored_Procedure(cmdInserir);
                    }
                }
                else
                {
                    // Rateio - Casa Matriz
                    List<string> lstFiliais = new List<string>();
                    // The same seven branches as the other split methods.
                    lstFiliais.Add("001");
                    lstFiliais.Add("002");
                    lstFiliais.Add("005");
                    lstFiliais.Add("006");
                    lstFiliais.Add("007");
                    lstFiliais.Add("008");
                    lstFiliais.Add("015");

                    foreach (String strFilialRateio in lstFiliais)
                    {
                        decimal dValorRateio = default(decimal);
                        decimal dValorRateioPercentual = default(decimal);

                        if (strFilialRateio == "001")
                        {
                            // Shares are taken from Custo_Total with the same percentages and
                            // rounding to two places, so a 50.00 cost gives 4.00 to branch 001 and
                            // 12.55 to branch 002.
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.08, 2);
                            dValorRateioPercentual = (decimal)8.0;
                        }
                        else if (strFilialRateio == "002")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "005")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.251, 2);
                            dValorRateioPercentual = (decimal)25.10;
                        }
                        else if (strFilialRateio == "006")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.222, 2);
                            dValorRateioPercentual = (decimal)22.2;
                        }
                        else if (strFilialRateio == "007")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.085, 2);
                            dValorRateioPercentual = (decimal)8.5;
                        }
                        else if (strFilialRateio == "008")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.054, 2);
                            dValorRateioPercentual = (decimal)5.4;
                        }
                        else if (strFilialRateio == "015")
                        {
                            dValorRateio = Math.Round(Convert.ToDecimal(curRow["Custo_Total"]) * (decimal)0.057, 2);
                            dValorRateioPercentual = (decimal)5.7;
                        }

                        // With a branch filter, only the share for that branch is posted.
                        if (objFilial == null || strFilialRateio == objFilial.ID)
                        {
                            Stored_Procedure cmdInserir = new Stored_Procedure("sp_FENVETOR_clsDRE_Apurar_Saida_Suprimentos_Inserir_Dados");

                            // Each share keeps the family's account and the source kard_pkey, so
                            // one movement can produce up to seven rows.
                            cmdInserir.Adicionar_Parametro("@dredd_drepc_id", SqlDbType.Int, int.Parse(curRow["fal3_drepc_id"].ToString()), false);
                            cmdInserir.Adicionar_Parametro("@dredd_filial", SqlDbType.VarChar, strFilialRateio, false);
                            cmdInserir.Adicionar_Parametro("@dredd_data", SqlDbType.DateTime, System.Convert.ToDateTime(curRow["kard_data"]), false);
                            cmdInserir.Adicionar_Parametro("@dredd_kard_fkey", SqlDbType.Int, curRow["kard_pkey"].ToString(), false);
                            cmdInserir.Adicionar_Parametro("@dredd_valor", SqlDbType.Decimal, dValorRateio, false);
                            // "Consumo Rateado" marks split entries, so they can be told apart
                            // from whole ones by their text.
                            cmdInserir.Adicionar_Parametro("@dredd_observacoes", SqlDbType.VarChar, "Consumo Rateado: " + curRow["prod_bar__code"].ToString() + " - " + curRow["prod_desc"].ToString(), false);
                            cmdInserir.Adicionar_Parametro("@dredd_toac_percent", SqlDbType.Decimal, dValorRateioPercentual, false);
                            objConexao.Executar_Stored_Procedure(cmdInserir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the whole job to one procedure with account 121. The dates are sent as given,
        /// without the midnight and 23:59:59 adjustment that the query-based methods apply.
        /// </summary>
        public static void Apurar_CMV_Estorno(ConexaoSqlClient objConexao, DateTime dData_Inicio, DateTime dData_Fim, BriveVan.Objetos.clsFilial objFilial)
        {
            Stored_Procedure cmdApurar = new Stored_Procedure("sp_EVRANO_FENVETOR_clsDRE_Apurar_CMV_Estorno");

            cmdApurar.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 121, false);
            cmdApurar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicio, false);
            cmdApurar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Fim, false);
            // @Filial is always sent: it carries the branch ID when one is given and DBNull.Value
            // otherwise.
            if(objFilial != null) 
			{
                cmdApurar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            }
            else
            {
                cmdApurar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            }

            objConexao.Executar_Stored_Procedure(cmdApurar);
        }

        public static void Apurar_Vendas_Funcionarios(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            Stored_Procedure cmdAjustar = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Vendas_Pedido");

            cmdAjustar.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 147, false);
            cmdAjustar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            cmdAjustar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            // When no branch is chosen, @Filial is sent as DBNull.Value instead of being left out.
            if (objFilial != null)
            {
                cmdAjustar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            }
            else
            {
                cmdAjustar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            }
            cmdAjustar.Adicionar_Parametro("@Devolucao", SqlDbType.Bit, false, false);
            cmdAjustar.Adicionar_Parametro("@Funcionario", SqlDbType.Bit, true, false);

            objConexao.Executar_Stored_Procedure(cmdAjustar);
        }
        
        public static void Apurar_Vendas_Corporativas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            Stored_Procedure cmdAjustar = new Stored_Procedure("sp_EVRANO_frmDRE_Apurar_Vendas_Pedido_Corporativas");

            cmdAjustar.Adicionar_Parametro("@Conta_DRE", SqlDbType.Int, 152, false);
            cmdAjustar.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            cmdAjustar.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            if (objFilial != null)
            {
                cmdAjustar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, objFilial.ID, false);
            }
            else
            {
                cmdAjustar.Adicionar_Parametro("@Filial", SqlDbType.VarChar, DBNull.Value, false);
            }
            cmdAjustar.Adicionar_Parametro("@Devolucao", SqlDbType.Bit, false, false);

            objConexao.Executar_Stored_Procedure(cmdAjustar);
        }

        /// <summary>
        /// For each tagged column except "P", collects the values of fixed drepc_id nodes from
        /// myNodes and writes a break-even figure into the node with drepc_id 80. An id that is not
        /// found adds zero. An id that appears more than once keeps the value of its last match in
        /// the list. funcPegar_Soma_Filhos is used only for nodes that have children.
        /// </summary>
        public static void Calcular_Break_Even(List<TreeListNode> myNodes, TreeListColumnCollection objColunas,
             System.Func<TreeListNode, TreeListColumn, decimal> funcPegar_Soma_Filhos)
        {
            foreach (TreeListColumn curColuna in objColunas)
            {
                // Columns with no Tag are skipped, as is the "P" column, so no figure is computed
                // or written for them.
                if (curColuna.Tag != null && curColuna.Tag.ToString() != "P")
                {
                    // All accumulators are reset for each column, so values never leak from one
                    // column into the next.
                    decimal dValorFaturamento = default(decimal);
                    decimal dValorDespesa_Comercial = default(decimal);
                    decimal dValorDespesa_Media = default(decimal);
                    decimal dValorDespesa_Geral = default(decimal);
                    decimal dValorDespesa_Corporativa = default(decimal);
                    decimal dValorPerdaDanos = default(decimal);

                    decimal dValorDespesa = default(decimal);
                    decimal dValorMargemBruta = default(decimal);
                    decimal dValorMargemBruta_Perc = default(decimal);

                    decimal dValorCMV = default(decimal);
                    decimal dValorComissao = default(decimal);
                    decimal dValorVendasFunc = default(decimal);
                    decimal dValorVendasCorporativas = default(decimal);

                    decimal dValorBreakEven = default(decimal);

                    // Stays null when no node with drepc_id 80 is in the list, and then nothing is
                    // written for this column.
                    TreeListNode curNode_Break_Even = null;

                    // Ids are compared as strings, so each node's drepc_id text has to match
                    // exactly, for example "28" and not "028".
                    foreach (TreeListNode curNode in myNodes)
                    {
                        // Faturamento
                        if (curNode["drepc_id"].ToString() == "28")
                        {
                            // Pegar_Valor_Node picks between the cell itself and the children's
                            // sum, depending on whether the node is a leaf.
                            dValorFaturamento = Pegar_Valor_Node(curNode, curColuna,  funcPegar_Soma_Filhos);
                        }

                        // Despesa - Comercial
                        if (curNode["drepc_id"].ToString() == "3")
                        {
                            dValorDespesa_Comercial = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }

                        // Despesa - Média
                        if (curNode["drepc_id"].ToString() == "8")
                        {
                            dValorDespesa_Media = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }
                        // Despesa - Geral
                        if (curNode["drepc_id"].ToString() == "15")
                        {
                            dValorDespesa_Geral = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }
                        // Despesa - Corporativa
                        if (curNode["drepc_id"].ToString() == "66")
                        {
                            dValorDespesa_Corporativa = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }

                        // Despesa - Perda e Danos
                        if (curNode["drepc_id"].ToString() == "77")
                        {
                            dValorPerdaDanos = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }

                        // Despesa - CMV
                        if (curNode["drepc_id"].ToString() == "1")
                        {
                            dValorCMV = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }

                        // Despesa - Comissão
                        if (curNode["drepc_id"].ToString() == "2")
                        {
                            dValorComissao = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }
                        // Despesa - Vendas Func.
                        if (curNode["drepc_id"].ToString() == "6")
                        {
                            dValorVendasFunc = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }
                        // Despesa - Vendas Corporativas
                        if (curNode["drepc_id"].ToString() == "70")
                        {
                            dValorVendasCorporativas = Pegar_Valor_Node(curNode, curColuna, funcPegar_Soma_Filhos);
                        }

                        // Only remembers the target node here; the figure is written after every
                        // node has been scanned.
                        if (curNode["drepc_id"].ToString() == "80")
                        {
                            curNode_Break_Even = curNode;
                        }
                    }

                    // The numerator is the revenue value taken from node 28.
                    dValorBreakEven = dValorFaturamento;
                    // Despesa normal
                    dValorDespesa = dValorDespesa_Comercial + dValorDespesa_Media + dValorDespesa_Geral + dValorDespesa_Corporativa + dValorPerdaDanos;
                    // Margem bruta
                    dValorMargemBruta = dValorCMV - dValorComissao + dValorVendasFunc + dValorVendasCorporativas;
                    // Margem bruta percentual
                    dValorMargemBruta_Perc = default(decimal);
                    // Computes revenue / (1 - expenses / margin). The expenses are nodes 3, 8, 15,
                    // 66 and 77. The margin is node 1 minus node 2 plus nodes 6 and 70. With
                    // revenue 100000, expenses 30000 and margin 55000 - 5000 + 4000 + 6000 =
                    // 60000, the ratio is 0.5, the denominator is 0.5 and the result is 200000.
                    if (dValorMargemBruta != decimal.Zero)
                    {
                        // Both zero checks prevent a decimal DivideByZeroException: a margin of
                        // zero, or expenses equal to the margin, leave the result at 0.
                        if (decimal.One - (dValorDespesa / dValorMargemBruta) != decimal.Zero)
                        {
                            dValorMargemBruta_Perc = (dValorBreakEven / (decimal.One - (dValorDespesa / dValorMargemBruta)));
                        }
                    }

                    // Writes the result into the cell of the break-even node for this column,
                    // overwriting whatever value was there.
                    if(curNode_Break_Even != null)
                        curNode_Break_Even[curColuna] = dValorMargemBruta_Perc;
                }
            }
        }

        /// <summary>
        /// A leaf node's own cell is read with Convert.ToDecimal, which turns a null cell into 0.
        /// For a node with children the caller's funcPegar_Soma_Filhos supplies the value, so this
        /// class does not decide how children are added up.
        /// </summary>
        private static decimal Pegar_Valor_Node(TreeListNode objNode_Alvo, TreeListColumn objColuna_Atual, 
            System.Func<TreeListNode, TreeListColumn, decimal> funcPegar_Soma_Filhos)
        {
            decimal dValor_Node = default(decimal);
            if (objNode_Alvo.HasChildren == false)
            {
                dValor_Node = System.Convert.ToDecimal(objNode_Alvo[objColuna_Atual]);
            }
            else
            {
                dValor_Node = funcPegar_Soma_Filhos(objNode_Alvo, objColuna_Atual);
            }

            return dValor_Node;
        }
    }
}
