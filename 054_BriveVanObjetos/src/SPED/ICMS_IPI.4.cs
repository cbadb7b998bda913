/*
 * Turns incoming fiscal documents of one branch into SPED EFD ICMS/IPI block D records. Two passes
 * run in a fixed order, transport documents first and then communication documents. Each pass
 * reads document headers from the database. For each header it makes sure a 0150 participant
 * exists, builds the header record, and queries the document's items grouped by tax situation,
 * classification and rate to build the child records. The participant list in objSped is shared by
 * both passes, so a code registered in the first pass is not added again in the second. ICMS
 * credits from every child record are summed into the caller's ref total.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// This builds block D for one branch and period: D100 and D190 for transport, D500 and
        /// D590 for communication, and 0150 for each new participant. It adds D190 and D590 ICMS
        /// credits to dCreditos_ICMS.
        /// </summary>
        private static void MontaSped_Bloco_D(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, Boolean bGerarEntradas, Boolean bGerarSaidas, ref Double dCreditos_ICMS, ref Double dCreditos_IPI, Boolean bUsar_CNPJ_Cod_Participante, String sSPED_CODVER)
        {
            // Holds the header query result for the transport pass and is then reused for the
            // communication pass.
            DataSet DSet;
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();
            // Progress counter reported with each transport document; the communication pass does
            // not report progress.
            Int32 iCont = 0;

            // When bGerarEntradas is false nothing is queried or appended, and dCreditos_ICMS
            // keeps the value the caller passed in.
            if (bGerarEntradas == true)
            {
                // Resets the progress display to 0 of 0 before the header query runs.
                OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", 0, 0);

                #region Registros D - Entradas

                SQL = new System.Text.StringBuilder();

                // One row per incoming document, with participant codes and documents from both
                // the customer and the distributor side so either can become COD_PART.
                SQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                SQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                SQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                SQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                SQL.Append("    fiin_tax4_valu, fiin_tax2_valu, dist_docu_01, cust_docu_01, ");
                // These correlated subqueries sum the item credit columns per document; a document
                // with no items gets NULL, which the IsNull checks further down turn into 0.
                SQL.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                SQL.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                SQL.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                SQL.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                SQL.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                // TOP 1 without ORDER BY takes the accounting account of one of the document's
                // items, with ISNULL turning a missing account into an empty string.
                SQL.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil,");
                // The origin and destination municipality columns are selected only by this
                // transport query, because only D100 carries them.
                SQL.Append("    fiin_sped_d100_cod_mun_orig, fiin_sped_d100_cod_mun_dest ");
                SQL.Append("FROM Fiscal_Document_In ");
                // The INNER JOINs drop documents with no matching movement type or distributor.
                // The LEFT JOIN keeps documents without a customer, and ISNULL turns that customer
                // key into '' so the supplier branch is chosen below.
                SQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                SQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                SQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");

                // BETWEEN is inclusive and the times stretch each boundary day to its full length,
                // so a period from the first to the last day of a month includes documents entered
                // at any time on those two days.
                SQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only headers whose model key is in this list become D100 records; the
                // communication pass filters on a disjoint list, so no document is emitted in both
                // passes.
                SQL.Append("    AND fiin_fimo_fkey IN ('7', '8', '8B', '9', '10', '11', '26', '27', '57', '63', '67')");
                // Doubling any single quote keeps the branch ID inside one SQL string literal.
                SQL.Append("    AND fiin_site = '" + Convert.ToString(objFilialEspecifica.ID).Replace("'", "''") + "'");

                DSet = objConexao.Carregar_DataSet(SQL.ToString());

                foreach (DataRow DRow in DSet.Tables[0].Rows)
                {
                    // Pre-increment makes the first document report 1 of N rather than 0.
                    OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", ++iCont, DSet.Tables[0].Rows.Count);

                    string sCOD_PART = string.Empty;
                    string stipo = string.Empty;

                    // An empty customer key means the participant is the distributor. Without the
                    // CNPJ flag the code is a prefix plus the internal code, so distributor code
                    // 123 gives F123 and customer code 123 gives C123. With the flag, the code
                    // comes from the document number through Pegar_Numeros.
                    if (DRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                            sCOD_PART = string.Format("F{0}", DRow["dist_code"].ToString());
                        else
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(DRow["dist_docu_01"].ToString());

                        // stipo records which entity to load for a new 0150, because sCOD_PART
                        // alone carries no prefix when CNPJ codes are used.
                        stipo = "F";
                    }
                    else
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                            sCOD_PART = string.Format("C{0}", DRow["cust_code"].ToString());
                        else
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(DRow["cust_docu_01"].ToString());

                        stipo = "C";
                    }

                    // Participants are deduplicated by code across the whole file, so a second
                    // document from the same party reuses the existing 0150.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0150 oSped0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();

                        // Pegar_Esquerda with length 1 compares only the first character of stipo,
                        // which is either C or F here.
                        if (EVRANO.Funcoes.Texto.Pegar_Esquerda(stipo, 1) == "C")
                        {
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = DRow["Cust_Pkey"].ToString();

                            // The 0150 fields are filled only when Carregar returns true.
                            if (objCliente.Carregar())
                            {
                                oSped0150.COD_PART = sCOD_PART;
                                oSped0150.NOME = objCliente.Razao_Social;
                                // In this pass the address chain is read without a try block, so
                                // an exception anywhere in it propagates out of the method; the
                                // communication pass catches these reads instead.
                                oSped0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                oSped0150.CNPJ = objCliente.CNPJ;
                                oSped0150.CPF = objCliente.CPF;
                                oSped0150.IE = objCliente.IE;
                                oSped0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                oSped0150.SUFRAMA = objCliente.SUFRAMA;
                                oSped0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                oSped0150.NUM = objCliente.Endereco_Comercial.Numero;
                                oSped0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                oSped0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }
                        }
                        else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(stipo, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = DRow["Dist_Pkey"].ToString();

                            if (objFornecedor.Carregar())
                            {
                                oSped0150.COD_PART = sCOD_PART;
                                oSped0150.NOME = objFornecedor.Razao_Social;
                                oSped0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                oSped0150.CNPJ = objFornecedor.CNPJ;
                                oSped0150.CPF = objFornecedor.CPF;
                                oSped0150.IE = objFornecedor.IE;
                                oSped0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                oSped0150.SUFRAMA = objFornecedor.SUFRAMA;
                                oSped0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                oSped0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                oSped0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                oSped0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }

                        // The record is added after either branch even when Carregar returned
                        // false, so the code counts as present for every later row.
                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(oSped0150);
                    }

                    clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objNota.Pkey = DRow["fiin_pkey"].ToString();
                    objNota.Carregar();

                    // D100 receives sSPED_CODVER in its constructor, which D500 below does not.
                    EVRANO.SPED.ICMS_IPI.Registro_D100 oSped_D100 = new EVRANO.SPED.ICMS_IPI.Registro_D100(sSPED_CODVER);
                    // Every D100 here is marked as an incoming service contracted from third
                    // parties and issued by them, with a regular document status.
                    oSped_D100.IND_OPER = EVRANO.SPED.ICMS_IPI.Registro_D100.eIND_OPER.Entrada_Contratada_Terceiros; // Entrada
                    oSped_D100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Terceiros;
                    oSped_D100.COD_PART = sCOD_PART;
                    // The model key is formatted with Preencher_Zeros at width 2 before being
                    // stored as COD_MOD.
                    oSped_D100.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(DRow["fiin_fimo_fkey"].ToString(), 2);
                    oSped_D100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_Regular;
                    oSped_D100.SER = DRow["fiin_type"].ToString();
                    oSped_D100.SUB_ = string.Empty;
                    // Only the rightmost nine characters of the document code are used;
                    // Convert.ToInt32 throws a FormatException if they are not numeric, which
                    // stops the whole block.
                    oSped_D100.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Direita(DRow["fiin_code"].ToString(), 9));
                    oSped_D100.CHV_CTE = DRow["fiin_nfe_chave_acesso"].ToString();
                    // DT_DOC is the issue date and DT_A_P the entry date, the same entry date that
                    // the period filter applied.
                    oSped_D100.DT_DOC = Convert.ToDateTime(DRow["fiin_date"]);
                    oSped_D100.DT_A_P = Convert.ToDateTime(DRow["fiin_in___date"]);
                    oSped_D100.TP_CTE = EVRANO.SPED.Util.eTP_CTE.Normal_1;
                    oSped_D100.CHV_CTE_REF = string.Empty;
                    // VL_DOC and VL_SERV both take the full document value, and VL_NT is fixed at
                    // 0.
                    oSped_D100.VL_DOC = Convert.ToDouble(DRow["fiin_valu"]);
                    oSped_D100.VL_DESC = Convert.ToDouble(DRow["fiin_disc_valu"]);
                    oSped_D100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.Por_Conta_do_Remetente;
                    oSped_D100.VL_SERV = Convert.ToDouble(DRow["fiin_valu"]);
                    // The base and the ICMS value come from the summed item credit columns, not
                    // from the header tax columns, so D100 agrees with the D190 rows built from
                    // the same items.
                    oSped_D100.VL_BC_ICMS = DRow.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDouble(DRow["Credito_ICMS_Base"]);
                    oSped_D100.VL_ICMS = DRow.IsNull("Credito_ICMS") ? 0 : Convert.ToDouble(DRow["Credito_ICMS"]);
                    oSped_D100.VL_NT = 0;
                    oSped_D100.COD_INF = string.Empty;
                    // Account and municipality codes are trimmed so that padding stored in the
                    // database does not reach the record.
                    oSped_D100.COD_CTA = DRow["Conta_Contabil"].ToString().Trim();
                    oSped_D100.COD_MUN_ORIG = DRow["fiin_sped_d100_cod_mun_orig"].ToString().Trim();
                    oSped_D100.COD_MUN_DEST = DRow["fiin_sped_d100_cod_mun_dest"].ToString().Trim();

                    #region Registro D190

                    SQL = new System.Text.StringBuilder();

                    // Items are grouped by CST, classification key and ICMS rate. The CST is the
                    // concatenation of the two situation columns, so items sharing all three
                    // values collapse into one D190.
                    SQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    // The operation value per item adds the listed charges to quantity times unit
                    // price and subtracts the discount. For example, 2 × 50 plus 10 in charges
                    // minus 5 discount gives 105, and the group's VL_OPR is the sum of these.
                    SQL.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    SQL.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    SQL.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    SQL.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    SQL.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    SQL.Append("    0 AS ICMS_Reducao_Valor,");
                    SQL.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    SQL.Append("FROM Fiscal_Document_In_Item ");

                    // The item query is limited to the current document's key, quoted the same way
                    // as the branch ID.
                    SQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", DRow["fiin_pkey"].ToString().Replace("'", "''"));

                    SQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    DataSet DSetD190 = objConexao.Carregar_DataSet(SQL.ToString());

                    foreach (DataRow DRowD190 in DSetD190.Tables[0].Rows)
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_D190 oSped_D190 = new EVRANO.SPED.ICMS_IPI.Registro_D190();
                        oSped_D190.CST_ICMS = DRowD190["CST"].ToString();
                        // CFOP is taken from the classification key through Pegar_Numeros, since
                        // it is the classification that the grouping uses.
                        oSped_D190.CFOP = EVRANO.Funcoes.Texto.Pegar_Numeros(DRowD190["fiit_clas_fkey"].ToString());
                        oSped_D190.ALIQ_ICMS = Convert.ToDouble(DRowD190["fiit_tax1_rate"]);
                        oSped_D190.VL_OPR = Convert.ToDouble(DRowD190["VL_OPR"]);
                        oSped_D190.VL_BC_ICMS = Convert.ToDouble(DRowD190["ICMS_BC"]);
                        oSped_D190.VL_ICMS = Convert.ToDouble(DRowD190["ICMS_Valor"]);

                        // Because dCreditos_ICMS is passed by ref, each D190 group's credited ICMS
                        // adds to the caller's running total, on top of whatever the caller passed
                        // in.
                        dCreditos_ICMS = dCreditos_ICMS + Convert.ToDouble(DRowD190["ICMS_Valor"]);

                        // Valor de redução de base, indica se o total da base é inferior ao total da operação
                        if (Convert.ToDouble(DRowD190["ICMS_BC"]) < Convert.ToDouble(DRowD190["VL_OPR"]))
                        {
                            // Se o cst for final 20 ou 70, tem redução de base
                            if (EVRANO.Funcoes.Texto.Pegar_Direita(DRowD190["CST"].ToString(), 2) == "20" || EVRANO.Funcoes.Texto.Pegar_Direita(DRowD190["CST"].ToString(), 2) == "70")
                            {
                                // Example: VL_OPR 1000 and base 600 with a CST ending in 20 gives
                                // VL_RED_BC 400. Any other CST, or a base that is not lower than
                                // VL_OPR, gives 0.
                                oSped_D190.VL_RED_BC = Convert.ToDouble(DRowD190["VL_OPR"]) - Convert.ToDouble(DRowD190["ICMS_BC"]);
                            }
                            else
                                oSped_D190.VL_RED_BC = 0;
                        }
                        else
                        {
                            oSped_D190.VL_RED_BC = 0;
                        }

                        oSped_D190.COD_OBS = string.Empty;

                        // D190 records are nested under their D100 and are not added to the block
                        // directly.
                        oSped_D100.Registros_D190.Add(oSped_D190);
                    }

                    #endregion

                    // The D100 is appended to the block only after all its D190 children are
                    // attached.
                    objSped.Registro_0000.Registro_D001.Registros_D100.Add(oSped_D100);
                }

                // The transport result is released before DSet is reassigned to the communication
                // query.
                DSet.Dispose();
                DSet = null;

                #endregion

                // Resets the progress display for the communication pass; the loop below does not
                // update it afterwards.
                OnMudanca_StatusEvent("Gerando Bloco D - Telefone (D500, 0150, D590)", 0, 0);

                #region Registros D500 - Entradas

                SQL = new System.Text.StringBuilder();

                // Same header query as the transport pass, except that it omits the municipality
                // columns.
                SQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                SQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                SQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                SQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                SQL.Append("    fiin_tax4_valu, fiin_tax2_valu, cust_docu_01, dist_docu_01, ");
                SQL.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                SQL.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                SQL.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                SQL.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                SQL.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                SQL.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil ");
                SQL.Append("FROM Fiscal_Document_In ");
                SQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                SQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                SQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");

                SQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only model keys 21 and 22 are read here.
                SQL.Append("    AND fiin_fimo_fkey IN ('21', '22')");
                SQL.Append("    AND fiin_site = '" + Convert.ToString(objFilialEspecifica.ID).Replace("'", "''") + "'");

                DSet = objConexao.Carregar_DataSet(SQL.ToString());

                foreach (DataRow DRow in DSet.Tables[0].Rows)
                {
                    // The participant code and type follow the same rules as in the transport
                    // pass, so a party seen there is found by Existe_Registro_0150 and skipped
                    // here.
                    string sCOD_PART = string.Empty;
                    string stipo = string.Empty;

                    if (DRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                            sCOD_PART = string.Format("F{0}", DRow["dist_code"].ToString());
                        else
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(DRow["dist_docu_01"].ToString());

                        stipo = "F";
                    }
                    else
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                            sCOD_PART = string.Format("C{0}", DRow["cust_code"].ToString());
                        else
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(DRow["cust_docu_01"].ToString());

                        stipo = "C";
                    }

                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0150 oSped0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();

                        if (EVRANO.Funcoes.Texto.Pegar_Esquerda(stipo, 1) == "C")
                        {
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = DRow["Cust_Pkey"].ToString();

                            if (objCliente.Carregar())
                            {
                                oSped0150.COD_PART = sCOD_PART;
                                oSped0150.NOME = objCliente.Razao_Social;

                                // Unlike the transport pass, any exception while walking the
                                // address chain to the country code leaves COD_PAIS empty instead
                                // of aborting the block.
                                try
                                {
                                    oSped0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                catch (Exception)
                                {
                                    oSped0150.COD_PAIS = string.Empty;
                                }

                                oSped0150.CNPJ = objCliente.CNPJ;
                                oSped0150.CPF = objCliente.CPF;
                                oSped0150.IE = objCliente.IE;

                                // The municipality code gets the same guard; the remaining address
                                // fields are read directly and can still throw.
                                try
                                {
                                    oSped0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                catch (Exception)
                                {
                                    oSped0150.COD_MUN = string.Empty;
                                }

                                oSped0150.SUFRAMA = objCliente.SUFRAMA;
                                oSped0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                oSped0150.NUM = objCliente.Endereco_Comercial.Numero;
                                oSped0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                oSped0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }
                        }
                        else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(stipo, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = DRow["Dist_Pkey"].ToString();

                            if (objFornecedor.Carregar())
                            {
                                oSped0150.COD_PART = sCOD_PART;
                                oSped0150.NOME = objFornecedor.Razao_Social;

                                // The supplier branch wraps the country and municipality reads in
                                // the same way as the customer branch.
                                try
                                {
                                    oSped0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                catch (Exception)
                                {
                                    oSped0150.COD_PAIS = string.Empty;
                                }

                                oSped0150.CNPJ = objFornecedor.CNPJ;
                                oSped0150.CPF = objFornecedor.CPF;
                                oSped0150.IE = objFornecedor.IE;

                                try
                                {
                                    oSped0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                catch (Exception)
                                {
                                    oSped0150.COD_MUN = string.Empty;
                                }

                                oSped0150.SUFRAMA = objFornecedor.SUFRAMA;
                                oSped0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                oSped0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                oSped0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                oSped0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }

                        // As in the transport pass, the record is added even when loading the
                        // entity failed.
                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(oSped0150);
                    }

                    clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objNota.Pkey = DRow["fiin_pkey"].ToString();
                    objNota.Carregar();

                    // D500 has a parameterless constructor and no CHV_CTE, TP_CTE or municipality
                    // fields.
                    EVRANO.SPED.ICMS_IPI.Registro_D500 oSped_D500 = new EVRANO.SPED.ICMS_IPI.Registro_D500();
                    oSped_D500.IND_OPER = EVRANO.SPED.ICMS_IPI.Registro_D500.eIND_OPER.Entrada_Contratada_Terceiros; // Entrada
                    oSped_D500.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Terceiros;
                    oSped_D500.COD_PART = sCOD_PART;
                    oSped_D500.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(DRow["fiin_fimo_fkey"].ToString(), 2);
                    oSped_D500.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_Regular;
                    oSped_D500.SER = DRow["fiin_type"].ToString();
                    oSped_D500.SUB_ = string.Empty;
                    // The rightmost nine characters of the document code must parse as an Int32,
                    // as they must for D100.
                    oSped_D500.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Direita(DRow["fiin_code"].ToString(), 9));
                    oSped_D500.DT_DOC = Convert.ToDateTime(DRow["fiin_date"]);
                    oSped_D500.DT_A_P = Convert.ToDateTime(DRow["fiin_in___date"]);
                    oSped_D500.VL_DOC = Convert.ToDouble(DRow["fiin_valu"]);
                    oSped_D500.VL_DESC = Convert.ToDouble(DRow["fiin_disc_valu"]);
                    // VL_SERV repeats the full document value, while the untaxed and third-party
                    // amounts are fixed at 0.
                    oSped_D500.VL_SERV = Convert.ToDouble(DRow["fiin_valu"]);
                    oSped_D500.VL_SERV_NT = 0;
                    oSped_D500.VL_TERC = 0;
                    // VL_DA is taken from the header's fiin_disp_valu column, not from the items.
                    oSped_D500.VL_DA = Convert.ToDouble(DRow["fiin_disp_valu"]);
                    // The base and the ICMS value come from the summed item credits, with NULL
                    // turned into 0, as for D100.
                    oSped_D500.VL_BC_ICMS = DRow.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDouble(DRow["Credito_ICMS_Base"]);
                    oSped_D500.VL_ICMS = DRow.IsNull("Credito_ICMS") ? 0 : Convert.ToDouble(DRow["Credito_ICMS"]);
                    oSped_D500.COD_INF = string.Empty;
                    // PIS and COFINS credits are reported only on D500; the transport pass selects
                    // these sums but does not use them.
                    oSped_D500.VL_PIS = DRow.IsNull("Credito_PIS") ? 0 : Convert.ToDouble(DRow["Credito_PIS"]);
                    oSped_D500.VL_COFINS = DRow.IsNull("Credito_COFINS") ? 0 : Convert.ToDouble(DRow["Credito_COFINS"]);
                    // Unlike D100, COD_CTA is stored without trimming.
                    oSped_D500.COD_CTA = DRow["Conta_Contabil"].ToString();
                    // Every D500 built here gets the same subscriber type.
                    oSped_D500.TP_ASSINANTE = EVRANO.SPED.ICMS_IPI.Registro_D500.eTP_ASSINANTE.Telecom_SVA_23_24_25;

                    #region Registro D590

                    SQL = new System.Text.StringBuilder();

                    // The same grouped item query as for D190, run per communication document.
                    SQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    SQL.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    SQL.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    SQL.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    SQL.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    SQL.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    SQL.Append("    0 AS ICMS_Reducao_Valor,");
                    SQL.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    SQL.Append("FROM Fiscal_Document_In_Item ");

                    SQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", DRow["fiin_pkey"].ToString().Replace("'", "''"));

                    SQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    DataSet DSetD590 = objConexao.Carregar_DataSet(SQL.ToString());

                    foreach (DataRow DRowD590 in DSetD590.Tables[0].Rows)
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_D590 oSped_D590 = new EVRANO.SPED.ICMS_IPI.Registro_D590();
                        oSped_D590.CST_ICMS = DRowD590["CST"].ToString();
                        oSped_D590.CFOP = EVRANO.Funcoes.Texto.Pegar_Numeros(DRowD590["fiit_clas_fkey"].ToString());
                        oSped_D590.ALIQ_ICMS = Convert.ToDouble(DRowD590["fiit_tax1_rate"]);
                        oSped_D590.VL_OPR = Convert.ToDouble(DRowD590["VL_OPR"]);
                        oSped_D590.VL_BC_ICMS = Convert.ToDouble(DRowD590["ICMS_BC"]);
                        oSped_D590.VL_ICMS = Convert.ToDouble(DRowD590["ICMS_Valor"]);
                        // D590 credits are added to the same running total as D190 credits.
                        dCreditos_ICMS = dCreditos_ICMS + Convert.ToDouble(DRowD590["ICMS_Valor"]);
                        // The UF amounts and VL_RED_BC are always 0 here; the base-reduction rule
                        // applied to D190 is not used for D590.
                        oSped_D590.VL_BC_ICMS_UF = 0;
                        oSped_D590.VL_ICMS_UF = 0;
                        oSped_D590.VL_RED_BC = 0;
                        oSped_D590.COD_OBS = string.Empty;

                        oSped_D500.Registros_D590.Add(oSped_D590);
                    }

                    #endregion

                    // The D500 is appended only after its D590 children are attached.
                    objSped.Registro_0000.Registro_D001.Registros_D500.Add(oSped_D500);
                }

                #endregion
            }
        }
    }
}
