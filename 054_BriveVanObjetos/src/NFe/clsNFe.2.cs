/*
 * Writes one electronic invoice data set to an XML file on disk, element by element, through a
 * forward-only XmlTextWriter. The method walks every infNFe row and then that row's child row
 * collections in a fixed sequence, emitting one element per row. Optional fields are skipped when
 * their text is blank, or when their numeric text does not parse to a positive number. The order
 * of the write calls is exactly the order of elements in the output, and each WriteStartElement is
 * closed inside the same loop body, so nesting stays balanced. Any exception closes the writer,
 * deletes the partial file and is rethrown; success returns true.
 */
using CALTARIX.Exceptions;
using pl_009_V4_NT_2018_005_v1_20;
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Derives from ClasseBase. The method shown keeps no instance state: it uses only its
    /// parameters and locals, so separate calls do not affect each other.
    /// </summary>
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// Serialises the data set into the file at sFile_Path, replacing any file already there,
        /// and returns true once the writer is closed. objNFe_Dataset is passed by ref but never
        /// reassigned, so the caller's reference is unchanged. Failure is reported only by an
        /// exception, never by a false return. Each invoice row must have at least one ide, emit
        /// and total child row, because those collections are indexed at [0]; an empty one throws
        /// IndexOutOfRangeException, which reaches the catch below and removes the file.
        /// </summary>
        public bool Gerar_XML_v400_pl_009_V4_NT_2018_005_v1_20(ref NewDataSet objNFe_Dataset, string sFile_Path)
        {

            // The constructor creates the file immediately and sits outside the try. If the path
            // is invalid or the file is locked, the exception leaves the method before the cleanup
            // handler runs, so nothing is deleted in that case. Encoding.UTF8 writes a byte-order
            // mark at the start of the file, and the declaration below names utf-8.
            XmlTextWriter Xml_Gerado = new XmlTextWriter(sFile_Path, Encoding.UTF8);
            // Everything from the XML declaration to the root end tag runs inside this block. Any
            // failure, such as unparseable numeric text, a missing first child row or an invalid
            // writer state, therefore goes through the handler that closes the writer and removes
            // the incomplete file, instead of leaving a truncated document on disk.
            try
            {

            // The declaration must be the first thing written; calling WriteStartDocument after
            // any element has been started makes the writer throw InvalidOperationException.
            Xml_Gerado.WriteStartDocument();

            // Indentation affects only whitespace between elements written after this point. Text
            // content is written unchanged, so field values are not padded or wrapped.
            Xml_Gerado.Formatting = Formatting.Indented;

            // The single root element wraps all invoice rows. It is opened even when the data set
            // has no infNFe rows, and then closed empty at the end of the method.
            Xml_Gerado.WriteStartElement("NFe");
            // Writing xmlns as an ordinary attribute declares the default namespace on the root.
            // Every later element is written without a prefix or its own declaration, so each one
            // falls inside that default namespace by XML scoping rules.
            Xml_Gerado.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // One infNFe element is written per infNFe row, all as siblings under the root. The
            // loop body reads only the current row's children, so each invoice's sections end up
            // inside its own infNFe element.
            foreach (NewDataSet.infNFeRow Row_Nfe_Atual in objNFe_Dataset.infNFe)
            {
                Xml_Gerado.WriteStartElement("infNFe");
                // versao and Id must be written straight after WriteStartElement and before any
                // child element, because the writer accepts attributes only while the start tag is
                // still open.
                Xml_Gerado.WriteAttributeString("versao", Row_Nfe_Atual.versao.ToString());
                Xml_Gerado.WriteAttributeString("Id", Row_Nfe_Atual.Id.ToString());

                #region ide
                // The ide section reads only the first ide row of the invoice; any further ide
                // rows are ignored. Every field below repeats GetideRows()[0], and each of those
                // lookups returns that same first row.
                Xml_Gerado.WriteStartElement("ide");
                // Fields in this section go through ToString(), which turns whatever type the
                // column has into text; for a string column it returns the text as it is.
                Xml_Gerado.WriteElementString("cUF", Row_Nfe_Atual.GetideRows()[0].cUF.ToString());
                Xml_Gerado.WriteElementString("cNF", Row_Nfe_Atual.GetideRows()[0].cNF.ToString());
                Xml_Gerado.WriteElementString("natOp", Row_Nfe_Atual.GetideRows()[0].natOp.ToString());
                Xml_Gerado.WriteElementString("mod", Row_Nfe_Atual.GetideRows()[0].mod.ToString());
                Xml_Gerado.WriteElementString("serie", Row_Nfe_Atual.GetideRows()[0].serie.ToString());
                Xml_Gerado.WriteElementString("nNF", Row_Nfe_Atual.GetideRows()[0].nNF.ToString());
                Xml_Gerado.WriteElementString("dhEmi", Row_Nfe_Atual.GetideRows()[0].dhEmi.ToString());

                // dhSaiEnt is optional. An empty value writes nothing, and any exception raised
                // inside this block is swallowed here, so a value that cannot be read just leaves
                // the element out instead of reaching the outer handler and deleting the file.
                try
                {
                    if (Row_Nfe_Atual.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        Xml_Gerado.WriteElementString("dhSaiEnt", Row_Nfe_Atual.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch { }

                // From tpNF to verProc every field is written with no check, so an empty value
                // produces an empty element rather than an omitted one. The order of these writes
                // is the order they appear inside ide.
                Xml_Gerado.WriteElementString("tpNF", Row_Nfe_Atual.GetideRows()[0].tpNF.ToString());
                Xml_Gerado.WriteElementString("idDest", Row_Nfe_Atual.GetideRows()[0].idDest.ToString());
                Xml_Gerado.WriteElementString("cMunFG", Row_Nfe_Atual.GetideRows()[0].cMunFG.ToString());
                Xml_Gerado.WriteElementString("tpImp", Row_Nfe_Atual.GetideRows()[0].tpImp.ToString());
                Xml_Gerado.WriteElementString("tpEmis", Row_Nfe_Atual.GetideRows()[0].tpEmis.ToString());
                Xml_Gerado.WriteElementString("cDV", Row_Nfe_Atual.GetideRows()[0].cDV.ToString());
                Xml_Gerado.WriteElementString("tpAmb", Row_Nfe_Atual.GetideRows()[0].tpAmb.ToString());
                Xml_Gerado.WriteElementString("finNFe", Row_Nfe_Atual.GetideRows()[0].finNFe.ToString());
                Xml_Gerado.WriteElementString("indFinal", Row_Nfe_Atual.GetideRows()[0].indFinal.ToString());
                Xml_Gerado.WriteElementString("indPres", Row_Nfe_Atual.GetideRows()[0].indPres.ToString());
                Xml_Gerado.WriteElementString("procEmi", Row_Nfe_Atual.GetideRows()[0].procEmi.ToString());
                Xml_Gerado.WriteElementString("verProc", Row_Nfe_Atual.GetideRows()[0].verProc.ToString());

                // dhCont and xJust are written only when their text differs from the empty string.
                // Unlike dhSaiEnt they are not wrapped in a local try, so an exception while
                // reading either one propagates to the outer handler and the file is removed.
                if (Row_Nfe_Atual.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    Xml_Gerado.WriteElementString("dhCont", Row_Nfe_Atual.GetideRows()[0].dhCont.ToString());
                }
                if (Row_Nfe_Atual.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    Xml_Gerado.WriteElementString("xJust", Row_Nfe_Atual.GetideRows()[0].xJust.ToString());
                }

                // Each NFref row of the first ide row produces one NFref element. Because ide is
                // still open, NFref blocks are nested inside ide after its plain fields. Within
                // each NFref the refNFe or refCTe choice comes first, then all refNF, refNFP and
                // refECF children of that row, in that order.
                foreach (NewDataSet.NFrefRow Row_NFref_Atual in Row_Nfe_Atual.GetideRows()[0].GetNFrefRows())
                {
                    Xml_Gerado.WriteStartElement("NFref");

                    // At most one of refNFe and refCTe is written, and refNFe wins when both have
                    // text. Example: refNFe blank and refCTe filled writes only refCTe; both
                    // filled writes only refNFe; both blank writes neither, and the loops below
                    // still run.
                    if (!string.IsNullOrWhiteSpace(Row_NFref_Atual.refNFe) || !string.IsNullOrWhiteSpace(Row_NFref_Atual.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(Row_NFref_Atual.refNFe))
                        {
                            Xml_Gerado.WriteElementString("refNFe", Row_NFref_Atual.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(Row_NFref_Atual.refCTe))
                        {
                            Xml_Gerado.WriteElementString("refCTe", Row_NFref_Atual.refCTe);
                        }
                    }

                    // Every refNF child becomes its own refNF element inside the current NFref.
                    // Example: an NFref row with a filled refNFe and two refNF children produces
                    // refNFe followed by two refNF blocks, all inside one NFref.
                    foreach (NewDataSet.refNFRow Row_refNFRow_Atual in Row_NFref_Atual.GetrefNFRows())
                    {
                        Xml_Gerado.WriteStartElement("refNF");
                        Xml_Gerado.WriteElementString("cUF", Row_refNFRow_Atual.cUF);
                        Xml_Gerado.WriteElementString("AAMM", Row_refNFRow_Atual.AAMM);
                        Xml_Gerado.WriteElementString("CNPJ", Row_refNFRow_Atual.CNPJ);
                        // The mod value here is a literal fixed in code, not read from the row, so
                        // every refNF block carries the same text whatever the row holds.
                        Xml_Gerado.WriteElementString("mod", "01");
                        Xml_Gerado.WriteElementString("serie", Row_refNFRow_Atual.serie);
                        Xml_Gerado.WriteElementString("nNF", Row_refNFRow_Atual.nNF);
                        Xml_Gerado.WriteEndElement();
                    }

                    // Each refNFP child writes cUF and AAMM, one identifier, then IE, mod, serie
                    // and nNF with no blank checks, so empty values there become empty elements.
                    foreach (NewDataSet.refNFPRow Row_refNFPRow_Atual in Row_NFref_Atual.GetrefNFPRows())
                    {
                        Xml_Gerado.WriteStartElement("refNFP");
                        Xml_Gerado.WriteElementString("cUF", Row_refNFPRow_Atual.cUF);
                        Xml_Gerado.WriteElementString("AAMM", Row_refNFPRow_Atual.AAMM);

                        // CPF takes precedence over CNPJ. If both are filled only CPF is written;
                        // if both are blank neither is, and IE follows directly after AAMM.
                        if (!string.IsNullOrWhiteSpace(Row_refNFPRow_Atual.CPF))
                        {
                            Xml_Gerado.WriteElementString("CPF", Row_refNFPRow_Atual.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(Row_refNFPRow_Atual.CNPJ))
                        {
                            Xml_Gerado.WriteElementString("CNPJ", Row_refNFPRow_Atual.CNPJ);
                        }

                        Xml_Gerado.WriteElementString("IE", Row_refNFPRow_Atual.IE);
                        Xml_Gerado.WriteElementString("mod", Row_refNFPRow_Atual.mod);
                        Xml_Gerado.WriteElementString("serie", Row_refNFPRow_Atual.serie);
                        Xml_Gerado.WriteElementString("nNF", Row_refNFPRow_Atual.nNF);
                        Xml_Gerado.WriteEndElement();
                    }

                    // refECF writes its three fields exactly as stored, with no blank test, so
                    // empty strings yield empty elements rather than omitted ones.
                    foreach (NewDataSet.refECFRow Row_refECFRow_Atual in Row_NFref_Atual.GetrefECFRows())
                    {
                        Xml_Gerado.WriteStartElement("refECF");
                        Xml_Gerado.WriteElementString("mod", Row_refECFRow_Atual.mod);
                        Xml_Gerado.WriteElementString("nECF", Row_refECFRow_Atual.nECF);
                        Xml_Gerado.WriteElementString("nCOO", Row_refECFRow_Atual.nCOO);
                        Xml_Gerado.WriteEndElement();
                    }

                    // Closes NFref. Since the three child loops run whether or not refNFe or
                    // refCTe had text, an NFref can hold only refNF, refNFP or refECF children, or
                    // be empty when the row has neither references nor children.
                    Xml_Gerado.WriteEndElement();
                }


                // Closes ide only after all NFref blocks, which keeps them nested inside ide and
                // placed after its plain fields.
                Xml_Gerado.WriteEndElement();
                #endregion

                #region emit
                // The emit section reads only the first emit row and the first enderEmit row
                // beneath it. Either collection being empty throws at [0], which aborts generation
                // and deletes the file.
                Xml_Gerado.WriteStartElement("emit");
                // The identifier test compares with string.Empty rather than IsNullOrWhiteSpace,
                // so a CNPJ made of spaces still counts as present and is written. CNPJ is tried
                // before CPF and at most one of them is emitted.
                if (Row_Nfe_Atual.GetemitRows()[0].CNPJ != string.Empty)
                {
                    Xml_Gerado.WriteElementString("CNPJ", Row_Nfe_Atual.GetemitRows()[0].CNPJ);
                }
                else if (Row_Nfe_Atual.GetemitRows()[0].CPF != string.Empty)
                {
                    Xml_Gerado.WriteElementString("CPF", Row_Nfe_Atual.GetemitRows()[0].CPF);
                }

                Xml_Gerado.WriteElementString("xNome", Row_Nfe_Atual.GetemitRows()[0].xNome);
                Xml_Gerado.WriteElementString("xFant", Row_Nfe_Atual.GetemitRows()[0].xFant);

                // enderEmit is always written. xCpl, cPais, xPais and fone are optional and
                // skipped when null, empty or whitespace; xLgr, nro, xBairro, cMun, xMun, UF and
                // CEP are written every time in this order, so CEP appears even when empty.
                Xml_Gerado.WriteStartElement("enderEmit");
                Xml_Gerado.WriteElementString("xLgr", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                Xml_Gerado.WriteElementString("nro", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    Xml_Gerado.WriteElementString("xCpl", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                Xml_Gerado.WriteElementString("xBairro", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                Xml_Gerado.WriteElementString("cMun", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                Xml_Gerado.WriteElementString("xMun", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                Xml_Gerado.WriteElementString("UF", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].UF);
                Xml_Gerado.WriteElementString("CEP", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    Xml_Gerado.WriteElementString("cPais", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    Xml_Gerado.WriteElementString("xPais", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    Xml_Gerado.WriteElementString("fone", Row_Nfe_Atual.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit before the issuer's registration fields, so IE, IEST, IM, CNAE
                // and CRT follow the address as siblings inside emit.
                Xml_Gerado.WriteEndElement();

                Xml_Gerado.WriteElementString("IE", Row_Nfe_Atual.GetemitRows()[0].IE);

                // IEST is treated as optional by catching: if reading it throws, the exception is
                // swallowed and the element is left out. When the read succeeds the element is
                // written even if its text is empty.
                try
                {
                    Xml_Gerado.WriteElementString("IEST", Row_Nfe_Atual.GetemitRows()[0].IEST);
                }
                catch { }
                
                // IM and CNAE travel together. Both are written only when IM differs from the
                // empty string, and CNAE is then written even if it is blank; with IM empty, CNAE
                // is never written even if it has a value.
                if (Row_Nfe_Atual.GetemitRows()[0].IM != string.Empty)
                {
                    Xml_Gerado.WriteElementString("IM", Row_Nfe_Atual.GetemitRows()[0].IM);
                    Xml_Gerado.WriteElementString("CNAE", Row_Nfe_Atual.GetemitRows()[0].CNAE);
                }

                // CRT is always written and is the last field inside emit, after IE, IEST and the
                // optional IM/CNAE pair.
                Xml_Gerado.WriteElementString("CRT", Row_Nfe_Atual.GetemitRows()[0].CRT);

                Xml_Gerado.WriteEndElement();
                #endregion

                #region dest
                // dest is optional: with no dest rows the whole section is skipped, unlike emit,
                // which assumes a row exists. When rows exist only the first one is used.
                if (Row_Nfe_Atual.GetdestRows().Count() > 0)
                {
                    Xml_Gerado.WriteStartElement("dest");

                    // Exactly one identifier is written, chosen in priority order idEstrangeiro,
                    // CNPJ, CPF. When all three are blank the final else still writes
                    // idEstrangeiro with its blank value, so dest always opens with one identifier
                    // element. Example: idEstrangeiro empty with CNPJ and CPF both filled writes
                    // only CNPJ.
                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].idEstrangeiro))
                    {
                        Xml_Gerado.WriteElementString("idEstrangeiro", Row_Nfe_Atual.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].CNPJ))
                    {
                        Xml_Gerado.WriteElementString("CNPJ", Row_Nfe_Atual.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].CPF))
                    {
                        Xml_Gerado.WriteElementString("CPF", Row_Nfe_Atual.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        Xml_Gerado.WriteElementString("idEstrangeiro", Row_Nfe_Atual.GetdestRows()[0].idEstrangeiro);
                    }

                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].xNome))
                        Xml_Gerado.WriteElementString("xNome", Row_Nfe_Atual.GetdestRows()[0].xNome);

                    // enderDest is written only when the first dest row has at least one address
                    // row, and only the first address row is used; without one, indIEDest follows
                    // directly after xNome or the identifier.
                    if (Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        Xml_Gerado.WriteStartElement("enderDest");
                        Xml_Gerado.WriteElementString("xLgr", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        Xml_Gerado.WriteElementString("nro", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            Xml_Gerado.WriteElementString("xCpl", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        Xml_Gerado.WriteElementString("xBairro", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        Xml_Gerado.WriteElementString("cMun", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        Xml_Gerado.WriteElementString("xMun", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        Xml_Gerado.WriteElementString("UF", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].UF);
                        // CEP is optional here, unlike the issuer address where it is always
                        // written. The country code, country name and phone after it are each
                        // checked on their own, so a code can appear without a name and the
                        // reverse.
                        if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            Xml_Gerado.WriteElementString("CEP", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }

                        //caso tenha o código do pais
                        if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            Xml_Gerado.WriteElementString("cPais", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        //caso tenha a descricao do pais
                        if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            Xml_Gerado.WriteElementString("xPais", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        //caso tenha o telefone
                        if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            Xml_Gerado.WriteElementString("fone", Row_Nfe_Atual.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        Xml_Gerado.WriteEndElement();
                    }

                    // indIEDest is always written, after any address block and before the optional
                    // IE, ISUF, IM and email, each of which is omitted when blank.
                    Xml_Gerado.WriteElementString("indIEDest", Row_Nfe_Atual.GetdestRows()[0].indIEDest);

                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].IE))
                    {
                        Xml_Gerado.WriteElementString("IE", Row_Nfe_Atual.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].ISUF))
                    {
                        Xml_Gerado.WriteElementString("ISUF", Row_Nfe_Atual.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].IM))
                    {
                        Xml_Gerado.WriteElementString("IM", Row_Nfe_Atual.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_Nfe_Atual.GetdestRows()[0].email))
                    {
                        Xml_Gerado.WriteElementString("email", Row_Nfe_Atual.GetdestRows()[0].email);
                    }
                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                #region retirada

                // Every retirada row writes its own retirada element; with no rows the section is
                // absent. CNPJ is preferred over CPF using a plain empty-string comparison, the
                // same test emit uses, so whitespace counts as a value.
                foreach (NewDataSet.retiradaRow Row_retirada_Atual in Row_Nfe_Atual.GetretiradaRows())
                {
                    Xml_Gerado.WriteStartElement("retirada");
                    if (Row_retirada_Atual.CNPJ != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CNPJ", Row_retirada_Atual.CNPJ);
                    }
                    else if (Row_retirada_Atual.CPF != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CPF", Row_retirada_Atual.CPF);
                    }
                    Xml_Gerado.WriteElementString("xLgr", Row_retirada_Atual.xLgr);
                    Xml_Gerado.WriteElementString("nro", Row_retirada_Atual.nro);
                    // Only xCpl is optional in this block. There is no CEP, country, phone or name
                    // here, so those fields of the row are not read.
                    if (!string.IsNullOrWhiteSpace(Row_retirada_Atual.xCpl))
                    {
                        Xml_Gerado.WriteElementString("xCpl", Row_retirada_Atual.xCpl);
                    }
                    Xml_Gerado.WriteElementString("xBairro", Row_retirada_Atual.xBairro);
                    Xml_Gerado.WriteElementString("cMun", Row_retirada_Atual.cMun);
                    Xml_Gerado.WriteElementString("xMun", Row_retirada_Atual.xMun);
                    Xml_Gerado.WriteElementString("UF", Row_retirada_Atual.UF);
                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                
                #region entrega
                // entrega follows the retirada pattern but adds an optional xNome right after the
                // identifier, and after UF an optional CEP, country pair, phone, email and IE,
                // each written only when filled.
                foreach (NewDataSet.entregaRow Row_entrega_Atual in Row_Nfe_Atual.GetentregaRows())
                {
                    Xml_Gerado.WriteStartElement("entrega");
                    if (Row_entrega_Atual.CNPJ != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CNPJ", Row_entrega_Atual.CNPJ);
                    }
                    else if (Row_entrega_Atual.CPF != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CPF", Row_entrega_Atual.CPF);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.xNome))
                    {
                        Xml_Gerado.WriteElementString("xNome", Row_entrega_Atual.xNome);
                    }
                    Xml_Gerado.WriteElementString("xLgr", Row_entrega_Atual.xLgr);
                    Xml_Gerado.WriteElementString("nro", Row_entrega_Atual.nro);
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.xCpl))
                    {
                        Xml_Gerado.WriteElementString("xCpl", Row_entrega_Atual.xCpl);
                    }
                    Xml_Gerado.WriteElementString("xBairro", Row_entrega_Atual.xBairro);
                    Xml_Gerado.WriteElementString("cMun", Row_entrega_Atual.cMun);
                    Xml_Gerado.WriteElementString("xMun", Row_entrega_Atual.xMun);
                    Xml_Gerado.WriteElementString("UF", Row_entrega_Atual.UF);
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.CEP))
                    {
                        Xml_Gerado.WriteElementString("CEP", Row_entrega_Atual.CEP);
                    }
                    // cPais is written only together with xPais and only when xPais has text. A
                    // country code without a name is dropped, while a name with an empty code
                    // writes an empty cPais element before xPais.
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.xPais))
                    {
                        Xml_Gerado.WriteElementString("cPais", Row_entrega_Atual.cPais);
                        Xml_Gerado.WriteElementString("xPais", Row_entrega_Atual.xPais);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.fone))
                    {
                        Xml_Gerado.WriteElementString("fone", Row_entrega_Atual.fone);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.email))
                    {
                        Xml_Gerado.WriteElementString("email", Row_entrega_Atual.email);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_entrega_Atual.IE))
                    {
                        Xml_Gerado.WriteElementString("IE", Row_entrega_Atual.IE);
                    }
                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region autXML
                // Each autXML row emits one identifier, CNPJ before CPF by an empty-string test.
                // If both equal the empty string the autXML element is written with no child.
                foreach (NewDataSet.autXMLRow Row_autXML_Atual in Row_Nfe_Atual.GetautXMLRows())
                {
                    Xml_Gerado.WriteStartElement("autXML");
                    if (Row_autXML_Atual.CNPJ != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CNPJ", Row_autXML_Atual.CNPJ);
                    }
                    else if (Row_autXML_Atual.CPF != string.Empty)
                    {
                        Xml_Gerado.WriteElementString("CPF", Row_autXML_Atual.CPF);
                    }
                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region detalhes

                // Each det row becomes one det element. Inside it come prod, imposto, impostoDevol
                // and infAdProd in that order, all read from that det row's own children, so items
                // never mix.
                foreach (NewDataSet.detRow Row_det_Atual in Row_Nfe_Atual.GetdetRows())
                {
                    Xml_Gerado.WriteStartElement("det");
                    // nItem is an attribute and must be written straight after WriteStartElement,
                    // before the first child element, or the writer rejects it.
                    Xml_Gerado.WriteAttributeString("nItem", Row_det_Atual.nItem);

                    #region prod
                    // Every prod row of the item writes a prod element. The core fields come
                    // first, then the nested DI, detExport blocks, the order fields, and comb
                    // blocks, all before prod is closed.
                    foreach (NewDataSet.prodRow Row_prod_Atual in Row_det_Atual.GetprodRows())
                    {
                        Xml_Gerado.WriteStartElement("prod");

                        Xml_Gerado.WriteElementString("cProd", Row_prod_Atual.cProd);
                        Xml_Gerado.WriteElementString("cEAN", Row_prod_Atual.cEAN);
                        Xml_Gerado.WriteElementString("xProd", Row_prod_Atual.xProd);
                        Xml_Gerado.WriteElementString("NCM", Row_prod_Atual.NCM);
                        // NVE is optional. CEST is optional and also gates indEscala and CNPJFab,
                        // which are written only when CEST has text. Example: CEST blank with
                        // indEscala filled writes neither; CEST filled with indEscala blank writes
                        // only CEST.
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.NVE))
                            Xml_Gerado.WriteElementString("NVE", Row_prod_Atual.NVE);
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.CEST))
                        {
                            Xml_Gerado.WriteElementString("CEST", Row_prod_Atual.CEST);
                            if (!string.IsNullOrWhiteSpace(Row_prod_Atual.indEscala))
                                Xml_Gerado.WriteElementString("indEscala", Row_prod_Atual.indEscala);

                            if (!string.IsNullOrWhiteSpace(Row_prod_Atual.CNPJFab))
                                Xml_Gerado.WriteElementString("CNPJFab", Row_prod_Atual.CNPJFab);
                        }
                        // cBenef and EXTIPI are each skipped when blank. CFOP and all the
                        // commercial and taxable quantity and price fields that follow are written
                        // every time, even when empty.
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.cBenef))
                            Xml_Gerado.WriteElementString("cBenef", Row_prod_Atual.cBenef);
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.EXTIPI))
                            Xml_Gerado.WriteElementString("EXTIPI", Row_prod_Atual.EXTIPI);

                        Xml_Gerado.WriteElementString("CFOP", Row_prod_Atual.CFOP);
                        Xml_Gerado.WriteElementString("uCom", Row_prod_Atual.uCom);
                        Xml_Gerado.WriteElementString("qCom", Row_prod_Atual.qCom);
                        Xml_Gerado.WriteElementString("vUnCom", Row_prod_Atual.vUnCom);
                        Xml_Gerado.WriteElementString("vProd", Row_prod_Atual.vProd);
                        Xml_Gerado.WriteElementString("cEANTrib", Row_prod_Atual.cEANTrib);
                        Xml_Gerado.WriteElementString("uTrib", Row_prod_Atual.uTrib);
                        Xml_Gerado.WriteElementString("qTrib", Row_prod_Atual.qTrib);
                        Xml_Gerado.WriteElementString("vUnTrib", Row_prod_Atual.vUnTrib);
                        if (Convert.ToDouble(Row_prod_Atual.vFrete) > 0)
                        {
                            Xml_Gerado.WriteElementString("vFrete", Row_prod_Atual.vFrete);
                        }
                        if (Convert.ToDouble(Row_prod_Atual.vSeg) > 0)
                        {
                            Xml_Gerado.WriteElementString("vSeg", Row_prod_Atual.vSeg);
                        }
                        if (Convert.ToDouble(Row_prod_Atual.vDesc) > 0)
                        {
                            Xml_Gerado.WriteElementString("vDesc", Row_prod_Atual.vDesc);
                        }
                        if (Convert.ToDouble(Row_prod_Atual.vOutro) > 0)
                        {
                            Xml_Gerado.WriteElementString("vOutro", Row_prod_Atual.vOutro);
                        }
                        // indTot is always written, after whichever adjustments passed their
                        // positive test.
                        Xml_Gerado.WriteElementString("indTot", Row_prod_Atual.indTot);

                        #region DI
                        // Each DI row of the product writes one DI block, with the adi rows of
                        // that DI nested inside it after cExportador.
                        foreach (NewDataSet.DIRow Row_DI_Atual in Row_prod_Atual.GetDIRows())
                        {
                            Xml_Gerado.WriteStartElement("DI");
                            Xml_Gerado.WriteElementString("nDI", Row_DI_Atual.nDI);
                            Xml_Gerado.WriteElementString("dDI", Row_DI_Atual.dDI);
                            Xml_Gerado.WriteElementString("xLocDesemb", Row_DI_Atual.xLocDesemb);
                            Xml_Gerado.WriteElementString("UFDesemb", Row_DI_Atual.UFDesemb);
                            Xml_Gerado.WriteElementString("dDesemb", Row_DI_Atual.dDesemb);
                            Xml_Gerado.WriteElementString("tpViaTransp", Row_DI_Atual.tpViaTransp);
                            // vAFRMM appears only when it parses as positive, and follows the same
                            // numeric rule as the other amounts. tpIntermedio is always written;
                            // the intermediary CNPJ and UFTerceiro are added only when filled, and
                            // cExportador always closes the DI fields.
                            if (Convert.ToDouble(Row_DI_Atual.vAFRMM) > 0)
                            {
                                Xml_Gerado.WriteElementString("vAFRMM", Row_DI_Atual.vAFRMM);
                            }
                            Xml_Gerado.WriteElementString("tpIntermedio", Row_DI_Atual.tpIntermedio);
                            if (!string.IsNullOrWhiteSpace(Row_DI_Atual.CNPJ))
                            {
                                Xml_Gerado.WriteElementString("CNPJ", Row_DI_Atual.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(Row_DI_Atual.UFTerceiro))
                            {
                                Xml_Gerado.WriteElementString("UFTerceiro", Row_DI_Atual.UFTerceiro);
                            }
                            Xml_Gerado.WriteElementString("cExportador", Row_DI_Atual.cExportador);
                            #region adi
                            // adi rows nest inside the current DI. nAdicao, nSeqAdic and
                            // cFabricante are always written; vDescDI appears only when positive
                            // and nDraw only when filled.
                            foreach (NewDataSet.adiRow Row_adi_Atual in Row_DI_Atual.GetadiRows())
                            {
                                Xml_Gerado.WriteStartElement("adi");
                                Xml_Gerado.WriteElementString("nAdicao", Row_adi_Atual.nAdicao);
                                Xml_Gerado.WriteElementString("nSeqAdic", Row_adi_Atual.nSeqAdic);
                                Xml_Gerado.WriteElementString("cFabricante", Row_adi_Atual.cFabricante);
                                if (Convert.ToDouble(Row_adi_Atual.vDescDI) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vDescDI", Row_adi_Atual.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(Row_adi_Atual.nDraw))
                                {
                                    Xml_Gerado.WriteElementString("nDraw", Row_adi_Atual.nDraw);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion

                        #region detExport
                        // detExport blocks come after all DI blocks of the product. nDraw is
                        // optional, and each exportInd child writes nRE, chNFe and qExport with no
                        // checks.
                        foreach (NewDataSet.detExportRow Row_detExport__Atual in Row_prod_Atual.GetdetExportRows())
                        {
                            Xml_Gerado.WriteStartElement("detExport");
                            if (!string.IsNullOrWhiteSpace(Row_detExport__Atual.nDraw))
                            {
                                Xml_Gerado.WriteElementString("nDraw", Row_detExport__Atual.nDraw);
                            }
                            #region exportInd
                            foreach (NewDataSet.exportIndRow Row_exportInd__Atual in Row_detExport__Atual.GetexportIndRows())
                            {
                                Xml_Gerado.WriteStartElement("exportInd");
                                Xml_Gerado.WriteElementString("nRE", Row_exportInd__Atual.nRE);
                                Xml_Gerado.WriteElementString("chNFe", Row_exportInd__Atual.chNFe);
                                Xml_Gerado.WriteElementString("qExport", Row_exportInd__Atual.qExport);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion

                        // xPed, nItemPed and nFCI come after the DI and detExport blocks and
                        // before comb, each written only when it has text.
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.xPed))
                        {
                            Xml_Gerado.WriteElementString("xPed", Row_prod_Atual.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.nItemPed))
                        {
                            Xml_Gerado.WriteElementString("nItemPed", Row_prod_Atual.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_prod_Atual.nFCI))
                        {
                            Xml_Gerado.WriteElementString("nFCI", Row_prod_Atual.nFCI);
                        }

                        #region comb

                        // Each comb row writes cProdANP and descANP, then six numeric fields each
                        // only when positive, and UFCons every time. The numeric tests need
                        // parseable text in all six columns, including CODIF.
                        foreach(var combustivel in Row_prod_Atual.GetcombRows())
                        {
                            Xml_Gerado.WriteStartElement("comb");

                            Xml_Gerado.WriteElementString("cProdANP", combustivel.cProdANP);
                            Xml_Gerado.WriteElementString("descANP", combustivel.descANP);

                            if (Convert.ToDouble(combustivel.pGLP) > 0)
                                Xml_Gerado.WriteElementString("pGLP", combustivel.pGLP);

                            if (Convert.ToDouble(combustivel.pGNn) > 0)
                                Xml_Gerado.WriteElementString("pGNn", combustivel.pGNn);

                            if (Convert.ToDouble(combustivel.pGNi) > 0)
                                Xml_Gerado.WriteElementString("pGNi", combustivel.pGNi);

                            if (Convert.ToDouble(combustivel.vPart) > 0)
                                Xml_Gerado.WriteElementString("vPart", combustivel.vPart);

                            if (Convert.ToDouble(combustivel.CODIF) > 0)
                                Xml_Gerado.WriteElementString("CODIF", combustivel.CODIF);

                            if (Convert.ToDouble(combustivel.qTemp) > 0)
                                Xml_Gerado.WriteElementString("qTemp", combustivel.qTemp);

                            Xml_Gerado.WriteElementString("UFCons", combustivel.UFCons);


                            Xml_Gerado.WriteEndElement();
                        }



                        #endregion


                        // Closes prod, which keeps the DI, detExport and comb blocks inside it
                        // rather than as siblings in det.
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion

                    #region imposto
                    // imposto follows prod inside det. vTotTrib leads it and is written only when
                    // positive; the tax groups then follow in a fixed order.
                    foreach (NewDataSet.impostoRow Row_imposto_Atual in Row_det_Atual.GetimpostoRows())
                    {
                        Xml_Gerado.WriteStartElement("imposto");

                        if (Convert.ToDouble(Row_imposto_Atual.vTotTrib) > 0)
                        {
                            Xml_Gerado.WriteElementString("vTotTrib", Row_imposto_Atual.vTotTrib);
                        }

                    #region ICMS
                        // Each ICMS row writes one ICMS wrapper, and every situation loop below
                        // runs over that row's children. Whichever child collections hold rows
                        // appear in the order the loops are written, and if several are filled all
                        // of them are emitted inside the same ICMS element.
                        foreach (NewDataSet.ICMSRow Row_ICMS_Atual in Row_imposto_Atual.GetICMSRows())
                        {
                            Xml_Gerado.WriteStartElement("ICMS");
                        #region ICMS00
                            // ICMS00 always writes its six base fields. pFCP and vFCP are written
                            // as a pair only when pFCP is positive, so a positive vFCP with pFCP 0
                            // is dropped.
                            foreach (NewDataSet.ICMS00Row Row_ICMS00_Atual in Row_ICMS_Atual.GetICMS00Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS00");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS00_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS00_Atual.CST);
                                Xml_Gerado.WriteElementString("modBC", Row_ICMS00_Atual.modBC);
                                Xml_Gerado.WriteElementString("vBC", Row_ICMS00_Atual.vBC);
                                Xml_Gerado.WriteElementString("pICMS", Row_ICMS00_Atual.pICMS);
                                Xml_Gerado.WriteElementString("vICMS", Row_ICMS00_Atual.vICMS);
                                if (Convert.ToDouble(Row_ICMS00_Atual.pFCP) > 0)
                                {
                                    //xsd:element ref="pFCP" minOccurs="0"/>
                                    //< xsd:element ref="vFCP" minOccurs="0"/>
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS00_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS00_Atual.vFCP);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS10
                            foreach (NewDataSet.ICMS10Row Row_ICMS10_Atual in Row_ICMS_Atual.GetICMS10Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS10");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS10_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS10_Atual.CST);
                                Xml_Gerado.WriteElementString("modBC", Row_ICMS10_Atual.modBC);
                                Xml_Gerado.WriteElementString("vBC", Row_ICMS10_Atual.vBC);
                                Xml_Gerado.WriteElementString("pICMS", Row_ICMS10_Atual.pICMS);
                                Xml_Gerado.WriteElementString("vICMS", Row_ICMS10_Atual.vICMS);
                                // In ICMS10 the trio vBCFCP, pFCP, vFCP is written together when
                                // pFCP is positive, so the base is written even if it is 0.
                                // Example: pFCP 2 and vBCFCP 0 still writes vBCFCP as 0.
                                if (Convert.ToDouble(Row_ICMS10_Atual.pFCP) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCP", Row_ICMS10_Atual.vBCFCP);
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS10_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS10_Atual.vFCP);
                                }
                                // modBCST is always written. pMVAST and pRedBCST are optional on
                                // the positive rule, vBCST, pICMSST and vICMSST are always
                                // written, and the vBCFCPST, pFCPST, vFCPST trio depends only on
                                // pFCPST.
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMS10_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMS10_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMS10_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMS10_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMS10_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMS10_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMS10_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMS10_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMS10_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMS10_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMS10_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMS10_Atual.vFCPST);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS20
                            // ICMS20 always writes pRedBC before vBC. The FCP trio follows the
                            // pFCP rule, and the pair vICMSDeson and motDesICMS is written only
                            // when vICMSDeson is positive, so a reason code without an amount is
                            // dropped.
                            foreach (NewDataSet.ICMS20Row Row_ICMS20_Atual in Row_ICMS_Atual.GetICMS20Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS20");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS20_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS20_Atual.CST);
                                Xml_Gerado.WriteElementString("modBC", Row_ICMS20_Atual.modBC);
                                Xml_Gerado.WriteElementString("pRedBC", Row_ICMS20_Atual.pRedBC);
                                Xml_Gerado.WriteElementString("vBC", Row_ICMS20_Atual.vBC);
                                Xml_Gerado.WriteElementString("pICMS", Row_ICMS20_Atual.pICMS);
                                Xml_Gerado.WriteElementString("vICMS", Row_ICMS20_Atual.vICMS);
                                if (Convert.ToDouble(Row_ICMS20_Atual.pFCP) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCP", Row_ICMS20_Atual.vBCFCP);
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS20_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS20_Atual.vFCP);
                                }
                                if (Convert.ToDouble(Row_ICMS20_Atual.vICMSDeson) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMS20_Atual.vICMSDeson);
                                    Xml_Gerado.WriteElementString("motDesICMS", Row_ICMS20_Atual.motDesICMS);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS30
                            // ICMS30 has no own-operation base: after orig and CST it goes
                            // straight to modBCST. The optional parts use the same positive tests
                            // as the second half of ICMS10, plus the vICMSDeson pair at the end.
                            foreach (NewDataSet.ICMS30Row Row_ICMS30_Atual in Row_ICMS_Atual.GetICMS30Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS30");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS30_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS30_Atual.CST);
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMS30_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMS30_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMS30_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMS30_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMS30_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMS30_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMS30_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMS30_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMS30_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMS30_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMS30_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMS30_Atual.vFCPST);
                                }
                                if (Convert.ToDouble(Row_ICMS30_Atual.vICMSDeson) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMS30_Atual.vICMSDeson);
                                    Xml_Gerado.WriteElementString("motDesICMS", Row_ICMS30_Atual.motDesICMS);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS40
                            // ICMS40 writes only orig and CST, plus the vICMSDeson and motDesICMS
                            // pair when vICMSDeson is positive.
                            foreach (NewDataSet.ICMS40Row Row_ICMS40_Atual in Row_ICMS_Atual.GetICMS40Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS40");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS40_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS40_Atual.CST);
                                if (Convert.ToDouble(Row_ICMS40_Atual.vICMSDeson) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMS40_Atual.vICMSDeson);
                                    Xml_Gerado.WriteElementString("motDesICMS", Row_ICMS40_Atual.motDesICMS);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS51
                            // In ICMS51 every field after CST is optional: modBC when not blank,
                            // each numeric field only when positive. Example: pRedBC 0, vBC 100,
                            // pICMS 18 and vICMS 18 writes modBC if filled, vBC, pICMS and vICMS,
                            // but no pRedBC.
                            foreach (NewDataSet.ICMS51Row Row_ICMS51_Atual in Row_ICMS_Atual.GetICMS51Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS51");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS51_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS51_Atual.CST);
                                if (!string.IsNullOrWhiteSpace(Row_ICMS51_Atual.modBC))
                                {
                                    Xml_Gerado.WriteElementString("modBC", Row_ICMS51_Atual.modBC);
                                }
                                if (Convert.ToDouble(Row_ICMS51_Atual.pRedBC) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBC", Row_ICMS51_Atual.pRedBC);
                                }
                                if (Convert.ToDouble(Row_ICMS51_Atual.vBC) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBC", Row_ICMS51_Atual.vBC);
                                }
                                if (Convert.ToDouble(Row_ICMS51_Atual.pICMS) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pICMS", Row_ICMS51_Atual.pICMS);
                                }
                                if (Convert.ToDouble(Row_ICMS51_Atual.vICMS) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMS", Row_ICMS51_Atual.vICMS);
                                }
                                if (Convert.ToDouble(Row_ICMS51_Atual.pFCP) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCP", Row_ICMS51_Atual.vBCFCP);
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS51_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS51_Atual.vFCP);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS60
                            // ICMS60 always writes the four retention fields and the four
                            // effective fields, so those columns need values even when zero. Only
                            // the vBCFCPSTRet, pFCPSTRet, vFCPSTRet trio depends on pFCPSTRet
                            // being positive.
                            foreach (NewDataSet.ICMS60Row Row_ICMS60_Atual in Row_ICMS_Atual.GetICMS60Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS60");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS60_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS60_Atual.CST);
                                Xml_Gerado.WriteElementString("vBCSTRet", Row_ICMS60_Atual.vBCSTRet);
                                Xml_Gerado.WriteElementString("pST", Row_ICMS60_Atual.pST);
                                Xml_Gerado.WriteElementString("vICMSSubstituto", Row_ICMS60_Atual.vICMSSubstituto);
                                Xml_Gerado.WriteElementString("vICMSSTRet", Row_ICMS60_Atual.vICMSSTRet);
                                if (Convert.ToDouble(Row_ICMS60_Atual.pFCPSTRet) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPSTRet", Row_ICMS60_Atual.vBCFCPSTRet);
                                    Xml_Gerado.WriteElementString("pFCPSTRet", Row_ICMS60_Atual.pFCPSTRet);
                                    Xml_Gerado.WriteElementString("vFCPSTRet", Row_ICMS60_Atual.vFCPSTRet);
                                }
                                Xml_Gerado.WriteElementString("pRedBCEfet", Row_ICMS60_Atual.pRedBCEfet);
                                Xml_Gerado.WriteElementString("vBCEfet", Row_ICMS60_Atual.vBCEfet);
                                Xml_Gerado.WriteElementString("pICMSEfet", Row_ICMS60_Atual.pICMSEfet);
                                Xml_Gerado.WriteElementString("vICMSEfet", Row_ICMS60_Atual.vICMSEfet);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS70
                            // ICMS70 combines the always-written reduced base of ICMS20 (pRedBC
                            // before vBC) with the ST part and FCP-ST trio of ICMS10, then the
                            // vICMSDeson pair.
                            foreach (NewDataSet.ICMS70Row Row_ICMS70_Atual in Row_ICMS_Atual.GetICMS70Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS70");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS70_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS70_Atual.CST);
                                Xml_Gerado.WriteElementString("modBC", Row_ICMS70_Atual.modBC);
                                Xml_Gerado.WriteElementString("pRedBC", Row_ICMS70_Atual.pRedBC);
                                Xml_Gerado.WriteElementString("vBC", Row_ICMS70_Atual.vBC);
                                Xml_Gerado.WriteElementString("pICMS", Row_ICMS70_Atual.pICMS);
                                Xml_Gerado.WriteElementString("vICMS", Row_ICMS70_Atual.vICMS);
                                if (Convert.ToDouble(Row_ICMS70_Atual.pFCP) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCP", Row_ICMS70_Atual.vBCFCP);
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS70_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS70_Atual.vFCP);
                                }
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMS70_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMS70_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMS70_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMS70_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMS70_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMS70_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMS70_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMS70_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMS70_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMS70_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMS70_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMS70_Atual.vFCPST);
                                }
                                if (Convert.ToDouble(Row_ICMS70_Atual.vICMSDeson) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMS70_Atual.vICMSDeson);
                                    Xml_Gerado.WriteElementString("motDesICMS", Row_ICMS70_Atual.motDesICMS);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMS90
                            // ICMS90 makes whole groups conditional rather than single fields, so
                            // one test decides several elements at once.
                            foreach (NewDataSet.ICMS90Row Row_ICMS90_Atual in Row_ICMS_Atual.GetICMS90Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMS90");
                                Xml_Gerado.WriteElementString("orig", Row_ICMS90_Atual.orig);
                                Xml_Gerado.WriteElementString("CST", Row_ICMS90_Atual.CST);
                                // The own-operation group modBC, vBC, optional pRedBC, pICMS and
                                // vICMS is written when either vBC or vICMS is positive. Example:
                                // vBC 0 with vICMS 5 still writes the group, including vBC as 0;
                                // both 0 skips all five.
                                if (Convert.ToDouble(Row_ICMS90_Atual.vBC) > 0 || Convert.ToDouble(Row_ICMS90_Atual.vICMS) > 0)
                                {

                                    Xml_Gerado.WriteElementString("modBC", Row_ICMS90_Atual.modBC);
                                    Xml_Gerado.WriteElementString("vBC", Row_ICMS90_Atual.vBC);
                                    if (Convert.ToDouble(Row_ICMS90_Atual.pRedBC) > 0)
                                    {
                                        Xml_Gerado.WriteElementString("pRedBC", Row_ICMS90_Atual.pRedBC);
                                    }
                                    Xml_Gerado.WriteElementString("pICMS", Row_ICMS90_Atual.pICMS);
                                    Xml_Gerado.WriteElementString("vICMS", Row_ICMS90_Atual.vICMS);

                                }
                                if (Convert.ToDouble(Row_ICMS90_Atual.pFCP) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCP", Row_ICMS90_Atual.vBCFCP);
                                    Xml_Gerado.WriteElementString("pFCP", Row_ICMS90_Atual.pFCP);
                                    Xml_Gerado.WriteElementString("vFCP", Row_ICMS90_Atual.vFCP);
                                }
                                // The ST group is gated only on vBCST. With vBCST 0, none of
                                // modBCST, pMVAST, pRedBCST, pICMSST or vICMSST is written, even
                                // when vICMSST is positive.
                                if (Convert.ToDouble(Row_ICMS90_Atual.vBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("modBCST", Row_ICMS90_Atual.modBCST);
                                    if (Convert.ToDouble(Row_ICMS90_Atual.pMVAST) > 0)
                                    {
                                        Xml_Gerado.WriteElementString("pMVAST", Row_ICMS90_Atual.pMVAST);
                                    }
                                    if (Convert.ToDouble(Row_ICMS90_Atual.pRedBCST) > 0)
                                    {
                                        Xml_Gerado.WriteElementString("pRedBCST", Row_ICMS90_Atual.pRedBCST);
                                    }
                                    Xml_Gerado.WriteElementString("vBCST", Row_ICMS90_Atual.vBCST);
                                    Xml_Gerado.WriteElementString("pICMSST", Row_ICMS90_Atual.pICMSST);
                                    Xml_Gerado.WriteElementString("vICMSST", Row_ICMS90_Atual.vICMSST);

                                }

                                // The FCP-ST trio is tested apart from the ST group, so it can
                                // appear even when the group above was skipped because vBCST was
                                // 0.
                                if (Convert.ToDouble(Row_ICMS90_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMS90_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMS90_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMS90_Atual.vFCPST);
                                }

                                if (Convert.ToDouble(Row_ICMS90_Atual.vICMSDeson) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMS90_Atual.vICMSDeson);
                                    Xml_Gerado.WriteElementString("motDesICMS", Row_ICMS90_Atual.motDesICMS);
                                }

                                Xml_Gerado.WriteEndElement();

                            }
                            #endregion
                        #region ICMSSN101
                            // ICMSSN101 writes orig, CSOSN, pCredSN and vCredICMSSN with no
                            // checks, so zero or empty credits still become elements.
                            foreach (NewDataSet.ICMSSN101Row Row_ICMSSN101_Atual in Row_ICMS_Atual.GetICMSSN101Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN101");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN101_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN101_Atual.CSOSN);
                                Xml_Gerado.WriteElementString("pCredSN", Row_ICMSSN101_Atual.pCredSN);
                                Xml_Gerado.WriteElementString("vCredICMSSN", Row_ICMSSN101_Atual.vCredICMSSN);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMSSN102
                            // ICMSSN102 carries only orig and CSOSN; no other field of its row is
                            // read.
                            foreach (NewDataSet.ICMSSN102Row Row_ICMSSN102_Atual in Row_ICMS_Atual.GetICMSSN102Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN102");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN102_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN102_Atual.CSOSN);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMSSN201
                            // ICMSSN201 uses the same ST sequence as ICMS10's second half:
                            // modBCST, optional pMVAST and pRedBCST, the three ST values and the
                            // pFCPST-gated trio, then pCredSN and vCredICMSSN, which are always
                            // written.
                            foreach (NewDataSet.ICMSSN201Row Row_ICMSSN201_Atual in Row_ICMS_Atual.GetICMSSN201Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN201");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN201_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN201_Atual.CSOSN);
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMSSN201_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMSSN201_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMSSN201_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMSSN201_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMSSN201_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMSSN201_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMSSN201_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMSSN201_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMSSN201_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMSSN201_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMSSN201_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMSSN201_Atual.vFCPST);
                                }
                                Xml_Gerado.WriteElementString("pCredSN", Row_ICMSSN201_Atual.pCredSN);
                                Xml_Gerado.WriteElementString("vCredICMSSN", Row_ICMSSN201_Atual.vCredICMSSN);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMSSN202
                            // ICMSSN202 is ICMSSN201 without the credit pair at the end.
                            foreach (NewDataSet.ICMSSN202Row Row_ICMSSN202_Atual in Row_ICMS_Atual.GetICMSSN202Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN202");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN202_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN202_Atual.CSOSN);
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMSSN202_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMSSN202_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMSSN202_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMSSN202_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMSSN202_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMSSN202_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMSSN202_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMSSN202_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMSSN202_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMSSN202_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMSSN202_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMSSN202_Atual.vFCPST);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMSSN500
                            // ICMSSN500 mirrors ICMS60 with CSOSN in place of CST: retention and
                            // effective fields always written, the FCP retention trio only when
                            // pFCPSTRet is positive.
                            foreach (NewDataSet.ICMSSN500Row Row_ICMSSN500_Atual in Row_ICMS_Atual.GetICMSSN500Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN500");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN500_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN500_Atual.CSOSN);
                                Xml_Gerado.WriteElementString("vBCSTRet", Row_ICMSSN500_Atual.vBCSTRet);
                                Xml_Gerado.WriteElementString("pST", Row_ICMSSN500_Atual.pST);
                                Xml_Gerado.WriteElementString("vICMSSubstituto", Row_ICMSSN500_Atual.vICMSSubstituto);
                                Xml_Gerado.WriteElementString("vICMSSTRet", Row_ICMSSN500_Atual.vICMSSTRet);
                                if (Convert.ToDouble(Row_ICMSSN500_Atual.pFCPSTRet) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPSTRet", Row_ICMSSN500_Atual.vBCFCPSTRet);
                                    Xml_Gerado.WriteElementString("pFCPSTRet", Row_ICMSSN500_Atual.pFCPSTRet);
                                    Xml_Gerado.WriteElementString("vFCPSTRet", Row_ICMSSN500_Atual.vFCPSTRet);
                                }
                                Xml_Gerado.WriteElementString("pRedBCEfet", Row_ICMSSN500_Atual.pRedBCEfet);
                                Xml_Gerado.WriteElementString("vBCEfet", Row_ICMSSN500_Atual.vBCEfet);
                                Xml_Gerado.WriteElementString("pICMSEfet", Row_ICMSSN500_Atual.pICMSEfet);
                                Xml_Gerado.WriteElementString("vICMSEfet", Row_ICMSSN500_Atual.vICMSEfet);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion
                        #region ICMSSN900
                            // Unlike ICMS90, ICMSSN900 always writes modBC, vBC, pICMS, vICMS,
                            // modBCST, vBCST, pICMSST and vICMSST, so zeros appear as elements.
                            // Only pRedBC, pMVAST, pRedBCST, the FCP-ST trio and the credit pair
                            // are conditional.
                            foreach (NewDataSet.ICMSSN900Row Row_ICMSSN900_Atual in Row_ICMS_Atual.GetICMSSN900Rows())
                            {
                                Xml_Gerado.WriteStartElement("ICMSSN900");
                                Xml_Gerado.WriteElementString("orig", Row_ICMSSN900_Atual.orig);
                                Xml_Gerado.WriteElementString("CSOSN", Row_ICMSSN900_Atual.CSOSN);
                                Xml_Gerado.WriteElementString("modBC", Row_ICMSSN900_Atual.modBC);
                                Xml_Gerado.WriteElementString("vBC", Row_ICMSSN900_Atual.vBC);
                                if (Convert.ToDouble(Row_ICMSSN900_Atual.pRedBC) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBC", Row_ICMSSN900_Atual.pRedBC);
                                }
                                Xml_Gerado.WriteElementString("pICMS", Row_ICMSSN900_Atual.pICMS);
                                Xml_Gerado.WriteElementString("vICMS", Row_ICMSSN900_Atual.vICMS);
                                Xml_Gerado.WriteElementString("modBCST", Row_ICMSSN900_Atual.modBCST);
                                if (Convert.ToDouble(Row_ICMSSN900_Atual.pMVAST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pMVAST", Row_ICMSSN900_Atual.pMVAST);
                                }
                                if (Convert.ToDouble(Row_ICMSSN900_Atual.pRedBCST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pRedBCST", Row_ICMSSN900_Atual.pRedBCST);
                                }
                                Xml_Gerado.WriteElementString("vBCST", Row_ICMSSN900_Atual.vBCST);
                                Xml_Gerado.WriteElementString("pICMSST", Row_ICMSSN900_Atual.pICMSST);
                                Xml_Gerado.WriteElementString("vICMSST", Row_ICMSSN900_Atual.vICMSST);
                                if (Convert.ToDouble(Row_ICMSSN900_Atual.pFCPST) > 0)
                                {
                                    Xml_Gerado.WriteElementString("vBCFCPST", Row_ICMSSN900_Atual.vBCFCPST);
                                    Xml_Gerado.WriteElementString("pFCPST", Row_ICMSSN900_Atual.pFCPST);
                                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMSSN900_Atual.vFCPST);
                                }
                                // The credit pair needs both values positive. Example: pCredSN 2.5
                                // with vCredICMSSN 0 writes neither element.
                                if (Convert.ToDouble(Row_ICMSSN900_Atual.pCredSN) > 0 && Convert.ToDouble(Row_ICMSSN900_Atual.vCredICMSSN) > 0)
                                {
                                    Xml_Gerado.WriteElementString("pCredSN", Row_ICMSSN900_Atual.pCredSN);
                                    Xml_Gerado.WriteElementString("vCredICMSSN", Row_ICMSSN900_Atual.vCredICMSSN);
                                }
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            Xml_Gerado.WriteEndElement(); // ICMS
                        }

                        #endregion
                    #region IPI
                        // Each IPI row writes CNPJProd and cSelo when filled and qSelo when
                        // positive, then cEnq every time, followed by its IPITrib and IPINT
                        // children in that order.
                        foreach (NewDataSet.IPIRow Row_IPI_Atual in Row_imposto_Atual.GetIPIRows())
                        {
                            Xml_Gerado.WriteStartElement("IPI");

                            if (!string.IsNullOrWhiteSpace(Row_IPI_Atual.CNPJProd))
                            {
                                Xml_Gerado.WriteElementString("CNPJProd", Row_IPI_Atual.CNPJProd);
                            }

                            if (!string.IsNullOrWhiteSpace(Row_IPI_Atual.cSelo))
                            {
                                Xml_Gerado.WriteElementString("cSelo", Row_IPI_Atual.cSelo);
                            }
                            if (Convert.ToDouble(Row_IPI_Atual.qSelo) > 0)
                            {
                                Xml_Gerado.WriteElementString("qSelo", Row_IPI_Atual.qSelo);
                            }

                            Xml_Gerado.WriteElementString("cEnq", Row_IPI_Atual.cEnq);

                            foreach (NewDataSet.IPITribRow Row_IPITrib_Atual in Row_IPI_Atual.GetIPITribRows())
                            {
                                Xml_Gerado.WriteStartElement("IPITrib");

                                Xml_Gerado.WriteElementString("CST", Row_IPITrib_Atual.CST);
                                // IPITrib picks one calculation form. A positive qUnid writes
                                // qUnid and vUnid; anything else writes vBC and pIPI, even if
                                // those are empty strings. vIPI is written in both cases. Example:
                                // qUnid 0 and vBC 100 writes vBC, pIPI and vIPI.
                                if (Convert.ToDouble(Row_IPITrib_Atual.qUnid) > 0)
                                {
                                    Xml_Gerado.WriteElementString("qUnid", Row_IPITrib_Atual.qUnid);
                                    Xml_Gerado.WriteElementString("vUnid", Row_IPITrib_Atual.vUnid);
                                }
                                else
                                {
                                    Xml_Gerado.WriteElementString("vBC", Row_IPITrib_Atual.vBC);
                                    Xml_Gerado.WriteElementString("pIPI", Row_IPITrib_Atual.pIPI);
                                }
                                Xml_Gerado.WriteElementString("vIPI", Row_IPITrib_Atual.vIPI);

                                Xml_Gerado.WriteEndElement();
                            }

                            // IPINT carries only a CST element.
                            foreach (NewDataSet.IPINTRow Row_IPINT_Atual in Row_IPI_Atual.GetIPINTRows())
                            {
                                Xml_Gerado.WriteStartElement("IPINT");

                                Xml_Gerado.WriteElementString("CST", Row_IPINT_Atual.CST);

                                Xml_Gerado.WriteEndElement();
                            }


                            // Closes IPI after both IPITrib and IPINT loops, so if both have rows
                            // both appear inside one IPI.
                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion
                    #region II
                        // II writes vBC, vDespAdu, vII and vIOF unconditionally, so each needs a
                        // value even when zero.
                        foreach (NewDataSet.IIRow Row_II_Atual in Row_imposto_Atual.GetIIRows())
                        {
                            Xml_Gerado.WriteStartElement("II");

                            Xml_Gerado.WriteElementString("vBC", Row_II_Atual.vBC);
                            Xml_Gerado.WriteElementString("vDespAdu", Row_II_Atual.vDespAdu);
                            Xml_Gerado.WriteElementString("vII", Row_II_Atual.vII);
                            Xml_Gerado.WriteElementString("vIOF", Row_II_Atual.vIOF);

                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion
                    #region ISSQN
                        // ISSQN writes vBC, vAliq, vISSQN, cMunFG and cListServ every time.
                        // vDeducao, vOutro, vDescIncond and vISSRet follow only when positive,
                        // indISS always, cServico, cMun, cPais and nProcesso only when filled, and
                        // indIncentivo always last.
                        foreach (NewDataSet.ISSQNRow Row_ISSQN_Atual in Row_imposto_Atual.GetISSQNRows())
                        {
                            Xml_Gerado.WriteStartElement("ISSQN");
                            Xml_Gerado.WriteElementString("vBC", Row_ISSQN_Atual.vBC);
                            Xml_Gerado.WriteElementString("vAliq", Row_ISSQN_Atual.vAliq);
                            Xml_Gerado.WriteElementString("vISSQN", Row_ISSQN_Atual.vISSQN);
                            Xml_Gerado.WriteElementString("cMunFG", Row_ISSQN_Atual.cMunFG);
                            Xml_Gerado.WriteElementString("cListServ", Row_ISSQN_Atual.cListServ);
                            if (Convert.ToDouble(Row_ISSQN_Atual.vDeducao) > 0)
                            {
                                Xml_Gerado.WriteElementString("vDeducao", Row_ISSQN_Atual.vDeducao);
                            }
                            if (Convert.ToDouble(Row_ISSQN_Atual.vOutro) > 0)
                            {
                                Xml_Gerado.WriteElementString("vOutro", Row_ISSQN_Atual.vOutro);
                            }
                            if (Convert.ToDouble(Row_ISSQN_Atual.vDescIncond) > 0)
                            {
                                Xml_Gerado.WriteElementString("vDescIncond", Row_ISSQN_Atual.vDescIncond);
                            }
                            if (Convert.ToDouble(Row_ISSQN_Atual.vISSRet) > 0)
                            {
                                Xml_Gerado.WriteElementString("vISSRet", Row_ISSQN_Atual.vISSRet);
                            }
                            Xml_Gerado.WriteElementString("indISS", Row_ISSQN_Atual.indISS);
                            if (!string.IsNullOrWhiteSpace(Row_ISSQN_Atual.cServico))
                            {
                                Xml_Gerado.WriteElementString("cServico", Row_ISSQN_Atual.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(Row_ISSQN_Atual.cMun))
                            {
                                Xml_Gerado.WriteElementString("cMun", Row_ISSQN_Atual.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(Row_ISSQN_Atual.cPais))
                            {
                                Xml_Gerado.WriteElementString("cPais", Row_ISSQN_Atual.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(Row_ISSQN_Atual.nProcesso))
                            {
                                Xml_Gerado.WriteElementString("nProcesso", Row_ISSQN_Atual.nProcesso);
                            }
                            Xml_Gerado.WriteElementString("indIncentivo", Row_ISSQN_Atual.indIncentivo);

                            Xml_Gerado.WriteEndElement();
                        }
                    #endregion                    
                    #region PIS
                        // Each PIS row writes a PIS wrapper holding whichever of the PISAliq,
                        // PISQtde, PISNT and PISOutr children exist, in that order; PISAliq and
                        // PISQtde write all their fields with no checks.
                        foreach (NewDataSet.PISRow Row_PIS_Atual in Row_imposto_Atual.GetPISRows())
                        {
                            Xml_Gerado.WriteStartElement("PIS");

                            #region PISAliq
                            foreach (NewDataSet.PISAliqRow Row_PISAliq_Atual in Row_PIS_Atual.GetPISAliqRows())
                            {
                                Xml_Gerado.WriteStartElement("PISAliq");

                                Xml_Gerado.WriteElementString("CST", Row_PISAliq_Atual.CST);
                                Xml_Gerado.WriteElementString("vBC", Row_PISAliq_Atual.vBC);
                                Xml_Gerado.WriteElementString("pPIS", Row_PISAliq_Atual.pPIS);
                                Xml_Gerado.WriteElementString("vPIS", Row_PISAliq_Atual.vPIS);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region PISQtde
                            foreach (NewDataSet.PISQtdeRow Row_PISQtde_Atual in Row_PIS_Atual.GetPISQtdeRows())
                            {
                                Xml_Gerado.WriteStartElement("PISQtde");

                                Xml_Gerado.WriteElementString("CST", Row_PISQtde_Atual.CST);
                                Xml_Gerado.WriteElementString("qBCProd", Row_PISQtde_Atual.qBCProd);
                                Xml_Gerado.WriteElementString("vAliqProd", Row_PISQtde_Atual.vAliqProd);
                                Xml_Gerado.WriteElementString("vPIS", Row_PISQtde_Atual.vPIS);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region PISNT
                            foreach (NewDataSet.PISNTRow Row_PISNT_Atual in Row_PIS_Atual.GetPISNTRows())
                            {
                                Xml_Gerado.WriteStartElement("PISNT");

                                Xml_Gerado.WriteElementString("CST", Row_PISNT_Atual.CST);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region PISOutr
                            foreach (NewDataSet.PISOutrRow Row_PISOutr_Atual in Row_PIS_Atual.GetPISOutrRows())
                            {
                                Xml_Gerado.WriteStartElement("PISOutr");

                                Xml_Gerado.WriteElementString("CST", Row_PISOutr_Atual.CST);
                                // PISOutr uses the same either-or as IPITrib: a positive qBCProd
                                // selects qBCProd and vAliqProd, anything else selects vBC and
                                // pPIS. vPIS is written in both cases.
                                if (Convert.ToDouble(Row_PISOutr_Atual.qBCProd) > 0)
                                {
                                    Xml_Gerado.WriteElementString("qBCProd", Row_PISOutr_Atual.qBCProd);
                                    Xml_Gerado.WriteElementString("vAliqProd", Row_PISOutr_Atual.vAliqProd);
                                }
                                else
                                {
                                    Xml_Gerado.WriteElementString("vBC", Row_PISOutr_Atual.vBC);
                                    Xml_Gerado.WriteElementString("pPIS", Row_PISOutr_Atual.pPIS);
                                }
                                Xml_Gerado.WriteElementString("vPIS", Row_PISOutr_Atual.vPIS);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            // Closes PIS before PISST, so PISST is a sibling of PIS inside imposto
                            // rather than one of its children.
                            Xml_Gerado.WriteEndElement();
                        }
                        #region PISST
                        // PISST tests each of its four inputs separately on the positive rule, so
                        // the base form and the quantity form can both appear when all four are
                        // positive, or neither when all are 0; vPIS is always written.
                        foreach (NewDataSet.PISSTRow Row_PISST_Atual in Row_imposto_Atual.GetPISSTRows())
                        {
                            Xml_Gerado.WriteStartElement("PISST");
                            if (Convert.ToDouble(Row_PISST_Atual.vBC) > 0)

                            {
                                Xml_Gerado.WriteElementString("vBC", Row_PISST_Atual.vBC);
                            }

                            if (Convert.ToDouble(Row_PISST_Atual.pPIS) > 0)
                            {
                                Xml_Gerado.WriteElementString("pPIS", Row_PISST_Atual.pPIS);
                            }

                            if (Convert.ToDouble(Row_PISST_Atual.qBCProd) > 0)
                            {
                                Xml_Gerado.WriteElementString("qBCProd", Row_PISST_Atual.qBCProd);
                            }

                            if (Convert.ToDouble(Row_PISST_Atual.vAliqProd) > 0)
                            {
                                Xml_Gerado.WriteElementString("vAliqProd", Row_PISST_Atual.vAliqProd);
                            }
                            Xml_Gerado.WriteElementString("vPIS", Row_PISST_Atual.vPIS);
                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion
                        #endregion
                    #region COFINS
                        // The COFINS block mirrors PIS field for field, with COFINSAliq,
                        // COFINSQtde, COFINSNT and COFINSOutr children in the same order and the
                        // same tests.
                        foreach (NewDataSet.COFINSRow Row_COFINS_Atual in Row_imposto_Atual.GetCOFINSRows())
                        {
                            Xml_Gerado.WriteStartElement("COFINS");

                            #region COFINSAliq
                            foreach (NewDataSet.COFINSAliqRow Row_COFINSAliq_Atual in Row_COFINS_Atual.GetCOFINSAliqRows())
                            {
                                Xml_Gerado.WriteStartElement("COFINSAliq");

                                Xml_Gerado.WriteElementString("CST", Row_COFINSAliq_Atual.CST);
                                Xml_Gerado.WriteElementString("vBC", Row_COFINSAliq_Atual.vBC);
                                Xml_Gerado.WriteElementString("pCOFINS", Row_COFINSAliq_Atual.pCOFINS);
                                Xml_Gerado.WriteElementString("vCOFINS", Row_COFINSAliq_Atual.vCOFINS);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region COFINSQtde
                            foreach (NewDataSet.COFINSQtdeRow Row_COFINSQtde_Atual in Row_COFINS_Atual.GetCOFINSQtdeRows())
                            {
                                Xml_Gerado.WriteStartElement("COFINSQtde");

                                Xml_Gerado.WriteElementString("CST", Row_COFINSQtde_Atual.CST);
                                Xml_Gerado.WriteElementString("qBCProd", Row_COFINSQtde_Atual.qBCProd);
                                Xml_Gerado.WriteElementString("vAliqProd", Row_COFINSQtde_Atual.vAliqProd);
                                Xml_Gerado.WriteElementString("vCOFINS", Row_COFINSQtde_Atual.vCOFINS);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region COFINSNT
                            foreach (NewDataSet.COFINSNTRow Row_COFINSNT_Atual in Row_COFINS_Atual.GetCOFINSNTRows())
                            {
                                Xml_Gerado.WriteStartElement("COFINSNT");

                                Xml_Gerado.WriteElementString("CST", Row_COFINSNT_Atual.CST);

                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            #region COFINSOutr
                            foreach (NewDataSet.COFINSOutrRow Row_COFINSOutr_Atual in Row_COFINS_Atual.GetCOFINSOutrRows())
                            {
                                Xml_Gerado.WriteStartElement("COFINSOutr");

                                Xml_Gerado.WriteElementString("CST", Row_COFINSOutr_Atual.CST);
                                // As in PISOutr, a positive qBCProd selects the quantity form and
                                // anything else the base-and-rate form; vCOFINS follows either
                                // way.
                                if (Convert.ToDouble(Row_COFINSOutr_Atual.qBCProd) > 0)
                                {
                                    Xml_Gerado.WriteElementString("qBCProd", Row_COFINSOutr_Atual.qBCProd);
                                    Xml_Gerado.WriteElementString("vAliqProd", Row_COFINSOutr_Atual.vAliqProd);
                                }
                                else
                                {
                                    Xml_Gerado.WriteElementString("vBC", Row_COFINSOutr_Atual.vBC);
                                    Xml_Gerado.WriteElementString("pCOFINS", Row_COFINSOutr_Atual.pCOFINS);
                                }
                                Xml_Gerado.WriteElementString("vCOFINS", Row_COFINSOutr_Atual.vCOFINS);
                                Xml_Gerado.WriteEndElement();
                            }
                            #endregion

                            Xml_Gerado.WriteEndElement();
                        }
                        #region COFINSST
                        // COFINSST is a sibling after COFINS and repeats the PISST rule: each of
                        // vBC, pCOFINS, qBCProd and vAliqProd only when positive, vCOFINS always.
                        foreach (NewDataSet.COFINSSTRow Row_COFINSST_Atual in Row_imposto_Atual.GetCOFINSSTRows())
                        {
                            Xml_Gerado.WriteStartElement("COFINSST");
                            if (Convert.ToDouble(Row_COFINSST_Atual.vBC) > 0)
                            {
                                Xml_Gerado.WriteElementString("vBC", Row_COFINSST_Atual.vBC);
                            }
                            if (Convert.ToDouble(Row_COFINSST_Atual.pCOFINS) > 0)
                            {
                                Xml_Gerado.WriteElementString("pCOFINS", Row_COFINSST_Atual.pCOFINS);
                            }
                            if (Convert.ToDouble(Row_COFINSST_Atual.qBCProd) > 0)
                            {
                                Xml_Gerado.WriteElementString("qBCProd", Row_COFINSST_Atual.qBCProd);
                            }
                            if (Convert.ToDouble(Row_COFINSST_Atual.vAliqProd) > 0)
                            {
                                Xml_Gerado.WriteElementString("vAliqProd", Row_COFINSST_Atual.vAliqProd);
                            }
                            Xml_Gerado.WriteElementString("vCOFINS", Row_COFINSST_Atual.vCOFINS);
                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion
                        #endregion
                        #region ICMSUFDest
                        // ICMSUFDest comes last inside imposto. vBCUFDest, pICMSUFDest,
                        // pICMSInter, pICMSInterPart, vICMSUFDest and vICMSUFRemet are always
                        // written; vBCFCPUFDest, pFCPUFDest and vFCPUFDest each appear only when
                        // positive, at their fixed positions in the sequence.
                        foreach (NewDataSet.ICMSUFDestRow Row_ICMSUFDest_Atual in Row_imposto_Atual.GetICMSUFDestRows())
                        {
                            Xml_Gerado.WriteStartElement("ICMSUFDest");

                            Xml_Gerado.WriteElementString("vBCUFDest", Row_ICMSUFDest_Atual.vBCUFDest);
                            if (Convert.ToDouble(Row_ICMSUFDest_Atual.vBCFCPUFDest) > 0)
                                Xml_Gerado.WriteElementString("vBCFCPUFDest", Row_ICMSUFDest_Atual.vBCFCPUFDest);

                            if (Convert.ToDouble(Row_ICMSUFDest_Atual.pFCPUFDest) > 0)
                                Xml_Gerado.WriteElementString("pFCPUFDest", Row_ICMSUFDest_Atual.pFCPUFDest);

                            Xml_Gerado.WriteElementString("pICMSUFDest", Row_ICMSUFDest_Atual.pICMSUFDest);
                            
                            Xml_Gerado.WriteElementString("pICMSInter", Row_ICMSUFDest_Atual.pICMSInter);
                       
                            Xml_Gerado.WriteElementString("pICMSInterPart", Row_ICMSUFDest_Atual.pICMSInterPart);

                            if (Convert.ToDouble(Row_ICMSUFDest_Atual.vFCPUFDest) > 0)
                                Xml_Gerado.WriteElementString("vFCPUFDest", Row_ICMSUFDest_Atual.vFCPUFDest);

                            Xml_Gerado.WriteElementString("vICMSUFDest", Row_ICMSUFDest_Atual.vICMSUFDest);
                            
                            Xml_Gerado.WriteElementString("vICMSUFRemet", Row_ICMSUFDest_Atual.vICMSUFRemet);
                            

                            Xml_Gerado.WriteEndElement();
                         }
                        #endregion

                        // Closes imposto. Its children appear in the order ICMS, IPI, II, ISSQN,
                        // PIS, PISST, COFINS, COFINSST, ICMSUFDest whenever their rows exist.
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion

                    #region impostoDevol
                    // Each impostoDevol row writes pDevol and a nested IPI element holding
                    // vIPIDevol, both from the same row. This IPI element has no link to the IPI
                    // written inside imposto.
                    foreach (NewDataSet.impostoDevolRow Row_impostoDevol_Atual in Row_det_Atual.GetimpostoDevolRows())
                    {
                        Xml_Gerado.WriteStartElement("impostoDevol");
                        Xml_Gerado.WriteElementString("pDevol", Row_impostoDevol_Atual.pDevol);

                        Xml_Gerado.WriteStartElement("IPI");
                        Xml_Gerado.WriteElementString("vIPIDevol", Row_impostoDevol_Atual.vIPIDevol);
                        Xml_Gerado.WriteEndElement();

                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    // infAdProd is the last child of det and is written only when it has text.
                    if (!string.IsNullOrWhiteSpace(Row_det_Atual.infAdProd))
                    {
                        Xml_Gerado.WriteElementString("infAdProd", Row_det_Atual.infAdProd);
                    }

                    // Closes det for this item; the next det row starts a new sibling inside
                    // infNFe.
                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                #region total
                // total is always opened and closed, even when no ICMSTot, ISSQNtot or retTrib
                // rows exist. Every loop below reads GettotalRows()[0], so an invoice without a
                // total row throws and the file is removed.
                Xml_Gerado.WriteStartElement("total");
                #region ICMSTot
                foreach (NewDataSet.ICMSTotRow Row_ICMSTot_Atual in Row_Nfe_Atual.GettotalRows()[0].GetICMSTotRows())
                {
                    Xml_Gerado.WriteStartElement("ICMSTot");

                    Xml_Gerado.WriteElementString("vBC", Row_ICMSTot_Atual.vBC);
                    Xml_Gerado.WriteElementString("vICMS", Row_ICMSTot_Atual.vICMS);
                    Xml_Gerado.WriteElementString("vICMSDeson", Row_ICMSTot_Atual.vICMSDeson);
                    // vFCPUFDest, vICMSUFDest and vICMSUFRemet are written as a group when either
                    // vICMSUFDest or vICMSUFRemet is positive; vFCPUFDest is not part of the test.
                    // Example: vFCPUFDest 3 with both others 0 writes none of the three.
                    if (Convert.ToDouble(Row_ICMSTot_Atual.vICMSUFDest) > 0 || Convert.ToDouble(Row_ICMSTot_Atual.vICMSUFRemet) > 0)
                    {
                        //xsd:element ref="vFCPUFDest" minOccurs="0"/>
                        //< xsd:element ref="vICMSUFDest" minOccurs="0"/>
                        //< xsd:element ref="vICMSUFRemet" minOccurs="0"/>
                        Xml_Gerado.WriteElementString("vFCPUFDest", Row_ICMSTot_Atual.vFCPUFDest);

                        Xml_Gerado.WriteElementString("vICMSUFDest", Row_ICMSTot_Atual.vICMSUFDest);

                        Xml_Gerado.WriteElementString("vICMSUFRemet", Row_ICMSTot_Atual.vICMSUFRemet);

                    }

                    // The rest of ICMSTot is written unconditionally, zeros included, so every one
                    // of these columns needs a value. Only vTotTrib at the end is dropped when not
                    // positive.
                    Xml_Gerado.WriteElementString("vFCP", Row_ICMSTot_Atual.vFCP);
                    Xml_Gerado.WriteElementString("vBCST", Row_ICMSTot_Atual.vBCST);
                    Xml_Gerado.WriteElementString("vST", Row_ICMSTot_Atual.vST);
                    Xml_Gerado.WriteElementString("vFCPST", Row_ICMSTot_Atual.vFCPST);
                    Xml_Gerado.WriteElementString("vFCPSTRet", Row_ICMSTot_Atual.vFCPSTRet);
                    Xml_Gerado.WriteElementString("vProd", Row_ICMSTot_Atual.vProd);
                    Xml_Gerado.WriteElementString("vFrete", Row_ICMSTot_Atual.vFrete);
                    Xml_Gerado.WriteElementString("vSeg", Row_ICMSTot_Atual.vSeg);
                    Xml_Gerado.WriteElementString("vDesc", Row_ICMSTot_Atual.vDesc);
                    Xml_Gerado.WriteElementString("vII", Row_ICMSTot_Atual.vII);
                    Xml_Gerado.WriteElementString("vIPI", Row_ICMSTot_Atual.vIPI);
                    Xml_Gerado.WriteElementString("vIPIDevol", Row_ICMSTot_Atual.vIPIDevol);
                    Xml_Gerado.WriteElementString("vPIS", Row_ICMSTot_Atual.vPIS);
                    Xml_Gerado.WriteElementString("vCOFINS", Row_ICMSTot_Atual.vCOFINS);
                    Xml_Gerado.WriteElementString("vOutro", Row_ICMSTot_Atual.vOutro);
                    Xml_Gerado.WriteElementString("vNF", Row_ICMSTot_Atual.vNF);
                    if (Convert.ToDouble(Row_ICMSTot_Atual.vTotTrib) > 0)
                    {
                        Xml_Gerado.WriteElementString("vTotTrib", Row_ICMSTot_Atual.vTotTrib);
                    }

                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region ISSQNtot
                // In ISSQNtot every amount is optional on the positive rule, dCompet is always
                // written, and cRegTrib appears only when filled. If no amount is positive the
                // element still holds dCompet.
                foreach (NewDataSet.ISSQNtotRow Row_ISSQNtot_Atual in Row_Nfe_Atual.GettotalRows()[0].GetISSQNtotRows())
                {
                    Xml_Gerado.WriteStartElement("ISSQNtot");
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vServ) > 0)
                    {
                        Xml_Gerado.WriteElementString("vServ", Row_ISSQNtot_Atual.vServ);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vBC) > 0)
                    {
                        Xml_Gerado.WriteElementString("vBC", Row_ISSQNtot_Atual.vBC);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vISS) > 0)
                    {
                        Xml_Gerado.WriteElementString("vISS", Row_ISSQNtot_Atual.vISS);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vPIS) > 0)
                    {
                        Xml_Gerado.WriteElementString("vPIS", Row_ISSQNtot_Atual.vPIS);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vCOFINS) > 0)
                    {
                        Xml_Gerado.WriteElementString("vCOFINS", Row_ISSQNtot_Atual.vCOFINS);
                    }
                    Xml_Gerado.WriteElementString("dCompet", Row_ISSQNtot_Atual.dCompet);
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vDeducao) > 0)
                    {
                        Xml_Gerado.WriteElementString("vDeducao", Row_ISSQNtot_Atual.vDeducao);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vOutro) > 0)
                    {
                        Xml_Gerado.WriteElementString("vOutro", Row_ISSQNtot_Atual.vOutro);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vDescIncond) > 0)
                    {
                        Xml_Gerado.WriteElementString("vDescIncond", Row_ISSQNtot_Atual.vDescIncond);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vDescCond) > 0)
                    {
                        Xml_Gerado.WriteElementString("vDescCond", Row_ISSQNtot_Atual.vDescCond);
                    }
                    if (Convert.ToDouble(Row_ISSQNtot_Atual.vISSRet) > 0)
                    {
                        Xml_Gerado.WriteElementString("vISSRet", Row_ISSQNtot_Atual.vISSRet);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_ISSQNtot_Atual.cRegTrib))
                    {
                        Xml_Gerado.WriteElementString("cRegTrib", Row_ISSQNtot_Atual.cRegTrib);
                    }
                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region retTrib
                // retTrib makes all seven amounts optional on the positive rule; if none is
                // positive an empty retTrib element is still written for the row.
                foreach (NewDataSet.retTribRow Row_retTrib_Atual in Row_Nfe_Atual.GettotalRows()[0].GetretTribRows())
                {
                    Xml_Gerado.WriteStartElement("retTrib");
                    if (Convert.ToDouble(Row_retTrib_Atual.vRetPIS) > 0)
                    {
                        Xml_Gerado.WriteElementString("vRetPIS", Row_retTrib_Atual.vRetPIS);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vRetCOFINS) > 0)
                    {
                        Xml_Gerado.WriteElementString("vRetCOFINS", Row_retTrib_Atual.vRetCOFINS);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vRetCSLL) > 0)
                    {
                        Xml_Gerado.WriteElementString("vRetCSLL", Row_retTrib_Atual.vRetCSLL);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vBCIRRF) > 0)
                    {
                        Xml_Gerado.WriteElementString("vBCIRRF", Row_retTrib_Atual.vBCIRRF);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vIRRF) > 0)
                    {
                        Xml_Gerado.WriteElementString("vIRRF", Row_retTrib_Atual.vIRRF);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vBCRetPrev) > 0)
                    {
                        Xml_Gerado.WriteElementString("vBCRetPrev", Row_retTrib_Atual.vBCRetPrev);
                    }
                    if (Convert.ToDouble(Row_retTrib_Atual.vRetPrev) > 0)
                    {
                        Xml_Gerado.WriteElementString("vRetPrev", Row_retTrib_Atual.vRetPrev);
                    }

                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                // Closes total after ICMSTot, ISSQNtot and retTrib, which appear in that order.
                Xml_Gerado.WriteEndElement();
                #endregion

                #region transp
                // For each transp row modFrete is written from the current row, but the nested
                // loops read GettranspRows()[0]. With two transp rows, both transp elements get
                // the first row's carrier, retention, vehicles, trailers and volumes, while
                // modFrete, vagao and balsa come from each row.
                foreach (NewDataSet.transpRow Row_transp_Atual in Row_Nfe_Atual.GettranspRows())
                {
                    Xml_Gerado.WriteStartElement("transp");
                    Xml_Gerado.WriteElementString("modFrete", Row_transp_Atual.modFrete);

                    #region transporta
                    // transporta writes CNPJ or CPF, with CNPJ first when both are filled, then
                    // xNome, IE, xEnder, xMun and UF, each only when it has text.
                    foreach (NewDataSet.transportaRow Row_transporta_Atual in Row_Nfe_Atual.GettranspRows()[0].GettransportaRows())
                    {
                        Xml_Gerado.WriteStartElement("transporta");
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.CNPJ))
                        {
                            Xml_Gerado.WriteElementString("CNPJ", Row_transporta_Atual.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.CPF))
                        {
                            Xml_Gerado.WriteElementString("CPF", Row_transporta_Atual.CPF);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.xNome))
                        {
                            Xml_Gerado.WriteElementString("xNome", Row_transporta_Atual.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.IE))
                        {
                            Xml_Gerado.WriteElementString("IE", Row_transporta_Atual.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.xEnder))
                        {
                            Xml_Gerado.WriteElementString("xEnder", Row_transporta_Atual.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.xMun))
                        {
                            Xml_Gerado.WriteElementString("xMun", Row_transporta_Atual.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_transporta_Atual.UF))
                        {
                            Xml_Gerado.WriteElementString("UF", Row_transporta_Atual.UF);
                        }
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion

                    #region retTransp
                    // Every field of retTransp is optional: vServ, vBCRet, pICMSRet and vICMSRet
                    // when positive, CFOP and cMunFG when filled.
                    foreach (NewDataSet.retTranspRow Row_retTransp_Atual in Row_Nfe_Atual.GettranspRows()[0].GetretTranspRows())
                    {
                        Xml_Gerado.WriteStartElement("retTransp");
                        if (Convert.ToDouble(Row_retTransp_Atual.vServ) > 0)
                        {
                            Xml_Gerado.WriteElementString("vServ", Row_retTransp_Atual.vServ);
                        }
                        if (Convert.ToDouble(Row_retTransp_Atual.vBCRet) > 0)
                        {
                            //<xsd:element ref="vBCRet"/>
                            Xml_Gerado.WriteElementString("vBCRet", Row_retTransp_Atual.vBCRet);
                        }
                        if (Convert.ToDouble(Row_retTransp_Atual.pICMSRet) > 0)
                        {
                            //xsd:element ref="pICMSRet"/>
                            Xml_Gerado.WriteElementString("pICMSRet", Row_retTransp_Atual.pICMSRet);
                        }
                        if (Convert.ToDouble(Row_retTransp_Atual.vICMSRet) > 0)
                        {
                            //<xsd:element ref="vICMSRet"/>
                            Xml_Gerado.WriteElementString("vICMSRet", Row_retTransp_Atual.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_retTransp_Atual.CFOP))
                        {
                            Xml_Gerado.WriteElementString("CFOP", Row_retTransp_Atual.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_retTransp_Atual.cMunFG))
                        {
                            Xml_Gerado.WriteElementString("cMunFG", Row_retTransp_Atual.cMunFG);
                        }

                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    #region veicTransp
                    // veicTransp writes placa and UF every time and RNTC only when filled; reboque
                    // below uses the same shape, one element per row.
                    foreach (NewDataSet.veicTranspRow Row_veicTransp_Atual in Row_Nfe_Atual.GettranspRows()[0].GetveicTranspRows())
                    {
                        Xml_Gerado.WriteStartElement("veicTransp");
                        Xml_Gerado.WriteElementString("placa", Row_veicTransp_Atual.placa);
                        Xml_Gerado.WriteElementString("UF", Row_veicTransp_Atual.UF);
                        if (!string.IsNullOrWhiteSpace(Row_veicTransp_Atual.RNTC))
                        {
                            Xml_Gerado.WriteElementString("RNTC", Row_veicTransp_Atual.RNTC);
                        }

                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    #region reboque
                    foreach (NewDataSet.reboqueRow Row_reboque_Atual in Row_Nfe_Atual.GettranspRows()[0].GetreboqueRows())
                    {
                        Xml_Gerado.WriteStartElement("reboque");
                        Xml_Gerado.WriteElementString("placa", Row_reboque_Atual.placa);
                        Xml_Gerado.WriteElementString("UF", Row_reboque_Atual.UF);
                        if (!string.IsNullOrWhiteSpace(Row_reboque_Atual.RNTC))
                        {
                            Xml_Gerado.WriteElementString("RNTC", Row_reboque_Atual.RNTC);
                        }
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    // vagao and balsa come from the current transp row and sit after the reboque
                    // blocks and before the vol blocks.
                    if (!string.IsNullOrWhiteSpace(Row_transp_Atual.vagao))
                    {
                        Xml_Gerado.WriteElementString("vagao", Row_transp_Atual.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_transp_Atual.balsa))
                    {
                        Xml_Gerado.WriteElementString("balsa", Row_transp_Atual.balsa);
                    }
                    #region vol
                    // Each vol row writes qVol, pesoL and pesoB when positive and esp, marca and
                    // nVol when filled, in the order qVol, esp, marca, nVol, pesoL, pesoB, with
                    // its lacres children nested after them.
                    foreach (NewDataSet.volRow Row_vol_Atual in Row_Nfe_Atual.GettranspRows()[0].GetvolRows())
                    {
                        Xml_Gerado.WriteStartElement("vol");
                        if (Convert.ToDouble(Row_vol_Atual.qVol) > 0)
                        {
                            Xml_Gerado.WriteElementString("qVol", Row_vol_Atual.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_vol_Atual.esp))
                        {
                            Xml_Gerado.WriteElementString("esp", Row_vol_Atual.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_vol_Atual.marca))
                        {
                            Xml_Gerado.WriteElementString("marca", Row_vol_Atual.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_vol_Atual.nVol))
                        {
                            Xml_Gerado.WriteElementString("nVol", Row_vol_Atual.nVol);
                        }
                        if (Convert.ToDouble(Row_vol_Atual.pesoL) > 0)
                        {
                            Xml_Gerado.WriteElementString("pesoL", Row_vol_Atual.pesoL);
                        }
                        if (Convert.ToDouble(Row_vol_Atual.pesoB) > 0)
                        {
                            Xml_Gerado.WriteElementString("pesoB", Row_vol_Atual.pesoB);
                        }
                        #region lacres
                        // One lacres element per seal row, each holding a single nLacre written
                        // with no check.
                        foreach (NewDataSet.lacresRow Row_lacres_Atual in Row_vol_Atual.GetlacresRows())
                        {
                            Xml_Gerado.WriteStartElement("lacres");
                            Xml_Gerado.WriteElementString("nLacre", Row_lacres_Atual.nLacre);
                            Xml_Gerado.WriteEndElement();
                        }
                        #endregion

                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion

                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                #region cobr
                // Each cobr row writes all its fat blocks, then all its dup blocks. Each dup
                // writes nDup, dVenc and vDup unconditionally.
                foreach (NewDataSet.cobrRow Row_cobr_Atual in Row_Nfe_Atual.GetcobrRows())
                {
                    Xml_Gerado.WriteStartElement("cobr");
                    #region fat
                    foreach (NewDataSet.fatRow Row_fat_Atual in Row_cobr_Atual.GetfatRows())
                    {
                        Xml_Gerado.WriteStartElement("fat");

                        if (!string.IsNullOrWhiteSpace(Row_fat_Atual.nFat))
                        {
                            Xml_Gerado.WriteElementString("nFat", Row_fat_Atual.nFat);
                        }
                        if (Convert.ToDouble(Row_fat_Atual.vOrig) > 0)
                        {
                            Xml_Gerado.WriteElementString("vOrig", Row_fat_Atual.vOrig);
                        }
                        // Inside fat, vDesc is always written, even when 0, while nFat is optional
                        // on text and vOrig and vLiq on the positive rule.
                        Xml_Gerado.WriteElementString("vDesc", Row_fat_Atual.vDesc);
                        if (Convert.ToDouble(Row_fat_Atual.vLiq) > 0)
                        {
                            Xml_Gerado.WriteElementString("vLiq", Row_fat_Atual.vLiq);
                        }

                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    #region dup
                    foreach (NewDataSet.dupRow Row_dup_Atual in Row_cobr_Atual.GetdupRows())
                    {
                        Xml_Gerado.WriteStartElement("dup");
                        Xml_Gerado.WriteElementString("nDup", Row_dup_Atual.nDup);
                        Xml_Gerado.WriteElementString("dVenc", Row_dup_Atual.dVenc);
                        Xml_Gerado.WriteElementString("vDup", Row_dup_Atual.vDup);
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                #region pag
                // Each pag row holds its detPag blocks followed by an optional vTroco. In detPag,
                // indPag is optional while tPag and vPag are always written.
                foreach (NewDataSet.pagRow Row_pag_Atual in Row_Nfe_Atual.GetpagRows())
                {
                    Xml_Gerado.WriteStartElement("pag");

                    #region detPag
                    foreach (NewDataSet.detPagRow Row_detPag_Atual in Row_pag_Atual.GetdetPagRows())
                    {
                        Xml_Gerado.WriteStartElement("detPag");
                    if (!string.IsNullOrWhiteSpace(Row_detPag_Atual.indPag)) Xml_Gerado.WriteElementString("indPag", Row_detPag_Atual.indPag);
                    Xml_Gerado.WriteElementString("tPag", Row_detPag_Atual.tPag);
                        Xml_Gerado.WriteElementString("vPag", Row_detPag_Atual.vPag);
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion

                    // vTroco must come after all detPag elements, so it stays outside the detPag
                    // loop and is written only when positive.
                    if (Convert.ToDouble(Row_pag_Atual.vTroco) > 0)
                        Xml_Gerado.WriteElementString("vTroco", Row_pag_Atual.vTroco);
                    Xml_Gerado.WriteEndElement();

                }
                #endregion

                #region infAdic
                // infAdic writes infAdFisco and infCpl when filled, then one obsCont element per
                // child row, with xCampo and xTexto each optional; an obsCont with both blank is
                // written empty.
                foreach (NewDataSet.infAdicRow Row_infAdic_Atual in Row_Nfe_Atual.GetinfAdicRows())
                {
                    Xml_Gerado.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(Row_infAdic_Atual.infAdFisco))
                    {
                        Xml_Gerado.WriteElementString("infAdFisco", Row_infAdic_Atual.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_infAdic_Atual.infCpl))
                    {
                        Xml_Gerado.WriteElementString("infCpl", Row_infAdic_Atual.infCpl);
                    }
                    #region obsCont
                    foreach (NewDataSet.obsContRow Row_obsCont_Atual in Row_infAdic_Atual.GetobsContRows())
                    {
                        Xml_Gerado.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(Row_obsCont_Atual.xCampo))
                        {
                            Xml_Gerado.WriteElementString("xCampo", Row_obsCont_Atual.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(Row_obsCont_Atual.xTexto))
                        {
                            Xml_Gerado.WriteElementString("xTexto", Row_obsCont_Atual.xTexto);
                        }
                        Xml_Gerado.WriteEndElement();
                    }
                    #endregion
                    Xml_Gerado.WriteEndElement();
                }
                #endregion

                #region exporta
                // exporta writes UFSaidaPais and xLocExporta every time and xLocDespacho only when
                // filled.
                foreach (NewDataSet.exportaRow Row_exporta_Atual in Row_Nfe_Atual.GetexportaRows())
                {
                    Xml_Gerado.WriteStartElement("exporta");

                    Xml_Gerado.WriteElementString("UFSaidaPais", Row_exporta_Atual.UFSaidaPais);
                    Xml_Gerado.WriteElementString("xLocExporta", Row_exporta_Atual.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(Row_exporta_Atual.xLocDespacho))
                    {
                        Xml_Gerado.WriteElementString("xLocDespacho", Row_exporta_Atual.xLocDespacho);
                    }

                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region compra
                // Every field of compra is optional, so a row with xNEmp, xPed and xCont all blank
                // still writes an empty compra element.
                foreach (NewDataSet.compraRow Row_compra_Atual in Row_Nfe_Atual.GetcompraRows())
                {
                    Xml_Gerado.WriteStartElement("compra");

                    if (!string.IsNullOrWhiteSpace(Row_compra_Atual.xNEmp))
                    {
                        Xml_Gerado.WriteElementString("xNEmp", Row_compra_Atual.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_compra_Atual.xPed))
                    {
                        Xml_Gerado.WriteElementString("xPed", Row_compra_Atual.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(Row_compra_Atual.xCont))
                    {
                        Xml_Gerado.WriteElementString("xCont", Row_compra_Atual.xCont);
                    }

                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                #region infRespTec
                // infRespTec writes CNPJ, xContato, email and fone every time and idCSRT only when
                // filled; it is the last child of infNFe.
                foreach (NewDataSet.infRespTecRow Row_infRespTec_Atual in Row_Nfe_Atual.GetinfRespTecRows())
                {
                    Xml_Gerado.WriteStartElement("infRespTec");
                    Xml_Gerado.WriteElementString("CNPJ", Row_infRespTec_Atual.CNPJ);
                    Xml_Gerado.WriteElementString("xContato", Row_infRespTec_Atual.xContato);
                    Xml_Gerado.WriteElementString("email", Row_infRespTec_Atual.email);
                    Xml_Gerado.WriteElementString("fone", Row_infRespTec_Atual.fone);
                    if (!string.IsNullOrWhiteSpace(Row_infRespTec_Atual.idCSRT))
                    {
                        Xml_Gerado.WriteElementString("idCSRT", Row_infRespTec_Atual.idCSRT);
                    }
                    Xml_Gerado.WriteEndElement();
                }
                #endregion
                // Closes infNFe for this row; the next row, if any, starts a new sibling under the
                // root.
                Xml_Gerado.WriteEndElement();
            }

            // WriteFullEndElement closes the root with an explicit end tag even when no infNFe was
            // written, so an empty data set yields an opening and closing NFe tag rather than a
            // self-closing root.
            Xml_Gerado.WriteFullEndElement();

            }
            catch
            {
                // The writer is closed before deleting because it still holds the file open;
                // closing releases it so the partial file can be removed. throw then rethrows the
                // original exception with its stack trace intact.
                Xml_Gerado.Close();
                System.IO.File.Delete(sFile_Path);
                throw;
            }
            // Close flushes buffered output and releases the file; before this call not all
            // content is guaranteed to be on disk.
            Xml_Gerado.Close();

            // Clearing the local changes nothing outside the method, since the writer is already
            // closed.
            Xml_Gerado = null;

            // Reached only after a full write and close; every failure leaves the method by
            // exception instead.
            return true;
        }
        
    }
}
