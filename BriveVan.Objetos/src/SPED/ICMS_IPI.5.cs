/*
 * Builds the apuration block E of an EFD ICMS/IPI file for one branch and one date range, writing
 * into an EFD_ICMS_IPI object whose block 0 the caller already holds. A small helper sends a
 * statement through sp_executesql with the branch key bound as @site, and the block builder uses
 * it for the state substitution queries while its other statements go out as plain text on the
 * same connection. The work runs in a fixed order: ICMS E100 from caller totals and stored
 * E111/E113 adjustments, then one E200 per state with E220/E240, then the IPI E500. Each
 * adjustment item that loads also adds any missing participant, item or unit to block 0.
 */
using System;
using System.Text;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;


namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Runs a query whose @site is the given branch's key.
        /// </summary>
        private static System.Data.DataSet Carregar_DataSet_Filial(ConexaoSqlClient objConexao, string sSql, clsFilial objFilial)
        {
            // The statement text travels as the @stmt argument of sp_executesql, so @site inside
            // sSql is bound as a real parameter instead of being pasted into the text. sSql may
            // only refer to @site, because @params declares nothing else. A statement that never
            // mentions @site still runs, and the extra value is simply not used.
            Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
            objSP.Adicionar_Parametro("@stmt", System.Data.SqlDbType.NVarChar, sSql);
            // @site is declared as VARCHAR(MAX), so any comparison against it in sSql is a varchar
            // comparison. The next line sends the branch ID with the matching VarChar type.
            objSP.Adicionar_Parametro("@params", System.Data.SqlDbType.NVarChar, "@site VARCHAR(MAX)");
            // The branch key comes from objFilial.ID, so the branch must already be loaded with
            // its ID before this helper is called.
            objSP.Adicionar_Parametro("@site", System.Data.SqlDbType.VarChar, objFilial.ID);
            // The call runs on the connection the caller passes in. The result is then read back
            // from objSP.Retorno_DataSet rather than taken from the call itself.
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Builds block E into objSped for one branch and period. It produces one E100/E110 with
        /// its E111/E113 adjustments, one E200/E210 per state with its E220/E240 adjustments, and
        /// one E500/E520 with its E510 rows. Any participant (0150), item (0200) or unit (0190)
        /// that the adjustment items refer to and that is not yet present in block 0 is added
        /// there. The four ref totals are only read and never written back. bGerarEntradas and
        /// bGerarSaidas decide only which E510 rows are produced; the E520 balance always uses
        /// dDebitos_IPI and dCreditos_IPI.
        /// </summary>
        private static void MontaSped_Bloco_E(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, Boolean bGerarEntradas, Boolean bGerarSaidas, ref Decimal dDebitos_ICMS, ref Decimal dCreditos_ICMS, ref Decimal dDebitos_IPI, ref Decimal dCreditos_IPI, Boolean bUsar_CNPJ_Cod_Participante)
        {
            // objQuery is reassigned before every query in this method, so each statement starts
            // from an empty builder and no text leaks from one query into the next.
            StringBuilder objQuery = new StringBuilder();
            // Exactly one E100 is built per call and covers the whole period. All of its E110
            // figures are filled before any E111 is read.
            Registro_E100 objRegistro_E100 = new Registro_E100();

            // The status event fires once at the start of the block, with zero for both numeric
            // arguments. Nothing else in this method reports progress, so a long run over many
            // adjustment rows shows no further updates.
            OnMudanca_StatusEvent("Gerando Bloco E", 0, 0);

            // The E100 keeps the dates exactly as passed in, time part included. Only the SQL
            // filters further down widen the period to whole days.
            objRegistro_E100.DT_INI = dData_Inicio;
            objRegistro_E100.DT_FIN = dData_Final;


            // All adjustment accumulators stay at zero in this method. The ICMS balance therefore
            // reduces to the debits passed in minus the credits passed in.
            Decimal dOutros_Debitos = 0;
            Decimal dAjustes_Debitos = 0;
            Decimal dEstorno_Credito = 0;
            Decimal dOutros_Creditos = 0;
            Decimal dAjustes_Creditos = 0;
            Decimal dAjustes_Credito_Valores = 0;
            Decimal dEstorno_Debito = 0;
            Decimal dDeducoes = 0;
            // dSaldo_Apurado holds the signed ICMS balance. Its sign alone decides which of
            // VL_SLD_APURADO and VL_SLD_CREDOR_TRANSPORTAR receives the amount.
            Decimal dSaldo_Apurado = 0;

            // The debit total is copied from the ref argument, so the caller must have worked out
            // the period's ICMS debits before calling this method. A zero passed in is written as
            // a zero total.
            objRegistro_E100.Registro_E110.VL_TOT_DEBITOS = dDebitos_ICMS;
            objRegistro_E100.Registro_E110.VL_AJ_DEBITOS = 0;
            objRegistro_E100.Registro_E110.VL_TOT_AJ_DEBITOS = 0;
            objRegistro_E100.Registro_E110.VL_ESTORNOS_CRED = 0;
            // Same rule for credits: VL_TOT_CREDITOS takes dCreditos_ICMS as passed in, with no
            // query here to check it against the documents.
            objRegistro_E100.Registro_E110.VL_TOT_CREDITOS = dCreditos_ICMS;
            objRegistro_E100.Registro_E110.VL_AJ_CREDITOS = 0;
            objRegistro_E100.Registro_E110.VL_TOT_AJ_CREDITOS = 0;
            objRegistro_E100.Registro_E110.VL_ESTORNOS_DEB = 0;
            // The previous credit balance is written as zero. A credit carried from an earlier
            // period therefore never lowers this period's balance.
            objRegistro_E100.Registro_E110.VL_SLD_CREDOR_ANT = 0;
            // Worked example: debits of 1500.00 and credits of 1200.00 give 300.00. Debits of
            // 1000.00 and credits of 1200.00 give -200.00.
            dSaldo_Apurado = dDebitos_ICMS + dOutros_Debitos + dAjustes_Debitos + dEstorno_Credito
                             - (dCreditos_ICMS + dOutros_Creditos + dAjustes_Creditos + dAjustes_Credito_Valores + dEstorno_Debito);

            // A balance of exactly zero takes this branch, so it reports 0 to pay and 0 to carry
            // forward.
            if (dSaldo_Apurado >= 0)
            {
                objRegistro_E100.Registro_E110.VL_SLD_APURADO = dSaldo_Apurado;
                objRegistro_E100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = 0;
                // Deductions are zero, so the amount to pay equals the computed balance, for
                // example 300.00.
                objRegistro_E100.Registro_E110.VL_ICMS_RECOLHER = dSaldo_Apurado - dDeducoes;
            }
            else
            {
                objRegistro_E100.Registro_E110.VL_SLD_APURADO = 0;
                // A negative balance is carried forward as a positive credit. For example, -200.00
                // becomes 200.00 to carry, with 0 to pay.
                objRegistro_E100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = dSaldo_Apurado * -1;
                objRegistro_E100.Registro_E110.VL_ICMS_RECOLHER = 0;
            }

            // VL_TOT_DED is written from dDeducoes, the same zero that is subtracted when
            // VL_ICMS_RECOLHER is worked out above, so the total deductions and the amount to pay
            // stay in step.
            objRegistro_E100.Registro_E110.VL_TOT_DED = dDeducoes;
            // DEB_ESP is always zero here, whatever the period holds.
            objRegistro_E100.Registro_E110.DEB_ESP = 0;

            // E110 totals are fixed above, before this loop runs. The adjustment values read from
            // E111 rows are attached as children and do not change those totals.
            objQuery = new StringBuilder();
            // SELECT * reads every column, but only se111_id, se111_saaic_id,
            // se111_descricao_complementar and se111_valor are used below.
            objQuery.Append("SELECT * ");
            // The E111 query filters only by reference date and has no branch condition. Every
            // E111 stored for the period is therefore attached to this branch's E110.
            objQuery.Append("FROM SPED_Registro_E111 ");
            // Whole-day bounds. A stored time later than 23:59:59 on the last day, such as
            // 23:59:59.500, falls outside BETWEEN. In a .NET custom format, ':' is the culture's
            // time separator, while '-' and the digits are copied literally.
            objQuery.AppendFormat("WHERE se111_data_referencia BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));

            // The DataSet is loaded once when the loop starts. A separate E113 query is then sent
            // for each E111 row, so n adjustments cost n + 1 round trips to the database.
            foreach (System.Data.DataRow objRow1 in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
            {
                Registro_E111 objRegistro_E111 = new Registro_E111();

                // Text fields go through ToString, so a NULL code or description becomes an empty
                // string.
                objRegistro_E111.COD_AJ_APUR = objRow1["se111_saaic_id"].ToString();
                objRegistro_E111.DESCR_COMPL_AJ = objRow1["se111_descricao_complementar"].ToString();
                // Convert.ToDecimal throws on DBNull, so an E111 row with a NULL value stops the
                // whole block here.
                objRegistro_E111.VL_AJ_APUR = Convert.ToDecimal(objRow1["se111_valor"]);

                // Reassigning objQuery inside the loop is harmless to the enumeration, because the
                // outer query's rows are already held in memory.
                objQuery = new StringBuilder();
                objQuery.Append("SELECT * ");
                objQuery.Append("FROM SPED_Registro_E113 ");
                // The E111 id is inserted without quotes, so it must be a numeric column value.
                objQuery.AppendFormat("WHERE se113_se111_id = {0}", objRow1["se111_id"].ToString());

                // Each E113 row points to an item through one of two keys: an own-invoice item
                // (se113_fiot_fkey) or a third-party item (se113_fiit_fkey). When both are filled,
                // the own-invoice key is the one used.
                foreach (System.Data.DataRow objRow2 in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
                {
                    // The E113 is created before the branch, so it exists and is appended even
                    // when neither item loads.
                    Registro_E113 objRegistro_E113 = new Registro_E113();
                    // A NULL column yields an empty string through DBNull.ToString(). So both NULL
                    // and empty choose the third-party branch, which then reads se113_fiit_fkey.
                    if (objRow2["se113_fiot_fkey"].ToString() != System.String.Empty)
                    {
                        // The item gets a null first argument and the shared connection. Its key
                        // is set next and Carregar loads it. Only a true result fills the E113 and
                        // block 0.
                        clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(null, objConexao);
                        // The key is taken as text from the row. The same column was tested for
                        // emptiness just above, so it is never empty here.
                        objItem.Pkey = objRow2["se113_fiot_fkey"].ToString();

                        // When the item does not load, no field of the E113 is set, but it is
                        // still added to the E111 after the branch.
                        if (objItem.Carregar())
                        {

                            // strCOD_PART is computed once and used both in the E113 and as the
                            // lookup key for 0150, so the two always carry the same code.
                            String strCOD_PART = null;
                            // The participant code comes from the recipient. With the flag off it
                            // is "F" or "C" plus the internal code, so supplier 12 and customer 12
                            // become "F12" and "C12" and do not collide. With the flag on it is
                            // the document number reduced to digits, so a customer and a supplier
                            // with the same CNPJ share one code and one 0150.
                            if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                            {
                                // With the flag off the prefix is a literal F followed by the
                                // supplier's internal code. For example, supplier code 12 gives
                                // F12.
                                if (!bUsar_CNPJ_Cod_Participante)
                                {
                                    strCOD_PART = "F" + objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                                }
                                else
                                {
                                    // Legal persons use the CNPJ and everyone else uses the CPF.
                                    // Both are reduced to their digits only.
                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                    }
                                }
                            }
                            else
                            {

                                // Any recipient that is not a supplier takes the customer path, so
                                // Cliente must be set whenever Eh_Fornecedor is false.
                                if (!bUsar_CNPJ_Cod_Participante)
                                {
                                    strCOD_PART = "C" + objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                                }
                                else
                                {
                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                    }
                                }
                            }


                            // COD_ITEM is the item's Codigo, the same value checked against 0200
                            // below. The E113 and its 0200 entry therefore always carry the same
                            // code.
                            objRegistro_E113.COD_ITEM = objItem.Codigo;
                            // Own invoices take the model from their fiscal series, so
                            // Serie_Fiscal and its Modelo must come loaded with the item.
                            objRegistro_E113.COD_MOD = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                            objRegistro_E113.COD_PART = strCOD_PART;
                            // DT_DOC is the invoice's issue date, not the reference date of the
                            // E111. It may fall outside the apuration period.
                            objRegistro_E113.DT_DOC = objItem.Nota_Fiscal_Propria.Data_Emissao;
                            // Convert.ToInt32 throws when the number is not numeric or does not
                            // fit an Int32. That stops the whole block.
                            objRegistro_E113.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Propria.Numero);
                            // SER comes from the fiscal series, and SUB on the next line is always
                            // empty.
                            objRegistro_E113.SER = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                            objRegistro_E113.SUB = System.String.Empty;
                            // se113_valor is converted with Convert.ToDecimal, so a NULL value
                            // throws here as well.
                            objRegistro_E113.VL_AJ_ITEM = Convert.ToDecimal(objRow2["se113_valor"]);

                            // The access key is written only when the key object exists and holds
                            // non-blank text. Otherwise CHV_DOCe is an empty string and never
                            // null.
                            if (objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                            {
                                objRegistro_E113.CHV_DOCe = objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            }
                            else
                            {
                                // An empty string keeps CHV_DOCe defined even when the invoice has
                                // no electronic key, such as a non-electronic model.
                                objRegistro_E113.CHV_DOCe = System.String.Empty;

                            }

                            // 0150 entries are unique by COD_PART, and the first occurrence fixes
                            // the name and address written. When the recipient is neither a
                            // customer nor a supplier, the 0150 is added with no field set.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                            {
                                // The new 0150 starts empty and is filled only by one of the two
                                // branches below.
                                Registro_0150 objRegistro_0150 = new Registro_0150();

                                // This cascade tests Eh_Cliente first, while the code above tests
                                // Eh_Fornecedor first. For a recipient flagged as both, COD_PART
                                // is built from the supplier (for example F12 with the flag off),
                                // but name and address come from the customer record.
                                if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                {
                                    objRegistro_0150.COD_PART = strCOD_PART;
                                    objRegistro_0150.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                    // Endereco_Comercial is dereferenced without a check, so it
                                    // must always be present. Only the city and its country may be
                                    // missing, and either gap leaves COD_PAIS empty.
                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            // COD_PAIS takes the country's BACEN code.
                                            objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = System.String.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_PAIS = System.String.Empty;
                                    }

                                    // CNPJ and CPF are copied as stored. Unlike COD_PART with the
                                    // flag on, they are not reduced to digits.
                                    objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                    objRegistro_0150.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                    // IE takes the IE_RG field as stored.
                                    objRegistro_0150.IE = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        // COD_MUN takes the city's IBGE code. It is empty when no
                                        // city is linked, as COD_PAIS is.
                                        objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = System.String.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                    // Street, number, complement and district are copied straight
                                    // from the commercial address. No trimming and no defaults are
                                    // applied.
                                    objRegistro_0150.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                }
                                else if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                {
                                    objRegistro_0150.COD_PART = strCOD_PART;
                                    objRegistro_0150.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = System.String.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_PAIS = System.String.Empty;
                                    }

                                    objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                    objRegistro_0150.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                    objRegistro_0150.IE = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = System.String.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                    objRegistro_0150.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                }

                                // The record is added to the shared Registros_0150 list that
                                // Existe_Registro_0150 searches. Any later E113 or E240 with the
                                // same COD_PART skips this step.
                                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                            }

                            // 0200 entries are unique by item code. The unit check below runs only
                            // when the item is new. A unit whose item is already in 0200 is
                            // therefore assumed to have been added alongside that item.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo))
                            {
                                // A 0200 is built only the first time an item code appears, so the
                                // first item loaded decides its description and product data.
                                Registro_0200 objRegistro_0200 = new Registro_0200();

                                objRegistro_0200.COD_ITEM = objItem.Codigo;
                                objRegistro_0200.DESCR_ITEM = objItem.Descricao;
                                // GTIN, NCM, ICMS rate and CEST come from the product linked to
                                // the item, not from the invoice line.
                                objRegistro_0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                                objRegistro_0200.COD_ANT_ITEM = System.String.Empty;
                                // UNID_INV uses the same unit ID that is checked against 0190
                                // below, which keeps 0200 and 0190 consistent.
                                objRegistro_0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                                // TIPO_ITEM comes from the product's SPED_Tipo_Item, so that
                                // object must be loaded with the product.
                                objRegistro_0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                                objRegistro_0200.COD_NCM = objItem.Produto.NCM;
                                objRegistro_0200.EX_IPI = System.String.Empty;
                                // COD_GEN is the first two characters of the NCM. For example, NCM
                                // 84713012 gives 84.
                                objRegistro_0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                                // COD_ANT_ITEM, EX_IPI and COD_LST are always empty.
                                objRegistro_0200.COD_LST = System.String.Empty;
                                // ALIQ_ICMS is the product's registered rate, not the rate on this
                                // invoice line.
                                objRegistro_0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                                objRegistro_0200.CEST = objItem.Produto.Codigo_CEST;

                                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                // 0190 entries are unique by unit ID, so items that share a unit
                                // add it once.
                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                                {
                                    // The 0190 is built from the unit's ID and Nome.
                                    objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID, objItem.Produto.Unidade_Medida.Nome));
                                }
                            }
                        }

                        // Setting objItem to null only drops this local reference. The next row
                        // builds a fresh item object.
                        objItem = null;
                    }
                    else
                    {
                        // Third-party invoices take the participant from the issuer rather than
                        // the recipient. The model and series come directly from the invoice
                        // rather than from a fiscal series.
                        clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
                        // The third-party key is read even when it is empty or NULL. In that case
                        // Carregar decides the outcome, and a false result leaves the E113
                        // unfilled.
                        objItem.Pkey = objRow2["se113_fiit_fkey"].ToString();

                        if (objItem.Carregar())
                        {
                            String strCOD_PART = null;
                            // Same participant code rules as for own invoices, applied to the
                            // issuer. A non-supplier issuer is coded as a customer.
                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                if (!bUsar_CNPJ_Cod_Participante)
                                {
                                    // Supplier codes use the F prefix, as on the own-invoice side.
                                    // An issuer with supplier code 12 and a recipient with
                                    // supplier code 12 therefore share F12 and one 0150.
                                    strCOD_PART = "F" + objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                                }
                                else
                                {
                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                    }
                                }
                            }
                            else
                            {

                                if (!bUsar_CNPJ_Cod_Participante)
                                {
                                    strCOD_PART = "C" + objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                                }
                                else
                                {
                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                    }
                                }
                            }

                            objRegistro_E113.COD_ITEM = objItem.Codigo;
                            // Third-party items read Modelo and Serie directly from the invoice,
                            // with no Serie_Fiscal in between.
                            objRegistro_E113.COD_MOD = objItem.Nota_Fiscal_Terceiros.Modelo.ID;
                            objRegistro_E113.COD_PART = strCOD_PART;
                            // DT_DOC is the third-party invoice's issue date.
                            objRegistro_E113.DT_DOC = objItem.Nota_Fiscal_Terceiros.Data_Emissao;
                            // Convert.ToInt32 throws when the number is not numeric or does not
                            // fit an Int32, which ends the block.
                            objRegistro_E113.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Terceiros.Numero);
                            objRegistro_E113.SER = objItem.Nota_Fiscal_Terceiros.Serie;
                            objRegistro_E113.SUB = System.String.Empty;
                            objRegistro_E113.VL_AJ_ITEM = Convert.ToDecimal(objRow2["se113_valor"]);

                            // Here the access key hangs directly off the invoice rather than off a
                            // Nota_Fiscal_Eletronica object. The same null and blank rule applies.
                            if (objItem.Nota_Fiscal_Terceiros.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                            {
                                objRegistro_E113.CHV_DOCe = objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            }
                            else
                            {
                                objRegistro_E113.CHV_DOCe = System.String.Empty;
                            }

                            // Same dedupe rule as above. An issuer that is neither a customer nor
                            // a supplier produces a 0150 with no field set.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                            {
                                Registro_0150 objRegistro_0150 = new Registro_0150();

                                // Same customer-first order as for own invoices. An issuer flagged
                                // as both gets a supplier-based code but customer data.
                                if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                {
                                    objRegistro_0150.COD_PART = strCOD_PART;
                                    objRegistro_0150.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = System.String.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_PAIS = System.String.Empty;
                                    }

                                    objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                    objRegistro_0150.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                    objRegistro_0150.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = System.String.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                    objRegistro_0150.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                }
                                else if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    objRegistro_0150.COD_PART = strCOD_PART;
                                    objRegistro_0150.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = System.String.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_PAIS = System.String.Empty;
                                    }

                                    objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                    objRegistro_0150.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                    objRegistro_0150.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = System.String.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                    objRegistro_0150.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                }

                                // Shares the same 0150 list, so participants met through own and
                                // third-party invoices are merged by COD_PART.
                                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                            }

                            // Same 0200 and 0190 rule as for own invoices. Units are checked only
                            // when the item is new.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo))
                            {
                                Registro_0200 objRegistro_0200 = new Registro_0200();

                                // Third-party items register their product data exactly as own
                                // items do, so an item code met on either side yields one 0200.
                                objRegistro_0200.COD_ITEM = objItem.Codigo;
                                objRegistro_0200.DESCR_ITEM = objItem.Descricao;
                                objRegistro_0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                                objRegistro_0200.COD_ANT_ITEM = System.String.Empty;
                                objRegistro_0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                                objRegistro_0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                                objRegistro_0200.COD_NCM = objItem.Produto.NCM;
                                objRegistro_0200.EX_IPI = System.String.Empty;
                                // COD_GEN takes the first two NCM characters, as above.
                                objRegistro_0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                                objRegistro_0200.COD_LST = System.String.Empty;
                                objRegistro_0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                                objRegistro_0200.CEST = objItem.Produto.Codigo_CEST;

                                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                                {
                                    // The unit is added only when no 0190 with that ID exists yet.
                                    objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID, objItem.Produto.Unidade_Medida.Nome));
                                }
                            }
                        }

                        // Drops the local reference, as in the own-invoice branch.
                        objItem = null;
                    }

                    // Every E113 row found is appended, whether or not its invoice item loaded.
                    objRegistro_E111.Registros_E113.Add(objRegistro_E113);
                }

                // The E111 is added to the E110 only after all of its E113 children are built.
                objRegistro_E100.Registro_E110.Registros_E111.Add(objRegistro_E111);
            }

            // E100 is added to E001 only after all of its E111 rows are attached. Block E lists
            // are filled in E100, E200, E500 order.
            objSped.Registro_0000.Registro_E001.Registros_E100.Add(objRegistro_E100);


            #region Bloco E200
            objQuery = new StringBuilder();
            // UNION, unlike UNION ALL, removes duplicates. The branch's state therefore appears
            // once, whether or not it also has substitution sales. Example: sales with
            // substitution to SP and RJ from a branch in SP yield the rows SP and RJ. The result
            // column takes its name UF from this first SELECT.
            objQuery.Append("SELECT DISTINCT fiou_deli_stat AS UF ");
            // Only items carrying a positive substitution ICMS value put their delivery state in
            // the list. Items with zero ST are ignored.
            objQuery.Append("FROM Fiscal_Document_Out_Item ");
            objQuery.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
            objQuery.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objQuery.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Status '4' and movement type 'S' are matched as literal codes. The sum query below
            // repeats the same filters, and the two must stay identical for each listed state to
            // be summed over the same rows.
            objQuery.Append("    AND fiou_stat = '4'");
            objQuery.Append("    AND moty_tipo = 'S'");
            objQuery.Append("    AND fiot_icms_valor_subst_trib > 0 ");
            // @site is bound by Carregar_DataSet_Filial, which is why this query goes through that
            // helper instead of Carregar_DataSet.
            objQuery.Append("    AND fiou_site = @site ");
            
            // caso não for encontrado nennhum registro de ST, deve-se gerar um Reg. E200 
            // com a UF da Filial logada.
            objQuery.Append("UNION ");
            // The branch's address must have a city with a state, because the code dereferences
            // the state abbreviation here with no null check.
            objQuery.AppendFormat("SELECT '{0}'", objFilialEspecifica.Endereco.Cidade.UF.Sigla);

            // Each returned UF produces one E200. There is no ORDER BY, so the E200 order follows
            // whatever order the UNION returns.
            foreach (System.Data.DataRow objRow in Carregar_DataSet_Filial(objConexao, objQuery.ToString(), objFilialEspecifica).Tables[0].Rows)
            {
                objQuery = new StringBuilder();
                // An aggregate with no GROUP BY always returns exactly one row, and ISNULL turns
                // an empty SUM into 0. So the row-count check below always passes, and the
                // branch's own state gets an E200 with zero values when it has no substitution
                // sales.
                objQuery.Append("SELECT ISNULL(SUM(fiot_icms_valor_subst_trib), 0) AS ICMS_ST ");
                // The sum query has the same joins and filters as the state list, plus an equality
                // test on the state taken from the current row.
                objQuery.Append("FROM Fiscal_Document_Out_Item ");
                objQuery.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                objQuery.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                objQuery.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                objQuery.Append("    AND fiou_stat = '4'");
                objQuery.Append("    AND moty_tipo = 'S'");
                objQuery.Append("    AND fiot_icms_valor_subst_trib > 0");
                // The state value is inserted as a quoted literal, while @site is still bound as a
                // parameter.
                objQuery.AppendFormat("    AND fiou_deli_stat = '{0}'", objRow["UF"]);
                objQuery.Append("    AND fiou_site = @site");

                // Run through the helper again, so @site is bound to the same branch as in the
                // state list.
                System.Data.DataSet objDataSet = Carregar_DataSet_Filial(objConexao, objQuery.ToString(), objFilialEspecifica);
                
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the branch's own state gets a 0015 entry here. Within one call the
                    // UNION lists each state once, so this adds at most one 0015.
                    if (objRow["UF"].ToString() == objFilialEspecifica.Endereco.Cidade.UF.Sigla)
                    {
                        // The 0015 pairs the branch's own IE with its state.
                        Registro_0015 objRegistro_0015 = new Registro_0015();
                        objRegistro_0015.IE_ST = objFilialEspecifica.IE;
                        objRegistro_0015.UF_ST = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
                        // Registros_0015 receives this entry with no existence check. Calling the
                        // method twice on the same object adds the branch's 0015 twice.
                        objSped.Registro_0000.Registro_0001.Registros_0015.Add(objRegistro_0015);
                    }

                    Registro_E200 objRegistro_E200 = new Registro_E200();

                    // Each E200 covers the same whole period as the E100.
                    objRegistro_E200.DT_INI = dData_Inicio;
                    objRegistro_E200.DT_FIN = dData_Final;
                    // The UF written is the one from the state list, so it matches the filter used
                    // for its sum.
                    objRegistro_E200.UF = objRow["UF"].ToString();
                    // All credit-side fields of E210 are fixed at zero, so
                    // VL_SLD_CRED_ST_TRANSPORTAR is zero too.
                    objRegistro_E200.Registro_E210.VL_SLD_CRED_ANT_ST = 0;
                    objRegistro_E200.Registro_E210.VL_DEVOL_ST = 0;
                    objRegistro_E200.Registro_E210.VL_RESSARC_ST = 0;
                    objRegistro_E200.Registro_E210.VL_OUT_CRED_ST = 0;
                    objRegistro_E200.Registro_E210.VL_AJ_CREDITOS_ST = 0;
                    // Retention, prior debit balance and amount to pay all take the same summed
                    // value, and deductions and credits stay zero. Example: a sum of 350.00 puts
                    // 350.00 in all three fields.
                    objRegistro_E200.Registro_E210.VL_RETENÇAO_ST = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["ICMS_ST"]);
                    objRegistro_E200.Registro_E210.VL_OUT_DEB_ST = 0;
                    objRegistro_E200.Registro_E210.VL_AJ_DEBITOS_ST = 0;
                    objRegistro_E200.Registro_E210.VL_SLD_DEV_ANT_ST = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["ICMS_ST"]);
                    objRegistro_E200.Registro_E210.VL_DEDUÇÕES_ST = 0;
                    objRegistro_E200.Registro_E210.VL_ICMS_RECOL_ST = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["ICMS_ST"]);
                    // With credits at zero and a sum that is never negative, no ST credit is ever
                    // carried forward.
                    objRegistro_E200.Registro_E210.VL_SLD_CRED_ST_TRANSPORTAR = 0;
                    // DEB_ESP_ST is always zero.
                    objRegistro_E200.Registro_E210.DEB_ESP_ST = 0;

                    objQuery = new StringBuilder();
                    objQuery.Append("SELECT * ");
                    objQuery.Append("FROM SPED_Registro_E220 ");
                    // E220 rows are chosen by reference date and code prefix only. There is no
                    // branch filter.
                    objQuery.AppendFormat("WHERE se220_data_referencia BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                    // Adjustments are tied to a state by the first two characters of their code. A
                    // code must therefore start with the state abbreviation as stored in
                    // fiou_deli_stat to be listed under that E200.
                    objQuery.AppendFormat("    AND LEFT(se220_saaic_id, 2) = '{0}'", objRow["UF"].ToString());

                    // The branch's own state takes matching E220 rows even when its E200 has zero
                    // values.
                    foreach (System.Data.DataRow objRow1 in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
                    {
                        Registro_E220 objRegistro_E220 = new Registro_E220();

                        objRegistro_E220.COD_AJ_APUR = objRow1["se220_saaic_id"].ToString();
                        objRegistro_E220.DESCR_COMPL_AJ = objRow1["se220_descricao_complementar"].ToString();
                        // A NULL se220_valor throws in Convert.ToDecimal and ends the block.
                        objRegistro_E220.VL_AJ_APUR = Convert.ToDecimal(objRow1["se220_valor"]);

                        objQuery = new StringBuilder();
                        objQuery.Append("SELECT * ");
                        objQuery.Append("FROM SPED_Registro_E240 ");
                        // se220_id is inserted without quotes, so it must be numeric, as se111_id
                        // is.
                        objQuery.AppendFormat("WHERE se240_se220_id = {0}", objRow1["se220_id"].ToString());

                        foreach (System.Data.DataRow objRow2 in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
                        {
                            // Created before the branch, so it is appended even when no item
                            // loads.
                            Registro_E240 objRegistro_E240 = new Registro_E240();

                            // Same NULL or empty rule as for E113. A NULL or empty own-item key
                            // selects the third-party key se240_fiit_fkey.
                            if (objRow2["se240_fiot_fkey"].ToString() != System.String.Empty)
                            {
                                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(null, objConexao);
                                objItem.Pkey = objRow2["se240_fiot_fkey"].ToString();

                                // When the item does not load, an E240 with no fields set is still
                                // added to the E220.
                                if (objItem.Carregar())
                                {
                                    String strCOD_PART = null;
                                    if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                        {
                                            strCOD_PART = "F" + objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                                        }
                                        else
                                        {
                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                            {
                                                strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                            }
                                            else
                                            {
                                                strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (!bUsar_CNPJ_Cod_Participante)
                                        {
                                            strCOD_PART = "C" + objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                                        }
                                        else
                                        {
                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                            {
                                                strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                            }
                                            else
                                            {
                                                strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                            }
                                        }
                                    }

                                    objRegistro_E240.COD_ITEM = objItem.Codigo;
                                    // Own-invoice model and series come from the fiscal series, as
                                    // in the E113 branch.
                                    objRegistro_E240.COD_MOD = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                                    objRegistro_E240.COD_PART = strCOD_PART;
                                    objRegistro_E240.DT_DOC = objItem.Nota_Fiscal_Propria.Data_Emissao;
                                    // Throws when the invoice number is not numeric or exceeds the
                                    // Int32 range.
                                    objRegistro_E240.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Propria.Numero);
                                    objRegistro_E240.SER = objItem.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                                    objRegistro_E240.SUB = System.String.Empty;
                                    // se240_valor goes through Convert.ToDecimal, so a NULL value
                                    // throws here.
                                    objRegistro_E240.VL_AJ_ITEM = Convert.ToDecimal(objRow2["se240_valor"]);

                                    if (objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                                    {
                                        objRegistro_E240.CHV_DOCe = objItem.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                                    }
                                    else
                                    {
                                        objRegistro_E240.CHV_DOCe = System.String.Empty;
                                    }

                                    // Here the item is registered before the participant. Both
                                    // checks are independent, so the order does not change the
                                    // result.
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo))
                                    {
                                        Registro_0200 objRegistro_0200 = new Registro_0200();

                                        objRegistro_0200.COD_ITEM = objItem.Codigo;
                                        objRegistro_0200.DESCR_ITEM = objItem.Descricao;
                                        objRegistro_0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                                        objRegistro_0200.COD_ANT_ITEM = System.String.Empty;
                                        objRegistro_0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                                        objRegistro_0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                                        objRegistro_0200.COD_NCM = objItem.Produto.NCM;
                                        objRegistro_0200.EX_IPI = System.String.Empty;
                                        objRegistro_0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                                        objRegistro_0200.COD_LST = System.String.Empty;
                                        objRegistro_0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                                        objRegistro_0200.CEST = objItem.Produto.Codigo_CEST;

                                        // The 0200 list is shared with the E113 branches, so an
                                        // item already met there is not added again.
                                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                                        {
                                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID, objItem.Produto.Unidade_Medida.Nome));
                                        }
                                    }

                                    // 0150 stays unique by COD_PART across E113 and E240 because
                                    // both use the same lookup.
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                                    {
                                        // Built only when COD_PART is new. The same customer-first
                                        // cascade fills it, and a recipient that is neither
                                        // customer nor supplier leaves it empty.
                                        Registro_0150 objRegistro_0150 = new Registro_0150();

                                        if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                        {
                                            objRegistro_0150.COD_PART = strCOD_PART;
                                            objRegistro_0150.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                                }
                                                else
                                                {
                                                    objRegistro_0150.COD_PAIS = System.String.Empty;
                                                }
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = System.String.Empty;
                                            }

                                            objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                            objRegistro_0150.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                            objRegistro_0150.IE = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = System.String.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                            objRegistro_0150.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                        }
                                        else if (objItem.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                        {
                                            objRegistro_0150.COD_PART = strCOD_PART;
                                            objRegistro_0150.NOME = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                                }
                                                else
                                                {
                                                    objRegistro_0150.COD_PAIS = System.String.Empty;
                                                }
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = System.String.Empty;
                                            }

                                            objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                            objRegistro_0150.CPF = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                            objRegistro_0150.IE = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                            if (objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = System.String.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                            objRegistro_0150.END_ = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                        }

                                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                    }
                                }

                                objItem = null;
                            }
                            else
                            {
                                // Third-party item for the E240. The participant comes from the
                                // issuer, as in the E113 branch.
                                clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
                                // A NULL or empty own key lands here, and the third-party key is
                                // used even when it is empty too.
                                objItem.Pkey = objRow2["se240_fiit_fkey"].ToString();

                                if (objItem.Carregar())
                                {
                                    String strCOD_PART = null;
                                    if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                        {
                                            strCOD_PART = "F" + objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                                        }
                                        else
                                        {
                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                            {
                                                strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                            }
                                            else
                                            {
                                                strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (!bUsar_CNPJ_Cod_Participante)
                                        {
                                            strCOD_PART = "C" + objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                                        }
                                        else
                                        {
                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                            {
                                                strCOD_PART = Documentos.Limpar_CNPJ_CPF(objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                            }
                                            else
                                            {
                                                strCOD_PART = Texto.Pegar_Numeros(objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                            }
                                        }
                                    }

                                    objRegistro_E240.COD_ITEM = objItem.Codigo;
                                    // Model and series come straight from the third-party invoice.
                                    objRegistro_E240.COD_MOD = objItem.Nota_Fiscal_Terceiros.Modelo.ID;
                                    objRegistro_E240.COD_PART = strCOD_PART;
                                    objRegistro_E240.DT_DOC = objItem.Nota_Fiscal_Terceiros.Data_Emissao;
                                    // Throws on a non-numeric or out-of-range invoice number, as
                                    // in the other branches.
                                    objRegistro_E240.NUM_DOC = Convert.ToInt32(objItem.Nota_Fiscal_Terceiros.Numero);
                                    objRegistro_E240.SER = objItem.Nota_Fiscal_Terceiros.Serie;
                                    objRegistro_E240.SUB = System.String.Empty;
                                    // A NULL se240_valor throws, as on the other side.
                                    objRegistro_E240.VL_AJ_ITEM = Convert.ToDecimal(objRow2["se240_valor"]);

                                    if (objItem.Nota_Fiscal_Terceiros.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                                    {
                                        objRegistro_E240.CHV_DOCe = objItem.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    }
                                    else
                                    {
                                        // Empty when the third-party invoice has no usable key.
                                        objRegistro_E240.CHV_DOCe = String.Empty;
                                    }

                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objItem.Codigo))
                                    {
                                        Registro_0200 objRegistro_0200 = new Registro_0200();

                                        objRegistro_0200.COD_ITEM = objItem.Codigo;
                                        objRegistro_0200.DESCR_ITEM = objItem.Descricao;
                                        objRegistro_0200.COD_BARRA = objItem.Produto.Codigo_GTIN;
                                        objRegistro_0200.COD_ANT_ITEM = System.String.Empty;
                                        objRegistro_0200.UNID_INV = objItem.Produto.Unidade_Medida.ID;
                                        objRegistro_0200.TIPO_ITEM = objItem.Produto.SPED_Tipo_Item.Tipo;
                                        objRegistro_0200.COD_NCM = objItem.Produto.NCM;
                                        objRegistro_0200.EX_IPI = System.String.Empty;
                                        objRegistro_0200.COD_GEN = Texto.Pegar_Esquerda(objItem.Produto.NCM, 2);
                                        objRegistro_0200.COD_LST = System.String.Empty;
                                        objRegistro_0200.ALIQ_ICMS = objItem.Produto.ICMS_Aliquota;
                                        objRegistro_0200.CEST = objItem.Produto.Codigo_CEST;

                                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objItem.Produto.Unidade_Medida.ID))
                                        {
                                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new Registro_0190(objItem.Produto.Unidade_Medida.ID, objItem.Produto.Unidade_Medida.Nome));
                                        }
                                    }

                                    // Checked against the same list as every other branch, so a
                                    // participant is written once per COD_PART.
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                                    {
                                        Registro_0150 objRegistro_0150 = new Registro_0150();

                                        if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                        {
                                            objRegistro_0150.COD_PART = strCOD_PART;
                                            objRegistro_0150.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                                }
                                                else
                                                {
                                                    objRegistro_0150.COD_PAIS = System.String.Empty;
                                                }
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = System.String.Empty;
                                            }

                                            objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                            objRegistro_0150.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                            objRegistro_0150.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = System.String.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                            objRegistro_0150.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                        }
                                        else if (objItem.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                        {
                                            objRegistro_0150.COD_PART = strCOD_PART;
                                            objRegistro_0150.NOME = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                                }
                                                else
                                                {
                                                    objRegistro_0150.COD_PAIS = System.String.Empty;
                                                }
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = System.String.Empty;
                                            }

                                            objRegistro_0150.CNPJ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                            objRegistro_0150.CPF = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                            objRegistro_0150.IE = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                            if (objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = System.String.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                            objRegistro_0150.END_ = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objItem.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                        }

                                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                    }
                                }

                                objItem = null;
                            }

                            // Every E240 row read is appended, loaded or not.
                            objRegistro_E220.Registros_E240.Add(objRegistro_E240);
                        }

                        // Each E220 is attached only after its E240 list is complete.
                        objRegistro_E200.Registro_E210.Registros_E220.Add(objRegistro_E220);
                    }

                    // An E200 is added for each state returned by the UNION query.
                    objSped.Registro_0000.Registro_E001.Registros_E200.Add(objRegistro_E200);
                }
            }
            #endregion


            #region Bloco E500
            // One E500 covers the whole period whatever the two flags are.
            Registro_E500 objRegistro_E500 = new Registro_E500();

            objRegistro_E500.DT_INI = dData_Inicio;
            objRegistro_E500.DT_FIN = dData_Final;

            // Entry E510 rows are built only when bGerarEntradas is true.
            if (bGerarEntradas)
            {
                objQuery = new StringBuilder();
                // A UNION matches columns by position, not by name, so the CST, CFOP, base, value
                // order must be the same in both halves.
                objQuery.Append("SELECT fiit_csti_fkey AS CST, fiit_clas_fkey AS CFOP, ");
                // Incoming documents already store the IPI credit base, so it is summed directly
                // instead of being rebuilt from the rate.
                objQuery.Append("    SUM(fiit_ipi_credito_valor_base) AS IPI_BC,");
                objQuery.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                // SELECT INTO in the first branch of a UNION creates #TEMP from the combined
                // result of both branches. Incoming-document rows and own entry-document rows
                // therefore end up in one table, grouped separately per branch.
                objQuery.Append("INTO #TEMP ");
                objQuery.Append("FROM Fiscal_Document_In_Item ");
                objQuery.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
                objQuery.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only incoming documents of the listed model codes for this branch are counted.
                objQuery.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55') ");
                // The branch ID is inserted as a quoted literal, because this text goes to
                // Executar_Sql, which has no @site binding.
                objQuery.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);
                objQuery.Append("GROUP BY fiit_clas_fkey, fiit_csti_fkey");

                // UNION drops rows that are identical in all four columns before SELECT INTO
                // stores them. If an incoming row and an own entry row share CST, CFOP, base and
                // value, for example 100.00 and 10.00, only one is kept and counted.
                objQuery.Append(" UNION ");
                objQuery.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey AS CFOP, ");
                objQuery.Append("    SUM(" );
                objQuery.Append("        CASE" );
                // The IPI base is rebuilt from the tax value and the rate, given as a percentage.
                // Example: IPI of 15.00 at rate 10 gives a base of 15.00 / 10 * 100 = 150.00. A
                // zero or negative rate contributes 0 instead of dividing by zero.
                objQuery.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
                objQuery.Append("            ELSE 0" );
                objQuery.Append("        END");
                objQuery.Append("    ) AS IPI_BC,");
                // The value half sums fiot_ipi_valor with no rate condition, so rows with rate 0
                // still add their tax value while adding nothing to the base.
                objQuery.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                objQuery.Append("FROM Fiscal_Document_Out_Item ");
                objQuery.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                objQuery.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                // Fiscal_Series is joined only to filter on seri_modelo.
                objQuery.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
                objQuery.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Entry-type movements issued on own documents. They count only when in status
                // '4', model 55, numbered, and belonging to this branch.
                objQuery.Append("    AND moty_tipo = 'E' ");
                objQuery.Append("    AND fiou_stat = '4' ");
                objQuery.Append("    AND seri_modelo = '55' ");
                // Own documents without a number are left out.
                objQuery.Append("    AND NOT fiou_docu_numb IS NULL");
                objQuery.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
                objQuery.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");

                // #TEMP is a session-local temporary table. This call, the read below and the DROP
                // must all run on the same open session, or the read will not find the table. The
                // DROP must also run before this method runs again on that session, because SELECT
                // INTO fails when #TEMP already exists.
                objConexao.Executar_Sql(objQuery.ToString());

                objQuery = new StringBuilder();
                // The same CST and CFOP pair can appear once from each half of the union, so it is
                // summed again here to give a single E510 per pair. Example: one half gives a base
                // of 100.00 and the other 50.00 for the same pair, and one row with base 150.00
                // results.
                objQuery.Append("SELECT CST, CFOP, SUM(IPI_BC) AS IPI_BC, SUM(IPI_VALOR) AS IPI_VALOR ");
                objQuery.Append("FROM #TEMP ");
                objQuery.Append("GROUP BY CST, CFOP");

                // The read runs on the same objConexao that created #TEMP.
                System.Data.DataSet objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());

                // The DataSet is already filled at this point, so its rows stay usable after the
                // table is dropped.
                objConexao.Executar_Sql("DROP TABLE #TEMP");

                foreach (System.Data.DataRow objRow in objDataSet.Tables[0].Rows)
                {
                    Registro_E510 objRegistro_E510 = new Registro_E510();

                    // CFOP and CST are read by the aliases from the first union half. IPI_Valor is
                    // read although the query names the column IPI_VALOR, which works because
                    // DataRow falls back to a case-insensitive column match.
                    objRegistro_E510.CFOP = objRow["CFOP"].ToString();
                    objRegistro_E510.CST_IPI = objRow["CST"].ToString();
                    // SUM gives NULL when every value in a group is NULL, and Convert.ToDecimal
                    // throws on that NULL.
                    objRegistro_E510.VL_BC_IPI = Convert.ToDecimal(objRow["IPI_BC"]);
                    // The accounting value is set to the IPI base as well, so both fields carry
                    // the same number.
                    objRegistro_E510.VL_CONT_IPI = Convert.ToDecimal(objRow["IPI_BC"]);
                    // VL_IPI takes the combined IPI value for the pair, for example 10.00 plus
                    // 5.00 giving 15.00.
                    objRegistro_E510.VL_IPI = Convert.ToDecimal(objRow["IPI_Valor"]);

                    objRegistro_E500.Registros_E510.Add(objRegistro_E510);
                }
            }

            // Output rows are built only when bGerarSaidas is true. A single SELECT yields them,
            // so no temporary table is needed.
            if (bGerarSaidas)
            {
                objQuery = new StringBuilder();
                // The CFOP column keeps its source name fiot_clas_fkey, which is the name read
                // from the row below.
                objQuery.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey, ");
                objQuery.Append("    SUM(");
                objQuery.Append("        CASE");
                // Same base reconstruction as for entries. Example: IPI of 7.50 at rate 5 gives a
                // base of 150.00, and rows with rate 0 add nothing to the base.
                objQuery.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
                objQuery.Append("            ELSE 0");
                objQuery.Append("        END");
                objQuery.Append("    ) AS IPI_BC,");
                // The IPI value is summed directly, while the base goes through the rate
                // reconstruction above.
                objQuery.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                objQuery.Append("FROM Fiscal_Document_Out_Item ");
                objQuery.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                objQuery.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                objQuery.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
                objQuery.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                objQuery.Append("    AND moty_tipo = 'S' ");
                objQuery.Append("    AND fiou_stat = '4' ");
                objQuery.Append("    AND NOT fiou_docu_numb IS NULL");
                // Only model 55 numbered documents in status '4' count, with the same literal
                // codes used for entries.
                objQuery.Append("    AND seri_modelo = '55' ");
                // Output rows with no CST are left out here. The entry query has no such filter.
                objQuery.Append("    AND NOT fiot_csti_fkey IS NULL");
                // The branch ID is again a quoted literal, as in the entry query.
                objQuery.AppendFormat("    AND fiou_site = '{0}' ", objFilialEspecifica.ID);
                objQuery.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");

                // The DataSet is loaded once and then iterated. No temp table or DROP is involved.
                foreach (System.Data.DataRow objRow in objConexao.Carregar_DataSet(objQuery.ToString()).Tables[0].Rows)
                {
                    Registro_E510 objRegistro_E510 = new Registro_E510();

                    // Entry and output E510 rows go into the same list. A CFOP and CST pair
                    // present in both flows yields two rows.
                    objRegistro_E510.CFOP = objRow["fiot_clas_fkey"].ToString();
                    objRegistro_E510.CST_IPI = objRow["CST"].ToString();
                    // The base is also copied into VL_CONT_IPI on the next line, as for entries.
                    objRegistro_E510.VL_BC_IPI = Convert.ToDecimal(objRow["IPI_BC"]);
                    objRegistro_E510.VL_CONT_IPI = Convert.ToDecimal(objRow["IPI_BC"]);
                    objRegistro_E510.VL_IPI = Convert.ToDecimal(objRow["IPI_Valor"]);

                    objRegistro_E500.Registros_E510.Add(objRegistro_E510);
                }
            }

            // Previous balance and other debits and credits stay zero. The IPI balance is
            // therefore debits minus credits as passed in.
            Decimal dSaldo_Anterior_IPI = 0;
            Decimal dOutras_Debitos_IPI = 0;
            Decimal dOutras_Creditos_IPI = 0;
            Decimal dSaldo_Apurado_IPI = 0;

            // VL_SD_ANT_IPI is written as zero, matching dSaldo_Anterior_IPI, so no earlier credit
            // enters the balance.
            objRegistro_E500.Registro_E520.VL_SD_ANT_IPI = 0;
            // E520 uses the totals passed in, not the sum of the E510 rows built above, so the two
            // are not reconciled here.
            objRegistro_E500.Registro_E520.VL_DEB_IPI = dDebitos_IPI;
            // VL_CRED_IPI comes straight from dCreditos_IPI, with no link to the entry E510 rows
            // even when bGerarEntradas is true.
            objRegistro_E500.Registro_E520.VL_CRED_IPI = dCreditos_IPI;
            objRegistro_E500.Registro_E520.VL_OD_IPI = dOutras_Debitos_IPI;
            // Other debits and credits are written from locals that stay zero.
            objRegistro_E500.Registro_E520.VL_OC_IPI = dOutras_Creditos_IPI;
            // Worked example: debits of 800.00 and credits of 1000.00 give -200.00. Debits of
            // 1000.00 and credits of 800.00 give 200.00.
            dSaldo_Apurado_IPI = dDebitos_IPI + dOutras_Debitos_IPI - (dSaldo_Anterior_IPI + dCreditos_IPI + dOutras_Creditos_IPI);

            // A negative balance becomes a credit to carry, for example 200.00, with 0 due. Zero
            // or more is the amount due, with no credit.
            if (dSaldo_Apurado_IPI < 0)
            {
                objRegistro_E500.Registro_E520.VL_SC_IPI = dSaldo_Apurado_IPI * -1;
                objRegistro_E500.Registro_E520.VL_SD_IPI = 0;
            }
            else
            {
                objRegistro_E500.Registro_E520.VL_SC_IPI = 0;
                // With a balance of exactly zero, both VL_SC_IPI and VL_SD_IPI are zero.
                objRegistro_E500.Registro_E520.VL_SD_IPI = dSaldo_Apurado_IPI;
            }

            // E500 is added even when both flags are false. It then has no E510 rows but still
            // carries the E520 balance.
            objSped.Registro_0000.Registro_E001.Registros_E500.Add(objRegistro_E500);

            #endregion
        }
    }
}
