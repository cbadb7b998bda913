/*
 * Imports one electronic invoice XML file into the NFE_* tables. The file is read into the typed
 * dataset pl_008e.NewDataSet, and its rows are written record by record through a single SQLEdit
 * builder. Order of writing: reserve the header key, then header (ide), issuer (emit), recipient
 * (dest), referenced documents, items with their import and tax records, transport, and finally
 * totals. Child records link to the header through sIDE_Id, and item-level records link through
 * sProd_id or sDI_Id. Optional elements sit in try/catch blocks that write a blank, zero or null
 * value when reading them fails.
 */
using System;
using CALTARIX;
using Microsoft.Data.SqlClient;

namespace BriveVan.Objetos.NFe
{
    public partial class clsImportar_XML
    {
        /// <summary>
        /// Writes all records in one pass and returns nothing; the header key comes back through
        /// sIDE_Id. Exceptions from reading the file, from the first infNFe row or from a field
        /// read without a fallback reach the caller. This method opens no transaction itself, and
        /// it does not undo rows already executed on objConexao before such an exception.
        /// </summary>
        public static void Importar_XML_300(CALTARIX.ConexaoSqlClient objConexao, string sArquivo, out string sIDE_Id, eEscopo_Importacao Escopo)
        {
            // The key comes from Pegar_Proximo_Codigo for NFE_IDE.Ide_id and is fetched before the
            // file is read, so it is assigned even when the import later fails.
            sIDE_Id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_IDE", "Ide_id");

            // One SQLEdit serves every table. The code always finishes a record with CreateSQL and
            // Executar_Sql before calling AddNew for the next one, and every Fd call in between
            // targets the current record.
            SQLEdit sqlEdit = new SQLEdit();

            // The file is read through the infNFe table. Everything else is reached through the
            // Get...Rows methods of the first infNFe row and of its children.
            pl_008e.NewDataSet objDSNFe = new pl_008e.NewDataSet();

            // If ReadXml still fails on the second attempt, the exception reaches the caller
            // before any row is written.
            try
            {
                objDSNFe.infNFe.ReadXml(sArquivo);
            }
            catch
            {
                try
                {
                    objDSNFe.infNFe.ReadXml(sArquivo);
                }
                catch
                {
                    throw;
                }
            }

            // Only the first infNFe row is imported. An empty table makes the indexer throw, and
            // the exception reaches the caller before any insert.
            pl_008e.NewDataSet.infNFeRow drinfNFe;
            try
            {
                drinfNFe = objDSNFe.infNFe[0];
            }
            catch
            {
                throw;
            }

            // Writes one NFE_IDE record per ide row, and each one uses the same sIDE_Id. Date
            // fields are passed with the Date type, the key as Numeric, and the rest as plain
            // values.
            foreach (pl_008e.NewDataSet.ideRow dride in drinfNFe.GetideRows())
            {
                sqlEdit.AddNew("NFE_IDE");

                sqlEdit.Fd("ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                try
                {
                    // The access key is the 44 characters that follow the first three of the Id
                    // attribute; for a 47-character Id that is characters 3 to 46. A shorter or
                    // missing Id makes Substring throw, and an empty key is stored instead.
                    sqlEdit.Fd("ide_chave_acesso", drinfNFe.Id.Substring(3, 44));
                }
                catch
                {
                    sqlEdit.Fd("ide_chave_acesso", string.Empty);
                }
                sqlEdit.Fd("ide_cUF", dride.cUF);
                sqlEdit.Fd("ide_cNF", dride.cNF);
                sqlEdit.Fd("ide_natOp", dride.natOp);
                try
                {
                    // indPag is optional here; when reading it fails, an empty string is stored.
                    sqlEdit.Fd("ide_indPag", dride.indPag);
                }
                catch
                {
                    sqlEdit.Fd("ide_indPag", string.Empty);
                }
                sqlEdit.Fd("ide_mod", dride.mod);
                sqlEdit.Fd("ide_serie", dride.serie);
                sqlEdit.Fd("ide_nNf", dride.nNF);
                sqlEdit.Fd("ide_dEmi", dride.dhEmi, SQLEdit.eSQLEdit_DataType.Date);
                // The entry date is filled from dhEmi as well, so it starts equal to the emission
                // date.
                sqlEdit.Fd("ide_data_entrada", dride.dhEmi, SQLEdit.eSQLEdit_DataType.Date);
                try
                {
                    // When dhSaiEnt cannot be read, the column is written with the Null type and
                    // the text "null" instead of a date.
                    sqlEdit.Fd("ide_dSaiEnt_hSaiEnt", dride.dhSaiEnt, SQLEdit.eSQLEdit_DataType.Date);
                }
                catch
                {
                    sqlEdit.Fd("ide_dSaiEnt_hSaiEnt", "null", SQLEdit.eSQLEdit_DataType.Null);
                }
                sqlEdit.Fd("ide_tpNf", dride.tpNF);
                sqlEdit.Fd("ide_cMunFG", dride.cMunFG);
                sqlEdit.Fd("ide_tpEmis", dride.tpEmis);
                try
                {
                    // cDV is optional, with an empty string as fallback.
                    sqlEdit.Fd("ide_cDv", dride.cDV);
                }
                catch
                {
                    sqlEdit.Fd("ide_cDv", string.Empty);
                }
                sqlEdit.Fd("ide_finNfe", dride.finNFe);
                sqlEdit.Fd("ide_procEmi", dride.procEmi);
                try
                {
                    // dhCont follows the same pattern as dhSaiEnt: Date when present, the Null
                    // type otherwise.
                    sqlEdit.Fd("ide_dhCont", dride.dhCont, SQLEdit.eSQLEdit_DataType.Date);
                }
                catch
                {
                    sqlEdit.Fd("ide_dhCont", "null", SQLEdit.eSQLEdit_DataType.Null);
                }
                try
                {
                    // xJust falls back to an empty string.
                    sqlEdit.Fd("ide_xJust", dride.xJust);
                }
                catch
                {
                    sqlEdit.Fd("ide_xJust", "");
                }
                // This import always writes ide_TIPO_NOTA as "0".
                sqlEdit.Fd("ide_TIPO_NOTA", "0");
                sqlEdit.CreateSQL();
                objConexao.Executar_Sql(sqlEdit.SQL);
            }

            // Writes one NFE_EMIT record per emit row, keyed by sIDE_Id. The issuer's
            // identification, names, address and registrations all go into that single record.
            foreach (pl_008e.NewDataSet.emitRow dremit in drinfNFe.GetemitRows())
            {
                sqlEdit.AddNew("NFE_EMIT");

                sqlEdit.Fd("emit_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                try
                {
                    // CPF is tried first and CNPJ only when CPF cannot be read. The CNPJ read
                    // inside the catch has no fallback of its own, so an issuer with neither stops
                    // the import with an exception.
                    sqlEdit.Fd("emit_CNPJ_CPF", dremit.CPF);
                }
                catch
                {
                    sqlEdit.Fd("emit_CNPJ_CPF", dremit.CNPJ);
                }
                sqlEdit.Fd("emit_xNome", dremit.xNome);
                try
                {
                    // When xFant is missing, the trade name falls back to xNome.
                    sqlEdit.Fd("emit_xFant", dremit.xFant);
                }
                catch
                {
                    sqlEdit.Fd("emit_xFant", dremit.xNome);
                }

                // The address has no separate table; its fields are added to the same NFE_EMIT
                // record. Each enderEmit row sets the same columns.
                foreach (pl_008e.NewDataSet.enderEmitRow drenderEmit in dremit.GetenderEmitRows())
                {
                    // xLgr and nro have no fallback, so a missing street or number throws out of
                    // the import.
                    sqlEdit.Fd("emit_Lgr", drenderEmit.xLgr);
                    sqlEdit.Fd("emit_Nro", drenderEmit.nro);
                    try
                    {
                        sqlEdit.Fd("emit_Cpl", drenderEmit.xCpl);
                    }
                    catch
                    {
                        sqlEdit.Fd("emit_Cpl", "");
                    }
                    // xBairro, cMun, xMun, UF and CEP are also read without a fallback and are
                    // required.
                    sqlEdit.Fd("emit_xBairro", drenderEmit.xBairro);
                    sqlEdit.Fd("emit_cMun", drenderEmit.cMun);
                    sqlEdit.Fd("emit_xMun", drenderEmit.xMun);
                    sqlEdit.Fd("emit_Uf", drenderEmit.UF);
                    sqlEdit.Fd("emit_Cep", drenderEmit.CEP);
                    try
                    {
                        sqlEdit.Fd("emit_cPais", drenderEmit.cPais);
                    }
                    catch
                    {
                        // The issuer's country code and name fall back to the fixed values "1058"
                        // and "BRASIL", whereas the recipient address further on falls back to
                        // blanks.
                        sqlEdit.Fd("emit_cPais", "1058");
                    }
                    try
                    {
                        sqlEdit.Fd("emit_xPais", drenderEmit.xPais);
                    }
                    catch
                    {
                        sqlEdit.Fd("emit_xPais", "BRASIL");
                    }
                    try
                    {
                        // The phone number falls back to an empty string.
                        sqlEdit.Fd("emit_xFone", drenderEmit.fone);
                    }
                    catch
                    {
                        sqlEdit.Fd("emit_xFone", "");
                    }
                }
                try
                {
                    // IE, IEST, IM, CNAE and CRT are all optional and fall back to empty strings.
                    sqlEdit.Fd("emit_IE", dremit.IE);
                }
                catch
                {
                    sqlEdit.Fd("emit_IE", "");
                }
                try
                {
                    sqlEdit.Fd("emit_IEST", dremit.IEST);
                }
                catch
                {
                    sqlEdit.Fd("emit_IEST", "");
                }
                try
                {
                    sqlEdit.Fd("emit_IM", dremit.IM);
                }
                catch
                {
                    sqlEdit.Fd("emit_IM", "");
                }
                try
                {
                    sqlEdit.Fd("emit_CNAE", dremit.CNAE);
                }
                catch
                {
                    sqlEdit.Fd("emit_CNAE", "");
                }
                try
                {
                    sqlEdit.Fd("emit_CRT", dremit.CRT);
                }
                catch
                {
                    sqlEdit.Fd("emit_CRT", "");
                }
                // The issuer record is executed only after the address loop has run, so the
                // address fields are part of the same insert.
                sqlEdit.CreateSQL();
                objConexao.Executar_Sql(sqlEdit.SQL);
            }

            // Writes one NFE_dest record per dest row, keyed by sIDE_Id, with the recipient's
            // identification, name, address and registrations.
            foreach (pl_008e.NewDataSet.destRow drdest in drinfNFe.GetdestRows())
            {
                sqlEdit.AddNew("NFE_dest");

                sqlEdit.Fd("dest_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                try
                {
                    // Tries CPF, then CNPJ, then stores an empty string. Unlike the issuer, a
                    // recipient with neither still imports.
                    sqlEdit.Fd("dest_CNPJ_CPF", drdest.CPF);
                }
                catch
                {
                    try
                    {
                        sqlEdit.Fd("dest_CNPJ_CPF", drdest.CNPJ);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_CNPJ_CPF", "");
                    }
                }
                // xNome has no fallback and is required.
                sqlEdit.Fd("dest_xNome", drdest.xNome);
                // The recipient trade name has no source of its own in this import and always
                // copies xNome.
                sqlEdit.Fd("dest_xFant", drdest.xNome);
                // Address fields go into the same NFE_dest record. xLgr, xBairro, cMun, xMun and
                // UF are required, while number, complement, CEP, country and phone fall back to
                // empty strings.
                foreach (pl_008e.NewDataSet.enderDestRow drenderDest in drdest.GetenderDestRows())
                {
                    sqlEdit.Fd("dest_Lgr", drenderDest.xLgr);
                    try
                    {
                        sqlEdit.Fd("dest_Nro", drenderDest.nro);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_Nro", "");
                    }
                    try
                    {
                        sqlEdit.Fd("dest_Cpl", drenderDest.xCpl);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_Cpl", "");
                    }
                    sqlEdit.Fd("dest_xBairro", drenderDest.xBairro);
                    sqlEdit.Fd("dest_cMun", drenderDest.cMun);
                    sqlEdit.Fd("dest_xMun", drenderDest.xMun);
                    sqlEdit.Fd("dest_Uf", drenderDest.UF);
                    try
                    {
                        sqlEdit.Fd("dest_Cep", drenderDest.CEP);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_Cep", "");
                    }
                    try
                    {
                        sqlEdit.Fd("dest_cPais", drenderDest.cPais);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_cPais", "");
                    }
                    try
                    {
                        sqlEdit.Fd("dest_xPais", drenderDest.xPais);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_xPais", "");
                    }
                    try
                    {
                        sqlEdit.Fd("dest_xFone", drenderDest.fone);
                    }
                    catch
                    {
                        sqlEdit.Fd("dest_xFone", "");
                    }
                }
                try
                {
                    // IE, ISUF and email are optional and fall back to empty strings.
                    sqlEdit.Fd("dest_IE", drdest.IE);
                }
                catch
                {
                    sqlEdit.Fd("dest_IE", "");
                }
                try
                {
                    sqlEdit.Fd("dest_ISUF", drdest.ISUF);
                }
                catch
                {
                    sqlEdit.Fd("dest_ISUF", "");
                }
                try
                {
                    sqlEdit.Fd("dest_Email", drdest.email);
                }
                catch
                {
                    sqlEdit.Fd("dest_Email", "");
                }
                // The recipient record is executed after its address loop, so one insert carries
                // everything set above.
                sqlEdit.CreateSQL();
                objConexao.Executar_Sql(sqlEdit.SQL);
            }

            // References are handled in a second pass over the ide rows, after header, issuer and
            // recipient have been written.
            foreach (pl_008e.NewDataSet.ideRow dride in drinfNFe.GetideRows())
            {

                foreach (pl_008e.NewDataSet.NFrefRow drNFref in dride.GetNFrefRows())
                {
                    // Each NFref row gets its own key from Pegar_Proximo_Codigo and points back at
                    // the header through nfref_ide_id.
                    string sNFref_id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_nfref", "nfref_id");
                    sqlEdit.AddNew("NFE_nfref");
                    sqlEdit.Fd("nfref_id", sNFref_id, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("nfref_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                    try
                    {
                        // refNFe falls back to an empty string, for a reference that carries only
                        // nested refNF data.
                        sqlEdit.Fd("nfref_refNfe", drNFref.refNFe);
                    }
                    catch
                    {
                        sqlEdit.Fd("nfref_refNfe", "");
                    }
                    // The reference record is executed before its nested refNF rows, because the
                    // builder moves on to a new record at the next AddNew.
                    sqlEdit.CreateSQL();
                    objConexao.Executar_Sql(sqlEdit.SQL);

                    // Each refNF row gets its own key but links to the header through
                    // refnf_ide_id, not to the NFref key. The two reference tables are therefore
                    // tied only through sIDE_Id.
                    foreach (pl_008e.NewDataSet.refNFRow drrefNF in drNFref.GetrefNFRows())
                    {
                        string sREFNF_id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_REFNF", "refnf_id");
                        sqlEdit.AddNew("NFE_refnf");
                        sqlEdit.Fd("refnf_id", sREFNF_id, SQLEdit.eSQLEdit_DataType.Numeric);
                        sqlEdit.Fd("refnf_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                        // All refNF fields are read without a fallback, so each one is required
                        // when a refNF row is present.
                        sqlEdit.Fd("refnf_cUf", drrefNF.cUF);
                        sqlEdit.Fd("refnf_AAMM", drrefNF.AAMM);
                        sqlEdit.Fd("refnf_cnpj", drrefNF.CNPJ);
                        sqlEdit.Fd("refnf_Mod", drrefNF.mod);
                        sqlEdit.Fd("refnf_Serie", drrefNF.serie);
                        sqlEdit.Fd("refnf_nNf", drrefNF.nNF);
                        sqlEdit.CreateSQL();
                        objConexao.Executar_Sql(sqlEdit.SQL);
                    }
                }
            }

            // Each det row is one invoice item. Its product key is fetched once, before the prod
            // loop, and every record for the item links to it.
            foreach (pl_008e.NewDataSet.detRow drdet in drinfNFe.GetdetRows())
            {
                string sProd_id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_prod", "prod_id");
                // All prod rows of one det share sProd_id and the det's nItem. The DI, ICMS, IPI,
                // PIS, COFINS, II and ISSQN records below use that same key.
                foreach (pl_008e.NewDataSet.prodRow drprod in drdet.GetprodRows())
                {

                    sqlEdit.AddNew("NFE_PROD");
                    sqlEdit.Fd("prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("prod_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                    // The item number comes from the det row, not the prod row, and is sent as
                    // Numeric.
                    sqlEdit.Fd("prod_nItem", drdet.nItem, SQLEdit.eSQLEdit_DataType.Numeric);
                    // cProd, cEAN, xProd, NCM, CFOP, uCom, cEANTrib and uTrib are read without a
                    // fallback and are required.
                    sqlEdit.Fd("prod_cProd", drprod.cProd);
                    sqlEdit.Fd("prod_cEAN", drprod.cEAN);                  
                    sqlEdit.Fd("prod_xProd", drprod.xProd);
                    sqlEdit.Fd("prod_NCM", drprod.NCM);
                    try
                    {
                        // EXTIPI is optional and falls back to an empty string.
                        sqlEdit.Fd("prod_EXTIPI", drprod.EXTIPI);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_EXTIPI", "");
                    }
                    sqlEdit.Fd("prod_CFOP", drprod.CFOP);
                    sqlEdit.Fd("prod_UCOM", drprod.uCom);
                    // Quantities and values arrive with a dot as decimal separator. Each one is
                    // rewritten with a comma before being passed as Numeric, so "1.5000" is sent
                    // as "1,5000".
                    sqlEdit.Fd("prod_qCom", drprod.qCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("prod_vUnCom", drprod.vUnCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("prod_vProd", drprod.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("prod_cEANTrib", drprod.cEANTrib);
                    sqlEdit.Fd("prod_uTrib", drprod.uTrib);
                    sqlEdit.Fd("prod_qTrib", drprod.qTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("prod_vUnTrib", drprod.vUnTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    try
                    {
                        // Freight, insurance, discount and other charges are optional; each falls
                        // back to "0" as Numeric.
                        sqlEdit.Fd("prod_vFrete", drprod.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_vFrete", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("prod_vSeg", drprod.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_vSeg", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("prod_vDesc", drprod.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_vDesc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("prod_vOutro", drprod.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_vOutro", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        // indTot falls back to "1" when it is absent.
                        sqlEdit.Fd("prod_indTot", drprod.indTot);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_indTot", "1");
                    }
                    try
                    {
                        // The purchase order number falls back to an empty string, and its item
                        // number to "0".
                        sqlEdit.Fd("prod_xPed", drprod.xPed);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_xPed", "");
                    }
                    try
                    {
                        sqlEdit.Fd("prod_nItemPed", drprod.nItemPed, SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_nItemPed", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }

                    // Reset for each product. It takes the pICMS of the last ICMS group that
                    // parsed successfully.
                    Decimal dpICMS = new Decimal();

                    // prod_vTotTrib comes from the det's imposto rows but belongs to the NFE_PROD
                    // record, so it is set here before CreateSQL. Each imposto row sets it again,
                    // and a missing value gives "0".
                    foreach (pl_008e.NewDataSet.impostoRow dimposto in drdet.GetimpostoRows())
                    {
                        try
                        {
                            sqlEdit.Fd("prod_vTotTrib", dimposto.vTotTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("prod_vTotTrib", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                    }
    
                    try
                    {
                        // infAdProd belongs to the det row and falls back to an empty string.
                        sqlEdit.Fd("prod_InfAdProd", drdet.infAdProd);
                    }
                    catch
                    {
                        sqlEdit.Fd("prod_InfAdProd", "");
                    }
                    // The product record is executed before the DI and tax records that point at
                    // sProd_id.
                    sqlEdit.CreateSQL();
                    objConexao.Executar_Sql(sqlEdit.SQL);

                    // Each import declaration (DI) row of the product gets its own key and links
                    // to the product through di_prod_id. Its two dates are sent as Date, and
                    // tpIntermedio and tpViaTransp as Numeric.
                    foreach (pl_008e.NewDataSet.DIRow drdi in drprod.GetDIRows())
                    {
                        string sDI_Id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_DI", "di_id");
                        sqlEdit.AddNew("NFE_DI");
                        sqlEdit.Fd("di_id", sDI_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                        sqlEdit.Fd("di_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                        sqlEdit.Fd("di_nDI", drdi.nDI);
                        sqlEdit.Fd("di_dDI", drdi.dDI, SQLEdit.eSQLEdit_DataType.Date);
                        sqlEdit.Fd("di_xLocDesemb", drdi.xLocDesemb);
                        sqlEdit.Fd("di_UFDesemb", drdi.UFDesemb);
                        sqlEdit.Fd("di_dDesemb", drdi.dDesemb, SQLEdit.eSQLEdit_DataType.Date);
                        sqlEdit.Fd("di_cExportador", drdi.cExportador);
                        sqlEdit.Fd("di_tpIntermedio", drdi.tpIntermedio, SQLEdit.eSQLEdit_DataType.Numeric);
                        try
                        {
                            // CNPJ, UFTerceiro and vAFRMM are optional. The first two fall back to
                            // empty strings and vAFRMM to zero.
                            sqlEdit.Fd("di_CNPJ", drdi.CNPJ);
                        }
                        catch
                        {
                            sqlEdit.Fd("di_CNPJ", string.Empty);
                        }
                        sqlEdit.Fd("di_tpViaTransp", drdi.tpViaTransp, SQLEdit.eSQLEdit_DataType.Numeric);
                        try
                        {
                            sqlEdit.Fd("di_UFTerceiro", drdi.UFTerceiro);
                        }
                        catch
                        {
                            sqlEdit.Fd("di_UFTerceiro", string.Empty);
                        }
                        try
                        {
                            sqlEdit.Fd("di_vAFRMM", drdi.vAFRMM.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("di_vAFRMM", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        // The DI record is executed before its adi rows, because each adi record
                        // stores sDI_Id.
                        sqlEdit.CreateSQL();
                        objConexao.Executar_Sql(sqlEdit.SQL);
                        // Each adi row of the DI gets its own key and links to the DI through
                        // adi_di_id. nSeqAdic is written to the column adi_nSeqAdicC.
                        foreach (pl_008e.NewDataSet.adiRow dradi in drdi.GetadiRows())
                        {
                            string sADI_id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_ADI", "adi_id");
                            sqlEdit.AddNew("NFE_ADI");
                            sqlEdit.Fd("ADI_id", sADI_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("adi_di_id", sDI_Id, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("adi_nAdicao", dradi.nAdicao, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("adi_nSeqAdicC", dradi.nSeqAdic, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("adi_cFabricante", dradi.cFabricante);
                            try
                            {
                                // vDescDI is the only optional adi field, with "0" as fallback.
                                sqlEdit.Fd("adi_vDescDI", dradi.vDescDI.Replace(".",","), SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            catch
                            {
                                sqlEdit.Fd("adi_vDescDI", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                    }

                    // A second pass over the det's imposto rows writes the tax tables. Each ICMS,
                    // IPI, PIS, COFINS, II and ISSQN row becomes one record keyed by sProd_id.
                    foreach (pl_008e.NewDataSet.impostoRow drimposto in drdet.GetimpostoRows())
                    {
                        foreach (pl_008e.NewDataSet.ICMSRow drICMS in drimposto.GetICMSRows())
                        {
                            // One NFE_ICMS record per ICMS row stays open across all the group
                            // loops below and is executed only after the last of them. If none of
                            // the groups is present, the record carries only icms_prod_id.
                            sqlEdit.AddNew("NFE_ICMS");
                            sqlEdit.Fd("icms_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            // Each group fills every icms column, writing "0" or blank for the
                            // columns it does not carry. That way the same column set is filled
                            // whichever group the XML holds.
                            foreach (pl_008e.NewDataSet.ICMS00Row draICMS00 in drICMS.GetICMS00Rows())
                            {
                                sqlEdit.Fd("icms_orig", draICMS00.orig);
                                sqlEdit.Fd("icms_cst", draICMS00.CST);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS00.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS00.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS00.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    // The percentage is also parsed into dpICMS. Convert.ToDecimal
                                    // uses the current culture, so the comma form parses only
                                    // where comma is the decimal separator. Both lines share one
                                    // catch, so a failed parse also makes the catch set icms_pIcms
                                    // to "0".
                                    dpICMS = Convert.ToDecimal(draICMS00.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS00.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Columns this group does not carry are filled with fixed zeros
                                // and blanks.
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);                             
                            }
                            // Adds the substitution fields read from the XML (modBCST, pMVAST,
                            // pRedBCST, vBCST, pICMSST and vICMSST), each with a fallback, on top
                            // of the fields read as in the group above.
                            foreach (pl_008e.NewDataSet.ICMS10Row draICMS10 in drICMS.GetICMS10Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS10.CST);
                                sqlEdit.Fd("icms_orig", draICMS10.orig);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS10.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS10.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS10.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMS10.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS10.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_modBcSt", draICMS10.modBCST);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBcSt", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMS10.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMS10.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMS10.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMS10.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMS10.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Reduction and the credit and retained fields are fixed at zero
                                // or blank for this group.
                                sqlEdit.Fd("icms_vRedbc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Carries a base reduction: the pRedBC percentage is written to the
                            // icms_vRedBc column. The substitution fields are zeroed.
                            foreach (pl_008e.NewDataSet.ICMS20Row draICMS20 in drICMS.GetICMS20Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS20.CST);
                                sqlEdit.Fd("icms_orig", draICMS20.orig);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS20.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS20.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vRedBc", draICMS20.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }

                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS20.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMS20.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS20.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // The substitution, credit and retained columns are fixed at zero
                                // or blank for this group.
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // The group's own base, rate and value are written as zero. Only the
                            // substitution fields are read from the XML.
                            foreach (pl_008e.NewDataSet.ICMS30Row draICMS30 in drICMS.GetICMS30Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS30.CST);
                                sqlEdit.Fd("icms_orig", draICMS30.orig);

                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                                try
                                {
                                    sqlEdit.Fd("icms_modBcSt", draICMS30.modBCST);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBcSt", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMS30.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMS30.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMS30.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMS30.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMS30.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMS30.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // The credit and retained columns are fixed at zero or blank.
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);


                            }
                            // Only CST and orig are read from the XML; every other column gets a
                            // fixed zero or blank.
                            foreach (pl_008e.NewDataSet.ICMS40Row draICMS40 in drICMS.GetICMS40Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS40.CST);
                                sqlEdit.Fd("icms_orig", draICMS40.orig);

                                sqlEdit.Fd("icms_modBC", "");

                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);



                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Read like the group with base reduction above: base, pRedBC into
                            // icms_vRedBc, rate and value. The substitution fields are zeroed.
                            foreach (pl_008e.NewDataSet.ICMS51Row draICMS51 in drICMS.GetICMS51Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS51.CST);
                                sqlEdit.Fd("icms_orig", draICMS51.orig);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS51.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS51.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vRedBc", draICMS51.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }

                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS51.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMS51.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS51.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Substitution, credit and retained columns are fixed at zero or
                                // blank.
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Only CST and orig are read. Here modBC is written as "0", whereas
                            // the other groups without a base write it blank.
                            foreach (pl_008e.NewDataSet.ICMS60Row draICMS60 in drICMS.GetICMS60Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS60.CST);
                                sqlEdit.Fd("icms_orig", draICMS60.orig);

                                sqlEdit.Fd("icms_modBC", "0");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                            }
                            // Reads both the group's own base, reduction, rate and value and the
                            // full set of substitution fields, each with its own fallback.
                            foreach (pl_008e.NewDataSet.ICMS70Row draICMS70 in drICMS.GetICMS70Rows())
                            {
                                sqlEdit.Fd("icms_cst", draICMS70.CST);
                                sqlEdit.Fd("icms_orig", draICMS70.orig);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS70.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS70.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vRedBc", draICMS70.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS70.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMS70.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS70.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_modBcSt", draICMS70.modBCST);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBcSt", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMS70.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMS70.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMS70.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMS70.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMS70.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Credit and retained columns are fixed at zero or blank.
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Reads the same field set as the group above, each with its own
                            // fallback.
                            foreach (pl_008e.NewDataSet.ICMS90Row draICMS90 in drICMS.GetICMS90Rows())
                            {
                                sqlEdit.Fd("icms_ORIG", draICMS90.orig);
                                sqlEdit.Fd("icms_cst", draICMS90.CST);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMS90.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMS90.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vRedBc", draICMS90.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMS90.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMS90.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMS90.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_modBcSt", draICMS90.modBCST.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBcSt", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMS90.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMS90.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMS90.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMS90.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMS90.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Credit and retained columns are fixed at zero or blank.
                                sqlEdit.Fd("icms_csosn", "");
                                sqlEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // The CSOSN groups from here on set icms_csosn from the XML and never
                            // set icms_cst, whereas the CST groups above always write icms_csosn
                            // as blank. This one reads the credit rate and credit value.
                            foreach (pl_008e.NewDataSet.ICMSSN101Row draICMSSN101 in drICMS.GetICMSSN101Rows())
                            {
                                sqlEdit.Fd("icms_csosn", draICMSSN101.CSOSN);
                                sqlEdit.Fd("icms_orig", draICMSSN101.orig);
                                try
                                {
                                    sqlEdit.Fd("icms_PCredsn", draICMSSN101.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", draICMSSN101.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // Base, rate, substitution and retained columns are fixed at zero
                                // or blank.
                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Only CSOSN and orig come from the XML; the credit fields and all
                            // other columns get fixed zeros and blanks.
                            foreach (pl_008e.NewDataSet.ICMSSN102Row draICMSSN102 in drICMS.GetICMSSN102Rows())
                            {
                                sqlEdit.Fd("icms_csosn", draICMSSN102.CSOSN);
                                sqlEdit.Fd("icms_orig", draICMSSN102.orig);


                                sqlEdit.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // modBCST is read without a fallback, so its absence in this group
                            // ends the import with an exception. The other substitution fields and
                            // both credit fields fall back to "0".
                            foreach (pl_008e.NewDataSet.ICMSSN201Row draICMSSN201 in drICMS.GetICMSSN201Rows())
                            {
                                sqlEdit.Fd("icms_csosn", draICMSSN201.CSOSN);
                                sqlEdit.Fd("icms_orig", draICMSSN201.orig);
                                sqlEdit.Fd("icms_modBcSt", draICMSSN201.modBCST);
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMSSN201.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMSSN201.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMSSN201.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMSSN201.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMSSN201.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pCredsn", draICMSSN201.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", draICMSSN201.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                // The group's own base and rate columns and the retained columns
                                // are fixed at zero or blank.
                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);                               
                            }
                            // Same shape as the group above, except that the credit fields are
                            // fixed at "0" instead of read. modBCST is again required.
                            foreach (pl_008e.NewDataSet.ICMSSN202Row draICMSSN202 in drICMS.GetICMSSN202Rows())
                            {
                                sqlEdit.Fd("icms_orig", draICMSSN202.orig);
                                sqlEdit.Fd("icms_csosn", draICMSSN202.CSOSN);
                                sqlEdit.Fd("icms_modBcSt", draICMSSN202.modBCST);
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMSSN202.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMSSN202.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMSSN202.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMSSN202.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMSSN202.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                sqlEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Only the retained base and retained value are read, each with "0" as
                            // fallback; every other column gets a fixed zero or blank.
                            foreach (pl_008e.NewDataSet.ICMSSN500Row draICMSSN500 in drICMS.GetICMSSN500Rows())
                            {
                                sqlEdit.Fd("icms_orig", draICMSSN500.orig);
                                sqlEdit.Fd("icms_csosn", draICMSSN500.CSOSN);
                                try
                                {
                                    sqlEdit.Fd("icms_vBCSTRet", draICMSSN500.vBCSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vICMSSTRet", draICMSSN500.vICMSSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                sqlEdit.Fd("icms_modBcSt", "");
                                sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_modBC", "");
                                sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Reads every field this record can hold, each with a fallback, apart
                            // from the retained columns, which are fixed at "0". The modBCST
                            // fallback here is "0" rather than blank.
                            foreach (pl_008e.NewDataSet.ICMSSN900Row draICMSSN900 in drICMS.GetICMSSN900Rows())
                            {
                                sqlEdit.Fd("icms_orig", draICMSSN900.orig);
                                sqlEdit.Fd("icms_csosn", draICMSSN900.CSOSN);
                                try
                                {
                                    sqlEdit.Fd("icms_modBC", draICMSSN900.modBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBC", "");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBc", draICMSSN900.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vRedBc", draICMSSN900.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcms", draICMSSN900.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                    dpICMS = Convert.ToDecimal(draICMSSN900.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcms", draICMSSN900.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_modBcSt", draICMSSN900.modBCST);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_modBcSt", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pMvast", draICMSSN900.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", draICMSSN900.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vBCST", draICMSSN900.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", draICMSSN900.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", draICMSSN900.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_pCredsn", draICMSSN900.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", draICMSSN900.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                sqlEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // Runs once per ICMS row, after every group loop, so the single record
                            // carries whichever group was present.
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                        // One NFE_IPI record per IPI row. It holds the header fields read here
                        // plus the values from whichever of IPINT or IPITrib is present.
                        foreach (pl_008e.NewDataSet.IPIRow dripi in drimposto.GetIPIRows())
                        {
                            sqlEdit.AddNew("NFE_IPI");
                            sqlEdit.Fd("ipi_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            try
                            {
                                // clEnq falls back to "0" and cEnq to "00"; CNPJProd, cSelo and
                                // qSelo fall back to empty strings.
                                sqlEdit.Fd("ipi_clEnq", dripi.clEnq);
                            }
                            catch
                            {
                                sqlEdit.Fd("ipi_clEnq", "0");
                            }
                            try
                            {
                                sqlEdit.Fd("ipi_CnpjProd", dripi.CNPJProd);
                            }
                            catch
                            {
                                sqlEdit.Fd("ipi_CnpjProd", "");
                            }
                            try
                            {
                                sqlEdit.Fd("ipi_cSelo", dripi.cSelo);
                            }
                            catch
                            {
                                sqlEdit.Fd("ipi_cSelo", "");
                            }
                            try
                            {
                                sqlEdit.Fd("ipi_cEnq", dripi.cEnq);
                            }
                            catch
                            {
                                sqlEdit.Fd("ipi_cEnq", "00");
                            }
                            try
                            {
                                sqlEdit.Fd("ipi_qSelo", dripi.qSelo);
                            }
                            catch
                            {
                                sqlEdit.Fd("ipi_qSelo", "");
                            }

                            // The non-taxed form writes only its CST and zeros for base, rate,
                            // value and unit fields.
                            foreach (pl_008e.NewDataSet.IPINTRow dripint in dripi.GetIPINTRows())
                            {
                                sqlEdit.Fd("ipi_cst", dripint.CST);
                                sqlEdit.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                sqlEdit.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            // The taxed form reads base, rate, value, unit quantity and unit
                            // value, each with a comma swap and a "0" fallback.
                            foreach (pl_008e.NewDataSet.IPITribRow dripitrib in dripi.GetIPITribRows())
                            {
                                sqlEdit.Fd("ipi_cst", dripitrib.CST);
                                try
                                {
                                    sqlEdit.Fd("ipi_vBc", dripitrib.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("ipi_pIpi", dripitrib.pIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("ipi_vIpi", dripitrib.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("ipi_qUnid", dripitrib.qUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                try
                                {
                                    sqlEdit.Fd("ipi_VUnid", dripitrib.vUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                                catch
                                {
                                    sqlEdit.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                                }
                            }
                            // Executed after both forms, so the header fields and the form's
                            // values go in one insert.
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                        // One NFE_pis record per PIS row. Unlike the ICMS and IPI records, these
                        // values are passed as read, with no comma swap and no Numeric type.
                        foreach (pl_008e.NewDataSet.PISRow dripis in drimposto.GetPISRows())
                        {
                            sqlEdit.AddNew("NFE_pis");
                            sqlEdit.Fd("pis_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            // The rate-based form reads base, rate and value; the quantity columns
                            // are set to "0".
                            foreach (pl_008e.NewDataSet.PISAliqRow drpisaliq in dripis.GetPISAliqRows())
                            {
                                sqlEdit.Fd("pis_cst", drpisaliq.CST);
                                try
                                {
                                    sqlEdit.Fd("pis_vBc", drpisaliq.vBC);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vBc", "0");

                                }
                                try
                                {
                                    sqlEdit.Fd("pis_pPis", drpisaliq.pPIS);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_pPis", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("pis_vPis", drpisaliq.vPIS);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vPis", "0");
                                }
                                sqlEdit.Fd("pis_qBcProd", "0");
                                sqlEdit.Fd("pis_vAliqProd", "0");
                            }
                            // The quantity-based form reads quantity base, unit rate and value;
                            // base and rate are set to "0".
                            foreach (pl_008e.NewDataSet.PISQtdeRow drpisqtde in dripis.GetPISQtdeRows())
                            {
                                sqlEdit.Fd("pis_cst", drpisqtde.CST);
                                sqlEdit.Fd("pis_vBc", "0");
                                sqlEdit.Fd("pis_pPis", "0");
                                try
                                {
                                    sqlEdit.Fd("pis_qBcProd", drpisqtde.qBCProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_qBcProd", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("pis_vAliqProd", drpisqtde.vAliqProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vAliqProd", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("pis_vPis", drpisqtde.vPIS);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vPis", "0");
                                }
                            }
                            // The non-taxed form writes its CST and "0" for every amount.
                            foreach (pl_008e.NewDataSet.PISNTRow drpisnt in dripis.GetPISNTRows())
                            {
                                sqlEdit.Fd("pis_cst", drpisnt.CST);
                                sqlEdit.Fd("pis_vBc", "0");
                                sqlEdit.Fd("pis_pPis", "0");
                                sqlEdit.Fd("pis_vPis", "0");
                                sqlEdit.Fd("pis_qBcProd", "0");
                                sqlEdit.Fd("pis_vAliqProd", "0");
                            }
                            // The other form reads quantity base, unit rate and value, and sets
                            // base and rate to "0".
                            foreach (pl_008e.NewDataSet.PISOutrRow drpisOutr in dripis.GetPISOutrRows())
                            {
                                sqlEdit.Fd("pis_cst", drpisOutr.CST);
                                try
                                {
                                    sqlEdit.Fd("pis_qBcProd", drpisOutr.qBCProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_qBcProd", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("pis_vAliqProd", drpisOutr.vAliqProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vAliqProd", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("pis_vPis", drpisOutr.vPIS);
                                }
                                catch
                                {
                                    sqlEdit.Fd("pis_vPis", "0");
                                }
                                sqlEdit.Fd("pis_vBc", "0");
                                sqlEdit.Fd("pis_pPis", "0");
                            }
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                        // One NFE_cofins record per COFINS row, with values passed as read. The
                        // rate-based form reads base, rate and value without fallbacks, so each of
                        // them is required when that form is present.
                        foreach (pl_008e.NewDataSet.COFINSRow drCofins in drimposto.GetCOFINSRows())
                        {
                            sqlEdit.AddNew("NFE_cofins");
                            sqlEdit.Fd("cofins_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            foreach (pl_008e.NewDataSet.COFINSAliqRow drCOFINSAliq in drCofins.GetCOFINSAliqRows())
                            {
                                sqlEdit.Fd("cofins_cst", drCOFINSAliq.CST);
                                sqlEdit.Fd("cofins_vBc", drCOFINSAliq.vBC);
                                sqlEdit.Fd("cofins_pCofins", drCOFINSAliq.pCOFINS);
                                sqlEdit.Fd("cofins_vCofins", drCOFINSAliq.vCOFINS);
                                sqlEdit.Fd("cofins_qBcProd", "0");
                                sqlEdit.Fd("cofins_vAliqProd", "0");
                            }
                            // The quantity-based, non-taxed and other forms pass the number 0 for
                            // the amounts they do not carry.
                            foreach (pl_008e.NewDataSet.COFINSQtdeRow drCOFINSQtde in drCofins.GetCOFINSQtdeRows())
                            {
                                sqlEdit.Fd("cofins_cst", drCOFINSQtde.CST);
                                sqlEdit.Fd("cofins_vBc", 0);
                                sqlEdit.Fd("cofins_pCofins", 0);
                                sqlEdit.Fd("cofins_vCofins", drCOFINSQtde.vCOFINS);
                                sqlEdit.Fd("cofins_qBcProd", drCOFINSQtde.qBCProd);
                                sqlEdit.Fd("cofins_vAliqProd", drCOFINSQtde.vAliqProd);
                            }
                            foreach (pl_008e.NewDataSet.COFINSNTRow drCOFINSNT in drCofins.GetCOFINSNTRows())
                            {
                                sqlEdit.Fd("cofins_cst", drCOFINSNT.CST);
                                sqlEdit.Fd("cofins_vBc", 0);
                                sqlEdit.Fd("cofins_pCofins", 0);
                                sqlEdit.Fd("cofins_vCofins", 0);
                                sqlEdit.Fd("cofins_qBcProd", 0);
                                sqlEdit.Fd("cofins_vAliqProd", 0);
                            }
                            foreach (pl_008e.NewDataSet.COFINSOutrRow drCOFINSOutr in drCofins.GetCOFINSOutrRows())
                            {
                                sqlEdit.Fd("cofins_cst", drCOFINSOutr.CST);
                                sqlEdit.Fd("cofins_vBc", 0);
                                sqlEdit.Fd("cofins_pCofins", 0);
                                sqlEdit.Fd("cofins_vCofins", drCOFINSOutr.vCOFINS);
                                try
                                {
                                    // In the other form only the quantity base and unit rate have
                                    // fallbacks; vCOFINS is required.
                                    sqlEdit.Fd("cofins_qBcProd", drCOFINSOutr.qBCProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("cofins_qBcProd", "0");
                                }
                                try
                                {
                                    sqlEdit.Fd("cofins_vAliqProd", drCOFINSOutr.vAliqProd);
                                }
                                catch
                                {
                                    sqlEdit.Fd("cofins_vAliqProd", "0");
                                }
                            }
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                        // One NFE_II record per II row. All four values are required and are
                        // passed as read.
                        foreach (pl_008e.NewDataSet.IIRow drII in drimposto.GetIIRows())
                        {
                            sqlEdit.AddNew("NFE_II");
                            sqlEdit.Fd("II_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("ii_vBc", drII.vBC);
                            sqlEdit.Fd("ii_vDespAdu", drII.vDespAdu);
                            sqlEdit.Fd("ii_vIOF", drII.vIOF);
                            sqlEdit.Fd("ii_vII", drII.vII);
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                        // One NFE_issqn record per ISSQN row. Base, rate, value, municipality and
                        // service item are required, and cSitTrib is always written empty.
                        foreach (pl_008e.NewDataSet.ISSQNRow dreissqn in drimposto.GetISSQNRows())
                        {
                            sqlEdit.AddNew("NFE_issqn");
                            sqlEdit.Fd("issqn_prod_id", sProd_id, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqlEdit.Fd("issqn_vBC", dreissqn.vBC);
                            sqlEdit.Fd("issqn_vAliq", dreissqn.vAliq);
                            sqlEdit.Fd("issqn_vIssqn", dreissqn.vISSQN);
                            sqlEdit.Fd("issqn_cMunFg", dreissqn.cMunFG);
                            sqlEdit.Fd("issqn_cListServ", dreissqn.cListServ);
                            sqlEdit.Fd("issqn_cSitTrib", string.Empty);
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                    }
                }
            }

            // One NFE_transp record per transp row. Here the header key is passed without the
            // Numeric type that the other link fields use.
            foreach (pl_008e.NewDataSet.transpRow drtransp in drinfNFe.GettranspRows())
            {
                sqlEdit.AddNew("NFE_transp");
                sqlEdit.Fd("transp_ide_id", sIDE_Id);
                // modFrete is read without a fallback and is required.
                sqlEdit.Fd("transp_ModFret", drtransp.modFrete);
                // The carrier's fields go into the same transport record, each with a fallback to
                // an empty string.
                foreach (pl_008e.NewDataSet.transportaRow drTransporta in drtransp.GettransportaRows())
                {
                    try
                    {
                        // Tries CPF, then CNPJ, then stores an empty string.
                        sqlEdit.Fd("transp_CNPJ_CPF", drTransporta.CPF);
                    }
                    catch
                    {
                        try
                        {
                            sqlEdit.Fd("transp_CNPJ_CPF", drTransporta.CNPJ);
                        }
                        catch
                        {
                            sqlEdit.Fd("transp_CNPJ_CPF", "");
                        }
                    }
                    try
                    {
                        sqlEdit.Fd("transp_IE", drTransporta.IE);
                    }
                    catch
                    {
                        sqlEdit.Fd("transp_IE", "");
                    }
                    try
                    {
                        // "&amp;" is turned back into "&" before the name is passed through
                        // Pegar_Esquerda with 60 and trimmed, so "A &amp; B" becomes "A & B". Any
                        // failure stores an empty name.
                        sqlEdit.Fd("transp_xnome", CALTARIX.Funcoes.Texto.Pegar_Esquerda(drTransporta.xNome.Replace("&amp;", "&"), 60).Trim());
                    }
                    catch
                    {
                        sqlEdit.Fd("transp_xnome", "");
                    }
                    try
                    {
                        sqlEdit.Fd("transp_xEnder", drTransporta.xEnder);
                    }
                    catch
                    {
                        sqlEdit.Fd("transp_xEnder", "");
                    }
                    try
                    {
                        sqlEdit.Fd("transp_xMun", drTransporta.xMun);
                    }
                    catch
                    {
                        sqlEdit.Fd("transp_xMun", "");
                    }
                    try
                    {
                        sqlEdit.Fd("transp_UF", drTransporta.UF);
                    }
                    catch
                    {
                        sqlEdit.Fd("transp_UF", "");
                    }
                }
                // Executed after the carrier loop, so a transport record without a carrier holds
                // only the key and the freight mode.
                sqlEdit.CreateSQL();
                objConexao.Executar_Sql(sqlEdit.SQL);
            }

            // Writes one NFE_TOTAL record per ICMSTot row. Every total is read without a fallback,
            // so each one is required and goes through the comma swap.
            foreach (pl_008e.NewDataSet.totalRow drtotal in drinfNFe.GettotalRows())
            {
                foreach (pl_008e.NewDataSet.ICMSTotRow drICMSTot in drtotal.GetICMSTotRows())
                {
                    sqlEdit.AddNew("NFE_TOTAL");
                    sqlEdit.Fd("total_ide_id", sIDE_Id);
                    sqlEdit.Fd("total_vBC", drICMSTot.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vIcms", drICMSTot.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vBcST", drICMSTot.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vST", drICMSTot.vST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vProd", drICMSTot.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vFrete", drICMSTot.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vSeg", drICMSTot.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vDesc", drICMSTot.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vII", drICMSTot.vII.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vIPI", drICMSTot.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vPIS", drICMSTot.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vCOFINS", drICMSTot.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vOutro", drICMSTot.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.Fd("total_vNF", drICMSTot.vNF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    sqlEdit.CreateSQL();
                    objConexao.Executar_Sql(sqlEdit.SQL);      
                }
                // One NFE_issqntot record per ISSQNtot row. Service, base, ISS, PIS and COFINS
                // totals fall back to "0".
                foreach (pl_008e.NewDataSet.ISSQNtotRow drTottotISSQN in drtotal.GetISSQNtotRows())
                {
                    sqlEdit.AddNew("NFE_issqntot");
                    sqlEdit.Fd("isstot_ide_id", sIDE_Id);
                    try
                    {
                        sqlEdit.Fd("isstot_vServ", drTottotISSQN.vServ.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("isstot_vServ", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("isstot_vBC", drTottotISSQN.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("isstot_vBC", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("isstot_vISS", drTottotISSQN.vISS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("isstot_vISS", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("isstot_vPIS", drTottotISSQN.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("isstot_vPIS", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    try
                    {
                        sqlEdit.Fd("isstot_vCOFINS", drTottotISSQN.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    catch
                    {
                        sqlEdit.Fd("isstot_vCOFINS", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    // The retained-tax rows come from the total row, not from ISSQNtot, and their
                    // fields go into the same issqntot record. They are written only when an
                    // ISSQNtot row exists, and each ISSQNtot record under the same total receives
                    // the same values.
                    foreach (pl_008e.NewDataSet.retTribRow draretTrib in drtotal.GetretTribRows())
                    {
                        try
                        {
                            sqlEdit.Fd("isstot_vRetPIS", draretTrib.vRetPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vRetPIS", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vRetCOFINS", draretTrib.vRetCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vRetCOFINS", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vRetCSLL", draretTrib.vRetCSLL.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vRetCSLL", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vBCIRRF", draretTrib.vBCIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vBCIRRF", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vIRRF", draretTrib.vIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vIRRF", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vBCRetPrev", draretTrib.vBCRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vBCRetPrev", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        try
                        {
                            sqlEdit.Fd("isstot_vRetPrev", draretTrib.vRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                        catch
                        {
                            sqlEdit.Fd("isstot_vRetPrev", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                        }
                    }
                    // One insert per ISSQNtot row, executed after the retained fields have been
                    // added.
                    sqlEdit.CreateSQL();
                    objConexao.Executar_Sql(sqlEdit.SQL);                    
                }
            }
        }

    }
}
