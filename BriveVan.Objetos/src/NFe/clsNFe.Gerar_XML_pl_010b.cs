/*
 * Turns a typed DataSet of electronic invoices into one XML file on disk. A single NFe root holds
 * one infNFe element for each dataset row. One method walks the row tree through the typed
 * relation getters: it opens an element, writes its children in a fixed order and closes it, so
 * the tag order in the file is the order of the calls. Optional tags each have their own test
 * (text present, nonempty, or above zero after Convert.ToDecimal), while unguarded tags are
 * written even when empty. The only shared state is the XmlTextWriter, whose open-element stack
 * every start/end pair must keep balanced, and any exception deletes the partial file and is
 * passed on to the caller.
 */
using Microsoft.Data.SqlClient;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Linq;
using System;
using System.Net.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20;
using CALTARIX.Bancario.Std; //cnab
using CALTARIX.NFe.Schemas.Std;
using System.Xml.XPath;


namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Writes every infNFe row of objNFe_Dataset into one XML file at sFile_Path. Optional tags
        /// are left out when their value is blank, or when it is zero or negative, so one routine
        /// serves very different invoices. The rows read through GetideRows()[0], GetemitRows()[0],
        /// GetenderEmitRows()[0] and GettotalRows()[0] must exist. If one is missing, an
        /// IndexOutOfRangeException ends the method while the file is still open and incomplete.
        /// The method returns true whenever it reaches the end, and any failure surfaces as an
        /// exception rather than as false. The dataset is passed by ref but is never reassigned
        /// here.
        /// </summary>
        public bool Gerar_XML_v400_pl_010b_NT2025_002_v1_20_XML(ref CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // XmlTextWriter creates the file or overwrites it. Encoding.UTF8 puts a byte-order
            // mark in front of the XML declaration.
            System.Xml.XmlTextWriter objWriter = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // Every write to the file runs inside this try. Any exception lands in the catch
            // below, which closes the writer, deletes the file and rethrows. That includes a
            // FormatException from a numeric test, an IndexOutOfRangeException from a missing
            // first row, and a getter that throws on DBNull outside the two local catches.
            try
            {
            // WriteStartDocument writes the XML declaration and has to come before the root
            // element, because XmlTextWriter refuses it once element content has been written.
            objWriter.WriteStartDocument();

            // Indentation only adds whitespace between tags. Element text is written exactly as
            // given.
            objWriter.Formatting = System.Xml.Formatting.Indented;
            // The NFe root is opened once, outside the row loop, so several infNFe rows all become
            // siblings under one NFe. It is closed only after the loop by WriteFullEndElement, so
            // every element opened below must be closed before that call.
            objWriter.WriteStartElement("NFe");
            // The namespace is declared as a plain xmlns attribute. Every element below is written
            // without a prefix, so all of them fall in this default namespace.
            objWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Each infNFe row is written in full before the next one starts. Child groups are
            // found through the typed relation getters, and a relation with no rows produces no
            // element, except for the groups read through index [0]: ide, emit, enderEmit and
            // total.
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infNFeRow rowNFe in objNFe_Dataset.infNFe)
            {
                // One infNFe element is opened per dataset row. versao and Id are copied as text.
                objWriter.WriteStartElement("infNFe");
                // versao and Id are attributes, so they must be written before the first child
                // element. Once ide has been started, XmlTextWriter throws
                // InvalidOperationException for any further attribute on infNFe.
                objWriter.WriteAttributeString("versao", rowNFe.versao.ToString());
                // Id is copied through ToString() with no check, so an empty value gives an empty
                // Id attribute rather than a missing one.
                objWriter.WriteAttributeString("Id", rowNFe.Id.ToString());

                // ide is the first child of infNFe. Every ide value calls GetideRows() again and
                // takes element [0], so only the first ide row is ever read, and an invoice with
                // no ide row throws at the first access.
                objWriter.WriteStartElement("ide");
                // cUF through dhEmi are written with no guard and in this order. Whatever
                // ToString() returns for each typed column becomes the tag text, so the dataset
                // has to hold the value already formatted as it should appear.
                objWriter.WriteElementString("cUF", rowNFe.GetideRows()[0].cUF.ToString());
                objWriter.WriteElementString("cNF", rowNFe.GetideRows()[0].cNF.ToString());
                objWriter.WriteElementString("natOp", rowNFe.GetideRows()[0].natOp.ToString());
                objWriter.WriteElementString("mod", rowNFe.GetideRows()[0].mod.ToString());
                objWriter.WriteElementString("serie", rowNFe.GetideRows()[0].serie.ToString());
                objWriter.WriteElementString("nNF", rowNFe.GetideRows()[0].nNF.ToString());
                // dhEmi is always written, even when empty, while dhSaiEnt right after it is
                // optional. WriteElementString with an empty string still writes the element with
                // no text, so only the guarded calls can drop a tag.
                objWriter.WriteElementString("dhEmi", rowNFe.GetideRows()[0].dhEmi.ToString());
                try
                {
                    // A typed DataSet getter throws when its column holds DBNull, and the empty
                    // catch turns that into "no dhSaiEnt tag". The argument is read before
                    // WriteElementString starts, so a throw never leaves a half-written element in
                    // the output.
                    if (rowNFe.GetideRows()[0].dhSaiEnt.ToString() != "")
                        objWriter.WriteElementString("dhSaiEnt", rowNFe.GetideRows()[0].dhSaiEnt.ToString());
                }
                catch { }

                // tpNF through finNFe are mandatory in this routine and sit between the optional
                // dhSaiEnt and the optional credit and debit type tags.
                objWriter.WriteElementString("tpNF", rowNFe.GetideRows()[0].tpNF.ToString());
                objWriter.WriteElementString("idDest", rowNFe.GetideRows()[0].idDest.ToString());
                objWriter.WriteElementString("cMunFG", rowNFe.GetideRows()[0].cMunFG.ToString());
                objWriter.WriteElementString("tpImp", rowNFe.GetideRows()[0].tpImp.ToString());
                objWriter.WriteElementString("tpEmis", rowNFe.GetideRows()[0].tpEmis.ToString());
                // cDV is copied as stored. It is not computed here from the other fields.
                objWriter.WriteElementString("cDV", rowNFe.GetideRows()[0].cDV.ToString());
                objWriter.WriteElementString("tpAmb", rowNFe.GetideRows()[0].tpAmb.ToString());
                // finNFe is written unguarded. Nothing in this method ties its value to the
                // tpNFCredito or tpNFDebito tests that follow.
                objWriter.WriteElementString("finNFe", rowNFe.GetideRows()[0].finNFe.ToString());

                // Text in tpNFCredito or tpNFDebito also sets flgDevol, which drops the classic
                // tax groups for every item.
                if (rowNFe.GetideRows()[0].tpNFCredito.ToString() != "")
                    objWriter.WriteElementString("tpNFCredito", rowNFe.GetideRows()[0].tpNFCredito.ToString());

                // tpNFDebito is tested separately from tpNFCredito, so both are written when both
                // hold text. Neither read has a local catch, so a getter that throws here reaches
                // the outer catch and the file is deleted.
                if (rowNFe.GetideRows()[0].tpNFDebito.ToString() != "")
                    objWriter.WriteElementString("tpNFDebito", rowNFe.GetideRows()[0].tpNFDebito.ToString());

                // indFinal, indPres, procEmi and verProc are always written, in this order, after
                // the optional credit and debit types.
                objWriter.WriteElementString("indFinal", rowNFe.GetideRows()[0].indFinal.ToString());
                objWriter.WriteElementString("indPres", rowNFe.GetideRows()[0].indPres.ToString());
                objWriter.WriteElementString("procEmi", rowNFe.GetideRows()[0].procEmi.ToString());
                objWriter.WriteElementString("verProc", rowNFe.GetideRows()[0].verProc.ToString());

                // dhCont and xJust are tested one at a time, so the code can write either one
                // without the other. The test is against the empty string only, so a value made of
                // spaces is still written.
                if (rowNFe.GetideRows()[0].dhCont.ToString() != "")
                    objWriter.WriteElementString("dhCont", rowNFe.GetideRows()[0].dhCont.ToString());

                // xJust is the last plain field of ide. The NFref and gPagAntecipado groups are
                // written after it.
                if (rowNFe.GetideRows()[0].xJust.ToString() != "")
                    objWriter.WriteElementString("xJust", rowNFe.GetideRows()[0].xJust.ToString());

                // NFref and gPagAntecipado are written before ide is closed, so both end up inside
                // ide.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow rowNFR in rowNFe.GetideRows()[0].GetNFrefRows())
                {
                    // One NFref element is opened for each NFref row of the first ide row. If a
                    // row has no key and no nested reference rows, an empty NFref element is still
                    // written.
                    objWriter.WriteStartElement("NFref");

                    // Only one of refNFe and refCTe is written, and refNFe wins when both have
                    // text. The outer test only guards the inner if/else and does not change which
                    // one is chosen.
                    if ((!string.IsNullOrWhiteSpace(rowNFR.refNFe) || (!string.IsNullOrWhiteSpace(rowNFR.refCTe))))
                    {
                        // This test matches the outer whitespace test, so reaching the else branch
                        // always means refCTe has text and refNFe does not.
                        if (!string.IsNullOrWhiteSpace(rowNFR.refNFe))
                        {
                            // refNFe is copied exactly as stored, including any spaces around it.
                            // The whitespace test only decides whether it is written.
                            objWriter.WriteElementString("refNFe", rowNFR.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowNFR.refCTe))
                        {
                            objWriter.WriteElementString("refCTe", rowNFR.refCTe);
                        }
                    }

                    // refNF, refNFP and refECF rows are written after the key, in that fixed
                    // order. Nothing limits one NFref row to a single kind, so a row with both a
                    // key and nested rows writes all of them inside the same NFref.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFRow rowRefNF in rowNFR.GetrefNFRows())
                    {
                        objWriter.WriteStartElement("refNF");
                        // cUF, AAMM, CNPJ, serie and nNF are copied with no checks, so a blank
                        // column gives an empty element rather than a missing one.
                        objWriter.WriteElementString("cUF", rowRefNF.cUF);
                        objWriter.WriteElementString("AAMM", rowRefNF.AAMM);
                        objWriter.WriteElementString("CNPJ", rowRefNF.CNPJ);
                        // mod is always the literal "01" for each refNF, whatever the row holds.
                        objWriter.WriteElementString("mod", "01");
                        objWriter.WriteElementString("serie", rowRefNF.serie);
                        objWriter.WriteElementString("nNF", rowRefNF.nNF);
                        objWriter.WriteEndElement();
                    }

                    // Each refNFP row becomes its own refNFP element, inside the same NFref and
                    // after every refNF.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFPRow rowRefNFP in rowNFR.GetrefNFPRows())
                    {
                        objWriter.WriteStartElement("refNFP");
                        // cUF and AAMM open each refNFP unconditionally. The producer identifier
                        // comes next.
                        objWriter.WriteElementString("cUF", rowRefNFP.cUF);
                        objWriter.WriteElementString("AAMM", rowRefNFP.AAMM);

                        // CPF takes precedence over CNPJ. When both are blank, neither is written
                        // and IE follows straight after AAMM.
                        if (!string.IsNullOrWhiteSpace(rowRefNFP.CPF))
                            objWriter.WriteElementString("CPF", rowRefNFP.CPF);
                        else if (!string.IsNullOrWhiteSpace(rowRefNFP.CNPJ))
                            objWriter.WriteElementString("CNPJ", rowRefNFP.CNPJ);

                        // IE, mod, serie and nNF follow with no guard. Unlike refNF, here mod is
                        // taken from the row.
                        objWriter.WriteElementString("IE", rowRefNFP.IE);
                        objWriter.WriteElementString("mod", rowRefNFP.mod);
                        objWriter.WriteElementString("serie", rowRefNFP.serie);
                        objWriter.WriteElementString("nNF", rowRefNFP.nNF);
                        objWriter.WriteEndElement();
                    }

                    // Each refECF row writes mod, nECF and nCOO as stored, with no tests, after
                    // all refNF and refNFP elements of the same NFref.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refECFRow rowRefECF in rowNFR.GetrefECFRows())
                    {
                        objWriter.WriteStartElement("refECF");
                        objWriter.WriteElementString("mod", rowRefECF.mod);
                        objWriter.WriteElementString("nECF", rowRefECF.nECF);
                        objWriter.WriteElementString("nCOO", rowRefECF.nCOO);
                        objWriter.WriteEndElement();
                    }

                    // Closes this NFref once all of its nested reference groups are done, so the
                    // next NFref row starts as a sibling inside ide.
                    objWriter.WriteEndElement();
                }

                // gPagAntecipado is written even when refNFe is blank, and it is then empty.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gPagAntecipadoRow rowPagAne in rowNFe.GetideRows()[0].GetgPagAntecipadoRows())
                {
                    // One gPagAntecipado is opened per row. ide is still open at this point, so
                    // each one is nested inside ide after all NFref elements.
                    objWriter.WriteStartElement("gPagAntecipado");

                    if (!string.IsNullOrWhiteSpace(rowPagAne.refNFe))
                    {
                        // refNFe is written as stored. The whitespace test only keeps a blank key
                        // out of the element.
                        objWriter.WriteElementString("refNFe", rowPagAne.refNFe);
                    }
                    objWriter.WriteEndElement();
                }
                // Closes ide. From here on every element is a sibling of ide under infNFe, and
                // emit comes directly after it.
                objWriter.WriteEndElement();

                // emit reads only the first emit row. If the invoice has no emit row, the first
                // [0] throws IndexOutOfRangeException and the outer catch deletes the file.
                objWriter.WriteStartElement("emit");
                // CNPJ takes precedence over CPF. The test compares with the empty string only, so
                // a CNPJ made of spaces still counts as present.
                if (rowNFe.GetemitRows()[0].CNPJ != string.Empty)
                    objWriter.WriteElementString("CNPJ", rowNFe.GetemitRows()[0].CNPJ);
                else if (rowNFe.GetemitRows()[0].CPF != "")
                    objWriter.WriteElementString("CPF", rowNFe.GetemitRows()[0].CPF);

                // xNome and xFant are always written, so an empty trade name still appears as an
                // empty xFant element.
                objWriter.WriteElementString("xNome", rowNFe.GetemitRows()[0].xNome);
                objWriter.WriteElementString("xFant", rowNFe.GetemitRows()[0].xFant);

                // enderEmit is read only from the first address row of the first emit row, and
                // that row must exist for the method to finish.
                objWriter.WriteStartElement("enderEmit");
                // xLgr and nro are unconditional. xCpl, which comes after them and before xBairro,
                // is the first optional address field.
                objWriter.WriteElementString("xLgr", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objWriter.WriteElementString("nro", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);

                if (!String.IsNullOrWhiteSpace(rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                    objWriter.WriteElementString("xCpl", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);

                // xBairro, cMun, xMun, UF and CEP are always written. cPais, xPais and fone after
                // them are each tested on their own, so cPais can appear without xPais and the
                // reverse.
                objWriter.WriteElementString("xBairro", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objWriter.WriteElementString("cMun", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objWriter.WriteElementString("xMun", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objWriter.WriteElementString("UF", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                objWriter.WriteElementString("CEP", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);

                if (!String.IsNullOrWhiteSpace(rowNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                    objWriter.WriteElementString("cPais", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);

                if (!String.IsNullOrWhiteSpace(rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                    objWriter.WriteElementString("xPais", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);

                if (!String.IsNullOrWhiteSpace(rowNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                    objWriter.WriteElementString("fone", rowNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);

                // Closes enderEmit before the emitter's registration fields, which are direct
                // children of emit.
                objWriter.WriteEndElement();

                // IE is written unguarded, so an empty IE column still produces an empty IE
                // element.
                objWriter.WriteElementString("IE", rowNFe.GetemitRows()[0].IE);

                // This follows the same pattern as dhSaiEnt. If reading IEST throws, the tag is
                // left out. The value is read before anything is written, so the document stays
                // well formed.
                try
                {  objWriter.WriteElementString("IEST", rowNFe.GetemitRows()[0].IEST); }
                catch { }

                // IM and CNAE are written as a pair, keyed on IM alone. A CNAE without an IM is
                // dropped.
                if (rowNFe.GetemitRows()[0].IM != string.Empty)
                {
                    // IM and CNAE are written together under the IM test. With IM holding text,
                    // CNAE is written even when it is empty.
                    objWriter.WriteElementString("IM", rowNFe.GetemitRows()[0].IM);
                    objWriter.WriteElementString("CNAE", rowNFe.GetemitRows()[0].CNAE);
                }
                // CRT is always the last child of emit and is copied as stored.
                objWriter.WriteElementString("CRT", rowNFe.GetemitRows()[0].CRT);
                // Closes emit. The optional dest group or the repeating groups follow directly.
                objWriter.WriteEndElement();


                // dest is optional. When the invoice has no dest row, the whole group is left out.
                if (rowNFe.GetdestRows().Count() > 0)
                {
                    // The dest element is opened only after the row-count test, so when there is
                    // no dest row, no partial element is written either.
                    objWriter.WriteStartElement("dest");

                    // Identifier precedence is idEstrangeiro, then CNPJ, then CPF. Only the first
                    // one with text is written.
                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        // The value is copied exactly as stored. The whitespace test only decides
                        // which identifier wins.
                        objWriter.WriteElementString("idEstrangeiro", rowNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].CNPJ))
                    {
                        objWriter.WriteElementString("CNPJ", rowNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].CPF))
                    {
                        objWriter.WriteElementString("CPF", rowNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        //Este grupo deverá ser preenchido, exceto quando a operação for com o exterior ou quando o destinatário não possuir cadastro de contribuinte (idEstrangeiro ou CPF)
                        objWriter.WriteElementString("idEstrangeiro", rowNFe.GetdestRows()[0].idEstrangeiro);
                    }

                    // xNome is optional in dest. It is tested for text, so a name of only spaces
                    // is left out.
                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].xNome))
                    {
                        objWriter.WriteElementString("xNome", rowNFe.GetdestRows()[0].xNome);
                    }

                    // enderDest is written only when an address row exists. Inside it, xLgr, nro,
                    // xBairro, cMun, xMun and UF are always written.
                    if (rowNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        objWriter.WriteStartElement("enderDest");
                        // Unlike dest itself, the address reads the first enderDest row only after
                        // the count test, so a dest without an address never throws here.
                        objWriter.WriteElementString("xLgr", rowNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objWriter.WriteElementString("nro", rowNFe.GetdestRows()[0].GetenderDestRows()[0].nro);

                        if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                            objWriter.WriteElementString("xCpl", rowNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);

                        objWriter.WriteElementString("xBairro", rowNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objWriter.WriteElementString("cMun", rowNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objWriter.WriteElementString("xMun", rowNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objWriter.WriteElementString("UF", rowNFe.GetdestRows()[0].GetenderDestRows()[0].UF);

                        // In enderDest, CEP is optional, while in enderEmit it is always written.
                        // The two address groups are built by separate code and can differ this
                        // way.
                        if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                            objWriter.WriteElementString("CEP", rowNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);

                        if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                            objWriter.WriteElementString("cPais", rowNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);

                        if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                            objWriter.WriteElementString("xPais", rowNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);

                        if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                            objWriter.WriteElementString("fone", rowNFe.GetdestRows()[0].GetenderDestRows()[0].fone);

                        // Closes enderDest before indIEDest, which belongs to dest itself.
                        objWriter.WriteEndElement();
                    }

                    // indIEDest is always written. IE, ISUF, IM and email follow only when they
                    // hold text.
                    objWriter.WriteElementString("indIEDest", rowNFe.GetdestRows()[0].indIEDest);

                    // IE, ISUF, IM and email are tested on their own. Example: IE "123" with a
                    // blank ISUF and email writes indIEDest, IE and nothing else.
                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].IE))
                    {
                        objWriter.WriteElementString("IE", rowNFe.GetdestRows()[0].IE);
                    }

                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].ISUF))
                    {
                        objWriter.WriteElementString("ISUF", rowNFe.GetdestRows()[0].ISUF);
                    }

                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].IM))
                    {
                        objWriter.WriteElementString("IM", rowNFe.GetdestRows()[0].IM);
                    }

                    if (!String.IsNullOrWhiteSpace(rowNFe.GetdestRows()[0].email))
                    {
                        objWriter.WriteElementString("email", rowNFe.GetdestRows()[0].email);
                    }

                    // Closes dest. retirada, entrega and autXML follow as siblings, and each can
                    // repeat once per row.
                    objWriter.WriteEndElement();
                }

                // Each retirada row gives its own retirada element. The loop does not stop at the
                // first row the way emit and dest do.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retiradaRow rowRetirada in rowNFe.GetretiradaRows())
                {
                    // The tests compare with string.Empty, not a whitespace test, so an identifier
                    // made of spaces is still written.
                    objWriter.WriteStartElement("retirada");
                    // CNPJ takes precedence over CPF here as well. With both empty, retirada
                    // starts straight at xLgr.
                    if (rowRetirada.CNPJ != string.Empty)
                        objWriter.WriteElementString("CNPJ", rowRetirada.CNPJ);
                    else
                        if (rowRetirada.CPF != string.Empty)
                        objWriter.WriteElementString("CPF", rowRetirada.CPF);

                    // xLgr, nro, xBairro, cMun, xMun and UF are always written, and only xCpl is
                    // optional. Unlike entrega, retirada never writes xNome, CEP or contact
                    // fields.
                    objWriter.WriteElementString("xLgr", rowRetirada.xLgr);
                    objWriter.WriteElementString("nro", rowRetirada.nro);

                    if (!String.IsNullOrWhiteSpace(rowRetirada.xCpl))
                        objWriter.WriteElementString("xCpl", rowRetirada.xCpl);

                    objWriter.WriteElementString("xBairro", rowRetirada.xBairro);
                    objWriter.WriteElementString("cMun", rowRetirada.cMun);
                    objWriter.WriteElementString("xMun", rowRetirada.xMun);
                    objWriter.WriteElementString("UF", rowRetirada.UF);
                    objWriter.WriteEndElement();
                }

                // One entrega element per entrega row. It uses the same string.Empty identifier
                // tests as retirada.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.entregaRow rowEntrega in rowNFe.GetentregaRows())
                {
                    objWriter.WriteStartElement("entrega");

                    // CNPJ takes precedence over CPF. xNome, xCpl, CEP, fone, email and IE are
                    // each optional.
                    if (rowEntrega.CNPJ != string.Empty)
                        objWriter.WriteElementString("CNPJ", rowEntrega.CNPJ);
                    else
                        if (rowEntrega.CPF != string.Empty)
                        objWriter.WriteElementString("CPF", rowEntrega.CPF);

                    // xNome, when present, comes after the identifier and before the street,
                    // inside the same fixed address core as retirada.
                    if (!String.IsNullOrWhiteSpace(rowEntrega.xNome))
                        objWriter.WriteElementString("xNome", rowEntrega.xNome);

                    // xLgr and nro are unconditional. An empty column still gives an empty
                    // element.
                    objWriter.WriteElementString("xLgr", rowEntrega.xLgr);
                    objWriter.WriteElementString("nro", rowEntrega.nro);

                    if (!String.IsNullOrWhiteSpace(rowEntrega.xCpl))
                        objWriter.WriteElementString("xCpl", rowEntrega.xCpl);

                    // xBairro, cMun, xMun and UF are always written, in this order, between the
                    // optional xCpl and the optional CEP.
                    objWriter.WriteElementString("xBairro", rowEntrega.xBairro);
                    objWriter.WriteElementString("cMun", rowEntrega.cMun);
                    objWriter.WriteElementString("xMun", rowEntrega.xMun);
                    objWriter.WriteElementString("UF", rowEntrega.UF);

                    if (!String.IsNullOrWhiteSpace(rowEntrega.CEP))
                        objWriter.WriteElementString("CEP", rowEntrega.CEP);

                    // cPais is tied to xPais: both appear when xPais has text. Neither appears
                    // otherwise, even if cPais alone is filled.
                    if (!string.IsNullOrWhiteSpace(rowEntrega.xPais))
                    {
                        objWriter.WriteElementString("cPais", rowEntrega.cPais);
                        objWriter.WriteElementString("xPais", rowEntrega.xPais);
                    }

                    // fone, email and IE close entrega, each tested for text on its own.
                    if (!String.IsNullOrWhiteSpace(rowEntrega.fone))
                        objWriter.WriteElementString("fone", rowEntrega.fone);

                    if (!String.IsNullOrWhiteSpace(rowEntrega.email))
                        objWriter.WriteElementString("email", rowEntrega.email);

                    if (!String.IsNullOrWhiteSpace(rowEntrega.IE))
                        objWriter.WriteElementString("IE", rowEntrega.IE);

                    objWriter.WriteEndElement();
                }

                // autXML repeats once per row. When both CNPJ and CPF are empty strings, the
                // element is written with no children.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.autXMLRow rowAut in rowNFe.GetautXMLRows())
                {
                    objWriter.WriteStartElement("autXML");
                    // Each autXML carries either CNPJ or CPF, with CNPJ checked first.
                    if (rowAut.CNPJ != string.Empty)
                        objWriter.WriteElementString("CNPJ", rowAut.CNPJ);
                    else
                        if (rowAut.CPF != string.Empty)
                        objWriter.WriteElementString("CPF", rowAut.CPF);
                    objWriter.WriteEndElement();
                }

                // det items are written in the order the detail relation returns them. Each det
                // gets its nItem attribute before any child, because attributes cannot be added
                // once child content exists.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detRow rowDet in rowNFe.GetdetRows())
                {
                    objWriter.WriteStartElement("det");
                    // nItem is copied as text. Inside det the order is prod, imposto,
                    // impostoDevol, infAdProd and then vItem.
                    objWriter.WriteAttributeString("nItem", rowDet.nItem);

                    //Foreach somente ira carregar o recorde que existir
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.prodRow rowProd in rowDet.GetprodRows())
                    {
                        // One prod element per prod row. Identification fields come first, then
                        // optional classification tags, then quantities and values.
                        objWriter.WriteStartElement("prod");
                        // cProd, cEAN, xProd and NCM are always written, even when empty.
                        objWriter.WriteElementString("cProd", rowProd.cProd);
                        objWriter.WriteElementString("cEAN", rowProd.cEAN);
                        objWriter.WriteElementString("xProd", rowProd.xProd);
                        objWriter.WriteElementString("NCM", rowProd.NCM);

                        // NVE is written only with text and sits between NCM and the CEST group.
                        if (!string.IsNullOrWhiteSpace(rowProd.NVE))
                            objWriter.WriteElementString("NVE", rowProd.NVE);

                        // indEscala and CNPJFab are reached only when CEST has text. Without CEST
                        // they are dropped even if filled.
                        if (!string.IsNullOrWhiteSpace(rowProd.CEST))
                        {
                            // CEST is copied as stored. The whitespace test also controls whether
                            // indEscala and CNPJFab are even looked at.
                            objWriter.WriteElementString("CEST", rowProd.CEST);

                            if (!string.IsNullOrWhiteSpace(rowProd.indEscala))
                                objWriter.WriteElementString("indEscala", rowProd.indEscala);

                            if (!string.IsNullOrWhiteSpace(rowProd.CNPJFab))
                                objWriter.WriteElementString("CNPJFab", rowProd.CNPJFab);
                        }

                        // cBenef and EXTIPI are independent optional tags placed after the CEST
                        // group and before CFOP.
                        if (!string.IsNullOrWhiteSpace(rowProd.cBenef))
                            objWriter.WriteElementString("cBenef", rowProd.cBenef);

                        if (!string.IsNullOrWhiteSpace(rowProd.EXTIPI))
                            objWriter.WriteElementString("EXTIPI", rowProd.EXTIPI);

                        // CFOP and the commercial and taxable quantity and price fields are copied
                        // with no checks. Their number format comes straight from the dataset
                        // strings.
                        objWriter.WriteElementString("CFOP", rowProd.CFOP);
                        objWriter.WriteElementString("uCom", rowProd.uCom);
                        // qCom, vUnCom and vProd are never parsed here, so unlike the optional
                        // amounts below they cannot throw FormatException.
                        objWriter.WriteElementString("qCom", rowProd.qCom);
                        objWriter.WriteElementString("vUnCom", rowProd.vUnCom);
                        objWriter.WriteElementString("vProd", rowProd.vProd);
                        objWriter.WriteElementString("cEANTrib", rowProd.cEANTrib);
                        objWriter.WriteElementString("uTrib", rowProd.uTrib);
                        objWriter.WriteElementString("qTrib", rowProd.qTrib);
                        objWriter.WriteElementString("vUnTrib", rowProd.vUnTrib);

                        // The decimal conversion only decides whether the tag appears. The text
                        // written is the dataset string unchanged, so its decimal point and number
                        // of places must already be right. Convert.ToDecimal(string) parses with
                        // the current culture and returns 0 for null. It throws FormatException
                        // for an empty or non-numeric string, so every column tested this way
                        // needs numeric text. Zero and negative values both leave the tag out.
                        if (System.Convert.ToDecimal(rowProd.vFrete) > 0.0M)
                            objWriter.WriteElementString("vFrete", rowProd.vFrete);

                        // vSeg, vDesc and vOutro use the same above-zero test as vFrete. Each is
                        // independent, so any subset of the four amounts can appear.
                        if (System.Convert.ToDecimal(rowProd.vSeg) > 0.0M)
                            objWriter.WriteElementString("vSeg", rowProd.vSeg);

                        if (System.Convert.ToDecimal(rowProd.vDesc) > 0.0M)
                            objWriter.WriteElementString("vDesc", rowProd.vDesc);

                        if (System.Convert.ToDecimal(rowProd.vOutro) > 0.0M)
                            objWriter.WriteElementString("vOutro", rowProd.vOutro);

                        // indTot always follows the four optional amounts. An empty value still
                        // produces an empty indTot element.
                        objWriter.WriteElementString("indTot", rowProd.indTot);

                        // Each DI row becomes one DI element inside prod, after indTot and before
                        // any detExport.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.DIRow rowDI in rowProd.GetDIRows())
                        {
                            objWriter.WriteStartElement("DI");
                            // nDI through tpViaTransp are unguarded and copied as stored,
                            // including the date fields, which are not reformatted.
                            objWriter.WriteElementString("nDI", rowDI.nDI);
                            objWriter.WriteElementString("dDI", rowDI.dDI);
                            objWriter.WriteElementString("xLocDesemb", rowDI.xLocDesemb);
                            objWriter.WriteElementString("UFDesemb", rowDI.UFDesemb);
                            objWriter.WriteElementString("dDesemb", rowDI.dDesemb);
                            objWriter.WriteElementString("tpViaTransp", rowDI.tpViaTransp);

                            // vAFRMM, CNPJ and UFTerceiro are optional. tpIntermedio and
                            // cExportador are always written.
                            if (System.Convert.ToDecimal(rowDI.vAFRMM) > 0.0M)
                                objWriter.WriteElementString("vAFRMM", rowDI.vAFRMM);

                            objWriter.WriteElementString("tpIntermedio", rowDI.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(rowDI.CNPJ))
                                objWriter.WriteElementString("CNPJ", rowDI.CNPJ);

                            if (!string.IsNullOrWhiteSpace(rowDI.UFTerceiro))
                                objWriter.WriteElementString("UFTerceiro", rowDI.UFTerceiro);

                            objWriter.WriteElementString("cExportador", rowDI.cExportador);

                            // adi rows are nested inside their DI, after cExportador. A DI with no
                            // adi rows closes with no adi children.
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.adiRow rowAdi in rowDI.GetadiRows())
                            {
                                objWriter.WriteStartElement("adi");

                                // nAdicao, vDescDI and nDraw are optional. nSeqAdic and
                                // cFabricante are always written.
                                if (!string.IsNullOrWhiteSpace(rowAdi.nAdicao))
                                {
                                    objWriter.WriteElementString("nAdicao", rowAdi.nAdicao);
                                }

                                objWriter.WriteElementString("nSeqAdic", rowAdi.nSeqAdic);
                                objWriter.WriteElementString("cFabricante", rowAdi.cFabricante);

                                // vDescDI goes through Convert.ToDecimal, so a blank column throws
                                // and ends the method. Example: "0.00" leaves the tag out, and
                                // "15.30" writes "15.30" unchanged.
                                if (System.Convert.ToDecimal(rowAdi.vDescDI) > 0.0M)
                                {
                                    objWriter.WriteElementString("vDescDI", rowAdi.vDescDI);
                                }

                                if (!string.IsNullOrWhiteSpace(rowAdi.nDraw))
                                {
                                    objWriter.WriteElementString("nDraw", rowAdi.nDraw);
                                }

                                objWriter.WriteEndElement();
                            }

                            // Closes DI after all of its adi elements, so the next DI starts as a
                            // sibling inside prod.
                            objWriter.WriteEndElement();
                        }

                        // detExport rows follow all DI rows. Each one becomes a detExport element
                        // inside prod.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detExportRow rowExp in rowProd.GetdetExportRows())
                        {
                            objWriter.WriteStartElement("detExport");

                            // nDraw is optional. Each exportInd row writes nRE, chNFe and qExport
                            // unconditionally.
                            if (!string.IsNullOrWhiteSpace(rowExp.nDraw))
                                objWriter.WriteElementString("nDraw", rowExp.nDraw);

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportIndRow rowIndExp in rowExp.GetexportIndRows())
                            {
                                objWriter.WriteStartElement("exportInd");
                                //ExportInd( = Informações de exportação)
                                objWriter.WriteElementString("nRE", rowIndExp.nRE);
                                // chNFe and qExport are copied with no checks, right after nRE.
                                objWriter.WriteElementString("chNFe", rowIndExp.chNFe);
                                objWriter.WriteElementString("qExport", rowIndExp.qExport);
                                objWriter.WriteEndElement();
                            }

                            // Closes detExport after its exportInd children.
                            objWriter.WriteEndElement();
                        }

                        // xPed, nItemPed and nFCI are each written only with text, after all
                        // import and export groups.
                        if (!string.IsNullOrWhiteSpace(rowProd.xPed))
                            objWriter.WriteElementString("xPed", rowProd.xPed);

                        if (!string.IsNullOrWhiteSpace(rowProd.nItemPed))
                            objWriter.WriteElementString("nItemPed", rowProd.nItemPed);

                        if (!string.IsNullOrWhiteSpace(rowProd.nFCI))
                            objWriter.WriteElementString("nFCI", rowProd.nFCI);

                        // comb comes last inside prod, with one element per comb row.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.combRow rowComb in rowProd.GetcombRows())
                        {
                            objWriter.WriteStartElement("comb");
                            // cProdANP and descANP open comb unconditionally, before the optional
                            // percentages.
                            objWriter.WriteElementString("cProdANP", rowComb.cProdANP);
                            objWriter.WriteElementString("descANP", rowComb.descANP);

                            // Each of the percentages, vPart, CODIF and qTemp appears only when
                            // above zero. cProdANP, descANP and UFCons are always written.
                            if (System.Convert.ToDecimal(rowComb.pGLP) > 0.0M)
                                objWriter.WriteElementString("pGLP", rowComb.pGLP);
                            // Each percentage is tested on its own. Example: pGLP "0", pGNn "40.5"
                            // and pGNi "0" write only pGNn, with its text unchanged.
                            if (System.Convert.ToDecimal(rowComb.pGNn) > 0.0M)
                                objWriter.WriteElementString("pGNn", rowComb.pGNn);
                            if (System.Convert.ToDecimal(rowComb.pGNi) > 0.0M)
                                objWriter.WriteElementString("pGNi", rowComb.pGNi);
                            if (System.Convert.ToDecimal(rowComb.vPart) > 0.0M)
                                objWriter.WriteElementString("vPart", rowComb.vPart);

                            // CODIF and qTemp are parsed as decimals as well, so a blank column
                            // throws rather than being skipped.
                            if (System.Convert.ToDecimal(rowComb.CODIF) > 0.0M)
                                objWriter.WriteElementString("CODIF", rowComb.CODIF);

                            if (System.Convert.ToDecimal(rowComb.qTemp) > 0.0M)
                                objWriter.WriteElementString("qTemp", rowComb.qTemp);

                            // UFCons always closes comb, whatever the optional fields did.
                            objWriter.WriteElementString("UFCons", rowComb.UFCons);
                            objWriter.WriteEndElement();
                        }

                        // Closes prod. imposto follows as the next child of det.
                        objWriter.WriteEndElement();
                    }

                    //Informacoes do Imposto
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoRow rowImpo in rowDet.GetimpostoRows())
                    {
                        // One imposto element per imposto row. Inside it, vTotTrib, the classic
                        // tax groups and IBSCBS appear in that order.
                        objWriter.WriteStartElement("imposto");
                        // vTotTrib is the first child of imposto and appears only when above zero.
                        if (System.Convert.ToDecimal(rowImpo.vTotTrib) > 0.0M)
                        {
                            objWriter.WriteElementString("vTotTrib", rowImpo.vTotTrib);
                        }

                        // flgDevol is reset to false for each imposto row and then worked out
                        // again from the same ide values, so it always comes out the same for
                        // every item.
                        bool flgDevol = false;
                        // flgDevol turns on when tpNFCredito or tpNFDebito holds text. While it is
                        // set, the whole block from ICMS through ICMSUFDest is skipped for every
                        // item: ICMS, IPI, II, PIS, PIS ST, COFINS, COFINS ST, ISSQN and
                        // ICMSUFDest. The imposto group then holds only the optional vTotTrib and
                        // IBSCBS. The flag depends only on the ide row, so every item of one
                        // invoice is treated the same way.
                        if (rowNFe.GetideRows()[0].tpNFCredito.ToString() != string.Empty || rowNFe.GetideRows()[0].tpNFDebito.ToString() != string.Empty)
                        {
                            flgDevol = true;
                        }

                        if (!flgDevol)
                        {
                            // One ICMS element per ICMS row. Inside it, every situation group that
                            // has rows is written in the fixed order 00, 10, 20, 30, 40, 51, 60,
                            // 70, 90 and then the Simples groups. Nothing limits an ICMS row to
                            // one situation, so rows of several kinds all land in the same ICMS.
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSRow rowIcms in rowImpo.GetICMSRows())
                            {
                                objWriter.WriteStartElement("ICMS");

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS00Row rowIcms00 in rowIcms.GetICMS00Rows())
                                {
                                    // ICMS00 writes orig, CST, modBC, vBC, pICMS and vICMS with no
                                    // checks, then the optional FCP pair.
                                    objWriter.WriteStartElement("ICMS00");
                                    objWriter.WriteElementString("orig", rowIcms00.orig);
                                    objWriter.WriteElementString("CST", rowIcms00.CST);
                                    objWriter.WriteElementString("modBC", rowIcms00.modBC);
                                    objWriter.WriteElementString("vBC", rowIcms00.vBC);
                                    objWriter.WriteElementString("pICMS", rowIcms00.pICMS);
                                    objWriter.WriteElementString("vICMS", rowIcms00.vICMS);

                                    // pFCP gates the pair. vFCP is not checked on its own, so a
                                    // positive pFCP with a zero vFCP still writes both.
                                    if (System.Convert.ToDecimal(rowIcms00.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pFCP", rowIcms00.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms00.vFCP);
                                    }
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS10Row rowIcms10 in rowIcms.GetICMS10Rows())
                                {
                                    // ICMS10 carries both the own-operation values and the ST
                                    // values. Only the FCP trio, the ST-FCP trio, pMVAST and
                                    // pRedBCST are optional.
                                    objWriter.WriteStartElement("ICMS10");
                                    objWriter.WriteElementString("orig", rowIcms10.orig);
                                    objWriter.WriteElementString("CST", rowIcms10.CST);
                                    objWriter.WriteElementString("modBC", rowIcms10.modBC);
                                    objWriter.WriteElementString("vBC", rowIcms10.vBC);
                                    objWriter.WriteElementString("pICMS", rowIcms10.pICMS);
                                    objWriter.WriteElementString("vICMS", rowIcms10.vICMS);

                                    // A positive pFCP brings vBCFCP, pFCP and vFCP as a trio, in
                                    // that order. The same rule holds in ICMS20, ICMS51, ICMS70
                                    // and ICMS90.
                                    if (System.Convert.ToDecimal(rowIcms10.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCP", rowIcms10.vBCFCP);
                                        objWriter.WriteElementString("pFCP", rowIcms10.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms10.vFCP);
                                    }

                                    // modBCST is always written. pMVAST and pRedBCST after it are
                                    // each tested on their own.
                                    objWriter.WriteElementString("modBCST", rowIcms10.modBCST);

                                    if (System.Convert.ToDecimal(rowIcms10.pMVAST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcms10.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms10.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcms10.pRedBCST);
                                    }

                                    // vBCST, pICMSST and vICMSST are unconditional in ICMS10,
                                    // unlike ICMS90, where they depend on vBCST.
                                    objWriter.WriteElementString("vBCST", rowIcms10.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcms10.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcms10.vICMSST);

                                    // The ST-FCP trio follows the same rule, keyed on pFCPST. It
                                    // is used the same way in ICMS30, ICMS70, ICMS90 and the
                                    // Simples groups.
                                    if (System.Convert.ToDecimal(rowIcms10.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcms10.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcms10.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcms10.vFCPST);
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS20Row rowIcms20 in rowIcms.GetICMS20Rows())
                                {
                                    // ICMS20 writes pRedBC unconditionally between modBC and vBC.
                                    // ICMS90 and ICMSSN900 write the same field only when it is
                                    // above zero.
                                    objWriter.WriteStartElement("ICMS20");
                                    objWriter.WriteElementString("orig", rowIcms20.orig);
                                    objWriter.WriteElementString("CST", rowIcms20.CST);
                                    objWriter.WriteElementString("modBC", rowIcms20.modBC);
                                    objWriter.WriteElementString("pRedBC", rowIcms20.pRedBC);
                                    objWriter.WriteElementString("vBC", rowIcms20.vBC);
                                    objWriter.WriteElementString("pICMS", rowIcms20.pICMS);
                                    objWriter.WriteElementString("vICMS", rowIcms20.vICMS);

                                    if (System.Convert.ToDecimal(rowIcms20.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCP", rowIcms20.vBCFCP);
                                        objWriter.WriteElementString("pFCP", rowIcms20.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms20.vFCP);
                                    }

                                    // Example: vICMSDeson "0" writes none of the three
                                    // desoneration tags, even when motDesICMS holds a code.
                                    if (System.Convert.ToDecimal(rowIcms20.vICMSDeson) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDeson", rowIcms20.vICMSDeson);
                                        objWriter.WriteElementString("motDesICMS", rowIcms20.motDesICMS);
                                        // indDeduzDeson is always the literal "1" whenever a
                                        // desoneration value is present, and no column is read for
                                        // it. motDesICMS rides along with vICMSDeson without a
                                        // check of its own. ICMS30, ICMS40, ICMS70 and ICMS90
                                        // follow the same rule.
                                        objWriter.WriteElementString("indDeduzDeson", "1");
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS30Row rowIcms30 in rowIcms.GetICMS30Rows())
                                {
                                    // ICMS30 has no own-operation part. After orig and CST it goes
                                    // straight to the ST fields.
                                    objWriter.WriteStartElement("ICMS30");
                                    objWriter.WriteElementString("orig", rowIcms30.orig);
                                    objWriter.WriteElementString("CST", rowIcms30.CST);
                                    objWriter.WriteElementString("modBCST", rowIcms30.modBCST);

                                    if (System.Convert.ToDecimal(rowIcms30.pMVAST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcms30.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms30.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcms30.pRedBCST);
                                    }

                                    // vBCST, pICMSST and vICMSST are always written in ICMS30,
                                    // between the optional pRedBCST and the optional ST-FCP trio.
                                    objWriter.WriteElementString("vBCST", rowIcms30.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcms30.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcms30.vICMSST);

                                    if (System.Convert.ToDecimal(rowIcms30.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcms30.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcms30.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcms30.vFCPST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms30.vICMSDeson) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDeson", rowIcms30.vICMSDeson);
                                        objWriter.WriteElementString("motDesICMS", rowIcms30.motDesICMS);
                                        objWriter.WriteElementString("indDeduzDeson", "1");
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS40Row rowIcms40 in rowIcms.GetICMS40Rows())
                                {
                                    // ICMS40 holds only orig, CST and the optional desoneration
                                    // trio.
                                    objWriter.WriteStartElement("ICMS40");
                                    objWriter.WriteElementString("orig", rowIcms40.orig);
                                    objWriter.WriteElementString("CST", rowIcms40.CST);

                                    if (System.Convert.ToDecimal(rowIcms40.vICMSDeson) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDeson", rowIcms40.vICMSDeson);
                                        objWriter.WriteElementString("motDesICMS", rowIcms40.motDesICMS);
                                        objWriter.WriteElementString("indDeduzDeson", "1");
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS51Row rowIcms51 in rowIcms.GetICMS51Rows())
                                {
                                    // ICMS51 opens with orig and CST, the only unconditional
                                    // fields in the group.
                                    objWriter.WriteStartElement("ICMS51");
                                    objWriter.WriteElementString("orig", rowIcms51.orig);
                                    objWriter.WriteElementString("CST", rowIcms51.CST);

                                    // In ICMS51 every field after CST is optional on its own, so
                                    // any combination can appear. modBC is tested for text and the
                                    // others for a value above zero.
                                    if (!string.IsNullOrWhiteSpace(rowIcms51.modBC))
                                    {
                                        objWriter.WriteElementString("modBC", rowIcms51.modBC);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.pRedBC) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBC", rowIcms51.pRedBC);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.vBC) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBC", rowIcms51.vBC);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.pICMS) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pICMS", rowIcms51.pICMS);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.vICMSOp) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSOp", rowIcms51.vICMSOp);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.pDif) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pDif", rowIcms51.pDif);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.vICMSDif) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDif", rowIcms51.vICMSDif);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.vICMS) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMS", rowIcms51.vICMS);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCP", rowIcms51.vBCFCP);
                                        objWriter.WriteElementString("pFCP", rowIcms51.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms51.vFCP);
                                    }

                                    // pFCPDif and vFCPDif are tested separately, so one can appear
                                    // without the other.
                                    if (System.Convert.ToDecimal(rowIcms51.pFCPDif) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pFCPDif", rowIcms51.pFCPDif);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms51.vFCPDif) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vFCPDif", rowIcms51.vFCPDif);
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS60Row rowIcms60 in rowIcms.GetICMS60Rows())
                                {
                                    // ICMS60 writes vBCSTRet, pST, vICMSSubstituto and vICMSSTRet
                                    // unconditionally. Only the retained-FCP trio in the middle is
                                    // gated.
                                    objWriter.WriteStartElement("ICMS60");
                                    objWriter.WriteElementString("orig", rowIcms60.orig);
                                    objWriter.WriteElementString("CST", rowIcms60.CST);
                                    objWriter.WriteElementString("vBCSTRet", rowIcms60.vBCSTRet);
                                    objWriter.WriteElementString("pST", rowIcms60.pST);

                                    objWriter.WriteElementString("vICMSSubstituto", rowIcms60.vICMSSubstituto);

                                    objWriter.WriteElementString("vICMSSTRet", rowIcms60.vICMSSTRet);

                                    // The retained-FCP trio is keyed on pFCPSTRet. The other
                                    // retained and effective values in this group are always
                                    // written.
                                    if (System.Convert.ToDecimal(rowIcms60.pFCPSTRet) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPSTRet", rowIcms60.vBCFCPSTRet);
                                        objWriter.WriteElementString("pFCPSTRet", rowIcms60.pFCPSTRet);
                                        objWriter.WriteElementString("vFCPSTRet", rowIcms60.vFCPSTRet);
                                    }

                                    objWriter.WriteElementString("pRedBCEfet", rowIcms60.pRedBCEfet);
                                    objWriter.WriteElementString("vBCEfet", rowIcms60.vBCEfet);
                                    objWriter.WriteElementString("pICMSEfet", rowIcms60.pICMSEfet);
                                    objWriter.WriteElementString("vICMSEfet", rowIcms60.vICMSEfet);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS70Row rowIcms70 in rowIcms.GetICMS70Rows())
                                {
                                    // ICMS70 follows the ICMS10 layout, with pRedBC added after
                                    // modBC and the desoneration trio at the end.
                                    objWriter.WriteStartElement("ICMS70");
                                    objWriter.WriteElementString("orig", rowIcms70.orig);
                                    objWriter.WriteElementString("CST", rowIcms70.CST);
                                    objWriter.WriteElementString("modBC", rowIcms70.modBC);
                                    objWriter.WriteElementString("pRedBC", rowIcms70.pRedBC);
                                    objWriter.WriteElementString("vBC", rowIcms70.vBC);
                                    objWriter.WriteElementString("pICMS", rowIcms70.pICMS);
                                    objWriter.WriteElementString("vICMS", rowIcms70.vICMS);

                                    if (System.Convert.ToDecimal(rowIcms70.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCP", rowIcms70.vBCFCP);
                                        objWriter.WriteElementString("pFCP", rowIcms70.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms70.vFCP);
                                    }

                                    objWriter.WriteElementString("modBCST", rowIcms70.modBCST);

                                    // The literal 0.00M compares equal to 0.0M because decimal
                                    // comparison ignores scale, so this test behaves like all the
                                    // others.
                                    if (System.Convert.ToDecimal(rowIcms70.pMVAST) > 0.00M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcms70.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms70.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcms70.pRedBCST);
                                    }

                                    // vBCST, pICMSST and vICMSST are unconditional here, as in
                                    // ICMS10.
                                    objWriter.WriteElementString("vBCST", rowIcms70.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcms70.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcms70.vICMSST);

                                    if (System.Convert.ToDecimal(rowIcms70.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcms70.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcms70.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcms70.vFCPST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms70.vICMSDeson) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDeson", rowIcms70.vICMSDeson);
                                        objWriter.WriteElementString("motDesICMS", rowIcms70.motDesICMS);
                                        objWriter.WriteElementString("indDeduzDeson", "1");
                                    }
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS90Row rowIcms90 in rowIcms.GetICMS90Rows())
                                {
                                    // ICMS90 writes only orig and CST unconditionally. Every other
                                    // part depends on its own test below.
                                    objWriter.WriteStartElement("ICMS90");
                                    objWriter.WriteElementString("orig", rowIcms90.orig);
                                    objWriter.WriteElementString("CST", rowIcms90.CST);

                                    // The own-operation part of ICMS90 appears only when vBC or
                                    // vICMS is above zero. That part is modBC, vBC, optional
                                    // pRedBC, pICMS and vICMS. Example: with vBC "0" and vICMS
                                    // "0", only orig and CST come before the FCP and ST checks.
                                    if (System.Convert.ToDecimal(rowIcms90.vBC) > 0.0M || System.Convert.ToDecimal(rowIcms90.vICMS) > 0.0M)
                                    {
                                        objWriter.WriteElementString("modBC", rowIcms90.modBC);
                                        objWriter.WriteElementString("vBC", rowIcms90.vBC);

                                        if (System.Convert.ToDecimal(rowIcms90.pRedBC) > 0.0M)
                                        {
                                            objWriter.WriteElementString("pRedBC", rowIcms90.pRedBC);
                                        }

                                        objWriter.WriteElementString("pICMS", rowIcms90.pICMS);
                                        objWriter.WriteElementString("vICMS", rowIcms90.vICMS);
                                    }

                                    // The FCP trio is tested apart from the own-operation part.
                                    // Example: vBC "0", vICMS "0" and pFCP "2" write vBCFCP, pFCP
                                    // and vFCP right after CST.
                                    if (System.Convert.ToDecimal(rowIcms90.pFCP) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCP", rowIcms90.vBCFCP);
                                        objWriter.WriteElementString("pFCP", rowIcms90.pFCP);
                                        objWriter.WriteElementString("vFCP", rowIcms90.vFCP);
                                    }

                                    // The ST part is keyed on vBCST alone. modBCST, vBCST, pICMSST
                                    // and vICMSST appear together or not at all, and pMVAST and
                                    // pRedBCST are optional inside it.
                                    if (System.Convert.ToDecimal(rowIcms90.vBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("modBCST", rowIcms90.modBCST);

                                        if (System.Convert.ToDecimal(rowIcms90.pMVAST) > 0.0M)
                                        {
                                            objWriter.WriteElementString("pMVAST", rowIcms90.pMVAST);
                                        }

                                        if (System.Convert.ToDecimal(rowIcms90.pRedBCST) > 0.0M)
                                        {
                                            objWriter.WriteElementString("pRedBCST", rowIcms90.pRedBCST);
                                        }

                                        objWriter.WriteElementString("vBCST", rowIcms90.vBCST);
                                        objWriter.WriteElementString("pICMSST", rowIcms90.pICMSST);
                                        objWriter.WriteElementString("vICMSST", rowIcms90.vICMSST);
                                    }

                                    // The ST-FCP trio is tested on pFCPST whatever the ST test
                                    // above decided, so vBCFCPST, pFCPST and vFCPST can appear
                                    // without vBCST.
                                    if (System.Convert.ToDecimal(rowIcms90.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcms90.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcms90.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcms90.vFCPST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcms90.vICMSDeson) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vICMSDeson", rowIcms90.vICMSDeson);
                                        objWriter.WriteElementString("motDesICMS", rowIcms90.motDesICMS);
                                        objWriter.WriteElementString("indDeduzDeson", "1");
                                    }
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN101Row rowIcmsSN101 in rowIcms.GetICMSSN101Rows())
                                {
                                    // ICMSSN101 writes orig, CSOSN, pCredSN and vCredICMSSN with
                                    // no checks.
                                    objWriter.WriteStartElement("ICMSSN101");
                                    objWriter.WriteElementString("orig", rowIcmsSN101.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN101.CSOSN);
                                    objWriter.WriteElementString("pCredSN", rowIcmsSN101.pCredSN);
                                    objWriter.WriteElementString("vCredICMSSN", rowIcmsSN101.vCredICMSSN);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN102Row rowIcmsSN102 in rowIcms.GetICMSSN102Rows())
                                {
                                    // ICMSSN102 carries only orig and CSOSN.
                                    objWriter.WriteStartElement("ICMSSN102");
                                    objWriter.WriteElementString("orig", rowIcmsSN102.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN102.CSOSN);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN201Row rowIcmsSN201 in rowIcms.GetICMSSN201Rows())
                                {
                                    // ICMSSN201 follows the ST layout of ICMS30 with CSOSN, then
                                    // ends with a credit pair that is always written.
                                    objWriter.WriteStartElement("ICMSSN201");
                                    objWriter.WriteElementString("orig", rowIcmsSN201.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN201.CSOSN);
                                    objWriter.WriteElementString("modBCST", rowIcmsSN201.modBCST);

                                    if (System.Convert.ToDecimal(rowIcmsSN201.pMVAST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcmsSN201.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcmsSN201.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcmsSN201.pRedBCST);
                                    }

                                    objWriter.WriteElementString("vBCST", rowIcmsSN201.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcmsSN201.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcmsSN201.vICMSST);

                                    if (System.Convert.ToDecimal(rowIcmsSN201.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcmsSN201.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcmsSN201.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcmsSN201.vFCPST);
                                    }

                                    // pCredSN and vCredICMSSN come after the ST-FCP trio and are
                                    // unconditional here, unlike ICMSSN900, which tests both.
                                    objWriter.WriteElementString("pCredSN", rowIcmsSN201.pCredSN);
                                    objWriter.WriteElementString("vCredICMSSN", rowIcmsSN201.vCredICMSSN);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN202Row rowIcmsSN202 in rowIcms.GetICMSSN202Rows())
                                {
                                    // ICMSSN202 has the same ST layout as ICMSSN201 but no credit
                                    // pair.
                                    objWriter.WriteStartElement("ICMSSN202");
                                    objWriter.WriteElementString("orig", rowIcmsSN202.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN202.CSOSN);
                                    objWriter.WriteElementString("modBCST", rowIcmsSN202.modBCST);

                                    if (System.Convert.ToDecimal(rowIcmsSN202.pMVAST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcmsSN202.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcmsSN202.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcmsSN202.pRedBCST);
                                    }
                                    objWriter.WriteElementString("vBCST", rowIcmsSN202.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcmsSN202.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcmsSN202.vICMSST);

                                    if (System.Convert.ToDecimal(rowIcmsSN202.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcmsSN202.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcmsSN202.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcmsSN202.vFCPST);
                                    }

                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN500Row rowIcmsSN500 in rowIcms.GetICMSSN500Rows())
                                {
                                    // ICMSSN500 follows the ICMS60 layout, with CSOSN in place of
                                    // CST and the same gate on the retained-FCP trio.
                                    objWriter.WriteStartElement("ICMSSN500");
                                    objWriter.WriteElementString("orig", rowIcmsSN500.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN500.CSOSN);
                                    objWriter.WriteElementString("vBCSTRet", rowIcmsSN500.vBCSTRet);
                                    objWriter.WriteElementString("pST", rowIcmsSN500.pST);

                                    objWriter.WriteElementString("vICMSSubstituto", rowIcmsSN500.vICMSSubstituto);

                                    objWriter.WriteElementString("vICMSSTRet", rowIcmsSN500.vICMSSTRet);

                                    if (System.Convert.ToDecimal(rowIcmsSN500.pFCPSTRet) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPSTRet", rowIcmsSN500.vBCFCPSTRet);
                                        objWriter.WriteElementString("pFCPSTRet", rowIcmsSN500.pFCPSTRet);
                                        objWriter.WriteElementString("vFCPSTRet", rowIcmsSN500.vFCPSTRet);
                                    }

                                    objWriter.WriteElementString("pRedBCEfet", rowIcmsSN500.pRedBCEfet);
                                    objWriter.WriteElementString("vBCEfet", rowIcmsSN500.vBCEfet);
                                    objWriter.WriteElementString("pICMSEfet", rowIcmsSN500.pICMSEfet);
                                    objWriter.WriteElementString("vICMSEfet", rowIcmsSN500.vICMSEfet);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN900Row rowIcmsSN900 in rowIcms.GetICMSSN900Rows())
                                {
                                    // ICMSSN900 writes modBC, vBC, pICMS and vICMS
                                    // unconditionally. ICMS90 writes the same fields only when vBC
                                    // or vICMS is above zero.
                                    objWriter.WriteStartElement("ICMSSN900");
                                    objWriter.WriteElementString("orig", rowIcmsSN900.orig);
                                    objWriter.WriteElementString("CSOSN", rowIcmsSN900.CSOSN);
                                    objWriter.WriteElementString("modBC", rowIcmsSN900.modBC);
                                    objWriter.WriteElementString("vBC", rowIcmsSN900.vBC);

                                    if (System.Convert.ToDecimal(rowIcmsSN900.pRedBC) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBC", rowIcmsSN900.pRedBC);
                                    }

                                    objWriter.WriteElementString("pICMS", rowIcmsSN900.pICMS);
                                    objWriter.WriteElementString("vICMS", rowIcmsSN900.vICMS);
                                    // modBCST, vBCST, pICMSST and vICMSST are also unconditional
                                    // here, so the ST part never drops out the way it can in
                                    // ICMS90.
                                    objWriter.WriteElementString("modBCST", rowIcmsSN900.modBCST);

                                    if (System.Convert.ToDecimal(rowIcmsSN900.pMVAST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pMVAST", rowIcmsSN900.pMVAST);
                                    }

                                    if (System.Convert.ToDecimal(rowIcmsSN900.pRedBCST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pRedBCST", rowIcmsSN900.pRedBCST);
                                    }

                                    objWriter.WriteElementString("vBCST", rowIcmsSN900.vBCST);
                                    objWriter.WriteElementString("pICMSST", rowIcmsSN900.pICMSST);
                                    objWriter.WriteElementString("vICMSST", rowIcmsSN900.vICMSST);

                                    if (System.Convert.ToDecimal(rowIcmsSN900.pFCPST) > 0.0M)
                                    {
                                        objWriter.WriteElementString("vBCFCPST", rowIcmsSN900.vBCFCPST);
                                        objWriter.WriteElementString("pFCPST", rowIcmsSN900.pFCPST);
                                        objWriter.WriteElementString("vFCPST", rowIcmsSN900.vFCPST);
                                    }
                                    // The rate and the credit must both be above zero for the pair
                                    // to appear. A rate with a zero credit writes neither.
                                    if (System.Convert.ToDecimal(rowIcmsSN900.pCredSN) > 0.0M && System.Convert.ToDecimal(rowIcmsSN900.vCredICMSSN) > 0.0M)
                                    {
                                        objWriter.WriteElementString("pCredSN", rowIcmsSN900.pCredSN);
                                        objWriter.WriteElementString("vCredICMSSN", rowIcmsSN900.vCredICMSSN);
                                    }
                                    objWriter.WriteEndElement();
                                }
                                // Closes the ICMS element for this ICMS row after all of its
                                // situation groups.
                                objWriter.WriteEndElement();
                            }

                            #region Imposto IPI

                            // IPI follows ICMS, with one IPI element per IPI row, still inside the
                            // flgDevol test.
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPIRow rowIpi in rowImpo.GetIPIRows())
                            {
                                objWriter.WriteStartElement("IPI");

                                // CNPJProd and cSelo are tested for text and qSelo for a value
                                // above zero. cEnq is always written.
                                if (!string.IsNullOrWhiteSpace(rowIpi.CNPJProd))
                                    objWriter.WriteElementString("CNPJProd", rowIpi.CNPJProd);

                                if (!string.IsNullOrWhiteSpace(rowIpi.cSelo))
                                    objWriter.WriteElementString("cSelo", rowIpi.cSelo);

                                if (System.Convert.ToDecimal(rowIpi.qSelo) > 0.0M)
                                    objWriter.WriteElementString("qSelo", rowIpi.qSelo);

                                // cEnq is always written. It follows the optional producer and
                                // seal fields and comes before IPITrib or IPINT.
                                objWriter.WriteElementString("cEnq", rowIpi.cEnq);

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPITribRow rowIpiTrib in rowIpi.GetIPITribRows())
                                {
                                    objWriter.WriteStartElement("IPITrib");
                                    objWriter.WriteElementString("CST", rowIpiTrib.CST);

                                    // A positive qUnid selects the per-unit form; anything else
                                    // selects the ad valorem form, so the two pairs never appear
                                    // together. Example: qUnid "3" writes qUnid and vUnid and
                                    // drops vBC and pIPI, while qUnid "0" writes vBC and pIPI.
                                    // vIPI follows in both cases.
                                    if (System.Convert.ToDecimal(rowIpiTrib.qUnid) > 0.0M)
                                    {
                                        objWriter.WriteElementString("qUnid", rowIpiTrib.qUnid);
                                        objWriter.WriteElementString("vUnid", rowIpiTrib.vUnid);
                                    }
                                    else
                                    {
                                        objWriter.WriteElementString("vBC", rowIpiTrib.vBC);
                                        objWriter.WriteElementString("pIPI", rowIpiTrib.pIPI);
                                    }

                                    // vIPI is always written, whichever pair was chosen above.
                                    objWriter.WriteElementString("vIPI", rowIpiTrib.vIPI);
                                    objWriter.WriteEndElement();
                                }

                                // IPINT holds only the CST. A row with both IPITrib and IPINT
                                // children writes both groups, IPITrib first.
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPINTRow rowIpiNT in rowIpi.GetIPINTRows())
                                {
                                    objWriter.WriteStartElement("IPINT");
                                    objWriter.WriteElementString("CST", rowIpiNT.CST);
                                    objWriter.WriteEndElement();
                                }

                                // Closes IPI. II and ISSQN follow, each from its own relation on
                                // the imposto row.
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto IPI

                            #region Imposto II

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IIRow rowIi in rowImpo.GetIIRows())
                            {
                                // II writes its four amounts with no checks, so zero or empty
                                // values are copied as they are.
                                objWriter.WriteStartElement("II");
                                objWriter.WriteElementString("vBC", rowIi.vBC);
                                objWriter.WriteElementString("vDespAdu", rowIi.vDespAdu);
                                objWriter.WriteElementString("vII", rowIi.vII);
                                objWriter.WriteElementString("vIOF", rowIi.vIOF);
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto II

                            #region Imposto ISSQN

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ISSQNRow rowIssqn in rowImpo.GetISSQNRows())
                            {
                                // ISSQN is written after II and before PIS. vBC, vAliq, vISSQN,
                                // cMunFG and cListServ open it unconditionally.
                                objWriter.WriteStartElement("ISSQN");
                                objWriter.WriteElementString("vBC", rowIssqn.vBC);
                                objWriter.WriteElementString("vAliq", rowIssqn.vAliq);
                                objWriter.WriteElementString("vISSQN", rowIssqn.vISSQN);
                                objWriter.WriteElementString("cMunFG", rowIssqn.cMunFG);
                                objWriter.WriteElementString("cListServ", rowIssqn.cListServ);

                                // vDeducao, vOutro, vDescIncond and vISSRet are optional amounts.
                                // The text fields after indISS are optional when blank, and
                                // indIncentivo closes the group.
                                if (System.Convert.ToDecimal(rowIssqn.vDeducao) > 0.0M)
                                {
                                    objWriter.WriteElementString("vDeducao", rowIssqn.vDeducao);
                                }

                                if (System.Convert.ToDecimal(rowIssqn.vOutro) > 0.0M)
                                {
                                    objWriter.WriteElementString("vOutro", rowIssqn.vOutro);
                                }

                                if (System.Convert.ToDecimal(rowIssqn.vDescIncond) > 0.0M)
                                {
                                    objWriter.WriteElementString("vDescIncond", rowIssqn.vDescIncond);
                                }

                                // vISSRet is the last optional amount before indISS. Like the
                                // others, a blank value throws FormatException, so the column
                                // needs numeric text.
                                if (System.Convert.ToDecimal(rowIssqn.vISSRet) > 0.0M)
                                {
                                    objWriter.WriteElementString("vISSRet", rowIssqn.vISSRet);
                                }

                                objWriter.WriteElementString("indISS", rowIssqn.indISS);

                                if (!string.IsNullOrWhiteSpace(rowIssqn.cServico))
                                {
                                    objWriter.WriteElementString("cServico", rowIssqn.cServico);
                                }

                                if (!string.IsNullOrWhiteSpace(rowIssqn.cMun))
                                {
                                    objWriter.WriteElementString("cMun", rowIssqn.cMun);
                                }

                                if (!string.IsNullOrWhiteSpace(rowIssqn.cPais))
                                {
                                    objWriter.WriteElementString("cPais", rowIssqn.cPais);
                                }

                                if (!string.IsNullOrWhiteSpace(rowIssqn.nProcesso))
                                {
                                    objWriter.WriteElementString("nProcesso", rowIssqn.nProcesso);
                                }

                                objWriter.WriteElementString("indIncentivo", rowIssqn.indIncentivo);
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto ISSQN

                            #region Imposto PIS

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISRow rowPis in rowImpo.GetPISRows())
                            {
                                // Each PIS row opens one PIS element. Every variant row under it
                                // is written inside, in the order Aliq, Qtde, NT, Outr.
                                objWriter.WriteStartElement("PIS");

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISAliqRow rowPISAliq in rowPis.GetPISAliqRows())
                                {
                                    // PISAliq copies CST, vBC, pPIS and vPIS as stored, with no
                                    // tests.
                                    objWriter.WriteStartElement("PISAliq");
                                    objWriter.WriteElementString("CST", rowPISAliq.CST);
                                    objWriter.WriteElementString("vBC", rowPISAliq.vBC);
                                    objWriter.WriteElementString("pPIS", rowPISAliq.pPIS);
                                    objWriter.WriteElementString("vPIS", rowPISAliq.vPIS);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISQtdeRow rowPISqtde in rowPis.GetPISQtdeRows())
                                {
                                    // PISQtde uses the quantity base and the per-unit rate in
                                    // place of vBC and pPIS, all unguarded.
                                    objWriter.WriteStartElement("PISQtde");
                                    objWriter.WriteElementString("CST", rowPISqtde.CST);
                                    objWriter.WriteElementString("qBCProd", rowPISqtde.qBCProd);
                                    objWriter.WriteElementString("vAliqProd", rowPISqtde.vAliqProd);
                                    objWriter.WriteElementString("vPIS", rowPISqtde.vPIS);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISNTRow rowPISNT in rowPis.GetPISNTRows())
                                {
                                    // PISNT carries only the CST.
                                    objWriter.WriteStartElement("PISNT");
                                    objWriter.WriteElementString("CST", rowPISNT.CST);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISOutrRow rowPISOutr in rowPis.GetPISOutrRows())
                                {
                                    objWriter.WriteStartElement("PISOutr");
                                    objWriter.WriteElementString("CST", rowPISOutr.CST);

                                    // This uses the same switch as IPITrib. A positive qBCProd
                                    // gives qBCProd and vAliqProd; otherwise vBC and pPIS are
                                    // written.
                                    if (System.Convert.ToDecimal(rowPISOutr.qBCProd) > 0.0M)
                                    {
                                        objWriter.WriteElementString("qBCProd", rowPISOutr.qBCProd);
                                        objWriter.WriteElementString("vAliqProd", rowPISOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        objWriter.WriteElementString("vBC", rowPISOutr.vBC);
                                        objWriter.WriteElementString("pPIS", rowPISOutr.pPIS);
                                    }
                                    // vPIS always closes PISOutr, after whichever pair was chosen.
                                    objWriter.WriteElementString("vPIS", rowPISOutr.vPIS);
                                    objWriter.WriteEndElement();
                                }

                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto PIS

                            #region Imposto PIS ST

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISSTRow rowPISST in rowImpo.GetPISSTRows())
                            {
                                // PISST follows PIS. Example: vBC "100", pPIS "1.65" and both
                                // quantity fields at "0" write vBC, pPIS and vPIS.
                                objWriter.WriteStartElement("PISST");

                                // Each of the four values is tested on its own, so the rate pair,
                                // the quantity pair, both or neither can appear. vPIS is always
                                // written.
                                if (System.Convert.ToDecimal(rowPISST.vBC) > 0.0M)
                                {
                                    objWriter.WriteElementString("vBC", rowPISST.vBC);
                                }

                                if (System.Convert.ToDecimal(rowPISST.pPIS) > 0.0M)
                                {
                                    objWriter.WriteElementString("pPIS", rowPISST.pPIS);
                                }

                                if (System.Convert.ToDecimal(rowPISST.qBCProd) > 0.0M)
                                {
                                    objWriter.WriteElementString("qBCProd", rowPISST.qBCProd);
                                }

                                if (System.Convert.ToDecimal(rowPISST.vAliqProd) > 0.0M)
                                {
                                    objWriter.WriteElementString("vAliqProd", rowPISST.vAliqProd);
                                }

                                objWriter.WriteElementString("vPIS", rowPISST.vPIS);
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto PIS ST

                            #region Imposto CONFINS

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSRow rowCofins in rowImpo.GetCOFINSRows())
                            {
                                // COFINS follows PISST and has the same four-variant structure as
                                // PIS, in the same order.
                                objWriter.WriteStartElement("COFINS");

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSAliqRow rowCofinsAliq in rowCofins.GetCOFINSAliqRows())
                                {
                                    // COFINSAliq copies CST, vBC, pCOFINS and vCOFINS as stored.
                                    objWriter.WriteStartElement("COFINSAliq");
                                    objWriter.WriteElementString("CST", rowCofinsAliq.CST);
                                    objWriter.WriteElementString("vBC", rowCofinsAliq.vBC);
                                    objWriter.WriteElementString("pCOFINS", rowCofinsAliq.pCOFINS);
                                    objWriter.WriteElementString("vCOFINS", rowCofinsAliq.vCOFINS);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSQtdeRow rowCofinsqtde in rowCofins.GetCOFINSQtdeRows())
                                {
                                    // COFINSQtde writes the quantity base and per-unit rate, with
                                    // no checks.
                                    objWriter.WriteStartElement("COFINSQtde");
                                    objWriter.WriteElementString("CST", rowCofinsqtde.CST);
                                    objWriter.WriteElementString("qBCProd", rowCofinsqtde.qBCProd);
                                    objWriter.WriteElementString("vAliqProd", rowCofinsqtde.vAliqProd);
                                    objWriter.WriteElementString("vCOFINS", rowCofinsqtde.vCOFINS);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSNTRow rowCOFINSNT in rowCofins.GetCOFINSNTRows())
                                {
                                    // COFINSNT carries only the CST.
                                    objWriter.WriteStartElement("COFINSNT");
                                    objWriter.WriteElementString("CST", rowCOFINSNT.CST);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSOutrRow rowCofinsOutr in rowCofins.GetCOFINSOutrRows())
                                {
                                    objWriter.WriteStartElement("COFINSOutr");
                                    objWriter.WriteElementString("CST", rowCofinsOutr.CST);

                                    // This uses the same switch as PISOutr. A positive qBCProd
                                    // gives qBCProd and vAliqProd; otherwise vBC and pCOFINS are
                                    // written.
                                    if (System.Convert.ToDecimal(rowCofinsOutr.qBCProd) > 0.0M)
                                    {
                                        objWriter.WriteElementString("qBCProd", rowCofinsOutr.qBCProd);
                                        objWriter.WriteElementString("vAliqProd", rowCofinsOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        objWriter.WriteElementString("vBC", rowCofinsOutr.vBC);
                                        objWriter.WriteElementString("pCOFINS", rowCofinsOutr.pCOFINS);
                                    }
                                    objWriter.WriteElementString("vCOFINS", rowCofinsOutr.vCOFINS);
                                    objWriter.WriteEndElement();
                                }

                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto CONFINS

                            #region Imposto CONFINS ST

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSSTRow rowCofinsST in rowImpo.GetCOFINSSTRows())
                            {
                                // Example: qBCProd "10" and vAliqProd "0.5", with vBC and pCOFINS
                                // at "0", write qBCProd, vAliqProd and vCOFINS only.
                                objWriter.WriteStartElement("COFINSST");

                                // Like PISST, each base and rate is tested on its own, and vCOFINS
                                // is always written.
                                if (System.Convert.ToDecimal(rowCofinsST.vBC) > 0.0M)
                                {
                                    objWriter.WriteElementString("vBC", rowCofinsST.vBC);
                                }
                                if (System.Convert.ToDecimal(rowCofinsST.pCOFINS) > 0.0M)
                                {
                                    objWriter.WriteElementString("pCOFINS", rowCofinsST.pCOFINS);
                                }
                                if (System.Convert.ToDecimal(rowCofinsST.qBCProd) > 0.0M)
                                {
                                    objWriter.WriteElementString("qBCProd", rowCofinsST.qBCProd);
                                }
                                if (System.Convert.ToDecimal(rowCofinsST.vAliqProd) > 0.0M)
                                {
                                    objWriter.WriteElementString("vAliqProd", rowCofinsST.vAliqProd);
                                }

                                objWriter.WriteElementString("vCOFINS", rowCofinsST.vCOFINS);
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto CONFINS ST

                            #region Imposto ICMSUFDest

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSUFDestRow rowICMSUFDest in rowImpo.GetICMSUFDestRows())
                            {
                                // ICMSUFDest is the last group inside the flgDevol test. vBCUFDest
                                // opens it unconditionally.
                                objWriter.WriteStartElement("ICMSUFDest");
                                objWriter.WriteElementString("vBCUFDest", rowICMSUFDest.vBCUFDest);

                                // vBCFCPUFDest, pFCPUFDest and vFCPUFDest are each optional. The
                                // other five values are always written.
                                if (System.Convert.ToDecimal(rowICMSUFDest.vBCFCPUFDest) > 0.0M)
                                {
                                    objWriter.WriteElementString("vBCFCPUFDest", rowICMSUFDest.vBCFCPUFDest);
                                }

                                if (System.Convert.ToDecimal(rowICMSUFDest.pFCPUFDest) > 0.0M)
                                {
                                    objWriter.WriteElementString("pFCPUFDest", rowICMSUFDest.pFCPUFDest);
                                }

                                // pICMSUFDest, pICMSInter and pICMSInterPart are copied as stored,
                                // between the optional FCP rate and the optional FCP value.
                                objWriter.WriteElementString("pICMSUFDest", rowICMSUFDest.pICMSUFDest);
                                objWriter.WriteElementString("pICMSInter", rowICMSUFDest.pICMSInter);
                                objWriter.WriteElementString("pICMSInterPart", rowICMSUFDest.pICMSInterPart);

                                if (System.Convert.ToDecimal(rowICMSUFDest.vFCPUFDest) > 0.0M)
                                {
                                    objWriter.WriteElementString("vFCPUFDest", rowICMSUFDest.vFCPUFDest);
                                }

                                objWriter.WriteElementString("vICMSUFDest", rowICMSUFDest.vICMSUFDest);
                                // vICMSUFRemet always closes ICMSUFDest, right after vICMSUFDest.
                                objWriter.WriteElementString("vICMSUFRemet", rowICMSUFDest.vICMSUFRemet);
                                objWriter.WriteEndElement();
                            }

                            #endregion Imposto ICMSUFDest
                        }

                        #region Imposto IBSCBS

                        // IBSCBS sits outside the flgDevol test, so it is written for every
                        // imposto row whether or not the other taxes were skipped.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSRow rowIBSCBS in rowImpo.GetIBSCBSRows())
                        {
                            // Each IBSCBS row opens one IBSCBS element, with CST and cClassTrib
                            // copied as stored.
                            objWriter.WriteStartElement("IBSCBS");
                            objWriter.WriteElementString("CST", rowIBSCBS.CST);
                            objWriter.WriteElementString("cClassTrib", rowIBSCBS.cClassTrib);

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSCBSRow rowgIBSCBS in rowIBSCBS.GetgIBSCBSRows())
                            {
                                // gIBSCBS opens with vBC. The state part, the municipal part,
                                // vIBS, gCBS and gTribRegular follow in that order.
                                objWriter.WriteStartElement("gIBSCBS");
                                objWriter.WriteElementString("vBC", rowgIBSCBS.vBC);

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSUFRow rowgIBSUF in rowgIBSCBS.GetgIBSUFRows())
                                {
                                    objWriter.WriteStartElement("gIBSUF");
                                    // pIBSUF comes before the optional gDif and gRed children and
                                    // is always written.
                                    objWriter.WriteElementString("pIBSUF", rowgIBSUF.pIBSUF);

                                    // gDif and gRed have the same shape under gIBSUF, gIBSMun and
                                    // gCBS. Each is written once per child row found, and the
                                    // parent's value tag follows them.
                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgIBSUFgDif in rowgIBSUF.GetgDifRows())
                                    {
                                        objWriter.WriteStartElement("gDif");
                                        objWriter.WriteElementString("pDif", rowgIBSUFgDif.pDif);
                                        objWriter.WriteElementString("vDif", rowgIBSUFgDif.vDif);
                                        objWriter.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgIBSUFgRed in rowgIBSUF.GetgRedRows())
                                    {
                                        objWriter.WriteStartElement("gRed");
                                        objWriter.WriteElementString("pRedAliq", rowgIBSUFgRed.pRedAliq);
                                        objWriter.WriteElementString("pAliqEfet", rowgIBSUFgRed.pAliqEfet);
                                        objWriter.WriteEndElement();
                                    }

                                    objWriter.WriteElementString("vIBSUF", rowgIBSUF.vIBSUF);
                                    objWriter.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSMunRow rowgIBSMun in rowgIBSCBS.GetgIBSMunRows())
                                {
                                    // gIBSMun has the same shape as gIBSUF, with the municipal
                                    // rate and value.
                                    objWriter.WriteStartElement("gIBSMun");

                                    objWriter.WriteElementString("pIBSMun", rowgIBSMun.pIBSMun);

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgIBSMungDif in rowgIBSMun.GetgDifRows())
                                    {
                                        objWriter.WriteStartElement("gDif");
                                        objWriter.WriteElementString("pDif", rowgIBSMungDif.pDif);
                                        objWriter.WriteElementString("vDif", rowgIBSMungDif.vDif);
                                        objWriter.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgIBSMungRed in rowgIBSMun.GetgRedRows())
                                    {
                                        objWriter.WriteStartElement("gRed");
                                        objWriter.WriteElementString("pRedAliq", rowgIBSMungRed.pRedAliq);
                                        objWriter.WriteElementString("pAliqEfet", rowgIBSMungRed.pAliqEfet);
                                        objWriter.WriteEndElement();
                                    }

                                    objWriter.WriteElementString("vIBSMun", rowgIBSMun.vIBSMun);
                                    objWriter.WriteEndElement();
                                }

                                // The writer emits tags in call order. Placing this call after
                                // gIBSUF and gIBSMun and before gCBS fixes where vIBS lands.
                                objWriter.WriteElementString("vIBS", rowgIBSCBS.vIBS);

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gCBSRow rowgCBS in rowgIBSCBS.GetgCBSRows())
                                {
                                    // gCBS repeats the rate, gDif, gRed and value pattern, with
                                    // CBS names.
                                    objWriter.WriteStartElement("gCBS");

                                    objWriter.WriteElementString("pCBS", rowgCBS.pCBS);

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgCBSgDif in rowgCBS.GetgDifRows())
                                    {
                                        objWriter.WriteStartElement("gDif");
                                        objWriter.WriteElementString("pDif", rowgCBSgDif.pDif);
                                        objWriter.WriteElementString("vDif", rowgCBSgDif.vDif);
                                        objWriter.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgCBSgRed in rowgCBS.GetgRedRows())
                                    {
                                        objWriter.WriteStartElement("gRed");
                                        objWriter.WriteElementString("pRedAliq", rowgCBSgRed.pRedAliq);
                                        objWriter.WriteElementString("pAliqEfet", rowgCBSgRed.pAliqEfet);
                                        objWriter.WriteEndElement();
                                    }
                                    objWriter.WriteElementString("vCBS", rowgCBS.vCBS);
                                    objWriter.WriteEndElement();
                                }

                                // Once a gTribRegular row exists, all eight of its fields are
                                // written without checks.
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gTribRegularRow rowgTribRegular in rowgIBSCBS.GetgTribRegularRows())
                                {
                                    objWriter.WriteStartElement("gTribRegular");
                                    objWriter.WriteElementString("CSTReg", rowgTribRegular.CSTReg);
                                    objWriter.WriteElementString("cClassTribReg", rowgTribRegular.cClassTribReg);
                                    objWriter.WriteElementString("pAliqEfetRegIBSUF", rowgTribRegular.pAliqEfetRegIBSUF);
                                    objWriter.WriteElementString("vTribRegIBSUF", rowgTribRegular.vTribRegIBSUF);
                                    objWriter.WriteElementString("pAliqEfetRegIBSMun", rowgTribRegular.pAliqEfetRegIBSMun);
                                    objWriter.WriteElementString("vTribRegIBSMun", rowgTribRegular.vTribRegIBSMun);
                                    objWriter.WriteElementString("pAliqEfetRegCBS", rowgTribRegular.pAliqEfetRegCBS);
                                    objWriter.WriteElementString("vTribRegCBS", rowgTribRegular.vTribRegCBS);
                                    objWriter.WriteEndElement();
                                }
                                // Closes gIBSCBS after any gTribRegular elements.
                                objWriter.WriteEndElement();
                            }

                            // Closes IBSCBS. This is the last child imposto gets.
                            objWriter.WriteEndElement();
                        }

                        #endregion Imposto IBSCBS

                        // Closes imposto. impostoDevol, infAdProd and vItem follow as further
                        // children of det.
                        objWriter.WriteEndElement();
                    }

                    #region Informação de Devolução de Tributos

                    // impostoDevol always wraps vIPIDevol in its own IPI element, with pDevol
                    // first.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoDevolRow rowImpoDevol in rowDet.GetimpostoDevolRows())
                    {
                        // One impostoDevol per row. pDevol and vIPIDevol are copied with no
                        // checks.
                        objWriter.WriteStartElement("impostoDevol");
                        objWriter.WriteElementString("pDevol", rowImpoDevol.pDevol);
                        objWriter.WriteStartElement("IPI");
                        objWriter.WriteElementString("vIPIDevol", rowImpoDevol.vIPIDevol);
                        objWriter.WriteEndElement();
                        objWriter.WriteEndElement();
                    }

                    #endregion Informação de Devolução de Tributos

                    // infAdProd is written only with text, after any impostoDevol.
                    if (!string.IsNullOrWhiteSpace(rowDet.infAdProd))
                        objWriter.WriteElementString("infAdProd", rowDet.infAdProd);

                    // vItem is the last child of det and appears only when above zero.
                    if (System.Convert.ToDecimal(rowDet.vItem) > 0.0M)
                        objWriter.WriteElementString("vItem", rowDet.vItem);

                    // Closes det. The next detail row opens a new det as a sibling.
                    objWriter.WriteEndElement();
                }

                // total is opened once per invoice, after all det items. Every group inside reads
                // from GettotalRows()[0], so an invoice with no total row throws at the first
                // access and the outer catch deletes the file.
                objWriter.WriteStartElement("total");
                // Only the first total row is read, and any further total rows are ignored.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSTotRow rowIcmsT in rowNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    objWriter.WriteStartElement("ICMSTot");
                    // vBC, vICMS and vICMSDeson are always written, zero or not.
                    objWriter.WriteElementString("vBC", rowIcmsT.vBC);
                    objWriter.WriteElementString("vICMS", rowIcmsT.vICMS);
                    objWriter.WriteElementString("vICMSDeson", rowIcmsT.vICMSDeson);

                    // The three UF-destination totals travel together. They appear when
                    // vICMSUFDest or vICMSUFRemet is above zero, and then vFCPUFDest is written
                    // too, even at zero. Example: vICMSUFDest "0.00" with vICMSUFRemet "12.50"
                    // still writes all three.
                    if (System.Convert.ToDecimal(rowIcmsT.vICMSUFDest) > 0.0M || System.Convert.ToDecimal(rowIcmsT.vICMSUFRemet) > 0.0M)
                    {
                        objWriter.WriteElementString("vFCPUFDest", rowIcmsT.vFCPUFDest);
                        objWriter.WriteElementString("vICMSUFDest", rowIcmsT.vICMSUFDest);
                        objWriter.WriteElementString("vICMSUFRemet", rowIcmsT.vICMSUFRemet);
                    }

                    // vFCP through vNF are written unconditionally, in this fixed order, whether
                    // or not the UF-destination totals appeared.
                    objWriter.WriteElementString("vFCP", rowIcmsT.vFCP);
                    objWriter.WriteElementString("vBCST", rowIcmsT.vBCST);
                    objWriter.WriteElementString("vST", rowIcmsT.vST);
                    objWriter.WriteElementString("vFCPST", rowIcmsT.vFCPST);
                    objWriter.WriteElementString("vFCPSTRet", rowIcmsT.vFCPSTRet);
                    objWriter.WriteElementString("vProd", rowIcmsT.vProd);
                    objWriter.WriteElementString("vFrete", rowIcmsT.vFrete);
                    objWriter.WriteElementString("vSeg", rowIcmsT.vSeg);
                    objWriter.WriteElementString("vDesc", rowIcmsT.vDesc);
                    objWriter.WriteElementString("vII", rowIcmsT.vII);
                    objWriter.WriteElementString("vIPI", rowIcmsT.vIPI);
                    objWriter.WriteElementString("vIPIDevol", rowIcmsT.vIPIDevol);
                    objWriter.WriteElementString("vPIS", rowIcmsT.vPIS);
                    objWriter.WriteElementString("vCOFINS", rowIcmsT.vCOFINS);
                    objWriter.WriteElementString("vOutro", rowIcmsT.vOutro);
                    objWriter.WriteElementString("vNF", rowIcmsT.vNF);
                    // vTotTrib closes ICMSTot and is left out when it is not above zero.
                    if (System.Convert.ToDecimal(rowIcmsT.vTotTrib) > 0.0M)
                    {
                        objWriter.WriteElementString("vTotTrib", rowIcmsT.vTotTrib);
                    }

                    objWriter.WriteEndElement();
                }


                // ISSQNtot follows ICMSTot, with one element per row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ISSQNtotRow rowIssqnT in rowNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    objWriter.WriteStartElement("ISSQNtot");

                    // Every ISSQNtot amount is optional on its own. dCompet is always written once
                    // the group exists.
                    if (System.Convert.ToDecimal(rowIssqnT.vServ) > 0.0M)
                        objWriter.WriteElementString("vServ", rowIssqnT.vServ);

                    if (System.Convert.ToDecimal(rowIssqnT.vBC) > 0.0M)
                        objWriter.WriteElementString("vBC", rowIssqnT.vBC);

                    if (System.Convert.ToDecimal(rowIssqnT.vISS) > 0.0M)
                        objWriter.WriteElementString("vISS", rowIssqnT.vISS);

                    if (System.Convert.ToDecimal(rowIssqnT.vPIS) > 0.0M)
                        objWriter.WriteElementString("vPIS", rowIssqnT.vPIS);

                    if (System.Convert.ToDecimal(rowIssqnT.vCOFINS) > 0.0M)
                        objWriter.WriteElementString("vCOFINS", rowIssqnT.vCOFINS);

                    // dCompet sits between the service amounts and the deduction amounts and is
                    // copied as stored.
                    objWriter.WriteElementString("dCompet", rowIssqnT.dCompet);

                    if (System.Convert.ToDecimal(rowIssqnT.vDeducao) > 0.0M)
                        objWriter.WriteElementString("vDeducao", rowIssqnT.vDeducao);

                    if (System.Convert.ToDecimal(rowIssqnT.vOutro) > 0.0M)
                        objWriter.WriteElementString("vOutro", rowIssqnT.vOutro);

                    if (System.Convert.ToDecimal(rowIssqnT.vDescIncond) > 0.0M)
                        objWriter.WriteElementString("vDescIncond", rowIssqnT.vDescIncond);

                    if (System.Convert.ToDecimal(rowIssqnT.vDescCond) > 0.0M)
                        objWriter.WriteElementString("vDescCond", rowIssqnT.vDescCond);

                    if (System.Convert.ToDecimal(rowIssqnT.vISSRet) > 0.0M)
                        objWriter.WriteElementString("vISSRet", rowIssqnT.vISSRet);

                    // cRegTrib is the last child and is tested for text, not for value.
                    if (!string.IsNullOrWhiteSpace(rowIssqnT.cRegTrib))
                        objWriter.WriteElementString("cRegTrib", rowIssqnT.cRegTrib);

                    objWriter.WriteEndElement();
                }

                // retTrib follows ISSQNtot, with one element per row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTribRow rowretTrib in rowNFe.GettotalRows()[0].GetretTribRows())
                {
                    objWriter.WriteStartElement("retTrib");

                    // Each retained amount is optional, so retTrib may be written with no
                    // children.
                    if (System.Convert.ToDecimal(rowretTrib.vRetPIS) > 0.0M)
                        objWriter.WriteElementString("vRetPIS", rowretTrib.vRetPIS);

                    if (System.Convert.ToDecimal(rowretTrib.vRetCOFINS) > 0.0M)
                        objWriter.WriteElementString("vRetCOFINS", rowretTrib.vRetCOFINS);

                    if (System.Convert.ToDecimal(rowretTrib.vRetCSLL) > 0.0M)
                        objWriter.WriteElementString("vRetCSLL", rowretTrib.vRetCSLL);

                    if (System.Convert.ToDecimal(rowretTrib.vBCIRRF) > 0.0M)
                        objWriter.WriteElementString("vBCIRRF", rowretTrib.vBCIRRF);

                    if (System.Convert.ToDecimal(rowretTrib.vIRRF) > 0.0M)
                        objWriter.WriteElementString("vIRRF", rowretTrib.vIRRF);

                    if (System.Convert.ToDecimal(rowretTrib.vBCRetPrev) > 0.0M)
                        objWriter.WriteElementString("vBCRetPrev", rowretTrib.vBCRetPrev);

                    if (System.Convert.ToDecimal(rowretTrib.vRetPrev) > 0.0M)
                        objWriter.WriteElementString("vRetPrev", rowretTrib.vRetPrev);

                    objWriter.WriteEndElement();
                }

                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSTotRow rowIBSCBSTotRow in rowNFe.GettotalRows()[0].GetIBSCBSTotRows())
                {
                    objWriter.WriteStartElement("IBSCBSTot");
                    // vBCIBSCBS is always written, while gIBS and its siblings depend on gIBS
                    // rows.
                    objWriter.WriteElementString("vBCIBSCBS", rowIBSCBSTotRow.vBCIBSCBS);

                    // One gIBS element per gIBS row of the IBSCBSTot row. Each one also produces a
                    // gCBS and possibly a gMono sibling.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSRow rowgIBSRow in rowIBSCBSTotRow.GetgIBSRows())
                    {
                        objWriter.WriteStartElement("gIBS");

                        objWriter.WriteStartElement("gIBSUF");
                        // These values come from the nested IBS_CBS_Schema_Complemento object on
                        // the gIBS row, not from dataset columns. gIBSUF, gIBSMun and gCBS are
                        // always written with whatever that object holds. A null anywhere along
                        // that chain throws NullReferenceException.
                        objWriter.WriteElementString("vDif", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif);
                        objWriter.WriteElementString("vDevTrib", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib);
                        objWriter.WriteElementString("vIBSUF", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF);
                        objWriter.WriteEndElement();

                        objWriter.WriteStartElement("gIBSMun");
                        objWriter.WriteElementString("vDif", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif);
                        objWriter.WriteElementString("vDevTrib", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib);
                        objWriter.WriteElementString("vIBSMun", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun);
                        objWriter.WriteEndElement();

                        // vIBS, vCredPres and vCredPresCondSus come from gIBS row columns rather
                        // than the nested object. They are written after gIBSUF and gIBSMun and
                        // close gIBS.
                        objWriter.WriteElementString("vIBS", rowgIBSRow.vIBS);
                        objWriter.WriteElementString("vCredPres", rowgIBSRow.vCredPres);
                        objWriter.WriteElementString("vCredPresCondSus", rowgIBSRow.vCredPresCondSus);

                        objWriter.WriteEndElement();

                        // gCBS is a sibling of gIBS inside IBSCBSTot, written once per gIBS row,
                        // with every value taken from the same nested object.
                        objWriter.WriteStartElement("gCBS");
                        objWriter.WriteElementString("vDif", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif);
                        objWriter.WriteElementString("vDevTrib", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib);
                        objWriter.WriteElementString("vCBS", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS);
                        objWriter.WriteElementString("vCredPres", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres);
                        objWriter.WriteElementString("vCredPresCondSus", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus);
                        objWriter.WriteEndElement();

                        // gMono is written only when either monophasic total is above zero. Once
                        // it is, all six values are written, including retention amounts that are
                        // zero. The second comparison uses an int literal, which C# widens to
                        // decimal, so both sides are tested the same way.
                        if (System.Convert.ToDecimal(rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono) > 0.0M || System.Convert.ToDecimal(rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono) > 0)
                        {
                            objWriter.WriteStartElement("gMono");
                            objWriter.WriteElementString("vIBSMono", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono);
                            objWriter.WriteElementString("vCBSMono", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono);
                            objWriter.WriteElementString("vIBSMonoReten", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoReten);
                            objWriter.WriteElementString("vCBSMonoReten", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoReten);
                            objWriter.WriteElementString("vIBSMonoRet", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoRet);
                            objWriter.WriteElementString("vCBSMonoRet", rowgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoRet);
                            objWriter.WriteEndElement();
                        }

                    }

                    // Closes IBSCBSTot. The vNFTot test below sits inside this loop, so two
                    // IBSCBSTot rows with a positive vNFTot give two vNFTot elements.
                    objWriter.WriteEndElement();
                    // vNFTot is written inside the IBSCBSTot loop, after IBSCBSTot has been
                    // closed, so it lands as a sibling inside total. It appears only when an
                    // IBSCBSTot row exists and vNFTot is above zero.
                    if (System.Convert.ToDecimal(rowNFe.GettotalRows()[0].vNFTot) > 0.0M)
                        objWriter.WriteElementString("vNFTot", rowNFe.GettotalRows()[0].vNFTot);
                }

                // Closes total. The transport, billing and payment groups follow.
                objWriter.WriteEndElement();

                // One transp element per transp row. modFrete, vagao and balsa are read from the
                // current row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transpRow rowTransp in rowNFe.GettranspRows())
                {
                    objWriter.WriteStartElement("transp");
                    // modFrete is always written. Every other transport part is optional.
                    objWriter.WriteElementString("modFrete", rowTransp.modFrete);

                    // The child loops here read from the first transp row of the invoice, not from
                    // rowTransp. With a single transp row the two are the same.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transportaRow rowTranspta in rowNFe.GettranspRows()[0].GettransportaRows())
                    {
                        objWriter.WriteStartElement("transporta");
                        // transporta writes CNPJ, or CPF when CNPJ is blank. With both blank it
                        // starts at xNome, and because every field is optional the element can be
                        // empty.
                        if (!string.IsNullOrWhiteSpace(rowTranspta.CNPJ))
                            objWriter.WriteElementString("CNPJ", rowTranspta.CNPJ);
                        else if (!string.IsNullOrWhiteSpace(rowTranspta.CPF))
                            objWriter.WriteElementString("CPF", rowTranspta.CPF);
                        if (!string.IsNullOrWhiteSpace(rowTranspta.xNome))
                            objWriter.WriteElementString("xNome", rowTranspta.xNome);
                        if (!string.IsNullOrWhiteSpace(rowTranspta.IE))
                            objWriter.WriteElementString("IE", rowTranspta.IE);
                        if (!string.IsNullOrWhiteSpace(rowTranspta.xEnder))
                            objWriter.WriteElementString("xEnder", rowTranspta.xEnder);
                        if (!string.IsNullOrWhiteSpace(rowTranspta.xMun))
                            objWriter.WriteElementString("xMun", rowTranspta.xMun);
                        if (!string.IsNullOrWhiteSpace(rowTranspta.UF))
                            objWriter.WriteElementString("UF", rowTranspta.UF);
                        objWriter.WriteEndElement();
                    }

                    // retTransp follows transporta. Its four amounts go through Convert.ToDecimal,
                    // so blank columns throw.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTranspRow rowTranspr in rowNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        objWriter.WriteStartElement("retTransp");
                        // Each retTransp value is optional, so the element may be written with no
                        // children.
                        if (System.Convert.ToDecimal(rowTranspr.vServ) > 0.0M)
                            objWriter.WriteElementString("vServ", rowTranspr.vServ);
                        if (System.Convert.ToDecimal(rowTranspr.vBCRet) > 0.0M)
                            objWriter.WriteElementString("vBCRet", rowTranspr.vBCRet);
                        if (System.Convert.ToDecimal(rowTranspr.pICMSRet) > 0.0M)
                            objWriter.WriteElementString("pICMSRet", rowTranspr.pICMSRet);
                        if (System.Convert.ToDecimal(rowTranspr.vICMSRet) > 0.0M)
                            objWriter.WriteElementString("vICMSRet", rowTranspr.vICMSRet);
                        if (!string.IsNullOrWhiteSpace(rowTranspr.CFOP))
                            objWriter.WriteElementString("CFOP", rowTranspr.CFOP);
                        if (!string.IsNullOrWhiteSpace(rowTranspr.cMunFG))
                            objWriter.WriteElementString("cMunFG", rowTranspr.cMunFG);
                        objWriter.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.veicTranspRow rowVeicTransp in rowNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        objWriter.WriteStartElement("veicTransp");
                        // placa and UF are always written. RNTC is written only with text.
                        objWriter.WriteElementString("placa", rowVeicTransp.placa);
                        objWriter.WriteElementString("UF", rowVeicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(rowVeicTransp.RNTC))
                            objWriter.WriteElementString("RNTC", rowVeicTransp.RNTC);
                        objWriter.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.reboqueRow rowReboque in rowNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        // reboque repeats once per row, with the same layout as veicTransp.
                        objWriter.WriteStartElement("reboque");
                        objWriter.WriteElementString("placa", rowReboque.placa);
                        objWriter.WriteElementString("UF", rowReboque.UF);
                        if (!string.IsNullOrWhiteSpace(rowReboque.RNTC))
                            objWriter.WriteElementString("RNTC", rowReboque.RNTC);
                        objWriter.WriteEndElement();
                    }

                    // vagao and balsa are each written only with text, after the vehicle and
                    // trailer groups and before vol.
                    if (!string.IsNullOrWhiteSpace(rowTransp.vagao))
                        objWriter.WriteElementString("vagao", rowTransp.vagao);
                    if (!string.IsNullOrWhiteSpace(rowTransp.balsa))
                        objWriter.WriteElementString("balsa", rowTransp.balsa);

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.volRow rowVol in rowNFe.GettranspRows()[0].GetvolRows())
                    {
                        objWriter.WriteStartElement("vol");
                        // qVol, pesoL and pesoB are tested for a value above zero, and esp, marca
                        // and nVol for text.
                        if (System.Convert.ToDecimal(rowVol.qVol) > 0.0M)
                            objWriter.WriteElementString("qVol", rowVol.qVol);
                        if (!string.IsNullOrWhiteSpace(rowVol.esp))
                            objWriter.WriteElementString("esp", rowVol.esp);
                        if (!string.IsNullOrWhiteSpace(rowVol.marca))
                            objWriter.WriteElementString("marca", rowVol.marca);
                        if (!string.IsNullOrWhiteSpace(rowVol.nVol))
                            objWriter.WriteElementString("nVol", rowVol.nVol);
                        if (System.Convert.ToDecimal(rowVol.pesoL) > 0.0M)
                            objWriter.WriteElementString("pesoL", rowVol.pesoL);
                        if (System.Convert.ToDecimal(rowVol.pesoB) > 0.0M)
                            objWriter.WriteElementString("pesoB", rowVol.pesoB);

                        // One lacres element per seal row. nLacre is copied with no guard.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.lacresRow rowLacre in rowVol.GetlacresRows())
                        {
                            objWriter.WriteStartElement("lacres");
                            objWriter.WriteElementString("nLacre", rowLacre.nLacre);
                            objWriter.WriteEndElement();
                        }
                        objWriter.WriteEndElement();
                    }

                    // Closes transp.
                    objWriter.WriteEndElement();
                }

                // cobr follows transp. All fat rows are written before any dup row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.cobrRow rowCobr in rowNFe.GetcobrRows())
                {
                    objWriter.WriteStartElement("cobr");

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.fatRow rowFat in rowCobr.GetfatRows())
                    {
                        objWriter.WriteStartElement("fat");

                        // nFat is tested for text. The three amounts that follow are handled as
                        // numbers.
                        if (!string.IsNullOrWhiteSpace(rowFat.nFat))
                            objWriter.WriteElementString("nFat", rowFat.nFat);

                        if (System.Convert.ToDecimal(rowFat.vOrig) > 0.0M)
                            objWriter.WriteElementString("vOrig", rowFat.vOrig);

                        // vDesc is always written in fat, even at zero. vOrig and vLiq are dropped
                        // when they are not positive.
                        objWriter.WriteElementString("vDesc", rowFat.vDesc);

                        if (System.Convert.ToDecimal(rowFat.vLiq) > 0.0M)
                            objWriter.WriteElementString("vLiq", rowFat.vLiq);

                        objWriter.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.dupRow rowDup in rowCobr.GetdupRows())
                    {
                        objWriter.WriteStartElement("dup");

                        // Each dup writes nDup, dVenc and vDup as stored, with no checks.
                        objWriter.WriteElementString("nDup", rowDup.nDup);
                        objWriter.WriteElementString("dVenc", rowDup.dVenc);
                        objWriter.WriteElementString("vDup", rowDup.vDup);

                        objWriter.WriteEndElement();
                    }

                    objWriter.WriteEndElement();
                }

                // pag follows cobr. Each detPag row becomes one detPag element inside it.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.pagRow rowPag in rowNFe.GetpagRows())
                {
                    objWriter.WriteStartElement("pag");
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detPagRow rowDetPag in rowPag.GetdetPagRows())
                    {
                        objWriter.WriteStartElement("detPag");
                        // indPag and xPag are optional. tPag and vPag are always written.
                        if (!string.IsNullOrWhiteSpace(rowDetPag.indPag))
                            objWriter.WriteElementString("indPag", rowDetPag.indPag);

                        objWriter.WriteElementString("tPag", rowDetPag.tPag);

                        if (!string.IsNullOrWhiteSpace(rowDetPag.xPag))
                            objWriter.WriteElementString("xPag", rowDetPag.xPag);

                        objWriter.WriteElementString("vPag", rowDetPag.vPag);
                        objWriter.WriteEndElement();
                    }

                    // vTroco follows all detPag entries and is left out when zero.
                    if (System.Convert.ToDecimal(rowPag.vTroco) > 0.0M)
                        objWriter.WriteElementString("vTroco", rowPag.vTroco);
                    // Closes pag after vTroco.
                    objWriter.WriteEndElement();
                }


                // infAdic follows pag, with one element per row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infAdicRow rowinfAdic in rowNFe.GetinfAdicRows())
                {
                    objWriter.WriteStartElement("infAdic");
                    // Each text field here is optional, so infAdic and obsCont can be written
                    // empty.
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infAdFisco))
                        objWriter.WriteElementString("infAdFisco", rowinfAdic.infAdFisco);
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infCpl))
                        objWriter.WriteElementString("infCpl", rowinfAdic.infCpl);

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.obsContRow rowobsCont in rowinfAdic.GetobsContRows())
                    {
                        objWriter.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xCampo))
                            objWriter.WriteElementString("xCampo", rowobsCont.xCampo);
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xTexto))
                            objWriter.WriteElementString("xTexto", rowobsCont.xTexto);
                        objWriter.WriteEndElement();
                    }
                    objWriter.WriteEndElement();
                }

                // exporta follows infAdic.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportaRow rowexporta in rowNFe.GetexportaRows())
                {
                    objWriter.WriteStartElement("exporta");
                    objWriter.WriteElementString("UFSaidaPais", rowexporta.UFSaidaPais);
                    objWriter.WriteElementString("xLocExporta", rowexporta.xLocExporta);
                    // UFSaidaPais and xLocExporta are always written, and xLocDespacho only when
                    // it has text.
                    if (!string.IsNullOrWhiteSpace(rowexporta.xLocDespacho))
                        objWriter.WriteElementString("xLocDespacho", rowexporta.xLocDespacho);
                    objWriter.WriteEndElement();
                }
                // compra follows exporta. xNEmp, xPed and xCont are each optional, so compra can
                // be written empty.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.compraRow rowcompra in rowNFe.GetcompraRows())
                {
                    objWriter.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(rowcompra.xNEmp))
                        objWriter.WriteElementString("xNEmp", rowcompra.xNEmp);
                    if (!string.IsNullOrWhiteSpace(rowcompra.xPed))
                        objWriter.WriteElementString("xPed", rowcompra.xPed);
                    if (!string.IsNullOrWhiteSpace(rowcompra.xCont))
                        objWriter.WriteElementString("xCont", rowcompra.xCont);
                    objWriter.WriteEndElement();
                }
                // infRespTec is the last group written inside infNFe.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infRespTecRow rowinfRespTec in rowNFe.GetinfRespTecRows())
                {
                    // CNPJ, xContato, email and fone are written for every infRespTec row, and
                    // only idCSRT is optional.
                    objWriter.WriteStartElement("infRespTec");
                    objWriter.WriteElementString("CNPJ", rowinfRespTec.CNPJ);
                    objWriter.WriteElementString("xContato", rowinfRespTec.xContato);
                    objWriter.WriteElementString("email", rowinfRespTec.email);
                    objWriter.WriteElementString("fone", rowinfRespTec.fone);
                    if (!string.IsNullOrWhiteSpace(rowinfRespTec.idCSRT))
                        objWriter.WriteElementString("idCSRT", rowinfRespTec.idCSRT);
                    objWriter.WriteEndElement();
                }
                // Closes infNFe for this row. The next dataset row opens a new infNFe under the
                // same NFe root.
                objWriter.WriteEndElement();
            }

            // WriteFullEndElement closes NFe with an explicit end tag. Example: with no infNFe
            // rows, the output is the declaration followed by an NFe start tag carrying xmlns and
            // a matching end tag, never a self-closing root.
            objWriter.WriteFullEndElement();
            }
            catch
            {
                // Closing first releases the file handle, so the delete below does not run against
                // a file the writer still holds open.
                objWriter.Close();
                // The partial file is removed, so a failed call leaves no file at sFile_Path. That
                // holds even when a file existed there before, since the writer's constructor had
                // already overwritten it.
                System.IO.File.Delete(sFile_Path);
                // throw with no operand rethrows the original exception with its stack trace, so
                // the caller sees the real cause instead of a false result.
                throw;
            }
            // Close flushes the writer and releases the file handle.
            objWriter.Close();
            objWriter = null;

            // true is the only value this method returns. A failure never gets this far.
            return true;
        }
    }
}
