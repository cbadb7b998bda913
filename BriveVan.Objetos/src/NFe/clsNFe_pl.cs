/*
 * Writes the invoice data held in a filled NewDataSet to an NFe XML file at the given path, using
 * a single XmlTextWriter. For each infNFe row it walks the child rows in a fixed sequence: ide,
 * emit, dest, retirada, entrega, autXML, the det items with prod and imposto, total, transp, cobr,
 * pag, infAdic, exporta, compra and infRespTec. Each column becomes an element, so the order of
 * the write calls is the order of elements in the file. Optional data is dropped either by
 * blank-text checks or by parsing numeric text with Convert.ToDecimal and comparing it with zero,
 * and several fields are written or dropped together as a group. The writer is closed in a finally
 * block, but exceptions are not caught at method level, so the caller sees them and a partly
 * written file can remain on disk.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns true whenever it finishes and has no path that returns false. Any failure, such
        /// as a missing mandatory row, unparsable numeric text or an I/O error, reaches the caller
        /// as an exception instead. The dataset is only read here. Rows reached through [0] (ide,
        /// emit, enderEmit and total) must exist, otherwise the index throws partway through the
        /// file.
        /// </summary>
        public bool Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // Constructing the writer on a path creates the file, replacing any existing one,
            // before a single row has been read. A failure later on therefore still leaves a file
            // behind. The encoding passed here is also the one named in the XML declaration
            // written next.
            var oXMLwriter = new XmlTextWriter(sFile_Path, Encoding.UTF8);

            // There is only a try/finally and no catch, so every exception escapes to the caller
            // after the writer has been closed.
            try
            {
            // Writes the XML declaration. It must be the first output, before any element is
            // started.
            oXMLwriter.WriteStartDocument();
            // Indentation applies to everything written after this call. It changes only the
            // whitespace between elements, not which elements or values appear.
            oXMLwriter.Formatting = Formatting.Indented;
            // A single NFe root wraps all infNFe elements produced by the loop below. It stays
            // open until WriteFullEndElement at the end of the try block.
            oXMLwriter.WriteStartElement("NFe");
            // The default namespace is written as a literal xmlns attribute. The child elements,
            // which are written without a namespace argument, therefore appear unprefixed under
            // this declaration in the text.
            oXMLwriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            // Produces one infNFe element per infNFe row, in row order, all inside the same NFe
            // root. With zero rows the root is written empty.
            foreach (NewDataSet.infNFeRow oNFe in objNFe_Dataset.infNFe)
            {
                oXMLwriter.WriteStartElement("infNFe");
                // Attributes can only be written directly after WriteStartElement, so versao and
                // Id must come before the first child element. Both go through ToString(),
                // whatever the column type.
                oXMLwriter.WriteAttributeString("versao", oNFe.versao.ToString());
                oXMLwriter.WriteAttributeString("Id", oNFe.Id.ToString());

                // The ide element opened here stays open until the NFref loop has finished, so
                // every NFref element ends up inside ide.
                oXMLwriter.WriteStartElement("ide");

                #region ide

                // Every ide value is read from the first ide row only, through ToString(), so
                // non-string columns are written in their default text form. Any further ide rows
                // never reach the file, and an infNFe row with no ide row throws on this index.
                oXMLwriter.WriteElementString("cUF", oNFe.GetideRows()[0].cUF.ToString());
                oXMLwriter.WriteElementString("cNF", oNFe.GetideRows()[0].cNF.ToString());
                oXMLwriter.WriteElementString("natOp", oNFe.GetideRows()[0].natOp.ToString());
                oXMLwriter.WriteElementString("mod", oNFe.GetideRows()[0].mod.ToString());
                oXMLwriter.WriteElementString("serie", oNFe.GetideRows()[0].serie.ToString());
                oXMLwriter.WriteElementString("nNF", oNFe.GetideRows()[0].nNF.ToString());
                // dhEmi is always written, while the dhSaiEnt value that follows is optional.
                oXMLwriter.WriteElementString("dhEmi", oNFe.GetideRows()[0].dhEmi.ToString());
                // Reading dhSaiEnt sits inside the try, so an exception from its getter is
                // swallowed and the element is left out. The argument is evaluated before
                // WriteElementString runs, so a throw leaves no half-written element. An empty
                // text value is also left out by the check.
                try
                {
                    if (oNFe.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                        oXMLwriter.WriteElementString("dhSaiEnt", oNFe.GetideRows()[0].dhSaiEnt.ToString());
                }
                catch
                {
                }

                // From tpNF through verProc every value is written unconditionally, empty or not,
                // always in this order.
                oXMLwriter.WriteElementString("tpNF", oNFe.GetideRows()[0].tpNF.ToString());
                oXMLwriter.WriteElementString("idDest", oNFe.GetideRows()[0].idDest.ToString());
                oXMLwriter.WriteElementString("cMunFG", oNFe.GetideRows()[0].cMunFG.ToString());
                oXMLwriter.WriteElementString("tpImp", oNFe.GetideRows()[0].tpImp.ToString());
                oXMLwriter.WriteElementString("tpEmis", oNFe.GetideRows()[0].tpEmis.ToString());
                oXMLwriter.WriteElementString("cDV", oNFe.GetideRows()[0].cDV.ToString());
                oXMLwriter.WriteElementString("tpAmb", oNFe.GetideRows()[0].tpAmb.ToString());
                oXMLwriter.WriteElementString("finNFe", oNFe.GetideRows()[0].finNFe.ToString());
                oXMLwriter.WriteElementString("indFinal", oNFe.GetideRows()[0].indFinal.ToString());
                oXMLwriter.WriteElementString("indPres", oNFe.GetideRows()[0].indPres.ToString());
                oXMLwriter.WriteElementString("procEmi", oNFe.GetideRows()[0].procEmi.ToString());
                oXMLwriter.WriteElementString("verProc", oNFe.GetideRows()[0].verProc.ToString());
                // dhCont and xJust are written only when their text is not empty. Unlike dhSaiEnt
                // they are not wrapped in a try, so a throwing getter here ends the whole file.
                if (oNFe.GetideRows()[0].dhCont.ToString() != string.Empty)
                    oXMLwriter.WriteElementString("dhCont", oNFe.GetideRows()[0].dhCont.ToString());
                if (oNFe.GetideRows()[0].xJust.ToString() != string.Empty)
                    oXMLwriter.WriteElementString("xJust", oNFe.GetideRows()[0].xJust.ToString());

                // Each NFref row of the first ide row becomes one NFref element. Its content comes
                // from four sources written in this order: a key reference, then refNF, refNFP and
                // refECF child rows. Nothing limits one NFref to a single kind, so rows of several
                // kinds all go into the same element.
                foreach (NewDataSet.NFrefRow oNFref in oNFe.GetideRows()[0].GetNFrefRows())
                {
                    oXMLwriter.WriteStartElement("NFref");
                    // refNFe takes precedence over refCTe, so at most one key element is written.
                    // If refNFe is "35..." and refCTe is also filled, only refNFe appears. If both
                    // are blank or only whitespace, neither appears and the NFref holds only
                    // child-row elements, or nothing at all.
                    if (!string.IsNullOrWhiteSpace(oNFref.refNFe) || !string.IsNullOrWhiteSpace(oNFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(oNFref.refNFe))
                        {
                            oXMLwriter.WriteElementString("refNFe", oNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(oNFref.refCTe))
                        {
                            oXMLwriter.WriteElementString("refCTe", oNFref.refCTe);
                        }
                    }

                    // Each refNF child row becomes a refNF element with six children. Apart from
                    // mod, all of them are copied from the row without any emptiness check.
                    foreach (NewDataSet.refNFRow oNfrefR in oNFref.GetrefNFRows())
                    {
                        oXMLwriter.WriteStartElement("refNF");
                        oXMLwriter.WriteElementString("cUF", oNfrefR.cUF);
                        oXMLwriter.WriteElementString("AAMM", oNfrefR.AAMM);
                        oXMLwriter.WriteElementString("CNPJ", oNfrefR.CNPJ);
                        // mod is written as the fixed literal "01" and is not read from the row,
                        // so every refNF element carries that same value.
                        oXMLwriter.WriteElementString("mod", "01");
                        oXMLwriter.WriteElementString("serie", oNfrefR.serie);
                        oXMLwriter.WriteElementString("nNF", oNfrefR.nNF);
                        oXMLwriter.WriteEndElement();

                    }

                    // Each refNFP child row becomes a refNFP element. Its children are cUF, AAMM,
                    // one identifier, then IE, mod, serie and nNF.
                    foreach (NewDataSet.refNFPRow oNfrefR in oNFref.GetrefNFPRows())
                    {
                        oXMLwriter.WriteStartElement("refNFP");
                        oXMLwriter.WriteElementString("cUF", oNfrefR.cUF);
                        oXMLwriter.WriteElementString("AAMM", oNfrefR.AAMM);
                        // CPF wins over CNPJ when both are filled. When both are blank, no
                        // identifier is written and IE follows AAMM directly.
                        if (!string.IsNullOrWhiteSpace(oNfrefR.CPF))
                        {
                            oXMLwriter.WriteElementString("CPF", oNfrefR.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(oNfrefR.CNPJ))
                        {
                            oXMLwriter.WriteElementString("CNPJ", oNfrefR.CNPJ);
                        }
                        oXMLwriter.WriteElementString("IE", oNfrefR.IE);
                        oXMLwriter.WriteElementString("mod", oNfrefR.mod);
                        oXMLwriter.WriteElementString("serie", oNfrefR.serie);
                        oXMLwriter.WriteElementString("nNF", oNfrefR.nNF);
                        oXMLwriter.WriteEndElement();

                    }

                    // Each refECF child row gives mod, nECF and nCOO, all written without checks.
                    foreach (NewDataSet.refECFRow oNfrefR in oNFref.GetrefECFRows())
                    {
                        oXMLwriter.WriteStartElement("refECF");
                        oXMLwriter.WriteElementString("mod", oNfrefR.mod);
                        oXMLwriter.WriteElementString("nECF", oNfrefR.nECF);
                        oXMLwriter.WriteElementString("nCOO", oNfrefR.nCOO);
                        oXMLwriter.WriteEndElement();

                    }
                    // Closes the NFref element. It must come after the three child loops so that
                    // their elements nest inside it.
                    oXMLwriter.WriteEndElement();


                }

                oXMLwriter.WriteEndElement(); // end de ide

                #endregion

                // emit is mandatory in this code. Every value below comes from the first emit row,
                // and a missing row throws on the [0] index.
                oXMLwriter.WriteStartElement("emit");

                #region emit

                // CNPJ is preferred over CPF. The test is inequality with string.Empty, so a value
                // of only spaces counts as present here, unlike the IsNullOrWhiteSpace tests used
                // elsewhere. If both are empty, neither is written.
                if (oNFe.GetemitRows()[0].CNPJ != string.Empty)
                    oXMLwriter.WriteElementString("CNPJ", oNFe.GetemitRows()[0].CNPJ);
                else if (oNFe.GetemitRows()[0].CPF != string.Empty)
                    oXMLwriter.WriteElementString("CPF", oNFe.GetemitRows()[0].CPF);

                // xNome and xFant are written even when empty, which produces empty elements.
                oXMLwriter.WriteElementString("xNome", oNFe.GetemitRows()[0].xNome);
                oXMLwriter.WriteElementString("xFant", oNFe.GetemitRows()[0].xFant);

                // enderEmit reads the first enderEmit row of the first emit row. xLgr, nro,
                // xBairro, cMun, xMun, UF and CEP are always written, while xCpl, cPais, xPais and
                // fone each depend on their own blank check.
                oXMLwriter.WriteStartElement("enderEmit");
                oXMLwriter.WriteElementString("xLgr", oNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                oXMLwriter.WriteElementString("nro", oNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(oNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                    oXMLwriter.WriteElementString("xCpl", oNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                oXMLwriter.WriteElementString("xBairro", oNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                oXMLwriter.WriteElementString("cMun", oNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                oXMLwriter.WriteElementString("xMun", oNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                oXMLwriter.WriteElementString("UF", oNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                oXMLwriter.WriteElementString("CEP", oNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);

                // cPais and xPais are tested separately, so either one can appear without the
                // other. Compare entrega, where cPais depends on xPais.
                if (!string.IsNullOrWhiteSpace(oNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                    oXMLwriter.WriteElementString("cPais", oNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);

                if (!string.IsNullOrWhiteSpace(oNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                    oXMLwriter.WriteElementString("xPais", oNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);

                if (!string.IsNullOrWhiteSpace(oNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                    oXMLwriter.WriteElementString("fone", oNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);

                // Closes enderEmit before IE, so IE and the values after it are children of emit,
                // not of the address.
                oXMLwriter.WriteEndElement();

                // IE is always written, even when empty.
                oXMLwriter.WriteElementString("IE", oNFe.GetemitRows()[0].IE);

                // IEST is written inside a try that swallows any exception from reading it, in
                // which case the element is skipped. If the getter returns empty text, an empty
                // IEST element is still written, because there is no emptiness check.
                try
                {
                    oXMLwriter.WriteElementString("IEST", oNFe.GetemitRows()[0].IEST);
                }
                catch
                {
                }
                // IM controls CNAE: CNAE is written only together with IM, and then without its
                // own check. With IM "123" and CNAE "", both elements are written and CNAE is
                // empty. With IM "", neither is written, whatever CNAE holds.
                if (oNFe.GetemitRows()[0].IM != string.Empty)
                {
                    oXMLwriter.WriteElementString("IM", oNFe.GetemitRows()[0].IM);
                    oXMLwriter.WriteElementString("CNAE", oNFe.GetemitRows()[0].CNAE);
                }

                // CRT is always the last child of emit.
                oXMLwriter.WriteElementString("CRT", oNFe.GetemitRows()[0].CRT);



                oXMLwriter.WriteEndElement();

                #endregion

                // dest is optional. The element is written only when the infNFe row has at least
                // one dest row, counted with LINQ Count() over the returned rows. Only the first
                // dest row is used.
                if (oNFe.GetdestRows().Count() > 0)
                {
                    oXMLwriter.WriteStartElement("dest");

                    #region dest
                    // The identifier is chosen in this order: a non-blank idEstrangeiro, then
                    // CNPJ, then CPF. If all three are blank, the last else still writes
                    // idEstrangeiro with its blank value, so exactly one identifier element always
                    // appears.
                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].idEstrangeiro))
                        oXMLwriter.WriteElementString("idEstrangeiro", oNFe.GetdestRows()[0].idEstrangeiro);
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].CNPJ))
                            oXMLwriter.WriteElementString("CNPJ", oNFe.GetdestRows()[0].CNPJ);
                        else if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].CPF))
                            oXMLwriter.WriteElementString("CPF", oNFe.GetdestRows()[0].CPF);
                        else
                            oXMLwriter.WriteElementString("idEstrangeiro", oNFe.GetdestRows()[0].idEstrangeiro);
                    }


                    // xNome is written only when it is not blank.
                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].xNome))
                        oXMLwriter.WriteElementString("xNome", oNFe.GetdestRows()[0].xNome);

                    // enderDest is written only when the dest row has address rows, and only the
                    // first of them is used. Unlike enderEmit, CEP here is optional as well as
                    // xCpl, cPais, xPais and fone.
                    if (oNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        oXMLwriter.WriteStartElement("enderDest");
                        oXMLwriter.WriteElementString("xLgr", oNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        oXMLwriter.WriteElementString("nro", oNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                            oXMLwriter.WriteElementString("xCpl", oNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        oXMLwriter.WriteElementString("xBairro", oNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        oXMLwriter.WriteElementString("cMun", oNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        oXMLwriter.WriteElementString("xMun", oNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        oXMLwriter.WriteElementString("UF", oNFe.GetdestRows()[0].GetenderDestRows()[0].UF);

                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                            oXMLwriter.WriteElementString("CEP", oNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);

                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                            oXMLwriter.WriteElementString("cPais", oNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);

                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                            oXMLwriter.WriteElementString("xPais", oNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);

                        if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                            oXMLwriter.WriteElementString("fone", oNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        oXMLwriter.WriteEndElement();
                    }

                    // indIEDest is always written. IE, ISUF, IM and email then follow, each only
                    // if not blank, in that order.
                    oXMLwriter.WriteElementString("indIEDest", oNFe.GetdestRows()[0].indIEDest);

                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].IE))
                        oXMLwriter.WriteElementString("IE", oNFe.GetdestRows()[0].IE);

                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].ISUF))
                        oXMLwriter.WriteElementString("ISUF", oNFe.GetdestRows()[0].ISUF);

                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].IM))
                        oXMLwriter.WriteElementString("IM", oNFe.GetdestRows()[0].IM);

                    if (!string.IsNullOrWhiteSpace(oNFe.GetdestRows()[0].email))
                        oXMLwriter.WriteElementString("email", oNFe.GetdestRows()[0].email);

                    #endregion

                    oXMLwriter.WriteEndElement();
                }

                // Every retirada row gives its own retirada element. CNPJ is preferred over CPF
                // using the same string.Empty test as emit, so text made only of spaces counts as
                // present.
                foreach (NewDataSet.retiradaRow oRetiradaRow in oNFe.GetretiradaRows())
                {
                    oXMLwriter.WriteStartElement("retirada");
                    #region retirada
                    if (oRetiradaRow.CNPJ != string.Empty)
                        oXMLwriter.WriteElementString("CNPJ", oRetiradaRow.CNPJ);
                    else if (oRetiradaRow.CPF != string.Empty)
                        oXMLwriter.WriteElementString("CPF", oRetiradaRow.CPF);

                    // The address fields are always written, except xCpl, which depends on a blank
                    // check.
                    oXMLwriter.WriteElementString("xLgr", oRetiradaRow.xLgr);
                    oXMLwriter.WriteElementString("nro", oRetiradaRow.nro);
                    if (!string.IsNullOrWhiteSpace(oRetiradaRow.xCpl))
                        oXMLwriter.WriteElementString("xCpl", oRetiradaRow.xCpl);
                    oXMLwriter.WriteElementString("xBairro", oRetiradaRow.xBairro);
                    oXMLwriter.WriteElementString("cMun", oRetiradaRow.cMun);
                    oXMLwriter.WriteElementString("xMun", oRetiradaRow.xMun);
                    oXMLwriter.WriteElementString("UF", oRetiradaRow.UF);

                    #endregion
                    oXMLwriter.WriteEndElement();
                }

                // Every entrega row gives an entrega element. The identifier rule is the same as
                // for retirada, followed by an optional xNome.
                foreach (NewDataSet.entregaRow oEntregaRow in oNFe.GetentregaRows())
                {
                    oXMLwriter.WriteStartElement("entrega");
                    #region entrega
                    if (oEntregaRow.CNPJ != string.Empty)
                        oXMLwriter.WriteElementString("CNPJ", oEntregaRow.CNPJ);
                    else if (oEntregaRow.CPF != string.Empty)
                        oXMLwriter.WriteElementString("CPF", oEntregaRow.CPF);


                    if (!string.IsNullOrWhiteSpace(oEntregaRow.xNome))
                        oXMLwriter.WriteElementString("xNome", oEntregaRow.xNome);


                    // xLgr, nro, xBairro, cMun, xMun and UF are always written. CEP, fone, email
                    // and IE are each optional.
                    oXMLwriter.WriteElementString("xLgr", oEntregaRow.xLgr);
                    oXMLwriter.WriteElementString("nro", oEntregaRow.nro);
                    if (!string.IsNullOrWhiteSpace(oEntregaRow.xCpl))
                        oXMLwriter.WriteElementString("xCpl", oEntregaRow.xCpl);
                    oXMLwriter.WriteElementString("xBairro", oEntregaRow.xBairro);
                    oXMLwriter.WriteElementString("cMun", oEntregaRow.cMun);
                    oXMLwriter.WriteElementString("xMun", oEntregaRow.xMun);
                    oXMLwriter.WriteElementString("UF", oEntregaRow.UF);

                    if (!string.IsNullOrWhiteSpace(oEntregaRow.CEP))
                        oXMLwriter.WriteElementString("CEP", oEntregaRow.CEP);

                    // cPais depends on xPais: both are written when xPais is not blank, and then
                    // cPais is written even if it is empty. When xPais is blank, cPais is dropped
                    // whatever its value.
                    if (!string.IsNullOrWhiteSpace(oEntregaRow.xPais))
                    {
                        oXMLwriter.WriteElementString("cPais", oEntregaRow.cPais);
                        oXMLwriter.WriteElementString("xPais", oEntregaRow.xPais);
                    }
                    if (!string.IsNullOrWhiteSpace(oEntregaRow.fone))
                        oXMLwriter.WriteElementString("fone", oEntregaRow.fone);

                    if (!string.IsNullOrWhiteSpace(oEntregaRow.email))
                        oXMLwriter.WriteElementString("email", oEntregaRow.email);

                    if (!string.IsNullOrWhiteSpace(oEntregaRow.IE))
                        oXMLwriter.WriteElementString("IE", oEntregaRow.IE);


                    #endregion
                    oXMLwriter.WriteEndElement();
                }

                // Each autXML row becomes an autXML element holding CNPJ or, failing that, CPF. If
                // both are empty strings, the autXML element is written with no children.
                foreach (NewDataSet.autXMLRow oautXMLRow in oNFe.GetautXMLRows())
                {
                    oXMLwriter.WriteStartElement("autXML");
                    #region autXML
                    if (oautXMLRow.CNPJ != string.Empty)
                        oXMLwriter.WriteElementString("CNPJ", oautXMLRow.CNPJ);
                    else if (oautXMLRow.CPF != string.Empty)
                        oXMLwriter.WriteElementString("CPF", oautXMLRow.CPF);


                    #endregion
                    oXMLwriter.WriteEndElement();
                }

                // Each det row becomes one det element. nItem is copied verbatim into the
                // attribute, and det elements follow row order, not the numeric value of nItem.
                foreach (NewDataSet.detRow oDetRow in oNFe.GetdetRows())
                {
                    oXMLwriter.WriteStartElement("det");
                    // The attribute must be written right after WriteStartElement, before the prod
                    // children begin.
                    oXMLwriter.WriteAttributeString("nItem", oDetRow.nItem);
                    #region Det
                    // Each prod row becomes a prod element that stays open until after its DI,
                    // detExport and comb children and the xPed, nItemPed and nFCI fields.
                    foreach (NewDataSet.prodRow oProdRow in oDetRow.GetprodRows())
                    {
                        oXMLwriter.WriteStartElement("prod");
                        #region Prod
                        // cProd, cEAN, xProd and NCM are always written. The optional NVE follows
                        // them.
                        oXMLwriter.WriteElementString("cProd", oProdRow.cProd);
                        oXMLwriter.WriteElementString("cEAN", oProdRow.cEAN);
                        oXMLwriter.WriteElementString("xProd", oProdRow.xProd);
                        oXMLwriter.WriteElementString("NCM", oProdRow.NCM);

                        if (!string.IsNullOrWhiteSpace(oProdRow.NVE))
                            oXMLwriter.WriteElementString("NVE", oProdRow.NVE);

                        // indEscala and CNPJFab are only looked at when CEST is not blank. If CEST
                        // is blank, both are dropped even when they hold values.
                        if (!string.IsNullOrWhiteSpace(oProdRow.CEST))
                        {
                            oXMLwriter.WriteElementString("CEST", oProdRow.CEST);
                            if (!string.IsNullOrWhiteSpace(oProdRow.indEscala))
                                oXMLwriter.WriteElementString("indEscala", oProdRow.indEscala);
                            if (!string.IsNullOrWhiteSpace(oProdRow.CNPJFab))
                                oXMLwriter.WriteElementString("CNPJFab", oProdRow.CNPJFab);
                        }

                        if (!string.IsNullOrWhiteSpace(oProdRow.cBenef))
                            oXMLwriter.WriteElementString("cBenef", oProdRow.cBenef);

                        if (!string.IsNullOrWhiteSpace(oProdRow.EXTIPI))
                            oXMLwriter.WriteElementString("EXTIPI", oProdRow.EXTIPI);

                        // CFOP through vUnTrib are always written, exactly in this order.
                        oXMLwriter.WriteElementString("CFOP", oProdRow.CFOP);
                        oXMLwriter.WriteElementString("uCom", oProdRow.uCom);
                        oXMLwriter.WriteElementString("qCom", oProdRow.qCom);
                        oXMLwriter.WriteElementString("vUnCom", oProdRow.vUnCom);
                        oXMLwriter.WriteElementString("vProd", oProdRow.vProd);
                        oXMLwriter.WriteElementString("cEANTrib", oProdRow.cEANTrib);
                        oXMLwriter.WriteElementString("uTrib", oProdRow.uTrib);
                        oXMLwriter.WriteElementString("qTrib", oProdRow.qTrib);
                        oXMLwriter.WriteElementString("vUnTrib", oProdRow.vUnTrib);

                        // Numeric fields are held as text and parsed with Convert.ToDecimal using
                        // the current culture. A null value converts to 0 and is left out, while
                        // empty or non-numeric text throws FormatException and ends the whole
                        // file. Only values above zero are written, so "12.50" is written, while
                        // "0.00" or a negative value is dropped.
                        if (Convert.ToDecimal(oProdRow.vFrete) > 0.00M)
                            oXMLwriter.WriteElementString("vFrete", oProdRow.vFrete);
                        if (Convert.ToDecimal(oProdRow.vSeg) > 0.00M)
                            oXMLwriter.WriteElementString("vSeg", oProdRow.vSeg);
                        if (Convert.ToDecimal(oProdRow.vDesc) > 0.00M)
                            oXMLwriter.WriteElementString("vDesc", oProdRow.vDesc);
                        if (Convert.ToDecimal(oProdRow.vOutro) > 0.00M)
                            oXMLwriter.WriteElementString("vOutro", oProdRow.vOutro);
                        // indTot is always written, after the optional value fields.
                        oXMLwriter.WriteElementString("indTot", oProdRow.indTot);

                        #region DI
                        // Each DI row becomes a DI element inside prod. Its adi children are
                        // nested before the DI element is closed.
                        foreach (NewDataSet.DIRow oDIRow in oProdRow.GetDIRows())
                        {
                            oXMLwriter.WriteStartElement("DI");
                            oXMLwriter.WriteElementString("nDI", oDIRow.nDI);
                            oXMLwriter.WriteElementString("dDI", oDIRow.dDI);
                            oXMLwriter.WriteElementString("xLocDesemb", oDIRow.xLocDesemb);
                            oXMLwriter.WriteElementString("UFDesemb", oDIRow.UFDesemb);
                            oXMLwriter.WriteElementString("dDesemb", oDIRow.dDesemb);
                            oXMLwriter.WriteElementString("tpViaTransp", oDIRow.tpViaTransp);
                            // vAFRMM is written only when it is above zero. tpIntermedio is always
                            // written after it.
                            if (Convert.ToDecimal(oDIRow.vAFRMM) > 0.00M)
                                oXMLwriter.WriteElementString("vAFRMM", oDIRow.vAFRMM);
                            oXMLwriter.WriteElementString("tpIntermedio", oDIRow.tpIntermedio);

                            // CNPJ and UFTerceiro are each optional. cExportador is always written
                            // and comes last before the adi children.
                            if (!string.IsNullOrWhiteSpace(oDIRow.CNPJ))
                                oXMLwriter.WriteElementString("CNPJ", oDIRow.CNPJ);

                            if (!string.IsNullOrWhiteSpace(oDIRow.UFTerceiro))
                                oXMLwriter.WriteElementString("UFTerceiro", oDIRow.UFTerceiro);

                            oXMLwriter.WriteElementString("cExportador", oDIRow.cExportador);

                            #region Adi
                            // adi elements must be written inside the still-open DI element, so
                            // they come after cExportador and before DI is closed.
                            foreach (NewDataSet.adiRow oAdiRow in oDIRow.GetadiRows())
                            {
                                oXMLwriter.WriteStartElement("adi");

                                oXMLwriter.WriteElementString("nAdicao", oAdiRow.nAdicao);
                                oXMLwriter.WriteElementString("nSeqAdic", oAdiRow.nSeqAdic);
                                oXMLwriter.WriteElementString("cFabricante", oAdiRow.cFabricante);
                                // vDescDI appears only when it is above zero, and nDraw only when
                                // it is not blank. nAdicao, nSeqAdic and cFabricante are always
                                // written.
                                if (Convert.ToDecimal(oAdiRow.vDescDI) > 0.00M)
                                    oXMLwriter.WriteElementString("vDescDI", oAdiRow.vDescDI);
                                if (!string.IsNullOrWhiteSpace(oAdiRow.nDraw))
                                    oXMLwriter.WriteElementString("nDraw", oAdiRow.nDraw);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region detExport
                        // Each detExport row gives a detExport element with an optional nDraw
                        // followed by its nested exportInd elements.
                        foreach (NewDataSet.detExportRow oDetExportRow in oProdRow.GetdetExportRows())
                        {
                            oXMLwriter.WriteStartElement("detExport");

                            if (!string.IsNullOrWhiteSpace(oDetExportRow.nDraw))
                                oXMLwriter.WriteElementString("nDraw", oDetExportRow.nDraw);

                            #region exportInd
                            // exportInd writes nRE, chNFe and qExport with no checks, inside the
                            // open detExport element.
                            foreach (NewDataSet.exportIndRow oExportIndRow in oDetExportRow.GetexportIndRows())
                            {
                                oXMLwriter.WriteStartElement("exportInd");
                                oXMLwriter.WriteElementString("nRE", oExportIndRow.nRE);
                                oXMLwriter.WriteElementString("chNFe", oExportIndRow.chNFe);
                                oXMLwriter.WriteElementString("qExport", oExportIndRow.qExport);
                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        // xPed, nItemPed and nFCI come after the DI and detExport blocks and
                        // before comb. Each is written only when it is not blank.
                        if (!string.IsNullOrWhiteSpace(oProdRow.xPed))
                            oXMLwriter.WriteElementString("xPed", oProdRow.xPed);

                        if (!string.IsNullOrWhiteSpace(oProdRow.nItemPed))
                            oXMLwriter.WriteElementString("nItemPed", oProdRow.nItemPed);

                        if (!string.IsNullOrWhiteSpace(oProdRow.nFCI))
                            oXMLwriter.WriteElementString("nFCI", oProdRow.nFCI);


                        #region comb
                        // Each comb row writes cProdANP and descANP unconditionally and is placed
                        // inside prod, before prod is closed.
                        foreach (NewDataSet.combRow oCombRow in oProdRow.GetcombRows())
                        {
                            oXMLwriter.WriteStartElement("comb");

                            oXMLwriter.WriteElementString("cProdANP", oCombRow.cProdANP);
                            oXMLwriter.WriteElementString("descANP", oCombRow.descANP);

                            // The six numeric comb fields are each tested on their own for a value
                            // above zero, so any subset of them can appear.
                            if (Convert.ToDecimal(oCombRow.pGLP) > 0.00M)
                                oXMLwriter.WriteElementString("pGLP", oCombRow.pGLP);
                            if (Convert.ToDecimal(oCombRow.pGNn) > 0.00M)
                                oXMLwriter.WriteElementString("pGNn", oCombRow.pGNn);
                            if (Convert.ToDecimal(oCombRow.pGNi) > 0.00M)
                                oXMLwriter.WriteElementString("pGNi", oCombRow.pGNi);
                            if (Convert.ToDecimal(oCombRow.vPart) > 0.00M)
                                oXMLwriter.WriteElementString("vPart", oCombRow.vPart);
                            if (Convert.ToDecimal(oCombRow.CODIF) > 0.00M)
                                oXMLwriter.WriteElementString("CODIF", oCombRow.CODIF);
                            if (Convert.ToDecimal(oCombRow.qTemp) > 0.00M)
                                oXMLwriter.WriteElementString("qTemp", oCombRow.qTemp);

                            // UFCons is always written and is the last child of comb.
                            oXMLwriter.WriteElementString("UFCons", oCombRow.UFCons);

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        // Closes prod. Moving it earlier would take comb, xPed and the other
                        // fields out of the prod element.
                        oXMLwriter.WriteEndElement();
                        #endregion
                    }

                    #region Imposto
                    // Each imposto row becomes an imposto element with its groups in this order:
                    // ICMS, IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST and ICMSUFDest. A group
                    // appears only when child rows for it exist.
                    foreach (NewDataSet.impostoRow oImpostoRow in oDetRow.GetimpostoRows())
                    {
                        oXMLwriter.WriteStartElement("imposto");

                        // vTotTrib is the first child of imposto and is written only when it is
                        // above zero.
                        if (Convert.ToDecimal(oImpostoRow.vTotTrib) > 0.00M)
                            oXMLwriter.WriteElementString("vTotTrib", oImpostoRow.vTotTrib);

                        #region ICMS
                        // Each ICMS row becomes one ICMS wrapper. Every group loop below runs, so
                        // if an ICMS row had child rows of more than one group, all of those
                        // groups would be written inside the same wrapper.
                        foreach (NewDataSet.ICMSRow oICMSRow in oImpostoRow.GetICMSRows())
                        {
                            oXMLwriter.WriteStartElement("ICMS");

                            #region ICMS00
                            // ICMS00 always writes orig, CST, modBC, vBC, pICMS and vICMS,
                            // whatever their values.
                            foreach (NewDataSet.ICMS00Row oICMS00Row in oICMSRow.GetICMS00Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS00");

                                oXMLwriter.WriteElementString("orig", oICMS00Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS00Row.CST);
                                oXMLwriter.WriteElementString("modBC", oICMS00Row.modBC);
                                oXMLwriter.WriteElementString("vBC", oICMS00Row.vBC);
                                oXMLwriter.WriteElementString("pICMS", oICMS00Row.pICMS);
                                oXMLwriter.WriteElementString("vICMS", oICMS00Row.vICMS);

                                // pFCP controls the pair. With pFCP "2.00" and vFCP "4.00", both
                                // are written. With pFCP "0.00", both are dropped even if vFCP is
                                // non-zero. This group has no vBCFCP.
                                if (Convert.ToDecimal(oICMS00Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("pFCP", oICMS00Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS00Row.vFCP);
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS10
                            // ICMS10 writes its own-operation fields unconditionally, then an
                            // optional FCP trio, then the ST fields.
                            foreach (NewDataSet.ICMS10Row oICMS10Row in oICMSRow.GetICMS10Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS10");

                                oXMLwriter.WriteElementString("orig", oICMS10Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS10Row.CST);
                                oXMLwriter.WriteElementString("modBC", oICMS10Row.modBC);
                                oXMLwriter.WriteElementString("vBC", oICMS10Row.vBC);
                                oXMLwriter.WriteElementString("pICMS", oICMS10Row.pICMS);
                                oXMLwriter.WriteElementString("vICMS", oICMS10Row.vICMS);

                                // pFCP above zero writes vBCFCP, pFCP and vFCP together. Otherwise
                                // all three are dropped.
                                if (Convert.ToDecimal(oICMS10Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCP", oICMS10Row.vBCFCP);
                                    oXMLwriter.WriteElementString("pFCP", oICMS10Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS10Row.vFCP);
                                }

                                // modBCST is always written. pMVAST and pRedBCST are written only
                                // when above zero, and vBCST, pICMSST and vICMSST always follow.
                                oXMLwriter.WriteElementString("modBCST", oICMS10Row.modBCST);
                                if (Convert.ToDecimal(oICMS10Row.pMVAST) > 0.00M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMS10Row.pMVAST);
                                if (Convert.ToDecimal(oICMS10Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMS10Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMS10Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMS10Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMS10Row.vICMSST);

                                // pFCPST controls the trio vBCFCPST, pFCPST and vFCPST, using the
                                // same all-or-nothing rule as pFCP.
                                if (Convert.ToDecimal(oICMS10Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMS10Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMS10Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMS10Row.vFCPST);
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS20
                            // ICMS20 always writes pRedBC between modBC and vBC, even when it is
                            // zero.
                            foreach (NewDataSet.ICMS20Row oICMS20Row in oICMSRow.GetICMS20Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS20");

                                oXMLwriter.WriteElementString("orig", oICMS20Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS20Row.CST);
                                oXMLwriter.WriteElementString("modBC", oICMS20Row.modBC);
                                oXMLwriter.WriteElementString("pRedBC", oICMS20Row.pRedBC);
                                oXMLwriter.WriteElementString("vBC", oICMS20Row.vBC);
                                oXMLwriter.WriteElementString("pICMS", oICMS20Row.pICMS);
                                oXMLwriter.WriteElementString("vICMS", oICMS20Row.vICMS);

                                if (Convert.ToDecimal(oICMS20Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCP", oICMS20Row.vBCFCP);
                                    oXMLwriter.WriteElementString("pFCP", oICMS20Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS20Row.vFCP);
                                }

                                // A vICMSDeson above zero writes the amount, motDesICMS, and
                                // indDeduzDeson as the fixed literal "1", which is not read from
                                // the row. With a zero amount, none of the three appear.
                                if (Convert.ToDecimal(oICMS20Row.vICMSDeson) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vICMSDeson", oICMS20Row.vICMSDeson);
                                    oXMLwriter.WriteElementString("motDesICMS", oICMS20Row.motDesICMS);
                                    oXMLwriter.WriteElementString("indDeduzDeson", "1");
                                }



                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS30
                            // ICMS30 has no own-operation base or amount, only orig and CST
                            // followed by the ST, FCP-ST and desoneration fields.
                            foreach (NewDataSet.ICMS30Row oICMS30Row in oICMSRow.GetICMS30Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS30");

                                oXMLwriter.WriteElementString("orig", oICMS30Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS30Row.CST);

                                oXMLwriter.WriteElementString("modBCST", oICMS30Row.modBCST);
                                if (Convert.ToDecimal(oICMS30Row.pMVAST) > 0.00M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMS30Row.pMVAST);
                                if (Convert.ToDecimal(oICMS30Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMS30Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMS30Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMS30Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMS30Row.vICMSST);

                                if (Convert.ToDecimal(oICMS30Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMS30Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMS30Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMS30Row.vFCPST);
                                }

                                if (Convert.ToDecimal(oICMS30Row.vICMSDeson) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vICMSDeson", oICMS30Row.vICMSDeson);
                                    oXMLwriter.WriteElementString("motDesICMS", oICMS30Row.motDesICMS);
                                    oXMLwriter.WriteElementString("indDeduzDeson", "1");
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS40
                            // ICMS40 writes only orig and CST, plus the optional desoneration
                            // trio.
                            foreach (NewDataSet.ICMS40Row oICMS40Row in oICMSRow.GetICMS40Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS40");

                                oXMLwriter.WriteElementString("orig", oICMS40Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS40Row.CST);

                                if (Convert.ToDecimal(oICMS40Row.vICMSDeson) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vICMSDeson", oICMS40Row.vICMSDeson);
                                    oXMLwriter.WriteElementString("motDesICMS", oICMS40Row.motDesICMS);
                                    oXMLwriter.WriteElementString("indDeduzDeson", "1");
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS51
                            foreach (NewDataSet.ICMS51Row oICMS51Row in oICMSRow.GetICMS51Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS51");

                                oXMLwriter.WriteElementString("orig", oICMS51Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS51Row.CST);

                                // In ICMS51 each field is tested on its own: modBC by a blank
                                // check, and pRedBC, vBC, pICMS and vICMS by being above zero.
                                // With vBC "100.00" and pICMS "0.00", vBC is written and pICMS is
                                // not.
                                if (!string.IsNullOrWhiteSpace(oICMS51Row.modBC))
                                    oXMLwriter.WriteElementString("modBC", oICMS51Row.modBC);
                                if (Convert.ToDecimal(oICMS51Row.pRedBC) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBC", oICMS51Row.pRedBC);
                                if (Convert.ToDecimal(oICMS51Row.vBC) > 0.00M)
                                    oXMLwriter.WriteElementString("vBC", oICMS51Row.vBC);
                                if (Convert.ToDecimal(oICMS51Row.pICMS) > 0.00M)
                                    oXMLwriter.WriteElementString("pICMS", oICMS51Row.pICMS);
                                if (Convert.ToDecimal(oICMS51Row.vICMS) > 0.00M)
                                    oXMLwriter.WriteElementString("vICMS", oICMS51Row.vICMS);

                                // The FCP trio in ICMS51 follows the same pFCP rule as the other
                                // groups.
                                if (Convert.ToDecimal(oICMS51Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCP", oICMS51Row.vBCFCP);
                                    oXMLwriter.WriteElementString("pFCP", oICMS51Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS51Row.vFCP);
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS60
                            foreach (NewDataSet.ICMS60Row oICMS60Row in oICMSRow.GetICMS60Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS60");

                                oXMLwriter.WriteElementString("orig", oICMS60Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS60Row.CST);

                                // The retained-ST fields vBCSTRet, pST, vICMSSubstituto and
                                // vICMSSTRet are always written, including zero or empty values.
                                oXMLwriter.WriteElementString("vBCSTRet", oICMS60Row.vBCSTRet);
                                oXMLwriter.WriteElementString("pST", oICMS60Row.pST);
                                oXMLwriter.WriteElementString("vICMSSubstituto", oICMS60Row.vICMSSubstituto);
                                oXMLwriter.WriteElementString("vICMSSTRet", oICMS60Row.vICMSSTRet);

                                // pFCPSTRet above zero writes vBCFCPSTRet, pFCPSTRet and vFCPSTRet
                                // together.
                                if (Convert.ToDecimal(oICMS60Row.pFCPSTRet) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPSTRet", oICMS60Row.vBCFCPSTRet);
                                    oXMLwriter.WriteElementString("pFCPSTRet", oICMS60Row.pFCPSTRet);
                                    oXMLwriter.WriteElementString("vFCPSTRet", oICMS60Row.vFCPSTRet);
                                }

                                // The four effective-value fields are always written, after the
                                // optional retained FCP trio.
                                oXMLwriter.WriteElementString("pRedBCEfet", oICMS60Row.pRedBCEfet);
                                oXMLwriter.WriteElementString("vBCEfet", oICMS60Row.vBCEfet);
                                oXMLwriter.WriteElementString("pICMSEfet", oICMS60Row.pICMSEfet);
                                oXMLwriter.WriteElementString("vICMSEfet", oICMS60Row.vICMSEfet);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS70
                            // ICMS70 combines a reduced own-operation base with ST. Every field
                            // from orig to vICMS is written unconditionally.
                            foreach (NewDataSet.ICMS70Row oICMS70Row in oICMSRow.GetICMS70Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS70");
                                oXMLwriter.WriteElementString("orig", oICMS70Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS70Row.CST);
                                oXMLwriter.WriteElementString("modBC", oICMS70Row.modBC);
                                oXMLwriter.WriteElementString("pRedBC", oICMS70Row.pRedBC);
                                oXMLwriter.WriteElementString("vBC", oICMS70Row.vBC);
                                oXMLwriter.WriteElementString("pICMS", oICMS70Row.pICMS);
                                oXMLwriter.WriteElementString("vICMS", oICMS70Row.vICMS);

                                if (Convert.ToDecimal(oICMS70Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCP", oICMS70Row.vBCFCP);
                                    oXMLwriter.WriteElementString("pFCP", oICMS70Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS70Row.vFCP);
                                }

                                oXMLwriter.WriteElementString("modBCST", oICMS70Row.modBCST);
                                // The literal 0.0M compares equal to 0.00M, because decimal
                                // comparison ignores scale, so the threshold is the same as in the
                                // other tests.
                                if (Convert.ToDecimal(oICMS70Row.pMVAST) > 0.0M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMS70Row.pMVAST);
                                if (Convert.ToDecimal(oICMS70Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMS70Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMS70Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMS70Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMS70Row.vICMSST);

                                if (Convert.ToDecimal(oICMS70Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMS70Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMS70Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMS70Row.vFCPST);
                                }

                                // The desoneration trio again depends on vICMSDeson, with
                                // indDeduzDeson fixed at "1".
                                if (Convert.ToDecimal(oICMS70Row.vICMSDeson) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vICMSDeson", oICMS70Row.vICMSDeson);
                                    oXMLwriter.WriteElementString("motDesICMS", oICMS70Row.motDesICMS);
                                    oXMLwriter.WriteElementString("indDeduzDeson", "1");
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMS90
                            // ICMS90 writes every part conditionally after orig and CST, so with
                            // all amounts at zero it holds just those two elements.
                            foreach (NewDataSet.ICMS90Row oICMS90Row in oICMSRow.GetICMS90Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMS90");

                                oXMLwriter.WriteElementString("orig", oICMS90Row.orig);
                                oXMLwriter.WriteElementString("CST", oICMS90Row.CST);

                                // The own-operation block appears when either vBC or vICMS is
                                // above zero, and then writes both. With vBC "0.00" and vICMS
                                // "12.50", the block is written, including vBC "0.00". Within it,
                                // pRedBC is written only when above zero.
                                if (Convert.ToDecimal(oICMS90Row.vBC) > 0.00M || Convert.ToDecimal(oICMS90Row.vICMS) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("modBC", oICMS90Row.modBC);
                                    oXMLwriter.WriteElementString("vBC", oICMS90Row.vBC);
                                    if (Convert.ToDecimal(oICMS90Row.pRedBC) > 0.00M)
                                        oXMLwriter.WriteElementString("pRedBC", oICMS90Row.pRedBC);
                                    oXMLwriter.WriteElementString("pICMS", oICMS90Row.pICMS);
                                    oXMLwriter.WriteElementString("vICMS", oICMS90Row.vICMS);
                                }

                                if (Convert.ToDecimal(oICMS90Row.pFCP) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCP", oICMS90Row.vBCFCP);
                                    oXMLwriter.WriteElementString("pFCP", oICMS90Row.pFCP);
                                    oXMLwriter.WriteElementString("vFCP", oICMS90Row.vFCP);
                                }

                                // The ST block depends on vBCST alone. modBCST, vBCST, pICMSST and
                                // vICMSST appear together, and pMVAST and pRedBCST are optional
                                // inside it.
                                if (Convert.ToDecimal(oICMS90Row.vBCST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("modBCST", oICMS90Row.modBCST);
                                    if (Convert.ToDecimal(oICMS90Row.pMVAST) > 0.00M)
                                        oXMLwriter.WriteElementString("pMVAST", oICMS90Row.pMVAST);
                                    if (Convert.ToDecimal(oICMS90Row.pRedBCST) > 0.00M)
                                        oXMLwriter.WriteElementString("pRedBCST", oICMS90Row.pRedBCST);
                                    oXMLwriter.WriteElementString("vBCST", oICMS90Row.vBCST);
                                    oXMLwriter.WriteElementString("pICMSST", oICMS90Row.pICMSST);
                                    oXMLwriter.WriteElementString("vICMSST", oICMS90Row.vICMSST);
                                }

                                // pFCPST is checked separately from vBCST, so the FCP-ST trio can
                                // appear even when the ST block was skipped.
                                if (Convert.ToDecimal(oICMS90Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMS90Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMS90Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMS90Row.vFCPST);
                                }

                                if (Convert.ToDecimal(oICMS90Row.vICMSDeson) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vICMSDeson", oICMS90Row.vICMSDeson);
                                    oXMLwriter.WriteElementString("motDesICMS", oICMS90Row.motDesICMS);
                                    oXMLwriter.WriteElementString("indDeduzDeson", "1");
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN101
                            // ICMSSN101 always writes orig, CSOSN, pCredSN and vCredICMSSN.
                            foreach (NewDataSet.ICMSSN101Row oICMSSN101Row in oICMSRow.GetICMSSN101Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN101");

                                oXMLwriter.WriteElementString("orig", oICMSSN101Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN101Row.CSOSN);
                                oXMLwriter.WriteElementString("pCredSN", oICMSSN101Row.pCredSN);
                                oXMLwriter.WriteElementString("vCredICMSSN", oICMSSN101Row.vCredICMSSN);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN102
                            // ICMSSN102 carries only orig and CSOSN.
                            foreach (NewDataSet.ICMSSN102Row oICMSSN102Row in oICMSRow.GetICMSSN102Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN102");

                                oXMLwriter.WriteElementString("orig", oICMSSN102Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN102Row.CSOSN);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN201
                            // ICMSSN201 writes the ST fields with the same optional pMVAST and
                            // pRedBCST and the same FCP-ST trio rule as ICMS10.
                            foreach (NewDataSet.ICMSSN201Row oICMSSN201Row in oICMSRow.GetICMSSN201Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN201");

                                oXMLwriter.WriteElementString("orig", oICMSSN201Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN201Row.CSOSN);

                                oXMLwriter.WriteElementString("modBCST", oICMSSN201Row.modBCST);
                                if (Convert.ToDecimal(oICMSSN201Row.pMVAST) > 0.0M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMSSN201Row.pMVAST);
                                if (Convert.ToDecimal(oICMSSN201Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMSSN201Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMSSN201Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMSSN201Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMSSN201Row.vICMSST);

                                if (Convert.ToDecimal(oICMSSN201Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMSSN201Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMSSN201Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMSSN201Row.vFCPST);
                                }

                                // In this group the credit pair is always written, even when it is
                                // zero.
                                oXMLwriter.WriteElementString("pCredSN", oICMSSN201Row.pCredSN);
                                oXMLwriter.WriteElementString("vCredICMSSN", oICMSSN201Row.vCredICMSSN);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN202
                            // ICMSSN202 has the same layout as ICMSSN201, without the credit pair.
                            foreach (NewDataSet.ICMSSN202Row oICMSSN202Row in oICMSRow.GetICMSSN202Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN202");

                                oXMLwriter.WriteElementString("orig", oICMSSN202Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN202Row.CSOSN);

                                oXMLwriter.WriteElementString("modBCST", oICMSSN202Row.modBCST);
                                if (Convert.ToDecimal(oICMSSN202Row.pMVAST) > 0.0M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMSSN202Row.pMVAST);
                                if (Convert.ToDecimal(oICMSSN202Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMSSN202Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMSSN202Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMSSN202Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMSSN202Row.vICMSST);

                                if (Convert.ToDecimal(oICMSSN202Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMSSN202Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMSSN202Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMSSN202Row.vFCPST);
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN500
                            // ICMSSN500 uses the same layout as ICMS60, with CSOSN in place of
                            // CST. The retained and effective fields are always written.
                            foreach (NewDataSet.ICMSSN500Row oICMSSN500Row in oICMSRow.GetICMSSN500Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN500");

                                oXMLwriter.WriteElementString("orig", oICMSSN500Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN500Row.CSOSN);

                                oXMLwriter.WriteElementString("vBCSTRet", oICMSSN500Row.vBCSTRet);
                                oXMLwriter.WriteElementString("pST", oICMSSN500Row.pST);
                                oXMLwriter.WriteElementString("vICMSSubstituto", oICMSSN500Row.vICMSSubstituto);
                                oXMLwriter.WriteElementString("vICMSSTRet", oICMSSN500Row.vICMSSTRet);

                                if (Convert.ToDecimal(oICMSSN500Row.pFCPSTRet) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPSTRet", oICMSSN500Row.vBCFCPSTRet);
                                    oXMLwriter.WriteElementString("pFCPSTRet", oICMSSN500Row.pFCPSTRet);
                                    oXMLwriter.WriteElementString("vFCPSTRet", oICMSSN500Row.vFCPSTRet);
                                }

                                oXMLwriter.WriteElementString("pRedBCEfet", oICMSSN500Row.pRedBCEfet);
                                oXMLwriter.WriteElementString("vBCEfet", oICMSSN500Row.vBCEfet);
                                oXMLwriter.WriteElementString("pICMSEfet", oICMSSN500Row.pICMSEfet);
                                oXMLwriter.WriteElementString("vICMSEfet", oICMSSN500Row.vICMSEfet);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region ICMSSN900
                            // ICMSSN900 always writes modBC, vBC, pICMS and vICMS. Only pRedBC is
                            // optional.
                            foreach (NewDataSet.ICMSSN900Row oICMSSN900Row in oICMSRow.GetICMSSN900Rows())
                            {
                                oXMLwriter.WriteStartElement("ICMSSN900");

                                oXMLwriter.WriteElementString("orig", oICMSSN900Row.orig);
                                oXMLwriter.WriteElementString("CSOSN", oICMSSN900Row.CSOSN);

                                oXMLwriter.WriteElementString("modBC", oICMSSN900Row.modBC);
                                oXMLwriter.WriteElementString("vBC", oICMSSN900Row.vBC);
                                if (Convert.ToDecimal(oICMSSN900Row.pRedBC) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBC", oICMSSN900Row.pRedBC);
                                oXMLwriter.WriteElementString("pICMS", oICMSSN900Row.pICMS);
                                oXMLwriter.WriteElementString("vICMS", oICMSSN900Row.vICMS);

                                // Unlike ICMS90, the ST fields here are not gated by vBCST.
                                // modBCST, vBCST, pICMSST and vICMSST are always written.
                                oXMLwriter.WriteElementString("modBCST", oICMSSN900Row.modBCST);
                                if (Convert.ToDecimal(oICMSSN900Row.pMVAST) > 0.0M)
                                    oXMLwriter.WriteElementString("pMVAST", oICMSSN900Row.pMVAST);
                                if (Convert.ToDecimal(oICMSSN900Row.pRedBCST) > 0.00M)
                                    oXMLwriter.WriteElementString("pRedBCST", oICMSSN900Row.pRedBCST);
                                oXMLwriter.WriteElementString("vBCST", oICMSSN900Row.vBCST);
                                oXMLwriter.WriteElementString("pICMSST", oICMSSN900Row.pICMSST);
                                oXMLwriter.WriteElementString("vICMSST", oICMSSN900Row.vICMSST);

                                if (Convert.ToDecimal(oICMSSN900Row.pFCPST) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("vBCFCPST", oICMSSN900Row.vBCFCPST);
                                    oXMLwriter.WriteElementString("pFCPST", oICMSSN900Row.pFCPST);
                                    oXMLwriter.WriteElementString("vFCPST", oICMSSN900Row.vFCPST);
                                }

                                // The credit pair needs both values above zero. With pCredSN
                                // "1.25" and vCredICMSSN "0.00", neither element is written.
                                if (Convert.ToDecimal(oICMSSN900Row.pCredSN) > 0.00M && Convert.ToDecimal(oICMSSN900Row.vCredICMSSN) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("pCredSN", oICMSSN900Row.pCredSN);
                                    oXMLwriter.WriteElementString("vCredICMSSN", oICMSSN900Row.vCredICMSSN);
                                }

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion


                            // Closes the ICMS wrapper after all group loops have run.
                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region IPI
                        // Each IPI row gives an IPI element. The optional CNPJProd, cSelo and
                        // qSelo come first, then cEnq, then the IPITrib or IPINT children.
                        foreach (NewDataSet.IPIRow oIPIRow in oImpostoRow.GetIPIRows())
                        {
                            oXMLwriter.WriteStartElement("IPI");

                            if (!string.IsNullOrWhiteSpace(oIPIRow.CNPJProd))
                                oXMLwriter.WriteElementString("CNPJProd", oIPIRow.CNPJProd);

                            if (!string.IsNullOrWhiteSpace(oIPIRow.cSelo))
                                oXMLwriter.WriteElementString("cSelo", oIPIRow.cSelo);

                            if (Convert.ToDecimal(oIPIRow.qSelo) > 0.00M)
                                oXMLwriter.WriteElementString("qSelo", oIPIRow.qSelo);

                            // cEnq is always written and must come before the IPITrib and IPINT
                            // children.
                            oXMLwriter.WriteElementString("cEnq", oIPIRow.cEnq);

                            foreach (NewDataSet.IPITribRow oIPITribRow in oIPIRow.GetIPITribRows())
                            {
                                oXMLwriter.WriteStartElement("IPITrib");

                                oXMLwriter.WriteElementString("CST", oIPITribRow.CST);
                                // The unit-based and rate-based forms exclude each other. With
                                // qUnid "10.0000", the output is qUnid, vUnid and vIPI. With qUnid
                                // "0", it is vBC, pIPI and vIPI. vIPI is written in both cases.
                                if (Convert.ToDecimal(oIPITribRow.qUnid) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("qUnid", oIPITribRow.qUnid);
                                    oXMLwriter.WriteElementString("vUnid", oIPITribRow.vUnid);
                                }
                                else
                                {
                                    oXMLwriter.WriteElementString("vBC", oIPITribRow.vBC);
                                    oXMLwriter.WriteElementString("pIPI", oIPITribRow.pIPI);
                                }
                                oXMLwriter.WriteElementString("vIPI", oIPITribRow.vIPI);

                                oXMLwriter.WriteEndElement();
                            }

                            // IPINT holds only CST.
                            foreach (NewDataSet.IPINTRow oIPINTRow in oIPIRow.GetIPINTRows())
                            {
                                oXMLwriter.WriteStartElement("IPINT");

                                oXMLwriter.WriteElementString("CST", oIPINTRow.CST);

                                oXMLwriter.WriteEndElement();
                            }

                            oXMLwriter.WriteEndElement();
                        }

                        #endregion

                        #region II
                        // II writes all four values with no checks, zeros included.
                        foreach (NewDataSet.IIRow oIIRow in oImpostoRow.GetIIRows())
                        {
                            oXMLwriter.WriteStartElement("II");
                            oXMLwriter.WriteElementString("vBC", oIIRow.vBC);
                            oXMLwriter.WriteElementString("vDespAdu", oIIRow.vDespAdu);
                            oXMLwriter.WriteElementString("vII", oIIRow.vII);
                            oXMLwriter.WriteElementString("vIOF", oIIRow.vIOF);
                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region ISSQN
                        // ISSQN always writes vBC, vAliq, vISSQN, cMunFG and cListServ, in that
                        // order.
                        foreach (NewDataSet.ISSQNRow oISSQNRow in oImpostoRow.GetISSQNRows())
                        {
                            oXMLwriter.WriteStartElement("ISSQN");

                            oXMLwriter.WriteElementString("vBC", oISSQNRow.vBC);
                            oXMLwriter.WriteElementString("vAliq", oISSQNRow.vAliq);
                            oXMLwriter.WriteElementString("vISSQN", oISSQNRow.vISSQN);
                            oXMLwriter.WriteElementString("cMunFG", oISSQNRow.cMunFG);
                            oXMLwriter.WriteElementString("cListServ", oISSQNRow.cListServ);
                            // vDeducao, vOutro, vDescIncond and vISSRet are each written only when
                            // above zero.
                            if (Convert.ToDecimal(oISSQNRow.vDeducao) > 0.00M)
                                oXMLwriter.WriteElementString("vDeducao", oISSQNRow.vDeducao);
                            if (Convert.ToDecimal(oISSQNRow.vOutro) > 0.00M)
                                oXMLwriter.WriteElementString("vOutro", oISSQNRow.vOutro);
                            if (Convert.ToDecimal(oISSQNRow.vDescIncond) > 0.00M)
                                oXMLwriter.WriteElementString("vDescIncond", oISSQNRow.vDescIncond);
                            if (Convert.ToDecimal(oISSQNRow.vISSRet) > 0.00M)
                                oXMLwriter.WriteElementString("vISSRet", oISSQNRow.vISSRet);
                            // indISS is always written. The code fields that follow are optional,
                            // and indIncentivo closes the group unconditionally.
                            oXMLwriter.WriteElementString("indISS", oISSQNRow.indISS);

                            if (!string.IsNullOrWhiteSpace(oISSQNRow.cServico))
                                oXMLwriter.WriteElementString("cServico", oISSQNRow.cServico);

                            if (!string.IsNullOrWhiteSpace(oISSQNRow.cMun))
                                oXMLwriter.WriteElementString("cMun", oISSQNRow.cMun);

                            if (!string.IsNullOrWhiteSpace(oISSQNRow.cPais))
                                oXMLwriter.WriteElementString("cPais", oISSQNRow.cPais);

                            if (!string.IsNullOrWhiteSpace(oISSQNRow.nProcesso))
                                oXMLwriter.WriteElementString("nProcesso", oISSQNRow.nProcesso);

                            oXMLwriter.WriteElementString("indIncentivo", oISSQNRow.indIncentivo);

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region PIS
                        // Each PIS row becomes a PIS wrapper. All four subgroup loops run inside
                        // it, in the order Aliq, Qtde, NT, Outr.
                        foreach (NewDataSet.PISRow oPISRow in oImpostoRow.GetPISRows())
                        {
                            oXMLwriter.WriteStartElement("PIS");

                            #region PISAliq
                            // PISAliq writes CST, vBC, pPIS and vPIS with no checks.
                            foreach (NewDataSet.PISAliqRow oPISAliqRow in oPISRow.GetPISAliqRows())
                            {
                                oXMLwriter.WriteStartElement("PISAliq");

                                oXMLwriter.WriteElementString("CST", oPISAliqRow.CST);
                                oXMLwriter.WriteElementString("vBC", oPISAliqRow.vBC);
                                oXMLwriter.WriteElementString("pPIS", oPISAliqRow.pPIS);
                                oXMLwriter.WriteElementString("vPIS", oPISAliqRow.vPIS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region PISQtde
                            // PISQtde writes CST, qBCProd, vAliqProd and vPIS with no checks.
                            foreach (NewDataSet.PISQtdeRow oPISQtdeRow in oPISRow.GetPISQtdeRows())
                            {
                                oXMLwriter.WriteStartElement("PISQtde");

                                oXMLwriter.WriteElementString("CST", oPISQtdeRow.CST);
                                oXMLwriter.WriteElementString("qBCProd", oPISQtdeRow.qBCProd);
                                oXMLwriter.WriteElementString("vAliqProd", oPISQtdeRow.vAliqProd);
                                oXMLwriter.WriteElementString("vPIS", oPISQtdeRow.vPIS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region PISNT
                            // PISNT holds only CST.
                            foreach (NewDataSet.PISNTRow oPISNTRow in oPISRow.GetPISNTRows())
                            {
                                oXMLwriter.WriteStartElement("PISNT");

                                oXMLwriter.WriteElementString("CST", oPISNTRow.CST);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region PISOutr
                            foreach (NewDataSet.PISOutrRow oPISOutrRow in oPISRow.GetPISOutrRows())
                            {
                                oXMLwriter.WriteStartElement("PISOutr");

                                oXMLwriter.WriteElementString("CST", oPISOutrRow.CST);
                                // This works like IPITrib: qBCProd above zero selects qBCProd with
                                // vAliqProd, otherwise vBC with pPIS is written. vPIS follows in
                                // both cases.
                                if (Convert.ToDecimal(oPISOutrRow.qBCProd) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("qBCProd", oPISOutrRow.qBCProd);
                                    oXMLwriter.WriteElementString("vAliqProd", oPISOutrRow.vAliqProd);
                                }
                                else
                                {
                                    oXMLwriter.WriteElementString("vBC", oPISOutrRow.vBC);
                                    oXMLwriter.WriteElementString("pPIS", oPISOutrRow.pPIS);
                                }
                                oXMLwriter.WriteElementString("vPIS", oPISOutrRow.vPIS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region PISST
                        // In PISST each of vBC, pPIS, qBCProd and vAliqProd is tested on its own,
                        // so nothing forces them to appear in pairs. vPIS is always written.
                        foreach (NewDataSet.PISSTRow oPISSTRow in oImpostoRow.GetPISSTRows())
                        {
                            oXMLwriter.WriteStartElement("PISST");

                            if (Convert.ToDecimal(oPISSTRow.vBC) > 0.00M)
                                oXMLwriter.WriteElementString("vBC", oPISSTRow.vBC);
                            if (Convert.ToDecimal(oPISSTRow.pPIS) > 0.00M)
                                oXMLwriter.WriteElementString("pPIS", oPISSTRow.pPIS);
                            if (Convert.ToDecimal(oPISSTRow.qBCProd) > 0.00M)
                                oXMLwriter.WriteElementString("qBCProd", oPISSTRow.qBCProd);
                            if (Convert.ToDecimal(oPISSTRow.vAliqProd) > 0.00M)
                                oXMLwriter.WriteElementString("vAliqProd", oPISSTRow.vAliqProd);
                            oXMLwriter.WriteElementString("vPIS", oPISSTRow.vPIS);

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region COFINS
                        // The COFINS wrapper mirrors PIS, with its Aliq, Qtde, NT and Outr
                        // subgroups in the same order.
                        foreach (NewDataSet.COFINSRow oCOFINSRow in oImpostoRow.GetCOFINSRows())
                        {
                            oXMLwriter.WriteStartElement("COFINS");

                            #region COFINSAliq
                            foreach (NewDataSet.COFINSAliqRow oCOFINSAliqRow in oCOFINSRow.GetCOFINSAliqRows())
                            {
                                oXMLwriter.WriteStartElement("COFINSAliq");

                                oXMLwriter.WriteElementString("CST", oCOFINSAliqRow.CST);
                                oXMLwriter.WriteElementString("vBC", oCOFINSAliqRow.vBC);
                                oXMLwriter.WriteElementString("pCOFINS", oCOFINSAliqRow.pCOFINS);
                                oXMLwriter.WriteElementString("vCOFINS", oCOFINSAliqRow.vCOFINS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region COFINSQtde
                            foreach (NewDataSet.COFINSQtdeRow oCOFINSQtdeRow in oCOFINSRow.GetCOFINSQtdeRows())
                            {
                                oXMLwriter.WriteStartElement("COFINSQtde");

                                oXMLwriter.WriteElementString("CST", oCOFINSQtdeRow.CST);
                                oXMLwriter.WriteElementString("qBCProd", oCOFINSQtdeRow.qBCProd);
                                oXMLwriter.WriteElementString("vAliqProd", oCOFINSQtdeRow.vAliqProd);
                                oXMLwriter.WriteElementString("vCOFINS", oCOFINSQtdeRow.vCOFINS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region COFINSNT
                            foreach (NewDataSet.COFINSNTRow oCOFINSNTRow in oCOFINSRow.GetCOFINSNTRows())
                            {
                                oXMLwriter.WriteStartElement("COFINSNT");

                                oXMLwriter.WriteElementString("CST", oCOFINSNTRow.CST);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            #region COFINSOutr
                            foreach (NewDataSet.COFINSOutrRow oCOFINSOutrRow in oCOFINSRow.GetCOFINSOutrRows())
                            {
                                oXMLwriter.WriteStartElement("COFINSOutr");

                                oXMLwriter.WriteElementString("CST", oCOFINSOutrRow.CST);
                                // qBCProd above zero selects the quantity form, qBCProd with
                                // vAliqProd. Otherwise vBC with pCOFINS is written. vCOFINS
                                // follows in both cases.
                                if (Convert.ToDecimal(oCOFINSOutrRow.qBCProd) > 0.00M)
                                {
                                    oXMLwriter.WriteElementString("qBCProd", oCOFINSOutrRow.qBCProd);
                                    oXMLwriter.WriteElementString("vAliqProd", oCOFINSOutrRow.vAliqProd);
                                }
                                else
                                {
                                    oXMLwriter.WriteElementString("vBC", oCOFINSOutrRow.vBC);
                                    oXMLwriter.WriteElementString("pCOFINS", oCOFINSOutrRow.pCOFINS);
                                }
                                oXMLwriter.WriteElementString("vCOFINS", oCOFINSOutrRow.vCOFINS);

                                oXMLwriter.WriteEndElement();
                            }
                            #endregion

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region COFINSST
                        // COFINSST follows the same pattern as PISST: four independently optional
                        // values, with vCOFINS always written.
                        foreach (NewDataSet.COFINSSTRow oCOFINSSTRow in oImpostoRow.GetCOFINSSTRows())
                        {
                            oXMLwriter.WriteStartElement("COFINSST");

                            if (Convert.ToDecimal(oCOFINSSTRow.vBC) > 0.00M)
                                oXMLwriter.WriteElementString("vBC", oCOFINSSTRow.vBC);
                            if (Convert.ToDecimal(oCOFINSSTRow.pCOFINS) > 0.00M)
                                oXMLwriter.WriteElementString("pCOFINS", oCOFINSSTRow.pCOFINS);
                            if (Convert.ToDecimal(oCOFINSSTRow.qBCProd) > 0.00M)
                                oXMLwriter.WriteElementString("qBCProd", oCOFINSSTRow.qBCProd);
                            if (Convert.ToDecimal(oCOFINSSTRow.vAliqProd) > 0.00M)
                                oXMLwriter.WriteElementString("vAliqProd", oCOFINSSTRow.vAliqProd);
                            oXMLwriter.WriteElementString("vCOFINS", oCOFINSSTRow.vCOFINS);

                            oXMLwriter.WriteEndElement();
                        }
                        #endregion

                        #region ICMSUFDest
                        // ICMSUFDest always writes vBCUFDest, the three rates, vICMSUFDest and
                        // vICMSUFRemet.
                        foreach (NewDataSet.ICMSUFDestRow oICMSUFDestRow in oImpostoRow.GetICMSUFDestRows())
                        {
                            oXMLwriter.WriteStartElement("ICMSUFDest");

                            oXMLwriter.WriteElementString("vBCUFDest", oICMSUFDestRow.vBCUFDest);

                            // vBCFCPUFDest and pFCPUFDest are each written only when above zero.
                            if (Convert.ToDecimal(oICMSUFDestRow.vBCFCPUFDest) > 0.00M)
                                oXMLwriter.WriteElementString("vBCFCPUFDest", oICMSUFDestRow.vBCFCPUFDest);
                            if (Convert.ToDecimal(oICMSUFDestRow.pFCPUFDest) > 0.00M)
                                oXMLwriter.WriteElementString("pFCPUFDest", oICMSUFDestRow.pFCPUFDest);

                            oXMLwriter.WriteElementString("pICMSUFDest", oICMSUFDestRow.pICMSUFDest);
                            oXMLwriter.WriteElementString("pICMSInter", oICMSUFDestRow.pICMSInter);
                            oXMLwriter.WriteElementString("pICMSInterPart", oICMSUFDestRow.pICMSInterPart);

                            // vFCPUFDest is optional and sits between the rates and the final two
                            // amounts.
                            if (Convert.ToDecimal(oICMSUFDestRow.vFCPUFDest) > 0.00M)
                                oXMLwriter.WriteElementString("vFCPUFDest", oICMSUFDestRow.vFCPUFDest);

                            oXMLwriter.WriteElementString("vICMSUFDest", oICMSUFDestRow.vICMSUFDest);
                            oXMLwriter.WriteElementString("vICMSUFRemet", oICMSUFDestRow.vICMSUFRemet);
                            oXMLwriter.WriteEndElement();

                        }
                        #endregion

                        #endregion

                        // Closes imposto. impostoDevol and infAdProd come after it as children of
                        // det.
                        oXMLwriter.WriteEndElement();
                    }

                    // Each impostoDevol row writes pDevol followed by a nested IPI element holding
                    // only vIPIDevol. The two end calls close IPI and then impostoDevol.
                    foreach (NewDataSet.impostoDevolRow oimpostoDevolRow in oDetRow.GetimpostoDevolRows())
                    {
                        oXMLwriter.WriteStartElement("impostoDevol");
                        oXMLwriter.WriteElementString("pDevol", oimpostoDevolRow.pDevol);
                        oXMLwriter.WriteStartElement("IPI");
                        oXMLwriter.WriteElementString("vIPIDevol", oimpostoDevolRow.vIPIDevol);
                        oXMLwriter.WriteEndElement();
                        oXMLwriter.WriteEndElement();
                    }

                    // infAdProd is the last child of det and is written only when it is not blank.
                    if (!string.IsNullOrWhiteSpace(oDetRow.infAdProd))
                        oXMLwriter.WriteElementString("infAdProd", oDetRow.infAdProd);

                    #endregion
                    // Closes det, so every item element above belongs to the current item.
                    oXMLwriter.WriteEndElement();
                }

                // total is mandatory here. Its three groups come from the first total row, and a
                // missing total row throws on the [0] index.
                oXMLwriter.WriteStartElement("total");
                #region Total
                // ICMSTot always writes vBC, vICMS and vICMSDeson, then the optional UF-sharing
                // trio, then the remaining totals.
                foreach (NewDataSet.ICMSTotRow oICMSTotRow in oNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    oXMLwriter.WriteStartElement("ICMSTot");

                    oXMLwriter.WriteElementString("vBC", oICMSTotRow.vBC);
                    oXMLwriter.WriteElementString("vICMS", oICMSTotRow.vICMS);
                    oXMLwriter.WriteElementString("vICMSDeson", oICMSTotRow.vICMSDeson);

                    // The three UF-sharing totals appear together when vICMSUFDest or vICMSUFRemet
                    // is above zero. With vICMSUFDest "0.00" and vICMSUFRemet "3.10", all three
                    // are written, including vFCPUFDest even if it is zero.
                    if (Convert.ToDecimal(oICMSTotRow.vICMSUFDest) > 0.00M || Convert.ToDecimal(oICMSTotRow.vICMSUFRemet) > 0.00M)
                    {
                        oXMLwriter.WriteElementString("vFCPUFDest", oICMSTotRow.vFCPUFDest);
                        oXMLwriter.WriteElementString("vICMSUFDest", oICMSTotRow.vICMSUFDest);
                        oXMLwriter.WriteElementString("vICMSUFRemet", oICMSTotRow.vICMSUFRemet);
                    }

                    // From vFCP to vNF every total is always written, zeros included, in this
                    // fixed order.
                    oXMLwriter.WriteElementString("vFCP", oICMSTotRow.vFCP);
                    oXMLwriter.WriteElementString("vBCST", oICMSTotRow.vBCST);
                    oXMLwriter.WriteElementString("vST", oICMSTotRow.vST);
                    oXMLwriter.WriteElementString("vFCPST", oICMSTotRow.vFCPST);
                    oXMLwriter.WriteElementString("vFCPSTRet", oICMSTotRow.vFCPSTRet);
                    oXMLwriter.WriteElementString("vProd", oICMSTotRow.vProd);
                    oXMLwriter.WriteElementString("vFrete", oICMSTotRow.vFrete);
                    oXMLwriter.WriteElementString("vSeg", oICMSTotRow.vSeg);
                    oXMLwriter.WriteElementString("vDesc", oICMSTotRow.vDesc);
                    oXMLwriter.WriteElementString("vII", oICMSTotRow.vII);
                    oXMLwriter.WriteElementString("vIPI", oICMSTotRow.vIPI);
                    oXMLwriter.WriteElementString("vIPIDevol", oICMSTotRow.vIPIDevol);
                    oXMLwriter.WriteElementString("vPIS", oICMSTotRow.vPIS);
                    oXMLwriter.WriteElementString("vCOFINS", oICMSTotRow.vCOFINS);
                    oXMLwriter.WriteElementString("vOutro", oICMSTotRow.vOutro);
                    oXMLwriter.WriteElementString("vNF", oICMSTotRow.vNF);

                    // vTotTrib is the last child of ICMSTot and is written only when above zero.
                    if (Convert.ToDecimal(oICMSTotRow.vTotTrib) > 0.00M)
                        oXMLwriter.WriteElementString("vTotTrib", oICMSTotRow.vTotTrib);

                    oXMLwriter.WriteEndElement();
                }
                // In ISSQNtot only dCompet is always written. Every amount is written only when
                // above zero, and cRegTrib only when it is not blank.
                foreach (NewDataSet.ISSQNtotRow oISSQNtotRow in oNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    oXMLwriter.WriteStartElement("ISSQNtot");

                    if (Convert.ToDecimal(oISSQNtotRow.vServ) > 0.00M)
                        oXMLwriter.WriteElementString("vServ", oISSQNtotRow.vServ);
                    if (Convert.ToDecimal(oISSQNtotRow.vBC) > 0.00M)
                        oXMLwriter.WriteElementString("vBC", oISSQNtotRow.vBC);
                    if (Convert.ToDecimal(oISSQNtotRow.vISS) > 0.00M)
                        oXMLwriter.WriteElementString("vISS", oISSQNtotRow.vISS);
                    if (Convert.ToDecimal(oISSQNtotRow.vPIS) > 0.00M)
                        oXMLwriter.WriteElementString("vPIS", oISSQNtotRow.vPIS);
                    if (Convert.ToDecimal(oISSQNtotRow.vCOFINS) > 0.00M)
                        oXMLwriter.WriteElementString("vCOFINS", oISSQNtotRow.vCOFINS);
                    oXMLwriter.WriteElementString("dCompet", oISSQNtotRow.dCompet);
                    if (Convert.ToDecimal(oISSQNtotRow.vDeducao) > 0.00M)
                        oXMLwriter.WriteElementString("vDeducao", oISSQNtotRow.vDeducao);
                    if (Convert.ToDecimal(oISSQNtotRow.vOutro) > 0.00M)
                        oXMLwriter.WriteElementString("vOutro", oISSQNtotRow.vOutro);
                    if (Convert.ToDecimal(oISSQNtotRow.vDescIncond) > 0.00M)
                        oXMLwriter.WriteElementString("vDescIncond", oISSQNtotRow.vDescIncond);
                    if (Convert.ToDecimal(oISSQNtotRow.vDescCond) > 0.00M)
                        oXMLwriter.WriteElementString("vDescCond", oISSQNtotRow.vDescCond);
                    if (Convert.ToDecimal(oISSQNtotRow.vISSRet) > 0.00M)
                        oXMLwriter.WriteElementString("vISSRet", oISSQNtotRow.vISSRet);
                    if (!string.IsNullOrWhiteSpace(oISSQNtotRow.cRegTrib))
                        oXMLwriter.WriteElementString("cRegTrib", oISSQNtotRow.cRegTrib);

                    oXMLwriter.WriteEndElement();
                }
                // In retTrib every value is optional, so a row with all zeros still produces an
                // empty retTrib element.
                foreach (NewDataSet.retTribRow oretTribRow in oNFe.GettotalRows()[0].GetretTribRows())
                {
                    oXMLwriter.WriteStartElement("retTrib");

                    if (Convert.ToDecimal(oretTribRow.vRetPIS) > 0.00M)
                        oXMLwriter.WriteElementString("vRetPIS", oretTribRow.vRetPIS);

                    if (Convert.ToDecimal(oretTribRow.vRetCOFINS) > 0.00M)
                        oXMLwriter.WriteElementString("vRetCOFINS", oretTribRow.vRetCOFINS);

                    if (Convert.ToDecimal(oretTribRow.vRetCSLL) > 0.00M)
                        oXMLwriter.WriteElementString("vRetCSLL", oretTribRow.vRetCSLL);

                    if (Convert.ToDecimal(oretTribRow.vBCIRRF) > 0.00M)
                        oXMLwriter.WriteElementString("vBCIRRF", oretTribRow.vBCIRRF);

                    if (Convert.ToDecimal(oretTribRow.vIRRF) > 0.00M)
                        oXMLwriter.WriteElementString("vIRRF", oretTribRow.vIRRF);

                    if (Convert.ToDecimal(oretTribRow.vBCRetPrev) > 0.00M)
                        oXMLwriter.WriteElementString("vBCRetPrev", oretTribRow.vBCRetPrev);

                    if (Convert.ToDecimal(oretTribRow.vRetPrev) > 0.00M)
                        oXMLwriter.WriteElementString("vRetPrev", oretTribRow.vRetPrev);

                    oXMLwriter.WriteEndElement();
                }




                #endregion
                // Closes total. transp and the later groups are siblings of total inside infNFe.
                oXMLwriter.WriteEndElement();


                // Each transp row becomes a transp element. modFrete is its first child and is
                // always written.
                foreach (NewDataSet.transpRow oTranspRow in oNFe.GettranspRows())
                {

                    oXMLwriter.WriteStartElement("transp");

                    #region Transp

                    oXMLwriter.WriteElementString("modFrete", oTranspRow.modFrete);


                    // Each transporta child row writes CNPJ or, failing that, CPF, then xNome, IE,
                    // xEnder, xMun and UF, each only when it is not blank.
                    foreach (NewDataSet.transportaRow oTransportaRow in oNFe.GettranspRows()[0].GettransportaRows())
                    {
                        oXMLwriter.WriteStartElement("transporta");

                        #region Transporta

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.CNPJ))
                            oXMLwriter.WriteElementString("CNPJ", oTransportaRow.CNPJ);
                        else if (!string.IsNullOrWhiteSpace(oTransportaRow.CPF))
                            oXMLwriter.WriteElementString("CPF", oTransportaRow.CPF);

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.xNome))
                            oXMLwriter.WriteElementString("xNome", oTransportaRow.xNome);

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.IE))
                            oXMLwriter.WriteElementString("IE", oTransportaRow.IE);

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.xEnder))
                            oXMLwriter.WriteElementString("xEnder", oTransportaRow.xEnder);

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.xMun))
                            oXMLwriter.WriteElementString("xMun", oTransportaRow.xMun);

                        if (!string.IsNullOrWhiteSpace(oTransportaRow.UF))
                            oXMLwriter.WriteElementString("UF", oTransportaRow.UF);
                        #endregion

                        oXMLwriter.WriteEndElement();
                    }

                    // retTransp writes its four amounts only when each is above zero, then CFOP
                    // and cMunFG only when they are not blank.
                    foreach (NewDataSet.retTranspRow oRetTransportaRow in oNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        oXMLwriter.WriteStartElement("retTransp");

                        if (Convert.ToDecimal(oRetTransportaRow.vServ) > 0.00M)
                            oXMLwriter.WriteElementString("vServ", oRetTransportaRow.vServ);
                        if (Convert.ToDecimal(oRetTransportaRow.vBCRet) > 0.00M)
                            oXMLwriter.WriteElementString("vBCRet", oRetTransportaRow.vBCRet);
                        if (Convert.ToDecimal(oRetTransportaRow.pICMSRet) > 0.00M)
                            oXMLwriter.WriteElementString("pICMSRet", oRetTransportaRow.pICMSRet);
                        if (Convert.ToDecimal(oRetTransportaRow.vICMSRet) > 0.00M)
                            oXMLwriter.WriteElementString("vICMSRet", oRetTransportaRow.vICMSRet);

                        if (!string.IsNullOrWhiteSpace(oRetTransportaRow.CFOP))
                            oXMLwriter.WriteElementString("CFOP", oRetTransportaRow.CFOP);

                        if (!string.IsNullOrWhiteSpace(oRetTransportaRow.cMunFG))
                            oXMLwriter.WriteElementString("cMunFG", oRetTransportaRow.cMunFG);

                        oXMLwriter.WriteEndElement();
                    }


                    // veicTransp always writes placa and UF. RNTC is optional.
                    foreach (NewDataSet.veicTranspRow oVeicTranspRow in oNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        oXMLwriter.WriteStartElement("veicTransp");

                        oXMLwriter.WriteElementString("placa", oVeicTranspRow.placa);
                        oXMLwriter.WriteElementString("UF", oVeicTranspRow.UF);
                        if (!string.IsNullOrWhiteSpace(oVeicTranspRow.RNTC))
                            oXMLwriter.WriteElementString("RNTC", oVeicTranspRow.RNTC);

                        oXMLwriter.WriteEndElement();
                    }


                    // reboque has the same layout as veicTransp.
                    foreach (NewDataSet.reboqueRow oReboqueRow in oNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        oXMLwriter.WriteStartElement("reboque");

                        oXMLwriter.WriteElementString("placa", oReboqueRow.placa);
                        oXMLwriter.WriteElementString("UF", oReboqueRow.UF);
                        if (!string.IsNullOrWhiteSpace(oReboqueRow.RNTC))
                            oXMLwriter.WriteElementString("RNTC", oReboqueRow.RNTC);

                        oXMLwriter.WriteEndElement();
                    }

                    // vagao and balsa come after the vehicle and trailer elements and before vol,
                    // each only when it is not blank.
                    if (!string.IsNullOrWhiteSpace(oTranspRow.vagao))
                        oXMLwriter.WriteElementString("vagao", oTranspRow.vagao);

                    if (!string.IsNullOrWhiteSpace(oTranspRow.balsa))
                        oXMLwriter.WriteElementString("balsa", oTranspRow.balsa);

                    // Each vol row's numeric fields qVol, pesoL and pesoB need a value above zero.
                    // Its text fields esp, marca and nVol need to be non-blank. If none qualify,
                    // the vol element is written empty.
                    foreach (NewDataSet.volRow oVolRow in oNFe.GettranspRows()[0].GetvolRows())
                    {
                        oXMLwriter.WriteStartElement("vol");

                        if (Convert.ToDecimal(oVolRow.qVol) > 0.00M)
                            oXMLwriter.WriteElementString("qVol", oVolRow.qVol);

                        if (!string.IsNullOrWhiteSpace(oVolRow.esp))
                            oXMLwriter.WriteElementString("esp", oVolRow.esp);

                        if (!string.IsNullOrWhiteSpace(oVolRow.marca))
                            oXMLwriter.WriteElementString("marca", oVolRow.marca);

                        if (!string.IsNullOrWhiteSpace(oVolRow.nVol))
                            oXMLwriter.WriteElementString("nVol", oVolRow.nVol);

                        if (Convert.ToDecimal(oVolRow.pesoL) > 0.00M)
                            oXMLwriter.WriteElementString("pesoL", oVolRow.pesoL);

                        if (Convert.ToDecimal(oVolRow.pesoB) > 0.00M)
                            oXMLwriter.WriteElementString("pesoB", oVolRow.pesoB);

                        // lacres elements are nested inside their vol, each holding one nLacre
                        // copied without checks.
                        foreach (NewDataSet.lacresRow oLacresRow in oVolRow.GetlacresRows())
                        {
                            oXMLwriter.WriteStartElement("lacres");
                            oXMLwriter.WriteElementString("nLacre", oLacresRow.nLacre);

                            oXMLwriter.WriteEndElement();
                        }

                        oXMLwriter.WriteEndElement();
                    }

                    #endregion

                    oXMLwriter.WriteEndElement();
                }

                // Each cobr row gives a cobr element, with fat children first and dup children
                // after them.
                foreach (NewDataSet.cobrRow oCobrRow in oNFe.GetcobrRows())
                {
                    oXMLwriter.WriteStartElement("cobr");

                    foreach (NewDataSet.fatRow oFatRow in oCobrRow.GetfatRows())
                    {
                        oXMLwriter.WriteStartElement("fat");

                        // nFat, vOrig and vLiq are optional, but vDesc is always written, even as
                        // "0.00".
                        if (!string.IsNullOrWhiteSpace(oFatRow.nFat))
                            oXMLwriter.WriteElementString("nFat", oFatRow.nFat);
                        if (Convert.ToDecimal(oFatRow.vOrig) > 0.00M)
                            oXMLwriter.WriteElementString("vOrig", oFatRow.vOrig);
                        oXMLwriter.WriteElementString("vDesc", oFatRow.vDesc);
                        if (Convert.ToDecimal(oFatRow.vLiq) > 0.00M)
                            oXMLwriter.WriteElementString("vLiq", oFatRow.vLiq);

                        oXMLwriter.WriteEndElement();
                    }

                    // dup writes nDup, dVenc and vDup with no checks.
                    foreach (NewDataSet.dupRow oDupRow in oCobrRow.GetdupRows())
                    {
                        oXMLwriter.WriteStartElement("dup");

                        oXMLwriter.WriteElementString("nDup", oDupRow.nDup);
                        oXMLwriter.WriteElementString("dVenc", oDupRow.dVenc);
                        oXMLwriter.WriteElementString("vDup", oDupRow.vDup);

                        oXMLwriter.WriteEndElement();
                    }


                    oXMLwriter.WriteEndElement();
                }

                // Each pag row holds its detPag elements, followed by an optional vTroco.
                foreach (NewDataSet.pagRow oPagRow in oNFe.GetpagRows())
                {
                    oXMLwriter.WriteStartElement("pag");

                    foreach (NewDataSet.detPagRow oDetPagRow in oPagRow.GetdetPagRows())
                    {
                        oXMLwriter.WriteStartElement("detPag");
                        // indPag and xPag are written only when not blank. tPag and vPag are
                        // always written.
                        if (!string.IsNullOrWhiteSpace(oDetPagRow.indPag))
                            oXMLwriter.WriteElementString("indPag", oDetPagRow.indPag);
                        oXMLwriter.WriteElementString("tPag", oDetPagRow.tPag);
                        if (!string.IsNullOrWhiteSpace(oDetPagRow.xPag))
                            oXMLwriter.WriteElementString("xPag", oDetPagRow.xPag);
                        oXMLwriter.WriteElementString("vPag", oDetPagRow.vPag);

                        oXMLwriter.WriteEndElement();
                    }

                    // vTroco must follow every detPag element and is written only when above zero.
                    if (Convert.ToDecimal(oPagRow.vTroco) > 0.00M)
                        oXMLwriter.WriteElementString("vTroco", oPagRow.vTroco);

                    oXMLwriter.WriteEndElement();
                }

                // infAdic writes the optional infAdFisco and infCpl first, then obsCont elements.
                foreach (NewDataSet.infAdicRow oinfAdicRow in oNFe.GetinfAdicRows())
                {
                    oXMLwriter.WriteStartElement("infAdic");

                    if (!string.IsNullOrWhiteSpace(oinfAdicRow.infAdFisco))
                        oXMLwriter.WriteElementString("infAdFisco", oinfAdicRow.infAdFisco);

                    if (!string.IsNullOrWhiteSpace(oinfAdicRow.infCpl))
                        oXMLwriter.WriteElementString("infCpl", oinfAdicRow.infCpl);

                    // In obsCont, xCampo and xTexto are each optional, so a row with both blank
                    // gives an empty obsCont.
                    foreach (NewDataSet.obsContRow obsContRow in oinfAdicRow.GetobsContRows())
                    {
                        oXMLwriter.WriteStartElement("obsCont");

                        if (!string.IsNullOrWhiteSpace(obsContRow.xCampo))
                            oXMLwriter.WriteElementString("xCampo", obsContRow.xCampo);
                        if (!string.IsNullOrWhiteSpace(obsContRow.xTexto))
                            oXMLwriter.WriteElementString("xTexto", obsContRow.xTexto);

                        oXMLwriter.WriteEndElement();
                    }
                    oXMLwriter.WriteEndElement();
                }

                // exporta always writes UFSaidaPais and xLocExporta. xLocDespacho is optional.
                foreach (NewDataSet.exportaRow oExportaRow in oNFe.GetexportaRows())
                {
                    oXMLwriter.WriteStartElement("exporta");
                    oXMLwriter.WriteElementString("UFSaidaPais", oExportaRow.UFSaidaPais);
                    oXMLwriter.WriteElementString("xLocExporta", oExportaRow.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(oExportaRow.xLocDespacho))
                        oXMLwriter.WriteElementString("xLocDespacho", oExportaRow.xLocDespacho);
                    oXMLwriter.WriteEndElement();
                }

                // In compra, xNEmp, xPed and xCont are each written only when not blank, so the
                // element can be empty.
                foreach (NewDataSet.compraRow oCompraRow in oNFe.GetcompraRows())
                {
                    oXMLwriter.WriteStartElement("compra");

                    if (!string.IsNullOrWhiteSpace(oCompraRow.xNEmp))
                        oXMLwriter.WriteElementString("xNEmp", oCompraRow.xNEmp);

                    if (!string.IsNullOrWhiteSpace(oCompraRow.xPed))
                        oXMLwriter.WriteElementString("xPed", oCompraRow.xPed);

                    if (!string.IsNullOrWhiteSpace(oCompraRow.xCont))
                        oXMLwriter.WriteElementString("xCont", oCompraRow.xCont);

                    oXMLwriter.WriteEndElement();
                }

                // infRespTec always writes CNPJ, xContato, email and fone. idCSRT is optional and
                // comes last.
                foreach (NewDataSet.infRespTecRow oInfRespTecRow in oNFe.GetinfRespTecRows())
                {
                    oXMLwriter.WriteStartElement("infRespTec");
                    oXMLwriter.WriteElementString("CNPJ", oInfRespTecRow.CNPJ);
                    oXMLwriter.WriteElementString("xContato", oInfRespTecRow.xContato);
                    oXMLwriter.WriteElementString("email", oInfRespTecRow.email);
                    oXMLwriter.WriteElementString("fone", oInfRespTecRow.fone);
                    if (!string.IsNullOrWhiteSpace(oInfRespTecRow.idCSRT))
                        oXMLwriter.WriteElementString("idCSRT", oInfRespTecRow.idCSRT);
                    oXMLwriter.WriteEndElement();
                }

                // Closes the infNFe for this row. Anything added to an invoice must be written
                // before this call.
                oXMLwriter.WriteEndElement();
            }

            // Closes the NFe root with a full end tag. Even when there are no infNFe rows, the
            // output is an explicit open and close pair rather than a self-closing tag.
            oXMLwriter.WriteFullEndElement();
            }
            finally
            {
            // Close flushes the buffered output and releases the file. It runs after an exception
            // too, before that exception leaves the method.
            oXMLwriter.Close();
            }
            oXMLwriter = null;

            // Reached only when every write has succeeded, so true is the only value this method
            // returns.
            return true;
        }
    }
}
