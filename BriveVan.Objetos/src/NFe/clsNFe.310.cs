/*
 * Writes the invoice rows of a pl_008f.NewDataSet to an indented UTF-8 XML file: one NFe root,
 * with one infNFe element for each invoice row. For each invoice, Gerar_XML_v310_pl_008f reads the
 * child row collections in a fixed sequence: ide, emit, dest, retirada, entrega, autXML, the det
 * items with their prod and imposto groups, total, transp, cobr, pag, infAdic, exporta and compra.
 * Because the elements are written as the code runs, the order of the calls alone sets the order
 * of the elements in the file. Optional fields are left out by one of three tests: the value is
 * exactly an empty string, the value is null or whitespace, or the value parsed as a decimal is
 * not above zero. Once the file is open, any exception closes the writer, deletes the partial file
 * and is passed on to the caller.
 */
using System;
using System.Linq;
using System.Text;

using System.Xml;

using CALTARIXLib;
using CALTARIX.SPED;
using CALTARIX.NFe.Schemas.v310;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns true only after every invoice has been written and the file closed; a failure is
        /// reported by the rethrown exception, never by a false result. The dataset is passed by
        /// ref, but the method only reads from it and never assigns it. sFile_Path names the file
        /// that is created or overwritten.
        /// </summary>
        public bool Gerar_XML_v310_pl_008f(ref pl_008f.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            //Abre (ou cria) o arquivo XML dest
            System.Xml.XmlTextWriter objXmlTxtWrt = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            try
            {

            //Inicia a sequência do XML
            objXmlTxtWrt.WriteStartDocument();
            // Indented formatting only adds whitespace between elements, so it changes the layout
            // of the file and not the text values. Setting it after the declaration still indents
            // every element that follows.
            objXmlTxtWrt.Formatting = System.Xml.Formatting.Indented;
            // The single root element; every infNFe element produced by the loop below becomes a
            // child of this one NFe element.
            objXmlTxtWrt.WriteStartElement("NFe");
            // Writing an attribute named xmlns declares a default namespace on the root. All later
            // elements are written without a prefix, so in the serialized text they fall under
            // this namespace.
            objXmlTxtWrt.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // One infNFe element per row of the infNFe table, in table order. With zero rows the
            // root stays empty; with several rows they become siblings under the same NFe root
            // rather than separate documents.
            for (int iNF = 0; iNF < objNFe_Dataset.infNFe.Count; iNF++)
            {
                //cria a tag infNFe
                objXmlTxtWrt.WriteStartElement("infNFe");
                // versao and Id are written as attributes, so they must come right after
                // WriteStartElement and before any child element or text is written to infNFe.
                objXmlTxtWrt.WriteAttributeString("versao", objNFe_Dataset.infNFe[iNF].versao.ToString());
                // The Id attribute is the string form of the row value as stored; no formatting or
                // validation is applied here.
                objXmlTxtWrt.WriteAttributeString("Id", objNFe_Dataset.infNFe[iNF].Id.ToString());

                //cria a tag ide
                objXmlTxtWrt.WriteStartElement("ide");
                // Every ide field is read from GetideRows()[0], so each invoice needs at least one
                // ide row. With none, the indexer throws, the outer catch deletes the file, and
                // the exception propagates. Any ide rows after the first are never written.
                objXmlTxtWrt.WriteElementString("cUF", objNFe_Dataset.infNFe[iNF].GetideRows()[0].cUF.ToString());
                objXmlTxtWrt.WriteElementString("cNF", objNFe_Dataset.infNFe[iNF].GetideRows()[0].cNF.ToString());
                objXmlTxtWrt.WriteElementString("natOp", objNFe_Dataset.infNFe[iNF].GetideRows()[0].natOp.ToString());
                objXmlTxtWrt.WriteElementString("indPag", objNFe_Dataset.infNFe[iNF].GetideRows()[0].indPag.ToString());
                objXmlTxtWrt.WriteElementString("mod", objNFe_Dataset.infNFe[iNF].GetideRows()[0].mod.ToString());
                objXmlTxtWrt.WriteElementString("serie", objNFe_Dataset.infNFe[iNF].GetideRows()[0].serie.ToString());
                objXmlTxtWrt.WriteElementString("nNF", objNFe_Dataset.infNFe[iNF].GetideRows()[0].nNF.ToString());
                // Each ide value is converted with ToString and written as element text without
                // further checks, so the stored value must already be in the form the file needs.
                objXmlTxtWrt.WriteElementString("dhEmi", objNFe_Dataset.infNFe[iNF].GetideRows()[0].dhEmi.ToString());

                // Only this field is guarded by its own try. If reading or writing dhSaiEnt
                // throws, the exception is swallowed, the element is left out, and writing
                // continues with tpNF.
                try
                {
                    // The test is for an exactly empty string. A value made only of spaces is not
                    // empty, so it is still written as dhSaiEnt.
                    if (objNFe_Dataset.infNFe[iNF].GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("dhSaiEnt", objNFe_Dataset.infNFe[iNF].GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }

                // tpNF through verProc are required here: they are written unconditionally, in
                // this order, even when their text is empty.
                objXmlTxtWrt.WriteElementString("tpNF", objNFe_Dataset.infNFe[iNF].GetideRows()[0].tpNF.ToString());
                objXmlTxtWrt.WriteElementString("idDest", objNFe_Dataset.infNFe[iNF].GetideRows()[0].idDest.ToString());
                objXmlTxtWrt.WriteElementString("cMunFG", objNFe_Dataset.infNFe[iNF].GetideRows()[0].cMunFG.ToString());
                objXmlTxtWrt.WriteElementString("tpImp", objNFe_Dataset.infNFe[iNF].GetideRows()[0].tpImp.ToString());
                objXmlTxtWrt.WriteElementString("tpEmis", objNFe_Dataset.infNFe[iNF].GetideRows()[0].tpEmis.ToString());
                objXmlTxtWrt.WriteElementString("cDV", objNFe_Dataset.infNFe[iNF].GetideRows()[0].cDV.ToString());
                objXmlTxtWrt.WriteElementString("tpAmb", objNFe_Dataset.infNFe[iNF].GetideRows()[0].tpAmb.ToString());
                objXmlTxtWrt.WriteElementString("finNFe", objNFe_Dataset.infNFe[iNF].GetideRows()[0].finNFe.ToString());
                objXmlTxtWrt.WriteElementString("indFinal", objNFe_Dataset.infNFe[iNF].GetideRows()[0].indFinal.ToString());
                objXmlTxtWrt.WriteElementString("indPres", objNFe_Dataset.infNFe[iNF].GetideRows()[0].indPres.ToString());
                objXmlTxtWrt.WriteElementString("procEmi", objNFe_Dataset.infNFe[iNF].GetideRows()[0].procEmi.ToString());
                objXmlTxtWrt.WriteElementString("verProc", objNFe_Dataset.infNFe[iNF].GetideRows()[0].verProc.ToString());
                // dhCont and xJust are skipped only when their string form is exactly empty.
                // Unlike dhSaiEnt they are not inside a local try, so an exception while reading
                // them aborts the whole file through the outer catch.
                if (objNFe_Dataset.infNFe[iNF].GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    objXmlTxtWrt.WriteElementString("dhCont", objNFe_Dataset.infNFe[iNF].GetideRows()[0].dhCont.ToString());
                }
                if (objNFe_Dataset.infNFe[iNF].GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    objXmlTxtWrt.WriteElementString("xJust", objNFe_Dataset.infNFe[iNF].GetideRows()[0].xJust.ToString());
                }

                // Each NFref row of the first ide row becomes one NFref element inside ide, after
                // verProc, dhCont and xJust. Its content is at most one of refNFe or refCTe,
                // followed by all refNF, refNFP and refECF children in that sequence.
                foreach (pl_008f.NewDataSet.NFrefRow ideNFref in objNFe_Dataset.infNFe[iNF].GetideRows()[0].GetNFrefRows())
                {
                    objXmlTxtWrt.WriteStartElement("NFref");
                    // refNFe takes priority over refCTe. If both are filled, only refNFe is
                    // written; if both are null or whitespace, neither is written, and the NFref
                    // holds only the nested groups below, or nothing at all.
                    if (!string.IsNullOrWhiteSpace(ideNFref.refNFe) || !string.IsNullOrWhiteSpace(ideNFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(ideNFref.refNFe))
                        {
                            objXmlTxtWrt.WriteElementString("refNFe", ideNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(ideNFref.refCTe))
                        {
                            objXmlTxtWrt.WriteElementString("refCTe", ideNFref.refCTe);
                        }
                    }
                    // Each refNF row becomes a refNF element; all of its fields except mod come
                    // straight from the row and are written even when blank.
                    foreach (pl_008f.NewDataSet.refNFRow refNF in ideNFref.GetrefNFRows())
                    {
                        objXmlTxtWrt.WriteStartElement("refNF");
                        objXmlTxtWrt.WriteElementString("cUF", refNF.cUF);
                        objXmlTxtWrt.WriteElementString("AAMM", refNF.AAMM);
                        objXmlTxtWrt.WriteElementString("CNPJ", refNF.CNPJ);
                        // mod is always written as the literal 01 here; the row's own value, if it
                        // has one, is not read.
                        objXmlTxtWrt.WriteElementString("mod", "01");
                        objXmlTxtWrt.WriteElementString("serie", refNF.serie);
                        objXmlTxtWrt.WriteElementString("nNF", refNF.nNF);
                        objXmlTxtWrt.WriteEndElement();
                    }
                    // Each refNFP row becomes a refNFP element. Unlike the emitter block, CPF
                    // takes priority: with CPF "123" and a CNPJ also filled, only the CPF element
                    // appears.
                    foreach (pl_008f.NewDataSet.refNFPRow refNFP in ideNFref.GetrefNFPRows())
                    {
                        objXmlTxtWrt.WriteStartElement("refNFP");
                        objXmlTxtWrt.WriteElementString("cUF", refNFP.cUF);
                        objXmlTxtWrt.WriteElementString("AAMM", refNFP.AAMM);
                        if (!string.IsNullOrWhiteSpace(refNFP.CPF))
                        {
                            objXmlTxtWrt.WriteElementString("CPF", refNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(refNFP.CNPJ))
                        {
                            objXmlTxtWrt.WriteElementString("CNPJ", refNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF are written unconditionally after the CPF or CNPJ
                        // choice; a null or empty value produces an empty element rather than
                        // leaving the element out.
                        objXmlTxtWrt.WriteElementString("IE", refNFP.IE);
                        objXmlTxtWrt.WriteElementString("mod", refNFP.mod);
                        objXmlTxtWrt.WriteElementString("serie", refNFP.serie);
                        objXmlTxtWrt.WriteElementString("nNF", refNFP.nNF);

                        objXmlTxtWrt.WriteEndElement();
                    }
                    // Each refECF row becomes a refECF element with mod, nECF and nCOO written
                    // unconditionally.
                    foreach (pl_008f.NewDataSet.refECFRow refECF in ideNFref.GetrefECFRows())
                    {
                        objXmlTxtWrt.WriteStartElement("refECF");
                        objXmlTxtWrt.WriteElementString("mod", refECF.mod);
                        objXmlTxtWrt.WriteElementString("nECF", refECF.nECF);
                        objXmlTxtWrt.WriteElementString("nCOO", refECF.nCOO);
                        objXmlTxtWrt.WriteEndElement();
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                // Closes ide only after every NFref group, so the NFref elements end up as the
                // last children of ide.
                objXmlTxtWrt.WriteEndElement();
                //fim tag ide

                //cria a tag emit
                objXmlTxtWrt.WriteStartElement("emit");
                // The emitter is read from GetemitRows()[0] and must exist. CNPJ wins over CPF;
                // CPF is written only when CNPJ is exactly empty, and when both are exactly empty
                // neither element appears.
                if (objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CNPJ != string.Empty)
                {
                    objXmlTxtWrt.WriteElementString("CNPJ", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CNPJ);
                }
                else if (objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CPF != string.Empty)
                {
                    objXmlTxtWrt.WriteElementString("CPF", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CPF);
                }
                // xNome and xFant are always written, even when empty, in contrast to the
                // whitespace checks used for the optional address fields.
                objXmlTxtWrt.WriteElementString("xNome", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].xNome);
                objXmlTxtWrt.WriteElementString("xFant", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].xFant);

                //inicia a tag enderEmit
                objXmlTxtWrt.WriteStartElement("enderEmit");
                // The address comes from the first enderEmit row of the first emit row, so both
                // rows must exist or the indexer throws and the file is deleted.
                objXmlTxtWrt.WriteElementString("xLgr", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objXmlTxtWrt.WriteElementString("nro", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl is optional: a null, empty or whitespace complement leaves the element out,
                // while xLgr and nro before it are always written.
                if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    objXmlTxtWrt.WriteElementString("xCpl", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                objXmlTxtWrt.WriteElementString("xBairro", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objXmlTxtWrt.WriteElementString("cMun", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objXmlTxtWrt.WriteElementString("xMun", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objXmlTxtWrt.WriteElementString("UF", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].UF);
                // CEP is always written for the emitter; cPais, xPais and fone after it are
                // optional and each is skipped when null or whitespace.
                objXmlTxtWrt.WriteElementString("CEP", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    objXmlTxtWrt.WriteElementString("cPais", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    objXmlTxtWrt.WriteElementString("xPais", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    objXmlTxtWrt.WriteElementString("fone", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit so that IE and the later fields are written as children of
                // emit, not of the address.
                objXmlTxtWrt.WriteEndElement();
                //fim tag enderEmit

                objXmlTxtWrt.WriteElementString("IE", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].IE);
                // IEST has its own try, like dhSaiEnt. If reading or writing it throws, the
                // element is silently left out; otherwise it is written even when its text is
                // empty.
                try
                {
                    objXmlTxtWrt.WriteElementString("IEST", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].IEST);
                }
                catch { }
                // IM controls two elements: when IM is not exactly empty, both IM and CNAE are
                // written; CNAE never appears without IM.
                if (objNFe_Dataset.infNFe[iNF].GetemitRows()[0].IM != string.Empty)
                {
                    objXmlTxtWrt.WriteElementString("IM", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].IM);
                    objXmlTxtWrt.WriteElementString("CNAE", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CNAE);
                }
                // CRT is the last emitter field and is always written before emit is closed.
                objXmlTxtWrt.WriteElementString("CRT", objNFe_Dataset.infNFe[iNF].GetemitRows()[0].CRT);
                objXmlTxtWrt.WriteEndElement();
                //fim tag EMIT

                //cria a tag dest
                if (objNFe_Dataset.infNFe[iNF].GetdestRows().Count() > 0)
                {
                    // dest is written only when the invoice has at least one dest row; Count()
                    // comes from System.Linq over the returned row array. Only the first dest row
                    // is used.
                    objXmlTxtWrt.WriteStartElement("dest");
                    // Exactly one identifier element is always written, chosen in this priority:
                    // idEstrangeiro, then CNPJ, then CPF. Example: with idEstrangeiro blank, CNPJ
                    // blank and CPF "111", the first two tests fail and only CPF is written.
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].idEstrangeiro))
                    {
                        objXmlTxtWrt.WriteElementString("idEstrangeiro", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].CNPJ))
                    {
                        objXmlTxtWrt.WriteElementString("CNPJ", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].CPF))
                    {
                        objXmlTxtWrt.WriteElementString("CPF", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // Reached only when idEstrangeiro, CNPJ and CPF are all null or
                        // whitespace; an idEstrangeiro element is still written, holding that
                        // blank value, so the identifier slot is never missing.
                        objXmlTxtWrt.WriteElementString("idEstrangeiro", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].idEstrangeiro);
                    }
                    // xNome is optional for dest, whereas it is required for the emitter.
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].xNome))
                    {
                        objXmlTxtWrt.WriteElementString("xNome", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].xNome);
                    }

                    // enderDest is written only when the first dest row has at least one address
                    // row, and only that first address row is used.
                    if (objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        objXmlTxtWrt.WriteStartElement("enderDest");
                        objXmlTxtWrt.WriteElementString("xLgr", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objXmlTxtWrt.WriteElementString("nro", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            objXmlTxtWrt.WriteElementString("xCpl", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        objXmlTxtWrt.WriteElementString("xBairro", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objXmlTxtWrt.WriteElementString("cMun", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objXmlTxtWrt.WriteElementString("xMun", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objXmlTxtWrt.WriteElementString("UF", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].UF);
                        // Unlike the emitter address, CEP here is optional and is skipped when
                        // null or whitespace.
                        if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            objXmlTxtWrt.WriteElementString("CEP", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            objXmlTxtWrt.WriteElementString("cPais", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            objXmlTxtWrt.WriteElementString("xPais", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            objXmlTxtWrt.WriteElementString("fone", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        // Closes enderDest; indIEDest and the fields after it belong directly to
                        // dest.
                        objXmlTxtWrt.WriteEndElement();
                    }

                    // indIEDest is always written, even when IE below is skipped.
                    objXmlTxtWrt.WriteElementString("indIEDest", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].indIEDest);
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].IE))
                    {
                        objXmlTxtWrt.WriteElementString("IE", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].ISUF))
                    {
                        objXmlTxtWrt.WriteElementString("ISUF", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].IM))
                    {
                        objXmlTxtWrt.WriteElementString("IM", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].IM);
                    }
                    // email is the last dest field; it is written only when it holds
                    // non-whitespace text.
                    if (!string.IsNullOrWhiteSpace(objNFe_Dataset.infNFe[iNF].GetdestRows()[0].email))
                    {
                        objXmlTxtWrt.WriteElementString("email", objNFe_Dataset.infNFe[iNF].GetdestRows()[0].email);
                    } 
                    // Closes dest; when there was no dest row, neither the start nor this end was
                    // written, so the start and end calls stay balanced.
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag DEST

                //cria a tag retirada
                foreach (pl_008f.NewDataSet.retiradaRow ret in objNFe_Dataset.infNFe[iNF].GetretiradaRows())
                {
                    // Each retirada row becomes its own element. CNPJ wins over CPF with
                    // exact-empty tests, so a null CNPJ is not treated as empty and takes the CNPJ
                    // branch.
                    objXmlTxtWrt.WriteStartElement("retirada");
                    if (ret.CNPJ != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CNPJ", ret.CNPJ);
                    }
                    else if (ret.CPF != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CPF", ret.CPF);
                    }
                    // xLgr, nro, xBairro, cMun, xMun and UF are always written; only xCpl is
                    // optional.
                    objXmlTxtWrt.WriteElementString("xLgr", ret.xLgr);
                    objXmlTxtWrt.WriteElementString("nro", ret.nro);
                    if (!string.IsNullOrWhiteSpace(ret.xCpl))
                    {
                        objXmlTxtWrt.WriteElementString("xCpl", ret.xCpl);
                    }
                    objXmlTxtWrt.WriteElementString("xBairro", ret.xBairro);
                    objXmlTxtWrt.WriteElementString("cMun", ret.cMun);
                    objXmlTxtWrt.WriteElementString("xMun", ret.xMun);
                    objXmlTxtWrt.WriteElementString("UF", ret.UF);
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag RETIRADA

                //cria a tag entrega
                foreach (pl_008f.NewDataSet.entregaRow ent in objNFe_Dataset.infNFe[iNF].GetentregaRows())
                {
                    // entrega follows the same layout and rules as retirada, including the
                    // CNPJ-before-CPF priority and the optional xCpl.
                    objXmlTxtWrt.WriteStartElement("entrega");
                    if (ent.CNPJ != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CNPJ", ent.CNPJ);
                    }
                    else if (ent.CPF != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CPF", ent.CPF);
                    }
                    objXmlTxtWrt.WriteElementString("xLgr", ent.xLgr);
                    objXmlTxtWrt.WriteElementString("nro", ent.nro);
                    if (!string.IsNullOrWhiteSpace(ent.xCpl))
                    {
                        objXmlTxtWrt.WriteElementString("xCpl", ent.xCpl);
                    }
                    objXmlTxtWrt.WriteElementString("xBairro", ent.xBairro);
                    objXmlTxtWrt.WriteElementString("cMun", ent.cMun);
                    objXmlTxtWrt.WriteElementString("xMun", ent.xMun);
                    objXmlTxtWrt.WriteElementString("UF", ent.UF);
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag ENTREGA

                //cria a tag autXML
                foreach (pl_008f.NewDataSet.autXMLRow autXML in objNFe_Dataset.infNFe[iNF].GetautXMLRows())
                {
                    // Each autXML row holds a single identifier: CNPJ if it is not exactly empty,
                    // otherwise CPF if that is not exactly empty; when both are empty the element
                    // is written with no children.
                    objXmlTxtWrt.WriteStartElement("autXML");
                    if (autXML.CNPJ != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CNPJ", autXML.CNPJ);
                    }
                    else if (autXML.CPF != string.Empty)
                    {
                        objXmlTxtWrt.WriteElementString("CPF", autXML.CPF);
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag autXML

                //cria a tag det
                foreach (pl_008f.NewDataSet.detRow det in objNFe_Dataset.infNFe[iNF].GetdetRows())
                {
                    // Each det row becomes one det element in the order GetdetRows returns them;
                    // the nItem attribute is copied as given, so the numbering in the file comes
                    // from the data and not from this loop.
                    objXmlTxtWrt.WriteStartElement("det");
                    objXmlTxtWrt.WriteAttributeString("nItem", det.nItem);

                    //cria a tag prod
                    foreach (pl_008f.NewDataSet.prodRow prod in det.GetprodRows())
                    {
                        // Each prod row of the item becomes a prod element. cProd through vUnTrib
                        // are written unconditionally, apart from NVE and EXTIPI, which are
                        // skipped when blank.
                        objXmlTxtWrt.WriteStartElement("prod");
                        objXmlTxtWrt.WriteElementString("cProd", prod.cProd);
                        objXmlTxtWrt.WriteElementString("cEAN", prod.cEAN);
                        objXmlTxtWrt.WriteElementString("xProd", prod.xProd);
                        objXmlTxtWrt.WriteElementString("NCM", prod.NCM);
                        if (!string.IsNullOrWhiteSpace(prod.NVE))
                        {
                            objXmlTxtWrt.WriteElementString("NVE", prod.NVE);
                        }
                        if (!string.IsNullOrWhiteSpace(prod.EXTIPI))
                        {
                            objXmlTxtWrt.WriteElementString("EXTIPI", prod.EXTIPI);
                        }
                        objXmlTxtWrt.WriteElementString("CFOP", prod.CFOP);
                        objXmlTxtWrt.WriteElementString("uCom", prod.uCom);
                        objXmlTxtWrt.WriteElementString("qCom", prod.qCom);
                        objXmlTxtWrt.WriteElementString("vUnCom", prod.vUnCom);
                        objXmlTxtWrt.WriteElementString("vProd", prod.vProd);
                        objXmlTxtWrt.WriteElementString("cEANTrib", prod.cEANTrib);
                        objXmlTxtWrt.WriteElementString("uTrib", prod.uTrib);
                        objXmlTxtWrt.WriteElementString("qTrib", prod.qTrib);
                        objXmlTxtWrt.WriteElementString("vUnTrib", prod.vUnTrib);
                        // The decimal test decides only whether the element appears; the text
                        // written is the original string. Example: "0.00" converts to zero and is
                        // skipped, and "15.30" is above zero and written as "15.30". A null value
                        // converts to zero and is skipped; an empty or non-numeric string throws,
                        // which reaches the outer catch and deletes the file.
                        if (Convert.ToDecimal(prod.vFrete) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vFrete", prod.vFrete);
                        }
                        // vSeg, vDesc and vOutro use the same positive-value test as vFrete, so a
                        // zero or negative amount never produces an element.
                        if (Convert.ToDecimal(prod.vSeg) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vSeg", prod.vSeg);
                        }
                        if (Convert.ToDecimal(prod.vDesc) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vDesc", prod.vDesc);
                        }
                        if (Convert.ToDecimal(prod.vOutro) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vOutro", prod.vOutro);
                        }
                        // indTot is always written and closes the value fields; the import,
                        // export, purchase and fuel groups follow it inside prod.
                        objXmlTxtWrt.WriteElementString("indTot", prod.indTot);

                        //Grupo de importação
                        foreach (pl_008f.NewDataSet.DIRow DI in prod.GetDIRows())
                        {
                            // Each DI row becomes a DI element inside prod. Most fields are
                            // required; vAFRMM appears only when above zero, and CNPJ and
                            // UFTerceiro only when not blank.
                            objXmlTxtWrt.WriteStartElement("DI");
                            objXmlTxtWrt.WriteElementString("nDI", DI.nDI);
                            objXmlTxtWrt.WriteElementString("dDI", DI.dDI);
                            objXmlTxtWrt.WriteElementString("xLocDesemb", DI.xLocDesemb);
                            objXmlTxtWrt.WriteElementString("UFDesemb", DI.UFDesemb);
                            objXmlTxtWrt.WriteElementString("dDesemb", DI.dDesemb);
                            objXmlTxtWrt.WriteElementString("tpViaTransp", DI.tpViaTransp);
                            if (Convert.ToDecimal(DI.vAFRMM) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vAFRMM", DI.vAFRMM);
                            }
                            objXmlTxtWrt.WriteElementString("tpIntermedio", DI.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(DI.CNPJ))
                            {
                                objXmlTxtWrt.WriteElementString("CNPJ", DI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(DI.UFTerceiro))
                            {
                                objXmlTxtWrt.WriteElementString("UFTerceiro", DI.UFTerceiro);
                            }
                            // cExportador is written before the adi children, so every adi element
                            // comes after all of the DI's own fields.
                            objXmlTxtWrt.WriteElementString("cExportador", DI.cExportador);

                            //Grupo de Adições
                            foreach (pl_008f.NewDataSet.adiRow adi in DI.GetadiRows())
                            {
                                // Each adi row of the DI becomes an adi element; vDescDI needs a
                                // positive value and nDraw needs non-whitespace text to appear.
                                objXmlTxtWrt.WriteStartElement("adi");
                                objXmlTxtWrt.WriteElementString("nAdicao", adi.nAdicao);
                                objXmlTxtWrt.WriteElementString("nSeqAdic", adi.nSeqAdic);
                                objXmlTxtWrt.WriteElementString("cFabricante", adi.cFabricante);
                                if (Convert.ToDecimal(adi.vDescDI) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vDescDI", adi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(adi.nDraw))
                                {
                                    objXmlTxtWrt.WriteElementString("nDraw", adi.nDraw);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            //Fim - Grupo de Adições
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim - Grupo de importação

                        //Grupo de Utilização do Drawback
                        foreach (pl_008f.NewDataSet.detExportRow detExport in prod.GetdetExportRows())
                        {
                            // Each detExport row becomes a detExport element; nDraw is optional,
                            // and every exportInd row below it is written with nRE, chNFe and
                            // qExport unconditionally.
                            objXmlTxtWrt.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(detExport.nDraw))
                            {
                                objXmlTxtWrt.WriteElementString("nDraw", detExport.nDraw);
                            }

                            foreach (pl_008f.NewDataSet.exportIndRow exportInd in detExport.GetexportIndRows())
                            {
                                objXmlTxtWrt.WriteStartElement("exportInd");
                                objXmlTxtWrt.WriteElementString("nRE", exportInd.nRE);
                                objXmlTxtWrt.WriteElementString("chNFe", exportInd.chNFe);
                                objXmlTxtWrt.WriteElementString("qExport", exportInd.qExport);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim - Grupo de Utilização do Drawback

                        //Informações de Compra
                        if (!string.IsNullOrWhiteSpace(prod.xPed))
                        {
                            // xPed, nItemPed and nFCI are each written only when they hold
                            // non-whitespace text, and they come after the DI and detExport
                            // groups.
                            objXmlTxtWrt.WriteElementString("xPed", prod.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod.nItemPed))
                        {
                            objXmlTxtWrt.WriteElementString("nItemPed", prod.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod.nFCI))
                        {
                            objXmlTxtWrt.WriteElementString("nFCI", prod.nFCI);
                        }

                        //Grupo de Combustíveis
                        foreach (pl_008f.NewDataSet.combRow comb in prod.GetcombRows())
                        {
                            // Each comb row becomes a comb element; pMixGN sits between cProdANP
                            // and UFCons and is written only when above zero.
                            objXmlTxtWrt.WriteStartElement("comb");
                            objXmlTxtWrt.WriteElementString("cProdANP", comb.cProdANP);

                            if (Convert.ToDecimal(comb.pMixGN) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("pMixGN", comb.pMixGN);
                            }

                            objXmlTxtWrt.WriteElementString("UFCons", comb.UFCons);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim - Grupo de Combustíveis

                        objXmlTxtWrt.WriteEndElement();
                    }
                    //fim tag prod

                    //cria a tag imposto
                    foreach (pl_008f.NewDataSet.impostoRow imp in det.GetimpostoRows())
                    {
                        // Each imposto row becomes an imposto element; vTotTrib is written first
                        // and only when above zero, followed by the ICMS, IPI, II, ISSQN, PIS,
                        // PISST, COFINS and COFINSST groups in that order.
                        objXmlTxtWrt.WriteStartElement("imposto");

                        if (Convert.ToDecimal(imp.vTotTrib) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vTotTrib", imp.vTotTrib);
                        }

                        //Tratamento do ICMS
                        foreach (pl_008f.NewDataSet.ICMSRow ICMS in imp.GetICMSRows())
                        {
                            // Each ICMS row becomes one ICMS element, and every variant row
                            // collection under it is written in the fixed order 00, 10, 20, 30,
                            // 40, 51, 60, 70, 90, SN101, SN102, SN201, SN202, SN500, SN900. If
                            // several variant rows exist they all appear; nothing here limits it
                            // to one.
                            objXmlTxtWrt.WriteStartElement("ICMS");

                            foreach (pl_008f.NewDataSet.ICMS00Row ICMS00 in ICMS.GetICMS00Rows())
                            {
                                // ICMS00 writes all six of its fields unconditionally.
                                objXmlTxtWrt.WriteStartElement("ICMS00");
                                objXmlTxtWrt.WriteElementString("orig", ICMS00.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS00.CST);
                                objXmlTxtWrt.WriteElementString("modBC", ICMS00.modBC);
                                objXmlTxtWrt.WriteElementString("vBC", ICMS00.vBC);
                                objXmlTxtWrt.WriteElementString("pICMS", ICMS00.pICMS);
                                objXmlTxtWrt.WriteElementString("vICMS", ICMS00.vICMS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS10Row ICMS10 in ICMS.GetICMS10Rows())
                            {
                                // ICMS10 writes its own-tax fields and modBCST unconditionally;
                                // pMVAST and pRedBCST appear only when above zero, and the three
                                // ST values after them are always written.
                                objXmlTxtWrt.WriteStartElement("ICMS10");
                                objXmlTxtWrt.WriteElementString("orig", ICMS10.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS10.CST);
                                objXmlTxtWrt.WriteElementString("modBC", ICMS10.modBC);
                                objXmlTxtWrt.WriteElementString("vBC", ICMS10.vBC);
                                objXmlTxtWrt.WriteElementString("pICMS", ICMS10.pICMS);
                                objXmlTxtWrt.WriteElementString("vICMS", ICMS10.vICMS);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMS10.modBCST);
                                if (Convert.ToDecimal(ICMS10.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMS10.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMS10.pRedBCST);
                                }
                                objXmlTxtWrt.WriteElementString("vBCST", ICMS10.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMS10.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMS10.vICMSST);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS20Row ICMS20 in ICMS.GetICMS20Rows())
                            {
                                objXmlTxtWrt.WriteStartElement("ICMS20");
                                objXmlTxtWrt.WriteElementString("orig", ICMS20.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS20.CST);
                                objXmlTxtWrt.WriteElementString("modBC", ICMS20.modBC);
                                objXmlTxtWrt.WriteElementString("pRedBC", ICMS20.pRedBC);
                                objXmlTxtWrt.WriteElementString("vBC", ICMS20.vBC);
                                objXmlTxtWrt.WriteElementString("pICMS", ICMS20.pICMS);
                                objXmlTxtWrt.WriteElementString("vICMS", ICMS20.vICMS);
                                // vICMSDeson and motDesICMS are written as a pair, and only when
                                // vICMSDeson is above zero. Example: vICMSDeson "0" leaves both
                                // out even if motDesICMS is filled. The same rule is used in
                                // ICMS30, ICMS40, ICMS70 and ICMS90.
                                if (Convert.ToDecimal(ICMS20.vICMSDeson) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMS20.vICMSDeson);
                                    objXmlTxtWrt.WriteElementString("motDesICMS", ICMS20.motDesICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS30Row ICMS30 in ICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-tax base fields; it goes straight from CST to
                                // the ST fields, with pMVAST and pRedBCST as the optional ones.
                                objXmlTxtWrt.WriteStartElement("ICMS30");
                                objXmlTxtWrt.WriteElementString("orig", ICMS30.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS30.CST);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMS30.modBCST);
                                if (Convert.ToDecimal(ICMS30.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMS30.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMS30.pRedBCST);
                                }
                                objXmlTxtWrt.WriteElementString("vBCST", ICMS30.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMS30.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMS30.vICMSST);

                                if (Convert.ToDecimal(ICMS30.vICMSDeson) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMS30.vICMSDeson);
                                    objXmlTxtWrt.WriteElementString("motDesICMS", ICMS30.motDesICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS40Row ICMS40 in ICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST, plus the relief pair when
                                // vICMSDeson is above zero.
                                objXmlTxtWrt.WriteStartElement("ICMS40");
                                objXmlTxtWrt.WriteElementString("orig", ICMS40.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS40.CST);
                                if (Convert.ToDecimal(ICMS40.vICMSDeson) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMS40.vICMSDeson);
                                    objXmlTxtWrt.WriteElementString("motDesICMS", ICMS40.motDesICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS51Row ICMS51 in ICMS.GetICMS51Rows())
                            {
                                // In ICMS51 every field after CST is optional: modBC is skipped
                                // when blank, and pRedBC, vBC, pICMS and vICMS are each skipped
                                // when not above zero.
                                objXmlTxtWrt.WriteStartElement("ICMS51");
                                objXmlTxtWrt.WriteElementString("orig", ICMS51.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS51.CST);
                                if (!string.IsNullOrWhiteSpace(ICMS51.modBC))
                                {
                                    objXmlTxtWrt.WriteElementString("modBC", ICMS51.modBC);
                                }
                                if (Convert.ToDecimal(ICMS51.pRedBC) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBC", ICMS51.pRedBC);
                                }
                                if (Convert.ToDecimal(ICMS51.vBC) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vBC", ICMS51.vBC);
                                }
                                if (Convert.ToDecimal(ICMS51.pICMS) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pICMS", ICMS51.pICMS);
                                }
                                if (Convert.ToDecimal(ICMS51.vICMS) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMS", ICMS51.vICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS60Row ICMS60 in ICMS.GetICMS60Rows())
                            {
                                // ICMS60 writes orig and CST, then vBCSTRet and vICMSSTRet each
                                // only when above zero.
                                objXmlTxtWrt.WriteStartElement("ICMS60");
                                objXmlTxtWrt.WriteElementString("orig", ICMS60.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS60.CST);

                                if (Convert.ToDecimal(ICMS60.vBCSTRet) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vBCSTRet", ICMS60.vBCSTRet);
                                }

                                if (Convert.ToDecimal(ICMS60.vICMSSTRet) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSSTRet", ICMS60.vICMSSTRet);
                                }

                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS70Row ICMS70 in ICMS.GetICMS70Rows())
                            {
                                // ICMS70 always writes both the own-tax and ST values; only
                                // pMVAST, pRedBCST and the relief pair are conditional.
                                objXmlTxtWrt.WriteStartElement("ICMS70");
                                objXmlTxtWrt.WriteElementString("orig", ICMS70.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS70.CST);
                                objXmlTxtWrt.WriteElementString("modBC", ICMS70.modBC);
                                objXmlTxtWrt.WriteElementString("pRedBC", ICMS70.pRedBC);
                                objXmlTxtWrt.WriteElementString("vBC", ICMS70.vBC);
                                objXmlTxtWrt.WriteElementString("pICMS", ICMS70.pICMS);
                                objXmlTxtWrt.WriteElementString("vICMS", ICMS70.vICMS);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMS70.modBCST);

                                if (Convert.ToDecimal(ICMS70.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMS70.pMVAST);
                                }

                                if (Convert.ToDecimal(ICMS70.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMS70.pRedBCST);
                                }

                                objXmlTxtWrt.WriteElementString("vBCST", ICMS70.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMS70.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMS70.vICMSST);

                                if (Convert.ToDecimal(ICMS70.vICMSDeson) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMS70.vICMSDeson);
                                    objXmlTxtWrt.WriteElementString("motDesICMS", ICMS70.motDesICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMS90Row ICMS90 in ICMS.GetICMS90Rows())
                            {
                                objXmlTxtWrt.WriteStartElement("ICMS90");
                                objXmlTxtWrt.WriteElementString("orig", ICMS90.orig);
                                objXmlTxtWrt.WriteElementString("CST", ICMS90.CST);
                                // The own-tax block appears when either vBC or vICMS is above
                                // zero. Example: vBC "0" and vICMS "0" skip modBC, vBC, pRedBC,
                                // pICMS and vICMS entirely; vBC "100" and vICMS "0" write the
                                // block, including vICMS "0".
                                if (Convert.ToDecimal(ICMS90.vBC) > 0.0M || Convert.ToDecimal(ICMS90.vICMS) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("modBC", ICMS90.modBC);
                                    objXmlTxtWrt.WriteElementString("vBC", ICMS90.vBC);
                                    if (Convert.ToDecimal(ICMS90.pRedBC) > 0.0M)
                                    {
                                        objXmlTxtWrt.WriteElementString("pRedBC", ICMS90.pRedBC);
                                    }
                                    objXmlTxtWrt.WriteElementString("pICMS", ICMS90.pICMS);
                                    objXmlTxtWrt.WriteElementString("vICMS", ICMS90.vICMS);
                                }
                                // The ST block depends only on vBCST being above zero; when it is,
                                // modBCST, vBCST, pICMSST and vICMSST are written, and pMVAST and
                                // pRedBCST are added only when they are positive.
                                if (Convert.ToDecimal(ICMS90.vBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("modBCST", ICMS90.modBCST);
                                    if (Convert.ToDecimal(ICMS90.pMVAST) > 0.0M)
                                    {
                                        objXmlTxtWrt.WriteElementString("pMVAST", ICMS90.pMVAST);
                                    }

                                    if (Convert.ToDecimal(ICMS90.pRedBCST) > 0.0M)
                                    {
                                        objXmlTxtWrt.WriteElementString("pRedBCST", ICMS90.pRedBCST);
                                    }
                                    objXmlTxtWrt.WriteElementString("vBCST", ICMS90.vBCST);
                                    objXmlTxtWrt.WriteElementString("pICMSST", ICMS90.pICMSST);
                                    objXmlTxtWrt.WriteElementString("vICMSST", ICMS90.vICMSST);
                                }

                                if (Convert.ToDecimal(ICMS90.vICMSDeson) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMS90.vICMSDeson);
                                    objXmlTxtWrt.WriteElementString("motDesICMS", ICMS90.motDesICMS);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.ICMSSN101Row ICMSSN101 in ICMS.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes orig, CSOSN, pCredSN and vCredICMSSN
                                // unconditionally.
                                objXmlTxtWrt.WriteStartElement("ICMSSN101");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN101.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN101.CSOSN);
                                objXmlTxtWrt.WriteElementString("pCredSN", ICMSSN101.pCredSN);
                                objXmlTxtWrt.WriteElementString("vCredICMSSN", ICMSSN101.vCredICMSSN);
                                objXmlTxtWrt.WriteEndElement();
                            }

                            foreach (pl_008f.NewDataSet.ICMSSN102Row ICMSSN102 in ICMS.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only orig and CSOSN.
                                objXmlTxtWrt.WriteStartElement("ICMSSN102");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN102.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN102.CSOSN);
                                objXmlTxtWrt.WriteEndElement();
                            }

                            foreach (pl_008f.NewDataSet.ICMSSN201Row ICMSSN201 in ICMS.GetICMSSN201Rows())
                            {
                                // ICMSSN201 writes the ST fields with the optional pMVAST and
                                // pRedBCST, then always ends with the credit pair pCredSN and
                                // vCredICMSSN.
                                objXmlTxtWrt.WriteStartElement("ICMSSN201");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN201.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN201.CSOSN);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMSSN201.modBCST);
                                if (Convert.ToDecimal(ICMSSN201.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMSSN201.pMVAST);
                                }

                                if (Convert.ToDecimal(ICMSSN201.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMSSN201.pRedBCST);
                                }
                                objXmlTxtWrt.WriteElementString("vBCST", ICMSSN201.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMSSN201.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMSSN201.vICMSST);
                                objXmlTxtWrt.WriteElementString("pCredSN", ICMSSN201.pCredSN);
                                objXmlTxtWrt.WriteElementString("vCredICMSSN", ICMSSN201.vCredICMSSN);
                                objXmlTxtWrt.WriteEndElement();
                            }

                            foreach (pl_008f.NewDataSet.ICMSSN202Row ICMSSN202 in ICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 matches ICMSSN201 except that it has no credit fields
                                // after vICMSST.
                                objXmlTxtWrt.WriteStartElement("ICMSSN202");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN202.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN202.CSOSN);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMSSN202.modBCST);
                                if (Convert.ToDecimal(ICMSSN202.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMSSN202.pMVAST);
                                }

                                if (Convert.ToDecimal(ICMSSN202.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMSSN202.pRedBCST);
                                }
                                objXmlTxtWrt.WriteElementString("vBCST", ICMSSN202.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMSSN202.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMSSN202.vICMSST);
                                objXmlTxtWrt.WriteEndElement();
                            }

                            foreach (pl_008f.NewDataSet.ICMSSN500Row ICMSSN500 in ICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 writes the retained values vBCSTRet and vICMSSTRet
                                // only when each is above zero.
                                objXmlTxtWrt.WriteStartElement("ICMSSN500");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN500.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN500.CSOSN);

                                if (Convert.ToDecimal(ICMSSN500.vBCSTRet) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vBCSTRet", ICMSSN500.vBCSTRet);
                                }

                                if (Convert.ToDecimal(ICMSSN500.vICMSSTRet) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vICMSSTRet", ICMSSN500.vICMSSTRet);
                                }

                                objXmlTxtWrt.WriteEndElement();
                            }

                            foreach (pl_008f.NewDataSet.ICMSSN900Row ICMSSN900 in ICMS.GetICMSSN900Rows())
                            {
                                // ICMSSN900 always writes modBC, vBC, pICMS, vICMS, modBCST and
                                // the three ST values; only the reduction, margin and credit
                                // fields are optional.
                                objXmlTxtWrt.WriteStartElement("ICMSSN900");
                                objXmlTxtWrt.WriteElementString("orig", ICMSSN900.orig);
                                objXmlTxtWrt.WriteElementString("CSOSN", ICMSSN900.CSOSN);
                                objXmlTxtWrt.WriteElementString("modBC", ICMSSN900.modBC);
                                objXmlTxtWrt.WriteElementString("vBC", ICMSSN900.vBC);

                                if (Convert.ToDecimal(ICMSSN900.pRedBC) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBC", ICMSSN900.pRedBC);
                                }

                                objXmlTxtWrt.WriteElementString("pICMS", ICMSSN900.pICMS);
                                objXmlTxtWrt.WriteElementString("vICMS", ICMSSN900.vICMS);
                                objXmlTxtWrt.WriteElementString("modBCST", ICMSSN900.modBCST);

                                if (Convert.ToDecimal(ICMSSN900.pMVAST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pMVAST", ICMSSN900.pMVAST);
                                }

                                if (Convert.ToDecimal(ICMSSN900.pRedBCST) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pRedBCST", ICMSSN900.pRedBCST);
                                }
                                objXmlTxtWrt.WriteElementString("vBCST", ICMSSN900.vBCST);
                                objXmlTxtWrt.WriteElementString("pICMSST", ICMSSN900.pICMSST);
                                objXmlTxtWrt.WriteElementString("vICMSST", ICMSSN900.vICMSST);

                                // Both credit values must be above zero for either to be written.
                                // Example: pCredSN "2.5" with vCredICMSSN "0" leaves both out.
                                if (Convert.ToDecimal(ICMSSN900.pCredSN) > 0.0M && Convert.ToDecimal(ICMSSN900.vCredICMSSN) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("pCredSN", ICMSSN900.pCredSN);
                                    objXmlTxtWrt.WriteElementString("vCredICMSSN", ICMSSN900.vCredICMSSN);
                                }
                                objXmlTxtWrt.WriteEndElement();
                            }
                            // Closes the ICMS element after all of its variant groups.
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento do ICMS

                        //Tratamento de IPI
                        foreach (pl_008f.NewDataSet.IPIRow IPI in imp.GetIPIRows())
                        {
                            // Each IPI row becomes an IPI element; clEnq, CNPJProd and cSelo are
                            // skipped when blank and qSelo when not above zero, all before the
                            // required cEnq.
                            objXmlTxtWrt.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(IPI.clEnq))
                            {
                                objXmlTxtWrt.WriteElementString("clEnq", IPI.clEnq);
                            }
                            if (!string.IsNullOrWhiteSpace(IPI.CNPJProd))
                            {
                                objXmlTxtWrt.WriteElementString("CNPJProd", IPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(IPI.cSelo))
                            {
                                objXmlTxtWrt.WriteElementString("cSelo", IPI.cSelo);
                            }
                            if (Convert.ToDecimal(IPI.qSelo) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("qSelo", IPI.qSelo);
                            }
                            objXmlTxtWrt.WriteElementString("cEnq", IPI.cEnq);
                            foreach (pl_008f.NewDataSet.IPITribRow IPITrib in IPI.GetIPITribRows())
                            {
                                // Each IPITrib row writes CST, vBC and pIPI unconditionally, then
                                // qUnid and vUnid only when above zero, then vIPI.
                                objXmlTxtWrt.WriteStartElement("IPITrib");
                                objXmlTxtWrt.WriteElementString("CST", IPITrib.CST);
                                objXmlTxtWrt.WriteElementString("vBC", IPITrib.vBC);
                                objXmlTxtWrt.WriteElementString("pIPI", IPITrib.pIPI);
                                if (Convert.ToDecimal(IPITrib.qUnid) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("qUnid", IPITrib.qUnid);
                                }
                                if (Convert.ToDecimal(IPITrib.vUnid) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("vUnid", IPITrib.vUnid);
                                }
                                objXmlTxtWrt.WriteElementString("vIPI", IPITrib.vIPI);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.IPINTRow IPINT in IPI.GetIPINTRows())
                            {
                                // IPINT carries only CST; IPITrib and IPINT rows are both emitted
                                // if both exist.
                                objXmlTxtWrt.WriteStartElement("IPINT");
                                objXmlTxtWrt.WriteElementString("CST", IPINT.CST);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento IPI

                        //Tratamento de II
                        foreach (pl_008f.NewDataSet.IIRow II in imp.GetIIRows())
                        {
                            // The II group writes vBC, vDespAdu, vII and vIOF unconditionally for
                            // each II row.
                            objXmlTxtWrt.WriteStartElement("II");
                            objXmlTxtWrt.WriteElementString("vBC", II.vBC);
                            objXmlTxtWrt.WriteElementString("vDespAdu", II.vDespAdu);
                            objXmlTxtWrt.WriteElementString("vII", II.vII);
                            objXmlTxtWrt.WriteElementString("vIOF", II.vIOF);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento II

                        //Tratamento de ISSQN
                        foreach (pl_008f.NewDataSet.ISSQNRow ISSQN in imp.GetISSQNRows())
                        {
                            // Each ISSQN row writes vBC, vAliq, vISSQN, cMunFG and cListServ
                            // unconditionally; the deduction and retention amounts after them need
                            // positive values.
                            objXmlTxtWrt.WriteStartElement("ISSQN");
                            objXmlTxtWrt.WriteElementString("vBC", ISSQN.vBC);
                            objXmlTxtWrt.WriteElementString("vAliq", ISSQN.vAliq);
                            objXmlTxtWrt.WriteElementString("vISSQN", ISSQN.vISSQN);
                            objXmlTxtWrt.WriteElementString("cMunFG", ISSQN.cMunFG);
                            objXmlTxtWrt.WriteElementString("cListServ", ISSQN.cListServ);

                            if (Convert.ToDecimal(ISSQN.vDeducao) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vDeducao", ISSQN.vDeducao);
                            }

                            if (Convert.ToDecimal(ISSQN.vOutro) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vOutro", ISSQN.vOutro);
                            }

                            if (Convert.ToDecimal(ISSQN.vDescIncond) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vDescIncond", ISSQN.vDescIncond);
                            }

                            if (Convert.ToDecimal(ISSQN.vISSRet) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vISSRet", ISSQN.vISSRet);
                            }

                            // indISS is required and sits between the optional amounts and the
                            // optional codes cServico, cMun, cPais and nProcesso; indIncentivo
                            // closes the group.
                            objXmlTxtWrt.WriteElementString("indISS", ISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(ISSQN.cServico))
                            {
                                objXmlTxtWrt.WriteElementString("cServico", ISSQN.cServico);
                            }

                            if (!string.IsNullOrWhiteSpace(ISSQN.cMun))
                            {
                                objXmlTxtWrt.WriteElementString("cMun", ISSQN.cMun);
                            }

                            if (!string.IsNullOrWhiteSpace(ISSQN.cPais))
                            {
                                objXmlTxtWrt.WriteElementString("cPais", ISSQN.cPais);
                            }

                            if (!string.IsNullOrWhiteSpace(ISSQN.nProcesso))
                            {
                                objXmlTxtWrt.WriteElementString("nProcesso", ISSQN.nProcesso);
                            }
                            objXmlTxtWrt.WriteElementString("indIncentivo", ISSQN.indIncentivo);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento ISSQN

                        //Tratamento de PIS
                        foreach (pl_008f.NewDataSet.PISRow PIS in imp.GetPISRows())
                        {
                            // Each PIS row becomes a PIS element containing every PISAliq,
                            // PISQtde, PISNT and PISOutr row it has, in that order.
                            objXmlTxtWrt.WriteStartElement("PIS");
                            foreach (pl_008f.NewDataSet.PISAliqRow PISAliq in PIS.GetPISAliqRows())
                            {
                                objXmlTxtWrt.WriteStartElement("PISAliq");
                                objXmlTxtWrt.WriteElementString("CST", PISAliq.CST);
                                objXmlTxtWrt.WriteElementString("vBC", PISAliq.vBC);
                                objXmlTxtWrt.WriteElementString("pPIS", PISAliq.pPIS);
                                objXmlTxtWrt.WriteElementString("vPIS", PISAliq.vPIS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.PISQtdeRow PISQtde in PIS.GetPISQtdeRows())
                            {
                                objXmlTxtWrt.WriteStartElement("PISQtde");
                                objXmlTxtWrt.WriteElementString("CST", PISQtde.CST);
                                objXmlTxtWrt.WriteElementString("qBCProd", PISQtde.qBCProd);
                                objXmlTxtWrt.WriteElementString("vAliqProd", PISQtde.vAliqProd);
                                objXmlTxtWrt.WriteElementString("vPIS", PISQtde.vPIS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.PISNTRow PISNT in PIS.GetPISNTRows())
                            {
                                objXmlTxtWrt.WriteStartElement("PISNT");
                                objXmlTxtWrt.WriteElementString("CST", PISNT.CST);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.PISOutrRow PISOutr in PIS.GetPISOutrRows())
                            {
                                objXmlTxtWrt.WriteStartElement("PISOutr");
                                objXmlTxtWrt.WriteElementString("CST", PISOutr.CST);
                                // PISOutr chooses exactly one form: a quantity above zero writes
                                // qBCProd and vAliqProd; otherwise vBC and pPIS are written.
                                // Example: qBCProd "0" falls to the value form. vPIS is written in
                                // both cases.
                                if (Convert.ToDecimal(PISOutr.qBCProd) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("qBCProd", PISOutr.qBCProd);
                                    objXmlTxtWrt.WriteElementString("vAliqProd", PISOutr.vAliqProd);
                                }
                                else
                                {
                                    objXmlTxtWrt.WriteElementString("vBC", PISOutr.vBC);
                                    objXmlTxtWrt.WriteElementString("pPIS", PISOutr.pPIS);
                                }
                                objXmlTxtWrt.WriteElementString("vPIS", PISOutr.vPIS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            objXmlTxtWrt.WriteEndElement();
                        }
                        foreach (pl_008f.NewDataSet.PISSTRow PISST in imp.GetPISSTRows())
                        {
                            // PISST is written as a sibling of PIS inside imposto. Its four inputs
                            // are each optional and need a value above zero, while vPIS is always
                            // written.
                            objXmlTxtWrt.WriteStartElement("PISST");
                            if (Convert.ToDecimal(PISST.vBC) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vBC", PISST.vBC);
                            }

                            if (Convert.ToDecimal(PISST.pPIS) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("pPIS", PISST.pPIS);
                            }

                            if (Convert.ToDecimal(PISST.qBCProd) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("qBCProd", PISST.qBCProd);
                            }

                            if (Convert.ToDecimal(PISST.vAliqProd) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vAliqProd", PISST.vAliqProd);
                            }

                            objXmlTxtWrt.WriteElementString("vPIS", PISST.vPIS);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento PIS

                        //Tratamento de COFINS
                        foreach (pl_008f.NewDataSet.COFINSRow COFINS in imp.GetCOFINSRows())
                        {
                            // The COFINS groups follow the same layout and rules as the PIS
                            // groups, with pCOFINS and vCOFINS in place of pPIS and vPIS.
                            objXmlTxtWrt.WriteStartElement("COFINS");
                            foreach (pl_008f.NewDataSet.COFINSAliqRow COFINSAliq in COFINS.GetCOFINSAliqRows())
                            {
                                objXmlTxtWrt.WriteStartElement("COFINSAliq");
                                objXmlTxtWrt.WriteElementString("CST", COFINSAliq.CST);
                                objXmlTxtWrt.WriteElementString("vBC", COFINSAliq.vBC);
                                objXmlTxtWrt.WriteElementString("pCOFINS", COFINSAliq.pCOFINS);
                                objXmlTxtWrt.WriteElementString("vCOFINS", COFINSAliq.vCOFINS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.COFINSQtdeRow COFINSQtde in COFINS.GetCOFINSQtdeRows())
                            {
                                objXmlTxtWrt.WriteStartElement("COFINSQtde");
                                objXmlTxtWrt.WriteElementString("CST", COFINSQtde.CST);
                                objXmlTxtWrt.WriteElementString("qBCProd", COFINSQtde.qBCProd);
                                objXmlTxtWrt.WriteElementString("vAliqProd", COFINSQtde.vAliqProd);
                                objXmlTxtWrt.WriteElementString("vCOFINS", COFINSQtde.vCOFINS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.COFINSNTRow COFINSNT in COFINS.GetCOFINSNTRows())
                            {
                                objXmlTxtWrt.WriteStartElement("COFINSNT");
                                objXmlTxtWrt.WriteElementString("CST", COFINSNT.CST);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            foreach (pl_008f.NewDataSet.COFINSOutrRow COFINSOutr in COFINS.GetCOFINSOutrRows())
                            {
                                objXmlTxtWrt.WriteStartElement("COFINSOutr");
                                objXmlTxtWrt.WriteElementString("CST", COFINSOutr.CST);
                                // Same either-or choice as PISOutr: a positive qBCProd writes the
                                // quantity form, otherwise the value form, and vCOFINS always
                                // follows.
                                if (Convert.ToDecimal(COFINSOutr.qBCProd) > 0.0M)
                                {
                                    objXmlTxtWrt.WriteElementString("qBCProd", COFINSOutr.qBCProd);
                                    objXmlTxtWrt.WriteElementString("vAliqProd", COFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    objXmlTxtWrt.WriteElementString("vBC", COFINSOutr.vBC);
                                    objXmlTxtWrt.WriteElementString("pCOFINS", COFINSOutr.pCOFINS);
                                }
                                objXmlTxtWrt.WriteElementString("vCOFINS", COFINSOutr.vCOFINS);
                                objXmlTxtWrt.WriteEndElement();
                            }
                            objXmlTxtWrt.WriteEndElement();
                        }
                        foreach (pl_008f.NewDataSet.COFINSSTRow COFINSST in imp.GetCOFINSSTRows())
                        {
                            // COFINSST is a sibling of COFINS; vBC, pCOFINS, qBCProd and vAliqProd
                            // each need a positive value, and vCOFINS is always written.
                            objXmlTxtWrt.WriteStartElement("COFINSST");
                            if (Convert.ToDecimal(COFINSST.vBC) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vBC", COFINSST.vBC);
                            }

                            if (Convert.ToDecimal(COFINSST.pCOFINS) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("pCOFINS", COFINSST.pCOFINS);
                            }

                            if (Convert.ToDecimal(COFINSST.qBCProd) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("qBCProd", COFINSST.qBCProd);
                            }

                            if (Convert.ToDecimal(COFINSST.vAliqProd) > 0.0M)
                            {
                                objXmlTxtWrt.WriteElementString("vAliqProd", COFINSST.vAliqProd);
                            }

                            objXmlTxtWrt.WriteElementString("vCOFINS", COFINSST.vCOFINS);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        //Fim tratamento COFINS

                        objXmlTxtWrt.WriteEndElement();
                    }

                    // infAdProd belongs to det and is written after all of the prod and imposto
                    // elements, only when it holds non-whitespace text.
                    if (!string.IsNullOrWhiteSpace(det.infAdProd))
                    {
                        objXmlTxtWrt.WriteElementString("infAdProd", det.infAdProd);
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag det

                //cria a tag total
                objXmlTxtWrt.WriteStartElement("total");
                // total is always written. Each ICMSTot row comes from the first total row, so an
                // invoice without a total row makes the indexer throw and the file is deleted. All
                // totals except vTotTrib are written unconditionally.
                foreach (pl_008f.NewDataSet.ICMSTotRow ICMSTot in objNFe_Dataset.infNFe[iNF].GettotalRows()[0].GetICMSTotRows())
                {
                    objXmlTxtWrt.WriteStartElement("ICMSTot");
                    objXmlTxtWrt.WriteElementString("vBC", ICMSTot.vBC);
                    objXmlTxtWrt.WriteElementString("vICMS", ICMSTot.vICMS);
                    objXmlTxtWrt.WriteElementString("vICMSDeson", ICMSTot.vICMSDeson);
                    objXmlTxtWrt.WriteElementString("vBCST", ICMSTot.vBCST);
                    objXmlTxtWrt.WriteElementString("vST", ICMSTot.vST);
                    objXmlTxtWrt.WriteElementString("vProd", ICMSTot.vProd);
                    objXmlTxtWrt.WriteElementString("vFrete", ICMSTot.vFrete);
                    objXmlTxtWrt.WriteElementString("vSeg", ICMSTot.vSeg);
                    objXmlTxtWrt.WriteElementString("vDesc", ICMSTot.vDesc);
                    objXmlTxtWrt.WriteElementString("vII", ICMSTot.vII);
                    objXmlTxtWrt.WriteElementString("vIPI", ICMSTot.vIPI);
                    objXmlTxtWrt.WriteElementString("vPIS", ICMSTot.vPIS);
                    objXmlTxtWrt.WriteElementString("vCOFINS", ICMSTot.vCOFINS);
                    objXmlTxtWrt.WriteElementString("vOutro", ICMSTot.vOutro);
                    objXmlTxtWrt.WriteElementString("vNF", ICMSTot.vNF);

                    // vTotTrib is the only optional total and is written last, only when above
                    // zero.
                    if (Convert.ToDecimal(ICMSTot.vTotTrib) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vTotTrib", ICMSTot.vTotTrib);
                    }

                    objXmlTxtWrt.WriteEndElement();
                }
                foreach (pl_008f.NewDataSet.ISSQNtotRow ISSQNtot in objNFe_Dataset.infNFe[iNF].GettotalRows()[0].GetISSQNtotRows())
                {
                    // In ISSQNtot every amount is optional and needs a positive value; dCompet is
                    // the one field always written, between vCOFINS and vDeducao.
                    objXmlTxtWrt.WriteStartElement("ISSQNtot");
                    if (Convert.ToDecimal(ISSQNtot.vServ) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vServ", ISSQNtot.vServ);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vBC) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vBC", ISSQNtot.vBC);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vISS) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vISS", ISSQNtot.vISS);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vPIS) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vPIS", ISSQNtot.vPIS);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vCOFINS) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vCOFINS", ISSQNtot.vCOFINS);
                    }
                    objXmlTxtWrt.WriteElementString("dCompet", ISSQNtot.dCompet);

                    if (Convert.ToDecimal(ISSQNtot.vDeducao) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vDeducao", ISSQNtot.vDeducao);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vOutro) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vOutro", ISSQNtot.vOutro);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vDescIncond) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vDescIncond", ISSQNtot.vDescIncond);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vDescCond) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vDescCond", ISSQNtot.vDescCond);
                    }

                    if (Convert.ToDecimal(ISSQNtot.vISSRet) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vISSRet", ISSQNtot.vISSRet);
                    }

                    // cRegTrib is a code, so it is tested for blank text rather than converted to
                    // a decimal.
                    if (!string.IsNullOrWhiteSpace(ISSQNtot.cRegTrib))
                    {
                        objXmlTxtWrt.WriteElementString("cRegTrib", ISSQNtot.cRegTrib);
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                foreach (pl_008f.NewDataSet.retTribRow retTrib in objNFe_Dataset.infNFe[iNF].GettotalRows()[0].GetretTribRows())
                {
                    // Every retTrib field is optional, so a row with all amounts at zero still
                    // produces an empty retTrib element.
                    objXmlTxtWrt.WriteStartElement("retTrib");

                    if (Convert.ToDecimal(retTrib.vRetPIS) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vRetPIS", retTrib.vRetPIS);
                    }

                    if (Convert.ToDecimal(retTrib.vRetCOFINS) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vRetCOFINS", retTrib.vRetCOFINS);
                    }

                    if (Convert.ToDecimal(retTrib.vRetCSLL) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vRetCSLL", retTrib.vRetCSLL);
                    }

                    if (Convert.ToDecimal(retTrib.vBCIRRF) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vBCIRRF", retTrib.vBCIRRF);
                    }

                    if (Convert.ToDecimal(retTrib.vIRRF) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vIRRF", retTrib.vIRRF);
                    }

                    if (Convert.ToDecimal(retTrib.vBCRetPrev) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vBCRetPrev", retTrib.vBCRetPrev);
                    }

                    if (Convert.ToDecimal(retTrib.vRetPrev) > 0.0M)
                    {
                        objXmlTxtWrt.WriteElementString("vRetPrev", retTrib.vRetPrev);
                    }
                    objXmlTxtWrt.WriteEndElement();
                }

                // Closes total after ICMSTot, ISSQNtot and retTrib, in that order.
                objXmlTxtWrt.WriteEndElement();
                //fim tag total

                //cria a tag transp
                foreach (pl_008f.NewDataSet.transpRow transp in objNFe_Dataset.infNFe[iNF].GettranspRows())
                {
                    // Each transp row becomes a transp element; modFrete is always written first,
                    // followed by transporta, retTransp, veicTransp, reboque, vagao, balsa and
                    // vol.
                    objXmlTxtWrt.WriteStartElement("transp");
                    objXmlTxtWrt.WriteElementString("modFrete", transp.modFrete);
                    foreach (pl_008f.NewDataSet.transportaRow transpor in objNFe_Dataset.infNFe[iNF].GettranspRows()[0].GettransportaRows())
                    {
                        objXmlTxtWrt.WriteStartElement("transporta");
                        // The carrier's identifier prefers CNPJ over CPF using the whitespace
                        // test, and every other carrier field is skipped when blank, so a
                        // transporta element may end up empty.
                        if (!string.IsNullOrWhiteSpace(transpor.CNPJ))
                        {
                            objXmlTxtWrt.WriteElementString("CNPJ", transpor.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(transpor.CPF))
                        {
                            objXmlTxtWrt.WriteElementString("CPF", transpor.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(transpor.xNome))
                        {
                            objXmlTxtWrt.WriteElementString("xNome", transpor.xNome);
                        }

                        if (!string.IsNullOrWhiteSpace(transpor.IE))
                        {
                            objXmlTxtWrt.WriteElementString("IE", transpor.IE);
                        }

                        if (!string.IsNullOrWhiteSpace(transpor.xEnder))
                        {
                            objXmlTxtWrt.WriteElementString("xEnder", transpor.xEnder);
                        }

                        if (!string.IsNullOrWhiteSpace(transpor.xMun))
                        {
                            objXmlTxtWrt.WriteElementString("xMun", transpor.xMun);
                        }

                        if (!string.IsNullOrWhiteSpace(transpor.UF))
                        {
                            objXmlTxtWrt.WriteElementString("UF", transpor.UF);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    foreach (pl_008f.NewDataSet.retTranspRow retTransp in objNFe_Dataset.infNFe[iNF].GettranspRows()[0].GetretTranspRows())
                    {
                        objXmlTxtWrt.WriteStartElement("retTransp");
                        // Each retTransp amount needs a value above zero, and CFOP and cMunFG need
                        // non-whitespace text; none of them is required.
                        if (Convert.ToDecimal(retTransp.vServ) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vServ", retTransp.vServ);
                        }
                        if (Convert.ToDecimal(retTransp.vBCRet) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vBCRet", retTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(retTransp.pICMSRet) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("pICMSRet", retTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(retTransp.vICMSRet) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vICMSRet", retTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(retTransp.CFOP))
                        {
                            objXmlTxtWrt.WriteElementString("CFOP", retTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(retTransp.cMunFG))
                        {
                            objXmlTxtWrt.WriteElementString("cMunFG", retTransp.cMunFG);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    foreach (pl_008f.NewDataSet.veicTranspRow veicTransp in objNFe_Dataset.infNFe[iNF].GettranspRows()[0].GetveicTranspRows())
                    {
                        // placa and UF are required for veicTransp and, below, for reboque; RNTC
                        // is written only when not blank.
                        objXmlTxtWrt.WriteStartElement("veicTransp");
                        objXmlTxtWrt.WriteElementString("placa", veicTransp.placa);
                        objXmlTxtWrt.WriteElementString("UF", veicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(veicTransp.RNTC))
                        {
                            objXmlTxtWrt.WriteElementString("RNTC", veicTransp.RNTC);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }

                    foreach (pl_008f.NewDataSet.reboqueRow reboque in objNFe_Dataset.infNFe[iNF].GettranspRows()[0].GetreboqueRows())
                    {
                        objXmlTxtWrt.WriteStartElement("reboque");
                        objXmlTxtWrt.WriteElementString("placa", reboque.placa);
                        objXmlTxtWrt.WriteElementString("UF", reboque.UF);
                        if (!string.IsNullOrWhiteSpace(reboque.RNTC))
                        {
                            objXmlTxtWrt.WriteElementString("RNTC", reboque.RNTC);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    // vagao and balsa are single optional values of the transp row, written after
                    // the reboque elements and before vol.
                    if (!string.IsNullOrWhiteSpace(transp.vagao))
                    {
                        objXmlTxtWrt.WriteElementString("vagao", transp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(transp.balsa))
                    {
                        objXmlTxtWrt.WriteElementString("balsa", transp.balsa);
                    }
                    foreach (pl_008f.NewDataSet.volRow vol in objNFe_Dataset.infNFe[iNF].GettranspRows()[0].GetvolRows())
                    {
                        // In vol, the numeric fields qVol, pesoL and pesoB need values above zero,
                        // the text fields esp, marca and nVol need non-whitespace text, and the
                        // lacres come last.
                        objXmlTxtWrt.WriteStartElement("vol");
                        if (Convert.ToDecimal(vol.qVol) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("qVol", vol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.esp))
                        {
                            objXmlTxtWrt.WriteElementString("esp", vol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.marca))
                        {
                            objXmlTxtWrt.WriteElementString("marca", vol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.nVol))
                        {
                            objXmlTxtWrt.WriteElementString("nVol", vol.nVol);
                        }
                        if (Convert.ToDecimal(vol.pesoL) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("pesoL", vol.pesoL);
                        }
                        if (Convert.ToDecimal(vol.pesoB) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("pesoB", vol.pesoB);
                        }
                        foreach (pl_008f.NewDataSet.lacresRow lacres in vol.GetlacresRows())
                        {
                            // Each seal row becomes its own lacres element holding one nLacre.
                            objXmlTxtWrt.WriteStartElement("lacres");
                            objXmlTxtWrt.WriteElementString("nLacre", lacres.nLacre);
                            objXmlTxtWrt.WriteEndElement();
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag transp

                //cria a tag cobr
                foreach (pl_008f.NewDataSet.cobrRow cobr in objNFe_Dataset.infNFe[iNF].GetcobrRows())
                {
                    // Each cobr row becomes a cobr element holding all of its fat elements first,
                    // then all of its dup elements.
                    objXmlTxtWrt.WriteStartElement("cobr");

                    foreach (pl_008f.NewDataSet.fatRow fat in cobr.GetfatRows())
                    {
                        objXmlTxtWrt.WriteStartElement("fat");
                        // Every fat field is optional: nFat needs non-whitespace text and vOrig,
                        // vDesc and vLiq need values above zero, so fat can be written empty.
                        if (!string.IsNullOrWhiteSpace(fat.nFat))
                        {
                            objXmlTxtWrt.WriteElementString("nFat", fat.nFat);
                        }
                        if (Convert.ToDecimal(fat.vOrig) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vOrig", fat.vOrig);
                        }
                        if (Convert.ToDecimal(fat.vDesc) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vDesc", fat.vDesc);
                        }
                        if (Convert.ToDecimal(fat.vLiq) > 0.0M)
                        {
                            objXmlTxtWrt.WriteElementString("vLiq", fat.vLiq);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    foreach (pl_008f.NewDataSet.dupRow dup in cobr.GetdupRows())
                    {
                        objXmlTxtWrt.WriteStartElement("dup");
                        if (!string.IsNullOrWhiteSpace(dup.nDup))
                        {
                            objXmlTxtWrt.WriteElementString("nDup", dup.nDup);
                        }
                        if (!string.IsNullOrWhiteSpace(dup.dVenc))
                        {
                            objXmlTxtWrt.WriteElementString("dVenc", dup.dVenc);
                        }
                        // vDup is always written, while nDup and dVenc before it are skipped when
                        // blank.
                        objXmlTxtWrt.WriteElementString("vDup", dup.vDup);
                        objXmlTxtWrt.WriteEndElement();
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //fim tag cobr

                //Grupo de Formas de Pagamento
                foreach (pl_008f.NewDataSet.pagRow pag in objNFe_Dataset.infNFe[iNF].GetpagRows())
                {
                    // Each payment row writes tPag and vPag unconditionally, one pag element per
                    // row.
                    objXmlTxtWrt.WriteStartElement("pag");
                    objXmlTxtWrt.WriteElementString("tPag", pag.tPag);
                    objXmlTxtWrt.WriteElementString("vPag", pag.vPag);
                    objXmlTxtWrt.WriteEndElement();
                }
                //Fim "Grupo de Formas de Pagamento"

                //Tratamento das informações adicionais
                foreach (pl_008f.NewDataSet.infAdicRow infAdic in objNFe_Dataset.infNFe[iNF].GetinfAdicRows())
                {
                    // infAdFisco and infCpl are optional texts, followed by any number of obsCont
                    // elements.
                    objXmlTxtWrt.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(infAdic.infAdFisco))
                    {
                        objXmlTxtWrt.WriteElementString("infAdFisco", infAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(infAdic.infCpl))
                    {
                        objXmlTxtWrt.WriteElementString("infCpl", infAdic.infCpl);
                    }
                    foreach (pl_008f.NewDataSet.obsContRow obsCont in infAdic.GetobsContRows())
                    {
                        objXmlTxtWrt.WriteStartElement("obsCont");
                        // Both obsCont fields are optional, so a row with neither still produces
                        // an empty obsCont element.
                        if (!string.IsNullOrWhiteSpace(obsCont.xCampo))
                        {
                            objXmlTxtWrt.WriteElementString("xCampo", obsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(obsCont.xTexto))
                        {
                            objXmlTxtWrt.WriteElementString("xTexto", obsCont.xTexto);
                        }
                        objXmlTxtWrt.WriteEndElement();
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //Fim tratamento da informações adicionais

                //Grupo exportação
                foreach (pl_008f.NewDataSet.exportaRow exporta in objNFe_Dataset.infNFe[iNF].GetexportaRows())
                {
                    // UFSaidaPais and xLocExporta are required for each exporta row; xLocDespacho
                    // is written only when not blank.
                    objXmlTxtWrt.WriteStartElement("exporta");
                    objXmlTxtWrt.WriteElementString("UFSaidaPais", exporta.UFSaidaPais);
                    objXmlTxtWrt.WriteElementString("xLocExporta", exporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(exporta.xLocDespacho))
                    {
                        objXmlTxtWrt.WriteElementString("xLocDespacho", exporta.xLocDespacho);
                    }
                    objXmlTxtWrt.WriteEndElement();
                }
                //Fim "Grupo Exportação"

                //Grupo de Compras Governamentais
                foreach (pl_008f.NewDataSet.compraRow compra in objNFe_Dataset.infNFe[iNF].GetcompraRows())
                {
                    // Each compra row writes xNEmp, xPed and xCont only when each holds
                    // non-whitespace text, so the element can be empty.
                    objXmlTxtWrt.WriteStartElement("compra");
                    
                    if (!string.IsNullOrWhiteSpace(compra.xNEmp))
                    {
                        objXmlTxtWrt.WriteElementString("xNEmp", compra.xNEmp);
                    }

                    if (!string.IsNullOrWhiteSpace(compra.xPed))
                    {
                        objXmlTxtWrt.WriteElementString("xPed", compra.xPed);
                    }

                    if (!string.IsNullOrWhiteSpace(compra.xCont))
                    {
                        objXmlTxtWrt.WriteElementString("xCont", compra.xCont);
                    }

                    objXmlTxtWrt.WriteEndElement();
                }
                //Fim "Grupo Compras Governamentais"

                objXmlTxtWrt.WriteEndElement();
                //fim tag infNFe
            }

            // Closes the NFe root with an explicit end tag, so the root is written as a start and
            // end pair even when no invoice was written.
            objXmlTxtWrt.WriteFullEndElement();

            }
            catch
            {
                // Closes the writer first so that the file handle is released before the delete;
                // otherwise the open handle could make the delete fail.
                objXmlTxtWrt.Close();
                // Deletes the partly written file so that a failed run never leaves a truncated
                // XML at sFile_Path.
                System.IO.File.Delete(sFile_Path);
                // The bare throw passes on the original exception with its stack trace intact, so
                // the caller sees the real cause instead of a false result.
                throw;
            }
            // Closing flushes the buffered output to disk and releases the file; the data is
            // complete on disk only after this call.
            objXmlTxtWrt.Close();
            objXmlTxtWrt = null;

            // Reached only when every invoice was written without an exception.
            return true;
        }
    }
}
