/*
 * Serializes the rows of a pl_008h2.NewDataSet into an indented UTF-8 XML file. The root NFe
 * element declares the portalfiscal default namespace and holds one infNFe element per infNFe row.
 * For each infNFe row the method walks that row's child relations in a fixed order: ide, emit,
 * dest, retirada, entrega, autXML, det, total, transp, cobr, pag, infAdic, exporta and compra. The
 * element order in the file is exactly this code order. Optional elements are dropped when their
 * text is null or whitespace, or when their amount does not parse above zero. Any exception after
 * the file is opened closes the writer, deletes the file and is rethrown; otherwise the method
 * returns true.
 */
using CALTARIX.Exceptions;
using CALTARIX.NFe.Schemas.v400;
using CALTARIX.NFe.Schemas.v400.Common;
using CALTARIX.NFe.Schemas.v400.Emit;
using CALTARIX.NFe.Schemas.v400.Environments;
using CALTARIX.NFe.Schemas.v400.Icms;
using CALTARIX.NFe.Schemas.v400.Ide;
using CALTARIX.NFe.Schemas.v400.NFeRef;
using CALTARIX.NFe.Schemas.v400.Products.Taxes;
using CALTARIX.NFe.Schemas.v400.Transp;
using CALTARIX.NFe.Schemas.v400.Transp.MainVolume;
using CALTARIX.NFe.Schemas.v400.Transp.Process;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// objNFe_Dataset is only read and is never reassigned, despite the ref modifier; output
        /// goes to sFile_Path. Every failure inside the writing block surfaces as a rethrown
        /// exception, so the returned true carries no information beyond the absence of one.
        /// Callers therefore learn of failure by catching, not by testing the result. Each infNFe
        /// row is written completely before the next starts, and the file is only complete after
        /// the final Close call.
        /// </summary>
        public bool Gerar_XML_v310_pl_008h2(ref pl_008h2.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // The writer creates or overwrites the file at once. If an exception is thrown later,
            // the writer is closed and the partly written file deleted.
            XmlTextWriter xmlTxtWriter = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // The writer's constructor sits outside this try. A path that cannot be opened throws
            // straight to the caller and no delete is attempted. From here on, every failure goes
            // through the catch below that removes the file.
            try
            {

            // WriteStartDocument emits the XML declaration with the writer's encoding name.
            // Formatting is set right after, before any element is written, so every element that
            // follows is placed on its own indented line.
            xmlTxtWriter.WriteStartDocument();
            xmlTxtWriter.Formatting = Formatting.Indented;
            // The root is opened once for the whole data set. With zero infNFe rows the loop
            // writes nothing, and the file holds just an empty NFe element closed by
            // WriteFullEndElement at the end.
            xmlTxtWriter.WriteStartElement("NFe");
            // Writing an attribute named xmlns declares the default namespace on the root. Later
            // elements are written without a prefix or namespace argument, so they carry no xmlns
            // of their own and sit in this namespace in the output.
            xmlTxtWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // One infNFe element is written per row, in the table's row order. Every section below
            // reads only from infNFe_linha's own child relations, so several notes in one data set
            // produce several independent infNFe elements under the same root.
            foreach (pl_008h2.NewDataSet.infNFeRow infNFe_linha in objNFe_Dataset.infNFe)
            {
                xmlTxtWriter.WriteStartElement("infNFe");
                // versao and Id go out as attributes and are converted with ToString(). A null
                // reference in either would throw here and abort the whole file through the catch
                // at the end.
                xmlTxtWriter.WriteAttributeString("versao", infNFe_linha.versao.ToString());
                xmlTxtWriter.WriteAttributeString("Id", infNFe_linha.Id.ToString());

                // The ide section reads GetideRows()[0] on every line. An infNFe with no ide row
                // throws IndexOutOfRangeException here.
                xmlTxtWriter.WriteStartElement("ide");
                #region Node IDE

                // Each field calls GetideRows() again and takes element [0], so only the first ide
                // row is used and any further ide rows under the same infNFe are ignored. These
                // fields are written unconditionally, so an empty value produces an empty element
                // rather than being skipped.
                xmlTxtWriter.WriteElementString("cUF", infNFe_linha.GetideRows()[0].cUF.ToString());
                xmlTxtWriter.WriteElementString("cNF", infNFe_linha.GetideRows()[0].cNF.ToString());
                xmlTxtWriter.WriteElementString("natOp", infNFe_linha.GetideRows()[0].natOp.ToString());
                xmlTxtWriter.WriteElementString("indPag", infNFe_linha.GetideRows()[0].indPag.ToString());
                xmlTxtWriter.WriteElementString("mod", infNFe_linha.GetideRows()[0].mod.ToString());
                xmlTxtWriter.WriteElementString("serie", infNFe_linha.GetideRows()[0].serie.ToString());
                xmlTxtWriter.WriteElementString("nNF", infNFe_linha.GetideRows()[0].nNF.ToString());
                // dhEmi is written as whatever its ToString() returns; no formatting is applied
                // here, so the file holds exactly the row's value as text.
                xmlTxtWriter.WriteElementString("dhEmi", infNFe_linha.GetideRows()[0].dhEmi.ToString());

                // Reading dhSaiEnt is wrapped in a try with an empty catch. If the value is a null
                // reference, ToString() throws NullReferenceException, the exception is swallowed
                // and dhSaiEnt is simply left out, the same outcome as an empty string. Any other
                // exception raised while reading it is swallowed the same way and generation
                // continues with tpNF.
                try
                {
                    if (infNFe_linha.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("dhSaiEnt", infNFe_linha.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                { }

                xmlTxtWriter.WriteElementString("tpNF", infNFe_linha.GetideRows()[0].tpNF.ToString());
                xmlTxtWriter.WriteElementString("idDest", infNFe_linha.GetideRows()[0].idDest.ToString());
                xmlTxtWriter.WriteElementString("cMunFG", infNFe_linha.GetideRows()[0].cMunFG.ToString());
                xmlTxtWriter.WriteElementString("tpImp", infNFe_linha.GetideRows()[0].tpImp.ToString());
                xmlTxtWriter.WriteElementString("tpEmis", infNFe_linha.GetideRows()[0].tpEmis.ToString());
                xmlTxtWriter.WriteElementString("cDV", infNFe_linha.GetideRows()[0].cDV.ToString());
                xmlTxtWriter.WriteElementString("tpAmb", infNFe_linha.GetideRows()[0].tpAmb.ToString());
                xmlTxtWriter.WriteElementString("finNFe", infNFe_linha.GetideRows()[0].finNFe.ToString());
                xmlTxtWriter.WriteElementString("indFinal", infNFe_linha.GetideRows()[0].indFinal.ToString());
                xmlTxtWriter.WriteElementString("indPres", infNFe_linha.GetideRows()[0].indPres.ToString());
                xmlTxtWriter.WriteElementString("procEmi", infNFe_linha.GetideRows()[0].procEmi.ToString());
                xmlTxtWriter.WriteElementString("verProc", infNFe_linha.GetideRows()[0].verProc.ToString());

                // Unlike dhSaiEnt, dhCont and xJust are tested without a try, so a null reference
                // in either throws here and the catch at the end deletes the file. Each is written
                // only when its text differs from the empty string; whitespace-only text passes
                // this test and is written as is.
                if (infNFe_linha.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("dhCont", infNFe_linha.GetideRows()[0].dhCont.ToString());
                }

                if (infNFe_linha.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("xJust", infNFe_linha.GetideRows()[0].xJust.ToString());
                }

                // The NFref rows hang off the first ide row, not directly off infNFe, so they are
                // nested inside ide after xJust. Each NFref row yields one NFref element holding
                // at most one of refNFe or refCTe, followed by any refNF, refNFP and refECF
                // children. A row with none of these yields an empty NFref element.
                foreach (pl_008h2.NewDataSet.NFrefRow NFref_linha in infNFe_linha.GetideRows()[0].GetNFrefRows())
                {
                    xmlTxtWriter.WriteStartElement("NFref");

                    // The outer test lets the block run when either key is present; inside it,
                    // refNFe wins. Example: refNFe and refCTe both holding a key writes only
                    // refNFe; refNFe blank and refCTe set writes refCTe.
                    if ((!string.IsNullOrWhiteSpace(NFref_linha.refNFe)) || (!string.IsNullOrWhiteSpace(NFref_linha.refCTe)))
                    {
                        if (!string.IsNullOrWhiteSpace(NFref_linha.refNFe))
                        {
                            xmlTxtWriter.WriteElementString("refNFe", NFref_linha.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(NFref_linha.refCTe))
                        {
                            xmlTxtWriter.WriteElementString("refCTe", NFref_linha.refCTe);
                        }
                    }

                    foreach (pl_008h2.NewDataSet.refNFRow refNF_linha in NFref_linha.GetrefNFRows())
                    {
                        xmlTxtWriter.WriteStartElement("refNF");

                        // Every refNF field except mod is copied from the row unconditionally, so
                        // null or blank values become empty elements.
                        xmlTxtWriter.WriteElementString("cUF", refNF_linha.cUF);
                        xmlTxtWriter.WriteElementString("AAMM", refNF_linha.AAMM);
                        xmlTxtWriter.WriteElementString("CNPJ", refNF_linha.CNPJ);
                        // mod is the literal 01 for every refNF element; no column of the row is
                        // consulted for it, so a different model value means changing this line.
                        xmlTxtWriter.WriteElementString("mod", "01");
                        xmlTxtWriter.WriteElementString("serie", refNF_linha.serie);
                        xmlTxtWriter.WriteElementString("nNF", refNF_linha.nNF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    // refNFP elements follow every refNF element of the same NFref. IE, mod, serie
                    // and nNF are written unconditionally after the identifier.
                    foreach (pl_008h2.NewDataSet.refNFPRow refNFP_linha in NFref_linha.GetrefNFPRows())
                    {
                        xmlTxtWriter.WriteStartElement("refNFP");

                        xmlTxtWriter.WriteElementString("cUF", refNFP_linha.cUF);
                        xmlTxtWriter.WriteElementString("AAMM", refNFP_linha.AAMM);

                        // CPF takes precedence over CNPJ here, the reverse of the emit and dest
                        // order. If both are blank, refNFP carries no identifier and continues
                        // directly with IE.
                        if (!string.IsNullOrWhiteSpace(refNFP_linha.CPF))
                        {
                            xmlTxtWriter.WriteElementString("CPF", refNFP_linha.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(refNFP_linha.CNPJ))
                        {
                            xmlTxtWriter.WriteElementString("CNPJ", refNFP_linha.CNPJ);
                        }

                        xmlTxtWriter.WriteElementString("IE", refNFP_linha.IE);
                        xmlTxtWriter.WriteElementString("mod", refNFP_linha.mod);
                        xmlTxtWriter.WriteElementString("serie", refNFP_linha.serie);
                        xmlTxtWriter.WriteElementString("nNF", refNFP_linha.nNF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.refECFRow refECF_linha in NFref_linha.GetrefECFRows())
                    {
                        xmlTxtWriter.WriteStartElement("refECF");

                        // The three refECF fields are written unconditionally, so a blank field
                        // still produces an empty element.
                        xmlTxtWriter.WriteElementString("mod", refECF_linha.mod);
                        xmlTxtWriter.WriteElementString("nECF", refECF_linha.nECF);
                        xmlTxtWriter.WriteElementString("nCOO", refECF_linha.nCOO);

                        xmlTxtWriter.WriteEndElement();
                    }

                    // Closes the NFref element for this row. The three child loops above run in a
                    // fixed order, so within one NFref every refNF precedes every refNFP, which
                    // precedes every refECF.
                    xmlTxtWriter.WriteEndElement();
                }

                #endregion
                // Closes ide; the NFref elements are therefore its last children.
                xmlTxtWriter.WriteEndElement();

                xmlTxtWriter.WriteStartElement("emit");
                #region Node emit
                // emit picks CNPJ when it is anything other than the empty string, else CPF under
                // the same test. These are plain inequality tests against String.Empty, not
                // IsNullOrWhiteSpace checks. A null CNPJ is not equal to String.Empty, so it
                // writes an empty CNPJ element and CPF is never reached. A CNPJ holding a single
                // space is also written as is.
                if (infNFe_linha.GetemitRows()[0].CNPJ != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("CNPJ", infNFe_linha.GetemitRows()[0].CNPJ);
                }
                else if (infNFe_linha.GetemitRows()[0].CPF != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("CPF", infNFe_linha.GetemitRows()[0].CPF);
                }

                // xNome and xFant are always written for the emitter, even when blank.
                xmlTxtWriter.WriteElementString("xNome", infNFe_linha.GetemitRows()[0].xNome);
                xmlTxtWriter.WriteElementString("xFant", infNFe_linha.GetemitRows()[0].xFant);

                // The emitter address comes from the first enderEmit row of the first emit row; if
                // either relation is empty, the [0] index throws and the file is deleted. xLgr,
                // nro, xBairro, cMun, xMun, UF and CEP are written unconditionally. xCpl, cPais,
                // xPais and fone are written only when they hold non-whitespace text.
                xmlTxtWriter.WriteStartElement("enderEmit");
                xmlTxtWriter.WriteElementString("xLgr", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                xmlTxtWriter.WriteElementString("nro", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    xmlTxtWriter.WriteElementString("xCpl", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                xmlTxtWriter.WriteElementString("xBairro", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                xmlTxtWriter.WriteElementString("cMun", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                xmlTxtWriter.WriteElementString("xMun", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                xmlTxtWriter.WriteElementString("UF", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].UF);
                xmlTxtWriter.WriteElementString("CEP", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].CEP);

                if (!string.IsNullOrWhiteSpace(infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    xmlTxtWriter.WriteElementString("cPais", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    xmlTxtWriter.WriteElementString("xPais", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    xmlTxtWriter.WriteElementString("fone", infNFe_linha.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }

                xmlTxtWriter.WriteEndElement();

                // IE is written unconditionally, directly after enderEmit is closed and before
                // IEST, IM, CNAE and CRT.
                xmlTxtWriter.WriteElementString("IE", infNFe_linha.GetemitRows()[0].IE);

                // IEST is written whenever its value can be read, and an empty catch skips the
                // element if reading throws. A readable empty or null value still produces an
                // empty IEST element, since no emptiness test is applied.
                try
                {
                    xmlTxtWriter.WriteElementString("IEST", infNFe_linha.GetemitRows()[0].IEST);
                }
                catch
                { }

                // IM and CNAE are written as a pair keyed only on IM. A non-empty IM writes CNAE
                // even when CNAE is blank, and an empty IM suppresses CNAE even when CNAE is
                // filled. A null IM passes the != String.Empty test and writes an empty IM
                // element.
                if (infNFe_linha.GetemitRows()[0].IM != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("IM", infNFe_linha.GetemitRows()[0].IM);
                    xmlTxtWriter.WriteElementString("CNAE", infNFe_linha.GetemitRows()[0].CNAE);
                }

                // CRT closes the emit content and is written unconditionally.
                xmlTxtWriter.WriteElementString("CRT", infNFe_linha.GetemitRows()[0].CRT);
                #endregion
                xmlTxtWriter.WriteEndElement();

                // dest is optional: with no dest rows the whole element is skipped. With several
                // dest rows only the first is used, since every field below indexes [0].
                if (infNFe_linha.GetdestRows().Count() > 0)
                {
                    xmlTxtWriter.WriteStartElement("dest");
                    #region Node dest

                    // Exactly one identifier is written, chosen in the order idEstrangeiro, CNPJ,
                    // CPF. When all three are blank, the final branch still writes idEstrangeiro
                    // with its blank value, so dest never lacks an identifier element. Example:
                    // idEstrangeiro and CNPJ empty with CPF holding digits writes CPF; all three
                    // empty writes an empty idEstrangeiro element.
                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].idEstrangeiro))
                    {
                        xmlTxtWriter.WriteElementString("idEstrangeiro", infNFe_linha.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].CNPJ))
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", infNFe_linha.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].CPF))
                    {
                        xmlTxtWriter.WriteElementString("CPF", infNFe_linha.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        xmlTxtWriter.WriteElementString("idEstrangeiro", infNFe_linha.GetdestRows()[0].idEstrangeiro);
                    }

                    // xNome is optional for dest, unlike emit, where it is always written.
                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].xNome)) xmlTxtWriter.WriteElementString("xNome", infNFe_linha.GetdestRows()[0].xNome);

                    // enderDest is optional and, when present, uses only the first address row.
                    // Here CEP is optional too, whereas the emitter's CEP is always written.
                    if (infNFe_linha.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        xmlTxtWriter.WriteStartElement("enderDest");
                        xmlTxtWriter.WriteElementString("xLgr", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        xmlTxtWriter.WriteElementString("nro", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].nro);

                        if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            xmlTxtWriter.WriteElementString("xCpl", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }

                        xmlTxtWriter.WriteElementString("xBairro", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        xmlTxtWriter.WriteElementString("cMun", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        xmlTxtWriter.WriteElementString("xMun", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        xmlTxtWriter.WriteElementString("UF", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].UF);

                        if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            xmlTxtWriter.WriteElementString("CEP", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            xmlTxtWriter.WriteElementString("cPais", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            xmlTxtWriter.WriteElementString("xPais", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            xmlTxtWriter.WriteElementString("fone", infNFe_linha.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    // indIEDest is written unconditionally after the address. IE, ISUF, IM and
                    // email follow only when they are non-blank.
                    xmlTxtWriter.WriteElementString("indIEDest", infNFe_linha.GetdestRows()[0].indIEDest);

                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].IE))
                    {
                        xmlTxtWriter.WriteElementString("IE", infNFe_linha.GetdestRows()[0].IE);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].ISUF))
                    {
                        xmlTxtWriter.WriteElementString("ISUF", infNFe_linha.GetdestRows()[0].ISUF);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].IM))
                    {
                        xmlTxtWriter.WriteElementString("IM", infNFe_linha.GetdestRows()[0].IM);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_linha.GetdestRows()[0].email))
                    {
                        xmlTxtWriter.WriteElementString("email", infNFe_linha.GetdestRows()[0].email);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // Every retirada row produces its own element, and zero rows produce none. CNPJ
                // wins over CPF using the same != String.Empty tests as emit, so a null CNPJ
                // writes an empty CNPJ element and skips CPF.
                foreach (pl_008h2.NewDataSet.retiradaRow retirada_linha in infNFe_linha.GetretiradaRows())
                {
                    xmlTxtWriter.WriteStartElement("retirada");
                    #region Node retirada

                    if (retirada_linha.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", retirada_linha.CNPJ);
                    }
                    else if (retirada_linha.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", retirada_linha.CPF);
                    }

                    // Apart from xCpl, the address fields are written unconditionally, so blank
                    // values become empty elements.
                    xmlTxtWriter.WriteElementString("xLgr", retirada_linha.xLgr);
                    xmlTxtWriter.WriteElementString("nro", retirada_linha.nro);

                    if (!string.IsNullOrWhiteSpace(retirada_linha.xCpl))
                    {
                        xmlTxtWriter.WriteElementString("xCpl", retirada_linha.xCpl);
                    }

                    xmlTxtWriter.WriteElementString("xBairro", retirada_linha.xBairro);
                    xmlTxtWriter.WriteElementString("cMun", retirada_linha.cMun);
                    xmlTxtWriter.WriteElementString("xMun", retirada_linha.xMun);
                    xmlTxtWriter.WriteElementString("UF", retirada_linha.UF);
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // entrega mirrors retirada field for field and uses the same identifier precedence
                // and presence rules.
                foreach (pl_008h2.NewDataSet.entregaRow entrega_linha in infNFe_linha.GetentregaRows())
                {
                    xmlTxtWriter.WriteStartElement("entrega");
                    #region Node entrega

                    if (entrega_linha.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", entrega_linha.CNPJ);
                    }
                    else if (entrega_linha.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", entrega_linha.CPF);
                    }

                    xmlTxtWriter.WriteElementString("xLgr", entrega_linha.xLgr);
                    xmlTxtWriter.WriteElementString("nro", entrega_linha.nro);

                    if (!string.IsNullOrWhiteSpace(entrega_linha.xCpl))
                    {
                        xmlTxtWriter.WriteElementString("xCpl", entrega_linha.xCpl);
                    }

                    xmlTxtWriter.WriteElementString("xBairro", entrega_linha.xBairro);
                    xmlTxtWriter.WriteElementString("cMun", entrega_linha.cMun);
                    xmlTxtWriter.WriteElementString("xMun", entrega_linha.xMun);
                    xmlTxtWriter.WriteElementString("UF", entrega_linha.UF);
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // Each autXML row writes one element with CNPJ or CPF. When both are exactly empty
                // strings, the element is written with no children.
                foreach (pl_008h2.NewDataSet.autXMLRow autXML_linha in infNFe_linha.GetautXMLRows())
                {
                    xmlTxtWriter.WriteStartElement("autXML");
                    #region Node autXML

                    if (autXML_linha.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", autXML_linha.CNPJ);
                    }
                    else if (autXML_linha.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", autXML_linha.CPF);
                    }
                    #endregion

                    xmlTxtWriter.WriteEndElement();
                }

                // One det element is written per detail row, in the order the relation returns
                // them. nItem is copied from the row as text; nothing here renumbers items or
                // checks for duplicates.
                foreach (pl_008h2.NewDataSet.detRow det_linha in infNFe_linha.GetdetRows())
                {
                    xmlTxtWriter.WriteStartElement("det");
                    xmlTxtWriter.WriteAttributeString("nItem", det_linha.nItem);
                    #region Node det

                    // prod, imposto and infAdProd are written in that order inside det. A det row
                    // with no prod or imposto rows still produces a det element without them.
                    foreach (pl_008h2.NewDataSet.prodRow prod_linha in det_linha.GetprodRows())
                    {
                        xmlTxtWriter.WriteStartElement("prod");
                        #region Node prod
                        // cProd through vUnTrib are written unconditionally in the order shown.
                        // Among them, only NVE, CEST and EXTIPI are dropped when blank.
                        xmlTxtWriter.WriteElementString("cProd", prod_linha.cProd);
                        xmlTxtWriter.WriteElementString("cEAN", prod_linha.cEAN);
                        xmlTxtWriter.WriteElementString("xProd", prod_linha.xProd);
                        xmlTxtWriter.WriteElementString("NCM", prod_linha.NCM);

                        if (!string.IsNullOrWhiteSpace(prod_linha.NVE)) xmlTxtWriter.WriteElementString("NVE", prod_linha.NVE);
                        if (!string.IsNullOrWhiteSpace(prod_linha.CEST)) xmlTxtWriter.WriteElementString("CEST", prod_linha.CEST);
                        if (!string.IsNullOrWhiteSpace(prod_linha.EXTIPI)) xmlTxtWriter.WriteElementString("EXTIPI", prod_linha.EXTIPI);

                        xmlTxtWriter.WriteElementString("CFOP", prod_linha.CFOP);
                        xmlTxtWriter.WriteElementString("uCom", prod_linha.uCom);
                        xmlTxtWriter.WriteElementString("qCom", prod_linha.qCom);
                        xmlTxtWriter.WriteElementString("vUnCom", prod_linha.vUnCom);
                        xmlTxtWriter.WriteElementString("vProd", prod_linha.vProd);
                        xmlTxtWriter.WriteElementString("cEANTrib", prod_linha.cEANTrib);
                        xmlTxtWriter.WriteElementString("uTrib", prod_linha.uTrib);
                        xmlTxtWriter.WriteElementString("qTrib", prod_linha.qTrib);
                        xmlTxtWriter.WriteElementString("vUnTrib", prod_linha.vUnTrib);

                        if (Convert.ToDouble(prod_linha.vFrete) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vFrete", prod_linha.vFrete);
                        }
                        if (Convert.ToDouble(prod_linha.vSeg) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vSeg", prod_linha.vSeg);
                        }
                        if (Convert.ToDouble(prod_linha.vDesc) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vDesc", prod_linha.vDesc);
                        }
                        if (Convert.ToDouble(prod_linha.vOutro) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vOutro", prod_linha.vOutro);
                        }
                        // indTot is written unconditionally after the optional amounts.
                        xmlTxtWriter.WriteElementString("indTot", prod_linha.indTot);

                        // Each DI row writes one DI element with its adi children nested inside.
                        // DI fields other than vAFRMM, CNPJ and UFTerceiro are always written, so
                        // blanks become empty elements.
                        foreach (pl_008h2.NewDataSet.DIRow di_linha in prod_linha.GetDIRows())
                        {
                            xmlTxtWriter.WriteStartElement("DI");

                            xmlTxtWriter.WriteElementString("nDI", di_linha.nDI);
                            xmlTxtWriter.WriteElementString("dDI", di_linha.dDI);
                            xmlTxtWriter.WriteElementString("xLocDesemb", di_linha.xLocDesemb);
                            xmlTxtWriter.WriteElementString("UFDesemb", di_linha.UFDesemb);
                            xmlTxtWriter.WriteElementString("dDesemb", di_linha.dDesemb);
                            xmlTxtWriter.WriteElementString("tpViaTransp", di_linha.tpViaTransp);

                            // vAFRMM uses the same greater-than-zero gate as the prod amounts: a
                            // null string drops it, while an empty string throws.
                            if (Convert.ToDouble(di_linha.vAFRMM) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAFRMM", di_linha.vAFRMM);
                            }

                            xmlTxtWriter.WriteElementString("tpIntermedio", di_linha.tpIntermedio);

                            if (!string.IsNullOrWhiteSpace(di_linha.CNPJ))
                            {
                                xmlTxtWriter.WriteElementString("CNPJ", di_linha.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(di_linha.UFTerceiro))
                            {
                                xmlTxtWriter.WriteElementString("UFTerceiro", di_linha.UFTerceiro);
                            }

                            xmlTxtWriter.WriteElementString("cExportador", di_linha.cExportador);

                            // Every adi row of this DI is written after cExportador. vDescDI
                            // appears only when it parses above zero, and nDraw only when
                            // non-blank.
                            foreach (pl_008h2.NewDataSet.adiRow adi_linha in di_linha.GetadiRows())
                            {
                                xmlTxtWriter.WriteStartElement("adi");

                                xmlTxtWriter.WriteElementString("nAdicao", adi_linha.nAdicao);
                                xmlTxtWriter.WriteElementString("nSeqAdic", adi_linha.nSeqAdic);
                                xmlTxtWriter.WriteElementString("cFabricante", adi_linha.cFabricante);

                                if (Convert.ToDouble(adi_linha.vDescDI) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vDescDI", adi_linha.vDescDI);
                                }

                                if (!string.IsNullOrWhiteSpace(adi_linha.nDraw))
                                {
                                    xmlTxtWriter.WriteElementString("nDraw", adi_linha.nDraw);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // detExport elements follow the DI elements of the same product. Each may
                        // hold an optional nDraw and any number of exportInd groups, whose three
                        // fields are always written.
                        foreach (pl_008h2.NewDataSet.detExportRow detExport_linha in prod_linha.GetdetExportRows())
                        {
                            xmlTxtWriter.WriteStartElement("detExport");

                            if (!string.IsNullOrWhiteSpace(detExport_linha.nDraw))
                            {
                                xmlTxtWriter.WriteElementString("nDraw", detExport_linha.nDraw);
                            }

                            foreach (pl_008h2.NewDataSet.exportIndRow exportInd_linha in detExport_linha.GetexportIndRows())
                            {
                                xmlTxtWriter.WriteStartElement("exportInd");

                                xmlTxtWriter.WriteElementString("nRE", exportInd_linha.nRE);
                                xmlTxtWriter.WriteElementString("chNFe", exportInd_linha.chNFe);
                                xmlTxtWriter.WriteElementString("qExport", exportInd_linha.qExport);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // xPed, nItemPed and nFCI come after DI and detExport and before comb,
                        // each only when non-blank.
                        if (!string.IsNullOrWhiteSpace(prod_linha.xPed))
                        {
                            xmlTxtWriter.WriteElementString("xPed", prod_linha.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod_linha.nItemPed))
                        {
                            xmlTxtWriter.WriteElementString("nItemPed", prod_linha.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod_linha.nFCI))
                        {
                            xmlTxtWriter.WriteElementString("nFCI", prod_linha.nFCI);
                        }

                        // Each comb row writes cProdANP and UFCons unconditionally, with pMixGN
                        // between them only when it parses above zero.
                        foreach (pl_008h2.NewDataSet.combRow comb_linha in prod_linha.GetcombRows())
                        {
                            xmlTxtWriter.WriteStartElement("comb");

                            xmlTxtWriter.WriteElementString("cProdANP", comb_linha.cProdANP);

                            if (Convert.ToDouble(comb_linha.pMixGN) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pMixGN", comb_linha.pMixGN);
                            }

                            xmlTxtWriter.WriteElementString("UFCons", comb_linha.UFCons);

                            xmlTxtWriter.WriteEndElement();
                        }

                        #endregion
                        xmlTxtWriter.WriteEndElement();
                    }

                    // Every imposto row of the detail writes one imposto element. Inside it the
                    // groups appear in the fixed order ICMS, IPI, II, ISSQN, PIS, PISST, COFINS,
                    // COFINSST, ICMSUFDest; each is repeated once per child row and omitted when
                    // there are none.
                    foreach (pl_008h2.NewDataSet.impostoRow imposto_linha in det_linha.GetimpostoRows())
                    {
                        xmlTxtWriter.WriteStartElement("imposto");
                        #region Node imposto

                        // vTotTrib leads the imposto element and is omitted when it does not parse
                        // above zero.
                        if (Convert.ToDouble(imposto_linha.vTotTrib) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vTotTrib", imposto_linha.vTotTrib);
                        }

                        // Within one ICMS element the loops run over every CST and CSOSN group
                        // table in turn, so the code writes whatever groups the row has and does
                        // not limit an ICMS element to one group. Each group writes orig first and
                        // then CST or CSOSN.
                        foreach (pl_008h2.NewDataSet.ICMSRow icms_linha in imposto_linha.GetICMSRows())
                        {
                            xmlTxtWriter.WriteStartElement("ICMS");

                            // ICMS00 writes all six fields unconditionally, so zero or blank
                            // values still appear as elements.
                            foreach (pl_008h2.NewDataSet.ICMS00Row ICMS00_linha in icms_linha.GetICMS00Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS00");
                                xmlTxtWriter.WriteElementString("orig", ICMS00_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS00_linha.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS00_linha.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS00_linha.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS00_linha.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS00_linha.vICMS);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS10 writes its base, rate and amount fields unconditionally. Only
                            // pMVAST and pRedBCST are dropped when they do not parse above zero.
                            foreach (pl_008h2.NewDataSet.ICMS10Row ICMS10_linha in icms_linha.GetICMS10Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS10");
                                xmlTxtWriter.WriteElementString("orig", ICMS10_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS10_linha.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS10_linha.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS10_linha.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS10_linha.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS10_linha.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS10_linha.modBCST);

                                if (Convert.ToDouble(ICMS10_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS10_linha.pMVAST);
                                if (Convert.ToDouble(ICMS10_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS10_linha.pRedBCST);

                                xmlTxtWriter.WriteElementString("vBCST", ICMS10_linha.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMS10_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS10_linha.vICMSST);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS20Row ICMS20_linha in icms_linha.GetICMS20Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS20");
                                xmlTxtWriter.WriteElementString("orig", ICMS20_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS20_linha.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS20_linha.modBC);
                                xmlTxtWriter.WriteElementString("pRedBC", ICMS20_linha.pRedBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS20_linha.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS20_linha.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS20_linha.vICMS);

                                // vICMSDeson and motDesICMS are written as a pair keyed only on
                                // vICMSDeson. With vICMSDeson "0" both are dropped, even if
                                // motDesICMS is filled; with "12.40" both appear, whether
                                // motDesICMS is blank or not. The same pairing recurs in ICMS30,
                                // ICMS40, ICMS70 and ICMS90.
                                if (Convert.ToDouble(ICMS20_linha.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS20_linha.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS20_linha.motDesICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS30 has no modBC, vBC, pICMS or vICMS; it goes straight from CST
                            // to modBCST and the ST values.
                            foreach (pl_008h2.NewDataSet.ICMS30Row ICMS30_linha in icms_linha.GetICMS30Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS30");
                                xmlTxtWriter.WriteElementString("orig", ICMS30_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS30_linha.CST);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS30_linha.modBCST);

                                if (Convert.ToDouble(ICMS30_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS30_linha.pMVAST);
                                if (Convert.ToDouble(ICMS30_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS30_linha.pRedBCST);

                                xmlTxtWriter.WriteElementString("vBCST", ICMS30_linha.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMS30_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS30_linha.vICMSST);

                                if (Convert.ToDouble(ICMS30_linha.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS30_linha.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS30_linha.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS40 carries only orig, CST and the optional vICMSDeson pair.
                            foreach (pl_008h2.NewDataSet.ICMS40Row ICMS40_linha in icms_linha.GetICMS40Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS40");
                                xmlTxtWriter.WriteElementString("orig", ICMS40_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS40_linha.CST);

                                if (Convert.ToDouble(ICMS40_linha.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS40_linha.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS40_linha.motDesICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS51 treats every field after CST as optional: modBC when
                            // non-blank, and each of pRedBC, vBC, pICMS and vICMS only when it
                            // parses above zero. A row with all amounts zero therefore produces
                            // just orig and CST.
                            foreach (pl_008h2.NewDataSet.ICMS51Row ICMS51_linha in icms_linha.GetICMS51Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS51");

                                xmlTxtWriter.WriteElementString("orig", ICMS51_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS51_linha.CST);

                                if (!string.IsNullOrWhiteSpace(ICMS51_linha.modBC))
                                {
                                    xmlTxtWriter.WriteElementString("modBC", ICMS51_linha.modBC);
                                }

                                if (Convert.ToDouble(ICMS51_linha.pRedBC) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pRedBC", ICMS51_linha.pRedBC);
                                }

                                if (Convert.ToDouble(ICMS51_linha.vBC) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vBC", ICMS51_linha.vBC);
                                }

                                if (Convert.ToDouble(ICMS51_linha.pICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pICMS", ICMS51_linha.pICMS);
                                }

                                if (Convert.ToDouble(ICMS51_linha.vICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMS", ICMS51_linha.vICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS60 writes vBCSTRet and vICMSSTRet independently, each only when
                            // above zero.
                            foreach (pl_008h2.NewDataSet.ICMS60Row ICMS60_linha in icms_linha.GetICMS60Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS60");
                                xmlTxtWriter.WriteElementString("orig", ICMS60_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS60_linha.CST);
                                if (Convert.ToDouble(ICMS60_linha.vBCSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vBCSTRet", ICMS60_linha.vBCSTRet);
                                if (Convert.ToDouble(ICMS60_linha.vICMSSTRet) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSSTRet", ICMS60_linha.vICMSSTRet);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMS70 combines the ICMS20 fields with the ICMS10 ST fields. Both
                            // sets are written unconditionally apart from pMVAST, pRedBCST and the
                            // vICMSDeson pair.
                            foreach (pl_008h2.NewDataSet.ICMS70Row ICMS70_linha in icms_linha.GetICMS70Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS70");
                                xmlTxtWriter.WriteElementString("orig", ICMS70_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS70_linha.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS70_linha.modBC);
                                xmlTxtWriter.WriteElementString("pRedBC", ICMS70_linha.pRedBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS70_linha.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS70_linha.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS70_linha.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS70_linha.modBCST);
                                if (Convert.ToDouble(ICMS70_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS70_linha.pMVAST);
                                if (Convert.ToDouble(ICMS70_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS70_linha.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMS70_linha.vBCST);

                                xmlTxtWriter.WriteElementString("pICMSST", ICMS70_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS70_linha.vICMSST);

                                if (Convert.ToDouble(ICMS70_linha.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS70_linha.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS70_linha.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS90Row ICMS90_linha in icms_linha.GetICMS90Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS90");
                                xmlTxtWriter.WriteElementString("orig", ICMS90_linha.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS90_linha.CST);

                                // ICMS90 writes the modBC block when either vBC or vICMS parses
                                // above zero, and then writes vBC itself unconditionally. Example:
                                // vBC "0" with vICMS "5.00" writes modBC, vBC 0, pICMS and vICMS,
                                // skipping pRedBC unless it too is positive. With both zero, the
                                // block is omitted entirely.
                                if (Convert.ToDouble(ICMS90_linha.vBC) > 0 || Convert.ToDouble(ICMS90_linha.vICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("modBC", ICMS90_linha.modBC);
                                    xmlTxtWriter.WriteElementString("vBC", ICMS90_linha.vBC);
                                    if (Convert.ToDouble(ICMS90_linha.pRedBC) > 0)
                                        xmlTxtWriter.WriteElementString("pRedBC", ICMS90_linha.pRedBC);
                                    xmlTxtWriter.WriteElementString("pICMS", ICMS90_linha.pICMS);
                                    xmlTxtWriter.WriteElementString("vICMS", ICMS90_linha.vICMS);
                                }

                                // The ST block is keyed on vBCST alone, so a positive vICMSST with
                                // vBCST "0" writes none of the ST fields.
                                if (Convert.ToDouble(ICMS90_linha.vBCST) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("modBCST", ICMS90_linha.modBCST);
                                    if (Convert.ToDouble(ICMS90_linha.pMVAST) > 0)
                                        xmlTxtWriter.WriteElementString("pMVAST", ICMS90_linha.pMVAST);
                                    if (Convert.ToDouble(ICMS90_linha.pRedBCST) > 0)
                                        xmlTxtWriter.WriteElementString("pRedBCST", ICMS90_linha.pRedBCST);
                                    xmlTxtWriter.WriteElementString("vBCST", ICMS90_linha.vBCST);
                                    xmlTxtWriter.WriteElementString("pICMSST", ICMS90_linha.pICMSST);
                                    xmlTxtWriter.WriteElementString("vICMSST", ICMS90_linha.vICMSST);
                                }

                                if (Convert.ToDouble(ICMS90_linha.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS90_linha.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS90_linha.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN101 writes its four fields unconditionally.
                            foreach (pl_008h2.NewDataSet.ICMSSN101Row ICMSSN101_linha in icms_linha.GetICMSSN101Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN101");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN101_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN101_linha.CSOSN);
                                xmlTxtWriter.WriteElementString("pCredSN", ICMSSN101_linha.pCredSN);
                                xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN101_linha.vCredICMSSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN102 holds only orig and CSOSN.
                            foreach (pl_008h2.NewDataSet.ICMSSN102Row ICMSSN102_linha in icms_linha.GetICMSSN102Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN102");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN102_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN102_linha.CSOSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN201 and ICMSSN202 share the same ST layout. ICMSSN201
                            // additionally writes pCredSN and vCredICMSSN unconditionally at the
                            // end.
                            foreach (pl_008h2.NewDataSet.ICMSSN201Row ICMSSN201_linha in icms_linha.GetICMSSN201Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN201");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN201_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN201_linha.CSOSN);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN201_linha.modBCST);
                                if (Convert.ToDouble(ICMSSN201_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN201_linha.pMVAST);
                                if (Convert.ToDouble(ICMSSN201_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN201_linha.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN201_linha.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN201_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN201_linha.vICMSST);
                                xmlTxtWriter.WriteElementString("pCredSN", ICMSSN201_linha.pCredSN);
                                xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN201_linha.vCredICMSSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN202Row ICMSSN202_linha in icms_linha.GetICMSSN202Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN202");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN202_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN202_linha.CSOSN);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN202_linha.modBCST);
                                if (Convert.ToDouble(ICMSSN202_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN202_linha.pMVAST);
                                if (Convert.ToDouble(ICMSSN202_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN202_linha.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN202_linha.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN202_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN202_linha.vICMSST);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN500 mirrors ICMS60: vBCSTRet and vICMSSTRet are independent,
                            // and each is dropped when not above zero.
                            foreach (pl_008h2.NewDataSet.ICMSSN500Row ICMSSN500_linha in icms_linha.GetICMSSN500Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN500");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN500_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN500_linha.CSOSN);

                                if (Convert.ToDouble(ICMSSN500_linha.vBCSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vBCSTRet", ICMSSN500_linha.vBCSTRet);
                                if (Convert.ToDouble(ICMSSN500_linha.vICMSSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vICMSSTRet", ICMSSN500_linha.vICMSSTRet);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN900 writes its base and ST fields unconditionally, except
                            // pRedBC, pMVAST and pRedBCST.
                            foreach (pl_008h2.NewDataSet.ICMSSN900Row ICMSSN900_linha in icms_linha.GetICMSSN900Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN900");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN900_linha.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN900_linha.CSOSN);

                                xmlTxtWriter.WriteElementString("modBC", ICMSSN900_linha.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMSSN900_linha.vBC);

                                if (Convert.ToDouble(ICMSSN900_linha.pRedBC) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBC", ICMSSN900_linha.pRedBC);

                                xmlTxtWriter.WriteElementString("pICMS", ICMSSN900_linha.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMSSN900_linha.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN900_linha.modBCST);
                                if (Convert.ToDouble(ICMSSN900_linha.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN900_linha.pMVAST);
                                if (Convert.ToDouble(ICMSSN900_linha.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN900_linha.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN900_linha.vBCST);

                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN900_linha.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN900_linha.vICMSST);

                                // The credit pair is written only when both values parse above
                                // zero. Example: pCredSN "2.50" with vCredICMSSN "0" drops both;
                                // "2.50" with "7.25" writes both.
                                if (Convert.ToDouble(ICMSSN900_linha.pCredSN) > 0 && Convert.ToDouble(ICMSSN900_linha.vCredICMSSN) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pCredSN", ICMSSN900_linha.pCredSN);
                                    xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN900_linha.vCredICMSSN);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }

                            // Closes the ICMS element for this ICMS row; an ICMS row with no group
                            // rows yields an empty ICMS element.
                            xmlTxtWriter.WriteEndElement();
                        }

                        // In each IPI element, clEnq, CNPJProd and cSelo are dropped when blank,
                        // and qSelo when not above zero. cEnq is always written and precedes the
                        // IPITrib and IPINT children.
                        foreach (pl_008h2.NewDataSet.IPIRow IPI_linha in imposto_linha.GetIPIRows())
                        {
                            xmlTxtWriter.WriteStartElement("IPI");

                            if (!string.IsNullOrWhiteSpace(IPI_linha.clEnq))
                                xmlTxtWriter.WriteElementString("clEnq", IPI_linha.clEnq);
                            if (!string.IsNullOrWhiteSpace(IPI_linha.CNPJProd))
                                xmlTxtWriter.WriteElementString("CNPJProd", IPI_linha.CNPJProd);
                            if (!string.IsNullOrWhiteSpace(IPI_linha.cSelo))
                                xmlTxtWriter.WriteElementString("cSelo", IPI_linha.cSelo);
                            if (Convert.ToDouble(IPI_linha.qSelo) > 0)
                                xmlTxtWriter.WriteElementString("qSelo", IPI_linha.qSelo);

                            xmlTxtWriter.WriteElementString("cEnq", IPI_linha.cEnq);

                            // IPITrib always writes CST, vBC, pIPI and vIPI. qUnid and vUnid sit
                            // between pIPI and vIPI only when positive, so one element can carry
                            // both value-based and unit-based fields.
                            foreach (pl_008h2.NewDataSet.IPITribRow IPITrib_linha in IPI_linha.GetIPITribRows())
                            {
                                xmlTxtWriter.WriteStartElement("IPITrib");

                                xmlTxtWriter.WriteElementString("CST", IPITrib_linha.CST);
                                xmlTxtWriter.WriteElementString("vBC", IPITrib_linha.vBC);
                                xmlTxtWriter.WriteElementString("pIPI", IPITrib_linha.pIPI);
                                if (Convert.ToDouble(IPITrib_linha.qUnid) > 0)
                                    xmlTxtWriter.WriteElementString("qUnid", IPITrib_linha.qUnid);
                                if (Convert.ToDouble(IPITrib_linha.vUnid) > 0)
                                    xmlTxtWriter.WriteElementString("vUnid", IPITrib_linha.vUnid);

                                xmlTxtWriter.WriteElementString("vIPI", IPITrib_linha.vIPI);
                                xmlTxtWriter.WriteEndElement();
                            }

                            // IPINT carries just the CST.
                            foreach (pl_008h2.NewDataSet.IPINTRow IPINT_linha in IPI_linha.GetIPINTRows())
                            {
                                xmlTxtWriter.WriteStartElement("IPINT");

                                xmlTxtWriter.WriteElementString("CST", IPINT_linha.CST);
                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // All four II amounts are written unconditionally, zero or blank included.
                        foreach (pl_008h2.NewDataSet.IIRow II_linha in imposto_linha.GetIIRows())
                        {
                            xmlTxtWriter.WriteStartElement("II");

                            xmlTxtWriter.WriteElementString("vBC", II_linha.vBC);
                            xmlTxtWriter.WriteElementString("vDespAdu", II_linha.vDespAdu);
                            xmlTxtWriter.WriteElementString("vII", II_linha.vII);
                            xmlTxtWriter.WriteElementString("vIOF", II_linha.vIOF);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // ISSQN writes vBC, vAliq, vISSQN, cMunFG and cListServ unconditionally.
                        // vDeducao, vOutro, vDescIncond and vISSRet are dropped unless positive,
                        // and cServico, cMun, cPais and nProcesso unless non-blank; indIncentivo
                        // always closes the group.
                        foreach (pl_008h2.NewDataSet.ISSQNRow ISSQN_linha in imposto_linha.GetISSQNRows())
                        {
                            xmlTxtWriter.WriteStartElement("ISSQN");

                            xmlTxtWriter.WriteElementString("vBC", ISSQN_linha.vBC);
                            xmlTxtWriter.WriteElementString("vAliq", ISSQN_linha.vAliq);
                            xmlTxtWriter.WriteElementString("vISSQN", ISSQN_linha.vISSQN);
                            xmlTxtWriter.WriteElementString("cMunFG", ISSQN_linha.cMunFG);
                            xmlTxtWriter.WriteElementString("cListServ", ISSQN_linha.cListServ);

                            if (Convert.ToDouble(ISSQN_linha.vDeducao) > 0)
                                xmlTxtWriter.WriteElementString("vDeducao", ISSQN_linha.vDeducao);
                            if (Convert.ToDouble(ISSQN_linha.vOutro) > 0)
                                xmlTxtWriter.WriteElementString("vOutro", ISSQN_linha.vOutro);
                            if (Convert.ToDouble(ISSQN_linha.vDescIncond) > 0)
                                xmlTxtWriter.WriteElementString("vDescIncond", ISSQN_linha.vDescIncond);
                            if (Convert.ToDouble(ISSQN_linha.vISSRet) > 0)
                                xmlTxtWriter.WriteElementString("vISSRet", ISSQN_linha.vISSRet);

                            xmlTxtWriter.WriteElementString("indISS", ISSQN_linha.indISS);

                            if (!string.IsNullOrWhiteSpace(ISSQN_linha.cServico))
                                xmlTxtWriter.WriteElementString("cServico", ISSQN_linha.cServico);
                            if (!string.IsNullOrWhiteSpace(ISSQN_linha.cMun))
                                xmlTxtWriter.WriteElementString("cMun", ISSQN_linha.cMun);
                            if (!string.IsNullOrWhiteSpace(ISSQN_linha.cPais))
                                xmlTxtWriter.WriteElementString("cPais", ISSQN_linha.cPais);
                            if (!string.IsNullOrWhiteSpace(ISSQN_linha.nProcesso))
                                xmlTxtWriter.WriteElementString("nProcesso", ISSQN_linha.nProcesso);

                            xmlTxtWriter.WriteElementString("indIncentivo", ISSQN_linha.indIncentivo);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // Each PIS row writes one PIS element holding whichever PISAliq, PISQtde,
                        // PISNT and PISOutr rows it has, in that order. The first three write all
                        // their fields unconditionally.
                        foreach (pl_008h2.NewDataSet.PISRow PIS_linha in imposto_linha.GetPISRows())
                        {
                            xmlTxtWriter.WriteStartElement("PIS");

                            foreach (pl_008h2.NewDataSet.PISAliqRow PISAliq_linha in PIS_linha.GetPISAliqRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISAliq");

                                xmlTxtWriter.WriteElementString("CST", PISAliq_linha.CST);
                                xmlTxtWriter.WriteElementString("vBC", PISAliq_linha.vBC);
                                xmlTxtWriter.WriteElementString("pPIS", PISAliq_linha.pPIS);
                                xmlTxtWriter.WriteElementString("vPIS", PISAliq_linha.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISQtdeRow PISQtde_linha in PIS_linha.GetPISQtdeRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISQtde");

                                xmlTxtWriter.WriteElementString("CST", PISQtde_linha.CST);
                                xmlTxtWriter.WriteElementString("qBCProd", PISQtde_linha.qBCProd);
                                xmlTxtWriter.WriteElementString("vAliqProd", PISQtde_linha.vAliqProd);
                                xmlTxtWriter.WriteElementString("vPIS", PISQtde_linha.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISNTRow PISNT_linha in PIS_linha.GetPISNTRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISNT");

                                xmlTxtWriter.WriteElementString("CST", PISNT_linha.CST);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISOutrRow PISOutr_linha in PIS_linha.GetPISOutrRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISOutr");

                                xmlTxtWriter.WriteElementString("CST", PISOutr_linha.CST);

                                // PISOutr chooses between a quantity basis and a value basis from
                                // qBCProd alone. Example: qBCProd "100" writes qBCProd and
                                // vAliqProd and skips vBC and pPIS; qBCProd "0" or null writes vBC
                                // and pPIS instead. vPIS is written in both cases.
                                if (Convert.ToDouble(PISOutr_linha.qBCProd) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("qBCProd", PISOutr_linha.qBCProd);
                                    xmlTxtWriter.WriteElementString("vAliqProd", PISOutr_linha.vAliqProd);
                                }
                                else
                                {
                                    xmlTxtWriter.WriteElementString("vBC", PISOutr_linha.vBC);
                                    xmlTxtWriter.WriteElementString("pPIS", PISOutr_linha.pPIS);
                                }

                                xmlTxtWriter.WriteElementString("vPIS", PISOutr_linha.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // PISST drops each of vBC, pPIS, qBCProd and vAliqProd separately when not
                        // positive, so both bases can appear together, or neither. vPIS is always
                        // written.
                        foreach (pl_008h2.NewDataSet.PISSTRow PISST_linha in imposto_linha.GetPISSTRows())
                        {
                            xmlTxtWriter.WriteStartElement("PISST");

                            if (Convert.ToDouble(PISST_linha.vBC) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vBC", PISST_linha.vBC);
                            }
                            if (Convert.ToDouble(PISST_linha.pPIS) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pPIS", PISST_linha.pPIS);
                            }
                            if (Convert.ToDouble(PISST_linha.qBCProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("qBCProd", PISST_linha.qBCProd);
                            }
                            if (Convert.ToDouble(PISST_linha.vAliqProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAliqProd", PISST_linha.vAliqProd);
                            }

                            xmlTxtWriter.WriteElementString("vPIS", PISST_linha.vPIS);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // COFINS follows the PIS layout exactly, with pCOFINS and vCOFINS in place
                        // of pPIS and vPIS.
                        foreach (pl_008h2.NewDataSet.COFINSRow COFINS_linha in imposto_linha.GetCOFINSRows())
                        {
                            xmlTxtWriter.WriteStartElement("COFINS");

                            foreach (pl_008h2.NewDataSet.COFINSAliqRow COFINSAliq_linha in COFINS_linha.GetCOFINSAliqRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSAliq");

                                xmlTxtWriter.WriteElementString("CST", COFINSAliq_linha.CST);
                                xmlTxtWriter.WriteElementString("vBC", COFINSAliq_linha.vBC);
                                xmlTxtWriter.WriteElementString("pCOFINS", COFINSAliq_linha.pCOFINS);
                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSAliq_linha.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSQtdeRow COFINSQtde_linha in COFINS_linha.GetCOFINSQtdeRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSQtde");

                                xmlTxtWriter.WriteElementString("CST", COFINSQtde_linha.CST);
                                xmlTxtWriter.WriteElementString("qBCProd", COFINSQtde_linha.qBCProd);
                                xmlTxtWriter.WriteElementString("vAliqProd", COFINSQtde_linha.vAliqProd);
                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSQtde_linha.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSNTRow COFINSNT_linha in COFINS_linha.GetCOFINSNTRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSNT");

                                xmlTxtWriter.WriteElementString("CST", COFINSNT_linha.CST);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSOutrRow COFINSOutr_linha in COFINS_linha.GetCOFINSOutrRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSOutr");

                                xmlTxtWriter.WriteElementString("CST", COFINSOutr_linha.CST);

                                // This is the same basis choice as in PISOutr: a positive qBCProd
                                // selects the quantity fields, otherwise vBC and pCOFINS are
                                // written.
                                if (Convert.ToDouble(COFINSOutr_linha.qBCProd) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("qBCProd", COFINSOutr_linha.qBCProd);
                                    xmlTxtWriter.WriteElementString("vAliqProd", COFINSOutr_linha.vAliqProd);
                                }
                                else
                                {
                                    xmlTxtWriter.WriteElementString("vBC", COFINSOutr_linha.vBC);
                                    xmlTxtWriter.WriteElementString("pCOFINS", COFINSOutr_linha.pCOFINS);
                                }

                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSOutr_linha.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // COFINSST mirrors PISST, with four independently optional fields and an
                        // unconditional vCOFINS.
                        foreach (pl_008h2.NewDataSet.COFINSSTRow COFINSST_linha in imposto_linha.GetCOFINSSTRows())
                        {
                            xmlTxtWriter.WriteStartElement("COFINSST");

                            if (Convert.ToDouble(COFINSST_linha.vBC) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vBC", COFINSST_linha.vBC);
                            }
                            if (Convert.ToDouble(COFINSST_linha.pCOFINS) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pCOFINS", COFINSST_linha.pCOFINS);
                            }
                            if (Convert.ToDouble(COFINSST_linha.qBCProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("qBCProd", COFINSST_linha.qBCProd);
                            }
                            if (Convert.ToDouble(COFINSST_linha.vAliqProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAliqProd", COFINSST_linha.vAliqProd);
                            }

                            xmlTxtWriter.WriteElementString("vCOFINS", COFINSST_linha.vCOFINS);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // ICMSUFDest writes all eight fields unconditionally whenever a row
                        // exists; leaving the relation empty is the only way to omit it.
                        foreach (pl_008h2.NewDataSet.ICMSUFDestRow ICMSUFDest_linha in imposto_linha.GetICMSUFDestRows())
                        {
                            xmlTxtWriter.WriteStartElement("ICMSUFDest");

                            xmlTxtWriter.WriteElementString("vBCUFDest", ICMSUFDest_linha.vBCUFDest);
                            xmlTxtWriter.WriteElementString("pFCPUFDest", ICMSUFDest_linha.pFCPUFDest);
                            xmlTxtWriter.WriteElementString("pICMSUFDest", ICMSUFDest_linha.pICMSUFDest);
                            xmlTxtWriter.WriteElementString("pICMSInter", ICMSUFDest_linha.pICMSInter);
                            xmlTxtWriter.WriteElementString("pICMSInterPart", ICMSUFDest_linha.pICMSInterPart);
                            xmlTxtWriter.WriteElementString("vFCPUFDest", ICMSUFDest_linha.vFCPUFDest);
                            xmlTxtWriter.WriteElementString("vICMSUFDest", ICMSUFDest_linha.vICMSUFDest);
                            xmlTxtWriter.WriteElementString("vICMSUFRemet", ICMSUFDest_linha.vICMSUFRemet);

                            xmlTxtWriter.WriteEndElement();
                        }
                        #endregion
                        xmlTxtWriter.WriteEndElement();
                    }

                    // infAdProd is the last child of det, after every imposto element, and is
                    // written only when non-blank.
                    if (!string.IsNullOrWhiteSpace(det_linha.infAdProd))
                    {
                        xmlTxtWriter.WriteElementString("infAdProd", det_linha.infAdProd);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // total is opened unconditionally, and its three groups read from
                // GettotalRows()[0]. An infNFe without a total row throws on the first loop below,
                // and the file is deleted.
                xmlTxtWriter.WriteStartElement("total");
                #region Node total

                // Each ICMSTot row writes one ICMSTot element. Most amounts are written
                // unconditionally, so zeros appear exactly as the row holds them.
                foreach (pl_008h2.NewDataSet.ICMSTotRow ICMSTot_linha in infNFe_linha.GettotalRows()[0].GetICMSTotRows())
                {
                    xmlTxtWriter.WriteStartElement("ICMSTot");

                    xmlTxtWriter.WriteElementString("vBC", ICMSTot_linha.vBC);
                    xmlTxtWriter.WriteElementString("vICMS", ICMSTot_linha.vICMS);
                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMSTot_linha.vICMSDeson);

                    // vFCPUFDest, vICMSUFDest and vICMSUFRemet are written together, keyed only on
                    // vICMSUFDest. Example: vICMSUFDest "0" with vICMSUFRemet "3.10" drops all
                    // three; vICMSUFDest "4.20" writes all three, even a zero vFCPUFDest.
                    if (Convert.ToDouble(ICMSTot_linha.vICMSUFDest) > 0)
                    {
                        xmlTxtWriter.WriteElementString("vFCPUFDest", ICMSTot_linha.vFCPUFDest);
                        xmlTxtWriter.WriteElementString("vICMSUFDest", ICMSTot_linha.vICMSUFDest);
                        xmlTxtWriter.WriteElementString("vICMSUFRemet", ICMSTot_linha.vICMSUFRemet);
                    }

                    // The remaining totals from vBCST to vNF are written unconditionally in the
                    // order shown. Only vTotTrib, after vNF, is gated on a positive value.
                    xmlTxtWriter.WriteElementString("vBCST", ICMSTot_linha.vBCST);
                    xmlTxtWriter.WriteElementString("vST", ICMSTot_linha.vST);
                    xmlTxtWriter.WriteElementString("vProd", ICMSTot_linha.vProd);
                    xmlTxtWriter.WriteElementString("vFrete", ICMSTot_linha.vFrete);
                    xmlTxtWriter.WriteElementString("vSeg", ICMSTot_linha.vSeg);
                    xmlTxtWriter.WriteElementString("vDesc", ICMSTot_linha.vDesc);
                    xmlTxtWriter.WriteElementString("vII", ICMSTot_linha.vII);
                    xmlTxtWriter.WriteElementString("vIPI", ICMSTot_linha.vIPI);
                    xmlTxtWriter.WriteElementString("vPIS", ICMSTot_linha.vPIS);
                    xmlTxtWriter.WriteElementString("vCOFINS", ICMSTot_linha.vCOFINS);
                    xmlTxtWriter.WriteElementString("vOutro", ICMSTot_linha.vOutro);
                    xmlTxtWriter.WriteElementString("vNF", ICMSTot_linha.vNF);
                    if (Convert.ToDouble(ICMSTot_linha.vTotTrib) > 0)
                        xmlTxtWriter.WriteElementString("vTotTrib", ICMSTot_linha.vTotTrib);

                    xmlTxtWriter.WriteEndElement();
                }

                // In ISSQNtot every amount is optional on a positive value, and cRegTrib on
                // non-blank text. dCompet alone is always written, so a row with only zero amounts
                // yields an element holding just dCompet.
                foreach (pl_008h2.NewDataSet.ISSQNtotRow ISSQNtot_linha in infNFe_linha.GettotalRows()[0].GetISSQNtotRows())
                {
                    xmlTxtWriter.WriteStartElement("ISSQNtot");

                    if (Convert.ToDouble(ISSQNtot_linha.vServ) > 0)
                        xmlTxtWriter.WriteElementString("vServ", ISSQNtot_linha.vServ);
                    if (Convert.ToDouble(ISSQNtot_linha.vBC) > 0)
                        xmlTxtWriter.WriteElementString("vBC", ISSQNtot_linha.vBC);
                    if (Convert.ToDouble(ISSQNtot_linha.vISS) > 0)
                        xmlTxtWriter.WriteElementString("vISS", ISSQNtot_linha.vISS);
                    if (Convert.ToDouble(ISSQNtot_linha.vPIS) > 0)
                        xmlTxtWriter.WriteElementString("vPIS", ISSQNtot_linha.vPIS);
                    if (Convert.ToDouble(ISSQNtot_linha.vCOFINS) > 0)
                        xmlTxtWriter.WriteElementString("vCOFINS", ISSQNtot_linha.vCOFINS);

                    xmlTxtWriter.WriteElementString("dCompet", ISSQNtot_linha.dCompet);

                    if (Convert.ToDouble(ISSQNtot_linha.vDeducao) > 0)
                        xmlTxtWriter.WriteElementString("vDeducao", ISSQNtot_linha.vDeducao);
                    if (Convert.ToDouble(ISSQNtot_linha.vOutro) > 0)
                        xmlTxtWriter.WriteElementString("vOutro", ISSQNtot_linha.vOutro);
                    if (Convert.ToDouble(ISSQNtot_linha.vDescIncond) > 0)
                        xmlTxtWriter.WriteElementString("vDescIncond", ISSQNtot_linha.vDescIncond);
                    if (Convert.ToDouble(ISSQNtot_linha.vDescCond) > 0)
                        xmlTxtWriter.WriteElementString("vDescCond", ISSQNtot_linha.vDescCond);
                    if (Convert.ToDouble(ISSQNtot_linha.vISSRet) > 0)
                        xmlTxtWriter.WriteElementString("vISSRet", ISSQNtot_linha.vISSRet);

                    if (!string.IsNullOrWhiteSpace(ISSQNtot_linha.cRegTrib))
                        xmlTxtWriter.WriteElementString("cRegTrib", ISSQNtot_linha.cRegTrib);

                    xmlTxtWriter.WriteEndElement();
                }

                // retTrib writes each of its seven amounts only when positive; a row with all of
                // them zero or null produces an empty retTrib element.
                foreach (pl_008h2.NewDataSet.retTribRow retTrib_linha in infNFe_linha.GettotalRows()[0].GetretTribRows())
                {
                    xmlTxtWriter.WriteStartElement("retTrib");

                    if (Convert.ToDouble(retTrib_linha.vRetPIS) > 0)
                        xmlTxtWriter.WriteElementString("vRetPIS", retTrib_linha.vRetPIS);
                    if (Convert.ToDouble(retTrib_linha.vRetCOFINS) > 0)
                        xmlTxtWriter.WriteElementString("vRetCOFINS", retTrib_linha.vRetCOFINS);
                    if (Convert.ToDouble(retTrib_linha.vRetCSLL) > 0)
                        xmlTxtWriter.WriteElementString("vRetCSLL", retTrib_linha.vRetCSLL);
                    if (Convert.ToDouble(retTrib_linha.vBCIRRF) > 0)
                        xmlTxtWriter.WriteElementString("vBCIRRF", retTrib_linha.vBCIRRF);
                    if (Convert.ToDouble(retTrib_linha.vIRRF) > 0)
                        xmlTxtWriter.WriteElementString("vIRRF", retTrib_linha.vIRRF);
                    if (Convert.ToDouble(retTrib_linha.vBCRetPrev) > 0)
                        xmlTxtWriter.WriteElementString("vBCRetPrev", retTrib_linha.vBCRetPrev);
                    if (Convert.ToDouble(retTrib_linha.vRetPrev) > 0)
                        xmlTxtWriter.WriteElementString("vRetPrev", retTrib_linha.vRetPrev);

                    xmlTxtWriter.WriteEndElement();
                }

                #endregion
                xmlTxtWriter.WriteEndElement();

                // Each transp row writes its own modFrete, vagao and balsa. The transporta,
                // retTransp, veicTransp, reboque and vol loops, however, read the children of
                // GettranspRows()[0], the first transp row. With one transp row per note the two
                // coincide; with two, both elements would carry the first row's nested groups.
                foreach (pl_008h2.NewDataSet.transpRow transp_linha in infNFe_linha.GettranspRows())
                {
                    xmlTxtWriter.WriteStartElement("transp");
                    #region Node transp

                    xmlTxtWriter.WriteElementString("modFrete", transp_linha.modFrete);

                    foreach (pl_008h2.NewDataSet.transportaRow transporta_linha in infNFe_linha.GettranspRows()[0].GettransportaRows())
                    {
                        xmlTxtWriter.WriteStartElement("transporta");

                        // transporta prefers CNPJ over CPF on non-blank text and writes every
                        // other field only when non-blank, so an all-blank row yields an empty
                        // transporta element.
                        if (!string.IsNullOrWhiteSpace(transporta_linha.CNPJ))
                        {
                            xmlTxtWriter.WriteElementString("CNPJ", transporta_linha.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(transporta_linha.CPF))
                        {
                            xmlTxtWriter.WriteElementString("CPF", transporta_linha.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(transporta_linha.xNome))
                            xmlTxtWriter.WriteElementString("xNome", transporta_linha.xNome);

                        if (!string.IsNullOrWhiteSpace(transporta_linha.IE))
                            xmlTxtWriter.WriteElementString("IE", transporta_linha.IE);

                        if (!string.IsNullOrWhiteSpace(transporta_linha.xEnder))
                            xmlTxtWriter.WriteElementString("xEnder", transporta_linha.xEnder);

                        if (!string.IsNullOrWhiteSpace(transporta_linha.xMun))
                            xmlTxtWriter.WriteElementString("xMun", transporta_linha.xMun);

                        if (!string.IsNullOrWhiteSpace(transporta_linha.UF))
                            xmlTxtWriter.WriteElementString("UF", transporta_linha.UF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.retTranspRow retTransp_linha in infNFe_linha.GettranspRows()[0].GetretTranspRows())
                    {
                        xmlTxtWriter.WriteStartElement("retTransp");

                        // retTransp amounts are each dropped unless positive, and CFOP and cMunFG
                        // unless non-blank.
                        if (Convert.ToDouble(retTransp_linha.vServ) > 0)
                            xmlTxtWriter.WriteElementString("vServ", retTransp_linha.vServ);
                        if (Convert.ToDouble(retTransp_linha.vBCRet) > 0)
                            xmlTxtWriter.WriteElementString("vBCRet", retTransp_linha.vBCRet);
                        if (Convert.ToDouble(retTransp_linha.pICMSRet) > 0)
                            xmlTxtWriter.WriteElementString("pICMSRet", retTransp_linha.pICMSRet);
                        if (Convert.ToDouble(retTransp_linha.vICMSRet) > 0)
                            xmlTxtWriter.WriteElementString("vICMSRet", retTransp_linha.vICMSRet);

                        if (!string.IsNullOrWhiteSpace(retTransp_linha.CFOP))
                            xmlTxtWriter.WriteElementString("CFOP", retTransp_linha.CFOP);

                        if (!string.IsNullOrWhiteSpace(retTransp_linha.cMunFG))
                            xmlTxtWriter.WriteElementString("cMunFG", retTransp_linha.cMunFG);

                        xmlTxtWriter.WriteEndElement();
                    }

                    // Each veicTransp and reboque row writes placa and UF unconditionally and RNTC
                    // only when non-blank. All veicTransp elements precede all reboque elements.
                    foreach (pl_008h2.NewDataSet.veicTranspRow veicTransp_linha in infNFe_linha.GettranspRows()[0].GetveicTranspRows())
                    {
                        xmlTxtWriter.WriteStartElement("veicTransp");

                        xmlTxtWriter.WriteElementString("placa", veicTransp_linha.placa);
                        xmlTxtWriter.WriteElementString("UF", veicTransp_linha.UF);

                        if (!string.IsNullOrWhiteSpace(veicTransp_linha.RNTC))
                        {
                            xmlTxtWriter.WriteElementString("RNTC", veicTransp_linha.RNTC);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.reboqueRow reboque_linha in infNFe_linha.GettranspRows()[0].GetreboqueRows())
                    {
                        xmlTxtWriter.WriteStartElement("reboque");

                        xmlTxtWriter.WriteElementString("placa", reboque_linha.placa);
                        xmlTxtWriter.WriteElementString("UF", reboque_linha.UF);

                        if (!string.IsNullOrWhiteSpace(reboque_linha.RNTC))
                        {
                            xmlTxtWriter.WriteElementString("RNTC", reboque_linha.RNTC);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    // vagao and balsa come from transp_linha itself and are written after the
                    // reboque elements and before vol.
                    if (!string.IsNullOrWhiteSpace(transp_linha.vagao))
                    {
                        xmlTxtWriter.WriteElementString("vagao", transp_linha.vagao);
                    }

                    if (!string.IsNullOrWhiteSpace(transp_linha.balsa))
                    {
                        xmlTxtWriter.WriteElementString("balsa", transp_linha.balsa);
                    }

                    // Each vol writes qVol, pesoL and pesoB only when positive, and esp, marca and
                    // nVol only when non-blank. lacres follow, one element per lacres row, each
                    // with an unconditional nLacre.
                    foreach (pl_008h2.NewDataSet.volRow vol_linha in infNFe_linha.GettranspRows()[0].GetvolRows())
                    {
                        xmlTxtWriter.WriteStartElement("vol");

                        if (Convert.ToDouble(vol_linha.qVol) > 0)
                            xmlTxtWriter.WriteElementString("qVol", vol_linha.qVol);

                        if (!string.IsNullOrWhiteSpace(vol_linha.esp))
                            xmlTxtWriter.WriteElementString("esp", vol_linha.esp);

                        if (!string.IsNullOrWhiteSpace(vol_linha.marca))
                            xmlTxtWriter.WriteElementString("marca", vol_linha.marca);

                        if (!string.IsNullOrWhiteSpace(vol_linha.nVol))
                            xmlTxtWriter.WriteElementString("nVol", vol_linha.nVol);

                        if (Convert.ToDouble(vol_linha.pesoL) > 0)
                            xmlTxtWriter.WriteElementString("pesoL", vol_linha.pesoL);
                        if (Convert.ToDouble(vol_linha.pesoB) > 0)
                            xmlTxtWriter.WriteElementString("pesoB", vol_linha.pesoB);

                        foreach (pl_008h2.NewDataSet.lacresRow lacre_linha in vol_linha.GetlacresRows())
                        {
                            xmlTxtWriter.WriteStartElement("lacres");
                            xmlTxtWriter.WriteElementString("nLacre", lacre_linha.nLacre);
                            xmlTxtWriter.WriteEndElement();
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // cobr holds every fat row followed by every dup row of the same cobr row. All fat
                // fields are optional, so an all-blank fat row becomes an empty fat element.
                foreach (pl_008h2.NewDataSet.cobrRow cobr_linha in infNFe_linha.GetcobrRows())
                {
                    xmlTxtWriter.WriteStartElement("cobr");
                    #region Node cobr

                    foreach (pl_008h2.NewDataSet.fatRow fat_linha in cobr_linha.GetfatRows())
                    {
                        xmlTxtWriter.WriteStartElement("fat");

                        if (!string.IsNullOrWhiteSpace(fat_linha.nFat))
                        {
                            xmlTxtWriter.WriteElementString("nFat", fat_linha.nFat);
                        }
                        // vOrig, vDesc and vLiq are each tested separately, so a fat element can
                        // carry vLiq without vOrig.
                        if (Convert.ToDouble(fat_linha.vOrig) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vOrig", fat_linha.vOrig);
                        }
                        if (Convert.ToDouble(fat_linha.vDesc) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vDesc", fat_linha.vDesc);
                        }
                        if (Convert.ToDouble(fat_linha.vLiq) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vLiq", fat_linha.vLiq);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.dupRow dup_linha in cobr_linha.GetdupRows())
                    {
                        xmlTxtWriter.WriteStartElement("dup");

                        if (!string.IsNullOrWhiteSpace(dup_linha.nDup))
                        {
                            xmlTxtWriter.WriteElementString("nDup", dup_linha.nDup);
                        }

                        if (!string.IsNullOrWhiteSpace(dup_linha.dVenc))
                        {
                            xmlTxtWriter.WriteElementString("dVenc", dup_linha.dVenc);
                        }

                        // vDup is the only unconditional dup field; nDup and dVenc are dropped
                        // when blank.
                        xmlTxtWriter.WriteElementString("vDup", dup_linha.vDup);

                        xmlTxtWriter.WriteEndElement();
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // One pag element is written per pag row, each holding tPag and vPag directly;
                // both are written unconditionally.
                foreach (pl_008h2.NewDataSet.pagRow pag_linha in infNFe_linha.GetpagRows())
                {
                    xmlTxtWriter.WriteStartElement("pag");
                    #region Node pag

                    xmlTxtWriter.WriteElementString("tPag", pag_linha.tPag);
                    xmlTxtWriter.WriteElementString("vPag", pag_linha.vPag);

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // infAdic writes infAdFisco and infCpl only when non-blank, then one obsCont
                // element per row. xCampo and xTexto in each obsCont are also optional.
                foreach (pl_008h2.NewDataSet.infAdicRow infAdic_linha in infNFe_linha.GetinfAdicRows())
                {
                    xmlTxtWriter.WriteStartElement("infAdic");
                    #region Node infAdic
                    if (!string.IsNullOrWhiteSpace(infAdic_linha.infAdFisco))
                    {
                        xmlTxtWriter.WriteElementString("infAdFisco", infAdic_linha.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(infAdic_linha.infCpl))
                    {
                        xmlTxtWriter.WriteElementString("infCpl", infAdic_linha.infCpl);
                    }

                    foreach (pl_008h2.NewDataSet.obsContRow obsCont_linha in infAdic_linha.GetobsContRows())
                    {
                        xmlTxtWriter.WriteStartElement("obsCont");

                        if (!string.IsNullOrWhiteSpace(obsCont_linha.xCampo))
                            xmlTxtWriter.WriteElementString("xCampo", obsCont_linha.xCampo);

                        if (!string.IsNullOrWhiteSpace(obsCont_linha.xTexto))
                            xmlTxtWriter.WriteElementString("xTexto", obsCont_linha.xTexto);

                        xmlTxtWriter.WriteEndElement();
                    }

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // exporta writes UFSaidaPais and xLocExporta unconditionally, and xLocDespacho
                // only when non-blank.
                foreach (pl_008h2.NewDataSet.exportaRow exporta_linha in infNFe_linha.GetexportaRows())
                {
                    xmlTxtWriter.WriteStartElement("exporta");
                    #region Node exporta
                    xmlTxtWriter.WriteElementString("UFSaidaPais", exporta_linha.UFSaidaPais);
                    xmlTxtWriter.WriteElementString("xLocExporta", exporta_linha.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(exporta_linha.xLocDespacho))
                    {
                        xmlTxtWriter.WriteElementString("xLocDespacho", exporta_linha.xLocDespacho);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // compra writes each of xNEmp, xPed and xCont only when non-blank; a row with all
                // three blank still yields an empty compra element.
                foreach (pl_008h2.NewDataSet.compraRow compra_linha in infNFe_linha.GetcompraRows())
                {
                    xmlTxtWriter.WriteStartElement("compra");
                    #region Node compra
                    if (!string.IsNullOrWhiteSpace(compra_linha.xNEmp))
                    {
                        xmlTxtWriter.WriteElementString("xNEmp", compra_linha.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(compra_linha.xPed))
                    {
                        xmlTxtWriter.WriteElementString("xPed", compra_linha.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(compra_linha.xCont))
                    {
                        xmlTxtWriter.WriteElementString("xCont", compra_linha.xCont);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // Closes infNFe for this row; the next iteration opens a sibling infNFe under the
                // same root.
                xmlTxtWriter.WriteEndElement();
            }

            // WriteFullEndElement closes NFe with an explicit end tag even when no infNFe was
            // written. An empty data set therefore gives an open and close tag pair instead of a
            // self-closed root.
            xmlTxtWriter.WriteFullEndElement();

            }
            catch
            {
                // Close runs before Delete so that the file handle is released and the delete can
                // succeed. The bare throw then rethrows the original exception with its stack
                // trace, so the caller sees why generation stopped and no partial file remains.
                xmlTxtWriter.Close();
                System.IO.File.Delete(sFile_Path);
                throw;
            }
            // On success, Close flushes the buffered output and releases the file; until this call
            // the file on disk may be incomplete. Setting the local to null afterwards has no
            // effect on the file.
            xmlTxtWriter.Close();
            xmlTxtWriter = null;

            // true is the only value returned; no path returns false.
            return true;
        }
    }
}
