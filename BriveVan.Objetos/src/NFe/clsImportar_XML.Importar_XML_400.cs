/*
 * Reads one NF-e XML file into a typed dataset and copies its contents into database tables, one
 * insert per XML element, all tied to a header id reserved at the start. Control runs straight
 * down the method: header, emitter, recipient, referenced notes, then per item the product row,
 * its DI and addition rows and its ICMS, IPI, PIS, COFINS, II and ISSQN rows, then transport and
 * totals. One SQLEdit instance is the shared state for every table, and each row is built with
 * AddNew, a series of Fd calls, CreateSQL, and then Executar_Sql on objConexao before the next
 * AddNew. Child ids come from Pegar_Proximo_Codigo just before their rows, so each parent row is
 * always sent before the rows that point at it. Optional values sit in try blocks whose catch
 * stores a default. Values read outside a try stop the import at the first missing one.
 */
using System;
using CALTARIX;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.Funcoes;
using CALTARIX.NFe.Schemas.Std.PL_009k_NT2023_001_v120;
namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Importa uma nota fiscal eletrônica XML e insere no banco de dados atmos
    /// </summary>
    public partial class clsImportar_XML
    {
        /// <summary>
        /// The method works top to bottom on the caller's connection, and every id reservation and
        /// every insert goes through objConexao in the order the blocks appear. Nothing is returned
        /// except the header id in sIDE_Id, which is assigned on the first statement, before the
        /// file is opened or checked. Every later table refers to that id, either directly or
        /// through a product, DI or nfref id reserved further down.
        /// </summary>
        public static void Importar_XML_400(ConexaoSqlClient objConexao, string sArquivo, out string sIDE_Id, eEscopo_Importacao Escopo)
        {
            // The id is reserved before the file is read and returned through the out parameter.
            // Every row written below carries it as its link back to this invoice: emitter,
            // recipient, referenced notes, items, transport and totals.
            sIDE_Id = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_IDE", "Ide_id", 0);

            // One builder serves every row of every table. Each block repeats the same cycle:
            // AddNew names the table, Fd adds one column per call, CreateSQL builds the statement,
            // and Executar_Sql(objSQLEdit.SQL) sends it. A table's Fd calls are therefore only
            // meaningful after its own AddNew and before its CreateSQL, and moving a Fd call
            // across those boundaries puts the column into a different row.
            SQLEdit objSQLEdit = new SQLEdit();
            // The typed dataset provides the infNFe table and the generated row classes. Their
            // Get...Rows methods follow the parent-child nesting of the XML elements, which is how
            // every loop below reaches its data.
            NewDataSet objNFe = new NewDataSet();

            // The read is wrapped so that a first failure, such as a transient file access error,
            // gets a second attempt with the same path before the method gives up.
            try
            {
                // The typed dataset is filled straight from the file path. Its tables and
                // relations give the nested Get...Rows accessors used throughout.
                objNFe.infNFe.ReadXml(sArquivo);
            }
            catch
            {
                // A failed read is retried once with the same file. If the second attempt also
                // fails, that exception reaches the caller and nothing has been written yet.
                try
                {
                    objNFe.infNFe.ReadXml(sArquivo);
                }
                catch
                {
                    // The bare throw rethrows the second exception with its original stack trace.
                    // The first exception is discarded and is not inspected, logged or attached to
                    // the one that escapes.
                    throw;
                }
            }

            // Declared outside the try block so the row remains in scope for the rest of the
            // method after the lookup succeeds.
            NewDataSet.infNFeRow rowInfNFe;
            try
            {
                // Only the first infNFe row is imported. A file that yields no infNFe row throws
                // here, before any insert.
                rowInfNFe = objNFe.infNFe[0];
            }
            catch
            {
                // The exception from the indexer is rethrown unchanged. For an empty infNFe table
                // this is the IndexOutOfRangeException raised by the row collection, and at this
                // point no insert has been sent.
                throw;
            }

            // Every ide row is written with the same sIDE_Id, so the header insert expects exactly
            // one ide per invoice.
            foreach (NewDataSet.ideRow rowIDE in rowInfNFe.GetideRows())
            {
                // Opens the NFE_IDE row. Every Fd call from here down to the CreateSQL at the end
                // of this loop body adds a column to this single header row.
                objSQLEdit.AddNew("NFE_IDE", SQLEdit.eType.Insert);
                // The reserved header id is the only header column passed with the Numerico type.
                // The XML fields below use the two-argument overload and are stored as the text
                // the dataset returns.
                objSQLEdit.Fd("ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                // An empty or whitespace Id stores an empty access key rather than failing the
                // header insert.
                if (!string.IsNullOrWhiteSpace(rowInfNFe.Id))
                {
                    // The try covers only the Substring call and the Fd call. A null Id has
                    // already been routed to the else branch by the IsNullOrWhiteSpace test.
                    try
                    {
                        // The Id attribute carries a 3-character prefix before the 44-digit key.
                        // Substring(3, 44) keeps only the key, so a 47-character Id yields
                        // characters 4 to 47. An Id shorter than 47 characters throws and falls
                        // back to an empty key.
                        objSQLEdit.Fd("ide_chave_acesso", rowInfNFe.Id.Substring(3, 44));
                    }
                    catch
                    {
                        // Reached when Substring(3, 44) throws ArgumentOutOfRangeException. For
                        // example, a 30-character Id cannot supply 44 characters starting at index
                        // 3, so the key column gets an empty string and the header insert
                        // continues.
                        objSQLEdit.Fd("ide_chave_acesso", string.Empty);
                    }
                }
                else
                    objSQLEdit.Fd("ide_chave_acesso", string.Empty);

                // Typed dataset properties throw when their column holds DBNull. Fields read
                // without a try block are treated as mandatory, and a missing one aborts the
                // import partway.
                objSQLEdit.Fd("ide_cUF", rowIDE.cUF);
                // cNF has no fallback. Because the header is the first insert of the method, a
                // header missing cNF or any other field read outside a try fails before any SQL
                // has been sent for this call.
                objSQLEdit.Fd("ide_cNF", rowIDE.cNF);
                // natOp is stored as the raw text from the XML and has no fallback, so an ide
                // without natOp stops the import here.
                objSQLEdit.Fd("ide_natOp", rowIDE.natOp);
                // The payment indicator is always stored empty here and is never read from the
                // XML.
                objSQLEdit.Fd("ide_indPag", string.Empty);
                // mod is required and is stored as read. The value is taken as it appears in the
                // ide element, with no conversion.
                objSQLEdit.Fd("ide_mod", rowIDE.mod);
                // serie is required and is stored as the XML text, so leading zeros or formatting
                // in the file are kept.
                objSQLEdit.Fd("ide_serie", rowIDE.serie);
                // The column name uses nNf while the dataset property is nNF. The value is the
                // note number as text, and it is required.
                objSQLEdit.Fd("ide_nNf", rowIDE.nNF);
                // The emission date fills both the emission column and the entry date column, so a
                // freshly imported note shows entry equal to emission.
                objSQLEdit.Fd("ide_dEmi", rowIDE.dhEmi, SQLEdit.eSQLEdit_DataType.Date);
                objSQLEdit.Fd("ide_data_entrada", rowIDE.dhEmi, SQLEdit.eSQLEdit_DataType.Date);
                try
                {
                    // The exit/entry date is optional in the XML. When it is absent, the catch
                    // writes an unquoted literal so the column receives SQL NULL instead of text.
                    objSQLEdit.Fd("ide_dSaiEnt_hSaiEnt", rowIDE.dhSaiEnt, SQLEdit.eSQLEdit_DataType.Date);
                }
                catch
                {
                    // The Literal type passes the text through as is, so "null" becomes the SQL
                    // keyword.
                    objSQLEdit.Fd("ide_dSaiEnt_hSaiEnt", "null", SQLEdit.eSQLEdit_DataType.Literal);
                }
                // tpNF is required and has no fallback.
                objSQLEdit.Fd("ide_tpNf", rowIDE.tpNF);
                // cMunFG is required and is stored as read.
                objSQLEdit.Fd("ide_cMunFG", rowIDE.cMunFG);
                // tpEmis is required. The contingency fields below are optional and are handled in
                // their own try blocks.
                objSQLEdit.Fd("ide_tpEmis", rowIDE.tpEmis);
                try
                {
                    // The check digit is read defensively. A missing value becomes an empty string
                    // rather than an error.
                    objSQLEdit.Fd("ide_cDv", rowIDE.cDV);
                }
                catch
                {
                    objSQLEdit.Fd("ide_cDv", string.Empty);
                }

                // finNFe is required and is stored as the raw XML text.
                objSQLEdit.Fd("ide_finNfe", rowIDE.finNFe);
                // procEmi is required and has no fallback.
                objSQLEdit.Fd("ide_procEmi", rowIDE.procEmi);

                try
                {
                    // The contingency date and the justification exist only on notes issued in
                    // contingency. Absent values become NULL and an empty string respectively.
                    objSQLEdit.Fd("ide_dhCont", rowIDE.dhCont, SQLEdit.eSQLEdit_DataType.Date);
                }
                catch
                {
                    // The same unquoted null literal is used here as for the exit date, so a note
                    // without dhCont leaves ide_dhCont as SQL NULL, not as an empty string.
                    objSQLEdit.Fd("ide_dhCont", "null", SQLEdit.eSQLEdit_DataType.Literal);
                }

                try
                {
                    // xJust is stored as read when present. The catch below handles the absent
                    // case.
                    objSQLEdit.Fd("ide_xJust", rowIDE.xJust);
                }
                catch
                {
                    // A missing justification becomes an empty string, unlike the two optional
                    // date columns, which become NULL.
                    objSQLEdit.Fd("ide_xJust", "");
                }

                // Every imported note is tagged with type "0" in ide_TIPO_NOTA.
                objSQLEdit.Fd("ide_TIPO_NOTA", "0");

                // CreateSQL builds the statement from the fields collected since AddNew. It must
                // run after the last Fd call for the table, and Executar_Sql sends it right away.
                objSQLEdit.CreateSQL();
                // The header statement is sent inside the ide loop, once per ide row, and always
                // before the emitter block starts. The emitter, recipient and later rows can
                // therefore refer to a header row that already exists.
                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

            // One NFE_EMIT row is written per emit element, all pointing at the same header id.
            foreach (NewDataSet.emitRow rowEmit in rowInfNFe.GetemitRows())
            {
                // Opens the emitter row. It stays open through the address loop and the IE to CRT
                // fields, and it is sent only at the CreateSQL at the end of this iteration.
                objSQLEdit.AddNew("NFE_EMIT", SQLEdit.eType.Insert);
                // emit_ide_id carries the header id reserved at the top, passed as Numerico like
                // the header's own key.
                objSQLEdit.Fd("emit_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);

                try
                {
                    // CPF is tried first and CNPJ only when CPF is null. The emitter has no third
                    // fallback, so an emitter with neither identifier throws from the catch block.
                    objSQLEdit.Fd("emit_CNPJ_CPF", rowEmit.CPF);
                }
                catch
                {
                    objSQLEdit.Fd("emit_CNPJ_CPF", rowEmit.CNPJ);
                }

                // The legal name is read outside any try block, so an emit element without xNome
                // stops the import. It is also the fallback value for the trade name just below.
                objSQLEdit.Fd("emit_xNome", rowEmit.xNome);

                try
                {
                    // A missing trade name is filled with the legal name, so emit_xFant is never
                    // left empty when xNome is present.
                    objSQLEdit.Fd("emit_xFant", rowEmit.xFant);
                }
                catch
                {
                    objSQLEdit.Fd("emit_xFant", rowEmit.xNome);
                }

                // The address columns go into the same pending NFE_EMIT insert. If there were
                // several enderEmit rows, the later ones would overwrite the earlier values before
                // the single insert.
                foreach (NewDataSet.enderEmitRow rowEnderEmit in rowEmit.GetenderEmitRows())
                {
                    // xLgr is required for the emitter address and has no fallback.
                    objSQLEdit.Fd("emit_Lgr", rowEnderEmit.xLgr);
                    // nro is required here. The recipient address, by contrast, gives its number
                    // an empty-string fallback.
                    objSQLEdit.Fd("emit_Nro", rowEnderEmit.nro);
                    try
                    {
                        // The typed getter throws when xCpl is absent, and any exception inside
                        // the try, including one raised by Fd itself, lands in the catch, which
                        // stores an empty complement.
                        objSQLEdit.Fd("emit_Cpl", rowEnderEmit.xCpl);
                    }
                    catch
                    {
                        objSQLEdit.Fd("emit_Cpl", "");
                    }

                    // xBairro is required for the emitter. A missing one stops the import after
                    // the header row has already been sent.
                    objSQLEdit.Fd("emit_xBairro", rowEnderEmit.xBairro);
                    // cMun is required and is stored as read.
                    objSQLEdit.Fd("emit_cMun", rowEnderEmit.cMun);
                    // xMun is required and has no fallback.
                    objSQLEdit.Fd("emit_xMun", rowEnderEmit.xMun);
                    // UF is required. The dataset property is UF and the column is emit_Uf.
                    objSQLEdit.Fd("emit_Uf", rowEnderEmit.UF);
                    // CEP is required for the emitter. The recipient's CEP, by contrast, falls
                    // back to an empty string.
                    objSQLEdit.Fd("emit_Cep", rowEnderEmit.CEP);

                    try
                    {
                        // A missing country code defaults to 1058, paired below with the name
                        // BRASIL, so domestic issuers that omit the country still get both columns
                        // filled.
                        objSQLEdit.Fd("emit_cPais", rowEnderEmit.cPais);
                    }
                    catch
                    {
                        objSQLEdit.Fd("emit_cPais", "1058");
                    }

                    try
                    {
                        objSQLEdit.Fd("emit_xPais", rowEnderEmit.xPais);
                    }
                    catch
                    {
                        // The name default is applied on its own and does not depend on whether
                        // cPais was present. An address with cPais but no xPais still gets BRASIL
                        // as the name.
                        objSQLEdit.Fd("emit_xPais", "BRASIL");
                    }

                    try
                    {
                        // The XML field is fone and the column is emit_xFone. A missing phone is
                        // stored as an empty string.
                        objSQLEdit.Fd("emit_xFone", rowEnderEmit.fone);
                    }
                    catch
                    {
                        objSQLEdit.Fd("emit_xFone", "");
                    }

                }

                // IE, IEST, IM, CNAE and CRT are all optional at this point. Each missing one is
                // stored as an empty string.
                try
                {
                    objSQLEdit.Fd("emit_IE", rowEmit.IE);
                }
                catch
                {
                    objSQLEdit.Fd("emit_IE", "");
                }

                try
                {
                    // IEST is stored as read and falls back to an empty string, the same pattern
                    // as IE above.
                    objSQLEdit.Fd("emit_IEST", rowEmit.IEST);
                }
                catch
                {
                    objSQLEdit.Fd("emit_IEST", "");
                }

                try
                {
                    // IM falls back to an empty string when absent.
                    objSQLEdit.Fd("emit_IM", rowEmit.IM);
                }
                catch
                {
                    objSQLEdit.Fd("emit_IM", "");
                }

                try
                {
                    // CNAE falls back to an empty string when absent.
                    objSQLEdit.Fd("emit_CNAE", rowEmit.CNAE);
                }
                catch
                {
                    objSQLEdit.Fd("emit_CNAE", "");
                }

                try
                {
                    // CRT is passed as the XML text, for example "1" or "3", and becomes an empty
                    // string when absent.
                    objSQLEdit.Fd("emit_CRT", rowEmit.CRT);
                }
                catch
                {
                    objSQLEdit.Fd("emit_CRT", "");
                }
                // The emitter insert is built only after the address loop, so the address columns
                // are part of it.
                objSQLEdit.CreateSQL();
                // Sends the emitter row. An XML with no emit element skips this loop entirely,
                // writes nothing to NFE_EMIT and carries on with the recipient.
                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

            // The recipient follows the same pattern as the emitter with one difference: when both
            // CPF and CNPJ are absent, it stores an empty identifier instead of throwing.
            foreach (NewDataSet.destRow rowDest in rowInfNFe.GetdestRows())
            {
                // Opens the recipient row. It stays open through the address loop and the IE, ISUF
                // and email fields.
                objSQLEdit.AddNew("NFE_dest", SQLEdit.eType.Insert);
                // dest_ide_id links the recipient to the header and is passed as Numerico, like
                // emit_ide_id.
                objSQLEdit.Fd("dest_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                try
                {
                    // The CPF getter throws for a recipient identified by CNPJ. Control then moves
                    // to the nested try, which tries CNPJ next.
                    objSQLEdit.Fd("dest_CNPJ_CPF", rowDest.CPF);
                }
                catch
                {
                    try
                    {
                        // Reached only after the CPF read failed, so a recipient identified by
                        // CNPJ ends up storing its CNPJ text in the shared dest_CNPJ_CPF column.
                        objSQLEdit.Fd("dest_CNPJ_CPF", rowDest.CNPJ);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_CNPJ_CPF", "");
                    }
                }

                // xNome is required for the recipient and is read twice, once for each name
                // column.
                objSQLEdit.Fd("dest_xNome", rowDest.xNome);
                // The recipient has no trade name in the XML, so the legal name fills both name
                // columns.
                objSQLEdit.Fd("dest_xFant", rowDest.xNome);

                foreach (NewDataSet.enderDestRow rowDestEnder in rowDest.GetenderDestRows())
                {
                    // xLgr is the only part of the recipient street line read without a fallback.
                    // The number and complement that follow are both optional.
                    objSQLEdit.Fd("dest_Lgr", rowDestEnder.xLgr);
                    try
                    {
                        // The recipient street number, CEP, country and phone are optional. Each
                        // defaults to an empty string, with no domestic default as the emitter
                        // has.
                        objSQLEdit.Fd("dest_Nro", rowDestEnder.nro);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_Nro", "");
                    }

                    try
                    {
                        // The complement falls back to an empty string, as it does for the
                        // emitter.
                        objSQLEdit.Fd("dest_Cpl", rowDestEnder.xCpl);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_Cpl", "");
                    }

                    // xBairro, cMun, xMun and UF are required for the recipient. A missing one
                    // stops the import after the header and emitter rows have been sent.
                    objSQLEdit.Fd("dest_xBairro", rowDestEnder.xBairro);
                    objSQLEdit.Fd("dest_cMun", rowDestEnder.cMun);
                    objSQLEdit.Fd("dest_xMun", rowDestEnder.xMun);
                    // UF is required. The dataset property UF is written to dest_Uf.
                    objSQLEdit.Fd("dest_Uf", rowDestEnder.UF);

                    try
                    {
                        // A missing CEP becomes an empty string, so a recipient without a postal
                        // code still gets a row.
                        objSQLEdit.Fd("dest_Cep", rowDestEnder.CEP);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_Cep", "");
                    }

                    try
                    {
                        // A missing cPais becomes an empty string rather than a code.
                        objSQLEdit.Fd("dest_cPais", rowDestEnder.cPais);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_cPais", "");
                    }

                    try
                    {
                        // A missing xPais becomes an empty string, so a recipient with no country
                        // data gets both country columns empty.
                        objSQLEdit.Fd("dest_xPais", rowDestEnder.xPais);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_xPais", "");
                    }

                    try
                    {
                        // The XML field fone goes to dest_xFone. It is optional.
                        objSQLEdit.Fd("dest_xFone", rowDestEnder.fone);
                    }
                    catch
                    {
                        objSQLEdit.Fd("dest_xFone", "");
                    }
                }

                try
                {
                    // IE is optional for the recipient and becomes an empty string when absent.
                    // The same holds for ISUF and email below.
                    objSQLEdit.Fd("dest_IE", rowDest.IE);
                }
                catch
                {
                    objSQLEdit.Fd("dest_IE", "");
                }

                try
                {
                    // ISUF is stored as read and falls back to an empty string.
                    objSQLEdit.Fd("dest_ISUF", rowDest.ISUF);
                }
                catch
                {
                    objSQLEdit.Fd("dest_ISUF", "");
                }

                try
                {
                    // The XML field email is written to dest_Email and falls back to an empty
                    // string.
                    objSQLEdit.Fd("dest_Email", rowDest.email);
                }
                catch
                {
                    objSQLEdit.Fd("dest_Email", "");
                }

                // One NFE_dest row is written per dest element. A note without a recipient simply
                // writes none.
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

            // Referenced notes are nested under ide, so the ide rows are walked a second time
            // here, after emitter and recipient have been stored.
            foreach (NewDataSet.ideRow rowIde in rowInfNFe.GetideRows())
            {
                // The inner loop runs once per NFref element under this ide. A note with three
                // references writes three NFE_nfref rows, each with a freshly reserved id.
                foreach (NewDataSet.NFrefRow rowNFref in rowIde.GetNFrefRows())
                {
                    // Each referenced note gets its own id from NFE_nfref. The id is fetched per
                    // row, so a note with no references consumes no ids.
                    string sID = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_nfref", "nfref_id", 0);
                    // Opens the nfref row. It is sent before its refNF children are visited, so
                    // their inserts run against a row that already exists.
                    objSQLEdit.AddNew("NFE_nfref", SQLEdit.eType.Insert);
                    // The id reserved just above becomes this row's own key and is passed as
                    // Numerico.
                    objSQLEdit.Fd("nfref_id", sID, SQLEdit.eSQLEdit_DataType.Numerico);
                    // Every nfref row carries the header id, so all references of one note can be
                    // found through nfref_ide_id.
                    objSQLEdit.Fd("nfref_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                    try
                    {
                        // An NFref that carries a 44-digit key fills refNFe. One that carries only
                        // a refNF group stores an empty key, and its details go to NFE_refnf
                        // below.
                        objSQLEdit.Fd("nfref_refNfe", rowNFref.refNFe);
                    }
                    catch
                    {
                        objSQLEdit.Fd("nfref_refNfe", "");
                    }

                    // The nfref row is inserted before its refNF children. Each child is linked to
                    // the invoice header (sIDE_Id), not to the nfref id.
                    objSQLEdit.CreateSQL();
                    // Sent once per NFref element, before the refNF loop and before the next NFref
                    // is read.
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    // Runs only for NFref elements that contain a refNF group. For an element that
                    // holds just a refNFe key, GetrefNFRows is empty and this loop does nothing.
                    foreach (NewDataSet.refNFRow rowRefNF in rowNFref.GetrefNFRows())
                    {
                        // NFE_REFNF ids come from their own sequence, independent of the nfref
                        // ids.
                        string sIDRefNF = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_REFNF", "refnf_id", 0);
                        // Opens the refNF row, keyed by sIDRefNF and linked to the header, not to
                        // the nfref row sent just above.
                        objSQLEdit.AddNew("NFE_refnf", SQLEdit.eType.Insert);
                        // The refnf key comes from the NFE_REFNF sequence and is passed as
                        // Numerico.
                        objSQLEdit.Fd("refnf_id", sIDRefNF, SQLEdit.eSQLEdit_DataType.Numerico);
                        objSQLEdit.Fd("refnf_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                        // The refNF fields are read without a try block, so a referenced model-1
                        // note missing any of them aborts the import.
                        objSQLEdit.Fd("refnf_cUf", rowRefNF.cUF);
                        // AAMM is stored as the raw text of the XML field, with no date handling.
                        objSQLEdit.Fd("refnf_AAMM", rowRefNF.AAMM);
                        // The referenced note's CNPJ is required here, unlike the emitter and
                        // recipient identifiers, which try CPF first.
                        objSQLEdit.Fd("refnf_cnpj", rowRefNF.CNPJ);
                        objSQLEdit.Fd("refnf_Mod", rowRefNF.mod);
                        objSQLEdit.Fd("refnf_Serie", rowRefNF.serie);
                        // nNF of the referenced note is stored as read.
                        objSQLEdit.Fd("refnf_nNf", rowRefNF.nNF);
                        objSQLEdit.CreateSQL();
                        // Sent once per refNF element, right after its six fields are collected.
                        objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }
            }

            // Each det element is one invoice item. Its product id is reserved before the prod
            // loop, and DI and every tax row below are linked to it.
            foreach (NewDataSet.detRow rowDet in rowInfNFe.GetdetRows())
            {
                // The id is fetched once per det, so a det with several prod rows would reuse it.
                // The code relies on one prod per det.
                string sProd_Id = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_prod", "prod_id", 0);
                // Walks the prod child of the current det. Every column of the NFE_PROD insert is
                // gathered inside this iteration, including vTotTrib from imposto and infAdProd
                // from det.
                foreach (NewDataSet.prodRow rowProd in rowDet.GetprodRows())
                {
                    //Produto importado do XML
                    objSQLEdit.AddNew("NFE_PROD", SQLEdit.eType.Insert);
                    // prod_id takes the id reserved before the loop. Every DI and tax row of this
                    // item points back to it.
                    objSQLEdit.Fd("prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                    // Links the item to the header through prod_ide_id, passed as Numerico.
                    objSQLEdit.Fd("prod_ide_id", sIDE_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                    // nItem is the item's sequence number from the XML and is stored as numeric.
                    objSQLEdit.Fd("prod_nItem", rowDet.nItem, SQLEdit.eSQLEdit_DataType.Numerico);
                    // cProd is required and is stored as read.
                    objSQLEdit.Fd("prod_cProd", rowProd.cProd);
                    // cEAN is required. The XML may hold a literal text in place of a barcode, and
                    // it is stored unchanged.
                    objSQLEdit.Fd("prod_cEAN", rowProd.cEAN);
                    // The description is passed as NVarChar with a length of 120, the size given
                    // for prod_xProd.
                    objSQLEdit.Fd("prod_xProd", rowProd.xProd, SQLEdit.eSQLEdit_DataType.NVarChar, 120);
                    // NCM is required and is stored as the XML text.
                    objSQLEdit.Fd("prod_NCM", rowProd.NCM);
                    try
                    {
                        // EXTIPI is optional and defaults to an empty string.
                        objSQLEdit.Fd("prod_EXTIPI", rowProd.EXTIPI);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_EXTIPI", "");
                    }

                    // CFOP is required and has no fallback.
                    objSQLEdit.Fd("prod_CFOP", rowProd.CFOP);
                    // The XML field uCom is written to prod_UCOM and is required.
                    objSQLEdit.Fd("prod_UCOM", rowProd.uCom);
                    // XML decimals use a dot. They are passed with a comma as the decimal mark, so
                    // "12.5000" becomes "12,5000". The same replacement is applied to every
                    // numeric value read from the file below.
                    objSQLEdit.Fd("prod_qCom", rowProd.qCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // vUnCom gets the same replacement, so "10.5000000000" becomes
                    // "10,5000000000". A missing vUnCom throws, because this line is outside any
                    // try.
                    objSQLEdit.Fd("prod_vUnCom", rowProd.vUnCom.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // vProd is required. For example, "52.50" is passed as "52,50".
                    objSQLEdit.Fd("prod_vProd", rowProd.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // cEANTrib is required and is stored as read, like cEAN.
                    objSQLEdit.Fd("prod_cEANTrib", rowProd.cEANTrib);
                    // uTrib is required and has no fallback.
                    objSQLEdit.Fd("prod_uTrib", rowProd.uTrib);
                    // qTrib is required and is converted like qCom, so "3.0000" becomes "3,0000".
                    objSQLEdit.Fd("prod_qTrib", rowProd.qTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // vUnTrib is required and is converted like vUnCom.
                    objSQLEdit.Fd("prod_vUnTrib", rowProd.vUnTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // Freight, insurance, discount and other charges are optional per item. Each
                    // missing one is stored as 0 so later sums do not meet NULL.
                    try
                    {
                        // When vFrete is absent, the getter throws before Replace is reached and
                        // the catch stores 0. When it is present, "5.00" is stored as "5,00".
                        objSQLEdit.Fd("prod_vFrete", rowProd.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_vFrete", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vSeg follows the same pattern: "1.20" becomes "1,20", and an absent
                        // value becomes 0.
                        objSQLEdit.Fd("prod_vSeg", rowProd.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_vSeg", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vDesc becomes 0 for an item with no discount. Otherwise "2.50" is stored
                        // as "2,50".
                        objSQLEdit.Fd("prod_vDesc", rowProd.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_vDesc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vOutro becomes 0 when absent. Otherwise "0.75" is stored as "0,75".
                        objSQLEdit.Fd("prod_vOutro", rowProd.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_vOutro", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    // indTot is optional here. A missing value is stored as "1".
                    try
                    {
                        // indTot is stored as the XML text, without a type argument.
                        objSQLEdit.Fd("prod_indTot", rowProd.indTot);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_indTot", "1");
                    }

                    try
                    {
                        // The purchase order number and order item are optional. They default to
                        // an empty string and 0.
                        objSQLEdit.Fd("prod_xPed", rowProd.xPed);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_xPed", "");
                    }

                    try
                    {
                        // nItemPed is passed as Numerico but without the dot replacement applied
                        // to the amounts. An absent value becomes 0.
                        objSQLEdit.Fd("prod_nItemPed", rowProd.nItemPed, SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_nItemPed", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // The FCI number exists only for certain imported goods and is otherwise
                        // stored empty.
                        objSQLEdit.Fd("prod_nFCI", rowProd.nFCI);
                    }
                    catch
                    {
                        // A missing nFCI becomes an empty string, the same fallback used for xPed.
                        objSQLEdit.Fd("prod_nFCI", string.Empty);
                    }
                    // The rate is reset to 0 for each prod. Any ICMS group below that carries
                    // pICMS overwrites it.
                    decimal dpICMS;
                    dpICMS = 0;

                    #region Imposto
                    // vTotTrib sits under imposto, not prod, but it is a column of NFE_PROD. The
                    // imposto rows are therefore read here, before the product insert, and again
                    // later for the tax tables.
                    foreach (NewDataSet.impostoRow rowImposto in rowDet.GetimpostoRows())
                    {
                        try
                        {
                            // If an item had several imposto rows, the last one's vTotTrib would
                            // win, because each call overwrites the same field.
                            objSQLEdit.Fd("prod_vTotTrib", rowImposto.vTotTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            // An imposto row without vTotTrib stores 0. An item with no imposto
                            // element at all never sets prod_vTotTrib, because this loop does not
                            // run.
                            objSQLEdit.Fd("prod_vTotTrib", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                    }
                    #endregion

                    try
                    {
                        // infAdProd belongs to det rather than prod and is optional. A missing
                        // value is stored as an empty string.
                        objSQLEdit.Fd("prod_InfAdProd", rowDet.infAdProd);
                    }
                    catch
                    {
                        objSQLEdit.Fd("prod_InfAdProd", "");
                    }

                    // The product row must exist before the DI and tax rows, which all reference
                    // sProd_Id.
                    objSQLEdit.CreateSQL();
                    // Sent once per prod. Everything after this point for the item, DI, adi and
                    // taxes alike, depends on this row having been executed.
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    //DI
                    foreach (NewDataSet.DIRow rowDI in rowProd.GetDIRows())
                    {
                        // Each DI gets its own id. Its additions (adi) are linked to that id, not
                        // to the product.
                        string sDI_id = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_DI", "di_id", 0);
                        // Opens the DI row, keyed by sDI_id and linked to the product through
                        // di_prod_id.
                        objSQLEdit.AddNew("NFE_DI", SQLEdit.eType.Insert);
                        // The DI key comes from the NFE_DI sequence and is passed as Numerico.
                        objSQLEdit.Fd("di_id", sDI_id, SQLEdit.eSQLEdit_DataType.Numerico);
                        // di_prod_id is the product id reserved for the current det.
                        objSQLEdit.Fd("di_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                        // The DI number, dates, clearance place, exporter code, intermediation
                        // type and transport route are read without a try block. A DI missing any
                        // of them stops the import.
                        objSQLEdit.Fd("di_nDI", rowDI.nDI);
                        // dDI is passed with the Date type, the same handling used for the header
                        // dates.
                        objSQLEdit.Fd("di_dDI", rowDI.dDI, SQLEdit.eSQLEdit_DataType.Date);
                        objSQLEdit.Fd("di_xLocDesemb", rowDI.xLocDesemb);
                        objSQLEdit.Fd("di_UFDesemb", rowDI.UFDesemb);
                        // dDesemb is required and is passed with the Date type.
                        objSQLEdit.Fd("di_dDesemb", rowDI.dDesemb, SQLEdit.eSQLEdit_DataType.Date);
                        // cExportador is required and is stored as read.
                        objSQLEdit.Fd("di_cExportador", rowDI.cExportador);
                        // tpIntermedio is passed as Numerico with no dot replacement, because it
                        // is a code rather than an amount.
                        objSQLEdit.Fd("di_tpIntermedio", rowDI.tpIntermedio, SQLEdit.eSQLEdit_DataType.Numerico);
                        try
                        {
                            // The acquirer CNPJ and the third-party state apply only to some
                            // intermediation types and are stored empty otherwise.
                            objSQLEdit.Fd("di_CNPJ", rowDI.CNPJ);
                        }
                        catch
                        {
                            objSQLEdit.Fd("di_CNPJ", string.Empty);
                        }
                        // tpViaTransp is also passed as Numerico without replacement and is
                        // required.
                        objSQLEdit.Fd("di_tpViaTransp", rowDI.tpViaTransp, SQLEdit.eSQLEdit_DataType.Numerico);
                        try
                        {
                            // UFTerceiro falls back to an empty string, the same as di_CNPJ above.
                            objSQLEdit.Fd("di_UFTerceiro", rowDI.UFTerceiro);
                        }
                        catch
                        {
                            objSQLEdit.Fd("di_UFTerceiro", string.Empty);
                        }
                        try
                        {
                            // The AFRMM value gets the same dot-to-comma replacement used for
                            // other decimals.
                            objSQLEdit.Fd("di_vAFRMM", rowDI.vAFRMM.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            // A missing AFRMM is stored as the number 0.
                            objSQLEdit.Fd("di_vAFRMM", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        // The DI row is sent before its adi children, which refer to sDI_id
                        // through adi_di_id.
                        objSQLEdit.CreateSQL();
                        // Executed once per DI element. A product with two DI elements writes two
                        // NFE_DI rows, each with its own id.
                        objConexao.Executar_Sql(objSQLEdit.SQL);
                        //ADI
                        foreach (NewDataSet.adiRow rowAdi in rowDI.GetadiRows())
                        {
                            // One NFE_ADI row per addition, each with a fresh id, linked through
                            // adi_di_id to the DI inserted just above.
                            string sAdi_id = ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_ADI", "adi_id", 0);
                            // Opens the addition row with a freshly reserved id.
                            objSQLEdit.AddNew("NFE_ADI", SQLEdit.eType.Insert);
                            // The key column is written as ADI_id, and the value comes from the
                            // NFE_ADI sequence.
                            objSQLEdit.Fd("ADI_id", sAdi_id, SQLEdit.eSQLEdit_DataType.Numerico);
                            // adi_di_id points to the DI inserted just above, not to the product.
                            objSQLEdit.Fd("adi_di_id", sDI_id, SQLEdit.eSQLEdit_DataType.Numerico);
                            // nAdicao is required and is passed as Numerico without any
                            // replacement.
                            objSQLEdit.Fd("adi_nAdicao", rowAdi.nAdicao, SQLEdit.eSQLEdit_DataType.Numerico);
                            // The XML's nSeqAdic is written to the column named adi_nSeqAdicC.
                            objSQLEdit.Fd("adi_nSeqAdicC", rowAdi.nSeqAdic, SQLEdit.eSQLEdit_DataType.Numerico);
                            // cFabricante is required and has no fallback.
                            objSQLEdit.Fd("adi_cFabricante", rowAdi.cFabricante);
                            try
                            {
                                // The DI discount is optional per addition and defaults to 0.
                                objSQLEdit.Fd("adi_vDescDI", rowAdi.vDescDI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                            }
                            catch
                            {
                                objSQLEdit.Fd("adi_vDescDI", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                            }
                            // The addition statement is built once its four or five columns are
                            // set.
                            objSQLEdit.CreateSQL();
                            // Sent once per addition inside the DI loop, so a DI with two adi
                            // elements writes two NFE_ADI rows.
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }
                    }

                    // The imposto rows are walked a second time to write one row per tax group:
                    // ICMS, IPI, PIS, COFINS, II and ISSQN, each keyed by sProd_Id.
                    foreach (NewDataSet.impostoRow rowImp in rowDet.GetimpostoRows())
                    {
                        // An ICMS element contains exactly one concrete group (ICMS00, ICMS10,
                        // ICMSSN101 and so on). Each region below fills the columns of a single
                        // NFE_ICMS insert.
                        foreach (NewDataSet.ICMSRow rowICMS in rowImp.GetICMSRows())
                        {
                            // Opens the NFE_ICMS row for this ICMS element. Whichever group region
                            // below matches fills its columns before the single CreateSQL at the
                            // end of the element.
                            objSQLEdit.AddNew("NFE_ICMS", SQLEdit.eType.Insert);
                            // icms_prod_id links the ICMS row to the product inserted above.
                            objSQLEdit.Fd("icms_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                            // Set by every group below. Only when none of them matched is the
                            // ICMSST group considered, so ICMSST never overwrites another group's
                            // values.
                            bool bGravado = false;

                            #region ICMS00
                            // Most regions also write zero or empty values for the columns their
                            // group lacks. This keeps each row complete, whichever group it came
                            // from.
                            foreach (NewDataSet.ICMS00Row rowICMS00 in rowICMS.GetICMS00Rows())
                            {
                                // orig and CST are mandatory for the group and are read without a
                                // try block.
                                objSQLEdit.Fd("icms_orig", rowICMS00.orig);
                                // CST is required for ICMS00 and is stored as the XML text.
                                objSQLEdit.Fd("icms_cst", rowICMS00.CST);

                                try
                                {
                                    // modBC is stored as read, without replacement. An absent
                                    // value becomes an empty string.
                                    objSQLEdit.Fd("icms_modBC", rowICMS00.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    // For vBC "100.00" the stored text is "100,00". A missing vBC
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vBc", rowICMS00.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS00.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    // The rate is also converted to decimal using the comma form,
                                    // e.g. "18.00" becomes "18,00". That conversion depends on the
                                    // current culture treating the comma as the decimal separator.
                                    // If it fails, the catch stores 0 in icms_pIcms as well,
                                    // because the exception skips only the rest of the try block.
                                    dpICMS = System.Convert.ToDecimal(rowICMS00.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // For vICMS "18.00" the stored text is "18,00". A missing
                                    // vICMS becomes 0.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS00.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                // ICMS00 has no base reduction, ST or Simples Nacional fields, so
                                // they are zeroed here explicitly.
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                // The ST columns are written as an empty modBcSt and zero amounts,
                                // so an ICMS00 row never carries ST values.
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                // Marks that a concrete group filled this row, which keeps the
                                // ICMSST block at the end from running for this element.
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS02
                            // The single-phase groups (02, 15, 53, 61) fill only their own
                            // quantity and ad rem columns. The standard base, rate and ST columns
                            // are not set by these regions.
                            foreach (NewDataSet.ICMS02Row rowICMS02 in rowICMS.GetICMS02Rows())
                            {
                                // orig and CST are required for ICMS02 and have no fallback.
                                objSQLEdit.Fd("icms_orig", rowICMS02.orig);
                                objSQLEdit.Fd("icms_cst", rowICMS02.CST);

                                try
                                {
                                    // qBCMono is a taxed quantity rather than a money base, but it
                                    // goes through the same dot-to-comma replacement.
                                    objSQLEdit.Fd("icms_qBCMono", rowICMS02.qBCMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_qBCMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // adRemICMS falls back to 0. Otherwise "1.2345" becomes
                                    // "1,2345".
                                    objSQLEdit.Fd("icms_adRemICMS", rowICMS02.adRemICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_adRemICMS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // For vICMSMono "4.50" the stored text is "4,50". A missing
                                    // value becomes 0.
                                    objSQLEdit.Fd("icms_vICMSMono", rowICMS02.vICMSMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // Even though none of the standard base, rate or ST columns were
                                // set, this flag still suppresses the ICMSST block for the
                                // element.
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS10
                            // ICMS10 carries both the own ICMS and the ST values, so both sets are
                            // read and only the Simples Nacional and retained-ST columns are
                            // zeroed.
                            foreach (NewDataSet.ICMS10Row rowICMS10 in rowICMS.GetICMS10Rows())
                            {
                                // CST is required for ICMS10 and is stored as read.
                                objSQLEdit.Fd("icms_cst", rowICMS10.CST);
                                // orig is required and has no fallback.
                                objSQLEdit.Fd("icms_orig", rowICMS10.orig);

                                try
                                {
                                    // modBC is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBC", rowICMS10.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    // For vBC "250.00" the stored text is "250,00". Absent becomes
                                    // 0.
                                    objSQLEdit.Fd("icms_vBc", rowICMS10.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS10.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMS10.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS10.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // modBCST is stored as the XML text without replacement and
                                    // becomes an empty string when absent.
                                    objSQLEdit.Fd("icms_modBcSt", rowICMS10.modBCST);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBcSt", "");
                                }

                                try
                                {
                                    // For pMVAST "40.00" the stored text is "40,00". Absent
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_pMvast", rowICMS10.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pRedBCST falls back to 0 when the XML has no ST base
                                    // reduction.
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMS10.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vBCST falls back to 0. Otherwise "350.00" becomes "350,00".
                                    objSQLEdit.Fd("icms_vBCST", rowICMS10.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pICMSST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMS10.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSST falls back to 0. Otherwise "45.00" becomes "45,00".
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMS10.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The column is spelled icms_vRedbc here. ICMS10 has no reduction,
                                // so 0 is written.
                                objSQLEdit.Fd("icms_vRedbc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS15
                            // ICMS15 adds the retained single-phase values and the ad rem
                            // reduction to the ICMS02 fields.
                            foreach (NewDataSet.ICMS15Row rowICMS15 in rowICMS.GetICMS15Rows())
                            {
                                // orig and CST are required for ICMS15.
                                objSQLEdit.Fd("icms_orig", rowICMS15.orig);
                                objSQLEdit.Fd("icms_cst", rowICMS15.CST);

                                try
                                {
                                    // qBCMono falls back to 0. Otherwise "100.0000" becomes
                                    // "100,0000".
                                    objSQLEdit.Fd("icms_qBCMono", rowICMS15.qBCMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_qBCMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_adRemICMS", rowICMS15.adRemICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_adRemICMS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vICMSMono", rowICMS15.vICMSMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // qBCMonoReten falls back to 0 when the retained quantity is
                                    // absent.
                                    objSQLEdit.Fd("icms_qBCMonoReten", rowICMS15.qBCMonoReten.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_qBCMonoReten", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // adRemICMSReten falls back to 0.
                                    objSQLEdit.Fd("icms_adRemICMSReten", rowICMS15.adRemICMSReten.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_adRemICMSReten", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSMonoReten falls back to 0. Otherwise "3.10" becomes
                                    // "3,10".
                                    objSQLEdit.Fd("icms_vICMSMonoReten", rowICMS15.vICMSMonoReten.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMonoReten", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pRedAdRem falls back to 0 when there is no reduction.
                                    objSQLEdit.Fd("icms_pRedAdRem", rowICMS15.pRedAdRem.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedAdRem", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // motRedAdRem is a reason code, yet it is replaced and passed
                                    // as numeric like the amounts. A missing value becomes 0.
                                    objSQLEdit.Fd("icms_motRedAdRem", rowICMS15.motRedAdRem.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motRedAdRem", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMS20
                            // ICMS20 has a base reduction and may carry a desoneration reason and
                            // amount. The ST columns are zeroed.
                            foreach (NewDataSet.ICMS20Row rowICMS20 in rowICMS.GetICMS20Rows())
                            {
                                // CST and orig are required for ICMS20.
                                objSQLEdit.Fd("icms_cst", rowICMS20.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS20.orig);

                                try
                                {
                                    // modBC is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBC", rowICMS20.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    // For vBC "80.00" the stored text is "80,00". Absent becomes
                                    // 0.
                                    objSQLEdit.Fd("icms_vBc", rowICMS20.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // The reduction percentage pRedBC is stored in the column
                                    // named icms_vRedBc. The ICMS51, 70, 90 and SN900 regions do
                                    // the same.
                                    objSQLEdit.Fd("icms_vRedBc", rowICMS20.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS20.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMS20.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS20.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // ICMS20 carries no ST fields, so the ST columns are written as
                                // empty or 0.
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                // The Simples Nacional and retained-ST columns are zeroed, as in
                                // ICMS00.
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);

                                try
                                {
                                    // motDesICMS and vICMSDeson appear only when ICMS is relieved.
                                    // They default to an empty string and 0.
                                    objSQLEdit.Fd("icms_motDesICMS", rowICMS20.motDesICMS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", "");
                                }

                                try
                                {
                                    // For vICMSDeson "12.34" the stored text is "12,34". Absent
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vICMSDeson", rowICMS20.vICMSDeson.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The flag keeps ICMSST from running for this element.
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS30
                            // ICMS30 has no own-operation ICMS, so base, rate and value are zeroed
                            // and only the ST fields are read.
                            foreach (NewDataSet.ICMS30Row rowICMS30 in rowICMS.GetICMS30Rows())
                            {
                                // CST and orig are required for ICMS30.
                                objSQLEdit.Fd("icms_cst", rowICMS30.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS30.orig);
                                // modBC is an empty string, and base, reduction, rate and value
                                // are written as 0 regardless of the XML.
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);

                                try
                                {
                                    // modBCST is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBcSt", rowICMS30.modBCST);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBcSt", "");
                                }

                                try
                                {
                                    // pMVAST falls back to 0. Otherwise "30.00" becomes "30,00".
                                    objSQLEdit.Fd("icms_pMvast", rowICMS30.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMS30.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vBCST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vBCST", rowICMS30.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMS30.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMS30.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The Simples Nacional and retained-ST columns are zeroed for
                                // ICMS30.
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                try
                                {
                                    // motDesICMS is stored as the XML text and becomes an empty
                                    // string when absent.
                                    objSQLEdit.Fd("icms_motDesICMS", rowICMS30.motDesICMS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", "");
                                }

                                try
                                {
                                    // vICMSDeson falls back to 0. Otherwise "9.90" becomes "9,90".
                                    objSQLEdit.Fd("icms_vICMSDeson", rowICMS30.vICMSDeson.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMS40
                            // ICMS40 covers exempt, untaxed and suspended items. Every amount is
                            // zero, with only CST, orig and desoneration stored.
                            foreach (NewDataSet.ICMS40Row rowICMS40 in rowICMS.GetICMS40Rows())
                            {
                                // CST and orig are required for ICMS40.
                                objSQLEdit.Fd("icms_cst", rowICMS40.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS40.orig);
                                // Every own and ST column is written as empty or 0 regardless of
                                // the XML contents.
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);

                                try
                                {
                                    // motDesICMS is stored as read, or as an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_motDesICMS", rowICMS40.motDesICMS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", "");
                                }

                                try
                                {
                                    // vICMSDeson is the only amount ICMS40 takes from the XML. For
                                    // example, "15.00" becomes "15,00", and an absent value
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vICMSDeson", rowICMS40.vICMSDeson.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMS51
                            // ICMS51 may omit the base and values when deferral applies. Each
                            // missing field falls back to 0.
                            foreach (NewDataSet.ICMS51Row rowICMS51 in rowICMS.GetICMS51Rows())
                            {
                                // CST and orig are required for ICMS51.
                                objSQLEdit.Fd("icms_cst", rowICMS51.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS51.orig);

                                try
                                {
                                    // modBC is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBC", rowICMS51.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vBc", rowICMS51.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pRedBC goes into icms_vRedBc, as in ICMS20. An absent value
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vRedBc", rowICMS51.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS51.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMS51.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when the deferral leaves no value in
                                    // the XML.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS51.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // ICMS51 carries no ST, so the ST columns are written as empty or
                                // 0.
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS53
                            // ICMS53 carries the deferred single-phase fields: operation value,
                            // deferral percentage, deferred value and the resulting value.
                            foreach (NewDataSet.ICMS53Row rowICMS53 in rowICMS.GetICMS53Rows())
                            {
                                // orig and CST are required for ICMS53.
                                objSQLEdit.Fd("icms_orig", rowICMS53.orig);
                                objSQLEdit.Fd("icms_cst", rowICMS53.CST);

                                try
                                {
                                    // qBCMono falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_qBCMono", rowICMS53.qBCMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_qBCMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_adRemICMS", rowICMS53.adRemICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_adRemICMS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSMonoOp falls back to 0. Otherwise "10.00" becomes
                                    // "10,00".
                                    objSQLEdit.Fd("icms_vICMSMonoOp", rowICMS53.vICMSMonoOp.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMonoOp", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // For pDif "33.3333" the stored text is "33,3333". Absent
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_pDif", rowICMS53.pDif.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pDif", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSMonoDif falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vICMSMonoDif", rowICMS53.vICMSMonoDif.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMonoDif", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSMono falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vICMSMono", rowICMS53.vICMSMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }
                            #endregion

                            #region ICMS60
                            // ICMS60 stores only CST and orig. Every amount is zeroed, and modBC
                            // is "0" here where most groups store an empty string.
                            foreach (NewDataSet.ICMS60Row rowICMS60 in rowICMS.GetICMS60Rows())
                            {
                                // CST and orig are required for ICMS60.
                                objSQLEdit.Fd("icms_cst", rowICMS60.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS60.orig);
                                objSQLEdit.Fd("icms_modBC", "0");
                                // Every own and ST amount is written as 0 regardless of the XML.
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMS61
                            // ICMS61 carries only the retained single-phase quantity, rate and
                            // value.
                            foreach (NewDataSet.ICMS61Row rowICMS61 in rowICMS.GetICMS61Rows())
                            {
                                // orig and CST are required for ICMS61.
                                objSQLEdit.Fd("icms_orig", rowICMS61.orig);
                                objSQLEdit.Fd("icms_cst", rowICMS61.CST);

                                try
                                {
                                    // qBCMonoRet falls back to 0. Otherwise "50.0000" becomes
                                    // "50,0000".
                                    objSQLEdit.Fd("icms_qBCMonoRet", rowICMS61.qBCMonoRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_qBCMonoRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // adRemICMSRet falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_adRemICMSRet", rowICMS61.adRemICMSRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_adRemICMSRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // For vICMSMonoRet "7.25" the stored text is "7,25". Absent
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vICMSMonoRet", rowICMS61.vICMSMonoRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSMonoRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMS70
                            // ICMS70 combines the ICMS20 reduction fields with the ICMS10 ST
                            // fields.
                            foreach (NewDataSet.ICMS70Row rowICMS70 in rowICMS.GetICMS70Rows())
                            {
                                // CST and orig are required for ICMS70.
                                objSQLEdit.Fd("icms_cst", rowICMS70.CST);
                                objSQLEdit.Fd("icms_orig", rowICMS70.orig);

                                try
                                {
                                    objSQLEdit.Fd("icms_modBC", rowICMS70.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    // vBC falls back to 0. Otherwise "120.00" becomes "120,00".
                                    objSQLEdit.Fd("icms_vBc", rowICMS70.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pRedBC goes into icms_vRedBc. An absent value becomes 0.
                                    objSQLEdit.Fd("icms_vRedBc", rowICMS70.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS70.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMS70.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS70.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // modBCST is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBcSt", rowICMS70.modBCST);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBcSt", "");
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pMvast", rowICMS70.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMS70.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vBCST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vBCST", rowICMS70.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMS70.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMS70.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The Simples Nacional and retained-ST columns are zeroed for
                                // ICMS70.
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                try
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", rowICMS70.motDesICMS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", "");
                                }

                                try
                                {
                                    // vICMSDeson falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vICMSDeson", rowICMS70.vICMSDeson.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMS90
                            // ICMS90 is the catch-all group, so every own, ST and desoneration
                            // field is optional and read defensively.
                            foreach (NewDataSet.ICMS90Row rowICMS90 in rowICMS.GetICMS90Rows())
                            {
                                // The column is written as icms_ORIG here, while the other regions
                                // use icms_orig.
                                objSQLEdit.Fd("icms_ORIG", rowICMS90.orig);
                                // CST is required even in this catch-all group and has no
                                // fallback.
                                objSQLEdit.Fd("icms_cst", rowICMS90.CST);

                                try
                                {
                                    // modBC is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBC", rowICMS90.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    // vBC falls back to 0. Otherwise "300.00" becomes "300,00".
                                    objSQLEdit.Fd("icms_vBc", rowICMS90.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pRedBC goes into icms_vRedBc. An absent value becomes 0.
                                    objSQLEdit.Fd("icms_vRedBc", rowICMS90.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMS90.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMS90.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcms", rowICMS90.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // modBCST is a code, yet it also goes through the dot-to-comma
                                    // replacement, which leaves a value without dots unchanged.
                                    objSQLEdit.Fd("icms_modBcSt", rowICMS90.modBCST.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBcSt", "");
                                }

                                try
                                {
                                    // pMVAST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_pMvast", rowICMS90.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMS90.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vBCST", rowICMS90.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMS90.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMS90.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // Only the Simples Nacional and retained-ST columns are fixed.
                                // Every own and ST column has come from the XML or from a 0
                                // fallback.
                                objSQLEdit.Fd("icms_csosn", "");
                                objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                try
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", rowICMS90.motDesICMS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_motDesICMS", "");
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", rowICMS90.vICMSDeson.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSDeson", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN101
                            // The Simples Nacional groups set csosn instead of cst. CST is not
                            // written by these regions.
                            foreach (NewDataSet.ICMSSN101Row rowICMSSN101 in rowICMS.GetICMSSN101Rows())
                            {
                                // CSOSN and orig are required for ICMSSN101.
                                objSQLEdit.Fd("icms_csosn", rowICMSSN101.CSOSN);
                                objSQLEdit.Fd("icms_orig", rowICMSSN101.orig);

                                try
                                {
                                    // Both pCredSN spellings (icms_PCredsn and icms_pCredSN) are
                                    // used across regions for the credit rate column.
                                    objSQLEdit.Fd("icms_PCredsn", rowICMSSN101.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vCredICMSSN falls back to 0. Otherwise "2.56" becomes
                                    // "2,56".
                                    objSQLEdit.Fd("icms_vCredIcmsSN", rowICMSSN101.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The own-operation and ST columns are written as empty or 0 for
                                // ICMSSN101.
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN102
                            // ICMSSN102 carries only CSOSN and orig. Every amount is zeroed.
                            foreach (NewDataSet.ICMSSN102Row rowICMSSN102 in rowICMS.GetICMSSN102Rows())
                            {
                                // CSOSN and orig are required for ICMSSN102.
                                objSQLEdit.Fd("icms_csosn", rowICMSSN102.CSOSN);
                                objSQLEdit.Fd("icms_orig", rowICMSSN102.orig);
                                // The credit rate uses the same icms_PCredsn spelling as
                                // ICMSSN101, and 0 is written because this group has no credit.
                                objSQLEdit.Fd("icms_PCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN201
                            // In ICMSSN201, modBCST is read without a try block and is therefore
                            // required. The other ST fields and the credit fields default to 0.
                            foreach (NewDataSet.ICMSSN201Row rowICMSSN201 in rowICMS.GetICMSSN201Rows())
                            {
                                // CSOSN and orig are required for ICMSSN201.
                                objSQLEdit.Fd("icms_csosn", rowICMSSN201.CSOSN);
                                objSQLEdit.Fd("icms_orig", rowICMSSN201.orig);
                                objSQLEdit.Fd("icms_modBcSt", rowICMSSN201.modBCST);

                                try
                                {
                                    objSQLEdit.Fd("icms_pMvast", rowICMSSN201.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMSSN201.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vBCST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vBCST", rowICMSSN201.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMSSN201.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMSSN201.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // This group writes the credit rate as icms_pCredsn. For
                                    // example, "1.25" becomes "1,25", and an absent value becomes
                                    // 0.
                                    objSQLEdit.Fd("icms_pCredsn", rowICMSSN201.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vCredIcmsSN", rowICMSSN201.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // The own-operation columns are written as empty or 0 for
                                // ICMSSN201.
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN202
                            // ICMSSN202 has ST but no credit, so the credit columns are zeroed.
                            foreach (NewDataSet.ICMSSN202Row rowICMSSN202 in rowICMS.GetICMSSN202Rows())
                            {
                                // orig and CSOSN are required for ICMSSN202.
                                objSQLEdit.Fd("icms_orig", rowICMSSN202.orig);
                                objSQLEdit.Fd("icms_csosn", rowICMSSN202.CSOSN);
                                // modBCST is required here as well, with no fallback.
                                objSQLEdit.Fd("icms_modBcSt", rowICMSSN202.modBCST);

                                try
                                {
                                    objSQLEdit.Fd("icms_pMvast", rowICMSSN202.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    // Here the fallback passes the integer 0 rather than the
                                    // string "0" used elsewhere.
                                    objSQLEdit.Fd("icms_pMvast", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMSSN202.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vBCST", rowICMSSN202.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    // vBCST also falls back to the integer 0 rather than the
                                    // string "0".
                                    objSQLEdit.Fd("icms_vBCST", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMSSN202.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMSSN202.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // This group has no credit, so the credit rate and value are
                                // written as 0.
                                objSQLEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN500
                            // ICMSSN500 reports ST already retained, so only vBCSTRet and
                            // vICMSSTRet are read.
                            foreach (NewDataSet.ICMSSN500Row rowICMSSN500 in rowICMS.GetICMSSN500Rows())
                            {
                                // orig and CSOSN are required for ICMSSN500.
                                objSQLEdit.Fd("icms_orig", rowICMSSN500.orig);
                                objSQLEdit.Fd("icms_csosn", rowICMSSN500.CSOSN);


                                try
                                {
                                    // For vBCSTRet "80.00" the stored text is "80,00". Absent
                                    // becomes 0.
                                    objSQLEdit.Fd("icms_vBCSTRet", rowICMSSN500.vBCSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMSSTRet falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vICMSSTRet", rowICMSSN500.vICMSSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // Every column other than the retained ST values is written as
                                // empty or 0 for ICMSSN500.
                                objSQLEdit.Fd("icms_modBcSt", "");
                                objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_modBC", "");
                                objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSSN900
                            // ICMSSN900 may carry any own, ST and credit field, all optional. A
                            // missing modBCST is stored as "0" here instead of an empty string.
                            foreach (NewDataSet.ICMSSN900Row rowICMSSN900 in rowICMS.GetICMSSN900Rows())
                            {
                                // orig and CSOSN are required for ICMSSN900.
                                objSQLEdit.Fd("icms_orig", rowICMSSN900.orig);
                                objSQLEdit.Fd("icms_csosn", rowICMSSN900.CSOSN);

                                try
                                {
                                    // modBC is stored as read and becomes an empty string when
                                    // absent.
                                    objSQLEdit.Fd("icms_modBC", rowICMSSN900.modBC);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBC", "");
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vBc", rowICMSSN900.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vRedBc", rowICMSSN900.pRedBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcms", rowICMSSN900.pICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    dpICMS = System.Convert.ToDecimal(rowICMSSN900.pICMS.Replace(".", ","));
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vICMS falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vIcms", rowICMSSN900.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_modBcSt", rowICMSSN900.modBCST);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_modBcSt", "0");
                                }

                                try
                                {
                                    // pMVAST falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_pMvast", rowICMSSN900.pMVAST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", rowICMSSN900.pRedBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vBCST", rowICMSSN900.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", rowICMSSN900.pICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", rowICMSSN900.vICMSST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pCredSN falls back to 0. Otherwise "3.00" becomes "3,00".
                                    objSQLEdit.Fd("icms_pCredsn", rowICMSSN900.pCredSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_pCredsn", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vCredICMSSN falls back to 0 when absent.
                                    objSQLEdit.Fd("icms_vCredIcmsSN", rowICMSSN900.vCredICMSSN.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                // Only the retained-ST columns are fixed at 0 for ICMSSN900.
                                objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                bGravado = true;
                            }

                            #endregion

                            #region ICMSST
                            // ICMSST is handled only when no other group set bGravado. When it is
                            // the only group, it fills CST, orig and the retained ST values, with
                            // everything else zeroed.
                            if (!bGravado)
                            {
                                // Worked case: an ICMS element that holds only an ICMSST group
                                // runs zero iterations in every region above. bGravado stays
                                // false, and this loop fills the row.
                                foreach (NewDataSet.ICMSSTRow rowICMSST in rowICMS.GetICMSSTRows())
                                {
                                    // CST and orig are required for ICMSST.
                                    objSQLEdit.Fd("icms_cst", rowICMSST.CST);
                                    objSQLEdit.Fd("icms_orig", rowICMSST.orig);
                                    // modBC is "0" here, as in ICMS60, rather than an empty
                                    // string.
                                    objSQLEdit.Fd("icms_modBC", "0");
                                    objSQLEdit.Fd("icms_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_vRedBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_pIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_vIcms", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_modBcSt", "");
                                    objSQLEdit.Fd("icms_pMvast", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_pRedBcSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_vBCST", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_pIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_vIcmsSt", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_csosn", "");
                                    objSQLEdit.Fd("icms_pCredSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    objSQLEdit.Fd("icms_vCredIcmsSN", "0", SQLEdit.eSQLEdit_DataType.Numerico);

                                    try
                                    {
                                        // vBCSTRet falls back to 0. Otherwise "60.00" becomes
                                        // "60,00".
                                        objSQLEdit.Fd("icms_vBCSTRet", rowICMSST.vBCSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    }
                                    catch
                                    {
                                        objSQLEdit.Fd("icms_vBCSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    }

                                    try
                                    {
                                        objSQLEdit.Fd("icms_vICMSSTRet", rowICMSST.vICMSSTRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                    }
                                    catch
                                    {
                                        objSQLEdit.Fd("icms_vICMSSTRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                    }
                                }
                            }

                            #endregion

                            // One NFE_ICMS row per ICMS element. If no group matched and there was
                            // no ICMSST either, the row is inserted with only icms_prod_id set.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }

                        // One NFE_IPI row per IPI element. Only one of IPINT or IPITrib is
                        // expected to fill the CST and value columns.
                        foreach (NewDataSet.IPIRow rowIpi in rowImp.GetIPIRows())
                        {
                            // Opens the NFE_IPI row. The common IPI fields are set first, and the
                            // IPINT or IPITrib region then adds CST and amounts.
                            objSQLEdit.AddNew("NFE_IPI", SQLEdit.eType.Insert);
                            // ipi_prod_id links the IPI row to the product.
                            objSQLEdit.Fd("ipi_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                            // clEnq is always stored as "0" and is not read from the XML.
                            objSQLEdit.Fd("ipi_clEnq", "0");

                            try
                            {
                                // CNPJProd is optional and becomes an empty string when absent.
                                objSQLEdit.Fd("ipi_CnpjProd", rowIpi.CNPJProd);
                            }
                            catch
                            {
                                objSQLEdit.Fd("ipi_CnpjProd", "");
                            }

                            try
                            {
                                // cSelo is optional and becomes an empty string when absent.
                                objSQLEdit.Fd("ipi_cSelo", rowIpi.cSelo);
                            }
                            catch
                            {
                                objSQLEdit.Fd("ipi_cSelo", "");
                            }

                            try
                            {
                                // A missing enquadramento code defaults to "00".
                                objSQLEdit.Fd("ipi_cEnq", rowIpi.cEnq);
                            }
                            catch
                            {
                                objSQLEdit.Fd("ipi_cEnq", "00");
                            }

                            try
                            {
                                // qSelo is stored as read, without the dot replacement, and
                                // becomes an empty string when absent.
                                objSQLEdit.Fd("ipi_qSelo", rowIpi.qSelo);
                            }
                            catch
                            {
                                objSQLEdit.Fd("ipi_qSelo", "");
                            }

                            #region IPINT
                            // Untaxed IPI (IPINT) carries only CST, so base, rate, value and unit
                            // fields are zeroed.
                            foreach (NewDataSet.IPINTRow rowIPInt in rowIpi.GetIPINTRows())
                            {
                                // CST is required for IPINT.
                                objSQLEdit.Fd("ipi_cst", rowIPInt.CST);
                                // Base, rate, value and unit columns are all written as 0 for
                                // IPINT.
                                objSQLEdit.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                objSQLEdit.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                            }

                            #endregion

                            #region IPITrib
                            // Taxed IPI is computed either by rate over vBC or by quantity times
                            // unit value. The fields of whichever form is absent fall back to 0.
                            foreach (NewDataSet.IPITribRow rowIPItrib in rowIpi.GetIPITribRows())
                            {
                                // CST is required for IPITrib.
                                objSQLEdit.Fd("ipi_cst", rowIPItrib.CST);

                                try
                                {
                                    // For vBC "200.00" the stored text is "200,00". It becomes 0
                                    // when absent, which is what a quantity-based IPI yields.
                                    objSQLEdit.Fd("ipi_vBc", rowIPItrib.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("ipi_vBc", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // pIPI falls back to 0, which is the case for the quantity
                                    // form.
                                    objSQLEdit.Fd("ipi_pIpi", rowIPItrib.pIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("ipi_pIpi", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vIPI falls back to 0. Otherwise "10.00" becomes "10,00".
                                    objSQLEdit.Fd("ipi_vIpi", rowIPItrib.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("ipi_vIpi", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // qUnid falls back to 0, which is the case for the rate form.
                                    objSQLEdit.Fd("ipi_qUnid", rowIPItrib.qUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("ipi_qUnid", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }

                                try
                                {
                                    // vUnid falls back to 0 when absent.
                                    objSQLEdit.Fd("ipi_VUnid", rowIPItrib.vUnid.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("ipi_VUnid", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                                }
                            }

                            #endregion

                            // The IPI statement is sent once per IPI element. An IPI element with
                            // neither IPINT nor IPITrib still inserts a row carrying only the
                            // common fields.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }

                        // One NFE_pis row per PIS element, filled from whichever of Aliq, Qtde, NT
                        // or Outr is present.
                        foreach (NewDataSet.PISRow rowPIS in rowImp.GetPISRows())
                        {
                            // Opens the PIS row. The four regions below add CST and amounts from
                            // whichever group the element holds.
                            objSQLEdit.AddNew("NFE_pis", SQLEdit.eType.Insert);
                            // pis_prod_id links the PIS row to the product.
                            objSQLEdit.Fd("pis_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);

                            #region PISAliq
                            foreach (NewDataSet.PISAliqRow rowPISaliq in rowPIS.GetPISAliqRows())
                            {
                                // CST is required for PISAliq.
                                objSQLEdit.Fd("pis_cst", rowPISaliq.CST);

                                try
                                {
                                    // The PIS values are passed as read, with the dot, and without
                                    // the Numerico type, unlike the ICMS and IPI amounts.
                                    objSQLEdit.Fd("pis_vBc", rowPISaliq.vBC);
                                }
                                catch
                                {
                                    // The fallback is the string "0" without a type, which matches
                                    // how the XML values are passed in this table.
                                    objSQLEdit.Fd("pis_vBc", "0");
                                }

                                try
                                {
                                    // pPIS is passed as read, so "1.6500" stays "1.6500". An
                                    // absent value becomes "0".
                                    objSQLEdit.Fd("pis_pPis", rowPISaliq.pPIS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_pPis", "0");
                                }

                                try
                                {
                                    // vPIS falls back to "0". A present value keeps its dot, for
                                    // example "0.87".
                                    objSQLEdit.Fd("pis_vPis", rowPISaliq.vPIS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_vPis", "0");
                                }

                                // A rate-based PIS group has no quantity fields, so both are
                                // stored as "0".
                                objSQLEdit.Fd("pis_qBcProd", "0");
                                // vAliqProd is "0" for the rate form.
                                objSQLEdit.Fd("pis_vAliqProd", "0");
                            }

                            #endregion

                            #region PISQtde
                            foreach (NewDataSet.PISQtdeRow rowPISqtd in rowPIS.GetPISQtdeRows())
                            {
                                // CST is required for PISQtde. Base and rate are written as "0"
                                // because this form is based on quantity.
                                objSQLEdit.Fd("pis_cst", rowPISqtd.CST);
                                objSQLEdit.Fd("pis_vBc", "0");
                                objSQLEdit.Fd("pis_pPis", "0");

                                try
                                {
                                    // qBCProd is passed as read and falls back to "0".
                                    objSQLEdit.Fd("pis_qBcProd", rowPISqtd.qBCProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_qBcProd", "0");
                                }

                                try
                                {
                                    // vAliqProd is passed as read and falls back to "0".
                                    objSQLEdit.Fd("pis_vAliqProd", rowPISqtd.vAliqProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_vAliqProd", "0");
                                }

                                try
                                {
                                    // vPIS falls back to "0" when absent.
                                    objSQLEdit.Fd("pis_vPis", rowPISqtd.vPIS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_vPis", "0");
                                }
                            }

                            #endregion

                            #region PISNT
                            // Untaxed PIS carries only CST. Every amount is stored as "0".
                            foreach (NewDataSet.PISNTRow rowPISnt in rowPIS.GetPISNTRows())
                            {
                                // CST is required for PISNT.
                                objSQLEdit.Fd("pis_cst", rowPISnt.CST);
                                objSQLEdit.Fd("pis_vBc", "0");
                                objSQLEdit.Fd("pis_pPis", "0");
                                objSQLEdit.Fd("pis_vPis", "0");
                                objSQLEdit.Fd("pis_qBcProd", "0");
                                objSQLEdit.Fd("pis_vAliqProd", "0");
                            }

                            #endregion

                            #region PISOutr
                            // For PISOutr only the quantity form and vPIS are read. The base and
                            // rate columns are always "0", even when the XML gives them.
                            foreach (NewDataSet.PISOutrRow rowPISotr in rowPIS.GetPISOutrRows())
                            {
                                objSQLEdit.Fd("pis_cst", rowPISotr.CST);

                                try
                                {
                                    // qBCProd is passed as read and falls back to "0".
                                    objSQLEdit.Fd("pis_qBcProd", rowPISotr.qBCProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_qBcProd", "0");
                                }

                                try
                                {
                                    objSQLEdit.Fd("pis_vAliqProd", rowPISotr.vAliqProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_vAliqProd", "0");
                                }

                                try
                                {
                                    // vPIS is passed as read and falls back to "0".
                                    objSQLEdit.Fd("pis_vPis", rowPISotr.vPIS);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("pis_vPis", "0");
                                }

                                objSQLEdit.Fd("pis_vBc", "0");
                                objSQLEdit.Fd("pis_pPis", "0");
                            }

                            #endregion

                            // The PIS statement is sent once per PIS element. Without a matching
                            // group, the row carries only pis_prod_id.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }

                        // One NFE_cofins row per COFINS element, following the same group layout
                        // as PIS.
                        foreach (NewDataSet.COFINSRow rowCOFINS in rowImp.GetCOFINSRows())
                        {
                            // Opens the COFINS row. The regions below add CST and amounts.
                            objSQLEdit.AddNew("NFE_cofins", SQLEdit.eType.Insert);
                            // cofins_prod_id links the COFINS row to the product.
                            objSQLEdit.Fd("cofins_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);

                            #region COFINSAliq
                            foreach (NewDataSet.COFINSAliqRow rowCOFINSaliq in rowCOFINS.GetCOFINSAliqRows())
                            {
                                // CST is required for COFINSAliq.
                                objSQLEdit.Fd("cofins_cst", rowCOFINSaliq.CST);
                                // The COFINSAliq fields are read without a try block, so a rate
                                // group missing any of them stops the import.
                                objSQLEdit.Fd("cofins_vBc", rowCOFINSaliq.vBC);
                                // pCOFINS is passed as read with its dot, for example "7.6000".
                                objSQLEdit.Fd("cofins_pCofins", rowCOFINSaliq.pCOFINS);
                                objSQLEdit.Fd("cofins_vCofins", rowCOFINSaliq.vCOFINS);
                                // The quantity columns are written as the string "0" in this
                                // region.
                                objSQLEdit.Fd("cofins_qBcProd", "0");
                                objSQLEdit.Fd("cofins_vAliqProd", "0");
                            }
                            #endregion

                            #region COFINSQtde
                            foreach (NewDataSet.COFINSQtdeRow rowCOFINSqtd in rowCOFINS.GetCOFINSQtdeRows())
                            {
                                // CST is required for COFINSQtde.
                                objSQLEdit.Fd("cofins_cst", rowCOFINSqtd.CST);
                                // Absent columns here are passed as the integer 0, where the PIS
                                // regions pass the string "0".
                                objSQLEdit.Fd("cofins_vBc", 0);
                                objSQLEdit.Fd("cofins_pCofins", 0);
                                // vCOFINS, qBCProd and vAliqProd are read without a fallback, so a
                                // quantity group missing any of them stops the import.
                                objSQLEdit.Fd("cofins_vCofins", rowCOFINSqtd.vCOFINS);
                                objSQLEdit.Fd("cofins_qBcProd", rowCOFINSqtd.qBCProd);
                                objSQLEdit.Fd("cofins_vAliqProd", rowCOFINSqtd.vAliqProd);
                            }

                            #endregion

                            #region COFINSNT
                            foreach (NewDataSet.COFINSNTRow rowCOFINSnt in rowCOFINS.GetCOFINSNTRows())
                            {
                                // CST is required for COFINSNT. Every amount is written as the
                                // integer 0.
                                objSQLEdit.Fd("cofins_cst", rowCOFINSnt.CST);
                                objSQLEdit.Fd("cofins_vBc", 0);
                                objSQLEdit.Fd("cofins_pCofins", 0);
                                objSQLEdit.Fd("cofins_vCofins", 0);
                                objSQLEdit.Fd("cofins_qBcProd", 0);
                                objSQLEdit.Fd("cofins_vAliqProd", 0);
                            }

                            #endregion

                            #region COFINSOutr
                            foreach (NewDataSet.COFINSOutrRow rowCOFINSotr in rowCOFINS.GetCOFINSOutrRows())
                            {
                                objSQLEdit.Fd("cofins_cst", rowCOFINSotr.CST);
                                // For COFINSOutr the base and rate are always 0. Only vCOFINS and
                                // the quantity fields are read, and vCOFINS is required.
                                objSQLEdit.Fd("cofins_vBc", 0);
                                objSQLEdit.Fd("cofins_pCofins", 0);
                                objSQLEdit.Fd("cofins_vCofins", rowCOFINSotr.vCOFINS);
                                try
                                {
                                    // qBCProd falls back to the string "0" when absent.
                                    objSQLEdit.Fd("cofins_qBcProd", rowCOFINSotr.qBCProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("cofins_qBcProd", "0");
                                }

                                try
                                {
                                    // vAliqProd falls back to the string "0" when absent.
                                    objSQLEdit.Fd("cofins_vAliqProd", rowCOFINSotr.vAliqProd);
                                }
                                catch
                                {
                                    objSQLEdit.Fd("cofins_vAliqProd", "0");
                                }
                            }

                            #endregion

                            // The COFINS statement is sent once per COFINS element.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }

                        // Import duty appears only on imported items. All four values are required
                        // and are passed as read.
                        foreach (NewDataSet.IIRow rowII in rowImp.GetIIRows())
                        {
                            // Opens the NFE_II row.
                            objSQLEdit.AddNew("NFE_II", SQLEdit.eType.Insert);
                            // The link column is written as II_prod_id and points to the product.
                            objSQLEdit.Fd("II_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                            objSQLEdit.Fd("ii_vBc", rowII.vBC);
                            // vDespAdu is passed as read with its dot, for example "150.00" stays
                            // "150.00".
                            objSQLEdit.Fd("ii_vDespAdu", rowII.vDespAdu);
                            objSQLEdit.Fd("ii_vIOF", rowII.vIOF);
                            objSQLEdit.Fd("ii_vII", rowII.vII);
                            // The II statement is sent once per II element.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }

                        // One ISSQN row per service item. cSitTrib is always stored empty.
                        foreach (NewDataSet.ISSQNRow rowISSQN in rowImp.GetISSQNRows())
                        {
                            // Opens the NFE_issqn row.
                            objSQLEdit.AddNew("NFE_issqn", SQLEdit.eType.Insert);
                            // issqn_prod_id links the ISSQN row to the product.
                            objSQLEdit.Fd("issqn_prod_id", sProd_Id, SQLEdit.eSQLEdit_DataType.Numerico);
                            // vBC, vAliq and vISSQN are required and are passed as read with their
                            // dots.
                            objSQLEdit.Fd("issqn_vBC", rowISSQN.vBC);
                            objSQLEdit.Fd("issqn_vAliq", rowISSQN.vAliq);
                            objSQLEdit.Fd("issqn_vIssqn", rowISSQN.vISSQN);
                            // cMunFG and cListServ are required and have no fallback.
                            objSQLEdit.Fd("issqn_cMunFg", rowISSQN.cMunFG);
                            objSQLEdit.Fd("issqn_cListServ", rowISSQN.cListServ);
                            // The cSitTrib column is always written as an empty string, whatever
                            // the XML holds.
                            objSQLEdit.Fd("issqn_cSitTrib", string.Empty);
                            // The ISSQN statement is sent once per ISSQN element.
                            objSQLEdit.CreateSQL();
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }
                    }
                }
            }
            // Additional information is walked, but nothing is written for it.
            foreach (NewDataSet.infAdicRow rowInfAdic in rowInfNFe.GetinfAdicRows())
            {
            }

            // One NFE_transp row per transp element. modFrete is the only required field.
            foreach (NewDataSet.transpRow rowTransp in rowInfNFe.GettranspRows())
            {
                // Opens the transport row. The carrier columns from the loop below join it before
                // it is sent.
                objSQLEdit.AddNew("NFE_transp", SQLEdit.eType.Insert);
                // The header id is passed here without the Numerico type used for the other
                // foreign keys.
                objSQLEdit.Fd("transp_ide_id", sIDE_Id);
                objSQLEdit.Fd("transp_ModFret", rowTransp.modFrete);
                // A transp without a transporta element writes only transp_ide_id and
                // transp_ModFret.
                foreach (NewDataSet.transportaRow rowTransportadora in rowTransp.GettransportaRows())
                {
                    try
                    {
                        // The carrier identifier tries CPF, then CNPJ, then an empty string, so a
                        // carrier without either still gets a row.
                        objSQLEdit.Fd("transp_CNPJ_CPF", rowTransportadora.CPF);
                    }
                    catch
                    {
                        try
                        {
                            // Reached after the CPF read failed, so a carrier identified by CNPJ
                            // stores its CNPJ here.
                            objSQLEdit.Fd("transp_CNPJ_CPF", rowTransportadora.CNPJ);
                        }
                        catch
                        {
                            // A carrier with neither CPF nor CNPJ stores an empty identifier.
                            objSQLEdit.Fd("transp_CNPJ_CPF", "");
                        }
                    }

                    try
                    {
                        // IE is optional and becomes an empty string when absent.
                        objSQLEdit.Fd("transp_IE", rowTransportadora.IE);
                    }
                    catch
                    {
                        objSQLEdit.Fd("transp_IE", "");
                    }

                    try
                    {
                        // The XML escape "&amp;" is turned back into "&", then the first 60
                        // characters are kept and trimmed. For example, "A &amp; B Transportes"
                        // becomes "A & B Transportes". A null xNome falls back to an empty string.
                        objSQLEdit.Fd("transp_xnome", Texto.Pegar_Esquerda(rowTransportadora.xNome.Replace("&amp;","&"), 60).Trim());
                    }
                    catch
                    {
                        objSQLEdit.Fd("transp_xnome", "");
                    }

                    try
                    {
                        // xEnder is stored as read, with no entity replacement and no length cut,
                        // and becomes an empty string when absent.
                        objSQLEdit.Fd("transp_xEnder", rowTransportadora.xEnder);
                    }
                    catch
                    {
                        objSQLEdit.Fd("transp_xEnder", "");
                    }

                    try
                    {
                        // xMun is optional and becomes an empty string when absent.
                        objSQLEdit.Fd("transp_xMun", rowTransportadora.xMun);
                    }
                    catch
                    {
                        objSQLEdit.Fd("transp_xMun", "");
                    }

                    try
                    {
                        // UF is optional and becomes an empty string when absent.
                        objSQLEdit.Fd("transp_UF", rowTransportadora.UF);
                    }
                    catch
                    {
                        objSQLEdit.Fd("transp_UF", "");
                    }
                }

                // Vehicle and volume rows are walked, but nothing from them is stored.
                foreach (NewDataSet.veicTranspRow rowVeicTransp in rowTransp.GetveicTranspRows())
                {
                }

                foreach (NewDataSet.volRow rowVol in rowTransp.GetvolRows())
                {
                }

                // The transport insert runs after the carrier loop, so the carrier columns are
                // part of the same row.
                objSQLEdit.CreateSQL();
                // The transport statement is sent once per transp element.
                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

            // The totals are written once per ICMSTot and once per ISSQNtot, each linked by the
            // header id.
            foreach (NewDataSet.totalRow rowTotal in rowInfNFe.GettotalRows())
            {
                // Each ICMSTot under total writes one NFE_TOTAL row.
                foreach (NewDataSet.ICMSTotRow rowICMSTot in rowTotal.GetICMSTotRows())
                {
                    // Opens the NFE_TOTAL row.
                    objSQLEdit.AddNew("NFE_TOTAL", SQLEdit.eType.Insert);
                    // total_ide_id is passed without the Numerico type, as transp_ide_id is.
                    objSQLEdit.Fd("total_ide_id", sIDE_Id);
                    // The main ICMSTot amounts are required. A missing one throws after all item
                    // rows have already been inserted.
                    objSQLEdit.Fd("total_vBC", rowICMSTot.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // For vICMS "18.00" the stored text is "18,00".
                    objSQLEdit.Fd("total_vIcms", rowICMSTot.vICMS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vBcST", rowICMSTot.vBCST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vST", rowICMSTot.vST.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // For vProd "52.50" the stored text is "52,50".
                    objSQLEdit.Fd("total_vProd", rowICMSTot.vProd.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vFrete", rowICMSTot.vFrete.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vSeg", rowICMSTot.vSeg.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // vDesc is required in the totals, unlike the per-item prod_vDesc, which falls
                    // back to 0.
                    objSQLEdit.Fd("total_vDesc", rowICMSTot.vDesc.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vII", rowICMSTot.vII.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vIPI", rowICMSTot.vIPI.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vPIS", rowICMSTot.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vCOFINS", rowICMSTot.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    objSQLEdit.Fd("total_vOutro", rowICMSTot.vOutro.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    // vNF is the last required total. For example, "60.25" is passed as "60,25".
                    objSQLEdit.Fd("total_vNF", rowICMSTot.vNF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    try
                    {
                        // The interstate FCP and ICMS shares and the single-phase totals were
                        // added to the layout later and may be absent. Each defaults to 0.
                        objSQLEdit.Fd("total_vFCPUFDest", rowICMSTot.vFCPUFDest.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        // An absent vFCPUFDest becomes 0.
                        objSQLEdit.Fd("total_vFCPUFDest", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vICMSUFDest falls back to 0 when absent.
                        objSQLEdit.Fd("total_vICMSUFDest", rowICMSTot.vICMSUFDest.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vICMSUFDest", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vICMSUFRemet falls back to 0 when absent.
                        objSQLEdit.Fd("total_vICMSUFRemet", rowICMSTot.vICMSUFRemet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vICMSUFRemet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vTotTrib falls back to 0, the same fallback as the per-item
                        // prod_vTotTrib.
                        objSQLEdit.Fd("total_vTotTrib", rowICMSTot.vTotTrib.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vTotTrib", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vICMSMono falls back to 0 when absent.
                        objSQLEdit.Fd("total_vICMSMono", rowICMSTot.vICMSMono.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vICMSMono", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vICMSMonoReten falls back to 0 when absent.
                        objSQLEdit.Fd("total_vICMSMonoReten", rowICMSTot.vICMSMonoReten.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vICMSMonoReten", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vICMSMonoRet falls back to 0 when absent.
                        objSQLEdit.Fd("total_vICMSMonoRet", rowICMSTot.vICMSMonoRet.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("total_vICMSMonoRet", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    // The totals statement is built once the required and optional totals are set.
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // The ISSQN totals exist only on notes with services. Their fields are optional
                // and default to 0.
                foreach (NewDataSet.ISSQNtotRow rowISStot in rowTotal.GetISSQNtotRows())
                {
                    // Opens the NFE_issqntot row.
                    objSQLEdit.AddNew("NFE_issqntot", SQLEdit.eType.Insert);
                    // isstot_ide_id is also passed without the Numerico type.
                    objSQLEdit.Fd("isstot_ide_id", sIDE_Id);
                    try
                    {
                        // For vServ "150.00" the stored text is "150,00". Absent becomes 0.
                        objSQLEdit.Fd("isstot_vServ", rowISStot.vServ.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("isstot_vServ", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vBC falls back to 0 when absent.
                        objSQLEdit.Fd("isstot_vBC", rowISStot.vBC.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("isstot_vBC", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vISS falls back to 0 when absent.
                        objSQLEdit.Fd("isstot_vISS", rowISStot.vISS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("isstot_vISS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vPIS falls back to 0 when absent.
                        objSQLEdit.Fd("isstot_vPIS", rowISStot.vPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("isstot_vPIS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    try
                    {
                        // vCOFINS falls back to 0 when absent.
                        objSQLEdit.Fd("isstot_vCOFINS", rowISStot.vCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                    }
                    catch
                    {
                        objSQLEdit.Fd("isstot_vCOFINS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                    }

                    // The retTrib withholdings are read from total, but they are written into the
                    // pending issqntot insert. Notes without ISSQNtot therefore never store them.
                    foreach (NewDataSet.retTribRow rowRetTrib in rowTotal.GetretTribRows())
                    {
                        try
                        {
                            // vRetPIS falls back to 0. With several retTrib rows, the last row's
                            // values remain in the pending issqntot row.
                            objSQLEdit.Fd("isstot_vRetPIS", rowRetTrib.vRetPIS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vRetPIS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vRetCOFINS falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vRetCOFINS", rowRetTrib.vRetCOFINS.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vRetCOFINS", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vRetCSLL falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vRetCSLL", rowRetTrib.vRetCSLL.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vRetCSLL", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vBCIRRF falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vBCIRRF", rowRetTrib.vBCIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vBCIRRF", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vIRRF falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vIRRF", rowRetTrib.vIRRF.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vIRRF", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vBCRetPrev falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vBCRetPrev", rowRetTrib.vBCRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vBCRetPrev", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }

                        try
                        {
                            // vRetPrev falls back to 0 when absent.
                            objSQLEdit.Fd("isstot_vRetPrev", rowRetTrib.vRetPrev.Replace(".", ","), SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                        catch
                        {
                            objSQLEdit.Fd("isstot_vRetPrev", "0", SQLEdit.eSQLEdit_DataType.Numerico);
                        }
                    }

                    // The issqntot statement is built after the retTrib loop so that the
                    // withholding columns are included.
                    objSQLEdit.CreateSQL();
                    // Sent once per ISSQNtot. This is the last insert before the method returns.
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
            }
        }

    }
}
