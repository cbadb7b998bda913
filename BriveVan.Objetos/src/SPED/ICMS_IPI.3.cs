/*
 * Builds the incoming, third-party part of SPED EFD ICMS/IPI Block C for one branch and one date
 * range, and adds the results to the shared EFD_ICMS_IPI object. Two passes run in turn. The first
 * reads entry documents with one set of model codes and emits C100 with C140/C141, C170, C110,
 * C113 and C190 children. The second reads another set of model codes and emits C500 with C590
 * summaries. Both passes register any participant (0150), unit (0190), item (0200), nature (0400)
 * and complementary-info (0450) records they reference in the shared 0001 lists, each only once.
 * Only the C170 item loop adds to the ICMS and IPI credit totals that are passed by ref.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;
using CALTARIX;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Fills objSped with the incoming Block C records for objFilialEspecifica whose entry
        /// dates fall between dData_Inicio and dData_Final. dCreditos_ICMS and dCreditos_IPI are
        /// added to rather than reset, so the caller sets their starting values and can keep totals
        /// across several builders. bUsar_CNPJ_Cod_Participante decides whether participant codes
        /// are an F/C prefix plus the internal code, or the cleaned CNPJ/CPF document. Progress is
        /// reported through OnMudanca_StatusEvent.
        /// </summary>
        private static void MontaSped_Bloco_C_NF_Terceiros(CALTARIX.ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI, Boolean bUsar_CNPJ_Cod_Participante)
        {
            DataSet objDataSet = null;
            StringBuilder sSQL = new StringBuilder();
            String sCst = String.Empty;

            // Progress counter for the current pass. It is reset to zero before each of the two
            // row loops, so each pass reports its own position out of its own row count.
            Int32 iRegistro = 0;

            // Announces the pass before its query runs. The zero position and zero total show that
            // no row count is known yet.
            OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);

            sSQL = new StringBuilder();
            // Cust_Pkey is wrapped in ISNULL so that a document with no customer gives an empty
            // string rather than DBNull. The loop tests that empty string to tell supplier
            // documents from customer documents.
            sSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            // Each correlated subquery sums one credit column over the document's items. ISNULL
            // turns the SUM of a document that has no items into 0 rather than DBNull, so the
            // Convert.ToDecimal calls further down get a number.
            sSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            sSQL.Append("FROM Fiscal_Document_In ");
            // The inner joins keep only documents that have a matching movement type and
            // distributor row. The left join to Customer keeps documents with no customer, whose
            // cust_code and cust_docu_01 then come back as DBNull.
            sSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // The bounds are rebuilt from the date parts of the two parameters, running from
            // midnight on the first day to 23:59:59 on the last day. Any time of day carried by
            // dData_Inicio or dData_Final is ignored. For example, passing 10:30 on the first and
            // last days still covers both days in full.
            sSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only these model codes reach the C100 pass. The codes listed in the second query go
            // to the C500 pass instead, so a document lands in exactly one of the two passes.
            sSQL.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
            // Restricts the pass to documents of the requested branch, matched by its ID.
            sSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            objDataSet = objConexao.Carregar_DataSet(sSQL.ToString());

            iRegistro = 0;

            // Each row is one incoming document. The work for a row runs in this order: resolve
            // the participant, load the full document object, build the C100 header, add its
            // children, and append it to C001.
            foreach (DataRow objRow in objDataSet.Tables[0].Rows)
            {
                // The pre-increment makes the first row report position 1 of Rows.Count, and the
                // last row report Rows.Count of Rows.Count.
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", ++iRegistro, objDataSet.Tables[0].Rows.Count);
                String sCod_Participante = String.Empty;
                String sTipo_Part = String.Empty;
                // An empty Cust_Pkey means the document is tied only to a distributor, so the
                // participant is treated as a supplier (F). Otherwise the customer is used (C),
                // even though a distributor row is also present.
                if (objRow["Cust_Pkey"].ToString().Trim() == String.Empty)
                {
                    // In code mode the letter prefix keeps a supplier and a customer with the same
                    // internal code apart, for example F15 and C15. In CNPJ mode the document
                    // column is passed through Limpar_CNPJ_CPF and no prefix is added.
                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("F{0}", objRow["dist_code"].ToString());
                    else
                        sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objRow["dist_docu_01"].ToString());
                    sTipo_Part = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("C{0}", objRow["cust_code"].ToString());
                    else
                        sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objRow["cust_docu_01"].ToString());
                    sTipo_Part = "C";
                }

                // Participant records are kept once per COD_PART across the whole objSped. A
                // participant seen in an earlier document, or added by other code writing to the
                // same list, is not loaded again.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante) == false)
                {
                    Registro_0150 obj0150 = new Registro_0150();
                    // sTipo_Part is only ever "C" or "F" here, so exactly one of the two loading
                    // branches runs.
                    if (Texto.Pegar_Esquerda(sTipo_Part, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = objRow["Cust_Pkey"].ToString();
                        // If Carregar returns false, none of the fields below are set. The 0150
                        // built with the default constructor is still appended by the Add after
                        // this if/else.
                        if (objCliente.Carregar())
                        {
                            obj0150.COD_PART = sCod_Participante;
                            obj0150.NOME = objCliente.Razao_Social;
                            // A missing city or country gives an empty COD_PAIS rather than an
                            // exception. The city is tested before its Pais property is read.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                    obj0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                else
                                    obj0150.COD_PAIS = String.Empty;
                            }
                            else
                                obj0150.COD_PAIS = String.Empty;
                            obj0150.CNPJ = objCliente.CNPJ;
                            obj0150.CPF = objCliente.CPF;
                            obj0150.IE = objCliente.IE_RG;
                            // COD_MUN is guarded by the same city null check as COD_PAIS, and is
                            // left empty when there is no city.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                                obj0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            else
                                obj0150.COD_MUN = String.Empty;
                            obj0150.SUFRAMA = objCliente.SUFRAMA;
                            obj0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            obj0150.NUM = objCliente.Endereco_Comercial.Numero;
                            obj0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            obj0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else
                    {
                        if (Texto.Pegar_Esquerda(sTipo_Part, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = objRow["Dist_Pkey"].ToString();
                            // The supplier is looked up by Dist_Pkey. The inner join on
                            // Distributor guarantees that every row carries one.
                            if (objFornecedor.Carregar())
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objFornecedor.Razao_Social;
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objFornecedor.CNPJ;
                                obj0150.CPF = objFornecedor.CPF;
                                obj0150.IE = objFornecedor.IE_RG;
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objFornecedor.SUFRAMA;
                                obj0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                obj0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }
                    }
                    // The record is added even when the loaded entity was not found, so the
                    // Existe_Registro_0150 check will skip this code for all later documents.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(obj0150);
                }

                // The full document object is loaded by its primary key. It supplies the payment
                // indicator, payable titles, items, complementary info and referenced documents,
                // none of which come from the query row.
                clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota.Pkey = objRow["fiin_pkey"].ToString();
                objNota.Carregar();

                // The C100 header is always written as a third-party entry with a regular-document
                // situation. Its amounts come partly from the query row and partly from item
                // totals built further down.
                Registro_C100 objC100 = new Registro_C100();
                objC100.IND_OPER = Util.eIND_OPER._0__Entrada_Aquisicao;
                objC100.IND_EMIT = Util.eIND_EMIT._1__Emissao_Terceiros;
                objC100.COD_PART = sCod_Participante;
                // The model key is zero-filled to two characters by Preencher_Zeros, so a
                // one-character model code is written with a leading zero fill, while a
                // two-character code is not changed.
                objC100.COD_MOD = Texto.Preencher_Zeros(objRow["fiin_fimo_fkey"].ToString(), 2);
                objC100.COD_SIT = Util.eCOD_SIT._00__Documento_Regular;
                objC100.SER = objRow["fiin_type"].ToString();
                // The document number is taken from the last nine characters of fiin_code, then
                // cut to digits and parsed. For example, "NF-000123456" gives "000123456" and then
                // 123456.
                objC100.NUM_DOC = Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(objRow["fiin_code"].ToString(), 9)));
                
                objC100.CHV_NFE = objRow["fiin_nfe_chave_acesso"].ToString();
                objC100.DT_DOC = Convert.ToDateTime(objRow["fiin_date"]);
                objC100.DT_E_S = Convert.ToDateTime(objRow["fiin_in___date"]);
                // VL_DOC and VL_DESC are copied straight from the header columns. VL_ABAT_NT is
                // always zero here.
                objC100.VL_DOC = Convert.ToDecimal(objRow["fiin_valu"]);
                objC100.IND_PGTO = objNota.Pegar_Indicador_Forma_Pagamento();
                objC100.VL_DESC = Convert.ToDecimal(objRow["fiin_disc_valu"]);
                objC100.VL_ABAT_NT = 0;
                objC100.IND_FRT = Util.eIND_FRT._2__Por_Conta_de_Terceiros;
                // Freight is reported only when fiin_frete_embutido is true. Otherwise VL_FRT is
                // zero while IND_FRT still reads as charged to third parties.
                if (Convert.ToBoolean(objRow["fiin_frete_embutido"]))
                    objC100.VL_FRT = Convert.ToDecimal(objRow["fiin_tran_valu"]);
                else
                    objC100.VL_FRT = 0;
                objC100.VL_SEG = Convert.ToDecimal(objRow["fiin_insu_valu"]);
                objC100.VL_OUT_DA = Convert.ToDecimal(objRow["fiin_disp_valu"]);
                // The ICMS base, ICMS, IPI, PIS and COFINS values are the summed item credit
                // columns from the query, not the header tax columns. ST base and value do come
                // from the header's fiin_tax4 columns.
                objC100.VL_BC_ICMS = Convert.ToDecimal(objRow["Credito_ICMS_Base"]);
                objC100.VL_ICMS = Convert.ToDecimal(objRow["Credito_ICMS"]);
                objC100.VL_BC_ICMS_ST = Convert.ToDecimal(objRow["fiin_tax4_basi"]);
                objC100.VL_ICMS_ST = Convert.ToDecimal(objRow["fiin_tax4_valu"]);
                objC100.VL_IPI = Convert.ToDecimal(objRow["Credito_IPI"]);
                objC100.VL_PIS = Convert.ToDecimal(objRow["Credito_PIS"]);
                objC100.VL_COFINS = Convert.ToDecimal(objRow["Credito_COFINS"]);
                objC100.VL_PIS_ST = 0;
                objC100.VL_COFINS_ST = 0;
                // VL_MERC starts at zero and is built by adding each C170 VL_ITEM in the item loop
                // below. Its final value is known only after that loop ends.
                objC100.VL_MERC = 0;

                #region Bloco C140/C141 - Fatura e Parcelas
                // A C140 title record is produced only for model ID "1" documents that have at
                // least one payable title. All other documents get no C140/C141.
                if (objNota.Modelo.ID == "1" && objNota.Titulos_Pagar.Count > 0)
                {
                    Registro_C140 objC140 = new Registro_C140();
                    objC140.IND_EMIT = Util.eIND_EMIT._1__Emissao_Terceiros;
                    objC140.IND_TIT = Registro_C140.eIND_TIT._0__Contas_a_Receber;
                    objC140.DESC_TIT = string.Empty;
                    objC140.NUM_TIT = objNota.Numero;
                    // QTD_PARC is the number of loaded titles, and VL_TIT is the whole document
                    // total, not the sum of the instalments.
                    objC140.QTD_PARC = objNota.Titulos_Pagar.Count;
                    objC140.VL_TIT = objNota.Total_Nota;

                    Int32 iParcela = 0;
                    // Instalments are numbered 1, 2, 3 and so on in the order the collection
                    // returns them. Each uses the title's original due date and its issue value.
                    foreach (clsTitulo_Pagar objTitulo in objNota.Titulos_Pagar)
                    {
                        Registro_C141 objC141 = new Registro_C141();
                        objC141.NUM_PARC = ++iParcela;
                        objC141.DT_VCTO = objTitulo.Vencimento_Original;
                        objC141.VL_PARC = objTitulo.Valor_Emissao;
                        objC140.Registros_C141.Add(objC141);
                    }

                    objC100.Registros_C140.Add(objC140);
                }
                #endregion

                // One C170 is produced for each loaded item. NUM_ITEM is the item's own Sequencia,
                // not a counter kept here.
                foreach (clsNota_Fiscal_Terceiros_Item objItem in objNota.Itens_Nota)
                {
                    Registro_C170 objC170 = new Registro_C170();
                    objC170.NUM_ITEM = objItem.Sequencia;
                    objC170.COD_ITEM = objItem.Codigo;
                    objC170.DESCR_COMPL = objItem.Descricao;
                    objC170.QTD = objItem.Quantidade;
                    objC170.UNID = objItem.Unidade_Medida.ID;
                    // The item's unit is registered in 0190 the first time it is seen. The
                    // product's inventory unit is registered separately below, because the two can
                    // differ.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Unidade_Medida.ID) == false)
                        objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Unidade_Medida.ID, objItem.Unidade_Medida.Nome));
                    // When the item carries IPI but no IPI credit was taken, the IPI is added into
                    // the item value. For example, a product total of 100 with IPI 10 and an IPI
                    // credit of 0 gives VL_ITEM 110, while an IPI credit of 10 leaves VL_ITEM at
                    // 100.
                    if (objItem.IPI_Valor > 0 & objItem.IPI_CREDITO_Valor == 0)
                        objC170.VL_ITEM = objItem.Total_Produto + objItem.IPI_Valor;
                    else
                        objC170.VL_ITEM = objItem.Total_Produto;
                    // VL_ITEM, including any IPI added above, is summed into the header's VL_MERC.
                    objC100.VL_MERC += objC170.VL_ITEM;
                    objC170.VL_DESC = objItem.Desconto_Rateado;
                    // IND_MOV follows the item's Movimentou_Estoque flag: SIM when stock moved,
                    // NAO otherwise.
                    if (objItem.Movimentou_Estoque)
                        objC170.IND_MOV = Registro_C170.eIND_MOV._0___SIM;
                    else
                        objC170.IND_MOV = Registro_C170.eIND_MOV._1___NAO;

                    // The CST is reset for each item and built as the origin ID followed by the
                    // situation ID. A null part is left out, so origin "0" and situation "00" give
                    // "000", and a missing origin gives just "00".
                    sCst = String.Empty;
                    if (objItem.CST_ICMS_Origem != null)
                        sCst = objItem.CST_ICMS_Origem.ID;
                    if (objItem.CST_ICMS != null)
                        sCst += objItem.CST_ICMS.ID;
                    objC170.CST_ICMS = sCst;

                    objC170.CFOP = objItem.CFOPP.ID;
                    objC170.COD_NAT = objItem.TipoMovimento.Codigo;
                    // The ICMS fields use the credit columns. The ST fields use the item's own ST
                    // base, rate and value.
                    objC170.VL_BC_ICMS = objItem.ICMS_CREDITO_BC;
                    objC170.ALIQ_ICMS = objItem.ICMS_CREDITO_Aliquota;
                    objC170.VL_ICMS = objItem.ICMS_CREDITO_Valor;
                    // Only the credit values are added to the caller's ref totals, once per item,
                    // so an item that appears twice is counted twice.
                    dCreditos_ICMS += objItem.ICMS_CREDITO_Valor;
                    dCreditos_IPI += objItem.IPI_CREDITO_Valor;
                    objC170.VL_BC_ICMS_ST = objItem.ICMS_BC_ST;
                    objC170.ALIQ_ST = objItem.ICMS_Aliquota_ST;
                    objC170.VL_ICMS_ST = objItem.ICMS_Valor_ST;
                    objC170.IND_APUR = Util.eIND_APUR._0__Mensal;
                    // A missing IPI CST is written as an empty string. COD_ENQ is always empty.
                    if (objItem.CST_IPI != null)
                        objC170.CST_IPI = objItem.CST_IPI.ID;
                    else
                        objC170.CST_IPI = String.Empty;
                    objC170.COD_ENQ = "";
                    // The IPI, PIS and COFINS base, rate and value are all the credit figures. The
                    // quantity-based PIS and COFINS fields are set to zero.
                    objC170.VL_BC_IPI = objItem.IPI_CREDITO_BC;
                    objC170.ALIQ_IPI = objItem.IPI_CREDITO_Aliquota;
                    objC170.VL_IPI = objItem.IPI_CREDITO_Valor;
                    objC170.CST_PIS = objItem.CST_PIS.ID;
                    objC170.VL_BC_PIS = objItem.PIS_CREDITO_BC;
                    objC170.ALIQ_PIS = objItem.PIS_CREDITO_Aliquota;
                    objC170.QUANT_BC_PIS = 0;
                    objC170.ALIQ_PIS_QUANT = 0;
                    objC170.VL_PIS = objItem.PIS_CREDITO_Valor;
                    objC170.CST_COFINS = objItem.CST_COFINS.ID;
                    objC170.VL_BC_COFINS = objItem.COFINS_CREDITO_BC;
                    objC170.ALIQ_COFINS = objItem.COFINS_CREDITO_Aliquota;
                    objC170.QUANT_BC_COFINS = 0;
                    objC170.ALIQ_COFINS_QUANT = 0;
                    objC170.VL_COFINS = objItem.COFINS_CREDITO_Valor;

                    // The accounting account comes from the item's CFOP record, not from the
                    // product.
                    objC170.COD_CTA = objItem.CFOPP.Codigo_Conta_Contabil;

                    // An item master record is created only the first time its code appears in the
                    // shared 0200 list. A later item with the same code reuses the first
                    // description and product data.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo) == false)
                    {
                        Registro_0200 obj0200 = new Registro_0200();
                        obj0200.COD_ITEM = objItem.Codigo;
                        obj0200.DESCR_ITEM = objItem.Descricao;
                        obj0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                        obj0200.COD_ANT_ITEM = string.Empty;
                        obj0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                        obj0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                        obj0200.COD_NCM = objItem.Produto.NCM;
                        obj0200.EX_IPI = string.Empty;
                        // COD_GEN is the first two characters of the product's NCM. For example,
                        // NCM "84713012" gives "84".
                        obj0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                        obj0200.COD_LST = string.Empty;
                        obj0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                        obj0200.CEST = objItem.Produto.Codigo_CEST;
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(obj0200);

                        // The product's inventory unit (UNID_INV) also needs a 0190, so it is
                        // registered here if the item-unit check earlier did not already add it.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID) == false)
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID, objItem.Produto.Unidade_Medida.Nome));
                    }

                    // The nature-of-operation record is keyed by the item's movement type code,
                    // the same value written to C170.COD_NAT, and is added once.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(objItem.TipoMovimento.Codigo) == false)
                    {
                        Registro_0400 obj0400 = new Registro_0400();
                        obj0400.COD_NAT = objItem.TipoMovimento.Codigo;
                        obj0400.DESCR_NAT = objItem.TipoMovimento.Natureza_Operacao;
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(obj0400);
                    }

                    // The C170 is attached only after its 0190, 0200 and 0400 references exist in
                    // the shared lists.
                    objC100.Registros_C170.Add(objC170);

                }

                // For each complementary-info link on the document, a shared 0450 is created once
                // per code and a C110 is always added to this C100.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar objInfoComplementar in objNota.Informacoes_Complementares)
                {
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objInfoComplementar.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        Registro_0450 obj0450 = new Registro_0450();
                        obj0450.COD_INF = objInfoComplementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // The 0450 text is cut to the first 255 characters of the description. The
                        // C110 TXT_COMPL below is not cut.
                        obj0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objInfoComplementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(obj0450);
                    }

                    Registro_C110 objC110 = new Registro_C110();
                    objC110.COD_INF = objInfoComplementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                    objC110.TXT_COMPL = objInfoComplementar.Descricao_Complementar;

                    objC100.Registros_C110.Add(objC110);
                }

                // Each referenced document becomes one C113. The branch depends on whether the
                // reference points to a document issued by the company itself or to a third-party
                // document.
                foreach (clsNota_Fiscal_Referenciada objNotaReferenciada in objNota.Notas_Fiscais_Referenciadas)
                {
                    Registro_C113 objC113 = new Registro_C113();

                    // sCod_Participante is reused for the referenced document's participant. This
                    // is safe for the header only because objC100.COD_PART was already assigned
                    // from it above.
                    sCod_Participante = String.Empty;
                    if (objNotaReferenciada.Nota_Fiscal_Propria != null)
                    {
                        // For the company's own documents, the operation direction follows the
                        // movement type: Entrada gives entry, and any other type gives exit.
                        if (objNotaReferenciada.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == CALTARIX.Objetos.eTipo_Nat_Operacao.Entrada)
                            objC113.IND_OPER = Util.eIND_OPER._0__Entrada_Aquisicao;
                        else
                            objC113.IND_OPER = Util.eIND_OPER._1__Saida_Prestacao;

                        objC113.IND_EMIT = Util.eIND_EMIT._0__Emissao_Propria;
                        // The participant code is chosen by Eh_Fornecedor first. Any recipient
                        // that is not a supplier is treated as a customer.
                        if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                        {
                            // In CNPJ mode the referenced party's code comes from its CNPJ field,
                            // or from its CPF for a person.
                            if (!bUsar_CNPJ_Cod_Participante)
                                sCod_Participante = String.Format("F{0}", objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo);
                            else if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                            else
                                sCod_Participante = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                        }
                        else
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                sCod_Participante = String.Format("C{0}", objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo);
                            else if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                            else
                                sCod_Participante = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                        }
                        objC113.COD_PART = sCod_Participante;
                        // The model, series and number come from the own document's fiscal series.
                        // SUB is always empty.
                        objC113.COD_MOD = Texto.Preencher_Zeros(objNotaReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
                        objC113.SER = objNotaReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                        objC113.SUB = string.Empty;
                        // The number uses the same rule as the C100: the last nine characters,
                        // then digits only, then parsed.
                        objC113.NUM_DOC = Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(objNotaReferenciada.Nota_Fiscal_Propria.Numero, 9)));
                        objC113.DT_DOC = objNotaReferenciada.Nota_Fiscal_Propria.Data_Emissao;
                        // The electronic key of the referenced document is used when it is present
                        // and not blank. Otherwise the manually entered key on the reference is
                        // used.
                        if (objNotaReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNotaReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                            objC113.CHV_DOCe = objNotaReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        else
                            objC113.CHV_DOCe = objNotaReferenciada.Chave_Acesso_Manual;

                        // This 0150 is filled from the recipient already in memory, with no new
                        // Carregar call. Eh_Cliente is tested before Eh_Fornecedor, the reverse of
                        // the order used for the code above.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante) == false)
                        {
                            Registro_0150 obj0150 = new Registro_0150();
                            if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
                                if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                obj0150.CPF = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                obj0150.IE = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;
                                if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                obj0150.END_ = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                obj0150.COMPL = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                            }
                            else
                            if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;
                                if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                obj0150.CPF = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                obj0150.IE = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;
                                if (objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                obj0150.END_ = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                obj0150.COMPL = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objNotaReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                            }
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(obj0150);
                        }
                    }
                    else
                    if (objNotaReferenciada.Nota_Fiscal_Terceiros != null)
                    {
                        // A referenced third-party document is always written as an entry issued
                        // by third parties. Its participant is the document's issuer (Emitente).
                        objC113.IND_OPER = Util.eIND_OPER._0__Entrada_Aquisicao;
                        objC113.IND_EMIT = Util.eIND_EMIT._1__Emissao_Terceiros;
                        if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                sCod_Participante = String.Format("F{0}", objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo);
                            else if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            else
                                sCod_Participante = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                        }
                        else
                        {
                            if (!bUsar_CNPJ_Cod_Participante)
                                sCod_Participante = String.Format("C{0}", objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo);
                            else if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            else
                                sCod_Participante = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                        }
                        // The model comes from the document's Modelo rather than from a fiscal
                        // series, and is zero-filled to two characters like the others.
                        objC113.COD_PART = sCod_Participante;
                        objC113.COD_MOD = Texto.Preencher_Zeros(objNotaReferenciada.Nota_Fiscal_Terceiros.Modelo.ID, 2);
                        objC113.SER = objNotaReferenciada.Nota_Fiscal_Terceiros.Serie;
                        objC113.SUB = string.Empty;
                        objC113.NUM_DOC = Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(objNotaReferenciada.Nota_Fiscal_Terceiros.Numero, 9)));
                        objC113.DT_DOC = objNotaReferenciada.Nota_Fiscal_Terceiros.Data_Emissao;
                        // The same key fallback applies: the document's stored access key if it is
                        // not blank, otherwise the reference's manual key.
                        if (objNotaReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNotaReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                            objC113.CHV_DOCe = objNotaReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        else
                            objC113.CHV_DOCe = objNotaReferenciada.Chave_Acesso_Manual;

                        // Registering the issuer follows the same pattern as for own documents: a
                        // customer is checked first, then a supplier, and the record is added once
                        // per code.
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante) == false)
                        {
                            Registro_0150 obj0150 = new Registro_0150();
                            if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                                if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                obj0150.CPF = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                obj0150.IE = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;
                                if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                obj0150.END_ = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                obj0150.COMPL = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                            }
                            else
                            if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
                                if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                obj0150.CPF = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                obj0150.IE = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;
                                if (objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                obj0150.END_ = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                obj0150.COMPL = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objNotaReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                            }
                            objSped.Registro_0000.Registro_0001.Registros_0150.Add(obj0150);
                        }
                    }

                    // When a reference has neither an own nor a third-party document, the C113 is
                    // still added with default field values.
                    objC100.Registros_C113.Add(objC113);
                }

                // Builds the C190 analytic summary per document by grouping its items in SQL,
                // rather than from the C170 objects built above.
                sSQL = new StringBuilder();
                sSQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                // VL_OPR is quantity times unit price, plus freight, financial charges, insurance,
                // ST and IPI, minus discount. For example, 2 × 50 + 5 + 0 + 0 + 3 + 10 − 8 gives
                // 110.
                sSQL.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                sSQL.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                sSQL.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                sSQL.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                sSQL.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                sSQL.Append("   0 AS ICMS_Reducao_Valor,");
                sSQL.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                sSQL.Append("FROM Fiscal_Document_In_Item ");
                sSQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", objRow["fiin_pkey"].ToString());
                // One C190 row is produced per combination of the combined CST, the CFOP key and
                // the ICMS credit rate. Items that share all three are summed together.
                sSQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");

                DataSet dsResumo = objConexao.Carregar_DataSet(sSQL.ToString());
                foreach (DataRow objRowResumo in dsResumo.Tables[0].Rows)
                {
                    Registro_C190 objC190 = new Registro_C190();

                    objC190.CST_ICMS = objRowResumo["CST"].ToString();
                    // Only the digits of the CFOP key are kept, so a dotted form such as "1.102"
                    // becomes "1102".
                    objC190.CFOP = Texto.Pegar_Numeros(objRowResumo["fiit_clas_fkey"].ToString());
                    objC190.ALIQ_ICMS = Convert.ToDecimal(objRowResumo["fiit_icms_credito_aliquota"]);
                    objC190.VL_OPR = Convert.ToDecimal(objRowResumo["VL_OPR"]);
                    objC190.VL_BC_ICMS = Convert.ToDecimal(objRowResumo["ICMS_BC"]);
                    objC190.VL_ICMS = Convert.ToDecimal(objRowResumo["ICMS_Valor"]);
                    objC190.VL_BC_ICMS_ST = Convert.ToDecimal(objRowResumo["ICMS_ST_BC"]);
                    objC190.VL_ICMS_ST = Convert.ToDecimal(objRowResumo["ICMS_ST_Valor"]);
                    // The gap between operation value and ICMS base is reported as a base
                    // reduction only when the base is lower and the CST ends in 20 or 70. For
                    // example, VL_OPR 110 and a base of 80 with CST "020" give VL_RED_BC 30; the
                    // same values with CST "000" give 0.
                    if (Convert.ToDecimal(objRowResumo["ICMS_BC"]) < Convert.ToDecimal(objRowResumo["VL_OPR"]))
                    {
                        if (Texto.Pegar_Direita(objRowResumo["CST"].ToString(), 2) == "20" || Texto.Pegar_Direita(objRowResumo["CST"].ToString(), 2) == "70")
                            objC190.VL_RED_BC = Convert.ToDecimal(objRowResumo["VL_OPR"]) - Convert.ToDecimal(objRowResumo["ICMS_BC"]);
                        else
                            objC190.VL_RED_BC = 0;
                    }
                    else
                        objC190.VL_RED_BC = 0;
                    // VL_IPI is the summed IPI credit, matching the C170 VL_IPI values rather than
                    // the IPI included in VL_OPR.
                    objC190.VL_IPI = Convert.ToDecimal(objRowResumo["IPI_Valor"]);
                    objC190.COD_OBS = String.Empty;
                    objC100.Registros_C190.Add(objC190);
                }

                // The C100 is added to C001 only after all its children (C140, C170, C110, C113,
                // C190) are attached.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(objC100);
            }

            // The first pass's DataSet is released before the variable is reused for the C500
            // query.
            objDataSet.Dispose();
            objDataSet = null;

            // Second pass: the same participant handling as the first pass, but it produces C500
            // documents with C590 summaries and no item records.
            OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);

            sSQL = new StringBuilder();
            sSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            // The five extra columns carry the consumer-code and connection fields that only C500
            // uses. There is no IPI credit subquery in this query.
            sSQL.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            sSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
            sSQL.Append("FROM Fiscal_Document_In ");
            sSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            sSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only these model codes are read by this pass. None of them appears in the first
            // pass's list.
            sSQL.Append("    AND fiin_fimo_fkey IN ('6', '28', '29')");
            sSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            objDataSet = objConexao.Carregar_DataSet(sSQL.ToString());

            iRegistro = 0;

            // The row loop mirrors the first pass's participant resolution and its once-per-code
            // 0150 registration.
            foreach (DataRow objRow in objDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", ++iRegistro, objDataSet.Tables[0].Rows.Count);
                String sCod_Participante = String.Empty;
                String sTipo_Part = String.Empty;
                // As in the first pass, an empty Cust_Pkey means the distributor is used as the
                // participant, with the F prefix or its cleaned document.
                if (objRow["Cust_Pkey"].ToString().Trim() == String.Empty)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("F{0}", objRow["dist_code"].ToString());
                    else
                        sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objRow["dist_docu_01"].ToString());
                    sTipo_Part = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                        sCod_Participante = String.Format("C{0}", objRow["cust_code"].ToString());
                    else
                        sCod_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objRow["cust_docu_01"].ToString());
                    sTipo_Part = "C";
                }

                // The shared 0150 list is checked, so a participant already registered by the C100
                // pass is not added again.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante) == false)
                {
                    Registro_0150 obj0150 = new Registro_0150();
                    if (Texto.Pegar_Esquerda(sTipo_Part, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = objRow["Cust_Pkey"].ToString();
                        if (objCliente.Carregar())
                        {
                            obj0150.COD_PART = sCod_Participante;
                            obj0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                    obj0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                else
                                    obj0150.COD_PAIS = String.Empty;
                            }
                            else
                                obj0150.COD_PAIS = String.Empty;
                            obj0150.CNPJ = objCliente.CNPJ;
                            obj0150.CPF = objCliente.CPF;
                            obj0150.IE = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                                obj0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            else
                                obj0150.COD_MUN = String.Empty;
                            obj0150.SUFRAMA = objCliente.SUFRAMA;
                            obj0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            obj0150.NUM = objCliente.Endereco_Comercial.Numero;
                            obj0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            obj0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else
                    {
                        if (Texto.Pegar_Esquerda(sTipo_Part, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = objRow["Dist_Pkey"].ToString();
                            if (objFornecedor.Carregar())
                            {
                                obj0150.COD_PART = sCod_Participante;
                                obj0150.NOME = objFornecedor.Razao_Social;
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                {
                                    if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        obj0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                    else
                                        obj0150.COD_PAIS = String.Empty;
                                }
                                else
                                    obj0150.COD_PAIS = String.Empty;
                                obj0150.CNPJ = objFornecedor.CNPJ;
                                obj0150.CPF = objFornecedor.CPF;
                                obj0150.IE = objFornecedor.IE_RG;
                                if (objFornecedor.Endereco_Comercial.Cidade != null)
                                    obj0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                else
                                    obj0150.COD_MUN = String.Empty;
                                obj0150.SUFRAMA = objFornecedor.SUFRAMA;
                                obj0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                obj0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                obj0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                obj0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(obj0150);
                }

                clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota.Pkey = objRow["fiin_pkey"].ToString();
                objNota.Carregar();

                // The C500 header is always a third-party entry with a regular situation. SUB is
                // empty.
                Registro_C500 objC500 = new Registro_C500();
                objC500.IND_OPER = Util.eIND_OPER._0__Entrada_Aquisicao;
                objC500.IND_EMIT = Util.eIND_EMIT._1__Emissao_Terceiros;
                objC500.COD_PART = sCod_Participante;
                objC500.COD_MOD = Texto.Preencher_Zeros(objRow["fiin_fimo_fkey"].ToString(), 2);
                objC500.COD_SIT = Util.eCOD_SIT._00__Documento_Regular;
                objC500.SER = objRow["fiin_type"].ToString();
                objC500.SUB = string.Empty;
                // COD_CONS is read from a different column for each model code. A model outside
                // these three would leave COD_CONS at its default, but the query filter admits
                // only these three.
                if (objRow["fiin_fimo_fkey"].ToString() == "6")
                    objC500.COD_CONS = objRow["fiin_sccee_id"].ToString();
                else if (objRow["fiin_fimo_fkey"].ToString() == "28")
                    objC500.COD_CONS = objRow["fiin_sccgs_id"].ToString();
                else if (objRow["fiin_fimo_fkey"].ToString() == "29")
                    objC500.COD_CONS = objRow["fiin_sccag_id"].ToString();
                // The document number uses the same rule as C100: the last nine characters of
                // fiin_code, digits only, then parsed.
                objC500.NUM_DOC = Convert.ToInt32(Texto.Pegar_Numeros(Texto.Pegar_Direita(objRow["fiin_code"].ToString(), 9)));
                objC500.DT_DOC = Convert.ToDateTime(objRow["fiin_date"]);
                objC500.DT_E_S = Convert.ToDateTime(objRow["fiin_in___date"]);
                objC500.VL_DOC = Convert.ToDecimal(objRow["fiin_valu"]);
                objC500.VL_DESC = Convert.ToDecimal(objRow["fiin_disc_valu"]);
                // VL_FORN is filled from fiin_valu, the same column as VL_DOC. VL_SERV_NT and
                // VL_TERC are always zero.
                objC500.VL_FORN = Convert.ToDecimal(objRow["fiin_valu"]);
                objC500.VL_SERV_NT = 0;
                objC500.VL_TERC = 0;
                objC500.VL_DA = Convert.ToDecimal(objRow["fiin_disp_valu"]);
                // The ICMS, PIS and COFINS amounts are again the summed item credits from the
                // query, and ST comes from the header's fiin_tax4 columns. No ICMS credit is added
                // to the caller's ref totals in this pass.
                objC500.VL_BC_ICMS = Convert.ToDecimal(objRow["Credito_ICMS_Base"]);
                objC500.VL_ICMS = Convert.ToDecimal(objRow["Credito_ICMS"]);
                objC500.VL_BC_ICMS_ST = Convert.ToDecimal(objRow["fiin_tax4_basi"]);
                objC500.VL_ICMS_ST = Convert.ToDecimal(objRow["fiin_tax4_valu"]);
                objC500.COD_INF = string.Empty;
                objC500.VL_PIS = Convert.ToDecimal(objRow["Credito_PIS"]);
                objC500.VL_COFINS = Convert.ToDecimal(objRow["Credito_COFINS"]);
                // The connection type and voltage group are copied as text from their ID columns,
                // with no check against model.
                objC500.TP_LIGACAO = objRow["fiin_sctpl_id"].ToString();
                objC500.COD_GRUPO_TENSAO = objRow["fiin_scgrt_id"].ToString();

                // This is the same grouped item summary as the C190 query, used here to build C590
                // rows per CST, CFOP and credit rate.
                sSQL = new StringBuilder();
                sSQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
                sSQL.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                sSQL.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                sSQL.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                sSQL.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                sSQL.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                sSQL.Append("   0 AS ICMS_Reducao_Valor,");
                sSQL.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                sSQL.Append("FROM Fiscal_Document_In_Item ");
                sSQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", objRow["fiin_pkey"].ToString());
                sSQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");

                DataSet dsResumo = objConexao.Carregar_DataSet(sSQL.ToString());
                foreach (DataRow objRowResumo in dsResumo.Tables[0].Rows)
                {
                    Registro_C590 objC590 = new Registro_C590();

                    objC590.CST_ICMS = objRowResumo["CST"].ToString();
                    objC590.CFOP = Texto.Pegar_Numeros(objRowResumo["fiit_clas_fkey"].ToString());
                    objC590.ALIQ_ICMS = Convert.ToDecimal(objRowResumo["fiit_icms_credito_aliquota"]);
                    objC590.VL_OPR = Convert.ToDecimal(objRowResumo["VL_OPR"]);
                    objC590.VL_BC_ICMS = Convert.ToDecimal(objRowResumo["ICMS_BC"]);
                    objC590.VL_ICMS = Convert.ToDecimal(objRowResumo["ICMS_Valor"]);
                    objC590.VL_BC_ICMS_ST = Convert.ToDecimal(objRowResumo["ICMS_ST_BC"]);
                    objC590.VL_ICMS_ST = Convert.ToDecimal(objRowResumo["ICMS_ST_Valor"]);
                    // The reduction rule matches C190: VL_OPR minus the base only when the base is
                    // lower and the CST ends in 20 or 70, otherwise zero. C590 has no IPI field,
                    // so IPI_Valor is not read.
                    if (Convert.ToDecimal(objRowResumo["ICMS_BC"]) < Convert.ToDecimal(objRowResumo["VL_OPR"]))
                    {
                        if (Texto.Pegar_Direita(objRowResumo["CST"].ToString(), 2) == "20" || Texto.Pegar_Direita(objRowResumo["CST"].ToString(), 2) == "70")
                            objC590.VL_RED_BC = Convert.ToDecimal(objRowResumo["VL_OPR"]) - Convert.ToDecimal(objRowResumo["ICMS_BC"]);
                        else
                            objC590.VL_RED_BC = 0;
                    }
                    else
                        objC590.VL_RED_BC = 0;
                    objC590.COD_OBS = String.Empty;
                    objC500.Registros_C590.Add(objC590);
                }

                // The C500 is appended to C001 after all of its C590 rows are attached.
                objSped.Registro_0000.Registro_C001.Registros_C500.Add(objC500);
            }

            // Releases the second pass's DataSet at the end of the method.
            objDataSet.Dispose();
            objDataSet = null;

        }
    }
}
