/*
 * Builds Block K of an existing EFD_ICMS_IPI object in place, reading stock counts and production
 * orders over the given connection. One K100 covering the period collects K200 stock records from
 * the chosen inventories. When enabled, it also collects K230 production-order records, and closed
 * orders carry K235 consumed components. Every item, unit and participant met along the way is
 * added to block 0 (0200, 0190, 0150) of the same object unless the Existe_ checks find it. Block
 * 0 is therefore shared and may already hold entries. The K100 is attached to K001 only after all
 * its children are built.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Signature for status callbacks: a message plus current and total progress counts.
        /// </summary>
        public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);

        /// <summary>
        /// Returns nothing and changes objSped in place. The two dates bound the K100 and the
        /// production-order filters, and dData_Final is also the stock date of every K200.
        /// bUsar_CNPJ_Cod_Participante switches participant codes between a prefixed internal code
        /// and the cleaned CNPJ/CPF.
        /// </summary>
        private static void Gerar_Sped_Bloco_K(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, DateTime dData_Inicial, DateTime dData_Final, clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros, bool bUsar_CNPJ_Cod_Participante)
        {
            // Reports the stage through the status event with 0 for both progress values.
            OnMudanca_StatusEvent("Gerando Bloco K - Registro K200", 0, 0);
            Registro_K100 objRegistro_K100;
            Registro_0200 objRegistro_0200;
            Registro_0150 objRegistro_0150;
            clsFornecedor objFornecedor;

            System.Text.StringBuilder objQuery;

            // The single K100 spans the whole period; every K200 and K230 built below hangs off
            // it.
            objRegistro_K100 = new Registro_K100();
            objRegistro_K100.DT_INI = dData_Inicial;
            objRegistro_K100.DT_FIN = dData_Final;
            
            objQuery = new System.Text.StringBuilder();
            // Sums the counted quantity per trimmed barcode, ownership indicator, distributor and
            // customer, so several count lines for the same item and holder collapse into one
            // K200. MAX only picks one value of each product column per group.
            objQuery.Append("SELECT");
			objQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo,");
			objQuery.Append("    inve_ind_prop,");
			objQuery.Append("    SUM(ivt1_coun_qty) AS ivt1_coun_qty,");
			objQuery.Append("    MAX(prod_desc) AS prod_desc,");
			objQuery.Append("    MAX(prod_unit) AS prod_unit,");
			objQuery.Append("    MAX(prod_spti_fkey) AS prod_spti_fkey,");
			objQuery.Append("    MAX(prod_fisc_clas) AS prod_fisc_clas,");
			objQuery.Append("    MAX(prod_defa_tax1) AS prod_defa_tax1,");
			objQuery.Append("    MAX(prod_cest) AS prod_cest,");
			objQuery.Append("    MAX(unme_desc) AS unme_desc,");
            // ISNULL turns missing distributor or customer keys into '', so rows without a holder
            // group together and the blank checks below treat them as having no participant.
            objQuery.Append("    ISNULL(ivt1_dist_fkey, '') AS ivt1_dist_fkey,");
            objQuery.Append("    ISNULL(MAX(dist_code), '') AS dist_code,");
            objQuery.Append("    ISNULL(MAX(dist_docu_01), '') AS dist_docu_01,");
			objQuery.Append("    ISNULL(ivt1_cust_fkey, '') AS ivt1_cust_fkey,");
			objQuery.Append("    ISNULL(MAX(cust_docu_01), '') AS cust_docu_01,");
			objQuery.Append("    ISNULL(MAX(cust_code), '') AS cust_code ");
            objQuery.Append("FROM Inventory_Count_1 ");
            objQuery.Append("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
            objQuery.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
            objQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
			objQuery.Append("LEFT JOIN Distributor ON ivt1_dist_fkey = dist_pkey ");
			objQuery.Append("LEFT JOIN Customer ON ivt1_cust_fkey = cust_pkey ");
            objQuery.Append("WHERE");
            objQuery.Append("\tinve_pkey IN (");
            // Puts every selected inventory key in the IN clause, each quoted, with embedded
            // quotes doubled so the key stays one SQL literal.
            foreach (BriveVan.Objetos.Inventario.clsInventario objInventario in objBloco_K_Parametros.Inventarios)
            {
                objQuery.Append("'" + Convert.ToString(objInventario.Pkey)?.Replace("'", "''") + "',");
            }
            // Drops the comma left after the last key before the list is closed.
            objQuery.Remove(objQuery.Length - 1, 1);
            objQuery.Append(")");
            // Only products whose type key is one of these codes enter K200, which also keeps the
            // int.Parse of prod_spti_fkey below on numeric text.
            objQuery.Append("    AND prod_spti_fkey IN ('00', '01', '02', '03', '04', '05', '06', '10') ");
			objQuery.Append("GROUP BY RTRIM(LTRIM(prod_bar__code)), inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, '') ");
			// Ordering by ownership indicator, then holder, then item makes the K200 records come
			// out in that same grouping.
			objQuery.Append("ORDER BY inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, ''),  RTRIM(LTRIM(prod_bar__code))");

            DataSet objDataSet;
            // Carregar_DataSet runs the text query; only its first table is read.
            objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());

            foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
            {
                // An item code seen for the first time gets a 0200 record. Later rows with the
                // same code, from this query or the production queries, skip this block.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objDataRow["Codigo"].ToString()) == false)
                {
                    objRegistro_0200 = new Registro_0200();
                    objRegistro_0200.COD_ITEM = objDataRow["Codigo"].ToString();
                    objRegistro_0200.DESCR_ITEM = objDataRow["prod_desc"].ToString();
                    objRegistro_0200.COD_BARRA = string.Empty;
                    objRegistro_0200.COD_ANT_ITEM = string.Empty;
                    objRegistro_0200.UNID_INV = objDataRow["prod_unit"].ToString();
                    // The type key text is parsed to an int and cast to eTIPO_ITEM, e.g. '04'
                    // becomes 4 and '10' becomes 10.
                    objRegistro_0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(objDataRow["prod_spti_fkey"].ToString());
                    objRegistro_0200.COD_NCM = objDataRow["prod_fisc_clas"].ToString();
                    objRegistro_0200.EX_IPI = string.Empty;
                    // COD_GEN is taken from the start of the NCM text via Pegar_Esquerda with
                    // length 2.
                    objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objDataRow["prod_fisc_clas"].ToString(), 2);
                    objRegistro_0200.COD_LST = string.Empty;
                    objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(objDataRow["prod_defa_tax1"]);
                    objRegistro_0200.CEST = objDataRow["prod_cest"].ToString();
                    objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                    // A unit gets its 0190 record only when a new item is added and the unit is
                    // not yet registered; it pairs the unit key with its Unit_Measure description.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objDataRow["prod_unit"].ToString()) == false)
                    {
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objDataRow["prod_unit"].ToString(),
                                                                                                 objDataRow["unme_desc"].ToString()));
                    }
                }


                Registro_K200 objRegistro_K200;
                objRegistro_K200 = new Registro_K200();
                // Every K200 is dated at the last day of the period, whatever day the count was
                // taken.
                objRegistro_K200.DT_EST = dData_Final;
                objRegistro_K200.COD_ITEM = objDataRow["Codigo"].ToString();
                // QTD is the summed count of the group, converted to decimal.
                objRegistro_K200.QTD = Convert.ToDecimal(objDataRow["ivt1_coun_qty"]);
                // The ownership indicator is converted to Int16 and cast straight to eIND_EST, so
                // its stored values must match that enum.
                objRegistro_K200.IND_EST = (CALTARIX.SPED.Std.Util.eIND_EST)Convert.ToInt16(objDataRow["inve_ind_prop"]);

                // A distributor key takes precedence over a customer key. The customer branch runs
                // only when the distributor key is blank, and a row with neither gets an empty
                // COD_PART.
                if (string.IsNullOrWhiteSpace(objDataRow["ivt1_dist_fkey"].ToString()) == false)
                {
                    string sCodigo_Participante = string.Empty;
                    // Without the CNPJ option the code is "F" plus dist_code, e.g. dist_code 123
                    // gives "F123"; with it, the distributor document goes through
                    // Limpar_CNPJ_CPF. The "F" and "C" prefixes keep equal distributor and
                    // customer codes from colliding in the shared 0150 list.
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCodigo_Participante = String.Format("F{0}", objDataRow["dist_code"].ToString());
                    }
                    else
                    {
                        sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objDataRow["dist_docu_01"].ToString());
                    }


                    // The 0150 is built only the first time this participant code appears among
                    // the 0150 records already in block 0.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante) == false)
                    {
                        objRegistro_0150 = new Registro_0150();
                        // Loads the distributor by its key through a new clsFornecedor on the same
                        // connection, with no session.
                        objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = objDataRow["ivt1_dist_fkey"].ToString();
                        // If Carregar returns false, the 0150 is still added below with none of
                        // these fields filled.
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCodigo_Participante;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;
                            // COD_PAIS needs both a city and its country; a missing city or
                            // country leaves it empty.
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    objRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                objRegistro_0150.COD_PAIS = string.Empty;
                            }
                            objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                            objRegistro_0150.CPF = objFornecedor.CPF;
                            objRegistro_0150.IE = objFornecedor.IE_RG;
                            // COD_MUN is the city's IBGE code, or empty when no city is set.
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                    }

                    // The K200 refers to the participant by the same code used as the 0150 key,
                    // which keeps the two linked.
                    objRegistro_K200.COD_PART = sCodigo_Participante;
                }
                else if (string.IsNullOrWhiteSpace(objDataRow["ivt1_cust_fkey"].ToString()) == false)
                {
                    string sCodigo_Participante = string.Empty;
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // Uses the same scheme as for distributors with the prefix "C": cust_code
                        // 45 gives "C45".
                        sCodigo_Participante = String.Format("C{0}", objDataRow["cust_code"].ToString());
                    }
                    else
                    {
                        sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objDataRow["cust_docu_01"].ToString());
                    }


                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante) == false)
                    {
                        objRegistro_0150 = new Registro_0150();
                        // Customer data comes from clsCliente loaded by its key, and its fields
                        // map onto the 0150 exactly as for distributors.
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = objDataRow["ivt1_cust_fkey"].ToString();
                        if (objCliente.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCodigo_Participante;
                            objRegistro_0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    objRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                objRegistro_0150.COD_PAIS = string.Empty;
                            }
                            objRegistro_0150.CNPJ = objCliente.CNPJ;
                            objRegistro_0150.CPF = objCliente.CPF;
                            objRegistro_0150.IE = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                            objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                    }

                    objRegistro_K200.COD_PART = sCodigo_Participante;
                }
                else
                {
                    objRegistro_K200.COD_PART = string.Empty;
                }

                // Each grouped row yields exactly one K200 under the K100.
                objRegistro_K100.Registros_K200.Add(objRegistro_K200);
            }


            // K230 and K235 records are built only when this flag is set; otherwise the K100
            // carries K200 records alone.
            if (objBloco_K_Parametros.Gerar_K230_235)
            {
                objQuery = new System.Text.StringBuilder();
                objQuery.Append("SELECT ");
                // The order document code is the trimmed order number, then "-SQ-", then the
                // trimmed movement sequence, e.g. "1500-SQ-2".
                objQuery.Append("    RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                objQuery.Append("    prom_regi_date, ");
                objQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                objQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                objQuery.Append("FROM Production_Order_Moviment ");
                objQuery.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                objQuery.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                objQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                objQuery.Append("WHERE ");
                // Selects movements registered from 00:00 of the first day to 23:59 of the last
                // day that have no end date, i.e. orders still open.
                objQuery.Append("   prom_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59") + "' ");
                objQuery.Append("    AND prom_end__date IS NULL ");
                // Only movements with prom_tipo 1 and a positive quantity are taken; the closing
                // query applies the same two filters.
                objQuery.Append("    AND prom_tipo = 1 ");
                objQuery.Append("    AND prom_qty > 0 ");
                objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());
                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    // Produced items may appear in no inventory, so they are registered in block 0
                    // here the same way.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objDataRow["Codigo"].ToString()) == false)
                    {
                        objRegistro_0200 = new Registro_0200();
                        objRegistro_0200.COD_ITEM = objDataRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = objDataRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = string.Empty;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = objDataRow["prod_unit"].ToString();
                        objRegistro_0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(objDataRow["prod_spti_fkey"].ToString());
                        objRegistro_0200.COD_NCM = objDataRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objDataRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(objDataRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = objDataRow["prod_cest"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objDataRow["prod_unit"].ToString()) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objDataRow["prod_unit"].ToString(),
                                                                                                     objDataRow["unme_desc"].ToString()));
                        }
                    }


                    Registro_K230 objRegistro_K230;
                    objRegistro_K230 = new Registro_K230();
                    objRegistro_K230.DT_INI_OP = Convert.ToDateTime(objDataRow["prom_regi_date"]);
                    // An open order has no end date or finished quantity, so DT_FIN_OP is
                    // DateTime.MinValue, QTD_ENC is zero and no K235 children are added.
                    objRegistro_K230.DT_FIN_OP = DateTime.MinValue;
                    objRegistro_K230.COD_DOC_OP = objDataRow["OP"].ToString();
                    objRegistro_K230.COD_ITEM = objDataRow["Codigo"].ToString();
                    objRegistro_K230.QTD_ENC = decimal.Zero;

                    objRegistro_K100.Registros_K230.Add(objRegistro_K230);
                }

                //-----------------------------OP Encerradas
                objQuery = new System.Text.StringBuilder();
                objQuery.Append("SELECT ");
                // prom_pkey is read so the consumed components of each closed movement can be
                // queried.
                objQuery.Append("    prom_pkey, RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                objQuery.Append("    prom_regi_date, prom_end__date, prom_qty_produzido, ");
                objQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                objQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                objQuery.Append("FROM Production_Order_Moviment ");
                objQuery.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                objQuery.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                objQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                objQuery.Append("WHERE ");
                objQuery.Append("   prom_end__date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59") + "' ");
                objQuery.Append("    AND prom_tipo = 1 ");
                objQuery.Append("    AND prom_qty > 0 ");
                objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());
                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objDataRow["Codigo"].ToString()) == false)
                    {
                        objRegistro_0200 = new Registro_0200();
                        objRegistro_0200.COD_ITEM = objDataRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = objDataRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = string.Empty;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = objDataRow["prod_unit"].ToString();
                        objRegistro_0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(objDataRow["prod_spti_fkey"].ToString());
                        objRegistro_0200.COD_NCM = objDataRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objDataRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(objDataRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = objDataRow["prod_cest"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objDataRow["prod_unit"].ToString()) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objDataRow["prod_unit"].ToString(),
                                                                                                     objDataRow["unme_desc"].ToString()));
                        }
                    }

                    Registro_K230 objRegistro_K230;
                    objRegistro_K230 = new Registro_K230();
                    objRegistro_K230.DT_INI_OP = Convert.ToDateTime(objDataRow["prom_regi_date"]);
                    // Closed orders carry their real end date and their produced quantity.
                    objRegistro_K230.DT_FIN_OP = Convert.ToDateTime(objDataRow["prom_end__date"]);
                    objRegistro_K230.COD_DOC_OP = objDataRow["OP"].ToString();
                    objRegistro_K230.COD_ITEM = objDataRow["Codigo"].ToString();
                    objRegistro_K230.QTD_ENC = Convert.ToDecimal(objDataRow["prom_qty_produzido"]);

                    // Runs one extra query per closed movement, reading its history rows joined to
                    // the Kardex posting that consumed the stock. Only rows with a positive used
                    // balance become K235 records.
                    objQuery = new System.Text.StringBuilder();
                    objQuery.Append("SELECT ");
                    objQuery.Append("    kard_data, ");
                    objQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                    objQuery.Append("    prhy_saldo_utilizado, ");
                    objQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                    objQuery.Append("FROM Production_Order_Moviment_History ");
                    objQuery.Append("INNER JOIN Kardex ON prhy_baixa_kard_fkey = kard_pkey ");
                    objQuery.Append("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                    objQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    objQuery.Append("WHERE ");
                    // The movement key is quoted with embedded quotes doubled.
                    objQuery.Append("   prhy_prom_fkey = '" + objDataRow["prom_pkey"].ToString().Replace("'", "''") + "' ");
                    objQuery.Append("    AND prhy_saldo_utilizado > 0 ");
                    DataSet objDataSet_Composicao;
                    objDataSet_Composicao = objConexao.Carregar_DataSet(objQuery.ToString());
                    foreach (DataRow objDataRow_Composicao in objDataSet_Composicao.Tables[0].Rows)
                    {
                        // Component items are also registered in block 0 the first time they are
                        // seen.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objDataRow_Composicao["Codigo"].ToString()) == false)
                        {
                            objRegistro_0200 = new Registro_0200();
                            objRegistro_0200.COD_ITEM = objDataRow_Composicao["Codigo"].ToString();
                            objRegistro_0200.DESCR_ITEM = objDataRow_Composicao["prod_desc"].ToString();
                            objRegistro_0200.COD_BARRA = string.Empty;
                            objRegistro_0200.COD_ANT_ITEM = string.Empty;
                            objRegistro_0200.UNID_INV = objDataRow_Composicao["prod_unit"].ToString();
                            objRegistro_0200.TIPO_ITEM = (CALTARIX.SPED.Std.Util.eTIPO_ITEM)int.Parse(objDataRow_Composicao["prod_spti_fkey"].ToString());
                            objRegistro_0200.COD_NCM = objDataRow_Composicao["prod_fisc_clas"].ToString();
                            objRegistro_0200.EX_IPI = string.Empty;
                            objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objDataRow_Composicao["prod_fisc_clas"].ToString(), 2);
                            objRegistro_0200.COD_LST = string.Empty;
                            objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(objDataRow_Composicao["prod_defa_tax1"]);
                            objRegistro_0200.CEST = objDataRow_Composicao["prod_cest"].ToString();
                            objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                            if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objDataRow_Composicao["prod_unit"].ToString()) == false)
                            {
                                objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objDataRow_Composicao["prod_unit"].ToString(),
                                                                                                         objDataRow_Composicao["unme_desc"].ToString()));
                            }
                        }

                        Registro_K235 objRegistro_K235;
                        objRegistro_K235 = new Registro_K235();
                        // A component's exit date is the date of its Kardex posting, and its
                        // quantity is the used balance from the history row.
                        objRegistro_K235.DT_SAIDA = Convert.ToDateTime(objDataRow_Composicao["kard_data"]);
                        objRegistro_K235.COD_ITEM = objDataRow_Composicao["Codigo"].ToString();
                        objRegistro_K235.QTD = Convert.ToDecimal(objDataRow_Composicao["prhy_saldo_utilizado"]);
                        // COD_INS_SUBST is left empty for every component.
                        objRegistro_K235.COD_INS_SUBST = string.Empty;

                        objRegistro_K230.Registros_K235.Add(objRegistro_K235);
                    }

                    // The K230 is added to the K100 only after all its K235 children are attached.
                    objRegistro_K100.Registros_K230.Add(objRegistro_K230);
                }
            }

            // Attaching the filled K100 to K001 is the last step, adding one K100 per call.
            objSped.Registro_0000.Registro_K001.Registros_K100.Add(objRegistro_K100);
        }
    }
}
