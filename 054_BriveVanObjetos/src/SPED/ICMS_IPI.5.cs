/*
 * Fills an in-memory EFD ICMS/IPI object (objSped) from the branch record and from database
 * queries. Montar_SPED writes the opening records 0000, 0005 and 0100, and the 0500 chart of
 * accounts when asked, then calls the block C, D, E, H and K builders in a fixed order. The four
 * ICMS accumulators are passed by reference along blocks C, D and E, so E receives whatever values
 * C and D left in them. Block H adds inventory records and, on the way, adds product (0200), unit
 * (0190) and participant (0150) records to the same objSped only when the matching Existe_Registro
 * check reports the code absent. Progress messages go out through the static Status_MontaSped
 * event.
 */
using EVRANO;
using EVRANO.Funcoes.Mensagens;
using EVRANO.SPED;
using EVRANO.SPED.ICMS_IPI;
using CALTARIX.SPED.Leiautes.Report.SPED_ICMS_IPI_Report;
using CALTARIXLib.Std.System;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static EVRANO.SPED.ICMS_IPI.Registro_0000;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Signature of progress notifications: a message plus a current step and a total. Callers
        /// here pass 0 and 0 when no count applies, and the 0500 loop passes a running index and
        /// the row count.
        /// </summary>
        public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);
        /// <summary>
        /// Static, so every handler attached anywhere in the process receives the progress of every
        /// SPED build, and stays attached until it is removed.
        /// </summary>
        public static event Status_MontaSpedEventHandler Status_MontaSped;
        /// <summary>
        /// Raises Status_MontaSped with the given values only when at least one handler is
        /// attached; with none attached the call does nothing.
        /// </summary>
        protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
        {
            if (Status_MontaSped != null)
            {
                Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in an SQL literal, for
        /// example a'b becomes a''b; null comes back as null.
        /// </summary>
        private static string Escapar_Aspas_SQL(string sValor)
        {
            if (sValor == null) return null;
            return sValor.Replace("'", "''");
        }

        /// <summary>
        /// Builds block H for the listed inventory keys: one H005 with its H010 items per
        /// inventory, or, when bInventarioConsolidado is set, a single H005 whose items sum all
        /// listed inventories by product. objFilialEspecifica is not read here. Item, unit and
        /// participant records needed by the H010 lines are added to block 0 of the same objSped.
        /// </summary>
        private static void MontaSped_Bloco_H(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, string sBloco_H_CC, List<string> objInventarios, bool bUsar_CNPJ_Cod_Participante, bool bInventarioConsolidado)
        {
            DataSet dsQry;
            // dTotalItem holds the value of the current H010 line; dTotalGeral sums those values
            // for the current H005 and becomes its VL_INV.
            double dTotalItem = 0;
            double dTotalGeral = 0;
            DateTime dDataInventario;
            StringBuilder sSQL;
            // In consolidated mode the body runs once (see the break at the end), because that
            // single pass already queries every key.
            foreach (string sInventario in objInventarios)
            {
                OnMudanca_StatusEvent("Gerando Bloco H", 0, 0);

                sSQL = new StringBuilder();
                // The key must exist in Inventory: Rows[0] is read below without a check, so a
                // missing key throws. In consolidated mode only the first key's date becomes
                // DT_INV.
                sSQL.AppendFormat("SELECT inve_star_date FROM Inventory WHERE inve_pkey = '{0}'", Escapar_Aspas_SQL(sInventario));
                dsQry = objConexao.Carregar_DataSet(sSQL.ToString());
                dDataInventario = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_star_date"]);
                dsQry.Dispose();

                // Every H005 built here gets the motive Final_Periodo and the inventory's start
                // date as DT_INV.
                Registro_H005 Registro_H005 = new Registro_H005();
                Registro_H005.DT_INV = dDataInventario;
                Registro_H005.MOT_INV = EVRANO.SPED.Util.eMOT_INV.Final_Periodo;
                // Reset per inventory so each H005 total covers only its own lines.
                dTotalGeral = 0;

                sSQL = new StringBuilder();
                // One result row per count line of this inventory, including lines tied to a
                // distributor or customer, with the ownership indicator taken from the Inventory
                // row.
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
                    sSQL.AppendFormat("WHERE ivt1_inve_fkey = '{0}'", Escapar_Aspas_SQL(sInventario));
                }
                else
                {
                    // Grouped by product across all listed inventories. Product and unit columns
                    // are the same on every row of a group, so MAX only serves to satisfy GROUP
                    // BY.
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
                    // Quantity-weighted average cost: 10 units at 2.00 and 30 at 3.00 give (20 +
                    // 90) / 40 = 2.75. The quantity filter below keeps the divisor above zero.
                    sSQL.Append("    CAST(SUM(ivt1_coun_qty * ivt1_custo) / SUM(ivt1_coun_qty) AS NUMERIC(20, 6)) AS ivt1_custo,");
                    // Constant ownership 0 and NULL participant keys send every consolidated row
                    // down the no-participant branch below, so dist_docu_01 and cust_docu_01,
                    // which this query omits, are never read.
                    sSQL.Append("    0 AS inve_ind_prop,");
                    sSQL.Append("    NULL AS ivt1_dist_fkey,");
                    sSQL.Append("    NULL AS ivt1_cust_fkey,");
                    sSQL.Append("    NULL AS dist_code,");
                    sSQL.Append("    NULL AS cust_code ");
                    sSQL.Append("FROM Inventory_Count_1 ");
                    sSQL.Append("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    sSQL.Append("LEFT JOIN Unit_Measure ON prod_unit = unme_pkey ");
                    sSQL.Append("WHERE");
                    // Lines tied to a distributor or customer are left out, as are lines with zero
                    // or negative quantity or cost.
                    sSQL.Append("    ivt1_dist_fkey IS NULL");
                    sSQL.Append("    AND ivt1_cust_fkey IS NULL");
                    sSQL.Append("    AND ivt1_coun_qty > 0");
                    sSQL.Append("    AND ivt1_custo > 0");
                    sSQL.Append("    AND ivt1_inve_fkey IN(");
                    // Writes the keys as a quoted, comma-separated list and closes it after the
                    // last one, e.g. keys A and B give IN('A','B'). The list holds at least one
                    // key, since this runs inside the loop over it.
                    for (int i = 0; i < objInventarios.Count; i++)
                    {
                        string sKey = Escapar_Aspas_SQL(objInventarios[i]);
                        if (i + 1 == objInventarios.Count) sSQL.Append("'" + sKey + "') ");
                        else sSQL.Append("'" + sKey + "',");
                    }
                    sSQL.Append("GROUP BY ivt1_prod_fkey");
                }

                // Runs whichever query was built; both supply the columns read in the loop below.
                dsQry = objConexao.Carregar_DataSet(sSQL.ToString());

                foreach (DataRow item in dsQry.Tables[0].Rows)
                {
                    // A product code goes into 0200 only when Existe_Registro_0200 reports it
                    // absent, so a code already added by an earlier inventory or block gets no
                    // second 0200.
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(item["Codigo"].ToString()))
                    {
                        Registro_0200 Registro_0200 = new Registro_0200();
                        Registro_0200.COD_ITEM = item["Codigo"].ToString();
                        Registro_0200.DESCR_ITEM = item["prod_desc"].ToString();
                        Registro_0200.COD_BARRA = string.Empty;
                        Registro_0200.COD_ANT_ITEM = string.Empty;
                        Registro_0200.UNID_INV = item["prod_unit"].ToString();
                        // prod_spti_fkey is parsed as an integer and cast straight to eTIPO_ITEM,
                        // so a non-numeric value throws here.
                        Registro_0200.TIPO_ITEM = (EVRANO.SPED.Util.eTIPO_ITEM)int.Parse(item["prod_spti_fkey"].ToString());

                        Registro_0200.COD_NCM = item["prod_fisc_clas"].ToString();
                        Registro_0200.EX_IPI = string.Empty;
                        // COD_GEN is the first two characters of the fiscal classification, as
                        // returned by Pegar_Esquerda.
                        Registro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(item["prod_fisc_clas"].ToString(), 2);
                        Registro_0200.COD_LST = string.Empty;
                        Registro_0200.ALIQ_ICMS = Convert.ToDouble(item["prod_defa_tax1"]);
                        Registro_0200.CEST = item["prod_cest"].ToString();

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(Registro_0200);

                        // Checked only while adding a new product, so a unit is registered the
                        // first time a new product uses it; units of products already in 0200 are
                        // not checked here.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(item["prod_unit"].ToString()))
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(item["prod_unit"].ToString(), item["unme_desc"].ToString()));
                        }
                    }

                    Registro_H010 Registro_H010 = new Registro_H010();
                    Registro_H010.COD_ITEM = item["Codigo"].ToString();
                    Registro_H010.UNID = item["prod_unit"].ToString();
                    Registro_H010.QTD = Convert.ToDouble(item["ivt1_coun_qty"]);
                    Registro_H010.VL_UNIT = Convert.ToDouble(item["ivt1_custo"]);
                    // Line value is cost times quantity, e.g. 2.75 × 40 = 110.0. The same value
                    // goes to VL_ITEM, VL_ITEM_IR and the H005 total.
                    dTotalItem = (Convert.ToDouble(item["ivt1_custo"]) * Convert.ToDouble(item["ivt1_coun_qty"]));
                    dTotalGeral += dTotalItem;
                    Registro_H010.VL_ITEM = dTotalItem;
                    // Taken from the Inventory row, or 0 in consolidated mode, and cast directly
                    // to eIND_PROP.
                    Registro_H010.IND_PROP = (EVRANO.SPED.Util.eIND_PROP)Convert.ToInt16(item["inve_ind_prop"]);
                    Registro_H010.TXT_COMPL = string.Empty;
                    // A non-blank sBloco_H_CC replaces each product's own account on every H010
                    // line.
                    if (!string.IsNullOrWhiteSpace(sBloco_H_CC))
                    {
                        Registro_H010.COD_CTA = sBloco_H_CC;
                    }
                    else
                    {
                        Registro_H010.COD_CTA = item["prod_cc_bloco_h"].ToString();
                    }
                    Registro_H010.VL_ITEM_IR = dTotalItem;

                    //Informações de terceiros (Distribuidores ou Clientes)
                    if (!string.IsNullOrWhiteSpace(item["ivt1_dist_fkey"].ToString()))
                    {
                        // A distributor key takes precedence; when both keys are set the customer
                        // branch is never reached. The code is F plus the distributor code, or the
                        // Pegar_Numeros result of its document when bUsar_CNPJ_Cod_Participante is
                        // set.
                        string sParticipante = string.Empty;

                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            sParticipante = string.Format("F{0}", item["dist_code"].ToString());
                        }
                        else
                        {
                            sParticipante = EVRANO.Funcoes.Texto.Pegar_Numeros(item["dist_docu_01"].ToString());
                        }

                        // A 0150 is created only for a code not yet present; with document-based
                        // codes, two distributors with the same document share one 0150.
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sParticipante))
                        {
                            Registro_0150 Registro_0150 = new Registro_0150();
                            // Loaded with no session and the same connection used for the queries.
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = item["ivt1_dist_fkey"].ToString();
                            // If Carregar returns false, the 0150 is still added below with none
                            // of these fields set here, COD_PART included.
                            if (objFornecedor.Carregar())
                            {
                                Registro_0150.COD_PART = sParticipante;
                                Registro_0150.NOME = objFornecedor.Razao_Social;
                                // COD_PAIS stays empty unless both the city and its country are
                                // present; Endereco_Comercial itself is read without a null check.
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    }
                                    else
                                    {
                                        Registro_0150.COD_PAIS = string.Empty;
                                    }
                                }
                                else
                                {
                                    Registro_0150.COD_PAIS = string.Empty;
                                }
                                Registro_0150.CNPJ = objFornecedor.CNPJ;
                                Registro_0150.CPF = objFornecedor.CPF;
                                Registro_0150.IE = objFornecedor.IE;
                                // COD_MUN is empty when the city is missing.
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }
                                Registro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                                Registro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }

                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                        }

                        Registro_H010.COD_PART = sParticipante;
                    }
                    else if (!string.IsNullOrWhiteSpace(item["ivt1_cust_fkey"].ToString()))
                    {
                        // Same steps as the distributor branch, using C plus the customer code or
                        // the customer document, and loading the customer record for the 0150.
                        string sParticipante = string.Empty;

                        if (!bUsar_CNPJ_Cod_Participante)
                        {
                            sParticipante = string.Format("C{0}", item["cust_code"].ToString());
                        }
                        else
                        {
                            sParticipante = EVRANO.Funcoes.Texto.Pegar_Numeros(item["cust_docu_01"].ToString());
                        }

                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sParticipante))
                        {
                            Registro_0150 Registro_0150 = new Registro_0150();
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = item["ivt1_cust_fkey"].ToString();
                            if (objCliente.Carregar())
                            {
                                Registro_0150.COD_PART = sParticipante;
                                Registro_0150.NOME = objCliente.Razao_Social;
                                if (objCliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    }
                                    else
                                    {
                                        Registro_0150.COD_PAIS = string.Empty;
                                    }
                                }
                                else
                                {
                                    Registro_0150.COD_PAIS = string.Empty;
                                }
                                Registro_0150.CNPJ = objCliente.CNPJ;
                                Registro_0150.CPF = objCliente.CPF;
                                Registro_0150.IE = objCliente.IE;
                                if (objCliente.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }
                                Registro_0150.SUFRAMA = objCliente.SUFRAMA;
                                Registro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }

                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                        }

                        Registro_H010.COD_PART = sParticipante;
                    }
                    else
                    {
                        // Lines with neither key, including every consolidated line, get an empty
                        // participant code.
                        Registro_H010.COD_PART = string.Empty;
                    }

                    Registro_H005.Registros_H010.Add(Registro_H010);
                }
                // Sum of this H005's line values, e.g. lines of 110.0 and 10.0 give 120.0.
                Registro_H005.VL_INV = dTotalGeral;
                // H005 records are appended under H001 in the order of objInventarios.
                objSped.Registro_0000.Registro_H001.Registros_H005.Add(Registro_H005);

                // Se for consolidar, finalize neste nivel pois todos os itens estão consolidados como um único inventario
                if (bInventarioConsolidado) break;
            }
        }

        /// <summary>
        /// Fills objSped for one branch and period in this order: branch load, 0000, 0005, 0100,
        /// optional 0500, third-party block C only when bGerar_Entradas, then own block C, D and E
        /// every time, H only when objInventarios has entries, and K when
        /// objBloco_K_Parametros.Gerar_Bloco_K is true. objInventarios and objBloco_K_Parametros
        /// are read unconditionally and must not be null. Block D receives Registro_0000.COD_VER,
        /// which this method does not set, so the caller must set it beforehand.
        /// </summary>
        public static void Montar_SPED(ConexaoSqlClient objConexao,
                               EFD_ICMS_IPI objSped,
                               clsFilial objFilialEspecifica,
                               DateTime dData_Inicio,
                               DateTime dData_Final,
                               bool bGerar_Entradas,
                               bool bGerar_Saidas,
                               bool bApenas_Vendas,
                               string sBloco_H_CC,
                               List<string>
                               objInventarios,
                               bool bUsar_CNPJ_Cod_Participante,
                               clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros,
                               bool bGerar_0500,
                               bool bInventarioConsolidado)
        {
            // Running ICMS and ICMS-ST base and value totals, starting at zero and passed by
            // reference to blocks C, D and E in that order.
            double dBase_ICMS = 0;
            double dValor_ICMS = 0;
            double dBase_ICMS_ST = 0;
            double dValor_ICMS_ST = 0;

            //Abertura e indentificação

            OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);

            // Loads the branch only when it is not already loaded, so a branch loaded elsewhere is
            // used as it is.
            if(!objFilialEspecifica.Carregado) objFilialEspecifica.Carregar();

            // Fixed header choices, whatever the branch: original file, profile A, industrial
            // activity, and an empty SUFRAMA.
            objSped.Registro_0000.COD_FIN = EVRANO.SPED.ICMS_IPI.Registro_0000.eCOD_FIN.Remessa_Arquivo_Original;
            objSped.Registro_0000.DT_INI = dData_Inicio;
            objSped.Registro_0000.DT_FIN = dData_Final;
            objSped.Registro_0000.NOME = objFilialEspecifica.Razao_Social;
            objSped.Registro_0000.CNPJ = objFilialEspecifica.CNPJ;
            // The branch address, its city and UF are dereferenced without null checks.
            objSped.Registro_0000.UF = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
            objSped.Registro_0000.IE = objFilialEspecifica.IE;
            objSped.Registro_0000.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            objSped.Registro_0000.IM = EVRANO.Funcoes.Texto.Pegar_Numeros(objFilialEspecifica.IM);
            objSped.Registro_0000.SUFRAMA = string.Empty;
            objSped.Registro_0000.IND_PERFIL = EVRANO.SPED.ICMS_IPI.Registro_0000.eIND_PERFIL.Perfil_A;
            objSped.Registro_0000.IND_ATIV = EVRANO.SPED.ICMS_IPI.Registro_0000.eIND_ATIV.Industrial_Equiparado_Industrial;

            //Dados complementares
            OnMudanca_StatusEvent("Gerando Bloco 0005 - Dados Complementares da entidade", 0, 0);
            // 0005 copies the branch's trade name, address and contacts as they are.
            objSped.Registro_0000.Registro_0001.Registro_0005.FANTASIA = objFilialEspecifica.Fantasia;
            objSped.Registro_0000.Registro_0001.Registro_0005.CEP = objFilialEspecifica.Endereco.CEP;
            objSped.Registro_0000.Registro_0001.Registro_0005.END_ = objFilialEspecifica.Endereco.Logradouro;
            objSped.Registro_0000.Registro_0001.Registro_0005.NUM = objFilialEspecifica.Endereco.Numero;
            objSped.Registro_0000.Registro_0001.Registro_0005.COMPL = objFilialEspecifica.Endereco.Complemento;
            objSped.Registro_0000.Registro_0001.Registro_0005.BAIRRO = objFilialEspecifica.Endereco.Bairro;
            objSped.Registro_0000.Registro_0001.Registro_0005.FONE = objFilialEspecifica.Telefone;
            objSped.Registro_0000.Registro_0001.Registro_0005.FAX = objFilialEspecifica.FAX;
            objSped.Registro_0000.Registro_0001.Registro_0005.EMAIL = objFilialEspecifica.Email;

            //Dados do contador
            OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);
            // 0100 comes from the accountant linked to the branch, including the IBGE code of the
            // accountant's city.
            objSped.Registro_0000.Registro_0001.Registro_0100.NOME = objFilialEspecifica.Contabilista.Nome;
            objSped.Registro_0000.Registro_0001.Registro_0100.CPF = objFilialEspecifica.Contabilista.CPF;
            objSped.Registro_0000.Registro_0001.Registro_0100.CRC = objFilialEspecifica.Contabilista.CRC;
            objSped.Registro_0000.Registro_0001.Registro_0100.CNPJ = objFilialEspecifica.Contabilista.CNPJ;
            objSped.Registro_0000.Registro_0001.Registro_0100.CEP = objFilialEspecifica.Contabilista.Endereco.CEP;
            objSped.Registro_0000.Registro_0001.Registro_0100.END_ = objFilialEspecifica.Contabilista.Endereco.Logradouro;
            objSped.Registro_0000.Registro_0001.Registro_0100.NUM = objFilialEspecifica.Contabilista.Endereco.Numero;
            objSped.Registro_0000.Registro_0001.Registro_0100.COMPL = objFilialEspecifica.Contabilista.Endereco.Complemento;
            objSped.Registro_0000.Registro_0001.Registro_0100.BAIRRO = objFilialEspecifica.Contabilista.Endereco.Bairro;
            objSped.Registro_0000.Registro_0001.Registro_0100.FONE = objFilialEspecifica.Contabilista.Fone;
            objSped.Registro_0000.Registro_0001.Registro_0100.FAX = objFilialEspecifica.Contabilista.FAX;
            objSped.Registro_0000.Registro_0001.Registro_0100.EMAIL = objFilialEspecifica.Contabilista.Email;
            objSped.Registro_0000.Registro_0001.Registro_0100.COD_MUN = objFilialEspecifica.Contabilista.Endereco.Cidade.Codigo_IBGE;

            //Plano de contas
            OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", 0, 0);
            // The status message above is sent even when the chart of accounts is skipped.
            if (bGerar_0500)
            {
                string sSQL = string.Empty;
                sSQL = "SELECT * FROM EVRANO_Plano_Contas_Contabil ORDER BY plcta_classificacao";
                DataSet dsQry = new DataSet();
                dsQry = objConexao.Carregar_DataSet(sSQL);
                // Accounts are added only when the query returns more than one row.
                if (dsQry.Tables[0].Rows.Count > 1)
                {
                    int i = 0;
                    foreach (DataRow item in dsQry.Tables[0].Rows)
                    {
                        // i += 1 inside the call reports 1, 2 and so on up to the row count.
                        OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", i += 1, dsQry.Tables[0].Rows.Count);

                        Registro_0500 Registro_0500 = new Registro_0500();
                        Registro_0500.COD_CTA = item["plcta_classificacao"].ToString();
                        // Nature and level are unboxed straight from the row values, so those
                        // columns must hold values of the matching underlying types.
                        Registro_0500.COD_NAT_CC = (Registro_0500.eNatureza_Conta_Contabil)item["plcta_plcnt_id"];
                        Registro_0500.DT_ALT = Convert.ToDateTime(item["plcta_data_alteracao"]);

                        // Only S and A are mapped; any other value leaves IND_CTA at its default.
                        if (item["plcta_analitico_sintetico"].ToString() == "S")
                        {
                            Registro_0500.IND_CTA = Registro_0500.eIndicador_Tipo_Conta.Sintetica;
                        }
                        else if (item["plcta_analitico_sintetico"].ToString() == "A")
                        {
                            Registro_0500.IND_CTA = Registro_0500.eIndicador_Tipo_Conta.Analitica;
                        }
                        Registro_0500.NIVEL = (int)item["plcta_nivel"];
                        Registro_0500.NOME_CTA = item["plcta_nome"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0500.Add(Registro_0500);
                    }
                }
                dsQry.Dispose();
            }
            //Movimentos Fiscais que envolvem somente terceiros
            if (bGerar_Entradas)
                MontaSped_Bloco_C_NF_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref dBase_ICMS, ref dValor_ICMS, ref dBase_ICMS_ST, ref dValor_ICMS_ST, bUsar_CNPJ_Cod_Participante);
            //Movimentos Fiscais Próprios
            MontaSped_Bloco_C_NF_Propria(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref dBase_ICMS, ref dValor_ICMS, ref dBase_ICMS_ST, ref dValor_ICMS_ST, bUsar_CNPJ_Cod_Participante);
            //Movimentos Transportadoras
            MontaSped_Bloco_D(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref dValor_ICMS, ref dValor_ICMS_ST, bUsar_CNPJ_Cod_Participante, objSped.Registro_0000.COD_VER);
            //ICMS_IPI
            MontaSped_Bloco_E(objConexao, objSped, objFilialEspecifica,dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref dBase_ICMS, ref dValor_ICMS, ref dBase_ICMS_ST, ref dValor_ICMS_ST, bUsar_CNPJ_Cod_Participante);
            //Inventários
            if (objInventarios.Count > 0) MontaSped_Bloco_H(objConexao, objSped, objFilialEspecifica, sBloco_H_CC, objInventarios, bUsar_CNPJ_Cod_Participante, bInventarioConsolidado);
            //Estoque, Produção, Insumo e Serviço
            if (objBloco_K_Parametros.Gerar_Bloco_K) Gerar_Sped_Bloco_K(objConexao, objSped, dData_Inicio, dData_Final, objBloco_K_Parametros, bUsar_CNPJ_Cod_Participante);
        }
    }
}
