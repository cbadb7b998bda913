/*
 * Loads one NF-e XML file into a generated typed DataSet and copies the first note it finds into
 * relational tables, one INSERT at a time. Control runs top-down from the infNFe row through each
 * group of the note, and for every item through its product, import and tax groups. The nested
 * loops mirror the XML nesting. A single SQLEdit builder is the only shared state: each table
 * block opens it, adds columns, turns it into sql.SQL and executes it at once through the
 * connection. Nothing is batched, and rows written before an exception are not removed by this
 * method. Absent optional elements are mapped to defaults by try/catch around each typed property
 * read.
 */
using System;
using CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20;

namespace BriveVan.Objetos.NFe
{
    public partial class clsImportar_XML
    {
        /// <summary>
        /// Imports one NF-e file into the NFE_* tables, returning the header id in sIDE_Id. Inserts
        /// are executed one by one, as soon as each is built, in this order: NFE_IDE, NFE_EMIT,
        /// NFE_dest, NFE_nfref with NFE_refnf, then per item NFE_PROD, NFE_DI with NFE_ADI, and the
        /// tax tables, then NFE_transp, NFE_TOTAL and NFE_issqntot. A child row always comes after
        /// the row whose id it carries.
        /// </summary>
        public static void Importar_XML_400_RT(CALTARIX.ConexaoSqlClient objConexao, string sArquivo, out string sIDE_Id, eEscopo_Importacao Escopo)
        {
            // The header id is read once, before any insert, and never re-read. It becomes ide_id
            // of the NFE_IDE row and the link value written into the emit, dest, nfref, refnf,
            // prod, transp, total and issqntot rows. Because it is an out parameter assigned here,
            // the caller's variable already holds it if a later step throws.
            sIDE_Id = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_IDE", "Ide_id", 0);

            // One builder serves every insert in the import. Each table block runs AddNew, then Fd
            // calls, then CreateSQL, then Executar_Sql, and every Fd call in this method sits
            // between the AddNew and the CreateSQL of its own table. New fields must be added
            // inside that window, or they end up in a different statement.
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            // A new DataSet is built on every call, so no rows from an earlier import remain in
            // it. The relation and constraint settings below must all be applied before ReadXml.
            // Every group read later is reached from the loaded infNFe row through the generated
            // Get...Rows accessors. These return an empty array when the element is absent, so a
            // missing group just skips its loop.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet ds400 = new CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet();
            // gIBSMun takes part in two relations, one from gIBSCBS and one from gIBS. These
            // nesting flags have to be set before ReadXml, because while loading, the nested
            // relation decides which parent row a child element is linked to. With gIBSCBS_gIBSMun
            // nested and gIBS_gIBSMun not nested, gIBSMun rows are linked to their gIBSCBS row.
            // The IBS/CBS block reads them through exactly that link with GetgIBSMunRows. The
            // DataSet nests these relations this way by default; these lines only state it.
            ds400.Relations["gIBSCBS_gIBSMun"].Nested = true;
            // Relations are looked up by name. A name the DataSet does not define makes the
            // collection indexer return null, and this assignment then throws
            // NullReferenceException before the file is opened and before any insert.
            ds400.Relations["gIBS_gIBSMun"].Nested = false;
            // gCBS is nested under gIBSCBS for the same reason: the IBS/CBS block reaches it with
            // GetgCBSRows from the gIBSCBS row, so the link must exist when the file is loaded.
            ds400.Relations["gIBSCBS_gCBS"].Nested = true;
            
            // With constraints off, ReadXml fills the infNFe table and its related tables without
            // failing on unique or foreign keys the loaded data does not satisfy. Duplicate or
            // orphan rows are not rejected at load time. The loops below simply find whatever rows
            // each relation links.
            ds400.EnforceConstraints = false;
            // ReadXml takes sArquivo as a file path. A missing or unreadable file, or malformed
            // XML, throws here. The catch then retries once, right away, with the same argument
            // and no wait in between.
            try
            {
                // Processar o arquivo
                // Carrega o arquivo XML
                ds400.infNFe.ReadXml(sArquivo);
            }
            catch
            {
                // Se houver 'problemas' insiste...
                try
                {
                    // A second attempt reads the same file again. If it also fails, the exception
                    // goes to the caller. No insert in this method has been executed yet, so a
                    // read failure writes nothing through it.
                    ds400.infNFe.ReadXml(sArquivo);
                }
                catch
                {
                    //Erro não contingenciavel...
                    throw;
                }

            }

            // Declared outside the try so it can be used afterwards. The catch rethrows, so the
            // compiler knows it is assigned on every path that continues.
            NewDataSet.infNFeRow NFeUnica;            

      
            // Only the first infNFe row is imported, and any further infNFe in the file is
            // ignored. A file without one makes the indexer throw, and the exception is rethrown
            // before any insert runs.
            try
            {
                //Pega o primeiro item e so... por que sera sempre unico....
                NFeUnica = ds400.infNFe[0];
            }
            catch
            {
                // A throw with no operand rethrows the IndexOutOfRangeException raised by the row
                // indexer, keeping its original stack trace. The caller sees the empty-table
                // failure itself.
                throw;
            }

            // tabela nfe_ide
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ideRow ideR in NFeUnica.GetideRows())
            {
                // There is normally one ide. If the file held several, each would produce an
                // NFE_IDE insert with the same ide_id, because sIDE_Id is not read again. With no
                // ide element at all, no header row is written, yet the blocks below still write
                // child rows carrying sIDE_Id.
                sql.AddNew("NFE_IDE", CALTARIX.SQLEdit.eType.Insert);
                sql.Fd("ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                // Chave Acesso não vem com a tradução
                if (!string.IsNullOrWhiteSpace(NFeUnica.Id))
                {
                    try
                    {
                        // The Id attribute is taken as a 3-character prefix followed by the
                        // 44-character access key. For a 47-character Id, Substring(3, 44) returns
                        // characters 4 to 47. An Id shorter than 47 characters makes Substring
                        // throw ArgumentOutOfRangeException. That exception is caught below and
                        // the key is stored empty instead of failing the import.
                        sql.Fd("ide_chave_acesso", NFeUnica.Id.Substring(3, 44), CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        // An Id longer than 47 characters does not reach this fallback. For a
                        // 50-character Id, Substring(3, 44) still returns characters 4 to 47, and
                        // the last three are dropped without error.
                        sql.Fd("ide_chave_acesso", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }
                }
                else
                    sql.Fd("ide_chave_acesso", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                // Fim Chave Acesso

                sql.Fd("ide_cUF", ideR.cUF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                // cUF through procEmi, except the guarded fields, are read without guards. A
                // missing one throws before the header insert runs, so nothing is written for the
                // note.
                sql.Fd("ide_cNF", ideR.cNF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_natOp", ideR.natOp, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_indPag", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text); //Campo começa como '' sem valor, Não gera valor padrão.
                sql.Fd("ide_mod", ideR.mod, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_serie", ideR.serie, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_nNf", ideR.nNF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                // The entry date is not in the file. It starts equal to the emission date dhEmi.
                sql.Fd("ide_dEmi", ideR.dhEmi, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                sql.Fd("ide_data_entrada", ideR.dhEmi, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                // Typed DataSet properties throw StrongTypingException when their column holds
                // DBNull, which is what an element absent from the XML becomes. Every try/catch
                // around a field in this method turns that exception into a default value. A
                // property read without such a guard, like dhEmi above, stops the import when its
                // element is missing.
                try
                {
                    sql.Fd("ide_dSaiEnt_hSaiEnt", ideR.dhSaiEnt, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                }

                catch
                {
                    // When dhSaiEnt is absent, the literal null is passed with the Misc type
                    // instead of a Date. dhCont below and nAdicao in NFE_ADI use the same pattern.
                    sql.Fd("ide_dSaiEnt_hSaiEnt", "null", CALTARIX.SQLEdit.eSQLEdit_DataType.Misc);
                }
                sql.Fd("ide_tpNf", ideR.tpNF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_cMunFG", ideR.cMunFG, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_tpEmis", ideR.tpEmis, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                try
                {
                    sql.Fd("ide_cDv", ideR.cDV, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    // A missing cDV is stored empty. The access key column above is filled on its
                    // own, so the two columns are never compared or derived from each other.
                    sql.Fd("ide_cDv", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }
                sql.Fd("ide_finNfe", ideR.finNFe, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                sql.Fd("ide_procEmi", ideR.procEmi, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                try
                {
                    // dhCont is present only on some notes and follows the same null rule as
                    // dhSaiEnt.
                    sql.Fd("ide_dhCont", ideR.dhCont, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                }

                catch
                {
                    sql.Fd("ide_dhCont", "null", CALTARIX.SQLEdit.eSQLEdit_DataType.Misc);
                }

                try
                {
                    sql.Fd("ide_xJust", ideR.xJust, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("ide_xJust", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                // Every note imported through this method is stored with ide_TIPO_NOTA "0".
                sql.Fd("ide_TIPO_NOTA", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                sql.CreateSQL();
                // From here on, this header row stays written. A later exception leaves it in
                // place, because nothing in this method deletes rows it has already executed.
                objConexao.Executar_Sql(sql.SQL);
            }


            // tabela nfe_emit
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.emitRow emitR in NFeUnica.GetemitRows())
            {
                // Each emit element opens its own NFE_EMIT insert. Here and in NFE_dest the note
                // id is passed with the Number type. NFE_transp, NFE_TOTAL and NFE_issqntot pass
                // the same string with the Text type.
                sql.AddNew("NFE_EMIT", CALTARIX.SQLEdit.eType.Insert);
                sql.Fd("emit_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                // CPF is tried first and, when it is absent, CNPJ is used. The CNPJ read has no
                // guard of its own. An emitter with neither element stops the import here, after
                // the NFE_IDE row has already been executed.
                try
                {
                    sql.Fd("emit_CNPJ_CPF", emitR.CPF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_CNPJ_CPF", emitR.CNPJ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                // xNome has no guard. An emitter without it stops the import after NFE_IDE was
                // executed. The emit_xFant fallback below reads the same property.
                sql.Fd("emit_xNome", emitR.xNome, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                // Nome fantasia nem sempre vem preenchida...

                try
                {
                    // Without a trade name, the legal name xNome is stored in emit_xFant, so this
                    // column always receives a value.
                    sql.Fd("emit_xFant", emitR.xFant, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_xFant", emitR.xNome, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                // Address fields go into the same NFE_EMIT insert. Without an enderEmit element,
                // none of the emit_ address columns is set here.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderEmitRow endEmit in emitR.GetenderEmitRows())
                {
                    // xLgr, nro, xBairro, cMun, xMun, UF and CEP are read without guards. An
                    // enderEmit missing any of them stops the import before this emitter row is
                    // executed, with NFE_IDE already written.
                    sql.Fd("emit_Lgr", endEmit.xLgr, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("emit_Nro", endEmit.nro, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    try
                    {
                        sql.Fd("emit_Cpl", endEmit.xCpl, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("emit_Cpl", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    sql.Fd("emit_xBairro", endEmit.xBairro, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("emit_cMun", endEmit.cMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("emit_xMun", endEmit.xMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("emit_Uf", endEmit.UF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("emit_Cep", endEmit.CEP, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    try
                    {
                        // When cPais is absent, the fixed text "1058" is written, and xPais below
                        // falls back to "BRASIL" the same way. The two guards are separate. A file
                        // that gives only one of the two elements gets the other from its
                        // fallback, whatever the given one holds.
                        sql.Fd("emit_cPais", endEmit.cPais, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        //Preenche para não da erro, por que é obrigatório...
                        sql.Fd("emit_cPais", "1058", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("emit_xPais", endEmit.xPais, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        //Preenche para não da erro, por que é obrigatório...
                        sql.Fd("emit_xPais", "BRASIL", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        // The emitter's phone is taken from the address row enderEmit. It is
                        // written only when an enderEmit element exists.
                        sql.Fd("emit_xFone", endEmit.fone, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("emit_xFone", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }
                }

                // IE, IEST, IM, CNAE and CRT each fall back to an empty string. A missing CRT is
                // stored as "" rather than stopping the import.
                try
                {
                    sql.Fd("emit_IE", emitR.IE, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_IE", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    sql.Fd("emit_IEST", emitR.IEST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_IEST", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    sql.Fd("emit_IM", emitR.IM, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_IM", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    sql.Fd("emit_CNAE", emitR.CNAE, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_CNAE", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    // No later block reads CRT. The ICMS group of each item is stored as the file
                    // gives it, whatever CRT holds.
                    sql.Fd("emit_CRT", emitR.CRT, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("emit_CRT", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                sql.CreateSQL();
                // Executed only after the address loop and the fields that follow it, so every
                // emitter column goes into a single statement.
                objConexao.Executar_Sql(sql.SQL);


            }

            // tabela nfe_dest
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.destRow destR in NFeUnica.GetdestRows())
            {
                // A note without dest writes no NFE_dest row, and no other block depends on one.
                // The loops below link through sIDE_Id, not through a recipient id.
                sql.AddNew("NFE_dest", CALTARIX.SQLEdit.eType.Insert);
                sql.Fd("dest_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                // For the recipient the fallback chain ends in an empty string. A recipient with
                // neither CPF nor CNPJ is still stored, with dest_CNPJ_CPF empty. The emitter
                // block has no such last step.
                try
                {
                    sql.Fd("dest_CNPJ_CPF", destR.CPF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    try
                    {
                        sql.Fd("dest_CNPJ_CPF", destR.CNPJ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_CNPJ_CPF", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }
                }

                // xNome is read without a guard. A dest element with no name stops the import
                // after NFE_IDE and NFE_EMIT were executed, even though the CPF and CNPJ chain
                // above never throws.
                sql.Fd("dest_xNome", destR.xNome, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                // The recipient's trade-name column is filled from xNome. No separate trade name
                // is read for the recipient.
                sql.Fd("dest_xFant", destR.xNome, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);



                // As for the emitter, the address columns join the NFE_dest insert and stay unset
                // when enderDest is absent.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderDestRow endDest in destR.GetenderDestRows())
                {
                    // Inside enderDest, xLgr, xBairro, cMun, xMun and UF are read without guards,
                    // while the other address fields fall back to an empty string. A missing
                    // required field stops the import before the NFE_dest row is executed.
                    sql.Fd("dest_Lgr", endDest.xLgr, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    // The recipient's number is optional here, while the emitter's nro is read
                    // without a guard.
                    try
                    {
                        sql.Fd("dest_Nro", endDest.nro, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_Nro", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("dest_Cpl", endDest.xCpl, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_Cpl", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    sql.Fd("dest_xBairro", endDest.xBairro, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("dest_cMun", endDest.cMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("dest_xMun", endDest.xMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("dest_Uf", endDest.UF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    // The recipient's CEP is optional. The emitter's CEP is read without a guard
                    // and is required.
                    try
                    {
                        sql.Fd("dest_Cep", endDest.CEP, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_Cep", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    // For the recipient, cPais and xPais fall back to an empty string. The emitter
                    // uses fixed defaults instead.
                    try
                    {
                        sql.Fd("dest_cPais", endDest.cPais, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_cPais", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("dest_xPais", endDest.xPais, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_xPais", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("dest_xFone", endDest.fone, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("dest_xFone", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                }

                try
                {
                    // IE, ISUF and email are read from dest itself, after the address loop. They
                    // are added to the NFE_dest insert even when enderDest is absent.
                    sql.Fd("dest_IE", destR.IE, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("dest_IE", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    sql.Fd("dest_ISUF", destR.ISUF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("dest_ISUF", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                try
                {
                    sql.Fd("dest_Email", destR.email, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                catch
                {
                    sql.Fd("dest_Email", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                }

                // CreateSQL runs once per dest, after the address loop and the IE, ISUF and email
                // fields, so all recipient columns go into one statement.
                sql.CreateSQL();
                objConexao.Executar_Sql(sql.SQL);
            }



            // tabela nfe_nfref
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ideRow rowIde in NFeUnica.GetideRows())
            {
                // Referenced notes hang off ide, so the ide rows are walked a second time. Each
                // NFref yields one NFE_nfref row and may carry refNF children.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow nFRefR in rowIde.GetNFrefRows())
                {
                    // The next nfref_id is read just before its own insert, and that insert is
                    // executed before the loop comes back here. Each read therefore sees the row
                    // written in the previous pass, so two references in one file never share an
                    // id. Reading several ids first and inserting afterwards would hand out the
                    // same value more than once. The same read-then-insert order is kept for
                    // NFE_REFNF, NFE_PROD, NFE_DI and NFE_ADI.
                    string idNFRef = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_nfref", "nfref_id", 0);

                    // Only nfref_id, nfref_ide_id and nfref_refNfe are written for a reference.
                    // Apart from refNFe, nothing of the NFref element goes into this row.
                    sql.AddNew("NFE_nfref", CALTARIX.SQLEdit.eType.Insert);
                    sql.Fd("nfref_id", idNFRef, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("nfref_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                    try
                    {
                        // When the reference is given through refNF instead of refNFe, the
                        // NFE_nfref row is still written, with refNFe empty.
                        sql.Fd("nfref_refNfe", nFRefR.refNFe, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }
                    catch
                    {
                        sql.Fd("nfref_refNfe", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    sql.CreateSQL();
                    // Executed before the refNF loop, and before the next NFref asks for an id.
                    objConexao.Executar_Sql(sql.SQL);


                    // tabela nfe_refnf
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFRow refnfR in nFRefR.GetrefNFRows())
                    {
                        // Same rule as for nfref: read the next id, insert, then read again.
                        string idrefnf = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_REFNF", "refnf_id", 0);

                        // Each refNF row is written right after the NFE_nfref row of its NFref,
                        // and before the next NFref asks for an id.
                        sql.AddNew("NFE_refnf", CALTARIX.SQLEdit.eType.Insert);
                        sql.Fd("refnf_id", idrefnf, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        // The refNF row is linked to the note through refnf_ide_id, not to the
                        // NFE_nfref row just written. The two tables are paired only through the
                        // note, never row to row.
                        sql.Fd("refnf_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        // cUF, AAMM, CNPJ, mod, serie and nNF are read without guards. A refNF
                        // missing any of them stops the import, with its NFE_nfref row already
                        // executed.
                        sql.Fd("refnf_cUf", refnfR.cUF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("refnf_AAMM", refnfR.AAMM, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                        // Only CNPJ is read for the issuer of the referenced note. There is no CPF
                        // step and no empty fallback here, unlike in emit, dest and transporta.
                        sql.Fd("refnf_cnpj", refnfR.CNPJ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);


                        sql.Fd("refnf_Mod", refnfR.mod, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("refnf_Serie", refnfR.serie, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("refnf_nNf", refnfR.nNF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);


                        sql.CreateSQL();
                        objConexao.Executar_Sql(sql.SQL);
                    }
                }
            }

            // ITENS DA NFE
            // tabela NFE_det
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detRow detR in NFeUnica.GetdetRows())
            {
                // Pega o codigo
                string NFE_det_ID = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_prod", "prod_id", 0);


                // tabela NFE_prod          
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.prodRow prodR in detR.GetprodRows())
                {
                    // Opens the item's insert. Every prod field and vTotTrib must be added before
                    // the CreateSQL that closes this block.
                    sql.AddNew("NFE_PROD", CALTARIX.SQLEdit.eType.Insert);
                    // NFE_det_ID is read once per det, just before this loop. It is both the
                    // prod_id of this row and the link value of the item's DI, ICMS, IPI, PIS,
                    // COFINS, II, ISSQN and IBSCBS rows. A det with several prod rows would insert
                    // each with this same prod_id.
                    sql.Fd("prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("prod_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    // nItem comes from the det attribute, not from the prod element.
                    sql.Fd("prod_nItem", detR.nItem, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    // cProd, cEAN, NCM, CFOP, uCom, qCom, vUnCom, vProd, cEANTrib, uTrib, qTrib
                    // and vUnTrib are read without guards. A prod missing any of them stops the
                    // import before this NFE_PROD row is executed. The earlier items and all their
                    // tax rows are already written by then.
                    sql.Fd("prod_cProd", prodR.cProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("prod_cEAN", prodR.cEAN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    // xProd is the only field passed with a fourth Fd argument, 120. The carrier
                    // name further down is instead cut inside this method, with Pegar_Esquerda.
                    sql.Fd("prod_xProd", prodR.xProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text, 120);
                    sql.Fd("prod_NCM", prodR.NCM, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    try
                    {
                        sql.Fd("prod_EXTIPI", prodR.EXTIPI, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_EXTIPI", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    // CFOP is stored per item. No CFOP is written to the header, so items of one
                    // note can hold different codes.
                    sql.Fd("prod_CFOP", prodR.CFOP, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("prod_UCOM", prodR.uCom, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    // The file writes decimals with a dot, and the dot is changed to a comma
                    // before the value is passed as Number. Replace changes every dot, so
                    // "10.5000" becomes "10,5000". The same conversion precedes almost every
                    // decimal field passed as Number in this method.
                    sql.Fd("prod_qCom", prodR.qCom.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("prod_vUnCom", prodR.vUnCom.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("prod_vProd", prodR.vProd.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("prod_cEANTrib", prodR.cEANTrib, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("prod_uTrib", prodR.uTrib, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    // qTrib and vUnTrib are stored next to qCom and vUnCom with the same
                    // conversion. Nothing checks that either pair multiplies to vProd. For qCom
                    // "2.0000" and vUnCom "5.0000", the row holds "2,0000" and "5,0000" whatever
                    // vProd says.
                    sql.Fd("prod_qTrib", prodR.qTrib.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("prod_vUnTrib", prodR.vUnTrib.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                    // Optional charges default to "0", so these Number columns never receive an
                    // empty string.
                    try
                    {
                        sql.Fd("prod_vFrete", prodR.vFrete.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("prod_vFrete", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("prod_vSeg", prodR.vSeg.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("prod_vSeg", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("prod_vDesc", prodR.vDesc.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("prod_vDesc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("prod_vOutro", prodR.vOutro.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("prod_vOutro", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        // A missing indTot is written as "1". Such an item is stored exactly like
                        // one whose file sets indTot to 1, and the two cases cannot be told apart
                        // afterwards.
                        sql.Fd("prod_indTot", prodR.indTot, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_indTot", "1", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("prod_xPed", prodR.xPed, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_xPed", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        // nItemPed goes as Number with no dot-to-comma change, like nItem. When it
                        // is absent, "0" is written.
                        sql.Fd("prod_nItemPed", prodR.nItemPed, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("prod_nItemPed", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("prod_nFCI", prodR.nFCI, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_nFCI", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    decimal PcICMSAssistente;

                    PcICMSAssistente = 0;


                    // vTotTrib sits under imposto, not under prod, so it is taken from the det's
                    // imposto rows. It has to be added here, before CreateSQL, because the
                    // NFE_PROD insert is executed right after. With more than one imposto row,
                    // each one sets the field again.
                    foreach (NewDataSet.impostoRow impostoR in detR.GetimpostoRows())
                    {
                        try
                        {
                            sql.Fd("prod_vTotTrib", impostoR.vTotTrib.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("prod_vTotTrib", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }
                    }

                    // infAdProd belongs to det, not to prod, and is read from the det row.
                    try
                    {
                        sql.Fd("prod_InfAdProd", detR.infAdProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_InfAdProd", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("prod_cBenef", prodR.cBenef, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("prod_cBenef", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }



                    sql.CreateSQL();
                    // The product row is executed before the DI, ADI and tax rows, because all of
                    // them carry NFE_det_ID.
                    objConexao.Executar_Sql(sql.SQL);


                    // tabela NFE_DI
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.DIRow diR in prodR.GetDIRows())
                    {
                        // Each DI id is read just before its insert. The DI row is executed before
                        // its ADI rows and before the next DI asks for an id.
                        string idDI = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_DI", "di_id", 0);

                        // DI rows are children of prod, so they are found only through a prod row
                        // and are written after it. di_prod_id links each one to the item through
                        // NFE_det_ID.
                        sql.AddNew("NFE_DI", CALTARIX.SQLEdit.eType.Insert);
                        sql.Fd("di_id", idDI, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        sql.Fd("di_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        // nDI, dDI, xLocDesemb, UFDesemb, dDesemb, cExportador, tpIntermedio and
                        // tpViaTransp are read without guards. A DI missing one stops the import
                        // after NFE_PROD was executed but before this DI row.
                        sql.Fd("di_nDI", diR.nDI, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("di_dDI", diR.dDI, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                        sql.Fd("di_xLocDesemb", diR.xLocDesemb, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("di_UFDesemb", diR.UFDesemb, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        sql.Fd("di_dDesemb", diR.dDesemb, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                        sql.Fd("di_cExportador", diR.cExportador, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        // tpIntermedio and tpViaTransp are integer codes passed as Number without
                        // the dot-to-comma change.
                        sql.Fd("di_tpIntermedio", diR.tpIntermedio, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                        try
                        {
                            // CNPJ, UFTerceiro and vAFRMM are the only guarded DI fields. The
                            // first two default to an empty string and vAFRMM to zero.
                            sql.Fd("di_CNPJ", diR.CNPJ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }

                        catch
                        {
                            sql.Fd("di_CNPJ", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }

                        sql.Fd("di_tpViaTransp", diR.tpViaTransp, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                        try
                        {
                            sql.Fd("di_UFTerceiro", diR.UFTerceiro, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }

                        catch
                        {
                            sql.Fd("di_UFTerceiro", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }

                        try
                        {
                            sql.Fd("di_vAFRMM", diR.vAFRMM.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("di_vAFRMM", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        sql.CreateSQL();
                        // The DI row is executed before its ADI loop. Every addition written below
                        // therefore follows the DI whose id it carries.
                        objConexao.Executar_Sql(sql.SQL);

                        // tabela NFE_ADI
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.adiRow adiR in diR.GetadiRows())
                        {
                            // adi_di_id links each ADI to the enclosing DI through idDI, not to
                            // the item.
                            string idADI = CALTARIX.ConexaoSqlClient.Pegar_Proximo_Codigo(objConexao, "NFE_ADI", "adi_id", 0);

                            // An id is read for each adi after the previous addition was executed.
                            // Additions of different DIs and items in one file therefore get
                            // distinct adi_id values.
                            sql.AddNew("NFE_ADI", CALTARIX.SQLEdit.eType.Insert);
                            sql.Fd("ADI_id", idADI, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            sql.Fd("adi_di_id", idDI, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                            try
                            {
                                sql.Fd("adi_nAdicao", adiR.nAdicao, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            }

                            catch
                            {
                                // An absent nAdicao is stored through the Misc null pattern, while
                                // the other optional numbers in this block default to 0.
                                sql.Fd("adi_nAdicao", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.Misc);
                            }

                            // nSeqAdic and cFabricante are read without guards. nSeqAdic goes into
                            // the column adi_nSeqAdicC as Number, with no dot-to-comma change.
                            sql.Fd("adi_nSeqAdicC", adiR.nSeqAdic, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            sql.Fd("adi_cFabricante", adiR.cFabricante, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                            try
                            {
                                sql.Fd("adi_vDescDI", adiR.vDescDI.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            }

                            catch
                            {
                                sql.Fd("adi_vDescDI", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            }

                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }
                    }




                    // tabela NFE_ICMS
                    foreach (NewDataSet.impostoRow impostoR in detR.GetimpostoRows())
                    {
                        // The imposto rows are walked again, this time to write the tax tables.
                        // For each imposto the order is ICMS, IPI, PIS, COFINS, II, ISSQN, then
                        // IBSCBS. Each element becomes its own row, linked through NFE_det_ID.
                        foreach (NewDataSet.ICMSRow icmsR in impostoR.GetICMSRows())
                        {
                            // One NFE_ICMS row is written per ICMS element. Every group loop below
                            // adds its fields to this same insert. Most groups write the whole
                            // common column set (normal operation, ST, Simples credit and retained
                            // ST), zeroing what they do not carry, so the group found decides
                            // every column of the row.
                            sql.AddNew("NFE_ICMS", CALTARIX.SQLEdit.eType.Insert);
                            // icms_prod_id is the only column set before the group loops, and it
                            // is the only link from the ICMS row to its item.
                            sql.Fd("icms_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                            // tributacao do icms 00
                            bool Entrou = false;

                            // ICMS00 sets its own base, rate and value, and writes neutral values
                            // to the ST, Simples and retained columns, so nothing in the row is
                            // left unset.
                            foreach (NewDataSet.ICMS00Row ICMS00 in icmsR.GetICMS00Rows())
                            {
                                // In every ICMS group, orig and the CST or CSOSN are read without
                                // guards. A group missing either stops the import before this ICMS
                                // row is executed, with the item's NFE_PROD and DI rows already
                                // written.
                                sql.Fd("icms_orig", ICMS00.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS00.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS00.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }


                                try
                                {
                                    sql.Fd("icms_vBc", ICMS00.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS00.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS00.pICMS.Replace(".", ","));

                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS00.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // ICMS00 has no base reduction, so icms_vRedBc is set to 0 rather
                                // than left out of the insert.
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                // Entrou is set inside the loop body, so it turns true only when
                                // at least one ICMS00 row exists. Every group loop below follows
                                // the same rule.
                                Entrou = true;
                            }

                            // The groups with Mono fields (02, 15, 53 and 61) set orig, CST and
                            // their own quantity, ad rem and value columns only. Unlike 00, 10, 20
                            // and the others, they do not write the normal, ST, Simples or
                            // retained columns, which stay unset in this insert.
                            foreach (NewDataSet.ICMS02Row ICMS20 in icmsR.GetICMS02Rows())
                            {
                                // The loop variable is named ICMS20 but holds ICMS02 rows. The
                                // ICMS20 group has its own loop further down.
                                sql.Fd("icms_orig", ICMS20.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS20.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                                                
                                try
                                {
                                    // qBCMono is a quantity rather than a money amount. It still
                                    // takes the same dot-to-comma change and the same "0"
                                    // fallback.
                                    sql.Fd("icms_qBCMono", ICMS20.qBCMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_qBCMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_adRemICMS", ICMS20.adRemICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_adRemICMS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vICMSMono", ICMS20.vICMSMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                Entrou = true;
                            }

                            // ICMS10 carries both the own operation and the ST part, so both
                            // column sets come from the file. The Simples and retained columns are
                            // zeroed.
                            foreach (NewDataSet.ICMS10Row ICMS10 in icmsR.GetICMS10Rows())
                            {
                                sql.Fd("icms_cst", ICMS10.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS10.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS10.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vBc", ICMS10.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }



                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS10.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS10.pICMS.Replace(".", ","));


                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS10.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // parte do icms substituicao tributaria
                                try
                                {
                                    // modBCST is a code, so it is passed as Text without Replace.
                                    // Among the groups that read modBCST, ICMS90 is the only one
                                    // that applies the dot-to-comma change to it.
                                    sql.Fd("icms_modBcSt", ICMS10.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMS10.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMS10.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMS10.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMS10.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMS10.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // ICMS10 carries no base reduction, so the reduction column
                                // receives 0.
                                sql.Fd("icms_vRedbc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                Entrou = true;
                            }


                            
                            // ICMS15 adds the retained Mono columns and the ad rem reduction pair
                            // to the Mono columns of ICMS02.
                            foreach (NewDataSet.ICMS15Row ICMS15 in icmsR.GetICMS15Rows())
                            {
                                sql.Fd("icms_orig", ICMS15.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS15.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                
                                try
                                {
                                    sql.Fd("icms_qBCMono", ICMS15.qBCMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_qBCMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_adRemICMS", ICMS15.adRemICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_adRemICMS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }

                                try
                                {
                                    sql.Fd("icms_vICMSMono", ICMS15.vICMSMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }

                                try
                                {
                                    // icms_qBCMonoReten, icms_adRemICMSReten and
                                    // icms_vICMSMonoReten are written only by ICMS15. ICMS61
                                    // writes the differently named Ret columns, so the two groups
                                    // never fill the same retained columns.
                                    sql.Fd("icms_qBCMonoReten", ICMS15.qBCMonoReten.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_qBCMonoReten", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_adRemICMSReten", ICMS15.adRemICMSReten.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_adRemICMSReten", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }

                                try
                                {
                                    sql.Fd("icms_vICMSMonoReten", ICMS15.vICMSMonoReten.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMonoReten", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }

                                try
                                {
                                    // icms_pRedAdRem and icms_motRedAdRem are written only by this
                                    // group. Rows from any other group leave them out of the
                                    // insert.
                                    sql.Fd("icms_pRedAdRem", ICMS15.pRedAdRem.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedAdRem", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }

                                try
                                {
                                    // motRedAdRem goes through the same Replace and Number path as
                                    // the amounts, and gets "0" when absent.
                                    sql.Fd("icms_motRedAdRem", ICMS15.motRedAdRem.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_motRedAdRem", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                }
                                Entrou = true;
                            }



                            // ICMS20 takes base, reduction, rate and value from the file and
                            // zeroes the ST, Simples and retained columns. It also reads the
                            // desoneration pair further down.
                            foreach (NewDataSet.ICMS20Row ICMS20 in icmsR.GetICMS20Rows())
                            {
                                sql.Fd("icms_cst", ICMS20.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS20.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS20.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }


                                try
                                {
                                    sql.Fd("icms_vBc", ICMS20.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    // The base reduction percentage pRedBC is stored in the column
                                    // icms_vRedBc. ICMS51, ICMS70, ICMS90 and ICMSSN900 use the
                                    // same mapping, and groups without a reduction write 0 there.
                                    sql.Fd("icms_vRedBc", ICMS20.pRedBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS20.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS20.pICMS.Replace(".", ","));

                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS20.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // Only groups 20, 30, 40, 70 and 90 set icms_motDesICMS and
                                // icms_vICMSDeson. Rows from other groups leave these columns
                                // unset.
                                try
                                {
                                    sql.Fd("icms_motDesICMS", ICMS20.motDesICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_motDesICMS", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSDeson", ICMS20.vICMSDeson.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSDeson", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                Entrou = true;
                            }

                            // ICMS30 has no own-operation fields, so base, reduction, rate and
                            // value are zeroed and only the ST part comes from the file.
                            foreach (NewDataSet.ICMS30Row ICMS30 in icmsR.GetICMS30Rows()) //entra na tributação do ICMS30
                            {
                                sql.Fd("icms_cst", ICMS30.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS30.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria
                                try
                                {
                                    sql.Fd("icms_modBcSt", ICMS30.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMS30.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMS30.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMS30.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", ICMS30.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMS30.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMS30.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                try
                                {
                                    sql.Fd("icms_motDesICMS", ICMS30.motDesICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_motDesICMS", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSDeson", ICMS30.vICMSDeson.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSDeson", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                Entrou = true;
                            } //sai dessa tributação.

                            // ICMS40 stores orig, CST and the desoneration pair. Every other
                            // amount is zero.
                            foreach (NewDataSet.ICMS40Row ICMS40 in icmsR.GetICMS40Rows()) //entra na tributação ICMS40
                            {
                                sql.Fd("icms_cst", ICMS40.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS40.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria

                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                try
                                {
                                    sql.Fd("icms_motDesICMS", ICMS40.motDesICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_motDesICMS", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSDeson", ICMS40.vICMSDeson.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSDeson", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                Entrou = true;
                            } //sai dessa tributação.

                            // Only modBC, vBC, pRedBC, pICMS and vICMS are read from ICMS51. The
                            // ST, Simples and retained columns are zeroed.
                            foreach (NewDataSet.ICMS51Row ICMS51 in icmsR.GetICMS51Rows())//entra na tributação ICMS51
                            {
                                sql.Fd("icms_cst", ICMS51.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS51.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS51.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vBc", ICMS51.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vRedBc", ICMS51.pRedBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS51.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS51.pICMS.Replace(".", ","));
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS51.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                Entrou = true;
                            } // sai dessa tributação

                            // ICMS53 reads the deferral percentage together with the operation,
                            // deferred and final Mono values.
                            foreach (NewDataSet.ICMS53Row ICMS53 in icmsR.GetICMS53Rows())//entra na tributação ICMS53
                            {
                                sql.Fd("icms_orig", ICMS53.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS53.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                                                
                                try
                                {
                                    sql.Fd("icms_qBCMono", ICMS53.qBCMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_qBCMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_adRemICMS", ICMS53.adRemICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_adRemICMS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    // icms_vICMSMonoOp, icms_pDif and icms_vICMSMonoDif are
                                    // written only by ICMS53. For every other group they stay out
                                    // of the insert.
                                    sql.Fd("icms_vICMSMonoOp", ICMS53.vICMSMonoOp.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMonoOp", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                try
                                {
                                    sql.Fd("icms_pDif", ICMS53.pDif.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pDif", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vICMSMonoDif", ICMS53.vICMSMonoDif.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMonoDif", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSMono", ICMS53.vICMSMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                Entrou = true;
                            }//sai dessa tributação.





                            // ICMS60 stores only orig and CST. Every amount column is written as
                            // 0.
                            foreach (NewDataSet.ICMS60Row ICMS60 in icmsR.GetICMS60Rows())//entra na tributação ICMS60
                            {
                                sql.Fd("icms_cst", ICMS60.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS60.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                // modBC is written as the text "0" here and in the ICMSST
                                // fallback. ICMS30, ICMS40 and the Simples groups write an empty
                                // string in the same column.
                                sql.Fd("icms_modBC", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }//sai dessa tributação.

                            // ICMS61 writes only the retained Mono triple besides orig and CST.
                            foreach(NewDataSet.ICMS61Row ICMS61 in icmsR.GetICMS61Rows()) //entra na tributação ICMS61
                            {
                                sql.Fd("icms_orig", ICMS61.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS61.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                
                                try
                                {
                                    sql.Fd("icms_qBCMonoRet", ICMS61.qBCMonoRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_qBCMonoRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                try
                                {
                                    sql.Fd("icms_adRemICMSRet", ICMS61.adRemICMSRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_adRemICMSRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vICMSMonoRet", ICMS61.vICMSMonoRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSMonoRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                Entrou = true;
                            }//sai dessa tributação.

                            // ICMS70 has the same shape as ICMS10, plus the base reduction and
                            // desoneration fields.
                            foreach (NewDataSet.ICMS70Row ICMS70 in icmsR.GetICMS70Rows())//entra na tributação ICMS70
                            {
                                sql.Fd("icms_cst", ICMS70.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMS70.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS70.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vBc", ICMS70.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vRedBc", ICMS70.pRedBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS70.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS70.pICMS.Replace(".", ","));

                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS70.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                // parte do icms substituicao tributaria
                                try
                                {
                                    sql.Fd("icms_modBcSt", ICMS70.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMS70.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMS70.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMS70.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMS70.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMS70.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                try
                                {
                                    sql.Fd("icms_motDesICMS", ICMS70.motDesICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_motDesICMS", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSDeson", ICMS70.vICMSDeson.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSDeson", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                Entrou = true;
                            }//sai deste.

                            // ICMS90 fills the same columns as ICMS70, with every field guarded.
                            foreach (NewDataSet.ICMS90Row ICMS90 in icmsR.GetICMS90Rows())//entra na tributação ICMS90
                            {
                                sql.Fd("icms_ORIG", ICMS90.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_cst", ICMS90.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_modBC", ICMS90.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vBc", ICMS90.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vRedBc", ICMS90.pRedBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                try
                                {
                                    sql.Fd("icms_pIcms", ICMS90.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMS90.pICMS.Replace(".", ","));

                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcms", ICMS90.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // parte do icms substituicao tributaria
                                try
                                {
                                    sql.Fd("icms_modBcSt", ICMS90.modBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMS90.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMS90.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMS90.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMS90.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMS90.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                //ICMSSN
                                sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                try
                                {
                                    sql.Fd("icms_motDesICMS", ICMS90.motDesICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_motDesICMS", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vICMSDeson", ICMS90.vICMSDeson.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSDeson", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                Entrou = true;
                            }// sai deste.

                            // The Simples groups put their code in icms_csosn and never set
                            // icms_cst. The CST groups above write an empty icms_csosn. A stored
                            // row therefore holds either a CST or a CSOSN, and readers must check
                            // both columns.
                            foreach (NewDataSet.ICMSSN101Row ICMSSN101 in icmsR.GetICMSSN101Rows())
                            {
                                sql.Fd("icms_csosn", ICMSSN101.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMSSN101.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    // pCredSN and vCredICMSSN are the only amounts read from
                                    // SN101. Each defaults to "0" when absent.
                                    sql.Fd("icms_PCredsn", ICMSSN101.pCredSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_PCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vCredIcmsSN", ICMSSN101.vCredICMSSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // tributacao normal do icms
                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }

                            // SN102 has no credit, so icms_PCredsn and icms_vCredIcmsSN are zero,
                            // along with every other amount.
                            foreach (NewDataSet.ICMSSN102Row ICMSSN102 in icmsR.GetICMSSN102Rows())
                            {
                                sql.Fd("icms_csosn", ICMSSN102.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMSSN102.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                sql.Fd("icms_PCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // tributacao normal do icms
                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // parte do icms substituicao tributaria
                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }

                            // SN201 carries ST and Simples credit. modBCST is read without a guard
                            // and must be present.
                            foreach (NewDataSet.ICMSSN201Row ICMSSN201 in icmsR.GetICMSSN201Rows())
                            {
                                sql.Fd("icms_csosn", ICMSSN201.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_orig", ICMSSN201.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                sql.Fd("icms_modBcSt", ICMSSN201.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);


                                try
                                {
                                    sql.Fd("icms_pMvast", ICMSSN201.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMSSN201.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMSSN201.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMSSN201.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMSSN201.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_pCredsn", ICMSSN201.pCredSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vCredIcmsSN", ICMSSN201.vCredICMSSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                // tributacao normal do icms
                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }

                            // SN202 carries ST without credit, so the credit pair is zeroed.
                            foreach (NewDataSet.ICMSSN202Row ICMSSN202 in icmsR.GetICMSSN202Rows())
                            {
                                // modBCST is read without a guard here, as in SN201. An SN202
                                // group without it stops the import before this ICMS row is
                                // executed.
                                sql.Fd("icms_orig", ICMSSN202.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_csosn", ICMSSN202.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                // tributacao icms st
                                sql.Fd("icms_modBcSt", ICMSSN202.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMSSN202.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMSSN202.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMSSN202.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMSSN202.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMSSN202.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                sql.Fd("icms_pCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                // tributacao normal do icms
                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }

                            // SN500 takes only the retained ST pair from the file.
                            foreach (NewDataSet.ICMSSN500Row ICMSSN500 in icmsR.GetICMSSN500Rows())
                            {
                                sql.Fd("icms_orig", ICMSSN500.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_csosn", ICMSSN500.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("icms_vBCSTRet", ICMSSN500.vBCSTRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vICMSSTRet", ICMSSN500.vICMSSTRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }

                            // SN900 can carry the own operation, ST and credit, so every field is
                            // guarded and defaults when absent.
                            foreach (NewDataSet.ICMSSN900Row ICMSSN900 in icmsR.GetICMSSN900Rows())
                            {
                                sql.Fd("icms_orig", ICMSSN900.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("icms_csosn", ICMSSN900.CSOSN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                
                                try
                                {
                                    sql.Fd("icms_modBC", ICMSSN900.modBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("icms_modBC", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_vBc", ICMSSN900.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vRedBc", ICMSSN900.pRedBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcms", ICMSSN900.pICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    PcICMSAssistente = Convert.ToDecimal(ICMSSN900.pICMS.Replace(".", ","));

                                }

                                catch
                                {
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcms", ICMSSN900.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                                try
                                {
                                    sql.Fd("icms_modBcSt", ICMSSN900.modBCST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    // When modBCST is absent, SN900 writes the text "0", while the
                                    // CST groups write an empty string in icms_modBcSt.
                                    sql.Fd("icms_modBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("icms_pMvast", ICMSSN900.pMVAST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pRedBcSt", ICMSSN900.pRedBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vBCST", ICMSSN900.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pIcmsSt", ICMSSN900.pICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }


                                try
                                {
                                    sql.Fd("icms_vIcmsSt", ICMSSN900.vICMSST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_pCredsn", ICMSSN900.pCredSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_pCredsn", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("icms_vCredIcmsSN", ICMSSN900.vCredICMSSN.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                //ICMSST
                                sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                Entrou = true;
                            }
                            // ICMSST is read only when none of the groups above matched. An ICMS
                            // element carrying both an ICMSxx group and ICMSST keeps the ICMSxx
                            // values. From ICMSST only orig, CST and the retained pair vBCSTRet
                            // and vICMSSTRet come from the file; every other column is zeroed or
                            // blank.
                            if (Entrou == false)
                            {
                                // orig and CST are read without guards here too. Several ICMSST
                                // rows under one ICMS would all add their fields to the same
                                // pending insert, which is created only once below.
                                foreach (NewDataSet.ICMSSTRow ICMSST in icmsR.GetICMSSTRows())
                                {
                                    sql.Fd("icms_cst", ICMSST.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    sql.Fd("icms_orig", ICMSST.orig, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                    // tributacao normal do icms
                                    sql.Fd("icms_modBC", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    sql.Fd("icms_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_vRedBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_pIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_vIcms", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                    // parte do icms substituicao tributaria
                                    sql.Fd("icms_modBcSt", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    sql.Fd("icms_pMvast", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_pRedBcSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_vBCST", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_pIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_vIcmsSt", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                    //ICMSSN
                                    sql.Fd("icms_csosn", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    sql.Fd("icms_pCredSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    sql.Fd("icms_vCredIcmsSN", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                                    //ICMSST
                                    try
                                    {
                                        sql.Fd("icms_vBCSTRet", ICMSST.vBCSTRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    }

                                    catch
                                    {
                                        sql.Fd("icms_vBCSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    }



                                    try
                                    {
                                        sql.Fd("icms_vICMSSTRet", ICMSST.vICMSSTRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    }

                                    catch
                                    {
                                        sql.Fd("icms_vICMSSTRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                    }
                                }
                            }

                            // Runs once per ICMS element, after all group loops have added their
                            // fields. If the element has no group read here and no ICMSST row, the
                            // insert carries only icms_prod_id.
                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);

                        } //sai do icms

                        // One NFE_IPI row is written per IPI element. CNPJProd, cSelo, cEnq and
                        // qSelo belong to the IPI element itself. They are set before the IPINT or
                        // IPITrib loop adds the CST and the amounts.
                        foreach (NewDataSet.IPIRow IPI in impostoR.GetIPIRows())
                        {
                            sql.AddNew("NFE_IPI", CALTARIX.SQLEdit.eType.Insert);

                            sql.Fd("ipi_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            // clEnq is always written as "0". When cEnq is absent, it falls back
                            // to "00".
                            sql.Fd("ipi_clEnq", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                            try
                            {
                                sql.Fd("ipi_CnpjProd", IPI.CNPJProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            catch
                            {
                                sql.Fd("ipi_CnpjProd", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            try
                            {
                                sql.Fd("ipi_cSelo", IPI.cSelo, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            catch
                            {
                                sql.Fd("ipi_cSelo", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            try
                            {
                                sql.Fd("ipi_cEnq", IPI.cEnq, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            catch
                            {
                                sql.Fd("ipi_cEnq", "00", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            try
                            {
                                sql.Fd("ipi_qSelo", IPI.qSelo, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            catch
                            {
                                sql.Fd("ipi_qSelo", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            // IPINT writes zeros for every amount. IPITrib below fills the same
                            // columns from the file.
                            foreach (NewDataSet.IPINTRow IPINT in IPI.GetIPINTRows())
                            {
                                sql.Fd("ipi_cst", IPINT.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("ipi_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("ipi_pIpi", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("ipi_vIpi", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("ipi_qUnid", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                sql.Fd("ipi_VUnid", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            }

                            // IPITrib values come either as base and rate or as quantity and unit
                            // value. The pair that is absent defaults to 0.
                            foreach (NewDataSet.IPITribRow IPITRIB in IPI.GetIPITribRows())
                            {
                                sql.Fd("ipi_cst", IPITRIB.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("ipi_vBc", IPITRIB.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("ipi_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("ipi_pIpi", IPITRIB.pIPI.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("ipi_pIpi", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("ipi_vIpi", IPITRIB.vIPI.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("ipi_vIpi", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("ipi_qUnid", IPITRIB.qUnid.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("ipi_qUnid", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                try
                                {
                                    sql.Fd("ipi_VUnid", IPITRIB.vUnid.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }

                                catch
                                {
                                    sql.Fd("ipi_VUnid", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                                }
                            }

                            // An IPI element with neither IPINT nor IPITrib is still inserted,
                            // with only the item id and the element-level fields.
                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }

                        foreach(NewDataSet.PISRow PIS in impostoR.GetPISRows())
                        {
                            // One NFE_pis row is written per PIS element. The Aliq, Qtde, NT and
                            // Outr loops fill the same columns. PIS values are passed as Text
                            // exactly as read, with no dot-to-comma change. COFINS, II, ISSQN and
                            // IBS/CBS values below are passed the same way.
                            sql.AddNew("NFE_pis", CALTARIX.SQLEdit.eType.Insert);

                            sql.Fd("pis_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                            // tag pis aliquota
                            foreach (NewDataSet.PISAliqRow PISALIQ in PIS.GetPISAliqRows())
                            {
                                // PISAliq is the rate form. Base, rate and value come from the
                                // file, and the quantity columns are set to "0".
                                sql.Fd("pis_cst", PISALIQ.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("pis_vBc", PISALIQ.vBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_pPis", PISALIQ.pPIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_pPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_vPis", PISALIQ.vPIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                sql.Fd("pis_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            // tag pis qtde
                            foreach (NewDataSet.PISQtdeRow PISQTD in PIS.GetPISQtdeRows())
                            {
                                // The quantity form has no base or percentage, so those columns
                                // are zero.
                                sql.Fd("pis_cst", PISQTD.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_pPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("pis_qBcProd", PISQTD.qBCProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_vAliqProd", PISQTD.vAliqProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_vPis", PISQTD.vPIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }
                            }

                            // tag pis nt
                            foreach (NewDataSet.PISNTRow PISNT in PIS.GetPISNTRows())
                            {
                                // PISNT takes only pis_cst from the file. Every amount column is
                                // written as "0".
                                sql.Fd("pis_cst", PISNT.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_pPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_vPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            // tag pis outr
                            foreach (NewDataSet.PISOutrRow PisOUTR in PIS.GetPISOutrRows())
                            {
                                // PISOutr takes qBCProd, vAliqProd and vPIS from the file, falling
                                // back to "0". It writes "0" in pis_vBc and pis_pPis after them.
                                sql.Fd("pis_cst", PisOUTR.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("pis_qBcProd", PisOUTR.qBCProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_vAliqProd", PisOUTR.vAliqProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                try
                                {
                                    sql.Fd("pis_vPis", PisOUTR.vPIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("pis_vPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                sql.Fd("pis_vBc", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("pis_pPis", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            // Executed once per PIS element. A PIS with none of the four forms
                            // still produces a row, holding only pis_prod_id.
                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }

                        foreach (NewDataSet.COFINSRow COFINS in impostoR.GetCOFINSRows())
                        {
                            // One NFE_cofins row is written per COFINS element, mirroring the PIS
                            // block. The Aliq branch reads all four fields without guards.
                            sql.AddNew("NFE_cofins", CALTARIX.SQLEdit.eType.Insert);

                            sql.Fd("cofins_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);

                            // tag cofins aliquota
                            foreach (NewDataSet.COFINSAliqRow COFINSALIQ in COFINS.GetCOFINSAliqRows())
                            {
                                sql.Fd("cofins_cst", COFINSALIQ.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vBc", COFINSALIQ.vBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_pCofins", COFINSALIQ.pCOFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vCofins", COFINSALIQ.vCOFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                sql.Fd("cofins_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }
                            // tag cofins qtde
                            foreach (NewDataSet.COFINSQtdeRow COFINSQTD in COFINS.GetCOFINSQtdeRows())
                            {
                                // In the quantity form, CST, vCOFINS, qBCProd and vAliqProd are
                                // read without guards. Base and rate get the integer 0.
                                sql.Fd("cofins_cst", COFINSQTD.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vBc", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_pCofins", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vCofins", COFINSQTD.vCOFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_qBcProd", COFINSQTD.qBCProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vAliqProd", COFINSQTD.vAliqProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }
                            // tag cofins NT
                            foreach (NewDataSet.COFINSNTRow COFINSNT in COFINS.GetCOFINSNTRows())
                            {
                                // COFINSNT keeps only the CST from the file. All five amounts get
                                // 0.
                                sql.Fd("cofins_cst", COFINSNT.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vBc", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_pCofins", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vCofins", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_qBcProd", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vAliqProd", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            // tag cofins OUTR
                            foreach (NewDataSet.COFINSOutrRow COFINSOUTR in COFINS.GetCOFINSOutrRows())
                            {
                                // vCOFINS is read without a guard here, while qBCProd and
                                // vAliqProd fall back to "0". Base and rate are always 0.
                                sql.Fd("cofins_cst", COFINSOUTR.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vBc", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_pCofins", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                sql.Fd("cofins_vCofins", COFINSOUTR.vCOFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                try
                                {
                                    sql.Fd("cofins_qBcProd", COFINSOUTR.qBCProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("cofins_qBcProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }


                                try
                                {
                                    sql.Fd("cofins_vAliqProd", COFINSOUTR.vAliqProd, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                                catch
                                {
                                    sql.Fd("cofins_vAliqProd", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                }

                            }

                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }

                        // tabela NFE_II
                        foreach (NewDataSet.IIRow II in impostoR.GetIIRows())
                        {
                            // All four II fields are read without guards. A missing one stops the
                            // import after the item's earlier rows have been executed.
                            sql.AddNew("NFE_II", CALTARIX.SQLEdit.eType.Insert);
                            sql.Fd("II_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            sql.Fd("ii_vBc", II.vBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("ii_vDespAdu", II.vDespAdu, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("ii_vIOF", II.vIOF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("ii_vII", II.vII, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }

                        // tabela NFE_issqn
                        foreach (NewDataSet.ISSQNRow iss in impostoR.GetISSQNRows())
                        {
                            sql.AddNew("NFE_issqn", CALTARIX.SQLEdit.eType.Insert);

                            sql.Fd("issqn_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                            // vBC, vAliq, vISSQN, cMunFG and cListServ are read without guards. An
                            // ISSQN element missing one stops the import after this item's ICMS,
                            // IPI, PIS, COFINS and II rows were executed.
                            sql.Fd("issqn_vBC", iss.vBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("issqn_vAliq", iss.vAliq, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("issqn_vIssqn", iss.vISSQN, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("issqn_cMunFg", iss.cMunFG, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            sql.Fd("issqn_cListServ", iss.cListServ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            // No situation code is read from the file, so issqn_cSitTrib is always
                            // empty.
                            sql.Fd("issqn_cSitTrib", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                        }

                        //Reforma tributária
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSRow ibscbs in impostoR.GetIBSCBSRows()) 
                        {
                            // One NFE_IBSCBS row is written per IBSCBS element. The nested
                            // gIBSCBS, gIBSUF, gIBSMun and gCBS groups add their fields to this
                            // same insert, so all their loops must finish before CreateSQL below.
                            sql.AddNew("NFE_IBSCBS", CALTARIX.SQLEdit.eType.Insert);
                            sql.Fd("ibscbs_prod_id", NFE_det_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                           
                            try
                            {
                                // CST and cClassTrib are guarded here, unlike the CST of the ICMS,
                                // IPI, PIS and COFINS groups. An IBSCBS element without them is
                                // still stored, with empty values.
                                sql.Fd("ibscbs_cst", ibscbs.CST, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }
                            catch
                            {
                                sql.Fd("ibscbs_cst", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                            try
                            {
                                sql.Fd("ibscbs_cClassTrib", ibscbs.cClassTrib, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }
                            catch
                            {
                                sql.Fd("ibscbs_cClassTrib", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                            }

                                // An IBSCBS without a gIBSCBS group produces a row with only
                                // ibscbs_cst and ibscbs_cClassTrib, besides the item id.
                                foreach(CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSCBSRow gibscbs in ibscbs.GetgIBSCBSRows())
                                {
                                    try
                                    {
                                        sql.Fd("ibscbs_gIBSCBS_vBC", gibscbs.vBC, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    }

                                    catch
                                    {
                                             sql.Fd("ibscbs_gIBSCBS_vBC", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    }

                                    // The state share is read from gIBSUF under this gIBSCBS row.
                                    // Without it, neither pIBSUF nor vIBSUF is set.
                                    foreach(CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSUFRow gibsuf in gibscbs.GetgIBSUFRows())
                                    {
                                        try
                                        {
                                        sql.Fd("ibscbs_gIBSCBS_gIBSUF_pIBSUF", gibsuf.pIBSUF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSUF_pIBSUF", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                        }

                                        try
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSUF_vIBSUF", gibsuf.vIBSUF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSUF_vIBSUF", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }

                                    }

                                    // These rows are found through the gIBSCBS_gIBSMun relation,
                                    // which is the one made nested before ReadXml. That setup is
                                    // what links the municipal share to this gIBSCBS row rather
                                    // than to a gIBS row.
                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSMunRow gibsMun in gibscbs.GetgIBSMunRows()) 
                                    {
                                        try
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSMun_pIBSMun",gibsMun.pIBSMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSMun_pIBSMun", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                        }

                                        try
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSMun_vIBSMun", gibsMun.vIBSMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gIBSMun_vIBSMun", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                    }
                                    
                                    try
                                    {
                                        // vIBS is stored as read. The method does not add vIBSUF
                                        // and vIBSMun, and does not compare their sum with it.
                                        sql.Fd("ibscbs_gIBSCBS_vIBS", gibscbs.vIBS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                    }
                                    catch
                                    {
                                        sql.Fd("ibscbs_gIBSCBS_vIBS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                    }

                                    // gCBS is reached through the nested gIBSCBS_gCBS relation, so
                                    // the CBS rate and value come from the same gIBSCBS group as
                                    // the IBS fields above.
                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gCBSRow gCBS in gibscbs.GetgCBSRows()) 
                                    {
                                        try
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gCBS_pCBS", gCBS.pCBS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gCBS_pCBS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                                        }

                                        try
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gCBS_vCBS", gCBS.vCBS, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                        catch
                                        {
                                            sql.Fd("ibscbs_gIBSCBS_gCBS_vCBS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                                        }
                                    }
                                }

                            // Executed once per IBSCBS, after the gIBSCBS loop and its nested
                            // loops have added their fields.
                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);

                        }

                    }
                }
            }

            // tabela nfe_infadic
            foreach (NewDataSet.infAdicRow infAdicR in NFeUnica.GetinfAdicRows())
            {
            }

            // tabela nfe_transp
            foreach (NewDataSet.transpRow transpR in NFeUnica.GettranspRows())
            {
                sql.AddNew("NFE_transp", CALTARIX.SQLEdit.eType.Insert);
                sql.Fd("transp_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                // modFrete has no guard. A transp element without it stops the import after every
                // item row was executed.
                sql.Fd("transp_ModFret", transpR.modFrete, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                // Carrier data joins the same NFE_transp insert. Without a transporta element,
                // only transp_ide_id and transp_ModFret are written. The CPF, CNPJ, empty chain
                // matches the one used for the recipient.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transportaRow transRow in transpR.GettransportaRows())
                {
                    //Se vier o CPF preenche ele, se não preenche o CNPJ...se não preenche o Vazio...
                    try
                    {
                        sql.Fd("transp_CNPJ_CPF", transRow.CPF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        try
                        {
                            sql.Fd("transp_CNPJ_CPF", transRow.CNPJ, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }

                        catch
                        {
                            sql.Fd("transp_CNPJ_CPF", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                        }
                    }

                    try
                    {
                        sql.Fd("transp_IE", transRow.IE, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("transp_IE", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        // ReadXml has already decoded entities, so an "&amp;" still present means
                        // the name was escaped twice in the file. A field reading "A &amp; B" is
                        // stored as "A & B". The name is cut to 60 characters before Trim, so
                        // spaces at the cut are removed and the stored value can be shorter than
                        // 60.
                        sql.Fd("transp_xnome", CALTARIX.Funcoes.Texto.Pegar_Esquerda(transRow.xNome.Replace("&amp;", "&"), 60).Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("transp_xnome", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        // The carrier's address is a single xEnder string, stored as read. Unlike
                        // xNome, it is not unescaped, cut or trimmed.
                        sql.Fd("transp_xEnder", transRow.xEnder, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("transp_xEnder", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("transp_xMun", transRow.xMun, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("transp_xMun", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    try
                    {
                        sql.Fd("transp_UF", transRow.UF, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                    catch
                    {
                        sql.Fd("transp_UF", "", CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    }

                }

                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.veicTranspRow veicR in transpR.GetveicTranspRows())
                {
                }
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.volRow volR in transpR.GetvolRows())
                {
                }

                // Executed once per transp, after the carrier fields. A note with several transp
                // elements would get one NFE_transp row for each.
                sql.CreateSQL();
                objConexao.Executar_Sql(sql.SQL);
            }

            // tabela nfe_total
           
            foreach(CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.totalRow totalRow in NFeUnica.GettotalRows()) 
            {
                // Each total element is visited. An ICMSTot and an ISSQNtot under it each become
                // separate rows, both linked to the note only through sIDE_Id.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSTotRow ICMSTot in totalRow.GetICMSTotRows()) 
                {
                    // One NFE_TOTAL row is written per ICMSTot. vBC through vNF are read without
                    // guards, so a missing one stops the import after every item row has been
                    // executed. Only the fields from vFCPUFDest on fall back to 0.
                    sql.AddNew("NFE_TOTAL", CALTARIX.SQLEdit.eType.Insert);
                    sql.Fd("total_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);
                    sql.Fd("total_vBC", ICMSTot.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vIcms", ICMSTot.vICMS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vBcST", ICMSTot.vBCST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vST", ICMSTot.vST.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vProd", ICMSTot.vProd.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vFrete", ICMSTot.vFrete.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vSeg", ICMSTot.vSeg.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vDesc", ICMSTot.vDesc.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vII", ICMSTot.vII.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vIPI", ICMSTot.vIPI.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vPIS", ICMSTot.vPIS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vCOFINS", ICMSTot.vCOFINS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vOutro", ICMSTot.vOutro.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    sql.Fd("total_vNF", ICMSTot.vNF.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    
                    try
                    {
                        sql.Fd("total_vFCPUFDest", ICMSTot.vFCPUFDest.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vFCPUFDest", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("total_vICMSUFDest", ICMSTot.vICMSUFDest.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vICMSUFDest", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("total_vICMSUFRemet", ICMSTot.vICMSUFRemet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vICMSUFRemet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        // total_vTotTrib is read from ICMSTot, apart from the per-item
                        // prod_vTotTrib values written earlier. No sum is checked.
                        sql.Fd("total_vTotTrib", ICMSTot.vTotTrib.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vTotTrib", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        // The three Mono totals match the item columns written by ICMS02, ICMS15,
                        // ICMS53 and ICMS61. They are taken from ICMSTot, not summed from those
                        // rows.
                        sql.Fd("total_vICMSMono", ICMSTot.vICMSMono.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vICMSMono", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("total_vICMSMonoReten", ICMSTot.vICMSMonoReten.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vICMSMonoReten", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("total_vICMSMonoRet", ICMSTot.vICMSMonoRet.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("total_vICMSMonoRet", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    sql.CreateSQL();
                    objConexao.Executar_Sql(sql.SQL);
                }

                // One NFE_issqntot row is written per ISSQNtot. Every service total is optional
                // and defaults to 0.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ISSQNtotRow ISSQNTOT in totalRow.GetISSQNtotRows()) 
                {
                    sql.AddNew("NFE_issqntot", CALTARIX.SQLEdit.eType.Insert);
                    sql.Fd("isstot_ide_id", sIDE_Id, CALTARIX.SQLEdit.eSQLEdit_DataType.Text);

                    try
                    {
                        sql.Fd("isstot_vServ", ISSQNTOT.vServ.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("isstot_vServ", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("isstot_vBC", ISSQNTOT.vBC.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("isstot_vBC", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("isstot_vISS", ISSQNTOT.vISS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("isstot_vISS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        // isstot_vPIS and isstot_vCOFINS come from ISSQNtot. They are kept apart
                        // from total_vPIS and total_vCOFINS of ICMSTot.
                        sql.Fd("isstot_vPIS", ISSQNTOT.vPIS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("isstot_vPIS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    try
                    {
                        sql.Fd("isstot_vCOFINS", ISSQNTOT.vCOFINS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    catch
                    {
                        sql.Fd("isstot_vCOFINS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                    }

                    // retTrib is a child of total, not of ISSQNtot, yet its values go into the
                    // NFE_issqntot insert. They are stored only when an ISSQNtot element exists.
                    // With more than one ISSQNtot, each row gets the same retTrib values.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTribRow retTRIB in totalRow.GetretTribRows())
                    {
                        try
                        {
                            sql.Fd("isstot_vRetPIS", retTRIB.vRetPIS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vRetPIS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vRetCOFINS", retTRIB.vRetCOFINS.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vRetCOFINS", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vRetCSLL", retTRIB.vRetCSLL.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vRetCSLL", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vBCIRRF", retTRIB.vBCIRRF.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vBCIRRF", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vIRRF", retTRIB.vIRRF.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vIRRF", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vBCRetPrev", retTRIB.vBCRetPrev.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vBCRetPrev", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        try
                        {
                            sql.Fd("isstot_vRetPrev", retTRIB.vRetPrev.Replace(".", ","), CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }

                        catch
                        {
                            sql.Fd("isstot_vRetPrev", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                        }
                    }

                    // Executed after the retTrib loop, so the service totals and the retention
                    // values form a single NFE_issqntot row.
                    sql.CreateSQL();
                    objConexao.Executar_Sql(sql.SQL);
                }

            }
        }
    }
}
