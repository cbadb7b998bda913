/*
 * Loads the production products for the chosen period into a grid, tags each with an alloy and its
 * cost per kilogram, and derives a tonnage-weighted average yield. Atualizar_Grid_Produtos reads
 * the material table once and runs one grouped query over production movements. It then walks each
 * product row, filling a missing yield from the theoretical-yield editor, accumulating tonnage
 * times yield and asking Localizar_Material for the alloy. The rows pass through Ratear before
 * binding, and the average is taken from the bound grid's Tonnage summary. The connection passed
 * in is closed at the end.
 */
using System;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.AZ {
    public partial class frmCusto_Fundicao_Rateio_V2 : DevExpress.XtraBars.Ribbon.RibbonForm {

        private void Atualizar_Grid_Produtos(ConexaoSqlClient objConexao) {
            StringBuilder sbComando = new StringBuilder();
            DateTime dtPeriodo_Final;
            decimal dRendimento = 0;
            decimal dRendimento_Medio = 0;

            // Ordered by azmtr_ordem because Localizar_Material stops at the first matching
            // material, so this order decides which material wins.
            DataSet dsMateriais = objConexao.Carregar_DataSet("SELECT * FROM AZ_Fundicao_Material ORDER BY azmtr_ordem");
            string sMaterial = string.Empty;
            decimal dCusto_Kg = 0;

            // Unbinds the grid before the reload.
            gridControl_Produtos.DataSource = null;

            DataSet dsProdutos;
            // The subquery's period ends on the last day of the end date's month, as the outer
            // filter below does.
            dtPeriodo_Final = Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime);

            // Builds one row per product, grouped on pror_prod_fkey. The cost columns start as 0.0
            // and the alloy as '?' so later steps can overwrite them; rows with no material match
            // keep '?' and cost 0. The main query and the minutes subquery both keep only products
            // with a preferred quotation for the same fixed distributor key.
            sbComando.Append("SELECT");
            sbComando.Append("    MAX(RTRIM(LTRIM(prod_bar__code))) AS prod_bar__code,");
            sbComando.Append("    MAX(prod_desc) AS prod_desc,");
            sbComando.Append("    MAX(prod_unit) AS prod_unit,");
            sbComando.Append("    SUM(prom_qty_produzido) AS prom_qty_produzido,");
            // Tonnage is the total produced quantity times the product's net weight, e.g. 500
            // units at 0.4 gives 200.
            sbComando.Append("    (SUM(prom_qty_produzido) * MAX(prod_peso_liquido)) AS Tonelagem,");
            sbComando.Append("    (");
            sbComando.Append("    \tSELECT ISNULL(SUM(prmd_tempo_producao), 0) ");
            sbComando.Append("    \tFROM Production_Order_Moviment_Detail ");
            sbComando.Append("    \tINNER JOIN Production_Order_Moviment ON prmd_prom_fkey = prom_pkey");
            sbComando.Append("    \tINNER JOIN Production_Order ON prom_pror_fkey = pror_pkey");
            sbComando.Append("    \tINNER JOIN Product_Quotation ON pror_prod_fkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1");
            sbComando.Append("    \tWHERE ");
            sbComando.AppendFormat("     prom_end__date BETWEEN '{0}' AND '{1}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), dtPeriodo_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Correlated to the outer row's product, so each row gets only its own logged minutes,
            // or 0 when there are none.
            sbComando.Append("    \t\tAND pror_prod_fkey = Pror_Principal.pror_prod_fkey");
            sbComando.Append("    ) AS Minutos_Apontamento,");
            sbComando.Append("    0.0 AS Rateio_Custo_Fixo,");
            sbComando.Append("    0.0 AS Rateio_Custo_Variavel,");
            sbComando.Append("    0.0 AS Custo_Total,");
            sbComando.Append("    0.0 AS Custo_Unitario,");
            sbComando.Append("    MAX(prod_buy__pric) AS prod_buy__pric,");
            sbComando.Append("    pror_prod_fkey,");
            sbComando.Append("    MAX(ISNULL(prext_numeric_01, 0)) AS prext_numeric_01,");
            sbComando.Append("    '?' AS azprd_tipo_liga,");
            sbComando.Append("    0 AS azmtr_custo_kg ");
            sbComando.Append("FROM Production_Order_Moviment ");
            sbComando.Append("INNER JOIN Production_Order AS Pror_Principal ON prom_pror_fkey = Pror_Principal.pror_pkey ");
            sbComando.Append("INNER JOIN Product ON Pror_Principal.pror_prod_fkey = prod_pkey ");
            sbComando.Append("INNER JOIN Product_Quotation ON Pror_Principal.pror_prod_fkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1 ");
            sbComando.Append("LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey ");
            sbComando.Append("LEFT JOIN AZ_Product ON prod_pkey = azprd_prod_fkey ");
            sbComando.Append("WHERE ");
            // The period starts on the first day of the start date's month, whatever day was
            // picked.
            sbComando.AppendFormat("    prom_end__date BETWEEN '{0}' AND '{1}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime).ToString("yyyy-MM-dd 23:59:59"));
            sbComando.Append("    AND prod_type = '2'");
            sbComando.Append("    AND LEFT(prod_bar__code, 1) <> '*'");
            sbComando.Append("    AND prod_tipr_fkey <> '00007' ");
            sbComando.Append("GROUP BY pror_prod_fkey ");
            sbComando.Append("ORDER BY MAX(prod_desc)");

            dsProdutos = objConexao.Carregar_DataSet(sbComando.ToString());

            foreach (DataRow drRegistro in dsProdutos.Tables[0].Rows) {
                // Somar o rendimento do perfil
                dRendimento = Convert.ToDecimal(drRegistro["prext_numeric_01"]);
                // A product with no stored yield uses the theoretical yield from the editor. The
                // query turns a null yield into 0.
                if (dRendimento == 0) {
                    dRendimento = evranoTextEditNumero_Rendimento_Teorico.Valor;
                }
                // Written back so the grid shows the yield actually used.
                drRegistro["prext_numeric_01"] = dRendimento;
                // Weighted sum for the period average: tonnage 100 at yield 0.9 and tonnage 300 at
                // 0.8 add 90 + 240 = 330.
                dRendimento_Medio += (Convert.ToDecimal(drRegistro["Tonelagem"]) * dRendimento);

                // Verificar qual material é
                if (Localizar_Material(dsMateriais, drRegistro["prod_desc"].ToString(), drRegistro["prod_bar__code"].ToString(), out sMaterial, out dCusto_Kg)) {
                    drRegistro["azprd_tipo_liga"] = sMaterial;
                    drRegistro["azmtr_custo_kg"] = dCusto_Kg;
                }
            }

            Ratear(ref dsProdutos);

            gridControl_Produtos.DataSource = dsProdutos.Tables[0];
            // This must run after binding, because the divisor is the grid's Tonnage summary. A
            // zero total gives 0.
            decimal dTonelagem_Total = Convert.ToDecimal(gridView_Produtos.Columns["Tonelagem"].SummaryItem.SummaryValue);
            // Continuing the example, a Tonnage summary of 400 gives 330 / 400 = 0.825.
            evranoTextEditNumero_Rendimento_Medio_Periodo.Valor = (dTonelagem_Total == 0 ? 0m : dRendimento_Medio / dTonelagem_Total);


            // Closes the caller's connection; setting the parameter to null changes only the local
            // reference.
            objConexao.Fechar();
            objConexao = null;
        }

        /// <summary>
        /// Returns true with the material name and cost per kg on the first hit, or false with an
        /// empty name and 0. Materials are tried in table order. For each one, the description is
        /// checked word by word (split on spaces, whole word, case-insensitive), then the code as a
        /// substring. So an earlier material matched by code beats a later one matched by
        /// description. E.g. description "PERFIL 6063" matches material "6063", but "PERFIL 6063A"
        /// does not by description.
        /// </summary>
        private bool Localizar_Material(DataSet dsMateriais, string sDescricao_Produto, string sCodigo_Produto, out string sMaterial, out decimal dCusto_Liga) {
            bool bRetorno = false;
            sMaterial = string.Empty;
            dCusto_Liga = 0;

            string[] sVetor_Descricao = sDescricao_Produto.Split(' ');

            foreach (DataRow drRegistro in dsMateriais.Tables[0].Rows) {
                // Localiza na descrição
                foreach (string s in sVetor_Descricao) {
                    if (!string.IsNullOrWhiteSpace(s)) {
                        if (s.Trim().ToUpper() == drRegistro["azmtr_material"].ToString().ToUpper()) {
                            bRetorno = true;
                            sMaterial = drRegistro["azmtr_material"].ToString();
                            dCusto_Liga = Convert.ToDecimal(drRegistro["azmtr_custo_kg"].ToString());
                            break;
                        }
                    }
                }

                if (!bRetorno) {
                    // Localizar no código
                    if (sCodigo_Produto.ToUpper().IndexOf(drRegistro["azmtr_material"].ToString().ToUpper()) >= 0) {
                        bRetorno = true;
                        sMaterial = drRegistro["azmtr_material"].ToString();
                        dCusto_Liga = Convert.ToDecimal(drRegistro["azmtr_custo_kg"].ToString());
                        break;
                    }
                } else {
                    // Leaves the material loop after a description match, since the inner break
                    // only ended the word loop.
                    break;
                }
            }

            return bRetorno;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer components container is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
