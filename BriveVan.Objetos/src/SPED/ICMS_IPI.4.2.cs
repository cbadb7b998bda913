/*
 * Turns a branch's incoming fiscal documents for one period into SPED block D records. Transport
 * documents become D100 records, each with D190 summaries of its items, and communication
 * documents become D500 records with D590 summaries. Each document's counterparty is resolved to a
 * participant code, and a 0150 record is added to the same objSped tree only when no 0150 with
 * that code is there yet, so a participant shared by several documents is registered once. Item
 * rows are grouped per document by tax situation, classification and ICMS rate, and each group's
 * ICMS value is added to the caller's dCreditos_ICMS total.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX.SPED.Std;
using CALTARIX;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Builds the D100/D190 transport records and the D500/D590 communication records for
        /// incoming documents of one branch, registering each participant once in 0150. Nothing
        /// here runs unless bGerarEntradas is true, and the D190 and D590 values are added to
        /// dCreditos_ICMS.
        /// </summary>
        private static void MontaSped_Bloco_D(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas,
                                ref decimal dCreditos_ICMS, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante, string sSPED_CODVER)
        {
            #region Documentos D100

            if (bGerarEntradas)
            {
                // The first status call passes 0 of 0 because the row count is only known once the
                // document query has run; the per-row calls inside the loop then report position
                // and total.
                OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", 0, 0);
                // Entrada

                DataSet dsDocumentos;
                // The query returns one row per incoming document, with header values and
                // per-document sums of item credits from correlated subqueries. Cust_Pkey is
                // wrapped in ISNULL so the participant choice below can compare it with an empty
                // string instead of testing for DBNull.
                StringBuilder sbTabelas = new StringBuilder();
                sbTabelas.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                sbTabelas.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                sbTabelas.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                sbTabelas.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                sbTabelas.Append("    fiin_tax4_valu, fiin_tax2_valu, dist_docu_01, cust_docu_01, ");
                sbTabelas.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                sbTabelas.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                sbTabelas.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                sbTabelas.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                sbTabelas.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                // Takes the ledger account code from a single item's classification, with ISNULL
                // turning a missing code into an empty string; a document with no matching item
                // yields NULL, which ToString reads as empty below.
                sbTabelas.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil,");
                // Only this transport query selects the origin and destination municipality codes;
                // the communication query further down does not.
                sbTabelas.Append("    fiin_sped_d100_cod_mun_orig, fiin_sped_d100_cod_mun_dest ");
                sbTabelas.Append("FROM Fiscal_Document_In ");
                sbTabelas.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                // The inner join on Distributor means a document without a matching distributor
                // row is never listed, while the left join on Customer lets cust_code and
                // cust_docu_01 come back NULL.
                sbTabelas.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                sbTabelas.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                // The start bound is midnight and the end bound 23:59:59, so a document entered at
                // any time on the final day of the period still falls inside the range.
                sbTabelas.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only documents whose model key is in this list are handled as transport
                // documents; each key is later padded and written as COD_MOD.
                sbTabelas.Append("    AND fiin_fimo_fkey IN ('7', '8', '8B', '9', '10', '11', '26', '27', '57', '63', '67')");
                // Concatenating with an empty string turns a null branch ID into an empty literal
                // instead of throwing, and doubling single quotes keeps the SQL literal intact.
                sbTabelas.Append("    AND fiin_site = '" + ("" + objFilialEspecifica.ID).Replace("'", "''") + "'");

                dsDocumentos = objConexao.Carregar_DataSet(sbTabelas.ToString());

                // Pre-incremented in the status call, so the first row reports 1 of N and the last
                // reports N of N.
                int iQtdeRegistros = 0;
                foreach (DataRow drDocumentos in dsDocumentos.Tables[0].Rows)
                {
                    OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", ++iQtdeRegistros, dsDocumentos.Tables[0].Rows.Count);

                    string papelObj = string.Empty;
                    string papelTipo = string.Empty;
                    // A document with no customer is attributed to its distributor (type F); when
                    // a customer is set, it wins over the distributor (type C).
                    if (drDocumentos["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        // With the flag off the code is a letter plus the internal code, e.g.
                        // distributor code 123 gives "F123"; with it on, the code is the party's
                        // document number after Documentos.Limpar_CNPJ_CPF, with no letter.
                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            papelObj = string.Format("F{0}", drDocumentos["dist_code"].ToString());
                        }
                        else
                        {
                            papelObj = Documentos.Limpar_CNPJ_CPF(drDocumentos["dist_docu_01"].ToString());
                        }
                        papelTipo = "F";
                    }
                    else
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            papelObj = string.Format("C{0}", drDocumentos["cust_code"].ToString());
                        }
                        else
                        {
                            papelObj = Documentos.Limpar_CNPJ_CPF(drDocumentos["cust_docu_01"].ToString());
                        }
                        papelTipo = "C";
                    }

                    // The lookup is by participant code only, so with document-number codes a
                    // customer and a distributor with the same number share one 0150 record, while
                    // prefixed codes keep them apart.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(papelObj))
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objReg0150;
                        objReg0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                        // papelTipo holds a single letter set just above, so this compares that
                        // letter to pick which party class to load.
                        if (Texto.Pegar_Esquerda(papelTipo, 1) == "C")
                        {
                            clsCliente objPapel;
                            objPapel = new clsCliente(null, objConexao);
                            objPapel.ID = drDocumentos["Cust_Pkey"].ToString();

                            // The 0150 fields are filled only when the customer loads; the record
                            // is added to the list below in either case.
                            if (objPapel.Carregar())
                            {
                                objReg0150.COD_PART = papelObj;
                                objReg0150.NOME = objPapel.Razao_Social;
                                // Unlike the communication pass, the address reads here have no
                                // try/catch, so an exception while reading the address chain
                                // propagates out of the whole method.
                                objReg0150.COD_PAIS = objPapel.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                objReg0150.CNPJ = objPapel.CNPJ;
                                objReg0150.CPF = objPapel.CPF;
                                objReg0150.IE = objPapel.IE_RG;
                                objReg0150.COD_MUN = objPapel.Endereco_Comercial.Cidade.Codigo_IBGE;
                                objReg0150.SUFRAMA = objPapel.SUFRAMA;
                                objReg0150.END_ = objPapel.Endereco_Comercial.Logradouro;
                                objReg0150.NUM = objPapel.Endereco_Comercial.Numero;
                                objReg0150.COMPL = objPapel.Endereco_Comercial.Complemento;
                                objReg0150.BAIRRO = objPapel.Endereco_Comercial.Bairro;
                            }
                        }
                        else if (Texto.Pegar_Esquerda(papelTipo, 1) == "F")
                        {
                            clsFornecedor objPapel;
                            objPapel = new clsFornecedor(null, objConexao);
                            objPapel.ID = drDocumentos["Dist_Pkey"].ToString();

                            if (objPapel.Carregar())
                            {
                                objReg0150.COD_PART = papelObj;
                                objReg0150.NOME = objPapel.Razao_Social;
                                objReg0150.COD_PAIS = objPapel.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                objReg0150.CNPJ = objPapel.CNPJ;
                                objReg0150.CPF = objPapel.CPF;
                                objReg0150.IE = objPapel.IE_RG;
                                objReg0150.COD_MUN = objPapel.Endereco_Comercial.Cidade.Codigo_IBGE;
                                objReg0150.SUFRAMA = objPapel.SUFRAMA;
                                objReg0150.END_ = objPapel.Endereco_Comercial.Logradouro;
                                objReg0150.NUM = objPapel.Endereco_Comercial.Numero;
                                objReg0150.COMPL = objPapel.Endereco_Comercial.Complemento;
                                objReg0150.BAIRRO = objPapel.Endereco_Comercial.Bairro;
                            }
                        }

                        // Adding inside the existence check lets later documents with the same
                        // participant code find this record and skip building another.
                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg0150);
                    }

                    clsNota_Fiscal_Terceiros objDocIn;
                    objDocIn = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objDocIn.Pkey = drDocumentos["fiin_pkey"].ToString();
                    objDocIn.Carregar();

                    CALTARIX.SPED.Std.ICMS_IPI.Registro_D100 objReg00100;
                    // The caller's layout version code is passed only to the D100 constructor;
                    // D500 is built without it.
                    objReg00100 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D100(sSPED_CODVER);

                    // Every D100 built here carries the same fixed indicators: contracted service,
                    // third-party issuer, regular situation, normal CT-e type and FOB freight.
                    objReg00100.IND_OPER = CALTARIX.SPED.Std.ICMS_IPI.Registro_D100.eIND_OPER.ContratarTransportePrestadoServico;
                    objReg00100.IND_EMIT = Util.eIND_EMIT.TerceiroNaoEmitente;
                    objReg00100.COD_PART = papelObj;
                    // Pads the model key to two characters, so a one-character key such as '7' is
                    // written in two-character form; '8B' already has two.
                    objReg00100.COD_MOD = Texto.Preencher_Zeros(drDocumentos["fiin_fimo_fkey"].ToString(), 2);
                    objReg00100.COD_SIT = Util.eCOD_SIT.Regular;
                    objReg00100.SER = drDocumentos["fiin_type"].ToString();
                    objReg00100.SUB_ = string.Empty;
                    // Keeps the rightmost nine characters of the document code and parses them as
                    // Int32, e.g. "001234567890" becomes 234567890; nine digits always fit in
                    // Int32, but any non-digit in them throws and stops the method.
                    objReg00100.NUM_DOC = Convert.ToInt32(Texto.Pegar_Direita(drDocumentos["fiin_code"].ToString(), 9));
                    objReg00100.CHV_CTE = drDocumentos["fiin_nfe_chave_acesso"].ToString();
                    // Convert.ToDateTime throws on DBNull, so a document missing either date
                    // aborts the whole run.
                    objReg00100.DT_DOC = Convert.ToDateTime(drDocumentos["fiin_date"]);
                    objReg00100.DT_A_P = Convert.ToDateTime(drDocumentos["fiin_in___date"]);
                    objReg00100.TP_CTE = Util.eTP_CTE.Normal;
                    objReg00100.CHV_CTE_REF = string.Empty;
                    // VL_DOC and VL_SERV both take the document total; the discount is reported
                    // separately in VL_DESC and not subtracted from either.
                    objReg00100.VL_DOC = Convert.ToDecimal(drDocumentos["fiin_valu"]);
                    objReg00100.VL_DESC = Convert.ToDecimal(drDocumentos["fiin_disc_valu"]);
                    objReg00100.IND_FRT = Util.eIND_FRT.FOB;
                    objReg00100.VL_SERV = Convert.ToDecimal(drDocumentos["fiin_valu"]);
                    // These values come from SUM subqueries over the document's items. A document
                    // with no items yields DBNull, which is read as zero.
                    objReg00100.VL_BC_ICMS = drDocumentos.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDecimal(drDocumentos["Credito_ICMS_Base"]);
                    objReg00100.VL_ICMS = drDocumentos.IsNull("Credito_ICMS") ? 0 : Convert.ToDecimal(drDocumentos["Credito_ICMS"]);
                    // The non-taxed amount is written as zero for every transport document.
                    objReg00100.VL_NT = 0.00M;
                    objReg00100.COD_INF = string.Empty;
                    // ToString turns a NULL account into an empty string; the value is trimmed
                    // here, unlike the D500 account code.
                    objReg00100.COD_CTA = drDocumentos["Conta_Contabil"].ToString().Trim();
                    // The municipality codes come from per-document columns and are passed through
                    // trimmed, with no lookup.
                    objReg00100.COD_MUN_ORIG = drDocumentos["fiin_sped_d100_cod_mun_orig"].ToString().Trim();
                    objReg00100.COD_MUN_DEST = drDocumentos["fiin_sped_d100_cod_mun_dest"].ToString().Trim();

                    System.Text.StringBuilder sbTabelas1 = new StringBuilder();
                    // Groups the document's items by CST, classification and ICMS rate; CST is the
                    // SQL sum of the two situation columns, and only its last two characters are
                    // tested below.
                    sbTabelas1.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    // VL_OPR per group is quantity times unit price plus freight, financial,
                    // insurance, ST and IPI amounts minus discount, e.g. 2 x 10.00 + 1.00 freight
                    // + 0.50 IPI - 0.50 discount = 21.00. In SQL a NULL in any addend makes that
                    // item's term NULL, and SUM skips it.
                    sbTabelas1.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    sbTabelas1.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    sbTabelas1.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    sbTabelas1.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    sbTabelas1.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    sbTabelas1.Append("    0 AS ICMS_Reducao_Valor,");
                    sbTabelas1.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    sbTabelas1.Append("FROM Fiscal_Document_In_Item ");
                    // The document key is quoted with single quotes doubled, as in the header
                    // query.
                    sbTabelas1.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drDocumentos["fiin_pkey"].ToString().Replace("'", "''"));
                    // Each distinct CST, classification and rate combination becomes one D190
                    // record, and a document with no items gets none.
                    sbTabelas1.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    DataSet dsDocumentos1;
                    dsDocumentos1 = objConexao.Carregar_DataSet(sbTabelas1.ToString());

                    foreach (DataRow drDocumentos1 in dsDocumentos1.Tables[0].Rows)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_D190 objReg0190;
                        objReg0190 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D190();

                        objReg0190.CST_ICMS = drDocumentos1["CST"].ToString();
                        // CFOP is taken from the digits of the classification key through
                        // Texto.Pegar_Numeros rather than from a separate CFOP column.
                        objReg0190.CFOP = Texto.Pegar_Numeros(drDocumentos1["fiit_clas_fkey"].ToString());
                        objReg0190.ALIQ_ICMS = Convert.ToDecimal(drDocumentos1["fiit_tax1_rate"]);
                        objReg0190.VL_OPR = Convert.ToDecimal(drDocumentos1["VL_OPR"]);
                        // These sums are converted without a DBNull check, so a group whose ICMS
                        // base or value sums to NULL throws here.
                        objReg0190.VL_BC_ICMS = Convert.ToDecimal(drDocumentos1["ICMS_BC"]);
                        objReg0190.VL_ICMS = Convert.ToDecimal(drDocumentos1["ICMS_Valor"]);
                        // The caller's total keeps its incoming value and grows by every group's
                        // ICMS; the D590 loop below adds to the same total.
                        dCreditos_ICMS += Convert.ToDecimal(drDocumentos1["ICMS_Valor"]);
                        // A reduction is reported only when the base is below the operation value
                        // and the CST ends in 20 or 70. E.g. VL_OPR 1000.00, base 600.00, CST
                        // ending in 20 gives VL_RED_BC 400.00; the same numbers with a CST ending
                        // in 00, or a base equal to VL_OPR, give 0.00.
                        if (Convert.ToDecimal(drDocumentos1["ICMS_BC"]) < Convert.ToDecimal(drDocumentos1["VL_OPR"]))
                        {
                            if (Texto.Pegar_Direita(drDocumentos1["CST"].ToString(), 2) == "20" || Texto.Pegar_Direita(drDocumentos1["CST"].ToString(), 2) == "70")
                            {
                                objReg0190.VL_RED_BC = Convert.ToDecimal(drDocumentos1["VL_OPR"]) - Convert.ToDecimal(drDocumentos1["ICMS_BC"]);
                            }
                            else
                                objReg0190.VL_RED_BC = 0.00M;
                        }
                        else
                        {
                            objReg0190.VL_RED_BC = 0.00M;
                        }
                        objReg0190.COD_OBS = string.Empty;
                        // Each D190 is attached to its own D100, which is only added to the block
                        // once all its groups are built.
                        objReg00100.Registros_D190.Add(objReg0190);
                    }

                    // D100 records are added in the order the query returns the documents, since
                    // the query has no ORDER BY.
                    objSped.Registro_0000.Registro_D001.Registros_D100.Add(objReg00100);
                }
                // Releases the transport document set before the communication pass runs its own
                // queries.
                dsDocumentos.Dispose();
                dsDocumentos = null;
                #endregion

                #region Documentos D500

                // The communication pass reports only this start status; its loop sends no per-row
                // progress.
                OnMudanca_StatusEvent("Gerando Bloco D - Telefone (D500, 0150, D590)", 0, 0);

                DataSet dsDocumentos00;
                StringBuilder sbTabelas00 = new StringBuilder();
                // Same shape as the transport query without the municipality columns, and
                // restricted to model keys 21 and 22.
                sbTabelas00.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                sbTabelas00.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                sbTabelas00.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                sbTabelas00.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                sbTabelas00.Append("    fiin_tax4_valu, fiin_tax2_valu, cust_docu_01, dist_docu_01, ");
                sbTabelas00.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                sbTabelas00.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                sbTabelas00.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                sbTabelas00.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                sbTabelas00.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                sbTabelas00.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil ");
                sbTabelas00.Append("FROM Fiscal_Document_In ");
                sbTabelas00.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                sbTabelas00.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                sbTabelas00.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                sbTabelas00.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                sbTabelas00.Append("    AND fiin_fimo_fkey IN ('21', '22')");
                // Same branch filter as the transport query: a null ID becomes an empty literal
                // and quotes are doubled.
                sbTabelas00.Append("    AND fiin_site = '" + ("" + objFilialEspecifica.ID).Replace("'", "''") + "'");

                dsDocumentos00 = objConexao.Carregar_DataSet(sbTabelas00.ToString());

                foreach (DataRow drDocumentos00 in dsDocumentos00.Tables[0].Rows)
                {
                    string papelObj = string.Empty;
                    string papelTipo = string.Empty;
                    // Same rule as the transport pass: the distributor is used only when no
                    // customer is set, and the code shape depends on bUsar_CNPJ_Cod_Participante.
                    if (drDocumentos00["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            papelObj = string.Format("F{0}", drDocumentos00["dist_code"].ToString());
                        }
                        else
                        {
                            papelObj = Documentos.Limpar_CNPJ_CPF(drDocumentos00["dist_docu_01"].ToString());
                        }
                        papelTipo = "F";
                    }
                    else
                    {
                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            papelObj = string.Format("C{0}", drDocumentos00["cust_code"].ToString());
                        }
                        else
                        {
                            papelObj = Documentos.Limpar_CNPJ_CPF(drDocumentos00["cust_docu_01"].ToString());
                        }
                        papelTipo = "C";
                    }

                    // Participants already registered by the transport pass are found here too,
                    // since both passes share the same 0150 list.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(papelObj))
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objReg0150;
                        objReg0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                        if (Texto.Pegar_Esquerda(papelTipo, 1) == "C")
                        {
                            clsCliente objPapel;
                            objPapel = new clsCliente(null, objConexao);
                            objPapel.ID = drDocumentos00["Cust_Pkey"].ToString();

                            if (objPapel.Carregar())
                            {
                                objReg0150.COD_PART = papelObj;
                                objReg0150.NOME = objPapel.Razao_Social;

                                // Here the country and municipality reads are wrapped so that any
                                // exception leaves the field empty instead of aborting; the
                                // street, number, complement and district reads after them are not
                                // wrapped.
                                try
                                {
                                    objReg0150.COD_PAIS = objPapel.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                catch
                                {
                                    objReg0150.COD_PAIS = string.Empty;
                                }
                                objReg0150.CNPJ = objPapel.CNPJ;
                                objReg0150.CPF = objPapel.CPF;
                                objReg0150.IE = objPapel.IE_RG;

                                try
                                {
                                    objReg0150.COD_MUN = objPapel.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                catch
                                {
                                    objReg0150.COD_MUN = string.Empty;
                                }

                                objReg0150.SUFRAMA = objPapel.SUFRAMA;
                                objReg0150.END_ = objPapel.Endereco_Comercial.Logradouro;
                                objReg0150.NUM = objPapel.Endereco_Comercial.Numero;
                                objReg0150.COMPL = objPapel.Endereco_Comercial.Complemento;
                                objReg0150.BAIRRO = objPapel.Endereco_Comercial.Bairro;
                            }
                        }
                        else if (Texto.Pegar_Esquerda(papelTipo, 1) == "F")
                        {
                            clsFornecedor objPapel;
                            objPapel = new clsFornecedor(null, objConexao);
                            objPapel.ID = drDocumentos00["Dist_Pkey"].ToString();

                            // The distributor branch mirrors the customer branch, including the
                            // guarded country and municipality reads.
                            if (objPapel.Carregar())
                            {
                                objReg0150.COD_PART = papelObj;
                                objReg0150.NOME = objPapel.Razao_Social;

                                try
                                {
                                    objReg0150.COD_PAIS = objPapel.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                catch (Exception) { objReg0150.COD_PAIS = string.Empty; }
                                objReg0150.CNPJ = objPapel.CNPJ;
                                objReg0150.CPF = objPapel.CPF;
                                objReg0150.IE = objPapel.IE_RG;

                                try
                                {
                                    objReg0150.COD_MUN = objPapel.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                catch (Exception) { objReg0150.COD_MUN = string.Empty; }
                                objReg0150.SUFRAMA = objPapel.SUFRAMA;
                                objReg0150.END_ = objPapel.Endereco_Comercial.Logradouro;
                                objReg0150.NUM = objPapel.Endereco_Comercial.Numero;
                                objReg0150.COMPL = objPapel.Endereco_Comercial.Complemento;
                                objReg0150.BAIRRO = objPapel.Endereco_Comercial.Bairro;
                            }
                        }

                        // Added whether or not the party loaded, so the existence check above
                        // finds this code for later documents.
                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objReg0150);
                    }

                    clsNota_Fiscal_Terceiros objDocIn;
                    objDocIn = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objDocIn.Pkey = drDocumentos00["fiin_pkey"].ToString();
                    objDocIn.Carregar();

                    CALTARIX.SPED.Std.ICMS_IPI.Registro_D500 objReg00500;
                    objReg00500 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D500();

                    // Every D500 built here carries the same fixed indicators: contracted service,
                    // third-party issuer, regular situation and a commercial/industrial subscriber
                    // type.
                    objReg00500.IND_OPER = CALTARIX.SPED.Std.ICMS_IPI.Registro_D500.eIND_OPER.ContratarTransportePrestadoServico;
                    objReg00500.IND_EMIT = Util.eIND_EMIT.TerceiroNaoEmitente;
                    objReg00500.COD_PART = papelObj;
                    objReg00500.COD_MOD = Texto.Preencher_Zeros(drDocumentos00["fiin_fimo_fkey"].ToString(), 2);
                    objReg00500.COD_SIT = Util.eCOD_SIT.Regular;
                    objReg00500.SER = drDocumentos00["fiin_type"].ToString();
                    objReg00500.SUB_ = string.Empty;
                    // Same rightmost-nine-characters parse as D100, with the same failure on
                    // non-digits.
                    objReg00500.NUM_DOC = Convert.ToInt32(Texto.Pegar_Direita(drDocumentos00["fiin_code"].ToString(), 9));
                    objReg00500.DT_DOC = Convert.ToDateTime(drDocumentos00["fiin_date"]);
                    objReg00500.DT_A_P = Convert.ToDateTime(drDocumentos00["fiin_in___date"]);
                    objReg00500.VL_DOC = Convert.ToDecimal(drDocumentos00["fiin_valu"]);
                    objReg00500.VL_DESC = Convert.ToDecimal(drDocumentos00["fiin_disc_valu"]);
                    // VL_SERV again equals the document total; non-taxed and third-party amounts
                    // are zero, and VL_DA takes fiin_disp_valu.
                    objReg00500.VL_SERV = Convert.ToDecimal(drDocumentos00["fiin_valu"]);
                    objReg00500.VL_SERV_NT = 0.00M;
                    objReg00500.VL_TERC = 0.00M;
                    objReg00500.VL_DA = Convert.ToDecimal(drDocumentos00["fiin_disp_valu"]);
                    objReg00500.VL_BC_ICMS = drDocumentos00.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDecimal(drDocumentos00["Credito_ICMS_Base"]);
                    objReg00500.VL_ICMS = drDocumentos00.IsNull("Credito_ICMS") ? 0 : Convert.ToDecimal(drDocumentos00["Credito_ICMS"]);
                    objReg00500.COD_INF = string.Empty;
                    // PIS and COFINS are the sums of the items' credit values; with no item they
                    // are read as zero, as with the ICMS sums.
                    objReg00500.VL_PIS = drDocumentos00.IsNull("Credito_PIS") ? 0 : Convert.ToDecimal(drDocumentos00["Credito_PIS"]);
                    objReg00500.VL_COFINS = drDocumentos00.IsNull("Credito_COFINS") ? 0 : Convert.ToDecimal(drDocumentos00["Credito_COFINS"]);
                    // Unlike D100, the account code is not trimmed; a NULL still reads as an empty
                    // string.
                    objReg00500.COD_CTA = drDocumentos00["Conta_Contabil"].ToString();
                    objReg00500.TP_ASSINANTE = CALTARIX.SPED.Std.ICMS_IPI.Registro_D500.eTP_ASSINANTE.ComercialIndustrial;

                    // Same grouping query as the transport pass, so each CST, classification and
                    // rate combination gives one D590.
                    System.Text.StringBuilder sbTabelas1 = new StringBuilder();
                    sbTabelas1.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    sbTabelas1.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    sbTabelas1.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    sbTabelas1.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    sbTabelas1.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    sbTabelas1.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    sbTabelas1.Append("    0 AS ICMS_Reducao_Valor,");
                    sbTabelas1.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    sbTabelas1.Append("FROM Fiscal_Document_In_Item ");
                    sbTabelas1.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drDocumentos00["fiin_pkey"].ToString().Replace("'", "''"));
                    sbTabelas1.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    DataSet dsDocumentos1;
                    dsDocumentos1 = objConexao.Carregar_DataSet(sbTabelas1.ToString());

                    foreach (DataRow drDocumentos1 in dsDocumentos1.Tables[0].Rows)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_D590 objReg0590;
                        objReg0590 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D590();

                        objReg0590.CST_ICMS = drDocumentos1["CST"].ToString();
                        objReg0590.CFOP = Texto.Pegar_Numeros(drDocumentos1["fiit_clas_fkey"].ToString());
                        objReg0590.ALIQ_ICMS = Convert.ToDecimal(drDocumentos1["fiit_tax1_rate"]);
                        objReg0590.VL_OPR = Convert.ToDecimal(drDocumentos1["VL_OPR"]);
                        objReg0590.VL_BC_ICMS = Convert.ToDecimal(drDocumentos1["ICMS_BC"]);
                        objReg0590.VL_ICMS = Convert.ToDecimal(drDocumentos1["ICMS_Valor"]);
                        // D590 ICMS feeds the same running total as D190, so the caller receives
                        // transport and communication credits combined.
                        dCreditos_ICMS += Convert.ToDecimal(drDocumentos1["ICMS_Valor"]);
                        // D590 always reports zero for the state-level base, the state-level ICMS
                        // and the reduction in base.
                        objReg0590.VL_BC_ICMS_UF = 0.00M;
                        objReg0590.VL_ICMS_UF = 0.00M;
                        objReg0590.VL_RED_BC = 0.00M;
                        objReg0590.COD_OBS = string.Empty;
                        // Each D590 is attached to its own D500 before that D500 is added to the
                        // block.
                        objReg00500.Registros_D590.Add(objReg0590);
                    }

                    // D500 records are added in query order, after all D100 records, since the
                    // transport pass finishes first.
                    objSped.Registro_0000.Registro_D001.Registros_D500.Add(objReg00500);
                }
                #endregion


            }
        }
    }
}
