/*
 * Imports one electronic invoice XML file into a family of NFE_ database tables, turning each XML
 * group into one inserted row through a single reused SQLEdit builder and the ConexaoSqlClient
 * connection. Importar_XML_200 loads the file into the typed pl_006s dataset, takes its first
 * infNFe row and walks the child groups in a fixed order: ide, emit, dest, referenced notes, items
 * with their import declarations and taxes, transport and totals. Header-level rows carry the code
 * obtained at the start, item rows carry a per-item code, and import-declaration rows carry the
 * code of their parent. The Escopo argument lets a caller stop after the issuer group or after the
 * recipient group. Optional XML elements are read inside try blocks whose catch writes a default
 * value.
 */
using CALTARIX;

namespace BriveVan.Objetos.NFe
{
    public partial class clsImportar_XML
    {
        /// <summary>
        /// Reads the XML at path sArquivo and issues the inserts on objConexao, which also supplies
        /// every new code through Pegar_Proximo_Codigo. sIDE_Id returns the header code given to
        /// this import, and Escopo decides how far the walk goes: Grupo_EMIT stops after the issuer
        /// rows, Grupo_DEST stops after the recipient rows, and any other value imports every group
        /// handled below. Nothing is returned besides the out value; a failure surfaces only as an
        /// exception.
        /// </summary>
        public static void Importar_XML_200(ConexaoSqlClient objConexao, string sArquivo, out string sIDE_Id, eEscopo_Importacao Escopo)
        { 


            // The header code is fetched before the file is even read, so the caller's variable
            // already holds it if parsing throws afterwards. Every header-level insert below
            // (NFE_IDE, NFE_EMIT, NFE_dest, NFE_nfref, NFE_refnf, NFE_PROD, NFE_transp, NFE_TOTAL,
            // NFE_issqntot) reuses this same value as its link back to the note.
            sIDE_Id = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_IDE", "Ide_id");

            // One builder serves every insert in the method, so it is shared state: each block
            // must start with AddNew for its table, set its fields with Fd, call CreateSQL and
            // only then pass oSQL.SQL to Executar_Sql. Reading oSQL.SQL before CreateSQL, or
            // calling Fd before the next AddNew, would mix fields of two different rows.
            SQLEdit oSQL = new SQLEdit();

            // The typed dataset generated for the invoice layout; its tables and Get...Rows()
            // methods give the parent and child groups of the XML as related rows.
            var f_pl1 = new pl_006s.NewDataSet();

            // The file is loaded into the infNFe table of the dataset; if the first read throws,
            // the same read is attempted once more.
            try
            {
                f_pl1.infNFe.ReadXml(sArquivo);
            }
            catch
            {
                // Second and last attempt. If it throws too, the bare throw rethrows that
                // exception with its stack trace, and the method ends before any insert has been
                // issued.
                try
                {
                    f_pl1.infNFe.ReadXml(sArquivo);
                }
                catch
                {
                    throw;
                }
            }

            // Only one infNFe row is used for the whole import.
            pl_006s.NewDataSet.infNFeRow r_infNFe;

            // Index 0 picks the first infNFe row; other rows, if the read produced more than one,
            // are ignored. With no rows the indexer throws and the exception is rethrown
            // unchanged, again before any insert.
            try
            {
                r_infNFe = f_pl1.infNFe[0];
            }
            catch
            {
                throw;
            }


            // One NFE_IDE insert per ide row under infNFe. All of them receive the same sIDE_Id,
            // so the identifier column here is not unique per ide row when the XML carries
            // several.
            foreach (pl_006s.NewDataSet.ideRow r_ide in r_infNFe.GetideRows())
            {
                oSQL.AddNew("NFE_IDE", SQLEdit.eType.Incluir);
                // Written without a data type argument, unlike the XML fields that follow, which
                // pass an explicit eSQLEdit_DataType.
                oSQL.Fd("ide_id", sIDE_Id);
                // The access key is cut out of the Id attribute by skipping its first three
                // characters and taking the next 44: for an Id of 47 characters, positions 3
                // through 46 are stored. An Id shorter than 47 characters makes Substring throw
                // ArgumentOutOfRangeException, which is not caught here.
                oSQL.Fd("ide_chave_acesso", r_infNFe.Id.Substring(3, 44), SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_cUF", r_ide.cUF, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_cNF", r_ide.cNF, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_natOp", r_ide.natOp, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_indPag", r_ide.indPag, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_mod", r_ide.mod, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_serie", r_ide.serie, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_nNf", r_ide.nNF, SQLEdit.eSQLEdit_DataType.String);
                // The emission date is written typed as Data; the same dEmi value is also stored
                // as the entry date on the next line, so an imported note starts with entry date
                // equal to emission date.
                oSQL.Fd("ide_dEmi", r_ide.dEmi, SQLEdit.eSQLEdit_DataType.Data);
                oSQL.Fd("ide_data_entrada", r_ide.dEmi, SQLEdit.eSQLEdit_DataType.Data);

                // The exit/entry date and time are read as two columns, joined with + and written
                // as one Data value. If either column throws on reading, the catch below takes
                // over for this field.
                try
                {
                    oSQL.Fd("ide_dSaiEnt_hSaiEnt", r_ide.dSaiEnt + r_ide.hSaiEnt, SQLEdit.eSQLEdit_DataType.Data);
                }
                catch
                {
                    // Fallback when the date or time is missing: the text null is passed with the
                    // Numero type rather than Data, so that the column receives null instead of a
                    // quoted date.
                    oSQL.Fd("ide_dSaiEnt_hSaiEnt", "null", SQLEdit.eSQLEdit_DataType.Numero);
                }

                oSQL.Fd("ide_tpNf", r_ide.tpNF, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_cMunFG", r_ide.cMunFG, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_tpEmis", r_ide.tpEmis, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_cDv", r_ide.cDV, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_finNfe", r_ide.finNFe, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("ide_procEmi", r_ide.procEmi, SQLEdit.eSQLEdit_DataType.String);

                // The contingency date/time is optional; it is written as Data when present, and
                // as the text null with the Numero type when reading it throws.
                try
                {
                    oSQL.Fd("ide_dhCont", r_ide.dhCont, SQLEdit.eSQLEdit_DataType.Data);
                }
                catch
                {
                    oSQL.Fd("ide_dhCont", "null", SQLEdit.eSQLEdit_DataType.Numero);
                }

                // The contingency justification is optional text; an empty string is written when
                // reading xJust throws.
                try
                {
                    oSQL.Fd("ide_xJust", r_ide.xJust, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("ide_xJust", "", SQLEdit.eSQLEdit_DataType.String);
                }

                // Fixed value 0 for every note imported through this method, whatever the XML
                // contains.
                oSQL.Fd("ide_TIPO_NOTA", "0", SQLEdit.eSQLEdit_DataType.String);

                // Builds the insert for the current ide row from the fields set since AddNew and
                // runs it right away, so each ide row is written before the issuer loop starts.
                oSQL.CreateSQL();

                objConexao.Executar_Sql(oSQL.SQL);
            }


            // One NFE_EMIT insert per emit row. These rows are written for every Escopo value,
            // since the first early return comes only after this loop.
            foreach (pl_006s.NewDataSet.emitRow r_emit in r_infNFe.GetemitRows())
            {
                oSQL.AddNew("NFE_EMIT", SQLEdit.eType.Incluir);

                // Links the issuer row to the header through the shared sIDE_Id.
                oSQL.Fd("emit_ide_id", sIDE_Id);

                // CPF is tried first; when reading it throws, the catch writes CNPJ into the same
                // column. If CNPJ also throws, that exception leaves the method, since the catch
                // block has no handler of its own.
                try
                {
                    oSQL.Fd("emit_CNPJ_CPF", r_emit.CPF, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_CNPJ_CPF", r_emit.CNPJ, SQLEdit.eSQLEdit_DataType.String);
                }

                oSQL.Fd("emit_xNome", r_emit.xNome, SQLEdit.eSQLEdit_DataType.String);

                // A missing trade name is replaced by the legal name, so emit_xFant is filled in
                // either way.
                try
                {
                    oSQL.Fd("emit_xFant", r_emit.xFant, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_xFant", r_emit.xNome, SQLEdit.eSQLEdit_DataType.String);
                }

                // The address columns are set once per enderEmit row inside the current NFE_EMIT
                // insert, not in a separate table. If the issuer has no enderEmit row, none of the
                // emit address columns is set by this loop.
                foreach (pl_006s.NewDataSet.enderEmitRow r_enderEmit in r_emit.GetenderEmitRows())
                {
                    // Street, number, district, municipality code and name, UF and CEP are read
                    // without a fallback; a missing one throws out of the method with earlier rows
                    // already executed.
                    oSQL.Fd("emit_Lgr", r_enderEmit.xLgr, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("emit_Nro", r_enderEmit.nro, SQLEdit.eSQLEdit_DataType.String);
                    // The address complement is optional; empty text is written when reading xCpl
                    // throws.
                    try
                    {
                        oSQL.Fd("emit_Cpl", r_enderEmit.xCpl, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("emit_Cpl", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    oSQL.Fd("emit_xBairro", r_enderEmit.xBairro, SQLEdit.eSQLEdit_DataType.String);

                    oSQL.Fd("emit_cMun", r_enderEmit.cMun, SQLEdit.eSQLEdit_DataType.String);

                    oSQL.Fd("emit_xMun", r_enderEmit.xMun, SQLEdit.eSQLEdit_DataType.String);

                    oSQL.Fd("emit_Uf", r_enderEmit.UF, SQLEdit.eSQLEdit_DataType.String);

                    oSQL.Fd("emit_Cep", r_enderEmit.CEP, SQLEdit.eSQLEdit_DataType.String);

                    // When the country code cannot be read, the fixed code 1058 is written, paired
                    // with the name BRASIL in the following field.
                    try
                    {
                        oSQL.Fd("emit_cPais", r_enderEmit.cPais, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("emit_cPais", "1058", SQLEdit.eSQLEdit_DataType.String);
                    }

                    // Country name fallback matching the fixed code above.
                    try
                    {
                        oSQL.Fd("emit_xPais", r_enderEmit.xPais, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("emit_xPais", "BRASIL", SQLEdit.eSQLEdit_DataType.String);
                    }

                    // The phone number is optional and falls back to empty text.
                    try
                    {
                        oSQL.Fd("emit_xFone", r_enderEmit.fone, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("emit_xFone", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                }

                // The state registration and the following tax-registration fields (IEST, IM,
                // CNAE, CRT) are each read on their own, so one missing element does not prevent
                // the others from being read; each falls back to empty text.
                try
                {
                    oSQL.Fd("emit_IE", r_emit.IE, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_IE", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("emit_IEST", r_emit.IEST, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_IEST", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("emit_IM", r_emit.IM, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_IM", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("emit_CNAE", r_emit.CNAE, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_CNAE", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("emit_CRT", r_emit.CRT, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("emit_CRT", "", SQLEdit.eSQLEdit_DataType.String);
                }

                // Issues the issuer insert with the identity, address and registration columns
                // gathered above.
                oSQL.CreateSQL();

                objConexao.Executar_Sql(oSQL.SQL);
            }

            // Early stop for callers that only want header and issuer data: with Grupo_EMIT the
            // method ends here and sIDE_Id already holds the header code.
            if (Escopo == eEscopo_Importacao.Grupo_EMIT)
                return;



            // One NFE_dest insert per dest row, linked to the header by sIDE_Id like the issuer
            // row.
            foreach (pl_006s.NewDataSet.destRow r_dest in r_infNFe.GetdestRows())
            {
                oSQL.AddNew("NFE_dest", SQLEdit.eType.Incluir);

                oSQL.Fd("dest_ide_id", sIDE_Id);

                // Same CPF-then-CNPJ order as for the issuer: a recipient with neither element
                // makes the CNPJ read throw from inside the catch, ending the method.
                try
                {
                    oSQL.Fd("dest_CNPJ_CPF", r_dest.CPF, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("dest_CNPJ_CPF", r_dest.CNPJ, SQLEdit.eSQLEdit_DataType.String);
                }

                oSQL.Fd("dest_xNome", r_dest.xNome, SQLEdit.eSQLEdit_DataType.String);

                // The recipient trade name column receives the legal name xNome; no separate trade
                // name is read for dest.
                oSQL.Fd("dest_xFant", r_dest.xNome, SQLEdit.eSQLEdit_DataType.String);

                // Address columns are filled once per enderDest row into the current dest insert;
                // with no enderDest row the dest address columns are not set.
                foreach (pl_006s.NewDataSet.enderDestRow r_enderDest in r_dest.GetenderDestRows())
                {
                    oSQL.Fd("dest_Lgr", r_enderDest.xLgr, SQLEdit.eSQLEdit_DataType.String);

                    // Unlike the issuer address, the recipient number, complement, CEP, country
                    // and phone each fall back to empty text, while street, district, municipality
                    // and UF are read without a fallback.
                    try
                    {
                        oSQL.Fd("dest_Nro", r_enderDest.nro, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_Nro", "", SQLEdit.eSQLEdit_DataType.String);
                    }
                    try
                    {
                        oSQL.Fd("dest_Cpl", r_enderDest.xCpl, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_Cpl", "", SQLEdit.eSQLEdit_DataType.String);
                    }
                    oSQL.Fd("dest_xBairro", r_enderDest.xBairro, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("dest_cMun", r_enderDest.cMun, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("dest_xMun", r_enderDest.xMun, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("dest_Uf", r_enderDest.UF, SQLEdit.eSQLEdit_DataType.String);

                    try
                    {
                        oSQL.Fd("dest_Cep", r_enderDest.CEP, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_Cep", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    // The recipient country code falls back to empty text, not to the fixed code
                    // used for the issuer.
                    try
                    {
                        oSQL.Fd("dest_cPais", r_enderDest.cPais, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_cPais", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("dest_xPais", r_enderDest.xPais, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_xPais", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("dest_xFone", r_enderDest.fone, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("dest_xFone", "", SQLEdit.eSQLEdit_DataType.String);
                    }


                }


                // Recipient state registration, SUFRAMA registration and e-mail are optional and
                // each falls back to empty text independently.
                try
                {
                    oSQL.Fd("dest_IE", r_dest.IE, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("dest_IE", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("dest_ISUF", r_dest.ISUF, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("dest_ISUF", "", SQLEdit.eSQLEdit_DataType.String);
                }

                try
                {
                    oSQL.Fd("dest_Email", r_dest.email, SQLEdit.eSQLEdit_DataType.String);
                }
                catch
                {
                    oSQL.Fd("dest_Email", "", SQLEdit.eSQLEdit_DataType.String);
                }

                // Issues the recipient insert once all of its fields, including the address loop,
                // are set.
                oSQL.CreateSQL();

                objConexao.Executar_Sql(oSQL.SQL);
            }

            // Second early stop: with Grupo_DEST the note keeps its header, issuer and recipient
            // rows and nothing from the items, transport or totals.
            if (Escopo == eEscopo_Importacao.Grupo_DEST)
                return;

            // The ide rows are walked a second time, now to reach their NFref children; the header
            // insert itself was already issued in the first pass.
            foreach (pl_006s.NewDataSet.ideRow r_ide in r_infNFe.GetideRows())
            {
                // One NFE_nfref insert per NFref row, executed before any of that reference's
                // refNF children are written.
                foreach (pl_006s.NewDataSet.NFrefRow r_NFref in r_ide.GetNFrefRows())
                {
                    oSQL.AddNew("NFE_nfref", SQLEdit.eType.Incluir);
                    // Both the row code and the header link receive sIDE_Id, so every NFE_nfref
                    // row of this note carries the same value in both columns.
                    oSQL.Fd("nfref_id", sIDE_Id);

                    oSQL.Fd("nfref_ide_id", sIDE_Id);

                    // The referenced access key is optional inside NFref; empty text is written
                    // when it cannot be read.
                    try
                    {
                        oSQL.Fd("nfref_refNfe", r_NFref.refNFe, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("nfref_refNfe", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    oSQL.CreateSQL();

                    objConexao.Executar_Sql(oSQL.SQL);

                    // Each refNF child gets its own new code from NFE_REFNF, fetched right before
                    // its insert. These rows are tied to the header by sIDE_Id, not to the
                    // NFE_nfref row above them.
                    foreach (pl_006s.NewDataSet.refNFRow r_refNF in r_NFref.GetrefNFRows())
                    {

                        string sNew_NFRef_ID = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_REFNF", "refnf_id");

                        oSQL.AddNew("NFE_refnf", SQLEdit.eType.Incluir);
                        oSQL.Fd("refnf_id", sNew_NFRef_ID);
                        oSQL.Fd("refnf_ide_id", sIDE_Id);
                        // The referenced note's UF, year/month, CNPJ, model, series and number are
                        // read without fallbacks; a missing one throws out of the method.
                        oSQL.Fd("refnf_cUf", r_refNF.cUF, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("refnf_AAMM", r_refNF.AAMM, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("refnf_cnpj", r_refNF.CNPJ, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("refnf_Mod", r_refNF.mod, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("refnf_Serie", r_refNF.serie, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("refnf_nNf", r_refNF.nNF, SQLEdit.eSQLEdit_DataType.String);

                        oSQL.CreateSQL();

                        objConexao.Executar_Sql(oSQL.SQL);
                    }
                }
            }


            // Items: for each det row a product code is taken from NFE_prod before its prod rows
            // are walked, so every prod row of the same det shares that sPROD_ID and every tax, DI
            // and ADI row below links to it.
            foreach (pl_006s.NewDataSet.detRow r_det in r_infNFe.GetdetRows())
            {
                string sPROD_ID = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_prod", "prod_id");

                // One NFE_PROD insert per prod row, linked to both the item code and the header
                // code.
                foreach (pl_006s.NewDataSet.prodRow r_prod in r_det.GetprodRows())
                {
                    oSQL.AddNew("NFE_PROD", SQLEdit.eType.Incluir);
                    oSQL.Fd("prod_id", sPROD_ID);
                    oSQL.Fd("prod_ide_id", sIDE_Id);
                    // The item number comes from the det row, not from prod, and is written with
                    // the Monetario type.
                    oSQL.Fd("prod_nItem", r_det.nItem, SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("prod_cProd", r_prod.cProd, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_cEAN", r_prod.cEAN, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_xProd", r_prod.xProd, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_NCM", r_prod.NCM, SQLEdit.eSQLEdit_DataType.String);

                    try
                    {
                        oSQL.Fd("prod_EXTIPI", r_prod.EXTIPI, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("prod_EXTIPI", "", SQLEdit.eSQLEdit_DataType.String);
                    }
                    oSQL.Fd("prod_CFOP", r_prod.CFOP, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_UCOM", r_prod.uCom, SQLEdit.eSQLEdit_DataType.String);
                    // Quantities and values are converted by replacing the dot with a comma before
                    // being written as Monetario: a qCom of 12.5000 is passed as 12,5000. The code
                    // carries no other number formatting, so values travel as the text read from
                    // the XML with that single substitution.
                    oSQL.Fd("prod_qCom", r_prod.qCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("prod_vUnCom", r_prod.vUnCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("prod_vProd", r_prod.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("prod_cEANTrib", r_prod.cEANTrib, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_uTrib", r_prod.uTrib, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("prod_qTrib", r_prod.qTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("prod_vUnTrib", r_prod.vUnTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    // Freight, insurance, discount and other charges are optional per item; each
                    // one that cannot be read is written as 0.
                    try
                    {
                        oSQL.Fd("prod_vFrete", r_prod.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("prod_vFrete", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("prod_vSeg", r_prod.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("prod_vSeg", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("prod_vDesc", r_prod.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("prod_vDesc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    try
                    {
                        oSQL.Fd("prod_vOutro", r_prod.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("prod_vOutro", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    // When the total indicator cannot be read, 1 is written.
                    try
                    {
                        oSQL.Fd("prod_indTot", r_prod.indTot, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("prod_indTot", "1", SQLEdit.eSQLEdit_DataType.String);
                    }

                    // The purchase order number and its item number are optional; they fall back
                    // to empty text and 0 respectively.
                    try
                    {
                        oSQL.Fd("prod_xPed", r_prod.xPed, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("prod_xPed", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("prod_nItemPed", r_prod.nItemPed, SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("prod_nItemPed", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    // Starts at 0 for each prod row and is overwritten with the decimal value of
                    // pICMS by the ICMS branches below whenever their ToDecimal call succeeds.
                    var v_pICMS = 0m;


                    // The imposto rows of the det are read here only to put vTotTrib on the
                    // product row. With several imposto rows the field is set once per row; with
                    // none, prod_vTotTrib is not set at all.
                    foreach (pl_006s.NewDataSet.impostoRow r_impostoProd in r_det.GetimpostoRows())
                    {
                        try
                        {
                            oSQL.Fd("prod_vTotTrib", r_impostoProd.vTotTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("prod_vTotTrib", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                    }
                    // The additional product information lives on the det row rather than on prod;
                    // it falls back to empty text.
                    try
                    {
                        oSQL.Fd("prod_InfAdProd", r_det.infAdProd, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("prod_InfAdProd", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    // The product row is executed here, before its DI, ADI and tax rows, so the
                    // rows that carry sPROD_ID are written after the product they point to.
                    oSQL.CreateSQL();

                    objConexao.Executar_Sql(oSQL.SQL);

                    // One NFE_DI insert per import declaration of the product, each with its own
                    // new code from NFE_DI.
                    foreach (pl_006s.NewDataSet.DIRow r_DI in r_prod.GetDIRows())
                    {
                        string sDI_ID = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_DI", "di_id");

                        oSQL.AddNew("NFE_DI", SQLEdit.eType.Incluir);
                        oSQL.Fd("di_id", sDI_ID);
                        // Linked to the product code rather than to the header.
                        oSQL.Fd("di_prod_id", sPROD_ID);
                        // Declaration number, dates, clearance place and UF, and exporter code are
                        // read without fallbacks; the two dates are written as Data.
                        oSQL.Fd("di_nDI", r_DI.nDI, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("di_dDI", r_DI.dDI, SQLEdit.eSQLEdit_DataType.Data);
                        oSQL.Fd("di_xLocDesemb", r_DI.xLocDesemb, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("di_UFDesemb", r_DI.UFDesemb, SQLEdit.eSQLEdit_DataType.String);
                        oSQL.Fd("di_dDesemb", r_DI.dDesemb, SQLEdit.eSQLEdit_DataType.Data);
                        oSQL.Fd("di_cExportador", r_DI.cExportador, SQLEdit.eSQLEdit_DataType.String);

                        // The declaration row is executed before its additions, whose inserts
                        // carry sDI_ID.
                        oSQL.CreateSQL();
                        objConexao.Executar_Sql(oSQL.SQL);

                        // One NFE_ADI insert per addition of the current declaration, each with a
                        // new code from NFE_ADI and linked to sDI_ID.
                        foreach (pl_006s.NewDataSet.adiRow r_aid in r_DI.GetadiRows())
                        {
                            string sADI_ID = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_ADI", "adi_id");

                            oSQL.AddNew("NFE_ADI", SQLEdit.eType.Incluir);
                            oSQL.Fd("ADI_id", sADI_ID);
                            oSQL.Fd("adi_di_id", sDI_ID);
                            // The addition number and its sequence number are both written with
                            // the Monetario type; the manufacturer code is text.
                            oSQL.Fd("adi_nAdicao", r_aid.nAdicao, SQLEdit.eSQLEdit_DataType.Monetario);
                            oSQL.Fd("adi_nSeqAdicC", r_aid.nSeqAdic, SQLEdit.eSQLEdit_DataType.Monetario);
                            oSQL.Fd("adi_cFabricante", r_aid.cFabricante, SQLEdit.eSQLEdit_DataType.String);

                            // The addition discount is optional; when reading it throws, 0 is
                            // written.
                            try
                            {
                                oSQL.Fd("adi_vDescDI", r_aid.vDescDI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                            }
                            catch
                            {
                                oSQL.Fd("adi_vDescDI", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Runs the addition insert; the loop then moves on to the next
                            // addition, or back to the next declaration.
                            oSQL.CreateSQL();
                            objConexao.Executar_Sql(oSQL.SQL);
                        }

                    }

                    // Second walk over the same imposto rows, now to write one row per tax group
                    // into its own table, all linked by sPROD_ID.
                    foreach (pl_006s.NewDataSet.impostoRow r_impostoProd in r_det.GetimpostoRows())
                    {
                        // One NFE_ICMS insert per ICMS element. The branches below, one per ICMS
                        // group type, each fill the same set of columns, copying what their group
                        // carries and writing 0 or empty text for the rest; the insert is built
                        // once after all branches have run.
                        foreach (pl_006s.NewDataSet.ICMSRow r_icms in r_impostoProd.GetICMSRows())
                        {
                            oSQL.AddNew("NFE_ICMS", SQLEdit.eType.Incluir);

                            oSQL.Fd("icms_prod_id", sPROD_ID);

                            // Normal-regime group 00: origin, CST, base mode, base, rate and value
                            // come from the XML; the other columns are filled with 0 or empty
                            // text.
                            foreach (pl_006s.NewDataSet.ICMS00Row r_icms00 in r_icms.GetICMS00Rows())
                            {
                                oSQL.Fd("icms_orig", r_icms00.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_cst", r_icms00.CST, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms00.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms00.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                // The rate is written and also parsed into v_pICMS. If ToDecimal
                                // throws after Fd has already run, the catch calls Fd again for
                                // icms_pIcms with 0 and v_pICMS keeps its earlier value.
                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms00.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms00.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms00.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                // Columns that group 00 does not carry are written as 0 or empty
                                // text, so the row has values for the ST, Simples and retained
                                // columns too.
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }


                            // Group 10 adds the substitution fields (ST base mode, margin, base
                            // reduction, ST base, ST rate and ST value) to the normal ICMS fields,
                            // each with its own fallback.
                            foreach (pl_006s.NewDataSet.ICMS10Row r_icms10 in r_icms.GetICMS10Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms10.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms10.orig, SQLEdit.eSQLEdit_DataType.String);
                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms10.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms10.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms10.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms10.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms10.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_modBcSt", r_icms10.modBCST, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icms10.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icms10.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icms10.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icms10.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icms10.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                // Base reduction and the Simples and retained columns are written
                                // as 0 or empty text for group 10.
                                oSQL.Fd("icms_vRedbc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Group 20: the value read from pRedBC is written into the icms_vRedBc
                            // column; the substitution columns are filled with 0 or empty text.
                            foreach (pl_006s.NewDataSet.ICMS20Row r_icms20 in r_icms.GetICMS20Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms20.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms20.orig, SQLEdit.eSQLEdit_DataType.String);
                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms20.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms20.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vRedBc", r_icms20.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms20.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms20.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms20.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Group 30: the normal ICMS columns are set to 0 or empty text and
                            // only the substitution fields are read from the XML.
                            foreach (pl_006s.NewDataSet.ICMS30Row r_icms30 in r_icms.GetICMS30Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms30.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms30.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                try
                                {
                                    oSQL.Fd("icms_modBcSt", r_icms30.modBCST, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icms30.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icms30.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                // The ST base is read inside try; the catch body evaluates the
                                // same expression as the try body.
                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icms30.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", r_icms30.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icms30.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icms30.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Group 40: besides CST and origin, only vICMS is read; every other
                            // column gets 0 or empty text.
                            foreach (pl_006s.NewDataSet.ICMS40Row r_icms40 in r_icms.GetICMS40Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms40.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms40.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms40.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 51 carries base mode, base, reduction, rate and value; the
                            // substitution, Simples and retained columns are set to 0 or empty
                            // text.
                            foreach (pl_006s.NewDataSet.ICMS51Row r_icms51 in r_icms.GetICMS51Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms51.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms51.orig, SQLEdit.eSQLEdit_DataType.String);
                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms51.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms51.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vRedBc", r_icms51.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms51.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms51.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms51.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 60: only CST and origin come from the XML. The base mode
                            // column gets 0 here, where the other branches use empty text.
                            foreach (pl_006s.NewDataSet.ICMS60Row r_icms60 in r_icms.GetICMS60Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms60.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms60.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBC", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Group 70 reads both the normal and the substitution fields, each
                            // with its own fallback, and leaves the Simples and retained columns
                            // at 0 or empty text.
                            foreach (pl_006s.NewDataSet.ICMS70Row r_icms70 in r_icms.GetICMS70Rows())
                            {
                                oSQL.Fd("icms_cst", r_icms70.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icms70.orig, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms70.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms70.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vRedBc", r_icms70.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms70.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms70.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms70.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_modBcSt", r_icms70.modBCST, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icms70.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icms70.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icms70.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icms70.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icms70.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 90 reads base mode without a try, so an ICMS90 element lacking
                            // modBC throws out of the method; the remaining fields fall back to 0
                            // or empty text.
                            foreach (pl_006s.NewDataSet.ICMS90Row r_icms90 in r_icms.GetICMS90Rows())
                            {
                                oSQL.Fd("icms_ORIG", r_icms90.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_cst", r_icms90.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBC", r_icms90.modBC, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms90.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vRedBc", r_icms90.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms90.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms90.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms90.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                // The ST base mode is passed through the same dot-to-comma
                                // replacement as the numeric fields before being written as text.
                                try
                                {
                                    oSQL.Fd("icms_modBcSt", r_icms90.modBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icms90.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icms90.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icms90.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icms90.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icms90.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                oSQL.Fd("icms_csosn", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Simples Nacional group 101: the CSOSN column is filled instead of
                            // CST, and the Simples credit rate and value are read. The icms_cst
                            // column is not set by this branch.
                            foreach (pl_006s.NewDataSet.ICMSSN101Row r_icmssn101 in r_icms.GetICMSSN101Rows())
                            {
                                oSQL.Fd("icms_csosn", r_icmssn101.CSOSN, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icmssn101.orig, SQLEdit.eSQLEdit_DataType.String);


                                try
                                {
                                    oSQL.Fd("icms_PCredsn", r_icmssn101.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", r_icmssn101.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                // The normal, substitution and retained columns are written as 0
                                // or empty text for group 101.
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 102 carries only CSOSN and origin; every value column,
                            // including the Simples credit, is written as 0 or empty text.
                            foreach (pl_006s.NewDataSet.ICMSSN102Row r_icmssn102 in r_icms.GetICMSSN102Rows())
                            {
                                oSQL.Fd("icms_csosn", r_icmssn102.CSOSN, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icmssn102.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 201 reads the ST base mode without a try and the substitution
                            // and Simples credit values with fallbacks; the normal ICMS and
                            // retained columns are zero or empty.
                            foreach (pl_006s.NewDataSet.ICMSSN201Row r_icmssn201 in r_icms.GetICMSSN201Rows())
                            {
                                oSQL.Fd("icms_csosn", r_icmssn201.CSOSN, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_orig", r_icmssn201.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBcSt", r_icmssn201.modBCST, SQLEdit.eSQLEdit_DataType.String);


                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icmssn201.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icmssn201.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icmssn201.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icmssn201.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icmssn201.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pCredsn", r_icmssn201.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", r_icmssn201.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 202 reads the substitution fields but writes 0 for the Simples
                            // credit columns; its ST base mode is read without a try.
                            foreach (pl_006s.NewDataSet.ICMSSN202Row r_icmssn202 in r_icms.GetICMSSN202Rows())
                            {
                                oSQL.Fd("icms_orig", r_icmssn202.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_csosn", r_icmssn202.CSOSN, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_modBcSt", r_icmssn202.modBCST, SQLEdit.eSQLEdit_DataType.String);


                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icmssn202.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    // The fallback here passes the integer 0 rather than the text
                                    // 0 used in most other branches.
                                    oSQL.Fd("icms_pMvast", 0, SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icmssn202.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icmssn202.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", 0, SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icmssn202.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icmssn202.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 500 reads the previously retained ST base and value; every
                            // other value column is written as 0 or empty text.
                            foreach (pl_006s.NewDataSet.ICMSSN500Row r_icmsSN500 in r_icms.GetICMSSN500Rows())
                            {
                                oSQL.Fd("icms_orig", r_icmsSN500.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_csosn", r_icmsSN500.CSOSN, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("icms_vBCSTRet", r_icmsSN500.vBCSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vICMSSTRet", r_icmsSN500.vICMSSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                oSQL.Fd("icms_modBcSt", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Group 900 reads all normal, substitution and Simples credit fields,
                            // each with its own fallback; only the two retained columns are
                            // written as 0.
                            foreach (pl_006s.NewDataSet.ICMSSN900Row r_icms900 in r_icms.GetICMSSN900Rows())
                            {
                                oSQL.Fd("icms_orig", r_icms900.orig, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("icms_csosn", r_icms900.CSOSN, SQLEdit.eSQLEdit_DataType.String);
                                try
                                {
                                    oSQL.Fd("icms_modBC", r_icms900.modBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBC", "", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vBc", r_icms900.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vRedBc", r_icms900.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_pIcms", r_icms900.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                    v_pICMS = System.Convert.ToDecimal(r_icms900.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vIcms", r_icms900.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                // The ST base mode falls back to the text 0 in this branch, where
                                // other branches use empty text.
                                try
                                {
                                    oSQL.Fd("icms_modBcSt", r_icms900.modBCST, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_modBcSt", "0", SQLEdit.eSQLEdit_DataType.String);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pMvast", r_icms900.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pRedBcSt", r_icms900.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vBCST", r_icms900.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pIcmsSt", r_icms900.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_vIcmsSt", r_icms900.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                try
                                {
                                    oSQL.Fd("icms_pCredsn", r_icms900.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", r_icms900.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                oSQL.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                            }

                            // Built once per ICMS element, after all the group loops. If the
                            // element holds none of the groups listed above, the insert carries
                            // only icms_prod_id.
                            oSQL.CreateSQL();

                            objConexao.Executar_Sql(oSQL.SQL);
                        }

                        // One NFE_IPI insert per IPI element of the item, linked by sPROD_ID; the
                        // header fields are optional and the tax columns come from either the
                        // IPINT or the IPITrib group.
                        foreach (pl_006s.NewDataSet.IPIRow r_IPI in r_impostoProd.GetIPIRows())
                        {
                            oSQL.AddNew("NFE_IPI", SQLEdit.eType.Incluir);

                            oSQL.Fd("ipi_prod_id", sPROD_ID);

                            // The enquadramento class falls back to 0, the producer CNPJ and the
                            // seal code to empty text.
                            try
                            {
                                oSQL.Fd("ipi_clEnq", r_IPI.clEnq, SQLEdit.eSQLEdit_DataType.String);
                            }
                            catch
                            {
                                oSQL.Fd("ipi_clEnq", "0", SQLEdit.eSQLEdit_DataType.String);
                            }

                            try
                            {
                                oSQL.Fd("ipi_CnpjProd", r_IPI.CNPJProd, SQLEdit.eSQLEdit_DataType.String);
                            }
                            catch
                            {
                                oSQL.Fd("ipi_CnpjProd", "", SQLEdit.eSQLEdit_DataType.String);
                            }

                            try
                            {
                                oSQL.Fd("ipi_cSelo", r_IPI.cSelo, SQLEdit.eSQLEdit_DataType.String);
                            }
                            catch
                            {
                                oSQL.Fd("ipi_cSelo", "", SQLEdit.eSQLEdit_DataType.String);
                            }

                            // The enquadramento code falls back to 00 when it cannot be read, and
                            // the seal quantity to empty text.
                            try
                            {
                                oSQL.Fd("ipi_cEnq", r_IPI.cEnq, SQLEdit.eSQLEdit_DataType.String);
                            }
                            catch
                            {
                                oSQL.Fd("ipi_cEnq", "00", SQLEdit.eSQLEdit_DataType.String);
                            }

                            try
                            {
                                oSQL.Fd("ipi_qSelo", r_IPI.qSelo, SQLEdit.eSQLEdit_DataType.String);
                            }
                            catch
                            {
                                oSQL.Fd("ipi_qSelo", "", SQLEdit.eSQLEdit_DataType.String);
                            }



                            // Non-taxed IPI group: only the CST is read; base, rate, value, unit
                            // quantity and unit value are written as 0.
                            foreach (pl_006s.NewDataSet.IPINTRow r_IPINT in r_IPI.GetIPINTRows())
                            {
                                oSQL.Fd("ipi_cst", r_IPINT.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                oSQL.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Monetario);

                            }

                            // Taxed IPI group: base, rate, value, unit quantity and unit value are
                            // read after the dot-to-comma replacement, each falling back to 0.
                            foreach (pl_006s.NewDataSet.IPITribRow r_IPITrib in r_IPI.GetIPITribRows())
                            {
                                oSQL.Fd("ipi_cst", r_IPITrib.CST, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("ipi_vBc", r_IPITrib.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("ipi_pIpi", r_IPITrib.pIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("ipi_vIpi", r_IPITrib.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("ipi_qUnid", r_IPITrib.qUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                                try
                                {
                                    oSQL.Fd("ipi_VUnid", r_IPITrib.vUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                                }
                                catch
                                {
                                    oSQL.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                                }

                            }

                            // Issues the IPI row once the optional header fields and whichever
                            // group is present are set.
                            oSQL.CreateSQL();

                            objConexao.Executar_Sql(oSQL.SQL);
                        }

                        // One NFE_pis insert per PIS element; the columns are filled by whichever
                        // of the Aliq, Qtde, NT and Outr groups the element holds.
                        foreach (pl_006s.NewDataSet.PISRow r_PIS in r_impostoProd.GetPISRows())
                        {
                            oSQL.AddNew("NFE_pis", SQLEdit.eType.Incluir);

                            oSQL.Fd("pis_prod_id", sPROD_ID);

                            // PIS by rate: CST, base, rate and value are read and written typed
                            // String without the dot-to-comma replacement; the quantity-based
                            // columns get 0.
                            foreach (pl_006s.NewDataSet.PISAliqRow r_PISAliq in r_PIS.GetPISAliqRows())
                            {
                                oSQL.Fd("pis_cst", r_PISAliq.CST, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("pis_vBc", r_PISAliq.vBC, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vBc", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_pPis", r_PISAliq.pPIS, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_pPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_vPis", r_PISAliq.vPIS, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                }
                                oSQL.Fd("pis_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);

                            }

                            // PIS by quantity: base and rate are 0 and the quantity base, unit
                            // rate and value are read, each falling back to 0.
                            foreach (pl_006s.NewDataSet.PISQtdeRow r_PISQntd in r_PIS.GetPISQtdeRows())
                            {
                                oSQL.Fd("pis_cst", r_PISQntd.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_vBc", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_pPis", "0", SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("pis_qBcProd", r_PISQntd.qBCProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_vAliqProd", r_PISQntd.vAliqProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_vPis", r_PISQntd.vPIS, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                }


                            }

                            // Non-taxed PIS: only the CST is read and all five value columns are
                            // written as 0.
                            foreach (pl_006s.NewDataSet.PISNTRow r_PISNT in r_PIS.GetPISNTRows())
                            {
                                oSQL.Fd("pis_cst", r_PISNT.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_vBc", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_pPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_vPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);
                            }

                            // Other PIS: CST, quantity base, unit rate and value are read; vBC and
                            // pPIS are not read, and the base and rate columns are written as 0 at
                            // the end.
                            foreach (pl_006s.NewDataSet.PISOutrRow r_PISOutr in r_PIS.GetPISOutrRows())
                            {
                                oSQL.Fd("pis_cst", r_PISOutr.CST, SQLEdit.eSQLEdit_DataType.String);


                                try
                                {
                                    oSQL.Fd("pis_qBcProd", r_PISOutr.qBCProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_vAliqProd", r_PISOutr.vAliqProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("pis_vPis", r_PISOutr.vPIS, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("pis_vPis", "0", SQLEdit.eSQLEdit_DataType.String);
                                }
                                oSQL.Fd("pis_vBc", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("pis_pPis", "0", SQLEdit.eSQLEdit_DataType.String);

                            }

                            // Issues the PIS row for this element.
                            oSQL.CreateSQL();

                            objConexao.Executar_Sql(oSQL.SQL);
                        }

                        // One NFE_cofins insert per COFINS element, structured like the PIS block
                        // above and linked by sPROD_ID.
                        foreach (pl_006s.NewDataSet.COFINSRow r_COFINS in r_impostoProd.GetCOFINSRows())
                        {
                            oSQL.AddNew("NFE_cofins", SQLEdit.eType.Incluir);

                            oSQL.Fd("cofins_prod_id", sPROD_ID);

                            // COFINS by rate reads CST, base, rate and value without try blocks,
                            // so a missing one throws out of the method; the quantity-based
                            // columns get 0.
                            foreach (pl_006s.NewDataSet.COFINSAliqRow r_COFINSAliq in r_COFINS.GetCOFINSAliqRows())
                            {
                                oSQL.Fd("cofins_cst", r_COFINSAliq.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vBc", r_COFINSAliq.vBC, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_pCofins", r_COFINSAliq.pCOFINS, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vCofins", r_COFINSAliq.vCOFINS, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);

                            }

                            // COFINS by quantity reads its value, quantity base and unit rate
                            // without fallbacks and writes the integer 0 into the base and rate
                            // columns.
                            foreach (pl_006s.NewDataSet.COFINSQtdeRow r_COFINSQntd in r_COFINS.GetCOFINSQtdeRows())
                            {
                                oSQL.Fd("cofins_cst", r_COFINSQntd.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vBc", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_pCofins", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vCofins", r_COFINSQntd.vCOFINS, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_qBcProd", r_COFINSQntd.qBCProd, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vAliqProd", r_COFINSQntd.vAliqProd, SQLEdit.eSQLEdit_DataType.String);
                            }

                            // Non-taxed COFINS: CST only, with every value column written as the
                            // integer 0.
                            foreach (pl_006s.NewDataSet.COFINSNTRow r_COFINSNT in r_COFINS.GetCOFINSNTRows())
                            {
                                oSQL.Fd("cofins_cst", r_COFINSNT.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vBc", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_pCofins", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vCofins", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_qBcProd", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vAliqProd", 0, SQLEdit.eSQLEdit_DataType.String);

                            }

                            // Other COFINS: CST and value are read directly, base and rate are 0,
                            // and the quantity base and unit rate fall back to 0 when absent.
                            foreach (pl_006s.NewDataSet.COFINSOutrRow r_COFINSOutr in r_COFINS.GetCOFINSOutrRows())
                            {
                                oSQL.Fd("cofins_cst", r_COFINSOutr.CST, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vBc", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_pCofins", 0, SQLEdit.eSQLEdit_DataType.String);
                                oSQL.Fd("cofins_vCofins", r_COFINSOutr.vCOFINS, SQLEdit.eSQLEdit_DataType.String);

                                try
                                {
                                    oSQL.Fd("cofins_qBcProd", r_COFINSOutr.qBCProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("cofins_qBcProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                                try
                                {
                                    oSQL.Fd("cofins_vAliqProd", r_COFINSOutr.vAliqProd, SQLEdit.eSQLEdit_DataType.String);
                                }
                                catch
                                {
                                    oSQL.Fd("cofins_vAliqProd", "0", SQLEdit.eSQLEdit_DataType.String);
                                }

                            }

                            // Issues the COFINS row for this element.
                            oSQL.CreateSQL();
                            objConexao.Executar_Sql(oSQL.SQL);
                        }

                        // One NFE_II insert per import-tax element; base, customs expenses, IOF
                        // and tax value are read without fallbacks and typed String.
                        foreach (pl_006s.NewDataSet.IIRow r_II in r_impostoProd.GetIIRows())
                        {
                            oSQL.AddNew("NFE_II", SQLEdit.eType.Incluir);

                            oSQL.Fd("II_prod_id", sPROD_ID);
                            oSQL.Fd("ii_vBc", r_II.vBC, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("ii_vDespAdu", r_II.vDespAdu, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("ii_vIOF", r_II.vIOF, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("ii_vII", r_II.vII, SQLEdit.eSQLEdit_DataType.String);

                            oSQL.CreateSQL();
                            objConexao.Executar_Sql(oSQL.SQL);

                        }

                        // One NFE_issqn insert per ISSQN element, again without fallbacks: base,
                        // rate, value, municipality code, service list code and tax situation must
                        // all be present or the read throws.
                        foreach (pl_006s.NewDataSet.ISSQNRow r_ISSQN in r_impostoProd.GetISSQNRows())
                        {
                            oSQL.AddNew("NFE_issqn", SQLEdit.eType.Incluir);

                            oSQL.Fd("issqn_prod_id", sPROD_ID);

                            oSQL.Fd("issqn_vBC", r_ISSQN.vBC, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("issqn_vAliq", r_ISSQN.vAliq, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("issqn_vIssqn", r_ISSQN.vISSQN, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("issqn_cMunFg", r_ISSQN.cMunFG, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("issqn_cListServ", r_ISSQN.cListServ, SQLEdit.eSQLEdit_DataType.String);
                            oSQL.Fd("issqn_cSitTrib", r_ISSQN.cSitTrib, SQLEdit.eSQLEdit_DataType.String);

                            oSQL.CreateSQL();
                            objConexao.Executar_Sql(oSQL.SQL);

                        }
                    }
                }
            }


            foreach (pl_006s.NewDataSet.infAdicRow r_infAdic in r_infNFe.GetinfAdicRows())
            {
            }

            // One NFE_transp insert per transp row, linked by sIDE_Id, which is passed here with
            // an explicit String type.
            foreach (pl_006s.NewDataSet.transpRow r_transp in r_infNFe.GettranspRows())
            {
                oSQL.AddNew("NFE_transp", SQLEdit.eType.Incluir);

                oSQL.Fd("transp_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.String);
                oSQL.Fd("transp_ModFret", r_transp.modFrete, SQLEdit.eSQLEdit_DataType.String);

                // Carrier fields are written into the current transp insert once per transporta
                // row; with no carrier, only the header link and freight mode are set.
                foreach (pl_006s.NewDataSet.transportaRow r_transporta in r_transp.GettransportaRows())
                {
                    // Carrier document: CPF first, then CNPJ, then empty text; the nested try
                    // gives the carrier a third step that issuer and recipient do not have.
                    try
                    {
                        oSQL.Fd("transp_CNPJ_CPF", r_transporta.CPF, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        try
                        {
                            oSQL.Fd("transp_CNPJ_CPF", r_transporta.CNPJ, SQLEdit.eSQLEdit_DataType.String);
                        }
                        catch
                        {
                            oSQL.Fd("transp_CNPJ_CPF", "", SQLEdit.eSQLEdit_DataType.String);
                        }
                    }

                    // Carrier IE, name, address, municipality and UF are each optional and fall
                    // back to empty text.
                    try
                    {
                        oSQL.Fd("transp_IE", r_transporta.IE, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("transp_IE", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("transp_xnome", r_transporta.xNome, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("transp_xnome", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("transp_xEnder", r_transporta.xEnder, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("transp_xEnder", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("transp_xMun", r_transporta.xMun, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("transp_xMun", "", SQLEdit.eSQLEdit_DataType.String);
                    }

                    try
                    {
                        oSQL.Fd("transp_UF", r_transporta.UF, SQLEdit.eSQLEdit_DataType.String);
                    }
                    catch
                    {
                        oSQL.Fd("transp_UF", "", SQLEdit.eSQLEdit_DataType.String);
                    }
                }

                foreach (pl_006s.NewDataSet.veicTranspRow r_veicTransp in r_transp.GetveicTranspRows())
                {
                }

                foreach (pl_006s.NewDataSet.volRow r_vol in r_transp.GetvolRows())
                {
                }

                // Issues the transport row with the freight mode and any carrier fields.
                oSQL.CreateSQL();
                objConexao.Executar_Sql(oSQL.SQL);
            }

            // Totals: one NFE_TOTAL insert per ICMSTot row and one NFE_issqntot insert per
            // ISSQNtot row, both under the same total row and linked by sIDE_Id.
            foreach (pl_006s.NewDataSet.totalRow r_total in r_infNFe.GettotalRows())
            {
                // The ICMS totals are read without fallbacks, so each of these elements must be
                // present; a value such as 1500.00 is written as 1500,00 with the Monetario type.
                foreach (pl_006s.NewDataSet.ICMSTotRow r_ICMSTot in r_total.GetICMSTotRows())
                {
                    oSQL.AddNew("NFE_TOTAL", SQLEdit.eType.Incluir);

                    oSQL.Fd("total_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.String);
                    oSQL.Fd("total_vBC", r_ICMSTot.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vIcms", r_ICMSTot.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vBcST", r_ICMSTot.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vST", r_ICMSTot.vST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vProd", r_ICMSTot.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vFrete", r_ICMSTot.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vSeg", r_ICMSTot.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vDesc", r_ICMSTot.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vII", r_ICMSTot.vII.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vIPI", r_ICMSTot.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vPIS", r_ICMSTot.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vCOFINS", r_ICMSTot.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vOutro", r_ICMSTot.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    oSQL.Fd("total_vNF", r_ICMSTot.vNF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);

                    oSQL.CreateSQL();
                    objConexao.Executar_Sql(oSQL.SQL);
                }

                // The service totals are optional field by field, each falling back to 0.
                foreach (pl_006s.NewDataSet.ISSQNtotRow r_total_ISSQNtot in r_total.GetISSQNtotRows())
                {
                    oSQL.AddNew("NFE_issqntot", SQLEdit.eType.Incluir);

                    oSQL.Fd("isstot_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.String);


                    try
                    {
                        oSQL.Fd("isstot_vServ", r_total_ISSQNtot.vServ.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("isstot_vServ", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("isstot_vBC", r_total_ISSQNtot.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("isstot_vBC", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("isstot_vISS", r_total_ISSQNtot.vISS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("isstot_vISS", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("isstot_vPIS", r_total_ISSQNtot.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("isstot_vPIS", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    try
                    {
                        oSQL.Fd("isstot_vCOFINS", r_total_ISSQNtot.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                    }
                    catch
                    {
                        oSQL.Fd("isstot_vCOFINS", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                    }

                    // The withheld-tax values come from retTrib, which is a child of the total row
                    // and not of ISSQNtot, but they go into the same NFE_issqntot insert. With
                    // several retTrib rows their fields are set once per row; with none, these
                    // columns are not set.
                    foreach (pl_006s.NewDataSet.retTribRow r_retTrib in r_total.GetretTribRows())
                    {
                        try
                        {
                            oSQL.Fd("isstot_vRetPIS", r_retTrib.vRetPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vRetPIS", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vRetCOFINS", r_retTrib.vRetCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vRetCOFINS", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vRetCSLL", r_retTrib.vRetCSLL.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vRetCSLL", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vBCIRRF", r_retTrib.vBCIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vBCIRRF", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vIRRF", r_retTrib.vIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vIRRF", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vBCRetPrev", r_retTrib.vBCRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vBCRetPrev", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }

                        try
                        {
                            oSQL.Fd("isstot_vRetPrev", r_retTrib.vRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                        catch
                        {
                            oSQL.Fd("isstot_vRetPrev", "0", SQLEdit.eSQLEdit_DataType.Monetario);
                        }
                    }

                    // Issues the service-total row after the ISSQNtot and retTrib fields are set;
                    // this is the last insert of the import.
                    oSQL.CreateSQL();

                    objConexao.Executar_Sql(oSQL.SQL);

                }
            }

        }
    }
}
