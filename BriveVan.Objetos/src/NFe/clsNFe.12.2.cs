/*
 * Turns a typed dataset describing one or more NF-e invoices into an XML file at the given path.
 * It writes each element in a fixed order with an XmlTextWriter. The single method walks every
 * infNFe row and descends through its child rows: ide, emit, dest, the det items with prod and
 * imposto, totals, transport, billing, payment and the closing groups. Each element is opened, its
 * fields are written, and it is closed before the next group starts. Most optional fields are
 * written only when their string is non-blank, or, for amounts and rates, when the text parsed as
 * decimal is above zero. The file is the only output; any exception closes the writer, deletes the
 * partial file and is rethrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using CALTARIX.NFe.Schemas.Std;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Holds the NF-e XML generator. The method reads only its two arguments and keeps no state in
    /// the instance between calls, so repeated calls on one object do not affect each other.
    /// </summary>
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// Gerar o XML da NF-e
        /// </summary>
        public bool Gerar_XML_v400_pl_010b_NT2025_002_v1_20_XML(ref CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet objNFe_Dataset,
                                                   string sFile_Path)
        {
            //OBJETO DE CRIAÇÃO DO ARQUIVO
            XmlTextWriter writer = new XmlTextWriter(sFile_Path, Encoding.UTF8);
            // The writer is created before the try. A failure to open the path, such as a missing
            // folder, propagates directly and does not reach the delete in the catch below. The
            // dataset arrives by ref but is only read here and never reassigned.
            try
            {
            // Writes the XML declaration, which reports the UTF-8 encoding given to the
            // constructor. Indentation is switched on right after and still applies to the whole
            // body, because no element has been written yet.
            writer.WriteStartDocument();
            writer.Formatting = Formatting.Indented;
            // Single root for the whole output. Every infNFe row becomes a child of this one NFe
            // element, so a dataset with two infNFe rows yields two infNFe siblings. A dataset
            // with none yields a root with no children, closed with a full end tag at the end of
            // the method.
            writer.WriteStartElement("NFe");
            // Declaring the default namespace as an attribute on the root puts every unprefixed
            // descendant into that namespace in the text. No WriteStartElement call below passes a
            // namespace of its own.
            writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            //inicio da geração do XML
            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infNFeRow infNFe in objNFe_Dataset.infNFe)
            {
                // Opens one infNFe per dataset row. The element stays open through every group
                // below and is closed only after infRespTec. Each WriteStartElement inside must be
                // matched by its own WriteEndElement, or later groups will end up nested in the
                // wrong parent.
                writer.WriteStartElement("infNFe");
                // versao and Id go out as attributes, so they must be written before any child
                // element. Once ide starts, XmlTextWriter no longer accepts attributes for infNFe
                // and throws instead.
                writer.WriteAttributeString("versao", infNFe.versao.ToString());
                writer.WriteAttributeString("Id", infNFe.Id.ToString());
                // Only the first ide row of the note is read, through GetideRows()[0] repeated on
                // each line. A note with no ide row throws IndexOutOfRangeException at the first
                // field; that exception reaches the outer catch, which removes the file.
                writer.WriteStartElement("ide"); //obrigatório
                writer.WriteElementString("cUF", infNFe.GetideRows()[0].cUF.ToString());
                writer.WriteElementString("cNF", infNFe.GetideRows()[0].cNF.ToString());
                writer.WriteElementString("natOp", infNFe.GetideRows()[0].natOp.ToString());
                writer.WriteElementString("mod", infNFe.GetideRows()[0].mod.ToString());
                writer.WriteElementString("serie", infNFe.GetideRows()[0].serie.ToString());
                writer.WriteElementString("nNF", infNFe.GetideRows()[0].nNF.ToString());
                // From cUF to dhEmi each value goes out as the string form of the row property,
                // with no presence or format check. An empty value becomes an empty element rather
                // than being left out.
                writer.WriteElementString("dhEmi", infNFe.GetideRows()[0].dhEmi.ToString());

                // dhSaiEnt is guarded so that any exception while reading or writing it is
                // swallowed and the element is simply absent. An empty string also leaves it out.
                // The other ide fields have no such guard, so a failure reading one of them aborts
                // the whole file.
                try
                {
                    if (infNFe.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        writer.WriteElementString("dhSaiEnt", infNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }

                // From tpNF to finNFe every field is written unconditionally, in this order.
                // Nothing here checks that a value is present or lies within any range.
                writer.WriteElementString("tpNF", infNFe.GetideRows()[0].tpNF.ToString());
                writer.WriteElementString("idDest", infNFe.GetideRows()[0].idDest.ToString());
                writer.WriteElementString("cMunFG", infNFe.GetideRows()[0].cMunFG.ToString());
                writer.WriteElementString("tpImp", infNFe.GetideRows()[0].tpImp.ToString());
                writer.WriteElementString("tpEmis", infNFe.GetideRows()[0].tpEmis.ToString());
                writer.WriteElementString("cDV", infNFe.GetideRows()[0].cDV.ToString());
                writer.WriteElementString("tpAmb", infNFe.GetideRows()[0].tpAmb.ToString());
                writer.WriteElementString("finNFe", infNFe.GetideRows()[0].finNFe.ToString());

                // tpNFCredito and tpNFDebito are written only when their string form is non-empty.
                // The same two tests are repeated for each tax row in the imposto section, where
                // either one being filled drops all the classic tax groups of every item of the
                // note.
                if (infNFe.GetideRows()[0].tpNFCredito.ToString() != String.Empty)
                {
                    writer.WriteElementString("tpNFCredito", infNFe.GetideRows()[0].tpNFCredito.ToString());
                }

                if (infNFe.GetideRows()[0].tpNFDebito.ToString() != String.Empty)
                {
                    writer.WriteElementString("tpNFDebito", infNFe.GetideRows()[0].tpNFDebito.ToString());
                }

                // indFinal, indPres, procEmi and verProc are always written. They sit between the
                // credit/debit types and the optional contingency fields, and that placement is
                // their position in the output.
                writer.WriteElementString("indFinal", infNFe.GetideRows()[0].indFinal.ToString());
                writer.WriteElementString("indPres", infNFe.GetideRows()[0].indPres.ToString());

                writer.WriteElementString("procEmi", infNFe.GetideRows()[0].procEmi.ToString());
                writer.WriteElementString("verProc", infNFe.GetideRows()[0].verProc.ToString());

                // dhCont and xJust follow the same rule as the credit and debit types: they are
                // written only when their string form is not exactly empty. A value made only of
                // spaces is still written, because emptiness is compared directly rather than with
                // a blank check.
                if (infNFe.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    writer.WriteElementString("dhCont", infNFe.GetideRows()[0].dhCont.ToString());
                }

                if (infNFe.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    writer.WriteElementString("xJust", infNFe.GetideRows()[0].xJust.ToString());
                }

                //NFREF nao obrigatório
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow row_NF in infNFe.GetideRows()[0].GetNFrefRows())
                {
                    // One NFref element per NFref row. refNFe wins over refCTe, so at most one of
                    // the two keys is written. A row that only has refNF, refNFP or refECF
                    // children still gets its NFref wrapper around them, and a row with nothing at
                    // all produces an empty NFref.
                    writer.WriteStartElement("NFref");
                    if (!string.IsNullOrWhiteSpace(row_NF.refNFe) || !string.IsNullOrWhiteSpace(row_NF.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(row_NF.refNFe))
                        {
                            writer.WriteElementString("refNFe", row_NF.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(row_NF.refCTe))
                        {
                            writer.WriteElementString("refCTe", row_NF.refCTe);
                        }
                    }

                    //tag RELACIONADAS
                    //NF RELACIONADAS
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFRow row in row_NF.GetrefNFRows())
                    {
                        // Each refNF child row becomes one refNF element inside the current NFref.
                        // cUF, AAMM, CNPJ, serie and nNF are copied from the row without any blank
                        // or format check.
                        writer.WriteStartElement("refNF");
                        writer.WriteElementString("cUF", row.cUF);
                        writer.WriteElementString("AAMM", row.AAMM);
                        writer.WriteElementString("CNPJ", row.CNPJ);
                        // mod here is a fixed literal, not read from the row, so every refNF
                        // element carries the same value whatever the dataset holds.
                        writer.WriteElementString("mod", "01");
                        writer.WriteElementString("serie", row.serie);
                        writer.WriteElementString("nNF", row.nNF);
                        writer.WriteEndElement();
                    }

                    //NFP RELACIONADAS
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFPRow row in row_NF.GetrefNFPRows())
                    {
                        // Each refNFP child row becomes a refNFP element inside the current NFref,
                        // after any refNF elements of the same NFref.
                        writer.WriteStartElement("refNFP");
                        writer.WriteElementString("cUF", row.cUF);
                        writer.WriteElementString("AAMM", row.AAMM);
                        // CPF takes precedence over CNPJ, and when both are blank neither is
                        // written. IE, mod, serie and nNF follow regardless of which identifier
                        // was chosen.
                        if (!string.IsNullOrWhiteSpace(row.CPF))
                        {
                            writer.WriteElementString("CPF", row.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(row.CNPJ))
                        {
                            writer.WriteElementString("CNPJ", row.CNPJ);
                        }

                        writer.WriteElementString("IE", row.IE);
                        writer.WriteElementString("mod", row.mod);
                        writer.WriteElementString("serie", row.serie);
                        writer.WriteElementString("nNF", row.nNF);
                        writer.WriteEndElement();
                    }

                    //ECF RELACIONADA
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refECFRow row in row_NF.GetrefECFRows())
                    {
                        // Each refECF child row yields mod, nECF and nCOO, all unconditional.
                        // These elements come after the refNF and refNFP elements of the same
                        // NFref.
                        writer.WriteStartElement("refECF");
                        writer.WriteElementString("mod", row.mod);
                        writer.WriteElementString("nECF", row.nECF);
                        writer.WriteElementString("nCOO", row.nCOO);
                        writer.WriteEndElement();
                    }

                    // Closes NFref after its nested references, so the refNF, refNFP and refECF
                    // elements stay inside the NFref row that owns them.
                    writer.WriteEndElement();

                }

                // gPagAntecipado groups follow all NFref elements and are still inside ide, one
                // per row. refNFe is written only when non-blank, so a row with a blank refNFe
                // yields an empty gPagAntecipado element.
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gPagAntecipadoRow row in infNFe.GetideRows()[0].GetgPagAntecipadoRows())
                {
                    writer.WriteStartElement("gPagAntecipado");
                    if (!string.IsNullOrWhiteSpace(row.refNFe))
                    {
                        writer.WriteElementString("refNFe", row.refNFe);
                    }
                    writer.WriteEndElement();
                }

                // Closes ide. Every field from cUF through gPagAntecipado must be written before
                // this call; a later ide field would otherwise be placed directly under infNFe.
                writer.WriteEndElement();

                //EMITENTE
                writer.WriteStartElement("emit"); //obrigatório
                // Emitter identification: CNPJ is preferred, and CPF is used only when CNPJ is
                // empty. The test is exact equality with String.Empty rather than the blank check
                // used for dest, so a CNPJ made of spaces is still chosen. When both are empty, no
                // identifier is written.
                if (infNFe.GetemitRows()[0].CNPJ != String.Empty)
                {//CNPJ padrão
                    writer.WriteElementString("CNPJ", infNFe.GetemitRows()[0].CNPJ);
                }
                else if (infNFe.GetemitRows()[0].CPF != string.Empty)
                {//CPF para NF avulsa
                    writer.WriteElementString("CPF", infNFe.GetemitRows()[0].CPF);
                }
                // xNome and xFant are both written unconditionally for the emitter. A blank trade
                // name therefore yields an empty xFant element rather than no element.
                writer.WriteElementString("xNome", infNFe.GetemitRows()[0].xNome);
                writer.WriteElementString("xFant", infNFe.GetemitRows()[0].xFant);

                //TAG ENDEREÇO
                writer.WriteStartElement("enderEmit");
                // The address comes from the first enderEmit row of the first emit row; a missing
                // address row throws and aborts the file. xLgr and nro are always written, while
                // xCpl is written only when non-blank.
                writer.WriteElementString("xLgr", infNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                writer.WriteElementString("nro", infNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);

                if (!string.IsNullOrWhiteSpace(infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    writer.WriteElementString("xCpl", infNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }

                // xBairro through CEP are always written. cPais, xPais and fone are each dropped
                // independently when blank, so a country name can appear without its code, or the
                // code without the name.
                writer.WriteElementString("xBairro", infNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                writer.WriteElementString("cMun", infNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                writer.WriteElementString("xMun", infNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                writer.WriteElementString("UF", infNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                writer.WriteElementString("CEP", infNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                    writer.WriteElementString("cPais", infNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                if (!string.IsNullOrWhiteSpace(infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                    writer.WriteElementString("xPais", infNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                if (!string.IsNullOrWhiteSpace(infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                    writer.WriteElementString("fone", infNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);

                // Closes enderEmit. IE and everything after it belong to emit itself, so this call
                // must come before them.
                writer.WriteEndElement();

                // IE is written even when blank. IEST sits in its own try block: any exception
                // while reading or writing it is swallowed, and processing continues with IM.
                writer.WriteElementString("IE", infNFe.GetemitRows()[0].IE);
                try
                {
                    writer.WriteElementString("IEST", infNFe.GetemitRows()[0].IEST);
                }
                catch { }

                // IM and CNAE go together: both are written only when IM is not empty, so CNAE
                // never appears on its own. CRT is always written after them.
                if (infNFe.GetemitRows()[0].IM != string.Empty)
                {
                    writer.WriteElementString("IM", infNFe.GetemitRows()[0].IM);
                    writer.WriteElementString("CNAE", infNFe.GetemitRows()[0].CNAE);
                }
                writer.WriteElementString("CRT", infNFe.GetemitRows()[0].CRT);
                // Closes emit; dest, when present, becomes the next sibling inside infNFe.
                writer.WriteEndElement();


                //DESTINATÁRIO
                if (infNFe.GetdestRows().Count() > 0)
                {
                    // The whole dest block is optional: it appears only when at least one dest row
                    // exists, and only the first row is used. Exactly one identifier is written,
                    // chosen in the order idEstrangeiro, CNPJ, CPF. When all three are blank, the
                    // last branch still writes idEstrangeiro with the row's blank value, so the
                    // element is always present.
                    writer.WriteStartElement("dest");
                    //tag CNPJ / CPF / idEstrangeiro
                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        writer.WriteElementString("idEstrangeiro", infNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].CNPJ))
                    {//CNPJ padrão
                        writer.WriteElementString("CNPJ", infNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].CPF))
                    {//CPF para NF avulsa
                        writer.WriteElementString("CPF", infNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        writer.WriteElementString("idEstrangeiro", infNFe.GetdestRows()[0].idEstrangeiro);
                    }

                    // xNome is optional for the recipient and is dropped when blank, while for the
                    // emitter it is always written.
                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].xNome))
                        writer.WriteElementString("xNome", infNFe.GetdestRows()[0].xNome);

                    // enderDest is optional too. It is written from the first address row when any
                    // exists; when there is none, no address element appears at all. Unlike
                    // enderEmit, CEP is checked here and may be omitted.
                    if (infNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        //TAG ENDEREÇO
                        writer.WriteStartElement("enderDest");
                        writer.WriteElementString("xLgr", infNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        writer.WriteElementString("nro", infNFe.GetdestRows()[0].GetenderDestRows()[0].nro);

                        if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            writer.WriteElementString("xCpl", infNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }

                        writer.WriteElementString("xBairro", infNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        writer.WriteElementString("cMun", infNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        writer.WriteElementString("xMun", infNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        writer.WriteElementString("UF", infNFe.GetdestRows()[0].GetenderDestRows()[0].UF);

                        // CEP, cPais, xPais and fone are each tested on their own, so any subset
                        // of them can appear, always in this relative order after UF.
                        if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            writer.WriteElementString("CEP", infNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            writer.WriteElementString("cPais", infNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            writer.WriteElementString("xPais", infNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            writer.WriteElementString("fone", infNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        writer.WriteEndElement();
                    }

                    // indIEDest is always written, after the address. IE, ISUF, IM and email
                    // follow only when non-blank, in that fixed order.
                    writer.WriteElementString("indIEDest", infNFe.GetdestRows()[0].indIEDest);

                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].IE))
                    {
                        writer.WriteElementString("IE", infNFe.GetdestRows()[0].IE);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].ISUF))
                    {
                        writer.WriteElementString("ISUF", infNFe.GetdestRows()[0].ISUF);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].IM))
                    {
                        writer.WriteElementString("IM", infNFe.GetdestRows()[0].IM);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe.GetdestRows()[0].email))
                    {
                        writer.WriteElementString("email", infNFe.GetdestRows()[0].email);
                    }

                    // Closes dest. The pickup, delivery and authorized-party groups that follow
                    // are siblings of dest inside infNFe.
                    writer.WriteEndElement();
                }




                //LOCAL DE RETIRADA (FORA DO ENDEREÇO DO DESTINATÁRIO)
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retiradaRow row in infNFe.GetretiradaRows())
                {
                    // Pickup location: one retirada element per row. CNPJ wins over CPF by exact
                    // comparison with String.Empty, and if both are empty neither is written.
                    // Address lines are written as stored, with only xCpl optional. No name, CEP,
                    // country, phone, email or IE is written for this group.
                    writer.WriteStartElement("retirada");

                    if (row.CNPJ != String.Empty)
                    {
                        writer.WriteElementString("CNPJ", row.CNPJ);
                    }
                    else if (row.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", row.CPF);
                    }

                    writer.WriteElementString("xLgr", row.xLgr);
                    writer.WriteElementString("nro", row.nro);

                    if (!string.IsNullOrWhiteSpace(row.xCpl))
                    {
                        writer.WriteElementString("xCpl", row.xCpl);
                    }

                    writer.WriteElementString("xBairro", row.xBairro);
                    writer.WriteElementString("cMun", row.cMun);
                    writer.WriteElementString("xMun", row.xMun);
                    writer.WriteElementString("UF", row.UF);

                    writer.WriteEndElement();
                }

                //LOCAL DE ENTREGA (FORA DO ENDEREÇO DO DESTINATÁRIO)
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.entregaRow row in infNFe.GetentregaRows())
                {
                    // Delivery location uses the same identifier rule as retirada, but also writes
                    // xNome, CEP, country, phone, email and IE when they are available, each after
                    // the mandatory address lines.
                    writer.WriteStartElement("entrega");
                    if (row.CNPJ != String.Empty)
                    {
                        writer.WriteElementString("CNPJ", row.CNPJ);
                    }
                    else if (row.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", row.CPF);
                    }
                    if (!string.IsNullOrWhiteSpace(row.xNome))
                    {
                        writer.WriteElementString("xNome", row.xNome);
                    }

                    writer.WriteElementString("xLgr", row.xLgr);
                    writer.WriteElementString("nro", row.nro);

                    if (!string.IsNullOrWhiteSpace(row.xCpl))
                    {
                        writer.WriteElementString("xCpl", row.xCpl);
                    }

                    writer.WriteElementString("xBairro", row.xBairro);
                    writer.WriteElementString("cMun", row.cMun);
                    writer.WriteElementString("xMun", row.xMun);
                    writer.WriteElementString("UF", row.UF);

                    if (!string.IsNullOrWhiteSpace(row.CEP)) writer.WriteElementString("CEP", row.CEP);
                    // cPais is written together with xPais and only when xPais is non-blank. cPais
                    // itself is not tested, so a filled country name with a blank code still
                    // yields an empty cPais element before xPais.
                    if (!string.IsNullOrWhiteSpace(row.xPais))
                    {
                        writer.WriteElementString("cPais", row.cPais);
                        writer.WriteElementString("xPais", row.xPais);
                    }
                    if (!string.IsNullOrWhiteSpace(row.fone)) writer.WriteElementString("fone", row.fone);
                    if (!string.IsNullOrWhiteSpace(row.email)) writer.WriteElementString("email", row.email);
                    if (!string.IsNullOrWhiteSpace(row.IE)) writer.WriteElementString("IE", row.IE);

                    writer.WriteEndElement();
                }

                //AUTORIZADOS PARA BAIXAR O XML
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.autXMLRow row in infNFe.GetautXMLRows())
                {
                    // Each autXML row yields one element carrying CNPJ or, when CNPJ is empty,
                    // CPF. If both are empty, an autXML element with no children remains.
                    writer.WriteStartElement("autXML");

                    if (row.CNPJ != String.Empty)
                    {
                        writer.WriteElementString("CNPJ", row.CNPJ);
                    }
                    else if (row.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", row.CPF);
                    }

                    writer.WriteEndElement();
                }

                //DETALHE ITEM
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detRow row in infNFe.GetdetRows())
                {
                    // One det element per item row. nItem is an attribute and must be set before
                    // any child is started. Inside, the order is prod, then imposto, then
                    // impostoDevol, then infAdProd and vItem; that sequence of loops is the order
                    // of the output.
                    writer.WriteStartElement("det");
                    writer.WriteAttributeString("nItem", row.nItem);

                    //PRODUTO
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.prodRow row_prod in row.GetprodRows())
                    {
                        // Every prod row of the item is written. Within it, the fields appear in
                        // the order of these calls, and the writer does not check that order
                        // against any schema, so moving a call moves the element in the file.
                        writer.WriteStartElement("prod");

                        writer.WriteElementString("cProd", row_prod.cProd);
                        writer.WriteElementString("cEAN", row_prod.cEAN);
                        writer.WriteElementString("xProd", row_prod.xProd);
                        writer.WriteElementString("NCM", row_prod.NCM);

                        // NVE is optional. indEscala and CNPJFab are considered only when CEST is
                        // present, so a product with CNPJFab filled but a blank CEST gets neither
                        // element.
                        if (!string.IsNullOrWhiteSpace(row_prod.NVE)) writer.WriteElementString("NVE", row_prod.NVE);
                        if (!string.IsNullOrWhiteSpace(row_prod.CEST))
                        {
                            writer.WriteElementString("CEST", row_prod.CEST);
                            if (!string.IsNullOrWhiteSpace(row_prod.indEscala))
                                writer.WriteElementString("indEscala", row_prod.indEscala);
                            if (!string.IsNullOrWhiteSpace(row_prod.CNPJFab))
                                writer.WriteElementString("CNPJFab", row_prod.CNPJFab);
                        }
                        // cBenef and EXTIPI are each written only when non-blank, and they come
                        // after the CEST block and before CFOP.
                        if (!string.IsNullOrWhiteSpace(row_prod.cBenef))
                            writer.WriteElementString("cBenef", row_prod.cBenef);
                        if (!string.IsNullOrWhiteSpace(row_prod.EXTIPI))
                            writer.WriteElementString("EXTIPI", row_prod.EXTIPI);

                        // The commercial and taxable quantity fields from CFOP through vUnTrib are
                        // always written. They are copied as stored strings, so no rounding or
                        // decimal formatting happens here.
                        writer.WriteElementString("CFOP", row_prod.CFOP);
                        writer.WriteElementString("uCom", row_prod.uCom);
                        writer.WriteElementString("qCom", row_prod.qCom);
                        writer.WriteElementString("vUnCom", row_prod.vUnCom);
                        writer.WriteElementString("vProd", row_prod.vProd);
                        writer.WriteElementString("cEANTrib", row_prod.cEANTrib);
                        writer.WriteElementString("uTrib", row_prod.uTrib);
                        writer.WriteElementString("qTrib", row_prod.qTrib);
                        writer.WriteElementString("vUnTrib", row_prod.vUnTrib);
                        // Freight, insurance, discount and other charges are written only when
                        // positive. Each string is parsed with Convert.ToDecimal just for the
                        // test, and the original text is what goes into the file. A null string
                        // converts to zero and drops the element, while an empty or non-numeric
                        // string throws and the outer catch deletes the file.
                        if (Convert.ToDecimal(row_prod.vFrete) > 0.0m)
                        {
                            writer.WriteElementString("vFrete", row_prod.vFrete);
                        }
                        if (Convert.ToDecimal(row_prod.vSeg) > 0.0m)
                        {
                            writer.WriteElementString("vSeg", row_prod.vSeg);
                        }
                        if (Convert.ToDecimal(row_prod.vDesc) > 0.0m)
                        {
                            writer.WriteElementString("vDesc", row_prod.vDesc);
                        }
                        if (Convert.ToDecimal(row_prod.vOutro) > 0.0m)
                        {
                            writer.WriteElementString("vOutro", row_prod.vOutro);
                        }
                        // indTot is always written, after the optional charges and before any DI,
                        // detExport or comb group of the product.
                        writer.WriteElementString("indTot", row_prod.indTot);

                        //************** PRODUTO -  DECLARAÇÃO DE IMPORTACAO
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.DIRow row_prodDI in row_prod.GetDIRows())
                        {
                            // One DI element per import declaration row, written inside prod after
                            // indTot. Number, dates, location and transport mode are
                            // unconditional. vAFRMM appears only when positive, CNPJ and
                            // UFTerceiro only when non-blank, and cExportador always. Each DI is
                            // closed only after its adi children.
                            writer.WriteStartElement("DI");

                            writer.WriteElementString("nDI", row_prodDI.nDI);
                            writer.WriteElementString("dDI", row_prodDI.dDI);
                            writer.WriteElementString("xLocDesemb", row_prodDI.xLocDesemb);
                            writer.WriteElementString("UFDesemb", row_prodDI.UFDesemb);
                            writer.WriteElementString("dDesemb", row_prodDI.dDesemb);
                            writer.WriteElementString("tpViaTransp", row_prodDI.tpViaTransp);
                            if (Convert.ToDecimal(row_prodDI.vAFRMM) > 0.0m)
                            {
                                writer.WriteElementString("vAFRMM", row_prodDI.vAFRMM);
                            }
                            writer.WriteElementString("tpIntermedio", row_prodDI.tpIntermedio);

                            if (!string.IsNullOrWhiteSpace(row_prodDI.CNPJ))
                            {
                                writer.WriteElementString("CNPJ", row_prodDI.CNPJ);
                            }

                            if (!string.IsNullOrWhiteSpace(row_prodDI.UFTerceiro))
                            {
                                writer.WriteElementString("UFTerceiro", row_prodDI.UFTerceiro);
                            }

                            writer.WriteElementString("cExportador", row_prodDI.cExportador);

                            //************** PRODUTO -  DECLARAÇÃO DE IMPORTACAO - ADICAO (NAO OBRIGATORIO)
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.adiRow row_adi in row_prodDI.GetadiRows())
                            {
                                // adi rows nest inside their DI. nAdicao is optional, nSeqAdic and
                                // cFabricante are always written, vDescDI appears only when
                                // positive, and nDraw only when non-blank.
                                writer.WriteStartElement("adi");

                                if (!string.IsNullOrWhiteSpace(row_adi.nAdicao))
                                    writer.WriteElementString("nAdicao", row_adi.nAdicao);
                                writer.WriteElementString("nSeqAdic", row_adi.nSeqAdic);
                                writer.WriteElementString("cFabricante", row_adi.cFabricante);
                                if (Convert.ToDecimal(row_adi.vDescDI) > 0.0m)
                                {
                                    writer.WriteElementString("vDescDI", row_adi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(row_adi.nDraw))
                                {
                                    writer.WriteElementString("nDraw", row_adi.nDraw);
                                }

                                writer.WriteEndElement();
                            }
                            // Closes the DI after all of its adi elements, so the additions stay
                            // grouped under the declaration they belong to.
                            writer.WriteEndElement();
                        }

                        //*****************PRODUTO(NT 2013/005 v1.1.0)
                        //******** PRODUTO -  EXPORTAÇÃO
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detExportRow row_detExp in row_prod.GetdetExportRows())
                        {
                            // detExport groups follow all DI groups of the product. nDraw is
                            // optional, and each exportInd child row is written in full, with nRE,
                            // chNFe and qExport always present.
                            writer.WriteStartElement("detExport");

                            if (!string.IsNullOrWhiteSpace(row_detExp.nDraw))
                            {
                                writer.WriteElementString("nDraw", row_detExp.nDraw);
                            }

                            //********* PRODUTO -  EXPORTACAO - INDIRETA
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportIndRow row_detExportInd in row_detExp.GetexportIndRows())
                            {
                                writer.WriteStartElement("exportInd");

                                writer.WriteElementString("nRE", row_detExportInd.nRE);
                                writer.WriteElementString("chNFe", row_detExportInd.chNFe);
                                writer.WriteElementString("qExport", row_detExportInd.qExport);

                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }

                        // xPed, nItemPed and nFCI come after the DI and detExport groups and
                        // before comb, each written only when non-blank.
                        if (!string.IsNullOrWhiteSpace(row_prod.xPed))
                        {
                            writer.WriteElementString("xPed", row_prod.xPed);
                        }

                        if (!string.IsNullOrWhiteSpace(row_prod.nItemPed))
                        {
                            writer.WriteElementString("nItemPed", row_prod.nItemPed);
                        }

                        if (!string.IsNullOrWhiteSpace(row_prod.nFCI))
                        {
                            writer.WriteElementString("nFCI", row_prod.nFCI);
                        }

                        //*****************PRODUTO(NT 2013/005 v1.1.0)
                        //******** COMBUSTIVEIS
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.combRow rowComb in row_prod.GetcombRows())
                        {
                            // Fuel group: cProdANP and descANP are always written, then each
                            // percentage or value only when it parses above zero, and UFCons last
                            // and always. A pGLP of "0" is dropped. CODIF goes through the same
                            // decimal test, so it must hold digits or be null, or parsing throws.
                            writer.WriteStartElement("comb");
                            writer.WriteElementString("cProdANP", rowComb.cProdANP);
                            writer.WriteElementString("descANP", rowComb.descANP);
                            if (Convert.ToDecimal(rowComb.pGLP) > 0.0m) writer.WriteElementString("pGLP", rowComb.pGLP);
                            if (Convert.ToDecimal(rowComb.pGNn) > 0.0m) writer.WriteElementString("pGNn", rowComb.pGNn);
                            if (Convert.ToDecimal(rowComb.pGNi) > 0.0m) writer.WriteElementString("pGNi", rowComb.pGNi);
                            if (Convert.ToDecimal(rowComb.vPart) > 0.0m) writer.WriteElementString("vPart", rowComb.vPart);
                            if (Convert.ToDecimal(rowComb.CODIF) > 0.0m) writer.WriteElementString("CODIF", rowComb.CODIF);
                            if (Convert.ToDecimal(rowComb.qTemp) > 0.0m) writer.WriteElementString("qTemp", rowComb.qTemp);
                            writer.WriteElementString("UFCons", rowComb.UFCons);
                            writer.WriteEndElement();
                        }
                        // Closes prod, ending the product data of this item. The imposto loop
                        // below runs after all prod rows of the item have been written.
                        writer.WriteEndElement();
                    }

                    //IMPOSTO
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoRow row_item in row.GetimpostoRows())
                    {
                        // One imposto element per tax row of the item. vTotTrib leads the group
                        // and is written only when it parses above zero.
                        writer.WriteStartElement("imposto");
                        if (Convert.ToDecimal(row_item.vTotTrib) > 0.0m)
                        {
                            writer.WriteElementString("vTotTrib", row_item.vTotTrib);
                        }

                        // The flag is recomputed for every tax row from the note's ide, so it has
                        // the same value for every item of one note. When tpNFCredito or
                        // tpNFDebito is non-empty, it skips ICMS, IPI, II, ISSQN, PIS, PISST,
                        // COFINS, COFINSST and ICMSUFDest. imposto then holds only vTotTrib and
                        // the IBSCBS groups.
                        bool bOmitirImposto = false;

                        if ((infNFe.GetideRows()[0].tpNFCredito.ToString() != String.Empty) ||
                            (infNFe.GetideRows()[0].tpNFDebito.ToString() != String.Empty))
                        {
                            bOmitirImposto = true;
                        }

                        if (!bOmitirImposto)
                        {
                            //ICMS
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSRow row_icms in row_item.GetICMSRows())
                            {
                                // One ICMS wrapper per ICMS row. Inside it, every child group of
                                // every kind is written, in the order ICMS00, 10, 20, 30, 40, 51,
                                // 60, 70, 90, then the SN groups. No check limits it to a single
                                // kind, so what ends up inside depends on which child rows the
                                // dataset holds.
                                writer.WriteStartElement("ICMS");
                                //ICMS00 - Tributada integralmente
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS00Row row_icms00 in row_icms.GetICMS00Rows())
                                {
                                    // ICMS00 writes base, rate and value always. pFCP and vFCP are
                                    // written only when pFCP is above zero, and without a vBCFCP
                                    // element, unlike the other groups that carry FCP.
                                    writer.WriteStartElement("ICMS00");
                                    writer.WriteElementString("orig", row_icms00.orig);
                                    writer.WriteElementString("CST", row_icms00.CST);
                                    writer.WriteElementString("modBC", row_icms00.modBC);
                                    writer.WriteElementString("vBC", row_icms00.vBC);
                                    writer.WriteElementString("pICMS", row_icms00.pICMS);
                                    writer.WriteElementString("vICMS", row_icms00.vICMS);
                                    if (Convert.ToDecimal(row_icms00.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("pFCP", row_icms00.pFCP);
                                        writer.WriteElementString("vFCP", row_icms00.vFCP);
                                    }
                                    writer.WriteEndElement();
                                }

                                //ICMS10 - Tributada com cobrança do ICMS por substituição tributária
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS10Row row_icms10 in row_icms.GetICMS10Rows())
                                {
                                    // ICMS10 writes the own-operation part, then the FCP trio when
                                    // pFCP is positive, then the ST part. In the ST part, modBCST
                                    // is always written, pMVAST and pRedBCST only when positive,
                                    // and vBCST, pICMSST and vICMSST always. The FCP-ST trio
                                    // follows when pFCPST is positive.
                                    writer.WriteStartElement("ICMS10");
                                    writer.WriteElementString("orig", row_icms10.orig);
                                    writer.WriteElementString("CST", row_icms10.CST);

                                    writer.WriteElementString("modBC", row_icms10.modBC);
                                    writer.WriteElementString("vBC", row_icms10.vBC);
                                    writer.WriteElementString("pICMS", row_icms10.pICMS);
                                    writer.WriteElementString("vICMS", row_icms10.vICMS);

                                    // The FCP test looks at the rate only. With a pFCP of "2" all
                                    // three of vBCFCP, pFCP and vFCP are written, even if vFCP is
                                    // zero; with "0" none of them is.
                                    if (Convert.ToDecimal(row_icms10.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCP", row_icms10.vBCFCP);
                                        writer.WriteElementString("pFCP", row_icms10.pFCP);
                                        writer.WriteElementString("vFCP", row_icms10.vFCP);
                                    }

                                    writer.WriteElementString("modBCST", row_icms10.modBCST);
                                    if (Convert.ToDecimal(row_icms10.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms10.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms10.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms10.pRedBCST);
                                    }

                                    writer.WriteElementString("vBCST", row_icms10.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms10.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms10.vICMSST);

                                    if (Convert.ToDecimal(row_icms10.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms10.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms10.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms10.vFCPST);
                                    }
                                    writer.WriteEndElement();
                                }

                                //ICMS20
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS20Row row_icms20 in row_icms.GetICMS20Rows())
                                {
                                    // ICMS20 always writes pRedBC and its base, rate and value.
                                    // The FCP trio and the exemption group are each optional.
                                    writer.WriteStartElement("ICMS20");
                                    writer.WriteElementString("orig", row_icms20.orig);
                                    writer.WriteElementString("CST", row_icms20.CST);
                                    writer.WriteElementString("modBC", row_icms20.modBC);
                                    writer.WriteElementString("pRedBC", row_icms20.pRedBC);
                                    writer.WriteElementString("vBC", row_icms20.vBC);
                                    writer.WriteElementString("pICMS", row_icms20.pICMS);
                                    writer.WriteElementString("vICMS", row_icms20.vICMS);
                                    if (Convert.ToDecimal(row_icms20.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCP", row_icms20.vBCFCP);
                                        writer.WriteElementString("pFCP", row_icms20.pFCP);
                                        writer.WriteElementString("vFCP", row_icms20.vFCP);
                                    }
                                    // The exemption trio is keyed on vICMSDeson. When it is
                                    // positive, vICMSDeson and motDesICMS are written and
                                    // indDeduzDeson is set to a fixed literal rather than read
                                    // from the row; otherwise none of the three appears. The same
                                    // pattern repeats in ICMS30, 40, 70 and 90.
                                    if (Convert.ToDecimal(row_icms20.vICMSDeson) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDeson", row_icms20.vICMSDeson);
                                        writer.WriteElementString("motDesICMS", row_icms20.motDesICMS);
                                        writer.WriteElementString("indDeduzDeson", "1");
                                    }

                                    writer.WriteEndElement();
                                }

                                //ICMS30
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS30Row row_icms30 in row_icms.GetICMS30Rows())
                                {
                                    // ICMS30 has no own-operation base. It goes straight from CST
                                    // to the ST fields, with the same optional MVA and reduction
                                    // and the same FCP-ST and exemption rules as ICMS10 and
                                    // ICMS20.
                                    writer.WriteStartElement("ICMS30");
                                    writer.WriteElementString("orig", row_icms30.orig);
                                    writer.WriteElementString("CST", row_icms30.CST);
                                    //ICMS ST
                                    writer.WriteElementString("modBCST", row_icms30.modBCST);
                                    if (Convert.ToDecimal(row_icms30.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms30.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms30.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms30.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", row_icms30.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms30.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms30.vICMSST);

                                    if (Convert.ToDecimal(row_icms30.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms30.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms30.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms30.vFCPST);
                                    }

                                    //OUTROS
                                    if (Convert.ToDecimal(row_icms30.vICMSDeson) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDeson", row_icms30.vICMSDeson);
                                        writer.WriteElementString("motDesICMS", row_icms30.motDesICMS);
                                        writer.WriteElementString("indDeduzDeson", "1");
                                    }
                                    writer.WriteEndElement();
                                }

                                //ICMS40
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS40Row row_icms40 in row_icms.GetICMS40Rows())
                                {
                                    // ICMS40 carries only orig and CST, plus the exemption trio
                                    // when vICMSDeson is positive.
                                    writer.WriteStartElement("ICMS40");
                                    writer.WriteElementString("orig", row_icms40.orig);
                                    writer.WriteElementString("CST", row_icms40.CST);

                                    //OUTROS
                                    if (Convert.ToDecimal(row_icms40.vICMSDeson) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDeson", row_icms40.vICMSDeson);
                                        writer.WriteElementString("motDesICMS", row_icms40.motDesICMS);
                                        writer.WriteElementString("indDeduzDeson", "1");
                                    }

                                    writer.WriteEndElement();
                                }
                                //ICMS51
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS51Row row_icms51 in row_icms.GetICMS51Rows())
                                {
                                    // In ICMS51 every field after CST is optional. modBC needs to
                                    // be non-blank and each amount or rate needs to be positive,
                                    // so a row with everything zero produces just orig and CST.
                                    writer.WriteStartElement("ICMS51");
                                    writer.WriteElementString("orig", row_icms51.orig);
                                    writer.WriteElementString("CST", row_icms51.CST);
                                    if (!string.IsNullOrWhiteSpace(row_icms51.modBC))
                                    {
                                        writer.WriteElementString("modBC", row_icms51.modBC);
                                    }
                                    if (Convert.ToDecimal(row_icms51.pRedBC) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBC", row_icms51.pRedBC);
                                    }
                                    if (Convert.ToDecimal(row_icms51.vBC) > 0.0m)
                                    {
                                        writer.WriteElementString("vBC", row_icms51.vBC);
                                    }
                                    if (Convert.ToDecimal(row_icms51.pICMS) > 0.0m)
                                    {
                                        writer.WriteElementString("pICMS", row_icms51.pICMS);
                                    }
                                    if (Convert.ToDecimal(row_icms51.vICMSOp) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSOp", row_icms51.vICMSOp);
                                    }
                                    if (Convert.ToDecimal(row_icms51.pDif) > 0.0m)
                                    {
                                        writer.WriteElementString("pDif", row_icms51.pDif);
                                    }
                                    if (Convert.ToDecimal(row_icms51.vICMSDif) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDif", row_icms51.vICMSDif);
                                    }
                                    if (Convert.ToDecimal(row_icms51.vICMS) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMS", row_icms51.vICMS);
                                    }

                                    // The FCP trio is keyed on pFCP, while pFCPDif and vFCPDif are
                                    // tested independently, so either of the last two can appear
                                    // without the other.
                                    if (Convert.ToDecimal(row_icms51.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCP", row_icms51.vBCFCP);
                                        writer.WriteElementString("pFCP", row_icms51.pFCP);
                                        writer.WriteElementString("vFCP", row_icms51.vFCP);
                                    }

                                    if (Convert.ToDecimal(row_icms51.pFCPDif) > 0.0m)
                                    {
                                        writer.WriteElementString("pFCPDif", row_icms51.pFCPDif);
                                    }
                                    if (Convert.ToDecimal(row_icms51.vFCPDif) > 0.0m)
                                    {
                                        writer.WriteElementString("vFCPDif", row_icms51.vFCPDif);
                                    }

                                    writer.WriteEndElement();
                                }

                                //ICMS60
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS60Row row_icms60 in row_icms.GetICMS60Rows())
                                {
                                    // ICMS60 copies the retained ST values unconditionally and
                                    // gates the retained FCP trio on pFCPSTRet. The four
                                    // effective-value fields are always written, even when they
                                    // are blank.
                                    writer.WriteStartElement("ICMS60");
                                    writer.WriteElementString("orig", row_icms60.orig);
                                    writer.WriteElementString("CST", row_icms60.CST);
                                    writer.WriteElementString("vBCSTRet", row_icms60.vBCSTRet);
                                    writer.WriteElementString("pST", row_icms60.pST);
                                    writer.WriteElementString("vICMSSubstituto", row_icms60.vICMSSubstituto);
                                    writer.WriteElementString("vICMSSTRet", row_icms60.vICMSSTRet);

                                    if (Convert.ToDecimal(row_icms60.pFCPSTRet) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPSTRet", row_icms60.vBCFCPSTRet);
                                        writer.WriteElementString("pFCPSTRet", row_icms60.pFCPSTRet);
                                        writer.WriteElementString("vFCPSTRet", row_icms60.vFCPSTRet);
                                    }

                                    writer.WriteElementString("pRedBCEfet", row_icms60.pRedBCEfet);
                                    writer.WriteElementString("vBCEfet", row_icms60.vBCEfet);
                                    writer.WriteElementString("pICMSEfet", row_icms60.pICMSEfet);
                                    writer.WriteElementString("vICMSEfet", row_icms60.vICMSEfet);
                                    writer.WriteEndElement();
                                }

                                //ICMS70
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS70Row row_icms70 in row_icms.GetICMS70Rows())
                                {
                                    // ICMS70 combines the own-operation part of ICMS20, with
                                    // pRedBC always present, with the ST part of ICMS10, followed
                                    // by the exemption trio.
                                    writer.WriteStartElement("ICMS70");
                                    writer.WriteElementString("orig", row_icms70.orig);
                                    writer.WriteElementString("CST", row_icms70.CST);

                                    writer.WriteElementString("modBC", row_icms70.modBC);
                                    writer.WriteElementString("pRedBC", row_icms70.pRedBC);
                                    writer.WriteElementString("vBC", row_icms70.vBC);
                                    writer.WriteElementString("pICMS", row_icms70.pICMS);
                                    writer.WriteElementString("vICMS", row_icms70.vICMS);
                                    if (Convert.ToDecimal(row_icms70.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCP", row_icms70.vBCFCP);
                                        writer.WriteElementString("pFCP", row_icms70.pFCP);
                                        writer.WriteElementString("vFCP", row_icms70.vFCP);
                                    }

                                    //ICMS ST
                                    writer.WriteElementString("modBCST", row_icms70.modBCST);
                                    if (Convert.ToDecimal(row_icms70.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms70.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms70.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms70.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", row_icms70.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms70.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms70.vICMSST);

                                    if (Convert.ToDecimal(row_icms70.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms70.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms70.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms70.vFCPST);
                                    }

                                    //OUTROS
                                    if (Convert.ToDecimal(row_icms70.vICMSDeson) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDeson", row_icms70.vICMSDeson);
                                        writer.WriteElementString("motDesICMS", row_icms70.motDesICMS);
                                        writer.WriteElementString("indDeduzDeson", "1");
                                    }

                                    writer.WriteEndElement();
                                }

                                //ICMS90
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS90Row row_icms90 in row_icms.GetICMS90Rows())
                                {
                                    // ICMS90 makes each part conditional. The own-operation fields
                                    // appear only if vBC or vICMS is positive, the ST fields only
                                    // if vBCST is positive, and the FCP and FCP-ST trios depend on
                                    // their own rates. For example, vBC "0", vICMS "0" and vBCST
                                    // "100" give orig, CST and the ST fields only.
                                    writer.WriteStartElement("ICMS90");
                                    writer.WriteElementString("orig", row_icms90.orig);
                                    writer.WriteElementString("CST", row_icms90.CST);

                                    if (Convert.ToDecimal(row_icms90.vBC) > 0.0m || Convert.ToDecimal(row_icms90.vICMS) > 0.0m)
                                    {
                                        writer.WriteElementString("modBC", row_icms90.modBC);
                                        writer.WriteElementString("vBC", row_icms90.vBC);
                                        if (Convert.ToDecimal(row_icms90.pRedBC) > 0.0m)
                                        {
                                            writer.WriteElementString("pRedBC", row_icms90.pRedBC);
                                        }
                                        writer.WriteElementString("pICMS", row_icms90.pICMS);
                                        writer.WriteElementString("vICMS", row_icms90.vICMS);
                                    }

                                    if (Convert.ToDecimal(row_icms90.pFCP) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCP", row_icms90.vBCFCP);
                                        writer.WriteElementString("pFCP", row_icms90.pFCP);
                                        writer.WriteElementString("vFCP", row_icms90.vFCP);
                                    }

                                    //ICMS ST
                                    if (Convert.ToDecimal(row_icms90.vBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("modBCST", row_icms90.modBCST);
                                        if (Convert.ToDecimal(row_icms90.pMVAST) > 0.0m)
                                        {
                                            writer.WriteElementString("pMVAST", row_icms90.pMVAST);
                                        }
                                        if (Convert.ToDecimal(row_icms90.pRedBCST) > 0.0m)
                                        {
                                            writer.WriteElementString("pRedBCST", row_icms90.pRedBCST);
                                        }
                                        writer.WriteElementString("vBCST", row_icms90.vBCST);
                                        writer.WriteElementString("pICMSST", row_icms90.pICMSST);
                                        writer.WriteElementString("vICMSST", row_icms90.vICMSST);
                                    }

                                    // The FCP-ST trio is checked outside the vBCST block, so it
                                    // can appear even when the ST fields above were skipped.
                                    if (Convert.ToDecimal(row_icms90.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms90.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms90.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms90.vFCPST);
                                    }

                                    //OUTROS
                                    if (Convert.ToDecimal(row_icms90.vICMSDeson) > 0.0m)
                                    {
                                        writer.WriteElementString("vICMSDeson", row_icms90.vICMSDeson);
                                        writer.WriteElementString("motDesICMS", row_icms90.motDesICMS);
                                        writer.WriteElementString("indDeduzDeson", "1");
                                    }

                                    writer.WriteEndElement();
                                }

                                //ICMSSN101
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN101Row row_icms101 in row_icms.GetICMSSN101Rows())
                                {
                                    // ICMSSN101 writes the credit rate and credit value
                                    // unconditionally after orig and CSOSN.
                                    writer.WriteStartElement("ICMSSN101");

                                    writer.WriteElementString("orig", row_icms101.orig);
                                    writer.WriteElementString("CSOSN", row_icms101.CSOSN);
                                    writer.WriteElementString("pCredSN", row_icms101.pCredSN);
                                    writer.WriteElementString("vCredICMSSN", row_icms101.vCredICMSSN);

                                    writer.WriteEndElement();
                                }

                                //ICMSSN102
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN102Row row_icms102 in row_icms.GetICMSSN102Rows())
                                {
                                    // ICMSSN102 holds only orig and CSOSN; any other value on the
                                    // row is ignored.
                                    writer.WriteStartElement("ICMSSN102");

                                    writer.WriteElementString("orig", row_icms102.orig);
                                    writer.WriteElementString("CSOSN", row_icms102.CSOSN);

                                    writer.WriteEndElement();
                                }

                                //ICMSSN201
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN201Row row_icms201 in row_icms.GetICMSSN201Rows())
                                {
                                    // ICMSSN201 writes the ST part with optional MVA and
                                    // reduction, the FCP-ST trio when pFCPST is positive, and then
                                    // the credit pair, which is always written.
                                    writer.WriteStartElement("ICMSSN201");

                                    writer.WriteElementString("orig", row_icms201.orig);
                                    writer.WriteElementString("CSOSN", row_icms201.CSOSN);

                                    writer.WriteElementString("modBCST", row_icms201.modBCST);
                                    if (Convert.ToDecimal(row_icms201.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms201.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms201.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms201.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", row_icms201.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms201.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms201.vICMSST);

                                    if (Convert.ToDecimal(row_icms201.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms201.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms201.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms201.vFCPST);
                                    }

                                    writer.WriteElementString("pCredSN", row_icms201.pCredSN);
                                    writer.WriteElementString("vCredICMSSN", row_icms201.vCredICMSSN);

                                    writer.WriteEndElement();
                                }

                                //ICMSSN202
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN202Row row_icms202 in row_icms.GetICMSSN202Rows())
                                {
                                    // ICMSSN202 has the same ST and FCP-ST layout as ICMSSN201 but
                                    // no credit fields.
                                    writer.WriteStartElement("ICMSSN202");

                                    writer.WriteElementString("orig", row_icms202.orig);
                                    writer.WriteElementString("CSOSN", row_icms202.CSOSN);

                                    writer.WriteElementString("modBCST", row_icms202.modBCST);
                                    if (Convert.ToDecimal(row_icms202.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms202.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms202.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms202.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", row_icms202.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms202.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms202.vICMSST);
                                    if (Convert.ToDecimal(row_icms202.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms202.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms202.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms202.vFCPST);
                                    }

                                    writer.WriteEndElement();
                                }

                                //ICMSSN500
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN500Row row_icms500 in row_icms.GetICMSSN500Rows())
                                {
                                    // ICMSSN500 follows the ICMS60 layout with CSOSN instead of
                                    // CST: retained values always, the retained FCP trio only when
                                    // pFCPSTRet is positive, and the effective-value fields
                                    // always.
                                    writer.WriteStartElement("ICMSSN500");

                                    writer.WriteElementString("orig", row_icms500.orig);
                                    writer.WriteElementString("CSOSN", row_icms500.CSOSN);
                                    writer.WriteElementString("vBCSTRet", row_icms500.vBCSTRet);
                                    writer.WriteElementString("pST", row_icms500.pST);
                                    writer.WriteElementString("vICMSSubstituto", row_icms500.vICMSSubstituto);
                                    writer.WriteElementString("vICMSSTRet", row_icms500.vICMSSTRet);

                                    if (Convert.ToDecimal(row_icms500.pFCPSTRet) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPSTRet", row_icms500.vBCFCPSTRet);
                                        writer.WriteElementString("pFCPSTRet", row_icms500.pFCPSTRet);
                                        writer.WriteElementString("vFCPSTRet", row_icms500.vFCPSTRet);
                                    }

                                    writer.WriteElementString("pRedBCEfet", row_icms500.pRedBCEfet);
                                    writer.WriteElementString("vBCEfet", row_icms500.vBCEfet);
                                    writer.WriteElementString("pICMSEfet", row_icms500.pICMSEfet);
                                    writer.WriteElementString("vICMSEfet", row_icms500.vICMSEfet);
                                    writer.WriteEndElement();
                                }

                                //ICMSSN900
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN900Row row_icms900 in row_icms.GetICMSSN900Rows())
                                {
                                    // ICMSSN900 writes the own-operation and ST blocks
                                    // unconditionally, with only pRedBC, pMVAST and pRedBCST
                                    // depending on being positive, and the FCP-ST trio depending
                                    // on pFCPST.
                                    writer.WriteStartElement("ICMSSN900");

                                    writer.WriteElementString("orig", row_icms900.orig);
                                    writer.WriteElementString("CSOSN", row_icms900.CSOSN);

                                    writer.WriteElementString("modBC", row_icms900.modBC);
                                    writer.WriteElementString("vBC", row_icms900.vBC);
                                    if (Convert.ToDecimal(row_icms900.pRedBC) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBC", row_icms900.pRedBC);
                                    }
                                    writer.WriteElementString("pICMS", row_icms900.pICMS);
                                    writer.WriteElementString("vICMS", row_icms900.vICMS);

                                    writer.WriteElementString("modBCST", row_icms900.modBCST);
                                    if (Convert.ToDecimal(row_icms900.pMVAST) > 0.0m)
                                    {
                                        writer.WriteElementString("pMVAST", row_icms900.pMVAST);
                                    }
                                    if (Convert.ToDecimal(row_icms900.pRedBCST) > 0.0m)
                                    {
                                        writer.WriteElementString("pRedBCST", row_icms900.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", row_icms900.vBCST);
                                    writer.WriteElementString("pICMSST", row_icms900.pICMSST);
                                    writer.WriteElementString("vICMSST", row_icms900.vICMSST);

                                    if (Convert.ToDecimal(row_icms900.pFCPST) > 0.0m)
                                    {
                                        writer.WriteElementString("vBCFCPST", row_icms900.vBCFCPST);
                                        writer.WriteElementString("pFCPST", row_icms900.pFCPST);
                                        writer.WriteElementString("vFCPST", row_icms900.vFCPST);
                                    }

                                    // Both credit values must be positive. A pCredSN of "1.25"
                                    // with a vCredICMSSN of "0" leaves out both elements, so the
                                    // two never appear one without the other.
                                    if (Convert.ToDecimal(row_icms900.pCredSN) > 0.0m && Convert.ToDecimal(row_icms900.vCredICMSSN) > 0.0m)
                                    {
                                        writer.WriteElementString("pCredSN", row_icms900.pCredSN);
                                        writer.WriteElementString("vCredICMSSN", row_icms900.vCredICMSSN);
                                    }

                                    writer.WriteEndElement();
                                }
                                // Closes the ICMS wrapper after every kind has been tried. IPI,
                                // II, ISSQN and the rest follow as siblings inside imposto.
                                writer.WriteEndElement();
                            }

                            //IPI
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPIRow row_IPI in row_item.GetIPIRows())
                            {
                                // IPI group: producer CNPJ and seal code are written only when
                                // non-blank, seal quantity only when positive, and cEnq always.
                                // Each IPITrib and IPINT child row becomes its own element inside.
                                writer.WriteStartElement("IPI");

                                if (!string.IsNullOrWhiteSpace(row_IPI.CNPJProd)) writer.WriteElementString("CNPJProd", row_IPI.CNPJProd);
                                if (!string.IsNullOrWhiteSpace(row_IPI.cSelo)) writer.WriteElementString("cSelo", row_IPI.cSelo);
                                if (Convert.ToDecimal(row_IPI.qSelo) > 0.0m) writer.WriteElementString("qSelo", row_IPI.qSelo);
                                writer.WriteElementString("cEnq", row_IPI.cEnq);

                                //**** TAG IPI - TRIBUTADO
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPITribRow row_IPITrib in row_IPI.GetIPITribRows())
                                {
                                    writer.WriteStartElement("IPITrib");

                                    writer.WriteElementString("CST", row_IPITrib.CST);

                                    // IPITrib chooses the unit-based or the rate-based form by
                                    // qUnid. A positive qUnid writes qUnid and vUnid; anything
                                    // else writes vBC and pIPI. For example, qUnid "0" with vBC
                                    // "100.00" and pIPI "10.00" gives the rate form. vIPI is
                                    // written in both cases.
                                    if (Convert.ToDecimal(row_IPITrib.qUnid) > 0.0m)
                                    {
                                        writer.WriteElementString("qUnid", row_IPITrib.qUnid);
                                        writer.WriteElementString("vUnid", row_IPITrib.vUnid);
                                    }
                                    else
                                    {
                                        writer.WriteElementString("vBC", row_IPITrib.vBC);
                                        writer.WriteElementString("pIPI", row_IPITrib.pIPI);
                                    }
                                    writer.WriteElementString("vIPI", row_IPITrib.vIPI);

                                    writer.WriteEndElement();
                                }


                                //*** TAG IPI - INTERNALIZADO
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPINTRow row_IPINT in row_IPI.GetIPINTRows())
                                {
                                    // IPINT carries only its CST.
                                    writer.WriteStartElement("IPINT");

                                    writer.WriteElementString("CST", row_IPINT.CST);

                                    writer.WriteEndElement();
                                }

                                // Closes IPI after its IPITrib and IPINT children.
                                writer.WriteEndElement();



                            }

                            //IMPOSTO DE IMPORTACAO
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IIRow row_ii in row_item.GetIIRows())
                            {
                                // II writes its base, customs expenses, tax value and IOF
                                // unconditionally, including zero values.
                                writer.WriteStartElement("II");
                                writer.WriteElementString("vBC", row_ii.vBC);
                                writer.WriteElementString("vDespAdu", row_ii.vDespAdu);
                                writer.WriteElementString("vII", row_ii.vII);
                                writer.WriteElementString("vIOF", row_ii.vIOF);
                                writer.WriteEndElement();
                            }

                            //ISSQN
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ISSQNRow row_ISSQN in row_item.GetISSQNRows())
                            {
                                // ISSQN writes base, rate, value, municipality and service list
                                // item always. Deduction, other, unconditional discount and
                                // retention appear only when positive, and indISS always. Service
                                // code, municipality, country and process number follow only when
                                // non-blank, and indIncentivo comes last, always.
                                writer.WriteStartElement("ISSQN");
                                writer.WriteElementString("vBC", row_ISSQN.vBC);
                                writer.WriteElementString("vAliq", row_ISSQN.vAliq);
                                writer.WriteElementString("vISSQN", row_ISSQN.vISSQN);
                                writer.WriteElementString("cMunFG", row_ISSQN.cMunFG);
                                writer.WriteElementString("cListServ", row_ISSQN.cListServ);
                                if (Convert.ToDecimal(row_ISSQN.vDeducao) > 0.0m)
                                {
                                    writer.WriteElementString("vDeducao", row_ISSQN.vDeducao);
                                }
                                if (Convert.ToDecimal(row_ISSQN.vOutro) > 0.0m)
                                {
                                    writer.WriteElementString("vOutro", row_ISSQN.vOutro);

                                }
                                if (Convert.ToDecimal(row_ISSQN.vDescIncond) > 0.0m)
                                {
                                    writer.WriteElementString("vDescIncond", row_ISSQN.vDescIncond);
                                }
                                if (Convert.ToDecimal(row_ISSQN.vISSRet) > 0.0m)
                                {
                                    writer.WriteElementString("vISSRet", row_ISSQN.vISSRet);
                                }
                                writer.WriteElementString("indISS", row_ISSQN.indISS);

                                if (!string.IsNullOrWhiteSpace(row_ISSQN.cServico))
                                {
                                    writer.WriteElementString("cServico", row_ISSQN.cServico);
                                }

                                if (!string.IsNullOrWhiteSpace(row_ISSQN.cMun))
                                {
                                    writer.WriteElementString("cMun", row_ISSQN.cMun);
                                }
                                if (!string.IsNullOrWhiteSpace(row_ISSQN.cPais))
                                {
                                    writer.WriteElementString("cPais", row_ISSQN.cPais);
                                }
                                if (!string.IsNullOrWhiteSpace(row_ISSQN.nProcesso))
                                {
                                    writer.WriteElementString("nProcesso", row_ISSQN.nProcesso);
                                }
                                writer.WriteElementString("indIncentivo", row_ISSQN.indIncentivo);
                                writer.WriteEndElement();
                            }

                            //PIS
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISRow row_PIS in row_item.GetPISRows())
                            {
                                // One PIS wrapper per row, with its child kinds written in the
                                // order Aliq, Qtde, NT, Outr. As with ICMS, every child row
                                // present is written.
                                writer.WriteStartElement("PIS");

                                //PIS ALIQUOTA
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISAliqRow row_PISAliq in row_PIS.GetPISAliqRows())
                                {
                                    writer.WriteStartElement("PISAliq");

                                    // PISAliq writes CST, base, rate and value unconditionally;
                                    // PISQtde below does the same with quantity and per-unit rate.
                                    writer.WriteElementString("CST", row_PISAliq.CST);
                                    writer.WriteElementString("vBC", row_PISAliq.vBC);
                                    writer.WriteElementString("pPIS", row_PISAliq.pPIS);
                                    writer.WriteElementString("vPIS", row_PISAliq.vPIS);

                                    writer.WriteEndElement();
                                }

                                //PIS QUANTIDADE
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISQtdeRow row_PISqtde in row_PIS.GetPISQtdeRows())
                                {
                                    writer.WriteStartElement("PISQtde");
                                    writer.WriteElementString("CST", row_PISqtde.CST);
                                    writer.WriteElementString("qBCProd", row_PISqtde.qBCProd);
                                    writer.WriteElementString("vAliqProd", row_PISqtde.vAliqProd);
                                    writer.WriteElementString("vPIS", row_PISqtde.vPIS);
                                    writer.WriteEndElement();
                                }

                                //PIS NAO-TRIBUTADO
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISNTRow row_PISNT in row_PIS.GetPISNTRows())
                                {
                                    writer.WriteStartElement("PISNT");
                                    writer.WriteElementString("CST", row_PISNT.CST);
                                    writer.WriteEndElement();
                                }

                                //PIS OUTROS
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISOutrRow row_PISOutr in row_PIS.GetPISOutrRows())
                                {
                                    writer.WriteStartElement("PISOutr");
                                    writer.WriteElementString("CST", row_PISOutr.CST);
                                    // PISOutr picks the quantity form when qBCProd is positive and
                                    // the base-and-rate form otherwise, then always writes vPIS.
                                    // For example, qBCProd "0" with vBC "50.00" writes vBC and
                                    // pPIS.
                                    if (Convert.ToDecimal(row_PISOutr.qBCProd) > 0.0m)
                                    {
                                        writer.WriteElementString("qBCProd", row_PISOutr.qBCProd);
                                        writer.WriteElementString("vAliqProd", row_PISOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        writer.WriteElementString("vBC", row_PISOutr.vBC);
                                        writer.WriteElementString("pPIS", row_PISOutr.pPIS);
                                    }
                                    writer.WriteElementString("vPIS", row_PISOutr.vPIS);
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                            }


                            //PIS ST
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISSTRow row_PISST in row_item.GetPISSTRows())
                            {
                                // PISST is written outside the PIS wrapper, as a sibling of it.
                                // Each of its four inputs appears only when positive, so both the
                                // base-rate and the quantity forms can appear if both are filled.
                                // vPIS is always last.
                                writer.WriteStartElement("PISST");

                                if (Convert.ToDecimal(row_PISST.vBC) > 0.0m)
                                {
                                    writer.WriteElementString("vBC", row_PISST.vBC);
                                }
                                if (Convert.ToDecimal(row_PISST.pPIS) > 0.0m)
                                {
                                    writer.WriteElementString("pPIS", row_PISST.pPIS);
                                }
                                if (Convert.ToDecimal(row_PISST.qBCProd) > 0.0m)
                                {
                                    writer.WriteElementString("qBCProd", row_PISST.qBCProd);
                                }
                                if (Convert.ToDecimal(row_PISST.vAliqProd) > 0.0m)
                                {
                                    writer.WriteElementString("vAliqProd", row_PISST.vAliqProd);
                                }
                                writer.WriteElementString("vPIS", row_PISST.vPIS);

                                writer.WriteEndElement();
                            }

                            // COFINS
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSRow row_COFINS in row_item.GetCOFINSRows())
                            {
                                // COFINS mirrors PIS: one wrapper per row holding every
                                // COFINSAliq, COFINSQtde, COFINSNT and COFINSOutr child row, in
                                // that order.
                                writer.WriteStartElement("COFINS");

                                //COFINS ALIQ
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSAliqRow row_COFINSAliq in row_COFINS.GetCOFINSAliqRows())
                                {
                                    writer.WriteStartElement("COFINSAliq");
                                    writer.WriteElementString("CST", row_COFINSAliq.CST);
                                    writer.WriteElementString("vBC", row_COFINSAliq.vBC);
                                    writer.WriteElementString("pCOFINS", row_COFINSAliq.pCOFINS);
                                    writer.WriteElementString("vCOFINS", row_COFINSAliq.vCOFINS);
                                    writer.WriteEndElement();
                                }

                                //COFINS QUANT
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSQtdeRow row_COFINSqtde in row_COFINS.GetCOFINSQtdeRows())
                                {
                                    writer.WriteStartElement("COFINSQtde");
                                    writer.WriteElementString("CST", row_COFINSqtde.CST);
                                    writer.WriteElementString("qBCProd", row_COFINSqtde.qBCProd);
                                    writer.WriteElementString("vAliqProd", row_COFINSqtde.vAliqProd);
                                    writer.WriteElementString("vCOFINS", row_COFINSqtde.vCOFINS);
                                    writer.WriteEndElement();
                                }

                                //COFINSNT
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSNTRow row_COFINSNT in row_COFINS.GetCOFINSNTRows())
                                {
                                    writer.WriteStartElement("COFINSNT");
                                    writer.WriteElementString("CST", row_COFINSNT.CST);
                                    writer.WriteEndElement();
                                }

                                //COFINSOutr
                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSOutrRow row_COFINSOutr in row_COFINS.GetCOFINSOutrRows())
                                {

                                    writer.WriteStartElement("COFINSOutr");
                                    writer.WriteElementString("CST", row_COFINSOutr.CST);
                                    // COFINSOutr uses the same split as PISOutr: a positive
                                    // qBCProd writes the quantity form, otherwise base and rate,
                                    // and vCOFINS is always written.
                                    if (Convert.ToDecimal(row_COFINSOutr.qBCProd) > 0.0m)
                                    {
                                        writer.WriteElementString("qBCProd", row_COFINSOutr.qBCProd);
                                        writer.WriteElementString("vAliqProd", row_COFINSOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        writer.WriteElementString("vBC", row_COFINSOutr.vBC);
                                        writer.WriteElementString("pCOFINS", row_COFINSOutr.pCOFINS);
                                    }
                                    writer.WriteElementString("vCOFINS", row_COFINSOutr.vCOFINS);
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                            }



                            //COFINSST
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSSTRow row_COFINSST in row_item.GetCOFINSSTRows())
                            {
                                // COFINSST mirrors PISST: each input is written only when
                                // positive, vCOFINS is always last, and the group is a sibling of
                                // COFINS rather than inside it.
                                writer.WriteStartElement("COFINSST");

                                if ((Convert.ToDecimal(row_COFINSST.vBC) > 0.0m))
                                {
                                    writer.WriteElementString("vBC", row_COFINSST.vBC);
                                }

                                if ((Convert.ToDecimal(row_COFINSST.pCOFINS) > 0.0m))
                                {
                                    writer.WriteElementString("pCOFINS", row_COFINSST.pCOFINS);
                                }

                                if ((Convert.ToDecimal(row_COFINSST.qBCProd) > 0.0m))
                                {
                                    writer.WriteElementString("qBCProd", row_COFINSST.qBCProd);
                                }

                                if ((Convert.ToDecimal(row_COFINSST.vAliqProd) > 0.0m))
                                {
                                    writer.WriteElementString("vAliqProd", row_COFINSST.vAliqProd);
                                }


                                writer.WriteElementString("vCOFINS", row_COFINSST.vCOFINS);
                                writer.WriteEndElement();
                            }

                            // ICMS UF DESTINO
                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSUFDestRow row_ICMSDest in row_item.GetICMSUFDestRows())
                            {
                                // ICMSUFDest always writes vBCUFDest, the three rates, vICMSUFDest
                                // and vICMSUFRemet. vBCFCPUFDest, pFCPUFDest and vFCPUFDest are
                                // each written only when positive, at their own points in the
                                // sequence.
                                writer.WriteStartElement("ICMSUFDest");
                                writer.WriteElementString("vBCUFDest", row_ICMSDest.vBCUFDest);
                                if (Convert.ToDecimal(row_ICMSDest.vBCFCPUFDest) > 0.0m) writer.WriteElementString("vBCFCPUFDest", row_ICMSDest.vBCFCPUFDest);
                                if (Convert.ToDecimal(row_ICMSDest.pFCPUFDest) > 0.0m) writer.WriteElementString("pFCPUFDest", row_ICMSDest.pFCPUFDest);
                                writer.WriteElementString("pICMSUFDest", row_ICMSDest.pICMSUFDest);
                                writer.WriteElementString("pICMSInter", row_ICMSDest.pICMSInter);
                                writer.WriteElementString("pICMSInterPart", row_ICMSDest.pICMSInterPart);
                                if (Convert.ToDecimal(row_ICMSDest.vFCPUFDest) > 0.0m) writer.WriteElementString("vFCPUFDest", row_ICMSDest.vFCPUFDest);
                                writer.WriteElementString("vICMSUFDest", row_ICMSDest.vICMSUFDest);
                                writer.WriteElementString("vICMSUFRemet", row_ICMSDest.vICMSUFRemet);
                                writer.WriteEndElement();
                            }
                        }

                        //IBSCBS
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSRow IBSCBS in row_item.GetIBSCBSRows())
                        {
                            // IBSCBS groups sit outside the omission test, so they are written for
                            // every tax row even when the note has a credit or debit type. CST and
                            // cClassTrib are always written, then each gIBSCBS child row adds its
                            // breakdown.
                            writer.WriteStartElement("IBSCBS");

                            writer.WriteElementString("CST", IBSCBS.CST);
                            writer.WriteElementString("cClassTrib", IBSCBS.cClassTrib);

                            foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSCBSRow rowgIBsCbs in IBSCBS.GetgIBSCBSRows())
                            {
                                writer.WriteStartElement("gIBSCBS");
                                // Inside gIBSCBS the order is vBC, the gIBSUF groups, the gIBSMun
                                // groups, the total vIBS, the gCBS groups and the gTribRegular
                                // groups. vIBS sits between the municipal and CBS parts, so it
                                // must stay after the gIBSMun loop.
                                writer.WriteElementString("vBC", rowgIBsCbs.vBC);

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSUFRow rowgIBSUF in rowgIBsCbs.GetgIBSUFRows())
                                {
                                    // Each gIBSUF writes its rate, then any gDif and gRed child
                                    // rows as nested groups, and finally vIBSUF. The value comes
                                    // after the children, so they must all be closed first.
                                    writer.WriteStartElement("gIBSUF");
                                    writer.WriteElementString("pIBSUF", rowgIBSUF.pIBSUF);

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgDifIBSUF in rowgIBSUF.GetgDifRows())
                                    {
                                        writer.WriteStartElement("gDif");
                                        writer.WriteElementString("pDif", rowgDifIBSUF.pDif);
                                        writer.WriteElementString("vDif", rowgDifIBSUF.vDif);
                                        writer.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgRedIBSUF in rowgIBSUF.GetgRedRows())
                                    {
                                        writer.WriteStartElement("gRed");
                                        writer.WriteElementString("pRedAliq", rowgRedIBSUF.pRedAliq);
                                        writer.WriteElementString("pAliqEfet", rowgRedIBSUF.pAliqEfet);
                                        writer.WriteEndElement();
                                    }

                                    writer.WriteElementString("vIBSUF", rowgIBSUF.vIBSUF);
                                    writer.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSMunRow rowgIBSMun in rowgIBsCbs.GetgIBSMunRows())
                                {
                                    // gIBSMun has the same shape as gIBSUF: rate, any gDif and
                                    // gRed child groups, then vIBSMun.
                                    writer.WriteStartElement("gIBSMun");
                                    writer.WriteElementString("pIBSMun", rowgIBSMun.pIBSMun);

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgDifIBSMun in rowgIBSMun.GetgDifRows())
                                    {
                                        writer.WriteStartElement("gDif");
                                        writer.WriteElementString("pDif", rowgDifIBSMun.pDif);
                                        writer.WriteElementString("vDif", rowgDifIBSMun.vDif);
                                        writer.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgRedIBSMun in rowgIBSMun.GetgRedRows())
                                    {
                                        writer.WriteStartElement("gRed");
                                        writer.WriteElementString("pRedAliq", rowgRedIBSMun.pRedAliq);
                                        writer.WriteElementString("pAliqEfet", rowgRedIBSMun.pAliqEfet);
                                        writer.WriteEndElement();
                                    }

                                    writer.WriteElementString("vIBSMun", rowgIBSMun.vIBSMun);
                                    writer.WriteEndElement();
                                }

                                writer.WriteElementString("vIBS", rowgIBsCbs.vIBS);

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gCBSRow rowgCBS in rowgIBsCbs.GetgCBSRows())
                                {
                                    // gCBS repeats the same shape with its own rate and value,
                                    // also with nested gDif and gRed groups.
                                    writer.WriteStartElement("gCBS");
                                    writer.WriteElementString("pCBS", rowgCBS.pCBS);

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow rowgDifCBS in rowgCBS.GetgDifRows())
                                    {
                                        writer.WriteStartElement("gDif");
                                        writer.WriteElementString("pDif", rowgDifCBS.pDif);
                                        writer.WriteElementString("vDif", rowgDifCBS.vDif);
                                        writer.WriteEndElement();
                                    }

                                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow rowgRedCBS in rowgCBS.GetgRedRows())
                                    {
                                        writer.WriteStartElement("gRed");
                                        writer.WriteElementString("pRedAliq", rowgRedCBS.pRedAliq);
                                        writer.WriteElementString("pAliqEfet", rowgRedCBS.pAliqEfet);
                                        writer.WriteEndElement();
                                    }

                                    writer.WriteElementString("vCBS", rowgCBS.vCBS);
                                    writer.WriteEndElement();
                                }

                                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gTribRegularRow rowgTribRegularRow in rowgIBsCbs.GetgTribRegularRows())
                                {
                                    // gTribRegular writes all eight fields unconditionally: the
                                    // regular CST and classification, then the rate and value for
                                    // the state, municipal and CBS parts.
                                    writer.WriteStartElement("gTribRegular");
                                    writer.WriteElementString("CSTReg", rowgTribRegularRow.CSTReg);
                                    writer.WriteElementString("cClassTribReg", rowgTribRegularRow.cClassTribReg);
                                    writer.WriteElementString("pAliqEfetRegIBSUF", rowgTribRegularRow.pAliqEfetRegIBSUF);
                                    writer.WriteElementString("vTribRegIBSUF", rowgTribRegularRow.vTribRegIBSUF);
                                    writer.WriteElementString("pAliqEfetRegIBSMun", rowgTribRegularRow.pAliqEfetRegIBSMun);
                                    writer.WriteElementString("vTribRegIBSMun", rowgTribRegularRow.vTribRegIBSMun);
                                    writer.WriteElementString("pAliqEfetRegCBS", rowgTribRegularRow.pAliqEfetRegCBS);
                                    writer.WriteElementString("vTribRegCBS", rowgTribRegularRow.vTribRegCBS);
                                    writer.WriteEndElement();
                                }
                                // Closes gIBSCBS. The next statement closes IBSCBS, and imposto is
                                // closed after the IBSCBS loop ends.
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }

                        // Closes imposto for this tax row; impostoDevol, if any, follows as a
                        // sibling inside det.
                        writer.WriteEndElement();
                    }

                    // impostoDevol rows come after all imposto elements of the item. pDevol is
                    // followed by a nested IPI element holding only vIPIDevol.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoDevolRow row_impdevol in row.GetimpostoDevolRows())
                    {
                        //IMPOSTO DEVOLVIDO 
                        writer.WriteStartElement("impostoDevol");

                        writer.WriteElementString("pDevol", row_impdevol.pDevol); //Percentual da mercadoria devolvida

                        // Two closings are needed: the first ends the inner IPI, the second ends
                        // impostoDevol. Dropping either would shift every later element of the
                        // item into the wrong parent.
                        writer.WriteStartElement("IPI");
                        writer.WriteElementString("vIPIDevol", row_impdevol.vIPIDevol);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }

                    //INF DE ITEM
                    if (!string.IsNullOrWhiteSpace(row.infAdProd))
                    {
                        // infAdProd is written only when non-blank and comes after all tax groups
                        // of the item.
                        writer.WriteElementString("infAdProd", row.infAdProd);
                    }

                    // vItem is written only when positive, and last inside det.
                    if (Convert.ToDecimal(row.vItem) > 0.0m)
                    {
                        writer.WriteElementString("vItem", row.vItem);
                    }
                    // Closes det. The next item row opens a new det with its own nItem attribute.
                    writer.WriteEndElement();

                }

                // total is always opened, whatever the dataset holds. Its groups are read from the
                // first total row; a note with no total row throws inside the first loop header,
                // and the file is removed.
                writer.WriteStartElement("total");

                //******** TOTAIS ICMS ************
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSTotRow row_icmstot in infNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    // ICMSTot writes most totals unconditionally, so zero values appear as written
                    // in the row rather than being dropped.
                    writer.WriteStartElement("ICMSTot");
                    writer.WriteElementString("vBC", row_icmstot.vBC);
                    writer.WriteElementString("vICMS", row_icmstot.vICMS);
                    writer.WriteElementString("vICMSDeson", row_icmstot.vICMSDeson);

                    // The interstate trio is written only when vICMSUFDest or vICMSUFRemet is
                    // positive. vFCPUFDest is included with them even when it is zero, because it
                    // is not tested itself. With vICMSUFDest "0" and vICMSUFRemet "0" none of the
                    // three appears.
                    if (Convert.ToDecimal(row_icmstot.vICMSUFDest) > 0 || Convert.ToDecimal(row_icmstot.vICMSUFRemet) > 0)
                    {
                        writer.WriteElementString("vFCPUFDest", row_icmstot.vFCPUFDest);
                        writer.WriteElementString("vICMSUFDest", row_icmstot.vICMSUFDest);
                        writer.WriteElementString("vICMSUFRemet", row_icmstot.vICMSUFRemet);
                    }

                    // From vFCP through vNF every total is always written, in the fixed sequence
                    // of these calls.
                    writer.WriteElementString("vFCP", row_icmstot.vFCP);
                    writer.WriteElementString("vBCST", row_icmstot.vBCST);
                    writer.WriteElementString("vST", row_icmstot.vST);
                    writer.WriteElementString("vFCPST", row_icmstot.vFCPST);
                    writer.WriteElementString("vFCPSTRet", row_icmstot.vFCPSTRet);

                    writer.WriteElementString("vProd", row_icmstot.vProd);
                    writer.WriteElementString("vFrete", row_icmstot.vFrete);
                    writer.WriteElementString("vSeg", row_icmstot.vSeg);
                    writer.WriteElementString("vDesc", row_icmstot.vDesc);

                    writer.WriteElementString("vII", row_icmstot.vII);
                    writer.WriteElementString("vIPI", row_icmstot.vIPI);
                    writer.WriteElementString("vIPIDevol", row_icmstot.vIPIDevol);
                    writer.WriteElementString("vPIS", row_icmstot.vPIS);
                    writer.WriteElementString("vCOFINS", row_icmstot.vCOFINS);

                    writer.WriteElementString("vOutro", row_icmstot.vOutro);
                    writer.WriteElementString("vNF", row_icmstot.vNF);

                    // vTotTrib closes the ICMS totals and appears only when positive.
                    if (Convert.ToDecimal(row_icmstot.vTotTrib) > 0.0m)
                    {
                        writer.WriteElementString("vTotTrib", row_icmstot.vTotTrib);
                    }

                    writer.WriteEndElement();
                }

                //************ TOTAIS ISSQN *****************
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ISSQNtotRow row_ISSQNtot in infNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    // ISSQNtot gates each amount on being positive. dCompet is always written, and
                    // cRegTrib only when non-blank. A row with all amounts zero still yields
                    // ISSQNtot with dCompet.
                    writer.WriteStartElement("ISSQNtot");

                    if (Convert.ToDecimal(row_ISSQNtot.vServ) > 0.0m)
                    {
                        writer.WriteElementString("vServ", row_ISSQNtot.vServ);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vBC) > 0.0m)
                    {
                        writer.WriteElementString("vBC", row_ISSQNtot.vBC);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vISS) > 0.0m)
                    {
                        writer.WriteElementString("vISS", row_ISSQNtot.vISS);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vPIS) > 0.0m)
                    {
                        writer.WriteElementString("vPIS", row_ISSQNtot.vPIS);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vCOFINS) > 0.0m)
                    {
                        writer.WriteElementString("vCOFINS", row_ISSQNtot.vCOFINS);
                    }

                    writer.WriteElementString("dCompet", row_ISSQNtot.dCompet);

                    if (Convert.ToDecimal(row_ISSQNtot.vDeducao) > 0.0m)
                    {
                        writer.WriteElementString("vDeducao", row_ISSQNtot.vDeducao);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vOutro) > 0.0m)
                    {
                        writer.WriteElementString("vOutro", row_ISSQNtot.vOutro);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vDescIncond) > 0.0m)
                    {
                        writer.WriteElementString("vDescIncond", row_ISSQNtot.vDescIncond);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vDescCond) > 0.0m)
                    {
                        writer.WriteElementString("vDescCond", row_ISSQNtot.vDescCond);
                    }
                    if (Convert.ToDecimal(row_ISSQNtot.vISSRet) > 0.0m)
                    {
                        writer.WriteElementString("vISSRet", row_ISSQNtot.vISSRet);
                    }

                    if (!string.IsNullOrWhiteSpace(row_ISSQNtot.cRegTrib))
                    {
                        //TAG opcional
                        writer.WriteElementString("cRegTrib", row_ISSQNtot.cRegTrib);
                    }
                    writer.WriteEndElement();
                }

                //************* RETENÇÕES ********
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTribRow row_retTrib in infNFe.GettotalRows()[0].GetretTribRows())
                {
                    // retTrib gates every field on being positive, so a row whose values are all
                    // zero produces an empty retTrib element.
                    writer.WriteStartElement("retTrib");

                    if (Convert.ToDecimal(row_retTrib.vRetPIS) > 0.0m)
                    {
                        writer.WriteElementString("vRetPIS", row_retTrib.vRetPIS);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetCOFINS) > 0.0m)
                    {
                        writer.WriteElementString("vRetCOFINS", row_retTrib.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetCSLL) > 0.0m)
                    {
                        writer.WriteElementString("vRetCSLL", row_retTrib.vRetCSLL);
                    }
                    if (Convert.ToDecimal(row_retTrib.vBCIRRF) > 0.0m)
                    {
                        writer.WriteElementString("vBCIRRF", row_retTrib.vBCIRRF);
                    }
                    if (Convert.ToDecimal(row_retTrib.vIRRF) > 0.0m)
                    {
                        writer.WriteElementString("vIRRF", row_retTrib.vIRRF);
                    }
                    if (Convert.ToDecimal(row_retTrib.vBCRetPrev) > 0.0m)
                    {
                        writer.WriteElementString("vBCRetPrev", row_retTrib.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(row_retTrib.vRetPrev) > 0.0m)
                    {
                        writer.WriteElementString("vRetPrev", row_retTrib.vRetPrev);
                    }
                    writer.WriteEndElement();
                }


                //IBSCBSTot
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSTotRow rowIBSCBSTot in infNFe.GettotalRows()[0].GetIBSCBSTotRows())
                {
                    // IBSCBSTot writes vBCIBSCBS always, then for each gIBS row one gIBS, one gCBS
                    // and possibly one gMono. The state, municipal, CBS and mono figures come from
                    // the object reached through IBS_CBS_Schema_Complemento on the gIBS row. vIBS
                    // and the two gIBS credit values come from the row itself.
                    writer.WriteStartElement("IBSCBSTot");
                    writer.WriteElementString("vBCIBSCBS", rowIBSCBSTot.vBCIBSCBS);

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSRow rowgIBS in rowIBSCBSTot.GetgIBSRows())
                    {
                        writer.WriteStartElement("gIBS");

                        // gIBSUF and gIBSMun inside the totals write all three of their values
                        // unconditionally, unlike the item-level groups, which are driven by child
                        // rows.
                        writer.WriteStartElement("gIBSUF");
                        writer.WriteElementString("vDif", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif);
                        writer.WriteElementString("vDevTrib", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib);
                        writer.WriteElementString("vIBSUF", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF);
                        writer.WriteEndElement();

                        writer.WriteStartElement("gIBSMun");
                        writer.WriteElementString("vDif", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif);
                        writer.WriteElementString("vDevTrib", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib);
                        writer.WriteElementString("vIBSMun", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun);
                        writer.WriteEndElement();

                        // vIBS and the two credit values are placed after both subgroups and
                        // before gIBS closes, so they stay in this position relative to gIBSUF and
                        // gIBSMun.
                        writer.WriteElementString("vIBS", rowgIBS.vIBS);

                        writer.WriteElementString("vCredPres", rowgIBS.vCredPres);
                        writer.WriteElementString("vCredPresCondSus", rowgIBS.vCredPresCondSus);

                        writer.WriteEndElement();

                        // gCBS is emitted inside the gIBS loop after gIBS closes. It therefore
                        // exists only when a gIBS row exists, and there is one gCBS per gIBS row.
                        writer.WriteStartElement("gCBS");

                        writer.WriteElementString("vDif", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif);
                        writer.WriteElementString("vDevTrib", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib);
                        writer.WriteElementString("vCBS", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS);

                        writer.WriteElementString("vCredPres", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres);
                        writer.WriteElementString("vCredPresCondSus", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus);
                        writer.WriteEndElement();

                        // gMono is written only when vIBSMono or vCBSMono is positive. The four
                        // retention values then follow without tests of their own.
                        if (Convert.ToDecimal(rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono) > 0.0m || Convert.ToDecimal(rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono) > 0.0m)
                        {
                            writer.WriteStartElement("gMono");
                            writer.WriteElementString("vIBSMono", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono);
                            writer.WriteElementString("vCBSMono", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono);
                            writer.WriteElementString("vIBSMonoReten", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoReten);
                            writer.WriteElementString("vCBSMonoReten", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoReten);
                            writer.WriteElementString("vIBSMonoRet", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoRet);
                            writer.WriteElementString("vCBSMonoRet", rowgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoRet);
                            writer.WriteEndElement();
                        }
                    }
                    // Closes IBSCBSTot. vNFTot is written after it but still inside the loop, so
                    // it appears only when an IBSCBSTot row exists, once per such row, and only
                    // when the first total row's vNFTot is positive.
                    writer.WriteEndElement();

                    if (Convert.ToDecimal(infNFe.GettotalRows()[0].vNFTot) > 0.0m)
                        writer.WriteElementString("vNFTot", infNFe.GettotalRows()[0].vNFTot);

                }

                // Closes total; transp, cobr, pag and the closing groups follow as siblings inside
                // infNFe.
                writer.WriteEndElement();


                //TRANSPORTADORA
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transpRow row in infNFe.GettranspRows())
                {
                    // One transp element per row, with modFrete first and always. Then come
                    // transporta, retTransp, veicTransp and reboque, then vagao and balsa, and
                    // finally vol, in that fixed sequence.
                    writer.WriteStartElement("transp");

                    writer.WriteElementString("modFrete", row.modFrete);

                    //TRANSPORTADORA
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transportaRow row_transp in infNFe.GettranspRows()[0].GettransportaRows())
                    {
                        // transporta writes CNPJ or, when it is blank, CPF. Name, IE, address,
                        // municipality and UF are each written only when non-blank, so an
                        // all-blank row gives an empty transporta.
                        writer.WriteStartElement("transporta");

                        if (!string.IsNullOrWhiteSpace(row_transp.CNPJ))
                        {
                            writer.WriteElementString("CNPJ", row_transp.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(row_transp.CPF))
                        {
                            writer.WriteElementString("CPF", row_transp.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(row_transp.xNome))
                        {
                            writer.WriteElementString("xNome", row_transp.xNome);
                        }

                        if (!string.IsNullOrWhiteSpace(row_transp.IE))
                        {
                            writer.WriteElementString("IE", row_transp.IE);
                        }

                        if (!string.IsNullOrWhiteSpace(row_transp.xEnder))
                        {
                            writer.WriteElementString("xEnder", row_transp.xEnder);
                        }

                        if (!string.IsNullOrWhiteSpace(row_transp.xMun))
                        {
                            writer.WriteElementString("xMun", row_transp.xMun);
                        }

                        if (!string.IsNullOrWhiteSpace(row_transp.UF))
                        {
                            writer.WriteElementString("UF", row_transp.UF);
                        }

                        writer.WriteEndElement();

                    }

                    //RETORNO TRANSP
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTranspRow rowret in infNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        // retTransp gates the service value, base, rate and retained ICMS on being
                        // positive, and CFOP and municipality on being non-blank.
                        writer.WriteStartElement("retTransp");

                        if (Convert.ToDecimal(rowret.vServ) > 0.0m)
                        {
                            writer.WriteElementString("vServ", rowret.vServ);
                        }
                        if (Convert.ToDecimal(rowret.vBCRet) > 0.0m)
                        {
                            writer.WriteElementString("vBCRet", rowret.vBCRet);
                        }
                        if (Convert.ToDecimal(rowret.pICMSRet) > 0.0m)
                        {
                            writer.WriteElementString("pICMSRet", rowret.pICMSRet);
                        }
                        if (Convert.ToDecimal(rowret.vICMSRet) > 0.0m)
                        {
                            writer.WriteElementString("vICMSRet", rowret.vICMSRet);
                        }

                        if (!string.IsNullOrWhiteSpace(rowret.CFOP))
                        {
                            writer.WriteElementString("CFOP", rowret.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(rowret.cMunFG))
                        {
                            writer.WriteElementString("cMunFG", rowret.cMunFG);
                        }
                        writer.WriteEndElement();
                    }

                    //VEICULO
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.veicTranspRow rowveic in infNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        // veicTransp always writes placa and UF, with RNTC only when non-blank.
                        // reboque below follows the same rule for each trailer row.
                        writer.WriteStartElement("veicTransp");
                        writer.WriteElementString("placa", rowveic.placa);
                        writer.WriteElementString("UF", rowveic.UF);
                        if (!string.IsNullOrWhiteSpace(rowveic.RNTC))
                        {
                            writer.WriteElementString("RNTC", rowveic.RNTC);
                        }
                        writer.WriteEndElement();
                    }

                    //REBOQUE
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.reboqueRow rowrab in infNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        writer.WriteStartElement("reboque");
                        writer.WriteElementString("placa", rowrab.placa);
                        writer.WriteElementString("UF", rowrab.UF);
                        if (!string.IsNullOrWhiteSpace(rowrab.RNTC))
                        {
                            writer.WriteElementString("RNTC", rowrab.RNTC);
                        }
                        writer.WriteEndElement();
                    }

                    // vagao and balsa are single optional values of the transp row, written
                    // between the trailer groups and the volumes.
                    if (!string.IsNullOrWhiteSpace(row.vagao))
                    {
                        writer.WriteElementString("vagao", row.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(row.balsa))
                    {
                        writer.WriteElementString("balsa", row.balsa);
                    }

                    //VOLUME
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.volRow row_vol in infNFe.GettranspRows()[0].GetvolRows())
                    {
                        // Each vol element writes qVol, pesoL and pesoB only when positive, and
                        // esp, marca and nVol only when non-blank. A lacres element per seal row
                        // nests inside the volume.
                        writer.WriteStartElement("vol");
                        if (Convert.ToDecimal(row_vol.qVol) > 0)
                        {
                            writer.WriteElementString("qVol", row_vol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.esp))
                        {
                            writer.WriteElementString("esp", row_vol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.marca))
                        {
                            writer.WriteElementString("marca", row_vol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(row_vol.nVol))
                        {
                            writer.WriteElementString("nVol", row_vol.nVol);
                        }
                        if (Convert.ToDecimal(row_vol.pesoL) > 0)
                        {
                            writer.WriteElementString("pesoL", row_vol.pesoL);
                        }
                        if (Convert.ToDecimal(row_vol.pesoB) > 0)
                        {
                            writer.WriteElementString("pesoB", row_vol.pesoB);
                        }

                        //LACRES
                        foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.lacresRow row_lacre in row_vol.GetlacresRows())
                        {
                            writer.WriteStartElement("lacres");
                            writer.WriteElementString("nLacre", row_lacre.nLacre);
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                    }

                    // Closes transp after its volumes, so seals and volumes stay inside the
                    // transport group.
                    writer.WriteEndElement();
                }

                //COBRANÇA
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.cobrRow row in infNFe.GetcobrRows())
                {
                    // One cobr element per billing row, holding any fat groups first and then one
                    // dup per installment row.
                    writer.WriteStartElement("cobr");

                    //FATURA
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.fatRow row_fat in row.GetfatRows())
                    {
                        // In fat, nFat is written only when non-blank, vOrig and vLiq only when
                        // positive, and vDesc always, even at zero. For example, vOrig "100.00",
                        // vDesc "0.00" and vLiq "100.00" write all four fields, including the nFat
                        // text when present.
                        writer.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(row_fat.nFat))
                        {
                            writer.WriteElementString("nFat", row_fat.nFat);
                        }
                        if (Convert.ToDecimal(row_fat.vOrig) > 0.00m)
                        {
                            writer.WriteElementString("vOrig", row_fat.vOrig);
                        }
                        writer.WriteElementString("vDesc", row_fat.vDesc);
                        if (Convert.ToDecimal(row_fat.vLiq) > 0.00m)
                        {
                            writer.WriteElementString("vLiq", row_fat.vLiq);
                        }
                        writer.WriteEndElement();
                    }


                    //PARCELAS
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.dupRow rowdup in row.GetdupRows())
                    {
                        // dup writes number, due date and value unconditionally, one element per
                        // installment row in dataset order.
                        writer.WriteStartElement("dup");
                        writer.WriteElementString("nDup", rowdup.nDup);
                        writer.WriteElementString("dVenc", rowdup.dVenc);
                        writer.WriteElementString("vDup", rowdup.vDup);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                }

                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.pagRow rowPag in infNFe.GetpagRows())
                {
                    // One pag element per payment row, with every detPag child first and vTroco
                    // last.
                    writer.WriteStartElement("pag");

                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detPagRow detPag in rowPag.GetdetPagRows())
                    {
                        // detPag writes indPag and xPag only when non-blank, while tPag and vPag
                        // are always written, in the order indPag, tPag, xPag, vPag.
                        writer.WriteStartElement("detPag");

                        if (!string.IsNullOrWhiteSpace(detPag.indPag))
                            writer.WriteElementString("indPag", detPag.indPag);

                        writer.WriteElementString("tPag", detPag.tPag);

                        if (!string.IsNullOrWhiteSpace(detPag.xPag))
                            writer.WriteElementString("xPag", detPag.xPag);

                        writer.WriteElementString("vPag", detPag.vPag);

                        writer.WriteEndElement();
                    }

                    // vTroco is written only when positive, after all detPag elements of the same
                    // pag.
                    if (Convert.ToDecimal(rowPag.vTroco) > 0.0m)
                        writer.WriteElementString("vTroco", rowPag.vTroco);

                    writer.WriteEndElement();
                }

                //INF ADICIONAIS
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infAdicRow row in infNFe.GetinfAdicRows())
                {
                    // infAdic writes infAdFisco and infCpl only when non-blank, then one obsCont
                    // per observation row.
                    writer.WriteStartElement("infAdic");

                    if (!string.IsNullOrWhiteSpace(row.infAdFisco))
                    {
                        writer.WriteElementString("infAdFisco", row.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(row.infCpl))
                    {
                        writer.WriteElementString("infCpl", row.infCpl);
                    }

                    //Observações do Contibuinte (NT 2008/009 v1.03)
                    foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.obsContRow row_obs in row.GetobsContRows())
                    {
                        // obsCont writes xCampo and xTexto only when non-blank, so a row with both
                        // blank yields an empty obsCont element.
                        writer.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(row_obs.xCampo))
                        {
                            writer.WriteElementString("xCampo", row_obs.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(row_obs.xTexto))
                        {
                            writer.WriteElementString("xTexto", row_obs.xTexto);
                        }
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                //**** EXPORTAÇÃO ****
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportaRow row in infNFe.GetexportaRows())
                {
                    // exporta always writes the exit state and the export location, and the
                    // dispatch location only when non-blank.
                    writer.WriteStartElement("exporta");
                    writer.WriteElementString("UFSaidaPais", row.UFSaidaPais);
                    writer.WriteElementString("xLocExporta", row.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(row.xLocDespacho))
                    {
                        writer.WriteElementString("xLocDespacho", row.xLocDespacho);
                    }
                    writer.WriteEndElement();
                }

                //*** COMPRA ***
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.compraRow row in infNFe.GetcompraRows())
                {
                    // compra writes each of its three references only when non-blank, so a row
                    // with all three blank produces an empty compra element.
                    writer.WriteStartElement("compra");

                    if (!string.IsNullOrWhiteSpace(row.xNEmp))
                    {
                        writer.WriteElementString("xNEmp", row.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(row.xPed))
                    {
                        writer.WriteElementString("xPed", row.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(row.xCont))
                    {
                        writer.WriteElementString("xCont", row.xCont);
                    }

                    writer.WriteEndElement();
                }

                //*** Responsável Técnico ***
                foreach (CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infRespTecRow row in infNFe.GetinfRespTecRows())
                {
                    // infRespTec always writes CNPJ, contact, email and phone, and idCSRT only
                    // when non-blank.
                    writer.WriteStartElement("infRespTec");

                    writer.WriteElementString("CNPJ", row.CNPJ);
                    writer.WriteElementString("xContato", row.xContato);
                    writer.WriteElementString("email", row.email);
                    writer.WriteElementString("fone", row.fone);
                    if (!string.IsNullOrWhiteSpace(row.idCSRT))
                    {
                        writer.WriteElementString("idCSRT", row.idCSRT);
                    }
                    writer.WriteEndElement();
                }

                // Closes infNFe. The next dataset row, if any, starts a new infNFe under the same
                // root.
                writer.WriteEndElement();
            }

            //fim do arquivo XML
            writer.WriteFullEndElement();
            }
            catch
            {
                // On any exception the writer is closed first, which releases the file handle so
                // the partial file can be deleted. The original exception is then rethrown with
                // its stack intact, so the caller gets it instead of a return value.
                writer.Close();
                System.IO.File.Delete(sFile_Path);
                throw;
            }
            // Success path: Close flushes the buffered output and releases the file, and only
            // after that is the document complete on disk.
            writer.Close();
            writer = null;
            // The method only returns true; every failure is reported through the exception
            // rethrown in the catch.
            return true;
        }
    }
}
