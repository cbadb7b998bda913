/*
 * Writes a typed NFe dataset out as an NFe XML file. It follows the dataset's parent-to-child row
 * relations and writes child rows as nested elements, in a fixed order. The one method opens an
 * XmlTextWriter on the target path and writes the NFe root in the portal fiscal namespace. Then,
 * for each infNFe row, it writes ide, emit, dest, retirada, entrega, autXML, det, total, transp,
 * cobr, pag, infAdic, exporta, compra and infRespTec in that order; the optional groups appear
 * only when their rows or values exist. Most optional fields are gated by a blank-string test or
 * by parsing the stored text with Convert.ToDecimal, but the stored text, never the parsed number,
 * is what gets written. The writer is the only state, shared by every block, and every
 * WriteStartElement has to meet its WriteEndElement at the same depth for the nesting to come out
 * right.
 */
using System;
using System.Xml;
using System.Text;
using System.Linq;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Writes one NFe root holding one infNFe per dataset row to sFile_Path. It returns true
        /// whenever it runs to the end, so failures show up only as exceptions. Apart from the two
        /// guarded reads of dhSaiEnt and IEST, any missing row or unreadable field stops the write
        /// partway through.
        /// </summary>
        public bool Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // Encoding.UTF8 carries a preamble, so the file starts with a UTF-8 byte-order mark.
            // This constructor creates the file, or overwrites it if it already exists.
            XmlTextWriter writer = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);

            // The constructor sits outside the try. If it throws, for example on an invalid or
            // inaccessible path, the finally block never runs and there is no writer to close.
            // Everything from here on runs with the target file already created and open for
            // writing.
            try
            {
            // WriteStartDocument must be the first call on the writer. It emits the XML
            // declaration with version 1.0 and the encoding name taken from the writer's encoding.
            // The parameterless overload is used, so no standalone attribute is written.
            writer.WriteStartDocument();
            // Formatting is set before the first element is written, so every element below is
            // indented. The indentation whitespace becomes part of the document text.
            writer.Formatting = Formatting.Indented;

            // NFe is the single root element. Every infNFe produced by the loop below is nested
            // inside it, and it is closed only after the loop, by WriteFullEndElement.
            writer.WriteStartElement("NFe");
            // Writing xmlns as a plain attribute makes this the default namespace. Every child
            // below is written without a prefix and so falls into it.
            writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Each infNFe row adds its own infNFe element under the same NFe root. Every block
            // below reads only rows that are children of the current objinfNFe.
            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infNFeRow objinfNFe in objNFe_Dataset.infNFe)
            {
                // The infNFe opened here stays open across every block below and is closed by the
                // WriteEndElement just before the loop repeats. A block that opened an element
                // without closing it would push every later element one level deeper.
                writer.WriteStartElement("infNFe");
                // Attributes have to be written right after WriteStartElement and before any child
                // content. Writing versao or Id after the first child element would make the
                // writer throw an InvalidOperationException.
                writer.WriteAttributeString("versao", objinfNFe.versao.ToString());
                // Id is copied as text from the row. Nothing in this method builds or checks it,
                // so its value has to be complete before the call.
                writer.WriteAttributeString("Id", objinfNFe.Id.ToString());

                #region [ ide ]

                // ide stays open until after the NFref loop, so every NFref element becomes a
                // child of ide rather than a sibling of it.
                writer.WriteStartElement("ide");
                // Index [0] requires at least one ide row and throws when there is none. Only the
                // first ide row is ever used.
                writer.WriteElementString("cUF", objinfNFe.GetideRows()[0].cUF.ToString());
                // Each GetideRows() call looks the child rows up again and indexes the first one.
                // Within one infNFe all these calls resolve to the same row, because nothing in
                // this method changes the dataset.
                writer.WriteElementString("cNF", objinfNFe.GetideRows()[0].cNF.ToString());
                // WriteElementString escapes markup characters in the text, so a natOp of "A & B"
                // is stored as "A &amp; B". Values should therefore arrive as plain text, not
                // already escaped.
                writer.WriteElementString("natOp", objinfNFe.GetideRows()[0].natOp.ToString());
                writer.WriteElementString("mod", objinfNFe.GetideRows()[0].mod.ToString());
                writer.WriteElementString("serie", objinfNFe.GetideRows()[0].serie.ToString());
                // cUF through nNF are written unconditionally as their ToString text. No padding
                // or numeric formatting is applied here, so a value that renders as "123" is
                // written as "123".
                writer.WriteElementString("nNF", objinfNFe.GetideRows()[0].nNF.ToString());
                // dhEmi is written as whatever ToString returns for the stored value. The method
                // applies no date format of its own, so the output depends entirely on how that
                // value renders.
                writer.WriteElementString("dhEmi", objinfNFe.GetideRows()[0].dhEmi.ToString());
                // Any exception raised while reading dhSaiEnt is swallowed. For example, a
                // typed-dataset getter throws on a DBNull value. In that case the element is left
                // out and the write goes on.
                try
                {
                    // The value is compared against the empty string only, so a whitespace-only
                    // value is still written.
                    if (objinfNFe.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        // The value is read a second time here instead of being kept from the
                        // test. The getter runs while the argument is evaluated, so a failure
                        // inside this try happens before WriteElementString starts and leaves no
                        // half-written element.
                        writer.WriteElementString("dhSaiEnt", objinfNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                {
                }
                // From tpNF through verProc every field is written unconditionally, in this fixed
                // order. Since these reads are not guarded like dhSaiEnt, a value that cannot be
                // read in any of them throws out of the whole method.
                writer.WriteElementString("tpNF", objinfNFe.GetideRows()[0].tpNF.ToString());
                writer.WriteElementString("idDest", objinfNFe.GetideRows()[0].idDest.ToString());
                writer.WriteElementString("cMunFG", objinfNFe.GetideRows()[0].cMunFG.ToString());
                writer.WriteElementString("tpImp", objinfNFe.GetideRows()[0].tpImp.ToString());
                writer.WriteElementString("tpEmis", objinfNFe.GetideRows()[0].tpEmis.ToString());
                writer.WriteElementString("cDV", objinfNFe.GetideRows()[0].cDV.ToString());
                // tpAmb is copied from the row like the fields around it. The method never sets or
                // overrides this value on its own.
                writer.WriteElementString("tpAmb", objinfNFe.GetideRows()[0].tpAmb.ToString());
                writer.WriteElementString("finNFe", objinfNFe.GetideRows()[0].finNFe.ToString());
                writer.WriteElementString("indFinal", objinfNFe.GetideRows()[0].indFinal.ToString());
                writer.WriteElementString("indPres", objinfNFe.GetideRows()[0].indPres.ToString());
                writer.WriteElementString("procEmi", objinfNFe.GetideRows()[0].procEmi.ToString());
                writer.WriteElementString("verProc", objinfNFe.GetideRows()[0].verProc.ToString());
                // Unlike dhSaiEnt, dhCont and xJust are not inside a try. An exception while
                // reading them ends the whole write.
                if (objinfNFe.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    // dhCont and xJust are tested independently, so either one can appear without
                    // the other. When both appear, dhCont always comes first.
                    writer.WriteElementString("dhCont", objinfNFe.GetideRows()[0].dhCont.ToString());
                }
                if (objinfNFe.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    writer.WriteElementString("xJust", objinfNFe.GetideRows()[0].xJust.ToString());
                }

                // NFref rows are read as children of the first ide row, not of infNFe directly.
                // With zero NFref rows, ide simply ends after whichever of verProc, dhCont or
                // xJust was written last.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.NFrefRow objNFref in objinfNFe.GetideRows()[0].GetNFrefRows())
                {
                    // One NFref element is opened per NFref row and closed after its refNF, refNFP
                    // and refECF children. Several rows therefore give several sibling NFref
                    // elements inside ide.
                    writer.WriteStartElement("NFref");
                    // refNFe takes precedence: refCTe is written only when refNFe is blank. When
                    // both are blank, neither is written, and the NFref element may still get
                    // refNF, refNFP or refECF children from the loops below.
                    if (!string.IsNullOrWhiteSpace(objNFref.refNFe) || !string.IsNullOrWhiteSpace(objNFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(objNFref.refNFe))
                        {
                            writer.WriteElementString("refNFe", objNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(objNFref.refCTe))
                        {
                            // IsNullOrWhiteSpace treats null, empty and spaces-only alike. A
                            // refCTe of "   " is therefore skipped just like an empty one.
                            writer.WriteElementString("refCTe", objNFref.refCTe);
                        }
                    }

                    // All three child collections of one NFref row are written into the same NFref
                    // element, in the order refNF, refNFP, refECF.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.refNFRow objrefNF in objNFref.GetrefNFRows())
                    {
                        // Each refNF row produces its own refNF element. An NFref row with two
                        // refNF rows holds two refNF elements, placed after any refNFe or refCTe.
                        writer.WriteStartElement("refNF");
                        // cUF, AAMM, CNPJ, serie and nNF are written unconditionally as stored
                        // strings. An empty string yields a self-closed element such as <AAMM />.
                        writer.WriteElementString("cUF", objrefNF.cUF);
                        writer.WriteElementString("AAMM", objrefNF.AAMM);
                        writer.WriteElementString("CNPJ", objrefNF.CNPJ);
                        // mod is always the literal "01" here; the row is never read for it.
                        writer.WriteElementString("mod", "01");
                        writer.WriteElementString("serie", objrefNF.serie);
                        writer.WriteElementString("nNF", objrefNF.nNF);
                        writer.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.refNFPRow objrefNFP in objNFref.GetrefNFPRows())
                    {
                        // refNFP elements always follow every refNF element of the same NFref,
                        // because the three child loops run one after another.
                        writer.WriteStartElement("refNFP");
                        writer.WriteElementString("cUF", objrefNFP.cUF);
                        writer.WriteElementString("AAMM", objrefNFP.AAMM);
                        // CPF wins over CNPJ. When both are blank, no identifier is written and IE
                        // follows AAMM directly.
                        if (!string.IsNullOrWhiteSpace(objrefNFP.CPF))
                        {
                            writer.WriteElementString("CPF", objrefNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(objrefNFP.CNPJ))
                        {
                            writer.WriteElementString("CNPJ", objrefNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF are always written after the identifier choice,
                        // whichever branch was taken, including when no identifier was written.
                        writer.WriteElementString("IE", objrefNFP.IE);
                        writer.WriteElementString("mod", objrefNFP.mod);
                        writer.WriteElementString("serie", objrefNFP.serie);
                        writer.WriteElementString("nNF", objrefNFP.nNF);
                        writer.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.refECFRow objrefECF in objNFref.GetrefECFRows())
                    {
                        // refECF writes mod, nECF and nCOO straight from the row. Unlike refNF,
                        // mod here comes from the data rather than a fixed value.
                        writer.WriteStartElement("refECF");
                        writer.WriteElementString("mod", objrefECF.mod);
                        writer.WriteElementString("nECF", objrefECF.nECF);
                        writer.WriteElementString("nCOO", objrefECF.nCOO);
                        writer.WriteEndElement();
                    }

                    // Closes the NFref opened for this row. It has to stay after all three child
                    // loops, or their elements would land directly in ide.
                    writer.WriteEndElement();
                }
                // Closing ide here, after the NFref loop, is what makes the NFref elements the
                // last children of ide.
                writer.WriteEndElement();
                #endregion

                #region [ emit ]

                // emit reads GetemitRows()[0], so an infNFe without an emit row throws on the
                // first access below. Any further emit rows are ignored.
                writer.WriteStartElement("emit");
                // The emitter identifier is tested against the empty string, not with
                // IsNullOrWhiteSpace. A whitespace-only CNPJ therefore counts as present and
                // suppresses CPF.
                if (objinfNFe.GetemitRows()[0].CNPJ != string.Empty)
                {
                    // Example: with CNPJ and CPF both filled, only CNPJ is written. With CNPJ
                    // equal to "" the CPF branch runs. With both "", emit has no identifier and
                    // starts directly with xNome.
                    writer.WriteElementString("CNPJ", objinfNFe.GetemitRows()[0].CNPJ);
                }
                else if (objinfNFe.GetemitRows()[0].CPF != string.Empty)
                {
                    writer.WriteElementString("CPF", objinfNFe.GetemitRows()[0].CPF);
                }
                // xNome is unconditional for the emitter. An empty value gives <xNome />, while
                // dest skips a blank name entirely.
                writer.WriteElementString("xNome", objinfNFe.GetemitRows()[0].xNome);
                // xFant is written unconditionally, even when empty, which yields an empty
                // element.
                writer.WriteElementString("xFant", objinfNFe.GetemitRows()[0].xFant);
                // enderEmit is opened inside emit after xFant and closed before IE. The address
                // fields therefore nest one level deeper than IE, IEST, IM, CNAE and CRT.
                writer.WriteStartElement("enderEmit");
                // The address uses the first enderEmit row of the first emit row. An empty
                // collection at either level throws.
                writer.WriteElementString("xLgr", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                // xLgr and nro are always written. xCpl, cPais, xPais and fone are each skipped
                // when null, empty or whitespace.
                writer.WriteElementString("nro", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    writer.WriteElementString("xCpl", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                writer.WriteElementString("xBairro", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                writer.WriteElementString("cMun", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                writer.WriteElementString("xMun", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                writer.WriteElementString("UF", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                // CEP is always written for the emitter. The dest address writes CEP only when it
                // is non-blank.
                writer.WriteElementString("CEP", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais and xPais are tested separately here, so either can appear without the
                // other. The entrega block instead ties cPais to a non-blank xPais.
                if (!string.IsNullOrWhiteSpace(objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    writer.WriteElementString("cPais", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    writer.WriteElementString("xPais", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    writer.WriteElementString("fone", objinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit, so the IE written next is a direct child of emit.
                writer.WriteEndElement();
                // IE has no blank check for the emitter. An empty value is written as <IE />.
                writer.WriteElementString("IE", objinfNFe.GetemitRows()[0].IE);
                // An exception while reading IEST is swallowed and no IEST element is written.
                // Otherwise IEST is written even when blank.
                try
                {
                    // The IEST getter runs while the argument is evaluated, before the element is
                    // started. A failure is therefore swallowed with nothing written, instead of
                    // leaving an open IEST element.
                    writer.WriteElementString("IEST", objinfNFe.GetemitRows()[0].IEST);
                }
                catch
                {
                }
                // IM being non-empty gates both IM and CNAE. CNAE is never written without IM.
                if (objinfNFe.GetemitRows()[0].IM != string.Empty)
                {
                    writer.WriteElementString("IM", objinfNFe.GetemitRows()[0].IM);
                    // CNAE has no check of its own and is written alongside IM. A non-empty IM
                    // with an empty CNAE gives an empty <CNAE /> element.
                    writer.WriteElementString("CNAE", objinfNFe.GetemitRows()[0].CNAE);
                }

                // CRT is always written and is the last child of emit.
                writer.WriteElementString("CRT", objinfNFe.GetemitRows()[0].CRT);
                writer.WriteEndElement();
                #endregion

                #region [ dest ]

                // dest is optional. With no dest row, the whole block is skipped and the next
                // element after emit is retirada, entrega or autXML.
                if (objinfNFe.GetdestRows().Count() > 0)
                {
                    // Only the first dest row is read. Any other dest rows under the same infNFe
                    // are ignored.
                    writer.WriteStartElement("dest");

                    // A non-blank idEstrangeiro takes precedence over CNPJ and CPF. Otherwise CNPJ
                    // is tried, then CPF.
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        writer.WriteElementString("idEstrangeiro", objinfNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].CNPJ))
                        {
                            // Example: idEstrangeiro is " ", CNPJ is empty and CPF holds digits.
                            // The whitespace-only idEstrangeiro fails the first test, CNPJ fails
                            // the next, and CPF is written.
                            writer.WriteElementString("CNPJ", objinfNFe.GetdestRows()[0].CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].CPF))
                        {
                            writer.WriteElementString("CPF", objinfNFe.GetdestRows()[0].CPF);
                        }
                        else
                        {
                            // Reached only when idEstrangeiro, CNPJ and CPF are all blank. dest
                            // still gets an idEstrangeiro element, holding the blank value.
                            writer.WriteElementString("idEstrangeiro", objinfNFe.GetdestRows()[0].idEstrangeiro);
                        }
                    }

                    // xNome is optional for dest, while emit always writes it.
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].xNome))
                        writer.WriteElementString("xNome", objinfNFe.GetdestRows()[0].xNome);

                    // enderDest is written only when the dest row has an address row. Only the
                    // first address row is used.
                    if (objinfNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        // The address is written after the identifier and the optional xNome, so
                        // enderDest always follows them inside dest.
                        writer.WriteStartElement("enderDest");
                        // xLgr, nro, xBairro, cMun, xMun and UF are always written. xCpl, CEP,
                        // cPais, xPais and fone are each written only when non-blank.
                        writer.WriteElementString("xLgr", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        writer.WriteElementString("nro", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            writer.WriteElementString("xCpl", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        writer.WriteElementString("xBairro", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        writer.WriteElementString("cMun", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        writer.WriteElementString("xMun", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        writer.WriteElementString("UF", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            writer.WriteElementString("CEP", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            writer.WriteElementString("cPais", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            writer.WriteElementString("xPais", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            writer.WriteElementString("fone", objinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        // Closes enderDest, so indIEDest and the fields after it are direct
                        // children of dest.
                        writer.WriteEndElement();
                    }

                    // indIEDest is written always, while IE, ISUF, IM and email each appear only
                    // when non-blank.
                    writer.WriteElementString("indIEDest", objinfNFe.GetdestRows()[0].indIEDest);
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].IE))
                    {
                        writer.WriteElementString("IE", objinfNFe.GetdestRows()[0].IE);
                    }
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].ISUF))
                    {
                        writer.WriteElementString("ISUF", objinfNFe.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].IM))
                    {
                        writer.WriteElementString("IM", objinfNFe.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(objinfNFe.GetdestRows()[0].email))
                    {
                        // email is the last optional child of dest and comes after IE, ISUF and
                        // IM.
                        writer.WriteElementString("email", objinfNFe.GetdestRows()[0].email);
                    }

                    // Closes dest. It is opened and closed only inside the count check, so when
                    // the block is skipped the nesting is unchanged.
                    writer.WriteEndElement();
                }
                #endregion

                #region [ retirada ]

                // Each retirada row gives one retirada element, and with no rows nothing is
                // written. This block reads no name field, while entrega writes an optional xNome.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.retiradaRow objretirada in objinfNFe.GetretiradaRows())
                {
                    writer.WriteStartElement("retirada");
                    // The same identifier precedence as emit applies, with an exact empty-string
                    // test, so whitespace counts as a value. Neither identifier is written when
                    // both are empty.
                    if (objretirada.CNPJ != string.Empty)
                    {
                        writer.WriteElementString("CNPJ", objretirada.CNPJ);
                    }
                    else if (objretirada.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", objretirada.CPF);
                    }
                    // The street, number, district, municipality code, municipality name and UF
                    // are always written for retirada, even when empty.
                    writer.WriteElementString("xLgr", objretirada.xLgr);
                    writer.WriteElementString("nro", objretirada.nro);
                    if (!string.IsNullOrWhiteSpace(objretirada.xCpl))
                    {
                        writer.WriteElementString("xCpl", objretirada.xCpl);
                    }
                    writer.WriteElementString("xBairro", objretirada.xBairro);
                    writer.WriteElementString("cMun", objretirada.cMun);
                    writer.WriteElementString("xMun", objretirada.xMun);
                    writer.WriteElementString("UF", objretirada.UF);
                    // Closes this retirada. The next row, if any, opens a sibling element.
                    writer.WriteEndElement();
                }
                #endregion

                #region [ entrega ]

                // Each entrega row writes one element. All entrega elements come after every
                // retirada element and before any autXML.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.entregaRow objentrega in objinfNFe.GetentregaRows())
                {
                    writer.WriteStartElement("entrega");

                    // The identifier follows the same precedence as retirada: CNPJ first, then
                    // CPF, exact empty-string test.
                    if (objentrega.CNPJ != string.Empty)
                    {
                        writer.WriteElementString("CNPJ", objentrega.CNPJ);
                    }
                    else if (objentrega.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", objentrega.CPF);
                    }
                    // xNome sits between the identifier and the street in entrega and is skipped
                    // when blank.
                    if (!string.IsNullOrWhiteSpace(objentrega.xNome))
                    {
                        writer.WriteElementString("xNome", objentrega.xNome);
                    }

                    // xLgr, nro, xBairro, cMun, xMun and UF are written unconditionally here, as
                    // in retirada.
                    writer.WriteElementString("xLgr", objentrega.xLgr);
                    writer.WriteElementString("nro", objentrega.nro);
                    if (!string.IsNullOrWhiteSpace(objentrega.xCpl))
                    {
                        writer.WriteElementString("xCpl", objentrega.xCpl);
                    }
                    writer.WriteElementString("xBairro", objentrega.xBairro);
                    writer.WriteElementString("cMun", objentrega.cMun);
                    writer.WriteElementString("xMun", objentrega.xMun);
                    writer.WriteElementString("UF", objentrega.UF);
                    if (!string.IsNullOrWhiteSpace(objentrega.CEP))
                    {
                        writer.WriteElementString("CEP", objentrega.CEP);
                    }
                    // cPais is written only together with xPais. A country code with a blank
                    // country name is dropped.
                    if (!string.IsNullOrWhiteSpace(objentrega.xPais))
                    {
                        writer.WriteElementString("cPais", objentrega.cPais);
                        writer.WriteElementString("xPais", objentrega.xPais);
                    }
                    if (!string.IsNullOrWhiteSpace(objentrega.fone))
                    {
                        writer.WriteElementString("fone", objentrega.fone);
                    }
                    if (!string.IsNullOrWhiteSpace(objentrega.email))
                    {
                        writer.WriteElementString("email", objentrega.email);
                    }
                    // IE is the last child of entrega. It comes after email and is written only
                    // when non-blank.
                    if (!string.IsNullOrWhiteSpace(objentrega.IE))
                    {
                        writer.WriteElementString("IE", objentrega.IE);
                    }

                    writer.WriteEndElement();
                }
                #endregion

                #region [ autXML ]

                // autXML elements follow entrega. One element is written per row, and nothing here
                // limits their number.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.autXMLRow autXML in objinfNFe.GetautXMLRows())
                {
                    writer.WriteStartElement("autXML");
                    // Each autXML carries exactly one of CNPJ or CPF. When both are empty, the
                    // element is written with no content.
                    if (autXML.CNPJ != string.Empty)
                    {
                        writer.WriteElementString("CNPJ", autXML.CNPJ);
                    }
                    else if (autXML.CPF != string.Empty)
                    {
                        writer.WriteElementString("CPF", autXML.CPF);
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ det ]

                // One det element is written per item row. nItem is copied to the attribute as
                // stored; it is not numbered here.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detRow det in objinfNFe.GetdetRows())
                {
                    // det is opened once per item and stays open through prod, imposto,
                    // impostoDevol and infAdProd.
                    writer.WriteStartElement("det");
                    // Example: rows with nItem "1" and "3" produce nItem="1" and nItem="3". Gaps
                    // and duplicates pass through unchanged.
                    writer.WriteAttributeString("nItem", det.nItem);

                    #region [ prod ]

                    // Every prod row under the item becomes its own prod element inside the same
                    // det. Nothing here limits the count.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.prodRow prod in det.GetprodRows())
                    {
                        writer.WriteStartElement("prod");
                        // cProd, cEAN, xProd and NCM are always written as stored. An empty cEAN
                        // gives <cEAN />.
                        writer.WriteElementString("cProd", prod.cProd);
                        writer.WriteElementString("cEAN", prod.cEAN);
                        writer.WriteElementString("xProd", prod.xProd);
                        writer.WriteElementString("NCM", prod.NCM);
                        // NVE is written only when non-blank and comes before the CEST group.
                        if (!string.IsNullOrWhiteSpace(prod.NVE))
                            writer.WriteElementString("NVE", prod.NVE);

                        // indEscala and CNPJFab can appear only after CEST. When CEST is blank,
                        // both are left out even if they hold values.
                        if (!string.IsNullOrWhiteSpace(prod.CEST))
                        {
                            writer.WriteElementString("CEST", prod.CEST);
                            if (!string.IsNullOrWhiteSpace(prod.indEscala))
                                writer.WriteElementString("indEscala", prod.indEscala);

                            if (!string.IsNullOrWhiteSpace(prod.CNPJFab))
                                writer.WriteElementString("CNPJFab", prod.CNPJFab);
                        }

                        // cBenef and EXTIPI follow the CEST group. Each is written only when
                        // non-blank, and both come before CFOP.
                        if (!string.IsNullOrWhiteSpace(prod.cBenef))
                            writer.WriteElementString("cBenef", prod.cBenef);

                        if (!string.IsNullOrWhiteSpace(prod.EXTIPI))
                            writer.WriteElementString("EXTIPI", prod.EXTIPI);

                        // These commercial and taxable quantity and value fields are always
                        // written, as their raw strings, without reformatting.
                        writer.WriteElementString("CFOP", prod.CFOP);
                        writer.WriteElementString("uCom", prod.uCom);
                        // qCom, vUnCom and vProd are not parsed here, so no consistency check
                        // between quantity, unit price and total is made. The three strings go out
                        // as the dataset holds them.
                        writer.WriteElementString("qCom", prod.qCom);
                        writer.WriteElementString("vUnCom", prod.vUnCom);
                        writer.WriteElementString("vProd", prod.vProd);
                        writer.WriteElementString("cEANTrib", prod.cEANTrib);
                        writer.WriteElementString("uTrib", prod.uTrib);
                        writer.WriteElementString("qTrib", prod.qTrib);
                        writer.WriteElementString("vUnTrib", prod.vUnTrib);

                        // Convert.ToDecimal(string) parses with the current thread culture and
                        // returns 0 for a null string. It throws FormatException for an empty or
                        // non-numeric string. For example, "1.50" and "1,50" parse differently
                        // under pt-BR and en-US. Values of zero or below are omitted. The same
                        // test gates every optional amount below.
                        if (Convert.ToDecimal(prod.vFrete) > 0.0M)
                        {
                            // The parsed decimal only gates the element, and the text written is
                            // the original string. Example: "15.00" parses to 15, so "15.00" is
                            // written. "0.00" parses to 0 and vFrete is omitted. "-1" is omitted
                            // as well.
                            writer.WriteElementString("vFrete", prod.vFrete);
                        }

                        if (Convert.ToDecimal(prod.vSeg) > 0.0M)
                        {
                            writer.WriteElementString("vSeg", prod.vSeg);
                        }
                        // vFrete, vSeg, vDesc and vOutro are tested independently, so any subset
                        // of them may appear. They always appear in the order vFrete, vSeg, vDesc,
                        // vOutro.
                        if (Convert.ToDecimal(prod.vDesc) > 0.0M)
                        {
                            writer.WriteElementString("vDesc", prod.vDesc);
                        }

                        if (Convert.ToDecimal(prod.vOutro) > 0.0M)
                        {
                            writer.WriteElementString("vOutro", prod.vOutro);
                        }

                        // indTot is always written after the optional vFrete, vSeg, vDesc and
                        // vOutro.
                        writer.WriteElementString("indTot", prod.indTot);

                        #region [ DI ]

                        // Each DI nests its own adi list. A product can carry several DI elements,
                        // each followed by its own additions.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.DIRow DI in prod.GetDIRows())
                        {
                            // DI elements follow indTot inside prod. Each DI row opens one DI
                            // element, which is closed only after its adi loop.
                            writer.WriteStartElement("DI");
                            // nDI, dDI, xLocDesemb, UFDesemb, dDesemb and tpViaTransp are always
                            // written as stored. The dates are not reformatted.
                            writer.WriteElementString("nDI", DI.nDI);
                            writer.WriteElementString("dDI", DI.dDI);
                            writer.WriteElementString("xLocDesemb", DI.xLocDesemb);
                            writer.WriteElementString("UFDesemb", DI.UFDesemb);
                            writer.WriteElementString("dDesemb", DI.dDesemb);
                            writer.WriteElementString("tpViaTransp", DI.tpViaTransp);
                            // vAFRMM is optional and written only when positive, between
                            // tpViaTransp and tpIntermedio.
                            if (Convert.ToDecimal(DI.vAFRMM) > 0.0M)
                            {
                                writer.WriteElementString("vAFRMM", DI.vAFRMM);
                            }
                            // tpIntermedio is always written, whether or not vAFRMM was written
                            // before it.
                            writer.WriteElementString("tpIntermedio", DI.tpIntermedio);

                            // CNPJ and UFTerceiro are each written independently when non-blank.
                            // cExportador always follows them.
                            if (!string.IsNullOrWhiteSpace(DI.CNPJ))
                            {
                                writer.WriteElementString("CNPJ", DI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(DI.UFTerceiro))
                            {
                                writer.WriteElementString("UFTerceiro", DI.UFTerceiro);
                            }

                            // cExportador is written even when blank and is the last field before
                            // the adi list.
                            writer.WriteElementString("cExportador", DI.cExportador);

                            #region [ adi ]

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.adiRow adi in DI.GetadiRows())
                            {
                                // Each adi row becomes one adi element nested in the current DI,
                                // so additions are never shared between DI elements.
                                writer.WriteStartElement("adi");
                                writer.WriteElementString("nAdicao", adi.nAdicao);
                                writer.WriteElementString("nSeqAdic", adi.nSeqAdic);
                                writer.WriteElementString("cFabricante", adi.cFabricante);
                                // vDescDI is written only when positive, and nDraw only when
                                // non-blank. nAdicao, nSeqAdic and cFabricante are always written.
                                if (Convert.ToDecimal(adi.vDescDI) > 0.0M)
                                {
                                    writer.WriteElementString("vDescDI", adi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(adi.nDraw))
                                {
                                    writer.WriteElementString("nDraw", adi.nDraw);
                                }
                                writer.WriteEndElement();
                            }
                            #endregion

                            // Closes DI after its adi children. If it came before the adi loop,
                            // the additions would become siblings of DI.
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ detExport ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detExportRow det_export in prod.GetdetExportRows())
                        {
                            // detExport elements follow every DI element of the product, one
                            // element per detExport row.
                            writer.WriteStartElement("detExport");
                            // nDraw is optional. A detExport element can hold only exportInd
                            // children, or nothing at all.
                            if (!string.IsNullOrWhiteSpace(det_export.nDraw))
                            {
                                writer.WriteElementString("nDraw", det_export.nDraw);
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.exportIndRow export in det_export.GetexportIndRows())
                            {
                                // Each exportInd row writes nRE, chNFe and qExport
                                // unconditionally, nested in the current detExport.
                                writer.WriteStartElement("exportInd");
                                writer.WriteElementString("nRE", export.nRE);
                                writer.WriteElementString("chNFe", export.chNFe);
                                writer.WriteElementString("qExport", export.qExport);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        #endregion

                        // xPed, nItemPed and nFCI come after DI and detExport. Each is written
                        // only when non-blank.
                        if (!string.IsNullOrWhiteSpace(prod.xPed))
                        {
                            writer.WriteElementString("xPed", prod.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod.nItemPed))
                        {
                            writer.WriteElementString("nItemPed", prod.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod.nFCI))
                        {
                            writer.WriteElementString("nFCI", prod.nFCI);
                        }

                        #region [ comb ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.combRow logcomb in prod.GetcombRows())
                        {
                            // comb rows come after xPed, nItemPed and nFCI, so comb elements are
                            // the last group inside prod.
                            writer.WriteStartElement("comb");
                            // cProdANP and descANP are always written and open each comb element,
                            // ahead of the optional amounts.
                            writer.WriteElementString("cProdANP", logcomb.cProdANP);
                            writer.WriteElementString("descANP", logcomb.descANP);
                            // Each of these six comb amounts is written only when positive.
                            // cProdANP, descANP and UFCons are always written.
                            if (Convert.ToDecimal(logcomb.pGLP) > 0.0M)
                                writer.WriteElementString("pGLP", logcomb.pGLP);
                            if (Convert.ToDecimal(logcomb.pGNn) > 0.0M)
                                writer.WriteElementString("pGNn", logcomb.pGNn);
                            if (Convert.ToDecimal(logcomb.pGNi) > 0.0M)
                                writer.WriteElementString("pGNi", logcomb.pGNi);
                            if (Convert.ToDecimal(logcomb.vPart) > 0.0M)
                                writer.WriteElementString("vPart", logcomb.vPart);
                            if (Convert.ToDecimal(logcomb.CODIF) > 0.0M)
                                writer.WriteElementString("CODIF", logcomb.CODIF);
                            if (Convert.ToDecimal(logcomb.qTemp) > 0.0M)
                                writer.WriteElementString("qTemp", logcomb.qTemp);
                            writer.WriteElementString("UFCons", logcomb.UFCons);
                            writer.WriteEndElement();
                        }
                        #endregion

                        // Closes prod. It has to come after the comb loop, because comb is a child
                        // of prod.
                        writer.WriteEndElement();
                    }
                    #endregion

                    #region [ imposto ]

                    // Every tax group below is written inside the same imposto element, in the
                    // order ICMS, IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST, ICMSUFDest.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.impostoRow imposto in det.GetimpostoRows())
                    {
                        // imposto follows every prod element inside det, one element per imposto
                        // row.
                        writer.WriteStartElement("imposto");
                        // vTotTrib is written only when positive, so a zero approximate tax total
                        // leaves no element.
                        if (Convert.ToDecimal(imposto.vTotTrib) > 0.0M)
                        {
                            writer.WriteElementString("vTotTrib", imposto.vTotTrib);
                        }

                        #region [ ICMS ]

                        // Every ICMS variant loop runs against the same ICMS row. If a row has
                        // children in more than one variant table, they are all written inside one
                        // ICMS element, in the order shown.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSRow ICMS in imposto.GetICMSRows())
                        {
                            // One ICMS element is written per ICMS row. Which variant elements
                            // appear depends only on which variant tables have child rows; nothing
                            // here inspects CST or CSOSN to decide.
                            writer.WriteStartElement("ICMS");

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS00Row ICMS00 in ICMS.GetICMS00Rows())
                            {
                                // ICMS00 writes orig, CST, modBC, vBC, pICMS and vICMS
                                // unconditionally. Only the FCP pair is optional.
                                writer.WriteStartElement("ICMS00");
                                writer.WriteElementString("orig", ICMS00.orig);
                                writer.WriteElementString("CST", ICMS00.CST);
                                writer.WriteElementString("modBC", ICMS00.modBC);
                                writer.WriteElementString("vBC", ICMS00.vBC);
                                writer.WriteElementString("pICMS", ICMS00.pICMS);
                                writer.WriteElementString("vICMS", ICMS00.vICMS);
                                // pFCP being positive gates pFCP and vFCP together. A zero rate
                                // leaves both out even if vFCP holds a value.
                                if (Convert.ToDecimal(ICMS00.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("pFCP", ICMS00.pFCP);
                                    writer.WriteElementString("vFCP", ICMS00.vFCP);
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS10Row ICMS10 in ICMS.GetICMS10Rows())
                            {
                                // ICMS10 starts with the same six unconditional fields as ICMS00
                                // before its FCP group.
                                writer.WriteStartElement("ICMS10");
                                writer.WriteElementString("orig", ICMS10.orig);
                                writer.WriteElementString("CST", ICMS10.CST);
                                writer.WriteElementString("modBC", ICMS10.modBC);
                                writer.WriteElementString("vBC", ICMS10.vBC);
                                writer.WriteElementString("pICMS", ICMS10.pICMS);
                                writer.WriteElementString("vICMS", ICMS10.vICMS);

                                // In ICMS10, ICMS20, ICMS51, ICMS70 and ICMS90, the FCP group
                                // includes vBCFCP ahead of the rate. ICMS00 writes only pFCP and
                                // vFCP.
                                if (Convert.ToDecimal(ICMS10.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCP", ICMS10.vBCFCP);
                                    writer.WriteElementString("pFCP", ICMS10.pFCP);
                                    writer.WriteElementString("vFCP", ICMS10.vFCP);
                                }

                                // modBCST, vBCST, pICMSST and vICMSST are always written for
                                // ICMS10. Only pMVAST and pRedBCST are optional.
                                writer.WriteElementString("modBCST", ICMS10.modBCST);
                                if (Convert.ToDecimal(ICMS10.pMVAST) > 0.0M)
                                {
                                    writer.WriteElementString("pMVAST", ICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMS10.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMS10.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMS10.vBCST);
                                writer.WriteElementString("pICMSST", ICMS10.pICMSST);
                                writer.WriteElementString("vICMSST", ICMS10.vICMSST);
                                // pFCPST being positive gates vBCFCPST, pFCPST and vFCPST as one
                                // group. The same rule holds in every variant that has FCP-ST.
                                if (Convert.ToDecimal(ICMS10.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMS10.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMS10.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMS10.vFCPST);
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS20Row ICMS20 in ICMS.GetICMS20Rows())
                            {
                                // ICMS20 adds pRedBC between modBC and vBC and writes it
                                // unconditionally. In ICMS51 and ICMS90, pRedBC is tested for
                                // being positive instead.
                                writer.WriteStartElement("ICMS20");
                                writer.WriteElementString("orig", ICMS20.orig);
                                writer.WriteElementString("CST", ICMS20.CST);
                                writer.WriteElementString("modBC", ICMS20.modBC);
                                writer.WriteElementString("pRedBC", ICMS20.pRedBC);
                                writer.WriteElementString("vBC", ICMS20.vBC);
                                writer.WriteElementString("pICMS", ICMS20.pICMS);
                                writer.WriteElementString("vICMS", ICMS20.vICMS);
                                if (Convert.ToDecimal(ICMS20.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCP", ICMS20.vBCFCP);
                                    writer.WriteElementString("pFCP", ICMS20.pFCP);
                                    writer.WriteElementString("vFCP", ICMS20.vFCP);
                                }

                                // Example: a vICMSDeson of "12.34" writes vICMSDeson, motDesICMS
                                // and indDeduzDeson. "0.00" writes none of the three, even when
                                // motDesICMS holds a value.
                                if (Convert.ToDecimal(ICMS20.vICMSDeson) > 0.0M)
                                {
                                    writer.WriteElementString("vICMSDeson", ICMS20.vICMSDeson);
                                    writer.WriteElementString("motDesICMS", ICMS20.motDesICMS);
                                    // indDeduzDeson is always the literal "1" whenever a positive
                                    // vICMSDeson is written. The dataset is never read for it.
                                    writer.WriteElementString("indDeduzDeson", "1");
                                }

                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS30Row ICMS30 in ICMS.GetICMS30Rows())
                            {
                                // ICMS30 has no own-ICMS fields. It goes straight from CST to the
                                // ST group, then the FCP-ST group, then the relief group.
                                writer.WriteStartElement("ICMS30");
                                writer.WriteElementString("orig", ICMS30.orig);
                                writer.WriteElementString("CST", ICMS30.CST);
                                // modBCST, vBCST, pICMSST and vICMSST are unconditional in ICMS30.
                                // Only pMVAST and pRedBCST between them are optional.
                                writer.WriteElementString("modBCST", ICMS30.modBCST);
                                if (Convert.ToDecimal(ICMS30.pMVAST) > 0.0M)
                                {
                                    writer.WriteElementString("pMVAST", ICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMS30.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMS30.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMS30.vBCST);
                                writer.WriteElementString("pICMSST", ICMS30.pICMSST);
                                writer.WriteElementString("vICMSST", ICMS30.vICMSST);
                                if (Convert.ToDecimal(ICMS30.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMS30.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMS30.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMS30.vFCPST);
                                }
                                if (Convert.ToDecimal(ICMS30.vICMSDeson) > 0.0M)
                                {
                                    writer.WriteElementString("vICMSDeson", ICMS30.vICMSDeson);
                                    writer.WriteElementString("motDesICMS", ICMS30.motDesICMS);
                                    writer.WriteElementString("indDeduzDeson", "1");
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS40Row ICMS40 in ICMS.GetICMS40Rows())
                            {
                                // ICMS40 writes only orig and CST, unless a positive vICMSDeson
                                // adds the relief trio.
                                writer.WriteStartElement("ICMS40");
                                writer.WriteElementString("orig", ICMS40.orig);
                                writer.WriteElementString("CST", ICMS40.CST);

                                if (Convert.ToDecimal(ICMS40.vICMSDeson) > 0.0M)
                                {
                                    writer.WriteElementString("vICMSDeson", ICMS40.vICMSDeson);
                                    writer.WriteElementString("motDesICMS", ICMS40.motDesICMS);
                                    writer.WriteElementString("indDeduzDeson", "1");
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS51Row ICMS51 in ICMS.GetICMS51Rows())
                            {
                                writer.WriteStartElement("ICMS51");
                                writer.WriteElementString("orig", ICMS51.orig);
                                writer.WriteElementString("CST", ICMS51.CST);
                                // In ICMS51 every field after CST is optional. modBC is tested for
                                // blank and each amount for being positive, so an ICMS51 may hold
                                // only orig and CST.
                                if (!string.IsNullOrWhiteSpace(ICMS51.modBC)) { writer.WriteElementString("modBC", ICMS51.modBC); }
                                // Example: pRedBC "0" with vBC "100.00" writes vBC but not pRedBC.
                                // Each test is separate, so any of these fields can be missing
                                // independently.
                                if (Convert.ToDecimal(ICMS51.pRedBC) > 0.0M) { writer.WriteElementString("pRedBC", ICMS51.pRedBC); }
                                if (Convert.ToDecimal(ICMS51.vBC) > 0.0M) { writer.WriteElementString("vBC", ICMS51.vBC); }
                                if (Convert.ToDecimal(ICMS51.pICMS) > 0.0M) { writer.WriteElementString("pICMS", ICMS51.pICMS); }
                                if (Convert.ToDecimal(ICMS51.vICMS) > 0.0M) { writer.WriteElementString("vICMS", ICMS51.vICMS); }
                                if (Convert.ToDecimal(ICMS51.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCP", ICMS51.vBCFCP);
                                    writer.WriteElementString("pFCP", ICMS51.pFCP);
                                    writer.WriteElementString("vFCP", ICMS51.vFCP);
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS60Row ICMS60 in ICMS.GetICMS60Rows())
                            {
                                // In ICMS60 the four effective-value fields always follow the
                                // optional FCP-ST retained group, whether or not that group was
                                // written.
                                writer.WriteStartElement("ICMS60");
                                writer.WriteElementString("orig", ICMS60.orig);
                                writer.WriteElementString("CST", ICMS60.CST);
                                // The retained-ST and effective-ICMS fields are always written for
                                // ICMS60. Only the FCP-ST retained group is conditional, on
                                // pFCPSTRet.
                                writer.WriteElementString("vBCSTRet", ICMS60.vBCSTRet);
                                writer.WriteElementString("pST", ICMS60.pST);
                                writer.WriteElementString("vICMSSubstituto", ICMS60.vICMSSubstituto);
                                writer.WriteElementString("vICMSSTRet", ICMS60.vICMSSTRet);
                                if (Convert.ToDecimal(ICMS60.pFCPSTRet) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPSTRet", ICMS60.vBCFCPSTRet);
                                    writer.WriteElementString("pFCPSTRet", ICMS60.pFCPSTRet);
                                    writer.WriteElementString("vFCPSTRet", ICMS60.vFCPSTRet);
                                }
                                writer.WriteElementString("pRedBCEfet", ICMS60.pRedBCEfet);
                                writer.WriteElementString("vBCEfet", ICMS60.vBCEfet);
                                writer.WriteElementString("pICMSEfet", ICMS60.pICMSEfet);
                                writer.WriteElementString("vICMSEfet", ICMS60.vICMSEfet);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS70Row ICMS70 in ICMS.GetICMS70Rows())
                            {
                                writer.WriteStartElement("ICMS70");
                                writer.WriteElementString("orig", ICMS70.orig);
                                writer.WriteElementString("CST", ICMS70.CST);
                                // ICMS70 writes the ICMS20 own-ICMS fields, including an
                                // unconditional pRedBC, followed by the same ST fields as ICMS10.
                                writer.WriteElementString("modBC", ICMS70.modBC);
                                writer.WriteElementString("pRedBC", ICMS70.pRedBC);
                                writer.WriteElementString("vBC", ICMS70.vBC);
                                writer.WriteElementString("pICMS", ICMS70.pICMS);
                                writer.WriteElementString("vICMS", ICMS70.vICMS);
                                if (Convert.ToDecimal(ICMS70.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCP", ICMS70.vBCFCP);
                                    writer.WriteElementString("pFCP", ICMS70.pFCP);
                                    writer.WriteElementString("vFCP", ICMS70.vFCP);
                                }
                                writer.WriteElementString("modBCST", ICMS70.modBCST);
                                // 0.00M and 0.0M are equal decimals, because decimal comparison
                                // ignores scale. This test therefore behaves exactly like the 0.0M
                                // tests elsewhere.
                                if (Convert.ToDecimal(ICMS70.pMVAST) > 0.00M)
                                {
                                    writer.WriteElementString("pMVAST", ICMS70.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMS70.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMS70.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMS70.vBCST);
                                writer.WriteElementString("pICMSST", ICMS70.pICMSST);
                                writer.WriteElementString("vICMSST", ICMS70.vICMSST);
                                if (Convert.ToDecimal(ICMS70.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMS70.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMS70.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMS70.vFCPST);
                                }
                                if (Convert.ToDecimal(ICMS70.vICMSDeson) > 0.0M)
                                {
                                    writer.WriteElementString("vICMSDeson", ICMS70.vICMSDeson);
                                    writer.WriteElementString("motDesICMS", ICMS70.motDesICMS);
                                    writer.WriteElementString("indDeduzDeson", "1");
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS90Row ICMS90 in ICMS.GetICMS90Rows())
                            {
                                writer.WriteStartElement("ICMS90");
                                writer.WriteElementString("orig", ICMS90.orig);
                                writer.WriteElementString("CST", ICMS90.CST);
                                // The own-ICMS group of ICMS90 appears when either vBC or vICMS is
                                // positive. pRedBC is written only when it is also positive.
                                if (Convert.ToDecimal(ICMS90.vBC) > 0.0M || Convert.ToDecimal(ICMS90.vICMS) > 0.0M)
                                {
                                    // Example: vBC "0.00" and vICMS "5.00" pass the gate, so
                                    // modBC, vBC "0.00", pICMS and vICMS are all written. With
                                    // both zero, none of the four appear.
                                    writer.WriteElementString("modBC", ICMS90.modBC);
                                    writer.WriteElementString("vBC", ICMS90.vBC);
                                    if (Convert.ToDecimal(ICMS90.pRedBC) > 0.0M)
                                    {
                                        writer.WriteElementString("pRedBC", ICMS90.pRedBC);
                                    }
                                    writer.WriteElementString("pICMS", ICMS90.pICMS);
                                    writer.WriteElementString("vICMS", ICMS90.vICMS);
                                }

                                if (Convert.ToDecimal(ICMS90.pFCP) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCP", ICMS90.vBCFCP);
                                    writer.WriteElementString("pFCP", ICMS90.pFCP);
                                    writer.WriteElementString("vFCP", ICMS90.vFCP);
                                }

                                // The ST group of ICMS90 is keyed on vBCST alone. A positive
                                // vICMSST with a zero base leaves the whole group out.
                                if (Convert.ToDecimal(ICMS90.vBCST) > 0.0M)
                                {
                                    // Once the vBCST gate passes, modBCST, vBCST, pICMSST and
                                    // vICMSST are written unconditionally.
                                    writer.WriteElementString("modBCST", ICMS90.modBCST);
                                    if (Convert.ToDecimal(ICMS90.pMVAST) > 0.0M)
                                    {
                                        writer.WriteElementString("pMVAST", ICMS90.pMVAST);
                                    }
                                    if (Convert.ToDecimal(ICMS90.pRedBCST) > 0.0M)
                                    {
                                        writer.WriteElementString("pRedBCST", ICMS90.pRedBCST);
                                    }
                                    writer.WriteElementString("vBCST", ICMS90.vBCST);
                                    writer.WriteElementString("pICMSST", ICMS90.pICMSST);
                                    writer.WriteElementString("vICMSST", ICMS90.vICMSST);
                                }
                                // In ICMS90 the FCP-ST group is tested on its own, outside the
                                // vBCST check, so it can appear without the ST base fields.
                                if (Convert.ToDecimal(ICMS90.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMS90.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMS90.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMS90.vFCPST);
                                }
                                if (Convert.ToDecimal(ICMS90.vICMSDeson) > 0.0M)
                                {
                                    writer.WriteElementString("vICMSDeson", ICMS90.vICMSDeson);
                                    writer.WriteElementString("motDesICMS", ICMS90.motDesICMS);
                                    writer.WriteElementString("indDeduzDeson", "1");
                                }

                                writer.WriteEndElement();
                            }


                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN101Row ICMSSN101 in ICMS.GetICMSSN101Rows())
                            {
                                // The ICMSSN variants are written after all the ICMS variants
                                // inside the same ICMS element. They carry CSOSN where the others
                                // carry CST.
                                writer.WriteStartElement("ICMSSN101");
                                writer.WriteElementString("orig", ICMSSN101.orig);
                                writer.WriteElementString("CSOSN", ICMSSN101.CSOSN);
                                // ICMSSN101 writes the credit rate and credit value
                                // unconditionally after CSOSN.
                                writer.WriteElementString("pCredSN", ICMSSN101.pCredSN);
                                writer.WriteElementString("vCredICMSSN", ICMSSN101.vCredICMSSN);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN102Row ICMSSN102 in ICMS.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only orig and CSOSN. No other field of the row
                                // is read.
                                writer.WriteStartElement("ICMSSN102");
                                writer.WriteElementString("orig", ICMSSN102.orig);
                                writer.WriteElementString("CSOSN", ICMSSN102.CSOSN);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN201Row ICMSSN201 in ICMS.GetICMSSN201Rows())
                            {
                                writer.WriteStartElement("ICMSSN201");
                                writer.WriteElementString("orig", ICMSSN201.orig);
                                writer.WriteElementString("CSOSN", ICMSSN201.CSOSN);
                                // ICMSSN201 follows the ICMS30 ST layout and then adds the credit
                                // pair at the end.
                                writer.WriteElementString("modBCST", ICMSSN201.modBCST);
                                if (Convert.ToDecimal(ICMSSN201.pMVAST) > 0.0M)
                                {
                                    writer.WriteElementString("pMVAST", ICMSSN201.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMSSN201.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMSSN201.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMSSN201.vBCST);
                                writer.WriteElementString("pICMSST", ICMSSN201.pICMSST);
                                writer.WriteElementString("vICMSST", ICMSSN201.vICMSST);
                                if (Convert.ToDecimal(ICMSSN201.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMSSN201.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMSSN201.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMSSN201.vFCPST);
                                }
                                // pCredSN and vCredICMSSN are always written for ICMSSN201.
                                // ICMSSN900 writes them only when both are positive.
                                writer.WriteElementString("pCredSN", ICMSSN201.pCredSN);
                                writer.WriteElementString("vCredICMSSN", ICMSSN201.vCredICMSSN);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN202Row ICMSSN202 in ICMS.GetICMSSN202Rows())
                            {
                                // ICMSSN202 uses the ICMSSN201 layout without the credit pair.
                                writer.WriteStartElement("ICMSSN202");
                                writer.WriteElementString("orig", ICMSSN202.orig);
                                writer.WriteElementString("CSOSN", ICMSSN202.CSOSN);
                                writer.WriteElementString("modBCST", ICMSSN202.modBCST);
                                if (Convert.ToDecimal(ICMSSN202.pMVAST) > 0.0M)
                                {
                                    writer.WriteElementString("pMVAST", ICMSSN202.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMSSN202.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMSSN202.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMSSN202.vBCST);
                                writer.WriteElementString("pICMSST", ICMSSN202.pICMSST);
                                writer.WriteElementString("vICMSST", ICMSSN202.vICMSST);
                                if (Convert.ToDecimal(ICMSSN202.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMSSN202.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMSSN202.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMSSN202.vFCPST);
                                }
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN500Row ICMSSN500 in ICMS.GetICMSSN500Rows())
                            {
                                // ICMSSN500 has no own-ICMS or ST-base fields. After CSOSN it goes
                                // straight to the retained values.
                                writer.WriteStartElement("ICMSSN500");
                                writer.WriteElementString("orig", ICMSSN500.orig);
                                writer.WriteElementString("CSOSN", ICMSSN500.CSOSN);
                                // The retained-ST and effective fields are always written for
                                // ICMSSN500, mirroring ICMS60.
                                writer.WriteElementString("vBCSTRet", ICMSSN500.vBCSTRet);
                                writer.WriteElementString("pST", ICMSSN500.pST);
                                writer.WriteElementString("vICMSSubstituto", ICMSSN500.vICMSSubstituto);
                                writer.WriteElementString("vICMSSTRet", ICMSSN500.vICMSSTRet);
                                if (Convert.ToDecimal(ICMSSN500.pFCPSTRet) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPSTRet", ICMSSN500.vBCFCPSTRet);
                                    writer.WriteElementString("pFCPSTRet", ICMSSN500.pFCPSTRet);
                                    writer.WriteElementString("vFCPSTRet", ICMSSN500.vFCPSTRet);
                                }
                                writer.WriteElementString("pRedBCEfet", ICMSSN500.pRedBCEfet);
                                writer.WriteElementString("vBCEfet", ICMSSN500.vBCEfet);
                                writer.WriteElementString("pICMSEfet", ICMSSN500.pICMSEfet);
                                writer.WriteElementString("vICMSEfet", ICMSSN500.vICMSEfet);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN900Row ICMSSN900 in ICMS.GetICMSSN900Rows())
                            {
                                writer.WriteStartElement("ICMSSN900");
                                writer.WriteElementString("orig", ICMSSN900.orig);
                                writer.WriteElementString("CSOSN", ICMSSN900.CSOSN);
                                // ICMSSN900 always writes the own-ICMS and ST base fields. Only
                                // the reduction, MVA, FCP-ST and credit pairs are conditional.
                                writer.WriteElementString("modBC", ICMSSN900.modBC);
                                writer.WriteElementString("vBC", ICMSSN900.vBC);
                                if (Convert.ToDecimal(ICMSSN900.pRedBC) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBC", ICMSSN900.pRedBC);
                                }
                                writer.WriteElementString("pICMS", ICMSSN900.pICMS);
                                writer.WriteElementString("vICMS", ICMSSN900.vICMS);
                                writer.WriteElementString("modBCST", ICMSSN900.modBCST);
                                if (Convert.ToDecimal(ICMSSN900.pMVAST) > 0.0M)
                                {
                                    writer.WriteElementString("pMVAST", ICMSSN900.pMVAST);
                                }
                                if (Convert.ToDecimal(ICMSSN900.pRedBCST) > 0.0M)
                                {
                                    writer.WriteElementString("pRedBCST", ICMSSN900.pRedBCST);
                                }
                                writer.WriteElementString("vBCST", ICMSSN900.vBCST);
                                writer.WriteElementString("pICMSST", ICMSSN900.pICMSST);
                                writer.WriteElementString("vICMSST", ICMSSN900.vICMSST);
                                if (Convert.ToDecimal(ICMSSN900.pFCPST) > 0.0M)
                                {
                                    writer.WriteElementString("vBCFCPST", ICMSSN900.vBCFCPST);
                                    writer.WriteElementString("pFCPST", ICMSSN900.pFCPST);
                                    writer.WriteElementString("vFCPST", ICMSSN900.vFCPST);
                                }
                                // Both pCredSN and vCredICMSSN must be positive. When either is
                                // zero, the credit pair is left out entirely.
                                if (Convert.ToDecimal(ICMSSN900.pCredSN) > 0.0M && Convert.ToDecimal(ICMSSN900.vCredICMSSN) > 0.00M)
                                {
                                    writer.WriteElementString("pCredSN", ICMSSN900.pCredSN);
                                    writer.WriteElementString("vCredICMSSN", ICMSSN900.vCredICMSSN);
                                }
                                writer.WriteEndElement();
                            }
                            // Closes ICMS after every variant loop, so all variant elements for
                            // this row end up inside this one element.
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ IPI ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPIRow IPI in imposto.GetIPIRows())
                        {
                            // IPI elements follow ICMS inside imposto. CNPJProd, cSelo and qSelo
                            // are optional and precede the unconditional cEnq.
                            writer.WriteStartElement("IPI");
                            if (!string.IsNullOrWhiteSpace(IPI.CNPJProd))
                            {
                                writer.WriteElementString("CNPJProd", IPI.CNPJProd);
                            }
                            if (!string.IsNullOrWhiteSpace(IPI.cSelo))
                            {
                                writer.WriteElementString("cSelo", IPI.cSelo);
                            }
                            // qSelo is written only when positive, while cEnq is always written.
                            if (Convert.ToDecimal(IPI.qSelo) > 0.0M)
                            {
                                writer.WriteElementString("qSelo", IPI.qSelo);
                            }
                            writer.WriteElementString("cEnq", IPI.cEnq);

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPITribRow IPITrib in IPI.GetIPITribRows())
                            {
                                // Each IPITrib row writes CST first, then one of the two
                                // calculation forms, then vIPI.
                                writer.WriteStartElement("IPITrib");
                                writer.WriteElementString("CST", IPITrib.CST);
                                // A positive qUnid selects the per-unit form (qUnid, vUnid).
                                // Otherwise the percentage form (vBC, pIPI) is written. The two
                                // forms never appear together, and vIPI always follows whichever
                                // one was chosen.
                                if (Convert.ToDecimal(IPITrib.qUnid) > 0.0M)
                                {
                                    // Example: qUnid "10.0000" writes qUnid and vUnid and skips
                                    // vBC and pIPI even when they hold values. qUnid "0" writes
                                    // vBC and pIPI instead.
                                    writer.WriteElementString("qUnid", IPITrib.qUnid);
                                    writer.WriteElementString("vUnid", IPITrib.vUnid);
                                }
                                else
                                {
                                    writer.WriteElementString("vBC", IPITrib.vBC);
                                    writer.WriteElementString("pIPI", IPITrib.pIPI);
                                }

                                writer.WriteElementString("vIPI", IPITrib.vIPI);
                                writer.WriteEndElement();
                            }

                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPINTRow IPINT in IPI.GetIPINTRows())
                            {
                                // IPINT elements, if any, follow every IPITrib inside the same IPI
                                // element and carry only CST.
                                writer.WriteStartElement("IPINT");
                                writer.WriteElementString("CST", IPINT.CST);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ II ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IIRow II in imposto.GetIIRows())
                        {
                            // II writes its four amounts unconditionally, with no positive test,
                            // so zero values appear exactly as stored.
                            writer.WriteStartElement("II");
                            writer.WriteElementString("vBC", II.vBC);
                            writer.WriteElementString("vDespAdu", II.vDespAdu);
                            writer.WriteElementString("vII", II.vII);
                            writer.WriteElementString("vIOF", II.vIOF);
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ ISSQN ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ISSQNRow ISSQN in imposto.GetISSQNRows())
                        {
                            // ISSQN's first five fields are always written. The optional deduction
                            // amounts follow cListServ.
                            writer.WriteStartElement("ISSQN");
                            writer.WriteElementString("vBC", ISSQN.vBC);
                            writer.WriteElementString("vAliq", ISSQN.vAliq);
                            writer.WriteElementString("vISSQN", ISSQN.vISSQN);
                            writer.WriteElementString("cMunFG", ISSQN.cMunFG);
                            writer.WriteElementString("cListServ", ISSQN.cListServ);

                            // The four ISSQN amounts are each written only when positive. indISS
                            // and indIncentivo are always written.
                            if (Convert.ToDecimal(ISSQN.vDeducao) > 0.0M)
                            {
                                writer.WriteElementString("vDeducao", ISSQN.vDeducao);
                            }
                            if (Convert.ToDecimal(ISSQN.vOutro) > 0.0M)
                            {
                                writer.WriteElementString("vOutro", ISSQN.vOutro);
                            }
                            if (Convert.ToDecimal(ISSQN.vDescIncond) > 0.0M)
                            {
                                writer.WriteElementString("vDescIncond", ISSQN.vDescIncond);
                            }
                            if (Convert.ToDecimal(ISSQN.vISSRet) > 0.0M)
                            {
                                writer.WriteElementString("vISSRet", ISSQN.vISSRet);
                            }

                            writer.WriteElementString("indISS", ISSQN.indISS);
                            // cServico, cMun, cPais and nProcesso follow indISS, each only when
                            // non-blank and in that order, before indIncentivo.
                            if (!string.IsNullOrWhiteSpace(ISSQN.cServico))
                            {
                                writer.WriteElementString("cServico", ISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(ISSQN.cMun))
                            {
                                writer.WriteElementString("cMun", ISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(ISSQN.cPais))
                            {
                                writer.WriteElementString("cPais", ISSQN.cPais);
                            }
                            if (!string.IsNullOrWhiteSpace(ISSQN.nProcesso))
                            {
                                writer.WriteElementString("nProcesso", ISSQN.nProcesso);
                            }
                            writer.WriteElementString("indIncentivo", ISSQN.indIncentivo);

                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ PIS ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISRow PIS in imposto.GetPISRows())
                        {
                            // PIS follows ISSQN with one element per row. Its content depends on
                            // which of the four variant tables have rows.
                            writer.WriteStartElement("PIS");

                            #region [ PISAliq ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISAliqRow PISAliq in PIS.GetPISAliqRows())
                            {
                                writer.WriteStartElement("PISAliq");
                                // PISAliq writes CST, base, rate and value unconditionally.
                                writer.WriteElementString("CST", PISAliq.CST);
                                writer.WriteElementString("vBC", PISAliq.vBC);
                                writer.WriteElementString("pPIS", PISAliq.pPIS);
                                writer.WriteElementString("vPIS", PISAliq.vPIS);
                                writer.WriteEndElement();
                            }
                            #endregion

                            #region [ PISQtde ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISQtdeRow PISQtde in PIS.GetPISQtdeRows())
                            {
                                writer.WriteStartElement("PISQtde");
                                // PISQtde writes the quantity base and per-unit rate where PISAliq
                                // has vBC and pPIS. All four fields are unconditional.
                                writer.WriteElementString("CST", PISQtde.CST);
                                writer.WriteElementString("qBCProd", PISQtde.qBCProd);
                                writer.WriteElementString("vAliqProd", PISQtde.vAliqProd);
                                writer.WriteElementString("vPIS", PISQtde.vPIS);
                                writer.WriteEndElement();
                            }
                            #endregion

                            #region [ PISNT ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISNTRow PISNT in PIS.GetPISNTRows())
                            {
                                writer.WriteStartElement("PISNT");
                                // PISNT carries only CST.
                                writer.WriteElementString("CST", PISNT.CST);
                                writer.WriteEndElement();
                            }
                            #endregion

                            #region [ PISOutr ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISOutrRow PISOutr in PIS.GetPISOutrRows())
                            {
                                writer.WriteStartElement("PISOutr");
                                writer.WriteElementString("CST", PISOutr.CST);
                                // A positive qBCProd selects the quantity form. Otherwise the
                                // base-and-rate form is written, and vPIS always closes the
                                // element.
                                if (Convert.ToDecimal(PISOutr.qBCProd) > 0.0M)
                                {
                                    writer.WriteElementString("qBCProd", PISOutr.qBCProd);
                                    writer.WriteElementString("vAliqProd", PISOutr.vAliqProd);
                                }
                                else
                                {
                                    // Example: qBCProd "0" with vBC "100.00" and pPIS "1.65"
                                    // writes vBC and pPIS. qBCProd "5" writes qBCProd and
                                    // vAliqProd and drops vBC and pPIS.
                                    writer.WriteElementString("vBC", PISOutr.vBC);
                                    writer.WriteElementString("pPIS", PISOutr.pPIS);
                                }
                                writer.WriteElementString("vPIS", PISOutr.vPIS);
                                writer.WriteEndElement();
                            }
                            #endregion

                            // Closes PIS after all four variant loops, so PISST, written next, is
                            // a sibling inside imposto.
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ PISST ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISSTRow PISST in imposto.GetPISSTRows())
                        {
                            writer.WriteStartElement("PISST");
                            // Each PISST field is written independently when positive, so both
                            // forms, or neither, may appear. vPIS is always written.
                            if (Convert.ToDecimal(PISST.vBC) > 0.0M)
                            {
                                // Example: vBC "100.00", pPIS "0.65", qBCProd "0" and vAliqProd
                                // "0" write vBC, pPIS and vPIS. With all four zero, only vPIS is
                                // written.
                                writer.WriteElementString("vBC", PISST.vBC);
                            }
                            if (Convert.ToDecimal(PISST.pPIS) > 0.0M)
                            {
                                writer.WriteElementString("pPIS", PISST.pPIS);
                            }
                            if (Convert.ToDecimal(PISST.qBCProd) > 0.0M)
                            {
                                writer.WriteElementString("qBCProd", PISST.qBCProd);
                            }
                            if (Convert.ToDecimal(PISST.vAliqProd) > 0.0M)
                            {
                                writer.WriteElementString("vAliqProd", PISST.vAliqProd);
                            }
                            writer.WriteElementString("vPIS", PISST.vPIS);

                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ COFINS ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSRow COFINS in imposto.GetCOFINSRows())
                        {
                            // COFINS follows PISST, and its four variant loops run in the order
                            // Aliq, Qtde, NT, Outr, as in PIS.
                            writer.WriteStartElement("COFINS");
                            #region [ COFINSAliq ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSAliqRow COFINSAliq in COFINS.GetCOFINSAliqRows())
                            {
                                writer.WriteStartElement("COFINSAliq");
                                writer.WriteElementString("CST", COFINSAliq.CST);
                                writer.WriteElementString("vBC", COFINSAliq.vBC);
                                writer.WriteElementString("pCOFINS", COFINSAliq.pCOFINS);
                                writer.WriteElementString("vCOFINS", COFINSAliq.vCOFINS);
                                writer.WriteEndElement();
                            }
                            #endregion
                            #region [ COFINSQtde ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSQtdeRow COFINSQtde in COFINS.GetCOFINSQtdeRows())
                            {
                                writer.WriteStartElement("COFINSQtde");
                                writer.WriteElementString("CST", COFINSQtde.CST);
                                writer.WriteElementString("qBCProd", COFINSQtde.qBCProd);
                                writer.WriteElementString("vAliqProd", COFINSQtde.vAliqProd);
                                writer.WriteElementString("vCOFINS", COFINSQtde.vCOFINS);
                                writer.WriteEndElement();
                            }
                            #endregion
                            #region [ COFINSNT ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSNTRow COFINSNT in COFINS.GetCOFINSNTRows())
                            {
                                writer.WriteStartElement("COFINSNT");
                                writer.WriteElementString("CST", COFINSNT.CST);
                                writer.WriteEndElement();
                            }
                            #endregion
                            #region [ COFINSOutr ]
                            foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSOutrRow COFINSOutr in COFINS.GetCOFINSOutrRows())
                            {
                                writer.WriteStartElement("COFINSOutr");
                                writer.WriteElementString("CST", COFINSOutr.CST);
                                // COFINSOutr applies the same rule as PISOutr: a positive qBCProd
                                // chooses the quantity form, otherwise vBC and pCOFINS are
                                // written.
                                if (Convert.ToDecimal(COFINSOutr.qBCProd) > 0.0M)
                                {
                                    writer.WriteElementString("qBCProd", COFINSOutr.qBCProd);
                                    writer.WriteElementString("vAliqProd", COFINSOutr.vAliqProd);
                                }
                                else
                                {
                                    writer.WriteElementString("vBC", COFINSOutr.vBC);
                                    writer.WriteElementString("pCOFINS", COFINSOutr.pCOFINS);
                                }
                                writer.WriteElementString("vCOFINS", COFINSOutr.vCOFINS);
                                writer.WriteEndElement();
                            }
                            #endregion
                            // Closes COFINS, so COFINSST is written next as a sibling inside
                            // imposto.
                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ COFINSST ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSSTRow COFINSST in imposto.GetCOFINSSTRows())
                        {
                            writer.WriteStartElement("COFINSST");
                            // Each COFINSST field is written independently when positive, and
                            // vCOFINS is always written, mirroring PISST.
                            if (Convert.ToDecimal(COFINSST.vBC) > 0.0M)
                            {
                                writer.WriteElementString("vBC", COFINSST.vBC);
                            }
                            if (Convert.ToDecimal(COFINSST.pCOFINS) > 0.0M)
                            {
                                writer.WriteElementString("pCOFINS", COFINSST.pCOFINS);
                            }
                            if (Convert.ToDecimal(COFINSST.qBCProd) > 0.0M)
                            {
                                writer.WriteElementString("qBCProd", COFINSST.qBCProd);
                            }
                            if (Convert.ToDecimal(COFINSST.vAliqProd) > 0.0M)
                            {
                                writer.WriteElementString("vAliqProd", COFINSST.vAliqProd);
                            }
                            writer.WriteElementString("vCOFINS", COFINSST.vCOFINS);

                            writer.WriteEndElement();
                        }
                        #endregion

                        #region [ ICMSUFDest ]

                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSUFDestRow ICMSUFDest in imposto.GetICMSUFDestRows())
                        {
                            // ICMSUFDest is the last tax group inside imposto.
                            writer.WriteStartElement("ICMSUFDest");
                            // vBCUFDest, the three rates and the two shared values are always
                            // written. The FCP base, rate and value are each written only when
                            // positive.
                            writer.WriteElementString("vBCUFDest", ICMSUFDest.vBCUFDest);
                            // Example: vBCFCPUFDest "0.00" with pFCPUFDest "2.00" writes only
                            // pFCPUFDest. Unlike the FCP groups inside ICMS, each FCP field here
                            // is tested on its own.
                            if (Convert.ToDecimal(ICMSUFDest.vBCFCPUFDest) > 0.0M) writer.WriteElementString("vBCFCPUFDest", ICMSUFDest.vBCFCPUFDest);
                            if (Convert.ToDecimal(ICMSUFDest.pFCPUFDest) > 0.0M) writer.WriteElementString("pFCPUFDest", ICMSUFDest.pFCPUFDest);
                            writer.WriteElementString("pICMSUFDest", ICMSUFDest.pICMSUFDest);
                            writer.WriteElementString("pICMSInter", ICMSUFDest.pICMSInter);
                            writer.WriteElementString("pICMSInterPart", ICMSUFDest.pICMSInterPart);
                            if (Convert.ToDecimal(ICMSUFDest.vFCPUFDest) > 0.0M) writer.WriteElementString("vFCPUFDest", ICMSUFDest.vFCPUFDest);
                            writer.WriteElementString("vICMSUFDest", ICMSUFDest.vICMSUFDest);
                            writer.WriteElementString("vICMSUFRemet", ICMSUFDest.vICMSUFRemet);
                            writer.WriteEndElement();
                        }
                        #endregion

                        // Closes imposto after ICMSUFDest. impostoDevol and infAdProd then follow
                        // as siblings inside det.
                        writer.WriteEndElement();
                    }
                    #endregion

                    #region [ impostoDevol ]

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.impostoDevolRow impostoDevol in det.GetimpostoDevolRows())
                    {
                        // impostoDevol is optional per item, one element per row.
                        writer.WriteStartElement("impostoDevol");
                        // impostoDevol nests its own IPI element holding only vIPIDevol. This IPI
                        // is separate from the IPI inside imposto.
                        writer.WriteElementString("pDevol", impostoDevol.pDevol);
                        writer.WriteStartElement("IPI");
                        writer.WriteElementString("vIPIDevol", impostoDevol.vIPIDevol);
                        // The first WriteEndElement closes the inner IPI and the second closes
                        // impostoDevol. Their order gives the nesting impostoDevol, then IPI, then
                        // vIPIDevol.
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }

                    // infAdProd is written last in det, after imposto and impostoDevol.
                    if (!string.IsNullOrWhiteSpace(det.infAdProd))
                    {
                        writer.WriteElementString("infAdProd", det.infAdProd);
                    }

                    // Closes det. All items are written before total, and their order in the file
                    // follows the order returned by GetdetRows.
                    writer.WriteEndElement();
                    #endregion
                }
                #endregion

                #region [ total ]

                // total is always written. It reads GettotalRows()[0] for each group, so an infNFe
                // with no total row throws here.
                writer.WriteStartElement("total");
                #region [ ICMSTot ]

                // Only the first total row's ICMSTot rows are used, and each one writes a full
                // ICMSTot element.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSTotRow ICMSTot in objinfNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    writer.WriteStartElement("ICMSTot");
                    // The totals are copied as stored. The method does not recompute them from the
                    // det rows.
                    writer.WriteElementString("vBC", ICMSTot.vBC);
                    writer.WriteElementString("vICMS", ICMSTot.vICMS);
                    // vICMSDeson is always written in ICMSTot, even when zero.
                    writer.WriteElementString("vICMSDeson", ICMSTot.vICMSDeson);

                    // vFCPUFDest, vICMSUFDest and vICMSUFRemet are written together when either
                    // vICMSUFDest or vICMSUFRemet is positive. vFCPUFDest alone does not trigger
                    // them.
                    if (Convert.ToDecimal(ICMSTot.vICMSUFDest) > 0.0M || Convert.ToDecimal(ICMSTot.vICMSUFRemet) > 0.0M)
                    {
                        // Example: vICMSUFDest "0.00" and vICMSUFRemet "3.00" write all three
                        // fields, including a vFCPUFDest of "0.00".
                        writer.WriteElementString("vFCPUFDest", ICMSTot.vFCPUFDest);
                        writer.WriteElementString("vICMSUFDest", ICMSTot.vICMSUFDest);
                        writer.WriteElementString("vICMSUFRemet", ICMSTot.vICMSUFRemet);
                    }

                    // From vFCP to vNF every total is written unconditionally, so zero totals
                    // appear as their stored text, for example "0.00".
                    writer.WriteElementString("vFCP", ICMSTot.vFCP);
                    writer.WriteElementString("vBCST", ICMSTot.vBCST);
                    writer.WriteElementString("vST", ICMSTot.vST);
                    writer.WriteElementString("vFCPST", ICMSTot.vFCPST);
                    writer.WriteElementString("vFCPSTRet", ICMSTot.vFCPSTRet);
                    writer.WriteElementString("vProd", ICMSTot.vProd);
                    writer.WriteElementString("vFrete", ICMSTot.vFrete);
                    writer.WriteElementString("vSeg", ICMSTot.vSeg);
                    writer.WriteElementString("vDesc", ICMSTot.vDesc);
                    writer.WriteElementString("vII", ICMSTot.vII);
                    writer.WriteElementString("vIPI", ICMSTot.vIPI);
                    writer.WriteElementString("vIPIDevol", ICMSTot.vIPIDevol);
                    writer.WriteElementString("vPIS", ICMSTot.vPIS);
                    writer.WriteElementString("vCOFINS", ICMSTot.vCOFINS);
                    writer.WriteElementString("vOutro", ICMSTot.vOutro);
                    writer.WriteElementString("vNF", ICMSTot.vNF);
                    // vTotTrib is the only optional field in ICMSTot. It is written only when
                    // positive.
                    if (Convert.ToDecimal(ICMSTot.vTotTrib) > 0.0M)
                    {
                        writer.WriteElementString("vTotTrib", ICMSTot.vTotTrib);
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ ISSQNTot ]

                // ISSQNtot follows ICMSTot inside total. A total row without ISSQNtot rows writes
                // none.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ISSQNtotRow ISSQNtot in objinfNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    writer.WriteStartElement("ISSQNtot");
                    if (Convert.ToDecimal(ISSQNtot.vServ) > 0.0M)
                    {
                        writer.WriteElementString("vServ", ISSQNtot.vServ);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vBC) > 0.0M)
                    {
                        writer.WriteElementString("vBC", ISSQNtot.vBC);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vISS) > 0.0M)
                    {
                        writer.WriteElementString("vISS", ISSQNtot.vISS);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vPIS) > 0.0M)
                    {
                        writer.WriteElementString("vPIS", ISSQNtot.vPIS);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vCOFINS) > 0.0M)
                    {
                        writer.WriteElementString("vCOFINS", ISSQNtot.vCOFINS);
                    }

                    // dCompet is always written. Every amount in ISSQNtot is written only when
                    // positive.
                    writer.WriteElementString("dCompet", ISSQNtot.dCompet);
                    if (Convert.ToDecimal(ISSQNtot.vDeducao) > 0.0M)
                    {
                        writer.WriteElementString("vDeducao", ISSQNtot.vDeducao);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vOutro) > 0.0M)
                    {
                        writer.WriteElementString("vOutro", ISSQNtot.vOutro);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vDescIncond) > 0.0M)
                    {
                        writer.WriteElementString("vDescIncond", ISSQNtot.vDescIncond);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vDescCond) > 0.0M)
                    {
                        writer.WriteElementString("vDescCond", ISSQNtot.vDescCond);
                    }
                    if (Convert.ToDecimal(ISSQNtot.vISSRet) > 0.0M)
                    {
                        writer.WriteElementString("vISSRet", ISSQNtot.vISSRet);
                    }
                    // cRegTrib is the last child of ISSQNtot and is skipped when blank.
                    if (!string.IsNullOrWhiteSpace(ISSQNtot.cRegTrib))
                    {
                        writer.WriteElementString("cRegTrib", ISSQNtot.cRegTrib);
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ retTrib ]

                // retTrib follows ISSQNtot as the last group inside total.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.retTribRow retTrib in objinfNFe.GettotalRows()[0].GetretTribRows())
                {
                    writer.WriteStartElement("retTrib");
                    // Each retTrib amount is written only when positive, so a row with all zeros
                    // produces an empty retTrib element.
                    if (Convert.ToDecimal(retTrib.vRetPIS) > 0.0M)
                    {
                        writer.WriteElementString("vRetPIS", retTrib.vRetPIS);
                    }
                    if (Convert.ToDecimal(retTrib.vRetCOFINS) > 0.0M)
                    {
                        writer.WriteElementString("vRetCOFINS", retTrib.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(retTrib.vRetCSLL) > 0.0M)
                    {
                        writer.WriteElementString("vRetCSLL", retTrib.vRetCSLL);
                    }
                    if (Convert.ToDecimal(retTrib.vBCIRRF) > 0.0M)
                    {
                        writer.WriteElementString("vBCIRRF", retTrib.vBCIRRF);
                    }
                    if (Convert.ToDecimal(retTrib.vIRRF) > 0.0M)
                    {
                        writer.WriteElementString("vIRRF", retTrib.vIRRF);
                    }
                    if (Convert.ToDecimal(retTrib.vBCRetPrev) > 0.0M)
                    {
                        writer.WriteElementString("vBCRetPrev", retTrib.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(retTrib.vRetPrev) > 0.0M)
                    {
                        writer.WriteElementString("vRetPrev", retTrib.vRetPrev);
                    }

                    writer.WriteEndElement();
                }
                #endregion

                // Closes total. transp, cobr, pag and the remaining groups are siblings of total
                // inside infNFe.
                writer.WriteEndElement();
                #endregion

                #region [ transp ]

                // Each transp row writes one transp element whose modFrete comes from that row.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.transpRow transp in objinfNFe.GettranspRows())
                {
                    writer.WriteStartElement("transp");
                    writer.WriteElementString("modFrete", transp.modFrete);

                    // The transporta, retTransp, veicTransp, reboque and vol loops read the first
                    // transp row, not the current transp. With several transp rows, each one
                    // repeats the first row's children.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.transportaRow logtransporta in objinfNFe.GettranspRows()[0].GettransportaRows())
                    {
                        writer.WriteStartElement("transporta");

                        // CNPJ takes precedence over CPF. Every other transporta field is written
                        // only when non-blank.
                        if (!string.IsNullOrWhiteSpace(logtransporta.CNPJ))
                        {
                            writer.WriteElementString("CNPJ", logtransporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(logtransporta.CPF))
                        {
                            writer.WriteElementString("CPF", logtransporta.CPF);
                        }
                        if (!string.IsNullOrWhiteSpace(logtransporta.xNome))
                        {
                            writer.WriteElementString("xNome", logtransporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(logtransporta.IE))
                        {
                            writer.WriteElementString("IE", logtransporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(logtransporta.xEnder))
                        {
                            writer.WriteElementString("xEnder", logtransporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(logtransporta.xMun))
                        {
                            writer.WriteElementString("xMun", logtransporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(logtransporta.UF))
                        {
                            writer.WriteElementString("UF", logtransporta.UF);
                        }

                        writer.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.retTranspRow retTransp in objinfNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        writer.WriteStartElement("retTransp");
                        // Every retTransp value is optional: amounts have to be positive, and CFOP
                        // and cMunFG non-blank. An all-zero, all-blank row therefore gives an
                        // empty retTransp element.
                        if (Convert.ToDecimal(retTransp.vServ) > 0.0M)
                        {
                            writer.WriteElementString("vServ", retTransp.vServ);
                        }
                        if (Convert.ToDecimal(retTransp.vBCRet) > 0.0M)
                        {
                            writer.WriteElementString("vBCRet", retTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(retTransp.pICMSRet) > 0.0M)
                        {
                            writer.WriteElementString("pICMSRet", retTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(retTransp.vICMSRet) > 0.0M)
                        {
                            writer.WriteElementString("vICMSRet", retTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(retTransp.CFOP))
                        {
                            writer.WriteElementString("CFOP", retTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(retTransp.cMunFG))
                        {
                            writer.WriteElementString("cMunFG", retTransp.cMunFG);
                        }
                        writer.WriteEndElement();

                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.veicTranspRow veicTransp in objinfNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        // All veicTransp elements are written before any reboque element, one
                        // element per row.
                        writer.WriteStartElement("veicTransp");
                        // placa and UF are always written for a vehicle or trailer. RNTC is
                        // written only when non-blank.
                        writer.WriteElementString("placa", veicTransp.placa);
                        writer.WriteElementString("UF", veicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(veicTransp.RNTC))
                        {
                            writer.WriteElementString("RNTC", veicTransp.RNTC);
                        }
                        writer.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.reboqueRow reboque in objinfNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        writer.WriteStartElement("reboque");
                        // reboque writes the same three fields as veicTransp, with the same
                        // non-blank rule for RNTC.
                        writer.WriteElementString("placa", reboque.placa);
                        writer.WriteElementString("UF", reboque.UF);
                        if (!string.IsNullOrWhiteSpace(reboque.RNTC))
                        {
                            writer.WriteElementString("RNTC", reboque.RNTC);
                        }
                        writer.WriteEndElement();
                    }

                    // vagao and balsa sit between the trailers and the volumes. Each is written
                    // only when non-blank.
                    if (!string.IsNullOrWhiteSpace(transp.vagao))
                    {
                        // vagao and balsa are read from the current transp row, unlike the child
                        // loops around them, which read the first transp row.
                        writer.WriteElementString("vagao", transp.vagao);
                    }
                    if (!string.IsNullOrWhiteSpace(transp.balsa))
                    {
                        writer.WriteElementString("balsa", transp.balsa);
                    }
                    // vol elements come last in transp, one per vol row of the first transp row.
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.volRow vol in objinfNFe.GettranspRows()[0].GetvolRows())
                    {
                        writer.WriteStartElement("vol");
                        // Numeric volume fields are written when positive and text fields when
                        // non-blank. A vol can therefore end up holding only lacres, or nothing at
                        // all.
                        if (Convert.ToDecimal(vol.qVol) > 0.0M)
                        {
                            // Example: a qVol of "0" is skipped while an esp of "CAIXA" is
                            // written. pesoL and pesoB follow nVol under the same positive test.
                            writer.WriteElementString("qVol", vol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.esp))
                        {
                            writer.WriteElementString("esp", vol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.marca))
                        {
                            writer.WriteElementString("marca", vol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(vol.nVol))
                        {
                            writer.WriteElementString("nVol", vol.nVol);
                        }

                        if (Convert.ToDecimal(vol.pesoL) > 0.0M)
                        {
                            writer.WriteElementString("pesoL", vol.pesoL);
                        }
                        if (Convert.ToDecimal(vol.pesoB) > 0.0M)
                        {
                            writer.WriteElementString("pesoB", vol.pesoB);
                        }

                        // lacres follow the weights inside vol. Each seal row writes one element
                        // that holds only nLacre.
                        foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.lacresRow lacres in vol.GetlacresRows())
                        {
                            writer.WriteStartElement("lacres");
                            writer.WriteElementString("nLacre", lacres.nLacre);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    // Closes transp after its volumes, so cobr, written next, is a sibling inside
                    // infNFe.
                    writer.WriteEndElement();
                }
                #endregion

                #region [ cobr ]

                // cobr is optional. For each row, all fat elements are written first, then all dup
                // elements.
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.cobrRow cobr in objinfNFe.GetcobrRows())
                {
                    writer.WriteStartElement("cobr");
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.fatRow fat in cobr.GetfatRows())
                    {
                        // Example: vOrig "100.00", vDesc "0.00" and vLiq "100.00" write vOrig,
                        // then vDesc as "0.00", then vLiq.
                        writer.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(fat.nFat))
                        {
                            writer.WriteElementString("nFat", fat.nFat);
                        }
                        if (Convert.ToDecimal(fat.vOrig) > 0.0M)
                        {
                            writer.WriteElementString("vOrig", fat.vOrig);
                        }
                        // vDesc is always written in fat, even when zero. nFat, vOrig and vLiq are
                        // optional.
                        writer.WriteElementString("vDesc", fat.vDesc);
                        if (Convert.ToDecimal(fat.vLiq) > 0.0M)
                        {
                            writer.WriteElementString("vLiq", fat.vLiq);
                        }
                        writer.WriteEndElement();
                    }

                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.dupRow dup in cobr.GetdupRows())
                    {
                        writer.WriteStartElement("dup");
                        // dup writes nDup, dVenc and vDup unconditionally. dVenc is copied as
                        // stored text and not reformatted.
                        writer.WriteElementString("nDup", dup.nDup);
                        writer.WriteElementString("dVenc", dup.dVenc);
                        writer.WriteElementString("vDup", dup.vDup);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ pag ]

                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.pagRow pag in objinfNFe.GetpagRows())
                {
                    // pag follows cobr. Each row writes its detPag entries and then the optional
                    // vTroco.
                    writer.WriteStartElement("pag");
                    #region [ detPag ]
                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detPagRow detPag in pag.GetdetPagRows())
                    {
                        writer.WriteStartElement("detPag");
                        // indPag and xPag are optional. tPag and vPag are always written for each
                        // payment entry.
                        if (!string.IsNullOrWhiteSpace(detPag.indPag))
                            writer.WriteElementString("indPag", detPag.indPag);

                        writer.WriteElementString("tPag", detPag.tPag);

                        if (!string.IsNullOrWhiteSpace(detPag.xPag))
                            writer.WriteElementString("xPag", detPag.xPag);

                        // vPag is copied as stored and never parsed. No check here compares the
                        // sum of vPag with the note total.
                        writer.WriteElementString("vPag", detPag.vPag);
                        writer.WriteEndElement();
                    }
                    #endregion

                    // vTroco follows all detPag entries and is written only when positive.
                    if (Convert.ToDecimal(pag.vTroco) > 0.0M)
                        writer.WriteElementString("vTroco", pag.vTroco);

                    writer.WriteEndElement();
                }
                #endregion

                #region [ infAdic ]

                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infAdicRow infAdic in objinfNFe.GetinfAdicRows())
                {
                    // infAdic follows pag, one element per row.
                    writer.WriteStartElement("infAdic");
                    // infAdFisco and infCpl are each optional. The obsCont entries follow them.
                    if (!string.IsNullOrWhiteSpace(infAdic.infAdFisco))
                    {
                        writer.WriteElementString("infAdFisco", infAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(infAdic.infCpl))
                    {
                        writer.WriteElementString("infCpl", infAdic.infCpl);
                    }


                    foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.obsContRow obsCont in infAdic.GetobsContRows())
                    {
                        writer.WriteStartElement("obsCont");
                        // xCampo and xTexto are each written only when non-blank, so an obsCont
                        // element may be empty.
                        if (!string.IsNullOrWhiteSpace(obsCont.xCampo))
                        {
                            writer.WriteElementString("xCampo", obsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(obsCont.xTexto))
                        {
                            writer.WriteElementString("xTexto", obsCont.xTexto);
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ exporta ]

                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.exportaRow exporta in objinfNFe.GetexportaRows())
                {
                    // exporta follows infAdic, one element per row.
                    writer.WriteStartElement("exporta");
                    // UFSaidaPais and xLocExporta are always written. xLocDespacho is written only
                    // when non-blank.
                    writer.WriteElementString("UFSaidaPais", exporta.UFSaidaPais);
                    writer.WriteElementString("xLocExporta", exporta.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(exporta.xLocDespacho))
                    {
                        writer.WriteElementString("xLocDespacho", exporta.xLocDespacho);
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ compra ]

                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.compraRow compra in objinfNFe.GetcompraRows())
                {
                    // compra follows exporta, one element per row.
                    writer.WriteStartElement("compra");
                    // Every compra field is optional, so a compra element with all fields blank is
                    // written empty.
                    if (!string.IsNullOrWhiteSpace(compra.xNEmp))
                    {
                        writer.WriteElementString("xNEmp", compra.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(compra.xPed))
                    {
                        writer.WriteElementString("xPed", compra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(compra.xCont))
                    {
                        writer.WriteElementString("xCont", compra.xCont);
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region [ infRespTec ]
                foreach (CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infRespTecRow respTec in objinfNFe.GetinfRespTecRows())
                {
                    // infRespTec is the last group inside infNFe.
                    writer.WriteStartElement("infRespTec");
                    // CNPJ, xContato, email and fone are always written for the technical contact.
                    // idCSRT is written only when non-blank.
                    writer.WriteElementString("CNPJ", respTec.CNPJ);
                    writer.WriteElementString("xContato", respTec.xContato);
                    writer.WriteElementString("email", respTec.email);
                    writer.WriteElementString("fone", respTec.fone);
                    if (!string.IsNullOrWhiteSpace(respTec.idCSRT))
                    {
                        writer.WriteElementString("idCSRT", respTec.idCSRT);
                    }
                    writer.WriteEndElement();
                }
                #endregion
                // Closes infNFe after infRespTec. The next iteration opens a new infNFe as a
                // sibling under NFe.
                writer.WriteEndElement();
            }

            // WriteFullEndElement closes NFe with an explicit end tag. With no infNFe rows the
            // result is an empty NFe element with an end tag, never a self-closed one.
            writer.WriteFullEndElement();

            // Close flushes buffered output and releases the file. Until this line runs, the file
            // on disk may be incomplete.
            writer.Close();
            // Setting writer to null marks it as already closed. The finally block therefore does
            // not call Close a second time on the success path.
            writer = null;
            // true is returned only after the file has been closed. Any exception skips this line
            // and reaches the caller, because the try has no catch.
            return true;
            }
            finally
            {
                // writer is non-null here only when an exception left the method before the normal
                // Close. The file is then closed with whatever was written so far, and it is not
                // deleted.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
    }
}
