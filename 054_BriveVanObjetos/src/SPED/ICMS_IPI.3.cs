/*
 * Builds the third-party entry documents of block C of an EFD ICMS/IPI file for one branch and
 * period, adding records to the shared objSped tree. A first pass reads inbound fiscal documents
 * of models 1, 1B, 4 and 55 and loads each as a note object. Each such note becomes a C100 with
 * C110, C113, C140/C141, C170 and C190 children. A second pass reads models 6, 28 and 29 and turns
 * each into a C500 with C590 children. Along the way, participants, units, products, operation
 * natures and complementary information are registered in block 0 (0150, 0190, 0200, 0400, 0450)
 * only when their code is not already present, and item ICMS and IPI credits are added to totals
 * the caller passes by reference.
 */
using System;
using System.Data;
using System.Text;
using EVRANO;
using EVRANO.SPED;
using Funcoes = EVRANO.Funcoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        #region Blocos

        /// <summary>
        /// Runs two query-driven passes and returns nothing. Each row becomes one C100 or one C500
        /// under objSped.Registro_0000.Registro_C001, and the only other output is the change to
        /// the ref totals. Of the four ref totals, only dCreditos_ICMS and dCreditos_IPI are
        /// changed here, by each C170 item's credited ICMS and IPI. The caller can therefore keep
        /// summing into the same variables across several builders. bUsar_CNPJ_Cod_Participante
        /// switches every participant code between a prefixed internal code and the digits of a tax
        /// document number.
        /// </summary>
        private static void MontaSped_Bloco_C_NF_Terceiros(ConexaoSqlClient objConexao,
            EVRANO.SPED.EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final,
            ref double dDebitos_ICMS, ref double dCreditos_ICMS, ref double dDebitos_IPI, ref double dCreditos_IPI,
            bool bUsar_CNPJ_Cod_Participante)
        {
            // Holds the header query result. The first pass uses it for models 1, 1B, 4 and 55;
            // the same variable is reused for models 6, 28 and 29 after the first set is disposed.
            DataSet objDataSet;
            // Holds the per-document grouping result that feeds C190 and C590. A new set is loaded
            // for every document row of either pass.
            DataSet objDataSetAux;
            StringBuilder stbQuery = new StringBuilder();
            // Text of the per-document grouping query, rebuilt from scratch for each document.
            StringBuilder objStb;
            // Reset to empty before each item, so an item with neither an origin nor a CST does
            // not carry over the previous item's value.
            string strCST_ICMS = string.Empty;
            // Progress counter, set back to zero before each pass so that each pass reports its
            // position against its own row count.
            int iIndice_Atual = 0;

            // The 0, 0 pair announces the stage with no progress yet, before the first query runs.
            OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);

            #region Montando Query

            // Selects each inbound document with its supplier and optional customer codes and
            // documents. It also selects five correlated sums over the document's items. The C100
            // totals for ICMS base, ICMS, IPI, PIS and COFINS therefore come from the item credit
            // columns, not from the header tax columns.
            stbQuery = new StringBuilder();
            stbQuery.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            stbQuery.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            stbQuery.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            stbQuery.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            stbQuery.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            stbQuery.Append("FROM Fiscal_Document_In ");
            stbQuery.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            // Distributor is an inner join, so a document whose supplier row is missing drops out
            // of the result. Customer is a left join, and its key comes back as an empty string
            // through the ISNULL above when there is no customer.
            stbQuery.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            stbQuery.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // The range is closed at both ends at day granularity: the start date counts from
            // midnight and the end date up to 23:59:59. A period from the first to the thirtieth
            // of a month therefore includes entries made late on the thirtieth. Any time part of
            // the two parameters is ignored. Filtering is on the entry date fiin_in___date, not on
            // the issue date fiin_date.
            stbQuery.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only these model codes go to C100. The models reported as C500 are selected by the
            // second query further down.
            stbQuery.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
            // Restricts the documents to the branch in objFilialEspecifica. Calling once per
            // branch gives separate sets of records for each branch.
            stbQuery.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            #endregion

            // Carregar_DataSet runs the text as built. Only the first table of the returned set is
            // read below.
            objDataSet = objConexao.Carregar_DataSet(stbQuery.ToString());

            iIndice_Atual = 0;
            // Each row is one document. The participant is settled first, then the note is loaded
            // and mapped to a C100.
            foreach (DataRow drAux in objDataSet.Tables[0].Rows)
            {
                // iIndice_Atual += 1 increments before the value is passed, so the first row
                // reports 1 of N and the last row reports N of N.
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", iIndice_Atual += 1, objDataSet.Tables[0].Rows.Count);

                // The participant key is used as COD_PART in C100 and 0150, and as the lookup key
                // for Existe_Registro_0150.
                string strCodigo_Pessoa = string.Empty;
                // One-letter marker, "C" or "F", that picks which loader fills the 0150 record
                // below.
                string strTipo_Pessoa = string.Empty;

                // An empty Cust_Pkey means the supplier is the participant. Any non-empty customer
                // key makes the customer the participant, even though a supplier is always joined
                // to the row.
                if (drAux["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    // With the flag off, the code is the supplier code prefixed by F, so dist_code
                    // 123 gives "F123". With it on, only the digits of dist_docu_01 are kept, so
                    // "12.345-6" gives "123456". In that mode, the same digits reached through a
                    // customer and through a supplier map to one participant code.
                    if (!bUsar_CNPJ_Cod_Participante)
                    { strCodigo_Pessoa = string.Format("F{0}", drAux["dist_code"].ToString()); }
                    else
                    { strCodigo_Pessoa = Funcoes.Texto.Pegar_Numeros(drAux["dist_docu_01"].ToString()); }

                    strTipo_Pessoa = "F";
                }
                else
                {
                    // Customer codes take the same two forms: a C prefix on cust_code, such as
                    // "C45", or the digits of cust_docu_01.
                    if (!bUsar_CNPJ_Cod_Participante)
                    { strCodigo_Pessoa = string.Format("C{0}", drAux["cust_code"].ToString()); }
                    else
                    { strCodigo_Pessoa = Funcoes.Texto.Pegar_Numeros(drAux["cust_docu_01"].ToString()); }

                    // Only the first character of this marker is tested below.
                    strTipo_Pessoa = "C";
                }

                //Verifica se clientee ou Fornecedor já foi registrado no bloco
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCodigo_Pessoa))
                {
                    // A 0150 is built only when the code is new to the file. Because objSped is
                    // shared, a participant already added by an earlier document, or by another
                    // builder writing to the same file, is not repeated.
                    EVRANO.SPED.ICMS_IPI.Registro_0150 Registro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();
                    // Pegar_Esquerda(strTipo_Pessoa, 1) compares just the first character. It
                    // picks the customer or supplier branch according to the marker set above.
                    if (Funcoes.Texto.Pegar_Esquerda(strTipo_Pessoa, 1) == "C")
                    {
                        // The customer is reloaded from the database by its key. Its fields are
                        // copied into the record only when Carregar returns true.
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = drAux["Cust_Pkey"].ToString();

                        if (objCliente.Carregar())
                        {
                            // COD_PART is the same code that was looked up, so a later
                            // Existe_Registro_0150 with this code finds the record.
                            Registro_0150.COD_PART = strCodigo_Pessoa;
                            Registro_0150.NOME = objCliente.Razao_Social;

                            // The country code needs both the city and its country. If either is
                            // missing, the field is set to an empty string rather than left unset.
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

                            // CNPJ and CPF are copied as stored on the customer, without taking
                            // only the digits as the participant code does.
                            Registro_0150.CNPJ = objCliente.CNPJ;
                            Registro_0150.CPF = objCliente.CPF;
                            Registro_0150.IE = objCliente.IE;

                            // The municipality code also depends on the city being present, with
                            // the same empty-string fallback.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                Registro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                Registro_0150.COD_MUN = string.Empty;
                            }

                            // The remaining address fields are copied directly from the commercial
                            // address, with no null fallback.
                            Registro_0150.SUFRAMA = objCliente.SUFRAMA;
                            Registro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            Registro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            Registro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            Registro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(strTipo_Pessoa, 1) == "F")
                    {
                        // The supplier branch has the same shape as the customer branch, but loads
                        // by Dist_Pkey.
                        clsFornecedor objForne = new clsFornecedor(null, objConexao);
                        objForne.ID = drAux["Dist_Pkey"].ToString();

                        if (objForne.Carregar())
                        {
                            Registro_0150.COD_PART = strCodigo_Pessoa;
                            Registro_0150.NOME = objForne.Razao_Social;

                            if (objForne.Endereco_Comercial.Cidade != null)
                            {
                                if (objForne.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    Registro_0150.COD_PAIS = objForne.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                            Registro_0150.CNPJ = objForne.CNPJ;
                            Registro_0150.CPF = objForne.CPF;
                            Registro_0150.IE = objForne.IE;

                            if (objForne.Endereco_Comercial.Cidade != null)
                            {
                                Registro_0150.COD_MUN = objForne.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                Registro_0150.COD_MUN = string.Empty;
                            }

                            Registro_0150.SUFRAMA = objForne.SUFRAMA;
                            Registro_0150.END_ = objForne.Endereco_Comercial.Logradouro;
                            Registro_0150.NUM = objForne.Endereco_Comercial.Numero;
                            Registro_0150.COMPL = objForne.Endereco_Comercial.Complemento;
                            Registro_0150.BAIRRO = objForne.Endereco_Comercial.Bairro;
                        }
                    }

                    // Added after whichever branch ran, so the 0150 exists in the file before the
                    // C100 that refers to it through COD_PART.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                }

                // The full note object is loaded by key because C140/C141, C170, C110 and C113
                // come from its collections and the payment indicator comes from its own method,
                // none of which is in the query row.
                clsNota_Fiscal_Terceiros objNota =
                    new clsNota_Fiscal_Terceiros(null, objConexao);
                // The key is the same fiin_pkey that the grouping query for C190 filters on
                // further down.
                objNota.Pkey = drAux["fiin_pkey"].ToString();
                objNota.Carregar();

                EVRANO.SPED.ICMS_IPI.Registro_C100 Registro_C100 = new EVRANO.SPED.ICMS_IPI.Registro_C100();

                // Every C100 in this pass is marked as an entry issued by third parties with
                // regular status. These values are fixed here and are not read from the row.
                Registro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.ENTRADA;
                Registro_C100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TERCEIROS;
                Registro_C100.COD_PART = strCodigo_Pessoa;
                // The model code from fiin_fimo_fkey is passed through Preencher_Zeros with width
                // 2, in line with the two-character codes listed for this region (01, 1B, 04, 55).
                Registro_C100.COD_MOD = Funcoes.Texto.Preencher_Zeros(drAux["fiin_fimo_fkey"].ToString(), 2);
                Registro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.DOCUMENTO_REGULAR;
                Registro_C100.SER = drAux["fiin_type"].ToString();
                // The document number is taken from the last nine characters of fiin_code, reduced
                // to digits and converted to int. Convert.ToInt32 throws if that string is not a
                // whole number, and nothing in this method catches the exception.
                Registro_C100.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(Funcoes.Texto.Pegar_Direita(drAux["fiin_code"].ToString(), 9)));

                // The access key is copied as stored, including an empty value.
                Registro_C100.CHV_NFE = drAux["fiin_nfe_chave_acesso"].ToString();
                // DT_DOC comes from the issue date and DT_E_S from the entry date, which is the
                // date the period filter used.
                Registro_C100.DT_DOC = Convert.ToDateTime(drAux["fiin_date"]);
                Registro_C100.DT_E_S = Convert.ToDateTime(drAux["fiin_in___date"]);
                // VL_DOC is the header total as stored, while VL_MERC below is recomputed from the
                // items.
                Registro_C100.VL_DOC = Convert.ToDouble(drAux["fiin_valu"]);
                // The payment indicator is computed by the note object from its own data rather
                // than read from the header row.
                Registro_C100.IND_PGTO = objNota.Pegar_Indicador_Forma_Pagamento();
                Registro_C100.VL_DESC = Convert.ToDouble(drAux["fiin_disc_valu"]);
                Registro_C100.VL_ABAT_NT = 0;
                // The freight indicator is fixed. The freight value is copied only when
                // fiin_frete_embutido is true; otherwise VL_FRT is 0 whatever fiin_tran_valu
                // holds. Convert.ToBoolean throws on DBNull, so the column must hold a value.
                Registro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.SEM_COBRANCA_FRETE;
                if (Convert.ToBoolean(drAux["fiin_frete_embutido"])) Registro_C100.VL_FRT = Convert.ToDouble(drAux["fiin_tran_valu"]);
                else Registro_C100.VL_FRT = 0;
                // Insurance and other expenses come straight from the header columns
                // fiin_insu_valu and fiin_disp_valu.
                Registro_C100.VL_SEG = Convert.ToDouble(drAux["fiin_insu_valu"]);
                Registro_C100.VL_OUT_DA = Convert.ToDouble(drAux["fiin_disp_valu"]);
                // ICMS base and value, IPI, PIS and COFINS come from the item credit sums. ICMS ST
                // base and value come straight from the header columns fiin_tax4_basi and
                // fiin_tax4_valu.
                Registro_C100.VL_BC_ICMS = Convert.ToDouble(drAux["Credito_ICMS_Base"]);
                Registro_C100.VL_ICMS = Convert.ToDouble(drAux["Credito_ICMS"]);
                Registro_C100.VL_BC_ICMS_ST = Convert.ToDouble(drAux["fiin_tax4_basi"]);
                Registro_C100.VL_ICMS_ST = Convert.ToDouble(drAux["fiin_tax4_valu"]);
                Registro_C100.VL_IPI = Convert.ToDouble(drAux["Credito_IPI"]);
                Registro_C100.VL_PIS = Convert.ToDouble(drAux["Credito_PIS"]);
                Registro_C100.VL_COFINS = Convert.ToDouble(drAux["Credito_COFINS"]);
                // The ST shares of PIS and COFINS are fixed at 0 for every document.
                Registro_C100.VL_PIS_ST = 0;
                Registro_C100.VL_COFINS_ST = 0;

                // VL_MERC starts at zero and is rebuilt below as the sum of the C170 VL_ITEM
                // values, so it follows the listed items rather than fiin_prod_valu.
                Registro_C100.VL_MERC = 0;

                // 1- Moelo NF	
                if (objNota.Modelo.ID == "1")
                {
                    // A C140 is written only for model ID "1" and only when the note has payable
                    // titles; it holds one C141 per title. A note of another model, or with no
                    // titles, gets no C140.
                    if (objNota.Titulos_Pagar.Count > 0)
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_C140 Registro_C140 =
                            new EVRANO.SPED.ICMS_IPI.Registro_C140();

                        Registro_C140.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TERCEIROS;
                        Registro_C140.IND_TIT = EVRANO.SPED.ICMS_IPI.Registro_C140.eIND_TIT.CONTAS_A_PAGAR;
                        Registro_C140.DESC_TIT = string.Empty;
                        // NUM_TIT uses the note number, QTD_PARC the number of titles and VL_TIT
                        // the note total. VL_TIT is therefore not computed from the instalment
                        // values.
                        Registro_C140.NUM_TIT = objNota.Numero;
                        Registro_C140.QTD_PARC = objNota.Titulos_Pagar.Count;
                        Registro_C140.VL_TIT = objNota.Total_Nota;

                        // Instalment numbers start at 1 and follow the order of Titulos_Pagar, so
                        // three titles give NUM_PARC 1, 2 and 3.
                        int iSequencial = 0;
                        foreach (clsTitulo_Pagar objTitulo_Pagar in objNota.Titulos_Pagar)
                        {
                            EVRANO.SPED.ICMS_IPI.Registro_C141 Registro_C141 = new EVRANO.SPED.ICMS_IPI.Registro_C141();

                            Registro_C141.NUM_PARC = iSequencial += 1;
                            // Each instalment takes its due date from Vencimento_Original and its
                            // value from Valor_Emissao of the title.
                            Registro_C141.DT_VCTO = objTitulo_Pagar.Vencimento_Original;
                            Registro_C141.VL_PARC = objTitulo_Pagar.Valor_Emissao;

                            Registro_C140.Registros_C141.Add(Registro_C141);
                        }

                        // The C140 is attached only after all its C141 children are in it.
                        Registro_C100.Registros_C140.Add(Registro_C140);
                    }
                }

                // Writes one C170 per item of the note, in the order of Itens_Nota. Each item also
                // registers its unit, product and operation nature in block 0 when they are new.
                foreach (clsNota_Fiscal_Terceiros_Item objItem in objNota.Itens_Nota)
                {
                    EVRANO.SPED.ICMS_IPI.Registro_C170 Registro_C170 = new EVRANO.SPED.ICMS_IPI.Registro_C170();
                    // NUM_ITEM keeps the item's own sequence value rather than a counter from this
                    // loop.
                    Registro_C170.NUM_ITEM = objItem.Sequencia;
                    Registro_C170.COD_ITEM = objItem.Codigo;
                    Registro_C170.DESCR_COMPL = objItem.Descricao;
                    Registro_C170.QTD = objItem.Quantidade;
                    // The item's unit is registered in 0190 here. The product's inventory unit is
                    // registered separately with the 0200 below, since the two come from different
                    // properties.
                    Registro_C170.UNID = objItem.Unidade_Medida.ID;
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Unidade_Medida.ID))
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.ICMS_IPI.Registro_0190(objItem.Unidade_Medida.ID, objItem.Unidade_Medida.Nome));

                    // IPI is folded into the item value only when the item has IPI but none of it
                    // is taken as credit. Total_Produto 100 with IPI_Valor 10 and
                    // IPI_CREDITO_Valor 0 gives VL_ITEM 110; with IPI_CREDITO_Valor 10 it stays at
                    // 100. The single & evaluates both comparisons, which gives the same result
                    // here as &&.
                    if ((objItem.IPI_Valor > 0) & (objItem.IPI_CREDITO_Valor == 0))
                    {
                        Registro_C170.VL_ITEM = objItem.Total_Produto + objItem.IPI_Valor;
                    }
                    else
                    {
                        Registro_C170.VL_ITEM = objItem.Total_Produto;
                    }

                    // Running sum for the parent C100: items with VL_ITEM 110 and 50 leave VL_MERC
                    // at 160.
                    Registro_C100.VL_MERC += Registro_C170.VL_ITEM;

                    // The discount is the item's apportioned share of the document discount, taken
                    // as stored.
                    Registro_C170.VL_DESC = objItem.Desconto_Rateado;
                    // IND_MOV simply follows the item's Movimentou_Estoque flag.
                    if (objItem.Movimentou_Estoque)
                    {
                        Registro_C170.IND_MOV = EVRANO.SPED.ICMS_IPI.Registro_C170.eIND_MOV.SIM;
                    }
                    else
                    {
                        Registro_C170.IND_MOV = EVRANO.SPED.ICMS_IPI.Registro_C170.eIND_MOV.NAO;
                    }

                    // The ICMS CST is the origin ID followed by the CST ID, each added only if
                    // present. Origin "0" and CST "20" give "020"; a missing origin gives just
                    // "20"; both missing leave an empty string.
                    strCST_ICMS = string.Empty;
                    if (objItem.CST_ICMS_Origem != null) strCST_ICMS = objItem.CST_ICMS_Origem.ID;
                    if (objItem.CST_ICMS != null) strCST_ICMS += objItem.CST_ICMS.ID;

                    Registro_C170.CST_ICMS = strCST_ICMS;
                    // CFOP comes from the item's CFOPP object and COD_NAT from its movement type.
                    // Neither has a null check, so every item needs both loaded.
                    Registro_C170.CFOP = objItem.CFOPP.ID;
                    Registro_C170.COD_NAT = objItem.TipoMovimento.Codigo;
                    // The ICMS base, rate and value are the credited figures, not the gross ICMS
                    // of the item.
                    Registro_C170.VL_BC_ICMS = objItem.ICMS_CREDITO_BC;
                    Registro_C170.ALIQ_ICMS = objItem.ICMS_CREDITO_Aliquota;
                    Registro_C170.VL_ICMS = objItem.ICMS_CREDITO_Valor;
                    // Only each item's credited ICMS and IPI go into the caller's totals. The
                    // totals grow by the same amounts reported in VL_ICMS and VL_IPI of this
                    // pass's C170 records.
                    dCreditos_ICMS += objItem.ICMS_CREDITO_Valor;
                    dCreditos_IPI += objItem.IPI_CREDITO_Valor;
                    // ICMS ST base, rate and value are copied from the item as stored, and are not
                    // part of the credit totals.
                    Registro_C170.VL_BC_ICMS_ST = objItem.ICMS_BC_ST;
                    Registro_C170.ALIQ_ST = objItem.ICMS_Aliquota_ST;
                    Registro_C170.VL_ICMS_ST = objItem.ICMS_Valor_ST;

                    // Every C170 is marked for monthly assessment.
                    Registro_C170.IND_APUR = EVRANO.SPED.Util.eIND_APUR.MENSAL;

                    // The IPI CST falls back to an empty string when missing. CST_PIS and
                    // CST_COFINS below are read directly, so items are expected to carry them.
                    if (objItem.CST_IPI != null)
                        Registro_C170.CST_IPI = objItem.CST_IPI.ID;
                    else
                        Registro_C170.CST_IPI = string.Empty;
                    // No IPI classification code is filled in for any item.
                    Registro_C170.COD_ENQ = "";
                    // The IPI base, rate and value are the credited figures, matching the amount
                    // added to dCreditos_IPI above.
                    Registro_C170.VL_BC_IPI = objItem.IPI_CREDITO_BC;
                    Registro_C170.ALIQ_IPI = objItem.IPI_CREDITO_Aliquota;
                    Registro_C170.VL_IPI = objItem.IPI_CREDITO_Valor;
                    // PIS and COFINS are reported by value base and rate. The quantity-based base
                    // and rate fields are always 0.
                    Registro_C170.CST_PIS = objItem.CST_PIS.ID;
                    Registro_C170.VL_BC_PIS = objItem.PIS_CREDITO_BC;
                    Registro_C170.ALIQ_PIS = objItem.PIS_CREDITO_Aliquota;
                    Registro_C170.QUANT_BC_PIS = 0;
                    Registro_C170.ALIQ_PIS_QUANT = 0;
                    Registro_C170.VL_PIS = objItem.PIS_CREDITO_Valor;
                    Registro_C170.CST_COFINS = objItem.CST_COFINS.ID;
                    Registro_C170.VL_BC_COFINS = objItem.COFINS_CREDITO_BC;
                    Registro_C170.ALIQ_COFINS = objItem.COFINS_CREDITO_Aliquota;
                    Registro_C170.QUANT_BC_COFINS = 0;
                    Registro_C170.ALIQ_COFINS_QUANT = 0;
                    Registro_C170.VL_COFINS = objItem.COFINS_CREDITO_Valor;
                    // The accounting account code comes from the item's CFOP object.
                    Registro_C170.COD_CTA = objItem.CFOPP.Codigo_Conta_Contabil;

                    #region Inclusão de produtos e Unidade de Medida

                    //Verifica se produto já foi registrado no bloco
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo))
                    {
                        // A product gets a 0200 only the first time its code appears in the file.
                        // Later items with the same COD_ITEM reuse it, and the description kept is
                        // the one from the first item seen.
                        EVRANO.SPED.ICMS_IPI.Registro_0200 Registro_0200 = new EVRANO.SPED.ICMS_IPI.Registro_0200();
                        Registro_0200.COD_ITEM = objItem.Codigo;
                        Registro_0200.DESCR_ITEM = objItem.Descricao;
                        Registro_0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                        Registro_0200.COD_ANT_ITEM = string.Empty;
                        // UNID_INV uses the product's own unit, which is why a second 0190 check
                        // follows just below.
                        Registro_0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                        Registro_0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                        Registro_0200.COD_NCM = objItem.Produto.NCM;
                        Registro_0200.EX_IPI = string.Empty;
                        // COD_GEN is the first two characters of the NCM, so NCM "12345678" gives
                        // "12".
                        Registro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                        Registro_0200.COD_LST = string.Empty;
                        Registro_0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                        Registro_0200.CEST = objItem.Produto.Codigo_CEST;

                        // The 0200 is added before its unit check, but both are in block 0 and
                        // neither depends on the other's order in the list.
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(Registro_0200);

                        //Verifica se Unidade de Medida já foi registrada no bloco
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                        {
                            // This unit check sits inside the new-product branch, so it runs once
                            // per new product rather than once per item.
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(
                                new EVRANO.SPED.ICMS_IPI.Registro_0190(objItem.Produto.Unidade_Medida.ID,
                                objItem.Produto.Unidade_Medida.Nome));
                        }
                    }

                    #endregion

                    #region Inclusão de Tipo de Movimento

                    //Verifica se Tipo do movimento (natureza da operação) já foi registrado no bloco
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(objItem.TipoMovimento.Codigo))
                    {
                        // Operation natures are keyed by TipoMovimento.Codigo, the same value
                        // written to COD_NAT of the C170. Every nature code used by an item
                        // therefore has its 0400.
                        EVRANO.SPED.ICMS_IPI.Registro_0400 Registro_0400 = new EVRANO.SPED.ICMS_IPI.Registro_0400();
                        Registro_0400.COD_NAT = objItem.TipoMovimento.Codigo;
                        Registro_0400.DESCR_NAT = objItem.TipoMovimento.Natureza_Operacao;

                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(Registro_0400);
                    }

                    #endregion

                    // The C170 is attached once all its fields and its block 0 references are in
                    // place.
                    Registro_C100.Registros_C170.Add(Registro_C170);
                }

                // Each complementary information of the note becomes one C110. When its code is
                // new, it also becomes one shared 0450 entry.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar objInformacao_Complementar
                    in objNota.Informacoes_Complementares)
                {
                    #region Incluir Informação Complementar

                    //Se não existe na lista das Informações Complementar Gerais, inclui
                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objInformacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo))
                    {
                        EVRANO.SPED.ICMS_IPI.Registro_0450 Registro_0450 = new EVRANO.SPED.ICMS_IPI.Registro_0450();
                        Registro_0450.COD_INF = objInformacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // The general text is cut to its first 255 characters for 0450. The
                        // note-specific text in C110 is copied whole.
                        Registro_0450.TXT = Funcoes.Texto.Pegar_Esquerda(objInformacao_Complementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(Registro_0450);
                    }

                    // The C110 refers to the 0450 through the same code, so the two always agree.
                    EVRANO.SPED.ICMS_IPI.Registro_C110 Registro_C110 = new EVRANO.SPED.ICMS_IPI.Registro_C110();
                    Registro_C110.COD_INF = objInformacao_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                    Registro_C110.TXT_COMPL = objInformacao_Complementar.Descricao_Complementar;
                    Registro_C100.Registros_C110.Add(Registro_C110);

                    #endregion
                }

                // Each referenced document becomes a C113. The reference points either at a note
                // issued by the branch itself or at a third-party note, and the two branches pick
                // the direction and participant differently.
                foreach (clsNota_Fiscal_Referenciada objNota_Ref in objNota.Notas_Fiscais_Referenciadas)
                {
                    EVRANO.SPED.ICMS_IPI.Registro_C113 Registro_C113 = new EVRANO.SPED.ICMS_IPI.Registro_C113();

                    // strTipo_Pessoa is reused here to hold the participant code of the referenced
                    // document, so it is reset for each reference. When the reference has neither
                    // kind of note, the C113 is still added with none of these fields set.
                    strTipo_Pessoa = string.Empty;
                    if (objNota_Ref.Nota_Fiscal_Propria != null)
                    {
                        // An own note keeps its own direction: entry when its movement type is an
                        // entry, exit otherwise.
                        if (objNota_Ref.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                        {
                            Registro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.ENTRADA;
                        }
                        else
                        {
                            Registro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.SAIDA;
                        }

                        // The issuer of a referenced own note is always PROPRIO.
                        Registro_C113.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.PROPRIO;
                        // The participant is the recipient of the own note. With the flag off it
                        // gets the F or C prefixed code. With it on it gets the CNPJ digits for a
                        // legal-entity supplier or customer and the CPF digits otherwise, unlike
                        // the document header, which uses the docu_01 columns.
                        if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                strTipo_Pessoa = string.Format("F{0}", objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo);
                            else if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                            else
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                        }
                        else
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                strTipo_Pessoa = string.Format("C{0}", objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo);
                            else if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                            else
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                        }

                        Registro_C113.COD_PART = strTipo_Pessoa;
                        // Model, series and number come from the own note's fiscal series and
                        // number, and SUB is left empty. The number follows the same
                        // last-nine-characters rule as C100.
                        Registro_C113.COD_MOD = Funcoes.Texto.Preencher_Zeros(objNota_Ref.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
                        Registro_C113.SER = objNota_Ref.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                        Registro_C113.SUB = string.Empty;
                        Registro_C113.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(Funcoes.Texto.Pegar_Direita(objNota_Ref.Nota_Fiscal_Propria.Numero, 9)));
                        Registro_C113.DT_DOC = objNota_Ref.Nota_Fiscal_Propria.Data_Emissao;

                        // The electronic access key is used when its object exists and the key is
                        // not blank. Otherwise the key typed manually on the reference is used.
                        if (objNota_Ref.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null
                            && !string.IsNullOrWhiteSpace(objNota_Ref.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                            Registro_C113.CHV_DOCe = objNota_Ref.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        else
                            Registro_C113.CHV_DOCe = objNota_Ref.Chave_Acesso_Manual;

                        //Verifica se Cliente e/ou Fornecedor já foi registrado no bloco
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strTipo_Pessoa))
                        {
                            // A 0150 for the referenced participant is added if its code is new.
                            // The fields come from the customer or the supplier depending on which
                            // flag is set, and are left unset when neither flag is set.
                            EVRANO.SPED.ICMS_IPI.Registro_0150 Registro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();
                            if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                            {
                                Registro_0150.COD_PART = strTipo_Pessoa;
                                Registro_0150.NOME = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                Registro_0150.CNPJ = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                Registro_0150.CPF = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                Registro_0150.IE = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.IE;

                                if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }

                                Registro_0150.SUFRAMA = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                Registro_0150.END_ = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                            }
                            else if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                            {
                                Registro_0150.COD_PART = strTipo_Pessoa;
                                Registro_0150.NOME = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                Registro_0150.CNPJ = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                Registro_0150.CPF = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                Registro_0150.IE = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE;

                                if (objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }

                                Registro_0150.SUFRAMA = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                Registro_0150.END_ = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objNota_Ref.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                            }

                            // Added after the filling branch, so the referenced participant is in
                            // block 0 together with the header participants.
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                        }
                    }
                    else if (objNota_Ref.Nota_Fiscal_Terceiros != null)
                    {
                        // A referenced third-party note is always an entry issued by third
                        // parties. Its participant is the note's issuer, coded the same way as for
                        // own notes.
                        Registro_C113.IND_OPER = EVRANO.SPED.Util.eIND_OPER.ENTRADA;
                        Registro_C113.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TERCEIROS;

                        if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                strTipo_Pessoa = string.Format("F{0}", objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo);
                            else if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            else
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                        }
                        else
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                strTipo_Pessoa = string.Format("C{0}", objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo);
                            else if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            else
                                strTipo_Pessoa = Funcoes.Texto.Pegar_Numeros(objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                        }

                        Registro_C113.COD_PART = strTipo_Pessoa;
                        // Same field mapping as for own notes, but the series and number come
                        // directly from the third-party note rather than from a fiscal series
                        // object.
                        Registro_C113.COD_MOD = Funcoes.Texto.Preencher_Zeros(objNota_Ref.Nota_Fiscal_Terceiros.Modelo.ID, 2);
                        Registro_C113.SER = objNota_Ref.Nota_Fiscal_Terceiros.Serie;
                        Registro_C113.SUB = string.Empty;
                        Registro_C113.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(Funcoes.Texto.Pegar_Direita(objNota_Ref.Nota_Fiscal_Terceiros.Numero, 9)));
                        Registro_C113.DT_DOC = objNota_Ref.Nota_Fiscal_Terceiros.Data_Emissao;

                        // Same key preference: the note's stored access key if it is not blank,
                        // otherwise the manual key of the reference.
                        if (objNota_Ref.Nota_Fiscal_Terceiros.Chave_Acesso != null
                            && !string.IsNullOrWhiteSpace(objNota_Ref.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                            Registro_C113.CHV_DOCe = objNota_Ref.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        else
                            Registro_C113.CHV_DOCe = objNota_Ref.Chave_Acesso_Manual;

                        //Verifica se Cliente e/ou Fornecedor já foi registrado no bloco
                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strTipo_Pessoa))
                        {
                            EVRANO.SPED.ICMS_IPI.Registro_0150 Registro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();
                            // Fills the 0150 the same way as the own-note branch, but from the
                            // issuer.
                            if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                Registro_0150.COD_PART = strTipo_Pessoa;
                                Registro_0150.NOME = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                Registro_0150.CNPJ = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                Registro_0150.CPF = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                Registro_0150.IE = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.IE;

                                if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }

                                Registro_0150.SUFRAMA = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                Registro_0150.END_ = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                            }
                            else if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                Registro_0150.COD_PART = strTipo_Pessoa;
                                Registro_0150.NOME = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                    {
                                        Registro_0150.COD_PAIS = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                Registro_0150.CNPJ = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                Registro_0150.CPF = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                Registro_0150.IE = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE;

                                if (objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    Registro_0150.COD_MUN = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                }
                                else
                                {
                                    Registro_0150.COD_MUN = string.Empty;
                                }

                                Registro_0150.SUFRAMA = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                Registro_0150.END_ = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                Registro_0150.NUM = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                Registro_0150.COMPL = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                Registro_0150.BAIRRO = objNota_Ref.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                            }

                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                        }
                    }
                    // The C113 is attached whichever branch ran.
                    Registro_C100.Registros_C113.Add(Registro_C113);
                }

                #region C190 - Registro Analítico do Documento (Código 01, 1B, 04 e 55) 

                // Produces one C190 per distinct combination of ICMS CST, CFOP key and ICMS credit
                // rate among the document's items, with the values summed inside each group.
                objStb = new StringBuilder();
                objStb.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                // VL_OPR per item is quantity times unit price, plus fiit_fret_rate,
                // fiit_fina_rate, fiit_segu_rate, fiit_subst_trib_rate and fiit_ipi_valor, minus
                // fiit_desc_rate. Quantity 2 at 50, freight 5, IPI 10, discount 3 and the rest 0
                // gives 112. In SQL a NULL in any term makes that item's whole expression NULL,
                // and SUM skips it.
                objStb.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                objStb.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                objStb.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                objStb.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                objStb.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                objStb.Append("   0 AS ICMS_Reducao_Valor,");
                objStb.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                objStb.Append("FROM Fiscal_Document_In_Item ");
                // The document key is embedded as a quoted literal, with any single quote doubled.
                objStb.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drAux["fiin_pkey"].ToString().Replace("'", "''"));
                // The group-by keys match the first three selected columns, so each result row is
                // one analytic line.
                objStb.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");

                // A fresh set is loaded per document, and its first table holds the groups.
                objDataSetAux = objConexao.Carregar_DataSet(objStb.ToString());

                foreach (DataRow drAux2 in objDataSetAux.Tables[0].Rows)
                {
                    EVRANO.SPED.ICMS_IPI.Registro_C190 Registro_C190 = new EVRANO.SPED.ICMS_IPI.Registro_C190();
                    // The CST is the combined expression from the query, taken as text.
                    Registro_C190.CST_ICMS = drAux2["CST"].ToString();
                    // CFOP keeps only the digits of fiit_clas_fkey, so "1.102" becomes "1102".
                    Registro_C190.CFOP = Funcoes.Texto.Pegar_Numeros(drAux2["fiit_clas_fkey"].ToString());
                    // The rate is the group key itself, so all items in the group share it.
                    Registro_C190.ALIQ_ICMS = Convert.ToDouble(drAux2["fiit_icms_credito_aliquota"]);
                    Registro_C190.VL_OPR = Convert.ToDouble(drAux2["VL_OPR"]);
                    Registro_C190.VL_BC_ICMS = Convert.ToDouble(drAux2["ICMS_BC"]);
                    Registro_C190.VL_ICMS = Convert.ToDouble(drAux2["ICMS_Valor"]);
                    Registro_C190.VL_BC_ICMS_ST = Convert.ToDouble(drAux2["ICMS_ST_BC"]);
                    Registro_C190.VL_ICMS_ST = Convert.ToDouble(drAux2["ICMS_ST_Valor"]);

                    //Se reduzido
                    if (Convert.ToDouble(drAux2["ICMS_BC"]) < Convert.ToDouble(drAux2["VL_OPR"]))
                    {
                        //CST_ICMS 20, 70
                        if (Funcoes.Texto.Pegar_Direita(drAux2["CST"].ToString(), 2) == "20"
                            || Funcoes.Texto.Pegar_Direita(drAux2["CST"].ToString(), 2) == "70")
                        {
                            // A reduction is reported only when the base is below the operation
                            // value and the CST ends in 20 or 70. VL_OPR 1000 with ICMS_BC 600 and
                            // a CST ending in 20 gives VL_RED_BC 400. The same values with a CST
                            // ending in 00 give 0, as does any group whose base equals or exceeds
                            // VL_OPR.
                            Registro_C190.VL_RED_BC = Convert.ToDouble(drAux2["VL_OPR"]) - Convert.ToDouble(drAux2["ICMS_BC"]);
                        }
                        else
                            Registro_C190.VL_RED_BC = 0;
                    }
                    else
                    {
                        Registro_C190.VL_RED_BC = 0;
                    }

                    // IPI per group is the sum of credited IPI, not the fiit_ipi_valor that went
                    // into VL_OPR.
                    Registro_C190.VL_IPI = Convert.ToDouble(drAux2["IPI_Valor"]);
                    Registro_C190.COD_OBS = string.Empty;

                    Registro_C100.Registros_C190.Add(Registro_C190);
                }

                #endregion

                // The C100 is added only after its C110, C113, C140, C170 and C190 children are
                // filled, so each one enters the file complete.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(Registro_C100);
            }



            // The first result set is released before the variable is reused for the second query.
            objDataSet.Dispose();
            objDataSet = null;

            #region parte do Telefone e Gás canalizado

            // The second pass handles participants the same way, but documents become C500 records
            // with C590 analytic children and have no item-level C170.
            OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);

            #region Montando Query

            // Same header query as the first pass, plus the five columns read for the consumer
            // code and connection fields of C500. It has no IPI credit sum, since this pass does
            // not read one.
            stbQuery = new StringBuilder();
            stbQuery.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            stbQuery.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            stbQuery.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            stbQuery.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            stbQuery.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            stbQuery.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            stbQuery.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
            stbQuery.Append("FROM Fiscal_Document_In ");
            stbQuery.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            stbQuery.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            stbQuery.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            stbQuery.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only models 6, 28 and 29 are taken here, matching the codes listed for C590 (06, 28,
            // 29) once padded.
            stbQuery.Append("    AND fiin_fimo_fkey IN ('6', '28', '29')");
            stbQuery.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            #endregion

            // The same variable now holds the second result set, and only its first table is read.
            objDataSet = objConexao.Carregar_DataSet(stbQuery.ToString());

            iIndice_Atual = 0;
            foreach (DataRow drAux in objDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", iIndice_Atual += 1, objDataSet.Tables[0].Rows.Count);
                string strCodigo_Pessoa = string.Empty;
                string strTipo_Pessoa = string.Empty;
                // Participant code and 0150 handling repeat the first pass unchanged. A
                // participant already registered by a C100 is not added again.
                if (drAux["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    { strCodigo_Pessoa = string.Format("F{0}", drAux["dist_code"].ToString()); }
                    else
                    { strCodigo_Pessoa = Funcoes.Texto.Pegar_Numeros(drAux["dist_docu_01"].ToString()); }

                    strTipo_Pessoa = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    { strCodigo_Pessoa = string.Format("C{0}", drAux["cust_code"].ToString()); }
                    else
                    { strCodigo_Pessoa = Funcoes.Texto.Pegar_Numeros(drAux["cust_docu_01"].ToString()); }

                    strTipo_Pessoa = "C";
                }

                //Verifica se clientee ou Fornecedor já foi registrado no bloco
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCodigo_Pessoa))
                {
                    EVRANO.SPED.ICMS_IPI.Registro_0150 Registro_0150 = new EVRANO.SPED.ICMS_IPI.Registro_0150();
                    if (Funcoes.Texto.Pegar_Esquerda(strTipo_Pessoa, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = drAux["Cust_Pkey"].ToString();

                        if (objCliente.Carregar())
                        {
                            Registro_0150.COD_PART = strCodigo_Pessoa;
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
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(strTipo_Pessoa, 1) == "F")
                    {
                        clsFornecedor objForne = new clsFornecedor(null, objConexao);
                        objForne.ID = drAux["Dist_Pkey"].ToString();

                        if (objForne.Carregar())
                        {
                            Registro_0150.COD_PART = strCodigo_Pessoa;
                            Registro_0150.NOME = objForne.Razao_Social;

                            if (objForne.Endereco_Comercial.Cidade != null)
                            {
                                if (objForne.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    Registro_0150.COD_PAIS = objForne.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                            Registro_0150.CNPJ = objForne.CNPJ;
                            Registro_0150.CPF = objForne.CPF;
                            Registro_0150.IE = objForne.IE;

                            if (objForne.Endereco_Comercial.Cidade != null)
                            {
                                Registro_0150.COD_MUN = objForne.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                Registro_0150.COD_MUN = string.Empty;
                            }

                            Registro_0150.SUFRAMA = objForne.SUFRAMA;
                            Registro_0150.END_ = objForne.Endereco_Comercial.Logradouro;
                            Registro_0150.NUM = objForne.Endereco_Comercial.Numero;
                            Registro_0150.COMPL = objForne.Endereco_Comercial.Complemento;
                            Registro_0150.BAIRRO = objForne.Endereco_Comercial.Bairro;
                        }
                    }

                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(Registro_0150);
                }

                // The note is loaded the same way as in the first pass.
                clsNota_Fiscal_Terceiros objNota =
                    new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota.Pkey = drAux["fiin_pkey"].ToString();
                objNota.Carregar();

                // Every C500 is marked as an entry issued by third parties with regular status,
                // like the C100 records.
                EVRANO.SPED.ICMS_IPI.Registro_C500 Registro_C500 = new EVRANO.SPED.ICMS_IPI.Registro_C500();

                Registro_C500.IND_OPER = EVRANO.SPED.Util.eIND_OPER.ENTRADA;
                Registro_C500.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TERCEIROS;
                Registro_C500.COD_PART = strCodigo_Pessoa;
                // The test below compares this padded model code with "06". The other two branches
                // compare the raw fiin_fimo_fkey with "28" and "29".
                Registro_C500.COD_MOD = Funcoes.Texto.Preencher_Zeros(drAux["fiin_fimo_fkey"].ToString(), 2);
                Registro_C500.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.DOCUMENTO_REGULAR;
                Registro_C500.SER = drAux["fiin_type"].ToString();
                Registro_C500.SUB = string.Empty;

                // The consumer code column depends on the model: 06 takes fiin_sccee_id, 28 takes
                // fiin_sccgs_id and 29 takes fiin_sccag_id. No other model passes the query
                // filter, so one of the three always applies.
                if (Registro_C500.COD_MOD == "06") Registro_C500.COD_CONS = drAux["fiin_sccee_id"].ToString();
                else if (drAux["fiin_fimo_fkey"].ToString() == "28") Registro_C500.COD_CONS = drAux["fiin_sccgs_id"].ToString();
                else if (drAux["fiin_fimo_fkey"].ToString() == "29") Registro_C500.COD_CONS = drAux["fiin_sccag_id"].ToString();

                // Same nine-character number rule as C100, with the same exception if the result
                // is not a whole number.
                Registro_C500.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(Funcoes.Texto.Pegar_Direita(drAux["fiin_code"].ToString(), 9)));
                Registro_C500.DT_DOC = Convert.ToDateTime(drAux["fiin_date"]);
                Registro_C500.DT_E_S = Convert.ToDateTime(drAux["fiin_in___date"]);
                Registro_C500.VL_DOC = Convert.ToDouble(drAux["fiin_valu"]);
                Registro_C500.VL_DESC = Convert.ToDouble(drAux["fiin_disc_valu"]);
                // VL_FORN repeats the document total fiin_valu. The non-taxed service and
                // third-party values are fixed at 0.
                Registro_C500.VL_FORN = Convert.ToDouble(drAux["fiin_valu"]);
                Registro_C500.VL_SERV_NT = 0;
                Registro_C500.VL_TERC = 0;
                Registro_C500.VL_DA = Convert.ToDouble(drAux["fiin_disp_valu"]);
                // ICMS base and value come from the item credit sums, and ST base and value from
                // the header columns, as in C100.
                Registro_C500.VL_BC_ICMS = Convert.ToDouble(drAux["Credito_ICMS_Base"]);
                Registro_C500.VL_ICMS = Convert.ToDouble(drAux["Credito_ICMS"]);
                Registro_C500.VL_BC_ICMS_ST = Convert.ToDouble(drAux["fiin_tax4_basi"]);
                Registro_C500.VL_ICMS_ST = Convert.ToDouble(drAux["fiin_tax4_valu"]);
                Registro_C500.COD_INF = string.Empty;
                // PIS and COFINS come from the item credit sums.
                Registro_C500.VL_PIS = Convert.ToDouble(drAux["Credito_PIS"]);
                Registro_C500.VL_COFINS = Convert.ToDouble(drAux["Credito_COFINS"]);
                // TP_LIGACAO and COD_GRUPO_TENSAO are copied as text from fiin_sctpl_id and
                // fiin_scgrt_id.
                Registro_C500.TP_LIGACAO = drAux["fiin_sctpl_id"].ToString();
                Registro_C500.COD_GRUPO_TENSAO = drAux["fiin_scgrt_id"].ToString();

                #region C590 - Registro Analítico do Documento (Código 06, 28 e 29) 

                // Same grouping query as for C190, keyed on this document.
                objStb = new StringBuilder();
                objStb.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                objStb.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                objStb.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                objStb.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                objStb.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                objStb.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                objStb.Append("   0 AS ICMS_Reducao_Valor,");
                objStb.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                objStb.Append("FROM Fiscal_Document_In_Item ");
                objStb.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drAux["fiin_pkey"].ToString().Replace("'", "''"));
                objStb.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");

                objDataSetAux = objConexao.Carregar_DataSet(objStb.ToString());

                // One C590 per group, built with the same CST, CFOP, rate and value mapping as
                // C190.
                foreach (DataRow drAux2 in objDataSetAux.Tables[0].Rows)
                {
                    EVRANO.SPED.ICMS_IPI.Registro_C590 Registro_C590 = new EVRANO.SPED.ICMS_IPI.Registro_C590();
                    Registro_C590.CST_ICMS = drAux2["CST"].ToString();
                    Registro_C590.CFOP = Funcoes.Texto.Pegar_Numeros(drAux2["fiit_clas_fkey"].ToString());
                    Registro_C590.ALIQ_ICMS = Convert.ToDouble(drAux2["fiit_icms_credito_aliquota"]);
                    Registro_C590.VL_OPR = Convert.ToDouble(drAux2["VL_OPR"]);
                    Registro_C590.VL_BC_ICMS = Convert.ToDouble(drAux2["ICMS_BC"]);
                    Registro_C590.VL_ICMS = Convert.ToDouble(drAux2["ICMS_Valor"]);
                    Registro_C590.VL_BC_ICMS_ST = Convert.ToDouble(drAux2["ICMS_ST_BC"]);
                    Registro_C590.VL_ICMS_ST = Convert.ToDouble(drAux2["ICMS_ST_Valor"]);

                    //Se reduzido
                    if (Convert.ToDouble(drAux2["ICMS_BC"]) < Convert.ToDouble(drAux2["VL_OPR"]))
                    {
                        //CST_ICMS 20, 70
                        if (Funcoes.Texto.Pegar_Direita(drAux2["CST"].ToString(), 2) == "20"
                            || Funcoes.Texto.Pegar_Direita(drAux2["CST"].ToString(), 2) == "70")
                        {
                            // Same reduction rule as in C190: the difference between VL_OPR and
                            // the base, only for a CST ending in 20 or 70.
                            Registro_C590.VL_RED_BC = Convert.ToDouble(drAux2["VL_OPR"]) - Convert.ToDouble(drAux2["ICMS_BC"]);
                        }
                        else
                            Registro_C590.VL_RED_BC = 0;
                    }
                    else
                    {
                        Registro_C590.VL_RED_BC = 0;
                    }

                    // Unlike C190, no IPI value is set on C590. The IPI_Valor column is read only
                    // by the first pass.
                    Registro_C590.COD_OBS = string.Empty;

                    Registro_C500.Registros_C590.Add(Registro_C590);
                }

                #endregion

                // Each C500 joins the file after its C590 children.
                objSped.Registro_0000.Registro_C001.Registros_C500.Add(Registro_C500);
            }

            // The second result set is released once every C500 has been added.
            objDataSet.Dispose();
            objDataSet = null;

            #endregion parte do Telefone e Gás canalizado
        }
        #endregion
    }
}
