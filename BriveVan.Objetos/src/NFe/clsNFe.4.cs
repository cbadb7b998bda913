using System;
using System.Linq;
using System.Xml;
using EVRANO.Funcoes;
using CALTARIX.NFe.Schemas;
using NFeDados = pl_009_V4_NT_2016_002_v1_50;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region Geração XML Pl_009

        /// <summary>
        /// Writes objNFe_Dataset to sFile_Path as an NFe document and returns true. It has no path
        /// that returns false, because every failure surfaces as an exception instead. The dataset
        /// is only read here, never reassigned, even though it is passed by ref. For each infNFe
        /// row the caller must supply at least one ide row, one emit row, one enderEmit row under
        /// that emit, and one total row. These are read at index 0 without a count check, so a
        /// missing row throws IndexOutOfRangeException, and the catch then deletes the file.
        /// </summary>
        public bool Gerar_XML_v400_pl_009_V4_NT_2016_002_v1_50(ref NFeDados.NewDataSet objNFe_Dataset,
            string sFile_Path)
        {
            // The writer is created before the try block, so an exception while opening or
            // creating the file goes straight to the caller and skips the delete-and-rethrow
            // cleanup below. Indented formatting puts each element on its own indented line, so
            // the file contains whitespace between elements.
            XmlTextWriter objXTW = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8) { Formatting = System.Xml.Formatting.Indented };
            try
            {

            // Emits the XML declaration. It has to come before the root element is started, so it
            // stays the first write on the new writer.
            objXTW.WriteStartDocument();

            // Tag 0 - NFe
            objXTW.WriteStartElement("NFe");
            // Writing an attribute named xmlns declares the default namespace on the root element.
            // NFe and every unprefixed descendant written afterwards then sit in that namespace,
            // without the declaration being repeated on the child elements.
            objXTW.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Writes one infNFe element per row of the infNFe table. A dataset with no infNFe rows
            // yields only the declaration and an empty NFe root. Every child table below is
            // reached through the current row's Get...Rows relation accessors, so rows linked to a
            // different infNFe row never appear under this one.
            foreach (NFeDados.NewDataSet.infNFeRow objInfRow in objNFe_Dataset.infNFe)
            {
                // Tag AAA - infNFe
                objXTW.WriteStartElement("infNFe");
                // versao and Id are attributes, so they must be written right after
                // WriteStartElement and before any child element. XmlTextWriter refuses to write
                // an attribute once element content has started.
                objXTW.WriteAttributeString("versao", objInfRow.versao.ToString());
                objXTW.WriteAttributeString("Id", objInfRow.Id.ToString());

                #region Tag B - IDE 
                // The ide block reads only GetideRows()[0]. Extra ide rows for the same infNFe are
                // ignored, and having no ide row throws on the first field. Each value is turned
                // into text with ToString() and written unless a test below says otherwise.
                objXTW.WriteStartElement("ide");
                // GetideRows() is called again for every field. Each call returns the related rows
                // in the same order, so index 0 refers to the same first ide row throughout the
                // block.
                objXTW.WriteElementString("cUF", objInfRow.GetideRows()[0].cUF.ToString());
                objXTW.WriteElementString("cNF", objInfRow.GetideRows()[0].cNF.ToString());
                objXTW.WriteElementString("natOp", objInfRow.GetideRows()[0].natOp.ToString());
                objXTW.WriteElementString("mod", objInfRow.GetideRows()[0].mod.ToString());
                objXTW.WriteElementString("serie", objInfRow.GetideRows()[0].serie.ToString());
                objXTW.WriteElementString("nNF", objInfRow.GetideRows()[0].nNF.ToString());
                objXTW.WriteElementString("dhEmi", objInfRow.GetideRows()[0].dhEmi.ToString());
                // dhSaiEnt is optional and is written only when its text is not the empty string.
                // Any exception raised while reading or converting it is swallowed, so an
                // unreadable value just leaves the element out instead of aborting the whole file.
                try
                {
                    if (objInfRow.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        objXTW.WriteElementString("dhSaiEnt", objInfRow.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                {
                }
                // tpNF through verProc are always written, in this fixed order, directly after the
                // optional dhSaiEnt and before the optional dhCont and xJust.
                objXTW.WriteElementString("tpNF", objInfRow.GetideRows()[0].tpNF.ToString());
                objXTW.WriteElementString("idDest", objInfRow.GetideRows()[0].idDest.ToString());
                objXTW.WriteElementString("cMunFG", objInfRow.GetideRows()[0].cMunFG.ToString());
                objXTW.WriteElementString("tpImp", objInfRow.GetideRows()[0].tpImp.ToString());
                objXTW.WriteElementString("tpEmis", objInfRow.GetideRows()[0].tpEmis.ToString());
                objXTW.WriteElementString("cDV", objInfRow.GetideRows()[0].cDV.ToString());
                objXTW.WriteElementString("tpAmb", objInfRow.GetideRows()[0].tpAmb.ToString());
                objXTW.WriteElementString("finNFe", objInfRow.GetideRows()[0].finNFe.ToString());
                objXTW.WriteElementString("indFinal", objInfRow.GetideRows()[0].indFinal.ToString());
                objXTW.WriteElementString("indPres", objInfRow.GetideRows()[0].indPres.ToString());
                objXTW.WriteElementString("procEmi", objInfRow.GetideRows()[0].procEmi.ToString());
                objXTW.WriteElementString("verProc", objInfRow.GetideRows()[0].verProc.ToString());
                // dhCont and xJust are compared against string.Empty rather than tested with
                // IsNullOrWhiteSpace. A value made only of spaces is therefore still written,
                // while an exactly empty string drops the element. The two are tested
                // independently, so either can appear without the other.
                if (objInfRow.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    objXTW.WriteElementString("dhCont", objInfRow.GetideRows()[0].dhCont.ToString());
                }
                if (objInfRow.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    objXTW.WriteElementString("xJust", objInfRow.GetideRows()[0].xJust.ToString());
                }

                // Each NFrefRow under the first ide row becomes one NFref element, written after
                // xJust and before ide closes. Inside one NFref the writes go in this order: the
                // refNFe/refCTe choice, then any refNF children, then refNFP, then refECF, all
                // within the same NFref element.
                foreach (NFeDados.NewDataSet.NFrefRow objnfref in objInfRow.GetideRows()[0].GetNFrefRows())
                {
                    objXTW.WriteStartElement("NFref");
                    // refNFe takes precedence over refCTe. When both hold a value only refNFe is
                    // written, and refCTe is written only when refNFe is blank or whitespace. When
                    // both are blank, neither appears, and the NFref can still carry the refNF,
                    // refNFP or refECF children below.
                    if (!string.IsNullOrWhiteSpace(objnfref.refNFe) || !string.IsNullOrWhiteSpace(objnfref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(objnfref.refNFe))
                        {
                            objXTW.WriteElementString("refNFe", objnfref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(objnfref.refCTe))
                        {
                            objXTW.WriteElementString("refCTe", objnfref.refCTe);
                        }
                    }

                    foreach (NFeDados.NewDataSet.refNFRow objrefnf in objnfref.GetrefNFRows())
                    {
                        // Each refNF row becomes a refNF element nested in the current NFref. The
                        // cUF, AAMM, CNPJ, serie and nNF values are copied from the row without
                        // blank checks, so empty values produce empty elements.
                        objXTW.WriteStartElement("refNF");
                        objXTW.WriteElementString("cUF", objrefnf.cUF);
                        objXTW.WriteElementString("AAMM", objrefnf.AAMM);
                        objXTW.WriteElementString("CNPJ", objrefnf.CNPJ);
                        // mod is always written as the literal "01", whatever the refNF row holds.
                        // The row has no influence on this element.
                        objXTW.WriteElementString("mod", "01");
                        objXTW.WriteElementString("serie", objrefnf.serie);
                        objXTW.WriteElementString("nNF", objrefnf.nNF);
                        objXTW.WriteEndElement();
                    }

                    // Each refNFP row becomes a refNFP element under the current NFref. cUF and
                    // AAMM are written first, then one identifier, then IE, mod, serie and nNF.
                    foreach (NFeDados.NewDataSet.refNFPRow objrefnfp in objnfref.GetrefNFPRows())
                    {
                        objXTW.WriteStartElement("refNFP");
                        objXTW.WriteElementString("cUF", objrefnfp.cUF);
                        objXTW.WriteElementString("AAMM", objrefnfp.AAMM);
                        // CPF takes priority over CNPJ for refNFP, and each is tested with
                        // IsNullOrWhiteSpace. When both are blank neither is written, but IE, mod,
                        // serie and nNF are still emitted.
                        if (!string.IsNullOrWhiteSpace(objrefnfp.CPF))
                        {
                            objXTW.WriteElementString("CPF", objrefnfp.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(objrefnfp.CNPJ))
                        {
                            objXTW.WriteElementString("CNPJ", objrefnfp.CNPJ);
                        }

                        objXTW.WriteElementString("IE", objrefnfp.IE);
                        objXTW.WriteElementString("mod", objrefnfp.mod);
                        objXTW.WriteElementString("serie", objrefnfp.serie);
                        objXTW.WriteElementString("nNF", objrefnfp.nNF);
                        objXTW.WriteEndElement();
                    }

                    // refECF rows write mod, nECF and nCOO unconditionally, each taken verbatim
                    // from the row. Unlike refNF, the mod here comes from the data.
                    foreach (NFeDados.NewDataSet.refECFRow objrefecf in objnfref.GetrefECFRows())
                    {
                        objXTW.WriteStartElement("refECF");
                        objXTW.WriteElementString("mod", objrefecf.mod);
                        objXTW.WriteElementString("nECF", objrefecf.nECF);
                        objXTW.WriteElementString("nCOO", objrefecf.nCOO);
                        objXTW.WriteEndElement();
                    }
                    // Closes the NFref element started for this NFrefRow. Every start in the loop
                    // has a matching end, which keeps the nesting balanced for the ide close that
                    // follows.
                    objXTW.WriteEndElement();
                }

                // Closes ide. From here on the writer is back at infNFe level, so emit becomes a
                // sibling of ide rather than its child.
                objXTW.WriteEndElement();
                #endregion

                #region Tag C - EMIT
                // emit is always written and is read from GetemitRows()[0]. As with ide, a missing
                // emit row throws and the file is deleted.
                objXTW.WriteStartElement("emit");
                // CNPJ is preferred, and CPF is used only when CNPJ equals the empty string. The
                // test is an exact comparison with string.Empty, so a CNPJ made of spaces still
                // wins. When both are exactly empty, neither element is written.
                if (objInfRow.GetemitRows()[0].CNPJ != string.Empty)
                {
                    objXTW.WriteElementString("CNPJ", objInfRow.GetemitRows()[0].CNPJ);
                }
                else if (objInfRow.GetemitRows()[0].CPF != string.Empty)
                {
                    objXTW.WriteElementString("CPF", objInfRow.GetemitRows()[0].CPF);
                }
                // xNome and xFant are written even when empty, which produces empty elements in
                // that case.
                objXTW.WriteElementString("xNome", objInfRow.GetemitRows()[0].xNome);
                objXTW.WriteElementString("xFant", objInfRow.GetemitRows()[0].xFant);

                // Tag CC - enderEmit
                objXTW.WriteStartElement("enderEmit");
                // enderEmit is read from the first enderEmit row of the first emit row, and a
                // missing address row throws. xLgr, nro, xBairro, cMun, xMun, UF and CEP are
                // always written. xCpl, cPais, xPais and fone are left out when blank or
                // whitespace.
                objXTW.WriteElementString("xLgr", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objXTW.WriteElementString("nro", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    objXTW.WriteElementString("xCpl", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                objXTW.WriteElementString("xBairro", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objXTW.WriteElementString("cMun", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objXTW.WriteElementString("xMun", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objXTW.WriteElementString("UF", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].UF);
                objXTW.WriteElementString("CEP", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].CEP);

                // The country and phone fields are tested one at a time. cPais can therefore be
                // written without xPais and the other way round, and fone does not depend on
                // either.
                if (!string.IsNullOrWhiteSpace(objInfRow.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    objXTW.WriteElementString("cPais", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    objXTW.WriteElementString("xPais", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(objInfRow.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    objXTW.WriteElementString("fone", objInfRow.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit before IE is written. IE, IEST, IM, CNAE and CRT are therefore
                // children of emit, not of the address.
                objXTW.WriteEndElement();

                objXTW.WriteElementString("IE", objInfRow.GetemitRows()[0].IE);
                // IEST is written whenever it can be read. If reading it throws, the exception is
                // swallowed and the element is left out. There is no blank test here, so an empty
                // IEST produces an empty element.
                try
                {
                    objXTW.WriteElementString("IEST", objInfRow.GetemitRows()[0].IEST);
                }
                catch
                {
                }

                // IM and CNAE are written together or not at all, keyed only on IM not being the
                // empty string. A CNAE value with an empty IM is dropped.
                if (objInfRow.GetemitRows()[0].IM != string.Empty)
                {
                    objXTW.WriteElementString("IM", objInfRow.GetemitRows()[0].IM);
                    objXTW.WriteElementString("CNAE", objInfRow.GetemitRows()[0].CNAE);
                }

                // CRT is always written as the last child of emit, immediately before emit is
                // closed.
                objXTW.WriteElementString("CRT", objInfRow.GetemitRows()[0].CRT);

                objXTW.WriteEndElement();
                #endregion

                #region Tag E - DEST
                // dest is optional. The whole block, including its own end element, runs only when
                // this infNFe has at least one dest row, and only the first dest row is used.
                if (objInfRow.GetdestRows().Count() > 0)
                {
                    objXTW.WriteStartElement("dest");
                    // Identification is tried in the order idEstrangeiro, then CNPJ, then CPF, and
                    // each is skipped when blank or whitespace. When all three are blank, the
                    // final branch still writes idEstrangeiro with its blank value, so dest always
                    // gets exactly one identification element. Example: with idEstrangeiro and
                    // CNPJ empty and CPF filled, only CPF is written.
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].idEstrangeiro))
                    {
                        objXTW.WriteElementString("idEstrangeiro", objInfRow.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].CNPJ))
                    {
                        objXTW.WriteElementString("CNPJ", objInfRow.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].CPF))
                    {
                        objXTW.WriteElementString("CPF", objInfRow.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        objXTW.WriteElementString("idEstrangeiro", objInfRow.GetdestRows()[0].idEstrangeiro);
                    }

                    // xNome is written only when present. An unnamed recipient still gets its
                    // identification and indIEDest elements.
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].xNome))
                        objXTW.WriteElementString("xNome", objInfRow.GetdestRows()[0].xNome);
                    // enderDest is optional and is taken from the first enderDest row. Unlike
                    // enderEmit, CEP is optional here, along with xCpl, cPais, xPais and fone.
                    // xLgr, nro, xBairro, cMun, xMun and UF are always written.
                    if (objInfRow.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        objXTW.WriteStartElement("enderDest");
                        objXTW.WriteElementString("xLgr", objInfRow.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objXTW.WriteElementString("nro", objInfRow.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            objXTW.WriteElementString("xCpl", objInfRow.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        objXTW.WriteElementString("xBairro", objInfRow.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objXTW.WriteElementString("cMun", objInfRow.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objXTW.WriteElementString("xMun", objInfRow.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objXTW.WriteElementString("UF", objInfRow.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            objXTW.WriteElementString("CEP", objInfRow.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            objXTW.WriteElementString("cPais", objInfRow.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            objXTW.WriteElementString("xPais", objInfRow.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            objXTW.WriteElementString("fone", objInfRow.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        objXTW.WriteEndElement();
                    }

                    // indIEDest is always written after the address block. IE, ISUF, IM and email
                    // follow in that fixed order, each only when it is not blank.
                    objXTW.WriteElementString("indIEDest", objInfRow.GetdestRows()[0].indIEDest);
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].IE))
                    {
                        objXTW.WriteElementString("IE", objInfRow.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].ISUF))
                    {
                        objXTW.WriteElementString("ISUF", objInfRow.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].IM))
                    {
                        objXTW.WriteElementString("IM", objInfRow.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(objInfRow.GetdestRows()[0].email))
                    {
                        objXTW.WriteElementString("email", objInfRow.GetdestRows()[0].email);
                    }
                    // Closes dest. This end element sits inside the Count check, so it is never
                    // emitted without its matching start.
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag F - RETIRADA
                // Each retirada row becomes its own retirada element. Identification follows the
                // emit rule: CNPJ unless it equals string.Empty, then CPF, and nothing when both
                // are empty. All address fields except xCpl are always written.
                foreach (NFeDados.NewDataSet.retiradaRow objretiradarow in objInfRow.GetretiradaRows())
                {
                    objXTW.WriteStartElement("retirada");
                    if (objretiradarow.CNPJ != string.Empty)
                    {
                        objXTW.WriteElementString("CNPJ", objretiradarow.CNPJ);
                    }
                    else if (objretiradarow.CPF != string.Empty)
                    {
                        objXTW.WriteElementString("CPF", objretiradarow.CPF);
                    }
                    objXTW.WriteElementString("xLgr", objretiradarow.xLgr);
                    objXTW.WriteElementString("nro", objretiradarow.nro);
                    if (!string.IsNullOrWhiteSpace(objretiradarow.xCpl))
                    {
                        objXTW.WriteElementString("xCpl", objretiradarow.xCpl);
                    }
                    objXTW.WriteElementString("xBairro", objretiradarow.xBairro);
                    objXTW.WriteElementString("cMun", objretiradarow.cMun);
                    objXTW.WriteElementString("xMun", objretiradarow.xMun);
                    objXTW.WriteElementString("UF", objretiradarow.UF);
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag G - ENTREGA
                // entrega mirrors retirada field for field. It uses the same exact-empty CNPJ/CPF
                // priority, and only xCpl is optional.
                foreach (NFeDados.NewDataSet.entregaRow objentregarow in objInfRow.GetentregaRows())
                {
                    objXTW.WriteStartElement("entrega");
                    if (objentregarow.CNPJ != string.Empty)
                    {
                        objXTW.WriteElementString("CNPJ", objentregarow.CNPJ);
                    }
                    else if (objentregarow.CPF != string.Empty)
                    {
                        objXTW.WriteElementString("CPF", objentregarow.CPF);
                    }
                    objXTW.WriteElementString("xLgr", objentregarow.xLgr);
                    objXTW.WriteElementString("nro", objentregarow.nro);
                    if (!string.IsNullOrWhiteSpace(objentregarow.xCpl))
                    {
                        objXTW.WriteElementString("xCpl", objentregarow.xCpl);
                    }
                    objXTW.WriteElementString("xBairro", objentregarow.xBairro);
                    objXTW.WriteElementString("cMun", objentregarow.cMun);
                    objXTW.WriteElementString("xMun", objentregarow.xMun);
                    objXTW.WriteElementString("UF", objentregarow.UF);
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag GA - autXML
                // Each autXML row yields one autXML element with a single CNPJ or CPF child. A row
                // where both are exactly empty strings produces an empty autXML element.
                foreach (NFeDados.NewDataSet.autXMLRow autxmldr in objInfRow.GetautXMLRows())
                {
                    objXTW.WriteStartElement("autXML");
                    if (autxmldr.CNPJ != string.Empty)
                    {
                        objXTW.WriteElementString("CNPJ", autxmldr.CNPJ);
                    }
                    else if (autxmldr.CPF != string.Empty)
                    {
                        objXTW.WriteElementString("CPF", autxmldr.CPF);
                    }
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag H - DET
                // Writes one det element per item row, in the order the relation returns them.
                // nItem is copied into the attribute without being checked or renumbered, so the
                // dataset must already hold the item numbers.
                foreach (NFeDados.NewDataSet.detRow objDetRow in objInfRow.GetdetRows())
                {
                    objXTW.WriteStartElement("det");
                    objXTW.WriteAttributeString("nItem", objDetRow.nItem);

                    #region Tag I - PROD 
                    // prod rows are iterated rather than indexed. An item with no prod row gets a
                    // det without prod, and an item with several prod rows gets several prod
                    // elements.
                    foreach (NFeDados.NewDataSet.prodRow objProdRow in objDetRow.GetprodRows())
                    {

                        objXTW.WriteStartElement("prod");
                        // cProd, cEAN, xProd and NCM are always written, even when empty. NVE
                        // follows only when non-blank.
                        objXTW.WriteElementString("cProd", objProdRow.cProd);
                        objXTW.WriteElementString("cEAN", objProdRow.cEAN);
                        objXTW.WriteElementString("xProd", objProdRow.xProd);
                        objXTW.WriteElementString("NCM", objProdRow.NCM);
                        if (!string.IsNullOrWhiteSpace(objProdRow.NVE)) objXTW.WriteElementString("NVE", objProdRow.NVE);
                        // indEscala and CNPJFab are nested under the CEST test, so they are
                        // emitted only when CEST is present. If CEST is blank they are dropped
                        // even when they hold values.
                        if (!string.IsNullOrWhiteSpace(objProdRow.CEST))
                        {
                            objXTW.WriteElementString("CEST", objProdRow.CEST);
                            if (!string.IsNullOrWhiteSpace(objProdRow.indEscala)) objXTW.WriteElementString("indEscala", objProdRow.indEscala);
                            if (!string.IsNullOrWhiteSpace(objProdRow.CNPJFab)) objXTW.WriteElementString("CNPJFab", objProdRow.CNPJFab);
                        }
                        if (!string.IsNullOrWhiteSpace(objProdRow.cBenef)) objXTW.WriteElementString("cBenef", objProdRow.cBenef);
                        if (!string.IsNullOrWhiteSpace(objProdRow.EXTIPI)) objXTW.WriteElementString("EXTIPI", objProdRow.EXTIPI);
                        // CFOP through vUnTrib are always written, in this order. The quantity and
                        // value strings go to the file exactly as stored in the row, with no
                        // reformatting.
                        objXTW.WriteElementString("CFOP", objProdRow.CFOP);
                        objXTW.WriteElementString("uCom", objProdRow.uCom);
                        objXTW.WriteElementString("qCom", objProdRow.qCom);
                        objXTW.WriteElementString("vUnCom", objProdRow.vUnCom);
                        objXTW.WriteElementString("vProd", objProdRow.vProd);
                        objXTW.WriteElementString("cEANTrib", objProdRow.cEANTrib);
                        objXTW.WriteElementString("uTrib", objProdRow.uTrib);
                        objXTW.WriteElementString("qTrib", objProdRow.qTrib);
                        objXTW.WriteElementString("vUnTrib", objProdRow.vUnTrib);
                        if (Convert.ToDouble(objProdRow.vFrete) > 0)
                        {
                            objXTW.WriteElementString("vFrete", objProdRow.vFrete);
                        }
                        if (Convert.ToDouble(objProdRow.vSeg) > 0)
                        {
                            objXTW.WriteElementString("vSeg", objProdRow.vSeg);
                        }
                        if (Convert.ToDouble(objProdRow.vDesc) > 0)
                        {
                            objXTW.WriteElementString("vDesc", objProdRow.vDesc);
                        }
                        if (Convert.ToDouble(objProdRow.vOutro) > 0)
                        {
                            objXTW.WriteElementString("vOutro", objProdRow.vOutro);
                        }
                        // indTot is always written, and it ends the price part of prod. The DI,
                        // detExport and trailing optional elements come after it.
                        objXTW.WriteElementString("indTot", objProdRow.indTot);

                        // Each DI row becomes a DI element with its adi children nested inside it.
                        // All DI elements are written before any detExport.
                        foreach (NFeDados.NewDataSet.DIRow objDIRow in objProdRow.GetDIRows())
                        {
                            objXTW.WriteStartElement("DI");
                            objXTW.WriteElementString("nDI", objDIRow.nDI);
                            objXTW.WriteElementString("dDI", objDIRow.dDI);
                            objXTW.WriteElementString("xLocDesemb", objDIRow.xLocDesemb);
                            objXTW.WriteElementString("UFDesemb", objDIRow.UFDesemb);
                            objXTW.WriteElementString("dDesemb", objDIRow.dDesemb);
                            objXTW.WriteElementString("tpViaTransp", objDIRow.tpViaTransp);
                            // vAFRMM appears only when it parses as positive. tpIntermedio and
                            // cExportador are always written. CNPJ and UFTerceiro, which sit
                            // between them, appear only when non-blank.
                            if (Convert.ToDouble(objDIRow.vAFRMM) > 0)
                            {
                                objXTW.WriteElementString("vAFRMM", objDIRow.vAFRMM);
                            }
                            objXTW.WriteElementString("tpIntermedio", objDIRow.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(objDIRow.CNPJ))
                            {
                                objXTW.WriteElementString("CNPJ", objDIRow.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(objDIRow.UFTerceiro))
                            {
                                objXTW.WriteElementString("UFTerceiro", objDIRow.UFTerceiro);
                            }
                            objXTW.WriteElementString("cExportador", objDIRow.cExportador);

                            // Each adi under the DI writes nAdicao, nSeqAdic and cFabricante
                            // unconditionally. vDescDI is written only when positive, and nDraw
                            // only when non-blank.
                            foreach (NFeDados.NewDataSet.adiRow objadirow in objDIRow.GetadiRows())
                            {
                                objXTW.WriteStartElement("adi");
                                objXTW.WriteElementString("nAdicao", objadirow.nAdicao);
                                objXTW.WriteElementString("nSeqAdic", objadirow.nSeqAdic);
                                objXTW.WriteElementString("cFabricante", objadirow.cFabricante);
                                if (Convert.ToDouble(objadirow.vDescDI) > 0)
                                {
                                    objXTW.WriteElementString("vDescDI", objadirow.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(objadirow.nDraw))
                                {
                                    objXTW.WriteElementString("nDraw", objadirow.nDraw);
                                }
                                objXTW.WriteEndElement();
                            }

                            // Closes DI after all of its adi children, so each adi stays nested
                            // inside its own DI.
                            objXTW.WriteEndElement();

                        }

                        // detExport carries an optional nDraw and any number of exportInd groups.
                        // A detExport row with a blank nDraw and no exportInd rows still produces
                        // an empty detExport element.
                        foreach (NFeDados.NewDataSet.detExportRow objdetexportrow in objProdRow.GetdetExportRows())
                        {
                            objXTW.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(objdetexportrow.nDraw))
                            {
                                objXTW.WriteElementString("nDraw", objdetexportrow.nDraw);
                            }

                            // Each exportInd row writes nRE, chNFe and qExport without any checks,
                            // inside the current detExport.
                            foreach (NFeDados.NewDataSet.exportIndRow objexportIndrow in objdetexportrow.GetexportIndRows())
                            {
                                objXTW.WriteStartElement("exportInd");
                                objXTW.WriteElementString("nRE", objexportIndrow.nRE);
                                objXTW.WriteElementString("chNFe", objexportIndrow.chNFe);
                                objXTW.WriteElementString("qExport", objexportIndrow.qExport);
                                objXTW.WriteEndElement();

                            }
                            objXTW.WriteEndElement();

                        }

                        // xPed, nItemPed and nFCI come after the DI and detExport groups, and each
                        // is left out when blank.
                        if (!string.IsNullOrWhiteSpace(objProdRow.xPed))
                        {
                            objXTW.WriteElementString("xPed", objProdRow.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(objProdRow.nItemPed))
                        {
                            objXTW.WriteElementString("nItemPed", objProdRow.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(objProdRow.nFCI))
                        {
                            objXTW.WriteElementString("nFCI", objProdRow.nFCI);
                        }

                        // Each comb row always writes cProdANP, descANP and UFCons. The six
                        // numeric fields between them appear only when they parse as positive, so
                        // a zero percentage such as pGLP "0" is left out rather than written as
                        // zero.
                        foreach (NFeDados.NewDataSet.combRow objcomb in objProdRow.GetcombRows())
                        {
                            objXTW.WriteStartElement("comb");
                            objXTW.WriteElementString("cProdANP", objcomb.cProdANP);
                            objXTW.WriteElementString("descANP", objcomb.descANP);
                            if (Convert.ToDouble(objcomb.pGLP) > 0) objXTW.WriteElementString("pGLP", objcomb.pGLP);
                            if (Convert.ToDouble(objcomb.pGNn) > 0) objXTW.WriteElementString("pGNn", objcomb.pGNn);
                            if (Convert.ToDouble(objcomb.pGNi) > 0) objXTW.WriteElementString("pGNi", objcomb.pGNi);
                            if (Convert.ToDouble(objcomb.vPart) > 0) objXTW.WriteElementString("vPart", objcomb.vPart);
                            if (Convert.ToDouble(objcomb.CODIF) > 0) objXTW.WriteElementString("CODIF", objcomb.CODIF);
                            if (Convert.ToDouble(objcomb.qTemp) > 0) objXTW.WriteElementString("qTemp", objcomb.qTemp);
                            objXTW.WriteElementString("UFCons", objcomb.UFCons);
                            objXTW.WriteEndElement();
                        }

                        // Closes prod. The imposto groups for the same det are written only after
                        // all of its prod rows.
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    #region Tag M - IMPOSTO
                    // Each imposto row opens one imposto element, and vTotTrib leads it only when
                    // positive. Inside, the order is ICMS, IPI, II, ISSQN, PIS, PISST, COFINS,
                    // COFINSST, then ICMSUFDest.
                    foreach (NFeDados.NewDataSet.impostoRow objimpostorow in objDetRow.GetimpostoRows())
                    {
                        objXTW.WriteStartElement("imposto");
                        if (Convert.ToDouble(objimpostorow.vTotTrib) > 0)
                        {
                            objXTW.WriteElementString("vTotTrib", objimpostorow.vTotTrib);
                        }

                        // Every ICMS row produces one ICMS wrapper, and all the situation loops
                        // below run against it. The code does not enforce a single situation. If a
                        // row has children in both the ICMS00 and ICMS20 tables, both elements are
                        // written inside the same ICMS, and an ICMS row with no children yields an
                        // empty ICMS element.
                        foreach (NFeDados.NewDataSet.ICMSRow objICMSrow in objimpostorow.GetICMSRows())
                        {
                            objXTW.WriteStartElement("ICMS");

                            #region 00 - Tributada integralmente

                            // ICMS00 always writes base, rate and value. pFCP and vFCP are added
                            // together only when pFCP is positive, and no vBCFCP is written for
                            // this situation.
                            foreach (NFeDados.NewDataSet.ICMS00Row objICMS00row in objICMSrow.GetICMS00Rows())
                            {
                                objXTW.WriteStartElement("ICMS00");
                                objXTW.WriteElementString("orig", objICMS00row.orig);
                                objXTW.WriteElementString("CST", objICMS00row.CST);
                                objXTW.WriteElementString("modBC", objICMS00row.modBC);
                                objXTW.WriteElementString("vBC", objICMS00row.vBC);
                                objXTW.WriteElementString("pICMS", objICMS00row.pICMS);
                                objXTW.WriteElementString("vICMS", objICMS00row.vICMS);
                                if (Convert.ToDouble(objICMS00row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("pFCP", objICMS00row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS00row.vFCP);
                                }

                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 10 - Tributada e com cobrança do ICMS por substituição tributária

                            // ICMS10 has two independent optional FCP groups. The own-operation
                            // group (vBCFCP, pFCP, vFCP) is keyed on pFCP, and the substitution
                            // group is keyed on pFCPST.
                            foreach (NFeDados.NewDataSet.ICMS10Row objICMS10row in objICMSrow.GetICMS10Rows())
                            {
                                objXTW.WriteStartElement("ICMS10");
                                objXTW.WriteElementString("orig", objICMS10row.orig);
                                objXTW.WriteElementString("CST", objICMS10row.CST);
                                objXTW.WriteElementString("modBC", objICMS10row.modBC);
                                objXTW.WriteElementString("vBC", objICMS10row.vBC);
                                objXTW.WriteElementString("pICMS", objICMS10row.pICMS);
                                objXTW.WriteElementString("vICMS", objICMS10row.vICMS);
                                if (Convert.ToDouble(objICMS10row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCP", objICMS10row.vBCFCP);
                                    objXTW.WriteElementString("pFCP", objICMS10row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS10row.vFCP);
                                }
                                // modBCST, vBCST, pICMSST and vICMSST are always written. pMVAST
                                // and pRedBCST are inserted between modBCST and vBCST only when
                                // each parses as positive.
                                objXTW.WriteElementString("modBCST", objICMS10row.modBCST);
                                if (Convert.ToDouble(objICMS10row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMS10row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMS10row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMS10row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMS10row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMS10row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMS10row.vICMSST);
                                if (Convert.ToDouble(objICMS10row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMS10row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMS10row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMS10row.vFCPST);
                                }

                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 20 - Tributação com redução da base de cálculo
                            // ICMS20 always writes pRedBC before vBC. The own-operation FCP triple
                            // is keyed on pFCP.
                            foreach (NFeDados.NewDataSet.ICMS20Row objICMS20row in objICMSrow.GetICMS20Rows())
                            {
                                objXTW.WriteStartElement("ICMS20");
                                objXTW.WriteElementString("orig", objICMS20row.orig);
                                objXTW.WriteElementString("CST", objICMS20row.CST);
                                objXTW.WriteElementString("modBC", objICMS20row.modBC);
                                objXTW.WriteElementString("pRedBC", objICMS20row.pRedBC);
                                objXTW.WriteElementString("vBC", objICMS20row.vBC);
                                objXTW.WriteElementString("pICMS", objICMS20row.pICMS);
                                objXTW.WriteElementString("vICMS", objICMS20row.vICMS);
                                if (Convert.ToDouble(objICMS20row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCP", objICMS20row.vBCFCP);
                                    objXTW.WriteElementString("pFCP", objICMS20row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS20row.vFCP);
                                }
                                // vICMSDeson and motDesICMS form a pair keyed on vICMSDeson alone.
                                // A reason code with a zero vICMSDeson is dropped.
                                if (Convert.ToDouble(objICMS20row.vICMSDeson) > 0)
                                {
                                    objXTW.WriteElementString("vICMSDeson", objICMS20row.vICMSDeson);
                                    objXTW.WriteElementString("motDesICMS", objICMS20row.motDesICMS);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 30 - Isenta ou não tributada e com cobrança do ICMS por substituição tributária
                            // ICMS30 carries only substitution fields and has no own-operation
                            // base or FCP. After the core ST values come the optional FCPST triple
                            // and the optional deson pair.
                            foreach (NFeDados.NewDataSet.ICMS30Row objICMS30row in objICMSrow.GetICMS30Rows())
                            {
                                objXTW.WriteStartElement("ICMS30");
                                objXTW.WriteElementString("orig", objICMS30row.orig);
                                objXTW.WriteElementString("CST", objICMS30row.CST);
                                objXTW.WriteElementString("modBCST", objICMS30row.modBCST);
                                if (Convert.ToDouble(objICMS30row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMS30row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMS30row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMS30row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMS30row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMS30row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMS30row.vICMSST);
                                if (Convert.ToDouble(objICMS30row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMS30row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMS30row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMS30row.vFCPST);
                                }
                                if (Convert.ToDouble(objICMS30row.vICMSDeson) > 0)
                                {
                                    objXTW.WriteElementString("vICMSDeson", objICMS30row.vICMSDeson);
                                    objXTW.WriteElementString("motDesICMS", objICMS30row.motDesICMS);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 40 - Isenta, não incidente e Demais
                            // ICMS40 holds orig and CST, plus the vICMSDeson/motDesICMS pair when
                            // vICMSDeson is positive.
                            foreach (NFeDados.NewDataSet.ICMS40Row objICMS40row in objICMSrow.GetICMS40Rows())
                            {
                                objXTW.WriteStartElement("ICMS40");
                                objXTW.WriteElementString("orig", objICMS40row.orig);
                                objXTW.WriteElementString("CST", objICMS40row.CST);
                                if (Convert.ToDouble(objICMS40row.vICMSDeson) > 0)
                                {
                                    objXTW.WriteElementString("vICMSDeson", objICMS40row.vICMSDeson);
                                    objXTW.WriteElementString("motDesICMS", objICMS40row.motDesICMS);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 51 - Diferimento
                            // ICMS51 guards every value separately: modBC by a blank-text test,
                            // and pRedBC, vBC, pICMS and vICMS by a positive parse. Example: with
                            // vBC "100.00", pICMS "0" and vICMS "0", only vBC is written besides
                            // orig and CST. The FCP triple is still keyed on pFCP alone.
                            foreach (NFeDados.NewDataSet.ICMS51Row objICMS51row in objICMSrow.GetICMS51Rows())
                            {
                                objXTW.WriteStartElement("ICMS51");
                                objXTW.WriteElementString("orig", objICMS51row.orig);
                                objXTW.WriteElementString("CST", objICMS51row.CST);
                                if (!string.IsNullOrWhiteSpace(objICMS51row.modBC))
                                {
                                    objXTW.WriteElementString("modBC", objICMS51row.modBC);
                                }
                                if (Convert.ToDouble(objICMS51row.pRedBC) > 0)
                                {
                                    objXTW.WriteElementString("pRedBC", objICMS51row.pRedBC);
                                }
                                if (Convert.ToDouble(objICMS51row.vBC) > 0)
                                {
                                    objXTW.WriteElementString("vBC", objICMS51row.vBC);
                                }
                                if (Convert.ToDouble(objICMS51row.pICMS) > 0)
                                {
                                    objXTW.WriteElementString("pICMS", objICMS51row.pICMS);
                                }
                                if (Convert.ToDouble(objICMS51row.vICMS) > 0)
                                {
                                    objXTW.WriteElementString("vICMS", objICMS51row.vICMS);
                                }
                                if (Convert.ToDouble(objICMS51row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCP", objICMS51row.vBCFCP);
                                    objXTW.WriteElementString("pFCP", objICMS51row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS51row.vFCP);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 60 - ICMS cobrado anteriormente por substituição tributária
                            // vBCSTRet, pST and vICMSSTRet come from the row without checks. The
                            // retained FCP triple appears only when pFCPSTRet is positive.
                            foreach (NFeDados.NewDataSet.ICMS60Row objICMS60row in objICMSrow.GetICMS60Rows())
                            {
                                objXTW.WriteStartElement("ICMS60");
                                objXTW.WriteElementString("orig", objICMS60row.orig);
                                objXTW.WriteElementString("CST", objICMS60row.CST);
                                objXTW.WriteElementString("vBCSTRet", objICMS60row.vBCSTRet);
                                objXTW.WriteElementString("pST", objICMS60row.pST);
                                // vICMSSubstituto is not read from the row. It is always the
                                // result of Numeros.Formatar_Numero_SQL(0, 2), placed between pST
                                // and vICMSSTRet.
                                objXTW.WriteElementString("vICMSSubstituto", Numeros.Formatar_Numero_SQL(0, 2));
                                objXTW.WriteElementString("vICMSSTRet", objICMS60row.vICMSSTRet);
                                if (Convert.ToDouble(objICMS60row.pFCPSTRet) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPSTRet", objICMS60row.vBCFCPSTRet);
                                    objXTW.WriteElementString("pFCPSTRet", objICMS60row.pFCPSTRet);
                                    objXTW.WriteElementString("vFCPSTRet", objICMS60row.vFCPSTRet);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 70 - Com redução de base de cálculo e cobrança do ICMS por substituição tributária
                            // ICMS70 combines the ICMS20 and ICMS10 shapes. It writes a reduced
                            // own-operation base with optional FCP, then the substitution block
                            // with optional pMVAST, pRedBCST and FCPST, then the optional deson
                            // pair.
                            foreach (NFeDados.NewDataSet.ICMS70Row objICMS70row in objICMSrow.GetICMS70Rows())
                            {
                                objXTW.WriteStartElement("ICMS70");
                                objXTW.WriteElementString("orig", objICMS70row.orig);
                                objXTW.WriteElementString("CST", objICMS70row.CST);
                                objXTW.WriteElementString("modBC", objICMS70row.modBC);
                                objXTW.WriteElementString("pRedBC", objICMS70row.pRedBC);
                                objXTW.WriteElementString("vBC", objICMS70row.vBC);
                                objXTW.WriteElementString("pICMS", objICMS70row.pICMS);
                                objXTW.WriteElementString("vICMS", objICMS70row.vICMS);
                                if (Convert.ToDouble(objICMS70row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCP", objICMS70row.vBCFCP);
                                    objXTW.WriteElementString("pFCP", objICMS70row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS70row.vFCP);
                                }
                                objXTW.WriteElementString("modBCST", objICMS70row.modBCST);
                                if (Convert.ToDouble(objICMS70row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMS70row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMS70row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMS70row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMS70row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMS70row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMS70row.vICMSST);
                                if (Convert.ToDouble(objICMS70row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMS70row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMS70row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMS70row.vFCPST);
                                }
                                if (Convert.ToDouble(objICMS70row.vICMSDeson) > 0)
                                {
                                    objXTW.WriteElementString("vICMSDeson", objICMS70row.vICMSDeson);
                                    objXTW.WriteElementString("motDesICMS", objICMS70row.motDesICMS);
                                }

                                objXTW.WriteEndElement();
                            }

                            #endregion

                            #region 90 - Outros
                            // ICMS90 writes each group only when its driving value is positive.
                            // The FCP and FCPST triples are keyed on their own rates and do not
                            // depend on the base groups around them.
                            foreach (NFeDados.NewDataSet.ICMS90Row objICMS90row in objICMSrow.GetICMS90Rows())
                            {
                                objXTW.WriteStartElement("ICMS90");
                                objXTW.WriteElementString("orig", objICMS90row.orig);
                                objXTW.WriteElementString("CST", objICMS90row.CST);
                                // The own-operation group (modBC, vBC, optional pRedBC, pICMS,
                                // vICMS) appears when either vBC or vICMS is positive. Example:
                                // vBC "0" and vICMS "3.60" still writes vBC "0" inside the group.
                                if (Convert.ToDouble(objICMS90row.vBC) > 0 || Convert.ToDouble(objICMS90row.vICMS) > 0)
                                {
                                    objXTW.WriteElementString("modBC", objICMS90row.modBC);
                                    objXTW.WriteElementString("vBC", objICMS90row.vBC);
                                    if (Convert.ToDouble(objICMS90row.pRedBC) > 0)
                                    {
                                        objXTW.WriteElementString("pRedBC", objICMS90row.pRedBC);
                                    }
                                    objXTW.WriteElementString("pICMS", objICMS90row.pICMS);
                                    objXTW.WriteElementString("vICMS", objICMS90row.vICMS);
                                }

                                if (Convert.ToDouble(objICMS90row.pFCP) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCP", objICMS90row.vBCFCP);
                                    objXTW.WriteElementString("pFCP", objICMS90row.pFCP);
                                    objXTW.WriteElementString("vFCP", objICMS90row.vFCP);
                                }
                                // The substitution group needs a positive vBCST. Example: vBC "0",
                                // vICMS "0" and vBCST "50.00" gives orig, CST and the ST elements
                                // only.
                                if (Convert.ToDouble(objICMS90row.vBCST) > 0)
                                {
                                    objXTW.WriteElementString("modBCST", objICMS90row.modBCST);
                                    if (Convert.ToDouble(objICMS90row.pMVAST) > 0)
                                    {
                                        objXTW.WriteElementString("pMVAST", objICMS90row.pMVAST);
                                    }
                                    if (Convert.ToDouble(objICMS90row.pRedBCST) > 0)
                                    {
                                        objXTW.WriteElementString("pRedBCST", objICMS90row.pRedBCST);
                                    }
                                    objXTW.WriteElementString("vBCST", objICMS90row.vBCST);
                                    objXTW.WriteElementString("pICMSST", objICMS90row.pICMSST);
                                    objXTW.WriteElementString("vICMSST", objICMS90row.vICMSST);
                                }

                                if (Convert.ToDouble(objICMS90row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMS90row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMS90row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMS90row.vFCPST);
                                }
                                if (Convert.ToDouble(objICMS90row.vICMSDeson) > 0)
                                {
                                    objXTW.WriteElementString("vICMSDeson", objICMS90row.vICMSDeson);
                                    objXTW.WriteElementString("motDesICMS", objICMS90row.motDesICMS);
                                }

                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region Regime Simples Nacional

                            #region 101 - Simples Nacional
                            // CSOSN 101 always writes pCredSN and vCredICMSSN after orig and
                            // CSOSN, without checks.
                            foreach (NFeDados.NewDataSet.ICMSSN101Row objICMSSN101row in
                                objICMSrow.GetICMSSN101Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN101");
                                objXTW.WriteElementString("orig", objICMSSN101row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN101row.CSOSN);
                                objXTW.WriteElementString("pCredSN", objICMSSN101row.pCredSN);
                                objXTW.WriteElementString("vCredICMSSN", objICMSSN101row.vCredICMSSN);
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 102 - Simples Nacional
                            // CSOSN 102 carries only orig and CSOSN.
                            foreach (NFeDados.NewDataSet.ICMSSN102Row objICMSSN102row in
                                objICMSrow.GetICMSSN102Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN102");
                                objXTW.WriteElementString("orig", objICMSSN102row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN102row.CSOSN);
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 201 - Simples Nacional
                            // CSOSN 201 writes a substitution block shaped like ICMS10's, with
                            // optional pMVAST, pRedBCST and FCPST triple. It always ends with
                            // pCredSN and vCredICMSSN.
                            foreach (NFeDados.NewDataSet.ICMSSN201Row objICMSSN201row in
                                objICMSrow.GetICMSSN201Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN201");
                                objXTW.WriteElementString("orig", objICMSSN201row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN201row.CSOSN);
                                objXTW.WriteElementString("modBCST", objICMSSN201row.modBCST);
                                if (Convert.ToDouble(objICMSSN201row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMSSN201row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMSSN201row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMSSN201row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMSSN201row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMSSN201row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMSSN201row.vICMSST);
                                if (Convert.ToDouble(objICMSSN201row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMSSN201row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMSSN201row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMSSN201row.vFCPST);
                                }
                                objXTW.WriteElementString("pCredSN", objICMSSN201row.pCredSN);
                                objXTW.WriteElementString("vCredICMSSN", objICMSSN201row.vCredICMSSN);
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 202 - Simples Nacional
                            // CSOSN 202 has the 201 shape without the closing credit pair.
                            foreach (NFeDados.NewDataSet.ICMSSN202Row objICMSSN202row in
                                objICMSrow.GetICMSSN202Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN202");
                                objXTW.WriteElementString("orig", objICMSSN202row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN202row.CSOSN);
                                objXTW.WriteElementString("modBCST", objICMSSN202row.modBCST);
                                if (Convert.ToDouble(objICMSSN202row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMSSN202row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMSSN202row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMSSN202row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMSSN202row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMSSN202row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMSSN202row.vICMSST);
                                if (Convert.ToDouble(objICMSSN202row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMSSN202row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMSSN202row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMSSN202row.vFCPST);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 500 - Simples Nacional
                            // CSOSN 500 repeats the ICMS60 layout, with the retained FCP triple
                            // keyed on pFCPSTRet.
                            foreach (NFeDados.NewDataSet.ICMSSN500Row objICMSSN500row in
                                objICMSrow.GetICMSSN500Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN500");
                                objXTW.WriteElementString("orig", objICMSSN500row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN500row.CSOSN);
                                objXTW.WriteElementString("vBCSTRet", objICMSSN500row.vBCSTRet);
                                objXTW.WriteElementString("pST", objICMSSN500row.pST);
                                // As in ICMS60, vICMSSubstituto comes from
                                // Numeros.Formatar_Numero_SQL(0, 2) and not from the row.
                                objXTW.WriteElementString("vICMSSubstituto", Numeros.Formatar_Numero_SQL(0, 2));
                                objXTW.WriteElementString("vICMSSTRet", objICMSSN500row.vICMSSTRet);
                                if (Convert.ToDouble(objICMSSN500row.pFCPSTRet) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPSTRet", objICMSSN500row.vBCFCPSTRet);
                                    objXTW.WriteElementString("pFCPSTRet", objICMSSN500row.pFCPSTRet);
                                    objXTW.WriteElementString("vFCPSTRet", objICMSSN500row.vFCPSTRet);
                                }
                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #region 900 - Simples Nacional
                            // CSOSN 900 always writes modBC, vBC, pICMS, vICMS and the modBCST,
                            // vBCST, pICMSST, vICMSST set. Only pRedBC, pMVAST, pRedBCST and the
                            // FCPST triple are optional.
                            foreach (NFeDados.NewDataSet.ICMSSN900Row objICMSSN900row in
                                objICMSrow.GetICMSSN900Rows())
                            {
                                objXTW.WriteStartElement("ICMSSN900");
                                objXTW.WriteElementString("orig", objICMSSN900row.orig);
                                objXTW.WriteElementString("CSOSN", objICMSSN900row.CSOSN);
                                objXTW.WriteElementString("modBC", objICMSSN900row.modBC);
                                objXTW.WriteElementString("vBC", objICMSSN900row.vBC);
                                if (Convert.ToDouble(objICMSSN900row.pRedBC) > 0)
                                {
                                    objXTW.WriteElementString("pRedBC", objICMSSN900row.pRedBC);
                                }
                                objXTW.WriteElementString("pICMS", objICMSSN900row.pICMS);
                                objXTW.WriteElementString("vICMS", objICMSSN900row.vICMS);
                                objXTW.WriteElementString("modBCST", objICMSSN900row.modBCST);
                                if (Convert.ToDouble(objICMSSN900row.pMVAST) > 0)
                                {
                                    objXTW.WriteElementString("pMVAST", objICMSSN900row.pMVAST);
                                }
                                if (Convert.ToDouble(objICMSSN900row.pRedBCST) > 0)
                                {
                                    objXTW.WriteElementString("pRedBCST", objICMSSN900row.pRedBCST);
                                }
                                objXTW.WriteElementString("vBCST", objICMSSN900row.vBCST);
                                objXTW.WriteElementString("pICMSST", objICMSSN900row.pICMSST);
                                objXTW.WriteElementString("vICMSST", objICMSSN900row.vICMSST);
                                if (Convert.ToDouble(objICMSSN900row.pFCPST) > 0)
                                {
                                    objXTW.WriteElementString("vBCFCPST", objICMSSN900row.vBCFCPST);
                                    objXTW.WriteElementString("pFCPST", objICMSSN900row.pFCPST);
                                    objXTW.WriteElementString("vFCPST", objICMSSN900row.vFCPST);
                                }
                                // The credit pair is written only when both pCredSN and
                                // vCredICMSSN are positive. A positive rate with a zero value, or
                                // the reverse, drops both elements.
                                if (Convert.ToDouble(objICMSSN900row.pCredSN) > 0 && Convert.ToDouble(objICMSSN900row.vCredICMSSN) > 0)
                                {
                                    objXTW.WriteElementString("pCredSN", objICMSSN900row.pCredSN);
                                    objXTW.WriteElementString("vCredICMSSN", objICMSSN900row.vCredICMSSN);
                                }

                                objXTW.WriteEndElement();
                            }
                            #endregion

                            #endregion

                            // Closes the ICMS wrapper once every situation loop has had its chance
                            // to write.
                            objXTW.WriteEndElement();
                        }

                        // IPI writes the optional CNPJProd, cSelo and qSelo, then always writes
                        // cEnq, followed by IPITrib and IPINT children. The code does not choose
                        // between IPITrib and IPINT; both are written if both tables have rows for
                        // this IPI.
                        foreach (NFeDados.NewDataSet.IPIRow objipirow in objimpostorow.GetIPIRows())
                        {
                            objXTW.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(objipirow.CNPJProd))
                            {
                                objXTW.WriteElementString("CNPJProd", objipirow.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(objipirow.cSelo))
                            {
                                objXTW.WriteElementString("cSelo", objipirow.cSelo);
                            }
                            if (Convert.ToDouble(objipirow.qSelo) > 0)
                            {
                                objXTW.WriteElementString("qSelo", objipirow.qSelo);
                            }
                            objXTW.WriteElementString("cEnq", objipirow.cEnq);

                            foreach (NFeDados.NewDataSet.IPITribRow objipitr in objipirow.GetIPITribRows())
                            {
                                objXTW.WriteStartElement("IPITrib");
                                objXTW.WriteElementString("CST", objipitr.CST);
                                // IPITrib chooses its calculation form from qUnid. A positive
                                // qUnid writes qUnid and vUnid and drops vBC and pIPI; otherwise
                                // vBC and pIPI are written. Example: qUnid "0", vBC "200.00" and
                                // pIPI "10" writes vBC and pIPI. vIPI follows in both cases.
                                if (Convert.ToDouble(objipitr.qUnid) > 0)
                                {
                                    objXTW.WriteElementString("qUnid", objipitr.qUnid);
                                    objXTW.WriteElementString("vUnid", objipitr.vUnid);
                                }
                                else
                                {
                                    objXTW.WriteElementString("vBC", objipitr.vBC);
                                    objXTW.WriteElementString("pIPI", objipitr.pIPI);
                                }
                                objXTW.WriteElementString("vIPI", objipitr.vIPI);
                                objXTW.WriteEndElement();
                            }
                            // ********  Tag J - NÃO TRIBUTADO

                            foreach (NFeDados.NewDataSet.IPINTRow objipinr in objipirow.GetIPINTRows())
                            {
                                // IPINT carries only the CST.
                                objXTW.WriteStartElement("IPINT");
                                objXTW.WriteElementString("CST", objipinr.CST);
                                objXTW.WriteEndElement();
                            }
                            objXTW.WriteEndElement();
                        }

                        // II rows write all four values unconditionally, so zero amounts appear as
                        // stored.
                        foreach (NFeDados.NewDataSet.IIRow objiirow in objimpostorow.GetIIRows())
                        {
                            objXTW.WriteStartElement("II");
                            objXTW.WriteElementString("vBC", objiirow.vBC);
                            objXTW.WriteElementString("vDespAdu", objiirow.vDespAdu);
                            objXTW.WriteElementString("vII", objiirow.vII);
                            objXTW.WriteElementString("vIOF", objiirow.vIOF);
                            objXTW.WriteEndElement();
                        }

                        #region Tag U - ISSQN
                        // ISSQN always writes vBC, vAliq, vISSQN, cMunFG, cListServ, indISS and
                        // indIncentivo. The deduction, other, discount and retention values appear
                        // only when positive. cServico, cMun, cPais and nProcesso appear only when
                        // non-blank.
                        foreach (NFeDados.NewDataSet.ISSQNRow issqnr in objimpostorow.GetISSQNRows())
                        {
                            objXTW.WriteStartElement("ISSQN");
                            objXTW.WriteElementString("vBC", issqnr.vBC);
                            objXTW.WriteElementString("vAliq", issqnr.vAliq);
                            objXTW.WriteElementString("vISSQN", issqnr.vISSQN);
                            objXTW.WriteElementString("cMunFG", issqnr.cMunFG);
                            objXTW.WriteElementString("cListServ", issqnr.cListServ);
                            if (Convert.ToDouble(issqnr.vDeducao) > 0)
                            {
                                objXTW.WriteElementString("vDeducao", issqnr.vDeducao);
                            }
                            if (Convert.ToDouble(issqnr.vOutro) > 0)
                            {
                                objXTW.WriteElementString("vOutro", issqnr.vOutro);
                            }
                            if (Convert.ToDouble(issqnr.vDescIncond) > 0)
                            {
                                objXTW.WriteElementString("vDescIncond", issqnr.vDescIncond);
                            }
                            if (Convert.ToDouble(issqnr.vISSRet) > 0)
                            {
                                objXTW.WriteElementString("vISSRet", issqnr.vISSRet);
                            }
                            objXTW.WriteElementString("indISS", issqnr.indISS);
                            if (!string.IsNullOrWhiteSpace(issqnr.cServico))
                            {
                                objXTW.WriteElementString("cServico", issqnr.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(issqnr.cMun))
                            {
                                objXTW.WriteElementString("cMun", issqnr.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(issqnr.cPais))
                            {
                                objXTW.WriteElementString("cPais", issqnr.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(issqnr.nProcesso))
                            {
                                objXTW.WriteElementString("nProcesso", issqnr.nProcesso);
                            }
                            objXTW.WriteElementString("indIncentivo", issqnr.indIncentivo);
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        #region Tag Q - PIS
                        // Each PIS row opens one PIS wrapper, and all four variant loops run
                        // inside it. Which variant appears depends only on which child tables have
                        // rows for this PIS.
                        foreach (NFeDados.NewDataSet.PISRow objPISrow in objimpostorow.GetPISRows())
                        {
                            objXTW.WriteStartElement("PIS");
                            #region Tag Q02 - PISAliq
                            // PISAliq writes CST, vBC, pPIS and vPIS with no optional parts.
                            foreach (NFeDados.NewDataSet.PISAliqRow objPISAliqRow in objPISrow.GetPISAliqRows())
                            {
                                objXTW.WriteStartElement("PISAliq");
                                objXTW.WriteElementString("CST", objPISAliqRow.CST);
                                objXTW.WriteElementString("vBC", objPISAliqRow.vBC);
                                objXTW.WriteElementString("pPIS", objPISAliqRow.pPIS);
                                objXTW.WriteElementString("vPIS", objPISAliqRow.vPIS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag Q03 - PISQtde
                            foreach (NFeDados.NewDataSet.PISQtdeRow objPISQtdeRow in objPISrow.GetPISQtdeRows())
                            {
                                objXTW.WriteStartElement("PISQtde");
                                objXTW.WriteElementString("CST", objPISQtdeRow.CST);
                                objXTW.WriteElementString("qBCProd", objPISQtdeRow.qBCProd);
                                objXTW.WriteElementString("vAliqProd", objPISQtdeRow.vAliqProd);
                                objXTW.WriteElementString("vPIS", objPISQtdeRow.vPIS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag Q04 - Não tributada - PISNT
                            // PISNT carries only the CST.
                            foreach (NFeDados.NewDataSet.PISNTRow objPISNTRow in objPISrow.GetPISNTRows())
                            {
                                objXTW.WriteStartElement("PISNT");
                                objXTW.WriteElementString("CST", objPISNTRow.CST);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag Q05 - Outros - PISOutr
                            // PISOutr switches on qBCProd. A positive qBCProd writes qBCProd and
                            // vAliqProd; otherwise vBC and pPIS are written, and vPIS ends either
                            // form. Example: qBCProd "0" selects the value-based pair, while an
                            // empty qBCProd throws FormatException.
                            foreach (NFeDados.NewDataSet.PISOutrRow objPISOutrRow in objPISrow.GetPISOutrRows())
                            {
                                objXTW.WriteStartElement("PISOutr");
                                objXTW.WriteElementString("CST", objPISOutrRow.CST);
                                if (Convert.ToDouble(objPISOutrRow.qBCProd) > 0)
                                {
                                    objXTW.WriteElementString("qBCProd", objPISOutrRow.qBCProd);
                                    objXTW.WriteElementString("vAliqProd", objPISOutrRow.vAliqProd);
                                }
                                else
                                {
                                    objXTW.WriteElementString("vBC", objPISOutrRow.vBC);
                                    objXTW.WriteElementString("pPIS", objPISOutrRow.pPIS);
                                }

                                objXTW.WriteElementString("vPIS", objPISOutrRow.vPIS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        #region Tag R - PISST
                        // PISST writes each base field only when it is positive, so any mix of
                        // vBC, pPIS, qBCProd and vAliqProd can appear. vPIS is always written.
                        foreach (NFeDados.NewDataSet.PISSTRow objpisst in objimpostorow.GetPISSTRows())
                        {
                            objXTW.WriteStartElement("PISST");
                            if (Convert.ToDouble(objpisst.vBC) > 0)
                            {
                                objXTW.WriteElementString("vBC", objpisst.vBC);
                            }
                            if (Convert.ToDouble(objpisst.pPIS) > 0)
                            {
                                objXTW.WriteElementString("pPIS", objpisst.pPIS);
                            }
                            if (Convert.ToDouble(objpisst.qBCProd) > 0)
                            {
                                objXTW.WriteElementString("qBCProd", objpisst.qBCProd);
                            }
                            if (Convert.ToDouble(objpisst.vAliqProd) > 0)
                            {
                                objXTW.WriteElementString("vAliqProd", objpisst.vAliqProd);
                            }
                            objXTW.WriteElementString("vPIS", objpisst.vPIS);
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        #region Tag S - COFINS
                        // COFINS follows the same four-variant structure as PIS, with pCOFINS and
                        // vCOFINS in place of pPIS and vPIS.
                        foreach (NFeDados.NewDataSet.COFINSRow objCOFINSrow in objimpostorow.GetCOFINSRows())
                        {
                            objXTW.WriteStartElement("COFINS");
                            #region Tag S02 - COFINSAliq
                            foreach (NFeDados.NewDataSet.COFINSAliqRow objCOFINSAliqRow in objCOFINSrow.GetCOFINSAliqRows())
                            {
                                objXTW.WriteStartElement("COFINSAliq");
                                objXTW.WriteElementString("CST", objCOFINSAliqRow.CST);
                                objXTW.WriteElementString("vBC", objCOFINSAliqRow.vBC);
                                objXTW.WriteElementString("pCOFINS", objCOFINSAliqRow.pCOFINS);
                                objXTW.WriteElementString("vCOFINS", objCOFINSAliqRow.vCOFINS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag S03 - COFINSQtde
                            foreach (NFeDados.NewDataSet.COFINSQtdeRow objCOFINSQtdeRow in objCOFINSrow.GetCOFINSQtdeRows())
                            {
                                objXTW.WriteStartElement("COFINSQtde");
                                objXTW.WriteElementString("CST", objCOFINSQtdeRow.CST);
                                objXTW.WriteElementString("qBCProd", objCOFINSQtdeRow.qBCProd);
                                objXTW.WriteElementString("vAliqProd", objCOFINSQtdeRow.vAliqProd);
                                objXTW.WriteElementString("vCOFINS", objCOFINSQtdeRow.vCOFINS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag S04 - Não tributada - COFINSNT
                            foreach (NFeDados.NewDataSet.COFINSNTRow objCOFINSNTRow in objCOFINSrow.GetCOFINSNTRows())
                            {
                                objXTW.WriteStartElement("COFINSNT");
                                objXTW.WriteElementString("CST", objCOFINSNTRow.CST);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            #region Tag S05 - Outros - COFINSOutr
                            foreach (NFeDados.NewDataSet.COFINSOutrRow objCOFINSOutrRow in objCOFINSrow.GetCOFINSOutrRows())
                            {
                                objXTW.WriteStartElement("COFINSOutr");
                                objXTW.WriteElementString("CST", objCOFINSOutrRow.CST);
                                // Same switch as PISOutr: a positive qBCProd selects the quantity
                                // pair, otherwise the value base and rate are written.
                                if (Convert.ToDouble(objCOFINSOutrRow.qBCProd) > 0)
                                {
                                    objXTW.WriteElementString("qBCProd", objCOFINSOutrRow.qBCProd);
                                    objXTW.WriteElementString("vAliqProd", objCOFINSOutrRow.vAliqProd);
                                }
                                else
                                {
                                    objXTW.WriteElementString("vBC", objCOFINSOutrRow.vBC);
                                    objXTW.WriteElementString("pCOFINS", objCOFINSOutrRow.pCOFINS);
                                }
                                objXTW.WriteElementString("vCOFINS", objCOFINSOutrRow.vCOFINS);
                                objXTW.WriteEndElement();
                            }
                            #endregion
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        #region Tag T - COFINSST
                        // COFINSST mirrors PISST: every base field is optional on a positive
                        // value, and vCOFINS is always written.
                        foreach (NFeDados.NewDataSet.COFINSSTRow objcofinsr in objimpostorow.GetCOFINSSTRows())
                        {
                            objXTW.WriteStartElement("COFINSST");
                            if (Convert.ToDouble(objcofinsr.vBC) > 0)
                            {
                                objXTW.WriteElementString("vBC", objcofinsr.vBC);
                            }
                            if (Convert.ToDouble(objcofinsr.pCOFINS) > 0)
                            {
                                objXTW.WriteElementString("pCOFINS", objcofinsr.pCOFINS);
                            }
                            if (Convert.ToDouble(objcofinsr.qBCProd) > 0)
                            {
                                objXTW.WriteElementString("qBCProd", objcofinsr.qBCProd);
                            }
                            if (Convert.ToDouble(objcofinsr.vAliqProd) > 0)
                            {
                                objXTW.WriteElementString("vAliqProd", objcofinsr.vAliqProd);
                            }
                            objXTW.WriteElementString("vCOFINS", objcofinsr.vCOFINS);
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        #region Tag NA - ICMSUFDest
                        // ICMSUFDest always writes vBCUFDest, the three rates and the two ICMS
                        // shares. vBCFCPUFDest, pFCPUFDest and vFCPUFDest are each tested on their
                        // own, so any subset of them can appear.
                        foreach (NFeDados.NewDataSet.ICMSUFDestRow objICMSUFDestRow in objimpostorow.GetICMSUFDestRows())
                        {
                            objXTW.WriteStartElement("ICMSUFDest");
                            objXTW.WriteElementString("vBCUFDest", objICMSUFDestRow.vBCUFDest);
                            if (Convert.ToDouble(objICMSUFDestRow.vBCFCPUFDest) > 0) objXTW.WriteElementString("vBCFCPUFDest", objICMSUFDestRow.vBCFCPUFDest);
                            if (Convert.ToDouble(objICMSUFDestRow.pFCPUFDest) > 0) objXTW.WriteElementString("pFCPUFDest", objICMSUFDestRow.pFCPUFDest);
                            objXTW.WriteElementString("pICMSUFDest", objICMSUFDestRow.pICMSUFDest);
                            objXTW.WriteElementString("pICMSInter", objICMSUFDestRow.pICMSInter);
                            objXTW.WriteElementString("pICMSInterPart", objICMSUFDestRow.pICMSInterPart);
                            if (Convert.ToDouble(objICMSUFDestRow.vFCPUFDest) > 0) objXTW.WriteElementString("vFCPUFDest", objICMSUFDestRow.vFCPUFDest);
                            objXTW.WriteElementString("vICMSUFDest", objICMSUFDestRow.vICMSUFDest);
                            objXTW.WriteElementString("vICMSUFRemet", objICMSUFDestRow.vICMSUFRemet);
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        // Closes imposto for this row. A further imposto row, if present, opens a
                        // new element.
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    #region Tag V - InfAdDetRow
                    // infAdProd comes after imposto inside det and is left out when blank.
                    if (!string.IsNullOrWhiteSpace(objDetRow.infAdProd))
                    {
                        objXTW.WriteElementString("infAdProd", objDetRow.infAdProd);
                    }
                    #endregion

                    // Closes det, so the items remain siblings directly under infNFe.
                    objXTW.WriteEndElement();

                }
                #endregion

                #region Tag W - TOTAL
                // total is always written, and its children come from GettotalRows()[0]. Each
                // infNFe therefore needs a total row; an empty total table throws and the file is
                // removed.
                objXTW.WriteStartElement("total");

                // Tag N - ICMSTOT
                foreach (NFeDados.NewDataSet.ICMSTotRow objICMSToTrow in objInfRow.GettotalRows()[0].GetICMSTotRows())
                {
                    // ICMSTot writes most totals unconditionally, so zero values appear exactly as
                    // stored in the row.
                    objXTW.WriteStartElement("ICMSTot");
                    objXTW.WriteElementString("vBC", objICMSToTrow.vBC);
                    objXTW.WriteElementString("vICMS", objICMSToTrow.vICMS);
                    objXTW.WriteElementString("vICMSDeson", objICMSToTrow.vICMSDeson);
                    // The three destination-state totals form a group keyed on vICMSUFDest or
                    // vICMSUFRemet being positive. vFCPUFDest is written inside the group even
                    // when zero. Example: vICMSUFDest "0" and vICMSUFRemet "5.00" writes all
                    // three, including vICMSUFDest "0".
                    if (Convert.ToDouble(objICMSToTrow.vICMSUFDest) > 0 || Convert.ToDouble(objICMSToTrow.vICMSUFRemet) > 0)
                    {
                        objXTW.WriteElementString("vFCPUFDest", objICMSToTrow.vFCPUFDest);
                        objXTW.WriteElementString("vICMSUFDest", objICMSToTrow.vICMSUFDest);
                        objXTW.WriteElementString("vICMSUFRemet", objICMSToTrow.vICMSUFRemet);
                    }

                    objXTW.WriteElementString("vFCP", objICMSToTrow.vFCP);
                    objXTW.WriteElementString("vBCST", objICMSToTrow.vBCST);
                    objXTW.WriteElementString("vST", objICMSToTrow.vST);
                    objXTW.WriteElementString("vFCPST", objICMSToTrow.vFCPST);
                    objXTW.WriteElementString("vFCPSTRet", objICMSToTrow.vFCPSTRet);
                    objXTW.WriteElementString("vProd", objICMSToTrow.vProd);
                    objXTW.WriteElementString("vFrete", objICMSToTrow.vFrete);
                    objXTW.WriteElementString("vSeg", objICMSToTrow.vSeg);
                    objXTW.WriteElementString("vDesc", objICMSToTrow.vDesc);
                    objXTW.WriteElementString("vII", objICMSToTrow.vII);
                    objXTW.WriteElementString("vIPI", objICMSToTrow.vIPI);
                    objXTW.WriteElementString("vIPIDevol", objICMSToTrow.vIPIDevol);
                    objXTW.WriteElementString("vPIS", objICMSToTrow.vPIS);
                    objXTW.WriteElementString("vCOFINS", objICMSToTrow.vCOFINS);
                    objXTW.WriteElementString("vOutro", objICMSToTrow.vOutro);
                    objXTW.WriteElementString("vNF", objICMSToTrow.vNF);
                    // vTotTrib ends ICMSTot only when it is positive.
                    if (Convert.ToDouble(objICMSToTrow.vTotTrib) > 0)
                    {
                        objXTW.WriteElementString("vTotTrib", objICMSToTrow.vTotTrib);
                    }
                    objXTW.WriteEndElement();
                }

                // Tag O - ISSQNTOT
                foreach (NFeDados.NewDataSet.ISSQNtotRow objISSQNtotrow in objInfRow.GettotalRows()[0].GetISSQNtotRows())
                {
                    // ISSQNtot always writes dCompet. Every other value is tested: numbers on a
                    // positive parse, and cRegTrib on blank text.
                    objXTW.WriteStartElement("ISSQNtot");
                    if (Convert.ToDouble(objISSQNtotrow.vServ) > 0)
                    {
                        objXTW.WriteElementString("vServ", objISSQNtotrow.vServ);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vBC) > 0)
                    {
                        objXTW.WriteElementString("vBC", objISSQNtotrow.vBC);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vISS) > 0)
                    {
                        objXTW.WriteElementString("vISS", objISSQNtotrow.vISS);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vPIS) > 0)
                    {
                        objXTW.WriteElementString("vPIS", objISSQNtotrow.vPIS);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vCOFINS) > 0)
                    {
                        objXTW.WriteElementString("vCOFINS", objISSQNtotrow.vCOFINS);
                    }
                    objXTW.WriteElementString("dCompet", objISSQNtotrow.dCompet);
                    if (Convert.ToDouble(objISSQNtotrow.vDeducao) > 0)
                    {
                        objXTW.WriteElementString("vDeducao", objISSQNtotrow.vDeducao);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vOutro) > 0)
                    {
                        objXTW.WriteElementString("vOutro", objISSQNtotrow.vOutro);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vDescIncond) > 0)
                    {
                        objXTW.WriteElementString("vDescIncond", objISSQNtotrow.vDescIncond);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vDescCond) > 0)
                    {
                        objXTW.WriteElementString("vDescCond", objISSQNtotrow.vDescCond);
                    }
                    if (Convert.ToDouble(objISSQNtotrow.vISSRet) > 0)
                    {
                        objXTW.WriteElementString("vISSRet", objISSQNtotrow.vISSRet);
                    }
                    if (!string.IsNullOrWhiteSpace(objISSQNtotrow.cRegTrib))
                    {
                        objXTW.WriteElementString("cRegTrib", objISSQNtotrow.cRegTrib);
                    }
                    objXTW.WriteEndElement();
                }

                foreach (NFeDados.NewDataSet.retTribRow reittrib in objInfRow.GettotalRows()[0].GetretTribRows())
                {
                    // retTrib writes only the retention values that parse as positive. A row with
                    // all zeros produces an empty retTrib element.
                    objXTW.WriteStartElement("retTrib");
                    if (Convert.ToDouble(reittrib.vRetPIS) > 0)
                    {
                        objXTW.WriteElementString("vRetPIS", reittrib.vRetPIS);
                    }
                    if (Convert.ToDouble(reittrib.vRetCOFINS) > 0)
                    {
                        objXTW.WriteElementString("vRetCOFINS", reittrib.vRetCOFINS);
                    }
                    if (Convert.ToDouble(reittrib.vRetCSLL) > 0)
                    {
                        objXTW.WriteElementString("vRetCSLL", reittrib.vRetCSLL);
                    }
                    if (Convert.ToDouble(reittrib.vBCIRRF) > 0)
                    {
                        objXTW.WriteElementString("vBCIRRF", reittrib.vBCIRRF);
                    }
                    if (Convert.ToDouble(reittrib.vIRRF) > 0)
                    {
                        objXTW.WriteElementString("vIRRF", reittrib.vIRRF);
                    }
                    if (Convert.ToDouble(reittrib.vBCRetPrev) > 0)
                    {
                        objXTW.WriteElementString("vBCRetPrev", reittrib.vBCRetPrev);
                    }
                    if (Convert.ToDouble(reittrib.vRetPrev) > 0)
                    {
                        objXTW.WriteElementString("vRetPrev", reittrib.vRetPrev);
                    }
                    objXTW.WriteEndElement();
                }
                // Closes total after ICMSTot, ISSQNtot and retTrib.
                objXTW.WriteEndElement(); // Final do Tag-total

                #endregion

                #region Tag X - TRANSP

                // Each transp row opens its own transp element and writes modFrete. The nested
                // loops read their child rows from GettranspRows()[0] rather than from objTransp.
                // Every transp element therefore gets the first transp row's transporta,
                // retTransp, vehicle, trailer and volume rows; with a single transp row the two
                // are the same.
                foreach (NFeDados.NewDataSet.transpRow objTransp in objInfRow.GettranspRows())
                {
                    objXTW.WriteStartElement("transp");
                    objXTW.WriteElementString("modFrete", objTransp.modFrete);

                    #region Tag X02 - Transportadora
                    // transporta writes CNPJ or, when CNPJ is blank, CPF. Every other field is
                    // written only when non-blank, so a row with every field blank yields an empty
                    // transporta.
                    foreach (NFeDados.NewDataSet.transportaRow objTransporta in objInfRow.GettranspRows()[0].GettransportaRows())
                    {
                        objXTW.WriteStartElement("transporta");
                        if (!string.IsNullOrWhiteSpace(objTransporta.CNPJ))
                        {
                            objXTW.WriteElementString("CNPJ", objTransporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(objTransporta.CPF))
                        {
                            objXTW.WriteElementString("CPF", objTransporta.CPF);
                        }
                        if (!string.IsNullOrWhiteSpace(objTransporta.xNome))
                        {
                            objXTW.WriteElementString("xNome", objTransporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(objTransporta.IE))
                        {
                            objXTW.WriteElementString("IE", objTransporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(objTransporta.xEnder))
                        {
                            objXTW.WriteElementString("xEnder", objTransporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(objTransporta.xMun))
                        {
                            objXTW.WriteElementString("xMun", objTransporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(objTransporta.UF))
                        {
                            objXTW.WriteElementString("UF", objTransporta.UF);
                        }
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    #region Tag X03 - RetTransp
                    // retTransp tests each numeric value for a positive parse, and each code for
                    // blank text, independently of one another.
                    foreach (NFeDados.NewDataSet.retTranspRow retorno in objInfRow.GettranspRows()[0].GetretTranspRows())
                    {
                        objXTW.WriteStartElement("retTransp");
                        if (Convert.ToDouble(retorno.vServ) > 0)
                        {
                            objXTW.WriteElementString("vServ", retorno.vServ);
                        }
                        if (Convert.ToDouble(retorno.vBCRet) > 0)
                        {
                            objXTW.WriteElementString("vBCRet", retorno.vBCRet);
                        }
                        if (Convert.ToDouble(retorno.pICMSRet) > 0)
                        {
                            objXTW.WriteElementString("pICMSRet", retorno.pICMSRet);
                        }
                        if (Convert.ToDouble(retorno.vICMSRet) > 0)
                        {
                            objXTW.WriteElementString("vICMSRet", retorno.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(retorno.CFOP))
                        {
                            objXTW.WriteElementString("CFOP", retorno.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(retorno.cMunFG))
                        {
                            objXTW.WriteElementString("cMunFG", retorno.cMunFG);
                        }
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    #region Tag X04 - Veiculo
                    // veicTransp always writes placa and UF, and writes RNTC only when present.
                    foreach (NFeDados.NewDataSet.veicTranspRow veiculo in objInfRow.GettranspRows()[0].GetveicTranspRows())
                    {
                        objXTW.WriteStartElement("veicTransp");
                        objXTW.WriteElementString("placa", veiculo.placa);
                        objXTW.WriteElementString("UF", veiculo.UF);
                        if (!string.IsNullOrWhiteSpace(veiculo.RNTC))
                        {
                            objXTW.WriteElementString("RNTC", veiculo.RNTC);
                        }
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    #region Tag X04 - Reboque
                    // reboque has the same shape as veicTransp, with one element per trailer row.
                    foreach (NFeDados.NewDataSet.reboqueRow reboque in objInfRow.GettranspRows()[0].GetreboqueRows())
                    {
                        objXTW.WriteStartElement("reboque");
                        objXTW.WriteElementString("placa", reboque.placa);
                        objXTW.WriteElementString("UF", reboque.UF);
                        if (!string.IsNullOrWhiteSpace(reboque.RNTC))
                        {
                            objXTW.WriteElementString("RNTC", reboque.RNTC);
                        }
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    // vagao and balsa are read from objTransp itself, not from the first transp
                    // row. They are placed between the reboque and vol elements.
                    if (!string.IsNullOrWhiteSpace(objTransp.vagao))
                    {
                        objXTW.WriteElementString("vagao", objTransp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(objTransp.balsa))
                    {
                        objXTW.WriteElementString("balsa", objTransp.balsa);
                    }

                    #region Tag X33 - Volumes
                    // vol writes each field only when positive or non-blank. Its lacres follow
                    // inside the same vol, one element per seal row.
                    foreach (NFeDados.NewDataSet.volRow objVol in objInfRow.GettranspRows()[0].GetvolRows())
                    {
                        objXTW.WriteStartElement("vol");
                        if (Convert.ToDouble(objVol.qVol) > 0)
                        {
                            objXTW.WriteElementString("qVol", objVol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(objVol.esp))
                        {
                            objXTW.WriteElementString("esp", objVol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(objVol.marca))
                        {
                            objXTW.WriteElementString("marca", objVol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(objVol.nVol))
                        {
                            objXTW.WriteElementString("nVol", objVol.nVol);
                        }
                        if (Convert.ToDouble(objVol.pesoL) > 0)
                        {
                            objXTW.WriteElementString("pesoL", objVol.pesoL);
                        }
                        if (Convert.ToDouble(objVol.pesoB) > 0)
                        {
                            objXTW.WriteElementString("pesoB", objVol.pesoB);
                        }

                        #region Tag X36 - Lacres
                        // Each seal row writes nLacre without a check.
                        foreach (NFeDados.NewDataSet.lacresRow objLacre in objVol.GetlacresRows())
                        {
                            objXTW.WriteStartElement("lacres");
                            objXTW.WriteElementString("nLacre", objLacre.nLacre);
                            objXTW.WriteEndElement();
                        }
                        #endregion

                        // Closes vol after its lacres.
                        objXTW.WriteEndElement();
                    }
                    #endregion

                    objXTW.WriteEndElement(); // Final do Tag-transport
                }
                #endregion

                #region Tag Y - COBRANCA
                // Each cobr row yields a cobr element containing its fat rows followed by its dup
                // rows.
                foreach (NFeDados.NewDataSet.cobrRow objcobrrow in objInfRow.GetcobrRows())
                {
                    objXTW.WriteStartElement("cobr");

                    // In fat, nFat is left out when blank, and vOrig and vLiq when not positive.
                    // vDesc is always written, even when zero.
                    foreach (NFeDados.NewDataSet.fatRow objfatrow in objcobrrow.GetfatRows())
                    {
                        objXTW.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(objfatrow.nFat))
                        {
                            objXTW.WriteElementString("nFat", objfatrow.nFat);
                        }
                        if (Convert.ToDouble(objfatrow.vOrig) > 0)
                        {
                            objXTW.WriteElementString("vOrig", objfatrow.vOrig);
                        }
                        objXTW.WriteElementString("vDesc", objfatrow.vDesc);
                        if (Convert.ToDouble(objfatrow.vLiq) > 0)
                        {
                            objXTW.WriteElementString("vLiq", objfatrow.vLiq);
                        }
                        objXTW.WriteEndElement();
                    }

                    // dup writes nDup, dVenc and vDup unconditionally, one element per installment
                    // row.
                    foreach (NFeDados.NewDataSet.dupRow duplicatarow in objcobrrow.GetdupRows())
                    {
                        objXTW.WriteStartElement("dup");
                        objXTW.WriteElementString("nDup", duplicatarow.nDup);
                        objXTW.WriteElementString("dVenc", duplicatarow.dVenc);
                        objXTW.WriteElementString("vDup", duplicatarow.vDup);
                        objXTW.WriteEndElement();
                    }
                    objXTW.WriteEndElement();

                }
                #endregion

                #region Tag YA - Pagamentos
                // Each pag row writes all of its detPag children first and then vTroco. vTroco
                // therefore follows the last detPag, and it is left out unless positive.
                foreach (NFeDados.NewDataSet.pagRow pagamento in objInfRow.GetpagRows())
                {
                    objXTW.WriteStartElement("pag");
                    foreach (NFeDados.NewDataSet.detPagRow formaPagamento in pagamento.GetdetPagRows())
                    {
                        objXTW.WriteStartElement("detPag");
                        // indPag is optional; tPag and vPag are always written.
                        if (!string.IsNullOrWhiteSpace(formaPagamento.indPag)) objXTW.WriteElementString("indPag", formaPagamento.indPag);
                        objXTW.WriteElementString("tPag", formaPagamento.tPag);
                        objXTW.WriteElementString("vPag", formaPagamento.vPag);
                        objXTW.WriteEndElement();
                        
                    }
                    
                    if (Convert.ToDouble(pagamento.vTroco) > 0) objXTW.WriteElementString("vTroco", pagamento.vTroco);
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag Z - infAdic
                // infAdic writes infAdFisco and infCpl when non-blank, then one obsCont element
                // per child row.
                foreach (NFeDados.NewDataSet.infAdicRow infadicinfo in objInfRow.GetinfAdicRows())
                {
                    objXTW.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(infadicinfo.infAdFisco))
                    {
                        objXTW.WriteElementString("infAdFisco", infadicinfo.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(infadicinfo.infCpl))
                    {
                        objXTW.WriteElementString("infCpl", infadicinfo.infCpl);
                    }

                    // An obsCont row with both xCampo and xTexto blank becomes an empty obsCont
                    // element.
                    foreach (NFeDados.NewDataSet.obsContRow obscont in infadicinfo.GetobsContRows())
                    {
                        objXTW.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(obscont.xCampo))
                        {
                            objXTW.WriteElementString("xCampo", obscont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(obscont.xTexto))
                        {
                            objXTW.WriteElementString("xTexto", obscont.xTexto);
                        }
                        objXTW.WriteEndElement();
                    }

                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag ZA - Exportação
                // exporta always writes UFSaidaPais and xLocExporta, and writes xLocDespacho only
                // when non-blank.
                foreach (NFeDados.NewDataSet.exportaRow objExporta in objInfRow.GetexportaRows())
                {
                    objXTW.WriteStartElement("exporta");
                    objXTW.WriteElementString("UFSaidaPais", objExporta.UFSaidaPais);
                    objXTW.WriteElementString("xLocExporta", objExporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(objExporta.xLocDespacho))
                    {
                        objXTW.WriteElementString("xLocDespacho", objExporta.xLocDespacho);
                    }
                    objXTW.WriteEndElement();
                }
                #endregion

                #region Tag - ZB - COMPRAS
                // compra writes each of xNEmp, xPed and xCont only when non-blank. If all three
                // are blank, the result is an empty compra element.
                foreach (NFeDados.NewDataSet.compraRow objCompra in objInfRow.GetcompraRows())
                {
                    objXTW.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(objCompra.xNEmp))
                    {
                        objXTW.WriteElementString("xNEmp", objCompra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(objCompra.xPed))
                    {
                        objXTW.WriteElementString("xPed", objCompra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(objCompra.xCont))
                    {
                        objXTW.WriteElementString("xCont", objCompra.xCont);
                    }
                    objXTW.WriteEndElement();
                }
                #endregion
                // Closes infNFe. The loop then starts the next invoice as a sibling under NFe.
                objXTW.WriteEndElement();
            }

            // WriteFullEndElement closes NFe with an explicit end tag even when no infNFe was
            // written. An empty dataset therefore gives an opening and closing NFe pair rather
            // than a self-closing tag.
            objXTW.WriteFullEndElement();
            }
            catch
            {
                // Closing first releases the writer's handle on the file, so the delete is not
                // blocked by this method's own open stream. The partial file is then removed, so a
                // caller never finds half an NFe at sFile_Path.
                objXTW.Close();
                System.IO.File.Delete(sFile_Path);
                // throw; rethrows the original exception with its stack trace, so the caller sees
                // the real failure. If Close or Delete throws first, that exception takes its
                // place.
                throw;
            }
            // Closing flushes any buffered output to the file. Until this call, the file content
            // is not guaranteed to be complete.
            objXTW.Close();
            // Clearing the local has no effect outside the method, since the writer is already
            // closed.
            objXTW = null;

            // Reached only after the whole file has been written and closed.
            return true;
        }
        #endregion

    }
}
