/*
 * Runs a sales tally for commissions. Each call inserts a header process, then reads every sale
 * line whose order falls in the filter's whole-day range and whose movement type is a sale. For
 * each line it derives the ICMS and, on the AZ database only, the PIS/COFINS amount, then nets
 * both out of the base. From that base it writes one result row per seller position (1 to 4)
 * through Lancar_Item. All inserts and the optional seller-filter delete share one transaction. On
 * any exception the transaction is rolled back, the process property is cleared and the exception
 * is returned rather than thrown.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.AZ;
using System;
using System.Data;
using System.Text;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Input for Apuracao_Vendas.Processar. A null Vendedor keeps every seller's rows; a non-null
    /// one makes Processar delete all other sellers' rows after inserting them.
    /// </summary>
    public class Apuracao_Vendas_Filtros
    {
        public clsVendedor Vendedor { get; set; } = null;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        public Apuracao_Vendas_Filtros()
        {
        }
    }

    /// <summary>
    /// Holds the connection and session from ClasseBaseConexao and exposes the header of the last
    /// successful run.
    /// </summary>
    public class Apuracao_Vendas : ClasseBaseConexao
    {
        /// <summary>
        /// Null until Processar runs, and set back to null when Processar fails, so callers can
        /// read it only after a null return.
        /// </summary>
        public clsApuracao_Vendas Processo_Apuracao_Vendas { get; private set; } = null;

        public Apuracao_Vendas(clsSessao objSessao) : base(objSessao)
        {
        }

        public Apuracao_Vendas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Apuracao_Vendas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns null on success or the caught exception; it never throws from inside the
        /// transaction.
        /// </summary>
        public Exception Processar(Apuracao_Vendas_Filtros Filtros)
        {
            Exception ex = null;
            // A new header object is built on every call, so a second call starts a new process
            // rather than adding to the first.
            Processo_Apuracao_Vendas = new clsApuracao_Vendas(mySessao, myConexao);
            Processo_Apuracao_Vendas.Vendedor_Especifico = Filtros.Vendedor;
            // The header gets its bounds from these extension calls, while the item query below
            // formats the filter dates itself to cover the whole first and last day.
            Processo_Apuracao_Vendas.Periodo_Inicio = Filtros.Data_Inicial.CALTARIX_Hora_Inicial();
            Processo_Apuracao_Vendas.Periodo_Fim = Filtros.Data_Final.CALTARIX_Hora_Final();
            Processo_Apuracao_Vendas.Observacoes = Filtros.Observacoes;

            // Acertar fator de liquidez com valor zero. As vezes o pedido é direto no orçamento, mas as vezes é gerada a NFCe e o itens do Orçamento se copia para o Pedido, aonde teria ficado esse fator com zero.
            myConexao.Executar_Sql($"UPDATE Sell_Order_Iten SET seli_fator_liquidez = 1 WHERE seli_fator_liquidez = 0");

            // Pegar Multitenancy
            var Banco = myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper();
            // Items registered on or after this parameter date take ICMS off the PIS/COFINS base.
            // Only the AZ database reads it, inside the try below, so a value that does not
            // convert to a date is returned as the error.
            DateTime DataInicioPISCOFINS = DateTime.MinValue;

            // Everything from the header insert to the seller-filter delete commits or rolls back
            // together; the UPDATE above runs before this point, so a rollback does not undo it.
            myConexao.Transacao_Begin();
            try
            {
                if (Banco == "AZ")
                    DataInicioPISCOFINS = Convert.ToDateTime(clsParametro.Pegar(myConexao, "AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA", "").Valor);

                // Must run before any Lancar_Item call, because every item row is keyed to the ID
                // this insert produces.
                Processo_Apuracao_Vendas.Inserir();

                var sqlItensVenda = new StringBuilder();
                sqlItensVenda.AppendLine("SELECT");
                sqlItensVenda.AppendLine("   selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey,");
                sqlItensVenda.AppendLine("   seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi,");
                sqlItensVenda.AppendLine("   seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4,");
                sqlItensVenda.AppendLine("   selo_pkey, seli_id, seli_orde, seli_prod_fkey, selo_regi_date,");
                sqlItensVenda.AppendLine("   seli_prod_desc_tecn, seli_prod_desc_tecn_es, seli_prod_desc_tecn_en,");
                sqlItensVenda.AppendLine("   TRIM(prod_bar__code) AS prod_bar__code, prod_desc,moty_calc_pis,");
                // Dividing by the liquidity factor strips the ICMS embedded in the unit price; the
                // UPDATE above keeps that divisor from being zero. Example: unit price 110, factor
                // 1.1, qty 10, cancelled 0 gives 1000 here.
                sqlItensVenda.AppendLine("   (seli_unit_pric / seli_fator_liquidez) * (seli_qty - seli_qty_cancelado) AS Total_Produto_Liquido_ICMS,");
                // The same line at face value: with the numbers above, 110 × 10 = 1100.
                sqlItensVenda.AppendLine("   seli_unit_pric * (seli_qty - seli_qty_cancelado) AS Total_Produto_Bruto,");
                sqlItensVenda.AppendLine("   seli_qty, seli_qty_cancelado, seli_prod_sell_price, seli_unit_pric, seli_fator_liquidez");
                sqlItensVenda.AppendLine("FROM Sell_Order_Iten");
                sqlItensVenda.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
                sqlItensVenda.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
                sqlItensVenda.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
                sqlItensVenda.AppendLine("WHERE");
                sqlItensVenda.AppendLine("    moty_venda = 1"); // Apenas movimentações de venda
                // Both dates are written straight into the SQL text, so the time of day in the
                // filter dates has no effect on which orders are read.
                sqlItensVenda.AppendLine($"    AND selo_regi_date BETWEEN '{Filtros.Data_Inicial:yyyy-MM-dd 00:00:00}' AND '{Filtros.Data_Final:yyyy-MM-dd 23:59:59}'");

                var ItensVenda = myConexao.Carregar_DataSet(sqlItensVenda.ToString());
                foreach (DataRow Item in ItensVenda.Tables[0].Rows)
                {
                    string sVendedorPKey = string.Empty;
                    double dParticipacao = 0;

                    double dTotal_Produto_Liquido_ICMS = Convert.ToDouble(Item["Total_Produto_Liquido_ICMS"]);

                    double dTotal_Produto_Bruto = Convert.ToDouble(Item["Total_Produto_Bruto"]);
                    // ICMS is the gap between gross and net, rounded to cents: 1100 − 1000 = 100
                    // in the running example.
                    double dICMS = Math.Round(dTotal_Produto_Bruto - dTotal_Produto_Liquido_ICMS, 2);

                    // Stays 0 for any database other than AZ, so there the base is the ICMS-net
                    // total alone.
                    double PIS_COFINS = 0;

                    // A primeira nota fiscal de 2021 foi emitida em 2021-01-03.
                    // Por isso não precisa saber se a nota é de um item aberto ou fechado antes 
                    if (Banco == "AZ")
                    {
                        // Three brackets by order date. Up to the end of 2020: 3.65% of gross.
                        // From then until the parameter date: 9.25% of gross. From that date on:
                        // 9.25% of gross minus ICMS. Example: (1100 − 100) × 0.0925 = 92.5.
                        if (Convert.ToDateTime(Item["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                        {
                            // PIS 0.65 + COFINS 3 
                            PIS_COFINS = dTotal_Produto_Bruto * 0.0365;
                        }
                        else if (Convert.ToDateTime(Item["selo_regi_date"]) < DataInicioPISCOFINS)
                        {
                            // PIS 1.65 + COFINS 7.6
                            PIS_COFINS = dTotal_Produto_Bruto * 0.0925;
                        }
                        else
                        {
                            // PIS 1.65 + COFINS 7.6
                            PIS_COFINS = (dTotal_Produto_Bruto - dICMS) * 0.0925;
                        }
                    }
                    // The commission base is now net of both taxes: 1000 − 92.5 = 907.5 in the
                    // example.
                    dTotal_Produto_Liquido_ICMS -= PIS_COFINS;

                    double dComissao_Perc = 0;
                    double dComissao_Total = 0;

                    // Vendedor
                    sVendedorPKey = Item["selo_sell_fkey"].ToString();
                    // Position 1 is written for every line, even when its seller key is blank;
                    // positions 2 to 4 are written only when their key is present.
                    dParticipacao = Convert.ToDouble(Item["seli_sell1_comi"]);
                    // The seller's share scales the line's base percentage. Example: base 5% with
                    // 50% participation gives 2.5%, and 2.5 × 907.5 / 100 = 22.6875 in the next
                    // line.
                    dComissao_Perc = (Convert.ToDouble(Item["seli_comi_base_perc"]) * (dParticipacao / 100));
                    dComissao_Total = dComissao_Perc * (dTotal_Produto_Liquido_ICMS / 100);
                    Lancar_Item(myConexao, Item, sVendedorPKey, 1, dParticipacao, dComissao_Perc, dComissao_Total, dICMS, PIS_COFINS);

                    // Vendedor V2
                    sVendedorPKey = Item["selo_sell2_fkey"].ToString();
                    // Each extra position reuses the same net base and tax values and only swaps
                    // in its own participation and base percentage.
                    if (!sVendedorPKey.IsNullOrWhiteSpace())
                    {
                        dParticipacao = Convert.ToDouble(Item["seli_sell2_comi"]);
                        dComissao_Perc = (Convert.ToDouble(Item["seli_comi_base_perc_v2"]) * (dParticipacao / 100));
                        dComissao_Total = dComissao_Perc * (dTotal_Produto_Liquido_ICMS / 100);
                        Lancar_Item(myConexao, Item, sVendedorPKey, 2, dParticipacao, dComissao_Perc, dComissao_Total, dICMS, PIS_COFINS);
                    }

                    // Vendedor V3
                    sVendedorPKey = Item["selo_sell3_fkey"].ToString();
                    if (!sVendedorPKey.IsNullOrWhiteSpace())
                    {
                        dParticipacao = Convert.ToDouble(Item["seli_sell3_comi"]);
                        dComissao_Perc = (Convert.ToDouble(Item["seli_comi_base_perc_v3"]) * (dParticipacao / 100));
                        dComissao_Total = dComissao_Perc * (dTotal_Produto_Liquido_ICMS / 100);
                        Lancar_Item(myConexao, Item, sVendedorPKey, 3, dParticipacao, dComissao_Perc, dComissao_Total, dICMS, PIS_COFINS);
                    }

                    // Vendedor V4
                    sVendedorPKey = Item["selo_sell4_fkey"].ToString();
                    if (!sVendedorPKey.IsNullOrWhiteSpace())
                    {
                        dParticipacao = Convert.ToDouble(Item["seli_sell4_comi"]);
                        dComissao_Perc = (Convert.ToDouble(Item["seli_comi_base_perc_v4"]) * (dParticipacao / 100));
                        dComissao_Total = dComissao_Perc * (dTotal_Produto_Liquido_ICMS / 100);
                        Lancar_Item(myConexao, Item, sVendedorPKey, 4, dParticipacao, dComissao_Perc, dComissao_Total, dICMS, PIS_COFINS);
                    }
                }

                // Depois de todos os itens inseridos, remover itens de vendedores não especificados no filtro
                if (Filtros.Vendedor != null)
                {
                    // Runs after all inserts, so the filter only trims this process's rows. Rows
                    // whose seller differs from the filter are removed, including position-1 rows
                    // with a blank key.
                    myConexao.Executar_Sql("DELETE FROM AZ_Apuracao_Vendas_Iten WHERE azavi_azavd_id = " + Processo_Apuracao_Vendas.ID + " AND azavi_sell_fkey != '" + Convert.ToString(Filtros.Vendedor.ID).Replace("'", "''") + "'");
                }

                // Reached only when every line and the delete succeeded.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception Ex)
            {
                ex = Ex;
                // The header and all items inserted so far are discarded, so a failed run leaves
                // no partial process behind.
                myConexao.Transacao_Rollback();
                Processo_Apuracao_Vendas = null;
            }

            return ex;
        }

        /// <summary>
        /// Inserts one result row for one seller position on one sale line. It reads
        /// Processo_Apuracao_Vendas.ID, so it depends on Inserir having run. It copies the line's
        /// identifiers, descriptions, quantities and prices from the query row, and adds the
        /// computed participation, commission and tax values. The statement runs on the connection
        /// passed in, which is inside Processar's open transaction.
        /// </summary>
        private void Lancar_Item(ConexaoSqlClient objConexao, DataRow dr, string sSell_Pkey, int iVPosicao, double dParticipacao, double dComissao_Perc, double dComissao_Valor, double dICMS_Valor, double dPIS_COFINS_Valor)
        {
            SQLEdit SQLItem = new SQLEdit();
            // The Sql_Server mode lets the table assign the row's key itself, unlike the PKey mode
            // Plaquetas uses.
            SQLItem.AddNew("AZ_Apuracao_Vendas_Iten", SQLEdit.eType.Sql_Server);
            SQLItem.Fd("azavi_azavd_id", Processo_Apuracao_Vendas.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            SQLItem.Fd("azavi_selo_fkey", dr["selo_pkey"].ToString());
            SQLItem.Fd("azavi_sell_fkey", sSell_Pkey);
            SQLItem.Fd("azavi_sell_vposicao", iVPosicao);
            SQLItem.Fd("azavi_sell_participacao", dParticipacao);
            SQLItem.Fd("azavi_sell_comissao_perc", dComissao_Perc);
            SQLItem.Fd("azavi_sell_comissao_valor", dComissao_Valor);
            // These conversions throw on a null column, and Processar catches that and rolls back
            // the whole run.
            SQLItem.Fd("azavi_seli_id", Convert.ToInt32(dr["seli_id"]));
            SQLItem.Fd("azavi_nItem", Convert.ToInt32(dr["seli_orde"]));
            SQLItem.Fd("azavi_prod_fkey", dr["seli_prod_fkey"].ToString());
            SQLItem.Fd("azavi_codigo", dr["prod_bar__code"].ToString());
            SQLItem.Fd("azavi_descricao", dr["prod_desc"].ToString());

            SQLItem.Fd("azavi_seli_prod_desc_tecn", dr["seli_prod_desc_tecn"].ToString());
            SQLItem.Fd("azavi_seli_prod_desc_tecn_es", dr["seli_prod_desc_tecn_es"].ToString());
            SQLItem.Fd("azavi_seli_prod_desc_tecn_en", dr["seli_prod_desc_tecn_en"].ToString());

            SQLItem.Fd("azavi_seli_qty", Convert.ToDouble(dr["seli_qty"]));
            SQLItem.Fd("azavi_seli_qty_cancelado", Convert.ToDouble(dr["seli_qty_cancelado"]));
            SQLItem.Fd("azavi_seli_prod_sell_price", Convert.ToDouble(dr["seli_prod_sell_price"]));
            SQLItem.Fd("azavi_seli_unit_pric", Convert.ToDouble(dr["seli_unit_pric"]));
            SQLItem.Fd("azavi_seli_fator_liquidez", Convert.ToDouble(dr["seli_fator_liquidez"]));
            SQLItem.Fd("azavi_icms_valor", dICMS_Valor);
            SQLItem.Fd("azavi_pis_cofins_valor", dPIS_COFINS_Valor);
            SQLItem.CreateSQL();
            objConexao.Executar_Sql(SQLItem.SQL);
        }
    }
}
