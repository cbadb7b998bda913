/*
 * Turns an invoice held in a typed pl_008h2 dataset into an XML file. It walks each infNFe row's
 * child relations in a fixed sequence: ide, emit, dest, retirada, entrega, autXML, the det items
 * with their prod and imposto groups, then total, transp, cobr, pag, infAdic, exporta and compra.
 * One XmlTextWriter bound to the target path emits everything as forward-only writes, so the order
 * of calls is the order of elements, and every WriteStartElement must be matched by a
 * WriteEndElement at the same depth. Optional elements are chosen field by field, either by a
 * blank-text test or by parsing the text with Convert.ToDecimal and keeping only positive values.
 * If anything throws part way, the writer is closed and the partial file deleted before the
 * exception propagates.
 */
using CALTARIX.Exceptions;
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.ServiceModel;
using System.Xml.Schema;
using Chilkat;
using System.IO.Compression;
using System.Linq;
using System.Reflection.Emit;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Writes every infNFe row of the dataset into a single NFe document at sFile_Path.
        /// Elements appear in the file in the order of the writes below, so moving a call moves the
        /// element. Each infNFe row needs at least one ide row, one emit row, one enderEmit row
        /// under that emit, and one total row. Index [0] is read on these without a count check, so
        /// a missing row throws IndexOutOfRangeException. The dataset is only read here, and the
        /// ref parameter is never reassigned. Any exception from reading or writing goes to the
        /// caller, and true is the only value returned.
        /// </summary>
        public bool Gerar_XML_v310_pl_008h2(ref pl_008h2.NewDataSet objNFe_Dataset, String sFile_Path)
        {
            // The writer is declared and constructed outside the try so that the catch at the end
            // can reach it. Because construction happens before the try starts, a failure to open
            // the path (a missing directory, a locked file, no write permission) goes straight to
            // the caller, and the close-and-delete in the catch never runs.
            System.Xml.XmlTextWriter xml_tw = default(System.Xml.XmlTextWriter);
            // The writer creates the file at sFile_Path, or truncates it if it exists.
            // Encoding.UTF8 makes the file start with a UTF-8 byte order mark.
            xml_tw = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // All writing happens inside this one try. A throw at any depth unwinds straight to
            // the catch at the end, whether it is an IndexOutOfRangeException from a [0] lookup, a
            // FormatException from Convert.ToDecimal or an error from the writer on an unbalanced
            // call. No element is retried or skipped on error; the whole document is abandoned
            // instead. Only the two inner empty catches, around dhSaiEnt and IEST, stop an
            // exception before it reaches here.
            try
            {

            //Create a XML file
            xml_tw.WriteStartDocument();

            //Activate Indent
            xml_tw.Formatting = System.Xml.Formatting.Indented;

            //Create Root Element
            xml_tw.WriteStartElement("NFe");

            //Set NameSpace
            xml_tw.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            //StartElement - infNFe----------------------------------------------------------------------------------------
            foreach (pl_008h2.NewDataSet.infNFeRow objInfNFe_Row in objNFe_Dataset.infNFe)
            {
                // infNFe is written with no namespace argument, so in the output text it falls
                // under the default namespace declared on NFe.
                xml_tw.WriteStartElement("infNFe");
                // versao and Id are copied as stored, with nothing built or checked here.
                xml_tw.WriteAttributeString("versao", objInfNFe_Row.versao.ToString());
                // Attributes of infNFe have to be written here, before its first child. Once
                // WriteStartElement("ide") runs, the infNFe start tag is closed in the output and
                // the writer no longer accepts attributes on it. An attribute added further down
                // would therefore throw and, through the outer catch, delete the file.
                xml_tw.WriteAttributeString("Id", objInfNFe_Row.Id.ToString());
                //Elements---------------------------> 
                //StartElement - ide-------------------------
                xml_tw.WriteStartElement("ide");
                // Only the first ide row is read. Extra ide rows are ignored.
                xml_tw.WriteElementString("cUF", objInfNFe_Row.GetideRows()[0].cUF.ToString());
                // Every ide field re-runs GetideRows() and takes [0] instead of holding the row in
                // a local variable. Each call looks up the same related rows, so as long as the
                // dataset is not changed during the write they all hit the same ide row. Caching
                // that row in a variable would produce an identical file.
                xml_tw.WriteElementString("cNF", objInfNFe_Row.GetideRows()[0].cNF.ToString());
                // natOp is free text. WriteElementString escapes markup characters in the value,
                // so a nature such as "Venda & Remessa" is written as "Venda &amp; Remessa" and
                // the document stays well formed. Callers should pass plain text: a value that is
                // already escaped would have its ampersand escaped a second time.
                xml_tw.WriteElementString("natOp", objInfNFe_Row.GetideRows()[0].natOp.ToString());
                // indPag, mod, serie and nNF are emitted as the ToString() text of the row values,
                // with no padding, trimming or range check. Any leading zeros or fixed width that
                // the output needs must already be in the stored value, because none is applied
                // here.
                xml_tw.WriteElementString("indPag", objInfNFe_Row.GetideRows()[0].indPag.ToString());
                xml_tw.WriteElementString("mod", objInfNFe_Row.GetideRows()[0].mod.ToString());
                xml_tw.WriteElementString("serie", objInfNFe_Row.GetideRows()[0].serie.ToString());
                xml_tw.WriteElementString("nNF", objInfNFe_Row.GetideRows()[0].nNF.ToString());
                // dhEmi is written as its ToString() text, and nothing here formats it. Whatever
                // representation the ide row yields, including offset and separator characters,
                // lands in the file unchanged, so formatting rules for this date belong where the
                // dataset is filled.
                xml_tw.WriteElementString("dhEmi", objInfNFe_Row.GetideRows()[0].dhEmi.ToString());
                try
                {
                    // Reading dhSaiEnt may throw when the column holds no value. The empty catch
                    // swallows that and leaves the element out, so a missing exit date never stops
                    // the file. A failure inside WriteElementString here is swallowed too.
                    if (objInfNFe_Row.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        // The value is read a second time for the write. Both the test and the
                        // write read the same column, so the text that passed the empty check is
                        // exactly the text written.
                        xml_tw.WriteElementString("dhSaiEnt", objInfNFe_Row.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }
                // tpNF comes straight after dhEmi when dhSaiEnt was skipped or its read failed, so
                // the optional block never shifts anything else. The sequence from tpNF down to
                // verProc is fixed and written unconditionally.
                xml_tw.WriteElementString("tpNF", objInfNFe_Row.GetideRows()[0].tpNF.ToString());
                // idDest and cMunFG follow tpNF unconditionally. Neither is compared with the dest
                // block written later, so a destination flag that disagrees with the recipient's
                // data still reaches the file unchanged.
                xml_tw.WriteElementString("idDest", objInfNFe_Row.GetideRows()[0].idDest.ToString());
                xml_tw.WriteElementString("cMunFG", objInfNFe_Row.GetideRows()[0].cMunFG.ToString());
                // tpImp, tpEmis and tpAmb are copied as stored. The method has no branch on any of
                // them, so every value gives the same element layout. The only differences come
                // from the optional dhCont and xJust below, and each of those depends only on its
                // own text.
                xml_tw.WriteElementString("tpImp", objInfNFe_Row.GetideRows()[0].tpImp.ToString());
                xml_tw.WriteElementString("tpEmis", objInfNFe_Row.GetideRows()[0].tpEmis.ToString());
                // cDV is taken from the row as stored. No digit is computed here from cUF, cNF or
                // any other field, and nothing compares it with the Id attribute written above.
                xml_tw.WriteElementString("cDV", objInfNFe_Row.GetideRows()[0].cDV.ToString());
                xml_tw.WriteElementString("tpAmb", objInfNFe_Row.GetideRows()[0].tpAmb.ToString());
                xml_tw.WriteElementString("finNFe", objInfNFe_Row.GetideRows()[0].finNFe.ToString());
                // indFinal and indPres follow finNFe in a fixed order and are always written. A
                // blank value in the row therefore produces an empty element instead of dropping
                // the tag.
                xml_tw.WriteElementString("indFinal", objInfNFe_Row.GetideRows()[0].indFinal.ToString());
                xml_tw.WriteElementString("indPres", objInfNFe_Row.GetideRows()[0].indPres.ToString());
                xml_tw.WriteElementString("procEmi", objInfNFe_Row.GetideRows()[0].procEmi.ToString());
                // verProc is the last ide field written without a test. dhCont and xJust come
                // next, each only when its text is non-empty, and any NFref groups follow them, so
                // NFref is always the last kind of child inside ide.
                xml_tw.WriteElementString("verProc", objInfNFe_Row.GetideRows()[0].verProc.ToString());
                // dhCont is written only when its text is non-empty. Unlike dhSaiEnt, this read
                // has no try/catch around it.
                if (objInfNFe_Row.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    xml_tw.WriteElementString("dhCont", objInfNFe_Row.GetideRows()[0].dhCont.ToString());
                }
                // xJust is written only when its text is non-empty. Unlike dhSaiEnt, this read has
                // no try/catch around it.
                if (objInfNFe_Row.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    xml_tw.WriteElementString("xJust", objInfNFe_Row.GetideRows()[0].xJust.ToString());
                }
                // Each NFref row becomes its own NFref element. When the ide row has none, no
                // NFref is written.
                foreach (pl_008h2.NewDataSet.NFrefRow ObjNFrefRow in objInfNFe_Row.GetideRows()[0].GetNFrefRows())//NFref
                {
                    // The NFref start tag is written before any of its contents is tested. A row
                    // whose refNFe and refCTe are blank, and which has no refNF, refNFP or refECF
                    // child rows, therefore still yields an empty NFref element.
                    xml_tw.WriteStartElement("NFref");
                    // At most one of refNFe and refCTe is written, and refNFe wins when both are
                    // filled. When both are blank, neither appears. The refNF, refNFP and refECF
                    // rows below are then added to the same NFref element.
                    if (!String.IsNullOrWhiteSpace(ObjNFrefRow.refNFe) || !String.IsNullOrWhiteSpace(ObjNFrefRow.refCTe))
                    {
                        if (!String.IsNullOrWhiteSpace(ObjNFrefRow.refNFe))
                        {
                            // Because of the whitespace test, a refNFe made only of spaces counts
                            // as blank and falls through to refCTe. When a key is written, its
                            // text is copied as stored, with no length or digit check.
                            xml_tw.WriteElementString("refNFe", ObjNFrefRow.refNFe);
                        }
                        else if (!String.IsNullOrWhiteSpace(ObjNFrefRow.refCTe))
                        {
                            xml_tw.WriteElementString("refCTe", ObjNFrefRow.refCTe);
                        }
                    }
                    // One NFref row may own several refNF rows. Each becomes a sibling refNF
                    // inside the same NFref, after any refNFe or refCTe. For example, a refNFe
                    // plus two refNF rows produce refNFe, refNF, refNF in that order.
                    foreach (pl_008h2.NewDataSet.refNFRow ObjrefNFRow in ObjNFrefRow.GetrefNFRows())//refNF
                    {
                        xml_tw.WriteStartElement("refNF");
                        // cUF, AAMM and CNPJ are written with no blank test, so an empty field
                        // becomes an empty element such as <CNPJ /> instead of being left out.
                        xml_tw.WriteElementString("cUF", ObjrefNFRow.cUF);
                        xml_tw.WriteElementString("AAMM", ObjrefNFRow.AAMM);
                        xml_tw.WriteElementString("CNPJ", ObjrefNFRow.CNPJ);
                        // mod is always written as "01", whatever the refNF row holds; no mod
                        // field of that row is read.
                        xml_tw.WriteElementString("mod", "01");
                        // serie and nNF close the refNF group. Like the fields above them they are
                        // copied as stored, blank or not.
                        xml_tw.WriteElementString("serie", ObjrefNFRow.serie);
                        xml_tw.WriteElementString("nNF", ObjrefNFRow.nNF);
                        xml_tw.WriteEndElement();
                    }
                    // refNFP rows follow every refNF row of the same NFref. Each refNFP row opens
                    // its own refNFP element.
                    foreach (pl_008h2.NewDataSet.refNFPRow ObjrefNFPRow in ObjNFrefRow.GetrefNFPRows())//refNFP
                    {
                        xml_tw.WriteStartElement("refNFP");
                        // cUF and AAMM are always written, ahead of the CPF or CNPJ choice below.
                        xml_tw.WriteElementString("cUF", ObjrefNFPRow.cUF);
                        xml_tw.WriteElementString("AAMM", ObjrefNFPRow.AAMM);
                        // CPF wins over CNPJ. When both are blank, refNFP gets no identifier
                        // element, and IE follows directly after AAMM.
                        if (!String.IsNullOrWhiteSpace(ObjrefNFPRow.CPF))
                        {
                            xml_tw.WriteElementString("CPF", ObjrefNFPRow.CPF);
                        }
                        else if (!String.IsNullOrWhiteSpace(ObjrefNFPRow.CNPJ))
                        {
                            xml_tw.WriteElementString("CNPJ", ObjrefNFPRow.CNPJ);
                        }
                        // IE is written unconditionally right after the identifier choice, even
                        // when blank. With CPF and CNPJ both blank, the order inside refNFP
                        // becomes cUF, AAMM, IE, mod.
                        xml_tw.WriteElementString("IE", ObjrefNFPRow.IE);
                        // mod, serie and nNF are read from the refNFP row itself. In refNF above,
                        // mod is a fixed literal instead.
                        xml_tw.WriteElementString("mod", ObjrefNFPRow.mod);
                        xml_tw.WriteElementString("serie", ObjrefNFPRow.serie);
                        xml_tw.WriteElementString("nNF", ObjrefNFPRow.nNF);
                        xml_tw.WriteEndElement();
                    }
                    // refECF rows come last inside NFref, after all refNF and refNFP rows.
                    foreach (pl_008h2.NewDataSet.refECFRow ObjrefECFRow in ObjNFrefRow.GetrefECFRows())//refECF
                    {
                        xml_tw.WriteStartElement("refECF");
                        // mod, nECF and nCOO are written with no blank test, so an empty value
                        // becomes an empty element.
                        xml_tw.WriteElementString("mod", ObjrefECFRow.mod);
                        xml_tw.WriteElementString("nECF", ObjrefECFRow.nECF);
                        xml_tw.WriteElementString("nCOO", ObjrefECFRow.nCOO);
                        xml_tw.WriteEndElement();
                    }
                    // Closes the NFref opened for this row. The writer always closes the innermost
                    // open element, so one extra or missing WriteEndElement anywhere shifts every
                    // later element under the wrong parent.
                    xml_tw.WriteEndElement();
                }
                // Closes ide. From here on, each write adds a sibling of ide inside the current
                // infNFe.
                xml_tw.WriteEndElement();
                //EndElement - ide----------------------------

                //StartElement - emit------------------------
                xml_tw.WriteStartElement("emit");

                // CNPJ wins over CPF. The test is against String.Empty, not IsNullOrWhiteSpace, so
                // a whitespace-only CNPJ counts as present and is written as it stands.
                if (objInfNFe_Row.GetemitRows()[0].CNPJ != String.Empty)
                {
                    xml_tw.WriteElementString("CNPJ", objInfNFe_Row.GetemitRows()[0].CNPJ);
                }
                else if (objInfNFe_Row.GetemitRows()[0].CPF != String.Empty)
                {
                    xml_tw.WriteElementString("CPF", objInfNFe_Row.GetemitRows()[0].CPF);
                }
                // When CNPJ and CPF are both empty strings, emit gets no identifier and starts
                // with xNome. xNome and xFant are then written unconditionally, so a blank trade
                // name still yields an empty xFant element. The recipient's name below works
                // differently and is skipped when blank.
                xml_tw.WriteElementString("xNome", objInfNFe_Row.GetemitRows()[0].xNome);
                xml_tw.WriteElementString("xFant", objInfNFe_Row.GetemitRows()[0].xFant);
                //StartElement - enderEmit-------------------
                xml_tw.WriteStartElement("enderEmit");
                // The address comes from the first enderEmit row of the first emit row. Either [0]
                // lookup throws when its row is missing, and the outer catch turns that into a
                // deleted file and a rethrown exception.
                xml_tw.WriteElementString("xLgr", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                xml_tw.WriteElementString("nro", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl is the first optional address line. A complement made only of spaces counts
                // as absent, so the tag is omitted instead of being written with blanks.
                if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    xml_tw.WriteElementString("xCpl", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                // xBairro, cMun, xMun, UF and CEP are always written for the issuer. The recipient
                // address below writes CEP only when it is non-blank, so the two address blocks
                // follow different rules for that field.
                xml_tw.WriteElementString("xBairro", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                xml_tw.WriteElementString("cMun", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                xml_tw.WriteElementString("xMun", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                xml_tw.WriteElementString("UF", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].UF);
                xml_tw.WriteElementString("CEP", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais, xPais and fone are each optional and tested on their own. No branch ties
                // them together, so cPais can appear without xPais, and the reverse.
                if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    xml_tw.WriteElementString("cPais", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    xml_tw.WriteElementString("xPais", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    xml_tw.WriteElementString("fone", objInfNFe_Row.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit. IE and the fields after it are children of emit and come after
                // the address.
                xml_tw.WriteEndElement();
                //EndElement - enderEmit---------------------

                xml_tw.WriteElementString("IE", objInfNFe_Row.GetemitRows()[0].IE);
                // As with dhSaiEnt, a failed read of IEST is swallowed and the element is omitted.
                // An empty string is not checked, so it is written as an empty IEST element.
                try
                {
                    xml_tw.WriteElementString("IEST", objInfNFe_Row.GetemitRows()[0].IEST);
                }
                catch { }
                // IM and CNAE travel together, so CNAE is never written without IM. The check is
                // against String.Empty, so a whitespace-only IM still writes both.
                if (objInfNFe_Row.GetemitRows()[0].IM != String.Empty)
                {
                    xml_tw.WriteElementString("IM", objInfNFe_Row.GetemitRows()[0].IM);
                    // CNAE is written whether or not it holds text, because only IM decides. A
                    // filled IM with an empty CNAE therefore gives an empty CNAE element.
                    xml_tw.WriteElementString("CNAE", objInfNFe_Row.GetemitRows()[0].CNAE);
                }
                // CRT is always written and is the last child of emit before emit is closed.
                xml_tw.WriteElementString("CRT", objInfNFe_Row.GetemitRows()[0].CRT);
                xml_tw.WriteEndElement();
                //EndElement - emit--------------------------

                //StartElement - dest------------------------
                if (objInfNFe_Row.GetdestRows().Count() > 0)
                {
                    xml_tw.WriteStartElement("dest");
                    // Only one identifier is written, chosen in this order: idEstrangeiro, then
                    // CNPJ, then CPF. A row holding both a CNPJ and an idEstrangeiro yields only
                    // idEstrangeiro.
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].idEstrangeiro))
                    {
                        xml_tw.WriteElementString("idEstrangeiro", objInfNFe_Row.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].CNPJ))
                    {
                        // CNPJ is reached only when idEstrangeiro is blank, and CPF only when both
                        // of those are blank. A row with both CNPJ and CPF filled therefore writes
                        // only the CNPJ.
                        xml_tw.WriteElementString("CNPJ", objInfNFe_Row.GetdestRows()[0].CNPJ);
                    }
                    else if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].CPF))
                    {
                        xml_tw.WriteElementString("CPF", objInfNFe_Row.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // When idEstrangeiro, CNPJ and CPF are all blank, an idEstrangeiro element
                        // is still written with the blank value. This way dest always carries
                        // exactly one identifier element.
                        xml_tw.WriteElementString("idEstrangeiro", objInfNFe_Row.GetdestRows()[0].idEstrangeiro);
                    }
                    // Unlike the issuer's name, the recipient's name is optional. Blank or
                    // whitespace text drops xNome entirely.
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].xNome))
                    {
                        xml_tw.WriteElementString("xNome", objInfNFe_Row.GetdestRows()[0].xNome);
                    }
                    //StartElement - enderDest-------------------
                    if ((objInfNFe_Row.GetdestRows()[0].GetenderDestRows()).Count() > 0)
                    {
                        xml_tw.WriteStartElement("enderDest");
                        // xLgr, nro, xBairro, cMun, xMun and UF are always written in the
                        // recipient address, blank or not. Only xCpl, CEP, cPais, xPais and fone
                        // are optional.
                        xml_tw.WriteElementString("xLgr", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        xml_tw.WriteElementString("nro", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            xml_tw.WriteElementString("xCpl", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        xml_tw.WriteElementString("xBairro", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        xml_tw.WriteElementString("cMun", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        xml_tw.WriteElementString("xMun", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        xml_tw.WriteElementString("UF", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].UF);
                        // CEP is optional here but required in enderEmit. A recipient address with
                        // a blank CEP gets no CEP tag, while a blank issuer CEP is written as an
                        // empty element.
                        if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            xml_tw.WriteElementString("CEP", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            xml_tw.WriteElementString("cPais", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            xml_tw.WriteElementString("xPais", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            xml_tw.WriteElementString("fone", objInfNFe_Row.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        // Closes enderDest, so indIEDest and the fields after it are children of
                        // dest.
                        xml_tw.WriteEndElement();
                        //EndElement - enderDest---------------------
                    }

                    // indIEDest is always written, even when IE below is blank and left out.
                    xml_tw.WriteElementString("indIEDest", objInfNFe_Row.GetdestRows()[0].indIEDest);
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].IE))
                    {
                        xml_tw.WriteElementString("IE", objInfNFe_Row.GetdestRows()[0].IE);
                    }
                    // ISUF, IM and email are each optional and tested on their own. None of them
                    // depends on IE being present.
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].ISUF))
                    {
                        xml_tw.WriteElementString("ISUF", objInfNFe_Row.GetdestRows()[0].ISUF);
                    }
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].IM))
                    {
                        xml_tw.WriteElementString("IM", objInfNFe_Row.GetdestRows()[0].IM);
                    }
                    if (!String.IsNullOrWhiteSpace(objInfNFe_Row.GetdestRows()[0].email))
                    {
                        xml_tw.WriteElementString("email", objInfNFe_Row.GetdestRows()[0].email);
                    }
                    // Closes dest. Every value inside this block came from the first dest row.
                    xml_tw.WriteEndElement();
                    //EndElement - dest--------------------------
                }

                //StartElement - retirada--------------------
                foreach (pl_008h2.NewDataSet.retiradaRow objretiradaRow in objInfNFe_Row.GetretiradaRows())
                {
                    // Each retirada row opens its own retirada element. The loop sets no limit, so
                    // two rows produce two sibling elements.
                    xml_tw.WriteStartElement("retirada");
                    // CNPJ wins over CPF, tested against String.Empty, so whitespace counts as a
                    // value. When both are empty, no identifier is written.
                    if (objretiradaRow.CNPJ != String.Empty)
                    {
                        xml_tw.WriteElementString("CNPJ", objretiradaRow.CNPJ);
                    }
                    else if (objretiradaRow.CPF != String.Empty)
                    {
                        xml_tw.WriteElementString("CPF", objretiradaRow.CPF);
                    }
                    // From xLgr onward, the retirada address fields are written unconditionally
                    // except xCpl. This block has no CEP, cPais, xPais or fone elements.
                    xml_tw.WriteElementString("xLgr", objretiradaRow.xLgr);
                    xml_tw.WriteElementString("nro", objretiradaRow.nro);
                    if (!String.IsNullOrWhiteSpace(objretiradaRow.xCpl))
                    {
                        xml_tw.WriteElementString("xCpl", objretiradaRow.xCpl);
                    }
                    xml_tw.WriteElementString("xBairro", objretiradaRow.xBairro);
                    xml_tw.WriteElementString("cMun", objretiradaRow.cMun);
                    xml_tw.WriteElementString("xMun", objretiradaRow.xMun);
                    xml_tw.WriteElementString("UF", objretiradaRow.UF);
                    xml_tw.WriteEndElement();
                }
                //EndElement - retirada----------------------

                //StartElement - entrega---------------------
                foreach (pl_008h2.NewDataSet.entregaRow entregaRow in objInfNFe_Row.GetentregaRows())
                {
                    // entrega repeats the retirada layout field for field. The two blocks are
                    // separate code, so a change to the field order of one does not carry over to
                    // the other.
                    xml_tw.WriteStartElement("entrega");
                    // Same precedence as retirada: CNPJ, then CPF, with whitespace counting as a
                    // value.
                    if (entregaRow.CNPJ != String.Empty)
                    {
                        xml_tw.WriteElementString("CNPJ", entregaRow.CNPJ);
                    }
                    else if (entregaRow.CPF != String.Empty)
                    {
                        xml_tw.WriteElementString("CPF", entregaRow.CPF);
                    }
                    // xLgr, nro, xBairro, cMun, xMun and UF are always written, and xCpl is
                    // optional.
                    xml_tw.WriteElementString("xLgr", entregaRow.xLgr);
                    xml_tw.WriteElementString("nro", entregaRow.nro);
                    if (!String.IsNullOrWhiteSpace(entregaRow.xCpl))
                    {
                        xml_tw.WriteElementString("xCpl", entregaRow.xCpl);
                    }
                    xml_tw.WriteElementString("xBairro", entregaRow.xBairro);
                    xml_tw.WriteElementString("cMun", entregaRow.cMun);
                    xml_tw.WriteElementString("xMun", entregaRow.xMun);
                    xml_tw.WriteElementString("UF", entregaRow.UF);
                    xml_tw.WriteEndElement();
                }
                //EndElement - entrega-----------------------

                //StartElement - autXML-----------------
                foreach (pl_008h2.NewDataSet.autXMLRow objautXMLRow in objInfNFe_Row.GetautXMLRows())
                {
                    // Each autXML row adds one autXML element that holds at most one identifier.
                    xml_tw.WriteStartElement("autXML");
                    // Same precedence: CNPJ, then CPF. When both are empty, the autXML element is
                    // written with no children.
                    if (objautXMLRow.CNPJ != String.Empty)
                    {
                        xml_tw.WriteElementString("CNPJ", objautXMLRow.CNPJ);
                    }
                    else if (objautXMLRow.CPF != String.Empty)
                    {
                        xml_tw.WriteElementString("CPF", objautXMLRow.CPF);
                    }
                    xml_tw.WriteEndElement();
                }
                //EndElement - autXML-------------------

                //StartElement - det-------------------------
                foreach (pl_008h2.NewDataSet.detRow objDetRow in objInfNFe_Row.GetdetRows())
                {
                    // Items are written in the order GetdetRows() returns them, with no sorting by
                    // nItem. An item stored with nItem 3 ahead of one with nItem 1 therefore
                    // appears first in the file.
                    xml_tw.WriteStartElement("det");
                    // nItem is written as stored. Items are not renumbered, so gaps or repeats in
                    // the dataset reach the file.
                    xml_tw.WriteAttributeString("nItem", objDetRow.nItem);

                    //StartElement - prod--------------------
                    foreach (pl_008h2.NewDataSet.prodRow objprodRow in objDetRow.GetprodRows())
                    {
                        // Each prod row under the det gets its own prod element. Nothing here
                        // stops a det from holding several.
                        xml_tw.WriteStartElement("prod");
                        // cProd, cEAN, xProd and NCM are written in this fixed order with no blank
                        // test, so an empty cEAN becomes an empty element.
                        xml_tw.WriteElementString("cProd", objprodRow.cProd);
                        xml_tw.WriteElementString("cEAN", objprodRow.cEAN);
                        xml_tw.WriteElementString("xProd", objprodRow.xProd);
                        xml_tw.WriteElementString("NCM", objprodRow.NCM);
                        // NVE, CEST and EXTIPI are tested for blank text, not for a numeric zero,
                        // so a stored value of "0" is still written.
                        if (!String.IsNullOrWhiteSpace(objprodRow.NVE))
                        {
                            xml_tw.WriteElementString("NVE", objprodRow.NVE);
                        }
                        if (!String.IsNullOrWhiteSpace(objprodRow.CEST))
                        {
                            xml_tw.WriteElementString("CEST", objprodRow.CEST);
                        }
                        if (!String.IsNullOrWhiteSpace(objprodRow.EXTIPI))
                        {
                            xml_tw.WriteElementString("EXTIPI", objprodRow.EXTIPI);
                        }
                        // CFOP through vUnTrib are copied as stored strings, and no arithmetic is
                        // done on them here. A row whose qCom times vUnCom differs from vProd is
                        // written exactly as it is.
                        xml_tw.WriteElementString("CFOP", objprodRow.CFOP);
                        xml_tw.WriteElementString("uCom", objprodRow.uCom);
                        xml_tw.WriteElementString("qCom", objprodRow.qCom);
                        xml_tw.WriteElementString("vUnCom", objprodRow.vUnCom);
                        xml_tw.WriteElementString("vProd", objprodRow.vProd);
                        xml_tw.WriteElementString("cEANTrib", objprodRow.cEANTrib);
                        xml_tw.WriteElementString("uTrib", objprodRow.uTrib);
                        xml_tw.WriteElementString("qTrib", objprodRow.qTrib);
                        xml_tw.WriteElementString("vUnTrib", objprodRow.vUnTrib);
                        // Monetary and quantity fields are held as text and parsed with
                        // Convert.ToDecimal only to test their sign. A null string counts as zero,
                        // so the element is left out. An empty or non-numeric string throws
                        // FormatException and stops the whole write. Zero and negative values are
                        // both omitted, so "0.00" gives no vFrete tag. The parse uses the current
                        // culture, and only the sign is compared. A separator the culture reads
                        // differently changes the magnitude but not whether the tag is written.
                        // The same rule applies to every Convert.ToDecimal(...) > 0 test in this
                        // method.
                        if (Convert.ToDecimal(objprodRow.vFrete) > 0.0M)
                        {
                            xml_tw.WriteElementString("vFrete", objprodRow.vFrete);
                        }
                        if (Convert.ToDecimal(objprodRow.vSeg) > 0.0M)
                        {
                            xml_tw.WriteElementString("vSeg", objprodRow.vSeg);
                        }
                        if (Convert.ToDecimal(objprodRow.vDesc) > 0.0M)
                        {
                            xml_tw.WriteElementString("vDesc", objprodRow.vDesc);
                        }
                        if (Convert.ToDecimal(objprodRow.vOutro) > 0.0M)
                        {
                            xml_tw.WriteElementString("vOutro", objprodRow.vOutro);
                        }
                        // indTot is always written, after the optional value fields.
                        xml_tw.WriteElementString("indTot", objprodRow.indTot);
                        //StartElement - DI-----------------
                        foreach (pl_008h2.NewDataSet.DIRow objDIRow in objprodRow.GetDIRows())
                        {
                            // Each DI row becomes a DI element, placed after indTot and before any
                            // detExport of the same prod.
                            xml_tw.WriteStartElement("DI");
                            // nDI through tpViaTransp are written with no tests, so every DI
                            // carries these six elements even when a value is blank.
                            xml_tw.WriteElementString("nDI", objDIRow.nDI);
                            xml_tw.WriteElementString("dDI", objDIRow.dDI);
                            xml_tw.WriteElementString("xLocDesemb", objDIRow.xLocDesemb);
                            xml_tw.WriteElementString("UFDesemb", objDIRow.UFDesemb);
                            xml_tw.WriteElementString("dDesemb", objDIRow.dDesemb);
                            xml_tw.WriteElementString("tpViaTransp", objDIRow.tpViaTransp);
                            // vAFRMM appears only when positive. Other DI fields, such as
                            // tpIntermedio and cExportador, are always written.
                            if (Convert.ToDecimal(objDIRow.vAFRMM) > 0.0M)
                            {
                                xml_tw.WriteElementString("vAFRMM", objDIRow.vAFRMM);
                            }
                            xml_tw.WriteElementString("tpIntermedio", objDIRow.tpIntermedio);
                            // CNPJ and UFTerceiro are optional. Each is tested for blank text on
                            // its own, independently of the other and of tpIntermedio.
                            if (!String.IsNullOrWhiteSpace(objDIRow.CNPJ))
                            {
                                xml_tw.WriteElementString("CNPJ", objDIRow.CNPJ);
                            }
                            if (!String.IsNullOrWhiteSpace(objDIRow.UFTerceiro))
                            {
                                xml_tw.WriteElementString("UFTerceiro", objDIRow.UFTerceiro);
                            }
                            // cExportador is always written and is the last field before the adi
                            // children.
                            xml_tw.WriteElementString("cExportador", objDIRow.cExportador);
                            //StartElement - adi------------------
                            foreach (pl_008h2.NewDataSet.adiRow objadiRow in objDIRow.GetadiRows())
                            {
                                // Each adi row becomes an adi element inside the current DI, after
                                // cExportador.
                                xml_tw.WriteStartElement("adi");
                                // nAdicao, nSeqAdic and cFabricante are written with no tests.
                                xml_tw.WriteElementString("nAdicao", objadiRow.nAdicao);
                                xml_tw.WriteElementString("nSeqAdic", objadiRow.nSeqAdic);
                                xml_tw.WriteElementString("cFabricante", objadiRow.cFabricante);
                                // vDescDI appears only when positive; nDraw appears only when
                                // non-blank.
                                if (Convert.ToDecimal(objadiRow.vDescDI) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vDescDI", objadiRow.vDescDI);
                                }
                                if (!String.IsNullOrWhiteSpace(objadiRow.nDraw))
                                {
                                    xml_tw.WriteElementString("nDraw", objadiRow.nDraw);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - adi---------------------
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - DI-------------------
                        //StartElement - detExport--------
                        foreach (pl_008h2.NewDataSet.detExportRow objdetExportRow in objprodRow.GetdetExportRows())
                        {
                            // detExport elements follow all DI elements of the same prod. A
                            // detExport row with a blank nDraw and no exportInd rows is still
                            // written, as an empty element.
                            xml_tw.WriteStartElement("detExport");
                            if (!String.IsNullOrWhiteSpace(objdetExportRow.nDraw))
                            {
                                xml_tw.WriteElementString("nDraw", objdetExportRow.nDraw);
                            }
                            //StartElement - exportInd-----
                            foreach (pl_008h2.NewDataSet.exportIndRow objexportIndRow in objdetExportRow.GetexportIndRows())
                            {
                                // exportInd is nested inside detExport, after the optional nDraw,
                                // and all three of its fields are written unconditionally.
                                xml_tw.WriteStartElement("exportInd");
                                xml_tw.WriteElementString("nRE", objexportIndRow.nRE);
                                xml_tw.WriteElementString("chNFe", objexportIndRow.chNFe);
                                xml_tw.WriteElementString("qExport", objexportIndRow.qExport);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - exportInd-------
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - detExport----------
                        if (!String.IsNullOrWhiteSpace(objprodRow.xPed))
                        {
                            // xPed, nItemPed and nFCI come after detExport and before comb, each
                            // only when non-blank. They are direct children of prod, not of the DI
                            // or detExport groups.
                            xml_tw.WriteElementString("xPed", objprodRow.xPed);
                        }
                        if (!String.IsNullOrWhiteSpace(objprodRow.nItemPed))
                        {
                            xml_tw.WriteElementString("nItemPed", objprodRow.nItemPed);
                        }
                        if (!String.IsNullOrWhiteSpace(objprodRow.nFCI))
                        {
                            xml_tw.WriteElementString("nFCI", objprodRow.nFCI);
                        }
                        //StartElement - comb--------------
                        foreach (pl_008h2.NewDataSet.combRow objcombRow in objprodRow.GetcombRows())
                        {
                            // Each comb row becomes a comb element at the end of prod. cProdANP
                            // and UFCons are always written, and pMixGN only when it is positive.
                            xml_tw.WriteStartElement("comb");
                            xml_tw.WriteElementString("cProdANP", objcombRow.cProdANP);
                            if (Convert.ToDecimal(objcombRow.pMixGN) > 0.0M)
                            {
                                xml_tw.WriteElementString("pMixGN", objcombRow.pMixGN);
                            }
                            xml_tw.WriteElementString("UFCons", objcombRow.UFCons);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - comb----------------
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - prod-----------------

                    //StartElement - imposto--------------------
                    foreach (pl_008h2.NewDataSet.impostoRow objimpostoRow in objDetRow.GetimpostoRows())
                    {
                        // imposto is a sibling of prod inside det. Each imposto row opens one
                        // imposto element whose groups follow in a fixed order: vTotTrib, ICMS,
                        // IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST, ICMSUFDest.
                        xml_tw.WriteStartElement("imposto");
                        // The item's vTotTrib is written only when positive.
                        if (Convert.ToDecimal(objimpostoRow.vTotTrib) > 0.0M)
                        {
                            xml_tw.WriteElementString("vTotTrib", objimpostoRow.vTotTrib);
                        }
                        //StartElement - ICMS--------------
                        foreach (pl_008h2.NewDataSet.ICMSRow objICMSRow in objimpostoRow.GetICMSRows())//ICMS
                        {
                            // Each ICMS row opens one ICMS element, and then every subgroup loop
                            // below runs in turn. Which subgroup appears depends only on which
                            // child rows exist, not on any CST value. A row with both ICMS00 and
                            // ICMS20 children writes both, ICMS00 first.
                            xml_tw.WriteStartElement("ICMS");
                            //StartElement - ICMS00-
                            foreach (pl_008h2.NewDataSet.ICMS00Row objICMS00Row in objICMSRow.GetICMS00Rows())
                            {
                                // ICMS00 writes all six fields unconditionally, and a zero base or
                                // rate is written as stored.
                                xml_tw.WriteStartElement("ICMS00");
                                xml_tw.WriteElementString("orig", objICMS00Row.orig);
                                xml_tw.WriteElementString("CST", objICMS00Row.CST);
                                xml_tw.WriteElementString("modBC", objICMS00Row.modBC);
                                xml_tw.WriteElementString("vBC", objICMS00Row.vBC);
                                xml_tw.WriteElementString("pICMS", objICMS00Row.pICMS);
                                xml_tw.WriteElementString("vICMS", objICMS00Row.vICMS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS00--
                            //StartElement - ICMS10
                            foreach (pl_008h2.NewDataSet.ICMS10Row objICMS10Row in objICMSRow.GetICMS10Rows())
                            {
                                // ICMS10 writes its own-ICMS fields and modBCST unconditionally,
                                // before the optional pMVAST and pRedBCST.
                                xml_tw.WriteStartElement("ICMS10");
                                xml_tw.WriteElementString("orig", objICMS10Row.orig);
                                xml_tw.WriteElementString("CST", objICMS10Row.CST);
                                xml_tw.WriteElementString("modBC", objICMS10Row.modBC);
                                xml_tw.WriteElementString("vBC", objICMS10Row.vBC);
                                xml_tw.WriteElementString("pICMS", objICMS10Row.pICMS);
                                xml_tw.WriteElementString("vICMS", objICMS10Row.vICMS);
                                xml_tw.WriteElementString("modBCST", objICMS10Row.modBCST);
                                // pMVAST and pRedBCST appear only when positive. modBCST, vBCST,
                                // pICMSST and vICMSST are always written, even as zero.
                                if (Convert.ToDecimal(objICMS10Row.pMVAST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMS10Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS10Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMS10Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMS10Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMS10Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMS10Row.vICMSST);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS10--
                            //StartElement - ICMS20
                            foreach (pl_008h2.NewDataSet.ICMS20Row objICMS20Row in objICMSRow.GetICMS20Rows())
                            {
                                // In ICMS20, pRedBC is written unconditionally and comes before
                                // vBC. In ICMS51 the same field is optional.
                                xml_tw.WriteStartElement("ICMS20");
                                xml_tw.WriteElementString("orig", objICMS20Row.orig);
                                xml_tw.WriteElementString("CST", objICMS20Row.CST);
                                xml_tw.WriteElementString("modBC", objICMS20Row.modBC);
                                xml_tw.WriteElementString("pRedBC", objICMS20Row.pRedBC);
                                xml_tw.WriteElementString("vBC", objICMS20Row.vBC);
                                xml_tw.WriteElementString("pICMS", objICMS20Row.pICMS);
                                xml_tw.WriteElementString("vICMS", objICMS20Row.vICMS);
                                // vICMSDeson and motDesICMS are written together, and only when
                                // vICMSDeson is positive. motDesICMS is never written on its own.
                                if (Convert.ToDecimal(objICMS20Row.vICMSDeson) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSDeson", objICMS20Row.vICMSDeson);
                                    xml_tw.WriteElementString("motDesICMS", objICMS20Row.motDesICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS20---
                            //StartElement - ICMS30
                            foreach (pl_008h2.NewDataSet.ICMS30Row objICMS30Row in objICMSRow.GetICMS30Rows())
                            {
                                // ICMS30 has no own-ICMS base or rate. After CST it goes straight
                                // to the ST fields, starting with modBCST.
                                xml_tw.WriteStartElement("ICMS30");
                                xml_tw.WriteElementString("orig", objICMS30Row.orig);
                                xml_tw.WriteElementString("CST", objICMS30Row.CST);
                                xml_tw.WriteElementString("modBCST", objICMS30Row.modBCST);
                                if (Convert.ToDecimal(objICMS30Row.pMVAST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMS30Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS30Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMS30Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMS30Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMS30Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMS30Row.vICMSST);
                                // Same pairing as ICMS20: motDesICMS appears only alongside a
                                // positive vICMSDeson.
                                if (Convert.ToDecimal(objICMS30Row.vICMSDeson) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSDeson", objICMS30Row.vICMSDeson);
                                    xml_tw.WriteElementString("motDesICMS", objICMS30Row.motDesICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS30
                            //StartElement - ICMS40-
                            foreach (pl_008h2.NewDataSet.ICMS40Row objICMS40Row in objICMSRow.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST, plus the optional vICMSDeson
                                // and motDesICMS pair.
                                xml_tw.WriteStartElement("ICMS40");
                                xml_tw.WriteElementString("orig", objICMS40Row.orig);
                                xml_tw.WriteElementString("CST", objICMS40Row.CST);
                                // Same pairing: motDesICMS is written only with a positive
                                // vICMSDeson.
                                if (Convert.ToDecimal(objICMS40Row.vICMSDeson) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSDeson", objICMS40Row.vICMSDeson);
                                    xml_tw.WriteElementString("motDesICMS", objICMS40Row.motDesICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS40--
                            //StartElement - ICMS51-
                            foreach (pl_008h2.NewDataSet.ICMS51Row objICMS51Row in objICMSRow.GetICMS51Rows())
                            {
                                xml_tw.WriteStartElement("ICMS51");
                                xml_tw.WriteElementString("orig", objICMS51Row.orig);
                                xml_tw.WriteElementString("CST", objICMS51Row.CST);
                                // In ICMS51 everything after orig and CST is optional. A zero
                                // base, rate or amount leaves its tag out instead of writing 0,
                                // and a blank modBC is left out as well.
                                if (!String.IsNullOrWhiteSpace(objICMS51Row.modBC))
                                {
                                    xml_tw.WriteElementString("modBC", objICMS51Row.modBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.pRedBC) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBC", objICMS51Row.pRedBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.vBC) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vBC", objICMS51Row.vBC);
                                }
                                if (Convert.ToDecimal(objICMS51Row.pICMS) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pICMS", objICMS51Row.pICMS);
                                }
                                if (Convert.ToDecimal(objICMS51Row.vICMS) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMS", objICMS51Row.vICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS51
                            //StartElement - ICMS60-
                            foreach (pl_008h2.NewDataSet.ICMS60Row objICMS60Row in objICMSRow.GetICMS60Rows())
                            {
                                xml_tw.WriteStartElement("ICMS60");
                                xml_tw.WriteElementString("orig", objICMS60Row.orig);
                                xml_tw.WriteElementString("CST", objICMS60Row.CST);
                                // Both retained-ST values are optional. A zero or null value
                                // leaves ICMS60 with only orig and CST.
                                if (Convert.ToDecimal(objICMS60Row.vBCSTRet) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vBCSTRet", objICMS60Row.vBCSTRet);
                                }
                                if (Convert.ToDecimal(objICMS60Row.vICMSSTRet) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSSTRet", objICMS60Row.vICMSSTRet);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS60
                            //StartElement - ICMS70-
                            foreach (pl_008h2.NewDataSet.ICMS70Row objICMS70Row in objICMSRow.GetICMS70Rows())
                            {
                                // ICMS70 writes modBC through modBCST unconditionally. The pMVAST
                                // test below compares with 0.00M, and decimals compare by value,
                                // so 0.00M equals 0.0M and that test behaves like all the others.
                                xml_tw.WriteStartElement("ICMS70");
                                xml_tw.WriteElementString("orig", objICMS70Row.orig);
                                xml_tw.WriteElementString("CST", objICMS70Row.CST);
                                xml_tw.WriteElementString("modBC", objICMS70Row.modBC);
                                xml_tw.WriteElementString("pRedBC", objICMS70Row.pRedBC);
                                xml_tw.WriteElementString("vBC", objICMS70Row.vBC);
                                xml_tw.WriteElementString("pICMS", objICMS70Row.pICMS);
                                xml_tw.WriteElementString("vICMS", objICMS70Row.vICMS);
                                xml_tw.WriteElementString("modBCST", objICMS70Row.modBCST);
                                if (Convert.ToDecimal(objICMS70Row.pMVAST) > 0.00M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMS70Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMS70Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMS70Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMS70Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMS70Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMS70Row.vICMSST);
                                // Same pairing: motDesICMS is written only with a positive
                                // vICMSDeson.
                                if (Convert.ToDecimal(objICMS70Row.vICMSDeson) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSDeson", objICMS70Row.vICMSDeson);
                                    xml_tw.WriteElementString("motDesICMS", objICMS70Row.motDesICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS70
                            //StartElement - ICMS90-
                            foreach (pl_008h2.NewDataSet.ICMS90Row objICMS90Row in objICMSRow.GetICMS90Rows())
                            {
                                // ICMS90 is the only ICMS group whose own-ICMS block and ST block
                                // are each gated as a whole. orig and CST are the only fields it
                                // always writes.
                                xml_tw.WriteStartElement("ICMS90");
                                xml_tw.WriteElementString("orig", objICMS90Row.orig);
                                xml_tw.WriteElementString("CST", objICMS90Row.CST);
                                // The own-ICMS block starts with modBC and is written when either
                                // vBC or vICMS is positive. With vBC "0" and vICMS "12.00", the
                                // block is still written and carries vBC as 0. When both are zero,
                                // modBC, vBC, pRedBC, pICMS and vICMS are all left out.
                                if (Convert.ToDecimal(objICMS90Row.vBC) > 0.0M || Convert.ToDecimal(objICMS90Row.vICMS) > 0.0M)
                                {
                                    xml_tw.WriteElementString("modBC", objICMS90Row.modBC);
                                    xml_tw.WriteElementString("vBC", objICMS90Row.vBC);
                                    // In this group pRedBC follows vBC, while ICMS20 and ICMS70
                                    // write pRedBC before vBC. Keep each group's own order when
                                    // editing.
                                    if (Convert.ToDecimal(objICMS90Row.pRedBC) > 0.0M)
                                    {
                                        xml_tw.WriteElementString("pRedBC", objICMS90Row.pRedBC);
                                    }
                                    xml_tw.WriteElementString("pICMS", objICMS90Row.pICMS);
                                    xml_tw.WriteElementString("vICMS", objICMS90Row.vICMS);
                                }
                                // The ST block is gated only on vBCST. When it is written, pICMSST
                                // and vICMSST follow whatever their values, including zero. pMVAST
                                // and pRedBCST stay optional inside it.
                                if (Convert.ToDecimal(objICMS90Row.vBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("modBCST", objICMS90Row.modBCST);
                                    if (Convert.ToDecimal(objICMS90Row.pMVAST) > 0.0M)
                                    {
                                        xml_tw.WriteElementString("pMVAST", objICMS90Row.pMVAST);
                                    }
                                    if (Convert.ToDecimal(objICMS90Row.pRedBCST) > 0.0M)
                                    {
                                        xml_tw.WriteElementString("pRedBCST", objICMS90Row.pRedBCST);
                                    }
                                    xml_tw.WriteElementString("vBCST", objICMS90Row.vBCST);
                                    xml_tw.WriteElementString("pICMSST", objICMS90Row.pICMSST);
                                    xml_tw.WriteElementString("vICMSST", objICMS90Row.vICMSST);
                                }
                                // Same pairing: motDesICMS is written only with a positive
                                // vICMSDeson.
                                if (Convert.ToDecimal(objICMS90Row.vICMSDeson) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSDeson", objICMS90Row.vICMSDeson);
                                    xml_tw.WriteElementString("motDesICMS", objICMS90Row.motDesICMS);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMS90
                            //StartElement - ICMSSN101-
                            foreach (pl_008h2.NewDataSet.ICMSSN101Row objICMSSN101Row in objICMSRow.GetICMSSN101Rows())
                            {
                                // ICMSSN101 writes all four fields unconditionally, including a
                                // zero pCredSN or vCredICMSSN.
                                xml_tw.WriteStartElement("ICMSSN101");
                                xml_tw.WriteElementString("orig", objICMSSN101Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN101Row.CSOSN);
                                xml_tw.WriteElementString("pCredSN", objICMSSN101Row.pCredSN);
                                xml_tw.WriteElementString("vCredICMSSN", objICMSSN101Row.vCredICMSSN);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN101
                            //StartElement - ICMSSN102-
                            foreach (pl_008h2.NewDataSet.ICMSSN102Row objICMSSN102Row in objICMSRow.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only orig and CSOSN.
                                xml_tw.WriteStartElement("ICMSSN102");
                                xml_tw.WriteElementString("orig", objICMSSN102Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN102Row.CSOSN);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN102
                            //StartElement - ICMSSN201
                            foreach (pl_008h2.NewDataSet.ICMSSN201Row objICMSSN201Row in objICMSRow.GetICMSSN201Rows())
                            {
                                // ICMSSN201 writes modBCST, vBCST, pICMSST, vICMSST, pCredSN and
                                // vCredICMSSN unconditionally. Only pMVAST and pRedBCST are
                                // optional.
                                xml_tw.WriteStartElement("ICMSSN201");
                                xml_tw.WriteElementString("orig", objICMSSN201Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN201Row.CSOSN);
                                xml_tw.WriteElementString("modBCST", objICMSSN201Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN201Row.pMVAST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMSSN201Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN201Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMSSN201Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMSSN201Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMSSN201Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMSSN201Row.vICMSST);
                                xml_tw.WriteElementString("pCredSN", objICMSSN201Row.pCredSN);
                                xml_tw.WriteElementString("vCredICMSSN", objICMSSN201Row.vCredICMSSN);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN201
                            //StartElement - ICMSSN202-
                            foreach (pl_008h2.NewDataSet.ICMSSN202Row objICMSSN202Row in objICMSRow.GetICMSSN202Rows())
                            {
                                // ICMSSN202 has the same ST layout as ICMSSN201 but no pCredSN or
                                // vCredICMSSN.
                                xml_tw.WriteStartElement("ICMSSN202");
                                xml_tw.WriteElementString("orig", objICMSSN202Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN202Row.CSOSN);
                                xml_tw.WriteElementString("modBCST", objICMSSN202Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN202Row.pMVAST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMSSN202Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN202Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMSSN202Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMSSN202Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMSSN202Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMSSN202Row.vICMSST);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN202-
                            //StartElement - ICMSSN500
                            foreach (pl_008h2.NewDataSet.ICMSSN500Row objICMSSN500Row in objICMSRow.GetICMSSN500Rows())
                            {
                                xml_tw.WriteStartElement("ICMSSN500");
                                xml_tw.WriteElementString("orig", objICMSSN500Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN500Row.CSOSN);
                                // As in ICMS60, zero retained values leave ICMSSN500 with only
                                // orig and CSOSN.
                                if (Convert.ToDecimal(objICMSSN500Row.vBCSTRet) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vBCSTRet", objICMSSN500Row.vBCSTRet);
                                }
                                if (Convert.ToDecimal(objICMSSN500Row.vICMSSTRet) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vICMSSTRet", objICMSSN500Row.vICMSSTRet);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN500
                            //StartElement - ICMSSN900-
                            foreach (pl_008h2.NewDataSet.ICMSSN900Row objICMSSN900Row in objICMSRow.GetICMSSN900Rows())
                            {
                                // ICMSSN900 writes modBC, vBC, pICMS, vICMS, modBCST, vBCST,
                                // pICMSST and vICMSST unconditionally. ICMS90, by contrast, gates
                                // its own block and its ST block on their values.
                                xml_tw.WriteStartElement("ICMSSN900");
                                xml_tw.WriteElementString("orig", objICMSSN900Row.orig);
                                xml_tw.WriteElementString("CSOSN", objICMSSN900Row.CSOSN);
                                xml_tw.WriteElementString("modBC", objICMSSN900Row.modBC);
                                xml_tw.WriteElementString("vBC", objICMSSN900Row.vBC);
                                if (Convert.ToDecimal(objICMSSN900Row.pRedBC) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBC", objICMSSN900Row.pRedBC);
                                }
                                xml_tw.WriteElementString("pICMS", objICMSSN900Row.pICMS);
                                xml_tw.WriteElementString("vICMS", objICMSSN900Row.vICMS);
                                xml_tw.WriteElementString("modBCST", objICMSSN900Row.modBCST);
                                if (Convert.ToDecimal(objICMSSN900Row.pMVAST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pMVAST", objICMSSN900Row.pMVAST);
                                }
                                if (Convert.ToDecimal(objICMSSN900Row.pRedBCST) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pRedBCST", objICMSSN900Row.pRedBCST);
                                }
                                xml_tw.WriteElementString("vBCST", objICMSSN900Row.vBCST);
                                xml_tw.WriteElementString("pICMSST", objICMSSN900Row.pICMSST);
                                xml_tw.WriteElementString("vICMSST", objICMSSN900Row.vICMSST);
                                // pCredSN and vCredICMSSN are written as a pair, and only when
                                // both are positive. With pCredSN "2.50" and vCredICMSSN "0",
                                // neither appears.
                                if (Convert.ToDecimal(objICMSSN900Row.pCredSN) > 0.0M && Convert.ToDecimal(objICMSSN900Row.vCredICMSSN) > 0.0M)
                                {
                                    xml_tw.WriteElementString("pCredSN", objICMSSN900Row.pCredSN);
                                    xml_tw.WriteElementString("vCredICMSSN", objICMSSN900Row.vCredICMSSN);
                                }
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - ICMSSN900
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - ICMS-----------------
                        //StartElement - IPI----------------
                        foreach (pl_008h2.NewDataSet.IPIRow objIPIRrow in objimpostoRow.GetIPIRows())
                        {
                            // Each IPI row opens one IPI element, ordered clEnq, CNPJProd, cSelo,
                            // qSelo, cEnq, then the IPITrib and IPINT children.
                            xml_tw.WriteStartElement("IPI");
                            if (!String.IsNullOrWhiteSpace(objIPIRrow.clEnq))
                            {
                                xml_tw.WriteElementString("clEnq", objIPIRrow.clEnq);
                            }
                            if (!String.IsNullOrWhiteSpace(objIPIRrow.CNPJProd))
                            {
                                xml_tw.WriteElementString("CNPJProd", objIPIRrow.CNPJProd);
                            }
                            if (!String.IsNullOrWhiteSpace(objIPIRrow.cSelo))
                            {
                                xml_tw.WriteElementString("cSelo", objIPIRrow.cSelo);
                            }
                            // qSelo is numeric and uses the positive test, while the text fields
                            // above it use the blank test.
                            if (Convert.ToDecimal(objIPIRrow.qSelo) > 0.0M)
                            {
                                xml_tw.WriteElementString("qSelo", objIPIRrow.qSelo);
                            }
                            // cEnq is always written, after the optional clEnq, CNPJProd, cSelo
                            // and qSelo.
                            xml_tw.WriteElementString("cEnq", objIPIRrow.cEnq);
                            //StartElement - IPITrib--------
                            foreach (pl_008h2.NewDataSet.IPITribRow objIPITribRow in objIPIRrow.GetIPITribRows())
                            {
                                // IPITrib comes after cEnq. CST, vBC, pIPI and vIPI are always
                                // written.
                                xml_tw.WriteStartElement("IPITrib");
                                xml_tw.WriteElementString("CST", objIPITribRow.CST);
                                xml_tw.WriteElementString("vBC", objIPITribRow.vBC);
                                xml_tw.WriteElementString("pIPI", objIPITribRow.pIPI);
                                // qUnid and vUnid appear only when positive. vBC and pIPI are
                                // always written, even as zero.
                                if (Convert.ToDecimal(objIPITribRow.qUnid) > 0.0M)
                                {
                                    xml_tw.WriteElementString("qUnid", objIPITribRow.qUnid);
                                }
                                if (Convert.ToDecimal(objIPITribRow.vUnid) > 0.0M)
                                {
                                    xml_tw.WriteElementString("vUnid", objIPITribRow.vUnid);
                                }
                                xml_tw.WriteElementString("vIPI", objIPITribRow.vIPI);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - IPITrib----------
                            //StartElement - IPINT
                            foreach (pl_008h2.NewDataSet.IPINTRow objIPINTRow in objIPIRrow.GetIPINTRows())
                            {
                                // IPINT follows any IPITrib of the same IPI row. Both loops always
                                // run, so an IPI row with both kinds of child writes IPITrib and
                                // then IPINT.
                                xml_tw.WriteStartElement("IPINT");
                                xml_tw.WriteElementString("CST", objIPINTRow.CST);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - IPINT
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - IPI------------------

                        //StartElement - II-----------------
                        foreach (pl_008h2.NewDataSet.IIRow objIIRow in objimpostoRow.GetIIRows())
                        {
                            // II writes vBC, vDespAdu, vII and vIOF unconditionally, zeros
                            // included.
                            xml_tw.WriteStartElement("II");
                            xml_tw.WriteElementString("vBC", objIIRow.vBC);
                            xml_tw.WriteElementString("vDespAdu", objIIRow.vDespAdu);
                            xml_tw.WriteElementString("vII", objIIRow.vII);
                            xml_tw.WriteElementString("vIOF", objIIRow.vIOF);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - II-------------------
                        //StartElement - ISSQN
                        foreach (pl_008h2.NewDataSet.ISSQNRow objISSQNRow in objimpostoRow.GetISSQNRows())
                        {
                            // ISSQN writes vBC, vAliq, vISSQN, cMunFG and cListServ
                            // unconditionally. Then come the optional amounts, indISS, the
                            // optional codes and finally indIncentivo.
                            xml_tw.WriteStartElement("ISSQN");
                            xml_tw.WriteElementString("vBC", objISSQNRow.vBC);
                            xml_tw.WriteElementString("vAliq", objISSQNRow.vAliq);
                            xml_tw.WriteElementString("vISSQN", objISSQNRow.vISSQN);
                            xml_tw.WriteElementString("cMunFG", objISSQNRow.cMunFG);
                            xml_tw.WriteElementString("cListServ", objISSQNRow.cListServ);
                            if (Convert.ToDecimal(objISSQNRow.vDeducao) > 0.0M)
                            {
                                xml_tw.WriteElementString("vDeducao", objISSQNRow.vDeducao);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vOutro) > 0.0M)
                            {
                                xml_tw.WriteElementString("vOutro", objISSQNRow.vOutro);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vDescIncond) > 0.0M)
                            {
                                xml_tw.WriteElementString("vDescIncond", objISSQNRow.vDescIncond);
                            }
                            if (Convert.ToDecimal(objISSQNRow.vISSRet) > 0.0M)
                            {
                                xml_tw.WriteElementString("vISSRet", objISSQNRow.vISSRet);
                            }
                            xml_tw.WriteElementString("indISS", objISSQNRow.indISS);
                            // cServico, cMun, cPais and nProcesso are text fields tested for
                            // blank, not for zero, so a code of "0" is still written.
                            if (!String.IsNullOrWhiteSpace(objISSQNRow.cServico))
                            {
                                xml_tw.WriteElementString("cServico", objISSQNRow.cServico);
                            }
                            if (!String.IsNullOrWhiteSpace(objISSQNRow.cMun))
                            {
                                xml_tw.WriteElementString("cMun", objISSQNRow.cMun);
                            }
                            if (!String.IsNullOrWhiteSpace(objISSQNRow.cPais))
                            {
                                xml_tw.WriteElementString("cPais", objISSQNRow.cPais);
                            }
                            if (!String.IsNullOrWhiteSpace(objISSQNRow.nProcesso))
                            {
                                xml_tw.WriteElementString("nProcesso", objISSQNRow.nProcesso);
                            }
                            // indISS and indIncentivo are always written. The deduction, discount
                            // and retention values before them appear only when positive.
                            xml_tw.WriteElementString("indIncentivo", objISSQNRow.indIncentivo);
                            // Closes ISSQN. indIncentivo is always its last child.
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - ISSQN
                        //StartElement - PIS----------------
                        foreach (pl_008h2.NewDataSet.PISRow objPISRow in objimpostoRow.GetPISRows())
                        {
                            // Each PIS row opens one PIS element. Its four subgroup loops always
                            // run in the order PISAliq, PISQtde, PISNT, PISOutr, and only those
                            // with child rows produce output.
                            xml_tw.WriteStartElement("PIS");
                            //StartElement - PISAliq--------
                            foreach (pl_008h2.NewDataSet.PISAliqRow objPISAliqRow in objPISRow.GetPISAliqRows())
                            {
                                // PISAliq writes CST, vBC, pPIS and vPIS unconditionally.
                                xml_tw.WriteStartElement("PISAliq");
                                xml_tw.WriteElementString("CST", objPISAliqRow.CST);
                                xml_tw.WriteElementString("vBC", objPISAliqRow.vBC);
                                xml_tw.WriteElementString("pPIS", objPISAliqRow.pPIS);
                                xml_tw.WriteElementString("vPIS", objPISAliqRow.vPIS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - PISAliq----------
                            //StartElement - PISQtde
                            foreach (pl_008h2.NewDataSet.PISQtdeRow objPISQtdeRow in objPISRow.GetPISQtdeRows())
                            {
                                // PISQtde writes CST, qBCProd, vAliqProd and vPIS unconditionally.
                                xml_tw.WriteStartElement("PISQtde");
                                xml_tw.WriteElementString("CST", objPISQtdeRow.CST);
                                xml_tw.WriteElementString("qBCProd", objPISQtdeRow.qBCProd);
                                xml_tw.WriteElementString("vAliqProd", objPISQtdeRow.vAliqProd);
                                xml_tw.WriteElementString("vPIS", objPISQtdeRow.vPIS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - PISQtde
                            //StartElement - PISNT
                            foreach (pl_008h2.NewDataSet.PISNTRow objPISNTRow in objPISRow.GetPISNTRows())
                            {
                                // PISNT holds only CST.
                                xml_tw.WriteStartElement("PISNT");
                                xml_tw.WriteElementString("CST", objPISNTRow.CST);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - PISNT
                            //StartElement - PISOutr---
                            foreach (pl_008h2.NewDataSet.PISOutrRow objPISOutrRow in objPISRow.GetPISOutrRows())
                            {
                                xml_tw.WriteStartElement("PISOutr");
                                xml_tw.WriteElementString("CST", objPISOutrRow.CST);
                                // Only one calculation form is written. A positive qBCProd selects
                                // the quantity form (qBCProd, vAliqProd); anything else selects
                                // the value form (vBC, pPIS). With qBCProd "10" the output has
                                // qBCProd and vAliqProd. With "0" it has vBC and pPIS, even if vBC
                                // is also zero. vPIS follows in both cases.
                                if (Convert.ToDecimal(objPISOutrRow.qBCProd) > 0.0M)
                                {
                                    xml_tw.WriteElementString("qBCProd", objPISOutrRow.qBCProd);
                                    xml_tw.WriteElementString("vAliqProd", objPISOutrRow.vAliqProd);
                                }
                                else
                                {
                                    xml_tw.WriteElementString("vBC", objPISOutrRow.vBC);
                                    xml_tw.WriteElementString("pPIS", objPISOutrRow.pPIS);
                                }
                                // vPIS is written after whichever pair was chosen, so it is the
                                // last child of PISOutr in both forms.
                                xml_tw.WriteElementString("vPIS", objPISOutrRow.vPIS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - PISOutr-----
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - PIS------------------
                        //StartElement - PISST--
                        foreach (pl_008h2.NewDataSet.PISSTRow objPISSTRow in objimpostoRow.GetPISSTRows())
                        {
                            xml_tw.WriteStartElement("PISST");
                            // Each PISST field is tested on its own, unlike the paired choice in
                            // PISOutr. If all four are zero, PISST holds only vPIS. If all four
                            // are positive, both the value pair and the quantity pair are written.
                            if (Convert.ToDecimal(objPISSTRow.vBC) > 0.0M)
                            {
                                xml_tw.WriteElementString("vBC", objPISSTRow.vBC);
                            }
                            if (Convert.ToDecimal(objPISSTRow.pPIS) > 0.0M)
                            {
                                xml_tw.WriteElementString("pPIS", objPISSTRow.pPIS);
                            }
                            if (Convert.ToDecimal(objPISSTRow.qBCProd) > 0.0M)
                            {
                                xml_tw.WriteElementString("qBCProd", objPISSTRow.qBCProd);
                            }
                            if (Convert.ToDecimal(objPISSTRow.vAliqProd) > 0.0M)
                            {
                                xml_tw.WriteElementString("vAliqProd", objPISSTRow.vAliqProd);
                            }
                            xml_tw.WriteElementString("vPIS", objPISSTRow.vPIS);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - PISST----
                        //StartElement - COFINS-
                        foreach (pl_008h2.NewDataSet.COFINSRow objCOFINSRow in objimpostoRow.GetCOFINSRows())
                        {
                            // COFINS mirrors PIS, with the subgroups COFINSAliq, COFINSQtde,
                            // COFINSNT and COFINSOutr in that order. Each one is written only when
                            // child rows exist.
                            xml_tw.WriteStartElement("COFINS");
                            //StartElement - COFINSAliq
                            foreach (pl_008h2.NewDataSet.COFINSAliqRow objCOFINSAliqRow in objCOFINSRow.GetCOFINSAliqRows())
                            {
                                // COFINSAliq writes all four fields unconditionally.
                                xml_tw.WriteStartElement("COFINSAliq");
                                xml_tw.WriteElementString("CST", objCOFINSAliqRow.CST);
                                xml_tw.WriteElementString("vBC", objCOFINSAliqRow.vBC);
                                xml_tw.WriteElementString("pCOFINS", objCOFINSAliqRow.pCOFINS);
                                xml_tw.WriteElementString("vCOFINS", objCOFINSAliqRow.vCOFINS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - COFINSAliq
                            //StartElement - COFINSQtde
                            foreach (pl_008h2.NewDataSet.COFINSQtdeRow objCOFINSQtdeRow in objCOFINSRow.GetCOFINSQtdeRows())
                            {
                                // COFINSQtde writes all four fields unconditionally.
                                xml_tw.WriteStartElement("COFINSQtde");
                                xml_tw.WriteElementString("CST", objCOFINSQtdeRow.CST);
                                xml_tw.WriteElementString("qBCProd", objCOFINSQtdeRow.qBCProd);
                                xml_tw.WriteElementString("vAliqProd", objCOFINSQtdeRow.vAliqProd);
                                xml_tw.WriteElementString("vCOFINS", objCOFINSQtdeRow.vCOFINS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - COFINSQtde
                            //StartElement - COFINSNT
                            foreach (pl_008h2.NewDataSet.COFINSNTRow objCOFINSNTRow in objCOFINSRow.GetCOFINSNTRows())
                            {
                                // COFINSNT holds only CST.
                                xml_tw.WriteStartElement("COFINSNT");
                                xml_tw.WriteElementString("CST", objCOFINSNTRow.CST);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - COFINSNT
                            //StartElement - COFINSOutr
                            foreach (pl_008h2.NewDataSet.COFINSOutrRow objCOFINSOutrRow in objCOFINSRow.GetCOFINSOutrRows())
                            {
                                xml_tw.WriteStartElement("COFINSOutr");
                                xml_tw.WriteElementString("CST", objCOFINSOutrRow.CST);
                                // Same choice as PISOutr. A positive qBCProd gives qBCProd and
                                // vAliqProd; otherwise vBC and pCOFINS are written. vCOFINS always
                                // follows.
                                if (Convert.ToDecimal(objCOFINSOutrRow.qBCProd) > 0.0M)
                                {
                                    xml_tw.WriteElementString("qBCProd", objCOFINSOutrRow.qBCProd);
                                    xml_tw.WriteElementString("vAliqProd", objCOFINSOutrRow.vAliqProd);
                                }
                                else
                                {
                                    xml_tw.WriteElementString("vBC", objCOFINSOutrRow.vBC);
                                    xml_tw.WriteElementString("pCOFINS", objCOFINSOutrRow.pCOFINS);
                                }
                                xml_tw.WriteElementString("vCOFINS", objCOFINSOutrRow.vCOFINS);
                                xml_tw.WriteEndElement();
                            }
                            //EndElement - COFINSOutr
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - COFINS---
                        //StartElement - COFINSST
                        foreach (pl_008h2.NewDataSet.COFINSSTRow objCOFINSSTRow in objimpostoRow.GetCOFINSSTRows())
                        {
                            xml_tw.WriteStartElement("COFINSST");
                            // Each field is tested on its own, as in PISST. vCOFINS is always
                            // written.
                            if (Convert.ToDecimal(objCOFINSSTRow.vBC) > 0.0M)
                            {
                                xml_tw.WriteElementString("vBC", objCOFINSSTRow.vBC);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.pCOFINS) > 0.0M)
                            {
                                xml_tw.WriteElementString("pCOFINS", objCOFINSSTRow.pCOFINS);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.qBCProd) > 0.0M)
                            {
                                xml_tw.WriteElementString("qBCProd", objCOFINSSTRow.qBCProd);
                            }
                            if (Convert.ToDecimal(objCOFINSSTRow.vAliqProd) > 0.0M)
                            {
                                xml_tw.WriteElementString("vAliqProd", objCOFINSSTRow.vAliqProd);
                            }
                            xml_tw.WriteElementString("vCOFINS", objCOFINSSTRow.vCOFINS);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - COFINSST

                        //StartElement - ICMSUFDest
                        foreach (pl_008h2.NewDataSet.ICMSUFDestRow objICMSUFDestRow in objimpostoRow.GetICMSUFDestRows())
                        {
                            // ICMSUFDest writes all eight values unconditionally. At the total
                            // level, vFCPUFDest, vICMSUFDest and vICMSUFRemet depend on a positive
                            // vICMSUFDest. An item with vICMSUFDest "0" therefore still shows
                            // these tags here, while the total may leave all three out.
                            xml_tw.WriteStartElement("ICMSUFDest");
                            xml_tw.WriteElementString("vBCUFDest", objICMSUFDestRow.vBCUFDest);
                            xml_tw.WriteElementString("pFCPUFDest", objICMSUFDestRow.pFCPUFDest);
                            xml_tw.WriteElementString("pICMSUFDest", objICMSUFDestRow.pICMSUFDest);
                            xml_tw.WriteElementString("pICMSInter", objICMSUFDestRow.pICMSInter);
                            xml_tw.WriteElementString("pICMSInterPart", objICMSUFDestRow.pICMSInterPart);
                            xml_tw.WriteElementString("vFCPUFDest", objICMSUFDestRow.vFCPUFDest);
                            xml_tw.WriteElementString("vICMSUFDest", objICMSUFDestRow.vICMSUFDest);
                            xml_tw.WriteElementString("vICMSUFRemet", objICMSUFDestRow.vICMSUFRemet);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - ICMSUFDest
                        xml_tw.WriteEndElement();
                    }
                    // infAdProd closes the det element, written after imposto.
                    if (!String.IsNullOrWhiteSpace(objDetRow.infAdProd))
                    {
                        xml_tw.WriteElementString("infAdProd", objDetRow.infAdProd);
                    }
                    // Closes det, so infAdProd, when written, is the last child of det.
                    xml_tw.WriteEndElement();
                }
                //EndElement - det----------------------------

                //StartElement - total-----------------------
                xml_tw.WriteStartElement("total");
                //StartElement - ICMSTot
                foreach (pl_008h2.NewDataSet.ICMSTotRow objICMSTotRow in objInfNFe_Row.GettotalRows()[0].GetICMSTotRows())
                {
                    // Only the first total row is read, through GettotalRows()[0], which throws
                    // when no total row exists. Every ICMSTot row under it is written as stored.
                    // None of these values is recomputed from the det elements, so totals that
                    // differ from the item sums pass through unchanged.
                    xml_tw.WriteStartElement("ICMSTot");
                    xml_tw.WriteElementString("vBC", objICMSTotRow.vBC);
                    xml_tw.WriteElementString("vICMS", objICMSTotRow.vICMS);
                    // At the total level vICMSDeson is always written, even as zero. At item level
                    // it appears only when positive.
                    xml_tw.WriteElementString("vICMSDeson", objICMSTotRow.vICMSDeson);
                    // All three interstate-share totals are gated on vICMSUFDest alone. With
                    // vICMSUFDest "0" and vFCPUFDest "5.00", none of the three is written. With
                    // vICMSUFDest positive, all three are written, including any zero among them.
                    if (Convert.ToDecimal(objICMSTotRow.vICMSUFDest) > 0.0M)
                    {
                        xml_tw.WriteElementString("vFCPUFDest", objICMSTotRow.vFCPUFDest);
                        xml_tw.WriteElementString("vICMSUFDest", objICMSTotRow.vICMSUFDest);
                        xml_tw.WriteElementString("vICMSUFRemet", objICMSTotRow.vICMSUFRemet);
                    }
                    // vBCST through vNF are always written in the order shown, zeros included.
                    xml_tw.WriteElementString("vBCST", objICMSTotRow.vBCST);
                    xml_tw.WriteElementString("vST", objICMSTotRow.vST);
                    xml_tw.WriteElementString("vProd", objICMSTotRow.vProd);
                    xml_tw.WriteElementString("vFrete", objICMSTotRow.vFrete);
                    xml_tw.WriteElementString("vSeg", objICMSTotRow.vSeg);
                    xml_tw.WriteElementString("vDesc", objICMSTotRow.vDesc);
                    xml_tw.WriteElementString("vII", objICMSTotRow.vII);
                    xml_tw.WriteElementString("vIPI", objICMSTotRow.vIPI);
                    xml_tw.WriteElementString("vPIS", objICMSTotRow.vPIS);
                    xml_tw.WriteElementString("vCOFINS", objICMSTotRow.vCOFINS);
                    xml_tw.WriteElementString("vOutro", objICMSTotRow.vOutro);
                    xml_tw.WriteElementString("vNF", objICMSTotRow.vNF);
                    // The document-level vTotTrib appears only when positive. vNF and the other
                    // totals above are always written.
                    if (Convert.ToDecimal(objICMSTotRow.vTotTrib) > 0.0M)
                    {
                        xml_tw.WriteElementString("vTotTrib", objICMSTotRow.vTotTrib);
                    }
                    // Closes ICMSTot. ISSQNtot and retTrib follow as its siblings inside total.
                    xml_tw.WriteEndElement();
                    //EndElement - ICMSTot
                }
                //EndElement - ICMSTot
                //StartElement - ISSQNtot
                foreach (pl_008h2.NewDataSet.ISSQNtotRow objISSQNtotRow in objInfNFe_Row.GettotalRows()[0].GetISSQNtotRows())
                {
                    // Each ISSQNtot value is optional on its own. With every amount zero and
                    // cRegTrib blank, the element holds only dCompet.
                    xml_tw.WriteStartElement("ISSQNtot");
                    if (Convert.ToDecimal(objISSQNtotRow.vServ) > 0.0M)
                    {
                        xml_tw.WriteElementString("vServ", objISSQNtotRow.vServ);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vBC) > 0.0M)
                    {
                        xml_tw.WriteElementString("vBC", objISSQNtotRow.vBC);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vISS) > 0.0M)
                    {
                        xml_tw.WriteElementString("vISS", objISSQNtotRow.vISS);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vPIS) > 0.0M)
                    {
                        xml_tw.WriteElementString("vPIS", objISSQNtotRow.vPIS);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vCOFINS) > 0.0M)
                    {
                        xml_tw.WriteElementString("vCOFINS", objISSQNtotRow.vCOFINS);
                    }
                    // dCompet is always written. The ISSQNtot values around it appear only when
                    // positive.
                    xml_tw.WriteElementString("dCompet", objISSQNtotRow.dCompet);
                    if (Convert.ToDecimal(objISSQNtotRow.vDeducao) > 0.0M)
                    {
                        xml_tw.WriteElementString("vDeducao", objISSQNtotRow.vDeducao);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vOutro) > 0.0M)
                    {
                        xml_tw.WriteElementString("vOutro", objISSQNtotRow.vOutro);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vDescIncond) > 0.0M)
                    {
                        xml_tw.WriteElementString("vDescIncond", objISSQNtotRow.vDescIncond);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vDescCond) > 0.0M)
                    {
                        xml_tw.WriteElementString("vDescCond", objISSQNtotRow.vDescCond);
                    }
                    if (Convert.ToDecimal(objISSQNtotRow.vISSRet) > 0.0M)
                    {
                        xml_tw.WriteElementString("vISSRet", objISSQNtotRow.vISSRet);
                    }
                    // cRegTrib is written only when non-blank.
                    if (!String.IsNullOrWhiteSpace(objISSQNtotRow.cRegTrib))
                    {
                        xml_tw.WriteElementString("cRegTrib", objISSQNtotRow.cRegTrib);
                    }
                    // Closes ISSQNtot, whose last possible child is cRegTrib.
                    xml_tw.WriteEndElement();
                }
                //EndElement - ISSQNtot
                //StartElement retTrib
                foreach (pl_008h2.NewDataSet.retTribRow objretTribRow in objInfNFe_Row.GettotalRows()[0].GetretTribRows())
                {
                    xml_tw.WriteStartElement("retTrib");
                    // Every retTrib field is optional. If all are zero, retTrib is written with no
                    // children.
                    if (Convert.ToDecimal(objretTribRow.vRetPIS) > 0.0M)
                    {
                        xml_tw.WriteElementString("vRetPIS", objretTribRow.vRetPIS);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetCOFINS) > 0.0M)
                    {
                        xml_tw.WriteElementString("vRetCOFINS", objretTribRow.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetCSLL) > 0.0M)
                    {
                        xml_tw.WriteElementString("vRetCSLL", objretTribRow.vRetCSLL);
                    }
                    if (Convert.ToDecimal(objretTribRow.vBCIRRF) > 0.0M)
                    {
                        xml_tw.WriteElementString("vBCIRRF", objretTribRow.vBCIRRF);
                    }
                    if (Convert.ToDecimal(objretTribRow.vIRRF) > 0.0M)
                    {
                        xml_tw.WriteElementString("vIRRF", objretTribRow.vIRRF);
                    }
                    if (Convert.ToDecimal(objretTribRow.vBCRetPrev) > 0.0M)
                    {
                        xml_tw.WriteElementString("vBCRetPrev", objretTribRow.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(objretTribRow.vRetPrev) > 0.0M)
                    {
                        xml_tw.WriteElementString("vRetPrev", objretTribRow.vRetPrev);
                    }
                    xml_tw.WriteEndElement();
                }
                //EndElement - retTrib
                xml_tw.WriteEndElement();
                //EndElement - total--------------------------

                //StartElement - transp----------------------
                foreach (pl_008h2.NewDataSet.transpRow objtranspRow in objInfNFe_Row.GettranspRows())
                {
                    // Each transp row opens one transp element, written after total.
                    xml_tw.WriteStartElement("transp");
                    // modFrete is the only field of transp that is always written.
                    xml_tw.WriteElementString("modFrete", objtranspRow.modFrete);
                    //StartElement - transporta
                    foreach (pl_008h2.NewDataSet.transportaRow objtransportaRow in objInfNFe_Row.GettranspRows()[0].GettransportaRows())
                    {
                        // transporta uses the whitespace-aware test for CNPJ, so a CNPJ made only
                        // of spaces falls through to CPF. emit, retirada, entrega and autXML
                        // instead compare against String.Empty.
                        xml_tw.WriteStartElement("transporta");
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.CNPJ))
                        {
                            xml_tw.WriteElementString("CNPJ", objtransportaRow.CNPJ);
                        }
                        else if (!String.IsNullOrWhiteSpace(objtransportaRow.CPF))
                        {
                            xml_tw.WriteElementString("CPF", objtransportaRow.CPF);
                        }
                        // Every transporta field after the identifier is optional. A row with
                        // every field blank writes an empty transporta element.
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.xNome))
                        {
                            xml_tw.WriteElementString("xNome", objtransportaRow.xNome);
                        }
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.IE))
                        {
                            xml_tw.WriteElementString("IE", objtransportaRow.IE);
                        }
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.xEnder))
                        {
                            xml_tw.WriteElementString("xEnder", objtransportaRow.xEnder);
                        }
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.xMun))
                        {
                            xml_tw.WriteElementString("xMun", objtransportaRow.xMun);
                        }
                        if (!String.IsNullOrWhiteSpace(objtransportaRow.UF))
                        {
                            xml_tw.WriteElementString("UF", objtransportaRow.UF);
                        }
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - transporta
                    //StartElement - retTransp
                    foreach (pl_008h2.NewDataSet.retTranspRow objretTranspRow in objInfNFe_Row.GettranspRows()[0].GetretTranspRows())
                    {
                        xml_tw.WriteStartElement("retTransp");
                        // Every retTransp field is optional. Amounts need a positive value; CFOP
                        // and cMunFG need a non-blank one.
                        if (Convert.ToDecimal(objretTranspRow.vServ) > 0.0M)
                        {
                            xml_tw.WriteElementString("vServ", objretTranspRow.vServ);
                        }
                        if (Convert.ToDecimal(objretTranspRow.vBCRet) > 0.0M)
                        {
                            xml_tw.WriteElementString("vBCRet", objretTranspRow.vBCRet);
                        }
                        if (Convert.ToDecimal(objretTranspRow.pICMSRet) > 0.0M)
                        {
                            xml_tw.WriteElementString("pICMSRet", objretTranspRow.pICMSRet);
                        }
                        if (Convert.ToDecimal(objretTranspRow.vICMSRet) > 0.0M)
                        {
                            xml_tw.WriteElementString("vICMSRet", objretTranspRow.vICMSRet);
                        }
                        if (!String.IsNullOrWhiteSpace(objretTranspRow.CFOP))
                        {
                            xml_tw.WriteElementString("CFOP", objretTranspRow.CFOP);
                        }
                        if (!String.IsNullOrWhiteSpace(objretTranspRow.cMunFG))
                        {
                            xml_tw.WriteElementString("cMunFG", objretTranspRow.cMunFG);
                        }
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - retTransp
                    //StartElement - veicTransp--
                    foreach (pl_008h2.NewDataSet.veicTranspRow objveicTranspRow in objInfNFe_Row.GettranspRows()[0].GetveicTranspRows())
                    {
                        xml_tw.WriteStartElement("veicTransp");
                        // placa and UF are always written; RNTC is optional.
                        xml_tw.WriteElementString("placa", objveicTranspRow.placa);
                        xml_tw.WriteElementString("UF", objveicTranspRow.UF);
                        if (!String.IsNullOrWhiteSpace(objveicTranspRow.RNTC))
                        {
                            xml_tw.WriteElementString("RNTC", objveicTranspRow.RNTC);
                        }
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - veicTransp
                    //StartElement - reboque----
                    foreach (pl_008h2.NewDataSet.reboqueRow objreboqueRow in objInfNFe_Row.GettranspRows()[0].GetreboqueRows())
                    {
                        // reboque follows the veicTransp layout: placa and UF are always written,
                        // and RNTC is optional.
                        xml_tw.WriteStartElement("reboque");
                        xml_tw.WriteElementString("placa", objreboqueRow.placa);
                        xml_tw.WriteElementString("UF", objreboqueRow.UF);
                        if (!String.IsNullOrWhiteSpace(objreboqueRow.RNTC))
                        {
                            xml_tw.WriteElementString("RNTC", objreboqueRow.RNTC);
                        }
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - reboque
                    if (!String.IsNullOrWhiteSpace(objtranspRow.vagao))
                    {
                        // vagao and balsa are optional text fields, written after reboque and
                        // before vol.
                        xml_tw.WriteElementString("vagao", objtranspRow.vagao);
                    }
                    if (!String.IsNullOrWhiteSpace(objtranspRow.balsa))
                    {
                        xml_tw.WriteElementString("balsa", objtranspRow.balsa);
                    }
                    //StartElement - vol
                    foreach (pl_008h2.NewDataSet.volRow objvolRow in objInfNFe_Row.GettranspRows()[0].GetvolRows())
                    {
                        xml_tw.WriteStartElement("vol");
                        // Every vol field is optional, so a vol row with nothing positive or
                        // filled writes an empty vol element.
                        if (Convert.ToDecimal(objvolRow.qVol) > 0.0M)
                        {
                            xml_tw.WriteElementString("qVol", objvolRow.qVol);
                        }
                        if (!String.IsNullOrWhiteSpace(objvolRow.esp))
                        {
                            xml_tw.WriteElementString("esp", objvolRow.esp);
                        }
                        if (!String.IsNullOrWhiteSpace(objvolRow.marca))
                        {
                            xml_tw.WriteElementString("marca", objvolRow.marca);
                        }
                        if (!String.IsNullOrWhiteSpace(objvolRow.nVol))
                        {
                            xml_tw.WriteElementString("nVol", objvolRow.nVol);
                        }
                        if (Convert.ToDecimal(objvolRow.pesoL) > 0.0M)
                        {
                            xml_tw.WriteElementString("pesoL", objvolRow.pesoL);
                        }
                        if (Convert.ToDecimal(objvolRow.pesoB) > 0.0M)
                        {
                            xml_tw.WriteElementString("pesoB", objvolRow.pesoB);
                        }
                        //StartElement - lacres
                        foreach (pl_008h2.NewDataSet.lacresRow objlacresRow in objvolRow.GetlacresRows())
                        {
                            // Each lacres row writes one seal number, nested inside its vol.
                            xml_tw.WriteStartElement("lacres");
                            // nLacre is written with no blank test.
                            xml_tw.WriteElementString("nLacre", objlacresRow.nLacre);
                            xml_tw.WriteEndElement();
                        }
                        //EndElement - lacres
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - vol
                    xml_tw.WriteEndElement();
                }
                //EndElement - transp
                //StartElement - cobr------------------------
                foreach (pl_008h2.NewDataSet.cobrRow objcobrRow in objInfNFe_Row.GetcobrRows())
                {
                    // cobr is written for every cobr row, even one with no fat or dup children,
                    // which gives an empty cobr element.
                    xml_tw.WriteStartElement("cobr");
                    //StartElement - fat
                    foreach (pl_008h2.NewDataSet.fatRow objfatRow in objcobrRow.GetfatRows())
                    {
                        xml_tw.WriteStartElement("fat");

                        // All fat fields are optional. A zero vLiq or vDesc is left out rather
                        // than written as 0.
                        if (!String.IsNullOrWhiteSpace(objfatRow.nFat))
                        {
                            xml_tw.WriteElementString("nFat", objfatRow.nFat);
                        }
                        if (Convert.ToDecimal(objfatRow.vOrig) > 0.0M)
                        {
                            xml_tw.WriteElementString("vOrig", objfatRow.vOrig);
                        }
                        if (Convert.ToDecimal(objfatRow.vDesc) > 0.0M)
                        {
                            xml_tw.WriteElementString("vDesc", objfatRow.vDesc);
                        }
                        if (Convert.ToDecimal(objfatRow.vLiq) > 0.0M)
                        {
                            xml_tw.WriteElementString("vLiq", objfatRow.vLiq);
                        }

                        // Closes fat. Any dup elements follow it inside the same cobr.
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - fat

                    //StartElement - dup
                    foreach (pl_008h2.NewDataSet.dupRow objdupRow in objcobrRow.GetdupRows())
                    {
                        // Each dup row becomes its own dup element, after the fat elements of the
                        // same cobr.
                        xml_tw.WriteStartElement("dup");

                        if (!String.IsNullOrWhiteSpace(objdupRow.nDup))
                        {
                            xml_tw.WriteElementString("nDup", objdupRow.nDup);
                        }
                        if (!String.IsNullOrWhiteSpace(objdupRow.dVenc))
                        {
                            xml_tw.WriteElementString("dVenc", objdupRow.dVenc);
                        }
                        // vDup is always written. nDup and dVenc appear only when non-blank.
                        xml_tw.WriteElementString("vDup", objdupRow.vDup);

                        xml_tw.WriteEndElement();
                    }
                    //EndElement - dup

                    xml_tw.WriteEndElement();
                }
                //EndElement - cobr
                //StartElement - pag-------------------------
                foreach (pl_008h2.NewDataSet.pagRow objpagRow in objInfNFe_Row.GetpagRows())
                {
                    xml_tw.WriteStartElement("pag");
                    // tPag and vPag are always written, one pag element per row.
                    xml_tw.WriteElementString("tPag", objpagRow.tPag);
                    // vPag is copied as stored. Nothing here checks the sum of the pag values
                    // against vNF.
                    xml_tw.WriteElementString("vPag", objpagRow.vPag);
                    xml_tw.WriteEndElement();
                }
                //EndElement - pag
                //StartElement - infAdic---------------------
                foreach (pl_008h2.NewDataSet.infAdicRow objinfAdicRow in objInfNFe_Row.GetinfAdicRows())
                {
                    xml_tw.WriteStartElement("infAdic");
                    // infAdFisco and infCpl are each optional, so an infAdic row with both blank
                    // and no obsCont writes an empty element.
                    if (!String.IsNullOrWhiteSpace(objinfAdicRow.infAdFisco))
                    {
                        xml_tw.WriteElementString("infAdFisco", objinfAdicRow.infAdFisco);
                    }
                    if (!String.IsNullOrWhiteSpace(objinfAdicRow.infCpl))
                    {
                        xml_tw.WriteElementString("infCpl", objinfAdicRow.infCpl);
                    }
                    //StartElement - obsCont
                    foreach (pl_008h2.NewDataSet.obsContRow objobsContRow in objinfAdicRow.GetobsContRows())
                    {
                        xml_tw.WriteStartElement("obsCont");
                        // xCampo and xTexto are each optional.
                        if (!String.IsNullOrWhiteSpace(objobsContRow.xCampo))
                        {
                            xml_tw.WriteElementString("xCampo", objobsContRow.xCampo);
                        }
                        if (!String.IsNullOrWhiteSpace(objobsContRow.xTexto))
                        {
                            xml_tw.WriteElementString("xTexto", objobsContRow.xTexto);
                        }
                        xml_tw.WriteEndElement();
                    }
                    //EndElement - obsCont
                    xml_tw.WriteEndElement();
                }
                //EndElement - infAdic
                //StartElement - exporta---------------------
                foreach (pl_008h2.NewDataSet.exportaRow objexportaRow in objInfNFe_Row.GetexportaRows())
                {
                    xml_tw.WriteStartElement("exporta");
                    // UFSaidaPais and xLocExporta are always written; xLocDespacho is optional.
                    xml_tw.WriteElementString("UFSaidaPais", objexportaRow.UFSaidaPais);
                    xml_tw.WriteElementString("xLocExporta", objexportaRow.xLocExporta);
                    if (!String.IsNullOrWhiteSpace(objexportaRow.xLocDespacho))
                    {
                        xml_tw.WriteElementString("xLocDespacho", objexportaRow.xLocDespacho);
                    }
                    xml_tw.WriteEndElement();
                }
                //EndElement - exporta
                //StartElement - compra
                foreach (pl_008h2.NewDataSet.compraRow objcompraRow in objInfNFe_Row.GetcompraRows())
                {

                    // Every compra field is optional. A row with all three blank writes an empty
                    // compra element.
                    xml_tw.WriteStartElement("compra");
                    if (!String.IsNullOrWhiteSpace(objcompraRow.xNEmp))
                    {
                        xml_tw.WriteElementString("xNEmp", objcompraRow.xNEmp);
                    }
                    if (!String.IsNullOrWhiteSpace(objcompraRow.xPed))
                    {
                        xml_tw.WriteElementString("xPed", objcompraRow.xPed);
                    }
                    if (!String.IsNullOrWhiteSpace(objcompraRow.xCont))
                    {
                        xml_tw.WriteElementString("xCont", objcompraRow.xCont);
                    }
                    // Closes compra, the last group written inside infNFe.
                    xml_tw.WriteEndElement();
                }
                //EndElement - compra
                xml_tw.WriteEndElement();
            }

            //EndElement - infNFe-----------------------------------------------------------------------------------------

            //Close NFe
            xml_tw.WriteFullEndElement();

            }
            catch
            {
                // Closing first releases the writer's handle on the file, so File.Delete does not
                // find the file still held open by this writer.
                xml_tw.Close();
                // Removes the partial file. If the delete itself throws, that new exception
                // propagates in place of the original one and the partial file stays on disk.
                System.IO.File.Delete(sFile_Path);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the failing read or write rather than this catch block.
                throw;
            }
            //Close tags and file
            xml_tw.Close();

            xml_tw = null;

            return true;
        }
    }
}
