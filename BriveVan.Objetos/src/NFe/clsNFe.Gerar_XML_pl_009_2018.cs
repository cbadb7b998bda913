/*
 * Writes the typed NF-e dataset out as an XML file through one XmlTextWriter, visiting each infNFe
 * row and then its child rows in a fixed order. The nested foreach loops follow the dataset's
 * parent and child relations, and each WriteStartElement is paired with a WriteEndElement at the
 * end of the same loop body, so the nesting of the output mirrors the nesting of the loops.
 * Whether an optional element is written is decided field by field. Text is tested with
 * IsNullOrWhiteSpace or compared with String.Empty, and numbers are parsed with Convert.ToDecimal
 * and kept only when above zero. Values are never computed or reformatted here: the stored string
 * always goes out as it is. If anything throws, the writer is closed, the partial file is deleted
 * and the exception goes on to the caller.
 */
using System;
using System.Linq;
using System.Xml;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region Metodos

        /// <summary>
        /// Writes one NF-e document to sFile_Path from the dataset and returns true whenever it
        /// finishes. Any exception, such as a missing row behind a [0] index or a bad number, stops
        /// it partway and reaches the caller. The dataset is only read here.
        /// </summary>
        public Boolean Gerar_XML_v400_pl_009_V4_NT_2018_005_v1_20(ref pl_009_V4_NT_2018_005_v1_20.NewDataSet objNFe_Dataset, String sFile_Path)
        {


            // The writer creates or overwrites the file at sFile_Path and encodes it as UTF-8,
            // matching the encoding named in the XML declaration.
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // The try covers every write after the file is opened, so the catch can close the
            // writer and remove a half-written file. The constructor sits outside the try, so if
            // sFile_Path cannot be opened there is no writer and no file to clean up.
            try
            {
            // WriteStartDocument must be the first call, because it emits the XML declaration. Any
            // element written before it would put the declaration in the wrong place, and the
            // writer would reject the call.
            xmlWriter.WriteStartDocument();
            // Indentation is set after the declaration but before any element, so all element
            // content is indented.
            xmlWriter.Formatting = System.Xml.Formatting.Indented;
            // NFe is the single root element. It stays open while every infNFe block is written
            // and is closed only by the WriteFullEndElement after the loop, so an empty infNFe
            // table still produces a document with an empty NFe root.
            xmlWriter.WriteStartElement("NFe");
            // The namespace is declared as a plain xmlns attribute on the root. Child elements are
            // written without a prefix, so they fall under this default namespace.
            xmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            // Each infNFe row becomes its own infNFe block under the single NFe root. Only this
            // loop opens infNFe; it is closed at 1597 or by Close.
            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.infNFeRow row_infNFe in objNFe_Dataset.infNFe)
            {
                //B
                xmlWriter.WriteStartElement("infNFe");
                // versao and Id go out through ToString(), so whatever text the row holds is
                // written unchanged.
                xmlWriter.WriteAttributeString("versao", row_infNFe.versao.ToString());
                // Id is taken from the row as it is. Nothing here builds it from, or checks it
                // against, the cUF, cNF, serie, nNF or cDV values written under ide below.
                xmlWriter.WriteAttributeString("Id", row_infNFe.Id.ToString());

                //B
                //B01
                xmlWriter.WriteStartElement("ide");
                // Every ide field reads GetideRows()[0], so each infNFe must have exactly one
                // usable ide row, or an IndexOutOfRangeException is raised here.
                xmlWriter.WriteElementString("cUF", row_infNFe.GetideRows()[0].cUF.ToString());
                // GetideRows() is called again for every field and builds a fresh child-row array
                // each time. Every field still reads the same first row, so caching that row in a
                // local would not change the output.
                xmlWriter.WriteElementString("cNF", row_infNFe.GetideRows()[0].cNF.ToString());
                xmlWriter.WriteElementString("natOp", row_infNFe.GetideRows()[0].natOp.ToString());
                xmlWriter.WriteElementString("mod", row_infNFe.GetideRows()[0].mod.ToString());
                xmlWriter.WriteElementString("serie", row_infNFe.GetideRows()[0].serie.ToString());
                xmlWriter.WriteElementString("nNF", row_infNFe.GetideRows()[0].nNF.ToString());
                // natOp, mod, serie, nNF and dhEmi have no guard. A DBNull in any of them throws
                // at this point, and the whole file is deleted by the catch at the end.
                xmlWriter.WriteElementString("dhEmi", row_infNFe.GetideRows()[0].dhEmi.ToString());
                try
                {
                    // The try/catch turns a failing read of dhSaiEnt into "omit the element". A
                    // typed DataSet column that holds DBNull throws when read, so this is how an
                    // empty exit date is tolerated. dhCont and xJust below have no such guard.
                    if (row_infNFe.GetideRows()[0].dhSaiEnt.ToString() != String.Empty) { xmlWriter.WriteElementString("dhSaiEnt", row_infNFe.GetideRows()[0].dhSaiEnt.ToString()); }
                }
                catch
                {

                }
                // Every field from tpNF to verProc is written unconditionally and in this order,
                // so the first ide row must hold a value for each of them. An empty string here
                // gives an empty element rather than an omitted one.
                xmlWriter.WriteElementString("tpNF", row_infNFe.GetideRows()[0].tpNF.ToString());
                xmlWriter.WriteElementString("idDest", row_infNFe.GetideRows()[0].idDest.ToString());
                xmlWriter.WriteElementString("cMunFG", row_infNFe.GetideRows()[0].cMunFG.ToString());
                xmlWriter.WriteElementString("tpImp", row_infNFe.GetideRows()[0].tpImp.ToString());
                xmlWriter.WriteElementString("tpEmis", row_infNFe.GetideRows()[0].tpEmis.ToString());
                xmlWriter.WriteElementString("cDV", row_infNFe.GetideRows()[0].cDV.ToString());
                xmlWriter.WriteElementString("tpAmb", row_infNFe.GetideRows()[0].tpAmb.ToString());
                xmlWriter.WriteElementString("finNFe", row_infNFe.GetideRows()[0].finNFe.ToString());
                xmlWriter.WriteElementString("indFinal", row_infNFe.GetideRows()[0].indFinal.ToString());
                xmlWriter.WriteElementString("indPres", row_infNFe.GetideRows()[0].indPres.ToString());
                xmlWriter.WriteElementString("procEmi", row_infNFe.GetideRows()[0].procEmi.ToString());
                // verProc is the last field that is always written in ide. Everything after it
                // inside ide (dhCont, xJust and the NFref blocks) appears only when the dataset
                // supplies it.
                xmlWriter.WriteElementString("verProc", row_infNFe.GetideRows()[0].verProc.ToString());
                // Unlike dhSaiEnt, this read has no try/catch, so a DBNull dhCont or xJust raises
                // an exception here instead of being skipped.
                if (row_infNFe.GetideRows()[0].dhCont.ToString() != String.Empty) { xmlWriter.WriteElementString("dhCont", row_infNFe.GetideRows()[0].dhCont.ToString()); }
                // dhCont and xJust are tested independently, so either can appear without the
                // other. The test compares with String.Empty after ToString(), so a value of
                // spaces alone is still written.
                if (row_infNFe.GetideRows()[0].xJust.ToString() != String.Empty) { xmlWriter.WriteElementString("xJust", row_infNFe.GetideRows()[0].xJust.ToString()); }
                //B13
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow row_NFref in row_infNFe.GetideRows()[0].GetNFrefRows())
                {
                    // One NFref element is opened for each NFref row. The refNFe or refCTe choice
                    // and the refNF, refNFP and refECF loops all write inside it, so a row with
                    // none of these filled still produces an empty NFref element.
                    xmlWriter.WriteStartElement("NFref");
                    // When both refNFe and refCTe are filled, only refNFe is written. refCTe is
                    // used only when refNFe is blank.
                    if (!String.IsNullOrWhiteSpace(row_NFref.refNFe) || !String.IsNullOrWhiteSpace(row_NFref.refCTe))
                    {
                        // IsNullOrWhiteSpace treats null, an empty string and a string of spaces
                        // alike. A refNFe of spaces alone therefore gives way to refCTe, or to
                        // nothing.
                        if (!String.IsNullOrWhiteSpace(row_NFref.refNFe))
                        {
                            xmlWriter.WriteElementString("refNFe", row_NFref.refNFe);
                        }
                        //B14
                        else if (!String.IsNullOrWhiteSpace(row_NFref.refCTe))
                        {
                            xmlWriter.WriteElementString("refCTe", row_NFref.refCTe);
                        }
                    }
                    //B15
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFRow row_refNF in row_NFref.GetrefNFRows())
                    {
                        // Each refNF child row becomes its own refNF element inside the current
                        // NFref. Its five data fields carry no guard, so a null or empty column is
                        // written as an empty element instead of being left out.
                        xmlWriter.WriteStartElement("refNF");
                        xmlWriter.WriteElementString("cUF", row_refNF.cUF);
                        xmlWriter.WriteElementString("AAMM", row_refNF.AAMM);
                        xmlWriter.WriteElementString("CNPJ", row_refNF.CNPJ);
                        // mod is always written as "01", whatever the refNF row holds. Only serie
                        // and nNF are taken from the row.
                        xmlWriter.WriteElementString("mod", "01");
                        // serie and nNF come straight from the row in the order shown. A
                        // reordering here changes the element order of refNF in the output.
                        xmlWriter.WriteElementString("serie", row_refNF.serie);
                        xmlWriter.WriteElementString("nNF", row_refNF.nNF);
                        xmlWriter.WriteEndElement();
                    }
                    //B20a
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFPRow row_refNFP in row_NFref.GetrefNFPRows())
                    {
                        // refNFP rows are written after all refNF rows of the same NFref. Within a
                        // single NFref the order is always refNFe or refCTe, then refNF, refNFP
                        // and refECF.
                        xmlWriter.WriteStartElement("refNFP");
                        xmlWriter.WriteElementString("cUF", row_refNFP.cUF);
                        xmlWriter.WriteElementString("AAMM", row_refNFP.AAMM);
                        // CPF takes precedence over CNPJ for a producer note reference. If both
                        // are blank, neither is written.
                        if (!String.IsNullOrWhiteSpace(row_refNFP.CPF))
                        {
                            xmlWriter.WriteElementString("CPF", row_refNFP.CPF);
                        }
                        else if (!String.IsNullOrWhiteSpace(row_refNFP.CNPJ))
                        {
                            xmlWriter.WriteElementString("CNPJ", row_refNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF are written without a test. A producer with no
                        // state registration still needs some value here, or an empty IE element
                        // is written.
                        xmlWriter.WriteElementString("IE", row_refNFP.IE);
                        xmlWriter.WriteElementString("mod", row_refNFP.mod);
                        xmlWriter.WriteElementString("serie", row_refNFP.serie);
                        xmlWriter.WriteElementString("nNF", row_refNFP.nNF);
                        xmlWriter.WriteEndElement();
                    }
                    //B20d
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.refECFRow row_refECF in row_NFref.GetrefECFRows())
                    {
                        // refECF writes mod, nECF and nCOO unconditionally. Unlike refNF, mod here
                        // comes from the row.
                        xmlWriter.WriteStartElement("refECF");
                        xmlWriter.WriteElementString("mod", row_refECF.mod);
                        xmlWriter.WriteElementString("nECF", row_refECF.nECF);
                        xmlWriter.WriteElementString("nCOO", row_refECF.nCOO);
                        xmlWriter.WriteEndElement();
                    }

                    // This ends the current NFref. The inner loops have already closed their own
                    // refNF, refNFP and refECF elements, so the end element matches the NFref
                    // started for this row.
                    xmlWriter.WriteEndElement();
                }
                // This closes ide. The NFref blocks above are therefore nested inside ide, after
                // verProc, dhCont and xJust.
                xmlWriter.WriteEndElement();

                //C
                //C01
                xmlWriter.WriteStartElement("emit");
                // Here the test is plain inequality with String.Empty, not IsNullOrWhiteSpace. A
                // whitespace-only CNPJ is still written, and a CPF is considered only when CNPJ is
                // exactly empty.
                if (row_infNFe.GetemitRows()[0].CNPJ != String.Empty)
                {
                    // null is not equal to String.Empty, so a null CNPJ also takes this branch and
                    // writes an empty CNPJ element. CPF is reached only when CNPJ is exactly the
                    // empty string.
                    xmlWriter.WriteElementString("CNPJ", row_infNFe.GetemitRows()[0].CNPJ);
                }
                else if (row_infNFe.GetemitRows()[0].CPF != String.Empty)
                {
                    xmlWriter.WriteElementString("CPF", row_infNFe.GetemitRows()[0].CPF);
                }
                // xNome and xFant are written without a guard. Only the CNPJ or CPF choice is
                // conditional in the head of emit.
                xmlWriter.WriteElementString("xNome", row_infNFe.GetemitRows()[0].xNome);
                // xFant is written even when empty, which produces an empty xFant element.
                xmlWriter.WriteElementString("xFant", row_infNFe.GetemitRows()[0].xFant);
                //C05
                xmlWriter.WriteStartElement("enderEmit");
                // enderEmit reads GetenderEmitRows()[0]. An emit row with no address child throws
                // IndexOutOfRangeException here, and the partial file is deleted.
                xmlWriter.WriteElementString("xLgr", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                xmlWriter.WriteElementString("nro", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // Optional address parts are written only when they hold non-blank text, so an
                // empty string and a null both omit the element.
                if (!String.IsNullOrWhiteSpace(row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    xmlWriter.WriteElementString("xCpl", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                // xBairro, cMun, xMun, UF and CEP are always written, in this order, between xCpl
                // and the optional country fields.
                xmlWriter.WriteElementString("xBairro", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                xmlWriter.WriteElementString("cMun", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                xmlWriter.WriteElementString("xMun", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                xmlWriter.WriteElementString("UF", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                xmlWriter.WriteElementString("CEP", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais and xPais are tested separately, so either one can appear without the
                // other.
                if (!String.IsNullOrWhiteSpace(row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    xmlWriter.WriteElementString("cPais", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!String.IsNullOrWhiteSpace(row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    xmlWriter.WriteElementString("xPais", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }

                // A blank fone leaves the element out. A fone made of spaces only is also treated
                // as blank.
                if (!String.IsNullOrWhiteSpace(row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    xmlWriter.WriteElementString("fone", row_infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }

                // enderEmit must be closed before IE, because IE belongs to emit and not to the
                // address.
                xmlWriter.WriteEndElement();
                //C17
                xmlWriter.WriteElementString("IE", row_infNFe.GetemitRows()[0].IE);
                // The try/catch makes a failing IEST read, such as a DBNull column, omit the
                // element instead of stopping generation.
                try
                {
                    // The IEST column is read before WriteElementString runs, so a failing read
                    // leaves the writer untouched. A read that succeeds with an empty string still
                    // writes an empty IEST element, because there is no blank test inside the try.
                    xmlWriter.WriteElementString("IEST", row_infNFe.GetemitRows()[0].IEST);
                }
                catch
                {

                }
                //C19
                if (row_infNFe.GetemitRows()[0].IM != String.Empty)
                {
                    // IM and CNAE travel together, gated only by IM. A null IM also passes this
                    // test and writes empty IM and CNAE elements, and a filled IM with a blank
                    // CNAE writes an empty CNAE.
                    xmlWriter.WriteElementString("IM", row_infNFe.GetemitRows()[0].IM);
                    xmlWriter.WriteElementString("CNAE", row_infNFe.GetemitRows()[0].CNAE);
                }
                // CRT is written last and unconditionally, so the emit row must always carry it.
                xmlWriter.WriteElementString("CRT", row_infNFe.GetemitRows()[0].CRT);
                // This closes emit. dest, retirada, entrega and autXML follow as siblings inside
                // infNFe.
                xmlWriter.WriteEndElement();



                //E dest
                if ((from x in row_infNFe.GetdestRows() select x).Count() > 0)
                {
                    // The query simply counts the dest child rows. When the count is zero, the
                    // whole dest block, address included, is skipped, and only the first dest row
                    // is used when there are several.
                    xmlWriter.WriteStartElement("dest");
                    //E02
                    if (!string.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        // The order of precedence is idEstrangeiro, then CNPJ, then CPF. A row
                        // holding both a CNPJ and a CPF writes only the CNPJ, and any non-blank
                        // idEstrangeiro hides both.
                        xmlWriter.WriteElementString("idEstrangeiro", row_infNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].CNPJ))
                    {
                        // The CNPJ branch runs only when idEstrangeiro is null, empty or
                        // whitespace, and only a non-blank CNPJ is written.
                        xmlWriter.WriteElementString("CNPJ", row_infNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].CPF))
                    {
                        // CPF is reached only when both idEstrangeiro and CNPJ are blank. If CPF
                        // is blank too, the else below writes an empty idEstrangeiro element.
                        xmlWriter.WriteElementString("CPF", row_infNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // NFC-e não tem CPF, CNPJ e nem idEstrangeiro, mas precisa colocar a Tag idEstrangeiro
                        xmlWriter.WriteElementString("idEstrangeiro", row_infNFe.GetdestRows()[0].idEstrangeiro);
                    }

                    // The dest name is optional. A blank xNome leaves the element out instead of
                    // writing it empty.
                    if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].xNome))
                        xmlWriter.WriteElementString("xNome", row_infNFe.GetdestRows()[0].xNome);

                    // enderDest is optional and is written only when the dest row has an address
                    // child row. Only the first address row is used.
                    if ((from x in row_infNFe.GetdestRows()[0].GetenderDestRows() select x).Count() > 0)
                    {
                        //E05
                        xmlWriter.WriteStartElement("enderDest");
                        // Only the first enderDest row is read. xLgr, nro, xBairro, cMun, xMun and
                        // UF are written unconditionally, while xCpl, CEP, cPais, xPais and fone
                        // depend on a blank test.
                        xmlWriter.WriteElementString("xLgr", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        xmlWriter.WriteElementString("nro", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        //E07
                        if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            xmlWriter.WriteElementString("xCpl", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        xmlWriter.WriteElementString("xBairro", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        xmlWriter.WriteElementString("cMun", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        xmlWriter.WriteElementString("xMun", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        xmlWriter.WriteElementString("UF", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        // For the recipient, CEP is optional, unlike the issuer address, where CEP
                        // is always written.
                        if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            xmlWriter.WriteElementString("CEP", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            xmlWriter.WriteElementString("cPais", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            xmlWriter.WriteElementString("xPais", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            xmlWriter.WriteElementString("fone", row_infNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        xmlWriter.WriteEndElement();
                    }
                    //E14
                    xmlWriter.WriteElementString("indIEDest", row_infNFe.GetdestRows()[0].indIEDest);
                    // IE is written after indIEDest and only when it is not blank, so a recipient
                    // whose indIEDest marks no registration can leave IE empty and have it left
                    // out.
                    if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].IE))
                    {
                        xmlWriter.WriteElementString("IE", row_infNFe.GetdestRows()[0].IE);
                    }
                    //E18
                    if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].ISUF))
                    {
                        // ISUF, IM and email are each tested on their own and written in this
                        // fixed order after IE.
                        xmlWriter.WriteElementString("ISUF", row_infNFe.GetdestRows()[0].ISUF);
                    }
                    if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].IM))
                    {
                        xmlWriter.WriteElementString("IM", row_infNFe.GetdestRows()[0].IM);
                    }
                    if (!String.IsNullOrWhiteSpace(row_infNFe.GetdestRows()[0].email))
                    {
                        xmlWriter.WriteElementString("email", row_infNFe.GetdestRows()[0].email);
                    }

                    // This closes dest. It is reached only inside the row-count test, so every
                    // dest opened above is closed.
                    xmlWriter.WriteEndElement();
                }
                //F
                //F01
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.retiradaRow row_retirada in row_infNFe.GetretiradaRows())
                {
                    // Each retirada row produces a retirada element. CNPJ or CPF is chosen by
                    // exact comparison with String.Empty, so a null CNPJ still takes the first
                    // branch and writes an empty CNPJ.
                    xmlWriter.WriteStartElement("retirada");
                    // As with emit, CNPJ wins when it is not exactly empty, and CPF is the
                    // fallback.
                    if (row_retirada.CNPJ != String.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", row_retirada.CNPJ);
                    }
                    else if (row_retirada.CPF != String.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", row_retirada.CPF);
                    }
                    // xLgr, nro, xBairro, cMun, xMun and UF are always written for the pickup
                    // location. Only xCpl is optional.
                    xmlWriter.WriteElementString("xLgr", row_retirada.xLgr);
                    xmlWriter.WriteElementString("nro", row_retirada.nro);
                    if (!String.IsNullOrWhiteSpace(row_retirada.xCpl))
                    {
                        xmlWriter.WriteElementString("xCpl", row_retirada.xCpl);
                    }
                    xmlWriter.WriteElementString("xBairro", row_retirada.xBairro);
                    xmlWriter.WriteElementString("cMun", row_retirada.cMun);
                    xmlWriter.WriteElementString("xMun", row_retirada.xMun);
                    xmlWriter.WriteElementString("UF", row_retirada.UF);

                    // This ends the retirada for this row. retirada has no CEP, country, phone or
                    // email fields here, unlike entrega below.
                    xmlWriter.WriteEndElement();
                }
                //G
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.entregaRow row_entrega in row_infNFe.GetentregaRows())
                {
                    // entrega is written once for each entrega row, with the same CNPJ-then-CPF
                    // choice as retirada, using exact comparison with String.Empty.
                    xmlWriter.WriteStartElement("entrega");
                    if (row_entrega.CNPJ != String.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", row_entrega.CNPJ);
                    }
                    else if (row_entrega.CPF != String.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", row_entrega.CPF);
                    }
                    // The delivery recipient's name is optional. It is placed after the document
                    // number and before the street.
                    if (!String.IsNullOrWhiteSpace(row_entrega.xNome))
                    {
                        xmlWriter.WriteElementString("xNome", row_entrega.xNome);
                    }
                    xmlWriter.WriteElementString("xLgr", row_entrega.xLgr);
                    xmlWriter.WriteElementString("nro", row_entrega.nro);
                    if (!String.IsNullOrWhiteSpace(row_entrega.xCpl))
                    {
                        xmlWriter.WriteElementString("xCpl", row_entrega.xCpl);
                    }
                    xmlWriter.WriteElementString("xBairro", row_entrega.xBairro);
                    xmlWriter.WriteElementString("cMun", row_entrega.cMun);
                    xmlWriter.WriteElementString("xMun", row_entrega.xMun);
                    // UF is the last unconditional address field. CEP, country, fone, email and IE
                    // after it are written only when not blank.
                    xmlWriter.WriteElementString("UF", row_entrega.UF);
                    if (!String.IsNullOrWhiteSpace(row_entrega.CEP))
                    {
                        xmlWriter.WriteElementString("CEP", row_entrega.CEP);
                    }
                    //G05a
                    if (!String.IsNullOrWhiteSpace(row_entrega.xPais))
                    {
                        // cPais is written under xPais's test, not its own. A cPais with a blank
                        // xPais is dropped, and a filled xPais with a blank cPais writes an empty
                        // cPais element.
                        xmlWriter.WriteElementString("cPais", row_entrega.cPais);
                        xmlWriter.WriteElementString("xPais", row_entrega.xPais);
                    }
                    //G07
                    if (!String.IsNullOrWhiteSpace(row_entrega.fone))
                    {
                        xmlWriter.WriteElementString("fone", row_entrega.fone);
                    }
                    // email and IE are each optional and written in this order after fone.
                    if (!String.IsNullOrWhiteSpace(row_entrega.email))
                    {
                        xmlWriter.WriteElementString("email", row_entrega.email);
                    }
                    if (!String.IsNullOrWhiteSpace(row_entrega.IE))
                    {
                        xmlWriter.WriteElementString("IE", row_entrega.IE);
                    }


                    // This closes entrega. autXML, then det, follow as siblings inside infNFe.
                    xmlWriter.WriteEndElement();
                }
                //G50
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.autXMLRow row_autXML in row_infNFe.GetautXMLRows())
                {
                    // One autXML element is written for each row. Both tests compare with
                    // String.Empty, so a null CNPJ still takes the first branch and writes an
                    // empty CNPJ element.
                    xmlWriter.WriteStartElement("autXML");
                    // Each autXML row contributes exactly one of CNPJ or CPF. If both are empty,
                    // the row produces an empty autXML element.
                    if (row_autXML.CNPJ != String.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", row_autXML.CNPJ);
                    }
                    else if (row_autXML.CPF != String.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", row_autXML.CPF);
                    }

                    // The closing tag here keeps each authorized party in its own autXML element.
                    // Several rows produce several sibling autXML elements.
                    xmlWriter.WriteEndElement();
                }



                //H
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.detRow row_det in row_infNFe.GetdetRows())
                {

                    // One det element is written for each det row, in the order the dataset
                    // returns the rows. Each contains its prod elements, then imposto,
                    // impostoDevol and infAdProd.
                    xmlWriter.WriteStartElement("det");
                    // nItem is written as an attribute of det, exactly as stored in the row.
                    // Nothing here numbers or orders the items.
                    xmlWriter.WriteAttributeString("nItem", row_det.nItem);

                    // A det may hold several prod rows in the dataset, and each one is written as
                    // its own prod element.
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.prodRow row_prod in row_det.GetprodRows())
                    {
                        // The prod element is opened before the first field. Every later field of
                        // this product, including DI, detExport and comb, is nested inside it
                        // until the WriteEndElement at the end of this loop.
                        xmlWriter.WriteStartElement("prod");

                        // cProd, cEAN, xProd and NCM are written unconditionally. A product
                        // without a barcode needs whatever text the dataset stores for cEAN, or an
                        // empty element is written.
                        xmlWriter.WriteElementString("cProd", row_prod.cProd);
                        xmlWriter.WriteElementString("cEAN", row_prod.cEAN);
                        xmlWriter.WriteElementString("xProd", row_prod.xProd);
                        xmlWriter.WriteElementString("NCM", row_prod.NCM);
                        // NVE is optional and is written between NCM and CEST when it is not
                        // blank.
                        if (!string.IsNullOrWhiteSpace(row_prod.NVE)) xmlWriter.WriteElementString("NVE", row_prod.NVE);
                        // indEscala and CNPJFab are written only when CEST is present. Without a
                        // CEST, they are silently dropped even if filled.
                        if (!string.IsNullOrWhiteSpace(row_prod.CEST))
                        {
                            xmlWriter.WriteElementString("CEST", row_prod.CEST);
                            if (!string.IsNullOrWhiteSpace(row_prod.indEscala)) xmlWriter.WriteElementString("indEscala", row_prod.indEscala);
                            if (!string.IsNullOrWhiteSpace(row_prod.CNPJFab)) xmlWriter.WriteElementString("CNPJFab", row_prod.CNPJFab);
                        }
                        // cBenef and EXTIPI are each optional. They come after the CEST group and
                        // before CFOP.
                        if (!string.IsNullOrWhiteSpace(row_prod.cBenef)) xmlWriter.WriteElementString("cBenef", row_prod.cBenef);
                        if (!string.IsNullOrWhiteSpace(row_prod.EXTIPI)) xmlWriter.WriteElementString("EXTIPI", row_prod.EXTIPI);
                        // CFOP through vUnTrib are written unconditionally and as stored, so
                        // quantities and prices reach the file exactly as formatted in the
                        // dataset.
                        xmlWriter.WriteElementString("CFOP", row_prod.CFOP);
                        xmlWriter.WriteElementString("uCom", row_prod.uCom);
                        xmlWriter.WriteElementString("qCom", row_prod.qCom);
                        xmlWriter.WriteElementString("vUnCom", row_prod.vUnCom);
                        xmlWriter.WriteElementString("vProd", row_prod.vProd);
                        xmlWriter.WriteElementString("cEANTrib", row_prod.cEANTrib);
                        xmlWriter.WriteElementString("uTrib", row_prod.uTrib);
                        xmlWriter.WriteElementString("qTrib", row_prod.qTrib);
                        xmlWriter.WriteElementString("vUnTrib", row_prod.vUnTrib);
                        // Convert.ToDecimal parses the string with the current culture. Under
                        // pt-BR, "10.50" reads as 1050, so the stored text must use the same
                        // decimal format as the running culture. A null string reads as 0, but an
                        // empty string throws FormatException. Only strictly positive values are
                        // written, so zero and negative amounts are left out.
                        if (Convert.ToDecimal(row_prod.vFrete) > 0.0m)
                        {
                            // The decimal parse only decides whether the element appears. The
                            // written text is the original string, so a stored "12,50" and a
                            // stored "12.50" go out unchanged, whichever culture parsed them.
                            xmlWriter.WriteElementString("vFrete", row_prod.vFrete);
                        }
                        // The same zero test applies to insurance: a stored "0" parses to 0 and
                        // vSeg is left out, and a null parses to 0 as well. An empty string throws
                        // a FormatException and aborts the whole file.
                        if (Convert.ToDecimal(row_prod.vSeg) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vSeg", row_prod.vSeg);
                        }
                        // A discount is written only when strictly positive, so a negative
                        // discount entered by mistake is silently dropped rather than written.
                        if (Convert.ToDecimal(row_prod.vDesc) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vDesc", row_prod.vDesc);
                        }
                        if (Convert.ToDecimal(row_prod.vOutro) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vOutro", row_prod.vOutro);
                        }
                        // indTot is written after the optional freight, insurance, discount and
                        // other-charge values, and before DI, detExport, xPed, nItemPed, nFCI and
                        // comb. Element order follows the layout sequence.
                        xmlWriter.WriteElementString("indTot", row_prod.indTot);
                        // DI blocks are written after indTot, one for each DI row of the product.
                        // Each holds its customs fields, then its adi children.
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.DIRow row_DI in row_prod.GetDIRows())
                        {
                            xmlWriter.WriteStartElement("DI");
                            // nDI, dDI, xLocDesemb, UFDesemb, dDesemb and tpViaTransp are written
                            // unconditionally. Dates go out as stored strings, with no date
                            // formatting applied here.
                            xmlWriter.WriteElementString("nDI", row_DI.nDI);
                            xmlWriter.WriteElementString("dDI", row_DI.dDI);
                            xmlWriter.WriteElementString("xLocDesemb", row_DI.xLocDesemb);
                            xmlWriter.WriteElementString("UFDesemb", row_DI.UFDesemb);
                            xmlWriter.WriteElementString("dDesemb", row_DI.dDesemb);
                            xmlWriter.WriteElementString("tpViaTransp", row_DI.tpViaTransp);
                            // vAFRMM is written only when positive. Like every guarded number, the
                            // text must parse under the current culture, and an empty string
                            // throws.
                            if (Convert.ToDecimal(row_DI.vAFRMM) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vAFRMM", row_DI.vAFRMM);
                            }
                            // tpIntermedio is always written. The CNPJ and UFTerceiro of the
                            // intermediary follow it and are written only when not blank.
                            xmlWriter.WriteElementString("tpIntermedio", row_DI.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(row_DI.CNPJ))
                            {
                                xmlWriter.WriteElementString("CNPJ", row_DI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(row_DI.UFTerceiro))
                            {
                                xmlWriter.WriteElementString("UFTerceiro", row_DI.UFTerceiro);
                            }
                            // cExportador is written before the adi blocks, so every adi stays the
                            // trailing content of its DI.
                            xmlWriter.WriteElementString("cExportador", row_DI.cExportador);
                            // Every adi row of the DI is written after cExportador, so the adi
                            // elements are the last children of their DI.
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.adiRow row_adi in row_DI.GetadiRows())
                            {
                                xmlWriter.WriteStartElement("adi");
                                // nAdicao, nSeqAdic and cFabricante are written unconditionally.
                                // vDescDI is written only when positive, and nDraw only when not
                                // blank.
                                xmlWriter.WriteElementString("nAdicao", row_adi.nAdicao);
                                xmlWriter.WriteElementString("nSeqAdic", row_adi.nSeqAdic);
                                xmlWriter.WriteElementString("cFabricante", row_adi.cFabricante);
                                if (Convert.ToDecimal(row_adi.vDescDI) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vDescDI", row_adi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(row_adi.nDraw))
                                {
                                    xmlWriter.WriteElementString("nDraw", row_adi.nDraw);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        // detExport follows all DI blocks of the product. Each detExport holds an
                        // optional nDraw, then zero or more exportInd groups.
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.detExportRow row_detExport in row_prod.GetdetExportRows())
                        {
                            xmlWriter.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(row_detExport.nDraw))
                            {
                                xmlWriter.WriteElementString("nDraw", row_detExport.nDraw);
                            }
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportIndRow row_exportInd in row_detExport.GetexportIndRows())
                            {
                                xmlWriter.WriteStartElement("exportInd");
                                // exportInd always writes all three fields, so each exportInd row
                                // must carry nRE, chNFe and qExport.
                                xmlWriter.WriteElementString("nRE", row_exportInd.nRE);
                                xmlWriter.WriteElementString("chNFe", row_exportInd.chNFe);
                                xmlWriter.WriteElementString("qExport", row_exportInd.qExport);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        // I90 - Número do Pedido de Compra
                        if (!String.IsNullOrWhiteSpace(row_prod.xPed))
                        {
                            // xPed and nItemPed are tested separately, so an order number without
                            // an item number, or the reverse, is written as given.
                            xmlWriter.WriteElementString("xPed", row_prod.xPed);
                        }
                        // I91 - Item do Pedido
                        if (!String.IsNullOrWhiteSpace(row_prod.nItemPed))
                        {
                            xmlWriter.WriteElementString("nItemPed", row_prod.nItemPed);
                        }

                        //pl_009_V4_NT_2018_005_v1_20 - Número de controle da FCI
                        if (!String.IsNullOrWhiteSpace(row_prod.nFCI))
                        {
                            // nFCI is written after the purchase-order fields and before comb, and
                            // only when it holds non-blank text.
                            xmlWriter.WriteElementString("nFCI", row_prod.nFCI);
                        }

                        // comb is the last child group of prod. Each comb row writes one comb
                        // element with its ANP codes first.
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.combRow row_comb in row_prod.GetcombRows())
                        {
                            xmlWriter.WriteStartElement("comb");
                            // cProdANP and descANP are always written. The percentages and values
                            // that follow depend on the zero test.
                            xmlWriter.WriteElementString("cProdANP", row_comb.cProdANP);
                            xmlWriter.WriteElementString("descANP", row_comb.descANP);
                            // Each fuel percentage and value is optional and written only when
                            // above zero. UFCons is always written last.
                            if (Convert.ToDecimal(row_comb.pGLP) > 0.0m) xmlWriter.WriteElementString("pGLP", row_comb.pGLP);
                            if (Convert.ToDecimal(row_comb.pGNn) > 0.0m) xmlWriter.WriteElementString("pGNn", row_comb.pGNn);
                            if (Convert.ToDecimal(row_comb.pGNi) > 0.0m) xmlWriter.WriteElementString("pGNi", row_comb.pGNi);
                            if (Convert.ToDecimal(row_comb.vPart) > 0.0m) xmlWriter.WriteElementString("vPart", row_comb.vPart);
                            // CODIF and qTemp go through the same decimal test as the percentages.
                            // A CODIF stored as text that does not parse as a number throws a
                            // FormatException and stops the file.
                            if (Convert.ToDecimal(row_comb.CODIF) > 0.0m) xmlWriter.WriteElementString("CODIF", row_comb.CODIF);
                            if (Convert.ToDecimal(row_comb.qTemp) > 0.0m) xmlWriter.WriteElementString("qTemp", row_comb.qTemp);
                            // UFCons closes each comb and is always written, so a fuel row needs a
                            // state even when every optional value is zero.
                            xmlWriter.WriteElementString("UFCons", row_comb.UFCons);
                            xmlWriter.WriteEndElement();
                        }
                        // This closes prod. Any further prod row of the same det opens a new prod
                        // element beside it.
                        xmlWriter.WriteEndElement();
                    }
                    // imposto follows all prod elements of the det. vTotTrib is the first child
                    // and appears only when positive.
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoRow row_imposto in row_det.GetimpostoRows())
                    {
                        // imposto is written once for each imposto row of the det. Inside it the
                        // order is always vTotTrib, ICMS, IPI, II, ISSQN, PIS, PISST, COFINS,
                        // COFINSST and ICMSUFDest.
                        xmlWriter.WriteStartElement("imposto");
                        if (Convert.ToDecimal(row_imposto.vTotTrib) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vTotTrib", row_imposto.vTotTrib);
                        }

                        // Each ICMS row can hold rows of several situation tables. Every non-empty
                        // table is written, in the order ICMS00 to ICMSSN900, so the dataset
                        // should fill only one of them per item.
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSRow row_ICMS in row_imposto.GetICMSRows())
                        {
                            // The ICMS wrapper is opened even when the ICMS row has no child in
                            // any situation table, which produces an empty ICMS element.
                            xmlWriter.WriteStartElement("ICMS");

                            //ICMS00
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS00Row row_ICMS00 in row_ICMS.GetICMS00Rows())
                            {
                                // ICMS00 writes orig, CST, modBC, vBC, pICMS and vICMS
                                // unconditionally. Only the FCP pair depends on a value.
                                xmlWriter.WriteStartElement("ICMS00");
                                xmlWriter.WriteElementString("orig", row_ICMS00.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS00.CST);
                                xmlWriter.WriteElementString("modBC", row_ICMS00.modBC);
                                xmlWriter.WriteElementString("vBC", row_ICMS00.vBC);
                                xmlWriter.WriteElementString("pICMS", row_ICMS00.pICMS);
                                xmlWriter.WriteElementString("vICMS", row_ICMS00.vICMS);
                                // pFCP gates the whole FCP group. When pFCP is zero, vFCP is
                                // omitted even if it is nonzero.
                                if (Convert.ToDecimal(row_ICMS00.pFCP) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pFCP", row_ICMS00.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS00.vFCP);
                                }
                                xmlWriter.WriteEndElement();
                            }

                            //ICMS10
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS10Row row_ICMS10 in row_ICMS.GetICMS10Rows())
                            {
                                // ICMS10 has the own-ICMS fields, then optional FCP, then the ST
                                // group. modBCST, vBCST, pICMSST and vICMSST are always written.
                                xmlWriter.WriteStartElement("ICMS10");
                                xmlWriter.WriteElementString("orig", row_ICMS10.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS10.CST);
                                xmlWriter.WriteElementString("modBC", row_ICMS10.modBC);
                                xmlWriter.WriteElementString("vBC", row_ICMS10.vBC);
                                xmlWriter.WriteElementString("pICMS", row_ICMS10.pICMS);
                                xmlWriter.WriteElementString("vICMS", row_ICMS10.vICMS);
                                // In ICMS10, the FCP trio of base, rate and value is gated by the
                                // rate alone. A zero rate omits all three.
                                if (Convert.ToDecimal(row_ICMS10.pFCP) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCP", row_ICMS10.vBCFCP);
                                    xmlWriter.WriteElementString("pFCP", row_ICMS10.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS10.vFCP);
                                }
                                xmlWriter.WriteElementString("modBCST", row_ICMS10.modBCST);
                                // pMVAST and pRedBCST are each written only when positive, so a
                                // zero margin or a zero reduction is omitted rather than written
                                // as zero.
                                if (Convert.ToDecimal(row_ICMS10.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMS10.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMS10.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", row_ICMS10.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMS10.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMS10.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMS10.pFCPST) > 0.0m)
                                {
                                    // The FCP-ST trio is gated by the rate pFCPST. Example: pFCPST
                                    // "0" with vFCPST "3.00" omits all three elements.
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMS10.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMS10.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMS10.vFCPST);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS20
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS20Row row_ICMS20 in row_ICMS.GetICMS20Rows())
                            {
                                // ICMS20 always writes pRedBC, between modBC and vBC, even when it
                                // is zero. This differs from ICMS51 and ICMS90, where pRedBC is
                                // written only when positive.
                                xmlWriter.WriteStartElement("ICMS20");
                                xmlWriter.WriteElementString("orig", row_ICMS20.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS20.CST);
                                xmlWriter.WriteElementString("modBC", row_ICMS20.modBC);
                                xmlWriter.WriteElementString("pRedBC", row_ICMS20.pRedBC);
                                xmlWriter.WriteElementString("vBC", row_ICMS20.vBC);
                                xmlWriter.WriteElementString("pICMS", row_ICMS20.pICMS);
                                xmlWriter.WriteElementString("vICMS", row_ICMS20.vICMS);
                                if (Convert.ToDecimal(row_ICMS20.pFCP) > 0.0m)
                                {
                                    // As in ICMS10, the FCP base, rate and value are all gated by
                                    // pFCP.
                                    xmlWriter.WriteElementString("vBCFCP", row_ICMS20.vBCFCP);
                                    xmlWriter.WriteElementString("pFCP", row_ICMS20.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS20.vFCP);
                                }
                                // vICMSDeson and motDesICMS travel as a pair gated by the value. A
                                // reason with no exempted amount is dropped.
                                if (Convert.ToDecimal(row_ICMS20.vICMSDeson) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", row_ICMS20.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", row_ICMS20.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }

                            //ICMS30
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS30Row row_ICMS30 in row_ICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-ICMS fields of its own. It starts the ST group
                                // directly with modBCST after orig and CST.
                                xmlWriter.WriteStartElement("ICMS30");
                                xmlWriter.WriteElementString("orig", row_ICMS30.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS30.CST);
                                xmlWriter.WriteElementString("modBCST", row_ICMS30.modBCST);
                                if (Convert.ToDecimal(row_ICMS30.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMS30.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMS30.pRedBCST);
                                }
                                // vBCST, pICMSST and vICMSST are always written in ICMS30,
                                // whatever their values.
                                xmlWriter.WriteElementString("vBCST", row_ICMS30.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMS30.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMS30.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMS30.pFCPST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMS30.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMS30.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMS30.vFCPST);
                                }
                                if (Convert.ToDecimal(row_ICMS30.vICMSDeson) > 0.0m)
                                {
                                    // The exempted amount and its reason come last in ICMS30,
                                    // after the FCP-ST group.
                                    xmlWriter.WriteElementString("vICMSDeson", row_ICMS30.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", row_ICMS30.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS40
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS40Row row_ICMS40 in row_ICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST, plus the exemption pair when
                                // vICMSDeson is positive.
                                xmlWriter.WriteStartElement("ICMS40");
                                xmlWriter.WriteElementString("orig", row_ICMS40.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS40.CST);
                                if (Convert.ToDecimal(row_ICMS40.vICMSDeson) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", row_ICMS40.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", row_ICMS40.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS51
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS51Row row_ICMS51 in row_ICMS.GetICMS51Rows())
                            {
                                // ICMS51 starts with the same orig and CST as the other situation
                                // tables, and everything after them is optional.
                                xmlWriter.WriteStartElement("ICMS51");
                                xmlWriter.WriteElementString("orig", row_ICMS51.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS51.CST);
                                // In ICMS51, every base and value field is optional. Each one is
                                // written only when positive, or when modBC is non-blank, so a
                                // deferral with all zeros yields only orig and CST.
                                if (!string.IsNullOrWhiteSpace(row_ICMS51.modBC))
                                {
                                    xmlWriter.WriteElementString("modBC", row_ICMS51.modBC);
                                }
                                if (Convert.ToDecimal(row_ICMS51.pRedBC) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBC", row_ICMS51.pRedBC);
                                }
                                // Example: a deferral row with vBC "100" and vICMS "0" writes vBC
                                // but not vICMS, because each value is tested on its own.
                                if (Convert.ToDecimal(row_ICMS51.vBC) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBC", row_ICMS51.vBC);
                                }
                                if (Convert.ToDecimal(row_ICMS51.pICMS) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pICMS", row_ICMS51.pICMS);
                                }
                                if (Convert.ToDecimal(row_ICMS51.vICMS) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vICMS", row_ICMS51.vICMS);
                                }
                                if (Convert.ToDecimal(row_ICMS51.pFCP) > 0.0m)
                                {
                                    // The FCP trio in ICMS51 is gated by pFCP, as in ICMS10 and
                                    // ICMS20.
                                    xmlWriter.WriteElementString("vBCFCP", row_ICMS51.vBCFCP);
                                    xmlWriter.WriteElementString("pFCP", row_ICMS51.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS51.vFCP);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS60
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS60Row row_ICMS60 in row_ICMS.GetICMS60Rows())
                            {
                                xmlWriter.WriteStartElement("ICMS60");
                                xmlWriter.WriteElementString("orig", row_ICMS60.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS60.CST);
                                // ICMS60 always writes the retained ST fields and the
                                // effective-rate fields, so the row must carry text for all of
                                // them. Only the FCP-ST-retained trio is conditional.
                                xmlWriter.WriteElementString("vBCSTRet", row_ICMS60.vBCSTRet);
                                xmlWriter.WriteElementString("pST", row_ICMS60.pST);
                                xmlWriter.WriteElementString("vICMSSubstituto", row_ICMS60.vICMSSubstituto);
                                xmlWriter.WriteElementString("vICMSSTRet", row_ICMS60.vICMSSTRet);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMS60.pFCPSTRet) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPSTRet", row_ICMS60.vBCFCPSTRet);
                                    xmlWriter.WriteElementString("pFCPSTRet", row_ICMS60.pFCPSTRet);
                                    xmlWriter.WriteElementString("vFCPSTRet", row_ICMS60.vFCPSTRet);
                                }
                                // The four effective-rate fields are written after the
                                // FCP-ST-retained group and always appear, even when they hold
                                // zero or are empty.
                                xmlWriter.WriteElementString("pRedBCEfet", row_ICMS60.pRedBCEfet);
                                xmlWriter.WriteElementString("vBCEfet", row_ICMS60.vBCEfet);
                                xmlWriter.WriteElementString("pICMSEfet", row_ICMS60.pICMSEfet);
                                xmlWriter.WriteElementString("vICMSEfet", row_ICMS60.vICMSEfet);
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS70
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS70Row row_ICMS70 in row_ICMS.GetICMS70Rows())
                            {
                                // ICMS70 combines the ICMS20 own-ICMS fields, with an
                                // unconditional pRedBC, and the ICMS10 ST group, then ends with
                                // the exemption pair.
                                xmlWriter.WriteStartElement("ICMS70");
                                xmlWriter.WriteElementString("orig", row_ICMS70.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS70.CST);
                                xmlWriter.WriteElementString("modBC", row_ICMS70.modBC);
                                xmlWriter.WriteElementString("pRedBC", row_ICMS70.pRedBC);
                                xmlWriter.WriteElementString("vBC", row_ICMS70.vBC);
                                xmlWriter.WriteElementString("pICMS", row_ICMS70.pICMS);
                                xmlWriter.WriteElementString("vICMS", row_ICMS70.vICMS);
                                if (Convert.ToDecimal(row_ICMS70.pFCP) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCP", row_ICMS70.vBCFCP);
                                    xmlWriter.WriteElementString("pFCP", row_ICMS70.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS70.vFCP);
                                }
                                xmlWriter.WriteElementString("modBCST", row_ICMS70.modBCST);
                                if (Convert.ToDecimal(row_ICMS70.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMS70.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMS70.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMS70.pRedBCST);
                                }
                                // vBCST, pICMSST and vICMSST are always written in ICMS70. Only
                                // the margin and the reduction before them depend on their values.
                                xmlWriter.WriteElementString("vBCST", row_ICMS70.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMS70.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMS70.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMS70.pFCPST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMS70.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMS70.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMS70.vFCPST);
                                }
                                // The exemption pair is the last optional group of ICMS70.
                                // vICMSDeson decides whether both it and motDesICMS appear.
                                if (Convert.ToDecimal(row_ICMS70.vICMSDeson) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", row_ICMS70.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", row_ICMS70.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMS90
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS90Row row_ICMS90 in row_ICMS.GetICMS90Rows())
                            {
                                // ICMS90 writes only orig and CST unconditionally. Its own-ICMS,
                                // FCP, ST, FCP-ST and exemption groups each have their own gate.
                                xmlWriter.WriteStartElement("ICMS90");
                                xmlWriter.WriteElementString("orig", row_ICMS90.orig);
                                xmlWriter.WriteElementString("CST", row_ICMS90.CST);
                                //V05
                                if (Convert.ToDecimal(row_ICMS90.vBC) > 0.0m || Convert.ToDecimal(row_ICMS90.vICMS) > 0.0m)
                                {
                                    // The own-ICMS block opens when either vBC or vICMS is
                                    // positive. Example: vBC "0" with vICMS "5" still writes
                                    // modBC, vBC "0", pICMS and vICMS, and pRedBC is added only if
                                    // positive.
                                    xmlWriter.WriteElementString("modBC", row_ICMS90.modBC);
                                    xmlWriter.WriteElementString("vBC", row_ICMS90.vBC);
                                    if (Convert.ToDecimal(row_ICMS90.pRedBC) > 0.0m)
                                    {
                                        xmlWriter.WriteElementString("pRedBC", row_ICMS90.pRedBC);
                                    }
                                    xmlWriter.WriteElementString("pICMS", row_ICMS90.pICMS);
                                    xmlWriter.WriteElementString("vICMS", row_ICMS90.vICMS);
                                }
                                // The FCP trio of ICMS90 is gated by pFCP, independently of the
                                // own-ICMS block above it.
                                if (Convert.ToDecimal(row_ICMS90.pFCP) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCP", row_ICMS90.vBCFCP);
                                    xmlWriter.WriteElementString("pFCP", row_ICMS90.pFCP);
                                    xmlWriter.WriteElementString("vFCP", row_ICMS90.vFCP);
                                }
                                // The ST block of ICMS90 is gated by vBCST alone. A positive
                                // vICMSST with a zero base is not written.
                                if (Convert.ToDecimal(row_ICMS90.vBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("modBCST", row_ICMS90.modBCST);
                                    if (Convert.ToDecimal(row_ICMS90.pMVAST) > 0.0m)
                                    {
                                        xmlWriter.WriteElementString("pMVAST", row_ICMS90.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_ICMS90.pRedBCST) > 0.0m)
                                    {
                                        xmlWriter.WriteElementString("pRedBCST", row_ICMS90.pRedBCST);
                                    }
                                    xmlWriter.WriteElementString("vBCST", row_ICMS90.vBCST);
                                    xmlWriter.WriteElementString("pICMSST", row_ICMS90.pICMSST);
                                    xmlWriter.WriteElementString("vICMSST", row_ICMS90.vICMSST);
                                }
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMS90.pFCPST) > 0.0m)
                                {
                                    // The FCP-ST trio is tested outside the vBCST block, so it can
                                    // appear even when the ST group itself was left out.
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMS90.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMS90.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMS90.vFCPST);
                                }
                                if (Convert.ToDecimal(row_ICMS90.vICMSDeson) > 0.0m)
                                {
                                    // The exemption pair is gated by vICMSDeson alone, as in
                                    // ICMS20, ICMS30, ICMS40 and ICMS70.
                                    xmlWriter.WriteElementString("vICMSDeson", row_ICMS90.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", row_ICMS90.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN101
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN101Row row_ICMSSN101 in row_ICMS.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes orig, CSOSN and the credit rate and value, all
                                // unconditionally.
                                xmlWriter.WriteStartElement("ICMSSN101");
                                xmlWriter.WriteElementString("orig", row_ICMSSN101.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN101.CSOSN);
                                xmlWriter.WriteElementString("pCredSN", row_ICMSSN101.pCredSN);
                                xmlWriter.WriteElementString("vCredICMSSN", row_ICMSSN101.vCredICMSSN);
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN102
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN102Row row_ICMSSN102 in row_ICMS.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only orig and CSOSN.
                                xmlWriter.WriteStartElement("ICMSSN102");
                                xmlWriter.WriteElementString("orig", row_ICMSSN102.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN102.CSOSN);
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN201
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN201Row row_ICMSSN201 in row_ICMS.GetICMSSN201Rows())
                            {
                                // ICMSSN201 writes the ST group like ICMS30, with optional margin
                                // and reduction and the FCP-ST trio gated by pFCPST, then the
                                // credit pair.
                                xmlWriter.WriteStartElement("ICMSSN201");
                                xmlWriter.WriteElementString("orig", row_ICMSSN201.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN201.CSOSN);
                                xmlWriter.WriteElementString("modBCST", row_ICMSSN201.modBCST);
                                if (Convert.ToDecimal(row_ICMSSN201.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMSSN201.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMSSN201.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMSSN201.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", row_ICMSSN201.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMSSN201.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMSSN201.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMSSN201.pFCPST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMSSN201.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMSSN201.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMSSN201.vFCPST);
                                }
                                // Here the credit pair is always written, unlike ICMSSN900, where
                                // both values must be positive.
                                xmlWriter.WriteElementString("pCredSN", row_ICMSSN201.pCredSN);
                                xmlWriter.WriteElementString("vCredICMSSN", row_ICMSSN201.vCredICMSSN);
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN202
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN202Row row_ICMSSN202 in row_ICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 repeats the ICMSSN201 layout without the closing
                                // credit pair.
                                xmlWriter.WriteStartElement("ICMSSN202");
                                xmlWriter.WriteElementString("orig", row_ICMSSN202.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN202.CSOSN);
                                xmlWriter.WriteElementString("modBCST", row_ICMSSN202.modBCST);
                                if (Convert.ToDecimal(row_ICMSSN202.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMSSN202.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMSSN202.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMSSN202.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", row_ICMSSN202.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMSSN202.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMSSN202.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMSSN202.pFCPST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMSSN202.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMSSN202.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMSSN202.vFCPST);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN500
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN500Row row_ICMSSN500 in row_ICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 mirrors ICMS60, using CSOSN instead of CST. The
                                // retained ST fields and the effective-rate fields are
                                // unconditional, and only the FCP-ST-retained trio is gated by its
                                // rate.
                                xmlWriter.WriteStartElement("ICMSSN500");
                                xmlWriter.WriteElementString("orig", row_ICMSSN500.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN500.CSOSN);
                                xmlWriter.WriteElementString("vBCSTRet", row_ICMSSN500.vBCSTRet);
                                xmlWriter.WriteElementString("pST", row_ICMSSN500.pST);
                                xmlWriter.WriteElementString("vICMSSubstituto", row_ICMSSN500.vICMSSubstituto);
                                xmlWriter.WriteElementString("vICMSSTRet", row_ICMSSN500.vICMSSTRet);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMSSN500.pFCPSTRet) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPSTRet", row_ICMSSN500.vBCFCPSTRet);
                                    xmlWriter.WriteElementString("pFCPSTRet", row_ICMSSN500.pFCPSTRet);
                                    xmlWriter.WriteElementString("vFCPSTRet", row_ICMSSN500.vFCPSTRet);
                                }
                                xmlWriter.WriteElementString("pRedBCEfet", row_ICMSSN500.pRedBCEfet);
                                xmlWriter.WriteElementString("vBCEfet", row_ICMSSN500.vBCEfet);
                                xmlWriter.WriteElementString("pICMSEfet", row_ICMSSN500.pICMSEfet);
                                xmlWriter.WriteElementString("vICMSEfet", row_ICMSSN500.vICMSEfet);
                                xmlWriter.WriteEndElement();
                            }
                            //ICMSSN900
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN900Row row_ICMSSN900 in row_ICMS.GetICMSSN900Rows())
                            {
                                // ICMSSN900 always writes modBC, vBC, pICMS and vICMS, then
                                // modBCST, vBCST, pICMSST and vICMSST. Only pRedBC, pMVAST,
                                // pRedBCST, the FCP-ST trio and the credit pair are conditional.
                                xmlWriter.WriteStartElement("ICMSSN900");
                                xmlWriter.WriteElementString("orig", row_ICMSSN900.orig);
                                xmlWriter.WriteElementString("CSOSN", row_ICMSSN900.CSOSN);
                                xmlWriter.WriteElementString("modBC", row_ICMSSN900.modBC);
                                xmlWriter.WriteElementString("vBC", row_ICMSSN900.vBC);
                                if (Convert.ToDecimal(row_ICMSSN900.pRedBC) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBC", row_ICMSSN900.pRedBC);
                                }
                                xmlWriter.WriteElementString("pICMS", row_ICMSSN900.pICMS);
                                xmlWriter.WriteElementString("vICMS", row_ICMSSN900.vICMS);
                                xmlWriter.WriteElementString("modBCST", row_ICMSSN900.modBCST);
                                if (Convert.ToDecimal(row_ICMSSN900.pMVAST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pMVAST", row_ICMSSN900.pMVAST);
                                }
                                if (Convert.ToDecimal(row_ICMSSN900.pRedBCST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", row_ICMSSN900.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", row_ICMSSN900.vBCST);
                                xmlWriter.WriteElementString("pICMSST", row_ICMSSN900.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", row_ICMSSN900.vICMSST);
                                //Tem somente na NFe4.0
                                if (Convert.ToDecimal(row_ICMSSN900.pFCPST) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("vBCFCPST", row_ICMSSN900.vBCFCPST);
                                    xmlWriter.WriteElementString("pFCPST", row_ICMSSN900.pFCPST);
                                    xmlWriter.WriteElementString("vFCPST", row_ICMSSN900.vFCPST);
                                }
                                // pCredSN and vCredICMSSN are written only when both are positive.
                                // If either is zero, both are omitted.
                                if (Convert.ToDecimal(row_ICMSSN900.pCredSN) > 0.0m && Convert.ToDecimal(row_ICMSSN900.vCredICMSSN) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("pCredSN", row_ICMSSN900.pCredSN);
                                    xmlWriter.WriteElementString("vCredICMSSN", row_ICMSSN900.vCredICMSSN);
                                }

                                xmlWriter.WriteEndElement();
                            }
                            // This closes ICMS. All situation tables filled for the row have been
                            // written inside it in the fixed order ICMS00 to ICMSSN900.
                            xmlWriter.WriteEndElement();
                        }
                        //IPI
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPIRow row_IPI in row_imposto.GetIPIRows())
                        {
                            // IPI is written once for each IPI row, with optional producer and
                            // seal data first, then cEnq, then IPITrib and IPINT.
                            xmlWriter.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(row_IPI.CNPJProd))
                            {
                                xmlWriter.WriteElementString("CNPJProd", row_IPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(row_IPI.cSelo))
                            {
                                // A cSelo that is null, empty or spaces only is omitted, and so is
                                // a qSelo of zero. The two are tested independently.
                                xmlWriter.WriteElementString("cSelo", row_IPI.cSelo);
                            }
                            // qSelo is written only when positive. cEnq is always written after
                            // the optional producer and seal data.
                            if (Convert.ToDecimal(row_IPI.qSelo) > 0.0m)
                            {
                                xmlWriter.WriteElementString("qSelo", row_IPI.qSelo);
                            }
                            xmlWriter.WriteElementString("cEnq", row_IPI.cEnq);
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPITribRow row_IPITrib in row_IPI.GetIPITribRows())
                            {
                                xmlWriter.WriteStartElement("IPITrib");
                                // CST is always the first child of IPITrib, whichever base is
                                // chosen after it.
                                xmlWriter.WriteElementString("CST", row_IPITrib.CST);
                                // A positive qUnid selects taxation by unit: qUnid and vUnid are
                                // written, and vBC and pIPI are skipped. Otherwise the percentage
                                // pair is written, even when it is zero. vIPI is always written.
                                if (Convert.ToDecimal(row_IPITrib.qUnid) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("qUnid", row_IPITrib.qUnid);
                                    xmlWriter.WriteElementString("vUnid", row_IPITrib.vUnid);
                                }
                                else
                                {
                                    xmlWriter.WriteElementString("vBC", row_IPITrib.vBC);
                                    // Example: qUnid "0" and vBC "250.00" take this branch and
                                    // write vBC and pIPI. A qUnid of "2" would write qUnid and
                                    // vUnid instead and drop vBC.
                                    xmlWriter.WriteElementString("pIPI", row_IPITrib.pIPI);
                                }
                                xmlWriter.WriteElementString("vIPI", row_IPITrib.vIPI);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPINTRow row_IPINT in row_IPI.GetIPINTRows())
                            {
                                // IPINT writes only the CST. A row that has both IPITrib and IPINT
                                // children writes both, IPITrib first.
                                xmlWriter.WriteStartElement("IPINT");
                                xmlWriter.WriteElementString("CST", row_IPINT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            // This closes IPI. II follows it directly inside the same imposto.
                            xmlWriter.WriteEndElement();
                        }
                        // II deve ser escrito após o IPI
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.IIRow row_II in row_imposto.GetIIRows())
                        {
                            // II writes all four values unconditionally, so an import item must
                            // carry vBC, vDespAdu, vII and vIOF, even when some are zero.
                            xmlWriter.WriteStartElement("II");
                            xmlWriter.WriteElementString("vBC", row_II.vBC);
                            xmlWriter.WriteElementString("vDespAdu", row_II.vDespAdu);
                            xmlWriter.WriteElementString("vII", row_II.vII);
                            xmlWriter.WriteElementString("vIOF", row_II.vIOF);
                            xmlWriter.WriteEndElement();
                        }
                        //ISSQN
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ISSQNRow row_ISSQN in row_imposto.GetISSQNRows())
                        {
                            // ISSQN is written after II and before PIS. Its optional amounts and
                            // codes sit between cListServ and indIncentivo.
                            xmlWriter.WriteStartElement("ISSQN");
                            xmlWriter.WriteElementString("vBC", row_ISSQN.vBC);
                            xmlWriter.WriteElementString("vAliq", row_ISSQN.vAliq);
                            xmlWriter.WriteElementString("vISSQN", row_ISSQN.vISSQN);
                            xmlWriter.WriteElementString("cMunFG", row_ISSQN.cMunFG);
                            xmlWriter.WriteElementString("cListServ", row_ISSQN.cListServ);
                            // ISSQN optional amounts are written only when positive. vBC, vAliq,
                            // vISSQN, cMunFG, cListServ, indISS and indIncentivo are always
                            // written.
                            if (Convert.ToDecimal(row_ISSQN.vDeducao) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vDeducao", row_ISSQN.vDeducao);
                            }
                            if (Convert.ToDecimal(row_ISSQN.vOutro) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vOutro", row_ISSQN.vOutro);
                            }
                            if (Convert.ToDecimal(row_ISSQN.vDescIncond) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vDescIncond", row_ISSQN.vDescIncond);
                            }
                            if (Convert.ToDecimal(row_ISSQN.vISSRet) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vISSRet", row_ISSQN.vISSRet);
                            }
                            // indISS is always written between the optional amounts and the
                            // optional service, municipality, country and process fields.
                            xmlWriter.WriteElementString("indISS", row_ISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(row_ISSQN.cServico))
                            {
                                xmlWriter.WriteElementString("cServico", row_ISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(row_ISSQN.cMun))
                            {
                                xmlWriter.WriteElementString("cMun", row_ISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(row_ISSQN.cPais))
                            {
                                xmlWriter.WriteElementString("cPais", row_ISSQN.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(row_ISSQN.nProcesso))
                            {
                                xmlWriter.WriteElementString("nProcesso", row_ISSQN.nProcesso);
                            }
                            // indIncentivo is always the last child of ISSQN.
                            xmlWriter.WriteElementString("indIncentivo", row_ISSQN.indIncentivo);
                            xmlWriter.WriteEndElement();
                        }
                        //PIS
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISRow row_PIS in row_imposto.GetPISRows())
                        {
                            // The PIS wrapper holds whichever of PISAliq, PISQtde, PISNT and
                            // PISOutr have rows, written in that order. An empty PIS row produces
                            // an empty PIS element.
                            xmlWriter.WriteStartElement("PIS");
                            //Q02
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISAliqRow row_PISAliq in row_PIS.GetPISAliqRows())
                            {
                                xmlWriter.WriteStartElement("PISAliq");
                                xmlWriter.WriteElementString("CST", row_PISAliq.CST);
                                // PISAliq writes CST, vBC, pPIS and vPIS unconditionally.
                                xmlWriter.WriteElementString("vBC", row_PISAliq.vBC);
                                xmlWriter.WriteElementString("pPIS", row_PISAliq.pPIS);
                                xmlWriter.WriteElementString("vPIS", row_PISAliq.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            //Q03
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISQtdeRow row_PISQtde in row_PIS.GetPISQtdeRows())
                            {
                                xmlWriter.WriteStartElement("PISQtde");
                                xmlWriter.WriteElementString("CST", row_PISQtde.CST);
                                // PISQtde writes the quantity base and the per-unit rate with no
                                // zero test.
                                xmlWriter.WriteElementString("qBCProd", row_PISQtde.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", row_PISQtde.vAliqProd);
                                xmlWriter.WriteElementString("vPIS", row_PISQtde.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISNTRow row_PISNT in row_PIS.GetPISNTRows())
                            {
                                xmlWriter.WriteStartElement("PISNT");
                                // PISNT writes only the CST.
                                xmlWriter.WriteElementString("CST", row_PISNT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            //Q05
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISOutrRow row_PISOutr in row_PIS.GetPISOutrRows())
                            {
                                xmlWriter.WriteStartElement("PISOutr");
                                xmlWriter.WriteElementString("CST", row_PISOutr.CST);
                                // PISOutr uses the same choice as IPITrib. A positive quantity
                                // base selects the quantity and unit-rate pair, and anything else
                                // writes the value base and percentage.
                                if (Convert.ToDecimal(row_PISOutr.qBCProd) > 0.0m)
                                {
                                    // Example: qBCProd "0" falls through to the else branch and
                                    // writes vBC and pPIS, even when both are zero. vPIS is
                                    // written in either case.
                                    xmlWriter.WriteElementString("qBCProd", row_PISOutr.qBCProd);
                                    xmlWriter.WriteElementString("vAliqProd", row_PISOutr.vAliqProd);
                                }
                                else
                                {
                                    xmlWriter.WriteElementString("vBC", row_PISOutr.vBC);
                                    xmlWriter.WriteElementString("pPIS", row_PISOutr.pPIS);
                                }
                                xmlWriter.WriteElementString("vPIS", row_PISOutr.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        //PISST
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISSTRow row_PISST in row_imposto.GetPISSTRows())
                        {
                            xmlWriter.WriteStartElement("PISST");
                            // PISST writes each base and rate only when positive, so both pairs
                            // can appear, or neither. vPIS is always written.
                            if (Convert.ToDecimal(row_PISST.vBC) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vBC", row_PISST.vBC);
                            }
                            if (Convert.ToDecimal(row_PISST.pPIS) > 0.0m)
                            {
                                xmlWriter.WriteElementString("pPIS", row_PISST.pPIS);
                            }
                            if (Convert.ToDecimal(row_PISST.qBCProd) > 0.0m)
                            {
                                xmlWriter.WriteElementString("qBCProd", row_PISST.qBCProd);
                            }
                            if (Convert.ToDecimal(row_PISST.vAliqProd) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vAliqProd", row_PISST.vAliqProd);
                            }
                            // vPIS is the only field of PISST that is always written.
                            xmlWriter.WriteElementString("vPIS", row_PISST.vPIS);
                            xmlWriter.WriteEndElement();
                        }
                        //COFINS
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSRow row_COFINS in row_imposto.GetCOFINSRows())
                        {
                            // COFINS follows PISST and has the same four subgroups in the same
                            // order as PIS.
                            xmlWriter.WriteStartElement("COFINS");
                            //S02
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSAliqRow row_COFINSAliq in row_COFINS.GetCOFINSAliqRows())
                            {
                                xmlWriter.WriteStartElement("COFINSAliq");
                                xmlWriter.WriteElementString("CST", row_COFINSAliq.CST);
                                // COFINSAliq writes CST, vBC, pCOFINS and vCOFINS without tests,
                                // as PISAliq does.
                                xmlWriter.WriteElementString("vBC", row_COFINSAliq.vBC);
                                xmlWriter.WriteElementString("pCOFINS", row_COFINSAliq.pCOFINS);
                                xmlWriter.WriteElementString("vCOFINS", row_COFINSAliq.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            //S03
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSQtdeRow row_COFINSQtde in row_COFINS.GetCOFINSQtdeRows())
                            {
                                xmlWriter.WriteStartElement("COFINSQtde");
                                xmlWriter.WriteElementString("CST", row_COFINSQtde.CST);
                                // COFINSQtde always writes both quantity fields and the value.
                                xmlWriter.WriteElementString("qBCProd", row_COFINSQtde.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", row_COFINSQtde.vAliqProd);
                                xmlWriter.WriteElementString("vCOFINS", row_COFINSQtde.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSNTRow row_COFINSNT in row_COFINS.GetCOFINSNTRows())
                            {
                                xmlWriter.WriteStartElement("COFINSNT");
                                // COFINSNT carries only the CST.
                                xmlWriter.WriteElementString("CST", row_COFINSNT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            //S05
                            foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSOutrRow row_COFINSOutr in row_COFINS.GetCOFINSOutrRows())
                            {
                                xmlWriter.WriteStartElement("COFINSOutr");
                                xmlWriter.WriteElementString("CST", row_COFINSOutr.CST);
                                // COFINSOutr chooses between quantity and value bases exactly as
                                // PISOutr does.
                                if (Convert.ToDecimal(row_COFINSOutr.qBCProd) > 0.0m)
                                {
                                    xmlWriter.WriteElementString("qBCProd", row_COFINSOutr.qBCProd);
                                    xmlWriter.WriteElementString("vAliqProd", row_COFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    // A zero or null qBCProd writes the value-based pair. An
                                    // empty-string qBCProd throws a FormatException instead of
                                    // choosing a branch.
                                    xmlWriter.WriteElementString("vBC", row_COFINSOutr.vBC);
                                    xmlWriter.WriteElementString("pCOFINS", row_COFINSOutr.pCOFINS);
                                }
                                // vCOFINS closes COFINSOutr and is written whichever base was
                                // chosen.
                                xmlWriter.WriteElementString("vCOFINS", row_COFINSOutr.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        //COFINSST
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSSTRow row_COFINSST in row_imposto.GetCOFINSSTRows())
                        {
                            // COFINSST follows the same rule as PISST: each base and rate appears
                            // only when positive, and vCOFINS is always written.
                            xmlWriter.WriteStartElement("COFINSST");
                            if (Convert.ToDecimal(row_COFINSST.vBC) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vBC", row_COFINSST.vBC);
                            }
                            if (Convert.ToDecimal(row_COFINSST.pCOFINS) > 0.0m)
                            {
                                xmlWriter.WriteElementString("pCOFINS", row_COFINSST.pCOFINS);
                            }
                            if (Convert.ToDecimal(row_COFINSST.qBCProd) > 0.0m)
                            {
                                xmlWriter.WriteElementString("qBCProd", row_COFINSST.qBCProd);
                            }
                            if (Convert.ToDecimal(row_COFINSST.vAliqProd) > 0.0m)
                            {
                                xmlWriter.WriteElementString("vAliqProd", row_COFINSST.vAliqProd);
                            }
                            // vCOFINS is the only mandatory field of COFINSST.
                            xmlWriter.WriteElementString("vCOFINS", row_COFINSST.vCOFINS);
                            xmlWriter.WriteEndElement();
                        }
                        //ICMSUFDest
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSUFDestRow row_ICMSUFDest in row_imposto.GetICMSUFDestRows())
                        {
                            // ICMSUFDest is the last group inside imposto. vBCUFDest is always
                            // written first.
                            xmlWriter.WriteStartElement("ICMSUFDest");
                            xmlWriter.WriteElementString("vBCUFDest", row_ICMSUFDest.vBCUFDest);
                            // The FCP base, rate and value of ICMSUFDest are each guarded
                            // separately. A positive rate with a zero value writes only the rate.
                            if (Convert.ToDecimal(row_ICMSUFDest.vBCFCPUFDest) > 0.0M) xmlWriter.WriteElementString("vBCFCPUFDest", row_ICMSUFDest.vBCFCPUFDest);
                            if (Convert.ToDecimal(row_ICMSUFDest.pFCPUFDest) > 0.0M) xmlWriter.WriteElementString("pFCPUFDest", row_ICMSUFDest.pFCPUFDest);
                            // The three rates pICMSUFDest, pICMSInter and pICMSInterPart are
                            // written unconditionally, between the optional FCP base and rate and
                            // the optional FCP value.
                            xmlWriter.WriteElementString("pICMSUFDest", row_ICMSUFDest.pICMSUFDest);
                            xmlWriter.WriteElementString("pICMSInter", row_ICMSUFDest.pICMSInter);
                            xmlWriter.WriteElementString("pICMSInterPart", row_ICMSUFDest.pICMSInterPart);
                            if (Convert.ToDecimal(row_ICMSUFDest.vFCPUFDest) > 0.0M) xmlWriter.WriteElementString("vFCPUFDest", row_ICMSUFDest.vFCPUFDest);
                            // vICMSUFDest and vICMSUFRemet always close ICMSUFDest, even when both
                            // are zero.
                            xmlWriter.WriteElementString("vICMSUFDest", row_ICMSUFDest.vICMSUFDest);
                            xmlWriter.WriteElementString("vICMSUFRemet", row_ICMSUFDest.vICMSUFRemet);
                            xmlWriter.WriteEndElement();
                        }
                        // This closes imposto. impostoDevol and infAdProd of the same det follow
                        // it.
                        xmlWriter.WriteEndElement();
                    }
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoDevolRow row_impostoDevol in row_det.GetimpostoDevolRows())
                    {
                        // impostoDevol carries its own nested IPI element that holds only
                        // vIPIDevol. This is separate from the IPI group inside imposto.
                        xmlWriter.WriteStartElement("impostoDevol");
                        // pDevol is written before the nested IPI element inside impostoDevol.
                        xmlWriter.WriteElementString("pDevol", row_impostoDevol.pDevol);
                        xmlWriter.WriteStartElement("IPI");
                        xmlWriter.WriteElementString("vIPIDevol", row_impostoDevol.vIPIDevol);
                        // The first WriteEndElement closes the inner IPI and the second closes
                        // impostoDevol. Dropping one would leave vIPIDevol's parent open and shift
                        // every later element one level down.
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                    }
                    // infAdProd is written last inside det, after imposto and impostoDevol.
                    if (!string.IsNullOrWhiteSpace(row_det.infAdProd))
                    {
                        // A blank infAdProd is left out, so a det with no additional product text
                        // ends with imposto or impostoDevol.
                        xmlWriter.WriteElementString("infAdProd", row_det.infAdProd);
                    }

                    // This closes det. The next det row opens a new det sibling, and after the
                    // last one the total block follows.
                    xmlWriter.WriteEndElement();
                }

                //W
                xmlWriter.WriteStartElement("total");
                // total requires a total row, because GettotalRows()[0] throws when there is none.
                // Every ICMSTot row under it is written.
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSTotRow row_ICMSTot in row_infNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    // ICMSTot writes vBC, vICMS and vICMSDeson first, as stored, so the dataset
                    // must already hold totals that agree with the items. Nothing here adds up the
                    // det values.
                    xmlWriter.WriteStartElement("ICMSTot");
                    xmlWriter.WriteElementString("vBC", row_ICMSTot.vBC);
                    xmlWriter.WriteElementString("vICMS", row_ICMSTot.vICMS);
                    xmlWriter.WriteElementString("vICMSDeson", row_ICMSTot.vICMSDeson);
                    //Tem somente na NFe4.0
                    if (Convert.ToDecimal(row_ICMSTot.vICMSUFDest) > 0.0M || Convert.ToDecimal(row_ICMSTot.vICMSUFRemet) > 0.0M)
                    {
                        // The three interstate-sharing totals appear together when either
                        // vICMSUFDest or vICMSUFRemet is positive. Example: UFDest "0" with
                        // UFRemet "4.20" writes all three, including vFCPUFDest even when it is
                        // zero.
                        xmlWriter.WriteElementString("vFCPUFDest", row_ICMSTot.vFCPUFDest);
                        xmlWriter.WriteElementString("vICMSUFDest", row_ICMSTot.vICMSUFDest);
                        xmlWriter.WriteElementString("vICMSUFRemet", row_ICMSTot.vICMSUFRemet);
                    }
                    // vFCP, vBCST and vST are always written, whether or not any item had FCP or
                    // ST.
                    xmlWriter.WriteElementString("vFCP", row_ICMSTot.vFCP);
                    xmlWriter.WriteElementString("vBCST", row_ICMSTot.vBCST);
                    xmlWriter.WriteElementString("vST", row_ICMSTot.vST);
                    //Tem somente na NFe4.0
                    xmlWriter.WriteElementString("vFCPST", row_ICMSTot.vFCPST);
                    xmlWriter.WriteElementString("vFCPSTRet", row_ICMSTot.vFCPSTRet);
                    // vProd through vNF are all written unconditionally, in this fixed order.
                    xmlWriter.WriteElementString("vProd", row_ICMSTot.vProd);
                    xmlWriter.WriteElementString("vFrete", row_ICMSTot.vFrete);
                    xmlWriter.WriteElementString("vSeg", row_ICMSTot.vSeg);
                    xmlWriter.WriteElementString("vDesc", row_ICMSTot.vDesc);
                    xmlWriter.WriteElementString("vII", row_ICMSTot.vII);
                    xmlWriter.WriteElementString("vIPI", row_ICMSTot.vIPI);
                    xmlWriter.WriteElementString("vIPIDevol", row_ICMSTot.vIPIDevol);
                    xmlWriter.WriteElementString("vPIS", row_ICMSTot.vPIS);
                    xmlWriter.WriteElementString("vCOFINS", row_ICMSTot.vCOFINS);
                    xmlWriter.WriteElementString("vOutro", row_ICMSTot.vOutro);
                    xmlWriter.WriteElementString("vNF", row_ICMSTot.vNF);
                    // Only vTotTrib is optional in ICMSTot. Every other total is written as
                    // stored, so the row must hold text for each.
                    if (Convert.ToDecimal(row_ICMSTot.vTotTrib) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vTotTrib", row_ICMSTot.vTotTrib);
                    }
                    xmlWriter.WriteEndElement();
                }
                //W17
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.ISSQNtotRow row_ISSQNtot in row_infNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    // ISSQNtot is written for each ISSQNtot row of the first total row, after
                    // ICMSTot.
                    xmlWriter.WriteStartElement("ISSQNtot");
                    // ISSQNtot writes each amount only when positive. dCompet is always written.
                    if (Convert.ToDecimal(row_ISSQNtot.vServ) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vServ", row_ISSQNtot.vServ);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vBC) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vBC", row_ISSQNtot.vBC);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vISS) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vISS", row_ISSQNtot.vISS);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vPIS) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vPIS", row_ISSQNtot.vPIS);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vCOFINS) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vCOFINS", row_ISSQNtot.vCOFINS);
                    }
                    // dCompet is the only field of ISSQNtot written without a test. It goes out as
                    // the stored string, with no date formatting.
                    xmlWriter.WriteElementString("dCompet", row_ISSQNtot.dCompet);
                    if (Convert.ToDecimal(row_ISSQNtot.vDeducao) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vDeducao", row_ISSQNtot.vDeducao);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vOutro) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vOutro", row_ISSQNtot.vOutro);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vDescIncond) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vDescIncond", row_ISSQNtot.vDescIncond);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vDescCond) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vDescCond", row_ISSQNtot.vDescCond);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vISSRet) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vISSRet", row_ISSQNtot.vISSRet);
                    }
                    // cRegTrib is the last child of ISSQNtot and is written only when it holds
                    // non-blank text.
                    if (!string.IsNullOrWhiteSpace(row_ISSQNtot.cRegTrib))
                    {
                        xmlWriter.WriteElementString("cRegTrib", row_ISSQNtot.cRegTrib);
                    }
                    xmlWriter.WriteEndElement();
                }
                //W23
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTribRow row_retTrib in row_infNFe.GettotalRows()[0].GetretTribRows())
                {
                    // retTrib is written for each retTrib row of the first total row, after
                    // ISSQNtot.
                    xmlWriter.WriteStartElement("retTrib");
                    // Every retTrib value is optional. A row with all zeros writes an empty
                    // retTrib element.
                    if (Convert.ToDecimal(row_retTrib.vRetPIS) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vRetPIS", row_retTrib.vRetPIS);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetCOFINS) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vRetCOFINS", row_retTrib.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetCSLL) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vRetCSLL", row_retTrib.vRetCSLL);
                    }
                    if (Convert.ToDecimal(row_retTrib.vBCIRRF) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vBCIRRF", row_retTrib.vBCIRRF);
                    }
                    if (Convert.ToDecimal(row_retTrib.vIRRF) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vIRRF", row_retTrib.vIRRF);
                    }
                    if (Convert.ToDecimal(row_retTrib.vBCRetPrev) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vBCRetPrev", row_retTrib.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetPrev) > 0.0m)
                    {
                        xmlWriter.WriteElementString("vRetPrev", row_retTrib.vRetPrev);
                    }
                    xmlWriter.WriteEndElement();
                }
                // This closes total. transp, cobr, pag, infAdic, exporta, compra and infRespTec
                // follow in that order.
                xmlWriter.WriteEndElement();

                //X
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.transpRow row_transp in row_infNFe.GettranspRows())
                {
                    // modFrete is the only unconditional field of transp. The transporter,
                    // retention, vehicle, trailer, vagao, balsa and volume groups follow it in
                    // that order.
                    xmlWriter.WriteStartElement("transp");
                    xmlWriter.WriteElementString("modFrete", row_transp.modFrete);
                    // The nested transporter, retention, vehicle, trailer and volume loops read
                    // GettranspRows()[0], not row_transp. Every transp row therefore repeats the
                    // children of the first transp row.
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.transportaRow row_transporta in row_infNFe.GettranspRows()[0].GettransportaRows())
                    {
                        xmlWriter.WriteStartElement("transporta");
                        // The transporter's CNPJ takes precedence over the CPF. When both are
                        // blank, neither is written, and the name and address fields still follow.
                        if (!string.IsNullOrWhiteSpace(row_transporta.CNPJ))
                        {
                            xmlWriter.WriteElementString("CNPJ", row_transporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(row_transporta.CPF))
                        {
                            xmlWriter.WriteElementString("CPF", row_transporta.CPF);
                        }
                        // xNome, IE, xEnder, xMun and UF are each optional and are written in this
                        // order when not blank.
                        if (!string.IsNullOrWhiteSpace(row_transporta.xNome))
                        {
                            xmlWriter.WriteElementString("xNome", row_transporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(row_transporta.IE))
                        {
                            xmlWriter.WriteElementString("IE", row_transporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(row_transporta.xEnder))
                        {
                            xmlWriter.WriteElementString("xEnder", row_transporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(row_transporta.xMun))
                        {
                            xmlWriter.WriteElementString("xMun", row_transporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(row_transporta.UF))
                        {
                            xmlWriter.WriteElementString("UF", row_transporta.UF);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // retTransp values are each written only when positive, and CFOP and cMunFG
                    // only when not blank. An all-zero, all-blank row writes an empty retTransp
                    // element.
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTranspRow row_retTransp in row_infNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        xmlWriter.WriteStartElement("retTransp");
                        if (Convert.ToDecimal(row_retTransp.vServ) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vServ", row_retTransp.vServ);
                        }
                        if (Convert.ToDecimal(row_retTransp.vBCRet) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vBCRet", row_retTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(row_retTransp.pICMSRet) > 0.0m)
                        {
                            xmlWriter.WriteElementString("pICMSRet", row_retTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(row_retTransp.vICMSRet) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vICMSRet", row_retTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(row_retTransp.CFOP))
                        {
                            xmlWriter.WriteElementString("CFOP", row_retTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(row_retTransp.cMunFG))
                        {
                            xmlWriter.WriteElementString("cMunFG", row_retTransp.cMunFG);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // X18
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.veicTranspRow row_veicTransp in row_infNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        xmlWriter.WriteStartElement("veicTransp");
                        // placa and UF are always written for a vehicle. RNTC is optional.
                        xmlWriter.WriteElementString("placa", row_veicTransp.placa);
                        xmlWriter.WriteElementString("UF", row_veicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(row_veicTransp.RNTC))
                        {
                            xmlWriter.WriteElementString("RNTC", row_veicTransp.RNTC);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // X22
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.reboqueRow row_reboque in row_infNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        // reboque follows the same layout as veicTransp. Every trailer row
                        // produces a reboque element after all the vehicle elements.
                        xmlWriter.WriteStartElement("reboque");
                        xmlWriter.WriteElementString("placa", row_reboque.placa);
                        xmlWriter.WriteElementString("UF", row_reboque.UF);
                        if (!string.IsNullOrWhiteSpace(row_reboque.RNTC))
                        {
                            xmlWriter.WriteElementString("RNTC", row_reboque.RNTC);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // vagao and balsa come after the vehicle and trailer elements and before the
                    // volumes.
                    if (!string.IsNullOrWhiteSpace(row_transp.vagao))
                    {
                        xmlWriter.WriteElementString("vagao", row_transp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(row_transp.balsa))
                    {
                        xmlWriter.WriteElementString("balsa", row_transp.balsa);
                    }
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.volRow row_vol in row_infNFe.GettranspRows()[0].GetvolRows())
                    {
                        // One vol element is written for each volume row of the first transp row.
                        // Its children are written in the order qVol, esp, marca, nVol, pesoL,
                        // pesoB, then lacres.
                        xmlWriter.WriteStartElement("vol");
                        // Volume counts and weights are written only when positive. Species, brand
                        // and number are written only when non-blank.
                        if (Convert.ToDecimal(row_vol.qVol) > 0.0m)
                        {
                            xmlWriter.WriteElementString("qVol", row_vol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.esp))
                        {
                            xmlWriter.WriteElementString("esp", row_vol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.marca))
                        {
                            xmlWriter.WriteElementString("marca", row_vol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.nVol))
                        {
                            xmlWriter.WriteElementString("nVol", row_vol.nVol);
                        }
                        if (Convert.ToDecimal(row_vol.pesoL) > 0.0m)
                        {
                            xmlWriter.WriteElementString("pesoL", row_vol.pesoL);
                        }
                        if (Convert.ToDecimal(row_vol.pesoB) > 0.0m)
                        {
                            xmlWriter.WriteElementString("pesoB", row_vol.pesoB);
                        }
                        foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.lacresRow row_lacres in row_vol.GetlacresRows())
                        {
                            // Each seal row becomes a lacres element holding one nLacre, placed
                            // after the weights inside its vol.
                            xmlWriter.WriteStartElement("lacres");
                            xmlWriter.WriteElementString("nLacre", row_lacres.nLacre);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // This closes transp. cobr, pag, infAdic, exporta, compra and infRespTec
                    // follow as siblings inside infNFe.
                    xmlWriter.WriteEndElement();
                }
                //Y
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.cobrRow row_cobr in row_infNFe.GetcobrRows())
                {
                    // cobr is written once for each cobr row, with every fat element first and
                    // then every dup element.
                    xmlWriter.WriteStartElement("cobr");
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.fatRow row_fat in row_cobr.GetfatRows())
                    {
                        // Example: a fat row with nFat "1", vOrig "100", vDesc "0" and vLiq "100"
                        // writes all four, and vDesc goes out as "0" because it has no test.
                        xmlWriter.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(row_fat.nFat))
                        {
                            xmlWriter.WriteElementString("nFat", row_fat.nFat);
                        }
                        if (Convert.ToDecimal(row_fat.vOrig) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vOrig", row_fat.vOrig);
                        }
                        // vDesc is always written inside fat, while nFat, vOrig and vLiq are
                        // conditional. A blank discount therefore reaches the file as an empty
                        // element.
                        xmlWriter.WriteElementString("vDesc", row_fat.vDesc);
                        if (Convert.ToDecimal(row_fat.vLiq) > 0.0m)
                        {
                            xmlWriter.WriteElementString("vLiq", row_fat.vLiq);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.dupRow row_dup in row_cobr.GetdupRows())
                    {
                        xmlWriter.WriteStartElement("dup");
                        // nDup, dVenc and vDup are always written for each installment, with dates
                        // and amounts as stored.
                        xmlWriter.WriteElementString("nDup", row_dup.nDup);
                        xmlWriter.WriteElementString("dVenc", row_dup.dVenc);
                        xmlWriter.WriteElementString("vDup", row_dup.vDup);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
                //YA
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.pagRow row_pag in row_infNFe.GetpagRows())
                {
                    // pag is written once for each pag row. Its detPag children come first and
                    // vTroco comes last.
                    xmlWriter.WriteStartElement("pag");
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow row_detPag in row_pag.GetdetPagRows())
                    {
                        xmlWriter.WriteStartElement("detPag");
                        // indPag is optional per payment detail. tPag and vPag are always written.
                        if (!string.IsNullOrWhiteSpace(row_detPag.indPag)) xmlWriter.WriteElementString("indPag", row_detPag.indPag);
                        // tPag and vPag follow the optional indPag in every detPag.
                        xmlWriter.WriteElementString("tPag", row_detPag.tPag);
                        xmlWriter.WriteElementString("vPag", row_detPag.vPag);
                        xmlWriter.WriteEndElement();
                    }
                    // vTroco follows all detPag elements and is written only when positive.
                    if (Convert.ToDecimal(row_pag.vTroco) > 0.0m) xmlWriter.WriteElementString("vTroco", row_pag.vTroco);
                    xmlWriter.WriteEndElement();
                }
                //Z
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.infAdicRow row_infAdic in row_infNFe.GetinfAdicRows())
                {
                    // infAdic is written once for each infAdic row. infAdFisco and infCpl are each
                    // optional, and the obsCont elements follow them.
                    xmlWriter.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(row_infAdic.infAdFisco))
                    {
                        // Free text goes through WriteElementString, which escapes characters such
                        // as ampersand and less-than, so the dataset can hold raw text.
                        xmlWriter.WriteElementString("infAdFisco", row_infAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(row_infAdic.infCpl))
                    {
                        xmlWriter.WriteElementString("infCpl", row_infAdic.infCpl);
                    }
                    // Each obsCont becomes an element even when both xCampo and xTexto are blank.
                    foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.obsContRow row_obsCont in row_infAdic.GetobsContRows())
                    {
                        xmlWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(row_obsCont.xCampo))
                        {
                            xmlWriter.WriteElementString("xCampo", row_obsCont.xCampo);
                        }
                        if (!String.IsNullOrWhiteSpace(row_obsCont.xTexto))
                        {
                            xmlWriter.WriteElementString("xTexto", row_obsCont.xTexto);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                }
                //ZA
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportaRow row_exporta in row_infNFe.GetexportaRows())
                {
                    // exporta always writes UFSaidaPais and xLocExporta. xLocDespacho is written
                    // only when not blank.
                    xmlWriter.WriteStartElement("exporta");
                    xmlWriter.WriteElementString("UFSaidaPais", row_exporta.UFSaidaPais);
                    xmlWriter.WriteElementString("xLocExporta", row_exporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(row_exporta.xLocDespacho))
                    {
                        xmlWriter.WriteElementString("xLocDespacho", row_exporta.xLocDespacho);
                    }
                    xmlWriter.WriteEndElement();
                }
                //ZB
                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.compraRow row_compra in row_infNFe.GetcompraRows())
                {
                    // compra writes xNEmp, xPed and xCont only when non-blank, so a compra row
                    // with all three blank writes an empty compra element.
                    xmlWriter.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(row_compra.xNEmp))
                    {
                        xmlWriter.WriteElementString("xNEmp", row_compra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(row_compra.xPed))
                    {
                        xmlWriter.WriteElementString("xPed", row_compra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(row_compra.xCont))
                    {
                        xmlWriter.WriteElementString("xCont", row_compra.xCont);
                    }
                    xmlWriter.WriteEndElement();
                }

                foreach (pl_009_V4_NT_2018_005_v1_20.NewDataSet.infRespTecRow row_infRespTec in row_infNFe.GetinfRespTecRows())
                {
                    // infRespTec is the last child of infNFe. Each row writes one infRespTec
                    // element.
                    xmlWriter.WriteStartElement("infRespTec");
                    // The technical contact's CNPJ, xContato, email and fone are always written.
                    // Only idCSRT is optional.
                    xmlWriter.WriteElementString("CNPJ", row_infRespTec.CNPJ);
                    xmlWriter.WriteElementString("xContato", row_infRespTec.xContato);
                    xmlWriter.WriteElementString("email", row_infRespTec.email);
                    xmlWriter.WriteElementString("fone", row_infRespTec.fone);
                    if (!string.IsNullOrWhiteSpace(row_infRespTec.idCSRT))
                    {
                        xmlWriter.WriteElementString("idCSRT", row_infRespTec.idCSRT);
                    }
                    xmlWriter.WriteEndElement();
                }

                // This closes the infNFe opened at the top of the loop, after infRespTec, so the
                // next infNFe row starts a sibling block under NFe.
                xmlWriter.WriteEndElement();
            }

            // This ends the innermost element that is still open. Close then ends any elements
            // left open and flushes the file. If Close were skipped, the file could stay
            // incomplete and locked.
            xmlWriter.WriteFullEndElement();
            }
            catch
            {
                // The writer holds the output file open, so it is closed before the delete.
                // Deleting a file that is still open would fail on Windows and hide the original
                // exception behind an IOException.
                xmlWriter.Close();
                // The partial file is removed, so a failed run never leaves a truncated document
                // at sFile_Path. Any earlier file at that path was already overwritten when the
                // writer opened it.
                System.IO.File.Delete(sFile_Path);
                // throw; passes the same exception on with its stack trace intact, for example a
                // FormatException from a blank amount or an IndexOutOfRangeException from a
                // missing child row.
                throw;
            }
            // Close on the success path flushes the buffered output to disk. Until it runs, the
            // end of the document may not be in the file yet.
            xmlWriter.Close();
            xmlWriter = null;

            // The method reports failure only by throwing, so a caller never sees false from it.
            return true;

        }

        #endregion
    }
}
