/*
 * Writes an NF-e invoice data set to an indented UTF-8 XML file at the given path. It walks the
 * data set's row classes from parent to child and writes one element per row or field in a fixed
 * order. A single method does all the work: it opens NFe, writes one infNFe per infNFe row, and
 * fills each infNFe with identification, parties, items, totals, transport, billing, payment and
 * closing sections. Child rows are pulled through the generated Get...Rows accessors. Optional
 * elements are written only when their text is non-blank or, for numeric text, when it parses to a
 * value above zero. Any exception closes the writer, deletes the partial file and is rethrown, so
 * a completed call always returns true.
 */
using pl_008f;
using System;
using System.Text;
using System.Xml;
using System.Linq;

namespace BriveVan.Objetos.NFe
{
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// The result is true only after the whole tree has been written and the file closed; every
        /// failure instead leaves as a rethrown exception after the partial file has been deleted.
        /// The data set is only read here. Because the writer opens sFile_Path in its constructor,
        /// an existing file at that path is replaced as soon as the call starts, even if generation
        /// later fails and the file is deleted.
        /// </summary>
        public bool Gerar_XML_v310_pl_008f(ref NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // The writer is built outside the try block, so if the path cannot be opened (missing
            // directory, no permission) the exception goes straight to the caller, and the catch
            // block never runs a delete for a file that was never created.
            XmlTextWriter xmlWriter = new XmlTextWriter(sFile_Path, Encoding.UTF8);
            try
            {
            // Emits the XML declaration before any element; with Encoding.UTF8 the declaration
            // names utf-8 as the document encoding.
            xmlWriter.WriteStartDocument();
            // Formatting affects only output written after it is set, so it must stay ahead of the
            // first WriteStartElement for the whole tree to be indented.
            xmlWriter.Formatting = Formatting.Indented;

            // The root element opened here stays open until WriteFullEndElement at the end of the
            // try block; every infNFe written in the loop becomes its child.
            xmlWriter.WriteStartElement("NFe");
            // The namespace is written as an ordinary xmlns attribute rather than passed to
            // WriteStartElement, so in the serialized text every unprefixed descendant element
            // falls under this default namespace, even though no later call names a namespace.
            xmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");


            // One infNFe element per row of the infNFe table. An empty table leaves NFe with no
            // children, and several rows produce several sibling infNFe elements under the single
            // root, each built independently from its own child rows.
            foreach (NewDataSet.infNFeRow dr_infNFe in objNFe_Dataset.infNFe)
            {
                xmlWriter.WriteStartElement("infNFe");
                // Attributes must be written right after WriteStartElement and before any child
                // content, which is why versao and Id come before the ide element is opened.
                xmlWriter.WriteAttributeString("versao", dr_infNFe.versao.ToString());
                xmlWriter.WriteAttributeString("Id", dr_infNFe.Id.ToString());

                // Every ide field reads GetideRows()[0], so each infNFe row needs at least one ide
                // child row. With none, the index throws, the catch deletes the file and the
                // exception reaches the caller. Any ide rows after the first play no part in the
                // output.
                xmlWriter.WriteStartElement("ide");
                xmlWriter.WriteElementString("cUF", dr_infNFe.GetideRows()[0].cUF.ToString());
                xmlWriter.WriteElementString("cNF", dr_infNFe.GetideRows()[0].cNF.ToString());
                xmlWriter.WriteElementString("natOp", dr_infNFe.GetideRows()[0].natOp.ToString());
                xmlWriter.WriteElementString("indPag", dr_infNFe.GetideRows()[0].indPag.ToString());
                xmlWriter.WriteElementString("mod", dr_infNFe.GetideRows()[0].mod.ToString());
                xmlWriter.WriteElementString("serie", dr_infNFe.GetideRows()[0].serie.ToString());
                xmlWriter.WriteElementString("nNF", dr_infNFe.GetideRows()[0].nNF.ToString());
                // dhEmi and the other ide fields pass through ToString() unchanged, so the text in
                // the file is exactly what the stored value produces; no date or number formatting
                // is applied here.
                xmlWriter.WriteElementString("dhEmi", dr_infNFe.GetideRows()[0].dhEmi.ToString());
                // Unlike its neighbours, the dhSaiEnt read is wrapped in a catch-all: if reading
                // or writing it throws, the element is simply left out and generation continues
                // with tpNF. An exactly empty string also leaves it out.
                try
                {
                    if (dr_infNFe.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        xmlWriter.WriteElementString("dhSaiEnt", dr_infNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }
                // tpNF through verProc are written without any test, so each appears in the output
                // even when its value is empty.
                xmlWriter.WriteElementString("tpNF", dr_infNFe.GetideRows()[0].tpNF.ToString());
                xmlWriter.WriteElementString("idDest", dr_infNFe.GetideRows()[0].idDest.ToString());
                xmlWriter.WriteElementString("cMunFG", dr_infNFe.GetideRows()[0].cMunFG.ToString());
                xmlWriter.WriteElementString("tpImp", dr_infNFe.GetideRows()[0].tpImp.ToString());
                xmlWriter.WriteElementString("tpEmis", dr_infNFe.GetideRows()[0].tpEmis.ToString());
                xmlWriter.WriteElementString("cDV", dr_infNFe.GetideRows()[0].cDV.ToString());
                xmlWriter.WriteElementString("tpAmb", dr_infNFe.GetideRows()[0].tpAmb.ToString());
                xmlWriter.WriteElementString("finNFe", dr_infNFe.GetideRows()[0].finNFe.ToString());
                xmlWriter.WriteElementString("indFinal", dr_infNFe.GetideRows()[0].indFinal.ToString());
                xmlWriter.WriteElementString("indPres", dr_infNFe.GetideRows()[0].indPres.ToString());
                xmlWriter.WriteElementString("procEmi", dr_infNFe.GetideRows()[0].procEmi.ToString());
                xmlWriter.WriteElementString("verProc", dr_infNFe.GetideRows()[0].verProc.ToString());
                // dhCont and xJust are omitted only when their text is exactly empty. These reads
                // have no local catch, so an exception here goes to the outer catch and aborts the
                // whole file rather than dropping one element.
                if (dr_infNFe.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    xmlWriter.WriteElementString("dhCont", dr_infNFe.GetideRows()[0].dhCont.ToString());
                }
                if (dr_infNFe.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    xmlWriter.WriteElementString("xJust", dr_infNFe.GetideRows()[0].xJust.ToString());
                }

                // Each NFref row opens its own NFref element inside ide. Within it, up to four
                // kinds of reference can be written in order: an access-key reference, then refNF,
                // refNFP and refECF child rows. Nothing here limits an NFref to a single kind, so
                // the choice depends on which child rows the caller filled.
                foreach (NewDataSet.NFrefRow dr_NFref in dr_infNFe.GetideRows()[0].GetNFrefRows())
                {
                    xmlWriter.WriteStartElement("NFref");

                    // refNFe takes precedence over refCTe. When both hold text, only refNFe is
                    // written; when both are blank, neither is, and the NFref continues straight
                    // to its child lists. For example, refNFe "" with refCTe set writes just
                    // refCTe.
                    if (!string.IsNullOrWhiteSpace(dr_NFref.refNFe) || !string.IsNullOrWhiteSpace(dr_NFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(dr_NFref.refNFe))
                        {
                            xmlWriter.WriteElementString("refNFe", dr_NFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(dr_NFref.refCTe))
                        {
                            xmlWriter.WriteElementString("refCTe", dr_NFref.refCTe);
                        }
                    }

                    // Each refNF child row becomes its own refNF element inside the same NFref,
                    // with its six fields in a fixed order.
                    foreach (NewDataSet.refNFRow dr_refNF in dr_NFref.GetrefNFRows())
                    {
                        xmlWriter.WriteStartElement("refNF");
                        xmlWriter.WriteElementString("cUF", dr_refNF.cUF);
                        xmlWriter.WriteElementString("AAMM", dr_refNF.AAMM);
                        xmlWriter.WriteElementString("CNPJ", dr_refNF.CNPJ);
                        // The mod element is the fixed text "01" for every refNF element written
                        // here, whatever the row holds.
                        xmlWriter.WriteElementString("mod", "01");
                        xmlWriter.WriteElementString("serie", dr_refNF.serie);
                        xmlWriter.WriteElementString("nNF", dr_refNF.nNF);
                        xmlWriter.WriteEndElement();
                    }

                    // Each refNFP child row is written after all refNF rows, because the loops run
                    // one after another inside the same NFref.
                    foreach (NewDataSet.refNFPRow dr_refNFP in dr_NFref.GetrefNFPRows())
                    {
                        xmlWriter.WriteStartElement("refNFP");

                        xmlWriter.WriteElementString("cUF", dr_refNFP.cUF);
                        xmlWriter.WriteElementString("AAMM", dr_refNFP.AAMM);
                        // CPF is preferred over CNPJ, each tested for non-blank text. With both
                        // blank, the element carries no identity field and goes straight from AAMM
                        // to IE.
                        if (!string.IsNullOrWhiteSpace(dr_refNFP.CPF))
                        {
                            xmlWriter.WriteElementString("CPF", dr_refNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(dr_refNFP.CNPJ))
                        {
                            xmlWriter.WriteElementString("CNPJ", dr_refNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF have no checks, so a null or empty value still
                        // produces the element.
                        xmlWriter.WriteElementString("IE", dr_refNFP.IE);
                        xmlWriter.WriteElementString("mod", dr_refNFP.mod);
                        xmlWriter.WriteElementString("serie", dr_refNFP.serie);
                        xmlWriter.WriteElementString("nNF", dr_refNFP.nNF);
                        xmlWriter.WriteEndElement();
                    }

                    // refECF rows come last in each NFref; their three fields are written as
                    // stored.
                    foreach (NewDataSet.refECFRow dr_refECF in dr_NFref.GetrefECFRows())
                    {
                        xmlWriter.WriteStartElement("refECF");

                        xmlWriter.WriteElementString("mod", dr_refECF.mod);
                        xmlWriter.WriteElementString("nECF", dr_refECF.nECF);
                        xmlWriter.WriteElementString("nCOO", dr_refECF.nCOO);
                        xmlWriter.WriteEndElement();
                    }
                    // Closes NFref; it pairs with the WriteStartElement at the top of this loop
                    // and must come after all three child-row loops.
                    xmlWriter.WriteEndElement();
                }

                // Closes ide. The NFref loop has to finish first because NFref elements are
                // children of ide, not siblings.
                xmlWriter.WriteEndElement();

                //--------------------------------
                //Emitente
                //--------------------------------
                xmlWriter.WriteStartElement("emit");
                // Emitter identity is compared with the empty string exactly, not with
                // IsNullOrWhiteSpace. CNPJ wins whenever it is not exactly empty, CPF is used only
                // when CNPJ is exactly empty, and a null or whitespace-only CNPJ counts as present
                // and is written as it is.
                if (dr_infNFe.GetemitRows()[0].CNPJ != string.Empty)
                {
                    xmlWriter.WriteElementString("CNPJ", dr_infNFe.GetemitRows()[0].CNPJ);
                }
                else if (dr_infNFe.GetemitRows()[0].CPF != string.Empty)
                {
                    xmlWriter.WriteElementString("CPF", dr_infNFe.GetemitRows()[0].CPF);
                }
                // xNome and xFant are unconditional. Like ide, the emitter must exist:
                // GetemitRows()[0] is read for every field, and a missing emit row throws at the
                // first access.
                xmlWriter.WriteElementString("xNome", dr_infNFe.GetemitRows()[0].xNome);
                xmlWriter.WriteElementString("xFant", dr_infNFe.GetemitRows()[0].xFant);

                // The emitter address comes from the first enderEmit child of the first emit row.
                // A missing enderEmit row throws at its first index and aborts the file.
                xmlWriter.WriteStartElement("enderEmit");
                xmlWriter.WriteElementString("xLgr", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                xmlWriter.WriteElementString("nro", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl is written only when it has non-blank text, and it sits between nro and
                // xBairro in the output.
                if (!string.IsNullOrWhiteSpace(dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    xmlWriter.WriteElementString("xCpl", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                xmlWriter.WriteElementString("xBairro", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                xmlWriter.WriteElementString("cMun", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                xmlWriter.WriteElementString("xMun", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                xmlWriter.WriteElementString("UF", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                xmlWriter.WriteElementString("CEP", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais, xPais and fone are each tested on their own, so either country field can
                // appear without the other, and a blank phone simply drops the element.
                if (!string.IsNullOrWhiteSpace(dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    xmlWriter.WriteElementString("cPais", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    xmlWriter.WriteElementString("xPais", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    xmlWriter.WriteElementString("fone", dr_infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit. This has to come before IE, since IE is a sibling of enderEmit
                // inside emit.
                xmlWriter.WriteEndElement();

                xmlWriter.WriteElementString("IE", dr_infNFe.GetemitRows()[0].IE);
                // Any exception while reading or writing IEST is swallowed and the element is
                // skipped. There is no blankness test, so any value that reads without error is
                // written, even an empty one.
                try
                {
                    xmlWriter.WriteElementString("IEST", dr_infNFe.GetemitRows()[0].IEST);
                }
                catch { }
                // IM and CNAE are written as a pair, gated only on IM being not exactly empty;
                // CNAE is never written without IM.
                if (dr_infNFe.GetemitRows()[0].IM != string.Empty)
                {
                    xmlWriter.WriteElementString("IM", dr_infNFe.GetemitRows()[0].IM);
                    xmlWriter.WriteElementString("CNAE", dr_infNFe.GetemitRows()[0].CNAE);
                }
                // CRT is always written and comes last inside emit, after the optional IM/CNAE
                // pair.
                xmlWriter.WriteElementString("CRT", dr_infNFe.GetemitRows()[0].CRT);
                xmlWriter.WriteEndElement();


                //----------------------------------
                //Destinatario
                //----------------------------------
                if (dr_infNFe.GetdestRows().Count() > 0)
                {
                    // The whole dest block is optional. It is written only when the invoice row
                    // has at least one dest child, and then only the first dest row is used.
                    xmlWriter.WriteStartElement("dest");
                    // Identity precedence is idEstrangeiro, then CNPJ, then CPF, each tested for
                    // non-blank text. If all three are blank, the final branch still writes
                    // idEstrangeiro with that blank value, so dest always carries exactly one
                    // identity element.
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        xmlWriter.WriteElementString("idEstrangeiro", dr_infNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].CNPJ))
                    {
                        xmlWriter.WriteElementString("CNPJ", dr_infNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].CPF))
                    {
                        xmlWriter.WriteElementString("CPF", dr_infNFe.GetdestRows()[0].CPF);
                    }
                    else
                    { xmlWriter.WriteElementString("idEstrangeiro", dr_infNFe.GetdestRows()[0].idEstrangeiro); }

                    // Unlike the emitter's name, the recipient's xNome is optional and is dropped
                    // when it is blank.
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].xNome))
                        xmlWriter.WriteElementString("xNome", dr_infNFe.GetdestRows()[0].xNome);

                    // The recipient address is optional as well. With no enderDest rows, the
                    // element is skipped entirely and indIEDest follows xNome directly.
                    if (dr_infNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        xmlWriter.WriteStartElement("enderDest");
                        // xLgr, nro, xBairro, cMun, xMun and UF are written as stored; the
                        // remaining address fields below are each dropped when blank.
                        xmlWriter.WriteElementString("xLgr", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        xmlWriter.WriteElementString("nro", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            xmlWriter.WriteElementString("xCpl", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        xmlWriter.WriteElementString("xBairro", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        xmlWriter.WriteElementString("cMun", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        xmlWriter.WriteElementString("xMun", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        xmlWriter.WriteElementString("UF", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        // CEP is tested for blankness here, whereas the emitter's CEP is written
                        // unconditionally.
                        if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            xmlWriter.WriteElementString("CEP", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            xmlWriter.WriteElementString("cPais", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            xmlWriter.WriteElementString("xPais", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            xmlWriter.WriteElementString("fone", dr_infNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        // Closes enderDest before the tax-registration fields, which are siblings
                        // of the address inside dest.
                        xmlWriter.WriteEndElement();
                    }

                    // indIEDest is always written. IE, ISUF, IM and email that follow are each
                    // optional and independent, so any subset of them may appear, in this fixed
                    // order.
                    xmlWriter.WriteElementString("indIEDest", dr_infNFe.GetdestRows()[0].indIEDest);
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].IE))
                    {
                        xmlWriter.WriteElementString("IE", dr_infNFe.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].ISUF))
                    {
                        xmlWriter.WriteElementString("ISUF", dr_infNFe.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].IM))
                    {
                        xmlWriter.WriteElementString("IM", dr_infNFe.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_infNFe.GetdestRows()[0].email))
                    {
                        xmlWriter.WriteElementString("email", dr_infNFe.GetdestRows()[0].email);
                    }
                    // Closes dest. It sits inside the Count() check, so no dest element, empty or
                    // otherwise, is written when there are no dest rows.
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Retirada
                //---------------------------------
                foreach (NewDataSet.retiradaRow dr_retirada in dr_infNFe.GetretiradaRows())
                {
                    // Each pickup row becomes a retirada element. Its CNPJ/CPF choice uses the
                    // same exact-empty comparison as the emitter, so a null CNPJ is still written.
                    xmlWriter.WriteStartElement("retirada");
                    if (dr_retirada.CNPJ != string.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", dr_retirada.CNPJ);
                    }
                    else if (dr_retirada.CPF != string.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", dr_retirada.CPF);
                    }
                    // Address fields other than xCpl are written as stored; only the complement is
                    // dropped when blank.
                    xmlWriter.WriteElementString("xLgr", dr_retirada.xLgr);
                    xmlWriter.WriteElementString("nro", dr_retirada.nro);
                    if (!string.IsNullOrWhiteSpace(dr_retirada.xCpl))
                    {
                        xmlWriter.WriteElementString("xCpl", dr_retirada.xCpl);
                    }
                    xmlWriter.WriteElementString("xBairro", dr_retirada.xBairro);
                    xmlWriter.WriteElementString("cMun", dr_retirada.cMun);
                    xmlWriter.WriteElementString("xMun", dr_retirada.xMun);
                    xmlWriter.WriteElementString("UF", dr_retirada.UF);
                    xmlWriter.WriteEndElement();
                }

                //----------------------------------
                //Entrega
                //----------------------------------
                foreach (NewDataSet.entregaRow dr_entrega in dr_infNFe.GetentregaRows())
                {
                    // Delivery rows follow the same layout and the same rules as retirada: CNPJ
                    // first by exact-empty comparison, with only xCpl optional.
                    xmlWriter.WriteStartElement("entrega");
                    if (dr_entrega.CNPJ != string.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", dr_entrega.CNPJ);
                    }
                    else if (dr_entrega.CPF != string.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", dr_entrega.CPF);
                    }
                    xmlWriter.WriteElementString("xLgr", dr_entrega.xLgr);
                    xmlWriter.WriteElementString("nro", dr_entrega.nro);
                    if (!string.IsNullOrWhiteSpace(dr_entrega.xCpl))
                    {
                        xmlWriter.WriteElementString("xCpl", dr_entrega.xCpl);
                    }
                    xmlWriter.WriteElementString("xBairro", dr_entrega.xBairro);
                    xmlWriter.WriteElementString("cMun", dr_entrega.cMun);
                    xmlWriter.WriteElementString("xMun", dr_entrega.xMun);
                    xmlWriter.WriteElementString("UF", dr_entrega.UF);
                    xmlWriter.WriteEndElement();
                }

                foreach (NewDataSet.autXMLRow dr_autXML in dr_infNFe.GetautXMLRows())
                {
                    // Each authorised-download row writes a single identity. If CNPJ and CPF are
                    // both exactly empty, the result is an empty autXML element.
                    xmlWriter.WriteStartElement("autXML");
                    if (dr_autXML.CNPJ != string.Empty)
                    {
                        xmlWriter.WriteElementString("CNPJ", dr_autXML.CNPJ);
                    }
                    else if (dr_autXML.CPF != string.Empty)
                    {
                        xmlWriter.WriteElementString("CPF", dr_autXML.CPF);
                    }
                    xmlWriter.WriteEndElement();
                }

                //----------------------------------
                //Detalhe
                //----------------------------------
                foreach (NewDataSet.detRow dr_det in dr_infNFe.GetdetRows())
                {
                    // Each item row becomes a det element with nItem as its attribute, which has
                    // to be written before the prod child opens. Inside det the order is prod,
                    // then imposto, then infAdProd.
                    xmlWriter.WriteStartElement("det");
                    xmlWriter.WriteAttributeString("nItem", dr_det.nItem);
                    foreach (NewDataSet.prodRow dr_prod in dr_det.GetprodRows())
                    {
                        // A det can hold several prod rows and each is written in full. The det
                        // element closes only after the imposto loop and the optional infAdProd.
                        xmlWriter.WriteStartElement("prod");
                        xmlWriter.WriteElementString("cProd", dr_prod.cProd);
                        // cProd through vUnTrib are written as stored. Quantities and prices are
                        // never reformatted, so their decimal text must already be in the form the
                        // output needs.
                        xmlWriter.WriteElementString("cEAN", dr_prod.cEAN);
                        xmlWriter.WriteElementString("xProd", dr_prod.xProd);
                        xmlWriter.WriteElementString("NCM", dr_prod.NCM);
                        // NVE and EXTIPI are each dropped when blank, keeping their place between
                        // NCM and CFOP.
                        if (!string.IsNullOrWhiteSpace(dr_prod.NVE)) xmlWriter.WriteElementString("NVE", dr_prod.NVE);
                        if (!string.IsNullOrWhiteSpace(dr_prod.EXTIPI)) xmlWriter.WriteElementString("EXTIPI", dr_prod.EXTIPI);
                        xmlWriter.WriteElementString("CFOP", dr_prod.CFOP);
                        xmlWriter.WriteElementString("uCom", dr_prod.uCom);
                        xmlWriter.WriteElementString("qCom", dr_prod.qCom);
                        xmlWriter.WriteElementString("vUnCom", dr_prod.vUnCom);
                        xmlWriter.WriteElementString("vProd", dr_prod.vProd);
                        xmlWriter.WriteElementString("cEANTrib", dr_prod.cEANTrib);
                        xmlWriter.WriteElementString("uTrib", dr_prod.uTrib);
                        xmlWriter.WriteElementString("qTrib", dr_prod.qTrib);
                        xmlWriter.WriteElementString("vUnTrib", dr_prod.vUnTrib);

                        if (Convert.ToDouble(dr_prod.vFrete) > 0)
                        {
                            xmlWriter.WriteElementString("vFrete", dr_prod.vFrete);
                        }
                        if (Convert.ToDouble(dr_prod.vSeg) > 0)
                        {
                            xmlWriter.WriteElementString("vSeg", dr_prod.vSeg);
                        }
                        if (Convert.ToDouble(dr_prod.vDesc) > 0)
                        {
                            xmlWriter.WriteElementString("vDesc", dr_prod.vDesc);
                        }
                        if (Convert.ToDouble(dr_prod.vOutro) > 0)
                        {
                            xmlWriter.WriteElementString("vOutro", dr_prod.vOutro);
                        }
                        // indTot is always written, after whichever of the four optional amounts
                        // passed their positive-value tests.
                        xmlWriter.WriteElementString("indTot", dr_prod.indTot);


                        // Import declarations are written inside prod after indTot. Each DI row,
                        // with its adi children nested inside it, comes before any detExport
                        // element.
                        foreach (NewDataSet.DIRow dr_DI in dr_prod.GetDIRows())
                        {

                            xmlWriter.WriteStartElement("DI");
                            xmlWriter.WriteElementString("nDI", dr_DI.nDI);
                            xmlWriter.WriteElementString("dDI", dr_DI.dDI);
                            xmlWriter.WriteElementString("xLocDesemb", dr_DI.xLocDesemb);
                            xmlWriter.WriteElementString("UFDesemb", dr_DI.UFDesemb);
                            xmlWriter.WriteElementString("dDesemb", dr_DI.dDesemb);
                            xmlWriter.WriteElementString("tpViaTransp", dr_DI.tpViaTransp);

                            // vAFRMM uses the same positive-value gate. A zero or negative amount
                            // removes the element, while an empty string throws and aborts
                            // generation.
                            if (Convert.ToDouble(dr_DI.vAFRMM) > 0)
                            {
                                xmlWriter.WriteElementString("vAFRMM", dr_DI.vAFRMM);
                            }

                            // tpIntermedio is always written. The CNPJ and UFTerceiro that follow
                            // are each independent, so either may appear alone.
                            xmlWriter.WriteElementString("tpIntermedio", dr_DI.tpIntermedio);

                            if (!string.IsNullOrWhiteSpace(dr_DI.CNPJ))
                            {
                                xmlWriter.WriteElementString("CNPJ", dr_DI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_DI.UFTerceiro))
                            {
                                xmlWriter.WriteElementString("UFTerceiro", dr_DI.UFTerceiro);
                            }
                            xmlWriter.WriteElementString("cExportador", dr_DI.cExportador);

                            // Each addition row nests inside its DI. The DI closes only after all
                            // of its adi rows, and cExportador has already been written by then.
                            foreach (NewDataSet.adiRow dr_adi in dr_DI.GetadiRows())
                            {
                                xmlWriter.WriteStartElement("adi");
                                xmlWriter.WriteElementString("nAdicao", dr_adi.nAdicao);
                                xmlWriter.WriteElementString("nSeqAdic", dr_adi.nSeqAdic);
                                xmlWriter.WriteElementString("cFabricante", dr_adi.cFabricante);

                                // vDescDI appears only when positive; nDraw appears only when
                                // non-blank. Both are optional within each adi.
                                if (Convert.ToDouble(dr_adi.vDescDI) > 0)
                                {
                                    xmlWriter.WriteElementString("vDescDI", dr_adi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(dr_adi.nDraw))
                                {
                                    xmlWriter.WriteElementString("nDraw", dr_adi.nDraw);
                                }

                                xmlWriter.WriteEndElement();
                            }
                            // Closes DI; it pairs with the WriteStartElement at the top of the DI
                            // loop.
                            xmlWriter.WriteEndElement();
                        }

                        foreach (NewDataSet.detExportRow dr_detExport in dr_prod.GetdetExportRows())
                        {

                            // Each export-detail row opens detExport; its optional nDraw comes
                            // before any nested exportInd elements.
                            xmlWriter.WriteStartElement("detExport");

                            if (!string.IsNullOrWhiteSpace(dr_detExport.nDraw))
                            {
                                xmlWriter.WriteElementString("nDraw", dr_detExport.nDraw);
                            }

                            foreach (NewDataSet.exportIndRow dr_exportInd in dr_detExport.GetexportIndRows())
                            {
                                // exportInd rows nest inside their detExport, and their three
                                // fields are written without checks.
                                xmlWriter.WriteStartElement("exportInd");
                                xmlWriter.WriteElementString("nRE", dr_exportInd.nRE);
                                xmlWriter.WriteElementString("chNFe", dr_exportInd.chNFe);
                                xmlWriter.WriteElementString("qExport", dr_exportInd.qExport);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }

                        // xPed and nItemPed are tested separately, so an order number can be
                        // written without an item number and the reverse.
                        if (!string.IsNullOrWhiteSpace(dr_prod.xPed))
                        {
                            xmlWriter.WriteElementString("xPed", dr_prod.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_prod.nItemPed))
                        {
                            xmlWriter.WriteElementString("nItemPed", dr_prod.nItemPed);
                        }

                        // nFCI is dropped when blank and comes after the order fields but before
                        // the fuel block.
                        if (!string.IsNullOrWhiteSpace(dr_prod.nFCI))
                        {
                            xmlWriter.WriteElementString("nFCI", dr_prod.nFCI);
                        }

                        //----------------------------------
                        //Combustiveis
                        //----------------------------------
                        foreach (NewDataSet.combRow dr_comb in dr_prod.GetcombRows())
                        {
                            // Fuel details come last inside prod. cProdANP and UFCons are always
                            // written for each comb row; pMixGN sits between them only when it is
                            // positive.
                            xmlWriter.WriteStartElement("comb");
                            xmlWriter.WriteElementString("cProdANP", dr_comb.cProdANP);
                            if (Convert.ToDouble(dr_comb.pMixGN) > 0)
                            {
                                xmlWriter.WriteElementString("pMixGN", dr_comb.pMixGN);
                            }
                            xmlWriter.WriteElementString("UFCons", dr_comb.UFCons);
                            xmlWriter.WriteEndElement();
                        }

                        // Closes prod. Any per-product element has to be written above this line,
                        // because everything after it belongs to the tax section of the same det.
                        xmlWriter.WriteEndElement();
                    }


                    //----------------------------------
                    //Detalhe - Impostos
                    //----------------------------------
                    foreach (NewDataSet.impostoRow dr_imposto in dr_det.GetimpostoRows())
                    {
                        // Each item's tax group. vTotTrib comes first and only when positive, then
                        // ICMS, IPI, II, ISSQN, PIS, PISST, COFINS and COFINSST in that order,
                        // each written once per matching child row.
                        xmlWriter.WriteStartElement("imposto");
                        if (Convert.ToDouble(dr_imposto.vTotTrib) > 0)
                        {
                            xmlWriter.WriteElementString("vTotTrib", dr_imposto.vTotTrib);
                        }

                        //----------------------------------
                        //Detalhe - Imposto - ICMS
                        //----------------------------------
                        foreach (NewDataSet.ICMSRow dr_ICMS in dr_imposto.GetICMSRows())
                        {
                            // Inside each ICMS element the code runs through every variant table
                            // in a fixed sequence, from ICMS00 to ICMSSN900, writing whatever rows
                            // exist. Which variant appears is therefore decided entirely by which
                            // child table the caller filled; rows in two tables would put two
                            // variant elements under one ICMS.
                            xmlWriter.WriteStartElement("ICMS");

                            foreach (NewDataSet.ICMS00Row dr_ICMS00 in dr_ICMS.GetICMS00Rows())
                            {
                                // ICMS00 has no optional fields: all six values are written as
                                // stored, including zeros.
                                xmlWriter.WriteStartElement("ICMS00");
                                xmlWriter.WriteElementString("orig", dr_ICMS00.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS00.CST);
                                xmlWriter.WriteElementString("modBC", dr_ICMS00.modBC);
                                xmlWriter.WriteElementString("vBC", dr_ICMS00.vBC);
                                xmlWriter.WriteElementString("pICMS", dr_ICMS00.pICMS);
                                xmlWriter.WriteElementString("vICMS", dr_ICMS00.vICMS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS10Row dr_ICMS10 in dr_ICMS.GetICMS10Rows())
                            {
                                // ICMS10's own-operation fields are always written. In the
                                // substitution part only pMVAST and pRedBCST are optional, each on
                                // a positive value, and they keep their place between modBCST and
                                // vBCST.
                                xmlWriter.WriteStartElement("ICMS10");
                                xmlWriter.WriteElementString("orig", dr_ICMS10.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS10.CST);
                                xmlWriter.WriteElementString("modBC", dr_ICMS10.modBC);
                                xmlWriter.WriteElementString("vBC", dr_ICMS10.vBC);
                                xmlWriter.WriteElementString("pICMS", dr_ICMS10.pICMS);
                                xmlWriter.WriteElementString("vICMS", dr_ICMS10.vICMS);
                                xmlWriter.WriteElementString("modBCST", dr_ICMS10.modBCST);
                                if (Convert.ToDouble(dr_ICMS10.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMS10.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMS10.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMS10.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMS10.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMS10.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMS10.vICMSST);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS20Row dr_ICMS20 in dr_ICMS.GetICMS20Rows())
                            {
                                // pRedBC is unconditional here, unlike in ICMS90 and ICMSSN900.
                                xmlWriter.WriteStartElement("ICMS20");
                                xmlWriter.WriteElementString("orig", dr_ICMS20.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS20.CST);
                                xmlWriter.WriteElementString("modBC", dr_ICMS20.modBC);
                                xmlWriter.WriteElementString("pRedBC", dr_ICMS20.pRedBC);
                                xmlWriter.WriteElementString("vBC", dr_ICMS20.vBC);
                                xmlWriter.WriteElementString("pICMS", dr_ICMS20.pICMS);
                                xmlWriter.WriteElementString("vICMS", dr_ICMS20.vICMS);

                                // The relief pair is written together only when vICMSDeson is
                                // positive, so a reason code that comes with a zero amount is
                                // dropped along with it. The same pairing rule repeats in ICMS30,
                                // ICMS40, ICMS70 and ICMS90.
                                if (Convert.ToDouble(dr_ICMS20.vICMSDeson) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMS20.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", dr_ICMS20.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS30Row dr_ICMS30 in dr_ICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-operation base or rate fields: after CST it
                                // moves straight to the substitution fields, with the same
                                // optional percentages as ICMS10 and the relief pair at the end.
                                xmlWriter.WriteStartElement("ICMS30");
                                xmlWriter.WriteElementString("orig", dr_ICMS30.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS30.CST);
                                xmlWriter.WriteElementString("modBCST", dr_ICMS30.modBCST);
                                if (Convert.ToDouble(dr_ICMS30.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMS30.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMS30.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMS30.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMS30.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMS30.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMS30.vICMSST);
                                if (Convert.ToDouble(dr_ICMS30.vICMSDeson) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMS30.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", dr_ICMS30.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS40Row dr_ICMS40 in dr_ICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST unless a positive relief amount
                                // brings in the vICMSDeson/motDesICMS pair.
                                xmlWriter.WriteStartElement("ICMS40");
                                xmlWriter.WriteElementString("orig", dr_ICMS40.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS40.CST);
                                if (Convert.ToDouble(dr_ICMS40.vICMSDeson) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMS40.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", dr_ICMS40.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS51Row dr_ICMS51 in dr_ICMS.GetICMS51Rows())
                            {
                                // Every ICMS51 field after CST is optional: modBC by blankness,
                                // the rest each by a positive value. A row whose amounts are all
                                // zero therefore produces only orig and CST, while for example vBC
                                // "100.00" with pICMS "0" writes vBC but not pICMS.
                                xmlWriter.WriteStartElement("ICMS51");
                                xmlWriter.WriteElementString("orig", dr_ICMS51.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS51.CST);
                                if (!string.IsNullOrWhiteSpace(dr_ICMS51.modBC))
                                {
                                    xmlWriter.WriteElementString("modBC", dr_ICMS51.modBC);
                                }
                                if (Convert.ToDouble(dr_ICMS51.pRedBC) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBC", dr_ICMS51.pRedBC);
                                }
                                if (Convert.ToDouble(dr_ICMS51.vBC) > 0)
                                {
                                    xmlWriter.WriteElementString("vBC", dr_ICMS51.vBC);
                                }
                                if (Convert.ToDouble(dr_ICMS51.pICMS) > 0)
                                {
                                    xmlWriter.WriteElementString("pICMS", dr_ICMS51.pICMS);
                                }
                                if (Convert.ToDouble(dr_ICMS51.vICMS) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMS", dr_ICMS51.vICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS60Row dr_ICMS60 in dr_ICMS.GetICMS60Rows())
                            {
                                // ICMS60 writes the retained-substitution base and amount only
                                // when each is positive, and independently of each other.
                                xmlWriter.WriteStartElement("ICMS60");
                                xmlWriter.WriteElementString("orig", dr_ICMS60.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS60.CST);
                                if (Convert.ToDouble(dr_ICMS60.vBCSTRet) > 0)
                                {
                                    xmlWriter.WriteElementString("vBCSTRet", dr_ICMS60.vBCSTRet);
                                }
                                if (Convert.ToDouble(dr_ICMS60.vICMSSTRet) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSSTRet", dr_ICMS60.vICMSSTRet);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS70Row dr_ICMS70 in dr_ICMS.GetICMS70Rows())
                            {
                                // ICMS70 combines ICMS20's own-operation fields, with pRedBC
                                // unconditional, and ICMS10's substitution fields, then adds the
                                // optional relief pair last.
                                xmlWriter.WriteStartElement("ICMS70");
                                xmlWriter.WriteElementString("orig", dr_ICMS70.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS70.CST);
                                xmlWriter.WriteElementString("modBC", dr_ICMS70.modBC);
                                xmlWriter.WriteElementString("pRedBC", dr_ICMS70.pRedBC);
                                xmlWriter.WriteElementString("vBC", dr_ICMS70.vBC);
                                xmlWriter.WriteElementString("pICMS", dr_ICMS70.pICMS);
                                xmlWriter.WriteElementString("vICMS", dr_ICMS70.vICMS);
                                xmlWriter.WriteElementString("modBCST", dr_ICMS70.modBCST);
                                if (Convert.ToDouble(dr_ICMS70.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMS70.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMS70.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMS70.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMS70.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMS70.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMS70.vICMSST);
                                if (Convert.ToDouble(dr_ICMS70.vICMSDeson) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMS70.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", dr_ICMS70.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMS90Row dr_ICMS90 in dr_ICMS.GetICMS90Rows())
                            {
                                // ICMS90 is built from three independent blocks: own operation
                                // when vBC or vICMS is positive, substitution when vBCST is
                                // positive, and relief when vICMSDeson is positive. For example,
                                // vBC "0", vICMS "0", vBCST "120.00", vICMSDeson "0" yields orig,
                                // CST, then modBCST through vICMSST and nothing else.
                                xmlWriter.WriteStartElement("ICMS90");
                                xmlWriter.WriteElementString("orig", dr_ICMS90.orig);
                                xmlWriter.WriteElementString("CST", dr_ICMS90.CST);
                                if (Convert.ToDouble(dr_ICMS90.vBC) > 0 || Convert.ToDouble(dr_ICMS90.vICMS) > 0)
                                {
                                    xmlWriter.WriteElementString("modBC", dr_ICMS90.modBC);
                                    xmlWriter.WriteElementString("vBC", dr_ICMS90.vBC);
                                    // Inside the own-operation block, pRedBC is optional and is
                                    // placed between vBC and pICMS.
                                    if (Convert.ToDouble(dr_ICMS90.pRedBC) > 0)
                                    {
                                        xmlWriter.WriteElementString("pRedBC", dr_ICMS90.pRedBC);
                                    }
                                    xmlWriter.WriteElementString("pICMS", dr_ICMS90.pICMS);
                                    xmlWriter.WriteElementString("vICMS", dr_ICMS90.vICMS);
                                }
                                // The substitution block is gated on vBCST alone. A positive
                                // vICMSST with a zero vBCST writes none of these fields.
                                if (Convert.ToDouble(dr_ICMS90.vBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("modBCST", dr_ICMS90.modBCST);
                                    if (Convert.ToDouble(dr_ICMS90.pMVAST) > 0)
                                    {
                                        xmlWriter.WriteElementString("pMVAST", dr_ICMS90.pMVAST);
                                    }
                                    if (Convert.ToDouble(dr_ICMS90.pRedBCST) > 0)
                                    {
                                        xmlWriter.WriteElementString("pRedBCST", dr_ICMS90.pRedBCST);
                                    }
                                    xmlWriter.WriteElementString("vBCST", dr_ICMS90.vBCST);
                                    xmlWriter.WriteElementString("pICMSST", dr_ICMS90.pICMSST);
                                    xmlWriter.WriteElementString("vICMSST", dr_ICMS90.vICMSST);
                                }
                                if (Convert.ToDouble(dr_ICMS90.vICMSDeson) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMS90.vICMSDeson);
                                    xmlWriter.WriteElementString("motDesICMS", dr_ICMS90.motDesICMS);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN101Row dr_ICMSSN101 in dr_ICMS.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes its four fields unconditionally, credit rate
                                // and credit amount included.
                                xmlWriter.WriteStartElement("ICMSSN101");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN101.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN101.CSOSN);
                                xmlWriter.WriteElementString("pCredSN", dr_ICMSSN101.pCredSN);
                                xmlWriter.WriteElementString("vCredICMSSN", dr_ICMSSN101.vCredICMSSN);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN102Row dr_ICMSSN102 in dr_ICMS.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only origin and CSOSN.
                                xmlWriter.WriteStartElement("ICMSSN102");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN102.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN102.CSOSN);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN201Row dr_ICMSSN201 in dr_ICMS.GetICMSSN201Rows())
                            {
                                // ICMSSN201 follows ICMS10's substitution pattern, optional margin
                                // and reduction included, and then always writes the credit pair.
                                xmlWriter.WriteStartElement("ICMSSN201");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN201.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN201.CSOSN);
                                xmlWriter.WriteElementString("modBCST", dr_ICMSSN201.modBCST);
                                if (Convert.ToDouble(dr_ICMSSN201.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMSSN201.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMSSN201.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMSSN201.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMSSN201.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMSSN201.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMSSN201.vICMSST);
                                xmlWriter.WriteElementString("pCredSN", dr_ICMSSN201.pCredSN);
                                xmlWriter.WriteElementString("vCredICMSSN", dr_ICMSSN201.vCredICMSSN);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN202Row dr_ICMSSN202 in dr_ICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 is ICMSSN201 without the credit pair.
                                xmlWriter.WriteStartElement("ICMSSN202");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN202.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN202.CSOSN);
                                xmlWriter.WriteElementString("modBCST", dr_ICMSSN202.modBCST);
                                if (Convert.ToDouble(dr_ICMSSN202.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMSSN202.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMSSN202.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMSSN202.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMSSN202.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMSSN202.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMSSN202.vICMSST);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN500Row dr_ICMSSN500 in dr_ICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 writes each retained amount only when it is positive,
                                // in the same way as ICMS60.
                                xmlWriter.WriteStartElement("ICMSSN500");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN500.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN500.CSOSN);
                                if (Convert.ToDouble(dr_ICMSSN500.vBCSTRet) > 0)
                                {
                                    xmlWriter.WriteElementString("vBCSTRet", dr_ICMSSN500.vBCSTRet);
                                }

                                if (Convert.ToDouble(dr_ICMSSN500.vICMSSTRet) > 0)
                                {
                                    xmlWriter.WriteElementString("vICMSSTRet", dr_ICMSSN500.vICMSSTRet);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.ICMSSN900Row dr_ICMSSN900 in dr_ICMS.GetICMSSN900Rows())
                            {
                                // ICMSSN900 writes the base and substitution fields
                                // unconditionally apart from the optional percentages; only the
                                // credit pair at the end depends on both of its values.
                                xmlWriter.WriteStartElement("ICMSSN900");
                                xmlWriter.WriteElementString("orig", dr_ICMSSN900.orig);
                                xmlWriter.WriteElementString("CSOSN", dr_ICMSSN900.CSOSN);
                                xmlWriter.WriteElementString("modBC", dr_ICMSSN900.modBC);
                                xmlWriter.WriteElementString("vBC", dr_ICMSSN900.vBC);
                                if (Convert.ToDouble(dr_ICMSSN900.pRedBC) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBC", dr_ICMSSN900.pRedBC);
                                }
                                xmlWriter.WriteElementString("pICMS", dr_ICMSSN900.pICMS);
                                xmlWriter.WriteElementString("vICMS", dr_ICMSSN900.vICMS);
                                xmlWriter.WriteElementString("modBCST", dr_ICMSSN900.modBCST);
                                if (Convert.ToDouble(dr_ICMSSN900.pMVAST) > 0)
                                {
                                    xmlWriter.WriteElementString("pMVAST", dr_ICMSSN900.pMVAST);
                                }
                                if (Convert.ToDouble(dr_ICMSSN900.pRedBCST) > 0)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", dr_ICMSSN900.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", dr_ICMSSN900.vBCST);
                                xmlWriter.WriteElementString("pICMSST", dr_ICMSSN900.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", dr_ICMSSN900.vICMSST);
                                // The credit pair needs both values positive, and then both are
                                // written. pCredSN "2.50" with vCredICMSSN "0" writes neither,
                                // which is stricter than the single-value tests used elsewhere.
                                if (Convert.ToDouble(dr_ICMSSN900.pCredSN) > 0 && Convert.ToDouble(dr_ICMSSN900.vCredICMSSN) > 0)
                                {
                                    xmlWriter.WriteElementString("pCredSN", dr_ICMSSN900.pCredSN);
                                    xmlWriter.WriteElementString("vCredICMSSN", dr_ICMSSN900.vCredICMSSN);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            // Closes ICMS after all variant loops, so IPI and the other taxes are
                            // siblings of ICMS inside imposto.
                            xmlWriter.WriteEndElement();
                        }

                        //----------------------------------
                        //Detalhe - Imposto - IPI
                        //----------------------------------
                        foreach (NewDataSet.IPIRow dr_IPI in dr_imposto.GetIPIRows())
                        {
                            // clEnq, CNPJProd and cSelo are each dropped when blank and qSelo when
                            // not positive; cEnq is always written and closes the header before
                            // the IPITrib or IPINT children.
                            xmlWriter.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(dr_IPI.clEnq))
                            {
                                xmlWriter.WriteElementString("clEnq", dr_IPI.clEnq);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_IPI.CNPJProd))
                            {
                                xmlWriter.WriteElementString("CNPJProd", dr_IPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_IPI.cSelo))
                            {
                                xmlWriter.WriteElementString("cSelo", dr_IPI.cSelo);
                            }
                            if (Convert.ToDouble(dr_IPI.qSelo) > 0)
                            {
                                xmlWriter.WriteElementString("qSelo", dr_IPI.qSelo);
                            }
                            xmlWriter.WriteElementString("cEnq", dr_IPI.cEnq);

                            // For taxed IPI, CST, vBC, pIPI and vIPI are always written, while
                            // qUnid and vUnid each appear only when positive. Both calculation
                            // styles' fields can therefore appear together when both are filled.
                            foreach (NewDataSet.IPITribRow dr_IPITrib in dr_IPI.GetIPITribRows())
                            {
                                xmlWriter.WriteStartElement("IPITrib");
                                xmlWriter.WriteElementString("CST", dr_IPITrib.CST);
                                xmlWriter.WriteElementString("vBC", dr_IPITrib.vBC);
                                xmlWriter.WriteElementString("pIPI", dr_IPITrib.pIPI);
                                if (Convert.ToDouble(dr_IPITrib.qUnid) > 0)
                                {
                                    xmlWriter.WriteElementString("qUnid", dr_IPITrib.qUnid);
                                }
                                if (Convert.ToDouble(dr_IPITrib.vUnid) > 0)
                                {
                                    xmlWriter.WriteElementString("vUnid", dr_IPITrib.vUnid);
                                }
                                xmlWriter.WriteElementString("vIPI", dr_IPITrib.vIPI);
                                xmlWriter.WriteEndElement();
                            }
                            // Non-taxed IPI carries only its CST.
                            foreach (NewDataSet.IPINTRow dr_IPINT in dr_IPI.GetIPINTRows())
                            {
                                xmlWriter.WriteStartElement("IPINT");
                                xmlWriter.WriteElementString("CST", dr_IPINT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }

                        //----------------------------------
                        //Detalhe - Imposto - II
                        //----------------------------------
                        foreach (NewDataSet.IIRow dr_II in dr_imposto.GetIIRows())
                        {
                            // The import-tax group writes all four values as stored, with no
                            // optional fields.
                            xmlWriter.WriteStartElement("II");
                            xmlWriter.WriteElementString("vBC", dr_II.vBC);
                            xmlWriter.WriteElementString("vDespAdu", dr_II.vDespAdu);
                            xmlWriter.WriteElementString("vII", dr_II.vII);
                            xmlWriter.WriteElementString("vIOF", dr_II.vIOF);
                            xmlWriter.WriteEndElement();
                        }

                        //----------------------------------
                        //Detalhe - Imposto - ISSQN
                        //----------------------------------
                        foreach (NewDataSet.ISSQNRow dr_ISSQN in dr_imposto.GetISSQNRows())
                        {
                            // ISSQN writes its base, rate, amount, municipality and service list
                            // unconditionally. The four amounts that follow appear only when
                            // positive.
                            xmlWriter.WriteStartElement("ISSQN");
                            xmlWriter.WriteElementString("vBC", dr_ISSQN.vBC);
                            xmlWriter.WriteElementString("vAliq", dr_ISSQN.vAliq);
                            xmlWriter.WriteElementString("vISSQN", dr_ISSQN.vISSQN);
                            xmlWriter.WriteElementString("cMunFG", dr_ISSQN.cMunFG);
                            xmlWriter.WriteElementString("cListServ", dr_ISSQN.cListServ);
                            if (Convert.ToDouble(dr_ISSQN.vDeducao) > 0)
                            {
                                xmlWriter.WriteElementString("vDeducao", dr_ISSQN.vDeducao);
                            }
                            if (Convert.ToDouble(dr_ISSQN.vOutro) > 0)
                            {
                                xmlWriter.WriteElementString("vOutro", dr_ISSQN.vOutro);
                            }
                            if (Convert.ToDouble(dr_ISSQN.vDescIncond) > 0)
                            {
                                xmlWriter.WriteElementString("vDescIncond", dr_ISSQN.vDescIncond);
                            }
                            if (Convert.ToDouble(dr_ISSQN.vISSRet) > 0)
                            {
                                xmlWriter.WriteElementString("vISSRet", dr_ISSQN.vISSRet);
                            }
                            // indISS is always written. The codes after it are each dropped when
                            // blank, and indIncentivo is always written at the end.
                            xmlWriter.WriteElementString("indISS", dr_ISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(dr_ISSQN.cServico))
                            {
                                xmlWriter.WriteElementString("cServico", dr_ISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_ISSQN.cMun))
                            {
                                xmlWriter.WriteElementString("cMun", dr_ISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_ISSQN.cPais))
                            {
                                xmlWriter.WriteElementString("cPais", dr_ISSQN.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(dr_ISSQN.nProcesso))
                            {
                                xmlWriter.WriteElementString("nProcesso", dr_ISSQN.nProcesso);
                            }
                            xmlWriter.WriteElementString("indIncentivo", dr_ISSQN.indIncentivo);
                            xmlWriter.WriteEndElement();
                        }

                        //----------------------------------
                        //Detalhe - Imposto - PIS
                        //----------------------------------
                        foreach (NewDataSet.PISRow dr_PIS in dr_imposto.GetPISRows())
                        {
                            // Each PIS row wraps whichever form rows exist, in the order Aliq,
                            // Qtde, NT and Outr, so the form that appears depends on which child
                            // table the caller filled.
                            xmlWriter.WriteStartElement("PIS");
                            foreach (NewDataSet.PISAliqRow dr_PISAliq in dr_PIS.GetPISAliqRows())
                            {
                                // The rate-based form writes CST, base, percentage and amount with
                                // no optional fields.
                                xmlWriter.WriteStartElement("PISAliq");
                                xmlWriter.WriteElementString("CST", dr_PISAliq.CST);
                                xmlWriter.WriteElementString("vBC", dr_PISAliq.vBC);
                                xmlWriter.WriteElementString("pPIS", dr_PISAliq.pPIS);
                                xmlWriter.WriteElementString("vPIS", dr_PISAliq.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.PISQtdeRow dr_PISQtde in dr_PIS.GetPISQtdeRows())
                            {
                                // The quantity-based form writes CST, quantity, unit rate and
                                // amount with no optional fields.
                                xmlWriter.WriteStartElement("PISQtde");
                                xmlWriter.WriteElementString("CST", dr_PISQtde.CST);
                                xmlWriter.WriteElementString("qBCProd", dr_PISQtde.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", dr_PISQtde.vAliqProd);
                                xmlWriter.WriteElementString("vPIS", dr_PISQtde.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.PISNTRow dr_PISNT in dr_PIS.GetPISNTRows())
                            {
                                xmlWriter.WriteStartElement("PISNT");
                                xmlWriter.WriteElementString("CST", dr_PISNT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.PISOutrRow dr_PISOutr in dr_PIS.GetPISOutrRows())
                            {
                                // qBCProd decides the form. A positive value gives the quantity
                                // pair qBCProd/vAliqProd; zero or negative gives the value pair
                                // vBC/pPIS, so exactly one pair is written. For example, qBCProd
                                // "0" with vBC "200.00" writes vBC and pPIS. vPIS follows in both
                                // cases.
                                xmlWriter.WriteStartElement("PISOutr");
                                xmlWriter.WriteElementString("CST", dr_PISOutr.CST);
                                if (Convert.ToDouble(dr_PISOutr.qBCProd) > 0)
                                {
                                    xmlWriter.WriteElementString("qBCProd", dr_PISOutr.qBCProd);
                                    xmlWriter.WriteElementString("vAliqProd", dr_PISOutr.vAliqProd);
                                }
                                else
                                {
                                    xmlWriter.WriteElementString("vBC", dr_PISOutr.vBC);
                                    xmlWriter.WriteElementString("pPIS", dr_PISOutr.pPIS);
                                }
                                xmlWriter.WriteElementString("vPIS", dr_PISOutr.vPIS);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        // PISST is a sibling of PIS under imposto, not a child. Its four inputs
                        // are tested independently, so both pairs, one pair, mixed halves or none
                        // may appear; vPIS is always written.
                        foreach (NewDataSet.PISSTRow dr_PISST in dr_imposto.GetPISSTRows())
                        {
                            xmlWriter.WriteStartElement("PISST");
                            if (Convert.ToDouble(dr_PISST.vBC) > 0)
                            {
                                xmlWriter.WriteElementString("vBC", dr_PISST.vBC);
                            }
                            if (Convert.ToDouble(dr_PISST.pPIS) > 0)
                            {
                                xmlWriter.WriteElementString("pPIS", dr_PISST.pPIS);
                            }
                            if (Convert.ToDouble(dr_PISST.qBCProd) > 0)
                            {
                                xmlWriter.WriteElementString("qBCProd", dr_PISST.qBCProd);
                            }
                            if (Convert.ToDouble(dr_PISST.vAliqProd) > 0)
                            {
                                xmlWriter.WriteElementString("vAliqProd", dr_PISST.vAliqProd);
                            }
                            xmlWriter.WriteElementString("vPIS", dr_PISST.vPIS);
                            xmlWriter.WriteEndElement();
                        }


                        //----------------------------------
                        //Detalhe - Imposto - COFINS
                        //----------------------------------
                        foreach (NewDataSet.COFINSRow dr_COFINS in dr_imposto.GetCOFINSRows())
                        {
                            // COFINS follows the PIS layout step for step: one wrapper per row,
                            // then the Aliq, Qtde, NT and Outr forms in that order.
                            xmlWriter.WriteStartElement("COFINS");
                            foreach (NewDataSet.COFINSAliqRow dr_COFINSAliq in dr_COFINS.GetCOFINSAliqRows())
                            {
                                xmlWriter.WriteStartElement("COFINSAliq");
                                xmlWriter.WriteElementString("CST", dr_COFINSAliq.CST);
                                xmlWriter.WriteElementString("vBC", dr_COFINSAliq.vBC);
                                xmlWriter.WriteElementString("pCOFINS", dr_COFINSAliq.pCOFINS);
                                xmlWriter.WriteElementString("vCOFINS", dr_COFINSAliq.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.COFINSQtdeRow dr_COFINSQtde in dr_COFINS.GetCOFINSQtdeRows())
                            {
                                xmlWriter.WriteStartElement("COFINSQtde");
                                xmlWriter.WriteElementString("CST", dr_COFINSQtde.CST);
                                xmlWriter.WriteElementString("qBCProd", dr_COFINSQtde.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", dr_COFINSQtde.vAliqProd);
                                xmlWriter.WriteElementString("vCOFINS", dr_COFINSQtde.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.COFINSNTRow dr_COFINSNT in dr_COFINS.GetCOFINSNTRows())
                            {
                                xmlWriter.WriteStartElement("COFINSNT");
                                xmlWriter.WriteElementString("CST", dr_COFINSNT.CST);
                                xmlWriter.WriteEndElement();
                            }
                            foreach (NewDataSet.COFINSOutrRow dr_COFINSOutr in dr_COFINS.GetCOFINSOutrRows())
                            {
                                xmlWriter.WriteStartElement("COFINSOutr");
                                xmlWriter.WriteElementString("CST", dr_COFINSOutr.CST);
                                // The same choice as PISOutr: a positive qBCProd selects the
                                // quantity pair, anything else the value pair, and vCOFINS is
                                // always written last.
                                if (Convert.ToDouble(dr_COFINSOutr.qBCProd) > 0)
                                {
                                    xmlWriter.WriteElementString("qBCProd", dr_COFINSOutr.qBCProd);
                                    xmlWriter.WriteElementString("vAliqProd", dr_COFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    xmlWriter.WriteElementString("vBC", dr_COFINSOutr.vBC);
                                    xmlWriter.WriteElementString("pCOFINS", dr_COFINSOutr.pCOFINS);
                                }
                                xmlWriter.WriteElementString("vCOFINS", dr_COFINSOutr.vCOFINS);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                        foreach (NewDataSet.COFINSSTRow dr_COFINSST in dr_imposto.GetCOFINSSTRows())
                        {
                            // COFINSST, like PISST, sits beside COFINS under imposto, and each of
                            // its four inputs is independent of the others.
                            xmlWriter.WriteStartElement("COFINSST");
                            if (Convert.ToDouble(dr_COFINSST.vBC) > 0)
                            {
                                xmlWriter.WriteElementString("vBC", dr_COFINSST.vBC);
                            }
                            if (Convert.ToDouble(dr_COFINSST.pCOFINS) > 0)
                            {
                                xmlWriter.WriteElementString("pCOFINS", dr_COFINSST.pCOFINS);
                            }
                            if (Convert.ToDouble(dr_COFINSST.qBCProd) > 0)
                            {
                                xmlWriter.WriteElementString("qBCProd", dr_COFINSST.qBCProd);
                            }
                            if (Convert.ToDouble(dr_COFINSST.vAliqProd) > 0)
                            {
                                xmlWriter.WriteElementString("vAliqProd", dr_COFINSST.vAliqProd);
                            }
                            xmlWriter.WriteElementString("vCOFINS", dr_COFINSST.vCOFINS);
                            xmlWriter.WriteEndElement();
                        }


                        // Closes imposto. infAdProd has to come after it, because the element
                        // order inside det is prod, imposto, infAdProd.
                        xmlWriter.WriteEndElement();
                    }

                    
                    // The item's free-text note is written only when non-blank, as the last child
                    // of det.
                    if (!string.IsNullOrWhiteSpace(dr_det.infAdProd))
                    {
                        xmlWriter.WriteElementString("infAdProd", dr_det.infAdProd);
                    }

                    // Closes det; it pairs with the WriteStartElement that carries the nItem
                    // attribute.
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                // Total
                //---------------------------------
                xmlWriter.WriteStartElement("total");
                // The invoice needs at least one total row; only the first is used, and
                // GettotalRows()[0] is read again for ISSQNtot and retTrib. Every ICMSTot figure
                // is written as stored, zeros included, and vTotTrib is the only optional one.
                foreach (NewDataSet.ICMSTotRow dr_ICMSTot in dr_infNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    xmlWriter.WriteStartElement("ICMSTot");

                    xmlWriter.WriteElementString("vBC", dr_ICMSTot.vBC);
                    xmlWriter.WriteElementString("vICMS", dr_ICMSTot.vICMS);
                    xmlWriter.WriteElementString("vICMSDeson", dr_ICMSTot.vICMSDeson);
                    xmlWriter.WriteElementString("vBCST", dr_ICMSTot.vBCST);
                    xmlWriter.WriteElementString("vST", dr_ICMSTot.vST);
                    xmlWriter.WriteElementString("vProd", dr_ICMSTot.vProd);
                    xmlWriter.WriteElementString("vFrete", dr_ICMSTot.vFrete);
                    xmlWriter.WriteElementString("vSeg", dr_ICMSTot.vSeg);
                    xmlWriter.WriteElementString("vDesc", dr_ICMSTot.vDesc);
                    xmlWriter.WriteElementString("vII", dr_ICMSTot.vII);
                    xmlWriter.WriteElementString("vIPI", dr_ICMSTot.vIPI);
                    xmlWriter.WriteElementString("vPIS", dr_ICMSTot.vPIS);
                    xmlWriter.WriteElementString("vCOFINS", dr_ICMSTot.vCOFINS);
                    xmlWriter.WriteElementString("vOutro", dr_ICMSTot.vOutro);
                    xmlWriter.WriteElementString("vNF", dr_ICMSTot.vNF);
                    
                    if (Convert.ToDouble(dr_ICMSTot.vTotTrib) > 0)
                    {
                        xmlWriter.WriteElementString("vTotTrib", dr_ICMSTot.vTotTrib);
                    }
                    xmlWriter.WriteEndElement();
                }

                // In the service totals, every amount is gated on being positive, dCompet is
                // always written, and cRegTrib is dropped when blank.
                foreach (NewDataSet.ISSQNtotRow dr_ISSQNtot in dr_infNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    xmlWriter.WriteStartElement("ISSQNtot");
                    if (Convert.ToDouble(dr_ISSQNtot.vServ) > 0)
                    {
                        xmlWriter.WriteElementString("vServ", dr_ISSQNtot.vServ);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vBC) > 0)
                    {
                        xmlWriter.WriteElementString("vBC", dr_ISSQNtot.vBC);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vISS) > 0)
                    {
                        xmlWriter.WriteElementString("vISS", dr_ISSQNtot.vISS);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vPIS) > 0)
                    {
                        xmlWriter.WriteElementString("vPIS", dr_ISSQNtot.vPIS);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vCOFINS) > 0)
                    {
                        xmlWriter.WriteElementString("vCOFINS", dr_ISSQNtot.vCOFINS);
                    }

                    // dCompet is written without a check, so it appears even when every ISSQNtot
                    // amount around it has been omitted.
                    xmlWriter.WriteElementString("dCompet", dr_ISSQNtot.dCompet);
                    if (Convert.ToDouble(dr_ISSQNtot.vDeducao) > 0)
                    {
                        xmlWriter.WriteElementString("vDeducao", dr_ISSQNtot.vDeducao);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vOutro) > 0)
                    {
                        xmlWriter.WriteElementString("vOutro", dr_ISSQNtot.vOutro);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vDescIncond) > 0)
                    {
                        xmlWriter.WriteElementString("vDescIncond", dr_ISSQNtot.vDescIncond);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vDescCond) > 0)
                    {
                        xmlWriter.WriteElementString("vDescCond", dr_ISSQNtot.vDescCond);
                    }
                    if (Convert.ToDouble(dr_ISSQNtot.vISSRet) > 0)
                    {
                        xmlWriter.WriteElementString("vISSRet", dr_ISSQNtot.vISSRet);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_ISSQNtot.cRegTrib))
                    {
                        xmlWriter.WriteElementString("cRegTrib", dr_ISSQNtot.cRegTrib);
                    }
                    xmlWriter.WriteEndElement();
                }

                // Each retained-tax value is written only when positive. A row whose values are
                // all zero yields an empty retTrib element.
                foreach (NewDataSet.retTribRow dr_retTrib in dr_infNFe.GettotalRows()[0].GetretTribRows())
                {
                    xmlWriter.WriteStartElement("retTrib");
                    if (Convert.ToDouble(dr_retTrib.vRetPIS) > 0)
                    {
                        xmlWriter.WriteElementString("vRetPIS", dr_retTrib.vRetPIS);
                    }
                    if (Convert.ToDouble(dr_retTrib.vRetCOFINS) > 0)
                    {
                        xmlWriter.WriteElementString("vRetCOFINS", dr_retTrib.vRetCOFINS);
                    }
                    if (Convert.ToDouble(dr_retTrib.vRetCSLL) > 0)
                    {
                        xmlWriter.WriteElementString("vRetCSLL", dr_retTrib.vRetCSLL);
                    }
                    if (Convert.ToDouble(dr_retTrib.vBCIRRF) > 0)
                    {
                        xmlWriter.WriteElementString("vBCIRRF", dr_retTrib.vBCIRRF);
                    }
                    if (Convert.ToDouble(dr_retTrib.vIRRF) > 0)
                    {
                        xmlWriter.WriteElementString("vIRRF", dr_retTrib.vIRRF);
                    }
                    if (Convert.ToDouble(dr_retTrib.vBCRetPrev) > 0)
                    {
                        xmlWriter.WriteElementString("vBCRetPrev", dr_retTrib.vBCRetPrev);
                    }
                    if (Convert.ToDouble(dr_retTrib.vRetPrev) > 0)
                    {
                        xmlWriter.WriteElementString("vRetPrev", dr_retTrib.vRetPrev);
                    }
                    xmlWriter.WriteEndElement();
                }
                // Closes total after all three of its child lists.
                xmlWriter.WriteEndElement();

                //---------------------------------
                //Transporte
                //---------------------------------
                foreach (NewDataSet.transpRow dr_transp in dr_infNFe.GettranspRows())
                {
                    // Each transport row writes modFrete unconditionally, followed by its optional
                    // carrier, retention, vehicle, trailer, wagon, barge and volume parts in that
                    // order.
                    xmlWriter.WriteStartElement("transp");
                    xmlWriter.WriteElementString("modFrete", dr_transp.modFrete);

                    // Carrier identity is CNPJ first, then CPF, each by blankness. Every other
                    // carrier field is dropped when blank, so a row with only a CNPJ produces a
                    // transporta element holding just that.
                    foreach (NewDataSet.transportaRow dr_transporta in dr_infNFe.GettranspRows()[0].GettransportaRows())
                    {
                        xmlWriter.WriteStartElement("transporta");
                        if (!string.IsNullOrWhiteSpace(dr_transporta.CNPJ))
                        {
                            xmlWriter.WriteElementString("CNPJ", dr_transporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(dr_transporta.CPF))
                        {
                            xmlWriter.WriteElementString("CPF", dr_transporta.CPF);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_transporta.xNome))
                        {
                            xmlWriter.WriteElementString("xNome", dr_transporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_transporta.IE))
                        {
                            xmlWriter.WriteElementString("IE", dr_transporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_transporta.xEnder))
                        {
                            xmlWriter.WriteElementString("xEnder", dr_transporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_transporta.xMun))
                        {
                            xmlWriter.WriteElementString("xMun", dr_transporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_transporta.UF))
                        {
                            xmlWriter.WriteElementString("UF", dr_transporta.UF);
                        }
                        xmlWriter.WriteEndElement();
                    }

                    // Transport-retention values each need to be positive and the codes non-blank.
                    // Unlike the other amounts in this method, none of these fields is written
                    // unconditionally.
                    foreach (NewDataSet.retTranspRow dr_retTransp in dr_infNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        xmlWriter.WriteStartElement("retTransp");
                        if (Convert.ToDouble(dr_retTransp.vServ) > 0)
                        {
                            xmlWriter.WriteElementString("vServ", dr_retTransp.vServ);
                        }
                        if (Convert.ToDouble(dr_retTransp.vBCRet) > 0)
                        {
                            xmlWriter.WriteElementString("vBCRet", dr_retTransp.vBCRet);
                        }
                        if (Convert.ToDouble(dr_retTransp.pICMSRet) > 0)
                        {
                            xmlWriter.WriteElementString("pICMSRet", dr_retTransp.pICMSRet);
                        }
                        if (Convert.ToDouble(dr_retTransp.vICMSRet) > 0)
                        {
                            xmlWriter.WriteElementString("vICMSRet", dr_retTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_retTransp.CFOP))
                        {
                            xmlWriter.WriteElementString("CFOP", dr_retTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_retTransp.cMunFG))
                        {
                            xmlWriter.WriteElementString("cMunFG", dr_retTransp.cMunFG);
                        }
                        xmlWriter.WriteEndElement();
                    }

                    // Each vehicle row writes placa and UF as stored; RNTC is dropped when blank.
                    foreach (NewDataSet.veicTranspRow dr_veicTransp in dr_infNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        xmlWriter.WriteStartElement("veicTransp");
                        xmlWriter.WriteElementString("placa", dr_veicTransp.placa);
                        xmlWriter.WriteElementString("UF", dr_veicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(dr_veicTransp.RNTC))
                        {
                            xmlWriter.WriteElementString("RNTC", dr_veicTransp.RNTC);
                        }
                        xmlWriter.WriteEndElement();
                    }

                    // Trailer rows use the same three-field layout as veicTransp and come after
                    // all vehicle rows.
                    foreach (NewDataSet.reboqueRow dr_reboque in dr_infNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        xmlWriter.WriteStartElement("reboque");
                        xmlWriter.WriteElementString("placa", dr_reboque.placa);
                        xmlWriter.WriteElementString("UF", dr_reboque.UF);
                        if (!string.IsNullOrWhiteSpace(dr_reboque.RNTC))
                        {
                            xmlWriter.WriteElementString("RNTC", dr_reboque.RNTC);
                        }
                        xmlWriter.WriteEndElement();
                    }

                    // vagao and balsa are each written only when non-blank, between the trailer
                    // and volume lists.
                    if (!string.IsNullOrWhiteSpace(dr_transp.vagao))
                    {
                        xmlWriter.WriteElementString("vagao", dr_transp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_transp.balsa))
                    {
                        xmlWriter.WriteElementString("balsa", dr_transp.balsa);
                    }

                    // Each volume row writes only its non-blank text fields and its positive
                    // quantity and weights, then nests its seal rows inside.
                    foreach (NewDataSet.volRow dr_vol in dr_infNFe.GettranspRows()[0].GetvolRows())
                    {
                        xmlWriter.WriteStartElement("vol");
                        if (Convert.ToDouble(dr_vol.qVol) > 0)
                        {
                            xmlWriter.WriteElementString("qVol", dr_vol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_vol.esp))
                        {
                            xmlWriter.WriteElementString("esp", dr_vol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_vol.marca))
                        {
                            xmlWriter.WriteElementString("marca", dr_vol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_vol.nVol))
                        {
                            xmlWriter.WriteElementString("nVol", dr_vol.nVol);
                        }
                        if (Convert.ToDouble(dr_vol.pesoL) > 0)
                        {
                            xmlWriter.WriteElementString("pesoL", dr_vol.pesoL);
                        }
                        if (Convert.ToDouble(dr_vol.pesoB) > 0)
                        {
                            xmlWriter.WriteElementString("pesoB", dr_vol.pesoB);
                        }
                        // Each seal row becomes its own lacres element inside the current vol.
                        foreach (NewDataSet.lacresRow dr_lacres in dr_vol.GetlacresRows())
                        {
                            xmlWriter.WriteStartElement("lacres");
                            xmlWriter.WriteElementString("nLacre", dr_lacres.nLacre);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // Closes transp; it pairs with the WriteStartElement at the top of this loop.
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Cobranca
                //---------------------------------
                foreach (NewDataSet.cobrRow dr_cobr in dr_infNFe.GetcobrRows())
                {
                    // Billing writes every fat row before every dup row under one cobr element per
                    // cobr row.
                    xmlWriter.WriteStartElement("cobr");
                    foreach (NewDataSet.fatRow dr_fat in dr_cobr.GetfatRows())
                    {
                        xmlWriter.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(dr_fat.nFat))
                        {
                            xmlWriter.WriteElementString("nFat", dr_fat.nFat);
                        }
                        // The invoice amounts are each written only when positive, so a fat row
                        // whose values are all zero and whose nFat is blank comes out as an empty
                        // fat element.
                        if (Convert.ToDouble(dr_fat.vOrig) > 0)
                        {
                            xmlWriter.WriteElementString("vOrig", dr_fat.vOrig);
                        }
                        if (Convert.ToDouble(dr_fat.vDesc) > 0)
                        {
                            xmlWriter.WriteElementString("vDesc", dr_fat.vDesc);
                        }
                        if (Convert.ToDouble(dr_fat.vLiq) > 0)
                        {
                            xmlWriter.WriteElementString("vLiq", dr_fat.vLiq);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // In each installment, nDup and dVenc are optional while vDup is always
                    // written.
                    foreach (NewDataSet.dupRow dr_dup in dr_cobr.GetdupRows())
                    {
                        xmlWriter.WriteStartElement("dup");
                        if (!string.IsNullOrWhiteSpace(dr_dup.nDup))
                        {
                            xmlWriter.WriteElementString("nDup", dr_dup.nDup);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_dup.dVenc))
                        {
                            xmlWriter.WriteElementString("dVenc", dr_dup.dVenc);
                        }
                        xmlWriter.WriteElementString("vDup", dr_dup.vDup);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Pagamento
                //---------------------------------
                foreach (NewDataSet.pagRow dr_pag in dr_infNFe.GetpagRows())
                {
                    // Each payment row becomes a separate pag element holding its type and amount,
                    // both written without checks.
                    xmlWriter.WriteStartElement("pag");
                    xmlWriter.WriteElementString("tPag", dr_pag.tPag);
                    xmlWriter.WriteElementString("vPag", dr_pag.vPag);
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Informacoes Adicionais
                //---------------------------------
                foreach (NewDataSet.infAdicRow dr_infAdic in dr_infNFe.GetinfAdicRows())
                {
                    // Additional information writes its two text fields only when non-blank, then
                    // one obsCont per child row.
                    xmlWriter.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(dr_infAdic.infAdFisco))
                    {
                        xmlWriter.WriteElementString("infAdFisco", dr_infAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_infAdic.infCpl))
                    {
                        xmlWriter.WriteElementString("infCpl", dr_infAdic.infCpl);
                    }
                    foreach (NewDataSet.obsContRow dr_obsCont in dr_infAdic.GetobsContRows())
                    {
                        // An obsCont element is written for every row, even when both xCampo and
                        // xTexto are blank.
                        xmlWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(dr_obsCont.xCampo))
                        {
                            xmlWriter.WriteElementString("xCampo", dr_obsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(dr_obsCont.xTexto))
                        {
                            xmlWriter.WriteElementString("xTexto", dr_obsCont.xTexto);
                        }
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Exportacao
                //---------------------------------
                foreach (NewDataSet.exportaRow dr_exporta in dr_infNFe.GetexportaRows())
                {
                    // The exit state and the export location are always written; the dispatch
                    // location is dropped when blank.
                    xmlWriter.WriteStartElement("exporta");
                    xmlWriter.WriteElementString("UFSaidaPais", dr_exporta.UFSaidaPais);
                    xmlWriter.WriteElementString("xLocExporta", dr_exporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(dr_exporta.xLocDespacho))
                    {
                        xmlWriter.WriteElementString("xLocDespacho", dr_exporta.xLocDespacho);
                    }
                    xmlWriter.WriteEndElement();
                }

                //---------------------------------
                //Compra
                //---------------------------------
                foreach (NewDataSet.compraRow dr_compra in dr_infNFe.GetcompraRows())
                {
                    // All three purchase fields are optional, so a row with all of them blank
                    // still produces an empty compra element.
                    xmlWriter.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(dr_compra.xNEmp))
                    {
                        xmlWriter.WriteElementString("xNEmp", dr_compra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_compra.xPed))
                    {
                        xmlWriter.WriteElementString("xPed", dr_compra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(dr_compra.xCont))
                    {
                        xmlWriter.WriteElementString("xCont", dr_compra.xCont);
                    }
                    xmlWriter.WriteEndElement();
                }
                // Closes infNFe. It has to balance the WriteStartElement at the top of the loop,
                // or the next row's infNFe would nest inside this one.
                xmlWriter.WriteEndElement();
            }
            // WriteFullEndElement closes NFe with an explicit end tag even when no infNFe row was
            // written; WriteEndElement would have given a self-closing tag in that case.
            xmlWriter.WriteFullEndElement();
            }
            catch
            {
                // The writer is closed before the delete so that its file handle is released; an
                // exception thrown by Delete on a still-open file would replace the original one.
                xmlWriter.Close();
                System.IO.File.Delete(sFile_Path);
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees the real cause. This is the method's only failure path.
                throw;
            }
            // Closing flushes the buffered output and finishes the file; until this call the
            // contents on disk may be incomplete.
            xmlWriter.Close();
            xmlWriter = null;
            return true;
        }
    }
}
