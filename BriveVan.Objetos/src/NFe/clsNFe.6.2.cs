/*
 * Turns one saved own invoice into a filled NF-e 4.00 typed data set and hands back the access key
 * used to stamp it. It reads the invoice header through a stored procedure, builds the key, and
 * then creates rows in a fixed order: identification, references, issuer, recipient, delivery, XML
 * access, items with their tax groups, totals, transport, billing, payment, notes, export,
 * purchase and technical contact. Each child row is linked to its parent row before it is added,
 * so a section can only be built after the section it hangs under. The item loop keeps running
 * sums that outlive it, such as rounded freight, insurance, discount and expense shares, the
 * import-tax total and the returned-IPI total, and the totals section reads some of them. Branch
 * parameters read through clsParametro switch masks, order text, lot notes and header notes on or
 * off, and the item objects are changed along the way.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using System;
using System.Data;
using System.Globalization;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Builds the whole NF-e layout 4.00 data set for one saved invoice. Returns false with
        /// both outputs null when the stored procedure finds no header row for the invoice key.
        /// Otherwise it returns true with the filled data set and the access key. Child rows are
        /// tied to parents through the typed-dataset relations, so every child row below needs its
        /// parent row created first.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            #region Diferença de Arredondamento

            // Running totals that live through the whole item loop. Despesas_Acumulado holds the
            // rounded expense shares already given out, so the last item can take the remainder.
            // II_Acumulado turns into ICMSTot.vII and Acumulado_Outros_vIPIDevol turns into
            // ICMSTot.vIPIDevol after the loop.
            decimal Despesas_Acumulado, II_Acumulado, Acumulado_Outros_vIPIDevol;

            // All three must start at zero because the loop only ever adds to them. A non-zero
            // start would shift vII, vIPIDevol and the last item's vOutro share by the same
            // amount.
            Despesas_Acumulado = II_Acumulado = Acumulado_Outros_vIPIDevol = 0;

            #endregion

            // The procedure must return, as its first table, one header row for the invoice.
            // Columns such as fiou_clas_desc and the fiou_*_retido_fonte values are read from that
            // row much later in the method.
            Stored_Procedure objSP =
                new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20");

            // The invoice's Pkey is the only input to the procedure, so the header lookup depends
            // on it matching a saved invoice.
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);

            // The DataSet return type fills objSP.Retorno_DataSet, which the empty check and the
            // header row read just below.
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            
            // An absent NFE_TIME_ZONE parameter gives the empty default. After trimming, blank
            // means every timestamp in ide falls back to the machine's own offset.
            string ZoneTimeCurrent = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            // Only a non-blank setting is reformatted. A blank one skips the parse and stays
            // empty.
            if (!String.IsNullOrWhiteSpace(ZoneTimeCurrent))
            {
                try {
                    // The stored parameter is an hour count whose absolute value is formatted
                    // as "-0H:00". Example: 3 or -3 becomes "-03:00". Any value that cannot be parsed
                    // clears the setting, so the machine's own offset ("zzz") is used instead.
                    ZoneTimeCurrent = String.Format("-0{0}:00", Math.Abs(int.Parse(ZoneTimeCurrent)));
                } catch {
                    // int.Parse throws for text such as "GMT-3" or for a value outside the int
                    // range. The catch swallows the error, so the invoice is still built, with the
                    // local offset in place of the setting.
                    ZoneTimeCurrent = String.Empty;
                }
            }

            // An empty result means the invoice header could not be loaded. Both out parameters
            // are set to null before returning false, so callers must check the return value
            // before using them.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = null;
                objChave_Acesso = null;
                return false;
            }

            // Only the first header row is used, and any extra rows are ignored. This row is kept
            // to the end of the method because the retTrib section reads its withholding columns.
            DataRow myDataRow = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // Only the procedure wrapper reference is dropped here. myDataRow still refers to the
            // loaded row, so its values stay readable for the rest of the method.
            objSP = null;

            // The access key is generated before any row is built, because infNFe.Id, cNF and cDV
            // are all taken from it.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // Every call creates a fresh typed data set, so rows from one invoice never carry into
            // the next.
            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = new CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20
                .NewDataSet();

            #region NFe

            // The NFe root row gets no fields of its own. It exists so that infNFe can point at it
            // through NFeRow, and it is added at once for that reason.
            var NewNFeRow = dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.NFe.NewNFeRow();
            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.NFe.AddNFeRow(NewNFeRow);

            #endregion

            #region infNFe

            var infNFe =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infNFe
                    .NewinfNFeRow();

            // The version text is fixed to the layout this method fills, whatever the series or
            // model.
            infNFe.versao = "4.00";

            // The Id is the access key with an "NFe" prefix. If the key object were regenerated
            // after this line, the Id, cNF and cDV would no longer match.
            infNFe.Id = "NFe" + objChave_Acesso.Chave_Acesso;

            // infNFe is the parent of almost every later section (ide, emit, dest, det, total,
            // transp, pag and others), so it has to be in its table before any of them is added.
            infNFe.NFeRow = NewNFeRow;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infNFe
                .AddinfNFeRow(infNFe);

            #endregion

            #region ide

            var ide =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ide
                    .NewideRow();

            // The state code comes from the issuing branch's city, never from the recipient. The
            // idDest choice further down compares the two states.
            ide.cUF = objNota_Fiscal.Filial.Endereco.Cidade
                .UF.Codigo_IBGE;

            // cNF is copied from the same key object that built infNFe.Id, which keeps the numeric
            // code inside the key and the separate field the same.
            ide.cNF = objChave_Acesso.Codigo_Numerico;

            // The nature-of-operation text comes from the header row's fiou_clas_desc column. It
            // goes through Pegar_Texto_Acertado, then Texto.Pegar_Esquerda with 60, and is then
            // trimmed.
            ide.natOp =
                Texto.Pegar_Esquerda(Pegar_Texto_Acertado(myDataRow["fiou_clas_desc"]
                    .ToString()), 60).Trim();

            // This model ID string, such as "55" or "65", decides many later branches: exit time,
            // recipient, IPI, DIFAL, returned tax, transport and billing.
            ide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;

            // The series text goes through Convert.ToInt16 and back, so "001" becomes "1". A
            // non-numeric series throws here. The series 900 checks further down compare the raw
            // Serie text, not this converted value.
            ide.serie =
                Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie)
                    .ToString();

            // The invoice number also goes through Int64, which drops leading zeros; "000123"
            // becomes "123". The fat group later uses the raw Numero instead.
            ide.nNF = Convert.ToInt64(objNota_Fiscal.Numero)
                .ToString();

            // With no configured zone, the emission time carries the local machine's UTC offset.
            // Otherwise the configured offset is appended to the local time without converting it.
            if (String.IsNullOrWhiteSpace(ZoneTimeCurrent)) {
                // The "zzz" specifier appends the local offset as "+hh:mm" or "-hh:mm", taken from
                // the machine the method runs on.
                ide.dhEmi =
                    objNota_Fiscal.Data_Emissao.ToString(
                        "yyyy-MM-ddTHH:mm:sszzz");
            } else {
                // The same two-way offset rule is repeated for dhSaiEnt and for both dhCont
                // assignments. A change to how the offset is written has to be made in all four
                // places.
                ide.dhEmi =
                    String.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString(
                        "yyyy-MM-ddTHH:mm:ss"), ZoneTimeCurrent);
            }

            // The exit/entry time is only sent for model 55, and only when a date is set. Model 65
            // always sends an empty value.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue stands for "no exit date". In that case dhSaiEnt is not
                // assigned at all, unlike the else branch, which sets it to an empty string.
                if (objNota_Fiscal.Data_Saida !=
                    DateTime.MinValue)
                {
                    if (String.IsNullOrWhiteSpace(ZoneTimeCurrent)) {
                        ide.dhSaiEnt =
                            objNota_Fiscal.Data_Saida.ToString(
                                "yyyy-MM-ddTHH:mm:sszzz");
                    } else {
                        ide.dhSaiEnt =
                            String.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString(
                                "yyyy-MM-ddTHH:mm:ss"), ZoneTimeCurrent);
                    }
                }
            }
            else
            {
                // Every model other than 55, not just 65, takes this branch and gets an empty exit
                // time.
                ide.dhSaiEnt = string.Empty;
            }


            // Only the Saida movement type maps to "1". Every other member of the enum is sent as
            // entry, "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo ==
                clsTipo_Movimento.eTipo.Saida)
            {
                ide.tpNF = "1";
            }
            else
            {
                ide.tpNF = "0";
            }

            #region idDest

            //Identificador de local de destino da operação 
            //1 - Operação interna;
            //2 - Operação interestadual;
            //3 - Operação com exterior.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.
                UF.Sigla == "EX")
                ide.idDest = "3";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.
                         UF.Sigla == objNota_Fiscal.Filial.
                         Endereco.Cidade.UF.Sigla)
                ide.idDest = "1";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.
                         UF.Sigla !=
                     objNota_Fiscal.Filial.
                         Endereco.Cidade.UF.Sigla)
                ide.idDest = "2";
            else
                ide.idDest = string.Empty;

            #endregion

            // The municipality of the taxable event is the issuing branch's city, the same source
            // as cUF above.
            ide.cMunFG =
                objNota_Fiscal.Filial.Endereco.Cidade.
                    Codigo_IBGE;

            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // The integer value of Formato_Impressao_DANFE is sent as it is, so the enum's
                // numbering has to match the tpImp codes.
                ide.tpImp =
                    ((int)objNota_Fiscal.
                        Serie_Fiscal.
                        Formato_Impressao_DANFE).ToString();
            }
            else
            {
                // Model 65 always prints as type 4. Every other model uses the DANFE format
                // configured on the series.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    ide.tpImp = "4";
                else
                    ide.tpImp =
                        ((int)objNota_Fiscal.
                            Serie_Fiscal.
                            Formato_Impressao_DANFE).ToString();
            }

            //Foi inicialmente acertado para quando asserie 900 for utilizado o controle de contingencia EPEC
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                ide.tpEmis = "3";
            else
                ide.tpEmis =
                    ((int)objNota_Fiscal.
                            Nota_Fiscal_Eletronica.
                            Tipo_Emissao).
                    ToString();

            // An unset emission type, whether empty or enum value 0, falls back to "1".
            if (ide.tpEmis == "" || ide.tpEmis == "0")
                ide.tpEmis = "1";

            ide.cDV = objChave_Acesso.Digito_Verificador.ToString();

            // Tipo_Ambiente is sent as its integer. The check below replaces any value outside 1
            // and 2; for example, an enum value of 0 goes out as "1".
            ide.tpAmb =
                ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.
                        Tipo_Ambiente).
                ToString();

            // Any ambient value other than 1 or 2 is sent as "1".
            if (ide.tpAmb != "1" && ide.tpAmb != "2")
                ide.tpAmb = "1";

            // An unknown purpose is sent as purpose "1".
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade ==
                clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
            {
                ide.finNFe = "1";
            }
            else
            {
                // Finalidade's integer is sent directly, so the enum numbering must line up with
                // the finNFe codes. Only Desconhecido is caught above.
                ide.finNFe =
                    ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.
                            Finalidade).
                    ToString();
            }

            // indFinal is the integer of Indicador_Consumidor. The DIFAL block later tests
            // ide.indFinal == "1", so it reads this string, not the enum.
            ide.indFinal =
                ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.
                        Indicador_Consumidor).
                ToString();

            // indPres is the raw integer of Presenca_Comprador, with no fallback for an unset
            // value.
            ide.indPres =
                ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.
                        Presenca_Comprador).
                ToString();

            ide.procEmi = "0";

            ide.verProc = "VALNOTRA 6.0 ATMOS";

            // Any emission type other than Normal counts as contingency. It stamps the current
            // server time with the configured offset and a fixed justification text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao ==
                clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                ide.dhCont = string.Empty;
                ide.xJust = string.Empty;
            } else {
                // The contingency time comes from the server clock through the connection, not
                // from the local machine. The configured offset, if any, is still appended as
                // plain text.
                DateTime currentServerTime = myConexao.Pegar_Data_Servidor();
                if (String.IsNullOrWhiteSpace(ZoneTimeCurrent)) {
                    ide.dhCont =
                        currentServerTime.ToString(
                            "yyyy-MM-ddTHH:mm:sszzz");
                } else {
                    ide.dhCont =
                        String.Format("{0}{1}", currentServerTime.ToString(
                            "yyyy-MM-ddTHH:mm:ss"), ZoneTimeCurrent);
                }
                ide.xJust =
                    "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Series 900 overwrites the contingency time with server time, with the same offset
            // rule as above.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900") {
                // This runs after the contingency block above. A series 900 invoice that is also
                // in contingency reads the server time twice and keeps the second reading.
                DateTime currentServerTime = myConexao.Pegar_Data_Servidor();
                ide.dhCont = string.IsNullOrWhiteSpace(ZoneTimeCurrent) ? currentServerTime.ToString("yyyy-MM-ddTHH:mm:sszzz") : String.Format("{0}{1}", currentServerTime.ToString("yyyy-MM-ddTHH:mm:ss"), ZoneTimeCurrent);
                ide.xJust =
                    "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }
            // ide is linked to infNFe only after all its fields are set. It is added on the next
            // line, before any NFref row, because NFref rows point at ide.
            ide.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ide.AddideRow(ide);

            #endregion

            #region NFrefs

            // For each referenced document, the checks go in this order: own issued invoice with a
            // key, own fiscal coupon (needs both CCF and COO positive), third-party document, then
            // a manually typed key. A reference that matches none of these adds no row.
            foreach (clsNota_Fiscal_Referenciada Nota_Fiscal_Ref in
                objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                // An own invoice on the reference takes precedence. When Nota_Fiscal_Propria is
                // set, this reference's third-party document and manual key are never looked at.
                if (Nota_Fiscal_Ref.Nota_Fiscal_Propria != null)
                {
                    // An own invoice with a stored key is referenced by that key. Without a key,
                    // it can still be referenced as a fiscal coupon through its counters.
                    if (Nota_Fiscal_Ref.Nota_Fiscal_Propria.
                        Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso !=
                        string.Empty)
                    {
                        var NewNFrefRow =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.NFref
                                .NewNFrefRow();

                        // refNFe gets the referenced invoice's stored key and refCTe is cleared,
                        // so each NFref row carries only one kind of reference.
                        NewNFrefRow.refNFe =
                            Nota_Fiscal_Ref.Nota_Fiscal_Propria.
                                Nota_Fiscal_Eletronica.Chave_Acesso.
                                Chave_Acesso;

                        NewNFrefRow.refCTe = string.Empty;

                        // Every NFref row hangs under ide, which is why ide had to be added before
                        // this loop.
                        NewNFrefRow.ideRow = ide;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            NFref.AddNFrefRow(NewNFrefRow);
                    }
                    else
                    {
                        // Both coupon counters must be positive. An own invoice with no key and no
                        // counters adds nothing for this reference.
                        if (Nota_Fiscal_Ref.Nota_Fiscal_Propria.ECF_CCF > 0 &&
                            Nota_Fiscal_Ref.Nota_Fiscal_Propria.ECF_COO > 0)
                        {
                            // This NFref row has both keys blank. It only serves as the parent of
                            // the refECF row created next.
                            var NewNFrefRow =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .NFref.NewNFrefRow();

                            NewNFrefRow.refNFe = string.Empty;

                            NewNFrefRow.refCTe = string.Empty;

                            NewNFrefRow.ideRow = ide;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                NFref.AddNFrefRow(NewNFrefRow);

                            var NewrefECFRow =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    refECF.NewrefECFRow();

                            // mod is the model ID of the referenced own document's series, not a
                            // fixed value.
                            NewrefECFRow.mod = Nota_Fiscal_Ref.
                                Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;

                            NewrefECFRow.nCOO =
                                Nota_Fiscal_Ref.Nota_Fiscal_Propria.
                                    ECF_COO.ToString();

                            NewrefECFRow.nECF =
                                Nota_Fiscal_Ref.Nota_Fiscal_Propria.
                                    ECF_CCF.ToString();

                            // refECF points at the NFref row added just above, so that parent is
                            // already in its table.
                            NewrefECFRow.NFrefRow = NewNFrefRow;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                refECF.AddrefECFRow(NewrefECFRow);
                        }
                    }
                }
                else
                {
                    // A third-party document is only checked when there is no own invoice. A null
                    // here falls through to the manually typed key.
                    if (Nota_Fiscal_Ref.Nota_Fiscal_Terceiros != null)
                    {
                        // A third-party document without a key adds nothing, even for model 1,
                        // whose refNF group does not use the key.
                        if (Nota_Fiscal_Ref.Nota_Fiscal_Terceiros.
                                Chave_Acesso.Chave_Acesso !=
                            string.Empty)
                        {
                            var NewNFrefRow =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .NFref.NewNFrefRow();

                            // A third-party model 57 document is referenced through refCTe. Model
                            // 1 goes through the refNF group. Any other model is referenced as an
                            // NF-e key.
                            if (Nota_Fiscal_Ref.Nota_Fiscal_Terceiros.Modelo.
                                    ID == "57")
                            {
                                NewNFrefRow.refNFe = string.Empty;

                                // A CT-e key goes in refCTe and refNFe is left blank, the reverse
                                // of the NF-e case.
                                NewNFrefRow.refCTe =
                                    Nota_Fiscal_Ref.
                                        Nota_Fiscal_Terceiros.
                                        Chave_Acesso.Chave_Acesso;

                                NewNFrefRow.ideRow = ide;

                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    NFref.AddNFrefRow(NewNFrefRow);
                            }
                            else
                            {
                                // The model ID is compared with "1" exactly, while the refNF row
                                // below writes "01" as its model.
                                if (Nota_Fiscal_Ref.Nota_Fiscal_Terceiros.
                                        Modelo.ID == "1")
                                {
                                    // As in the coupon case, this NFref row is empty and only
                                    // parents the refNF row that follows.
                                    NewNFrefRow.refNFe = string.Empty;

                                    NewNFrefRow.refCTe = string.Empty;

                                    NewNFrefRow.ideRow = ide;

                                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                        NFref.AddNFrefRow(NewNFrefRow);

                                    var NewrefNFRow =
                                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                            .refNF.NewrefNFRow();

                                    // The supplier record is checked first. An issuer that is both
                                    // supplier and customer uses the supplier's state and CNPJ.
                                    if (Nota_Fiscal_Ref.
                                            Nota_Fiscal_Terceiros.Emitente.
                                            Eh_Fornecedor)
                                    {
                                        NewrefNFRow.cUF =
                                            Nota_Fiscal_Ref.
                                                Nota_Fiscal_Terceiros.Emitente.
                                                Fornecedor.Endereco_Comercial.
                                                Cidade.UF.Codigo_IBGE;

                                        // The CNPJ goes through Texto.Pegar_Numeros, as the other
                                        // registration numbers read from records in this method
                                        // do.
                                        NewrefNFRow.CNPJ =
                                            Texto.Pegar_Numeros(
                                                Nota_Fiscal_Ref.
                                                    Nota_Fiscal_Terceiros.
                                                    Emitente.
                                                    Fornecedor.CNPJ);
                                    }
                                    else
                                    {
                                        // If the third-party issuer is neither a supplier nor a
                                        // customer, cUF and CNPJ are left unset on the refNF row.
                                        if (Nota_Fiscal_Ref.
                                                Nota_Fiscal_Terceiros.
                                                Emitente.
                                                Eh_Cliente)
                                        {
                                            NewrefNFRow.cUF =
                                                Nota_Fiscal_Ref.
                                                    Nota_Fiscal_Terceiros.
                                                    Emitente.Cliente.
                                                    Endereco_Comercial.
                                                    Cidade.UF.
                                                    Codigo_IBGE;

                                            NewrefNFRow.CNPJ =
                                                Texto.Pegar_Numeros(
                                                    Nota_Fiscal_Ref.
                                                        Nota_Fiscal_Terceiros.
                                                        Emitente.
                                                        Cliente.CNPJ);
                                        }
                                    }

                                    // AAMM is the two-digit year followed by the two-digit month
                                    // of the third-party emission date, from the "yyMM" pattern.
                                    NewrefNFRow.AAMM =
                                        Nota_Fiscal_Ref.
                                            Nota_Fiscal_Terceiros.Data_Emissao.
                                            ToString("yyMM");

                                    // mod is always written as "01", whatever text the ID
                                    // comparison above matched.
                                    NewrefNFRow.mod = "01";

                                    // Only leading "0" characters are removed.
                                    // Example: series "010" becomes "10" and number "01050" becomes
                                    // "1050".
                                    NewrefNFRow.serie =
                                        Texto.Pegar_Numeros(
                                                Nota_Fiscal_Ref.
                                                    Nota_Fiscal_Terceiros.Serie)
                                            .TrimStart('0');

                                    // A series or number made only of zeros, such as "000",
                                    // becomes an empty string after TrimStart('0').
                                    NewrefNFRow.nNF =
                                        Texto.Pegar_Numeros(
                                                Nota_Fiscal_Ref.
                                                    Nota_Fiscal_Terceiros.
                                                    Numero)
                                            .TrimStart('0');

                                    // refNF hangs under the empty NFref row added above, so that
                                    // row is already in its table.
                                    NewrefNFRow.NFrefRow = NewNFrefRow;

                                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                        refNF.AddrefNFRow(NewrefNFRow);
                                }
                                else
                                {
                                    // Any third-party model other than 57 and 1 goes in refNFe
                                    // with its stored key.
                                    NewNFrefRow.refNFe =
                                        Nota_Fiscal_Ref.
                                            Nota_Fiscal_Terceiros.
                                            Chave_Acesso.Chave_Acesso;

                                    NewNFrefRow.refCTe = string.Empty;

                                    NewNFrefRow.ideRow = ide;

                                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                        NFref.AddNFrefRow(NewNFrefRow);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The manual key is only used when neither document object is set. It is
                        // copied as typed, with no digit filtering or length check.
                        if (!string.IsNullOrWhiteSpace(Nota_Fiscal_Ref.
                                                           Chave_Acesso_Manual))
                        {
                            var NewNFrefRow =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.NFref
                                    .NewNFrefRow();

                            NewNFrefRow.refNFe =
                                Nota_Fiscal_Ref.Chave_Acesso_Manual;

                            NewNFrefRow.refCTe = string.Empty;

                            NewNFrefRow.ideRow = ide;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                NFref.AddNFrefRow(NewNFrefRow);
                        }
                    }
                }
            }

            #endregion

            #region emit

            var emit =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.emit
                    .NewemitRow();

            // The issuer CNPJ is padded with zeros to 14 digits.
            emit.CNPJ =
                Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);

            // Company and trade names are copied as stored, without Pegar_Texto_Acertado, unlike
            // the issuer address fields below.
            emit.xNome = objNota_Fiscal.Filial.Razao_Social;

            emit.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is only assigned when the invoice carries an ST registration. Otherwise the
            // field is left untouched rather than set to an empty string.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                emit.IEST = objNota_Fiscal.IE_ST;
            }

            // The issuer is always identified by the branch CNPJ, so CPF is always cleared.
            emit.CPF = string.Empty;

            // IM and CNAE are sent together or not at all. CNAE is only sent when a municipal
            // registration exists.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                emit.IM = objNota_Fiscal.Filial.IM;
                emit.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                emit.IM = string.Empty;
                emit.CNAE = string.Empty;
            }

            // The issuer IE is copied as stored, without the digit filtering applied to the
            // recipient IE further down.
            emit.IE = objNota_Fiscal.Filial.IE;

            // CRT is the integer of the branch's tax regime. The ICMS section later branches on
            // the same regime to choose between the CST and CSOSN groups.
            emit.CRT = ((int)objNota_Fiscal.
                Filial.Regime_Tributario).ToString();

            // emit hangs under infNFe and must be added before enderEmit, which points at it.
            emit.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.emit
                .AddemitRow(emit);

            #endregion

            #region enderEmit

            var enderEmit =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.enderEmit
                    .NewenderEmitRow();

            // Text fields of the issuer address go through Pegar_Texto_Acertado, while cMun, UF
            // and CEP are copied raw.
            enderEmit.xLgr = Pegar_Texto_Acertado(
                objNota_Fiscal.Filial.Endereco.Logradouro);

            enderEmit.nro = Pegar_Texto_Acertado(
                objNota_Fiscal.Filial.Endereco.Numero);

            // A blank complement becomes an empty string without going through
            // Pegar_Texto_Acertado.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                enderEmit.xCpl = Pegar_Texto_Acertado(
                    objNota_Fiscal.Filial.Endereco.Complemento);
            else
                enderEmit.xCpl = String.Empty;

            enderEmit.xBairro = Pegar_Texto_Acertado(
                objNota_Fiscal.Filial.Endereco.Bairro);

            enderEmit.cMun =
                objNota_Fiscal.Filial.Endereco.Cidade.
                    Codigo_IBGE;

            enderEmit.xMun = Pegar_Texto_Acertado(
                objNota_Fiscal.Filial.Endereco.Cidade.Nome);

            enderEmit.UF =
                objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;

            enderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;

            // The issuer country is a fixed code and name pair, so the issuer address is always
            // domestic.
            enderEmit.cPais = "1058";

            enderEmit.xPais = "BRASIL";

            // The issuer phone goes through the same text handling as the address. Unlike the
            // recipient phone, it is not cut to a length.
            enderEmit.fone =
                Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);

            // enderEmit hangs under emit, so emit is added first.
            enderEmit.emitRow = emit;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.enderEmit
                .AddenderEmitRow(enderEmit);

            #endregion

            #region dest

            // && binds tighter than ||, so a recipient is written for every model 55 invoice, but
            // for model 65 only when the CPF is valid. When this block is skipped, no dest or
            // enderDest row exists.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" &&
                Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF))
            {
                var dest =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.dest
                        .NewdestRow();

                // In the homologation environment the real recipient is replaced by fixed test
                // data and a fixed name, no matter which model is used.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente ==
                    clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // ToUpper makes the "EX" check case-insensitive, so "ex" also counts as
                    // foreign for the test identity.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla
                            .ToUpper() !=
                        "EX")
                    {
                        dest.CNPJ = "99999999000191";

                        dest.CPF = string.Empty;

                        dest.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        dest.CNPJ = string.Empty;

                        dest.CPF = string.Empty;

                        // A foreign recipient in homologation gets the test value as a foreign ID
                        // instead of a CNPJ, and CNPJ and CPF both stay empty.
                        dest.idEstrangeiro = "99999999000191";
                    }

                    dest.xNome =
                        "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production both CNPJ and CPF are copied as stored. Which one is filled
                    // depends on the recipient record, not on this code.
                    dest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;

                    dest.CPF = objNota_Fiscal.Destinatario.CPF;

                    // The foreign ID goes through Texto.Pegar_Numeros, unlike CNPJ and CPF on the
                    // two lines above.
                    dest.idEstrangeiro =
                        Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // Model 55 always sends the cleaned company name, even when it is the
                        // generic consumer name.
                        dest.xNome =
                            Pegar_Texto_Acertado(
                                objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else
                    {
                        // A model other than 55 or 65 leaves xNome unassigned in production.
                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            // The generic "CONSUMIDOR" customer name is sent as an empty name on
                            // model 65.
                            if (Pegar_Texto_Acertado(
                                    objNota_Fiscal.Destinatario.
                                        Razao_Social).Trim()
                                    .ToUpper() !=
                                "CONSUMIDOR")
                                dest.xNome =
                                    Pegar_Texto_Acertado(
                                        objNota_Fiscal.Destinatario.
                                            Razao_Social);
                            else
                                dest.xNome = string.Empty;
                        }
                    }
                }

                #region Cliente Pessoa Fisica ou de fora do Brasil

                // Foreign recipients and homologation invoices always go out as non-contributors,
                // with no IE, SUFRAMA or IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() !=
                    "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente ==
                              clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                {
                    // Model 65 recipients are treated as non-contributors with no IE, before any
                    // person-type check.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        dest.indIEDest = "9";
                        dest.IE = string.Empty;
                    }
                    else
                    {
                        // It stays false unless the customer or supplier record says natural
                        // person. A recipient with neither record therefore takes the legal-entity
                        // path.
                        bool eh_PessoaFisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            // Customer and supplier each have their own person-type enum, so each
                            // is compared with its own Pessoa_Fisica member.
                            eh_PessoaFisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa ==
                                               clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            eh_PessoaFisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa ==
                                               clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                        }

                        if (!eh_PessoaFisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A legal-entity customer flagged as non-contributor is sent as
                                // indIEDest 9 but still carries its IE digits.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    dest.indIEDest = "9";
                                    dest.IE =
                                        Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    // Only the exact text "ISENTO" marks an exempt contributor.
                                    // Any other value is treated as an IE number.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        dest.indIEDest = "2";
                                        dest.IE = string.Empty;
                                    }
                                    else
                                    {
                                        dest.indIEDest = "1";
                                        dest.IE =
                                            Texto.Pegar_Numeros(
                                                objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers have no non-contributor flag. They are either exempt,
                                // with the exact text "ISENTO", or contributors with their IE
                                // digits.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    dest.indIEDest = "2";
                                    dest.IE = string.Empty;
                                }
                                else
                                {
                                    dest.indIEDest = "1";
                                    dest.IE =
                                        Texto.Pegar_Numeros(
                                            objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // A natural person only counts as a contributor under a normal
                            // consumer indicator. The IE is used first, then the IP field as a
                            // fallback.
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor ==
                                clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // For a natural person, any non-empty IE text, even "ISENTO",
                                // counts as a contributor. The "ISENTO" check only applies to
                                // legal entities.
                                if (!String.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    dest.indIEDest = "1";
                                    dest.IE =
                                        Texto.Pegar_Numeros(
                                            objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                    {
                                        dest.indIEDest = "1";
                                        dest.IE =
                                            Texto.Pegar_Numeros(
                                                objNota_Fiscal.Destinatario.IP);
                                    }
                                    else
                                    {
                                        dest.indIEDest = "9";
                                        dest.IE = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // Under any consumer indicator other than Normal, a natural person
                                // is sent as a non-contributor with no IE.
                                dest.indIEDest = "9";
                                dest.IE = string.Empty;
                            }
                        }
                    }

                    // For domestic production recipients, SUFRAMA and IM are copied raw, whatever
                    // indIEDest was chosen above.
                    dest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;

                    dest.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    dest.indIEDest = "9";
                    dest.IE = string.Empty;
                    dest.ISUF = string.Empty;
                    dest.IM = string.Empty;
                }

                #endregion

                // The NF-e e-mail goes through Texto.Pegar_Esquerda with 60 and is trimmed. It is
                // set for every model and for both environments.
                dest.email =
                    Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.
                        Email_NFe, 60).Trim();

                // dest hangs under infNFe. It is the single row the DIFAL check later reads as
                // dest[0].
                dest.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.dest
                    .AdddestRow(dest);

                #region enderDest

                // The recipient address follows the same precedence as above. For model 65 it is
                // only sent for a registered customer whose code is not "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                    objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" &&
                    objNota_Fiscal.Destinatario.Eh_Cliente &&
                    objNota_Fiscal.Destinatario.Cliente.Codigo !=
                    "000000")
                {
                    var enderDest =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                            .enderDest.NewenderDestRow();

                    // The street is cleaned first and then cut, so the 60-character limit applies
                    // to the cleaned text.
                    enderDest.xLgr =
                        Texto.Pegar_Esquerda(
                                Pegar_Texto_Acertado(
                                    objNota_Fiscal.Destinatario.Endereco.
                                        Logradouro), 60)
                            .Trim();

                    // The house number goes through Pegar_Texto_Acertado with no length limit.
                    enderDest.nro =
                        Pegar_Texto_Acertado(
                            objNota_Fiscal.Destinatario.Endereco.Numero);

                    // The complement is tested after Pegar_Texto_Acertado, so text it reduces to
                    // empty is sent as empty.
                    if (Pegar_Texto_Acertado(
                            objNota_Fiscal.Destinatario.Endereco.
                                Complemento) != string.Empty)
                    {
                        enderDest.xCpl =
                            Pegar_Texto_Acertado(
                                objNota_Fiscal.Destinatario.Endereco.
                                    Complemento);
                    }
                    else
                    {
                        enderDest.xCpl = string.Empty;
                    }

                    // An empty neighbourhood is sent as "?" so the field is never blank.
                    if (Pegar_Texto_Acertado(
                            objNota_Fiscal.Destinatario.Endereco.Bairro) ==
                        string.Empty)
                    {
                        enderDest.xBairro = "?";
                    }
                    else
                    {
                        enderDest.xBairro =
                            Pegar_Texto_Acertado(
                                objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla
                            .ToUpper() ==
                        "EX")
                    {
                        // Foreign addresses use a fixed municipality code and name, and no CEP.
                        enderDest.cMun = "9999999";

                        enderDest.xMun = "EXTERIOR";
                    }
                    else
                    {
                        enderDest.cMun =
                            objNota_Fiscal.Destinatario.Endereco.Cidade.
                                Codigo_IBGE;

                        enderDest.xMun =
                            Pegar_Texto_Acertado(
                                objNota_Fiscal.Destinatario.Endereco.
                                    Cidade.Nome);
                    }

                    // UF is written as stored even for a foreign address, so the state field
                    // carries "EX" itself.
                    enderDest.UF =
                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla
                            .ToUpper() !=
                        "EX")
                    {
                        enderDest.CEP =
                            objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        enderDest.CEP = string.Empty;
                    }

                    // Unlike the issuer's fixed country, the recipient's country code and name
                    // come from its city's country record.
                    enderDest.cPais =
                        objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.
                            Codigo_BACEN;

                    enderDest.xPais =
                        Pegar_Texto_Acertado(
                            objNota_Fiscal.Destinatario.Endereco.Cidade.
                                Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla
                            .ToUpper() !=
                        "EX")
                    {
                        // The phone is cut to its first 10 characters.
                        if (objNota_Fiscal.Destinatario.Telefone !=
                            string.Empty)
                            enderDest.fone =
                                Texto.Pegar_Esquerda(
                                        objNota_Fiscal.Destinatario.
                                            Telefone, 10)
                                    .Trim();
                        else
                            enderDest.fone = string.Empty;
                    }
                    else
                    {
                        enderDest.fone = string.Empty;
                    }

                    // enderDest hangs under dest, which was added just above in the same block.
                    enderDest.destRow = dest;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.enderDest
                        .AddenderDestRow(enderDest);
                }

                #endregion
            }

            #endregion

            #region entrega

            // A delivery location is only written when it has a CNPJ or a CPF.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) ||
                !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                var entrega =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.entrega
                    .NewentregaRow();

                // Both CPF and CNPJ are copied as stored. The check above only needs one of them
                // to be non-blank.
                entrega.CPF = objNota_Fiscal.Entrega.CPF;

                entrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;

                // Unlike the recipient address, a foreign delivery city gets no fixed municipality
                // code and keeps its CEP.
                entrega.cMun =
                    objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;

                entrega.nro =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);

                // The delivery CEP goes through Pegar_Texto_Acertado, while the issuer and
                // recipient CEPs are copied raw.
                entrega.CEP =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);

                entrega.UF =
                    objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;

                entrega.xBairro =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Entrega.Endereco.Bairro);

                entrega.xCpl =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Entrega.Endereco.Complemento);

                entrega.xLgr =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Entrega.Endereco.Logradouro);

                entrega.xMun =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Entrega.Endereco.Cidade.Nome);

                entrega.xNome =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);

                // The delivery country code also goes through the text handling, which the
                // recipient's cPais skips.
                entrega.cPais =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);

                entrega.xPais =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);

                entrega.fone =
                     Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);

                entrega.email =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);

                entrega.IE =
                    Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);

                // entrega hangs under infNFe, which has been in its table since the start.
                entrega.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.entrega
                    .AddentregaRow(entrega);
            }

            #endregion

            #region autXML

            // Each entry in Acesso_XML produces one autXML row, and an empty list produces none.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objAcessoXML in objNota_Fiscal.Acesso_XML)
            {
                var autXML =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                        .autXML.NewautXMLRow();

                // An access entry with both CNPJ and CPF empty still adds an autXML row, with
                // neither field set.
                if (objAcessoXML.CNPJ != string.Empty)
                {
                    // CNPJ wins when both are filled, and the CPF is then cleared.
                    autXML.CNPJ = objAcessoXML.CNPJ;

                    autXML.CPF = string.Empty;
                }
                else
                {
                    if (objAcessoXML.CPF != string.Empty)
                    {
                        autXML.CNPJ = string.Empty;

                        autXML.CPF = objAcessoXML.CPF;
                    }
                }

                // Each autXML row links to infNFe before it is added.
                autXML.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.autXML
                    .AddautXMLRow(autXML);
            }

            #endregion

            #region Itens da NF-e

            #region det

            // Sums of the rounded shares already given to the items before the last one. The last
            // item takes the invoice total minus the sum, so these must start at zero.
            decimal Frete_Acumulado_Proporcional,
                    Seguro_Acumulado_Proporcional,
                    Desconto_Acumulado_Proporcional;

            // ReSharper disable once RedundantAssignment
            decimal Valor_Sobra;

            // Valor_Sobra is scratch space that freight, insurance and expenses each overwrite
            // before use, so no value carries between sections or items.
            Frete_Acumulado_Proporcional =
                Seguro_Acumulado_Proporcional =
                    Desconto_Acumulado_Proporcional =
                        Valor_Sobra = 0;

            decimal Total_IcmsDesonerado = decimal.Zero;
            decimal Total_PisDesonerado = decimal.Zero;
            decimal Total_CofinsDesonerado = decimal.Zero;

            // Item_Count starts at 1, so it doubles as det.nItem. It is compared with Itens.Count
            // to spot the single item and the last item, and it only advances at the end of the
            // loop body.
            int Item_Count = 1;

            // Items are handled in collection order. That order fixes the nItem numbering and
            // decides which item absorbs the rounding remainders.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                // Exempted totals are added up for every item, but none of these three totals is
                // used further down.
                Total_IcmsDesonerado += objItem.ICMS_Valor_Desoneracao;
                Total_PisDesonerado += objItem.PIS_Valor_Desoneracao;
                Total_CofinsDesonerado += objItem.COFINS_Valor_Desoneracao;

                var det =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.det
                        .NewdetRow();

                // nItem is plain text with no padding: "1", "2", "3" and so on.
                det.nItem = Item_Count.ToString();

                // det is added before prod, imposto and impostoDevol, which all link to it.
                det.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.det
                    .AdddetRow(det);

                #region prod

                var prod =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.prod
                        .NewprodRow();

                // Both strings stay empty unless their branch parameter is "1". The
                // additional-info section later treats an empty string as "feature off".
                string strMascaraCliente = string.Empty,
                       strPedidoCliente = string.Empty;

                //Máscara de Clientes só será permitida caso o parâmetro de NF-e Código Mascarado esteja habilitado com o valor 1
                if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    // The customer mask is checked before the supplier mask when both exist.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // The mask comes from Pegar_Mascara_Cliente and goes through
                        // Pegar_Texto_Acertado. It is only printed as "SEU COD:" in infAdProd and
                        // never replaces cProd.
                        strMascaraCliente = Pegar_Texto_Acertado(
                                objItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                    }
                    else if (objNota_Fiscal.Destinatario.Fornecedor != null)
                    {
                        strMascaraCliente = Pegar_Texto_Acertado(
                                objItem.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                    }
                }

                //A informação do pedido do cliente será exibida somente caso o parâmetro esteja habilitado com o valor 1
                if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objItem.Numero_Pedido_Cliente != string.Empty)
                        strPedidoCliente = Pegar_Texto_Acertado(objItem.Numero_Pedido_Cliente);



                // cProd always carries the item's own code, even when a customer mask exists.
                prod.cProd = Pegar_Texto_Acertado(objItem.Codigo);

                // A non-empty product GTIN fills both cEAN and cEANTrib. An empty one becomes the
                // literal "SEM GTIN" in both fields.
                if (objItem.Produto.Codigo_GTIN != string.Empty)
                    prod.cEAN = objItem.Produto.Codigo_GTIN;
                else
                    prod.cEAN = "SEM GTIN";


                string strDescricao = string.Empty;
                // With NFE_DESC_MASK set to "1", a stored masked description replaces the item
                // description. An empty mask falls back to Descricao.
                if (clsParametro.Pegar(this.myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objItem.Descricao_Mascarada != string.Empty)
                        strDescricao = Pegar_Texto_Acertado(objItem.Descricao_Mascarada);
                    else
                        strDescricao = Pegar_Texto_Acertado(objItem.Descricao);
                }
                else
                {
                    strDescricao = Pegar_Texto_Acertado(objItem.Descricao);
                    // With description masking turned off, the item's stored mask is cleared. This
                    // changes the item object, not just the output.
                    objItem.Limpar_Mascara();
                }

                prod.xProd = strDescricao;

                if (!objItem.Produto.Eh_Servico)
                {
                    // Goods send the product NCM as stored, with no digit filtering.
                    prod.NCM = objItem.Produto.NCM;
                }
                else
                {
                    // Service items send "00" as their NCM.
                    prod.NCM = "00";
                }

                // NVE and EXTIPI are always sent empty for every item.
                prod.NVE = string.Empty;

                prod.EXTIPI = string.Empty;

                // CFOP is Texto.Pegar_Numeros of the item's CFOP ID. The fuel and import-tax
                // checks below build the same text again from the same ID.
                prod.CFOP =
                    Texto.Pegar_Numeros(objItem.CFOPP.ID);

                prod.uCom = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);

                // Quantity goes out with 4 decimals and unit price with 10. The taxable quantity
                // and unit price use the same precision in both branches below.
                prod.qCom = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);

                prod.vUnCom = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);

                // vProd is the item total with 2 decimals. The proportional freight, insurance,
                // discount and expense shares below divide this same total.
                prod.vProd =
                    Numeros.Formatar_Numero_SQL(
                        objItem.Total_Produto_Servico, 2);

                prod.CEST = Texto.Pegar_Numeros(objItem.CEST);

                prod.indEscala = Texto.Pegar_Numeros(objItem.indEscala);

                prod.CNPJFab = Texto.Pegar_Numeros(objItem.CNPJFab);

                // cBenef must not be null, because Trim is called on it directly.
                prod.cBenef = objItem.cBenef.Trim();

                if (objItem.Produto.Codigo_GTIN != string.Empty)
                {
                    prod.cEANTrib = objItem.Produto.Codigo_GTIN;
                }
                else
                {
                    prod.cEANTrib = "SEM GTIN";
                }

                #region Múltiplo

                // With no unit mask, the taxable unit, quantity and unit price equal the
                // commercial ones.
                if (objItem.Mascara_Unidade == null)
                {
                    prod.uTrib = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);

                    prod.qTrib = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);

                    prod.vUnTrib = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);
                }
                else
                {
                    decimal quantidade, valor;

                    // When a unit mask is present, the taxable quantity comes from the mask. The
                    // taxable unit price is the item total divided by that quantity, rounded to 10
                    // places, and left at 0 when the quantity is 0. Example: total 100.00 over 3
                    // converted units gives 33.3333333333.
                    quantidade = objItem.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objItem.Quantidade);

                    valor = 0;

                    if (quantidade > decimal.Zero)
                        valor = Math.Round((objItem.Total_Produto_Servico / quantidade), 10, MidpointRounding.AwayFromZero);

                    // The taxable unit is the mask's destination unit, matching the converted
                    // quantity.
                    prod.uTrib = Pegar_Texto_Acertado(objItem.Mascara_Unidade.Unidade_Medida_Destino.ID);

                    prod.qTrib = Numeros.Formatar_Numero_SQL(quantidade, 4);

                    prod.vUnTrib = Numeros.Formatar_Numero_SQL(valor, 10);
                }


                #endregion

                #region indTot

                // indTot "0" keeps this item's value out of the invoice total. Every other item is
                // sent as "1".
                if (!objItem.Item_Entra_Total_Nota)
                {
                    prod.indTot = "0";
                }
                else
                {
                    prod.indTot = "1";
                }

                #endregion

                #region Rastreabilidade Rev 1.6 (AE)

                // The customer order is only non-empty when NFE_PEDIDO_CLIENTE was "1" and the
                // item had an order number. It goes through Texto.Pegar_Esquerda with 15, is
                // trimmed, and then goes through Pegar_Texto_Acertado.
                if (!string.IsNullOrWhiteSpace(strPedidoCliente))
                {
                    prod.xPed =
                        Pegar_Texto_Acertado(
                            Texto.Pegar_Esquerda(strPedidoCliente, 15).
                                Trim());
                }
                else
                {
                    prod.xPed = string.Empty;
                }

                #endregion

                #region nItemPed

                // A blank purchase-order position leaves nItemPed empty without any mask lookup.
                if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                {
                    string strMask = string.Empty;

                    // Only customers can have a position mask. For a supplier recipient strMask
                    // stays empty and the raw position is used.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {

                        // The parameter name includes the customer ID, which gives one mask per
                        // customer.
                        strMask = String.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);

                        // This lookup does not pass the branch, unlike the other NF-e parameters
                        // read in this loop.
                        strMask = clsParametro.Pegar(myConexao, strMask, "").Valor;
                    }

                    if (!String.IsNullOrWhiteSpace(strMask))
                    {
                        try
                        {
                            // The position is formatted as an integer using the customer-specific
                            // mask. If it is not numeric or the mask fails, the raw value is used.
                            prod.nItemPed = Convert.ToInt32(objItem.Posicao_Pedido_Compra_Cliente).ToString(strMask);
                        }
                        catch
                        {
                            prod.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        prod.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    prod.nItemPed = string.Empty;
                }

                // Example: a position "000" is cleared here, while "007" stays as it is.
                try
                {
                    // A purchase-order position whose digits read as zero is dropped. A value that
                    // is not numeric is kept, because the exception is swallowed.
                    if (Convert.ToInt32(Texto.Pegar_Numeros(prod.nItemPed)) == 0)
                        prod.nItemPed = string.Empty;
                }
                catch { }

                #endregion

                // A set FCI number goes out upper-cased. The same comparison gates the FCI note
                // added to infAdProd further down.
                if (objItem.Numero_FCI.ToString() !=
                    "00000000-0000-0000-0000-000000000000")
                {
                    prod.nFCI = objItem.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    prod.nFCI = string.Empty;
                }

                prod.nRECOPI = string.Empty;

                // All four apportioned fields start at 0.00, so each has a value even on a path
                // below that assigns nothing.
                prod.vFrete = Numeros.Formatar_Numero_SQL(0, 2);

                prod.vSeg = Numeros.Formatar_Numero_SQL(0, 2);

                prod.vDesc = Numeros.Formatar_Numero_SQL(0, 2);

                prod.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                #region Frete

                // Freight is only spread when the invoice total is positive. A zero or negative
                // total gives 0.00 on every item.
                if (objNota_Fiscal.Total_Frete > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole freight, with no division and no rounding.
                        prod.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (Item_Count < objNota_Fiscal.Itens.Count)
                    {
                        // The share for each item before the last is item total / invoice
                        // quantity-times-unit total × invoice freight, rounded to 2 places away
                        // from zero. The running sum is kept so the last item can take the
                        // remainder. Example: freight 10.00 over three items of 1/3 each gives
                        // 3.33, 3.33 and then 10.00 − 6.66 = 3.34, so the item shares always add
                        // up to the invoice total.
                        Valor_Sobra = Math.Round((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);

                        // This sum is only read by the last item, which takes Total_Frete minus
                        // it.
                        Frete_Acumulado_Proporcional += Valor_Sobra;

                        prod.vFrete = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && Item_Count == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes whatever the earlier rounded shares left over, not
                        // its own proportional share. If the items are reordered or Item_Count is
                        // no longer advanced once per item, the shares will stop adding up to
                        // Total_Frete.
                        Valor_Sobra = (objNota_Fiscal.Total_Frete - Frete_Acumulado_Proporcional);

                        prod.vFrete = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                }
                else
                {
                    prod.vFrete = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                }
                #endregion
                #region Seguro

                // Insurance uses the same gating as freight: only a positive invoice insurance is
                // spread.
                if (objNota_Fiscal.Total_Seguro > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prod.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (Item_Count < objNota_Fiscal.Itens.Count)
                    {
                        // Insurance is spread with the same rule as freight: a rounded
                        // proportional share for each item before the last, and the remainder on
                        // the last.
                        Valor_Sobra = Math.Round((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);

                        // Insurance has its own sum, separate from freight, so the two remainders
                        // never mix.
                        Seguro_Acumulado_Proporcional += Valor_Sobra;

                        prod.vSeg = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && Item_Count == objNota_Fiscal.Itens.Count)
                    {
                        // Example: insurance 1.00 over three equal items gives 0.33, 0.33 and then
                        // 1.00 − 0.66 = 0.34.
                        Valor_Sobra = (objNota_Fiscal.Total_Seguro - Seguro_Acumulado_Proporcional);

                        prod.vSeg = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                }
                else
                {
                    prod.vSeg = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                }
                #endregion
                #region Desconto

                decimal ValorDesconto;

                //Sobra sempre zerada
                ValorDesconto = 0;

                // The discount is not written inside these branches. The sign check below writes
                // it once, after the share is known.
                if (objNota_Fiscal.Total_Desconto > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole discount, with no division.
                        ValorDesconto = objNota_Fiscal.Total_Desconto;
                    }
                    else if (Item_Count < objNota_Fiscal.Itens.Count)
                    {
                        // Discount follows the same proportional-share rule. It is held in
                        // ValorDesconto because the Simples Nacional credit further down reads it
                        // back through prod.vDesc.
                        ValorDesconto = Math.Round((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);

                        Desconto_Acumulado_Proporcional += ValorDesconto;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && Item_Count == objNota_Fiscal.Itens.Count)
                    {
                        // The last item gets the leftover discount, so the item discounts add up
                        // exactly to Total_Desconto.
                        ValorDesconto = (objNota_Fiscal.Total_Desconto - Desconto_Acumulado_Proporcional);
                    }
                }

                // A remainder that is zero or negative is written as 0.00, so the vDesc field
                // never carries a negative value.
                if (ValorDesconto > decimal.Zero)
                {
                    prod.vDesc = Numeros.Formatar_Numero_SQL(ValorDesconto, 2);
                }
                else
                {
                    prod.vDesc = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                }

                #endregion
                #region Despesas Acessórias

                // Accessory expenses are only spread when the invoice total is positive, and they
                // follow the freight pattern.
                if (objNota_Fiscal.Total_Despesas_Acessorias > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prod.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (Item_Count < objNota_Fiscal.Itens.Count)
                    {
                        // Accessory expenses use the same proportional-share rule. Their running
                        // total is the method-level Despesas_Acumulado.
                        Valor_Sobra = Math.Round((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);

                        Despesas_Acumulado += Valor_Sobra;

                        prod.vOutro = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && Item_Count == objNota_Fiscal.Itens.Count)
                    {
                        // Example: expenses 5.00 over two items worth two thirds and one third
                        // give 3.33 and then 5.00 − 3.33 = 1.67.
                        Valor_Sobra = (objNota_Fiscal.Total_Despesas_Acessorias - Despesas_Acumulado);

                        prod.vOutro = Numeros.Formatar_Numero_SQL(Valor_Sobra, 2);
                    }
                }
                else
                {
                    prod.vOutro = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                }
                #endregion
                // prod hangs under det. The DI, detExport and comb rows below hang under prod, so
                // prod is added before them.
                prod.detRow = det;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.prod
                    .AddprodRow(prod);

                #endregion

                #region Declaração de Importação

                // Each import declaration on the item gives one DI row under this item's prod, and
                // each of its additions gives one adi row under that DI.
                foreach (clsNota_Fiscal_Propria_Item_DI
                    objItemDI in
                    objItem.Declaracoes_Importacao)
                {
                    var DI =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.DI
                            .NewDIRow();

                    DI.nDI =
                        Pegar_Texto_Acertado(objItemDI.Numero);

                    // Registration and clearance dates use the "yyyy-MM-dd" pattern, with no time
                    // part.
                    DI.dDI =
                        objItemDI.Data_Registro.ToString("yyyy-MM-dd");

                    DI.xLocDesemb =
                        Pegar_Texto_Acertado(
                            objItemDI.Local_Desembaraco);

                    DI.UFDesemb =
                        Pegar_Texto_Acertado(
                            objItemDI.UF_Desembaraco);

                    DI.dDesemb =
                        objItemDI.Data_Desembaraco.ToString(
                            "yyyy-MM-dd");

                    // Transport way and intermediation type are sent as their enum integers, so
                    // the enums must follow the layout's numbering.
                    DI.tpViaTransp =
                        ((int)objItemDI.
                            Via_Transporte).ToString();

                    DI.vAFRMM =
                        Numeros.Formatar_Numero_SQL(objItemDI.Valor_AFRMM,
                            2);

                    DI.tpIntermedio =
                        ((int)objItemDI.
                            Tipo_Intermediacao).
                        ToString();

                    // The acquirer CNPJ is copied raw, without digit filtering.
                    DI.CNPJ = objItemDI.Adquirente_CNPJ;

                    // A null acquirer UF gives an empty UFTerceiro instead of a read through null.
                    if (objItemDI.Adquirente_UF != null)
                        DI.UFTerceiro = objItemDI.Adquirente_UF.Sigla;
                    else
                        DI.UFTerceiro = string.Empty;

                    DI.cExportador =
                        Pegar_Texto_Acertado(
                            objItemDI.Codigo_Exportador);

                    DI.prodRow = prod;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.DI
                        .AddDIRow(DI);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao
                        objDI_Adicao in
                        objItemDI.Adicoes)
                    {
                        var coll_adi =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .adi.NewadiRow();

                        // Addition number and sequence are written with 0 decimals.
                        coll_adi.nAdicao =
                            Numeros.Formatar_Numero_SQL(
                                objDI_Adicao.Numero, 0);

                        coll_adi.nSeqAdic =
                            Numeros.Formatar_Numero_SQL(
                                objDI_Adicao.Sequencial, 0);

                        coll_adi.cFabricante =
                            Pegar_Texto_Acertado(
                                objDI_Adicao.Codigo_Fabricante);

                        coll_adi.vDescDI =
                            Numeros.Formatar_Numero_SQL(
                                objDI_Adicao.Valor_Desconto,
                                2);

                        coll_adi.nDraw =
                            Pegar_Texto_Acertado(
                                objDI_Adicao.Numero_Drawback);

                        // Each adi row links to the DI row added just above.
                        coll_adi.DIRow = DI;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.adi
                            .AddadiRow(coll_adi);
                    }
                }

                #endregion

                #region Exportação

                // Every export entry adds a detExport row carrying its drawback number, even when
                // it has no export registration.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao
                    objItemExportacao in
                    objItem.Informacoes_Exportacao)
                {
                    var detExport =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            detExport.NewdetExportRow();

                    detExport.nDraw =
                        Pegar_Texto_Acertado(
                            objItemExportacao.Numero_Drawback);

                    detExport.prodRow = prod;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        detExport.AdddetExportRow(detExport);

                    // The indirect-export group needs a registration number. Its key comes from
                    // the referenced access key object, which must then be set.
                    if (!string.IsNullOrWhiteSpace(
                            objItemExportacao.
                                Numero_Registro_Exportacao))
                    {
                        var exportInd =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                exportInd.NewexportIndRow();

                        exportInd.nRE =
                            objItemExportacao.
                                Numero_Registro_Exportacao;

                        exportInd.chNFe =
                            objItemExportacao.
                                Chave_Acesso_Referenciada.
                                Chave_Acesso;

                        // qExport uses 2 decimals, fewer than qCom's 4.
                        exportInd.qExport =
                            Numeros.Formatar_Numero_SQL(
                                objItemExportacao.
                                    Quantidade_Exportado, 2);

                        exportInd.detExportRow = detExport;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            exportInd.AddexportIndRow(exportInd);
                    }
                }

                #endregion

                #region Combustíveis

                // The digits-only CFOP drives the fuel check below, which matches it against an
                // explicit list of exact codes.
                var cfop =
                    Texto.Pegar_Numeros(objItem.CFOPP.ID);

                // Only these fuel CFOPs get a comb group. Every percentage inside it is sent as
                // zero.
                if (cfop == "1651" || cfop == "1652" || cfop == "1653" ||
                    cfop == "1658" || cfop == "1659" || cfop == "1660" ||
                    cfop == "1661" || cfop == "1662" || cfop == "1663" ||
                    cfop == "1664" || cfop == "2651" || cfop == "2652" ||
                    cfop == "2653" || cfop == "2658" || cfop == "2659" ||
                    cfop == "2660" || cfop == "2661" || cfop == "2662" ||
                    cfop == "2663" || cfop == "2664" || cfop == "3651" ||
                    cfop == "3652" || cfop == "3653" || cfop == "5651" ||
                    cfop == "5652" || cfop == "5653" || cfop == "5654" ||
                    cfop == "5655" || cfop == "5656" || cfop == "5657" ||
                    cfop == "5658" || cfop == "5659" || cfop == "5660" ||
                    cfop == "5661" || cfop == "5662" || cfop == "5663" ||
                    cfop == "5664" || cfop == "5665" || cfop == "5666" ||
                    cfop == "5667" || cfop == "6651" || cfop == "6652" ||
                    cfop == "6653" || cfop == "6654" || cfop == "6655" ||
                    cfop == "6656" || cfop == "6657" || cfop == "6658" ||
                    cfop == "6659" || cfop == "6660" || cfop == "6661" ||
                    cfop == "6662" || cfop == "6663" || cfop == "6664" ||
                    cfop == "6665" || cfop == "6666" || cfop == "6667" ||
                    cfop == "7651" || cfop == "7654" || cfop == "7667")
                {
                    var comb =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.comb
                            .NewcombRow();

                    // Without an ANP code the comb row is still sent, with an empty code and
                    // description.
                    if (objItem.Produto.Codigo_ANP != null)
                    {
                        comb.cProdANP =
                            objItem.Produto.Codigo_ANP.ID;

                        comb.descANP =
                            objItem.Produto.Codigo_ANP.Descricao;

                        if (objItem.Produto.Codigo_ANP.ID ==
                            "210203001")
                        {
                            comb.pGLP =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.pGNn =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.pGNi =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.vPart =
                                Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            comb.pGLP =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.pGNn =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.pGNi =
                                Numeros.Formatar_Numero_SQL(0, 4);

                            comb.vPart =
                                Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        comb.cProdANP = string.Empty;

                        comb.descANP = string.Empty;

                        comb.pGLP =
                            Numeros.Formatar_Numero_SQL(0, 4);

                        comb.pGNn =
                            Numeros.Formatar_Numero_SQL(0, 4);

                        comb.pGNi =
                            Numeros.Formatar_Numero_SQL(0, 4);

                        comb.vPart =
                            Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    comb.CODIF =
                        Numeros.Formatar_Numero_SQL(0, 2);

                    comb.qTemp =
                        Numeros.Formatar_Numero_SQL(0, 4);

                    // UFCons is the recipient's state, so a foreign recipient sends "EX".
                    comb.UFCons = objNota_Fiscal.Destinatario.
                        Endereco.Cidade.UF.Sigla;

                    // comb hangs under prod and is only added for the listed CFOPs.
                    comb.prodRow = prod;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.comb
                        .AddcombRow(comb);
                }

                #endregion

                #region imposto

                var imposto =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.imposto
                        .NewimpostoRow();

                // imposto links to det before any tax group is built, because ICMS, IPI, II, PIS,
                // COFINS, PISST, COFINSST and ICMSUFDest all hang under it.
                imposto.detRow = det;

                #region vTotTrib

                // A zero or negative transparency value is sent as 0.00.
                if (objItem.Lei_Transparencia_Valor_Total > 0.0M)
                {
                    imposto.vTotTrib = Numeros.Formatar_Numero_SQL(objItem.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    imposto.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }

                #endregion

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.imposto
                    .AddimpostoRow(imposto);

                #region ICMS

                string strCST_ICMS_Origem,
                       strCST_ICMS,
                       strCST_CSOSN;

                strCST_ICMS_Origem = strCST_ICMS = strCST_CSOSN = string.Empty;

                // The ICMS parent row is created and added before the item's code is resolved. At
                // most one CST or CSOSN group is then attached to it.
                var ICMS =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ICMS
                        .NewICMSRow();

                ICMS.impostoRow = imposto;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ICMS
                    .AddICMSRow(ICMS);

                // A missing or blank origin is sent as "0".
                if (objItem.CST_ICMS_Origem != null &&
                    !string.IsNullOrWhiteSpace(
                        objItem.CST_ICMS_Origem.ID))
                {
                    // This origin digit is sent as orig in every ICMS group of both switches.
                    strCST_ICMS_Origem = objItem.CST_ICMS_Origem.ID;

                    if (strCST_ICMS_Origem == string.Empty)
                    {
                        strCST_ICMS_Origem = "0";
                    }
                }
                else
                {
                    strCST_ICMS_Origem = "0";
                }

                // CST_ICMS must be set, because its ID is read without a null check, even for
                // Simples Nacional branches that never use it.
                strCST_ICMS = objItem.CST_ICMS.ID;

                // CSOSN stays empty when it is null or blank. Only the Simples Nacional rule below
                // gives it a default.
                if (objItem.CSOSN != null &&
                    !string.IsNullOrWhiteSpace(objItem.CSOSN.ID))
                {
                    strCST_CSOSN = objItem.CSOSN.ID;
                }

                // A Simples Nacional branch with no CSOSN on the item defaults to "101".
                if (objNota_Fiscal.Filial.Regime_Tributario ==
                    clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(strCST_CSOSN))
                    {
                        strCST_CSOSN = "101";
                    }
                }

                // Normal-regime branches use the CST switch, and Simples Nacional branches use the
                // CSOSN switch. A code not listed in the matching switch leaves the ICMS row
                // without any child group.
                if (objNota_Fiscal.Filial.Regime_Tributario !=
                    clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // The CST text is matched exactly, so a value such as "0" or " 00" matches no
                    // case.
                    switch (strCST_ICMS)
                    {
                        #region CST 00 - Tributado integralmente

                        case "00":

                            var ICMS00 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS00.NewICMS00Row();

                            ICMS00.orig = strCST_ICMS_Origem;

                            ICMS00.CST = "00";

                            // modBC is fixed at "0" in every group that sends an ICMS base.
                            ICMS00.modBC = "0";

                            ICMS00.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            ICMS00.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            // vICMS is the item ICMS minus its FCP, so FCP appears only through
                            // vFCP. Example: ICMS 180.00 with FCP 20.00 sends vICMS 160.00.
                            ICMS00.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            // CST 00 sends pFCP and vFCP but no vBCFCP, unlike CST 10, 20, 51, 70
                            // and 90.
                            ICMS00.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS00.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            // Each group row links to the shared ICMS row before it is added.
                            ICMS00.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .ICMS00.AddICMS00Row(ICMS00);

                            break;

                        #endregion
                        #region CST 10 - Tributada e com cobrança do ICMS por substituição tributária

                        case "10":

                            var ICMS10 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS10.NewICMS10Row();

                            ICMS10.orig = strCST_ICMS_Origem;

                            ICMS10.CST = "10";

                            ICMS10.modBC = "0";

                            ICMS10.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            // Under CST 10 the rate and value sent exclude FCP, because FCP goes
                            // in its own fields. Example: ICMS_Aliquota 20 with pFCP 2 is sent as
                            // pICMS 18.
                            ICMS10.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota - objItem.ICMS_pFCP, 2);

                            ICMS10.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            ICMS10.vBCFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vBCFCP, 2);

                            ICMS10.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS10.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            // modBCST is fixed at "4" in every group that carries ST, in both the
                            // CST and CSOSN switches.
                            ICMS10.modBCST = "4";

                            // pMVAST is the item's IVA value as stored, with no fallback when it
                            // is zero.
                            ICMS10.pMVAST =
                                Numeros.Formatar_Numero_SQL(objItem.IVA, 2);

                            ICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS10.vBCST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);

                            // When no ST rate is stored on the item, the recipient state's
                            // internal rate minus the FCP-ST rate is used instead. The Simples
                            // Nacional cases below use the internal rate with nothing subtracted.
                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMS10.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItem.ICMS_pFCPST, 2);

                            ICMS10.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMS10.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMS10.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMS10.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMS10.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .ICMS10.AddICMS10Row(ICMS10);

                            break;

                        #endregion
                        #region CST 20 - Com redução de base de cálculo

                        case "20":

                            var ICMS20 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS20.NewICMS20Row();

                            ICMS20.orig = strCST_ICMS_Origem;

                            ICMS20.CST = "20";

                            ICMS20.modBC = "0";

                            ICMS20.pRedBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Reducao_Aliquota,
                                    2);

                            ICMS20.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            // Unlike CST 10, pICMS here is the full item rate, with FCP not
                            // subtracted.
                            ICMS20.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            ICMS20.vBCFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vBCFCP, 2);

                            ICMS20.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS20.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            ICMS20.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            // The exempted amount and its reason code are sent in CST 20, 30,
                            // 40/41/50, 70 and 90.
                            ICMS20.vICMSDeson =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor_Desoneracao, 2);

                            ICMS20.motDesICMS =
                                objItem.NFE_motDesICMS;

                            ICMS20.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .ICMS20.AddICMS20Row(ICMS20);

                            break;

                        #endregion
                        #region CST 30 - Isenta ou não tributada e com cobrança do ICMS por substituição tributária

                        case "30":

                            var ICMS30 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS30.NewICMS30Row();

                            ICMS30.orig = strCST_ICMS_Origem;

                            ICMS30.CST = "30";

                            // CST 30 has only ST fields plus the exempted amount. It sends no
                            // base, rate or value for own ICMS.
                            ICMS30.modBCST = "4";

                            ICMS30.pMVAST =
                                Numeros.Formatar_Numero_SQL(objItem.IVA, 2);

                            ICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS30.vBCST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMS30.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItem.ICMS_pFCPST, 2);

                            ICMS30.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMS30.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMS30.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMS30.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMS30.vICMSDeson =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor_Desoneracao, 2);

                            ICMS30.motDesICMS =
                                objItem.NFE_motDesICMS;

                            ICMS30.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMS30.AddICMS30Row(ICMS30);

                            break;

                        #endregion
                        #region CST 40 - Isenta. 41 - Não tributada. 50 - Suspenção

                        case "40":
                        case "41":
                        case "50":
                            var ICMS40 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS40.NewICMS40Row();

                            ICMS40.orig = strCST_ICMS_Origem;

                            // The matched code is written back as it is, so 40, 41 and 50 each
                            // keep their own code in the shared group.
                            ICMS40.CST = strCST_ICMS;

                            ICMS40.vICMSDeson =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor_Desoneracao, 2);

                            ICMS40.motDesICMS =
                                objItem.NFE_motDesICMS;

                            ICMS40.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .ICMS40.AddICMS40Row(ICMS40);

                            break;

                        #endregion
                        #region CST 51 - Diferimento

                        case "51":
                            var ICMS51 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS51.NewICMS51Row();

                            ICMS51.orig = strCST_ICMS_Origem;

                            ICMS51.CST = "51";

                            ICMS51.modBC = "0";

                            ICMS51.pRedBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Reducao_Aliquota,
                                    2);

                            ICMS51.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            ICMS51.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            // The operation ICMS, deferral percentage and deferred ICMS are always
                            // 0.00, whatever the item holds.
                            ICMS51.vICMSOp =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS51.pDif =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS51.vICMSDif =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS51.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            ICMS51.vBCFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vBCFCP, 2);

                            ICMS51.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS51.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            ICMS51.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMS51.AddICMS51Row(ICMS51);

                            break;

                        #endregion
                        #region CST 60 - Tributada anteriormente por substituição tributária

                        case "60":

                            var ICMS60 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS60.NewICMS60Row();

                            ICMS60.orig = strCST_ICMS_Origem;

                            ICMS60.CST = "60";

                            // CST 60 reports the previously withheld ST from the item's retained
                            // base, rate and value fields.
                            ICMS60.vBCSTRet =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_vBCSTRet, 2);

                            ICMS60.pST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_pST, 2);

                            ICMS60.vICMSSTRet =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_vICMSSTRet, 2);

                            // The FCP-withheld and effective-value fields of CST 60 are always
                            // 0.00.
                            ICMS60.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.vICMSSubstituto =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.pRedBCEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.vBCEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.pICMSEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.vICMSEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                .ICMS60.AddICMS60Row(ICMS60);

                            break;

                        #endregion
                        #region CST 70 - Com redução de base de cálculo e cobrança do ICMS por substituição tributária

                        // CST 70 combines the own-ICMS fields of CST 20 with the ST block of CST
                        // 10, including the same ST rate fallback.
                        case "70":

                            var ICMS70 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS70.NewICMS70Row();

                            ICMS70.orig = strCST_ICMS_Origem;

                            ICMS70.CST = "70";

                            ICMS70.modBC = "0";

                            ICMS70.pRedBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Reducao_Aliquota,
                                    2);

                            ICMS70.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            ICMS70.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            ICMS70.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            ICMS70.vBCFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vBCFCP, 2);

                            ICMS70.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS70.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            ICMS70.modBCST = "4";

                            ICMS70.pMVAST =
                                Numeros.Formatar_Numero_SQL(objItem.IVA, 2);

                            ICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS70.vBCST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMS70.pICMSST =
                                    Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMS70.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItem.ICMS_pFCPST, 2);

                            ICMS70.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMS70.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMS70.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMS70.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMS70.vICMSDeson =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor_Desoneracao, 2);

                            ICMS70.motDesICMS =
                                objItem.NFE_motDesICMS;

                            ICMS70.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMS70.AddICMS70Row(ICMS70);

                            break;

                        #endregion
                        #region CST 90 - Outros

                        // CST 90 sends every field family: own ICMS with reduction, FCP, ST with
                        // FCP-ST, and the exempted amount.
                        case "90":

                            var ICMS90 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMS90.NewICMS90Row();

                            ICMS90.orig = strCST_ICMS_Origem;

                            ICMS90.CST = "90";

                            ICMS90.modBC = "0";

                            ICMS90.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            ICMS90.pRedBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Reducao_Aliquota,
                                    2);

                            ICMS90.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            ICMS90.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor - objItem.ICMS_vFCP, 2);

                            ICMS90.vBCFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vBCFCP, 2);

                            ICMS90.pFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_pFCP, 2);

                            ICMS90.vFCP = Numeros.Formatar_Numero_SQL(
                                objItem.ICMS_vFCP, 2);

                            ICMS90.modBCST = "4";

                            ICMS90.pMVAST =
                                Numeros.Formatar_Numero_SQL(objItem.IVA, 2);

                            ICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS90.vBCST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMS90.pICMSST =
                                    Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMS90.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItem.ICMS_pFCPST, 2);

                            ICMS90.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMS90.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMS90.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMS90.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMS90.vICMSDeson =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor_Desoneracao, 2);

                            ICMS90.motDesICMS =
                                objItem.NFE_motDesICMS;

                            ICMS90.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMS90.AddICMS90Row(ICMS90);

                            break;

                            #endregion
                    }
                }
                else
                {
                    // CSOSN is matched exactly. "101" is also the value given to a blank code
                    // above.
                    switch (strCST_CSOSN)
                    {
                        #region CSON 101

                        case "101":

                            var ICMSSN101 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN101.NewICMSSN101Row();

                            ICMSSN101.orig = strCST_ICMS_Origem;

                            ICMSSN101.CSOSN = "101";

                            // pCredSN is the branch's Simples Nacional rate as stored, written
                            // with 2 decimals.
                            ICMSSN101.pCredSN =
                                Numeros.Formatar_Numero_SQL(
                                    objNota_Fiscal.Filial.
                                        Aliquota_Simples_Nacional, 2);

                            // The credit is the Simples Nacional rate as a percentage, applied to
                            // the item total minus its discount. The discount is parsed back from
                            // prod.vDesc with the "en" culture, so Formatar_Numero_SQL must keep
                            // writing a dot as the decimal separator. Example: rate 2.50 and item
                            // 200.00 with discount 20.00 give 0.025 × 180.00 = 4.50.
                            ICMSSN101.vCredICMSSN =
                                Numeros.Formatar_Numero_SQL(
                                    (objNota_Fiscal.Filial.
                                         Aliquota_Simples_Nacional / 100.0M) *
                                    (objItem.Total_Produto_Servico -
                                     Convert.ToDecimal(prod.vDesc,
                                         new CultureInfo("en"))), 2);

                            // The CSOSN group links to the shared ICMS row before it is added.
                            ICMSSN101.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN101.AddICMSSN101Row(ICMSSN101);

                            break;

                        #endregion
                        #region CSON 102, 103, 300, 400

                        // CSOSN 102, 103, 300 and 400 share a group that carries only origin and
                        // code.
                        case "102":
                        case "103":
                        case "300":
                        case "400":

                            var ICMSSN102 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN102.NewICMSSN102Row();

                            ICMSSN102.orig = strCST_ICMS_Origem;

                            // The matched code is written back, so each of the four keeps its own
                            // value.
                            ICMSSN102.CSOSN = strCST_CSOSN;

                            ICMSSN102.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN102.AddICMSSN102Row(ICMSSN102);

                            break;

                        #endregion
                        #region CSON 201

                        case "201":

                            var ICMSSN201 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN201.NewICMSSN201Row();

                            ICMSSN201.orig = strCST_ICMS_Origem;

                            ICMSSN201.CSOSN = "201";

                            ICMSSN201.modBCST = "4";

                            // A zero or negative IVA is sent as 0.00 in the Simples Nacional ST
                            // groups.
                            if (objItem.IVA > 0.0M)
                            {
                                ICMSSN201.pMVAST =
                                    Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                ICMSSN201.pMVAST =
                                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                            }

                            ICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN201.vBCST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMSSN201.pICMSST =
                                    Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMSSN201.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN201.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMSSN201.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMSSN201.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMSSN201.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMSSN201.pCredSN =
                                Numeros.Formatar_Numero_SQL(
                                    objNota_Fiscal.Filial.
                                        Aliquota_Simples_Nacional, 2);

                            // Same credit formula as CSOSN 101. The discount is read back from
                            // prod.vDesc with the "en" culture.
                            ICMSSN201.vCredICMSSN =
                                Numeros.Formatar_Numero_SQL(
                                    (objNota_Fiscal.Filial.
                                         Aliquota_Simples_Nacional / 100.0M) *
                                    (objItem.Total_Produto_Servico -
                                     Convert.ToDecimal(prod.vDesc,
                                         new CultureInfo("en"))), 2);

                            ICMSSN201.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN201.AddICMSSN201Row(ICMSSN201);

                            break;

                        #endregion
                        #region CSON 202, CSON 203

                        // CSOSN 202 and 203 carry the ST block of 201 but no credit fields, and
                        // the matched code is written back.
                        case "202":
                        case "203":

                            var ICMSSN202 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN202.NewICMSSN202Row();

                            ICMSSN202.orig = strCST_ICMS_Origem;

                            ICMSSN202.CSOSN = strCST_CSOSN;

                            ICMSSN202.modBCST = "4";

                            if (objItem.IVA > 0.0M)
                            {
                                ICMSSN202.pMVAST =
                                    Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                ICMSSN202.pMVAST =
                                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                            }

                            ICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN202.vBCST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMSSN202.pICMSST =
                                    Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMSSN202.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN202.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMSSN202.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMSSN202.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMSSN202.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            ICMSSN202.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN202.AddICMSSN202Row(ICMSSN202);

                            break;

                        #endregion
                        #region CSON 500

                        // CSOSN 500 mirrors CST 60: the retained ST fields come from the item and
                        // the rest are fixed at 0.00.
                        case "500":

                            var ICMSSN500 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN500.NewICMSSN500Row();

                            ICMSSN500.orig = strCST_ICMS_Origem;

                            ICMSSN500.CSOSN = "500";
                            ICMSSN500.vBCSTRet =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_vBCSTRet, 2);

                            ICMSSN500.pST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_pST, 2);

                            ICMSSN500.vICMSSTRet =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_vICMSSTRet, 2);

                            ICMSSN500.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.vICMSSubstituto =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.pRedBCEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.vBCEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.pICMSEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.vICMSEfet =
                                Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN500.AddICMSSN500Row(ICMSSN500);

                            break;

                        #endregion
                        #region CSON 900

                        case "900":

                            var ICMSSN900 =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20
                                    .ICMSSN900.NewICMSSN900Row();

                            ICMSSN900.orig = strCST_ICMS_Origem;

                            ICMSSN900.CSOSN = "900";

                            ICMSSN900.modBC = "0";

                            ICMSSN900.vBC =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_BC_Valor, 2);

                            // A zero or negative base reduction is sent as 0.00.
                            if (objItem.ICMS_Reducao_Aliquota > 0.0M)
                            {
                                ICMSSN900.pRedBC =
                                    Numeros.Formatar_Numero_SQL(
                                        objItem.ICMS_Reducao_Aliquota,
                                        2);
                            }
                            else
                            {
                                ICMSSN900.pRedBC =
                                    Numeros.Formatar_Numero_SQL(
                                        decimal.Zero, 2);
                            }

                            ICMSSN900.pICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Aliquota, 2);

                            // Unlike the CST groups, vICMS here is the full item ICMS, with no FCP
                            // subtracted.
                            ICMSSN900.vICMS =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_Valor, 2);

                            ICMSSN900.modBCST = "4";

                            if (objItem.IVA > 0.0M)
                            {
                                ICMSSN900.pMVAST =
                                    Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                ICMSSN900.pMVAST =
                                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                            }

                            ICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN900.vBCST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_BC_Valor, 2);

                            if (objItem.ICMS_pICMSST > decimal.Zero)
                                ICMSSN900.pICMSST =
                                    Numeros.Formatar_Numero_SQL(objItem.ICMS_pICMSST, 2);
                            else
                                ICMSSN900.pICMSST =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN900.vICMSST =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_ST_Valor, 2);

                            ICMSSN900.vBCFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vBCFCPST, 2);

                            ICMSSN900.pFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_pFCPST, 2);

                            ICMSSN900.vFCPST =
                                Numeros.Formatar_Numero_SQL(objItem.ICMS_vFCPST, 2);

                            // The credit is only computed when the item and the rate are both
                            // positive. Otherwise pCredSN and vCredICMSSN are sent as plain "0".
                            if (objItem.Total_Produto_Servico > 0 &&
                                objNota_Fiscal.Filial.
                                    Aliquota_Simples_Nacional > 0.0M)
                            {
                                ICMSSN900.pCredSN =
                                    Numeros.Formatar_Numero_SQL(
                                        objNota_Fiscal.Filial.
                                            Aliquota_Simples_Nacional,
                                        2);

                                ICMSSN900.vCredICMSSN =
                                    Numeros.Formatar_Numero_SQL(
                                        (objNota_Fiscal.Filial.
                                             Aliquota_Simples_Nacional /
                                         100.0M) *
                                        (objItem.Total_Produto_Servico -
                                         Convert.ToDecimal(prod.vDesc,
                                             new CultureInfo("en"))),
                                        2);
                            }
                            else
                            {
                                ICMSSN900.pCredSN = "0";
                                ICMSSN900.vCredICMSSN = "0";
                            }

                            ICMSSN900.ICMSRow = ICMS;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSSN900.AddICMSSN900Row(ICMSSN900);

                            break;

                            #endregion
                    }
                }


                #endregion

                #region IPI

                // IPI is never sent on model 65. On other models it is sent when a CST exists or
                // the rate is positive. A missing CST is then treated as "50".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // An item with a blank IPI CST and a zero rate gets no IPI group at all.
                    if (objItem.CST_IPI != null &&
                        !string.IsNullOrWhiteSpace(objItem.CST_IPI.ID) ||
                        objItem.IPI_Aliquota > decimal.Zero)
                    {
                        var IPI =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.IPI
                                .NewIPIRow();

                        // Producer CNPJ and seal code are always empty, and seal quantity is
                        // always 0.00.
                        IPI.CNPJProd = string.Empty;

                        IPI.cSelo = string.Empty;

                        IPI.qSelo =
                            Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                        // A blank framework code is sent as "999".
                        if (string.IsNullOrWhiteSpace(objItem.CENQ_IPI))
                            IPI.cEnq = "999";
                        else
                            IPI.cEnq = objItem.CENQ_IPI;

                        IPI.impostoRow = imposto;

                        // The IPI row is added before its CST is resolved. Exactly one of IPITrib
                        // or IPINT is then attached to it.
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.IPI.AddIPIRow(IPI);

                        string strCST = string.Empty;

                        // A null CST object is treated as "50", which leads to the taxed IPITrib
                        // group below.
                        if (objItem.CST_IPI == null)
                            strCST = "50";
                        else
                            strCST = objItem.CST_IPI.ID;

                        // These four codes get the taxed group with base, rate and value. Any
                        // other code gets IPINT with only the code.
                        if (strCST == "00" || strCST == "49" ||
                            strCST == "50" || strCST == "99")
                        {
                            var IPITrib =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    IPITrib.NewIPITribRow();

                            IPITrib.CST = strCST;

                            // When no IPI base is stored but the rate is positive, the item total
                            // is used as the base.
                            if (objItem.IPI_BC_Valor > 0.0M)
                            {
                                IPITrib.vBC =
                                    Numeros.Formatar_Numero_SQL(
                                        objItem.IPI_BC_Valor, 2);
                            }
                            else
                            {
                                if (objItem.IPI_Aliquota > 0.0M)
                                {
                                    IPITrib.vBC =
                                        Numeros.Formatar_Numero_SQL(
                                            objItem.
                                                Total_Produto_Servico,
                                            2);
                                }
                                else
                                {
                                    IPITrib.vBC =
                                        Numeros.Formatar_Numero_SQL(
                                            0, 2);
                                }
                            }

                            IPITrib.pIPI =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.IPI_Aliquota, 2);

                            IPITrib.vIPI =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.IPI_Valor, 2);

                            // qUnid uses 2 decimals and vUnid 4.
                            IPITrib.qUnid =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.IPI_qUnid, 2);

                            IPITrib.vUnid =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.IPI_vUnid, 4);

                            IPITrib.IPIRow = IPI;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                IPITrib.AddIPITribRow(IPITrib);
                        }
                        else
                        {
                            var IPINT =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    IPINT.NewIPINTRow();

                            IPINT.CST = strCST;

                            IPINT.IPIRow = IPI;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                IPINT.AddIPINTRow(IPINT);
                        }
                    }
                }

                #endregion

                #region II

                bool Gerar_II = false;

                cfop =
                    Texto.Pegar_Numeros(objItem.CFOPP.ID);

                // Import tax is sent when the item carries a base or a value. Without them, it is
                // sent for any CFOP starting with 3 except the ones listed below.
                if (objItem.II_BC_Valor > decimal.Zero
                    || objItem.II_Valor > decimal.Zero)
                {
                    Gerar_II = true;
                }
                else
                {
                    switch (Texto.Pegar_Esquerda(cfop, 1))
                    {
                        case "3":
                            //Casos específicos que mesmo iniciando com o número 3 não geram o imposto II.
                            switch (cfop)
                            {
                                case "3201":
                                case "3202":
                                case "3211":
                                case "3503":
                                case "3553":

                                    Gerar_II = false;

                                    break;
                                default:
                                    {
                                        Gerar_II = true;

                                        break;
                                    }
                            }
                            break;
                        // Any CFOP that does not start with 3, on an item with no II base or
                        // value, gets no II group.
                        default:
                            {
                                Gerar_II = false;

                                break;
                            }
                    }
                }

                // Example: CFOP 3102 with zero II values still sends an II group full of zeros,
                // while CFOP 3201 with zeros sends none.
                if (Gerar_II)
                {
                    var II =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.II
                            .NewIIRow();

                    II.vBC =
                        Numeros.Formatar_Numero_SQL(
                            objItem.II_BC_Valor, 2);

                    II.vDespAdu =
                        Numeros.Formatar_Numero_SQL(
                            objItem.II_Valor_Despesas_Aduaneiras, 2);

                    II.vII =
                        Numeros.Formatar_Numero_SQL(
                            objItem.II_Valor, 2);

                    II.vIOF =
                        Numeros.Formatar_Numero_SQL(
                            objItem.II_Valor_IOF, 2);

                    // The invoice vII is the sum of the item import-tax values that were sent, not
                    // a stored invoice total.
                    II_Acumulado +=
                        objItem.II_Valor;

                    // II hangs under imposto and is only added when Gerar_II is true.
                    II.impostoRow = imposto;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.II.
                        AddIIRow(II);
                }

                #endregion

                #region PIS

                // The PIS parent row is always added, even when only PISNT follows.
                var PIS =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.PIS
                        .NewPISRow();

                PIS.impostoRow = imposto;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.PIS
                    .AddPISRow(PIS);

                string strCST_PIS;

                strCST_PIS = string.Empty;
                // A missing PIS CST becomes "01" when there is a PIS value, otherwise "08". COFINS
                // below follows the same rule.
                if (objItem.CST_PIS == null || string.IsNullOrWhiteSpace(objItem.CST_PIS.ID))
                {
                    if (objItem.PIS_Valor > decimal.Zero)
                    {
                        strCST_PIS = "01";
                    }
                    else
                    {
                        strCST_PIS = "08";
                    }
                }
                else
                {
                    strCST_PIS = objItem.CST_PIS.ID;
                }

                // CST 01 and 02 get the rate-based group with base, rate and value.
                if (strCST_PIS == "01" || strCST_PIS == "02")
                {
                    var PISAliq =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            PISAliq.NewPISAliqRow();

                    PISAliq.CST = strCST_PIS;

                    PISAliq.vBC =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PIS_BC_Valor, 2);

                    PISAliq.pPIS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PIS_Aliquota, 2);

                    PISAliq.vPIS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PIS_Valor, 2);

                    PISAliq.PISRow = PIS;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        PISAliq.AddPISAliqRow(PISAliq);
                }
                else
                {
                    // CST 04 to 09 get the group without values. Any other code, such as 03 or 49,
                    // goes to PISOutr.
                    if (strCST_PIS == "04" || strCST_PIS == "05" ||
                        strCST_PIS == "06" || strCST_PIS == "07" ||
                        strCST_PIS == "08" || strCST_PIS == "09")
                    {
                        var PISNT =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                PISNT.NewPISNTRow();

                        PISNT.CST = strCST_PIS;

                        PISNT.PISRow = PIS;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            PISNT.AddPISNTRow(PISNT);
                    }
                    else
                    {
                        var PISOutr =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                PISOutr.NewPISOutrRow();

                        PISOutr.CST = strCST_PIS;

                        PISOutr.vBC =
                            Numeros.Formatar_Numero_SQL(
                                objItem.PIS_BC_Valor, 2);

                        PISOutr.pPIS =
                            Numeros.Formatar_Numero_SQL(
                                objItem.PIS_Aliquota, 2);

                        PISOutr.vPIS =
                            Numeros.Formatar_Numero_SQL(
                                objItem.PIS_Valor, 2);

                        // The quantity-based fields are always 0.00, so PISOutr is always sent
                        // value-based.
                        PISOutr.qBCProd =
                            Numeros.Formatar_Numero_SQL(0, 2);

                        PISOutr.vAliqProd =
                            Numeros.Formatar_Numero_SQL(0, 2);

                        PISOutr.PISRow = PIS;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            PISOutr.AddPISOutrRow(PISOutr);
                    }
                }

                // CST 05 also adds the ST group next to the non-taxed group.
                if (strCST_PIS == "05")
                {
                    // PISST hangs under imposto, not under PIS. Its rate is PIS_Aliquota, while
                    // its base and value come from the PISST fields.
                    var PISST =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            PISST.NewPISSTRow();

                    PISST.vBC =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PISST_vBC, 2);

                    PISST.pPIS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PIS_Aliquota, 2);

                    PISST.vPIS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.PISST_vPIS, 2);

                    PISST.qBCProd =
                        Numeros.Formatar_Numero_SQL(0, 2);

                    PISST.vAliqProd =
                        Numeros.Formatar_Numero_SQL(0, 2);

                    PISST.impostoRow = imposto;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        PISST.AddPISSTRow(PISST);
                }

                #endregion

                #region COFINS

                // COFINS follows the PIS rules step for step, with the COFINS values and its own
                // parent row.
                var COFINS =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.COFINS
                        .NewCOFINSRow();

                COFINS.impostoRow = imposto;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.COFINS
                    .AddCOFINSRow(COFINS);

                string strCST_COFINS;

                strCST_COFINS = string.Empty;
                // Example: no CST and COFINS_Valor 12.34 gives "01" and a COFINSAliq group, while
                // no CST and 0 gives "08" and COFINSNT.
                if (objItem.CST_COFINS == null || string.IsNullOrWhiteSpace(objItem.CST_COFINS.ID))
                {
                    if (objItem.COFINS_Valor > decimal.Zero)
                    {
                        strCST_COFINS = "01";
                    }
                    else
                    {
                        strCST_COFINS = "08";
                    }
                }
                else
                {
                    strCST_COFINS = objItem.CST_COFINS.ID;
                }

                if (strCST_COFINS == "01" || strCST_COFINS == "02")
                {
                    var COFINSAliq =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            COFINSAliq.NewCOFINSAliqRow();

                    COFINSAliq.CST = strCST_COFINS;

                    COFINSAliq.vBC =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINS_BC_Valor, 2);

                    COFINSAliq.pCOFINS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINS_Aliquota, 2);

                    COFINSAliq.vCOFINS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINS_Valor, 2);

                    COFINSAliq.COFINSRow = COFINS;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        COFINSAliq.AddCOFINSAliqRow(COFINSAliq);
                }
                else
                {
                    if (strCST_COFINS == "04" || strCST_COFINS == "05" ||
                        strCST_COFINS == "06" || strCST_COFINS == "07" ||
                        strCST_COFINS == "08" || strCST_COFINS == "09")
                    {
                        var COFINSNT =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                COFINSNT.NewCOFINSNTRow();

                        COFINSNT.CST = strCST_COFINS;

                        COFINSNT.COFINSRow = COFINS;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            COFINSNT.AddCOFINSNTRow(COFINSNT);
                    }
                    else
                    {
                        var COFINSOutr =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                COFINSOutr.NewCOFINSOutrRow();

                        COFINSOutr.CST = strCST_COFINS;

                        COFINSOutr.vBC =
                            Numeros.Formatar_Numero_SQL(
                                objItem.COFINS_BC_Valor, 2);

                        COFINSOutr.pCOFINS =
                            Numeros.Formatar_Numero_SQL(
                                objItem.COFINS_Aliquota, 2);

                        COFINSOutr.vCOFINS =
                            Numeros.Formatar_Numero_SQL(
                                objItem.COFINS_Valor, 2);

                        COFINSOutr.qBCProd =
                            Numeros.Formatar_Numero_SQL(0, 2);

                        COFINSOutr.vAliqProd =
                            Numeros.Formatar_Numero_SQL(0, 2);

                        COFINSOutr.COFINSRow = COFINS;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            COFINSOutr.AddCOFINSOutrRow(COFINSOutr);
                    }
                }

                // As with PIS, CST 05 adds COFINSST under imposto, with COFINS_Aliquota as its
                // rate.
                if (strCST_COFINS == "05")
                {
                    var COFINSST =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            COFINSST.NewCOFINSSTRow();

                    COFINSST.vBC =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINSST_vBC, 2);

                    COFINSST.pCOFINS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINS_Aliquota, 2);

                    COFINSST.vCOFINS =
                        Numeros.Formatar_Numero_SQL(
                            objItem.COFINSST_vCOFINS, 2);

                    COFINSST.qBCProd =
                        Numeros.Formatar_Numero_SQL(0, 2);

                    COFINSST.vAliqProd =
                        Numeros.Formatar_Numero_SQL(0, 2);

                    COFINSST.impostoRow = imposto;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        COFINSST.AddCOFINSSTRow(COFINSST);
                }

                #endregion

                #region ICMS UF_Dest e UF Remet

                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // The DIFAL group is only emitted for an interstate sale (idDest 2) to a final
                    // consumer who is not an ICMS contributor (indIEDest 9). It reads dest[0], so
                    // it depends on the dest row having been added above. That row is skipped for
                    // model 65 when the CPF is not valid, but this block only runs for model 55,
                    // where dest is always present.
                    if (ide.idDest == "2"
                        && ide.indFinal == "1"
                        && dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.dest[0].indIEDest == "9")
                    {
                        // Even when the conditions above hold, an item whose two DIFAL partition
                        // values are both zero or negative gets no group.
                        if (objItem.ICMS_DIFAL_vICMSUFRemet > 0.0M || objItem.ICMS_DIFAL_vICMSUFDest > 0.0M)
                        {
                            var ICMSUFDest =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    ICMSUFDest.NewICMSUFDestRow();

                            // The FCP base is filled from the same value as the DIFAL base. No
                            // separate FCP base is read from the item.
                            ICMSUFDest.vBCFCPUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_vBCUFDest, 2);

                            ICMSUFDest.vBCUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_vBCUFDest, 2);

                            ICMSUFDest.pFCPUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_pFCPUFDest,
                                    2);

                            ICMSUFDest.pICMSUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_pICMSUFDest,
                                    2);

                            ICMSUFDest.pICMSInter =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_pICMSInter,
                                    2);

                            ICMSUFDest.pICMSInterPart =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_pICMSInterPart,
                                    2);

                            ICMSUFDest.vFCPUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_vFCPUFDest,
                                    2);

                            ICMSUFDest.vICMSUFDest =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_vICMSUFDest,
                                    2);

                            ICMSUFDest.vICMSUFRemet =
                                Numeros.Formatar_Numero_SQL(
                                    objItem.ICMS_DIFAL_vICMSUFRemet,
                                    2);

                            // ICMSUFDest hangs under imposto, next to the other tax groups of the
                            // item.
                            ICMSUFDest.impostoRow = imposto;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                ICMSUFDest.AddICMSUFDestRow(
                                    ICMSUFDest);
                        }
                    }
                }
                #endregion

                #region Imposto Devolvido

                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // The same field is tested twice, so a returned-tax row is only made when
                    // pDevol is positive.
                    if (objItem.ImpostoDevol_pDevol > decimal.Zero ||
                        objItem.ImpostoDevol_pDevol > decimal.Zero)
                    {
                        var NewimpostoDevolRow =
                             dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.impostoDevol.NewimpostoDevolRow();

                        NewimpostoDevolRow.pDevol = Numeros.Formatar_Numero_SQL(objItem.ImpostoDevol_pDevol, 2);

                        NewimpostoDevolRow.vIPIDevol = Numeros.Formatar_Numero_SQL(objItem.ImpostoDevol_vIPIDevol, 2);

                        // The returned-IPI sum only grows for items that get a row, and it becomes
                        // ICMSTot.vIPIDevol after the loop.
                        Acumulado_Outros_vIPIDevol += objItem.ImpostoDevol_vIPIDevol;

                        // impostoDevol hangs under det, not under imposto.
                        NewimpostoDevolRow.detRow = det;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.impostoDevol.AddimpostoDevolRow(NewimpostoDevolRow);
                    }
                }
                #endregion

                #region Informação adicional do item

                var strInformacao_Adicional_Item_Image = string.Empty;
                var strInformacao_Mascarado = string.Empty;

                // strMascaraCliente can only be non-empty when NFE_CODE_MASK is "1", so this
                // prefix follows that parameter.
                if (strMascaraCliente != string.Empty)
                {
                    strInformacao_Mascarado = "SEU COD: " + strMascaraCliente + " ";
                }

                // With the ANFAVEA setting turned on, the order and position are wrapped in pipes
                // and the position is padded to 3 digits.
                if (strPedidoCliente != string.Empty)
                {
                    if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // Example: order "A12" and position "7" give "|A12|007|".
                        strInformacao_Mascarado = strInformacao_Mascarado + "|" + strPedidoCliente + "|";

                        //TRAZ AS POSIÇÕES DE 001 ATÉ A 999
                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            strInformacao_Mascarado = strInformacao_Mascarado + Texto.Preencher_Zeros(objItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Example: order "A12" and position "7" give "SEU PEDIDO: A12 / Item: 7".
                        strInformacao_Mascarado = strInformacao_Mascarado + "SEU PEDIDO: " + strPedidoCliente + " ";
                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            strInformacao_Mascarado = strInformacao_Mascarado + "/ Item: " + objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // The lot summary is added only when NFE_INFO_LOTE is "1" and Pegar_Resumo_Lotes
                // returns non-blank text.
                if (clsParametro.Pegar(this.myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    string strLote = objItem.Pegar_Resumo_Lotes();
                    if (!string.IsNullOrWhiteSpace(strLote))
                    {
                        strInformacao_Mascarado = strInformacao_Mascarado + strLote + " ";
                    }
                }


                //FCI
                if (objItem.Numero_FCI.ToString() !=
                    "00000000-0000-0000-0000-000000000000")
                {
                    // The FCI note uses the Guid's default text form, while nFCI above is
                    // upper-cased.
                    strInformacao_Mascarado = strInformacao_Mascarado +
                                              " [Resolucao do Senado Federal 13/12, FCI No. " +
                                              objItem.Numero_FCI.ToString() + "]";
                }

                // Only a positive FCP-ST value adds this note.
                if (objItem.ICMS_vFCPST > decimal.Zero)
                {
                    // "C2" formats with the current culture's currency symbol and separators.
                    strInformacao_Mascarado = strInformacao_Mascarado + " BC FCP-ST: " +
                                              objItem.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " +
                                              objItem.ICMS_vFCPST.ToString("C2") + " ";
                }

                // Trim removes the trailing spaces that the earlier pieces leave behind.
                strInformacao_Mascarado = strInformacao_Mascarado.Trim();

                // The text typed by the user always comes after the generated part. The outer Trim
                // drops the joining space when either side is empty.
                strInformacao_Adicional_Item_Image = strInformacao_Mascarado + " " + objItem.NFE_infAdProd_Usuario.Trim();
                strInformacao_Adicional_Item_Image = strInformacao_Adicional_Item_Image.Trim();

                if (!string.IsNullOrWhiteSpace(strInformacao_Adicional_Item_Image))
                {
                    det.infAdProd = strInformacao_Adicional_Item_Image;
                }
                else
                {
                    det.infAdProd = string.Empty;
                }

                // Only the generated part is saved back to the item, not the text the user typed.
                objItem.Atualizar_Informacao_Adicional_Item(strInformacao_Mascarado.Trim());



                #endregion

                #endregion

                // Advancing here, after every section of the body, keeps nItem and the last-item
                // checks in step.
                Item_Count++;
            }

            #endregion

            #endregion

            #region total

            // total and its children are built after the item loop, because vII and vIPIDevol need
            // the sums built there.
            var total =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.total.NewtotalRow();

            total.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.total.AddtotalRow(total);

            #region ICMSTot

            var ICMSTot =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ICMSTot
                    .NewICMSTotRow();

            // Most totals are the invoice's stored sums, not sums of the item rows. They only
            // match the items if the stored sums already do.
            ICMSTot.vBC =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.ICMS_Valor_Base, 2);

            // The total ICMS leaves out FCP in the same way as CST 10. FCP is reported on its own
            // in vFCP below.
            ICMSTot.vICMS =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);

            ICMSTot.vICMSDeson =
                Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);

            ICMSTot.vBCST =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.ICMS_ST_Valor_Base, 2);

            ICMSTot.vST =
                Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor,
                    2);

            ICMSTot.vProd =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Produtos_Servicos, 2);

            // Freight, insurance, discount and expense totals are the same invoice values the item
            // shares were split from, so the item shares add up to them.
            ICMSTot.vFrete =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Frete, 2);

            ICMSTot.vSeg =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Seguro, 2);

            ICMSTot.vDesc =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Desconto,
                    2);

            // vII and vIPIDevol are the only ICMSTot values summed inside this method.
            ICMSTot.vII =
                Numeros.Formatar_Numero_SQL(II_Acumulado, 2);

            ICMSTot.vIPI =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.IPI_Valor, 2);

            ICMSTot.vPIS =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.PIS_Valor, 2);

            ICMSTot.vCOFINS =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.COFINS_Valor, 2);

            ICMSTot.vOutro =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Despesas_Acessorias, 2);

            ICMSTot.vNF =
                Numeros.Formatar_Numero_SQL(
                    objNota_Fiscal.Total_Nota, 2);

            #region vTotTrib

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0.0M)
            {
                ICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                ICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
            }

            #endregion

            // DIFAL totals come from the invoice, whether or not any item received an ICMSUFDest
            // group.
            ICMSTot.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);

            ICMSTot.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);

            ICMSTot.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

            ICMSTot.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);

            ICMSTot.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);

            // vFCPSTRet is always 0.00, in line with the zero FCP-withheld values sent in CST 60
            // and CSOSN 500.
            ICMSTot.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

            ICMSTot.vIPIDevol = Numeros.Formatar_Numero_SQL(Acumulado_Outros_vIPIDevol, 2);

            // ICMSTot hangs under total, which was added just above.
            ICMSTot.totalRow = total;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.ICMSTot.
                AddICMSTotRow(ICMSTot);

            #endregion

            #region retTrib

            // The withholdings group is only added when at least one withheld amount or base is
            // positive.
            if (Convert.ToDecimal(myDataRow["fiou_pis_valor_retido_fonte"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_cofins_valor_retido_fonte"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_csll_valor_retido_fonte"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero ||
                Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
            {
                var retTrib =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.retTrib.
                        NewretTribRow();

                // Each withheld value repeats its own positive check, so a zero or negative column
                // is sent as 0.00. Convert.ToDecimal throws on DBNull, so the procedure must
                // return numbers in these columns.
                if (Convert.ToDecimal(myDataRow["fiou_pis_valor_retido_fonte"]) > decimal.Zero)
                    retTrib.vRetPIS =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_pis_valor_retido_fonte"]), 2);
                else
                    retTrib.vRetPIS =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_cofins_valor_retido_fonte"]) > decimal.Zero)
                    retTrib.vRetCOFINS =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_cofins_valor_retido_fonte"]), 2);
                else
                    retTrib.vRetCOFINS =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_csll_valor_retido_fonte"]) > decimal.Zero)
                    retTrib.vRetCSLL =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_csll_valor_retido_fonte"]), 2);
                else
                    retTrib.vRetCSLL =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero)
                    retTrib.vBCIRRF =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte_bc"]), 2);
                else
                    retTrib.vBCIRRF =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte"]) > decimal.Zero)
                    retTrib.vIRRF =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_irrf_valor_retido_fonte"]), 2);
                else
                    retTrib.vIRRF =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero)
                    retTrib.vBCRetPrev =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte_bc"]), 2);
                else
                    retTrib.vBCRetPrev =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
                    retTrib.vRetPrev =
                        Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow["fiou_prev_valor_retido_fonte"]), 2);
                else
                    retTrib.vRetPrev =
                        Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                // retTrib hangs under total and only exists when some withholding is positive.
                retTrib.totalRow = total;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.retTrib.
                    AddretTribRow(retTrib);
            }

            #endregion

            #endregion

            #region transp

            var transp =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.transp
                    .NewtranspRow();

            // modFrete depends on Tipo_Frete only for model 55.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    transp.modFrete = "0";
                }
                else if (
                    objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    transp.modFrete = "1";
                }
                else if (
                    objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    transp.modFrete = "2";
                }
                else if (
                    objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.
                        Proprio_Por_Conta_Remetente)
                {
                    transp.modFrete = "3";
                }
                else if (
                    objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.
                        Proprio_Por_Conta_Destinatario)
                {
                    transp.modFrete = "4";
                }
                else if (
                    objNota_Fiscal.Tipo_Frete ==
                    clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    transp.modFrete = "9";
                }
                else
                {
                    // A Tipo_Frete value not listed above is also sent as "9".
                    transp.modFrete = "9";
                }
            }
            else
            {
                // Any model other than 55 or 65 leaves modFrete unset.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    transp.modFrete = "9";
                }
            }

            // vagao and balsa are always empty.
            transp.vagao = string.Empty;

            transp.balsa = string.Empty;

            transp.infNFeRow = infNFe;

            // transp is added before transporta, veicTransp and vol, which all link to it.
            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.transp.
                AddtranspRow(transp);

            // Transporter details are skipped for model 65. The check looks at Transportadora, but
            // the data is read from Transporte.
            if (objNota_Fiscal.Transportadora != null &&
                objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                var transporta =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.transporta.
                        NewtransportaRow();

                // The person type decides which document is sent. An unknown type sends neither
                // CNPJ nor CPF.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa ==
                    clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.
                        Pessoa_Juridica)
                {
                    transporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;

                    transporta.CPF = string.Empty;
                }
                else
                {
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa ==
                        clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.
                            Pessoa_Fisica)
                    {
                        transporta.CNPJ = string.Empty;
                        transporta.CPF = objNota_Fiscal.Transporte.CPF;
                    }
                    else
                    {
                        transporta.CNPJ = string.Empty;
                        transporta.CPF = string.Empty;
                    }
                }

                transporta.xNome =
                    Pegar_Texto_Acertado(objNota_Fiscal.Transporte.
                        Razao_Social);

                // Only legal-entity carriers send an IE, and it goes through Texto.Pegar_Numeros.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa ==
                    clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.
                        Pessoa_Juridica)
                {
                    transporta.IE =
                        Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    transporta.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.
                        Endereco.Endereco_Completo))
                {
                    // The full address goes through Pegar_Texto_Acertado first, then
                    // Texto.Pegar_Esquerda with 60, and is then trimmed.
                    transporta.xEnder =
                        Texto.Pegar_Esquerda(
                                Pegar_Texto_Acertado(
                                    objNota_Fiscal.Transporte.Endereco.
                                        Endereco_Completo), 60)
                            .Trim();
                }
                else
                {
                    transporta.xEnder = string.Empty;
                }

                // A carrier with no city or a blank city name sends an empty xMun.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null &&
                    !string.IsNullOrWhiteSpace(
                        objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    transporta.xMun =
                        Pegar_Texto_Acertado(
                            objNota_Fiscal.Transporte.Endereco.
                                Cidade.Nome.Trim());
                }
                else
                {
                    transporta.xMun = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null &&
                    !string.IsNullOrWhiteSpace(
                        objNota_Fiscal.Transporte.Endereco.Cidade.
                            UF?.Sigla))
                {
                    // Checking UF for null comes after Sigla has already been read, so a null UF
                    // throws on the line before. A blank Sigla leaves transporta.UF unset.
                    if (objNota_Fiscal.Transporte.Endereco.
                            Cidade.UF != null)
                    {
                        transporta.UF =
                            Pegar_Texto_Acertado(
                                objNota_Fiscal.Transporte.Endereco.
                                    Cidade.UF.Sigla);
                    }
                }
                else
                {
                    transporta.UF = string.Empty;
                }

                transporta.transpRow = transp;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.transporta.
                    AddtransportaRow(transporta);
            }

            #region veicTransp

            var veicTransp =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.veicTransp.
                    NewveicTranspRow();

            if (!string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                // The plate has dashes and spaces removed and keeps its last 7 characters.
                if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.
                        Replace("-", string.Empty).
                        Replace(" ", string.Empty), 7) != string.Empty)
                {
                    // Example: plate "abc-1d23" becomes "ABC1D23", and "xy 12345 678" keeps its
                    // last seven characters, "2345678".
                    veicTransp.placa =
                        Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.
                            Replace("-", string.Empty).
                            Replace(" ", string.Empty), 7).ToUpper();

                    // Veiculo_UF must not be null, because its Sigla is read without a check.
                    if (!string.IsNullOrWhiteSpace(
                            objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        veicTransp.UF =
                            Pegar_Texto_Acertado(objNota_Fiscal.
                                Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        veicTransp.UF = string.Empty;
                    }

                    // No vehicle row is added without a plate.
                    veicTransp.RNTC = objNota_Fiscal.Transporte.RNTC;

                    // veicTransp hangs under transp. The row object is created either way but is
                    // only added here.
                    veicTransp.transpRow = transp;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.veicTransp.
                        AddveicTranspRow(veicTransp);
                }
            }

            #endregion

            #region vol

            var vol = dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.vol.NewvolRow();

            // A volume row is only sent if at least one volume field has a value.
            bool MandarVol = false;

            // A positive quantity is written as a whole number. A zero or negative quantity is
            // written as 0.00 and does not by itself cause the row to be sent.
            if (Convert.ToDecimal(
                    objNota_Fiscal.Transporte.Quantidade) > 0)
            {
                vol.qVol = Numeros.Formatar_Numero_SQL(
                    Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);

                MandarVol = true;
            } else
            {
                vol.qVol =
                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
            }

            if (!string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Transporte.Especie))
            {
                vol.esp =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Transporte.Especie);

                MandarVol = true;
            }
            else
            {
                vol.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Transporte.Marca))
            {
                vol.marca =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Transporte.Marca);

                MandarVol = true;
            }
            else
            {
                vol.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Transporte.Numeros))
            {
                vol.nVol =
                    Pegar_Texto_Acertado(
                        objNota_Fiscal.Transporte.Numeros);

                MandarVol = true;
            }
            else
            {
                vol.nVol = string.Empty;
            }

            // Positive weights use 3 decimals, while the zero fallback uses 2.
            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                vol.pesoL =
                    Numeros.Formatar_Numero_SQL(
                        objNota_Fiscal.Transporte.Peso_Liquido, 3);

                MandarVol = true;
            }
            else
            {
                vol.pesoL =
                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                vol.pesoB =
                    Numeros.Formatar_Numero_SQL(
                        objNota_Fiscal.Transporte.Peso_Bruto, 3);

                MandarVol = true;
            }
            else
            {
                vol.pesoB =
                    Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
            }

            // Example: if only Especie is filled, a vol row is sent with qVol and both weights at
            // 0.00. If nothing is filled, no row is sent.
            if (MandarVol)
            {
                vol.transpRow = transp;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.vol.
                    AddvolRow(vol);
            }

            #endregion

            #endregion

            #region cobr

            // Billing needs at least one receivable title and a model other than 65.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 &&
                objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // Billing is only sent for indicator values above zero.
                if ((uint)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() >
                    0)
                {
                    var cobr =
                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.cobr.
                            NewcobrRow();

                    cobr.infNFeRow = infNFe;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.cobr.
                        AddcobrRow(cobr);

                    // Sum of the installments actually written, which becomes the fat group's
                    // values.
                    decimal Total_Parcelas_Dup = 0;

                    var i = 1;

                    foreach (clsTitulo_Receber objTitulo_Receber in
                        objNota_Fiscal.Titulos_Receber)
                    {
                        // Installments that came from a renegotiation are skipped. Numbering goes
                        // 001, 002 and so on, counting only the installments that are kept.
                        if (objTitulo_Receber.
                                Titulo_Receber_Origem_Renegociacao == null)
                        {
                            var dup =
                                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                    dup.NewdupRow();

                            // Example: the third installment that is kept becomes "003".
                            dup.nDup =
                                Texto.Preencher_Zeros(i.ToString(),
                                    3);

                            // The due date is Vencimento_Original, in "yyyy-MM-dd" form.
                            dup.dVenc =
                                objTitulo_Receber.
                                    Vencimento_Original.
                                    ToString("yyyy-MM-dd");

                            dup.vDup =
                                Numeros.Formatar_Numero_SQL(
                                    objTitulo_Receber.Valor_Emissao,
                                    2);

                            Total_Parcelas_Dup += objTitulo_Receber.Valor_Emissao;

                            dup.cobrRow = cobr;

                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.dup.
                                AdddupRow(dup);

                            i++;
                        }
                    }

                    // The fat group is only added when the kept installments sum to a positive
                    // value. Its net value equals that sum, with a discount of 0.00.
                    if (Total_Parcelas_Dup > decimal.Zero)
                    {
                        var fat =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                fat.NewfatRow();

                        // nFat uses the raw invoice number text, not the Int64-converted value
                        // sent in nNF.
                        fat.nFat = objNota_Fiscal.Numero;

                        fat.vOrig =
                            Numeros.Formatar_Numero_SQL(
                                Total_Parcelas_Dup, 2);

                        fat.vDesc =
                            Numeros.Formatar_Numero_SQL(
                                decimal.Zero, 2);

                        fat.vLiq =
                            Numeros.Formatar_Numero_SQL(
                                Total_Parcelas_Dup, 2);

                        fat.cobrRow = cobr;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.fat.
                            AddfatRow(fat);
                    }
                }
            }

            #endregion

            #region pag

            // pag is always added, and one or more detPag rows always follow it.
            var pag =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.pag.NewpagRow();

            // The change value is always sent as 0.00.
            pag.vTroco =
                Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

            pag.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.pag.AddpagRow(pag);

            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                // This loop filters on Titulos_Receber_Destino_Renegociacao, which is a different
                // test from the billing loop's renegotiation-origin check. The same title can be
                // skipped in one loop and kept in the other.
                foreach (clsTitulo_Receber objTituloReceber in
                         objNota_Fiscal.Titulos_Receber)
                {
                    // Payment details skip any title that was renegotiated into other titles.
                    if (objTituloReceber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        var detPag =
                            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                detPag.NewdetPagRow();

                        // The indicator is read once for each title. The Outros indicator gives an
                        // empty indPag.
                        clsNota_Fiscal_Propria.eNFe_IndPag enumIndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                        if (!(enumIndPag ==
                              clsNota_Fiscal_Propria.eNFe_IndPag.Outros))
                            detPag.indPag =
                                ((int)objNota_Fiscal.
                                    Pegar_Indicador_Forma_Pagamento()).
                                ToString();
                        else
                            detPag.indPag = string.Empty;

                        if (objTituloReceber.Tipo_Pagamento != null)
                        {
                            // tPag is the enum integer padded to two digits, so 3 becomes "03".
                            detPag.tPag =
                                Texto.Preencher_Zeros(((int)objTituloReceber.
                                    Tipo_Pagamento.NFe_tPag).
                                    ToString(),
                                    2);

                            // Type 99 gets the description "Outros" and the title value.
                            if (detPag.tPag == "99")
                            {
                                detPag.xPag = "Outros";

                                detPag.vPag =
                                    Numeros.Formatar_Numero_SQL(
                                        objTituloReceber.Valor_Emissao,
                                        2);
                            }
                            else
                            {
                                // Payment type 90 is always sent with a value of zero.
                                if (detPag.tPag == "90")
                                {
                                    detPag.xPag = string.Empty;

                                    detPag.vPag =
                                        Numeros.Formatar_Numero_SQL(
                                            decimal.Zero, 2);
                                }
                                else
                                {
                                    detPag.xPag = string.Empty;

                                    detPag.vPag =
                                        Numeros.Formatar_Numero_SQL(
                                            objTituloReceber.
                                                Valor_Emissao,
                                            2);
                                }
                            }
                        }
                        else
                        {
                            // A title with no payment type is sent as type 99 "Outros" with its
                            // value.
                            detPag.tPag = "99";
                            detPag.xPag = "Outros";
                            detPag.vPag =
                                Numeros.Formatar_Numero_SQL(
                                    objTituloReceber.Valor_Emissao, 2);
                        }

                        detPag.pagRow = pag;

                        dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                            detPag.AdddetPagRow(detPag);
                    }
                }

                // If every title was skipped, one "Outros" payment is sent for the full invoice
                // total, so the pag group always has at least one detPag.
                if(dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.detPag.Count == 0)
                {
                    var detPag =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                                        detPag.NewdetPagRow();

                    clsNota_Fiscal_Propria.eNFe_IndPag enumIndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                    if (!(enumIndPag ==
                          clsNota_Fiscal_Propria.eNFe_IndPag.Outros))
                        detPag.indPag =
                            ((int)objNota_Fiscal.
                                Pegar_Indicador_Forma_Pagamento()).
                            ToString();
                    else
                        detPag.indPag = string.Empty;

                    detPag.tPag = "99";
                    detPag.xPag = "Outros";
                    // This fallback uses Total_Nota, not a title value.
                    detPag.vPag =
                        Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                    detPag.pagRow = pag;

                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.
                        detPag.AdddetPagRow(detPag);
                }
            }
            else
            {
                // With no titles at all, a single type-90 payment with a value of zero is sent.
                var detPag =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.detPag.
                        NewdetPagRow();

                detPag.indPag = string.Empty;

                // Type 90 with an empty description and value 0.00 is the only payment row for an
                // invoice without titles.
                detPag.tPag = "90";
                detPag.xPag = string.Empty;
                detPag.vPag =
                    Numeros.Formatar_Numero_SQL(decimal.Zero,
                        2);

                detPag.pagRow = pag;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.detPag.
                    AdddetPagRow(detPag);
            }

            #endregion

            #region infAdic

            var infAdic =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infAdic.
                    NewinfAdicRow();

            string strInformacaoAdicional = string.Empty;
            string strInformacaoFisco = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                strInformacaoAdicional =
                    Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            // The header note is built in this order: observations, then "[NOSSO PEDIDO:...]",
            // then "[SEU PEDIDO:...]", joined with spaces. Example: observations "X", our order
            // "7" and customer order "A1" give "X [NOSSO PEDIDO:7] [SEU PEDIDO:A1]".
            if (clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (strInformacaoAdicional != string.Empty)
                    {
                        strInformacaoAdicional =
                            String.Format("{0} [NOSSO PEDIDO:{1}]", strInformacaoAdicional,
                                          objNota_Fiscal.Nosso_Pedido);
                    }
                    else
                    {
                        strInformacaoAdicional =
                            String.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                    }
                }
            }
            
            if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (strInformacaoAdicional != string.Empty)
                    {
                        strInformacaoAdicional =
                            String.Format("{0} [SEU PEDIDO:{1}]", strInformacaoAdicional,
                                          objNota_Fiscal.Pedido_Cliente);
                    }
                    else
                    {
                        strInformacaoAdicional =
                            String.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Observacoes_infAdFisco))
            {
                // The fisco note starts from Observacoes_infAdFisco after Pegar_Texto_Acertado.
                // The transparency and DIFAL notes are then added to it.
                strInformacaoFisco =
                    Pegar_Texto_Acertado(objNota_Fiscal.
                        Observacoes_infAdFisco);
            }

            //LEI DA TRANSPARENCIA

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // The transparency and DIFAL notes are joined with spaces. When the fisco note is
                // empty this leaves a leading space, which the blank check and
                // Pegar_Texto_Acertado then deal with.
                strInformacaoFisco = string.Format("{0} {1}", strInformacaoFisco, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            // The DIFAL note is always added after the transparency note.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                strInformacaoFisco = string.Format("{0} {1}", strInformacaoFisco, objNota_Fiscal.Observacoes_DIFAL);
            }

            if (!string.IsNullOrWhiteSpace(strInformacaoAdicional))
            {
                // The joined text goes through Pegar_Texto_Acertado once more, as a whole.
                infAdic.infCpl =
                    Pegar_Texto_Acertado(strInformacaoAdicional);
            }
            else
            {
                infAdic.infCpl = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(strInformacaoFisco))
            {
                infAdic.infAdFisco =
                    Pegar_Texto_Acertado(strInformacaoFisco);
            }
            else
            {
                infAdic.infAdFisco = string.Empty;
            }

            // infAdic is always added, even when both texts are empty.
            infAdic.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infAdic.
                AddinfAdicRow(infAdic);

            #endregion

            #region exporta

            // Export data is only sent when an embarkation UF with a non-blank Sigla exists.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null &&
                !string.IsNullOrWhiteSpace(
                    objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                var exporta =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.exporta.
                        NewexportaRow();

                exporta.UFSaidaPais =
                    objNota_Fiscal.Exportacao_Embarque_UF.Sigla;

                // The embarkation place is copied raw, and the dispatch place is always empty.
                exporta.xLocExporta =
                    objNota_Fiscal.Exportacao_Local_Embarque;

                exporta.xLocDespacho = string.Empty;

                exporta.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.exporta.
                    AddexportaRow(exporta);
            }

            #endregion

            #region compra

            // The buyer purchase order is cut to 60 characters.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                var compra =
                    dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.compra.
                        NewcompraRow();

                // Only the order number is sent. The commitment note and contract stay empty.
                compra.xNEmp = string.Empty;

                compra.xPed =
                    Texto.Pegar_Esquerda(
                            objNota_Fiscal.Pedido_Cliente.Trim(), 60)
                        .Trim();

                compra.xCont = string.Empty;

                compra.infNFeRow = infNFe;

                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.compra.
                    AddcompraRow(compra);
            }

            #endregion

            #region infRespTec

            // The technical contact data is fixed text, the same for every invoice and branch.
            var infRespTec =
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infRespTec.
                    NewinfRespTecRow();

            infRespTec.CNPJ = "00000000000000";
            infRespTec.xContato =
                    "Responsavel Tecnico";
            infRespTec.email = "suporte@fornecedor.example";

            infRespTec.fone = "11900000000";

            infRespTec.idCSRT = string.Empty;

            // A fixed 2-byte array is sent as the CSRT hash.
            infRespTec.hashCSRT = new byte[2];

            // infRespTec hangs under infNFe like the other top-level groups.
            infRespTec.infNFeRow = infNFe;

            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20.infRespTec.
                AddinfRespTecRow(infRespTec);

            #endregion

            // true is returned only after every section has been added. Nothing here checks the
            // data set against the layout before it is returned.
            return true;
        }
    }
}
