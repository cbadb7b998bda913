/*
 * Builds the inventory block (H) of a SPED fiscal file from the selected inventory counts. For
 * each inventory ID it reads the start date, opens an H005 register and queries the counted items.
 * Each item row becomes an H010 under that H005, and the line values add up to the H005 total.
 * Along the way it adds the 0200 item, 0190 unit and 0150 participant registers the H010 lines
 * refer to, checking objSped first so each code is added once. In consolidated mode one query
 * covers every selected ID, grouped by product, and the loop stops after the first pass, giving a
 * single H005.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Exportações SPED - Fiscal
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objSped"></param>
        /// <param name="objFilialEspecifica">Filial específica para geração</param>
        /// <param name="objInventarios">Inventários selecionados</param>
        /// <param name="bUsar_CNPJ_Cod_Participante">True=CNPJ; False=CodigoParticipante</param>
        private static void MontaSped_Bloco_H(CALTARIX.ConexaoSqlClient objConexao,
                                              CALTARIX.SPED.Std.EFD_ICMS_IPI objSped,
                                              clsFilial objFilialEspecifica,
                                              string sBloco_H_CC,
                                              List<string> objInventarios,
                                              bool bUsar_CNPJ_Cod_Participante,
                                              bool bInventarioConsolidado)
        {
            // Reused for the start-date query and then the item query, so it is disposed and
            // nulled between them.
            DataSet objRetorno = null;

            // Holds the line total (unit cost × quantity) of the current row, not a unit price; it
            // feeds VL_ITEM, VL_ITEM_IR and the running total.
            Decimal decVLUNIT = 0;
            // Running sum of line totals for the H005 being built; reset before each inventory's
            // item query.
            Decimal decVLINV = 0;

            DateTime dtStarDate;

            StringBuilder sSQL;

            // In consolidated mode only the first iteration runs, because of the break at the end
            // of the loop body.
            foreach (String sID_Inventario in objInventarios)
            {
                OnMudanca_StatusEvent("Gerando Bloco H", 0, 0);

                // Single quotes are doubled because the ID is placed inside a SQL string literal;
                // a null ID becomes an empty string.
                string sID_Inventario_SQL = (sID_Inventario ?? string.Empty).Replace("'", "''");

                sSQL = new StringBuilder();
                sSQL.AppendFormat("SELECT inve_star_date FROM Inventory WHERE inve_pkey = '{0}'",
                                  sID_Inventario_SQL);

                objRetorno = objConexao.Carregar_DataSet(sSQL.ToString());
                // Only the first row is read; an ID with no Inventory row makes Rows[0] throw
                // before any register is built.
                dtStarDate = Convert.ToDateTime(objRetorno.Tables[0].Rows[0]["inve_star_date"]);

                objRetorno.Dispose();
                objRetorno = null;

                CALTARIX.SPED.Std.ICMS_IPI.Registro_H005 objHReg1 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_H005();

                objHReg1.DT_INV = dtStarDate;
                // Every H005 gets the same fixed inventory motive, MI_01.
                objHReg1.MOT_INV = CALTARIX.SPED.Std.Util.eMOT_INV.MI_01;

                // Reset here so each H005 total covers only the H010 lines of its own inventory.
                decVLINV = 0;
                sSQL = new StringBuilder();

                // Per-inventory mode: one row per count line, with the distributor and customer
                // joins that supply participant codes and documents for goods held by or for third
                // parties.
                if (!bInventarioConsolidado)
                {
                    sSQL.Append("SELECT RTRIM(LTRIM(prod_bar__code)) AS Codigo, prod_desc, prod_unit, Inventory_Count_1.*,");
                    sSQL.Append("    prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cc_bloco_h, prod_cest, unme_desc, inve_ind_prop,");
                    sSQL.Append("    ivt1_dist_fkey, ivt1_cust_fkey, dist_code, cust_code, dist_docu_01, cust_docu_01 ");
                    sSQL.Append("FROM Inventory_Count_1 ");
                    sSQL.Append("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
                    sSQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    sSQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    sSQL.Append("LEFT JOIN Distributor ON ivt1_dist_fkey = dist_pkey ");
                    sSQL.Append("LEFT JOIN Customer ON ivt1_cust_fkey = cust_pkey ");
                    sSQL.AppendFormat("WHERE ivt1_inve_fkey = '{0}'", sID_Inventario_SQL);
                }
                else
                {
                    // Consolidated mode: one row per product across all selected inventories.
                    // Lines linked to a distributor or customer, or with a non-positive quantity
                    // or cost, are left out. Ownership is fixed at 0 and the participant columns
                    // are NULL, so no consolidated H010 gets a COD_PART. dist_docu_01 and
                    // cust_docu_01 are not selected, but they are only read when ivt1_dist_fkey or
                    // ivt1_cust_fkey is set, which never happens here.
                    sSQL.Append("SELECT");
                    sSQL.Append("    MAX(RTRIM(LTRIM(prod_bar__code))) AS Codigo,");
                    sSQL.Append("    MAX(prod_desc) AS prod_desc,");
                    sSQL.Append("    MAX(prod_unit) AS prod_unit,");
                    sSQL.Append("    MAX(prod_spti_fkey) AS prod_spti_fkey,");
                    sSQL.Append("    MAX(prod_fisc_clas) AS prod_fisc_clas,");
                    sSQL.Append("    MAX(prod_defa_tax1) AS prod_defa_tax1,");
                    sSQL.Append("    MAX(prod_cc_bloco_h) AS prod_cc_bloco_h,");
                    sSQL.Append("    MAX(prod_cest) AS prod_cest,");
                    sSQL.Append("    MAX(unme_desc) AS unme_desc,");
                    sSQL.Append("    SUM(ivt1_coun_qty) AS ivt1_coun_qty,");
                    // Quantity-weighted average cost, rounded to 6 decimals. Example: 10 units at
                    // 2.00 and 30 units at 3.00 give (20 + 90) / 40 = 2.75.
                    sSQL.Append("    CAST(SUM(ivt1_coun_qty * ivt1_custo) / SUM(ivt1_coun_qty) AS NUMERIC(20, 6)) AS ivt1_custo,");
                    sSQL.Append("    0 AS inve_ind_prop,");
                    sSQL.Append("    NULL AS ivt1_dist_fkey,");
                    sSQL.Append("    NULL AS ivt1_cust_fkey,");
                    sSQL.Append("    NULL AS dist_code,");
                    sSQL.Append("    NULL AS cust_code ");
                    sSQL.Append("FROM Inventory_Count_1 ");
                    sSQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    sSQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    sSQL.Append("WHERE");
                    sSQL.Append("    ivt1_dist_fkey IS NULL");
                    sSQL.Append("    AND ivt1_cust_fkey IS NULL");
                    // Keeping only positive quantities means SUM(ivt1_coun_qty) in the
                    // average-cost divisor is always above zero.
                    sSQL.Append("    AND ivt1_coun_qty > 0");
                    sSQL.Append("    AND ivt1_custo > 0");
                    sSQL.Append("    AND ivt1_inve_fkey IN(");

                    // Builds the IN list from every selected ID. For IDs A and B it appends
                    // 'A','B') with the closing parenthesis coming from the last element. The list
                    // is never empty here, because the outer foreach would not run.
                    for (int i = 0; i < objInventarios.Count; i++)
                    {
                        string _inveFkey = (objInventarios[i] ?? string.Empty).Replace("'", "''");

                        if (i + 1 == objInventarios.Count)
                            sSQL.Append("'" + _inveFkey + "') ");
                        else
                            sSQL.Append("'" + _inveFkey + "',");
                    }

                    // Grouped by product key; the MAX columns all come from the same Product and
                    // Unit_Measure row within a group, so MAX just picks that value.
                    sSQL.Append("GROUP BY ivt1_prod_fkey");
                }

                objRetorno = objConexao.Carregar_DataSet(sSQL.ToString());

                foreach (DataRow dr in objRetorno.Tables[0].Rows)
                {
                    // A new 0200 is created only when no 0200 exists for this trimmed barcode, so
                    // products sharing a trimmed barcode share one item register.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(dr["Codigo"].ToString()) == false)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0200 objImportadoReg0200 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0200();
                        objImportadoReg0200.COD_ITEM = dr["Codigo"].ToString();
                        objImportadoReg0200.DESCR_ITEM = dr["prod_desc"].ToString();
                        objImportadoReg0200.COD_BARRA = string.Empty;
                        objImportadoReg0200.COD_ANT_ITEM = string.Empty;
                        objImportadoReg0200.UNID_INV = dr["prod_unit"].ToString();
                        // The type key is parsed as an integer and cast to the item-type enum; an
                        // empty or non-numeric value throws FormatException.
                        objImportadoReg0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(dr["prod_spti_fkey"].ToString());
                        objImportadoReg0200.COD_NCM = dr["prod_fisc_clas"].ToString();
                        objImportadoReg0200.EX_IPI = string.Empty;
                        // The genre code is the first two characters of the NCM classification.
                        objImportadoReg0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(dr["prod_fisc_clas"].ToString(), 2);
                        objImportadoReg0200.COD_LST = string.Empty;
                        objImportadoReg0200.ALIQ_ICMS = Convert.ToDecimal(dr["prod_defa_tax1"]);
                        objImportadoReg0200.CEST = dr["prod_cest"].ToString();

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objImportadoReg0200);

                        // The unit register is checked only when a new 0200 is added, since any
                        // unit already referenced by an existing item was handled with that item.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(dr["prod_unit"].ToString()) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.ICMS_IPI.Registro_0190(dr["prod_unit"].ToString(), dr["unme_desc"].ToString()));
                        }
                    }

                    CALTARIX.SPED.Std.ICMS_IPI.Registro_H010 objImportadoReg = new CALTARIX.SPED.Std.ICMS_IPI.Registro_H010();
                    objImportadoReg.COD_ITEM = dr["Codigo"].ToString();
                    objImportadoReg.UNID = dr["prod_unit"].ToString();
                    // The unit cost and quantity are used unchanged in both modes; in consolidated
                    // mode the cost already carries the 6-decimal rounding from the query.
                    objImportadoReg.QTD = Convert.ToDecimal(dr["ivt1_coun_qty"]);

                    objImportadoReg.VL_UNIT = Convert.ToDecimal(dr["ivt1_custo"]);
                    // Example: quantity 4 at unit cost 2.50 gives 10.00, which becomes VL_ITEM and
                    // VL_ITEM_IR and is added to decVLINV.
                    decVLUNIT = (Convert.ToDecimal(dr["ivt1_custo"]) * Convert.ToDecimal(dr["ivt1_coun_qty"]));

                    decVLINV += decVLUNIT;
                    objImportadoReg.VL_ITEM = decVLUNIT;

                    // Ownership comes from the inventory header in per-inventory mode and is the
                    // constant 0 in consolidated mode.
                    objImportadoReg.IND_PROP = (CALTARIX.SPED.Std.Util.eIND_PROP)Convert.ToInt16(dr["inve_ind_prop"]);
                    objImportadoReg.TXT_COMPL = string.Empty;
                    // A non-blank account code passed by the caller overrides each product's own
                    // block H account.
                    if (!string.IsNullOrWhiteSpace(sBloco_H_CC))
                    {
                        objImportadoReg.COD_CTA = sBloco_H_CC;
                    }
                    else
                    {
                        objImportadoReg.COD_CTA = dr["prod_cc_bloco_h"].ToString();
                    }

                    // The income-tax item value is always set to the same line total as VL_ITEM.
                    objImportadoReg.VL_ITEM_IR = decVLUNIT;

                    // The distributor is checked first; a row with both a distributor and a
                    // customer is reported only under the distributor.
                    if (!String.IsNullOrWhiteSpace(dr["ivt1_dist_fkey"].ToString()))
                    {
                        String sCOD_PART1 = string.Empty;

                        // The participant code is either "F" plus the distributor code, or the
                        // distributor document after Limpar_CNPJ_CPF, depending on the caller's
                        // flag.
                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            sCOD_PART1 = String.Format("F{0}", dr["dist_code"].ToString());
                        }
                        else
                        {
                            sCOD_PART1 = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["dist_docu_01"].ToString());
                        }

                        // A 0150 is added only when no register with this participant code exists,
                        // so repeated rows for the same distributor do not duplicate it.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART1) == false)
                        {
                            CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objReg = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();
                            // Loaded without a session, using the same connection as the queries.
                            clsFornecedor obFornecedor = new clsFornecedor((clsSessao)null, objConexao);
                            obFornecedor.ID = dr["ivt1_dist_fkey"].ToString();

                            if (obFornecedor.Carregar())
                            {
                                objReg.COD_PART = sCOD_PART1;
                                objReg.NOME = obFornecedor.Razao_Social;
                                // The country code is left empty when the commercial address has
                                // no city or the city has no country.
                                if (obFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (obFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        objReg.COD_PAIS = obFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    }
                                    else
                                    {
                                        objReg.COD_PAIS = string.Empty;
                                    }
                                }
                                else
                                {
                                    objReg.COD_PAIS = string.Empty;
                                }

                                objReg.CNPJ = obFornecedor.CNPJ;
                                objReg.CPF = obFornecedor.CPF;
                                objReg.IE = obFornecedor.IE_RG;
                                // The municipality code is the city's IBGE code, or empty when no
                                // city is set.
                                if (obFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    objReg.COD_MUN = obFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    objReg.COD_MUN = string.Empty;
                                }

                                objReg.SUFRAMA = obFornecedor.SUFRAMA;
                                objReg.END_ = obFornecedor.Endereco_Comercial.Logradouro;
                                objReg.NUM = obFornecedor.Endereco_Comercial.Numero;
                                objReg.COMPL = obFornecedor.Endereco_Comercial.Complemento;
                                objReg.BAIRRO = obFornecedor.Endereco_Comercial.Bairro;

                            }

                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg);
                        }

                        // Set even when the 0150 already existed, so every H010 for this
                        // distributor carries its participant code.
                        objImportadoReg.COD_PART = sCOD_PART1;

                    }
                    else
                    {
                        // Customer branch: same rules as the distributor branch, but with the "C"
                        // prefix and the customer document.
                        if (!String.IsNullOrWhiteSpace(dr["ivt1_cust_fkey"].ToString()))
                        {
                            String sCOD_PART1 = string.Empty;

                            if (!bUsar_CNPJ_Cod_Participante)
                            {
                                sCOD_PART1 = String.Format("C{0}", dr["cust_code"].ToString());
                            }
                            else
                            {
                                sCOD_PART1 = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["cust_docu_01"].ToString());
                            }

                            // The same existence check by participant code keeps one 0150 per
                            // customer.
                            if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART1) == false)
                            {
                                CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objReg = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();
                                clsCliente obCliente = new clsCliente((clsSessao)null, objConexao);
                                obCliente.ID = dr["ivt1_cust_fkey"].ToString();
                                if (obCliente.Carregar())
                                {
                                    objReg.COD_PART = sCOD_PART1;
                                    objReg.NOME = obCliente.Razao_Social;
                                    // Country and municipality codes fall back to empty strings
                                    // under the same city and country checks as the distributor
                                    // branch.
                                    if (obCliente.Endereco_Comercial.Cidade != null)
                                    {
                                        if (obCliente.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objReg.COD_PAIS = obCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                        }
                                        else
                                        {
                                            objReg.COD_PAIS = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objReg.COD_PAIS = string.Empty;
                                    }

                                    objReg.CNPJ = obCliente.CNPJ;
                                    objReg.CPF = obCliente.CPF;
                                    objReg.IE = obCliente.IE_RG;
                                    if (obCliente.Endereco_Comercial.Cidade != null)
                                    {
                                        objReg.COD_MUN = obCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objReg.COD_MUN = string.Empty;
                                    }

                                    objReg.SUFRAMA = obCliente.SUFRAMA;
                                    objReg.END_ = obCliente.Endereco_Comercial.Logradouro;
                                    objReg.NUM = obCliente.Endereco_Comercial.Numero;
                                    objReg.COMPL = obCliente.Endereco_Comercial.Complemento;
                                    objReg.BAIRRO = obCliente.Endereco_Comercial.Bairro;

                                }

                                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg);
                            }
                            objImportadoReg.COD_PART = sCOD_PART1;
                        }
                        else
                        {
                            // Rows with neither a distributor nor a customer, including every
                            // consolidated row, get an empty participant code.
                            objImportadoReg.COD_PART = string.Empty;
                        }
                    }


                    // Each H010 is attached to the current H005, in the order the query returned
                    // the rows.
                    objHReg1.Registros_H010.Add(objImportadoReg);
                }

                // The total is assigned only after all rows are summed; an inventory with no rows
                // gets an H005 with VL_INV 0 and no H010 lines.
                objHReg1.VL_INV = decVLINV;
                objSped.Registro_0000.Registro_H001.Registros_H005.Add(objHReg1);

                // The consolidated query already covered every selected ID, so further passes
                // would repeat the same lines. The single H005 keeps the start date of the first
                // ID in the list.
                if (bInventarioConsolidado)
                {
                    break;
                }
            }
        }

    }
}
