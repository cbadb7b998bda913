/*
 * Turns one typed dataset of invoice rows into an XML file by walking its parent-child row
 * relations depth first and writing one element per column through a single XmlTextWriter. Each
 * nesting level follows the same pattern: open an element, write its own columns, write the child
 * rows got from the row's Get...Rows accessor, then close it. Every WriteStartElement must
 * therefore be matched by exactly one WriteEndElement at the right depth. Optional values are left
 * out by one of three tests: IsNullOrWhiteSpace on text, a comparison with string.Empty, or a
 * decimal conversion that must come out above zero. The dataset is only read; all output state
 * lives in the writer.
 */
using System;
using System.Linq;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Writes every infNFe row of the dataset as an XML document at sFile_Path, encoded as
        /// UTF-8, and returns true once the writer is closed. XmlTextWriter writes elements in the
        /// order they are called, so the order of the calls below is the order of the elements in
        /// the file; moving a call moves its element. Each child table is read through row index
        /// [0] wherever only one row is expected (ide, emit, dest, enderEmit, enderDest, total,
        /// transp), so an infNFe row without those rows raises IndexOutOfRangeException. The file
        /// may then be left partly written, although the writer is still closed on an
        /// exception.
        /// </summary>
        public bool Gerar_XML_v310_pl_008f(ref pl_008f.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // Declared before the try so the finally block can reach it. It is assigned before the
            // try starts, so if the constructor itself throws, the finally block never runs and
            // Close is never called on a missing writer.
            System.Xml.XmlTextWriter objXMLWriter;

            // Encoding.UTF8 is handed to the writer, so the file bytes are UTF-8 and the
            // declaration written by WriteStartDocument names that same encoding.
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            // The constructor creates the file, or overwrites it if it exists. The file stays open
            // until Close further down, which runs even when an exception is thrown in between,
            // though the file may then be partly written.
            objXMLWriter = new System.Xml.XmlTextWriter(sFile_Path, encoding);
            // This try has a finally but no catch, so any exception thrown while writing leaves
            // the method after the writer is closed; the caller sees the exception rather than a
            // false return value.
            try
            {

            // WriteStartDocument has to come before the first element, because the writer rejects
            // a declaration once element content exists. Setting Formatting on the next line still
            // takes effect, since no element has been written yet at that point.
            objXMLWriter.WriteStartDocument();
            // Indented formatting only adds line breaks and indentation between elements; the text
            // written inside each element is the same as it would be without it.
            objXMLWriter.Formatting = System.Xml.Formatting.Indented;

            // NFe is the single root element, and every infNFe row becomes one child of it. It
            // stays open for the whole loop and is closed only after the loop, with
            // WriteFullEndElement.
            objXMLWriter.WriteStartElement("NFe");
            // The namespace is written as a plain xmlns attribute on the root, and every element
            // below is written without a namespace argument or prefix, so in the file text all of
            // them sit under this default namespace declaration.
            objXMLWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // The dataset arrives by ref but is only read here, never reassigned. Rows are visited
            // in the order the infNFe table holds them, and each one is written as a complete
            // element with its sections in this order: ide, emit, dest, retirada, entrega, autXML,
            // det, total, transp, cobr, pag, infAdic, exporta, compra.
            foreach (pl_008f.NewDataSet.infNFeRow objInfNFeRow in objNFe_Dataset.infNFe)
            {
                objXMLWriter.WriteStartElement("infNFe");
                // versao and Id are attributes, so they must be written right after
                // WriteStartElement and before the first child. Once ide is opened, the writer no
                // longer accepts attributes for infNFe and would throw.
                objXMLWriter.WriteAttributeString("versao", objInfNFeRow.versao.ToString());
                objXMLWriter.WriteAttributeString("Id", objInfNFeRow.Id.ToString());

                // Only the first ide row of this infNFe is ever used, and any further ide rows are
                // ignored. The ide start tag is written before the first [0] access, so a missing
                // ide row throws with an open, unfinished ide element already in the file.
                objXMLWriter.WriteStartElement("ide");
                // Each ide value goes through ToString() and is written as that text, with no
                // reformatting. For example, whatever string cUF holds in the row is copied as the
                // cUF element content.
                objXMLWriter.WriteElementString("cUF", objInfNFeRow.GetideRows()[0].cUF.ToString());
                objXMLWriter.WriteElementString("cNF", objInfNFeRow.GetideRows()[0].cNF.ToString());
                objXMLWriter.WriteElementString("natOp", objInfNFeRow.GetideRows()[0].natOp.ToString());

                // indPag is written unconditionally between natOp and mod. Like every unguarded
                // field, an empty value still produces an element, written in its self-closing
                // empty form.
                objXMLWriter.WriteElementString("indPag", objInfNFeRow.GetideRows()[0].indPag.ToString());

                objXMLWriter.WriteElementString("mod", objInfNFeRow.GetideRows()[0].mod.ToString());
                objXMLWriter.WriteElementString("serie", objInfNFeRow.GetideRows()[0].serie.ToString());
                objXMLWriter.WriteElementString("nNF", objInfNFeRow.GetideRows()[0].nNF.ToString());
                // dhEmi is required and is written from its ToString() text. Its exact format
                // therefore depends on what the column type's ToString produces for the stored
                // value.
                objXMLWriter.WriteElementString("dhEmi", objInfNFeRow.GetideRows()[0].dhEmi.ToString());

                // The read of dhSaiEnt is wrapped in a try with an empty catch. Whatever that read
                // or write throws is discarded and dhSaiEnt is left out, while tpNF and the later
                // fields are still written. When the read succeeds, an empty string also leaves
                // dhSaiEnt out.
                try
                {
                    if (objInfNFeRow.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        objXMLWriter.WriteElementString("dhSaiEnt", objInfNFeRow.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }
                // From tpNF through verProc the fields are written unconditionally and in this
                // fixed sequence. They are outside any try, so an exception from reading one of
                // these columns propagates and ends the whole write.
                objXMLWriter.WriteElementString("tpNF", objInfNFeRow.GetideRows()[0].tpNF.ToString());

                objXMLWriter.WriteElementString("idDest", objInfNFeRow.GetideRows()[0].idDest.ToString());

                objXMLWriter.WriteElementString("cMunFG", objInfNFeRow.GetideRows()[0].cMunFG.ToString());
                objXMLWriter.WriteElementString("tpImp", objInfNFeRow.GetideRows()[0].tpImp.ToString());
                objXMLWriter.WriteElementString("tpEmis", objInfNFeRow.GetideRows()[0].tpEmis.ToString());
                objXMLWriter.WriteElementString("cDV", objInfNFeRow.GetideRows()[0].cDV.ToString());
                objXMLWriter.WriteElementString("tpAmb", objInfNFeRow.GetideRows()[0].tpAmb.ToString());
                objXMLWriter.WriteElementString("finNFe", objInfNFeRow.GetideRows()[0].finNFe.ToString());

                // indFinal and indPres follow finNFe and precede procEmi. Moving either call moves
                // its element, because the writer emits elements strictly in call order.
                objXMLWriter.WriteElementString("indFinal", objInfNFeRow.GetideRows()[0].indFinal.ToString());
                objXMLWriter.WriteElementString("indPres", objInfNFeRow.GetideRows()[0].indPres.ToString());

                objXMLWriter.WriteElementString("procEmi", objInfNFeRow.GetideRows()[0].procEmi.ToString());
                objXMLWriter.WriteElementString("verProc", objInfNFeRow.GetideRows()[0].verProc.ToString());

                // dhCont and xJust are each written only when their text is not empty. They are
                // tested separately, so either one can appear without the other. Unlike dhSaiEnt
                // they are not inside a try, so an exception from reading either one ends the
                // write.
                if (objInfNFeRow.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    objXMLWriter.WriteElementString("dhCont", objInfNFeRow.GetideRows()[0].dhCont.ToString());
                }
                if (objInfNFeRow.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    objXMLWriter.WriteElementString("xJust", objInfNFeRow.GetideRows()[0].xJust.ToString());
                }

                // Each NFref child of the first ide row becomes one NFref element, placed after
                // verProc and the optional dhCont and xJust. ide is closed only after this loop,
                // so the references stay nested inside ide.
                foreach (pl_008f.NewDataSet.NFrefRow objNFrefRow in objInfNFeRow.GetideRows()[0].GetNFrefRows())
                {
                    objXMLWriter.WriteStartElement("NFref");
                    // At most one of refNFe and refCTe is written per NFref, and refNFe wins when
                    // both have text. Example: refNFe blank and refCTe filled writes only refCTe.
                    // When both are blank, neither is written and the NFref holds only the nested
                    // groups below, or nothing at all.
                    if (!string.IsNullOrWhiteSpace(objNFrefRow.refNFe) || !string.IsNullOrWhiteSpace(objNFrefRow.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(objNFrefRow.refNFe))
                        {
                            objXMLWriter.WriteElementString("refNFe", objNFrefRow.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(objNFrefRow.refCTe))
                        {
                            objXMLWriter.WriteElementString("refCTe", objNFrefRow.refCTe);
                        }
                    }
                    // The refNF, refNFP and refECF rows of this NFref are all written inside the
                    // same NFref element, after refNFe or refCTe. Each group is written in full
                    // before the next group starts.
                    foreach (pl_008f.NewDataSet.refNFRow objRefNFRow in objNFrefRow.GetrefNFRows())
                    {
                        objXMLWriter.WriteStartElement("refNF");
                        // cUF, AAMM, CNPJ, serie and nNF are written with no blank check. A null
                        // or empty value still yields an empty element, because WriteElementString
                        // writes the start and end tags even without text.
                        objXMLWriter.WriteElementString("cUF", objRefNFRow.cUF);

                        objXMLWriter.WriteElementString("AAMM", objRefNFRow.AAMM);
                        objXMLWriter.WriteElementString("CNPJ", objRefNFRow.CNPJ);
                        // mod is written as the fixed text "01" instead of being read from the
                        // refNF row; every other refNF field comes from the row unchanged.
                        objXMLWriter.WriteElementString("mod", "01");
                        objXMLWriter.WriteElementString("serie", objRefNFRow.serie);
                        objXMLWriter.WriteElementString("nNF", objRefNFRow.nNF);

                        objXMLWriter.WriteEndElement();
                    }
                    foreach (pl_008f.NewDataSet.refNFPRow objRefNFPRow in objNFrefRow.GetrefNFPRows())
                    {
                        objXMLWriter.WriteStartElement("refNFP");
                        objXMLWriter.WriteElementString("cUF", objRefNFPRow.cUF);

                        objXMLWriter.WriteElementString("AAMM", objRefNFPRow.AAMM);
                        // In refNFP, CPF takes precedence over CNPJ, which is the opposite order
                        // from emit, retirada and transporta. When both are blank neither is
                        // written, and IE then follows AAMM directly.
                        if (!string.IsNullOrWhiteSpace(objRefNFPRow.CPF))
                        {
                            objXMLWriter.WriteElementString("CPF", objRefNFPRow.CPF);
                        }
                        else if(!string.IsNullOrWhiteSpace(objRefNFPRow.CNPJ))
                        {
                            objXMLWriter.WriteElementString("CNPJ", objRefNFPRow.CNPJ);
                        }
                        objXMLWriter.WriteElementString("IE", objRefNFPRow.IE);
                        objXMLWriter.WriteElementString("mod", objRefNFPRow.mod);
                        objXMLWriter.WriteElementString("serie", objRefNFPRow.serie);
                        objXMLWriter.WriteElementString("nNF", objRefNFPRow.nNF);

                        objXMLWriter.WriteEndElement();
                    }

                    // Each refECF row writes mod, nECF and nCOO with no blank checks, so every
                    // refECF row always yields all three elements.
                    foreach (pl_008f.NewDataSet.refECFRow objRefECFRow in objNFrefRow.GetrefECFRows())
                    { 
                        objXMLWriter.WriteStartElement("refECF");
                        objXMLWriter.WriteElementString("mod", objRefECFRow.mod);
                        objXMLWriter.WriteElementString("nECF", objRefECFRow.nECF);
                        objXMLWriter.WriteElementString("nCOO", objRefECFRow.nCOO);
                        objXMLWriter.WriteEndElement();
                    }

                    // Closes NFref. It must follow all three nested loops; placed earlier, the
                    // refNF, refNFP and refECF elements would land as siblings in ide instead of
                    // inside their NFref.
                    objXMLWriter.WriteEndElement();
                }
               
                // Closes ide. Everything from cUF through the NFref loop is inside it, so moving
                // this call earlier would push the remaining ide fields up into infNFe.
                objXMLWriter.WriteEndElement();

                // Like ide, emit uses only the first emit row. CNPJ is chosen over CPF, but these
                // two tests compare only with string.Empty, so a null CNPJ passes and is written
                // as an empty CNPJ element, and CPF is then skipped. Whitespace-only text also
                // passes.
                objXMLWriter.WriteStartElement("emit");
                if (objInfNFeRow.GetemitRows()[0].CNPJ != string.Empty)
                {
                    objXMLWriter.WriteElementString("CNPJ", objInfNFeRow.GetemitRows()[0].CNPJ);
                }
                else if (objInfNFeRow.GetemitRows()[0].CPF != string.Empty)
                {
                    objXMLWriter.WriteElementString("CPF", objInfNFeRow.GetemitRows()[0].CPF);
                }
                // xNome and xFant are both written unconditionally, so a blank xFant still
                // produces an empty xFant element inside emit.
                objXMLWriter.WriteElementString("xNome", objInfNFeRow.GetemitRows()[0].xNome);
                objXMLWriter.WriteElementString("xFant", objInfNFeRow.GetemitRows()[0].xFant);

                // enderEmit sits inside emit, between xFant and IE. It reads only the first
                // enderEmit row of the first emit row, and its start tag is already written when
                // that [0] lookup runs.
                objXMLWriter.WriteStartElement("enderEmit");
                objXMLWriter.WriteElementString("xLgr", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objXMLWriter.WriteElementString("nro", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl, cPais, xPais and fone are optional: each is written only when it holds a
                // non-whitespace character, so " " is left out just like null or empty text. xLgr,
                // nro, xBairro, cMun, xMun, UF and CEP are always written.
                if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    objXMLWriter.WriteElementString("xCpl", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                objXMLWriter.WriteElementString("xBairro", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objXMLWriter.WriteElementString("cMun", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objXMLWriter.WriteElementString("xMun", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objXMLWriter.WriteElementString("UF", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].UF);
                objXMLWriter.WriteElementString("CEP", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    objXMLWriter.WriteElementString("cPais", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    objXMLWriter.WriteElementString("xPais", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    objXMLWriter.WriteElementString("fone", objInfNFeRow.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit. IE must come after this call so that it becomes a child of
                // emit and not of the address.
                objXMLWriter.WriteEndElement();

                // IE is written unconditionally, directly after the address. An empty IE still
                // gives an empty element.
                objXMLWriter.WriteElementString("IE", objInfNFeRow.GetemitRows()[0].IE);
                
                // IEST is written inside a try with an empty catch, so whatever reading or writing
                // it throws is discarded and IEST is simply left out. A successfully read blank
                // IEST is still written as an element, because there is no text check here.
                try
                {
                    objXMLWriter.WriteElementString("IEST", objInfNFeRow.GetemitRows()[0].IEST);
                }
                catch { }
                // IM and CNAE travel together: both are written only when IM differs from
                // string.Empty, and CNAE is then written even if it is blank. A null IM passes the
                // test, because only the exact empty string is excluded.
                if (objInfNFeRow.GetemitRows()[0].IM != string.Empty)
                {
                    objXMLWriter.WriteElementString("IM", objInfNFeRow.GetemitRows()[0].IM);
                    objXMLWriter.WriteElementString("CNAE", objInfNFeRow.GetemitRows()[0].CNAE);
                }
                // CRT is the last child of emit and is always written.
                objXMLWriter.WriteElementString("CRT", objInfNFeRow.GetemitRows()[0].CRT);
                
                objXMLWriter.WriteEndElement();

                // dest is optional: it is written only when this infNFe has at least one dest row,
                // and only the first one is used. Count() here is the LINQ extension over the
                // returned array, which is what the System.Linq import supplies.
                if (objInfNFeRow.GetdestRows().Count() > 0)
                {
                    objXMLWriter.WriteStartElement("dest");
                    // Exactly one identifier is written for dest, chosen in the order
                    // idEstrangeiro, CNPJ, CPF. Example: CNPJ and CPF both filled with
                    // idEstrangeiro blank writes only CNPJ. When all three are blank, the else
                    // branch still writes idEstrangeiro with its blank value, so dest always
                    // starts with an identifier element.
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].idEstrangeiro))
                    {
                        objXMLWriter.WriteElementString("idEstrangeiro", objInfNFeRow.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].CNPJ))
                    {
                        objXMLWriter.WriteElementString("CNPJ", objInfNFeRow.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].CPF))
                    {
                        objXMLWriter.WriteElementString("CPF", objInfNFeRow.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("idEstrangeiro", objInfNFeRow.GetdestRows()[0].idEstrangeiro);
                    }
                    // xNome is optional for dest, unlike emit where it is always written.
                    // Whitespace-only text counts as missing.
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].xNome))
                        objXMLWriter.WriteElementString("xNome", objInfNFeRow.GetdestRows()[0].xNome);

                    // enderDest is written only when the first dest row has an enderDest row, and
                    // then only from the first one. Unlike the emit address, CEP is optional here
                    // too.
                    if (objInfNFeRow.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        objXMLWriter.WriteStartElement("enderDest");
                        objXMLWriter.WriteElementString("xLgr", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objXMLWriter.WriteElementString("nro", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            objXMLWriter.WriteElementString("xCpl", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        objXMLWriter.WriteElementString("xBairro", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objXMLWriter.WriteElementString("cMun", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objXMLWriter.WriteElementString("xMun", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objXMLWriter.WriteElementString("UF", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            objXMLWriter.WriteElementString("CEP", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            objXMLWriter.WriteElementString("cPais", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            objXMLWriter.WriteElementString("xPais", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            objXMLWriter.WriteElementString("fone", objInfNFeRow.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    // indIEDest is always written, right after the address or the identifier. IE,
                    // ISUF, IM and email follow in that order, each only when it has
                    // non-whitespace text.
                    objXMLWriter.WriteElementString("indIEDest", objInfNFeRow.GetdestRows()[0].indIEDest);
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].IE))
                    {
                        objXMLWriter.WriteElementString("IE", objInfNFeRow.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].ISUF))
                    {
                        objXMLWriter.WriteElementString("ISUF", objInfNFeRow.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].IM))
                    {
                        objXMLWriter.WriteElementString("IM", objInfNFeRow.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfNFeRow.GetdestRows()[0].email))
                    {
                        objXMLWriter.WriteElementString("email", objInfNFeRow.GetdestRows()[0].email);
                    }

                    // Closes dest. It is reached only inside the Count() branch, so it stays
                    // balanced with the dest start tag.
                    objXMLWriter.WriteEndElement();
                }

                // retirada, entrega and autXML are loops rather than [0] lookups. With zero rows
                // nothing is written; with several rows, one element is written per row, in row
                // order.
                foreach (pl_008f.NewDataSet.retiradaRow objRetiradaRow in objInfNFeRow.GetretiradaRows())
                {
                    objXMLWriter.WriteStartElement("retirada");
                    // CNPJ wins over CPF. The test is against string.Empty only, so a null CNPJ
                    // still yields an empty CNPJ element and CPF is then skipped. Among the
                    // address fields that follow, only xCpl is optional.
                    if (objRetiradaRow.CNPJ != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CNPJ", objRetiradaRow.CNPJ);
                    }
                    else if (objRetiradaRow.CPF != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CPF", objRetiradaRow.CPF);
                    }
                    objXMLWriter.WriteElementString("xLgr", objRetiradaRow.xLgr);
                    objXMLWriter.WriteElementString("nro", objRetiradaRow.nro);
                    if (!string.IsNullOrWhiteSpace(objRetiradaRow.xCpl))
                    {
                        objXMLWriter.WriteElementString("xCpl", objRetiradaRow.xCpl);
                    }
                    objXMLWriter.WriteElementString("xBairro", objRetiradaRow.xBairro);
                    objXMLWriter.WriteElementString("cMun", objRetiradaRow.cMun);
                    objXMLWriter.WriteElementString("xMun", objRetiradaRow.xMun);
                    objXMLWriter.WriteElementString("UF", objRetiradaRow.UF);

                    objXMLWriter.WriteEndElement();
                }

                // entrega uses the same layout and rules as retirada: a CNPJ or CPF identifier,
                // then the address, with only xCpl optional.
                foreach (pl_008f.NewDataSet.entregaRow objEntregaRow in objInfNFeRow.GetentregaRows())
                {
                    objXMLWriter.WriteStartElement("entrega");
                    if (objEntregaRow.CNPJ != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CNPJ", objEntregaRow.CNPJ);
                    }
                    else if (objEntregaRow.CPF != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CPF", objEntregaRow.CPF);
                    }
                    objXMLWriter.WriteElementString("xLgr", objEntregaRow.xLgr);
                    objXMLWriter.WriteElementString("nro", objEntregaRow.nro);
                    if (!string.IsNullOrWhiteSpace(objEntregaRow.xCpl))
                    {
                        objXMLWriter.WriteElementString("xCpl", objEntregaRow.xCpl);
                    }
                    objXMLWriter.WriteElementString("xBairro", objEntregaRow.xBairro);
                    objXMLWriter.WriteElementString("cMun", objEntregaRow.cMun);
                    objXMLWriter.WriteElementString("xMun", objEntregaRow.xMun);
                    objXMLWriter.WriteElementString("UF", objEntregaRow.UF);

                    objXMLWriter.WriteEndElement();
                }

                // Each autXML row holds only an identifier: CNPJ if it differs from string.Empty,
                // otherwise CPF if that does. If both are empty, the autXML element is written
                // with no children.
                foreach (pl_008f.NewDataSet.autXMLRow objAutXMLRow in objInfNFeRow.GetautXMLRows())
                {
                    objXMLWriter.WriteStartElement("autXML");
                    if (objAutXMLRow.CNPJ != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CNPJ", objAutXMLRow.CNPJ);
                    }
                    else if (objAutXMLRow.CPF != string.Empty)
                    {
                        objXMLWriter.WriteElementString("CPF", objAutXMLRow.CPF);
                    }
                    objXMLWriter.WriteEndElement();
                }

                // Each det row becomes one det element. Inside it come the prod elements, then
                // imposto, then the optional infAdProd, so infAdProd is written after the whole
                // tax block.
                foreach (pl_008f.NewDataSet.detRow objDetRow in objInfNFeRow.GetdetRows())
                {
                    objXMLWriter.WriteStartElement("det");
                    // nItem is an attribute and has to be written before any child. Written after
                    // prod, it would make the writer throw, since attributes cannot follow element
                    // content.
                    objXMLWriter.WriteAttributeString("nItem", objDetRow.nItem);

                    // A det row may have any number of prod rows, and each one is written as its
                    // own prod element. With zero prod rows the item gets none.
                    foreach (pl_008f.NewDataSet.prodRow objProdRow in objDetRow.GetprodRows())
                    {
                        objXMLWriter.WriteStartElement("prod");
                        // These columns are written exactly as stored, with no formatting or
                        // checks, so the dataset strings must already be in the form the file
                        // needs. Example: a qCom of "1.5000" appears in the file as 1.5000.
                        objXMLWriter.WriteElementString("cProd", objProdRow.cProd);
                        objXMLWriter.WriteElementString("cEAN", objProdRow.cEAN);
                        objXMLWriter.WriteElementString("xProd", objProdRow.xProd);
                        objXMLWriter.WriteElementString("NCM", objProdRow.NCM);
                        // NVE and EXTIPI are written only when they contain non-whitespace text,
                        // between NCM and CFOP.
                        if (!string.IsNullOrWhiteSpace(objProdRow.NVE))
                            objXMLWriter.WriteElementString("NVE", objProdRow.NVE);
                        if (!string.IsNullOrWhiteSpace(objProdRow.EXTIPI))
                            objXMLWriter.WriteElementString("EXTIPI", objProdRow.EXTIPI);
                        objXMLWriter.WriteElementString("CFOP", objProdRow.CFOP);
                        objXMLWriter.WriteElementString("uCom", objProdRow.uCom);
                        objXMLWriter.WriteElementString("qCom", objProdRow.qCom);
                        objXMLWriter.WriteElementString("vUnCom", objProdRow.vUnCom);
                        objXMLWriter.WriteElementString("vProd", objProdRow.vProd);
                        objXMLWriter.WriteElementString("cEANTrib", objProdRow.cEANTrib);
                        objXMLWriter.WriteElementString("uTrib", objProdRow.uTrib);
                        objXMLWriter.WriteElementString("qTrib", objProdRow.qTrib);
                        objXMLWriter.WriteElementString("vUnTrib", objProdRow.vUnTrib);

                        // Each optional prod amount is kept only when Convert.ToDecimal of its
                        // text is above zero. Example: vFrete "0.00" gives 0 and is left out,
                        // while "15.30" is written as the original text "15.30". A null string
                        // converts to 0 and is left out, but empty or non-numeric text makes
                        // Convert throw FormatException and stops the write. Negative values are
                        // left out as well.
                        if (Convert.ToDecimal(objProdRow.vFrete) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vFrete", objProdRow.vFrete);
                        }
                        // vSeg, vDesc and vOutro follow the same above-zero rule as vFrete.
                        // Parsing follows the current culture, but only whether the result is
                        // above zero matters, because the stored string is what gets written.
                        if (Convert.ToDecimal(objProdRow.vSeg) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vSeg", objProdRow.vSeg);
                        }
                        if (Convert.ToDecimal(objProdRow.vDesc) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vDesc", objProdRow.vDesc);
                        }
                        if (Convert.ToDecimal(objProdRow.vOutro) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vOutro", objProdRow.vOutro);
                        }
                        // indTot is always written. It comes after the optional amounts and before
                        // any DI, detExport, or order fields.
                        objXMLWriter.WriteElementString("indTot", objProdRow.indTot);
                        // Import declarations follow indTot inside prod. Each DI row holds its own
                        // adi rows, which are written inside that DI after cExportador.
                        foreach (pl_008f.NewDataSet.DIRow objDIRow in objProdRow.GetDIRows())
                        {
                            objXMLWriter.WriteStartElement("DI");

                            objXMLWriter.WriteElementString("nDI", objDIRow.nDI);
                            objXMLWriter.WriteElementString("dDI", objDIRow.dDI);
                            objXMLWriter.WriteElementString("xLocDesemb", objDIRow.xLocDesemb);
                            objXMLWriter.WriteElementString("UFDesemb", objDIRow.UFDesemb);
                            objXMLWriter.WriteElementString("dDesemb", objDIRow.dDesemb);
                            objXMLWriter.WriteElementString("tpViaTransp", objDIRow.tpViaTransp);
                            // vAFRMM is kept only above zero. tpIntermedio is always written, CNPJ
                            // and UFTerceiro only when they have text, and cExportador always.
                            if (Convert.ToDecimal(objDIRow.vAFRMM) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vAFRMM", objDIRow.vAFRMM);
                            }
                            objXMLWriter.WriteElementString("tpIntermedio", objDIRow.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(objDIRow.CNPJ))
                            {
                                objXMLWriter.WriteElementString("CNPJ", objDIRow.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(objDIRow.UFTerceiro))
                            {
                                objXMLWriter.WriteElementString("UFTerceiro", objDIRow.UFTerceiro);
                            }
                            objXMLWriter.WriteElementString("cExportador", objDIRow.cExportador);
                            // Each adi row writes nAdicao, nSeqAdic and cFabricante
                            // unconditionally, then vDescDI only if it is above zero and nDraw
                            // only if it has text.
                            foreach (pl_008f.NewDataSet.adiRow objadiRow in objDIRow.GetadiRows())
                            {
                                objXMLWriter.WriteStartElement("adi");
                                objXMLWriter.WriteElementString("nAdicao", objadiRow.nAdicao);
                                objXMLWriter.WriteElementString("nSeqAdic", objadiRow.nSeqAdic);
                                objXMLWriter.WriteElementString("cFabricante", objadiRow.cFabricante);
                                if (Convert.ToDecimal(objadiRow.vDescDI) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vDescDI", objadiRow.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(objadiRow.nDraw))
                                {
                                    objXMLWriter.WriteElementString("nDraw", objadiRow.nDraw);
                                }

                                objXMLWriter.WriteEndElement();
                            }

                            // Closes DI. It comes after the adi loop so that every adi stays
                            // inside its DI.
                            objXMLWriter.WriteEndElement();
                        }

                        // detExport rows follow the DI rows inside prod. Each one may carry nDraw
                        // and any number of exportInd children, and is still written, as an empty
                        // element, when both are absent.
                        foreach (pl_008f.NewDataSet.detExportRow objdetExportRow in objProdRow.GetdetExportRows())
                        {
                            objXMLWriter.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(objdetExportRow.nDraw))
                            {
                                objXMLWriter.WriteElementString("nDraw", objdetExportRow.nDraw);
                            }
                            foreach (pl_008f.NewDataSet.exportIndRow objexportIndRow in objdetExportRow.GetexportIndRows())
                            {
                                objXMLWriter.WriteStartElement("exportInd");
                                // nRE, chNFe and qExport are written unconditionally for every
                                // exportInd row.
                                objXMLWriter.WriteElementString("nRE", objexportIndRow.nRE);
                                objXMLWriter.WriteElementString("chNFe", objexportIndRow.chNFe);
                                objXMLWriter.WriteElementString("qExport", objexportIndRow.qExport);

                                objXMLWriter.WriteEndElement();
                            }

                            objXMLWriter.WriteEndElement();
                        }

                        // xPed, nItemPed and nFCI come after the export groups and before comb,
                        // and each is written only when it has text.
                        if (!string.IsNullOrWhiteSpace(objProdRow.xPed))
                        {
                            objXMLWriter.WriteElementString("xPed", objProdRow.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(objProdRow.nItemPed))
                        {
                            objXMLWriter.WriteElementString("nItemPed", objProdRow.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(objProdRow.nFCI))
                        {
                            objXMLWriter.WriteElementString("nFCI", objProdRow.nFCI);
                        }

                        // comb comes last inside prod. cProdANP and UFCons are always written, and
                        // pMixGN only when it is above zero.
                        foreach (pl_008f.NewDataSet.combRow objCombRow in objProdRow.GetcombRows())
                        {
                            objXMLWriter.WriteStartElement("comb");
                            objXMLWriter.WriteElementString("cProdANP", objCombRow.cProdANP);
                            if (Convert.ToDecimal(objCombRow.pMixGN) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("pMixGN", objCombRow.pMixGN);
                            }
                            objXMLWriter.WriteElementString("UFCons", objCombRow.UFCons);
                            objXMLWriter.WriteEndElement();
                        }

                        // Closes prod. imposto is then written as a sibling of prod inside det.
                        objXMLWriter.WriteEndElement();
                    }

                    // Inside imposto, the children are written in the fixed order vTotTrib, ICMS,
                    // IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST. Each group is a loop, so a tax
                    // with no row simply does not appear.
                    foreach (pl_008f.NewDataSet.impostoRow objImpostoRow in objDetRow.GetimpostoRows())
                    {
                        objXMLWriter.WriteStartElement("imposto");

                        // vTotTrib is the only plain value in imposto and is written only when it
                        // is above zero.
                        if (Convert.ToDecimal(objImpostoRow.vTotTrib) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vTotTrib", objImpostoRow.vTotTrib);
                        }

                        // Each ICMS row is opened once, and every child list from ICMS00 through
                        // ICMSSN900 is written into it in turn. The code does not choose among
                        // them: an ICMS row holding both an ICMS00 and an ICMS40 child would get
                        // both. Which variant appears depends entirely on the child rows present.
                        foreach (pl_008f.NewDataSet.ICMSRow objICMSRow in objImpostoRow.GetICMSRows())
                        {
                            objXMLWriter.WriteStartElement("ICMS");

                            // ICMS00 writes all six of its values unconditionally, so zero amounts
                            // appear as written in the row.
                            foreach (pl_008f.NewDataSet.ICMS00Row objICMS00Row in objICMSRow.GetICMS00Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS00");

                                objXMLWriter.WriteElementString("orig", objICMS00Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS00Row.CST);
                                objXMLWriter.WriteElementString("modBC", objICMS00Row.modBC);
                                objXMLWriter.WriteElementString("vBC", objICMS00Row.vBC);
                                objXMLWriter.WriteElementString("pICMS", objICMS00Row.pICMS);
                                objXMLWriter.WriteElementString("vICMS", objICMS00Row.vICMS);

                                objXMLWriter.WriteEndElement();
                            }
                            // In ICMS10 the own-tax fields and modBCST are always written. pMVAST
                            // and pRedBCST are dropped at zero, while vBCST, pICMSST and vICMSST
                            // are always written.
                            foreach (pl_008f.NewDataSet.ICMS10Row objICMS10Row in objICMSRow.GetICMS10Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS10");

                                objXMLWriter.WriteElementString("orig", objICMS10Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS10Row.CST);
                                objXMLWriter.WriteElementString("modBC", objICMS10Row.modBC);
                                objXMLWriter.WriteElementString("vBC", objICMS10Row.vBC);
                                objXMLWriter.WriteElementString("pICMS", objICMS10Row.pICMS);
                                objXMLWriter.WriteElementString("vICMS", objICMS10Row.vICMS);
                                objXMLWriter.WriteElementString("modBCST", objICMS10Row.modBCST);
                                if (Convert.ToDecimal(objICMS10Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMS10Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS10Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMS10Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMS10Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMS10Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMS10Row.vICMSST);

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS20Row objICMS20Row in objICMSRow.GetICMS20Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS20");

                                objXMLWriter.WriteElementString("orig", objICMS20Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS20Row.CST);
                                objXMLWriter.WriteElementString("modBC", objICMS20Row.modBC);
                                objXMLWriter.WriteElementString("pRedBC", objICMS20Row.pRedBC);
                                objXMLWriter.WriteElementString("vBC", objICMS20Row.vBC);
                                objXMLWriter.WriteElementString("pICMS", objICMS20Row.pICMS);
                                objXMLWriter.WriteElementString("vICMS", objICMS20Row.vICMS);
                                // vICMSDeson and motDesICMS are a pair: both appear when
                                // vICMSDeson is above zero, and motDesICMS is then written as
                                // stored even if blank. ICMS30, ICMS40, ICMS70 and ICMS90 use the
                                // same pairing.
                                if (Convert.ToDecimal(objICMS20Row.vICMSDeson) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSDeson", objICMS20Row.vICMSDeson);
                                    objXMLWriter.WriteElementString("motDesICMS", objICMS20Row.motDesICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMS30 has no own-tax base fields. It goes from CST straight to the
                            // ST group, where pMVAST and pRedBCST are optional, followed by the
                            // desoneration pair.
                            foreach (pl_008f.NewDataSet.ICMS30Row objICMS30Row in objICMSRow.GetICMS30Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS30");

                                objXMLWriter.WriteElementString("orig", objICMS30Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS30Row.CST);
                                objXMLWriter.WriteElementString("modBCST", objICMS30Row.modBCST);
                                if (Convert.ToDecimal(objICMS30Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMS30Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS30Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMS30Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMS30Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMS30Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMS30Row.vICMSST);
                                if (Convert.ToDecimal(objICMS30Row.vICMSDeson) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSDeson", objICMS30Row.vICMSDeson);
                                    objXMLWriter.WriteElementString("motDesICMS", objICMS30Row.motDesICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMS40 writes only orig and CST, plus the desoneration pair when
                            // vICMSDeson is above zero.
                            foreach (pl_008f.NewDataSet.ICMS40Row objICMS40Row in objICMSRow.GetICMS40Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS40");

                                objXMLWriter.WriteElementString("orig", objICMS40Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS40Row.CST);

                                if (Convert.ToDecimal(objICMS40Row.vICMSDeson) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSDeson", objICMS40Row.vICMSDeson);
                                    objXMLWriter.WriteElementString("motDesICMS", objICMS40Row.motDesICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // In ICMS51 every value after CST is optional: modBC depends on its
                            // text, and the four amounts on being above zero. Example: vICMS
                            // "0.00" leaves vICMS out, while a positive vBC is still written.
                            foreach (pl_008f.NewDataSet.ICMS51Row objICMS51Row in objICMSRow.GetICMS51Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS51");

                                objXMLWriter.WriteElementString("orig", objICMS51Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS51Row.CST);
                                if (!string.IsNullOrWhiteSpace(objICMS51Row.modBC))
                                {
                                    objXMLWriter.WriteElementString("modBC", objICMS51Row.modBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.pRedBC) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBC", objICMS51Row.pRedBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.vBC) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vBC", objICMS51Row.vBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.pICMS) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pICMS", objICMS51Row.pICMS);
                                }
                                if (Convert.ToDecimal(objICMS51Row.vICMS) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMS", objICMS51Row.vICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMS60 writes orig and CST, then vBCSTRet and vICMSSTRet, each only
                            // when it is above zero.
                            foreach (pl_008f.NewDataSet.ICMS60Row objICMS60Row in objICMSRow.GetICMS60Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS60");

                                objXMLWriter.WriteElementString("orig", objICMS60Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS60Row.CST);

                                if (Convert.ToDecimal(objICMS60Row.vBCSTRet) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vBCSTRet", objICMS60Row.vBCSTRet);
                                }
                                if (Convert.ToDecimal(objICMS60Row.vICMSSTRet) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSSTRet", objICMS60Row.vICMSSTRet);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMS70 combines ICMS20's own-tax fields with ICMS10's ST group; only
                            // pMVAST, pRedBCST and the desoneration pair are optional.
                            foreach (pl_008f.NewDataSet.ICMS70Row objICMS70Row in objICMSRow.GetICMS70Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS70");

                                objXMLWriter.WriteElementString("orig", objICMS70Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS70Row.CST);
                                objXMLWriter.WriteElementString("modBC", objICMS70Row.modBC);
                                objXMLWriter.WriteElementString("pRedBC", objICMS70Row.pRedBC);
                                objXMLWriter.WriteElementString("vBC", objICMS70Row.vBC);
                                objXMLWriter.WriteElementString("pICMS", objICMS70Row.pICMS);
                                objXMLWriter.WriteElementString("vICMS", objICMS70Row.vICMS);
                                objXMLWriter.WriteElementString("modBCST", objICMS70Row.modBCST);
                                if (Convert.ToDecimal(objICMS70Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMS70Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS70Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMS70Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMS70Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMS70Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMS70Row.vICMSST);
                                if (Convert.ToDecimal(objICMS70Row.vICMSDeson) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSDeson", objICMS70Row.vICMSDeson);
                                    objXMLWriter.WriteElementString("motDesICMS", objICMS70Row.motDesICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS90Row objICMS90Row in objICMSRow.GetICMS90Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMS90");

                                objXMLWriter.WriteElementString("orig", objICMS90Row.orig);
                                objXMLWriter.WriteElementString("CST", objICMS90Row.CST);
                                // The ICMS90 own-tax block (modBC, vBC, optional pRedBC, pICMS,
                                // vICMS) is written whole when either vBC or vICMS is above zero.
                                // Example: vBC "100.00" with vICMS "0.00" still writes the block,
                                // including the zero vICMS. When both are zero, the block is
                                // omitted.
                                if ((Convert.ToDecimal(objICMS90Row.vBC) > Convert.ToDecimal(0.0)
                                    || Convert.ToDecimal(objICMS90Row.vICMS) > Convert.ToDecimal(0.0)))
                                {
                                    objXMLWriter.WriteElementString("modBC", objICMS90Row.modBC);
                                    objXMLWriter.WriteElementString("vBC", objICMS90Row.vBC);
                                    if (Convert.ToDecimal(objICMS90Row.pRedBC) > Convert.ToDecimal(0.0))
                                    {
                                        objXMLWriter.WriteElementString("pRedBC", objICMS90Row.pRedBC);
                                    }
                                    objXMLWriter.WriteElementString("pICMS", objICMS90Row.pICMS);
                                    objXMLWriter.WriteElementString("vICMS", objICMS90Row.vICMS);
                                }
                                // The ICMS90 ST block depends on vBCST alone. modBCST, vBCST,
                                // pICMSST and vICMSST appear together when vBCST is above zero,
                                // while pMVAST and pRedBCST are still dropped individually at
                                // zero.
                                if (Convert.ToDecimal(objICMS90Row.vBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("modBCST", objICMS90Row.modBCST);
                                    if (Convert.ToDecimal(objICMS90Row.pMVAST) > Convert.ToDecimal(0.0))
                                    {
                                        objXMLWriter.WriteElementString("pMVAST", objICMS90Row.pMVAST);
                                    }
                                    if (Convert.ToDecimal(objICMS90Row.pRedBCST) > Convert.ToDecimal(0.0))
                                    {
                                        objXMLWriter.WriteElementString("pRedBCST", objICMS90Row.pRedBCST);
                                    }
                                    objXMLWriter.WriteElementString("vBCST", objICMS90Row.vBCST);
                                    objXMLWriter.WriteElementString("pICMSST", objICMS90Row.pICMSST);
                                    objXMLWriter.WriteElementString("vICMSST", objICMS90Row.vICMSST);
                                }
                                if (Convert.ToDecimal(objICMS90Row.vICMSDeson) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSDeson", objICMS90Row.vICMSDeson);
                                    objXMLWriter.WriteElementString("motDesICMS", objICMS90Row.motDesICMS);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN101 writes orig, CSOSN, pCredSN and vCredICMSSN
                            // unconditionally.
                            foreach (pl_008f.NewDataSet.ICMSSN101Row objICMSSN101Row in objICMSRow.GetICMSSN101Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN101");

                                objXMLWriter.WriteElementString("orig", objICMSSN101Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN101Row.CSOSN);
                                objXMLWriter.WriteElementString("pCredSN", objICMSSN101Row.pCredSN);
                                objXMLWriter.WriteElementString("vCredICMSSN", objICMSSN101Row.vCredICMSSN);

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN102 carries only orig and CSOSN.
                            foreach (pl_008f.NewDataSet.ICMSSN102Row objICMSSN102Row in objICMSRow.GetICMSSN102Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN102");

                                objXMLWriter.WriteElementString("orig", objICMSSN102Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN102Row.CSOSN);

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN201 always writes the ST fields and both credit fields; only
                            // pMVAST and pRedBCST are dropped at zero.
                            foreach (pl_008f.NewDataSet.ICMSSN201Row objICMSSN201Row in objICMSRow.GetICMSSN201Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN201");

                                objXMLWriter.WriteElementString("orig", objICMSSN201Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN201Row.CSOSN);
                                objXMLWriter.WriteElementString("modBCST", objICMSSN201Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN201Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMSSN201Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN201Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMSSN201Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMSSN201Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMSSN201Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMSSN201Row.vICMSST);
                                objXMLWriter.WriteElementString("pCredSN", objICMSSN201Row.pCredSN);
                                objXMLWriter.WriteElementString("vCredICMSSN", objICMSSN201Row.vCredICMSSN);

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN202 matches ICMSSN201 without the credit fields.
                            foreach (pl_008f.NewDataSet.ICMSSN202Row objICMSSN202Row in objICMSRow.GetICMSSN202Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN202");

                                objXMLWriter.WriteElementString("orig", objICMSSN202Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN202Row.CSOSN);
                                objXMLWriter.WriteElementString("modBCST", objICMSSN202Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN202Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMSSN202Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN202Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMSSN202Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMSSN202Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMSSN202Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMSSN202Row.vICMSST);

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN500 writes orig and CSOSN, then the two retained amounts, each
                            // only when it is above zero.
                            foreach (pl_008f.NewDataSet.ICMSSN500Row objICMSSN500Row in objICMSRow.GetICMSSN500Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN500");

                                objXMLWriter.WriteElementString("orig", objICMSSN500Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN500Row.CSOSN);

                                if (Convert.ToDecimal(objICMSSN500Row.vBCSTRet) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vBCSTRet", objICMSSN500Row.vBCSTRet);
                                }
                                if (Convert.ToDecimal(objICMSSN500Row.vICMSSTRet) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vICMSSTRet", objICMSSN500Row.vICMSSTRet);
                                }

                                objXMLWriter.WriteEndElement();
                            }
                            // ICMSSN900 always writes both its own-tax and ST fields, apart from
                            // the optional pRedBC, pMVAST and pRedBCST. This differs from ICMS90,
                            // where whole blocks are gated.
                            foreach (pl_008f.NewDataSet.ICMSSN900Row objICMSSN900Row in objICMSRow.GetICMSSN900Rows())
                            {
                                objXMLWriter.WriteStartElement("ICMSSN900");

                                objXMLWriter.WriteElementString("orig", objICMSSN900Row.orig);
                                objXMLWriter.WriteElementString("CSOSN", objICMSSN900Row.CSOSN);
                                objXMLWriter.WriteElementString("modBC", objICMSSN900Row.modBC);
                                objXMLWriter.WriteElementString("vBC", objICMSSN900Row.vBC);
                                if (Convert.ToDecimal(objICMSSN900Row.pRedBC) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBC", objICMSSN900Row.pRedBC);
                                }
                                objXMLWriter.WriteElementString("pICMS", objICMSSN900Row.pICMS);
                                objXMLWriter.WriteElementString("vICMS", objICMSSN900Row.vICMS);
                                objXMLWriter.WriteElementString("modBCST", objICMSSN900Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN900Row.pMVAST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pMVAST", objICMSSN900Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN900Row.pRedBCST) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pRedBCST", objICMSSN900Row.pRedBCST);
                                }
                                objXMLWriter.WriteElementString("vBCST", objICMSSN900Row.vBCST);
                                objXMLWriter.WriteElementString("pICMSST", objICMSSN900Row.pICMSST);
                                objXMLWriter.WriteElementString("vICMSST", objICMSSN900Row.vICMSST);

                                // The credit pair is written only when both pCredSN and
                                // vCredICMSSN are above zero. Example: pCredSN "2.50" with
                                // vCredICMSSN "0.00" leaves both out.
                                if (Convert.ToDecimal(objICMSSN900Row.pCredSN) > Convert.ToDecimal(0.0)
                                    && Convert.ToDecimal(objICMSSN900Row.vCredICMSSN) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("pCredSN", objICMSSN900Row.pCredSN);
                                    objXMLWriter.WriteElementString("vCredICMSSN", objICMSSN900Row.vCredICMSSN);
                                }

                                objXMLWriter.WriteEndElement();
                            }

                            // Closes ICMS after every variant list, so all written variants sit
                            // inside the same ICMS element.
                            objXMLWriter.WriteEndElement();
                        }
                        // In IPI, clEnq, CNPJProd, cSelo and qSelo come first and each one is
                        // optional. cEnq is always written, and IPITrib and IPINT follow it.
                        foreach (pl_008f.NewDataSet.IPIRow objIPIRow in objImpostoRow.GetIPIRows())
                        {
                            objXMLWriter.WriteStartElement("IPI");

                            if (!string.IsNullOrWhiteSpace(objIPIRow.clEnq))
                            {
                                objXMLWriter.WriteElementString("clEnq", objIPIRow.clEnq);
                            }
                            if (!string.IsNullOrWhiteSpace(objIPIRow.CNPJProd))
                            {
                                objXMLWriter.WriteElementString("CNPJProd", objIPIRow.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(objIPIRow.cSelo))
                            {
                                objXMLWriter.WriteElementString("cSelo", objIPIRow.cSelo);
                            }
                            if (Convert.ToDecimal(objIPIRow.qSelo) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("qSelo", objIPIRow.qSelo);
                            }
                            objXMLWriter.WriteElementString("cEnq", objIPIRow.cEnq);

                            // IPITrib always writes CST, vBC, pIPI and vIPI. qUnid and vUnid
                            // appear only above zero, between pIPI and vIPI.
                            foreach (pl_008f.NewDataSet.IPITribRow objIPITribRow in objIPIRow.GetIPITribRows())
                            {
                                objXMLWriter.WriteStartElement("IPITrib");

                                objXMLWriter.WriteElementString("CST", objIPITribRow.CST);
                                objXMLWriter.WriteElementString("vBC", objIPITribRow.vBC);
                                objXMLWriter.WriteElementString("pIPI", objIPITribRow.pIPI);
                                if (Convert.ToDecimal(objIPITribRow.qUnid) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("qUnid", objIPITribRow.qUnid);
                                }
                                if (Convert.ToDecimal(objIPITribRow.vUnid) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("vUnid", objIPITribRow.vUnid);
                                }
                                objXMLWriter.WriteElementString("vIPI", objIPITribRow.vIPI);

                                objXMLWriter.WriteEndElement();
                            }

                            // IPINT carries only CST.
                            foreach (pl_008f.NewDataSet.IPINTRow objIPINTRow in objIPIRow.GetIPINTRows())
                            {
                                objXMLWriter.WriteStartElement("IPINT");

                                objXMLWriter.WriteElementString("CST", objIPINTRow.CST);

                                objXMLWriter.WriteEndElement();
                            }

                            objXMLWriter.WriteEndElement();
                        }
                        // II writes vBC, vDespAdu, vII and vIOF unconditionally, so zero amounts
                        // are written as given.
                        foreach (pl_008f.NewDataSet.IIRow objIIRow in objImpostoRow.GetIIRows())
                        {
                            objXMLWriter.WriteStartElement("II");

                            objXMLWriter.WriteElementString("vBC", objIIRow.vBC);
                            objXMLWriter.WriteElementString("vDespAdu", objIIRow.vDespAdu);
                            objXMLWriter.WriteElementString("vII", objIIRow.vII);
                            objXMLWriter.WriteElementString("vIOF", objIIRow.vIOF);

                            objXMLWriter.WriteEndElement();
                        }

                        // ISSQN always writes vBC, vAliq, vISSQN, cMunFG, cListServ, indISS and
                        // indIncentivo. The four deduction and retention amounts are kept only
                        // above zero, and cServico, cMun, cPais and nProcesso only when they have
                        // text.
                        foreach (pl_008f.NewDataSet.ISSQNRow objISSQNRow in objImpostoRow.GetISSQNRows())
                        {
                            objXMLWriter.WriteStartElement("ISSQN");

                            objXMLWriter.WriteElementString("vBC", objISSQNRow.vBC);
                            objXMLWriter.WriteElementString("vAliq", objISSQNRow.vAliq);
                            objXMLWriter.WriteElementString("vISSQN", objISSQNRow.vISSQN);
                            objXMLWriter.WriteElementString("cMunFG", objISSQNRow.cMunFG);
                            objXMLWriter.WriteElementString("cListServ", objISSQNRow.cListServ);
                            if (Convert.ToDecimal(objISSQNRow.vDeducao) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vDeducao", objISSQNRow.vDeducao);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vOutro) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vOutro", objISSQNRow.vOutro);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vDescIncond) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vDescIncond", objISSQNRow.vDescIncond);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vISSRet) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vISSRet", objISSQNRow.vISSRet);
                            }
                            objXMLWriter.WriteElementString("indISS", objISSQNRow.indISS);
                            if (!string.IsNullOrWhiteSpace(objISSQNRow.cServico))
                            {
                                objXMLWriter.WriteElementString("cServico", objISSQNRow.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(objISSQNRow.cMun))
                            {
                                objXMLWriter.WriteElementString("cMun", objISSQNRow.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(objISSQNRow.cPais))
                            {
                                objXMLWriter.WriteElementString("cPais", objISSQNRow.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(objISSQNRow.nProcesso))
                            {
                                objXMLWriter.WriteElementString("nProcesso", objISSQNRow.nProcesso);
                            }
                            objXMLWriter.WriteElementString("indIncentivo", objISSQNRow.indIncentivo);

                            objXMLWriter.WriteEndElement();
                        }

                        // As with ICMS, every PIS variant list is written into the same PIS
                        // element. Which variant appears depends only on the child rows present.
                        foreach (pl_008f.NewDataSet.PISRow objPISRow in objImpostoRow.GetPISRows())
                        {
                            objXMLWriter.WriteStartElement("PIS");

                            foreach (pl_008f.NewDataSet.PISAliqRow objPISAliqRow in objPISRow.GetPISAliqRows())
                            {
                                objXMLWriter.WriteStartElement("PISAliq");

                                objXMLWriter.WriteElementString("CST", objPISAliqRow.CST);
                                objXMLWriter.WriteElementString("vBC", objPISAliqRow.vBC);
                                objXMLWriter.WriteElementString("pPIS", objPISAliqRow.pPIS);
                                objXMLWriter.WriteElementString("vPIS", objPISAliqRow.vPIS);

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.PISQtdeRow objPISQtdeRow in objPISRow.GetPISQtdeRows())
                            {
                                objXMLWriter.WriteStartElement("PISQtde");

                                objXMLWriter.WriteElementString("CST", objPISQtdeRow.CST);
                                objXMLWriter.WriteElementString("qBCProd", objPISQtdeRow.qBCProd);
                                objXMLWriter.WriteElementString("vAliqProd", objPISQtdeRow.vAliqProd);
                                objXMLWriter.WriteElementString("vPIS", objPISQtdeRow.vPIS);

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.PISNTRow objPISNTRow in objPISRow.GetPISNTRows())
                            {
                                objXMLWriter.WriteStartElement("PISNT");

                                objXMLWriter.WriteElementString("CST", objPISNTRow.CST);

                                objXMLWriter.WriteEndElement();
                            }
                            // The PISOutr basis is chosen by qBCProd: above zero writes the
                            // quantity pair qBCProd and vAliqProd, otherwise the value pair vBC
                            // and pPIS. Example: qBCProd "0.0000" with vBC "50.00" writes vBC and
                            // pPIS. vPIS follows in either case.
                            foreach (pl_008f.NewDataSet.PISOutrRow objPISOutrRow in objPISRow.GetPISOutrRows())
                            {
                                objXMLWriter.WriteStartElement("PISOutr");

                                objXMLWriter.WriteElementString("CST", objPISOutrRow.CST);
                                if (Convert.ToDecimal(objPISOutrRow.qBCProd) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("qBCProd", objPISOutrRow.qBCProd);
                                    objXMLWriter.WriteElementString("vAliqProd", objPISOutrRow.vAliqProd);
                                }
                                else
                                {
                                    objXMLWriter.WriteElementString("vBC", objPISOutrRow.vBC);
                                    objXMLWriter.WriteElementString("pPIS", objPISOutrRow.pPIS);
                                }
                                objXMLWriter.WriteElementString("vPIS", objPISOutrRow.vPIS);

                                objXMLWriter.WriteEndElement();
                            }

                            objXMLWriter.WriteEndElement();
                        }

                        // In PISST each basis field is dropped at zero on its own, so both pairs,
                        // one of them, or parts of them can appear. Only vPIS is always written.
                        foreach (pl_008f.NewDataSet.PISSTRow objPISSTRow in objImpostoRow.GetPISSTRows())
                        {
                            objXMLWriter.WriteStartElement("PISST");

                            if (Convert.ToDecimal(objPISSTRow.vBC) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vBC", objPISSTRow.vBC);
                            }
                            if (Convert.ToDecimal(objPISSTRow.pPIS) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("pPIS", objPISSTRow.pPIS);
                            }
                            if (Convert.ToDecimal(objPISSTRow.qBCProd) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("qBCProd", objPISSTRow.qBCProd);
                            }
                            if (Convert.ToDecimal(objPISSTRow.vAliqProd) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vAliqProd", objPISSTRow.vAliqProd);
                            }
                            objXMLWriter.WriteElementString("vPIS", objPISSTRow.vPIS);

                            objXMLWriter.WriteEndElement();
                        }

                        // COFINS mirrors the PIS block element for element, with pCOFINS and
                        // vCOFINS in place of pPIS and vPIS.
                        foreach (pl_008f.NewDataSet.COFINSRow objCOFINSRow in objImpostoRow.GetCOFINSRows())
                        {
                            objXMLWriter.WriteStartElement("COFINS");

                            foreach (pl_008f.NewDataSet.COFINSAliqRow objCOFINSAliqRow in objCOFINSRow.GetCOFINSAliqRows())
                            {
                                objXMLWriter.WriteStartElement("COFINSAliq");

                                objXMLWriter.WriteElementString("CST", objCOFINSAliqRow.CST);
                                objXMLWriter.WriteElementString("vBC", objCOFINSAliqRow.vBC);
                                objXMLWriter.WriteElementString("pCOFINS", objCOFINSAliqRow.pCOFINS);
                                objXMLWriter.WriteElementString("vCOFINS", objCOFINSAliqRow.vCOFINS);

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.COFINSQtdeRow objCOFINSQtdeRow in objCOFINSRow.GetCOFINSQtdeRows())
                            {
                                objXMLWriter.WriteStartElement("COFINSQtde");

                                objXMLWriter.WriteElementString("CST", objCOFINSQtdeRow.CST);
                                objXMLWriter.WriteElementString("qBCProd", objCOFINSQtdeRow.qBCProd);
                                objXMLWriter.WriteElementString("vAliqProd", objCOFINSQtdeRow.vAliqProd);
                                objXMLWriter.WriteElementString("vCOFINS", objCOFINSQtdeRow.vCOFINS);

                                objXMLWriter.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.COFINSNTRow objCOFINSNTRow in objCOFINSRow.GetCOFINSNTRows())
                            {
                                objXMLWriter.WriteStartElement("COFINSNT");

                                objXMLWriter.WriteElementString("CST", objCOFINSNTRow.CST);

                                objXMLWriter.WriteEndElement();
                            }
                            // COFINSOutr uses the same qBCProd switch as PISOutr: the quantity
                            // pair when qBCProd is above zero, otherwise vBC and pCOFINS.
                            foreach (pl_008f.NewDataSet.COFINSOutrRow objCOFINSOutrRow in objCOFINSRow.GetCOFINSOutrRows())
                            {
                                objXMLWriter.WriteStartElement("COFINSOutr");

                                objXMLWriter.WriteElementString("CST", objCOFINSOutrRow.CST);
                                if (Convert.ToDecimal(objCOFINSOutrRow.qBCProd) > Convert.ToDecimal(0.0))
                                {
                                    objXMLWriter.WriteElementString("qBCProd", objCOFINSOutrRow.qBCProd);
                                    objXMLWriter.WriteElementString("vAliqProd", objCOFINSOutrRow.vAliqProd);
                                }
                                else
                                {
                                    objXMLWriter.WriteElementString("vBC", objCOFINSOutrRow.vBC);
                                    objXMLWriter.WriteElementString("pCOFINS", objCOFINSOutrRow.pCOFINS);
                                }
                                objXMLWriter.WriteElementString("vCOFINS", objCOFINSOutrRow.vCOFINS);

                                objXMLWriter.WriteEndElement();
                            }

                            objXMLWriter.WriteEndElement();
                        }

                        // COFINSST mirrors PISST: each basis field is kept only above zero, and
                        // vCOFINS is always written.
                        foreach (pl_008f.NewDataSet.COFINSSTRow objCOFINSSTRow in objImpostoRow.GetCOFINSSTRows())
                        {
                            objXMLWriter.WriteStartElement("COFINSST");

                            if (Convert.ToDecimal(objCOFINSSTRow.vBC) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vBC", objCOFINSSTRow.vBC);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.pCOFINS) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("pCOFINS", objCOFINSSTRow.pCOFINS);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.qBCProd) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("qBCProd", objCOFINSSTRow.qBCProd);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.vAliqProd) > Convert.ToDecimal(0.0))
                            {
                                objXMLWriter.WriteElementString("vAliqProd", objCOFINSSTRow.vAliqProd);
                            }
                            objXMLWriter.WriteElementString("vCOFINS", objCOFINSSTRow.vCOFINS);

                            objXMLWriter.WriteEndElement();
                        }

                        // Closes imposto. infAdProd is written after it, still inside det.
                        objXMLWriter.WriteEndElement();
                    }
                    // infAdProd is written only when it has non-whitespace text, as the last child
                    // of det.
                    if (!string.IsNullOrWhiteSpace(objDetRow.infAdProd))
                    {
                        objXMLWriter.WriteElementString("infAdProd", objDetRow.infAdProd);
                    }
                    // Closes det. total must come after every det, so this call has to stay at the
                    // end of the item loop body.
                    objXMLWriter.WriteEndElement();
                }

                // total is always opened, but its children come from GettotalRows()[0], so a
                // missing total row throws after the total start tag is already written. ICMSTot,
                // ISSQNtot and retTrib are each written once per row under that first total row.
                objXMLWriter.WriteStartElement("total");

                foreach (pl_008f.NewDataSet.ICMSTotRow objICMSTotRow in objInfNFeRow.GettotalRows()[0].GetICMSTotRows())
                {
                    objXMLWriter.WriteStartElement("ICMSTot");

                    // In ICMSTot every value except vTotTrib is written unconditionally, so zero
                    // totals appear as written in the row.
                    objXMLWriter.WriteElementString("vBC", objICMSTotRow.vBC);
                    objXMLWriter.WriteElementString("vICMS", objICMSTotRow.vICMS);
                    objXMLWriter.WriteElementString("vICMSDeson", objICMSTotRow.vICMSDeson);
                    objXMLWriter.WriteElementString("vBCST", objICMSTotRow.vBCST);
                    objXMLWriter.WriteElementString("vST", objICMSTotRow.vST);
                    objXMLWriter.WriteElementString("vProd", objICMSTotRow.vProd);
                    objXMLWriter.WriteElementString("vFrete", objICMSTotRow.vFrete);
                    objXMLWriter.WriteElementString("vSeg", objICMSTotRow.vSeg);
                    objXMLWriter.WriteElementString("vDesc", objICMSTotRow.vDesc);
                    objXMLWriter.WriteElementString("vII", objICMSTotRow.vII);
                    objXMLWriter.WriteElementString("vIPI", objICMSTotRow.vIPI);
                    objXMLWriter.WriteElementString("vPIS", objICMSTotRow.vPIS);
                    objXMLWriter.WriteElementString("vCOFINS", objICMSTotRow.vCOFINS);
                    objXMLWriter.WriteElementString("vOutro", objICMSTotRow.vOutro);
                    objXMLWriter.WriteElementString("vNF", objICMSTotRow.vNF);
                    if (Convert.ToDecimal(objICMSTotRow.vTotTrib) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vTotTrib", objICMSTotRow.vTotTrib);
                    }

                    objXMLWriter.WriteEndElement();
                }

                // ISSQNtot always writes dCompet. Each amount is kept only above zero and cRegTrib
                // only when it has text, so a row of zeros yields ISSQNtot holding just dCompet.
                foreach (pl_008f.NewDataSet.ISSQNtotRow objISSQNtotRow in objInfNFeRow.GettotalRows()[0].GetISSQNtotRows())
                {
                    objXMLWriter.WriteStartElement("ISSQNtot");

                    if (Convert.ToDecimal(objISSQNtotRow.vServ) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vServ", objISSQNtotRow.vServ);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vBC) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vBC", objISSQNtotRow.vBC);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vISS) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vISS", objISSQNtotRow.vISS);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vPIS) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vPIS", objISSQNtotRow.vPIS);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vCOFINS) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vCOFINS", objISSQNtotRow.vCOFINS);
                    }
                    objXMLWriter.WriteElementString("dCompet", objISSQNtotRow.dCompet);
                    if (Convert.ToDecimal(objISSQNtotRow.vDeducao) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vDeducao", objISSQNtotRow.vDeducao);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vOutro) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vOutro", objISSQNtotRow.vOutro);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vDescIncond) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vDescIncond", objISSQNtotRow.vDescIncond);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vDescCond) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vDescCond", objISSQNtotRow.vDescCond);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vISSRet) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vISSRet", objISSQNtotRow.vISSRet);
                    }
                    if (!string.IsNullOrWhiteSpace(objISSQNtotRow.cRegTrib))
                    {
                        objXMLWriter.WriteElementString("cRegTrib", objISSQNtotRow.cRegTrib);
                    }

                    objXMLWriter.WriteEndElement();
                }

                // Every retTrib value is optional and kept only above zero, so a retTrib row with
                // all zeros still yields an empty retTrib element.
                foreach (pl_008f.NewDataSet.retTribRow objretTribRow in objInfNFeRow.GettotalRows()[0].GetretTribRows())
                {
                    objXMLWriter.WriteStartElement("retTrib");

                    if (Convert.ToDecimal(objretTribRow.vRetPIS) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vRetPIS", objretTribRow.vRetPIS);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetCOFINS) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vRetCOFINS", objretTribRow.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetCSLL) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vRetCSLL", objretTribRow.vRetCSLL);
                    }
                    if (Convert.ToDecimal(objretTribRow.vBCIRRF) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vBCIRRF", objretTribRow.vBCIRRF);
                    }
                    if (Convert.ToDecimal(objretTribRow.vIRRF) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vIRRF", objretTribRow.vIRRF);
                    }
                    if (Convert.ToDecimal(objretTribRow.vBCRetPrev) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vBCRetPrev", objretTribRow.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetPrev) > Convert.ToDecimal(0.0))
                    {
                        objXMLWriter.WriteElementString("vRetPrev", objretTribRow.vRetPrev);
                    }

                    objXMLWriter.WriteEndElement();
                }

                // Closes total. It has to come after retTrib and before transp so that the
                // transport section is a sibling of total.
                objXMLWriter.WriteEndElement();

                // modFrete, vagao and balsa come from this loop's row, while transporta,
                // retTransp, veicTransp, reboque and vol are read from the first transp row
                // through GettranspRows()[0]. With no transp rows, nothing is written.
                foreach (pl_008f.NewDataSet.transpRow objtranspRow in objInfNFeRow.GettranspRows())
                {
                    objXMLWriter.WriteStartElement("transp");

                    objXMLWriter.WriteElementString("modFrete", objtranspRow.modFrete);

                    foreach (pl_008f.NewDataSet.transportaRow objtransportaRow in objInfNFeRow.GettranspRows()[0].GettransportaRows())
                    {
                        objXMLWriter.WriteStartElement("transporta");
                        // CNPJ wins over CPF, both checked with IsNullOrWhiteSpace. Every
                        // transporta field is optional, so a row without text yields an empty
                        // transporta element.
                        if (!string.IsNullOrWhiteSpace(objtransportaRow.CNPJ))
                        {
                            objXMLWriter.WriteElementString("CNPJ", objtransportaRow.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(objtransportaRow.CPF))
                        {
                            objXMLWriter.WriteElementString("CPF", objtransportaRow.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(objtransportaRow.xNome))
                        {
                            objXMLWriter.WriteElementString("xNome", objtransportaRow.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(objtransportaRow.IE))
                        {
                            objXMLWriter.WriteElementString("IE", objtransportaRow.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(objtransportaRow.xEnder))
                        {
                            objXMLWriter.WriteElementString("xEnder", objtransportaRow.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(objtransportaRow.xMun))
                        {
                            objXMLWriter.WriteElementString("xMun", objtransportaRow.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(objtransportaRow.UF))
                        {
                            objXMLWriter.WriteElementString("UF", objtransportaRow.UF);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    foreach (pl_008f.NewDataSet.retTranspRow objretTranspRow in objInfNFeRow.GettranspRows()[0].GetretTranspRows())
                    {
                        objXMLWriter.WriteStartElement("retTransp");
                        // All retTransp values are optional: the amounts are kept above zero, CFOP
                        // and cMunFG when they have text.
                        if (Convert.ToDecimal(objretTranspRow.vServ) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vServ", objretTranspRow.vServ);
                        }
                        if (Convert.ToDecimal(objretTranspRow.vBCRet) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vBCRet", objretTranspRow.vBCRet);
                        }
                        if (Convert.ToDecimal(objretTranspRow.pICMSRet) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("pICMSRet", objretTranspRow.pICMSRet);
                        }
                        if (Convert.ToDecimal(objretTranspRow.vICMSRet) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vICMSRet", objretTranspRow.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(objretTranspRow.CFOP))
                        {
                            objXMLWriter.WriteElementString("CFOP", objretTranspRow.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(objretTranspRow.cMunFG))
                        {
                            objXMLWriter.WriteElementString("cMunFG", objretTranspRow.cMunFG);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    foreach (pl_008f.NewDataSet.veicTranspRow objveicTranspRow in objInfNFeRow.GettranspRows()[0].GetveicTranspRows())
                    {
                        objXMLWriter.WriteStartElement("veicTransp");

                        // veicTransp writes placa and UF unconditionally and RNTC only when it has
                        // text; reboque below follows the same rule.
                        objXMLWriter.WriteElementString("placa", objveicTranspRow.placa);
                        objXMLWriter.WriteElementString("UF", objveicTranspRow.UF);
                        if (!string.IsNullOrWhiteSpace(objveicTranspRow.RNTC))
                        {
                            objXMLWriter.WriteElementString("RNTC", objveicTranspRow.RNTC);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    foreach (pl_008f.NewDataSet.reboqueRow objreboqueRow in objInfNFeRow.GettranspRows()[0].GetreboqueRows())
                    {
                        objXMLWriter.WriteStartElement("reboque");

                        objXMLWriter.WriteElementString("placa", objreboqueRow.placa);
                        objXMLWriter.WriteElementString("UF", objreboqueRow.UF);
                        if (!string.IsNullOrWhiteSpace(objreboqueRow.RNTC))
                        {
                            objXMLWriter.WriteElementString("RNTC", objreboqueRow.RNTC);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    // vagao and balsa are written after the reboque elements and before vol, each
                    // only when it has text.
                    if (!string.IsNullOrWhiteSpace(objtranspRow.vagao))
                    {
                        objXMLWriter.WriteElementString("vagao", objtranspRow.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(objtranspRow.balsa))
                    {
                        objXMLWriter.WriteElementString("balsa", objtranspRow.balsa);
                    }


                    // Each vol row writes qVol, pesoL and pesoB only above zero and esp, marca and
                    // nVol only with text. Its lacres children come last inside it.
                    foreach (pl_008f.NewDataSet.volRow objvolRow in objInfNFeRow.GettranspRows()[0].GetvolRows())
                    {
                        objXMLWriter.WriteStartElement("vol");

                        if (Convert.ToDecimal(objvolRow.qVol) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("qVol", objvolRow.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(objvolRow.esp))
                        {
                            objXMLWriter.WriteElementString("esp", objvolRow.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(objvolRow.marca))
                        {
                            objXMLWriter.WriteElementString("marca", objvolRow.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(objvolRow.nVol))
                        {
                            objXMLWriter.WriteElementString("nVol", objvolRow.nVol);
                        }
                        if (Convert.ToDecimal(objvolRow.pesoL) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("pesoL", objvolRow.pesoL);
                        }
                        if (Convert.ToDecimal(objvolRow.pesoB) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("pesoB", objvolRow.pesoB);
                        }

                        foreach (pl_008f.NewDataSet.lacresRow objlacresRow in objvolRow.GetlacresRows())
                        {
                            objXMLWriter.WriteStartElement("lacres");
                            // Each lacres element holds one nLacre, written unconditionally.
                            objXMLWriter.WriteElementString("nLacre", objlacresRow.nLacre);
                            objXMLWriter.WriteEndElement();
                        }

                        objXMLWriter.WriteEndElement();
                    }
                    // Closes transp. It follows the vol loop, so every volume stays inside this
                    // transp element.
                    objXMLWriter.WriteEndElement();
                }

                // cobr holds its fat elements first, then its dup elements. In fat, nFat is
                // optional on text and vOrig, vDesc and vLiq on being above zero.
                foreach (pl_008f.NewDataSet.cobrRow objcobrRow in objInfNFeRow.GetcobrRows())
                {
                    objXMLWriter.WriteStartElement("cobr");

                    foreach (pl_008f.NewDataSet.fatRow objfatRow in objcobrRow.GetfatRows())
                    {
                        objXMLWriter.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(objfatRow.nFat))
                        {
                            objXMLWriter.WriteElementString("nFat", objfatRow.nFat);
                        }
                        if (Convert.ToDecimal(objfatRow.vOrig) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vOrig", objfatRow.vOrig);
                        }
                        if (Convert.ToDecimal(objfatRow.vDesc) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vDesc", objfatRow.vDesc);
                        }
                        if (Convert.ToDecimal(objfatRow.vLiq) > Convert.ToDecimal(0.0))
                        {
                            objXMLWriter.WriteElementString("vLiq", objfatRow.vLiq);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    // In dup, nDup and dVenc are optional on text, while vDup is always written.
                    foreach (pl_008f.NewDataSet.dupRow objdupRow in objcobrRow.GetdupRows())
                    {
                        objXMLWriter.WriteStartElement("dup");
                        if (!string.IsNullOrWhiteSpace(objdupRow.nDup))
                        {
                            objXMLWriter.WriteElementString("nDup", objdupRow.nDup);
                        }
                        if (!string.IsNullOrWhiteSpace(objdupRow.dVenc))
                        {
                            objXMLWriter.WriteElementString("dVenc", objdupRow.dVenc);
                        }
                        objXMLWriter.WriteElementString("vDup", objdupRow.vDup);
                        objXMLWriter.WriteEndElement();
                    }

                    objXMLWriter.WriteEndElement();
                }

                // One pag element is written per pag row, with tPag and vPag unconditional.
                foreach (pl_008f.NewDataSet.pagRow objpagRow in objInfNFeRow.GetpagRows())
                {
                    objXMLWriter.WriteStartElement("pag");

                    objXMLWriter.WriteElementString("tPag", objpagRow.tPag);
                    objXMLWriter.WriteElementString("vPag", objpagRow.vPag);


                    objXMLWriter.WriteEndElement();
                }

                // infAdFisco and infCpl are optional text. Any obsCont children follow them inside
                // the same infAdic.
                foreach (pl_008f.NewDataSet.infAdicRow objinfAdicRow in objInfNFeRow.GetinfAdicRows())
                {
                    objXMLWriter.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(objinfAdicRow.infAdFisco))
                    {
                        objXMLWriter.WriteElementString("infAdFisco", objinfAdicRow.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(objinfAdicRow.infCpl))
                    {
                        objXMLWriter.WriteElementString("infCpl", objinfAdicRow.infCpl);
                    }

                    // In obsCont, xCampo and xTexto are each optional, so an obsCont row without
                    // text becomes an empty element.
                    foreach (pl_008f.NewDataSet.obsContRow objobsContRow in objinfAdicRow.GetobsContRows())
                    {
                        objXMLWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(objobsContRow.xCampo))
                        {
                            objXMLWriter.WriteElementString("xCampo", objobsContRow.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(objobsContRow.xTexto))
                        {
                            objXMLWriter.WriteElementString("xTexto", objobsContRow.xTexto);
                        }

                        objXMLWriter.WriteEndElement();
                    }

                    objXMLWriter.WriteEndElement();
                }

                // exporta always writes UFSaidaPais and xLocExporta, and xLocDespacho only when it
                // has text.
                foreach (pl_008f.NewDataSet.exportaRow objexportaRow in objInfNFeRow.GetexportaRows())
                {
                    objXMLWriter.WriteStartElement("exporta");

                    objXMLWriter.WriteElementString("UFSaidaPais", objexportaRow.UFSaidaPais);
                    objXMLWriter.WriteElementString("xLocExporta", objexportaRow.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(objexportaRow.xLocDespacho))
                    {
                        objXMLWriter.WriteElementString("xLocDespacho", objexportaRow.xLocDespacho);
                    }

                    objXMLWriter.WriteEndElement();
                }

                // Each compra field is optional on text, so a compra row with none yields an empty
                // compra element.
                foreach (pl_008f.NewDataSet.compraRow objcompraRow in objInfNFeRow.GetcompraRows())
                {
                    objXMLWriter.WriteStartElement("compra");

                    if (!string.IsNullOrWhiteSpace(objcompraRow.xNEmp))
                    {
                        objXMLWriter.WriteElementString("xNEmp", objcompraRow.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(objcompraRow.xPed))
                    {
                        objXMLWriter.WriteElementString("xPed", objcompraRow.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(objcompraRow.xCont))
                    {
                        objXMLWriter.WriteElementString("xCont", objcompraRow.xCont);
                    }

                    objXMLWriter.WriteEndElement();
                }

                // Closes infNFe.
                objXMLWriter.WriteEndElement();
                  
            }


            // WriteFullEndElement closes NFe, the only element still open once the loop ends.
            // Unlike WriteEndElement, it always writes a separate end tag, so zero infNFe rows
            // give an NFe start tag and end tag rather than a self-closed NFe.
            objXMLWriter.WriteFullEndElement();
            }
            finally
            {
            // Close flushes the pending output and releases the file. It is reached whether or
            // not an exception was thrown above.
            objXMLWriter.Close();
            }

            // Only the local reference is cleared; the writer has already been closed in the
            // finally block.
            objXMLWriter = null;

            // true is the only value this method returns. Any failure surfaces as an exception
            // instead, after the writer has been closed.
            return true;

        }
    }
}
