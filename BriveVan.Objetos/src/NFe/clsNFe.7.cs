/*
 * Builds an NFe XML file from a typed dataset by walking its parent and child rows and writing one
 * element for each row or field, in a fixed order. A single XmlTextWriter is opened on the target
 * path and shared by every step. Each start call is paired with an end call in the same loop body,
 * so the nesting in the file mirrors the nesting of the loops. Optional fields are dropped by one
 * of three tests: an exact comparison with string.Empty, IsNullOrWhiteSpace, or a
 * Convert.ToDecimal value that must be above zero. Any exception after the writer exists closes
 * it, deletes the file and is rethrown, so a caller gets either true or an exception.
 */
using BriveVanCom_R;
using System;
using System.Linq;
using System.Xml;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// In the code shown, the method reads no field or member of ClasseBase. Its output therefore
    /// depends only on its two arguments and on the static call that formats vICMSSubstituto.
    /// </summary>
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// Writes one NFe document to sFile_Path from objNFe_Dataset, with one infNFe per infNFe
        /// row. The dataset is only read and never reassigned. Element order follows the order of
        /// the calls below, so moving a call moves the element in the file.
        /// </summary>
        public bool Gerar_XML_v400_pl_009_V4_NT_2016_002_v1_50(ref pl_009_V4_NT_2016_002_v1_50.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // The file at sFile_Path is created or overwritten. Encoding.UTF8 writes a byte order
            // mark before the declaration, and the declaration names utf-8.
            System.Xml.XmlTextWriter objWriter = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // The try begins after the writer is constructed. If the path cannot be opened, that
            // exception leaves before the try, and the delete in the catch is not reached.
            try
            {
            // This writes the XML declaration and must be the first write. The writer rejects it
            // once any element or other content has been written, so nothing may be moved above
            // it.
            objWriter.WriteStartDocument();
            // Formatting can be set after WriteStartDocument. It affects only the output written
            // from here on.
            objWriter.Formatting = Formatting.Indented;

            // NFe is the only root element. It stays open for the whole infNFe loop and is closed
            // only after that loop, by WriteFullEndElement.
            objWriter.WriteStartElement("NFe");
            // Declared on the root, this default namespace covers every child, because all later
            // elements are written without a prefix or namespace argument.
            objWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Each infNFe row becomes one infNFe element, and all of them share the single NFe
            // root. With no rows, the root holds only its namespace attribute.
            foreach (var itemNFe in objNFe_Dataset.infNFe)
            {
                // infNFe is opened here and closed at the very end of this iteration, after
                // compra. Everything written in between belongs to this one infNFe row.
                objWriter.WriteStartElement("infNFe");
                // versao and Id are written as stored, with no check against the layout version in
                // the method name.
                objWriter.WriteAttributeString("versao", itemNFe.versao.ToString());
                // Id is copied as stored. Nothing here builds it or checks it against the ide
                // values written below, such as cUF, cNF or cDV.
                objWriter.WriteAttributeString("Id", itemNFe.Id.ToString());

                // ide, emit and total are taken as the first row of their child lists. A missing
                // row throws on [0] and aborts the write. Extra rows are ignored.
                objWriter.WriteStartElement("ide");
                // Every ide field reads GetideRows()[0], so all of them come from the same first
                // ide row. Values pass through ToString with no format argument, so the text is
                // whatever the row's property yields. An empty string still produces the element,
                // with no text inside it.
                objWriter.WriteElementString("cUF", itemNFe.GetideRows()[0].cUF.ToString());
                objWriter.WriteElementString("cNF", itemNFe.GetideRows()[0].cNF.ToString());
                objWriter.WriteElementString("natOp", itemNFe.GetideRows()[0].natOp.ToString());
                objWriter.WriteElementString("mod", itemNFe.GetideRows()[0].mod.ToString());
                objWriter.WriteElementString("serie", itemNFe.GetideRows()[0].serie.ToString());
                objWriter.WriteElementString("nNF", itemNFe.GetideRows()[0].nNF.ToString());
                // dhEmi has no guard and no formatting. It is written with its stored text and
                // appears in every ide, unlike dhSaiEnt just below.
                objWriter.WriteElementString("dhEmi", itemNFe.GetideRows()[0].dhEmi.ToString());
                // Any exception raised while reading or writing dhSaiEnt is swallowed, and the
                // element is then left out. Nothing is reported, so a row that cannot supply the
                // value looks the same as one that has no exit date.
                try
                {
                    // The test compares only with string.Empty. Text made of spaces passes and is
                    // written as it stands.
                    if (itemNFe.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        // The property is read a second time here, from the same first ide row as
                        // in the test above.
                        objWriter.WriteElementString("dhSaiEnt", itemNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                {
                }
                // From tpNF onward every ide field is written unconditionally again. A failure
                // while reading any of them is not caught here, so it ends the write through the
                // outer catch, which deletes the file.
                objWriter.WriteElementString("tpNF", itemNFe.GetideRows()[0].tpNF.ToString());
                objWriter.WriteElementString("idDest", itemNFe.GetideRows()[0].idDest.ToString());
                objWriter.WriteElementString("cMunFG", itemNFe.GetideRows()[0].cMunFG.ToString());
                objWriter.WriteElementString("tpImp", itemNFe.GetideRows()[0].tpImp.ToString());
                objWriter.WriteElementString("tpEmis", itemNFe.GetideRows()[0].tpEmis.ToString());
                objWriter.WriteElementString("cDV", itemNFe.GetideRows()[0].cDV.ToString());
                objWriter.WriteElementString("tpAmb", itemNFe.GetideRows()[0].tpAmb.ToString());
                objWriter.WriteElementString("finNFe", itemNFe.GetideRows()[0].finNFe.ToString());
                objWriter.WriteElementString("indFinal", itemNFe.GetideRows()[0].indFinal.ToString());
                objWriter.WriteElementString("indPres", itemNFe.GetideRows()[0].indPres.ToString());
                objWriter.WriteElementString("procEmi", itemNFe.GetideRows()[0].procEmi.ToString());
                // verProc closes the fixed part of ide. dhCont and xJust come after it when
                // present, and all NFref elements come after those.
                objWriter.WriteElementString("verProc", itemNFe.GetideRows()[0].verProc.ToString());

                // Unlike dhSaiEnt, dhCont and xJust are read without a guard, so an exception
                // while reading them aborts the whole write.
                if (itemNFe.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    objWriter.WriteElementString("dhCont", itemNFe.GetideRows()[0].dhCont.ToString());
                }
                // xJust is tested on its own, so dhCont and xJust can each appear without the
                // other. Both tests compare with string.Empty only, so whitespace counts as
                // content.
                if (itemNFe.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    objWriter.WriteElementString("xJust", itemNFe.GetideRows()[0].xJust.ToString());
                }

                // Each NFref row produces one NFref element. Its content comes from its own key
                // fields and from its refNF, refNFP and refECF child rows.
                foreach (var itemNFref in itemNFe.GetideRows()[0].GetNFrefRows())
                {
                    // NFref elements are written inside ide, after dhCont and xJust, one for each
                    // NFref row and in row order. With no NFref rows, ide ends right after verProc
                    // or its optional fields.
                    objWriter.WriteStartElement("NFref");

                    // refNFe wins over refCTe, so at most one of the two is written. The refNF,
                    // refNFP and refECF loops below are not tied to this choice, so one NFref
                    // element can hold a key together with any of those groups.
                    if (!string.IsNullOrWhiteSpace(itemNFref.refNFe) || !string.IsNullOrWhiteSpace(itemNFref.refCTe))
                    {
                        // The outer test only ensures that one of the two keys has text, and these
                        // branches pick which one. For example, a blank refNFe with a filled
                        // refCTe writes only refCTe, and two filled keys write only refNFe.
                        if (!string.IsNullOrWhiteSpace(itemNFref.refNFe))
                        {
                            objWriter.WriteElementString("refNFe", itemNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(itemNFref.refCTe))
                        {
                            objWriter.WriteElementString("refCTe", itemNFref.refCTe);
                        }
                    }

                    // Each refNF row writes all six of its children, in the order cUF, AAMM, CNPJ,
                    // mod, serie, nNF.
                    foreach (var itemRefNF in itemNFref.GetrefNFRows())
                    {
                        objWriter.WriteStartElement("refNF");
                        // cUF, AAMM, CNPJ, serie and nNF are written with whatever text they hold.
                        // Empty values still produce their elements.
                        objWriter.WriteElementString("cUF", itemRefNF.cUF);
                        objWriter.WriteElementString("AAMM", itemRefNF.AAMM);
                        objWriter.WriteElementString("CNPJ", itemRefNF.CNPJ);
                        // mod is always the fixed text "01" for refNF, not read from the row.
                        // refNFP below takes its mod from the row.
                        objWriter.WriteElementString("mod", "01");
                        objWriter.WriteElementString("serie", itemRefNF.serie);
                        objWriter.WriteElementString("nNF", itemRefNF.nNF);
                        // Closes this refNF before the next refNF row or the refNFP loop. It keeps
                        // each reference group separate inside the same NFref.
                        objWriter.WriteEndElement();
                    }

                    foreach (var itemRefNFP in itemNFref.GetrefNFPRows())
                    {
                        objWriter.WriteStartElement("refNFP");
                        objWriter.WriteElementString("cUF", itemRefNFP.cUF);
                        objWriter.WriteElementString("AAMM", itemRefNFP.AAMM);
                        // CPF wins over CNPJ, and at most one is written. When both are blank,
                        // neither appears and IE follows AAMM directly.
                        if (!string.IsNullOrWhiteSpace(itemRefNFP.CPF))
                        {
                            objWriter.WriteElementString("CPF", itemRefNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(itemRefNFP.CNPJ))
                        {
                            objWriter.WriteElementString("CNPJ", itemRefNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF are written unconditionally after the CPF or CNPJ
                        // choice. In refNFP, mod comes from the row, while in refNF above it is
                        // fixed.
                        objWriter.WriteElementString("IE", itemRefNFP.IE);
                        objWriter.WriteElementString("mod", itemRefNFP.mod);
                        objWriter.WriteElementString("serie", itemRefNFP.serie);
                        objWriter.WriteElementString("nNF", itemRefNFP.nNF);
                        objWriter.WriteEndElement();
                    }

                    foreach (var itemRefECF in itemNFref.GetrefECFRows())
                    {
                        // refECF has no optional field. Each row writes mod, nECF and nCOO as
                        // stored, even when they are empty.
                        objWriter.WriteStartElement("refECF");
                        objWriter.WriteElementString("mod", itemRefECF.mod);
                        objWriter.WriteElementString("nECF", itemRefECF.nECF);
                        objWriter.WriteElementString("nCOO", itemRefECF.nCOO);
                        objWriter.WriteEndElement();
                    }

                    // Closes this NFref after its key and all three reference loops. Every refNF,
                    // refNFP and refECF row of this NFref row is therefore inside it.
                    objWriter.WriteEndElement();
                }

                // Closes ide. It has to come after the NFref loop, because NFref elements are
                // children of ide. If it moved above the loop, they would land between ide and
                // emit.
                objWriter.WriteEndElement();

                // Only the first emit row is used. CNPJ wins over CPF, and the address is taken
                // from the first enderEmit row, which must exist.
                objWriter.WriteStartElement("emit");
                // This test is an exact comparison with string.Empty, not IsNullOrWhiteSpace. A
                // null or whitespace CNPJ counts as present here and is written as is, and CPF is
                // then never tried.
                if (itemNFe.GetemitRows()[0].CNPJ != string.Empty)
                {
                    // A CNPJ holding only spaces is written here as it stands, because the test
                    // above compares only with string.Empty.
                    objWriter.WriteElementString("CNPJ", itemNFe.GetemitRows()[0].CNPJ);
                }
                else if (itemNFe.GetemitRows()[0].CPF != string.Empty)
                {
                    objWriter.WriteElementString("CPF", itemNFe.GetemitRows()[0].CPF);
                }
                // xNome and xFant are written unconditionally from the first emit row, even when
                // blank. In dest, by contrast, xNome is optional.
                objWriter.WriteElementString("xNome", itemNFe.GetemitRows()[0].xNome);
                objWriter.WriteElementString("xFant", itemNFe.GetemitRows()[0].xFant);

                // The address always reads GetenderEmitRows()[0]. An emit row with no address row
                // throws here, and the outer catch deletes the partial file.
                objWriter.WriteStartElement("enderEmit");
                objWriter.WriteElementString("xLgr", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objWriter.WriteElementString("nro", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // Optional address fields here use IsNullOrWhiteSpace, so blank text is skipped.
                // xLgr, nro, xBairro, cMun, xMun, UF and CEP are always written, empty or not.
                if (!string.IsNullOrWhiteSpace(itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    objWriter.WriteElementString("xCpl", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                // xBairro, cMun, xMun, UF and CEP follow in that order. Each is written as stored,
                // even when empty.
                objWriter.WriteElementString("xBairro", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objWriter.WriteElementString("cMun", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objWriter.WriteElementString("xMun", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objWriter.WriteElementString("UF", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                objWriter.WriteElementString("CEP", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(itemNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    objWriter.WriteElementString("cPais", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    objWriter.WriteElementString("xPais", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(itemNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    objWriter.WriteElementString("fone", itemNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit before IE. The emit fields that follow are siblings of the
                // address, not part of it.
                objWriter.WriteEndElement();

                // IE is written unconditionally right after the address. In dest, IE is written
                // only when it has visible text.
                objWriter.WriteElementString("IE", itemNFe.GetemitRows()[0].IE);
                // IEST is written unconditionally, including when it holds an empty value. Any
                // exception while reading or writing it is swallowed and the element is skipped.
                // The next element still follows, so a failure here never stops the rest of emit.
                try
                {
                    objWriter.WriteElementString("IEST", itemNFe.GetemitRows()[0].IEST);
                }
                catch
                {
                }
                // IM uses the exact string.Empty test. An IM made of spaces counts as present and
                // brings CNAE along with it, whatever CNAE holds.
                if (itemNFe.GetemitRows()[0].IM != string.Empty)
                {
                    objWriter.WriteElementString("IM", itemNFe.GetemitRows()[0].IM);
                    // CNAE is written only together with IM, and only when IM differs from
                    // string.Empty. A CNAE value with no IM is dropped.
                    objWriter.WriteElementString("CNAE", itemNFe.GetemitRows()[0].CNAE);
                }
                // CRT is written unconditionally as the last child of emit, after the optional IM
                // and CNAE pair.
                objWriter.WriteElementString("CRT", itemNFe.GetemitRows()[0].CRT);

                // Closes emit. dest, when present, follows as its sibling inside infNFe.
                objWriter.WriteEndElement();

                // dest is optional. When the infNFe row has no dest rows, the element is left out
                // entirely. Otherwise only the first row is used.
                if (itemNFe.GetdestRows().Count() > 0)
                {
                    objWriter.WriteStartElement("dest");
                    // The identifier order is idEstrangeiro, then CNPJ, then CPF. The first one
                    // with visible content is the only one written.
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        // The tests use IsNullOrWhiteSpace, so an identifier made of spaces is
                        // treated as blank and the next one is tried. For example, idEstrangeiro "
                        // " with CNPJ filled writes CNPJ.
                        objWriter.WriteElementString("idEstrangeiro", itemNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].CNPJ))
                    {
                        objWriter.WriteElementString("CNPJ", itemNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].CPF))
                    {
                        objWriter.WriteElementString("CPF", itemNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // When idEstrangeiro, CNPJ and CPF are all blank, idEstrangeiro is still
                        // written with whatever it holds. dest therefore always opens with exactly
                        // one identifier element, which may be empty.
                        objWriter.WriteElementString("idEstrangeiro", itemNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    // xNome is optional here, while emit writes its xNome even when blank. A dest
                    // with no visible name goes straight from the identifier to enderDest or
                    // indIEDest.
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].xNome))
                    {
                        objWriter.WriteElementString("xNome", itemNFe.GetdestRows()[0].xNome);
                    }

                    // enderDest is written only when a dest address row exists. Inside it, CEP is
                    // optional, while in enderEmit it is always written.
                    if (itemNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        // enderDest follows the enderEmit layout. xLgr, nro, xBairro, cMun, xMun
                        // and UF are written unconditionally, and xCpl, CEP, cPais, xPais and fone
                        // need visible text.
                        objWriter.WriteStartElement("enderDest");
                        objWriter.WriteElementString("xLgr", itemNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objWriter.WriteElementString("nro", itemNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            objWriter.WriteElementString("xCpl", itemNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        objWriter.WriteElementString("xBairro", itemNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objWriter.WriteElementString("cMun", itemNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objWriter.WriteElementString("xMun", itemNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objWriter.WriteElementString("UF", itemNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            objWriter.WriteElementString("CEP", itemNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            objWriter.WriteElementString("cPais", itemNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            objWriter.WriteElementString("xPais", itemNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            objWriter.WriteElementString("fone", itemNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        // Closes enderDest. indIEDest and the other dest fields that follow are
                        // siblings of the address.
                        objWriter.WriteEndElement();
                    }

                    // indIEDest is always written. IE, ISUF, IM and email follow only when they
                    // have visible content.
                    objWriter.WriteElementString("indIEDest", itemNFe.GetdestRows()[0].indIEDest);

                    // IE in dest is written only when it has visible text, whereas emit's IE is
                    // written unconditionally.
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].IE))
                    {
                        objWriter.WriteElementString("IE", itemNFe.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].ISUF))
                    {
                        objWriter.WriteElementString("ISUF", itemNFe.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].IM))
                    {
                        objWriter.WriteElementString("IM", itemNFe.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(itemNFe.GetdestRows()[0].email))
                    {
                        objWriter.WriteElementString("email", itemNFe.GetdestRows()[0].email);
                    }

                    // Closes dest. It is reached only inside the Count() test, so a missing dest
                    // leaves no open element behind.
                    objWriter.WriteEndElement();
                }


                // retirada and entrega use the same exact string.Empty test as emit. Null or
                // whitespace CNPJ counts as present and blocks CPF.
                foreach (var itemRetirada in itemNFe.GetretiradaRows())
                {
                    // Each retirada row writes its own retirada element, in row order. The CNPJ or
                    // CPF choice uses the exact string.Empty test noted above.
                    objWriter.WriteStartElement("retirada");
                    if (itemRetirada.CNPJ != string.Empty)
                    {
                        objWriter.WriteElementString("CNPJ", itemRetirada.CNPJ);
                    }
                    else if (itemRetirada.CPF != string.Empty)
                    {
                        objWriter.WriteElementString("CPF", itemRetirada.CPF);
                    }
                    // The address keeps the order xLgr, nro, xCpl, xBairro, cMun, xMun, UF. xCpl
                    // is the only optional part, and there is no CEP, country or phone here.
                    objWriter.WriteElementString("xLgr", itemRetirada.xLgr);
                    objWriter.WriteElementString("nro", itemRetirada.nro);
                    if (!string.IsNullOrWhiteSpace(itemRetirada.xCpl))
                    {
                        objWriter.WriteElementString("xCpl", itemRetirada.xCpl);
                    }
                    objWriter.WriteElementString("xBairro", itemRetirada.xBairro);
                    objWriter.WriteElementString("cMun", itemRetirada.cMun);
                    objWriter.WriteElementString("xMun", itemRetirada.xMun);
                    objWriter.WriteElementString("UF", itemRetirada.UF);

                    // Closes this retirada. All retirada elements are written before any entrega.
                    objWriter.WriteEndElement();
                }

                foreach (var itemEntrega in itemNFe.GetentregaRows())
                {
                    // entrega repeats the retirada layout and tests, applied to entrega rows, and
                    // comes after every retirada element.
                    objWriter.WriteStartElement("entrega");
                    if (itemEntrega.CNPJ != string.Empty)
                    {
                        objWriter.WriteElementString("CNPJ", itemEntrega.CNPJ);
                    }
                    else if (itemEntrega.CPF != string.Empty)
                    {
                        objWriter.WriteElementString("CPF", itemEntrega.CPF);
                    }
                    objWriter.WriteElementString("xLgr", itemEntrega.xLgr);
                    objWriter.WriteElementString("nro", itemEntrega.nro);
                    if (!string.IsNullOrWhiteSpace(itemEntrega.xCpl))
                    {
                        objWriter.WriteElementString("xCpl", itemEntrega.xCpl);
                    }
                    objWriter.WriteElementString("xBairro", itemEntrega.xBairro);
                    objWriter.WriteElementString("cMun", itemEntrega.cMun);
                    objWriter.WriteElementString("xMun", itemEntrega.xMun);
                    objWriter.WriteElementString("UF", itemEntrega.UF);

                    // Closes this entrega. autXML elements, if any, come next.
                    objWriter.WriteEndElement();
                }

                // With both CNPJ and CPF equal to string.Empty, autXML is written as an empty
                // element with no identifier.
                foreach (var itemAutXML in itemNFe.GetautXMLRows())
                {
                    // Each autXML row writes one element holding at most one identifier. CNPJ is
                    // written as long as it is not exactly string.Empty, and CPF is tried only
                    // after that.
                    objWriter.WriteStartElement("autXML");
                    if (itemAutXML.CNPJ != string.Empty)
                    {
                        objWriter.WriteElementString("CNPJ", itemAutXML.CNPJ);
                    }
                    else if (itemAutXML.CPF != string.Empty)
                    {
                        objWriter.WriteElementString("CPF", itemAutXML.CPF);
                    }

                    objWriter.WriteEndElement();
                }

                // One det per row. nItem is copied as stored, so numbering and uniqueness come
                // from the dataset.
                foreach (var itemDet in itemNFe.GetdetRows())
                {
                    // One det is written for each det row, in row order, after all autXML
                    // elements.
                    objWriter.WriteStartElement("det");

                    // The attribute must be written before any child element. Once prod starts,
                    // the writer no longer accepts attributes on det.
                    objWriter.WriteAttributeString("nItem", itemDet.nItem);

                    // Every prod row under the item is written, each as its own prod element, in
                    // row order.
                    foreach (var itemProd in itemDet.GetprodRows())
                    {
                        objWriter.WriteStartElement("prod");

                        // cProd, cEAN, xProd and NCM are written unconditionally and in this
                        // order, even when blank.
                        objWriter.WriteElementString("cProd", itemProd.cProd);
                        objWriter.WriteElementString("cEAN", itemProd.cEAN);
                        objWriter.WriteElementString("xProd", itemProd.xProd);
                        objWriter.WriteElementString("NCM", itemProd.NCM);
                        // NVE sits between NCM and CEST and needs visible text.
                        if (!string.IsNullOrWhiteSpace(itemProd.NVE))
                        {
                            objWriter.WriteElementString("NVE", itemProd.NVE);
                        }
                        // indEscala and CNPJFab are read only when CEST has content. Without CEST
                        // they are dropped even if filled.
                        if (!string.IsNullOrWhiteSpace(itemProd.CEST))
                        {
                            // CEST is the gate for indEscala and CNPJFab. When CEST is present,
                            // each of those two still needs its own visible text.
                            objWriter.WriteElementString("CEST", itemProd.CEST);
                            if (!string.IsNullOrWhiteSpace(itemProd.indEscala))
                            {
                                objWriter.WriteElementString("indEscala", itemProd.indEscala);
                            }
                            if (!string.IsNullOrWhiteSpace(itemProd.CNPJFab))
                            {
                                objWriter.WriteElementString("CNPJFab", itemProd.CNPJFab);
                            }
                        }
                        // cBenef and EXTIPI do not depend on CEST. Each is written only when it
                        // has visible text, and both come before CFOP.
                        if (!string.IsNullOrWhiteSpace(itemProd.cBenef))
                        {
                            objWriter.WriteElementString("cBenef", itemProd.cBenef);
                        }
                        if (!string.IsNullOrWhiteSpace(itemProd.EXTIPI))
                        {
                            objWriter.WriteElementString("EXTIPI", itemProd.EXTIPI);
                        }
                        // CFOP and the eight fields after it are written unconditionally, as
                        // stored. The commercial group uCom to vProd and the taxable group
                        // cEANTrib to vUnTrib keep their stored decimal text, because nothing here
                        // reformats them.
                        objWriter.WriteElementString("CFOP", itemProd.CFOP);

                        objWriter.WriteElementString("uCom", itemProd.uCom);
                        objWriter.WriteElementString("qCom", itemProd.qCom);
                        objWriter.WriteElementString("vUnCom", itemProd.vUnCom);
                        objWriter.WriteElementString("vProd", itemProd.vProd);

                        objWriter.WriteElementString("cEANTrib", itemProd.cEANTrib);
                        objWriter.WriteElementString("uTrib", itemProd.uTrib);
                        objWriter.WriteElementString("qTrib", itemProd.qTrib);
                        objWriter.WriteElementString("vUnTrib", itemProd.vUnTrib);

                        // Every numeric gate in this method works the same way. Convert.ToDecimal
                        // parses the string with the current culture, and a null string counts as
                        // zero. An empty or non-numeric string throws FormatException and aborts
                        // the whole write. Only the sign is compared, so a positive value stays
                        // positive whichever decimal separator the culture uses.
                        if (Convert.ToDecimal(itemProd.vFrete) > 0.0m)
                        {
                            // For example, vFrete "0.00" converts to 0 and is dropped, while
                            // "15.30" passes and the stored text "15.30" is written unchanged. A
                            // negative amount such as "-1.00" fails the gate just as zero does.
                            objWriter.WriteElementString("vFrete", itemProd.vFrete);
                        }
                        if (Convert.ToDecimal(itemProd.vSeg) > 0.0m)
                        {
                            objWriter.WriteElementString("vSeg", itemProd.vSeg);
                        }
                        if (Convert.ToDecimal(itemProd.vDesc) > 0.0m)
                        {
                            objWriter.WriteElementString("vDesc", itemProd.vDesc);
                        }
                        if (Convert.ToDecimal(itemProd.vOutro) > 0.0m)
                        {
                            objWriter.WriteElementString("vOutro", itemProd.vOutro);
                        }

                        // indTot is always written. Each of the four preceding cost values
                        // (vFrete, vSeg, vDesc, vOutro) is written only when positive.
                        objWriter.WriteElementString("indTot", itemProd.indTot);

                        // Each DI carries its own adi rows, written after cExportador and before
                        // the DI closes.
                        foreach (var itemDI in itemProd.GetDIRows())
                        {
                            // DI elements come after indTot and before any detExport, one for each
                            // DI row of this prod.
                            objWriter.WriteStartElement("DI");
                            objWriter.WriteElementString("nDI", itemDI.nDI);
                            objWriter.WriteElementString("dDI", itemDI.dDI);
                            objWriter.WriteElementString("xLocDesemb", itemDI.xLocDesemb);
                            objWriter.WriteElementString("UFDesemb", itemDI.UFDesemb);
                            objWriter.WriteElementString("dDesemb", itemDI.dDesemb);
                            // nDI, dDI, xLocDesemb, UFDesemb, dDesemb and tpViaTransp are written
                            // unconditionally, in this order.
                            objWriter.WriteElementString("tpViaTransp", itemDI.tpViaTransp);
                            // vAFRMM must hold a parseable number even when unused, because it is
                            // always converted before the test.
                            if (Convert.ToDecimal(itemDI.vAFRMM) > 0.0m)
                            {
                                objWriter.WriteElementString("vAFRMM", itemDI.vAFRMM);
                            }
                            // tpIntermedio is written unconditionally. CNPJ and UFTerceiro after
                            // it need visible text, and cExportador is written unconditionally.
                            objWriter.WriteElementString("tpIntermedio", itemDI.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(itemDI.CNPJ))
                            {
                                objWriter.WriteElementString("CNPJ", itemDI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(itemDI.UFTerceiro))
                            {
                                objWriter.WriteElementString("UFTerceiro", itemDI.UFTerceiro);
                            }
                            objWriter.WriteElementString("cExportador", itemDI.cExportador);

                            foreach (var itemAdi in itemDI.GetadiRows())
                            {
                                // Each adi is nested inside its own DI, so an adi row is written
                                // only under the DI row it belongs to.
                                objWriter.WriteStartElement("adi");
                                // nAdicao, nSeqAdic and cFabricante are written unconditionally.
                                // vDescDI needs a positive value, and nDraw needs visible text.
                                objWriter.WriteElementString("nAdicao", itemAdi.nAdicao);
                                objWriter.WriteElementString("nSeqAdic", itemAdi.nSeqAdic);
                                objWriter.WriteElementString("cFabricante", itemAdi.cFabricante);
                                if (Convert.ToDecimal(itemAdi.vDescDI) > 0.0m)
                                {
                                    objWriter.WriteElementString("vDescDI", itemAdi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(itemAdi.nDraw))
                                {
                                    objWriter.WriteElementString("nDraw", itemAdi.nDraw);
                                }
                                objWriter.WriteEndElement();
                            }

                            // Closes this DI after all of its adi rows, so the next DI row starts
                            // a sibling.
                            objWriter.WriteEndElement();
                        }

                        // detExport rows come after all DI rows. nDraw is optional, and every
                        // exportInd child writes its three fields unconditionally.
                        foreach (var itemDetExport in itemProd.GetdetExportRows())
                        {
                            // One detExport is written for each row. nDraw is optional, and every
                            // exportInd child of this row goes inside it.
                            objWriter.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(itemDetExport.nDraw))
                            {
                                objWriter.WriteElementString("nDraw", itemDetExport.nDraw);
                            }

                            foreach (var itemExportInd in itemDetExport.GetexportIndRows())
                            {
                                // exportInd writes nRE, chNFe and qExport unconditionally. qExport
                                // is copied as text and is not converted, so no number check
                                // applies to it.
                                objWriter.WriteStartElement("exportInd");
                                objWriter.WriteElementString("nRE", itemExportInd.nRE);
                                objWriter.WriteElementString("chNFe", itemExportInd.chNFe);
                                objWriter.WriteElementString("qExport", itemExportInd.qExport);
                                objWriter.WriteEndElement();
                            }

                            // Closes detExport after its exportInd rows.
                            objWriter.WriteEndElement();
                        }

                        // xPed, nItemPed and nFCI are written after DI and detExport and before
                        // comb. Moving them changes their position in prod.
                        if (!string.IsNullOrWhiteSpace(itemProd.xPed))
                        {
                            objWriter.WriteElementString("xPed", itemProd.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(itemProd.nItemPed))
                        {
                            objWriter.WriteElementString("nItemPed", itemProd.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(itemProd.nFCI))
                        {
                            objWriter.WriteElementString("nFCI", itemProd.nFCI);
                        }

                        // Fuel data is written only when comb rows exist. cProdANP, descANP and
                        // UFCons are always written. The percentage and numeric fields in between
                        // must parse as numbers.
                        foreach (var itemComb in itemProd.GetcombRows())
                        {
                            // Each comb row writes one comb element inside the current prod, after
                            // xPed, nItemPed and nFCI.
                            objWriter.WriteStartElement("comb");
                            objWriter.WriteElementString("cProdANP", itemComb.cProdANP);
                            objWriter.WriteElementString("descANP", itemComb.descANP);
                            // pGLP, pGNn, pGNi, vPart, CODIF and qTemp are each gated on their own
                            // value. CODIF and qTemp must also parse as numbers, because they go
                            // through Convert.ToDecimal before the test.
                            if (Convert.ToDecimal(itemComb.pGLP) > 0.0m)
                            {
                                objWriter.WriteElementString("pGLP", itemComb.pGLP);
                            }
                            if (Convert.ToDecimal(itemComb.pGNn) > 0.0m)
                            {
                                objWriter.WriteElementString("pGNn", itemComb.pGNn);
                            }
                            if (Convert.ToDecimal(itemComb.pGNi) > 0.0m)
                            {
                                objWriter.WriteElementString("pGNi", itemComb.pGNi);
                            }
                            if (Convert.ToDecimal(itemComb.vPart) > 0.0m)
                            {
                                objWriter.WriteElementString("vPart", itemComb.vPart);
                            }
                            if (Convert.ToDecimal(itemComb.CODIF) > 0.0m)
                            {
                                objWriter.WriteElementString("CODIF", itemComb.CODIF);
                            }
                            if (Convert.ToDecimal(itemComb.qTemp) > 0.0m)
                            {
                                objWriter.WriteElementString("qTemp", itemComb.qTemp);
                            }
                            // UFCons is written unconditionally as the last child of comb, after
                            // the optional numeric fields.
                            objWriter.WriteElementString("UFCons", itemComb.UFCons);

                            objWriter.WriteEndElement();
                        }

                        // Closes prod after comb. A det with several prod rows gets several prod
                        // elements before imposto.
                        objWriter.WriteEndElement();
                    }


                    // vTotTrib opens imposto when positive. The tax groups then follow in a fixed
                    // order: ICMS, IPI, II, PIS, PISST, COFINS, COFINS ST, ISSQN, ICMSUFDest.
                    foreach (var itemImposto in itemDet.GetimpostoRows())
                    {
                        // One imposto is written for each imposto row, after every prod of this
                        // det.
                        objWriter.WriteStartElement("imposto");
                        if (Convert.ToDecimal(itemImposto.vTotTrib) > 0.0m)
                        {
                            objWriter.WriteElementString("vTotTrib", itemImposto.vTotTrib);
                        }

                        // Every ICMS subgroup with rows is written inside the same ICMS element.
                        // Keeping a single subgroup per item is up to the dataset.
                        foreach (var itemICMS in itemImposto.GetICMSRows())
                        {
                            objWriter.WriteStartElement("ICMS");

                            foreach (var itemICMS00 in itemICMS.GetICMS00Rows())
                            {
                                // ICMS00 writes orig, CST, modBC, vBC, pICMS and vICMS
                                // unconditionally, so each must already hold its final text.
                                objWriter.WriteStartElement("ICMS00");
                                objWriter.WriteElementString("orig", itemICMS00.orig);
                                objWriter.WriteElementString("CST", itemICMS00.CST);
                                objWriter.WriteElementString("modBC", itemICMS00.modBC);
                                objWriter.WriteElementString("vBC", itemICMS00.vBC);
                                objWriter.WriteElementString("pICMS", itemICMS00.pICMS);
                                objWriter.WriteElementString("vICMS", itemICMS00.vICMS);
                                // For ICMS00 the FCP pair has no vBCFCP. Both pFCP and vFCP are
                                // gated on pFCP alone, so a positive vFCP with zero pFCP is
                                // dropped.
                                if (Convert.ToDecimal(itemICMS00.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("pFCP", itemICMS00.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS00.vFCP);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS10 in itemICMS.GetICMS10Rows())
                            {
                                // ICMS10 combines the own-ICMS fields of ICMS00 with the ST
                                // fields. The FCP trio sits between the two parts, and the FCP ST
                                // trio closes the group.
                                objWriter.WriteStartElement("ICMS10");
                                objWriter.WriteElementString("orig", itemICMS10.orig);
                                objWriter.WriteElementString("CST", itemICMS10.CST);
                                objWriter.WriteElementString("modBC", itemICMS10.modBC);
                                objWriter.WriteElementString("vBC", itemICMS10.vBC);
                                objWriter.WriteElementString("pICMS", itemICMS10.pICMS);
                                objWriter.WriteElementString("vICMS", itemICMS10.vICMS);
                                // vBCFCP, pFCP and vFCP are written as a trio gated on pFCP only.
                                // The ST trio below follows the same rule on pFCPST.
                                if (Convert.ToDecimal(itemICMS10.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCP", itemICMS10.vBCFCP);
                                    objWriter.WriteElementString("pFCP", itemICMS10.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS10.vFCP);
                                }
                                // modBCST is written unconditionally and opens the ST part,
                                // whatever the following gates decide.
                                objWriter.WriteElementString("modBCST", itemICMS10.modBCST);
                                // pMVAST and pRedBCST are each written only when positive. modBCST
                                // before them and vBCST, pICMSST and vICMSST after them are always
                                // written.
                                if (Convert.ToDecimal(itemICMS10.pMVAST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMS10.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMS10.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMS10.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMS10.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMS10.vICMSST);
                                if (Convert.ToDecimal(itemICMS10.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMS10.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMS10.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMS10.vFCPST);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS20 in itemICMS.GetICMS20Rows())
                            {
                                // In ICMS20, pRedBC comes right after modBC and is written
                                // unconditionally. In ICMS90 and ICMSSN900 the same field is gated
                                // on a positive value.
                                objWriter.WriteStartElement("ICMS20");
                                objWriter.WriteElementString("orig", itemICMS20.orig);
                                objWriter.WriteElementString("CST", itemICMS20.CST);
                                objWriter.WriteElementString("modBC", itemICMS20.modBC);
                                objWriter.WriteElementString("pRedBC", itemICMS20.pRedBC);
                                objWriter.WriteElementString("vBC", itemICMS20.vBC);
                                objWriter.WriteElementString("pICMS", itemICMS20.pICMS);
                                objWriter.WriteElementString("vICMS", itemICMS20.vICMS);
                                if (Convert.ToDecimal(itemICMS20.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCP", itemICMS20.vBCFCP);
                                    objWriter.WriteElementString("pFCP", itemICMS20.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS20.vFCP);
                                }
                                // vICMSDeson and motDesICMS are written as a pair, gated on
                                // vICMSDeson. A reason with no positive amount is dropped.
                                if (Convert.ToDecimal(itemICMS20.vICMSDeson) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMSDeson", itemICMS20.vICMSDeson);
                                    objWriter.WriteElementString("motDesICMS", itemICMS20.motDesICMS);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS30 in itemICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-ICMS block. It goes from CST straight to
                                // modBCST and the ST fields, then the FCP ST trio and the relief
                                // pair.
                                objWriter.WriteStartElement("ICMS30");
                                objWriter.WriteElementString("orig", itemICMS30.orig);
                                objWriter.WriteElementString("CST", itemICMS30.CST);
                                objWriter.WriteElementString("modBCST", itemICMS30.modBCST);
                                if (Convert.ToDecimal(itemICMS30.pMVAST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMS30.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMS30.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMS30.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMS30.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMS30.vICMSST);
                                if (Convert.ToDecimal(itemICMS30.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMS30.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMS30.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMS30.vFCPST);
                                }
                                if (Convert.ToDecimal(itemICMS30.vICMSDeson) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMSDeson", itemICMS30.vICMSDeson);
                                    objWriter.WriteElementString("motDesICMS", itemICMS30.motDesICMS);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS40 in itemICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig, CST and, when vICMSDeson is positive,
                                // the relief pair.
                                objWriter.WriteStartElement("ICMS40");
                                objWriter.WriteElementString("orig", itemICMS40.orig);
                                objWriter.WriteElementString("CST", itemICMS40.CST);
                                if (Convert.ToDecimal(itemICMS40.vICMSDeson) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMSDeson", itemICMS40.vICMSDeson);
                                    objWriter.WriteElementString("motDesICMS", itemICMS40.motDesICMS);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS51 in itemICMS.GetICMS51Rows())
                            {
                                // Unlike the other ICMS groups, ICMS51 has no field after CST that
                                // is written unconditionally. A row with everything zero or blank
                                // writes only orig and CST.
                                objWriter.WriteStartElement("ICMS51");
                                objWriter.WriteElementString("orig", itemICMS51.orig);
                                objWriter.WriteElementString("CST", itemICMS51.CST);
                                // In ICMS51 every field after CST is optional. modBC is tested for
                                // blank text, and the numeric fields are tested for a positive
                                // value.
                                if (!string.IsNullOrWhiteSpace(itemICMS51.modBC))
                                {
                                    objWriter.WriteElementString("modBC", itemICMS51.modBC);
                                }
                                if (Convert.ToDecimal(itemICMS51.pRedBC) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBC", itemICMS51.pRedBC);
                                }
                                if (Convert.ToDecimal(itemICMS51.vBC) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBC", itemICMS51.vBC);
                                }
                                if (Convert.ToDecimal(itemICMS51.pICMS) > 0.0m)
                                {
                                    objWriter.WriteElementString("pICMS", itemICMS51.pICMS);
                                }
                                if (Convert.ToDecimal(itemICMS51.vICMS) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMS", itemICMS51.vICMS);
                                }
                                // The FCP trio keeps the same pFCP gate as the other groups.
                                // vBCFCP and vFCP are written with it even when they are zero.
                                if (Convert.ToDecimal(itemICMS51.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCP", itemICMS51.vBCFCP);
                                    objWriter.WriteElementString("pFCP", itemICMS51.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS51.vFCP);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS60 in itemICMS.GetICMS60Rows())
                            {
                                // vBCSTRet, pST and vICMSSTRet are copied as stored.
                                // vICMSSubstituto is placed between pST and vICMSSTRet.
                                objWriter.WriteStartElement("ICMS60");
                                objWriter.WriteElementString("orig", itemICMS60.orig);
                                objWriter.WriteElementString("CST", itemICMS60.CST);
                                objWriter.WriteElementString("vBCSTRet", itemICMS60.vBCSTRet);
                                objWriter.WriteElementString("pST", itemICMS60.pST);
                                // vICMSSubstituto never comes from the row. It is always formatted
                                // from a fixed zero with two decimals, whatever the dataset holds.
                                objWriter.WriteElementString("vICMSSubstituto", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2));
                                objWriter.WriteElementString("vICMSSTRet", itemICMS60.vICMSSTRet);
                                // The retained FCP trio is gated on pFCPSTRet alone, in the same
                                // way the other FCP trios are gated on their rate.
                                if (Convert.ToDecimal(itemICMS60.pFCPSTRet) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPSTRet", itemICMS60.vBCFCPSTRet);
                                    objWriter.WriteElementString("pFCPSTRet", itemICMS60.pFCPSTRet);
                                    objWriter.WriteElementString("vFCPSTRet", itemICMS60.vFCPSTRet);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS70 in itemICMS.GetICMS70Rows())
                            {
                                // ICMS70 writes the same elements as ICMS10, with pRedBC added
                                // after modBC and the relief pair added at the end.
                                objWriter.WriteStartElement("ICMS70");
                                objWriter.WriteElementString("orig", itemICMS70.orig);
                                objWriter.WriteElementString("CST", itemICMS70.CST);
                                objWriter.WriteElementString("modBC", itemICMS70.modBC);
                                objWriter.WriteElementString("pRedBC", itemICMS70.pRedBC);
                                objWriter.WriteElementString("vBC", itemICMS70.vBC);
                                objWriter.WriteElementString("pICMS", itemICMS70.pICMS);
                                objWriter.WriteElementString("vICMS", itemICMS70.vICMS);
                                if (Convert.ToDecimal(itemICMS70.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCP", itemICMS70.vBCFCP);
                                    objWriter.WriteElementString("pFCP", itemICMS70.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS70.vFCP);
                                }
                                objWriter.WriteElementString("modBCST", itemICMS70.modBCST);
                                // 0.00m and 0.0m are the same decimal value, so this test behaves
                                // like every other positive-value gate.
                                if (Convert.ToDecimal(itemICMS70.pMVAST) > 0.00m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMS70.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMS70.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMS70.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMS70.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMS70.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMS70.vICMSST);
                                if (Convert.ToDecimal(itemICMS70.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMS70.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMS70.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMS70.vFCPST);
                                }
                                if (Convert.ToDecimal(itemICMS70.vICMSDeson) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMSDeson", itemICMS70.vICMSDeson);
                                    objWriter.WriteElementString("motDesICMS", itemICMS70.motDesICMS);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMS90 in itemICMS.GetICMS90Rows())
                            {
                                // Example for the block below: vBC "0" with vICMS "5.00" passes
                                // the test, so modBC, vBC with text "0", pICMS and vICMS are all
                                // written.
                                objWriter.WriteStartElement("ICMS90");
                                objWriter.WriteElementString("orig", itemICMS90.orig);
                                objWriter.WriteElementString("CST", itemICMS90.CST);
                                // The whole own-ICMS block (modBC, vBC, pRedBC, pICMS, vICMS) is
                                // written only when vBC or vICMS is positive. A row with both at
                                // zero yields only orig, CST and whatever the later gates allow.
                                if (Convert.ToDecimal(itemICMS90.vBC) > 0.0m || Convert.ToDecimal(itemICMS90.vICMS) > 0.0m)
                                {
                                    objWriter.WriteElementString("modBC", itemICMS90.modBC);
                                    objWriter.WriteElementString("vBC", itemICMS90.vBC);
                                    // Here pRedBC comes after vBC. In ICMS20 and ICMS70 it comes
                                    // before vBC. Each group keeps its own element sequence, so
                                    // copying one group's order into another changes the file
                                    // layout.
                                    if (Convert.ToDecimal(itemICMS90.pRedBC) > 0.0m)
                                    {
                                        objWriter.WriteElementString("pRedBC", itemICMS90.pRedBC);
                                    }
                                    objWriter.WriteElementString("pICMS", itemICMS90.pICMS);
                                    objWriter.WriteElementString("vICMS", itemICMS90.vICMS);
                                }
                                // The FCP trio is gated on pFCP independently of the own-ICMS
                                // block. It can therefore appear even when that block was skipped.
                                if (Convert.ToDecimal(itemICMS90.pFCP) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCP", itemICMS90.vBCFCP);
                                    objWriter.WriteElementString("pFCP", itemICMS90.pFCP);
                                    objWriter.WriteElementString("vFCP", itemICMS90.vFCP);
                                }
                                // The ST block (modBCST through vICMSST) is written only when
                                // vBCST is positive. The FCP ST trio and the relief pair are gated
                                // separately.
                                if (Convert.ToDecimal(itemICMS90.vBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("modBCST", itemICMS90.modBCST);
                                    if (Convert.ToDecimal(itemICMS90.pMVAST) > 0.0m)
                                    {
                                        objWriter.WriteElementString("pMVAST", itemICMS90.pMVAST);
                                    }
                                    if (Convert.ToDecimal(itemICMS90.pRedBCST) > 0.0m)
                                    {
                                        objWriter.WriteElementString("pRedBCST", itemICMS90.pRedBCST);
                                    }
                                    objWriter.WriteElementString("vBCST", itemICMS90.vBCST);
                                    objWriter.WriteElementString("pICMSST", itemICMS90.pICMSST);
                                    objWriter.WriteElementString("vICMSST", itemICMS90.vICMSST);
                                }
                                // pFCPST is tested even when the ST block above was skipped.
                                // vBCFCPST, pFCPST and vFCPST can then appear without modBCST.
                                if (Convert.ToDecimal(itemICMS90.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMS90.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMS90.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMS90.vFCPST);
                                }
                                if (Convert.ToDecimal(itemICMS90.vICMSDeson) > 0.0m)
                                {
                                    objWriter.WriteElementString("vICMSDeson", itemICMS90.vICMSDeson);
                                    objWriter.WriteElementString("motDesICMS", itemICMS90.motDesICMS);
                                }
                                objWriter.WriteEndElement();
                            }
                            // The Simples groups write orig and CSOSN first. ICMSSN102 writes
                            // nothing more.
                            foreach (var itemICMSSN101 in itemICMS.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes pCredSN and vCredICMSSN unconditionally after
                                // CSOSN, even when they are zero.
                                objWriter.WriteStartElement("ICMSSN101");
                                objWriter.WriteElementString("orig", itemICMSSN101.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN101.CSOSN);
                                objWriter.WriteElementString("pCredSN", itemICMSSN101.pCredSN);
                                objWriter.WriteElementString("vCredICMSSN", itemICMSSN101.vCredICMSSN);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMSSN102 in itemICMS.GetICMSSN102Rows())
                            {
                                objWriter.WriteStartElement("ICMSSN102");
                                objWriter.WriteElementString("orig", itemICMSSN102.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN102.CSOSN);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMSSN201 in itemICMS.GetICMSSN201Rows())
                            {
                                // ICMSSN201 writes the ST part with the same gates as ICMS30, then
                                // the credit pair.
                                objWriter.WriteStartElement("ICMSSN201");
                                objWriter.WriteElementString("orig", itemICMSSN201.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN201.CSOSN);
                                objWriter.WriteElementString("modBCST", itemICMSSN201.modBCST);
                                if (Convert.ToDecimal(itemICMSSN201.pMVAST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMSSN201.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMSSN201.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMSSN201.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMSSN201.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMSSN201.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMSSN201.vICMSST);
                                if (Convert.ToDecimal(itemICMSSN201.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMSSN201.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMSSN201.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMSSN201.vFCPST);
                                }
                                // ICMSSN201 always writes pCredSN and vCredICMSSN, even when zero.
                                objWriter.WriteElementString("pCredSN", itemICMSSN201.pCredSN);
                                objWriter.WriteElementString("vCredICMSSN", itemICMSSN201.vCredICMSSN);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMSSN202 in itemICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 follows ICMSSN201 up to the FCP ST trio but writes no
                                // credit pair.
                                objWriter.WriteStartElement("ICMSSN202");
                                objWriter.WriteElementString("orig", itemICMSSN202.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN202.CSOSN);
                                objWriter.WriteElementString("modBCST", itemICMSSN202.modBCST);
                                if (Convert.ToDecimal(itemICMSSN202.pMVAST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMSSN202.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMSSN202.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMSSN202.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMSSN202.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMSSN202.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMSSN202.vICMSST);
                                if (Convert.ToDecimal(itemICMSSN202.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMSSN202.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMSSN202.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMSSN202.vFCPST);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMSSN500 in itemICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 has the same layout as ICMS60, with CSOSN in place of
                                // CST.
                                objWriter.WriteStartElement("ICMSSN500");
                                objWriter.WriteElementString("orig", itemICMSSN500.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN500.CSOSN);
                                objWriter.WriteElementString("vBCSTRet", itemICMSSN500.vBCSTRet);
                                objWriter.WriteElementString("pST", itemICMSSN500.pST);
                                // As in ICMS60, vICMSSubstituto is always written from a fixed
                                // zero argument, not from the row.
                                objWriter.WriteElementString("vICMSSubstituto", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2));
                                objWriter.WriteElementString("vICMSSTRet", itemICMSSN500.vICMSSTRet);
                                // The retained FCP trio is written only when pFCPSTRet is
                                // positive. vBCFCPSTRet and vFCPSTRet come with it as stored.
                                if (Convert.ToDecimal(itemICMSSN500.pFCPSTRet) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPSTRet", itemICMSSN500.vBCFCPSTRet);
                                    objWriter.WriteElementString("pFCPSTRet", itemICMSSN500.pFCPSTRet);
                                    objWriter.WriteElementString("vFCPSTRet", itemICMSSN500.vFCPSTRet);
                                }
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemICMSSN900 in itemICMS.GetICMSSN900Rows())
                            {
                                // modBC, vBC, pICMS and vICMS are written unconditionally here,
                                // and only pRedBC is gated. ICMS90 instead gates the whole
                                // own-ICMS block on vBC or vICMS.
                                objWriter.WriteStartElement("ICMSSN900");
                                objWriter.WriteElementString("orig", itemICMSSN900.orig);
                                objWriter.WriteElementString("CSOSN", itemICMSSN900.CSOSN);
                                objWriter.WriteElementString("modBC", itemICMSSN900.modBC);
                                objWriter.WriteElementString("vBC", itemICMSSN900.vBC);
                                if (Convert.ToDecimal(itemICMSSN900.pRedBC) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBC", itemICMSSN900.pRedBC);
                                }
                                objWriter.WriteElementString("pICMS", itemICMSSN900.pICMS);
                                objWriter.WriteElementString("vICMS", itemICMSSN900.vICMS);
                                // modBCST, vBCST, pICMSST and vICMSST are written unconditionally.
                                // ICMSSN900 has no vBCST gate like the one in ICMS90.
                                objWriter.WriteElementString("modBCST", itemICMSSN900.modBCST);
                                if (Convert.ToDecimal(itemICMSSN900.pMVAST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pMVAST", itemICMSSN900.pMVAST);
                                }
                                if (Convert.ToDecimal(itemICMSSN900.pRedBCST) > 0.0m)
                                {
                                    objWriter.WriteElementString("pRedBCST", itemICMSSN900.pRedBCST);
                                }
                                objWriter.WriteElementString("vBCST", itemICMSSN900.vBCST);
                                objWriter.WriteElementString("pICMSST", itemICMSSN900.pICMSST);
                                objWriter.WriteElementString("vICMSST", itemICMSSN900.vICMSST);
                                if (Convert.ToDecimal(itemICMSSN900.pFCPST) > 0.0m)
                                {
                                    objWriter.WriteElementString("vBCFCPST", itemICMSSN900.vBCFCPST);
                                    objWriter.WriteElementString("pFCPST", itemICMSSN900.pFCPST);
                                    objWriter.WriteElementString("vFCPST", itemICMSSN900.vFCPST);
                                }
                                // The credit pair is written only when both pCredSN and
                                // vCredICMSSN are positive. If either is zero, both are left out.
                                // ICMSSN201 above writes the same pair unconditionally.
                                if (Convert.ToDecimal(itemICMSSN900.pCredSN) > 0.0m && Convert.ToDecimal(itemICMSSN900.vCredICMSSN) > 0.0m)
                                {
                                    objWriter.WriteElementString("pCredSN", itemICMSSN900.pCredSN);
                                    objWriter.WriteElementString("vCredICMSSN", itemICMSSN900.vCredICMSSN);
                                }
                                objWriter.WriteEndElement();
                            }
                            // Closes ICMS after every subgroup loop, so each subgroup row of this
                            // ICMS row ends up inside the same element.
                            objWriter.WriteEndElement();
                        }

                        foreach (var itemIPI in itemImposto.GetIPIRows())
                        {
                            // One IPI is written for each IPI row, after ICMS. It holds its
                            // optional header fields, cEnq, then any IPITrib and IPINT children.
                            objWriter.WriteStartElement("IPI");
                            // CNPJProd and cSelo are optional. qSelo is written only when
                            // positive. cEnq is always written, before the IPITrib or IPINT group.
                            if (!string.IsNullOrWhiteSpace(itemIPI.CNPJProd))
                            {
                                objWriter.WriteElementString("CNPJProd", itemIPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(itemIPI.cSelo))
                            {
                                objWriter.WriteElementString("cSelo", itemIPI.cSelo);
                            }
                            if (Convert.ToDecimal(itemIPI.qSelo) > 0.0m)
                            {
                                objWriter.WriteElementString("qSelo", itemIPI.qSelo);
                            }
                            // cEnq is written unconditionally, between the optional header fields
                            // and the IPITrib or IPINT groups.
                            objWriter.WriteElementString("cEnq", itemIPI.cEnq);
                            foreach (var itemIPITrib in itemIPI.GetIPITribRows())
                            {
                                objWriter.WriteStartElement("IPITrib");
                                objWriter.WriteElementString("CST", itemIPITrib.CST);
                                // Exactly one pair is chosen, by qUnid alone. For example, qUnid
                                // "2.0000" writes qUnid and vUnid and skips vBC and pIPI. qUnid
                                // "0" writes vBC and pIPI, even if those are zero. vIPI follows in
                                // both cases.
                                if (Convert.ToDecimal(itemIPITrib.qUnid) > 0.0m)
                                {
                                    objWriter.WriteElementString("qUnid", itemIPITrib.qUnid);
                                    objWriter.WriteElementString("vUnid", itemIPITrib.vUnid);
                                }
                                else
                                {
                                    objWriter.WriteElementString("vBC", itemIPITrib.vBC);
                                    objWriter.WriteElementString("pIPI", itemIPITrib.pIPI);
                                }
                                // vIPI is written unconditionally as the last child of IPITrib,
                                // whichever pair was chosen above.
                                objWriter.WriteElementString("vIPI", itemIPITrib.vIPI);

                                objWriter.WriteEndElement();
                            }
                            // IPINT carries only CST. If both IPITrib and IPINT rows exist, both
                            // are written.
                            foreach (var itemIPINT in itemIPI.GetIPINTRows())
                            {
                                objWriter.WriteStartElement("IPINT");
                                objWriter.WriteElementString("CST", itemIPINT.CST);

                                objWriter.WriteEndElement();
                            }

                            // Closes IPI after both of its child loops.
                            objWriter.WriteEndElement();
                        }

                        // The four import-tax values are always written, empty or zero included.
                        foreach (var itemII in itemImposto.GetIIRows())
                        {
                            // II writes vBC, vDespAdu, vII and vIOF in this order. None of them is
                            // converted, so no number check applies.
                            objWriter.WriteStartElement("II");
                            objWriter.WriteElementString("vBC", itemII.vBC);
                            objWriter.WriteElementString("vDespAdu", itemII.vDespAdu);
                            objWriter.WriteElementString("vII", itemII.vII);
                            objWriter.WriteElementString("vIOF", itemII.vIOF);
                            objWriter.WriteEndElement();
                        }

                        // vBC, vAliq, vISSQN, cMunFG, cListServ, indISS and indIncentivo are
                        // always written. The deductions and discounts need a positive value, and
                        // the codes need visible text.
                        foreach (var itemISSQN in itemImposto.GetISSQNRows())
                        {
                            // ISSQN comes after II and before PIS. One element is written for each
                            // ISSQN row.
                            objWriter.WriteStartElement("ISSQN");
                            objWriter.WriteElementString("vBC", itemISSQN.vBC);
                            objWriter.WriteElementString("vAliq", itemISSQN.vAliq);
                            objWriter.WriteElementString("vISSQN", itemISSQN.vISSQN);
                            objWriter.WriteElementString("cMunFG", itemISSQN.cMunFG);
                            objWriter.WriteElementString("cListServ", itemISSQN.cListServ);
                            // vDeducao, vOutro, vDescIncond and vISSRet are each gated on their
                            // own positive value. For example, vOutro "0" with vISSRet "2.50"
                            // writes only vISSRet between cListServ and indISS.
                            if (Convert.ToDecimal(itemISSQN.vDeducao) > 0.0m)
                            {
                                objWriter.WriteElementString("vDeducao", itemISSQN.vDeducao);
                            }
                            if (Convert.ToDecimal(itemISSQN.vOutro) > 0.0m)
                            {
                                objWriter.WriteElementString("vOutro", itemISSQN.vOutro);
                            }
                            if (Convert.ToDecimal(itemISSQN.vDescIncond) > 0.0m)
                            {
                                objWriter.WriteElementString("vDescIncond", itemISSQN.vDescIncond);
                            }
                            if (Convert.ToDecimal(itemISSQN.vISSRet) > 0.0m)
                            {
                                objWriter.WriteElementString("vISSRet", itemISSQN.vISSRet);
                            }
                            // indISS sits between the optional amounts and the optional codes, so
                            // its position depends on neither.
                            objWriter.WriteElementString("indISS", itemISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(itemISSQN.cServico))
                            {
                                objWriter.WriteElementString("cServico", itemISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(itemISSQN.cMun))
                            {
                                objWriter.WriteElementString("cMun", itemISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(itemISSQN.cPais))
                            {
                                objWriter.WriteElementString("cPais", itemISSQN.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(itemISSQN.nProcesso))
                            {
                                objWriter.WriteElementString("nProcesso", itemISSQN.nProcesso);
                            }
                            // indIncentivo is written unconditionally as the last child of ISSQN.
                            objWriter.WriteElementString("indIncentivo", itemISSQN.indIncentivo);
                            objWriter.WriteEndElement();
                        }

                        foreach (var itemPIS in itemImposto.GetPISRows())
                        {
                            // PIS holds whichever of PISAliq, PISQtde, PISNT and PISOutr have
                            // rows, in that order. Nothing here limits a PIS to one of them.
                            objWriter.WriteStartElement("PIS");
                            foreach (var itemPISAliq in itemPIS.GetPISAliqRows())
                            {
                                // PISAliq writes CST, vBC, pPIS and vPIS unconditionally, as
                                // stored, with no number conversion.
                                objWriter.WriteStartElement("PISAliq");
                                objWriter.WriteElementString("CST", itemPISAliq.CST);
                                objWriter.WriteElementString("vBC", itemPISAliq.vBC);
                                objWriter.WriteElementString("pPIS", itemPISAliq.pPIS);
                                objWriter.WriteElementString("vPIS", itemPISAliq.vPIS);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemPISQtde in itemPIS.GetPISQtdeRows())
                            {
                                // PISQtde writes CST, qBCProd, vAliqProd and vPIS unconditionally,
                                // as stored.
                                objWriter.WriteStartElement("PISQtde");
                                objWriter.WriteElementString("CST", itemPISQtde.CST);
                                objWriter.WriteElementString("qBCProd", itemPISQtde.qBCProd);
                                objWriter.WriteElementString("vAliqProd", itemPISQtde.vAliqProd);
                                objWriter.WriteElementString("vPIS", itemPISQtde.vPIS);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemPISNT in itemPIS.GetPISNTRows())
                            {
                                // PISNT carries only CST.
                                objWriter.WriteStartElement("PISNT");
                                objWriter.WriteElementString("CST", itemPISNT.CST);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemPISOutr in itemPIS.GetPISOutrRows())
                            {
                                objWriter.WriteStartElement("PISOutr");
                                objWriter.WriteElementString("CST", itemPISOutr.CST);
                                // The pair is chosen by qBCProd alone, as in IPITrib. A positive
                                // qBCProd writes the quantity pair, and anything else writes vBC
                                // and pPIS. vPIS is always written last.
                                if (Convert.ToDecimal(itemPISOutr.qBCProd) > 0.0m)
                                {
                                    objWriter.WriteElementString("qBCProd", itemPISOutr.qBCProd);
                                    objWriter.WriteElementString("vAliqProd", itemPISOutr.vAliqProd);
                                }
                                else
                                {
                                    objWriter.WriteElementString("vBC", itemPISOutr.vBC);
                                    objWriter.WriteElementString("pPIS", itemPISOutr.pPIS);
                                }
                                objWriter.WriteElementString("vPIS", itemPISOutr.vPIS);
                                objWriter.WriteEndElement();
                            }
                            // Closes PIS after all four subgroup loops.
                            objWriter.WriteEndElement();
                        }

                        foreach (var itemPISST in itemImposto.GetPISSTRows())
                        {
                            objWriter.WriteStartElement("PISST");
                            // Each PISST value is gated on its own. Both the rate pair and the
                            // quantity pair can appear together, or neither. vPIS is always
                            // written.
                            if (Convert.ToDecimal(itemPISST.vBC) > 0.0m)
                            {
                                // For example, vBC "100.00", pPIS "1.65", qBCProd "0" and
                                // vAliqProd "0" write vBC, pPIS and then vPIS only.
                                objWriter.WriteElementString("vBC", itemPISST.vBC);
                            }
                            if (Convert.ToDecimal(itemPISST.pPIS) > 0.0m)
                            {
                                objWriter.WriteElementString("pPIS", itemPISST.pPIS);
                            }
                            if (Convert.ToDecimal(itemPISST.qBCProd) > 0.0m)
                            {
                                objWriter.WriteElementString("qBCProd", itemPISST.qBCProd);
                            }
                            if (Convert.ToDecimal(itemPISST.vAliqProd) > 0.0m)
                            {
                                objWriter.WriteElementString("vAliqProd", itemPISST.vAliqProd);
                            }
                            objWriter.WriteElementString("vPIS", itemPISST.vPIS);
                            objWriter.WriteEndElement();
                        }

                        foreach (var itemCOFINS in itemImposto.GetCOFINSRows())
                        {
                            // COFINS mirrors PIS. Its four subgroups are written in a fixed order
                            // for every row present, and each one has the same shape as its PIS
                            // counterpart.
                            objWriter.WriteStartElement("COFINS");
                            foreach (var itemCOFINSAliq in itemCOFINS.GetCOFINSAliqRows())
                            {
                                objWriter.WriteStartElement("COFINSAliq");
                                objWriter.WriteElementString("CST", itemCOFINSAliq.CST);
                                objWriter.WriteElementString("vBC", itemCOFINSAliq.vBC);
                                objWriter.WriteElementString("pCOFINS", itemCOFINSAliq.pCOFINS);
                                objWriter.WriteElementString("vCOFINS", itemCOFINSAliq.vCOFINS);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemCOFINSQtde in itemCOFINS.GetCOFINSQtdeRows())
                            {
                                objWriter.WriteStartElement("COFINSQtde");
                                objWriter.WriteElementString("CST", itemCOFINSQtde.CST);
                                objWriter.WriteElementString("qBCProd", itemCOFINSQtde.qBCProd);
                                objWriter.WriteElementString("vAliqProd", itemCOFINSQtde.vAliqProd);
                                objWriter.WriteElementString("vCOFINS", itemCOFINSQtde.vCOFINS);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemCOFINSNT in itemCOFINS.GetCOFINSNTRows())
                            {
                                objWriter.WriteStartElement("COFINSNT");
                                objWriter.WriteElementString("CST", itemCOFINSNT.CST);
                                objWriter.WriteEndElement();
                            }
                            foreach (var itemCOFINSOutr in itemCOFINS.GetCOFINSOutrRows())
                            {
                                objWriter.WriteStartElement("COFINSOutr");
                                objWriter.WriteElementString("CST", itemCOFINSOutr.CST);
                                // Same choice as PISOutr. A positive qBCProd selects qBCProd and
                                // vAliqProd, and otherwise vBC and pCOFINS are written, before
                                // vCOFINS.
                                if (Convert.ToDecimal(itemCOFINSOutr.qBCProd) > 0.0m)
                                {
                                    objWriter.WriteElementString("qBCProd", itemCOFINSOutr.qBCProd);
                                    objWriter.WriteElementString("vAliqProd", itemCOFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    objWriter.WriteElementString("vBC", itemCOFINSOutr.vBC);
                                    objWriter.WriteElementString("pCOFINS", itemCOFINSOutr.pCOFINS);
                                }
                                objWriter.WriteElementString("vCOFINS", itemCOFINSOutr.vCOFINS);
                                objWriter.WriteEndElement();
                            }
                            // Closes COFINS after its subgroups. COFINSST follows as a sibling
                            // inside imposto.
                            objWriter.WriteEndElement();
                        }

                        foreach (var itemCOFINSST in itemImposto.GetCOFINSSTRows())
                        {
                            // Each value is gated on its own, as in PISST. vCOFINS is written
                            // unconditionally and closes the element.
                            objWriter.WriteStartElement("COFINSST");
                            if (Convert.ToDecimal(itemCOFINSST.vBC) > 0.0m)
                            {
                                objWriter.WriteElementString("vBC", itemCOFINSST.vBC);
                            }
                            if (Convert.ToDecimal(itemCOFINSST.pCOFINS) > 0.0m)
                            {
                                objWriter.WriteElementString("pCOFINS", itemCOFINSST.pCOFINS);
                            }
                            if (Convert.ToDecimal(itemCOFINSST.qBCProd) > 0.0m)
                            {
                                objWriter.WriteElementString("qBCProd", itemCOFINSST.qBCProd);
                            }
                            if (Convert.ToDecimal(itemCOFINSST.vAliqProd) > 0.0m)
                            {
                                objWriter.WriteElementString("vAliqProd", itemCOFINSST.vAliqProd);
                            }
                            objWriter.WriteElementString("vCOFINS", itemCOFINSST.vCOFINS);
                            objWriter.WriteEndElement();
                        }

                        // vBCUFDest, the three rates and the two shares are always written.
                        // vBCFCPUFDest, pFCPUFDest and vFCPUFDest appear only when each is
                        // positive.
                        foreach (var itemICMSUFDest in itemImposto.GetICMSUFDestRows())
                        {
                            // ICMSUFDest is the last tax group inside imposto.
                            objWriter.WriteStartElement("ICMSUFDest");
                            objWriter.WriteElementString("vBCUFDest", itemICMSUFDest.vBCUFDest);
                            if (Convert.ToDecimal(itemICMSUFDest.vBCFCPUFDest) > 0.0m)
                            {
                                objWriter.WriteElementString("vBCFCPUFDest", itemICMSUFDest.vBCFCPUFDest);
                            }
                            if (Convert.ToDecimal(itemICMSUFDest.pFCPUFDest) > 0.0m)
                            {
                                objWriter.WriteElementString("pFCPUFDest", itemICMSUFDest.pFCPUFDest);
                            }
                            objWriter.WriteElementString("pICMSUFDest", itemICMSUFDest.pICMSUFDest);
                            objWriter.WriteElementString("pICMSInter", itemICMSUFDest.pICMSInter);
                            objWriter.WriteElementString("pICMSInterPart", itemICMSUFDest.pICMSInterPart);
                            if (Convert.ToDecimal(itemICMSUFDest.vFCPUFDest) > 0.0m)
                            {
                                objWriter.WriteElementString("vFCPUFDest", itemICMSUFDest.vFCPUFDest);
                            }
                            // vICMSUFDest and vICMSUFRemet are written unconditionally as the last
                            // two children.
                            objWriter.WriteElementString("vICMSUFDest", itemICMSUFDest.vICMSUFDest);
                            objWriter.WriteElementString("vICMSUFRemet", itemICMSUFDest.vICMSUFRemet);
                            objWriter.WriteEndElement();
                        }

                        // Closes imposto after the last tax group. infAdProd is written after
                        // this, outside imposto but still inside det.
                        objWriter.WriteEndElement();
                    }

                    // infAdProd is written after imposto and only when it has visible text.
                    if (!string.IsNullOrWhiteSpace(itemDet.infAdProd))
                    {
                        objWriter.WriteElementString("infAdProd", itemDet.infAdProd);
                    }

                    // Closes det. The next det row, or total after the last one, follows as a
                    // sibling.
                    objWriter.WriteEndElement();
                }


                // total requires a total row. ICMSTot, ISSQNtot and retTrib are each written once
                // per child row.
                objWriter.WriteStartElement("total");
                // The foreach evaluates GettotalRows()[0] once. With no total row, [0] throws and
                // the outer catch deletes the file. A total row without ICMSTot rows gives a total
                // element with no ICMSTot.
                foreach (var itemICMSTot in itemNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    objWriter.WriteStartElement("ICMSTot");
                    // vBC, vICMS and vICMSDeson are written unconditionally, even when zero.
                    objWriter.WriteElementString("vBC", itemICMSTot.vBC);
                    objWriter.WriteElementString("vICMS", itemICMSTot.vICMS);
                    objWriter.WriteElementString("vICMSDeson", itemICMSTot.vICMSDeson);

                    // The three interstate-share totals are written together, gated only on
                    // vICMSUFDest and vICMSUFRemet. A positive vFCPUFDest alone does not bring
                    // them in. Once the gate passes, vFCPUFDest is written even if it is zero.
                    if (Convert.ToDecimal(itemICMSTot.vICMSUFDest) > 0.0m ||
                        Convert.ToDecimal(itemICMSTot.vICMSUFRemet) > 0.0m)
                    {
                        // For example, vICMSUFDest "0.00" with vICMSUFRemet "12.00" passes the
                        // gate, so all three are written and vFCPUFDest keeps its stored text.
                        objWriter.WriteElementString("vFCPUFDest", itemICMSTot.vFCPUFDest);
                        objWriter.WriteElementString("vICMSUFDest", itemICMSTot.vICMSUFDest);
                        objWriter.WriteElementString("vICMSUFRemet", itemICMSTot.vICMSUFRemet);
                    }

                    // Every total from vFCP to vNF is written unconditionally and as stored. None
                    // of them is computed here from the det rows, so the dataset must already hold
                    // matching totals.
                    objWriter.WriteElementString("vFCP", itemICMSTot.vFCP);
                    objWriter.WriteElementString("vBCST", itemICMSTot.vBCST);
                    objWriter.WriteElementString("vST", itemICMSTot.vST);
                    objWriter.WriteElementString("vFCPST", itemICMSTot.vFCPST);
                    objWriter.WriteElementString("vFCPSTRet", itemICMSTot.vFCPSTRet);
                    objWriter.WriteElementString("vProd", itemICMSTot.vProd);
                    objWriter.WriteElementString("vFrete", itemICMSTot.vFrete);
                    objWriter.WriteElementString("vSeg", itemICMSTot.vSeg);
                    objWriter.WriteElementString("vDesc", itemICMSTot.vDesc);
                    objWriter.WriteElementString("vII", itemICMSTot.vII);
                    objWriter.WriteElementString("vIPI", itemICMSTot.vIPI);
                    objWriter.WriteElementString("vIPIDevol", itemICMSTot.vIPIDevol);
                    objWriter.WriteElementString("vPIS", itemICMSTot.vPIS);
                    objWriter.WriteElementString("vCOFINS", itemICMSTot.vCOFINS);
                    objWriter.WriteElementString("vOutro", itemICMSTot.vOutro);
                    objWriter.WriteElementString("vNF", itemICMSTot.vNF);
                    // vTotTrib closes ICMSTot and is written only when positive. All other totals
                    // are always written.
                    if (Convert.ToDecimal(itemICMSTot.vTotTrib) > 0.0m)
                    {
                        objWriter.WriteElementString("vTotTrib", itemICMSTot.vTotTrib);
                    }

                    objWriter.WriteEndElement();
                }

                // dCompet is always written. Every other ISSQNtot value is dropped when it is not
                // positive, and cRegTrib when it is blank.
                foreach (var itemISSQNTOT in itemNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    // One ISSQNtot element is written for each ISSQNtot row of the first total
                    // row.
                    objWriter.WriteStartElement("ISSQNtot");
                    if (Convert.ToDecimal(itemISSQNTOT.vServ) > 0.0m)
                    {
                        objWriter.WriteElementString("vServ", itemISSQNTOT.vServ);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vBC) > 0.0m)
                    {
                        objWriter.WriteElementString("vBC", itemISSQNTOT.vBC);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vISS) > 0.0m)
                    {
                        objWriter.WriteElementString("vISS", itemISSQNTOT.vISS);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vPIS) > 0.0m)
                    {
                        objWriter.WriteElementString("vPIS", itemISSQNTOT.vPIS);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vCOFINS) > 0.0m)
                    {
                        objWriter.WriteElementString("vCOFINS", itemISSQNTOT.vCOFINS);
                    }
                    // dCompet is the only ISSQNtot value written without a test. It sits between
                    // vCOFINS and vDeducao.
                    objWriter.WriteElementString("dCompet", itemISSQNTOT.dCompet);
                    if (Convert.ToDecimal(itemISSQNTOT.vDeducao) > 0.0m)
                    {
                        objWriter.WriteElementString("vDeducao", itemISSQNTOT.vDeducao);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vOutro) > 0.0m)
                    {
                        objWriter.WriteElementString("vOutro", itemISSQNTOT.vOutro);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vDescIncond) > 0.0m)
                    {
                        objWriter.WriteElementString("vDescIncond", itemISSQNTOT.vDescIncond);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vDescCond) > 0.0m)
                    {
                        objWriter.WriteElementString("vDescCond", itemISSQNTOT.vDescCond);
                    }
                    if (Convert.ToDecimal(itemISSQNTOT.vISSRet) > 0.0m)
                    {
                        objWriter.WriteElementString("vISSRet", itemISSQNTOT.vISSRet);
                    }
                    if (!string.IsNullOrWhiteSpace(itemISSQNTOT.cRegTrib))
                    {
                        objWriter.WriteElementString("cRegTrib", itemISSQNTOT.cRegTrib);
                    }

                    objWriter.WriteEndElement();
                }

                // A retTrib row whose values are all zero still produces an empty retTrib element.
                foreach (var itemRetTRIB in itemNFe.GettotalRows()[0].GetretTribRows())
                {
                    // Each retTrib value is gated on its own positive amount, in the fixed order
                    // from vRetPIS to vRetPrev.
                    objWriter.WriteStartElement("retTrib");
                    if (Convert.ToDecimal(itemRetTRIB.vRetPIS) > 0.0m)
                    {
                        objWriter.WriteElementString("vRetPIS", itemRetTRIB.vRetPIS);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vRetCOFINS) > 0.0m)
                    {
                        objWriter.WriteElementString("vRetCOFINS", itemRetTRIB.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vRetCSLL) > 0.0m)
                    {
                        objWriter.WriteElementString("vRetCSLL", itemRetTRIB.vRetCSLL);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vBCIRRF) > 0.0m)
                    {
                        objWriter.WriteElementString("vBCIRRF", itemRetTRIB.vBCIRRF);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vIRRF) > 0.0m)
                    {
                        objWriter.WriteElementString("vIRRF", itemRetTRIB.vIRRF);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vBCRetPrev) > 0.0m)
                    {
                        objWriter.WriteElementString("vBCRetPrev", itemRetTRIB.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(itemRetTRIB.vRetPrev) > 0.0m)
                    {
                        objWriter.WriteElementString("vRetPrev", itemRetTRIB.vRetPrev);
                    }

                    objWriter.WriteEndElement();
                }
                // Closes total only after ICMSTot, ISSQNtot and retTrib, so all three stay inside
                // it.
                objWriter.WriteEndElement();

                foreach (var itemTransp in itemNFe.GettranspRows())
                {
                    // One transp element is written for each transp row. modFrete is written
                    // unconditionally from the current row.
                    objWriter.WriteStartElement("transp");
                    objWriter.WriteElementString("modFrete", itemTransp.modFrete);

                    // Every child list of transp is read from the first transp row, not from
                    // itemTransp. With more than one transp row, each transp element gets
                    // modFrete, vagao and balsa from its own row but repeats the first row's
                    // transporta, retTransp, veicTransp, reboque and vol children.
                    foreach (var itemTransporta in itemNFe.GettranspRows()[0].GettransportaRows())
                    {
                        // Here CNPJ and CPF are both tested with IsNullOrWhiteSpace, so a blank
                        // CNPJ falls through to CPF, unlike emit. Every other transporta field is
                        // also optional.
                        objWriter.WriteStartElement("transporta");
                        if (!string.IsNullOrWhiteSpace(itemTransporta.CNPJ))
                        {
                            objWriter.WriteElementString("CNPJ", itemTransporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(itemTransporta.CPF))
                        {
                            objWriter.WriteElementString("CPF", itemTransporta.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(itemTransporta.xNome))
                        {
                            objWriter.WriteElementString("xNome", itemTransporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(itemTransporta.IE))
                        {
                            objWriter.WriteElementString("IE", itemTransporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(itemTransporta.xEnder))
                        {
                            objWriter.WriteElementString("xEnder", itemTransporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(itemTransporta.xMun))
                        {
                            objWriter.WriteElementString("xMun", itemTransporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(itemTransporta.UF))
                        {
                            objWriter.WriteElementString("UF", itemTransporta.UF);
                        }

                        objWriter.WriteEndElement();
                    }

                    foreach (var itemRetTransp in itemNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        // All six retTransp values are optional. The four amounts need a positive
                        // value, and CFOP and cMunFG need visible text.
                        objWriter.WriteStartElement("retTransp");
                        if (Convert.ToDecimal(itemRetTransp.vServ) > 0.0m)
                        {
                            objWriter.WriteElementString("vServ", itemRetTransp.vServ);
                        }
                        if (Convert.ToDecimal(itemRetTransp.vBCRet) > 0.0m)
                        {
                            objWriter.WriteElementString("vBCRet", itemRetTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(itemRetTransp.pICMSRet) > 0.0m)
                        {
                            objWriter.WriteElementString("pICMSRet", itemRetTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(itemRetTransp.vICMSRet) > 0.0m)
                        {
                            objWriter.WriteElementString("vICMSRet", itemRetTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(itemRetTransp.CFOP))
                        {
                            objWriter.WriteElementString("CFOP", itemRetTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(itemRetTransp.cMunFG))
                        {
                            objWriter.WriteElementString("cMunFG", itemRetTransp.cMunFG);
                        }
                        objWriter.WriteEndElement();
                    }

                    foreach (var itemVeicTransp in itemNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        objWriter.WriteStartElement("veicTransp");
                        // placa and UF are written unconditionally. RNTC needs visible text.
                        objWriter.WriteElementString("placa", itemVeicTransp.placa);
                        objWriter.WriteElementString("UF", itemVeicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(itemVeicTransp.RNTC))
                        {
                            objWriter.WriteElementString("RNTC", itemVeicTransp.RNTC);
                        }
                        objWriter.WriteEndElement();
                    }

                    foreach (var itemReboque in itemNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        // reboque has the same three fields and tests as veicTransp and comes
                        // after every veicTransp element.
                        objWriter.WriteStartElement("reboque");
                        objWriter.WriteElementString("placa", itemReboque.placa);
                        objWriter.WriteElementString("UF", itemReboque.UF);
                        if (!string.IsNullOrWhiteSpace(itemReboque.RNTC))
                        {
                            objWriter.WriteElementString("RNTC", itemReboque.RNTC);
                        }
                        objWriter.WriteEndElement();
                    }

                    // vagao and balsa come after reboque and before vol. They are read from the
                    // current transp row.
                    if (!string.IsNullOrWhiteSpace(itemTransp.vagao))
                    {
                        objWriter.WriteElementString("vagao", itemTransp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(itemTransp.balsa))
                    {
                        objWriter.WriteElementString("balsa", itemTransp.balsa);
                    }

                    // Each vol row writes only its non-zero and non-blank fields. An all-empty row
                    // still writes an empty vol element.
                    foreach (var itemVOL in itemNFe.GettranspRows()[0].GetvolRows())
                    {
                        // One vol element is written for each vol row of the first transp row.
                        objWriter.WriteStartElement("vol");

                        // For example, qVol "3" is written, while "0" is dropped. pesoL and pesoB
                        // follow the same rule.
                        if (Convert.ToDecimal(itemVOL.qVol) > 0.0m)
                        {
                            objWriter.WriteElementString("qVol", itemVOL.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(itemVOL.esp))
                        {
                            objWriter.WriteElementString("esp", itemVOL.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(itemVOL.marca))
                        {
                            objWriter.WriteElementString("marca", itemVOL.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(itemVOL.nVol))
                        {
                            objWriter.WriteElementString("nVol", itemVOL.nVol);
                        }
                        if (Convert.ToDecimal(itemVOL.pesoL) > 0.0m)
                        {
                            objWriter.WriteElementString("pesoL", itemVOL.pesoL);
                        }
                        if (Convert.ToDecimal(itemVOL.pesoB) > 0.0m)
                        {
                            objWriter.WriteElementString("pesoB", itemVOL.pesoB);
                        }

                        // Each lacres child holds one nLacre, and seals stay inside their own vol.
                        foreach (var itemLacre in itemVOL.GetlacresRows())
                        {
                            // Each lacres row writes one nLacre unconditionally, even when it is
                            // empty.
                            objWriter.WriteStartElement("lacres");
                            objWriter.WriteElementString("nLacre", itemLacre.nLacre);
                            objWriter.WriteEndElement();
                        }

                        // Closes this vol after its lacres, so each seal stays under the volume
                        // row it belongs to.
                        objWriter.WriteEndElement();
                    }

                    // Closes transp. cobr, if present, follows as a sibling.
                    objWriter.WriteEndElement();
                }

                // Each cobr row writes its fat rows before its dup rows. dup writes nDup, dVenc
                // and vDup unconditionally.
                foreach (var itemCobr in itemNFe.GetcobrRows())
                {
                    // One cobr element is written for each cobr row, after transp.
                    objWriter.WriteStartElement("cobr");

                    foreach (var itemFat in itemCobr.GetfatRows())
                    {
                        // nFat needs visible text, and vOrig and vLiq need a positive value.
                        objWriter.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(itemFat.nFat))
                        {
                            objWriter.WriteElementString("nFat", itemFat.nFat);
                        }
                        if (Convert.ToDecimal(itemFat.vOrig) > 0.0m)
                        {
                            objWriter.WriteElementString("vOrig", itemFat.vOrig);
                        }
                        // vDesc is always written between vOrig and vLiq, even when zero. vOrig
                        // and vLiq need a positive value.
                        objWriter.WriteElementString("vDesc", itemFat.vDesc);
                        if (Convert.ToDecimal(itemFat.vLiq) > 0.0m)
                        {
                            objWriter.WriteElementString("vLiq", itemFat.vLiq);
                        }
                        objWriter.WriteEndElement();
                    }

                    foreach (var itemDUp in itemCobr.GetdupRows())
                    {
                        // nDup, dVenc and vDup are written as stored, even when empty, with no
                        // number conversion on vDup.
                        objWriter.WriteStartElement("dup");
                        objWriter.WriteElementString("nDup", itemDUp.nDup);
                        objWriter.WriteElementString("dVenc", itemDUp.dVenc);
                        objWriter.WriteElementString("vDup", itemDUp.vDup);
                        objWriter.WriteEndElement();
                    }
                    // Closes cobr after every fat and dup row.
                    objWriter.WriteEndElement();
                }


                // Each pag row writes all its detPag rows first. indPag is optional, and tPag and
                // vPag are always written.
                foreach (var itemPag in itemNFe.GetpagRows())
                {
                    // One pag element is written for each pag row, after cobr.
                    objWriter.WriteStartElement("pag");

                    foreach (var itemDetPag in itemPag.GetdetPagRows())
                    {
                        objWriter.WriteStartElement("detPag");

                        if (!string.IsNullOrWhiteSpace(itemDetPag.indPag))
                        {
                            objWriter.WriteElementString("indPag", itemDetPag.indPag);
                        }
                        // tPag and vPag are written unconditionally and as stored, so vPag is not
                        // checked as a number.
                        objWriter.WriteElementString("tPag", itemDetPag.tPag);
                        objWriter.WriteElementString("vPag", itemDetPag.vPag);

                        objWriter.WriteEndElement();
                    }

                    // vTroco comes after every detPag and only when positive.
                    if (Convert.ToDecimal(itemPag.vTroco) > 0.0m)
                    {
                        // For example, vTroco "0.00" is dropped, and "5.00" is written after the
                        // last detPag.
                        objWriter.WriteElementString("vTroco", itemPag.vTroco);
                    }
                    objWriter.WriteEndElement();
                }

                // infAdFisco and infCpl are optional, and each obsCont writes xCampo and xTexto
                // only when they have visible text.
                foreach (var itemInfAdic in itemNFe.GetinfAdicRows())
                {
                    // One infAdic element is written for each infAdic row. Its optional texts come
                    // first, then its obsCont rows.
                    objWriter.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(itemInfAdic.infAdFisco))
                    {
                        objWriter.WriteElementString("infAdFisco", itemInfAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(itemInfAdic.infCpl))
                    {
                        objWriter.WriteElementString("infCpl", itemInfAdic.infCpl);
                    }

                    foreach (var itemObsCont in itemInfAdic.GetobsContRows())
                    {
                        // An obsCont row with both fields blank still writes an empty obsCont
                        // element.
                        objWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(itemObsCont.xCampo))
                        {
                            objWriter.WriteElementString("xCampo", itemObsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(itemObsCont.xTexto))
                        {
                            objWriter.WriteElementString("xTexto", itemObsCont.xTexto);
                        }
                        objWriter.WriteEndElement();
                    }

                    objWriter.WriteEndElement();
                }

                // UFSaidaPais and xLocExporta are always written, and xLocDespacho only when it
                // has visible text.
                foreach (var itemExporta in itemNFe.GetexportaRows())
                {
                    // exporta comes after infAdic, one element for each row.
                    objWriter.WriteStartElement("exporta");
                    objWriter.WriteElementString("UFSaidaPais", itemExporta.UFSaidaPais);
                    objWriter.WriteElementString("xLocExporta", itemExporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(itemExporta.xLocDespacho))
                    {
                        objWriter.WriteElementString("xLocDespacho", itemExporta.xLocDespacho);
                    }

                    objWriter.WriteEndElement();
                }

                // compra writes each of its three fields only when it has visible text. An
                // all-blank row gives an empty element.
                foreach (var itemCompra in itemNFe.GetcompraRows())
                {
                    // compra is the last group written inside infNFe, one element for each row.
                    objWriter.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(itemCompra.xNEmp))
                    {
                        objWriter.WriteElementString("xNEmp", itemCompra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(itemCompra.xPed))
                    {
                        objWriter.WriteElementString("xPed", itemCompra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(itemCompra.xCont))
                    {
                        objWriter.WriteElementString("xCont", itemCompra.xCont);
                    }

                    objWriter.WriteEndElement();
                }
                // Closes infNFe after compra. The next infNFe row then starts a sibling under the
                // same NFe root.
                objWriter.WriteEndElement();
            }
            // WriteFullEndElement always writes a separate closing tag for NFe, even when there
            // were no infNFe rows and the root would otherwise self-close.
            objWriter.WriteFullEndElement();
            }
            catch
            {
                // The writer is closed before the delete, so the file handle is released by the
                // time the path is removed.
                objWriter.Close();
                // The constructor had already created or overwritten the file. A failure therefore
                // removes both the partial output and any earlier file at that path.
                System.IO.File.Delete(sFile_Path);
                // throw; rethrows the original exception with its stack trace, so the caller sees
                // the real cause and never a false return.
                throw;
            }
            // Close flushes pending output and releases the file. Before this call the file on
            // disk may be incomplete.
            objWriter.Close();
            objWriter = null;

            // Reaching the end always returns true. Failures leave by exception and never as
            // false, and such an exit first closes the writer and deletes the partial file.
            return true;
        }
    }
}
