/*
 * Writes a typed invoice dataset out as one NFe XML file, using a forward-only XmlTextWriter that
 * is the only state shared across the method. For each infNFe row it emits, in a fixed order, ide,
 * emit, the optional dest, the retirada, entrega and autXML rows, the det items with their prod
 * and imposto subtrees, then total, transp, cobr, pag, infAdic, exporta and compra. The writer
 * cannot reorder or revisit output, so element order in the file is exactly the order of the
 * calls. Each optional element is chosen by testing its row value for blankness or for a positive
 * decimal. On any exception the writer is closed, the partial file removed and the exception
 * rethrown.
 */
using System;
using System.Text;
using BriveVan.Objetos;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region Metodos de Geração de Arquivo Texto da NFe (Baseado no Schema da Sefaz v3.10r6)
        /// <summary>
        /// Writes every infNFe row of the dataset into one NFe root element at sFile_Path,
        /// overwriting that file. The return value is always true: any failure reaches the caller
        /// as an exception, after the writer is closed and the partial file deleted.
        /// </summary>
        public bool Gerar_XML_v310_pl_008h2(ref pl_008h2.NewDataSet objNFe_Dataset, string sFile_Path)
        {

            // Declared outside the try so the catch block can still reach the writer to close it.
            // It is assigned before the try starts, so an exception from opening the path leaves
            // the method directly and never reaches the delete in the catch.
            System.Xml.XmlTextWriter oWriter;

            // Passing a path makes the writer create or truncate the file at once and hold it open
            // for writing. An existing file at sFile_Path is therefore already emptied by the time
            // generation starts, even if a later step fails. The Encoding argument sets the bytes
            // written and the encoding named in the declaration.
            oWriter = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // Everything after the writer is created runs under this try. Any exception from a row
            // accessor, an index, a decimal conversion or the writer itself goes to the catch,
            // which discards the partial output before passing the exception on.
            try
            {
            // WriteStartDocument writes the XML declaration and has to be the first call on the
            // writer. Calling it after any element has been written throws
            // InvalidOperationException, so nothing that writes output may move above this line.
            oWriter.WriteStartDocument();
            // Setting Formatting after WriteStartDocument is still in time, because no element has
            // been written yet.
            oWriter.Formatting = System.Xml.Formatting.Indented;

            // The default namespace is written as a plain xmlns attribute. The child elements
            // below are written without a namespace, so they inherit it in the output text.
            oWriter.WriteStartElement("NFe");
            // An attribute can only be added while the start tag is still open, which means before
            // any child element or text is written. This call has to stay directly after
            // WriteStartElement("NFe"), ahead of the loop below.
            oWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Each infNFe row becomes a sibling infNFe element under the single NFe root. The ide,
            // emit and total blocks read their first child row by index [0] and throw
            // IndexOutOfRangeException when a row has none.
            foreach (pl_008h2.NewDataSet.infNFeRow rowinfNFe in objNFe_Dataset.infNFe)
            {
                // The infNFe start tag opened here is closed by the WriteEndElement at the end of
                // this loop body. Every block in between must open and close its own elements in
                // matched pairs, or that final call would close the wrong element and the nesting
                // of the whole file would shift.
                oWriter.WriteStartElement("infNFe");
                // ToString is applied to values that are already strings here and in ide. On a
                // null value this throws instead of writing an empty element.
                oWriter.WriteAttributeString("versao", rowinfNFe.versao.ToString());
                // Id goes out exactly as stored. Nothing here checks its format, checks that it is
                // unique across infNFe rows, or compares it with the ide fields written below.
                oWriter.WriteAttributeString("Id", rowinfNFe.Id.ToString());

                // GetideRows() is called again for every field below, so each read queries the
                // child relation afresh. Only the first ide row is ever read, and any further ide
                // rows under this infNFe are ignored.
                oWriter.WriteStartElement("ide");
                // cUF through dhEmi are written unconditionally, in this sequence. An empty value
                // still produces the element, just with no content. The writer escapes characters
                // such as & and < in element text, so the stored values need no escaping
                // beforehand.
                oWriter.WriteElementString("cUF", rowinfNFe.GetideRows()[0].cUF.ToString());
                oWriter.WriteElementString("cNF", rowinfNFe.GetideRows()[0].cNF.ToString());
                oWriter.WriteElementString("natOp", rowinfNFe.GetideRows()[0].natOp.ToString());
                oWriter.WriteElementString("indPag", rowinfNFe.GetideRows()[0].indPag.ToString());
                oWriter.WriteElementString("mod", rowinfNFe.GetideRows()[0].mod.ToString());
                oWriter.WriteElementString("serie", rowinfNFe.GetideRows()[0].serie.ToString());
                oWriter.WriteElementString("nNF", rowinfNFe.GetideRows()[0].nNF.ToString());
                // dhEmi is written as the stored text. No date parsing or formatting happens here,
                // so the layout and offset in the file are exactly what the dataset holds.
                oWriter.WriteElementString("dhEmi", rowinfNFe.GetideRows()[0].dhEmi.ToString());
                try
                {
                    // Any exception from reading dhSaiEnt, such as a null column value on a typed
                    // row, is swallowed by the empty catch below. In that case the element is left
                    // out and generation carries on.
                    if (rowinfNFe.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        oWriter.WriteElementString("dhSaiEnt", rowinfNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }
                // tpNF through verProc are written unconditionally, in this fixed order, between
                // the optional dhSaiEnt above and the optional dhCont and xJust below. Changing
                // this sequence changes the element order in the output.
                oWriter.WriteElementString("tpNF", rowinfNFe.GetideRows()[0].tpNF.ToString());
                oWriter.WriteElementString("idDest", rowinfNFe.GetideRows()[0].idDest.ToString());
                oWriter.WriteElementString("cMunFG", rowinfNFe.GetideRows()[0].cMunFG.ToString());
                oWriter.WriteElementString("tpImp", rowinfNFe.GetideRows()[0].tpImp.ToString());
                oWriter.WriteElementString("tpEmis", rowinfNFe.GetideRows()[0].tpEmis.ToString());
                oWriter.WriteElementString("cDV", rowinfNFe.GetideRows()[0].cDV.ToString());
                oWriter.WriteElementString("tpAmb", rowinfNFe.GetideRows()[0].tpAmb.ToString());
                oWriter.WriteElementString("finNFe", rowinfNFe.GetideRows()[0].finNFe.ToString());
                oWriter.WriteElementString("indFinal", rowinfNFe.GetideRows()[0].indFinal.ToString());
                oWriter.WriteElementString("indPres", rowinfNFe.GetideRows()[0].indPres.ToString());
                oWriter.WriteElementString("procEmi", rowinfNFe.GetideRows()[0].procEmi.ToString());
                oWriter.WriteElementString("verProc", rowinfNFe.GetideRows()[0].verProc.ToString());
                // Unlike dhSaiEnt, dhCont and xJust are read without a try, so a failure reading
                // either of them aborts the whole file.
                if (rowinfNFe.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    oWriter.WriteElementString("dhCont", rowinfNFe.GetideRows()[0].dhCont.ToString());
                }
                if (rowinfNFe.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    oWriter.WriteElementString("xJust", rowinfNFe.GetideRows()[0].xJust.ToString());
                }
                // NFref rows hang off the first ide row, not off infNFe directly. Every NFref
                // element is opened and closed inside ide, so all references come out as the last
                // children of ide, after xJust.
                foreach (pl_008h2.NewDataSet.NFrefRow rowNFref in rowinfNFe.GetideRows()[0].GetNFrefRows())
                {
                    oWriter.WriteStartElement("NFref");

                    // refNFe takes precedence over refCTe, so when both are filled only refNFe is
                    // written. The refNF, refNFP and refECF loops below run regardless, so one
                    // NFref element can hold more than one kind of reference.
                    if (!string.IsNullOrWhiteSpace(rowNFref.refNFe) || !string.IsNullOrWhiteSpace(rowNFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(rowNFref.refNFe))
                        {
                            oWriter.WriteElementString("refNFe", rowNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowNFref.refCTe))
                        {
                            oWriter.WriteElementString("refCTe", rowNFref.refCTe);
                        }
                    }
                    // Each refNF child row becomes its own refNF element inside the same NFref.
                    // Two refNF rows under one NFref row therefore give two refNF siblings in one
                    // NFref element.
                    foreach (pl_008h2.NewDataSet.refNFRow rowrefNF in rowNFref.GetrefNFRows())
                    {
                        oWriter.WriteStartElement("refNF");
                        // cUF, AAMM, CNPJ, serie and nNF are copied without blank checks, so an
                        // empty column still yields an empty element at its fixed position.
                        oWriter.WriteElementString("cUF", rowrefNF.cUF);
                        oWriter.WriteElementString("AAMM", rowrefNF.AAMM);
                        oWriter.WriteElementString("CNPJ", rowrefNF.CNPJ);
                        // mod is always written as the literal "01" and does not read the row's
                        // own mod column, while refNFP below does take mod from its row.
                        oWriter.WriteElementString("mod", "01");
                        oWriter.WriteElementString("serie", rowrefNF.serie);
                        oWriter.WriteElementString("nNF", rowrefNF.nNF);
                        oWriter.WriteEndElement();
                    }
                    // Each refNFP row gives one refNFP element. cUF and AAMM are written first,
                    // before the CPF or CNPJ choice below.
                    foreach (pl_008h2.NewDataSet.refNFPRow rowrefNFP in rowNFref.GetrefNFPRows())
                    {
                        oWriter.WriteStartElement("refNFP");
                        oWriter.WriteElementString("cUF", rowrefNFP.cUF);
                        oWriter.WriteElementString("AAMM", rowrefNFP.AAMM);

                        // CPF takes precedence over CNPJ. When both are blank neither is written,
                        // and IE follows directly after AAMM.
                        if (!string.IsNullOrWhiteSpace(rowrefNFP.CPF))
                        {
                            oWriter.WriteElementString("CPF", rowrefNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowrefNFP.CNPJ))
                        {
                            oWriter.WriteElementString("CNPJ", rowrefNFP.CNPJ);
                        }

                        // IE, mod, serie and nNF are written with no checks, whichever identifier
                        // was or was not chosen above. An empty IE therefore still produces an IE
                        // element.
                        oWriter.WriteElementString("IE", rowrefNFP.IE);
                        oWriter.WriteElementString("mod", rowrefNFP.mod);
                        oWriter.WriteElementString("serie", rowrefNFP.serie);
                        oWriter.WriteElementString("nNF", rowrefNFP.nNF);
                        oWriter.WriteEndElement();
                    }
                    // Each refECF row writes mod, nECF and nCOO as stored, with no blank checks.
                    // Its elements come after any refNF and refNFP elements in the same NFref.
                    foreach (pl_008h2.NewDataSet.refECFRow rowrefECF in rowNFref.GetrefECFRows())
                    {
                        oWriter.WriteStartElement("refECF");
                        oWriter.WriteElementString("mod", rowrefECF.mod);
                        oWriter.WriteElementString("nECF", rowrefECF.nECF);
                        oWriter.WriteElementString("nCOO", rowrefECF.nCOO);
                        oWriter.WriteEndElement();
                    }

                    // Closes the NFref opened at the top of this loop body. Each NFref row gets
                    // exactly one NFref element, even when all of its reference fields and child
                    // rows are empty.
                    oWriter.WriteEndElement();
                }
                // Closes ide. Because the NFref loop runs before this call, all references sit
                // inside ide and not between ide and emit.
                oWriter.WriteEndElement();

                // Every read in emit goes through GetemitRows()[0], so only the first emit row is
                // written and a second emit row under the same infNFe never reaches the file.
                oWriter.WriteStartElement("emit");
                // The CNPJ and CPF tests here compare with String.Empty instead of using
                // IsNullOrWhiteSpace, so a value made only of spaces still counts as present. The
                // retirada, entrega and autXML blocks test the same way.
                if (rowinfNFe.GetemitRows()[0].CNPJ != String.Empty)
                {
                    oWriter.WriteElementString("CNPJ", rowinfNFe.GetemitRows()[0].CNPJ);
                }
                else if (rowinfNFe.GetemitRows()[0].CPF != String.Empty)
                {
                    oWriter.WriteElementString("CPF", rowinfNFe.GetemitRows()[0].CPF);
                }
                // xNome and xFant are written with no blank test, so an empty trade name still
                // gives an empty xFant element. The dest block below makes its xNome optional.
                oWriter.WriteElementString("xNome", rowinfNFe.GetemitRows()[0].xNome);
                oWriter.WriteElementString("xFant", rowinfNFe.GetemitRows()[0].xFant);
                // enderEmit always reads the first enderEmit row through [0] with no count check
                // beforehand. This differs from enderDest, which is counted first and skipped when
                // there is none.
                oWriter.WriteStartElement("enderEmit");
                oWriter.WriteElementString("xLgr", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                oWriter.WriteElementString("nro", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl is the only optional field between nro and xBairro. A value made only of
                // spaces counts as blank here, because this test uses IsNullOrWhiteSpace.
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    oWriter.WriteElementString("xCpl", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                oWriter.WriteElementString("xBairro", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                oWriter.WriteElementString("cMun", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                oWriter.WriteElementString("xMun", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                // UF and CEP are always written in the emitter address. The same CEP field is
                // optional in enderDest below.
                oWriter.WriteElementString("UF", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                oWriter.WriteElementString("CEP", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais, xPais and fone are each tested on their own. For example, a filled cPais
                // with a blank xPais writes cPais and leaves xPais out.
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    oWriter.WriteElementString("cPais", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    oWriter.WriteElementString("xPais", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    oWriter.WriteElementString("fone", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit before IE is written, so IE, IEST, IM, CNAE and CRT become
                // children of emit and not of the address.
                oWriter.WriteEndElement();
                // IE is written as stored with no blank check, so an empty IE still produces an IE
                // element right after enderEmit.
                oWriter.WriteElementString("IE", rowinfNFe.GetemitRows()[0].IE);
                // The empty catch means a failure reading IEST leaves the element out instead of
                // aborting the file. When the read succeeds, IEST is written even if it is empty,
                // because there is no emptiness check.
                try
                {
                    oWriter.WriteElementString("IEST", rowinfNFe.GetemitRows()[0].IEST);
                }
                catch
                { }
                // IM and CNAE are written together only when IM is not empty. CNAE is never
                // written on its own, even if it has a value.
                if (rowinfNFe.GetemitRows()[0].IM != string.Empty)
                {
                    oWriter.WriteElementString("IM", rowinfNFe.GetemitRows()[0].IM);
                    oWriter.WriteElementString("CNAE", rowinfNFe.GetemitRows()[0].CNAE);
                }
                // CRT is always written and is the last child of emit. The WriteEndElement that
                // follows closes emit before the optional dest block starts.
                oWriter.WriteElementString("CRT", rowinfNFe.GetemitRows()[0].CRT);
                oWriter.WriteEndElement();

                // The dest block is optional and is skipped entirely when there is no dest row.
                // Index [0] below relies on this count being at least one.
                if (System.Linq.Enumerable.Count(rowinfNFe.GetdestRows()) > 0)
                {
                    oWriter.WriteStartElement("dest");
                    // Only one identifier is written, chosen in this order: idEstrangeiro, then
                    // CNPJ, then CPF. When all three are blank, the else branch still writes an
                    // idEstrangeiro element from the blank value, so dest always has an identifier
                    // element.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        oWriter.WriteElementString("idEstrangeiro", rowinfNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].CNPJ))
                    {
                        oWriter.WriteElementString("CNPJ", rowinfNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].CPF))
                    {
                        oWriter.WriteElementString("CPF", rowinfNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        oWriter.WriteElementString("idEstrangeiro", rowinfNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    // xNome is optional in dest, unlike in emit, so a dest with a blank name goes
                    // straight from its identifier to enderDest or indIEDest.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].xNome))
                        oWriter.WriteElementString("xNome", rowinfNFe.GetdestRows()[0].xNome);
                    // enderDest is counted like dest itself, so a dest with no address row skips
                    // the whole address. Writing continues with indIEDest.
                    if (System.Linq.Enumerable.Count(rowinfNFe.GetdestRows()[0].GetenderDestRows()) > 0)
                    {
                        oWriter.WriteStartElement("enderDest");
                        // xLgr, nro, xBairro, cMun, xMun and UF are written unconditionally. CEP,
                        // cPais, xPais and fone are each left out on their own when blank, so the
                        // shape of the address follows the data field by field.
                        oWriter.WriteElementString("xLgr", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        oWriter.WriteElementString("nro", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            oWriter.WriteElementString("xCpl", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        oWriter.WriteElementString("xBairro", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        oWriter.WriteElementString("cMun", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        oWriter.WriteElementString("xMun", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        oWriter.WriteElementString("UF", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            oWriter.WriteElementString("CEP", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            oWriter.WriteElementString("cPais", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            oWriter.WriteElementString("xPais", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            oWriter.WriteElementString("fone", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        oWriter.WriteEndElement();
                    }
                    // indIEDest is always written, after enderDest and before IE, even when the
                    // address was skipped. An empty value still gives an empty element.
                    oWriter.WriteElementString("indIEDest", rowinfNFe.GetdestRows()[0].indIEDest);
                    // IE, ISUF, IM and email are tested independently, so any mix of them can
                    // appear. Each keeps its fixed position relative to the others.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].IE))
                    {
                        oWriter.WriteElementString("IE", rowinfNFe.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].ISUF))
                    {
                        oWriter.WriteElementString("ISUF", rowinfNFe.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].IM))
                    {
                        oWriter.WriteElementString("IM", rowinfNFe.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].email))
                    {
                        oWriter.WriteElementString("email", rowinfNFe.GetdestRows()[0].email);
                    }
                    // Closes dest. It is only reached inside the count check, so it always pairs
                    // with the WriteStartElement("dest") above.
                    oWriter.WriteEndElement();
                }
                // retirada is written once per row. Zero rows write nothing, and two rows write
                // two retirada elements in a row.
                foreach (pl_008h2.NewDataSet.retiradaRow rowretirada in rowinfNFe.GetretiradaRows())
                {
                    oWriter.WriteStartElement("retirada");
                    if (rowretirada.CNPJ != String.Empty)
                    {
                        oWriter.WriteElementString("CNPJ", rowretirada.CNPJ);
                    }
                    else if (rowretirada.CPF != String.Empty)
                    {
                        oWriter.WriteElementString("CPF", rowretirada.CPF);
                    }
                    // xLgr, nro, xBairro, cMun, xMun and UF are written unconditionally, with only
                    // xCpl optional. When both CNPJ and CPF are empty, no identifier is written
                    // and the element starts with xLgr.
                    oWriter.WriteElementString("xLgr", rowretirada.xLgr);
                    oWriter.WriteElementString("nro", rowretirada.nro);
                    if (!string.IsNullOrWhiteSpace(rowretirada.xCpl))
                    {
                        oWriter.WriteElementString("xCpl", rowretirada.xCpl);
                    }
                    oWriter.WriteElementString("xBairro", rowretirada.xBairro);
                    oWriter.WriteElementString("cMun", rowretirada.cMun);
                    oWriter.WriteElementString("xMun", rowretirada.xMun);
                    oWriter.WriteElementString("UF", rowretirada.UF);
                    oWriter.WriteEndElement();
                }
                // entrega follows the same layout and rules as retirada and comes after all
                // retirada elements.
                foreach (pl_008h2.NewDataSet.entregaRow rowentrega in rowinfNFe.GetentregaRows())
                {
                    oWriter.WriteStartElement("entrega");
                    if (rowentrega.CNPJ != String.Empty)
                    {
                        oWriter.WriteElementString("CNPJ", rowentrega.CNPJ);
                    }
                    else if (rowentrega.CPF != String.Empty)
                    {
                        oWriter.WriteElementString("CPF", rowentrega.CPF);
                    }
                    oWriter.WriteElementString("xLgr", rowentrega.xLgr);
                    oWriter.WriteElementString("nro", rowentrega.nro);
                    if (!string.IsNullOrWhiteSpace(rowentrega.xCpl))
                    {
                        oWriter.WriteElementString("xCpl", rowentrega.xCpl);
                    }
                    oWriter.WriteElementString("xBairro", rowentrega.xBairro);
                    oWriter.WriteElementString("cMun", rowentrega.cMun);
                    oWriter.WriteElementString("xMun", rowentrega.xMun);
                    oWriter.WriteElementString("UF", rowentrega.UF);
                    oWriter.WriteEndElement();
                }
                // Each autXML row gives one autXML element holding at most one identifier, with
                // CNPJ taking precedence over CPF. If both are empty strings the element is
                // written with no children.
                foreach (pl_008h2.NewDataSet.autXMLRow rowautXML in rowinfNFe.GetautXMLRows())
                {
                    oWriter.WriteStartElement("autXML");
                    if (rowautXML.CNPJ != String.Empty)
                    {
                        oWriter.WriteElementString("CNPJ", rowautXML.CNPJ);
                    }
                    else if (rowautXML.CPF != String.Empty)
                    {
                        oWriter.WriteElementString("CPF", rowautXML.CPF);
                    }
                    oWriter.WriteEndElement();
                }
                // Items are written in the row order returned by GetdetRows(). Each det holds its
                // prod elements, then its imposto elements, then the optional infAdProd.
                foreach (pl_008h2.NewDataSet.detRow rowdet in rowinfNFe.GetdetRows())
                {
                    oWriter.WriteStartElement("det");
                    // nItem is written as an attribute straight from the row, so the numbering and
                    // uniqueness of items depend on the data. The writer does not check them.
                    oWriter.WriteAttributeString("nItem", rowdet.nItem);

                    // Detalhamento Produto
                    foreach (pl_008h2.NewDataSet.prodRow rowprod in rowdet.GetprodRows())
                    {
                        // prod is looped, so a det row with several prod rows writes several prod
                        // elements, and a det row with none writes no prod at all.
                        oWriter.WriteStartElement("prod");
                        // cProd, cEAN, xProd and NCM are written as stored, with no blank checks.
                        // An empty cEAN still gives an empty cEAN element.
                        oWriter.WriteElementString("cProd", rowprod.cProd);
                        oWriter.WriteElementString("cEAN", rowprod.cEAN);
                        oWriter.WriteElementString("xProd", rowprod.xProd);
                        oWriter.WriteElementString("NCM", rowprod.NCM);
                        // NVE, CEST and EXTIPI are each optional, tested on their own, and sit
                        // between NCM and CFOP in that order.
                        if (!string.IsNullOrWhiteSpace(rowprod.NVE))
                            oWriter.WriteElementString("NVE", rowprod.NVE);
                        if (!string.IsNullOrWhiteSpace(rowprod.CEST))
                            oWriter.WriteElementString("CEST", rowprod.CEST);
                        if (!string.IsNullOrWhiteSpace(rowprod.EXTIPI))
                            oWriter.WriteElementString("EXTIPI", rowprod.EXTIPI);
                        // CFOP through vUnTrib are always written. The quantity and value fields
                        // are copied as stored strings with no numeric formatting, so decimal
                        // separators and the number of places come from the data.
                        oWriter.WriteElementString("CFOP", rowprod.CFOP);
                        oWriter.WriteElementString("uCom", rowprod.uCom);
                        oWriter.WriteElementString("qCom", rowprod.qCom);
                        oWriter.WriteElementString("vUnCom", rowprod.vUnCom);
                        oWriter.WriteElementString("vProd", rowprod.vProd);
                        oWriter.WriteElementString("cEANTrib", rowprod.cEANTrib);
                        oWriter.WriteElementString("uTrib", rowprod.uTrib);
                        oWriter.WriteElementString("qTrib", rowprod.qTrib);
                        oWriter.WriteElementString("vUnTrib", rowprod.vUnTrib);
                        // Convert.ToDecimal parses these string columns with the current culture.
                        // A value in a format that culture does not accept throws FormatException
                        // and aborts the file, while null gives 0 and the element is left out. The
                        // same applies to every "> 0" check below.
                        if (Convert.ToDecimal(rowprod.vFrete) > 0.0M)
                        {
                            oWriter.WriteElementString("vFrete", rowprod.vFrete);
                        }
                        if (Convert.ToDecimal(rowprod.vSeg) > 0.0M)
                        {
                            oWriter.WriteElementString("vSeg", rowprod.vSeg);
                        }
                        if (Convert.ToDecimal(rowprod.vDesc) > 0.0M)
                        {
                            oWriter.WriteElementString("vDesc", rowprod.vDesc);
                        }
                        if (Convert.ToDecimal(rowprod.vOutro) > 0.0M)
                        {
                            oWriter.WriteElementString("vOutro", rowprod.vOutro);
                        }
                        // indTot is always written. It sits after the four optional charge fields
                        // and before any DI, detExport or comb children.
                        oWriter.WriteElementString("indTot", rowprod.indTot);
                        // The DI, detExport and comb loops are nested inside prod and are written
                        // after indTot and before xPed. That order follows the sequence the loops
                        // appear in here.
                        foreach (pl_008h2.NewDataSet.DIRow rowDI in rowprod.GetDIRows())
                        {
                            // nDI through tpViaTransp are written as stored, with dates kept as
                            // text. vAFRMM, which follows them, is left out when it converts to
                            // zero.
                            oWriter.WriteStartElement("DI");
                            oWriter.WriteElementString("nDI", rowDI.nDI);
                            oWriter.WriteElementString("dDI", rowDI.dDI);
                            oWriter.WriteElementString("xLocDesemb", rowDI.xLocDesemb);
                            oWriter.WriteElementString("UFDesemb", rowDI.UFDesemb);
                            oWriter.WriteElementString("dDesemb", rowDI.dDesemb);
                            oWriter.WriteElementString("tpViaTransp", rowDI.tpViaTransp);
                            if (Convert.ToDecimal(rowDI.vAFRMM) > 0.0M)
                            {
                                oWriter.WriteElementString("vAFRMM", rowDI.vAFRMM);
                            }
                            // tpIntermedio and cExportador are always written. CNPJ and UFTerceiro
                            // between them are each optional on their own.
                            oWriter.WriteElementString("tpIntermedio", rowDI.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(rowDI.CNPJ))
                            {
                                oWriter.WriteElementString("CNPJ", rowDI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(rowDI.UFTerceiro))
                            {
                                oWriter.WriteElementString("UFTerceiro", rowDI.UFTerceiro);
                            }
                            oWriter.WriteElementString("cExportador", rowDI.cExportador);
                            // adi elements are written inside DI, after cExportador, before the DI
                            // closes. One adi element is written per adi row.
                            foreach (pl_008h2.NewDataSet.adiRow rowadi in rowDI.GetadiRows())
                            {
                                oWriter.WriteStartElement("adi");
                                oWriter.WriteElementString("nAdicao", rowadi.nAdicao);
                                oWriter.WriteElementString("nSeqAdic", rowadi.nSeqAdic);
                                oWriter.WriteElementString("cFabricante", rowadi.cFabricante);
                                // vDescDI is chosen by a numeric test and nDraw by a blank test. A
                                // stored "0" therefore drops vDescDI, while a nDraw of "0" is
                                // still written.
                                if (Convert.ToDecimal(rowadi.vDescDI) > 0.0M)
                                {
                                    oWriter.WriteElementString("vDescDI", rowadi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(rowadi.nDraw))
                                {
                                    oWriter.WriteElementString("nDraw", rowadi.nDraw);
                                }
                                oWriter.WriteEndElement();
                            }
                            oWriter.WriteEndElement();
                        }
                        foreach (pl_008h2.NewDataSet.detExportRow rowdetExport in rowprod.GetdetExportRows())
                        {
                            // nDraw is optional and comes before any exportInd children. A
                            // detExport row with a blank nDraw and no exportInd rows writes an
                            // empty detExport element.
                            oWriter.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(rowdetExport.nDraw))
                            {
                                oWriter.WriteElementString("nDraw", rowdetExport.nDraw);
                            }
                            foreach (pl_008h2.NewDataSet.exportIndRow rowexportInd in rowdetExport.GetexportIndRows())
                            {
                                // nRE, chNFe and qExport are always written for each exportInd
                                // row, with no blank checks.
                                oWriter.WriteStartElement("exportInd");
                                oWriter.WriteElementString("nRE", rowexportInd.nRE);
                                oWriter.WriteElementString("chNFe", rowexportInd.chNFe);
                                oWriter.WriteElementString("qExport", rowexportInd.qExport);
                                oWriter.WriteEndElement();
                            }
                            oWriter.WriteEndElement();
                        }
                        // xPed, nItemPed and nFCI are each optional on their own. They come after
                        // the DI and detExport elements and before any comb elements.
                        if (!string.IsNullOrWhiteSpace(rowprod.xPed))
                        {
                            oWriter.WriteElementString("xPed", rowprod.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(rowprod.nItemPed))
                        {
                            oWriter.WriteElementString("nItemPed", rowprod.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(rowprod.nFCI))
                        {
                            oWriter.WriteElementString("nFCI", rowprod.nFCI);
                        }
                        foreach (pl_008h2.NewDataSet.combRow rowcomb in rowprod.GetcombRows())
                        {
                            // cProdANP and UFCons are always written. pMixGN between them appears
                            // only when it converts to a positive value.
                            oWriter.WriteStartElement("comb");
                            oWriter.WriteElementString("cProdANP", rowcomb.cProdANP);
                            if (Convert.ToDecimal(rowcomb.pMixGN) > 0.0M)
                            {
                                oWriter.WriteElementString("pMixGN", rowcomb.pMixGN);
                            }
                            oWriter.WriteElementString("UFCons", rowcomb.UFCons);
                            oWriter.WriteEndElement();
                        }
                        // Closes prod, which is why DI, detExport and comb all end up nested
                        // inside prod and not as direct children of det.
                        oWriter.WriteEndElement();
                    }

                    // Detalhamento Impostos
                    foreach (pl_008h2.NewDataSet.impostoRow rowimposto in rowdet.GetimpostoRows())
                    {
                        // vTotTrib, when positive, is the first child of imposto. It is followed
                        // by ICMS, IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST and ICMSUFDest, in
                        // the order of the loops below.
                        oWriter.WriteStartElement("imposto");
                        if (Convert.ToDecimal(rowimposto.vTotTrib) > 0.0M)
                        {
                            oWriter.WriteElementString("vTotTrib", rowimposto.vTotTrib);
                        }
                        // Every ICMSxx child row present is written in turn, in the fixed order
                        // 00, 10, 20 … SN900. The code does not limit them to one, so which single
                        // group appears depends on the dataset holding one ICMS row type per item.
                        foreach (pl_008h2.NewDataSet.ICMSRow rowICMS in rowimposto.GetICMSRows())
                        {
                            // The ICMS element is written once per ICMS row. An ICMS row that has
                            // no group child rows still writes an empty ICMS element.
                            oWriter.WriteStartElement("ICMS");
                            foreach (pl_008h2.NewDataSet.ICMS00Row rowICMS00 in rowICMS.GetICMS00Rows())
                            {
                                // ICMS00 writes all six of its fields unconditionally, so a zero
                                // vICMS still appears as an element.
                                oWriter.WriteStartElement("ICMS00");
                                oWriter.WriteElementString("orig", rowICMS00.orig);
                                oWriter.WriteElementString("CST", rowICMS00.CST);
                                oWriter.WriteElementString("modBC", rowICMS00.modBC);
                                oWriter.WriteElementString("vBC", rowICMS00.vBC);
                                oWriter.WriteElementString("pICMS", rowICMS00.pICMS);
                                oWriter.WriteElementString("vICMS", rowICMS00.vICMS);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS10Row rowICMS10 in rowICMS.GetICMS10Rows())
                            {
                                // ICMS10 always writes its own-operation fields and modBCST,
                                // vBCST, pICMSST and vICMSST. Only pMVAST and pRedBCST are dropped
                                // when they are not positive, for example a stored "0".
                                oWriter.WriteStartElement("ICMS10");
                                oWriter.WriteElementString("orig", rowICMS10.orig);
                                oWriter.WriteElementString("CST", rowICMS10.CST);
                                oWriter.WriteElementString("modBC", rowICMS10.modBC);
                                oWriter.WriteElementString("vBC", rowICMS10.vBC);
                                oWriter.WriteElementString("pICMS", rowICMS10.pICMS);
                                oWriter.WriteElementString("vICMS", rowICMS10.vICMS);
                                oWriter.WriteElementString("modBCST", rowICMS10.modBCST);
                                if (Convert.ToDecimal(rowICMS10.pMVAST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS10.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMS10.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMS10.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMS10.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMS10.vICMSST);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS20Row rowICMS20 in rowICMS.GetICMS20Rows())
                            {
                                // ICMS20 always writes pRedBC, even when it is zero. ICMS51 and
                                // ICMSSN900 only write pRedBC when it is positive.
                                oWriter.WriteStartElement("ICMS20");
                                oWriter.WriteElementString("orig", rowICMS20.orig);
                                oWriter.WriteElementString("CST", rowICMS20.CST);
                                oWriter.WriteElementString("modBC", rowICMS20.modBC);
                                oWriter.WriteElementString("pRedBC", rowICMS20.pRedBC);
                                oWriter.WriteElementString("vBC", rowICMS20.vBC);
                                oWriter.WriteElementString("pICMS", rowICMS20.pICMS);
                                oWriter.WriteElementString("vICMS", rowICMS20.vICMS);
                                // vICMSDeson and motDesICMS are written as a pair, only when
                                // vICMSDeson is greater than zero, so a reason is never emitted
                                // without an amount. ICMS30, 40, 70 and 90 use the same rule.
                                if (Convert.ToDecimal(rowICMS20.vICMSDeson) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSDeson", rowICMS20.vICMSDeson);
                                    oWriter.WriteElementString("motDesICMS", rowICMS20.motDesICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS30Row rowICMS30 in rowICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-operation base or rate, only the ST fields and
                                // the optional desoneration pair.
                                oWriter.WriteStartElement("ICMS30");
                                oWriter.WriteElementString("orig", rowICMS30.orig);
                                oWriter.WriteElementString("CST", rowICMS30.CST);
                                oWriter.WriteElementString("modBCST", rowICMS30.modBCST);
                                if (Convert.ToDecimal(rowICMS30.pMVAST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS30.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMS30.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMS30.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMS30.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMS30.vICMSST);
                                if (Convert.ToDecimal(rowICMS30.vICMSDeson) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSDeson", rowICMS30.vICMSDeson);
                                    oWriter.WriteElementString("motDesICMS", rowICMS30.motDesICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS40Row rowICMS40 in rowICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST, plus vICMSDeson and motDesICMS
                                // when vICMSDeson is positive.
                                oWriter.WriteStartElement("ICMS40");
                                oWriter.WriteElementString("orig", rowICMS40.orig);
                                oWriter.WriteElementString("CST", rowICMS40.CST);
                                if (Convert.ToDecimal(rowICMS40.vICMSDeson) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSDeson", rowICMS40.vICMSDeson);
                                    oWriter.WriteElementString("motDesICMS", rowICMS40.motDesICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS51Row rowICMS51 in rowICMS.GetICMS51Rows())
                            {
                                oWriter.WriteStartElement("ICMS51");
                                oWriter.WriteElementString("orig", rowICMS51.orig);
                                oWriter.WriteElementString("CST", rowICMS51.CST);
                                // In ICMS51 every field after CST is optional. A value of zero
                                // leaves the element out, so a fully deferred item with all values
                                // at zero keeps only orig and CST.
                                if (!string.IsNullOrWhiteSpace(rowICMS51.modBC))
                                {
                                    // modBC is a code, so it is tested for blankness rather than
                                    // converted. A stored "0" is still written, while a value
                                    // field holding "0" is left out by the numeric tests below.
                                    oWriter.WriteElementString("modBC", rowICMS51.modBC);
                                }
                                if (Convert.ToDecimal(rowICMS51.pRedBC) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBC", rowICMS51.pRedBC);
                                }
                                if (Convert.ToDecimal(rowICMS51.vBC) > 0.0M)
                                {
                                    oWriter.WriteElementString("vBC", rowICMS51.vBC);
                                }
                                if (Convert.ToDecimal(rowICMS51.pICMS) > 0.0M)
                                {
                                    oWriter.WriteElementString("pICMS", rowICMS51.pICMS);
                                }
                                if (Convert.ToDecimal(rowICMS51.vICMS) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMS", rowICMS51.vICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS60Row rowICMS60 in rowICMS.GetICMS60Rows())
                            {
                                // vBCSTRet and vICMSSTRet are each tested on their own, so one can
                                // appear without the other.
                                oWriter.WriteStartElement("ICMS60");
                                oWriter.WriteElementString("orig", rowICMS60.orig);
                                oWriter.WriteElementString("CST", rowICMS60.CST);
                                if (Convert.ToDecimal(rowICMS60.vBCSTRet) > 0.0M)
                                {
                                    oWriter.WriteElementString("vBCSTRet", rowICMS60.vBCSTRet);
                                }
                                if (Convert.ToDecimal(rowICMS60.vICMSSTRet) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSSTRet", rowICMS60.vICMSSTRet);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS70Row rowICMS70 in rowICMS.GetICMS70Rows())
                            {
                                // ICMS70 always writes both its own-operation and ST fields. Only
                                // pMVAST, pRedBCST and the desoneration pair are optional.
                                oWriter.WriteStartElement("ICMS70");
                                oWriter.WriteElementString("orig", rowICMS70.orig);
                                oWriter.WriteElementString("CST", rowICMS70.CST);
                                oWriter.WriteElementString("modBC", rowICMS70.modBC);
                                oWriter.WriteElementString("pRedBC", rowICMS70.pRedBC);
                                oWriter.WriteElementString("vBC", rowICMS70.vBC);
                                oWriter.WriteElementString("pICMS", rowICMS70.pICMS);
                                oWriter.WriteElementString("vICMS", rowICMS70.vICMS);
                                oWriter.WriteElementString("modBCST", rowICMS70.modBCST);
                                // Comparing with 0.00M behaves the same as comparing with 0.0M,
                                // because a decimal comparison ignores the scale of its operands.
                                if (Convert.ToDecimal(rowICMS70.pMVAST) > 0.00M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMS70.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS70.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMS70.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMS70.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMS70.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMS70.vICMSST);
                                if (Convert.ToDecimal(rowICMS70.vICMSDeson) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSDeson", rowICMS70.vICMSDeson);
                                    oWriter.WriteElementString("motDesICMS", rowICMS70.motDesICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS90Row rowICMS90 in rowICMS.GetICMS90Rows())
                            {
                                oWriter.WriteStartElement("ICMS90");
                                oWriter.WriteElementString("orig", rowICMS90.orig);
                                oWriter.WriteElementString("CST", rowICMS90.CST);

                                // The own-operation fields of ICMS90 are written as a group when
                                // either vBC or vICMS is positive. In that case modBC, vBC, pICMS
                                // and vICMS are written even if one of them is zero, and pRedBC is
                                // written only when it is positive.
                                if (Convert.ToDecimal(rowICMS90.vBC) > 0.0M || Convert.ToDecimal(rowICMS90.vICMS) > 0.0M)
                                {
                                    oWriter.WriteElementString("modBC", rowICMS90.modBC);
                                    oWriter.WriteElementString("vBC", rowICMS90.vBC);
                                    if (Convert.ToDecimal(rowICMS90.pRedBC) > 0.0M)
                                    {
                                        oWriter.WriteElementString("pRedBC", rowICMS90.pRedBC);
                                    }
                                    oWriter.WriteElementString("pICMS", rowICMS90.pICMS);
                                    oWriter.WriteElementString("vICMS", rowICMS90.vICMS);
                                }

                                // The ST group of ICMS90 depends on vBCST alone. Its modBCST,
                                // vBCST, pICMSST and vICMSST are written together, for example
                                // vBCST 100.00 with pICMSST 18.00 and vICMSST 18.00.
                                if (Convert.ToDecimal(rowICMS90.vBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("modBCST", rowICMS90.modBCST);
                                    if (Convert.ToDecimal(rowICMS90.pMVAST) > 0.0M)
                                    {
                                        oWriter.WriteElementString("pMVAST", rowICMS90.pMVAST);
                                    }
                                    if (Convert.ToDecimal(rowICMS90.pRedBCST) > 0.0M)
                                    {
                                        oWriter.WriteElementString("pRedBCST", rowICMS90.pRedBCST);
                                    }
                                    oWriter.WriteElementString("vBCST", rowICMS90.vBCST);
                                    oWriter.WriteElementString("pICMSST", rowICMS90.pICMSST);
                                    oWriter.WriteElementString("vICMSST", rowICMS90.vICMSST);
                                }

                                // The desoneration pair is tested separately from the two groups
                                // above. An ICMS90 row with every amount at zero therefore writes
                                // only orig and CST.
                                if (Convert.ToDecimal(rowICMS90.vICMSDeson) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSDeson", rowICMS90.vICMSDeson);
                                    oWriter.WriteElementString("motDesICMS", rowICMS90.motDesICMS);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN101Row rowICMSSN101 in rowICMS.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes its four fields unconditionally. A zero credit
                                // rate or value still appears as an element.
                                oWriter.WriteStartElement("ICMSSN101");
                                oWriter.WriteElementString("orig", rowICMSSN101.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN101.CSOSN);
                                oWriter.WriteElementString("pCredSN", rowICMSSN101.pCredSN);
                                oWriter.WriteElementString("vCredICMSSN", rowICMSSN101.vCredICMSSN);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN102Row rowICMSSN102 in rowICMS.GetICMSSN102Rows())
                            {
                                // ICMSSN102 writes only orig and CSOSN.
                                oWriter.WriteStartElement("ICMSSN102");
                                oWriter.WriteElementString("orig", rowICMSSN102.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN102.CSOSN);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN201Row rowICMSSN201 in rowICMS.GetICMSSN201Rows())
                            {
                                // In ICMSSN201 the credit pair at the end is always written, even
                                // when it is zero. ICMSSN900 writes that pair only when both
                                // values are positive.
                                oWriter.WriteStartElement("ICMSSN201");
                                oWriter.WriteElementString("orig", rowICMSSN201.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN201.CSOSN);
                                oWriter.WriteElementString("modBCST", rowICMSSN201.modBCST);
                                if (Convert.ToDecimal(rowICMSSN201.pMVAST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMSSN201.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN201.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMSSN201.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMSSN201.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMSSN201.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMSSN201.vICMSST);
                                oWriter.WriteElementString("pCredSN", rowICMSSN201.pCredSN);
                                oWriter.WriteElementString("vCredICMSSN", rowICMSSN201.vCredICMSSN);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN202Row rowICMSSN202 in rowICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 has the same ST fields as ICMSSN201 but no credit
                                // pair.
                                oWriter.WriteStartElement("ICMSSN202");
                                oWriter.WriteElementString("orig", rowICMSSN202.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN202.CSOSN);
                                oWriter.WriteElementString("modBCST", rowICMSSN202.modBCST);
                                if (Convert.ToDecimal(rowICMSSN202.pMVAST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMSSN202.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN202.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMSSN202.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMSSN202.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMSSN202.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMSSN202.vICMSST);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN500Row rowICMSSN500 in rowICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 follows the same optional retained-ST rule as ICMS60.
                                oWriter.WriteStartElement("ICMSSN500");
                                oWriter.WriteElementString("orig", rowICMSSN500.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN500.CSOSN);
                                if (Convert.ToDecimal(rowICMSSN500.vBCSTRet) > 0.0M)
                                {
                                    oWriter.WriteElementString("vBCSTRet", rowICMSSN500.vBCSTRet);
                                }
                                if (Convert.ToDecimal(rowICMSSN500.vICMSSTRet) > 0.0M)
                                {
                                    oWriter.WriteElementString("vICMSSTRet", rowICMSSN500.vICMSSTRet);
                                }
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN900Row rowICMSSN900 in rowICMS.GetICMSSN900Rows())
                            {
                                // In ICMSSN900, modBC, vBC, pICMS, vICMS, modBCST, vBCST, pICMSST
                                // and vICMSST are written unconditionally, even when zero. Only
                                // the reductions, pMVAST and the credit pair are optional.
                                oWriter.WriteStartElement("ICMSSN900");
                                oWriter.WriteElementString("orig", rowICMSSN900.orig);
                                oWriter.WriteElementString("CSOSN", rowICMSSN900.CSOSN);
                                oWriter.WriteElementString("modBC", rowICMSSN900.modBC);
                                oWriter.WriteElementString("vBC", rowICMSSN900.vBC);
                                if (Convert.ToDecimal(rowICMSSN900.pRedBC) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBC", rowICMSSN900.pRedBC);
                                }
                                oWriter.WriteElementString("pICMS", rowICMSSN900.pICMS);
                                oWriter.WriteElementString("vICMS", rowICMSSN900.vICMS);
                                oWriter.WriteElementString("modBCST", rowICMSSN900.modBCST);
                                if (Convert.ToDecimal(rowICMSSN900.pMVAST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pMVAST", rowICMSSN900.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN900.pRedBCST) > 0.0M)
                                {
                                    oWriter.WriteElementString("pRedBCST", rowICMSSN900.pRedBCST);
                                }
                                oWriter.WriteElementString("vBCST", rowICMSSN900.vBCST);
                                oWriter.WriteElementString("pICMSST", rowICMSSN900.pICMSST);
                                oWriter.WriteElementString("vICMSST", rowICMSSN900.vICMSST);
                                // pCredSN and vCredICMSSN are written only when both are positive.
                                // A rate with a zero credit value, or the reverse, leaves both of
                                // them out.
                                if ((Convert.ToDecimal(rowICMSSN900.pCredSN) > 0.0M) && (Convert.ToDecimal(rowICMSSN900.vCredICMSSN) > 0.0M))
                                {
                                    oWriter.WriteElementString("pCredSN", rowICMSSN900.pCredSN);
                                    oWriter.WriteElementString("vCredICMSSN", rowICMSSN900.vCredICMSSN);
                                }
                                oWriter.WriteEndElement();
                            }
                            // Closes ICMS. The tax groups below are then written as siblings of
                            // ICMS inside imposto.
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.IPIRow rowIPI in rowimposto.GetIPIRows())
                        {
                            // clEnq, CNPJProd, cSelo and qSelo are each optional and come before
                            // cEnq, which is always written.
                            oWriter.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(rowIPI.clEnq))
                            {
                                oWriter.WriteElementString("clEnq", rowIPI.clEnq);
                            }
                            if (!string.IsNullOrWhiteSpace(rowIPI.CNPJProd))
                            {
                                oWriter.WriteElementString("CNPJProd", rowIPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(rowIPI.cSelo))
                            {
                                oWriter.WriteElementString("cSelo", rowIPI.cSelo);
                            }
                            if (Convert.ToDecimal(rowIPI.qSelo) > 0.0M)
                            {
                                oWriter.WriteElementString("qSelo", rowIPI.qSelo);
                            }
                            oWriter.WriteElementString("cEnq", rowIPI.cEnq);
                            foreach (pl_008h2.NewDataSet.IPITribRow rowIPITrib in rowIPI.GetIPITribRows())
                            {
                                oWriter.WriteStartElement("IPITrib");
                                // CST, vBC and pIPI are always written, so an IPITrib row using
                                // unit-based fields still carries vBC and pIPI elements.
                                oWriter.WriteElementString("CST", rowIPITrib.CST);
                                oWriter.WriteElementString("vBC", rowIPITrib.vBC);
                                oWriter.WriteElementString("pIPI", rowIPITrib.pIPI);
                                // qUnid and vUnid are each written only when positive, and they
                                // are written in addition to vBC and pIPI, which are always
                                // written.
                                if (Convert.ToDecimal(rowIPITrib.qUnid) > 0)
                                {
                                    oWriter.WriteElementString("qUnid", rowIPITrib.qUnid);
                                }
                                if (Convert.ToDecimal(rowIPITrib.vUnid) > 0)
                                {
                                    oWriter.WriteElementString("vUnid", rowIPITrib.vUnid);
                                }
                                oWriter.WriteElementString("vIPI", rowIPITrib.vIPI);
                                oWriter.WriteEndElement();
                            }
                            // IPINT writes only CST. IPITrib and IPINT rows are both written if
                            // both exist, IPITrib first.
                            foreach (pl_008h2.NewDataSet.IPINTRow rowIPINT in rowIPI.GetIPINTRows())
                            {
                                oWriter.WriteStartElement("IPINT");
                                oWriter.WriteElementString("CST", rowIPINT.CST);
                                oWriter.WriteEndElement();
                            }
                            oWriter.WriteEndElement();
                        }
                        foreach (pl_008h2.NewDataSet.IIRow rowII in rowimposto.GetIIRows())
                        {
                            // II writes its four fields unconditionally, in this order, with no
                            // blank or zero checks.
                            oWriter.WriteStartElement("II");
                            oWriter.WriteElementString("vBC", rowII.vBC);
                            oWriter.WriteElementString("vDespAdu", rowII.vDespAdu);
                            oWriter.WriteElementString("vII", rowII.vII);
                            oWriter.WriteElementString("vIOF", rowII.vIOF);
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.ISSQNRow rowISSQN in rowimposto.GetISSQNRows())
                        {
                            // vBC, vAliq, vISSQN, cMunFG and cListServ are always written,
                            // followed by the optional value fields.
                            oWriter.WriteStartElement("ISSQN");
                            oWriter.WriteElementString("vBC", rowISSQN.vBC);
                            oWriter.WriteElementString("vAliq", rowISSQN.vAliq);
                            oWriter.WriteElementString("vISSQN", rowISSQN.vISSQN);
                            oWriter.WriteElementString("cMunFG", rowISSQN.cMunFG);
                            oWriter.WriteElementString("cListServ", rowISSQN.cListServ);
                            // vDeducao, vOutro, vDescIncond and vISSRet are each left out when not
                            // positive, and each is tested independently.
                            if (Convert.ToDecimal(rowISSQN.vDeducao) > 0.0M)
                            {
                                oWriter.WriteElementString("vDeducao", rowISSQN.vDeducao);
                            }
                            if (Convert.ToDecimal(rowISSQN.vOutro) > 0.0M)
                            {
                                oWriter.WriteElementString("vOutro", rowISSQN.vOutro);
                            }
                            if (Convert.ToDecimal(rowISSQN.vDescIncond) > 0.0M)
                            {
                            oWriter.WriteElementString("vDescIncond", rowISSQN.vDescIncond);
                            }
                            if (Convert.ToDecimal(rowISSQN.vISSRet) > 0.0M)
                            {
                                oWriter.WriteElementString("vISSRet", rowISSQN.vISSRet);
                            }
                            // indISS and indIncentivo are always written. The optional service
                            // codes and location fields between them are written only when they
                            // are not blank.
                            oWriter.WriteElementString("indISS", rowISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cServico))
                            {
                                oWriter.WriteElementString("cServico", rowISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cMun))
                            {
                                oWriter.WriteElementString("cMun", rowISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cPais))
                            {
                                oWriter.WriteElementString("cPais", rowISSQN.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(rowISSQN.nProcesso))
                            {
                                oWriter.WriteElementString("nProcesso", rowISSQN.nProcesso);
                            }
                            oWriter.WriteElementString("indIncentivo", rowISSQN.indIncentivo);
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.PISRow rowPIS in rowimposto.GetPISRows())
                        {
                            // The PIS element wraps whichever of the PISAliq, PISQtde, PISNT and
                            // PISOutr child rows exist, in that order. A PIS row with none of them
                            // writes an empty PIS element.
                            oWriter.WriteStartElement("PIS");
                            foreach (pl_008h2.NewDataSet.PISAliqRow rowPISAliq in rowPIS.GetPISAliqRows())
                            {
                                // PISAliq writes CST, vBC, pPIS and vPIS as stored, with no
                                // checks.
                                oWriter.WriteStartElement("PISAliq");
                                oWriter.WriteElementString("CST", rowPISAliq.CST);
                                oWriter.WriteElementString("vBC", rowPISAliq.vBC);
                                oWriter.WriteElementString("pPIS", rowPISAliq.pPIS);
                                oWriter.WriteElementString("vPIS", rowPISAliq.vPIS);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.PISQtdeRow rowPISQtde in rowPIS.GetPISQtdeRows())
                            {
                                // PISQtde writes CST, qBCProd, vAliqProd and vPIS as stored, with
                                // no checks.
                                oWriter.WriteStartElement("PISQtde");
                                oWriter.WriteElementString("CST", rowPISQtde.CST);
                                oWriter.WriteElementString("qBCProd", rowPISQtde.qBCProd);
                                oWriter.WriteElementString("vAliqProd", rowPISQtde.vAliqProd);
                                oWriter.WriteElementString("vPIS", rowPISQtde.vPIS);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.PISNTRow rowPISNT in rowPIS.GetPISNTRows())
                            {
                                // PISNT carries only CST.
                                oWriter.WriteStartElement("PISNT");
                                oWriter.WriteElementString("CST", rowPISNT.CST);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.PISOutrRow rowPISOutr in rowPIS.GetPISOutrRows())
                            {
                                oWriter.WriteStartElement("PISOutr");
                                oWriter.WriteElementString("CST", rowPISOutr.CST);

                                // PISOutr writes the quantity form (qBCProd and vAliqProd) when
                                // qBCProd is positive, and the value form (vBC and pPIS)
                                // otherwise, so exactly one pair is written. For example, qBCProd
                                // 10 with vAliqProd 0.65 gives vPIS 6.50. COFINSOutr uses the same
                                // rule.
                                if (Convert.ToDecimal(rowPISOutr.qBCProd) > 0.0M)
                                {
                                    oWriter.WriteElementString("qBCProd", rowPISOutr.qBCProd);
                                    oWriter.WriteElementString("vAliqProd", rowPISOutr.vAliqProd);
                                }
                                else
                                {
                                    // When qBCProd is zero or null, vBC and pPIS are written even
                                    // if they are zero too, so PISOutr always holds one basis
                                    // pair.
                                    oWriter.WriteElementString("vBC", rowPISOutr.vBC);
                                    oWriter.WriteElementString("pPIS", rowPISOutr.pPIS);
                                }
                                oWriter.WriteElementString("vPIS", rowPISOutr.vPIS);
                                oWriter.WriteEndElement();
                            }
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.PISSTRow rowPISST in rowimposto.GetPISSTRows())
                        {
                            oWriter.WriteStartElement("PISST");
                            // PISST writes each of its four basis fields on its own when that
                            // field is positive, so the data decides whether the value form, the
                            // quantity form or both appear. vPIS is always written. COFINSST works
                            // the same way.
                            if (Convert.ToDecimal(rowPISST.vBC) > 0)
                            {
                                oWriter.WriteElementString("vBC", rowPISST.vBC);
                            }
                            if (Convert.ToDecimal(rowPISST.pPIS) > 0)
                            {
                                oWriter.WriteElementString("pPIS", rowPISST.pPIS);
                            }
                            if (Convert.ToDecimal(rowPISST.qBCProd) > 0)
                            {
                                oWriter.WriteElementString("qBCProd", rowPISST.qBCProd);
                            }
                            if (Convert.ToDecimal(rowPISST.vAliqProd) > 0)
                            {
                                oWriter.WriteElementString("vAliqProd", rowPISST.vAliqProd);
                            }
                            // vPIS is the only PISST field that is always written, so a PISST row
                            // with every basis field at zero writes just vPIS.
                            oWriter.WriteElementString("vPIS", rowPISST.vPIS);
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.COFINSRow rowCOFINS in rowimposto.GetCOFINSRows())
                        {
                            // The COFINS element mirrors PIS. COFINSAliq, COFINSQtde, COFINSNT and
                            // COFINSOutr are written in that order, with the same field rules as
                            // their PIS counterparts.
                            oWriter.WriteStartElement("COFINS");
                            foreach (pl_008h2.NewDataSet.COFINSAliqRow rowCOFINSAliq in rowCOFINS.GetCOFINSAliqRows())
                            {
                                oWriter.WriteStartElement("COFINSAliq");
                                oWriter.WriteElementString("CST", rowCOFINSAliq.CST);
                                oWriter.WriteElementString("vBC", rowCOFINSAliq.vBC);
                                oWriter.WriteElementString("pCOFINS", rowCOFINSAliq.pCOFINS);
                                oWriter.WriteElementString("vCOFINS", rowCOFINSAliq.vCOFINS);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.COFINSQtdeRow rowCOFINSQtde in rowCOFINS.GetCOFINSQtdeRows())
                            {
                                oWriter.WriteStartElement("COFINSQtde");
                                oWriter.WriteElementString("CST", rowCOFINSQtde.CST);
                                oWriter.WriteElementString("qBCProd", rowCOFINSQtde.qBCProd);
                                oWriter.WriteElementString("vAliqProd", rowCOFINSQtde.vAliqProd);
                                oWriter.WriteElementString("vCOFINS", rowCOFINSQtde.vCOFINS);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.COFINSNTRow rowCOFINSNT in rowCOFINS.GetCOFINSNTRows())
                            {
                                oWriter.WriteStartElement("COFINSNT");
                                oWriter.WriteElementString("CST", rowCOFINSNT.CST);
                                oWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.COFINSOutrRow rowCOFINSOutr in rowCOFINS.GetCOFINSOutrRows())
                            {
                                oWriter.WriteStartElement("COFINSOutr");
                                oWriter.WriteElementString("CST", rowCOFINSOutr.CST);
                                if (Convert.ToDecimal(rowCOFINSOutr.qBCProd) > 0.0M)
                                {
                                    oWriter.WriteElementString("qBCProd", rowCOFINSOutr.qBCProd);
                                    oWriter.WriteElementString("vAliqProd", rowCOFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    oWriter.WriteElementString("vBC", rowCOFINSOutr.vBC);
                                    oWriter.WriteElementString("pCOFINS", rowCOFINSOutr.pCOFINS);
                                }
                                oWriter.WriteElementString("vCOFINS", rowCOFINSOutr.vCOFINS);
                                oWriter.WriteEndElement();
                            }
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.COFINSSTRow rowCOFINSST in rowimposto.GetCOFINSSTRows())
                        {
                            oWriter.WriteStartElement("COFINSST");
                            if (Convert.ToDecimal(rowCOFINSST.vBC) > 0)
                            {
                                oWriter.WriteElementString("vBC", rowCOFINSST.vBC);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.pCOFINS) > 0)
                            {
                                oWriter.WriteElementString("pCOFINS", rowCOFINSST.pCOFINS);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.qBCProd) > 0)
                            {
                                oWriter.WriteElementString("qBCProd", rowCOFINSST.qBCProd);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.vAliqProd) > 0)
                            {
                                oWriter.WriteElementString("vAliqProd", rowCOFINSST.vAliqProd);
                            }
                            oWriter.WriteElementString("vCOFINS", rowCOFINSST.vCOFINS);
                            oWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.ICMSUFDestRow rowICMSUFDest in rowimposto.GetICMSUFDestRows())
                        {
                            // ICMSUFDest writes all eight fields unconditionally and is the last
                            // group inside imposto.
                            oWriter.WriteStartElement("ICMSUFDest");
                            oWriter.WriteElementString("vBCUFDest", rowICMSUFDest.vBCUFDest);
                            oWriter.WriteElementString("pFCPUFDest", rowICMSUFDest.pFCPUFDest);
                            oWriter.WriteElementString("pICMSUFDest", rowICMSUFDest.pICMSUFDest);
                            oWriter.WriteElementString("pICMSInter", rowICMSUFDest.pICMSInter);
                            oWriter.WriteElementString("pICMSInterPart", rowICMSUFDest.pICMSInterPart);
                            oWriter.WriteElementString("vFCPUFDest", rowICMSUFDest.vFCPUFDest);
                            oWriter.WriteElementString("vICMSUFDest", rowICMSUFDest.vICMSUFDest);
                            oWriter.WriteElementString("vICMSUFRemet", rowICMSUFDest.vICMSUFRemet);
                            oWriter.WriteEndElement();
                        }

                        oWriter.WriteEndElement();
                    }
                    // infAdProd is written after imposto, inside det, and is left out when it is
                    // blank.
                    if (!string.IsNullOrWhiteSpace(rowdet.infAdProd))
                    {
                        oWriter.WriteElementString("infAdProd", rowdet.infAdProd);
                    }
                    // Closes det, which pairs with the WriteStartElement("det") at the top of the
                    // item loop.
                    oWriter.WriteEndElement();
                }

                // The total element is opened once per infNFe. It is written after every det and
                // holds ICMSTot, ISSQNtot and retTrib, in that order.
                oWriter.WriteStartElement("total");
                    // The ICMSTot, ISSQNtot and retTrib blocks all read the first total row only.
                    // Any further total rows are ignored.
                    foreach (pl_008h2.NewDataSet.ICMSTotRow rowICMSTot in rowinfNFe.GettotalRows()[0].GetICMSTotRows())
                    {
                        oWriter.WriteStartElement("ICMSTot");
                        // vBC, vICMS and vICMSDeson are always written, so vICMSDeson appears in
                        // the totals even when it is zero, unlike in the item groups.
                        oWriter.WriteElementString("vBC", rowICMSTot.vBC);
                        oWriter.WriteElementString("vICMS", rowICMSTot.vICMS);
                        oWriter.WriteElementString("vICMSDeson", rowICMSTot.vICMSDeson);
                    
                        // The three interstate destination totals are written together only when
                        // vICMSUFDest is positive. When vICMSUFDest is zero, vFCPUFDest and
                        // vICMSUFRemet are left out as well, even if they are not zero.
                        if (Convert.ToDecimal(rowICMSTot.vICMSUFDest) > 0.0M)
                        {
                            oWriter.WriteElementString("vFCPUFDest", rowICMSTot.vFCPUFDest);
                            oWriter.WriteElementString("vICMSUFDest", rowICMSTot.vICMSUFDest);
                            oWriter.WriteElementString("vICMSUFRemet", rowICMSTot.vICMSUFRemet);
                        }
                    
                        // vBCST through vNF are always written in this order, copied as stored
                        // with no checks. vTotTrib after them is the only optional trailing field.
                        oWriter.WriteElementString("vBCST", rowICMSTot.vBCST);
                        oWriter.WriteElementString("vST", rowICMSTot.vST);
                        oWriter.WriteElementString("vProd", rowICMSTot.vProd);
                        oWriter.WriteElementString("vFrete", rowICMSTot.vFrete);
                        oWriter.WriteElementString("vSeg", rowICMSTot.vSeg);
                        oWriter.WriteElementString("vDesc", rowICMSTot.vDesc);
                        oWriter.WriteElementString("vII", rowICMSTot.vII);
                        oWriter.WriteElementString("vIPI", rowICMSTot.vIPI);
                        oWriter.WriteElementString("vPIS", rowICMSTot.vPIS);
                        oWriter.WriteElementString("vCOFINS", rowICMSTot.vCOFINS);
                        oWriter.WriteElementString("vOutro", rowICMSTot.vOutro);
                        oWriter.WriteElementString("vNF", rowICMSTot.vNF);
                        if (Convert.ToDecimal(rowICMSTot.vTotTrib) > 0.0m)
                        {
                            oWriter.WriteElementString("vTotTrib", rowICMSTot.vTotTrib);
                        }
                        oWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.ISSQNtotRow rowISSQNtot in rowinfNFe.GettotalRows()[0].GetISSQNtotRows())
                    {
                        // Every monetary field of ISSQNtot is dropped when not positive. An
                        // ISSQNtot row with all zeros still writes ISSQNtot with dCompet, plus
                        // cRegTrib if that is filled.
                        oWriter.WriteStartElement("ISSQNtot");
                        if (Convert.ToDecimal(rowISSQNtot.vServ) > 0)
                        {
                            oWriter.WriteElementString("vServ", rowISSQNtot.vServ);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vBC) > 0)
                        {
                            oWriter.WriteElementString("vBC", rowISSQNtot.vBC);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vISS) > 0)
                        {
                            oWriter.WriteElementString("vISS", rowISSQNtot.vISS);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vPIS) > 0)
                        {
                            oWriter.WriteElementString("vPIS", rowISSQNtot.vPIS);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vCOFINS) > 0)
                        {
                            oWriter.WriteElementString("vCOFINS", rowISSQNtot.vCOFINS);
                        }
                        // dCompet is always written inside ISSQNtot, while each monetary total in
                        // it is written only when it is positive.
                        oWriter.WriteElementString("dCompet", rowISSQNtot.dCompet);
                        if (Convert.ToDecimal(rowISSQNtot.vDeducao) > 0)
                        {
                            oWriter.WriteElementString("vDeducao", rowISSQNtot.vDeducao);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vOutro) > 0)
                        {
                            oWriter.WriteElementString("vOutro", rowISSQNtot.vOutro);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vDescIncond) > 0)
                        {
                            oWriter.WriteElementString("vDescIncond", rowISSQNtot.vDescIncond);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vDescCond) > 0)
                        {
                            oWriter.WriteElementString("vDescCond", rowISSQNtot.vDescCond);
                        }
                        if (Convert.ToDecimal(rowISSQNtot.vISSRet) > 0)
                        {
                            oWriter.WriteElementString("vISSRet", rowISSQNtot.vISSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(rowISSQNtot.cRegTrib))
                        {
                            oWriter.WriteElementString("cRegTrib", rowISSQNtot.cRegTrib);
                        }
                        oWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.retTribRow rowretTrib in rowinfNFe.GettotalRows()[0].GetretTribRows())
                    {
                        // All seven retTrib fields are optional on their own, so a retTrib row
                        // with every amount at zero writes an empty retTrib element.
                        oWriter.WriteStartElement("retTrib");
                        if (Convert.ToDecimal(rowretTrib.vRetPIS) > 0.0m)
                        {
                            oWriter.WriteElementString("vRetPIS", rowretTrib.vRetPIS);
                        }
                        if (Convert.ToDecimal(rowretTrib.vRetCOFINS) > 0.0m)
                        {
                            oWriter.WriteElementString("vRetCOFINS", rowretTrib.vRetCOFINS);
                        }
                        if (Convert.ToDecimal(rowretTrib.vRetCSLL) > 0.0m)
                        {
                            oWriter.WriteElementString("vRetCSLL", rowretTrib.vRetCSLL);
                        }
                        if (Convert.ToDecimal(rowretTrib.vBCIRRF) > 0.0m)
                        {
                            oWriter.WriteElementString("vBCIRRF", rowretTrib.vBCIRRF);
                        }
                        if (Convert.ToDecimal(rowretTrib.vIRRF) > 0.0m)
                        {
                            oWriter.WriteElementString("vIRRF", rowretTrib.vIRRF);
                        }
                        if (Convert.ToDecimal(rowretTrib.vBCRetPrev) > 0.0m)
                        {
                            oWriter.WriteElementString("vBCRetPrev", rowretTrib.vBCRetPrev);
                        }
                        if (Convert.ToDecimal(rowretTrib.vRetPrev) > 0.0m)
                        {
                            oWriter.WriteElementString("vRetPrev", rowretTrib.vRetPrev);
                        }
                        oWriter.WriteEndElement();
                    }
                // Closes total, which pairs with the WriteStartElement("total") above.
                oWriter.WriteEndElement();

                // Each transp row writes its own modFrete, vagao and balsa. The transporta,
                // retTransp, veicTransp, reboque and vol loops, however, always read the children
                // of transp row [0], so a second transp row repeats the first row's children.
                foreach (pl_008h2.NewDataSet.transpRow rowtransp in rowinfNFe.GettranspRows())
                {
                    oWriter.WriteStartElement("transp");
                    // modFrete is always the first child of transp and is read from the current
                    // transp row.
                    oWriter.WriteElementString("modFrete", rowtransp.modFrete);
                    
                    // This loop indexes GettranspRows()[0] instead of using rowtransp, so it is
                    // tied to the first transp row. The loops below for retTransp, veicTransp,
                    // reboque and vol do the same.
                    foreach (pl_008h2.NewDataSet.transportaRow rowtransporta in rowinfNFe.GettranspRows()[0].GettransportaRows())
                    {
                        // The identifier test uses IsNullOrWhiteSpace, so a CNPJ of spaces falls
                        // through to CPF. This differs from the String.Empty test used in emit.
                        oWriter.WriteStartElement("transporta");
                        if (!string.IsNullOrWhiteSpace(rowtransporta.CNPJ))
                        {
                            oWriter.WriteElementString("CNPJ", rowtransporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowtransporta.CPF))
                        {
                            oWriter.WriteElementString("CPF", rowtransporta.CPF);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xNome))
                        {
                            oWriter.WriteElementString("xNome", rowtransporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.IE))
                        {
                            oWriter.WriteElementString("IE", rowtransporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xEnder))
                        {
                            oWriter.WriteElementString("xEnder", rowtransporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xMun))
                        {
                            oWriter.WriteElementString("xMun", rowtransporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.UF))
                        {
                            oWriter.WriteElementString("UF", rowtransporta.UF);
                        }
                        oWriter.WriteEndElement();
                    }
                    
                    foreach (pl_008h2.NewDataSet.retTranspRow rowretTransp in rowinfNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        // vServ, vBCRet, pICMSRet and vICMSRet are each optional by the positive
                        // test, and CFOP and cMunFG by the blank test. A row with nothing filled
                        // writes an empty retTransp element.
                        oWriter.WriteStartElement("retTransp");
                        if (Convert.ToDecimal(rowretTransp.vServ) > 0)
                        {
                            oWriter.WriteElementString("vServ", rowretTransp.vServ);
                        }
                        if (Convert.ToDecimal(rowretTransp.vBCRet) > 0)
                        {
                            oWriter.WriteElementString("vBCRet", rowretTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(rowretTransp.pICMSRet) > 0)
                        {
                            oWriter.WriteElementString("pICMSRet", rowretTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(rowretTransp.vICMSRet) > 0)
                        {
                            oWriter.WriteElementString("vICMSRet", rowretTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(rowretTransp.CFOP))
                        {
                            oWriter.WriteElementString("CFOP", rowretTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(rowretTransp.cMunFG))
                        {
                            oWriter.WriteElementString("cMunFG", rowretTransp.cMunFG);
                        }
                        oWriter.WriteEndElement();
                    }
                    
                    foreach (pl_008h2.NewDataSet.veicTranspRow rowveicTransp in rowinfNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        oWriter.WriteStartElement("veicTransp");
                        // placa and UF are always written and RNTC is optional. The reboque loop
                        // below writes its rows with the same layout.
                        oWriter.WriteElementString("placa", rowveicTransp.placa);
                        oWriter.WriteElementString("UF", rowveicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(rowveicTransp.RNTC))
                        {
                            oWriter.WriteElementString("RNTC", rowveicTransp.RNTC);
                        }
                        oWriter.WriteEndElement();
                    }
                    foreach (pl_008h2.NewDataSet.reboqueRow rowreboque in rowinfNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        oWriter.WriteStartElement("reboque");
                        oWriter.WriteElementString("placa", rowreboque.placa);
                        oWriter.WriteElementString("UF", rowreboque.UF);
                        if (!string.IsNullOrWhiteSpace(rowreboque.RNTC))
                        {
                            oWriter.WriteElementString("RNTC", rowreboque.RNTC);
                        }
                        oWriter.WriteEndElement();
                    }
                    // vagao and balsa are written after any veicTransp and reboque elements and
                    // before vol. Each is optional on its own.
                    if (!string.IsNullOrWhiteSpace(rowtransp.vagao))
                    {
                        oWriter.WriteElementString("vagao", rowtransp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(rowtransp.balsa))
                    {
                        oWriter.WriteElementString("balsa", rowtransp.balsa);
                    }
                    foreach (pl_008h2.NewDataSet.volRow rowvol in rowinfNFe.GettranspRows()[0].GetvolRows())
                    {
                        oWriter.WriteStartElement("vol");
                        // qVol, pesoL and pesoB are left out when they are zero. esp, marca and
                        // nVol are left out when they are blank, so a vol row with no data writes
                        // an empty vol element.
                        if (Convert.ToDecimal(rowvol.qVol) > 0)
                        {
                            oWriter.WriteElementString("qVol", rowvol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.esp))
                        {
                            oWriter.WriteElementString("esp", rowvol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.marca))
                        {
                            oWriter.WriteElementString("marca", rowvol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.nVol))
                        {
                            oWriter.WriteElementString("nVol", rowvol.nVol);
                        }
                        if (Convert.ToDecimal(rowvol.pesoL) > 0)
                        {
                            oWriter.WriteElementString("pesoL", rowvol.pesoL);
                        }
                        if (Convert.ToDecimal(rowvol.pesoB) > 0)
                        {
                            oWriter.WriteElementString("pesoB", rowvol.pesoB);
                        }
                        foreach (pl_008h2.NewDataSet.lacresRow rowlacres in rowvol.GetlacresRows())
                        {
                            oWriter.WriteStartElement("lacres");
                            oWriter.WriteElementString("nLacre", rowlacres.nLacre);
                            oWriter.WriteEndElement();
                        }
                        oWriter.WriteEndElement();
                    }
                    // Closes transp, which pairs with the WriteStartElement("transp") at the top
                    // of this loop.
                    oWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.cobrRow rowcobr in rowinfNFe.GetcobrRows())
                {
                    // cobr holds all of its fat elements first, then all of its dup elements,
                    // whatever order the rows were added in.
                    oWriter.WriteStartElement("cobr");
                    foreach (pl_008h2.NewDataSet.fatRow rowfat in rowcobr.GetfatRows())
                    {
                        oWriter.WriteStartElement("fat");
                        // nFat is optional. A fat row with a blank number and every amount at zero
                        // writes an empty fat element.
                        if (!string.IsNullOrWhiteSpace(rowfat.nFat))
                        {
                            oWriter.WriteElementString("nFat", rowfat.nFat);
                        }
                        // Each of vOrig, vDesc and vLiq is written only when positive. A bill that
                        // is fully discounted, with vLiq 0, has no vLiq element.
                        if (Convert.ToDecimal(rowfat.vOrig) > 0)
                        {
                            oWriter.WriteElementString("vOrig", rowfat.vOrig);
                        }
                        if (Convert.ToDecimal(rowfat.vDesc) > 0)
                        {
                            oWriter.WriteElementString("vDesc", rowfat.vDesc);
                        }
                        if (Convert.ToDecimal(rowfat.vLiq) > 0)
                        {
                            oWriter.WriteElementString("vLiq", rowfat.vLiq);
                        }
                        oWriter.WriteEndElement();
                    }
                
                    foreach (pl_008h2.NewDataSet.dupRow rowdup in rowcobr.GetdupRows())
                    {
                        // One dup element is written per installment row, in the row order
                        // returned by GetdupRows().
                        oWriter.WriteStartElement("dup");
                        if (!string.IsNullOrWhiteSpace(rowdup.nDup))
                        {
                            oWriter.WriteElementString("nDup", rowdup.nDup);
                        }
                        // nDup and dVenc are optional. vDup is always written, and it is written
                        // even when it is zero.
                        if (!string.IsNullOrWhiteSpace(rowdup.dVenc))
                        {
                            oWriter.WriteElementString("dVenc", rowdup.dVenc);
                        }
                        oWriter.WriteElementString("vDup", rowdup.vDup);
                        oWriter.WriteEndElement();
                    }
                    oWriter.WriteEndElement();
                }

                // One pag element is written per payment row, each holding only tPag and vPag.
                // There are no card details, and vPag is written even when it is zero.
                foreach (pl_008h2.NewDataSet.pagRow rowpag in rowinfNFe.GetpagRows())
                {
                    oWriter.WriteStartElement("pag");
                    oWriter.WriteElementString("tPag", rowpag.tPag);
                    oWriter.WriteElementString("vPag", rowpag.vPag);
                    oWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.infAdicRow rowinfAdic in rowinfNFe.GetinfAdicRows())
                {
                    // infAdFisco and infCpl are each optional. Any obsCont elements follow them
                    // inside infAdic.
                    oWriter.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infAdFisco))
                    {
                        oWriter.WriteElementString("infAdFisco", rowinfAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infCpl))
                    {
                        oWriter.WriteElementString("infCpl", rowinfAdic.infCpl);
                    }
                
                    foreach (pl_008h2.NewDataSet.obsContRow rowobsCont in rowinfAdic.GetobsContRows())
                    {
                        // xCampo and xTexto are both optional, so an obsCont row with both blank
                        // writes an empty obsCont element.
                        oWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xCampo))
                        {
                            oWriter.WriteElementString("xCampo", rowobsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xTexto))
                        {
                            oWriter.WriteElementString("xTexto", rowobsCont.xTexto);
                        }
                        oWriter.WriteEndElement();
                    }
                    oWriter.WriteEndElement();
                }

                // UFSaidaPais and xLocExporta are always written, and xLocDespacho is written only
                // when it is not blank.
                foreach (pl_008h2.NewDataSet.exportaRow rowexporta in rowinfNFe.GetexportaRows())
                {
                    oWriter.WriteStartElement("exporta");
                    oWriter.WriteElementString("UFSaidaPais", rowexporta.UFSaidaPais);
                    oWriter.WriteElementString("xLocExporta", rowexporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(rowexporta.xLocDespacho))
                    {
                        oWriter.WriteElementString("xLocDespacho", rowexporta.xLocDespacho);
                    }
                    oWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.compraRow rowcompra in rowinfNFe.GetcompraRows())
                {
                    // xNEmp, xPed and xCont are each optional. A compra row with all three blank
                    // writes an empty compra element.
                    oWriter.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(rowcompra.xNEmp))
                    {
                        oWriter.WriteElementString("xNEmp", rowcompra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(rowcompra.xPed))
                    {
                        oWriter.WriteElementString("xPed", rowcompra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(rowcompra.xCont))
                    {
                        oWriter.WriteElementString("xCont", rowcompra.xCont);
                    }
                    oWriter.WriteEndElement();
                }
                // Closes infNFe, which pairs with the WriteStartElement("infNFe") at the top of
                // the loop. Any unbalanced block above would make this call close a different
                // element.
                oWriter.WriteEndElement();
            }
            // WriteFullEndElement closes the NFe root with an explicit end tag even when the
            // dataset has no infNFe rows, so an empty dataset still produces a well-formed file
            // with an empty NFe element.
            oWriter.WriteFullEndElement();
            }
            catch
            {
                // Close releases the file handle before the delete. Without it, the delete would
                // run against a file this writer still holds open.
                oWriter.Close();
                // File.Delete does not throw when the file is already gone. The exception that
                // ends generation is the one passed on by the rethrow below.
                System.IO.File.Delete(sFile_Path);
                // A bare throw passes the original exception on with its stack trace, so the
                // caller sees where generation actually failed.
                throw;
            }
            // Close flushes the buffered output and releases the file, so the XML is only complete
            // on disk after this call. Skipping it leaves the file truncated and locked.
            oWriter.Close();
            // Setting oWriter to null only drops the local reference. It does not change what was
            // written to the file.
            oWriter = null;

            return true;
        }
        #endregion
    }
}
