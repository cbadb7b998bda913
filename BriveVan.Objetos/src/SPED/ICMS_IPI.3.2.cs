/*
 * Builds the incoming-document part of an ICMS/IPI SPED file for one branch and one entry-date
 * window. It runs two header queries over the same tables. The first covers goods-note models: for
 * each row it loads the full document, registers its participant, items, units, operation types
 * and complementary texts in block 0, and fills a C100 with C110, C113, C140/C141, C170 and C190
 * children. The second covers utility-bill models and builds C500 with C590 summaries. Both passes
 * write into the one objSped, whose Existe_ lookups keep block 0 free of repeats across passes.
 * Item ICMS and IPI credits are added into the caller's ref totals.
 */
using static CALTARIX.SPED.Std.Util;
using CALTARIX.Exceptions.Std;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;
using System;
using System.Data;
using System.Text;


namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Adds the incoming third-party documents of one branch and period to objSped. The first
        /// pass builds C100 with its children C110, C113, C140/C141, C170 and C190. The second pass
        /// builds C500 with C590 for the models in its own filter. Participants, items, units,
        /// operation types and complementary texts are registered once each in block 0.
        /// dCreditos_ICMS and dCreditos_IPI are only added to, never reset, so the caller owns
        /// their starting value. dDebitos_ICMS and dDebitos_IPI are never touched here.
        /// </summary>
        private static void MontaSped_Bloco_C_NF_Terceiros(CALTARIX.ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped,
            clsFilial objFilialEspecifica, System.DateTime dData_Inicio, System.DateTime dData_Final,
            ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI,
            bool bUsar_CNPJ_Cod_Participante)
        {
            // Holds the header rows of whichever pass is running. It is disposed after the first
            // loop and then reassigned to the second query's result, so neither loop may read the
            // other pass's rows.
            DataSet dsTemporario;
            // A fresh builder is made before every query: the header query, each per-document
            // summary and the second header query. Text from an earlier command therefore never
            // reaches the next one.
            StringBuilder sSQL_Comando = new StringBuilder();
            // Shared by every item of every document. It is reset to empty before each item's CST
            // is built, so an origin or code from one item can't carry into the next.
            string sCST = string.Empty;
            // Progress counter for the status event. It is set to 0 before each pass, so the
            // second pass counts again from 1.
            int iCont = 0;

            // Zero for both progress values announces the stage before the query has run, when the
            // number of rows is not yet known.
            OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);

            sSQL_Comando = new StringBuilder();
            // One row per incoming document, with both issuer keys and the header money columns.
            // Mapping a NULL customer key to '' gives the loop a plain string to test, because a
            // DBNull would not compare equal to string.Empty.
            sSQL_Comando.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sSQL_Comando.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sSQL_Comando.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sSQL_Comando.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sSQL_Comando.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            //Pis
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            //Cofins
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            //ICMS
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            // Each credit total is a correlated subquery over the document's own items. ISNULL
            // turns a document with no items into 0 rather than NULL, so the Convert.ToDecimal
            // calls on these columns get a number.
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            //IPI
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            // Header fields are read straight from Fiscal_Document_In. The item table is reached
            // only through the subqueries above and the per-document summary query further down.
            sSQL_Comando.Append("FROM Fiscal_Document_In ");
            // The inner joins to Moviment_Type and Distributor drop any document whose movement
            // type or distributor key finds no match. Such documents never reach the loop.
            sSQL_Comando.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sSQL_Comando.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            // A left join keeps documents with no customer. For those rows cust_code and
            // cust_docu_01 come back NULL, but they are only read when Cust_Pkey is not blank.
            sSQL_Comando.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // The end date is pushed to 23:59:59 so entries logged at any time on the last day
            // still fall inside BETWEEN. The start date is cut to midnight. For example,
            // 2024-03-01 to 2024-03-31 becomes '2024-03-01 00:00:00' to '2024-03-31 23:59:59'.
            sSQL_Comando.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only these model keys are read here. The utility-bill models are read by the second
            // query, so a key listed in both filters would be reported twice.
            sSQL_Comando.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
            // Quotes are doubled because the value is placed inside a quoted SQL literal.
            sSQL_Comando.AppendFormat("    AND fiin_site = '{0}'", Convert.ToString(objFilialEspecifica.ID).Replace("'", "''"));
            // There is no ORDER BY, so the C100 records follow whatever order the server returns
            // the rows in.
            dsTemporario = objConexao.Carregar_DataSet(sSQL_Comando.ToString());

            iCont = 0;
            // Each header row yields exactly one C100. The row is converted and its children are
            // attached before the C100 is appended at the end of the iteration.
            foreach (DataRow dr in dsTemporario.Tables[0].Rows)
            {
                // The counter is pre-incremented, so the event reports 1 of N for the first row
                // and N of N for the last.
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", ++iCont, dsTemporario.Tables[0].Rows.Count);

                // Declared inside the loop so each document starts with an empty key. The same
                // variable is later reassigned for every referenced note, after the C100 has
                // already copied it.
                string sCOD_PART = string.Empty;
                // Set to "F" for a distributor issuer or "C" for a customer issuer. Only this
                // value decides whether clsCliente or clsFornecedor fills the participant record.
                string sJuridico_Fisico = string.Empty;

                // ISNULL in the query turns a missing customer into '', so a blank Cust_Pkey means
                // the issuer is the distributor. That row is keyed by the distributor's code or
                // document.
                if (dr["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    // Picks the form of the participant key. For example, with the option off and
                    // dist_code 123 the key is "F123". With it on, the key is whatever
                    // Limpar_CNPJ_CPF returns for dist_docu_01.
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // The "F" or "C" prefix keeps a distributor and a customer that share the
                        // same numeric code as separate participants. With the CNPJ/CPF option
                        // there is no prefix, so a customer and a distributor with the same
                        // document share one 0150.
                        sCOD_PART = string.Format("F{0}", dr["dist_code"].ToString());
                    }
                    else
                    {
                        // With the option on, the key depends only on the document column. A
                        // distributor with a blank document would produce an empty key, shared by
                        // every such distributor.
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["dist_docu_01"].ToString());
                    }

                    // The key is built before the 0150 lookup below because Existe_Registro_0150
                    // searches by that exact key.
                    sJuridico_Fisico = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // For example, cust_code 57 gives "C57", which cannot collide with a
                        // distributor code of 57 that becomes "F57".
                        sCOD_PART = string.Format("C{0}", dr["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["cust_docu_01"].ToString());
                    }

                    // A row counts as a customer issuer only when Cust_Pkey is not blank. The
                    // distributor columns are then ignored for this document's participant.
                    sJuridico_Fisico = "C";
                }

                // 0150 is looked up by COD_PART before it is added, so each participant is written
                // once per file even when it appears on many documents. The same check is repeated
                // further down for referenced documents and in the utility-bill pass.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                {
                    //Adiciona 0150
                    Registro_0150 registro0150 = new Registro_0150();

                    // sJuridico_Fisico is always a single letter here, so taking its first
                    // character compares the whole value.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sJuridico_Fisico, 1) == "C")
                    {
                        // A fresh clsCliente on the same connection is loaded by the key from the
                        // header row. This happens only when the participant is new to the file,
                        // so each participant is loaded at most once per key.
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = dr["Cust_Pkey"].ToString();

                        // If Carregar returns false, the 0150 is still added below, but with every
                        // field unset, including COD_PART. Later lookups for this key then find
                        // nothing and add another empty record.
                        if (objCliente.Carregar())
                        {
                            registro0150.COD_PART = sCOD_PART;
                            registro0150.NOME = objCliente.Razao_Social;

                            // Both Cidade and Pais can be null, and either one leaves the country
                            // code empty instead of throwing.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    // The country code comes from the city's country, so a city
                                    // with no country still gets COD_MUN filled while COD_PAIS
                                    // stays empty.
                                    registro0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    registro0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                registro0150.COD_PAIS = string.Empty;
                            }

                            // CNPJ and CPF are both copied as stored. No choice between them is
                            // made here, so what the record shows depends on which one the master
                            // record has filled.
                            registro0150.CNPJ = objCliente.CNPJ;
                            registro0150.CPF = objCliente.CPF;
                            registro0150.IE = objCliente.IE_RG;

                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                // COD_MUN takes the city's Codigo_IBGE. It is read only after the
                                // null check on Cidade.
                                registro0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                registro0150.COD_MUN = string.Empty;
                            }

                            registro0150.SUFRAMA = objCliente.SUFRAMA;
                            registro0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            registro0150.NUM = objCliente.Endereco_Comercial.Numero;
                            registro0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            registro0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sJuridico_Fisico, 1) == "F")
                    {
                        // Loaded by Dist_Pkey. The inner join to Distributor in the query means
                        // that key matched a distributor row when the header was read.
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = dr["Dist_Pkey"].ToString();

                        if (objFornecedor.Carregar())
                        {
                            // Same field mapping as the customer branch, so a participant's 0150
                            // has the same layout whichever master table it came from.
                            registro0150.COD_PART = sCOD_PART;
                            registro0150.NOME = objFornecedor.Razao_Social;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    registro0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    registro0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                registro0150.COD_PAIS = string.Empty;
                            }

                            registro0150.CNPJ = objFornecedor.CNPJ;
                            registro0150.CPF = objFornecedor.CPF;
                            registro0150.IE = objFornecedor.IE_RG;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                registro0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                registro0150.COD_MUN = string.Empty;
                            }

                            registro0150.SUFRAMA = objFornecedor.SUFRAMA;
                            registro0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            registro0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            registro0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            registro0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }

                    // This add sits outside the Carregar check, so a participant that failed to
                    // load still produces a record.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(registro0150);
                }

                //Busca documento fiscal
                clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                // The full document is loaded by its key. Payables, items, complementary texts and
                // references below come from this object, while the C100 header money fields come
                // from the query row dr.
                objNota_Fiscal_Terceiros.Pkey = dr["fiin_pkey"].ToString();

                // The header fields set below are read from dr, not from this object, so C100's
                // header values come from the query alone. The child records come from this load.
                objNota_Fiscal_Terceiros.Carregar();

                //Cria Registro
                Registro_C100 registroC100 = new Registro_C100();
                // Every C100 in this pass is an entry issued by a third party and marked as
                // regular. Nothing in the row changes these three values.
                registroC100.IND_OPER = eIND_OPER.ENTRADA;
                registroC100.IND_EMIT = eIND_EMIT.TERCEIROS;
                registroC100.COD_PART = sCOD_PART;
                // The model key is left-padded to two digits. For example, "1" becomes "01" and
                // "55" stays "55".
                registroC100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(dr["fiin_fimo_fkey"].ToString(), 2);
                registroC100.COD_SIT = eCOD_SIT.DOCUMENTO_REGULAR;
                // The series is copied from fiin_type as stored, with no padding or trimming.
                registroC100.SER = dr["fiin_type"].ToString();
                // Only the last 9 characters are kept, then the non-digits are dropped before the
                // parse. For example, "NF-001234567890" becomes "234567890". An input with no
                // digits, or a digit run over int range, makes Convert.ToInt32 throw and ends the
                // whole run.
                registroC100.NUM_DOC = Convert.ToInt32(
                       CALTARIX.Funcoes.Texto.Pegar_Numeros(
                       CALTARIX.Funcoes.Texto.Pegar_Direita(dr["fiin_code"].ToString(), 9)));
                // The access key is copied as stored, including an empty value for models that
                // carry none.
                registroC100.CHV_NFE = dr["fiin_nfe_chave_acesso"].ToString();
                // DT_DOC is the issue date, and DT_E_S is the entry date that the period filter
                // uses. A note issued in the prior month but entered in this one is still
                // included, with a DT_DOC before the period start.
                registroC100.DT_DOC = Convert.ToDateTime(dr["fiin_date"]);
                registroC100.DT_E_S = Convert.ToDateTime(dr["fiin_in___date"]);
                // VL_DOC is the stored header total and is not recomputed from the items, so it is
                // independent of the VL_MERC built further down.
                registroC100.VL_DOC = Convert.ToDecimal(dr["fiin_valu"]);
                // The payment indicator is converted by a cast. The value returned by
                // Pegar_Indicador_Forma_Pagamento must therefore line up with the underlying
                // values of eIND_PGTO.
                registroC100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)objNota_Fiscal_Terceiros.Pegar_Indicador_Forma_Pagamento();
                registroC100.VL_DESC = Convert.ToDecimal(dr["fiin_disc_valu"]);
                // The untaxed rebate is always zero and the freight indicator is always
                // RECEITA_PROPRIA for these documents.
                registroC100.VL_ABAT_NT = Decimal.Zero;
                registroC100.IND_FRT = eIND_FRT.RECEITA_PROPRIA;
                // Freight is counted in VL_FRT only when it is flagged as included in the
                // document. Otherwise it is zero, even if fiin_tran_valu holds a value.
                if (Convert.ToBoolean(dr["fiin_frete_embutido"])) registroC100.VL_FRT = Convert.ToDecimal(dr["fiin_tran_valu"]); else registroC100.VL_FRT = Decimal.Zero;
                // Insurance and other expenses are copied from the header columns, not summed from
                // items.
                registroC100.VL_SEG = Convert.ToDecimal(dr["fiin_insu_valu"]);
                registroC100.VL_OUT_DA = Convert.ToDecimal(dr["fiin_disp_valu"]);
                // The ICMS base and value come from the sums of the item-level credit columns, not
                // from the header tax fields. This keeps C100 matching its own C170 and C190
                // lines.
                registroC100.VL_BC_ICMS = Convert.ToDecimal(dr["Credito_ICMS_Base"]);
                registroC100.VL_ICMS = Convert.ToDecimal(dr["Credito_ICMS"]);
                // ST base and value come from the header's fiin_tax4 columns. The own-ICMS base
                // and value come from the item credit sums instead.
                registroC100.VL_BC_ICMS_ST = Convert.ToDecimal(dr["fiin_tax4_basi"]);
                registroC100.VL_ICMS_ST = Convert.ToDecimal(dr["fiin_tax4_valu"]);
                registroC100.VL_IPI = Convert.ToDecimal(dr["Credito_IPI"]);
                // PIS and COFINS carry the summed item credit values from the query.
                registroC100.VL_PIS = Convert.ToDecimal(dr["Credito_PIS"]);
                registroC100.VL_COFINS = Convert.ToDecimal(dr["Credito_COFINS"]);
                // ST for PIS and COFINS is always zero here.
                registroC100.VL_PIS_ST = Decimal.Zero;
                registroC100.VL_COFINS_ST = Decimal.Zero;
                // VL_MERC starts at zero and is built up from the C170 item values in the loop
                // below, so it must not be set again after that loop.
                registroC100.VL_MERC = Decimal.Zero;

                // C140/C141 installments are written only for model "1" notes that have payables.
                // A note with no payables gets no C140.
                if (objNota_Fiscal_Terceiros.Modelo.ID == "1")
                {
                    if (objNota_Fiscal_Terceiros.Titulos_Pagar.Count > 0)
                    {
                        Registro_C140 registroC140 = new Registro_C140();
                        registroC140.IND_EMIT = eIND_EMIT.TERCEIROS;
                        registroC140.IND_TIT = Registro_C140.eIND_TIT.DUPLICATAS_NF_MODELO_1B_AVULSA;
                        registroC140.DESC_TIT = string.Empty;
                        // NUM_TIT is the note number. VL_TIT is Total_Nota, not the sum of the
                        // C141 values added below.
                        registroC140.NUM_TIT = objNota_Fiscal_Terceiros.Numero;
                        // QTD_PARC is the number of payables, which matches the number of C141
                        // children added in the loop.
                        registroC140.QTD_PARC = objNota_Fiscal_Terceiros.Titulos_Pagar.Count;
                        registroC140.VL_TIT = objNota_Fiscal_Terceiros.Total_Nota;

                        // Restarts at zero for each note, so every C140 numbers its installments
                        // from 1.
                        int iNum = 0;
                        foreach (clsTitulo_Pagar objTitulo_Pagar in objNota_Fiscal_Terceiros.Titulos_Pagar)
                        {
                            Registro_C141 registroC141 = new Registro_C141();
                            // Installment numbers start at 1 and follow the order of
                            // Titulos_Pagar, not the due dates.
                            registroC141.NUM_PARC = ++iNum;
                            // Each installment copies Vencimento_Original and Valor_Emissao from
                            // its payable. For example, two payables of 50.00 give installments 1
                            // and 2 of 50.00 each.
                            registroC141.DT_VCTO = objTitulo_Pagar.Vencimento_Original;
                            registroC141.VL_PARC = objTitulo_Pagar.Valor_Emissao;

                            registroC140.Registros_C141.Add(registroC141);
                        }

                        // The C140 is attached only after all its C141 children, so it is complete
                        // when it joins the C100.
                        registroC100.Registros_C140.Add(registroC140);
                    }
                }

                //Itens
                foreach (clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item in objNota_Fiscal_Terceiros.Itens_Nota)
                {
                    //Cria Registro
                    Registro_C170 registroC170 = new Registro_C170();
                    // NUM_ITEM is the item's stored Sequencia, not its position in this loop, so
                    // gaps or repeats in Sequencia show up as they are.
                    registroC170.NUM_ITEM = objNota_Fiscal_Terceiros_Item.Sequencia;
                    registroC170.COD_ITEM = objNota_Fiscal_Terceiros_Item.Codigo;
                    registroC170.DESCR_COMPL = objNota_Fiscal_Terceiros_Item.Descricao;
                    registroC170.QTD = objNota_Fiscal_Terceiros_Item.Quantidade;
                    // The unit on the note item is registered in 0190 at once. The product's own
                    // unit is registered separately when its 0200 is first made, so both appear
                    // when they differ.
                    registroC170.UNID = objNota_Fiscal_Terceiros_Item.Unidade_Medida.ID;
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Fiscal_Terceiros_Item.Unidade_Medida.ID))
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objNota_Fiscal_Terceiros_Item.Unidade_Medida.ID, objNota_Fiscal_Terceiros_Item.Unidade_Medida.Nome));

                    // When IPI was charged but none of it is creditable, the IPI is added into the
                    // item value, because it becomes part of the cost. For example, a product of
                    // 100.00 with IPI 10.00 and no IPI credit gives a VL_ITEM of 110.00. With an
                    // IPI credit of 10.00, VL_ITEM stays 100.00.
                    if (objNota_Fiscal_Terceiros_Item.IPI_Valor > Decimal.Zero & objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Valor == Decimal.Zero)
                    {
                        registroC170.VL_ITEM = objNota_Fiscal_Terceiros_Item.Total_Produto + objNota_Fiscal_Terceiros_Item.IPI_Valor;
                    }
                    else
                    {
                        registroC170.VL_ITEM = objNota_Fiscal_Terceiros_Item.Total_Produto;
                    }

                    // This is the running total for C100.VL_MERC, and it includes any IPI added
                    // just above.
                    registroC100.VL_MERC += registroC170.VL_ITEM;
                    // The apportioned discount is reported on the line but is not taken off
                    // VL_ITEM or VL_MERC.
                    registroC170.VL_DESC = objNota_Fiscal_Terceiros_Item.Desconto_Rateado;

                    // IND_MOV follows the item's Movimentou_Estoque flag: true gives SIM, false
                    // gives NAO.
                    if (objNota_Fiscal_Terceiros_Item.Movimentou_Estoque)
                    {
                        registroC170.IND_MOV = Registro_C170.eIND_MOV.SIM;
                    }
                    else
                    {
                        registroC170.IND_MOV = Registro_C170.eIND_MOV.NAO;
                    }

                    // The CST is built as the origin digit followed by the tax code, and either
                    // part may be missing. For example, origin "0" with code "00" gives "000". A
                    // missing origin leaves only "00".
                    sCST = string.Empty;
                    if (objNota_Fiscal_Terceiros_Item.CST_ICMS_Origem != null) sCST = objNota_Fiscal_Terceiros_Item.CST_ICMS_Origem.ID;
                    if (objNota_Fiscal_Terceiros_Item.CST_ICMS != null) sCST += objNota_Fiscal_Terceiros_Item.CST_ICMS.ID;
                    registroC170.CST_ICMS = sCST;

                    // C170 takes the CFOP from CFOPP.ID as stored. C190 takes its CFOP from the
                    // digits of fiit_clas_fkey, so the two forms can differ in punctuation.
                    registroC170.CFOP = objNota_Fiscal_Terceiros_Item.CFOPP.ID;
                    registroC170.COD_NAT = objNota_Fiscal_Terceiros_Item.TipoMovimento.Codigo;
                    // Base, rate and value are the credit figures, not the charged ICMS, so an
                    // item with no ICMS credit shows zeros here.
                    registroC170.VL_BC_ICMS = objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_BC;
                    registroC170.ALIQ_ICMS = objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_Aliquota;
                    registroC170.VL_ICMS = objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_Valor;

                    //Para totalizar o bloco E110
                    dCreditos_ICMS += objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_Valor;
                    // Both totals grow once per item by the credit values only. For example, items
                    // with ICMS credits of 18.00 and 9.00 add 27.00 to dCreditos_ICMS. Items with
                    // zero credit add nothing.
                    dCreditos_IPI += objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Valor;

                    // ST base, rate and value are the item's charged ST figures, unlike the
                    // own-ICMS fields above, which use credit figures.
                    registroC170.VL_BC_ICMS_ST = objNota_Fiscal_Terceiros_Item.ICMS_BC_ST;
                    registroC170.ALIQ_ST = objNota_Fiscal_Terceiros_Item.ICMS_Aliquota_ST;
                    registroC170.VL_ICMS_ST = objNota_Fiscal_Terceiros_Item.ICMS_Valor_ST;

                    // Apuration period is fixed as monthly, and COD_ENQ is always empty.
                    registroC170.IND_APUR = eIND_APUR.MENSAL;
                    // A missing IPI CST gives an empty string rather than an exception.
                    if (objNota_Fiscal_Terceiros_Item.CST_IPI != null) registroC170.CST_IPI = objNota_Fiscal_Terceiros_Item.CST_IPI.ID; else registroC170.CST_IPI = string.Empty;
                    registroC170.COD_ENQ = "";
                    // IPI base, rate and value are the credit figures. An item whose IPI went into
                    // VL_ITEM above has a zero IPI credit here.
                    registroC170.VL_BC_IPI = objNota_Fiscal_Terceiros_Item.IPI_CREDITO_BC;
                    registroC170.ALIQ_IPI = objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Aliquota;
                    registroC170.VL_IPI = objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Valor;

                    // Unlike CST_ICMS and CST_IPI, the PIS and COFINS CSTs are read without a null
                    // check.
                    registroC170.CST_PIS = objNota_Fiscal_Terceiros_Item.CST_PIS.ID;
                    registroC170.VL_BC_PIS = objNota_Fiscal_Terceiros_Item.PIS_CREDITO_BC;
                    registroC170.ALIQ_PIS = objNota_Fiscal_Terceiros_Item.PIS_CREDITO_Aliquota;
                    // Quantity-based PIS fields are always zero, so PIS is reported only by base
                    // and rate.
                    registroC170.QUANT_BC_PIS = Decimal.Zero;
                    registroC170.ALIQ_PIS_QUANT = Decimal.Zero;
                    registroC170.VL_PIS = objNota_Fiscal_Terceiros_Item.PIS_CREDITO_Valor;

                    registroC170.CST_COFINS = objNota_Fiscal_Terceiros_Item.CST_COFINS.ID;
                    // COFINS takes its _CREDITO_ fields, the same as PIS.
                    registroC170.VL_BC_COFINS = objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_BC;
                    registroC170.ALIQ_COFINS = objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_Aliquota;
                    // Quantity-based COFINS fields are likewise always zero.
                    registroC170.QUANT_BC_COFINS = Decimal.Zero;
                    registroC170.ALIQ_COFINS_QUANT = Decimal.Zero;
                    registroC170.VL_COFINS = objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_Valor;
                    // The accounting account comes from the item's CFOP record, so all items with
                    // the same CFOP share one COD_CTA.
                    registroC170.COD_CTA = objNota_Fiscal_Terceiros_Item.CFOPP.Codigo_Conta_Contabil;

                    //Registro 0200
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objNota_Fiscal_Terceiros_Item.Codigo))
                    {
                        // The 0200 is keyed by the item code and filled from its Produto. The
                        // first document that uses a code decides the description, GTIN and NCM
                        // written for it.
                        Registro_0200 objRegistro_0200 = new Registro_0200();
                        objRegistro_0200.COD_ITEM = objNota_Fiscal_Terceiros_Item.Codigo;
                        objRegistro_0200.DESCR_ITEM = objNota_Fiscal_Terceiros_Item.Descricao;
                        // The barcode is the product's GTIN as stored.
                        objRegistro_0200.COD_BARRA = objNota_Fiscal_Terceiros_Item.Produto.Codigo_GTIN;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        // UNID_INV is the product's own unit, which is registered in 0190 just
                        // below.
                        objRegistro_0200.UNID_INV = objNota_Fiscal_Terceiros_Item.Produto.Unidade_Medida.ID;
                        // TIPO_ITEM is read from the product's SPED item type.
                        objRegistro_0200.TIPO_ITEM = objNota_Fiscal_Terceiros_Item.Produto.SPED_Tipo_Item.Tipo;
                        objRegistro_0200.COD_NCM = objNota_Fiscal_Terceiros_Item.Produto.NCM;
                        objRegistro_0200.EX_IPI = string.Empty;
                        // COD_GEN is the first two digits of the NCM. For example, NCM "84713012"
                        // gives "84".
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal_Terceiros_Item.Produto.NCM, 2);
                        // Service list code, previous item code and EX_IPI are always empty.
                        objRegistro_0200.COD_LST = string.Empty;
                        // ALIQ_ICMS is the product's registered rate, not the credit rate of this
                        // note's item.
                        objRegistro_0200.ALIQ_ICMS = objNota_Fiscal_Terceiros_Item.Produto.ICMS_Aliquota;
                        objRegistro_0200.CEST = objNota_Fiscal_Terceiros_Item.Produto.Codigo_CEST;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        //Unidade
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Fiscal_Terceiros_Item.Produto.Unidade_Medida.ID))
                        {
                            // This check runs only when the 0200 is first created. A product seen
                            // again later does not re-run it, which is harmless because its unit
                            // was registered the first time.
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objNota_Fiscal_Terceiros_Item.Produto.Unidade_Medida.ID, objNota_Fiscal_Terceiros_Item.Produto.Unidade_Medida.Nome));
                        }
                    }

                    //Registro 0400
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(objNota_Fiscal_Terceiros_Item.TipoMovimento.Codigo))
                    {
                        // One 0400 per movement-type code. The first item that uses a code
                        // supplies its Natureza_Operacao text.
                        Registro_0400 objRegistro_0400 = new Registro_0400();
                        objRegistro_0400.COD_NAT = objNota_Fiscal_Terceiros_Item.TipoMovimento.Codigo;
                        objRegistro_0400.DESCR_NAT = objNota_Fiscal_Terceiros_Item.TipoMovimento.Natureza_Operacao;

                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
                    }

                    // The C170 is attached only after its block-0 references are registered, so
                    // each code it uses already has its 0200, 0190 and 0400.
                    registroC100.Registros_C170.Add(registroC170);
                }

                //Informaçãoes Complementares
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar objNota_Fiscal_Terceiros_Informacao_Complementar in objNota_Fiscal_Terceiros.Informacoes_Complementares)
                {
                    //Registro 0450
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objNota_Fiscal_Terceiros_Informacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo))
                    {
                        // One 0450 per complementary-text code. The first document that uses a
                        // code supplies its text.
                        Registro_0450 objRegistro_0450 = new Registro_0450();
                        objRegistro_0450.COD_INF = objNota_Fiscal_Terceiros_Informacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // The 0450 text is cut to 255 characters. The C110 text below is not cut.
                        objRegistro_0450.TXT = Texto.Pegar_Esquerda(objNota_Fiscal_Terceiros_Informacao_Complementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
                    }

                    // Every link gives its own C110, even when several links on one note share a
                    // COD_INF.
                    Registro_C110 objRegistro_C110 = new Registro_C110();
                    objRegistro_C110.COD_INF = objNota_Fiscal_Terceiros_Informacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                    // TXT_COMPL is the link's own Descricao_Complementar, not the shared 0450
                    // text.
                    objRegistro_C110.TXT_COMPL = objNota_Fiscal_Terceiros_Informacao_Complementar.Descricao_Complementar;

                    registroC100.Registros_C110.Add(objRegistro_C110);
                }

                //Referenciados
                foreach (clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada in objNota_Fiscal_Terceiros.Notas_Fiscais_Referenciadas)
                {
                    // Each referenced note produces exactly one C113 on this C100.
                    Registro_C113 objRegistro_C113 = new Registro_C113();

                    // sCOD_PART is reused for the referenced participant. The C100 above has
                    // already copied the issuer's key, so reusing the variable leaves that C100
                    // unchanged.
                    sCOD_PART = string.Empty;
                    // When a reference has both an own note and a third-party note, the own note
                    // wins. When it has neither, an empty C113 is still added.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                    {
                        // For an own note the direction follows its movement type: Entrada gives
                        // ENTRADA, and any other type gives SAIDA.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                        {
                            objRegistro_C113.IND_OPER = eIND_OPER.ENTRADA;
                        }
                        else
                        {
                            objRegistro_C113.IND_OPER = eIND_OPER.SAIDA;
                        }
                        // An own note is always marked as own issue. A third-party reference, in
                        // the branch further down, is marked TERCEIROS.
                        objRegistro_C113.IND_EMIT = eIND_EMIT.PROPRIA;

                        // With the option off, a supplier whose Codigo is 45 gives "F45". That is
                        // the same form the header rows use, so a reference to a participant
                        // already in the file reuses its 0150.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        {
                            // With the CNPJ option, a company's code is read from the CNPJ property
                            // and a person's from the CPF property.
                            if (!bUsar_CNPJ_Cod_Participante) sCOD_PART = string.Format("F{0}", objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo);
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica) sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                            else sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                        }
                        else
                        {
                            // Any destination not flagged Eh_Fornecedor takes the customer branch
                            // for the key.
                            if (!bUsar_CNPJ_Cod_Participante) sCOD_PART = string.Format("C{0}", objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo);
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica) sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                            else sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                        }

                        objRegistro_C113.COD_PART = sCOD_PART;
                        // The model comes from the own note's fiscal series and is padded to two
                        // digits. For example, "55" stays "55" and "1" becomes "01".
                        objRegistro_C113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
                        objRegistro_C113.SER = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                        // SUB is always empty for references.
                        objRegistro_C113.SUB = string.Empty;
                        // Same number rule as C100: the last 9 characters, digits only. For
                        // example, "000045" gives 45.
                        objRegistro_C113.NUM_DOC = Convert.ToInt32(
                               CALTARIX.Funcoes.Texto.Pegar_Numeros(
                               CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Numero, 9)));
                        // DT_DOC is the referenced note's issue date, not the date of the C100
                        // that refers to it.
                        objRegistro_C113.DT_DOC = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Data_Emissao;
                        // The access key from the electronic note is preferred. If it is absent or
                        // blank, the key typed in manually is used.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null &&
                        !string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                            objRegistro_C113.CHV_DOCe = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        else objRegistro_C113.CHV_DOCe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;

                        //Registro 0150
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                        {
                            // This 0150 is filled from objects already held by the referenced
                            // note, with no Carregar call as in the header branch.
                            Registro_0150 objRegistro_0150 = new Registro_0150();

                            // The prefix was chosen by Eh_Fornecedor, but the record is filled by
                            // Eh_Cliente first. If neither flag is set, an empty 0150 is still
                            // added.
                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                            {
                                // COD_PART is set only inside a branch, so when neither flag is
                                // set the record added below has no key.
                                objRegistro_0150.COD_PART = sCOD_PART;
                                objRegistro_0150.NOME = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        objRegistro_0150.COD_PAIS = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                // CNPJ and CPF are both copied as stored, the same as the
                                // header-issuer records.
                                objRegistro_0150.CNPJ = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                objRegistro_0150.CPF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                objRegistro_0150.IE = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    objRegistro_0150.COD_MUN = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    objRegistro_0150.COD_MUN = string.Empty;
                                }

                                objRegistro_0150.SUFRAMA = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                objRegistro_0150.END_ = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                            {
                                objRegistro_0150.COD_PART = sCOD_PART;
                                objRegistro_0150.NOME = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        objRegistro_0150.COD_PAIS = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                objRegistro_0150.CNPJ = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                objRegistro_0150.CPF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                objRegistro_0150.IE = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    objRegistro_0150.COD_MUN = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    objRegistro_0150.COD_MUN = string.Empty;
                                }

                                objRegistro_0150.SUFRAMA = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                objRegistro_0150.END_ = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                            }

                            // Added whether or not a branch filled it, so the key is marked as
                            // present in the file from here on.
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                        }
                    }
                    else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                    {
                        // A referenced third-party note is always an entry issued by a third
                        // party, whatever its own movement type.
                        objRegistro_C113.IND_OPER = eIND_OPER.ENTRADA;
                        objRegistro_C113.IND_EMIT = eIND_EMIT.TERCEIROS;

                        // Third-party references take the participant from Emitente, the issuer,
                        // while own-note references take it from Destinatario.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                        {
                            if (!bUsar_CNPJ_Cod_Participante) sCOD_PART = string.Format("F{0}", objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo);
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica) sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            else sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                        }
                        else
                        {
                            if (!bUsar_CNPJ_Cod_Participante) sCOD_PART = string.Format("C{0}", objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo);
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica) sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            else sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                        }

                        objRegistro_C113.COD_PART = sCOD_PART;
                        // Model and series come from the referenced third-party note itself. The
                        // model is padded to two digits and the series is copied as stored.
                        objRegistro_C113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID, 2);
                        objRegistro_C113.SER = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie;
                        objRegistro_C113.SUB = string.Empty;
                        objRegistro_C113.NUM_DOC = Convert.ToInt32(
                               CALTARIX.Funcoes.Texto.Pegar_Numeros(
                               CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero, 9)));
                        // DT_DOC is the referenced note's issue date.
                        objRegistro_C113.DT_DOC = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao;
                        // Same preference as the own-note branch: the stored key if present and
                        // not blank, otherwise Chave_Acesso_Manual.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso != null &&
                        !string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                            objRegistro_C113.CHV_DOCe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        else objRegistro_C113.CHV_DOCe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;

                        //Registro 0150
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                        {
                            // Filled from the Emitente objects already held by the referenced
                            // note, checking Eh_Cliente before Eh_Fornecedor.
                            Registro_0150 objRegistro_0150 = new Registro_0150();

                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                objRegistro_0150.COD_PART = sCOD_PART;
                                objRegistro_0150.NOME = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        objRegistro_0150.COD_PAIS = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                objRegistro_0150.CNPJ = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                objRegistro_0150.CPF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                objRegistro_0150.IE = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    objRegistro_0150.COD_MUN = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    objRegistro_0150.COD_MUN = string.Empty;
                                }

                                objRegistro_0150.SUFRAMA = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                objRegistro_0150.END_ = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                objRegistro_0150.COD_PART = sCOD_PART;
                                objRegistro_0150.NOME = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        objRegistro_0150.COD_PAIS = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                objRegistro_0150.CNPJ = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                objRegistro_0150.CPF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                objRegistro_0150.IE = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    objRegistro_0150.COD_MUN = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    objRegistro_0150.COD_MUN = string.Empty;
                                }

                                objRegistro_0150.SUFRAMA = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                objRegistro_0150.END_ = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                objRegistro_0150.NUM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                objRegistro_0150.COMPL = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                objRegistro_0150.BAIRRO = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                            }

                            // The key is marked present from here on, so later references or
                            // header rows for the same participant skip it.
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                        }
                    }

                    // Added whichever branch ran, including neither, so the C100 has as many C113
                    // records as the note has references.
                    registroC100.Registros_C113.Add(objRegistro_C113);
                }

                //Cria o registro C190                
                sSQL_Comando = new StringBuilder();
                // C190 groups the items by full CST, CFOP and credit rate, so each combination
                // gives one summary line.
                sSQL_Comando.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                // VL_OPR adds to the goods value: freight, finance charges, insurance, ST and IPI,
                // and then takes off the discount. For example, 10 × 5.00 + 2.00 freight + 1.00
                // IPI − 3.00 discount gives 50.00.
                sSQL_Comando.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                // ICMS base and value in each group are credit sums, matching the C170 fields of
                // the same items.
                sSQL_Comando.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                sSQL_Comando.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                // ICMS_ST_Valor sums fiit_subst_trib_rate, the same column that is added into
                // VL_OPR. The ST base sums a different column.
                sSQL_Comando.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                sSQL_Comando.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                // A constant zero column. The reduction reported below is computed in code
                // instead.
                sSQL_Comando.Append("   0 AS ICMS_Reducao_Valor,");
                // IPI_Valor is the IPI credit sum, while VL_OPR above adds the full charged IPI in
                // fiit_ipi_valor.
                sSQL_Comando.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                sSQL_Comando.Append("FROM Fiscal_Document_In_Item ");
                // The document key is quoted and its quotes doubled because it sits inside a SQL
                // string literal.
                sSQL_Comando.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", dr["fiin_pkey"].ToString().Replace("'", "''"));
                // The CST concatenation in GROUP BY must match the expression in the SELECT list.
                // Otherwise the query is rejected.
                sSQL_Comando.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");
                // One summary query runs per document, so a period with N documents runs N extra
                // queries in this pass.
                DataSet dsResumoItens = objConexao.Carregar_DataSet(sSQL_Comando.ToString());
                foreach (DataRow drResumoItem in dsResumoItens.Tables[0].Rows)
                {
                    Registro_C190 registroC190 = new Registro_C190();
                    // With SQL Server's default null handling, a NULL in either CST column makes
                    // the joined CST NULL, and ToString on that DBNull gives an empty string.
                    registroC190.CST_ICMS = drResumoItem["CST"].ToString();
                    // Only the digits of the classification key are kept for the CFOP. For
                    // example, "1.102" becomes "1102".
                    registroC190.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(drResumoItem["fiit_clas_fkey"].ToString());
                    // The rate is one of the grouping keys, so the same CST and CFOP at two credit
                    // rates give two C190 lines.
                    registroC190.ALIQ_ICMS = Convert.ToDecimal(drResumoItem["fiit_icms_credito_aliquota"]);
                    // VL_OPR comes straight from the grouped sum and is not checked against C100's
                    // VL_DOC.
                    registroC190.VL_OPR = Convert.ToDecimal(drResumoItem["VL_OPR"]);
                    registroC190.VL_BC_ICMS = Convert.ToDecimal(drResumoItem["ICMS_BC"]);
                    registroC190.VL_ICMS = Convert.ToDecimal(drResumoItem["ICMS_Valor"]);
                    // ST base and value per group are item sums, while C100's ST fields come from
                    // the header columns.
                    registroC190.VL_BC_ICMS_ST = Convert.ToDecimal(drResumoItem["ICMS_ST_BC"]);
                    registroC190.VL_ICMS_ST = Convert.ToDecimal(drResumoItem["ICMS_ST_Valor"]);

                    // The base reduction is reported only for CSTs ending in 20 or 70, and only
                    // when the base is below the operation value. For example, a VL_OPR of 1000
                    // with a base of 600 gives a VL_RED_BC of 400. Any other CST ending gives
                    // zero.
                    if (Convert.ToDecimal(drResumoItem["ICMS_BC"]) < Convert.ToDecimal(drResumoItem["VL_OPR"]))
                    {
                        if (CALTARIX.Funcoes.Texto.Pegar_Direita(drResumoItem["CST"].ToString(), 2) == "20" ||
                            CALTARIX.Funcoes.Texto.Pegar_Direita(drResumoItem["CST"].ToString(), 2) == "70")
                        {
                            registroC190.VL_RED_BC = Convert.ToDecimal(drResumoItem["VL_OPR"]) - Convert.ToDecimal(drResumoItem["ICMS_BC"]);
                        }
                        else registroC190.VL_RED_BC = Decimal.Zero;
                    }
                    else
                    {
                        registroC190.VL_RED_BC = Decimal.Zero;
                    }

                    // VL_IPI per group is the credit sum, so groups with no IPI credit show zero
                    // even when IPI was charged.
                    registroC190.VL_IPI = Convert.ToDecimal(drResumoItem["IPI_Valor"]);
                    registroC190.COD_OBS = string.Empty;

                    // Each group becomes one C190 on this C100.
                    registroC100.Registros_C190.Add(registroC190);

                }

                // C100 is added only after all its children are attached. An exception earlier in
                // this iteration leaves the document out of the file, though some 0150, 0200 or
                // 0400 records may already have been added.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(registroC100);
            }

            // The first pass's rows are released here, before dsTemporario is reassigned to the
            // second query's result.
            dsTemporario.Dispose();
            dsTemporario = null;

            // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            //Bloco C500 - Telefone e Gás (0150, 0200, C590)
            // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);

            // The second header query repeats the first one's columns, joins and window. It adds
            // five id columns for C500 and leaves out the IPI credit sum.
            sSQL_Comando = new StringBuilder();
            sSQL_Comando.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sSQL_Comando.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sSQL_Comando.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sSQL_Comando.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sSQL_Comando.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            // These are the consumer-class, connection-type and voltage-group ids used only by
            // C500.
            sSQL_Comando.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
            //Pis
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            //Cofins
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            //ICMS
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            // No IPI credit column is read, so C500 carries no IPI value.
            sSQL_Comando.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
            sSQL_Comando.Append("FROM Fiscal_Document_In ");
            sSQL_Comando.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sSQL_Comando.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sSQL_Comando.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Same date window and the same 00:00:00 to 23:59:59 widening as the first pass.
            sSQL_Comando.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // These are the utility-bill models, kept out of the first query so the same document
            // never appears as both C100 and C500.
            sSQL_Comando.Append("    AND fiin_fimo_fkey IN ('6', '28', '29')");
            // Same branch filter as the first pass, with the quotes doubled for the SQL literal.
            sSQL_Comando.AppendFormat("    AND fiin_site = '{0}'", Convert.ToString(objFilialEspecifica.ID).Replace("'", "''"));
            // dsTemporario now holds only bill rows. The first pass's DataSet was disposed above.
            dsTemporario = objConexao.Carregar_DataSet(sSQL_Comando.ToString());

            iCont = 0;
            // Each bill row yields one C500 with its C590 summaries.
            foreach (DataRow dr in dsTemporario.Tables[0].Rows)
            {
                // The counter was reset before this loop, so progress runs 1 to N over the bill
                // rows only.
                OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", ++iCont, dsTemporario.Tables[0].Rows.Count);

                string sCOD_PART = string.Empty;
                string sJuridico_Fisico = string.Empty;

                // Same issuer rule as the first pass: a blank Cust_Pkey means the distributor
                // issued the bill.
                if (dr["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // Keys use the same forms as the first pass, so a supplier of both goods
                        // and utilities maps to one 0150.
                        sCOD_PART = string.Format("F{0}", dr["dist_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["dist_docu_01"].ToString());
                    }

                    sJuridico_Fisico = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("C{0}", dr["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["cust_docu_01"].ToString());
                    }


                    sJuridico_Fisico = "C";
                }

                // The lookup sees records added by the first pass too, so a participant already
                // written there is not written again.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART))
                {
                    //Adiciona 0150
                    Registro_0150 registro0150 = new Registro_0150();

                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sJuridico_Fisico, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = dr["Cust_Pkey"].ToString();

                        // When Carregar returns false, the record added below has every field
                        // unset, the same as in the first pass.
                        if (objCliente.Carregar())
                        {
                            registro0150.COD_PART = sCOD_PART;
                            registro0150.NOME = objCliente.Razao_Social;

                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    registro0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    registro0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                registro0150.COD_PAIS = string.Empty;
                            }

                            registro0150.CNPJ = objCliente.CNPJ;
                            registro0150.CPF = objCliente.CPF;
                            registro0150.IE = objCliente.IE_RG;

                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                registro0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                registro0150.COD_MUN = string.Empty;
                            }

                            registro0150.SUFRAMA = objCliente.SUFRAMA;
                            registro0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            registro0150.NUM = objCliente.Endereco_Comercial.Numero;
                            registro0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            registro0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sJuridico_Fisico, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = dr["Dist_Pkey"].ToString();

                        if (objFornecedor.Carregar())
                        {
                            registro0150.COD_PART = sCOD_PART;
                            registro0150.NOME = objFornecedor.Razao_Social;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    registro0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    registro0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                registro0150.COD_PAIS = string.Empty;
                            }

                            registro0150.CNPJ = objFornecedor.CNPJ;
                            registro0150.CPF = objFornecedor.CPF;
                            registro0150.IE = objFornecedor.IE_RG;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                registro0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                registro0150.COD_MUN = string.Empty;
                            }

                            registro0150.SUFRAMA = objFornecedor.SUFRAMA;
                            registro0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            registro0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            registro0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            registro0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }

                    // Added outside the Carregar check, the same as in the first pass.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(registro0150);
                }

                //Busca documento fiscal
                clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota_Fiscal_Terceiros.Pkey = dr["fiin_pkey"].ToString();

                // Loaded by the same key as the header row. C500's header fields below are still
                // read from dr.
                objNota_Fiscal_Terceiros.Carregar();

                Registro_C500 registroC500 = new Registro_C500();
                // Every C500 here is an entry issued by a third party and marked as regular.
                registroC500.IND_OPER = eIND_OPER.ENTRADA;
                registroC500.IND_EMIT = eIND_EMIT.TERCEIROS;
                registroC500.COD_PART = sCOD_PART;
                // The model key is padded to two digits. For example, "6" becomes "06" and "28"
                // stays "28".
                registroC500.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(dr["fiin_fimo_fkey"].ToString(), 2);
                registroC500.COD_SIT = eCOD_SIT.DOCUMENTO_REGULAR;
                registroC500.SER = dr["fiin_type"].ToString();
                // SUB is always empty for these bills.
                registroC500.SUB = string.Empty;
                // "6" is checked both plain and padded. Any model outside 6, 28 and 29 leaves
                // COD_CONS unset. The sctpl and scgrt ids are copied for every model.
                if (dr["fiin_fimo_fkey"].ToString() == "6" || dr["fiin_fimo_fkey"].ToString() == "06") registroC500.COD_CONS = dr["fiin_sccee_id"].ToString();
                else if (dr["fiin_fimo_fkey"].ToString() == "28") registroC500.COD_CONS = dr["fiin_sccgs_id"].ToString();
                else if (dr["fiin_fimo_fkey"].ToString() == "29") registroC500.COD_CONS = dr["fiin_sccag_id"].ToString();
                // Same number rule as C100: the last 9 characters, digits only, then parsed as an
                // int.
                registroC500.NUM_DOC = Convert.ToInt32(
                       CALTARIX.Funcoes.Texto.Pegar_Numeros(
                       CALTARIX.Funcoes.Texto.Pegar_Direita(dr["fiin_code"].ToString(), 9)));
                registroC500.DT_DOC = Convert.ToDateTime(dr["fiin_date"]);
                registroC500.DT_E_S = Convert.ToDateTime(dr["fiin_in___date"]);
                // VL_DOC and VL_FORN both take fiin_valu. For example, a bill of 250.00 reports
                // 250.00 in both fields.
                registroC500.VL_DOC = Convert.ToDecimal(dr["fiin_valu"]);
                registroC500.VL_DESC = Convert.ToDecimal(dr["fiin_disc_valu"]);
                // The supplied value is taken as the full document value, and the amounts for
                // non-taxed services and third parties are fixed at zero.
                registroC500.VL_FORN = Convert.ToDecimal(dr["fiin_valu"]);
                registroC500.VL_SERV_NT = Decimal.Zero;
                registroC500.VL_TERC = Decimal.Zero;
                // VL_DA comes from the header's other-expenses column.
                registroC500.VL_DA = Convert.ToDecimal(dr["fiin_disp_valu"]);
                // ICMS base and value are the summed item credits, the same source as C100's.
                registroC500.VL_BC_ICMS = Convert.ToDecimal(dr["Credito_ICMS_Base"]);
                registroC500.VL_ICMS = Convert.ToDecimal(dr["Credito_ICMS"]);
                // ST base and value come from the header's fiin_tax4 columns.
                registroC500.VL_BC_ICMS_ST = Convert.ToDecimal(dr["fiin_tax4_basi"]);
                registroC500.VL_ICMS_ST = Convert.ToDecimal(dr["fiin_tax4_valu"]);
                // COD_INF is always empty, and no C110-style text is attached to bills.
                registroC500.COD_INF = string.Empty;
                // PIS and COFINS are the summed item credit values.
                registroC500.VL_PIS = Convert.ToDecimal(dr["Credito_PIS"]);
                registroC500.VL_COFINS = Convert.ToDecimal(dr["Credito_COFINS"]);
                // Connection type and voltage group are copied as text. A NULL column gives an
                // empty string through DBNull's ToString.
                registroC500.TP_LIGACAO = dr["fiin_sctpl_id"].ToString();
                registroC500.COD_GRUPO_TENSAO = dr["fiin_scgrt_id"].ToString();

                //Cria o registro C590                
                sSQL_Comando = new StringBuilder();
                // This is the same grouping and VL_OPR formula as the C190 query, so the C500
                // summary lines add up the same way as C190. IPI_Valor is read but not used by
                // C590.
                sSQL_Comando.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                // VL_OPR still adds the charged IPI, even though C590 has no IPI field of its own.
                sSQL_Comando.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                sSQL_Comando.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                sSQL_Comando.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                sSQL_Comando.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                sSQL_Comando.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                sSQL_Comando.Append("   0 AS ICMS_Reducao_Valor,");
                sSQL_Comando.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                sSQL_Comando.Append("FROM Fiscal_Document_In_Item ");
                // The bill key is quoted with its quotes doubled, the same as in the C190 query.
                sSQL_Comando.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", dr["fiin_pkey"].ToString().Replace("'", "''"));
                sSQL_Comando.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");
                // One summary query runs per bill, the same as one per note in the first pass.
                DataSet dsResumoItens = objConexao.Carregar_DataSet(sSQL_Comando.ToString());
                foreach (DataRow drResumoItem in dsResumoItens.Tables[0].Rows)
                {
                    Registro_C590 registroC590 = new Registro_C590();
                    registroC590.CST_ICMS = drResumoItem["CST"].ToString();
                    // The digits of the classification key give the CFOP. For example, "1.253"
                    // gives "1253".
                    registroC590.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(drResumoItem["fiit_clas_fkey"].ToString());
                    // The rate is a grouping key, so one CST and CFOP at two rates give two C590
                    // lines.
                    registroC590.ALIQ_ICMS = Convert.ToDecimal(drResumoItem["fiit_icms_credito_aliquota"]);
                    registroC590.VL_OPR = Convert.ToDecimal(drResumoItem["VL_OPR"]);
                    registroC590.VL_BC_ICMS = Convert.ToDecimal(drResumoItem["ICMS_BC"]);
                    registroC590.VL_ICMS = Convert.ToDecimal(drResumoItem["ICMS_Valor"]);
                    registroC590.VL_BC_ICMS_ST = Convert.ToDecimal(drResumoItem["ICMS_ST_BC"]);
                    registroC590.VL_ICMS_ST = Convert.ToDecimal(drResumoItem["ICMS_ST_Valor"]);

                    // Same reduction rule as C190. For example, CST "020" with VL_OPR 500 and a
                    // base of 500 gives zero, because the base is not below the operation value.
                    if (Convert.ToDecimal(drResumoItem["ICMS_BC"]) < Convert.ToDecimal(drResumoItem["VL_OPR"]))
                    {
                        if (CALTARIX.Funcoes.Texto.Pegar_Direita(drResumoItem["CST"].ToString(), 2) == "20" ||
                            CALTARIX.Funcoes.Texto.Pegar_Direita(drResumoItem["CST"].ToString(), 2) == "70")
                        {
                            registroC590.VL_RED_BC = Convert.ToDecimal(drResumoItem["VL_OPR"]) - Convert.ToDecimal(drResumoItem["ICMS_BC"]);
                        }
                        else registroC590.VL_RED_BC = Decimal.Zero;
                    }
                    else
                    {
                        registroC590.VL_RED_BC = Decimal.Zero;
                    }

                    // COD_OBS is always empty.
                    registroC590.COD_OBS = string.Empty;

                    // Each group becomes one C590 on this C500.
                    registroC500.Registros_C590.Add(registroC590);

                }

                // The C500 is appended only after all its C590 children are attached. An exception
                // earlier in the iteration leaves the bill out of the file.
                objSped.Registro_0000.Registro_C001.Registros_C500.Add(registroC500);

            }

            // Credits from C500 bills are not added to dCreditos_ICMS. Only C170 items feed the
            // E110 totals.
            dsTemporario.Dispose();
            // Clearing the reference after Dispose leaves no handle to the second pass's rows once
            // the method returns.
            dsTemporario = null;
        }
    }
}
