/*
 * Builds block K of an EFD ICMS/IPI file (objSped) for one period, using inventory counts and,
 * when asked, production order movements. A single K100 spanning the period receives one K200 per
 * grouped stock line. When enabled, it also receives one K230 per production movement, each with
 * its K235 consumptions. Every item, unit and participant referenced goes into the shared 0200,
 * 0190 and 0150 lists of Registro_0001, each guarded by an Existe_ check so entries already there,
 * from this method or earlier code, are not duplicated. The K100 is attached to K001 only at the
 * very end.
 */
using CALTARIX;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;
using CALTARIX.SPED.Std.Util;
using BriveVan.Objetos.Inventario;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
       
        /// <summary>
        /// Evento disparando atualizações de status.
        /// </summary>
        /// <param name="sMensagem">Mensagem</param>
        /// <param name="iProgresso_Atual">Progresso atual. Caso 0, processando registro não definido.</param>
        /// <param name="iProgresso_Total">Progresso total.</param>
        public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);

        #region Bco K 

        #region Registro K100

        /// <summary>
        /// Fills objSped in place and returns nothing. objBloco_K_Parametros supplies the inventory
        /// keys and the K230/K235 switch, and bUsar_CNPJ_Cod_Participante selects how participant
        /// codes are formed. A failing query or conversion throws out before the K100 is attached,
        /// but 0200, 0190 and 0150 entries added up to that point stay in objSped.
        /// </summary>
        private static void Gerar_Sped_Bloco_K(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, DateTime dData_Inicial, DateTime dData_Final, clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros, bool bUsar_CNPJ_Cod_Participante)
        {
            // Reports progress with both counters at 0, which the event treats as no defined
            // record position.
            OnMudanca_StatusEvent("Gerando Bloco K - Registro K200", 0, 0);

            // The single K100 covers the requested period; its K200 and K230 children are
            // collected first and it is attached at the end.
            Registro_K100 objK_100 = new Registro_K100();

            objK_100.DT_INI = dData_Inicial;
            objK_100.DT_FIN = dData_Final;

            StringBuilder sbQuery = new StringBuilder();

            // Query
            sbQuery.Append("SELECT");
            // The trimmed bar code is both the grouping key and COD_ITEM in 0200, K200, K230 and
            // K235, so a product matches across records only when the trimmed codes are equal.
            sbQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo,");
            sbQuery.Append("    inve_ind_prop,");
            // Counted quantities are summed per group, so a product counted 3 in one selected
            // inventory and 5 in another, with the same ownership and participant, yields one K200
            // with QTD 8.
            sbQuery.Append("    SUM(ivt1_coun_qty) AS ivt1_coun_qty,");
            // Columns outside the GROUP BY go through MAX so each group yields a single value.
            sbQuery.Append("    MAX(prod_desc) AS prod_desc,");
            sbQuery.Append("    MAX(prod_unit) AS prod_unit,");
            sbQuery.Append("    MAX(prod_spti_fkey) AS prod_spti_fkey,");
            sbQuery.Append("    MAX(prod_fisc_clas) AS prod_fisc_clas,");
            sbQuery.Append("    MAX(prod_defa_tax1) AS prod_defa_tax1,");
            sbQuery.Append("    MAX(prod_cest) AS prod_cest,");
            sbQuery.Append("    MAX(unme_desc) AS unme_desc,");
            // ISNULL turns a missing distributor or customer key into an empty string, which the
            // emptiness checks further down use to decide whether a participant applies.
            sbQuery.Append("    ISNULL(ivt1_dist_fkey, '') AS ivt1_dist_fkey,");
            sbQuery.Append("    ISNULL(MAX(dist_code), '') AS dist_code,");
            sbQuery.Append("    ISNULL(MAX(dist_docu_01), '') AS dist_docu_01,");
            sbQuery.Append("    ISNULL(ivt1_cust_fkey, '') AS ivt1_cust_fkey,");
            sbQuery.Append("    ISNULL(MAX(cust_code), '') AS cust_code,");
            sbQuery.Append("    ISNULL(MAX(cust_docu_01), '') AS cust_docu_01 ");
            sbQuery.Append("FROM Inventory_Count_1 ");
            sbQuery.Append("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
            sbQuery.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
            sbQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
            sbQuery.Append("LEFT JOIN Distributor ON ivt1_dist_fkey = dist_pkey ");
            sbQuery.Append("LEFT JOIN Customer ON ivt1_cust_fkey = cust_pkey ");
            sbQuery.Append("WHERE");
            sbQuery.Append("	inve_pkey IN (");

            // Each selected inventory key becomes a quoted literal followed by a comma.
            // Concatenating with an empty string turns a null Pkey into '', and doubling quotes
            // turns a key like O'1 into 'O''1'.
            foreach (clsInventario objInventario in objBloco_K_Parametros.Inventarios)
            {
                sbQuery.Append("'" + ("" + objInventario.Pkey).Replace("'", "''") + "',");
            }
            // Drops the comma after the last key before closing the list. This relies on
            // Inventarios holding at least one inventory; otherwise the character removed is the
            // opening parenthesis.
            sbQuery.Remove(sbQuery.Length - 1, 1);
            sbQuery.Append(")");

            // Only these product type codes are reported; the same column is later parsed with
            // int.Parse, so for example '04' becomes eTIPO_ITEM value 4.
            sbQuery.Append("    AND prod_spti_fkey IN ('00', '01', '02', '03', '04', '05', '06', '10') ");
            // Gives one row per trimmed code, ownership indicator, distributor and customer. Rows
            // with no distributor or customer fall into the '' group because the ISNULL
            // expressions are repeated here.
            sbQuery.Append("GROUP BY RTRIM(LTRIM(prod_bar__code)), inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, '') ");
            // This ordering is the order in which the K200 records are appended.
            sbQuery.Append("ORDER BY inve_ind_prop, ISNULL(ivt1_dist_fkey, ''), ISNULL(ivt1_cust_fkey, ''),  RTRIM(LTRIM(prod_bar__code))");

            // Each grouped row registers its item if it is new, then yields exactly one K200.
            foreach (DataRow myRow in objConexao.Carregar_DataSet(sbQuery.ToString()).Tables[0].Rows)
            {
                // An item enters 0200 only once per code across the whole file. The unit check
                // below runs only when the item is new here, so a unit is registered with the
                // first item that uses it.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(myRow["Codigo"].ToString()))
                {
                    // Registrando produto no registro 0200
                    Registro_0200 objRegistro_0200 = new Registro_0200();
                    objRegistro_0200.COD_ITEM = myRow["Codigo"].ToString();
                    objRegistro_0200.DESCR_ITEM = myRow["prod_desc"].ToString();
                    objRegistro_0200.COD_BARRA = String.Empty;
                    objRegistro_0200.COD_ANT_ITEM = String.Empty;
                    objRegistro_0200.UNID_INV = myRow["prod_unit"].ToString();
                    // The cast accepts any parsed number even if eTIPO_ITEM has no member for it;
                    // text that is not a number makes int.Parse throw.
                    objRegistro_0200.TIPO_ITEM = (eTIPO_ITEM)(int.Parse(myRow["prod_spti_fkey"].ToString()));
                    objRegistro_0200.COD_NCM = myRow["prod_fisc_clas"].ToString();
                    objRegistro_0200.EX_IPI = String.Empty;
                    // COD_GEN takes the first two characters of the fiscal classification, e.g.
                    // 84713012 gives 84.
                    objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(myRow["prod_fisc_clas"].ToString(), 2);
                    objRegistro_0200.COD_LST = String.Empty;
                    // Convert.ToDecimal throws on a DBNull tax rate, which aborts the whole block.
                    objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(myRow["prod_defa_tax1"]);
                    objRegistro_0200.CEST = myRow["prod_cest"].ToString();
                    objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                    // Registrando unidade no registro 0190
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(myRow["prod_unit"].ToString()))
                    {
                        // The unit key serves as both the 0190 code and UNID_INV above. A unit
                        // without a Unit_Measure row gets an empty description, since DBNull from
                        // the left join converts to an empty string.
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(myRow["prod_unit"].ToString(), myRow["unme_desc"].ToString()));
                    }
                }

                Registro_K200 objRegistro_K200 = new Registro_K200();
                // The stock position is dated at the final day of the period.
                objRegistro_K200.DT_EST = dData_Final;
                objRegistro_K200.COD_ITEM = myRow["Codigo"].ToString();
                objRegistro_K200.QTD = Convert.ToDecimal(myRow["ivt1_coun_qty"]);
                // The ownership indicator is cast straight to eIND_EST; it is also part of the
                // grouping, so the same item may appear once per indicator.
                objRegistro_K200.IND_EST = (eIND_EST)Convert.ToInt16(myRow["inve_ind_prop"]);
                // The distributor takes precedence: when both keys are filled, the customer is
                // ignored.
                if (!String.IsNullOrWhiteSpace(myRow["ivt1_dist_fkey"].ToString()))
                {
                    string sCod_Participante = string.Empty;

                    // Without the CNPJ option the code is F plus dist_code (123 gives F123) and
                    // customers use C, so the two never collide. With it, both use the cleaned
                    // document number, so a supplier and a customer with the same document share a
                    // single 0150.
                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("F{0}", myRow["dist_code"].ToString());
                    else
                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(myRow["dist_docu_01"].ToString());

                    // The participant is registered once per code; later rows with the same code
                    // only reuse it.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                    {
                        Registro_0150 objReg_0150 = new Registro_0150();
                        // The supplier is loaded with no session, over the same connection, from
                        // the row's distributor key.
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = myRow["ivt1_dist_fkey"].ToString();
                        // When Carregar returns false the 0150 is still added below, but with none
                        // of these fields set, including COD_PART.
                        if (objFornecedor.Carregar())
                        {
                            objReg_0150.COD_PART = sCod_Participante;
                            objReg_0150.NOME = objFornecedor.Razao_Social;
                            // City and country may be absent; the country and municipality codes
                            // are then left empty instead of failing.
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    objReg_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                else
                                    objReg_0150.COD_PAIS = String.Empty;
                            }
                            else
                                objReg_0150.COD_PAIS = String.Empty;
                            objReg_0150.CNPJ = objFornecedor.CNPJ;
                            objReg_0150.CPF = objFornecedor.CPF;
                            objReg_0150.IE = objFornecedor.IE_RG;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                                objReg_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            else
                                objReg_0150.COD_MUN = String.Empty;

                            objReg_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objReg_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objReg_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objReg_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objReg_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg_0150);
                    }

                    // K200 carries the participant code even when the 0150 load did not succeed.
                    objRegistro_K200.COD_PART = sCod_Participante;
                }
                else if (!String.IsNullOrWhiteSpace(myRow["ivt1_cust_fkey"].ToString()))
                {
                    // Same rules as the distributor branch, using the C prefix and the customer's
                    // code and document.
                    string sCod_Participante = string.Empty;

                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("C{0}", myRow["cust_code"].ToString());
                    else
                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(myRow["cust_docu_01"].ToString());

                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                    {
                        Registro_0150 objReg_0150 = new Registro_0150();
                        // The customer is loaded from the row's customer key the same way; a
                        // failed load behaves as it does for suppliers.
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = myRow["ivt1_cust_fkey"].ToString();
                        if (objCliente.Carregar())
                        {
                            objReg_0150.COD_PART = sCod_Participante;
                            objReg_0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                    objReg_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                else
                                    objReg_0150.COD_PAIS = String.Empty;
                            }
                            else
                                objReg_0150.COD_PAIS = String.Empty;

                            objReg_0150.CNPJ = objCliente.CNPJ;
                            objReg_0150.CPF = objCliente.CPF;
                            objReg_0150.IE = objCliente.IE_RG;

                            if (objCliente.Endereco_Comercial.Cidade != null)
                                objReg_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            else
                                objReg_0150.COD_MUN = String.Empty;

                            objReg_0150.SUFRAMA = objCliente.SUFRAMA;
                            objReg_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objReg_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objReg_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objReg_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg_0150);
                    }

                    objRegistro_K200.COD_PART = sCod_Participante;
                }
                else
                {
                    // Stock with neither a distributor nor a customer gets an empty participant
                    // code.
                    objRegistro_K200.COD_PART = string.Empty;
                }

                objK_100.Registros_K200.Add(objRegistro_K200);
            }

            #region K230, K235

            // K230 and K235 are produced only on request; otherwise the K100 holds only K200
            // records.
            if (objBloco_K_Parametros.Gerar_K230_235)
            {
                // Itens apontados e não finalizados
                sbQuery = new StringBuilder();
                sbQuery.Append("SELECT ");
                // The order code joins the document number and the movement sequence, e.g. 1500
                // and 2 give 1500-SQ-2; both K230 queries build it the same way.
                sbQuery.Append("    RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                sbQuery.Append("    prom_regi_date, ");
                sbQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                sbQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                sbQuery.Append("FROM Production_Order_Moviment ");
                sbQuery.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                sbQuery.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                sbQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                sbQuery.Append("WHERE ");
                // The range runs as text from 00:00 on the first day to 23:59 on the last day of
                // the period.
                sbQuery.Append("   prom_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59") + "' ");
                // Selects open movements registered inside the period, with no end date, of type 1
                // and with positive quantity. Movements registered before the period that are
                // still open are not selected.
                sbQuery.Append("    AND prom_end__date IS NULL ");
                sbQuery.Append("    AND prom_tipo = 1 ");
                sbQuery.Append("    AND prom_qty > 0 ");

                foreach (DataRow myRow in objConexao.Carregar_DataSet(sbQuery.ToString()).Tables[0].Rows)
                {
                    // Produced items go through the same 0200/0190 registration as stock items.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(myRow["Codigo"].ToString()))
                    {
                        // Registrando produto no registro 0200
                        Registro_0200 objRegistro_0200 = new Registro_0200();
                        objRegistro_0200.COD_ITEM = myRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = myRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = String.Empty;
                        objRegistro_0200.COD_ANT_ITEM = String.Empty;
                        objRegistro_0200.UNID_INV = myRow["prod_unit"].ToString();
                        // This query has no type filter, unlike the stock query, so a non-numeric
                        // prod_spti_fkey makes int.Parse throw here.
                        objRegistro_0200.TIPO_ITEM = (eTIPO_ITEM)(int.Parse(myRow["prod_spti_fkey"].ToString()));
                        objRegistro_0200.COD_NCM = myRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = String.Empty;
                        objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(myRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = String.Empty;
                        objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(myRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = myRow["prod_cest"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registrando unidade no registro 0190
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(myRow["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(myRow["prod_unit"].ToString(), myRow["unme_desc"].ToString()));
                        }
                    }

                    // OP registro K230
                    Registro_K230 objReg_K230 = new Registro_K230();
                    objReg_K230.DT_INI_OP = Convert.ToDateTime(myRow["prom_regi_date"]);
                    // An open movement has no end date, represented by DateTime.MinValue, a
                    // finished quantity of zero, and no K235 children.
                    objReg_K230.DT_FIN_OP = DateTime.MinValue;
                    objReg_K230.COD_DOC_OP = myRow["OP"].ToString();
                    objReg_K230.COD_ITEM = myRow["Codigo"].ToString();
                    objReg_K230.QTD_ENC = 0;
                    objK_100.Registros_K230.Add(objReg_K230);
                }

                // Itens finalizados
                sbQuery = new StringBuilder();
                sbQuery.Append("SELECT ");
                sbQuery.Append("    prom_pkey, RTRIM(LTRIM(pror_docu_numb)) + '-SQ-' + RTRIM(LTRIM(prom_qty_sequencia)) AS OP, ");
                sbQuery.Append("    prom_regi_date, prom_end__date, prom_qty_produzido, ");
                sbQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                sbQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                sbQuery.Append("FROM Production_Order_Moviment ");
                sbQuery.Append("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
                sbQuery.Append("INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
                sbQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                sbQuery.Append("WHERE ");
                // Finished movements are chosen by end date alone. One started before the period
                // but ended in it is included, and one registered and ended within the period
                // appears only here.
                sbQuery.Append("   prom_end__date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59") + "' ");
                sbQuery.Append("    AND prom_tipo = 1 ");
                sbQuery.Append("    AND prom_qty > 0 ");

                foreach (DataRow myRow in objConexao.Carregar_DataSet(sbQuery.ToString()).Tables[0].Rows)
                {
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(myRow["Codigo"].ToString()))
                    {
                        // Registrando produto no registro 0200
                        Registro_0200 objRegistro_0200 = new Registro_0200();
                        objRegistro_0200.COD_ITEM = myRow["Codigo"].ToString();
                        objRegistro_0200.DESCR_ITEM = myRow["prod_desc"].ToString();
                        objRegistro_0200.COD_BARRA = String.Empty;
                        objRegistro_0200.COD_ANT_ITEM = String.Empty;
                        objRegistro_0200.UNID_INV = myRow["prod_unit"].ToString();
                        objRegistro_0200.TIPO_ITEM = (eTIPO_ITEM)(int.Parse(myRow["prod_spti_fkey"].ToString()));
                        objRegistro_0200.COD_NCM = myRow["prod_fisc_clas"].ToString();
                        objRegistro_0200.EX_IPI = String.Empty;
                        objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(myRow["prod_fisc_clas"].ToString(), 2);
                        objRegistro_0200.COD_LST = String.Empty;
                        objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(myRow["prod_defa_tax1"]);
                        objRegistro_0200.CEST = myRow["prod_cest"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registrando unidade no registro 0190
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(myRow["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(myRow["prod_unit"].ToString(), myRow["unme_desc"].ToString()));
                        }
                    }

                    // OP registro K230
                    Registro_K230 objReg_K230 = new Registro_K230();
                    objReg_K230.DT_INI_OP = Convert.ToDateTime(myRow["prom_regi_date"]);
                    objReg_K230.DT_FIN_OP = Convert.ToDateTime(myRow["prom_end__date"]);
                    objReg_K230.COD_DOC_OP = myRow["OP"].ToString();
                    objReg_K230.COD_ITEM = myRow["Codigo"].ToString();
                    // QTD_ENC is the produced quantity recorded on the movement.
                    objReg_K230.QTD_ENC = Convert.ToDecimal(myRow["prom_qty_produzido"]);

                    // Consumos
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT ");
                    sbQuery.Append("    kard_data, ");
                    sbQuery.Append("    RTRIM(LTRIM(prod_bar__code)) AS Codigo, ");
                    sbQuery.Append("    prhy_saldo_utilizado, ");
                    sbQuery.Append("    prod_desc, prod_unit, prod_spti_fkey, prod_fisc_clas, prod_defa_tax1, prod_cest, unme_desc ");
                    sbQuery.Append("FROM Production_Order_Moviment_History ");
                    // The inner join with Kardex keeps only history rows linked to a stock
                    // write-off, whose date becomes DT_SAIDA.
                    sbQuery.Append("INNER JOIN Kardex ON prhy_baixa_kard_fkey = kard_pkey ");
                    sbQuery.Append("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                    sbQuery.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    sbQuery.Append("WHERE ");
                    // History rows are tied to the current movement key, quoted with doubled
                    // apostrophes, and only positive used balances count.
                    sbQuery.Append("   prhy_prom_fkey = '" + myRow["prom_pkey"].ToString().Replace("'", "''") + "' ");
                    sbQuery.Append("    AND prhy_saldo_utilizado > 0 ");

                    foreach (DataRow myRow2 in objConexao.Carregar_DataSet(sbQuery.ToString()).Tables[0].Rows)
                    {
                        // Consumed inputs get the same 0200/0190 registration as produced items.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(myRow2["Codigo"].ToString()))
                        {
                            // Registrando produto no registro 0200
                            Registro_0200 objRegistro_0200 = new Registro_0200();
                            objRegistro_0200.COD_ITEM = myRow2["Codigo"].ToString();
                            objRegistro_0200.DESCR_ITEM = myRow2["prod_desc"].ToString();
                            objRegistro_0200.COD_BARRA = String.Empty;
                            objRegistro_0200.COD_ANT_ITEM = String.Empty;
                            objRegistro_0200.UNID_INV = myRow2["prod_unit"].ToString();
                            objRegistro_0200.TIPO_ITEM = (eTIPO_ITEM)(int.Parse(myRow2["prod_spti_fkey"].ToString()));
                            objRegistro_0200.COD_NCM = myRow2["prod_fisc_clas"].ToString();
                            objRegistro_0200.EX_IPI = String.Empty;
                            objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(myRow2["prod_fisc_clas"].ToString(), 2);
                            objRegistro_0200.COD_LST = String.Empty;
                            objRegistro_0200.ALIQ_ICMS = Convert.ToDecimal(myRow2["prod_defa_tax1"]);
                            objRegistro_0200.CEST = myRow2["prod_cest"].ToString();
                            objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                            // Registrando unidade no registro 0190
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(myRow2["prod_unit"].ToString()))
                            {
                                objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(myRow2["prod_unit"].ToString(), myRow2["unme_desc"].ToString()));
                            }
                        }

                        // Each consumption row gives one K235 under the current K230, carrying its
                        // write-off date and used quantity, with COD_INS_SUBST left empty.
                        Registro_K235 objRegistro_K235 = new Registro_K235();
                        objRegistro_K235.DT_SAIDA = Convert.ToDateTime(myRow2["kard_data"]);
                        objRegistro_K235.COD_ITEM = myRow2["Codigo"].ToString();
                        objRegistro_K235.QTD = Convert.ToDecimal(myRow2["prhy_saldo_utilizado"]);
                        objRegistro_K235.COD_INS_SUBST = String.Empty;
                        objReg_K230.Registros_K235.Add(objRegistro_K235);
                    }

                    // The K230 is appended only after all of its K235 children are in place.
                    objK_100.Registros_K230.Add(objReg_K230);
                }
            }

            #endregion

            // The K100 is attached last, so an exception anywhere above leaves no K100 in K001.
            objSped.Registro_0000.Registro_K001.Registros_K100.Add(objK_100);
        }

        #endregion

        #endregion
    }
}
