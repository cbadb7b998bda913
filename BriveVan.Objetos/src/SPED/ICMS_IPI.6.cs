/*
 * Builds the inventory block (H) of an ICMS/IPI SPED file. For each inventory key, it reads the
 * inventory start date, opens an H005 record, queries the counted items and adds one H010 per row.
 * Item (0200), unit (0190) and participant (0150) records are added to the 0001 block along the
 * way when their codes are not yet present in objSped. In consolidated mode, one query groups the
 * counts of every listed inventory by product, and the loop stops after its first pass. That
 * yields a single H005 dated by the first key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using CALTARIX;
using CALTARIX.Dominio.Std;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        #region "Bloco H"

        /// <summary>
        /// Appends to objSped.Registro_0000, whose 0001 and H001 collections are shared with other
        /// blocks; the Existe_Registro_* checks see whatever was added before this call.
        /// sBloco_H_CC, when not blank, replaces each product's own account code.
        /// bUsar_CNPJ_Cod_Participante picks between prefixed internal codes and cleaned CNPJ/CPF
        /// as participant codes.
        /// </summary>
        private static void MontaSped_Bloco_H(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica,
                                              string sBloco_H_CC, List<string> objInventarios, bool bUsar_CNPJ_Cod_Participante, bool bInventarioConsolidado)
        {
            // nValorCustoTotal holds the running sum for the current H005 and nValorTotal the
            // value of the current H010 row.
            decimal nValorCustoTotal = 0;
            decimal nValorTotal = 0;

            foreach (string objInventario in objInventarios)
            {
                // Raised once per inventory pass, with zero counters.
                OnMudanca_StatusEvent("Gerando Bloco H", 0, 0);

                DateTime nDataInventario;

                CALTARIX.SPED.Std.ICMS_IPI.Registro_H005 objRegistro_H005;

                System.Text.StringBuilder objSQL;

                objSQL = new System.Text.StringBuilder();
                // Doubling single quotes keeps the key inside the SQL literal, so O'1 becomes
                // 'O''1'; a null key becomes an empty literal.
                objSQL.AppendFormat("SELECT inve_star_date FROM Inventory WHERE inve_pkey = '{0}'", (objInventario ?? string.Empty).Replace("'", "''"));
                DataSet objResultado = objConexao.Carregar_DataSet(objSQL.ToString());
                // Rows[0] throws if the key matches no Inventory row, which stops the whole block.
                nDataInventario = Convert.ToDateTime(objResultado.Tables[0].Rows[0]["inve_star_date"]);
                objResultado.Dispose();

                objRegistro_H005 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_H005();
                objRegistro_H005.DT_INV = nDataInventario;
                // The inventory reason is fixed to end of period for every H005.
                objRegistro_H005.MOT_INV = CALTARIX.SPED.Std.Util.eMOT_INV.No_Final_do_Período;

                // Reset per inventory so each H005 total covers only its own H010 rows.
                nValorCustoTotal = 0;
                objSQL = new System.Text.StringBuilder();

                if (!bInventarioConsolidado)
                {
                    // Detailed mode: one result row per count line of this inventory, joined to
                    // distributor and customer so third-party stock can carry a participant.
                    objSQL.Append("SELECT RTRIM(LTRIM(prod_bar__code)) AS Codigo, prod_desc, prod_unit, Inventory_Count_1.*,");
                    objSQL.Append("    prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cc_bloco_h, prod_cest, unme_desc, inve_ind_prop,");
                    objSQL.Append("    ivt1_dist_fkey, ivt1_cust_fkey, dist_code, cust_code, dist_docu_01, cust_docu_01 ");
                    objSQL.Append("FROM Inventory_Count_1 ");
                    objSQL.Append("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
                    objSQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    objSQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    objSQL.Append("LEFT JOIN Distributor ON ivt1_dist_fkey = dist_pkey ");
                    objSQL.Append("LEFT JOIN Customer ON ivt1_cust_fkey = cust_pkey ");
                    objSQL.AppendFormat("WHERE ivt1_inve_fkey = '{0}'", (objInventario ?? string.Empty).Replace("'", "''"));
                }
                else
                {
                    // Quando utilizada a opção consolidar, não são considerados os itens que possuem distribuidor ou cliente,
                    // item sem custo ou sem quantidade
                    objSQL.Append("SELECT");
                    // Grouping is by product key, so MAX only serves to pick the product's
                    // columns, which are the same on every row of a group.
                    objSQL.Append("    MAX(RTRIM(LTRIM(prod_bar__code))) AS Codigo,");
                    objSQL.Append("    MAX(prod_desc) AS prod_desc,");
                    objSQL.Append("    MAX(prod_unit) AS prod_unit,");
                    objSQL.Append("    MAX(prod_spti_fkey) AS prod_spti_fkey,");
                    objSQL.Append("    MAX(prod_fisc_clas) AS prod_fisc_clas,");
                    objSQL.Append("    MAX(prod_defa_tax1) AS prod_defa_tax1,");
                    objSQL.Append("    MAX(prod_cc_bloco_h) AS prod_cc_bloco_h,");
                    objSQL.Append("    MAX(prod_cest) AS prod_cest,");
                    objSQL.Append("    MAX(unme_desc) AS unme_desc,");
                    objSQL.Append("    SUM(ivt1_coun_qty) AS ivt1_coun_qty,");
                    // Quantity-weighted average cost: 10 units at 2.00 plus 30 at 3.00 gives (20 +
                    // 90) / 40 = 2.75. The quantity filter below keeps the divisor above zero.
                    objSQL.Append("    CAST(SUM(ivt1_coun_qty * ivt1_custo) / SUM(ivt1_coun_qty) AS NUMERIC(20, 6)) AS ivt1_custo,");
                    // Constant columns give the result the same shape as the detailed query. The
                    // NULL keys send every row to the empty-participant branch, so dist_docu_01
                    // and cust_docu_01 are never read here.
                    objSQL.Append("    0 AS inve_ind_prop,");
                    objSQL.Append("    NULL AS ivt1_dist_fkey,");
                    objSQL.Append("    NULL AS ivt1_cust_fkey,");
                    objSQL.Append("    NULL AS dist_code,");
                    objSQL.Append("    NULL AS cust_code ");
                    objSQL.Append("FROM Inventory_Count_1 ");
                    objSQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    objSQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    objSQL.Append("WHERE");
                    objSQL.Append("    ivt1_dist_fkey IS NULL");
                    objSQL.Append("    AND ivt1_cust_fkey IS NULL");
                    // Rows with zero quantity or zero cost are left out of the consolidated
                    // totals.
                    objSQL.Append("    AND ivt1_coun_qty > 0");
                    objSQL.Append("    AND ivt1_custo > 0");
                    objSQL.Append("    AND ivt1_inve_fkey IN(");

                    // Builds the IN list with the same quote doubling; keys A and B give 'A','B').
                    // The outer foreach only runs when the list has at least one key, so the list
                    // is never empty.
                    for (int i = 0; i < objInventarios.Count; i++)
                    {
                        string sPkey = (objInventarios[i] ?? string.Empty).Replace("'", "''");
                        if (i + 1 != objInventarios.Count)
                        {
                            objSQL.Append("'" + sPkey + "',");
                        }
                        else
                        {
                            objSQL.Append("'" + sPkey + "') ");
                        }
                    }
                    objSQL.Append("GROUP BY ivt1_prod_fkey");
                }

                DataSet objProdutosInventario = objConexao.Carregar_DataSet(objSQL.ToString());

                foreach (DataRow objProdutoInventario in objProdutosInventario.Tables[0].Rows)
                {
                    CALTARIX.SPED.Std.ICMS_IPI.Registro_H010 objRegistro_H010;

                    // Checked by item code, so an item already registered by another block or an
                    // earlier inventory gets only one 0200.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objProdutoInventario["Codigo"].ToString()))
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0200();
                        objRegistro_0200.COD_ITEM = objProdutoInventario["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = objProdutoInventario["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = string.Empty;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = objProdutoInventario["prod_unit"].ToString();
                        // prod_spti_fkey must hold an integer matching eTIPO_ITEM; a null or
                        // non-numeric value makes int.Parse throw.
                        objRegistro_0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(objProdutoInventario["prod_spti_fkey"].ToString());
                        objRegistro_0200.COD_NCM = objProdutoInventario["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = string.Empty;
                        // The genre code is the first two characters of the NCM, so "84713012"
                        // gives "84".
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objProdutoInventario["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(objProdutoInventario["prod_defa_tax1"]);
                        objRegistro_0200.CEST = objProdutoInventario["prod_cest"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // The unit is only checked when a new 0200 is added; an item found at the
                        // check above gets no 0190 check here.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objProdutoInventario["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.ICMS_IPI.Registro_0190(objProdutoInventario["prod_unit"].ToString(),
                                                                                                                     objProdutoInventario["unme_desc"].ToString()));
                        }
                    }

                    // One H010 per result row: per count line in detailed mode, per product in
                    // consolidated mode.
                    objRegistro_H010 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_H010();
                    objRegistro_H010.COD_ITEM = objProdutoInventario["Codigo"].ToString();
                    objRegistro_H010.UNID = objProdutoInventario["prod_unit"].ToString();
                    objRegistro_H010.QTD = Convert.ToDecimal(objProdutoInventario["ivt1_coun_qty"]);
                    objRegistro_H010.VL_UNIT = Convert.ToDecimal(objProdutoInventario["ivt1_custo"]);

                    // Value is unit cost times quantity, e.g. 2.75 × 40 = 110.00. It fills VL_ITEM
                    // and VL_ITEM_IR and is added to the H005 total.
                    nValorTotal = Convert.ToDecimal(objProdutoInventario["ivt1_custo"]) * Convert.ToDecimal(objProdutoInventario["ivt1_coun_qty"]);
                    nValorCustoTotal += nValorTotal;

                    objRegistro_H010.VL_ITEM = nValorTotal;
                    // inve_ind_prop comes from the inventory in detailed mode and is always 0 in
                    // consolidated mode.
                    objRegistro_H010.IND_PROP = (CALTARIX.SPED.Std.Util.eIND_PROP)Convert.ToInt16(objProdutoInventario["inve_ind_prop"]);
                    objRegistro_H010.TXT_COMPL = string.Empty;

                    // A blank or whitespace sBloco_H_CC falls back to the product's own account.
                    if (!string.IsNullOrWhiteSpace(sBloco_H_CC))
                        objRegistro_H010.COD_CTA = sBloco_H_CC;
                    else
                        objRegistro_H010.COD_CTA = objProdutoInventario["prod_cc_bloco_h"].ToString();

                    objRegistro_H010.VL_ITEM_IR = nValorTotal;

                    // Fornecedor: 
                    if (!string.IsNullOrWhiteSpace(objProdutoInventario["ivt1_dist_fkey"].ToString()))
                    {
                        string sCodigo_Part = string.Empty;

                        // Internal codes get an F prefix (dist_code 123 gives "F123") so they
                        // cannot clash with customer codes, which use C.
                        if (!bUsar_CNPJ_Cod_Participante)
                            sCodigo_Part = string.Format("F{0}", objProdutoInventario["dist_code"].ToString());
                        else
                            sCodigo_Part = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objProdutoInventario["dist_docu_01"].ToString());

                        // The 0150 is added once per participant code, whether or not Carregar
                        // succeeds; its fields are only filled on success.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Part))
                        {
                            CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();
                            // Loads the supplier through its own class by ID, using the same
                            // connection.
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = objProdutoInventario["ivt1_dist_fkey"].ToString();
                            if (objFornecedor.Carregar())
                            {
                                objRegistro_0150.COD_PART = sCodigo_Part;
                                objRegistro_0150.NOME = objFornecedor.Razao_Social;
                                // COD_PAIS is empty when the city or its country is missing.
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        objRegistro_0150.COD_PAIS = string.Empty;
                                }
                                else
                                {
                                    objRegistro_0150.COD_PAIS = string.Empty;
                                }
                                objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                                objRegistro_0150.CPF = objFornecedor.CPF;
                                objRegistro_0150.IE = objFornecedor.IE_RG;

                                // COD_MUN is empty when the commercial address has no city.
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                    objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    objRegistro_0150.COD_MUN = string.Empty;

                                objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                                objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                        }
                        // The H010 gets the participant code even when an earlier row already
                        // registered the 0150.
                        objRegistro_H010.COD_PART = sCodigo_Part;
                    }
                    else if (!string.IsNullOrWhiteSpace(objProdutoInventario["ivt1_cust_fkey"].ToString()))
                    {
                        string sCodigo_Part = string.Empty;

                        if (!bUsar_CNPJ_Cod_Participante)
                            sCodigo_Part = string.Format("C{0}", objProdutoInventario["cust_code"].ToString());
                        else
                            sCodigo_Part = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objProdutoInventario["cust_docu_01"].ToString());

                        // Same single-registration rule as for suppliers, keyed by the customer's
                        // participant code.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Part))
                        {
                            CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();
                            // Loads the customer through its own class by ID, using the same
                            // connection.
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = objProdutoInventario["ivt1_cust_fkey"].ToString();
                            if (objCliente.Carregar())
                            {
                                objRegistro_0150.COD_PART = sCodigo_Part;
                                objRegistro_0150.NOME = objCliente.Razao_Social;
                                // COD_PAIS and COD_MUN fall back to empty exactly as in the
                                // supplier branch.
                                if (objCliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                        objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        objRegistro_0150.COD_PAIS = string.Empty;
                                }
                                else
                                {
                                    objRegistro_0150.COD_PAIS = string.Empty;
                                }
                                objRegistro_0150.CNPJ = objCliente.CNPJ;
                                objRegistro_0150.CPF = objCliente.CPF;
                                objRegistro_0150.IE = objCliente.IE_RG;

                                if (objCliente.Endereco_Comercial.Cidade != null)
                                    objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    objRegistro_0150.COD_MUN = string.Empty;

                                objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                                objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                        }
                        objRegistro_H010.COD_PART = sCodigo_Part;
                    }
                    else
                    {
                        // Stock with neither distributor nor customer carries no participant.
                        objRegistro_H010.COD_PART = string.Empty;
                    }

                    objRegistro_H005.Registros_H010.Add(objRegistro_H010);
                }

                // Set after all rows are added, so VL_INV equals the sum of the VL_ITEM values in
                // this H005.
                objRegistro_H005.VL_INV = nValorCustoTotal;
                objSped.Registro_0000.Registro_H001.Registros_H005.Add(objRegistro_H005);

                // The consolidated query already covered every key, so further passes would repeat
                // the same rows. The single H005 keeps the first inventory's date.
                if (bInventarioConsolidado)
                    break;
            }
        }

        #endregion
    }
}
