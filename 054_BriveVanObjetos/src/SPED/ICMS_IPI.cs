/*
 * Builds the inventory and production block (Bloco K) of an EFD ICMS/IPI file inside the objSped
 * object passed in by the caller. Gerar_Sped_Bloco_K makes one K100 for the period and fills it
 * with K200 stock balances read from the chosen inventory counts. When the parameters ask for it,
 * it also adds K230 production orders, each with K235 lines for the inputs that order consumed.
 * Each of these loops first makes sure the item (0200), its unit (0190) and any participant (0150)
 * are registered once in the shared Registro_0001 lists. Only after all of that does the K100 get
 * attached to Registro_K001. MontaSped_Bloco_B has an empty body and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    #region SPED

    public partial class ICMS_IPI
    {
        /// <summary>
        /// Makes no change to objSped; the body is empty.
        /// </summary>
        private static void MontaSped_Bloco_B(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_ICMS_IPI objSped)
        {
        }

        /// <summary>
        /// The K100 is built locally and is only added to objSped at the very end. If a query or
        /// conversion throws partway through, no K100 is attached, but any 0200, 0190 and 0150
        /// entries added before the failure remain in objSped. bUsar_CNPJ_Cod_Participante chooses
        /// between prefixed internal codes and document-based codes for the participant key.
        /// </summary>
        private static void Gerar_Sped_Bloco_K(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_ICMS_IPI objSped, DateTime dData_Inicial, DateTime dData_Final, clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros, bool bUsar_CNPJ_Cod_Participante)
        {
            // Progress is reported once, before the first query runs. No further status is raised
            // for the K230/K235 part.
            OnMudanca_StatusEvent("Gerando Bloco K - Registro K200", 0, 0);

            #region K200 - Estoque Escriturado
            // One K100 covers the whole reporting period. Every K200 and K230 created below is
            // collected into it.
            EVRANO.SPED.ICMS_IPI.Registro_K100 objRegistro_K100 = new EVRANO.SPED.ICMS_IPI.Registro_K100();
            objRegistro_K100.DT_INI = dData_Inicial;
            objRegistro_K100.DT_FIN = dData_Final;

            // The StringBuilder is reused for every later query. Each section starts again with a
            // new instance.
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();
            SQL.Append("SELECT");
            SQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo,");
            SQL.Append("    inve_ind_prop,");
            SQL.Append("    SUM(ivt1_coun_qty) AS ivt1_coun_qty,");
            SQL.Append("    MAX(prod_desc) AS prod_desc,");
            SQL.Append("    MAX(prod_unit) AS prod_unit,");
            SQL.Append("    MAX(prod_spti_fkey) AS prod_spti_fkey,");
            SQL.Append("    MAX(prod_fisc_clas) AS prod_fisc_clas,");
            SQL.Append("    MAX(prod_defa_tax1) AS prod_defa_tax1,");
            SQL.Append("    MAX(prod_cest) AS prod_cest,");
            SQL.Append("    MAX(unme_desc) AS unme_desc,");
            SQL.Append("    ISNULL(ivt1_dist_fkey, '') AS ivt1_dist_fkey,");
            SQL.Append("    ISNULL(MAX(dist_code), '') AS dist_code,");
            SQL.Append("    MAX(dist_docu_01) AS dist_docu_01,");
            SQL.Append("    MAX(cust_docu_01) AS cust_docu_01,");
            SQL.Append("    ISNULL(ivt1_cust_fkey, '') AS ivt1_cust_fkey,");
            SQL.Append("    ISNULL(MAX(cust_code), '') AS cust_code ");
            SQL.Append("FROM Inventory_Count_1 ");
            SQL.Append("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
            SQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
            SQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
            SQL.Append("LEFT JOIN Distributor ON ivt1_dist_fkey = dist_pkey ");
            SQL.Append("LEFT JOIN Customer ON ivt1_cust_fkey = cust_pkey ");
            SQL.Append("WHERE");
            SQL.Append("	inve_pkey IN (");
            foreach (clsInventario objItem in objBloco_K_Parametros.Inventarios)
            {
                // The inventory IDs are written as quoted literals with single quotes doubled, so
                // each value stays inside its own string literal. Every ID is followed by a comma,
                // and the last comma is removed on the next line.
                SQL.Append($"'{objItem.ID.ToString().Replace("'", "''")}',");
            }
            SQL.Remove(SQL.Length - 1, 1);
            SQL.Append(")");
            // Only products whose prod_spti_fkey is one of these codes are listed in K200. The
            // production queries further down apply no such filter.
            SQL.Append("    AND prod_spti_fkey IN ('00', '01', '02', '03', '04', '05', '06', '10') ");
            // Counts are summed per trimmed bar code, ownership indicator, supplier and customer.
            // For example, one item counted as 5 in one chosen inventory and 3 in another, with
            // the same owner and participant, gives a single K200 with QTD 8. ISNULL turns missing
            // participant keys into '', which the participant checks below treat as absent.
            SQL.Append("GROUP BY RTRIM(LTRIM(prod_bar__code)), inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, '') ");
            // The sort groups the K200 lines by ownership indicator, then participant, then item
            // code, so they are added in that order.
            SQL.Append("ORDER BY inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, ''),  RTRIM(LTRIM(prod_bar__code))");

            DataSet objDataSet = objConexao.Carregar_DataSet(SQL.ToString());

            foreach (System.Data.DataRow objRow in objDataSet.Tables[0].Rows)
            {
                // An item is registered in 0200 only if that code is not there yet. This keeps the
                // code unique across all three loops in this method and across whatever objSped
                // already holds.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objRow["Codigo"].ToString()))
                {
                    EVRANO.SPED.ICMS_IPI.Registro_0200 objRegistro_0200 = new EVRANO.SPED.ICMS_IPI.Registro_0200();
                    objRegistro_0200.COD_ITEM = objRow["Codigo"].ToString();
                    objRegistro_0200.DESCR_ITEM = objRow["prod_desc"].ToString();
                    // The bar code field is left empty. COD_ITEM already carries the trimmed
                    // prod_bar__code.
                    objRegistro_0200.COD_BARRA = string.Empty;
                    objRegistro_0200.COD_ANT_ITEM = string.Empty;
                    objRegistro_0200.UNID_INV = objRow["prod_unit"].ToString();
                    // The product type key is parsed as an integer and cast to eTIPO_ITEM, so a
                    // key like '04' becomes 4. A value that is not numeric makes int.Parse throw.
                    objRegistro_0200.TIPO_ITEM = (EVRANO.SPED.Util.eTIPO_ITEM)int.Parse(objRow["prod_spti_fkey"].ToString());
                    objRegistro_0200.COD_NCM = objRow["prod_fisc_clas"].ToString();
                    objRegistro_0200.EX_IPI = string.Empty;
                    // COD_GEN is derived from prod_fisc_clas by Pegar_Esquerda with length 2, not
                    // from a separate column.
                    objRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(objRow["prod_fisc_clas"].ToString(), 2);
                    objRegistro_0200.COD_LST = string.Empty;
                    objRegistro_0200.ALIQ_ICMS = System.Convert.ToDouble(objRow["prod_defa_tax1"]);
                    objRegistro_0200.CEST = objRow["prod_cest"].ToString();

                    objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                    // A unit is registered in 0190 only alongside a newly added item, and only if
                    // that unit is not already present.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objRow["prod_unit"].ToString()))
                    {
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.ICMS_IPI.Registro_0190(objRow["prod_unit"].ToString(), objRow["unme_desc"].ToString()));
                    }
                }

                EVRANO.SPED.ICMS_IPI.Registro_K200 objRegistro_K200 = new EVRANO.SPED.ICMS_IPI.Registro_K200();
                // The stock date is always the end of the period, whatever date the inventory
                // count itself has.
                objRegistro_K200.DT_EST = dData_Final;
                objRegistro_K200.COD_ITEM = objRow["Codigo"].ToString();
                objRegistro_K200.QTD = System.Convert.ToDouble(objRow["ivt1_coun_qty"]);
                // The ownership indicator is read as a 16-bit integer and cast directly to
                // eIND_EST.
                objRegistro_K200.IND_EST = (EVRANO.SPED.Util.eIND_EST)System.Convert.ToInt16(objRow["inve_ind_prop"]);

                // A supplier takes priority. If a row has both a supplier key and a customer key,
                // only the supplier becomes the participant.
                if (!string.IsNullOrWhiteSpace(objRow["ivt1_dist_fkey"].ToString()))
                {
                    string sCNPJ_Fornecedor = string.Empty;

                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // With the internal-code option, the supplier key is "F" followed by
                        // dist_code, so dist_code 123 gives "F123". The customer branch uses "C"
                        // instead, which keeps a supplier and a customer with the same code apart.
                        sCNPJ_Fornecedor = $"F{objRow["dist_code"].ToString()}";
                    }
                    else
                    {
                        // With the document option, the key is whatever Pegar_Numeros returns for
                        // dist_docu_01. A supplier and a customer with the same document then
                        // share one 0150.
                        sCNPJ_Fornecedor = EVRANO.Funcoes.Texto.Pegar_Numeros(objRow["dist_docu_01"].ToString());
                    }

                    // The participant is loaded and registered only the first time its key
                    // appears. Later rows only set COD_PART on the K200.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCNPJ_Fornecedor))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0150 objRegistro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();

                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = objRow["ivt1_dist_fkey"].ToString();
                        // If Carregar returns false, the 0150 is still added below, but none of
                        // its fields are set here, including COD_PART.
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCNPJ_Fornecedor;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;

                            // The country code needs both a city and a country. If either is
                            // missing, it falls back to an empty string rather than dereferencing
                            // null.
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
                            objRegistro_0150.IE = objFornecedor.IE;

                            // The IBGE municipality code comes from the city. It is left empty
                            // when no city is set.
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }

                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            // The address fields are copied straight from Endereco_Comercial with
                            // no null check on the address object itself.
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                    }

                    // COD_PART is set even when the 0150 already existed, so every K200 row for
                    // this supplier points to the same participant key.
                    objRegistro_K200.COD_PART = sCNPJ_Fornecedor;
                }
                else
                {
                    // The customer path mirrors the supplier path. It is only reached when the row
                    // has no supplier key.
                    if (!string.IsNullOrWhiteSpace(objRow["ivt1_cust_fkey"].ToString()))
                    {
                        string sCNPJ_Cliente = string.Empty;

                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            // With the internal-code option, the customer key is "C" followed by
                            // cust_code, so cust_code 45 gives "C45".
                            sCNPJ_Cliente = $"C{objRow["cust_code"].ToString()}";
                        }
                        else
                        {
                            sCNPJ_Cliente = EVRANO.Funcoes.Texto.Pegar_Numeros(objRow["cust_docu_01"].ToString());
                        }

                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCNPJ_Cliente))
                        {
                            EVRANO.SPED.ICMS_IPI.Registro_0150 objRegistro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();

                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = objRow["ivt1_cust_fkey"].ToString();
                            // As with suppliers, a failed Carregar still adds an empty 0150 for
                            // this key.
                            if (objCliente.Carregar())
                            {
                                objRegistro_0150.COD_PART = sCNPJ_Cliente;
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
                                objRegistro_0150.IE = objCliente.IE;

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

                        objRegistro_K200.COD_PART = sCNPJ_Cliente;
                    }
                    else
                    {
                        // With neither supplier nor customer, the row has no participant and
                        // COD_PART is empty.
                        objRegistro_K200.COD_PART = string.Empty;
                    }
                }

                objRegistro_K100.Registros_K200.Add(objRegistro_K200);
            }
            #endregion K200 - Estoque Escriturado

            #region K230-K235 - Itens Produzidos
            // K230/K235 are produced only when Gerar_K230_235 is set. Otherwise the K100 holds
            // only K200 lines.
            if (objBloco_K_Parametros.Gerar_K230_235)
            {
                SQL = new System.Text.StringBuilder();
                SQL.Append("SELECT ");
                // The order code joins the trimmed document number and movement sequence with
                // "-SQ-", so document 1050 with sequence 2 gives "1050-SQ-2".
                SQL.Append("    RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                SQL.Append("    prom_regi_date, ");
                SQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                SQL.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                SQL.Append("FROM Production_Order_Moviment ");
                SQL.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                SQL.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                SQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                SQL.Append("WHERE ");
                // This first query takes movements registered in the period that have no end date
                // yet. These are orders started in the period that are still open.
                SQL.Append($"   prom_regi_date BETWEEN '{dData_Inicial.ToString("yyyy-MM-dd 00:00")}' AND '{dData_Final.ToString("yyyy-MM-dd 23:59")}' ");
                // A movement registered and finished inside the period fails this test. It is
                // picked up only by the second query, so it is not listed twice.
                SQL.Append("    AND prom_end__date IS NULL ");
                SQL.Append("    AND prom_tipo = 1 ");
                SQL.Append("    AND prom_qty > 0 ");

                objDataSet = objConexao.Carregar_DataSet(SQL.ToString());

                foreach (System.Data.DataRow objRow in objDataSet.Tables[0].Rows)
                {
                    // The same 0200/0190 registration is repeated here for the produced item.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objRow["Codigo"].ToString()))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0200 objRegistro_0200 = new EVRANO.SPED.ICMS_IPI.Registro_0200();
                        objRegistro_0200.COD_ITEM = objRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = objRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = string.Empty;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = objRow["prod_unit"].ToString();
                        objRegistro_0200.TIPO_ITEM = (EVRANO.SPED.Util.eTIPO_ITEM)int.Parse(objRow["prod_spti_fkey"].ToString());
                        objRegistro_0200.COD_NCM = objRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(objRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = System.Convert.ToDouble(objRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = objRow["prod_cest"].ToString();

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objRow["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.ICMS_IPI.Registro_0190(objRow["prod_unit"].ToString(), objRow["unme_desc"].ToString()));
                        }
                    }

                    EVRANO.SPED.ICMS_IPI.Registro_K230 objRegistro_K230 = new EVRANO.SPED.ICMS_IPI.Registro_K230();
                    objRegistro_K230.DT_INI_OP = System.Convert.ToDateTime(objRow["prom_regi_date"]);
                    // An open order gets DateTime.MinValue as its end date and zero finished
                    // quantity. It also has no K235 lines, because inputs are only read for
                    // finished orders.
                    objRegistro_K230.DT_FIN_OP = DateTime.MinValue;
                    objRegistro_K230.COD_DOC_OP = objRow["OP"].ToString();
                    objRegistro_K230.COD_ITEM = objRow["Codigo"].ToString();
                    objRegistro_K230.QTD_ENC = 0;

                    objRegistro_K100.Registros_K230.Add(objRegistro_K230);
                }

                // This second query takes movements whose end date falls in the period, whenever
                // they were registered. These are orders finished in the period.
                SQL = new System.Text.StringBuilder();
                SQL.Append("SELECT ");
                SQL.Append("    prom_pkey, RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                SQL.Append("    prom_regi_date, prom_end__date, prom_qty_produzido, ");
                SQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                SQL.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                SQL.Append("FROM Production_Order_Moviment ");
                SQL.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                SQL.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                SQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                SQL.Append("WHERE ");
                SQL.Append($"   prom_end__date BETWEEN '{dData_Inicial.ToString("yyyy-MM-dd 00:00")}' AND '{dData_Final.ToString("yyyy-MM-dd 23:59")}' ");
                SQL.Append("    AND prom_tipo = 1 ");
                SQL.Append("    AND prom_qty > 0 ");

                // objDataSet is replaced here before the loop. The loop below enumerates this new
                // result and never the K200 or open-order data.
                objDataSet = objConexao.Carregar_DataSet(SQL.ToString());

                foreach (System.Data.DataRow objRow in objDataSet.Tables[0].Rows)
                {
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objRow["Codigo"].ToString()))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0200 objRegistro_0200 = new EVRANO.SPED.ICMS_IPI.Registro_0200();
                        objRegistro_0200.COD_ITEM = objRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = objRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = string.Empty;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = objRow["prod_unit"].ToString();
                        objRegistro_0200.TIPO_ITEM = (EVRANO.SPED.Util.eTIPO_ITEM)int.Parse(objRow["prod_spti_fkey"].ToString());
                        objRegistro_0200.COD_NCM = objRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(objRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = System.Convert.ToDouble(objRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = objRow["prod_cest"].ToString();

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objRow["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.ICMS_IPI.Registro_0190(objRow["prod_unit"].ToString(), objRow["unme_desc"].ToString()));
                        }
                    }

                    EVRANO.SPED.ICMS_IPI.Registro_K230 objRegistro_K230 = new EVRANO.SPED.ICMS_IPI.Registro_K230();
                    objRegistro_K230.DT_INI_OP = System.Convert.ToDateTime(objRow["prom_regi_date"]);
                    objRegistro_K230.DT_FIN_OP = System.Convert.ToDateTime(objRow["prom_end__date"]);
                    objRegistro_K230.COD_DOC_OP = objRow["OP"].ToString();
                    objRegistro_K230.COD_ITEM = objRow["Codigo"].ToString();
                    // The finished quantity comes from prom_qty_produzido. The prom_qty > 0 filter
                    // only selects which movements are read.
                    objRegistro_K230.QTD_ENC = System.Convert.ToDouble(objRow["prom_qty_produzido"]);

                    // SQL is rebuilt inside the loop for each finished order. This is fine because
                    // the outer rows were already fully loaded into objDataSet, and the inner
                    // result goes into its own DataSet. One extra query runs per finished order.
                    SQL = new System.Text.StringBuilder();
                    SQL.Append("SELECT ");
                    SQL.Append("    kard_data, ");
                    SQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                    SQL.Append("    prhy_saldo_utilizado, ");
                    SQL.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                    SQL.Append("FROM Production_Order_Moviment_History ");
                    SQL.Append("INNER JOIN Kardex ON prhy_baixa_kard_fkey = kard_pkey ");
                    SQL.Append("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                    SQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    SQL.Append("WHERE ");
                    // The inputs are tied to the order through its movement key, which is quoted
                    // the same way as the inventory IDs.
                    SQL.Append($"   prhy_prom_fkey = '{objRow["prom_pkey"].ToString().Replace("'", "''")}' ");
                    // Only history lines with a positive used balance become K235 lines, so
                    // zero-use lines are skipped.
                    SQL.Append("    AND prhy_saldo_utilizado > 0 ");

                    DataSet objDataSet_Insumos_Consumidos = objConexao.Carregar_DataSet(SQL.ToString());

                    foreach (System.Data.DataRow objRow_Insumos_Consumidos in objDataSet_Insumos_Consumidos.Tables[0].Rows)
                    {
                        // Consumed inputs are registered in 0200/0190 just like produced items, so
                        // every COD_ITEM used by a K235 has a 0200.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objRow_Insumos_Consumidos["Codigo"].ToString()))
                        {
                            EVRANO.SPED.ICMS_IPI.Registro_0200 objRegistro_0200 = new EVRANO.SPED.ICMS_IPI.Registro_0200();
                            objRegistro_0200.COD_ITEM = objRow_Insumos_Consumidos["Codigo"].ToString();
                            objRegistro_0200.DESCR_ITEM = objRow_Insumos_Consumidos["prod_desc"].ToString();
                            objRegistro_0200.COD_BARRA = string.Empty;
                            objRegistro_0200.COD_ANT_ITEM = string.Empty;
                            objRegistro_0200.UNID_INV = objRow_Insumos_Consumidos["prod_unit"].ToString();
                            objRegistro_0200.TIPO_ITEM = (EVRANO.SPED.Util.eTIPO_ITEM)int.Parse(objRow_Insumos_Consumidos["prod_spti_fkey"].ToString());
                            objRegistro_0200.COD_NCM = objRow_Insumos_Consumidos["prod_fisc_clas"].ToString();
                            objRegistro_0200.EX_IPI = string.Empty;
                            objRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(objRow_Insumos_Consumidos["prod_fisc_clas"].ToString(), 2);
                            objRegistro_0200.COD_LST = string.Empty;
                            objRegistro_0200.ALIQ_ICMS = System.Convert.ToDouble(objRow_Insumos_Consumidos["prod_defa_tax1"]);
                            objRegistro_0200.CEST = objRow_Insumos_Consumidos["prod_cest"].ToString();

                            objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objRow_Insumos_Consumidos["prod_unit"].ToString()))
                            {
                                objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.ICMS_IPI.Registro_0190(objRow_Insumos_Consumidos["prod_unit"].ToString(), objRow_Insumos_Consumidos["unme_desc"].ToString()));
                            }
                        }

                        EVRANO.SPED.ICMS_IPI.Registro_K235 objRegistro_K235 = new EVRANO.SPED.ICMS_IPI.Registro_K235();
                        // The exit date of each input is the Kardex date of the stock write-off
                        // linked to that history line, not the order's own dates.
                        objRegistro_K235.DT_SAIDA = System.Convert.ToDateTime(objRow_Insumos_Consumidos["kard_data"]);
                        objRegistro_K235.COD_ITEM = objRow_Insumos_Consumidos["Codigo"].ToString();
                        objRegistro_K235.QTD = System.Convert.ToDouble(objRow_Insumos_Consumidos["prhy_saldo_utilizado"]);
                        // No substitute input is ever reported, so COD_INS_SUBST is always empty.
                        objRegistro_K235.COD_INS_SUBST = string.Empty;

                        // K235 lines are nested under their K230, not stored directly in the K100.
                        objRegistro_K230.Registros_K235.Add(objRegistro_K235);
                    }

                    // The finished order is added only after all its inputs are attached. Open
                    // orders from the first loop are listed in the K100 before any finished ones.
                    objRegistro_K100.Registros_K230.Add(objRegistro_K230);
                }
            }
            #endregion K230-K235 - Itens Produzidos

            // Attaching the K100 last means Registro_K001 only ever receives a fully built K100
            // from this method.
            objSped.Registro_0000.Registro_K001.Registros_K100.Add(objRegistro_K100);
        }
    }

    #endregion SPED
}
