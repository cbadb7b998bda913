/*
 * Turns one typed NF-e DataSet into an XML file on disk by walking its rows with an XmlTextWriter
 * and writing each tag by hand. For every infNFe row it writes ide, emit, dest, retirada, entrega,
 * autXML, the det items with their prod and imposto groups, total, transp, cobr, pag, infAdic,
 * exporta and compra, in that fixed sequence. Each group is read from the typed child-row
 * accessors of its parent row. Optional tags are kept or dropped field by field: text by blank
 * checks, numeric text by Convert.ToDecimal above zero, and a few reads by swallowing their
 * exception. The writer is the only state the steps share, so every start tag needs its matching
 * end tag at the same depth.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Chilkat;
using CALTARIX;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Gerar o XML da NFe
        /// </summary>
        public bool Gerar_XML_v400_pl_009_V4_NT_2016_002_v1_50(
            ref pl_009_V4_NT_2016_002_v1_50.NewDataSet objNFe_Dataset,
            string sFile_Path)
        {
            // Writes one NF-e document to sFile_Path from the first row set of each table. Every
            // repeated group is emitted by walking the child rows of its parent row, so an empty
            // child table just drops that group. Several groups index [0] directly (ide, emit,
            // enderEmit, total), so those rows must exist or an IndexOutOfRangeException escapes.
            // On that path the writer is closed and the partial file deleted. The
            // method always returns true when it gets to the end. A failure shows up only as an
            // exception, never as false.
            XmlTextWriter vrt_tw = new XmlTextWriter(
                    sFile_Path,
                    System.Text.Encoding.UTF8);
            // The writer is built before this try. If opening sFile_Path fails, for example a
            // missing folder or a file in use, that exception leaves the method at once and the
            // catch below, with its delete, never runs. Everything after the file is open sits
            // inside the try.
            try
            {
            // Opens the document

            //Gera o arquivo de XML
            //Inicio do XML

            vrt_tw.WriteStartDocument();
            // Formatting is set after WriteStartDocument but before the first element, so the
            // indentation applies to the whole tree. The declaration line comes out the same
            // either way.
            vrt_tw.Formatting = Formatting.Indented;
            //Tag RAIZ
            vrt_tw.WriteStartElement("NFe");
            //Namespace padr√£o NF-e
            vrt_tw.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");


            //CPF ou CNPJ como INDEFINIDO somente eh enviado CNPJ ou CPF caso digita CNPJ ou CPF
            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.infNFeRow rowinfNFe in objNFe_Dataset.infNFe)
            {
                // Each infNFe row opens its own infNFe element under the single NFe root. The
                // closing tag for this element is the WriteEndElement after the compra loop.
                vrt_tw.WriteStartElement("infNFe");
                // versao and Id are written as attributes, so they must be written before any
                // child element. XmlTextWriter rejects attributes once content has started.
                vrt_tw.WriteAttributeString("versao", rowinfNFe.versao.ToString());
                // Id is copied as given through ToString. Nothing here builds it, checks its
                // length or relates it to the cUF, cNF or cDV values written under ide.
                vrt_tw.WriteAttributeString("Id", rowinfNFe.Id.ToString());

                //IDE
                vrt_tw.WriteStartElement("ide");
                // The ide children are written in schema sequence order. Reordering any of these
                // lines produces a file that fails schema validation even though each value is
                // right.
                vrt_tw.WriteElementString("cUF", rowinfNFe.GetideRows()[0].cUF.ToString());
                // Every ide line fetches the child rows again and reads index 0, so only the first
                // ide row of this infNFe is used and any further ide rows are ignored. With no ide
                // row at all, this first read throws before cUF is written.
                vrt_tw.WriteElementString("cNF", rowinfNFe.GetideRows()[0].cNF.ToString());
                // natOp is free text. WriteElementString escapes characters such as & and < in
                // element content, so a value like "A & B" is written as well-formed XML without
                // any escaping here.
                vrt_tw.WriteElementString("natOp", rowinfNFe.GetideRows()[0].natOp.ToString());
                // mod, serie and nNF pass through ToString, so the text written is whatever the
                // column type prints. A string column goes out exactly as stored, and a numeric
                // one prints without leading zeros.
                vrt_tw.WriteElementString("mod", rowinfNFe.GetideRows()[0].mod.ToString());
                vrt_tw.WriteElementString("serie", rowinfNFe.GetideRows()[0].serie.ToString());
                vrt_tw.WriteElementString("nNF", rowinfNFe.GetideRows()[0].nNF.ToString());
                // If dhEmi is a DateTime column, ToString formats it with the current culture's
                // pattern. If it is a string column, the stored text is written unchanged. The
                // same holds for dhSaiEnt and dhCont below.
                vrt_tw.WriteElementString("dhEmi", rowinfNFe.GetideRows()[0].dhEmi.ToString());
                // dhSaiEnt is optional. Reading a typed DataSet column that holds DBNull throws
                // StrongTypingException, and the empty catch turns that into "leave the tag out".
                try
                {
                    // An empty value is treated the same as a missing one, so the tag is not
                    // written.
                    if (rowinfNFe.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                    {
                        // The column is read once for the test and again for the write. Both reads
                        // sit inside the same try, so a failure on either leaves dhSaiEnt out and
                        // moves on to tpNF.
                        vrt_tw.WriteElementString("dhSaiEnt", rowinfNFe.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                {
                }
                // tpNF onward are required ide fields and are written without any empty check. A
                // DBNull in one of them throws here.
                vrt_tw.WriteElementString("tpNF", rowinfNFe.GetideRows()[0].tpNF.ToString());
                // idDest and the codes after it go out even when their text is empty, giving an
                // empty element rather than a skipped tag, because nothing from tpNF to verProc
                // tests the value.
                vrt_tw.WriteElementString("idDest", rowinfNFe.GetideRows()[0].idDest.ToString());
                vrt_tw.WriteElementString("cMunFG", rowinfNFe.GetideRows()[0].cMunFG.ToString());
                vrt_tw.WriteElementString("tpImp", rowinfNFe.GetideRows()[0].tpImp.ToString());
                vrt_tw.WriteElementString("tpEmis", rowinfNFe.GetideRows()[0].tpEmis.ToString());
                // cDV is copied from the row. Nothing here derives it from Id or compares the two,
                // so whatever the row holds is what the file carries.
                vrt_tw.WriteElementString("cDV", rowinfNFe.GetideRows()[0].cDV.ToString());
                // tpAmb is written like any other code. The rest of the tree is produced the same
                // way whatever value it holds.
                vrt_tw.WriteElementString("tpAmb", rowinfNFe.GetideRows()[0].tpAmb.ToString());
                // finNFe is copied as stored. Its value does not change which groups are written
                // below; references, for instance, come only from NFref rows.
                vrt_tw.WriteElementString("finNFe", rowinfNFe.GetideRows()[0].finNFe.ToString());
                //4.00
                vrt_tw.WriteElementString("indFinal", rowinfNFe.GetideRows()[0].indFinal.ToString());
                // indFinal and indPres belong to the layout 4.00 ide sequence and must sit between
                // finNFe and procEmi.
                vrt_tw.WriteElementString("indPres", rowinfNFe.GetideRows()[0].indPres.ToString());
                vrt_tw.WriteElementString("procEmi", rowinfNFe.GetideRows()[0].procEmi.ToString());
                // verProc is read from the data like every other ide field. The method does not
                // supply its own text for it.
                vrt_tw.WriteElementString("verProc", rowinfNFe.GetideRows()[0].verProc.ToString());
                // dhCont and xJust are only read when filled. These reads have no try/catch, so
                // unlike dhSaiEnt a DBNull here throws and stops the whole file.
                if (rowinfNFe.GetideRows()[0].dhCont.ToString() != string.Empty)
                {
                    // dhCont and xJust are tested separately, so either can be written without the
                    // other when only one of them is filled.
                    vrt_tw.WriteElementString("dhCont", rowinfNFe.GetideRows()[0].dhCont.ToString());
                }
                if (rowinfNFe.GetideRows()[0].xJust.ToString() != string.Empty)
                {
                    vrt_tw.WriteElementString("xJust", rowinfNFe.GetideRows()[0].xJust.ToString());
                }
                // Each NFref row becomes one NFref element. That element can hold a key reference,
                // then any refNF, refNFP and refECF children found under that row.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow rowNFref in rowinfNFe.GetideRows()[0].GetNFrefRows())
                {
                    // The NFref element is opened before any content is checked. A row whose keys
                    // are both blank and that has no refNF, refNFP or refECF rows therefore writes
                    // an empty NFref element.
                    vrt_tw.WriteStartElement("NFref");
                    // Only one of refNFe or refCTe is written. refNFe wins when both are filled,
                    // and neither is written when both are blank.
                    if (!string.IsNullOrWhiteSpace(rowNFref.refNFe) || !string.IsNullOrWhiteSpace(rowNFref.refCTe))
                    {
                        if (!string.IsNullOrWhiteSpace(rowNFref.refNFe))
                        {
                            vrt_tw.WriteElementString("refNFe", rowNFref.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowNFref.refCTe))
                        {
                            // refCTe is reached only when refNFe is blank or whitespace. A refNFe
                            // holding only spaces counts as blank, so refCTe is used instead.
                            vrt_tw.WriteElementString("refCTe", rowNFref.refCTe);
                        }
                    }
                    // Each refNF row opens its own refNF element inside the same NFref, in the
                    // order the child rows come back.
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.refNFRow rowrefNF in rowNFref.GetrefNFRows())
                    {
                        // The refNF fields are written without blank checks, so an empty column
                        // gives an empty element instead of a skipped one. Several refNF rows
                        // under one NFref give several refNF elements in sequence.
                        vrt_tw.WriteStartElement("refNF");
                        vrt_tw.WriteElementString("cUF", rowrefNF.cUF);
                        vrt_tw.WriteElementString("AAMM", rowrefNF.AAMM);
                        vrt_tw.WriteElementString("CNPJ", rowrefNF.CNPJ);
                        // mod is always written as the literal "01" here. The row's own mod column
                        // is never read for refNF.
                        vrt_tw.WriteElementString("mod", "01");
                        // serie and nNF are copied as stored text, with no padding or numeric
                        // conversion, unlike the ide values, which go through ToString.
                        vrt_tw.WriteElementString("serie", rowrefNF.serie);
                        vrt_tw.WriteElementString("nNF", rowrefNF.nNF);
                        vrt_tw.WriteEndElement();
                    }
                    // CPF takes priority over CNPJ for refNFP. If both are blank the element goes
                    // out with neither document number.
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.refNFPRow rowrefNFP in rowNFref.GetrefNFPRows())
                    {
                        vrt_tw.WriteStartElement("refNFP");
                        vrt_tw.WriteElementString("cUF", rowrefNFP.cUF);
                        vrt_tw.WriteElementString("AAMM", rowrefNFP.AAMM);
                        // For a refNFP row with CPF blank and CNPJ filled, the CNPJ branch runs.
                        // With both filled, only CPF is written, because the else-if stops at the
                        // first match.
                        if (!string.IsNullOrWhiteSpace(rowrefNFP.CPF))
                        {
                            vrt_tw.WriteElementString("CPF", rowrefNFP.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowrefNFP.CNPJ))
                        {
                            vrt_tw.WriteElementString("CNPJ", rowrefNFP.CNPJ);
                        }
                        // IE, mod, serie and nNF are written unconditionally, unlike the CPF or
                        // CNPJ choice just above them.
                        vrt_tw.WriteElementString("IE", rowrefNFP.IE);
                        vrt_tw.WriteElementString("mod", rowrefNFP.mod);
                        vrt_tw.WriteElementString("serie", rowrefNFP.serie);
                        vrt_tw.WriteElementString("nNF", rowrefNFP.nNF);
                        vrt_tw.WriteEndElement();
                    }
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.refECFRow rowrefECF in rowNFref.GetrefECFRows())
                    {
                        // refECF takes mod from its own row, where refNF uses the fixed literal.
                        // nECF and nCOO follow without checks.
                        vrt_tw.WriteStartElement("refECF");
                        vrt_tw.WriteElementString("mod", rowrefECF.mod);
                        vrt_tw.WriteElementString("nECF", rowrefECF.nECF);
                        vrt_tw.WriteElementString("nCOO", rowrefECF.nCOO);
                        vrt_tw.WriteEndElement();
                    }
                    // Closes NFref.
                    vrt_tw.WriteEndElement();
                }
                // Closes ide.
                vrt_tw.WriteEndElement();

                //EMIT
                vrt_tw.WriteStartElement("emit");
                // CNPJ is preferred over CPF for the issuer. This check compares only against the
                // empty string, so whitespace still counts as filled.
                if (rowinfNFe.GetemitRows()[0].CNPJ != string.Empty)
                {
                    // When both CNPJ and CPF are empty strings, neither tag is written and emit
                    // opens directly with xNome. dest below uses IsNullOrWhiteSpace for the same
                    // kind of choice, so the two groups treat blank text differently.
                    vrt_tw.WriteElementString("CNPJ", rowinfNFe.GetemitRows()[0].CNPJ);
                }
                else if (rowinfNFe.GetemitRows()[0].CPF != string.Empty)
                {
                    vrt_tw.WriteElementString("CPF", rowinfNFe.GetemitRows()[0].CPF);
                }
                // xFant is written even when empty, giving an empty xFant element.
                vrt_tw.WriteElementString("xNome", rowinfNFe.GetemitRows()[0].xNome);
                vrt_tw.WriteElementString("xFant", rowinfNFe.GetemitRows()[0].xFant);

                //EMIT Endereco
                vrt_tw.WriteStartElement("enderEmit");
                // The issuer address comes from the first enderEmit row only. Any extra rows are
                // ignored.
                vrt_tw.WriteElementString("xLgr", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                // nro is handled as text and no numeric conversion happens, so a value containing
                // letters is written as stored.
                vrt_tw.WriteElementString("nro", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl, cPais, xPais and fone are optional and are dropped when blank or
                // whitespace.
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    // xCpl is the only optional field between nro and xBairro, so leaving it out
                    // does not shift any required tag out of sequence.
                    vrt_tw.WriteElementString("xCpl", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                vrt_tw.WriteElementString("xBairro", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                // xBairro through CEP are written without checks, in schema sequence. A blank
                // value gives an empty element.
                vrt_tw.WriteElementString("cMun", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                vrt_tw.WriteElementString("xMun", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                vrt_tw.WriteElementString("UF", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].UF);
                vrt_tw.WriteElementString("CEP", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    // cPais and xPais are tested independently, so a country code can be written
                    // without its name, or the name without the code.
                    vrt_tw.WriteElementString("cPais", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    vrt_tw.WriteElementString("xPais", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    vrt_tw.WriteElementString("fone", rowinfNFe.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }
                // Closes enderEmit. IE must follow the address inside emit.
                vrt_tw.WriteEndElement();

                // IE comes after the closed enderEmit and before IEST. It is written with no blank
                // check, so an empty IE column gives an empty IE element.
                vrt_tw.WriteElementString("IE", rowinfNFe.GetemitRows()[0].IE);
                // IEST is written when readable, including as an empty element when the column
                // holds an empty string. A DBNull read is swallowed so the tag is simply left out.
                try
                {
                    vrt_tw.WriteElementString("IEST", rowinfNFe.GetemitRows()[0].IEST);
                }
                catch
                {
                }

                // IM and CNAE are written together, only when IM is not the empty string. CNAE is
                // never checked on its own.
                if (rowinfNFe.GetemitRows()[0].IM != string.Empty)
                {
                    // For IM "123" and CNAE "", both tags are written and CNAE is empty. For IM
                    // "", neither is written, even when CNAE holds a value.
                    vrt_tw.WriteElementString("IM", rowinfNFe.GetemitRows()[0].IM);
                    vrt_tw.WriteElementString("CNAE", rowinfNFe.GetemitRows()[0].CNAE);
                }
                // CRT is always the last emit child.
                vrt_tw.WriteElementString("CRT", rowinfNFe.GetemitRows()[0].CRT);

                // Closes emit.
                vrt_tw.WriteEndElement();

                //DEST
                if (rowinfNFe.GetdestRows().Count() > 0)
                {
                    // dest is written only when a dest row exists. An invoice with no recipient
                    // row skips the whole group.
                    vrt_tw.WriteStartElement("dest");
                    // Only one identifier is written. The order of preference is idEstrangeiro,
                    // then CNPJ, then CPF.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].idEstrangeiro))
                    {
                        // idEstrangeiro wins whenever it holds non-blank text, even if CNPJ or CPF
                        // are filled as well. Those two are then left out.
                        vrt_tw.WriteElementString("idEstrangeiro", rowinfNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].CNPJ))
                    {
                        // CNPJ is written only when idEstrangeiro is blank. A row with both CNPJ
                        // and CPF filled writes CNPJ alone.
                        vrt_tw.WriteElementString("CNPJ", rowinfNFe.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].CPF))
                    {
                        vrt_tw.WriteElementString("CPF", rowinfNFe.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // When all three identifiers are blank, idEstrangeiro is still written
                        // with its blank value. This keeps exactly one identifier tag in place.
                        vrt_tw.WriteElementString("idEstrangeiro", rowinfNFe.GetdestRows()[0].idEstrangeiro);
                    }
                    // xNome is written only when filled.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].xNome))
                        vrt_tw.WriteElementString("xNome", rowinfNFe.GetdestRows()[0].xNome);

                    // enderDest is optional and uses the first address row only.
                    if (rowinfNFe.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        //DEST Endereco
                        vrt_tw.WriteStartElement("enderDest");
                        // In enderDest, xLgr, nro, xBairro, cMun, xMun and UF are written without
                        // checks. xCpl, CEP, cPais, xPais and fone are the optional ones.
                        vrt_tw.WriteElementString("xLgr", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        vrt_tw.WriteElementString("nro", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            vrt_tw.WriteElementString("xCpl", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }
                        vrt_tw.WriteElementString("xBairro", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        vrt_tw.WriteElementString("cMun", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        vrt_tw.WriteElementString("xMun", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        vrt_tw.WriteElementString("UF", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].UF);
                        // CEP is optional for the recipient, unlike the issuer address, where it
                        // is always written.
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            // For a recipient address with CEP "   ", the tag is left out, since
                            // IsNullOrWhiteSpace treats whitespace as blank.
                            vrt_tw.WriteElementString("CEP", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            vrt_tw.WriteElementString("cPais", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            vrt_tw.WriteElementString("xPais", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            vrt_tw.WriteElementString("fone", rowinfNFe.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }
                        // Closes enderDest before indIEDest, which belongs to dest itself and has
                        // to follow the address.
                        vrt_tw.WriteEndElement();
                    }

                    // indIEDest is required and always written, even when IE is left out below.
                    vrt_tw.WriteElementString("indIEDest", rowinfNFe.GetdestRows()[0].indIEDest);
                    // IE is dropped when blank. Nothing here checks indIEDest and IE against each
                    // other, so the pairing comes from the data as given.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].IE))
                    {
                        vrt_tw.WriteElementString("IE", rowinfNFe.GetdestRows()[0].IE);
                    }
                    // ISUF, IM and email are each tested on their own and written in that order
                    // after IE.
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].ISUF))
                    {
                        vrt_tw.WriteElementString("ISUF", rowinfNFe.GetdestRows()[0].ISUF);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].IM))
                    {
                        vrt_tw.WriteElementString("IM", rowinfNFe.GetdestRows()[0].IM);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfNFe.GetdestRows()[0].email))
                    {
                        vrt_tw.WriteElementString("email", rowinfNFe.GetdestRows()[0].email);
                    }
                    // Closes dest.
                    vrt_tw.WriteEndElement();
                }

                //4.00
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.retiradaRow rowretiradaRow in rowinfNFe.GetretiradaRows())
                {
                    //RETIRADA
                    vrt_tw.WriteStartElement("retirada");
                    // retirada uses the same CNPJ-then-CPF choice as emit, compared only against
                    // the empty string.
                    if (rowretiradaRow.CNPJ != string.Empty)
                    {
                        vrt_tw.WriteElementString("CNPJ", rowretiradaRow.CNPJ);
                    }
                    else if (rowretiradaRow.CPF != string.Empty)
                    {
                        vrt_tw.WriteElementString("CPF", rowretiradaRow.CPF);
                    }
                    // xLgr through UF are written unconditionally.
                    vrt_tw.WriteElementString("xLgr", rowretiradaRow.xLgr);
                    // retirada writes nro, and xBairro through UF, even when blank, so an empty
                    // column becomes an empty element.
                    vrt_tw.WriteElementString("nro", rowretiradaRow.nro);
                    if (!string.IsNullOrWhiteSpace(rowretiradaRow.xCpl))
                    {
                        vrt_tw.WriteElementString("xCpl", rowretiradaRow.xCpl);
                    }
                    // retirada has no CEP, cPais, xPais or fone tags here. After the optional
                    // xCpl, the group ends with xBairro, cMun, xMun and UF.
                    vrt_tw.WriteElementString("xBairro", rowretiradaRow.xBairro);
                    vrt_tw.WriteElementString("cMun", rowretiradaRow.cMun);
                    vrt_tw.WriteElementString("xMun", rowretiradaRow.xMun);
                    vrt_tw.WriteElementString("UF", rowretiradaRow.UF);
                    // Closes one retirada element. A second retirada row would write a second
                    // element.
                    vrt_tw.WriteEndElement();
                }
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.entregaRow rowentregaRow in rowinfNFe.GetentregaRows())
                {
                    //ENTREGA
                    vrt_tw.WriteStartElement("entrega");
                    // entrega follows the same rules as retirada.
                    if (rowentregaRow.CNPJ != string.Empty)
                    {
                        // For an entrega row with CNPJ "" and CPF filled, CPF is written. With
                        // both empty, neither is, and the element starts at xLgr.
                        vrt_tw.WriteElementString("CNPJ", rowentregaRow.CNPJ);
                    }
                    else if (rowentregaRow.CPF != string.Empty)
                    {
                        vrt_tw.WriteElementString("CPF", rowentregaRow.CPF);
                    }
                    vrt_tw.WriteElementString("xLgr", rowentregaRow.xLgr);
                    vrt_tw.WriteElementString("nro", rowentregaRow.nro);
                    if (!string.IsNullOrWhiteSpace(rowentregaRow.xCpl))
                    {
                        vrt_tw.WriteElementString("xCpl", rowentregaRow.xCpl);
                    }
                    vrt_tw.WriteElementString("xBairro", rowentregaRow.xBairro);
                    vrt_tw.WriteElementString("cMun", rowentregaRow.cMun);
                    vrt_tw.WriteElementString("xMun", rowentregaRow.xMun);
                    // UF is the last field written for entrega, matching retirada.
                    vrt_tw.WriteElementString("UF", rowentregaRow.UF);
                    // Closes one entrega element.
                    vrt_tw.WriteEndElement();
                }
                // autXML rows may repeat. Each row opens and closes its own element, in the order
                // the child rows come back.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.autXMLRow rowautXMLRow in rowinfNFe.GetautXMLRows())
                {
                    //autXML
                    vrt_tw.WriteStartElement("autXML");
                    // Each autXML row carries one CNPJ or CPF. An entry with neither writes an
                    // empty autXML element.
                    if (rowautXMLRow.CNPJ != string.Empty)
                    {
                        // The check is against string.Empty only, so a CNPJ of spaces is written
                        // as it stands and CPF is skipped.
                        vrt_tw.WriteElementString("CNPJ", rowautXMLRow.CNPJ);
                    }
                    else if (rowautXMLRow.CPF != string.Empty)
                    {
                        vrt_tw.WriteElementString("CPF", rowautXMLRow.CPF);
                    }

                    // Closes autXML.
                    vrt_tw.WriteEndElement();
                }
                //////FIM 4.00

                //DET
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.detRow rowDet in rowinfNFe.GetdetRows())
                {
                    // Items are written in the order GetdetRows returns them. nItem is passed
                    // through unchanged, so the numbering must already be in sequence in the data.
                    vrt_tw.WriteStartElement("det");
                    // nItem is written as an attribute, so it must come before the prod child.
                    vrt_tw.WriteAttributeString("nItem", rowDet.nItem);
                    //PROD
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.prodRow rowprod in rowDet.GetprodRows())
                    {
                        // prod children follow the schema sequence. The optional tags in between
                        // are skipped in place rather than moved.
                        vrt_tw.WriteStartElement("prod");
                        // The prod element is opened per prod row, so a det with two prod rows
                        // writes two prod elements inside one det, both before imposto.
                        vrt_tw.WriteElementString("cProd", rowprod.cProd);
                        // cEAN is written even when empty.
                        vrt_tw.WriteElementString("cEAN", rowprod.cEAN);
                        // xProd goes out as stored. The writer escapes markup characters but does
                        // not trim or shorten the text.
                        vrt_tw.WriteElementString("xProd", rowprod.xProd);
                        // NCM is written without a check, right before the optional NVE.
                        vrt_tw.WriteElementString("NCM", rowprod.NCM);

                        //4.00
                        if (!string.IsNullOrWhiteSpace(rowprod.NVE))
                            vrt_tw.WriteElementString("NVE", rowprod.NVE);

                        // indEscala and CNPJFab are only considered when CEST is filled. Without
                        // CEST they are dropped even if they hold values.
                        if (!string.IsNullOrWhiteSpace(rowprod.CEST))
                        {
                            vrt_tw.WriteElementString("CEST", rowprod.CEST);
                            // indEscala and CNPJFab are tested one at a time inside the CEST
                            // branch, so either can follow CEST alone.
                            if (!string.IsNullOrWhiteSpace(rowprod.indEscala))
                                vrt_tw.WriteElementString("indEscala", rowprod.indEscala);
                            if (!string.IsNullOrWhiteSpace(rowprod.CNPJFab))
                                vrt_tw.WriteElementString("CNPJFab", rowprod.CNPJFab);
                        }

                        // cBenef and EXTIPI are optional and sit between CEST and CFOP.
                        if (!string.IsNullOrWhiteSpace(rowprod.cBenef))
                            vrt_tw.WriteElementString("cBenef", rowprod.cBenef);

                        if (!string.IsNullOrWhiteSpace(rowprod.EXTIPI))
                            vrt_tw.WriteElementString("EXTIPI", rowprod.EXTIPI);

                        // Required commercial and tax-unit fields are written exactly as stored
                        // strings, with no reformatting.
                        vrt_tw.WriteElementString("CFOP", rowprod.CFOP);
                        vrt_tw.WriteElementString("uCom", rowprod.uCom);
                        // qCom, vUnCom and vProd are copied as text. Nothing here multiplies
                        // quantity by unit price or compares the result with vProd, and their
                        // decimal places are whatever the stored strings carry.
                        vrt_tw.WriteElementString("qCom", rowprod.qCom);
                        vrt_tw.WriteElementString("vUnCom", rowprod.vUnCom);
                        vrt_tw.WriteElementString("vProd", rowprod.vProd);
                        // cEANTrib is written even when empty, like cEAN.
                        vrt_tw.WriteElementString("cEANTrib", rowprod.cEANTrib);
                        vrt_tw.WriteElementString("uTrib", rowprod.uTrib);
                        vrt_tw.WriteElementString("qTrib", rowprod.qTrib);
                        vrt_tw.WriteElementString("vUnTrib", rowprod.vUnTrib);
                        // vFrete, vSeg, vDesc and vOutro are written only when above zero.
                        // Convert.ToDecimal uses the current culture, so a stored "10.50" is read
                        // as 1050 under a pt-BR culture. A null string converts to 0 and leaves
                        // the tag out. Text that isn't a number throws FormatException.
                        if (Convert.ToDecimal(rowprod.vFrete) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vFrete", rowprod.vFrete);
                        }
                        if (Convert.ToDecimal(rowprod.vSeg) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vSeg", rowprod.vSeg);
                        }
                        // Each of vFrete, vSeg, vDesc and vOutro is tested on its own. For a row
                        // with vFrete "0" and vDesc "5", only vDesc is written. An empty string
                        // here throws FormatException, while a null string converts to 0.
                        if (Convert.ToDecimal(rowprod.vDesc) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vDesc", rowprod.vDesc);
                        }
                        if (Convert.ToDecimal(rowprod.vOutro) > (decimal)0.0)
                        {
                            // vOutro is the last optional value before indTot. A negative value is
                            // dropped too, since the test is strictly above zero.
                            vrt_tw.WriteElementString("vOutro", rowprod.vOutro);
                        }
                        // indTot is required and follows the optional value fields.
                        vrt_tw.WriteElementString("indTot", rowprod.indTot);

                        //DI
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.DIRow rowDI in rowprod.GetDIRows())
                        {
                            // Each DI row writes one import declaration with its adi children.
                            vrt_tw.WriteStartElement("DI");
                            // nDI through tpViaTransp are written unconditionally. dDI and dDesemb
                            // go out as stored text, with no date formatting here.
                            vrt_tw.WriteElementString("nDI", rowDI.nDI);
                            vrt_tw.WriteElementString("dDI", rowDI.dDI);
                            vrt_tw.WriteElementString("xLocDesemb", rowDI.xLocDesemb);
                            vrt_tw.WriteElementString("UFDesemb", rowDI.UFDesemb);
                            vrt_tw.WriteElementString("dDesemb", rowDI.dDesemb);
                            vrt_tw.WriteElementString("tpViaTransp", rowDI.tpViaTransp);
                            // vAFRMM is written only when above zero.
                            if (Convert.ToDecimal(rowDI.vAFRMM) > (decimal)0.0)
                            {
                                // vAFRMM sits between tpViaTransp and tpIntermedio. At zero,
                                // tpIntermedio follows tpViaTransp directly.
                                vrt_tw.WriteElementString("vAFRMM", rowDI.vAFRMM);
                            }
                            vrt_tw.WriteElementString("tpIntermedio", rowDI.tpIntermedio);
                            // CNPJ and UFTerceiro are optional, and both sit between tpIntermedio
                            // and cExportador.
                            if (!string.IsNullOrWhiteSpace(rowDI.CNPJ))
                            {
                                // CNPJ and UFTerceiro are tested separately, so either can be
                                // written without the other.
                                vrt_tw.WriteElementString("CNPJ", rowDI.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(rowDI.UFTerceiro))
                            {
                                vrt_tw.WriteElementString("UFTerceiro", rowDI.UFTerceiro);
                            }
                            // cExportador is written without a check and is the last DI header
                            // field. The adi elements come after it.
                            vrt_tw.WriteElementString("cExportador", rowDI.cExportador);

                            // Each adi row becomes one adi element inside the current DI.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.adiRow rowadi in rowDI.GetadiRows())
                            {
                                //adi
                                vrt_tw.WriteStartElement("adi");
                                // nAdicao, nSeqAdic and cFabricante are copied as stored.
                                // Numbering is not generated here, so gaps or repeats in the data
                                // pass straight into the file.
                                vrt_tw.WriteElementString("nAdicao", rowadi.nAdicao);
                                vrt_tw.WriteElementString("nSeqAdic", rowadi.nSeqAdic);
                                vrt_tw.WriteElementString("cFabricante", rowadi.cFabricante);
                                // vDescDI is written only when above zero. nDraw is written only
                                // when filled.
                                if (Convert.ToDecimal(rowadi.vDescDI) > (decimal)0.0)
                                {
                                    // For vDescDI "0.00", the tag is left out. For "12.30", it is
                                    // written as that exact text, because the decimal value only
                                    // decides whether the tag appears.
                                    vrt_tw.WriteElementString("vDescDI", rowadi.vDescDI);
                                }
                                if (!string.IsNullOrWhiteSpace(rowadi.nDraw))
                                {
                                    vrt_tw.WriteElementString("nDraw", rowadi.nDraw);
                                }
                                // Closes one adi. Several adi rows under one DI give several adi
                                // elements, in the order returned.
                                vrt_tw.WriteEndElement();
                            }
                            // Closes DI.
                            vrt_tw.WriteEndElement();
                        }
                        //FIM DI

                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.detExportRow rowDetExportRow in rowprod.GetdetExportRows())
                        {
                            //exportacao
                            vrt_tw.WriteStartElement("detExport");
                            // nDraw is optional. detExport may still be written with only
                            // exportInd children, or with no children at all.
                            if (!string.IsNullOrWhiteSpace(rowDetExportRow.nDraw))
                            {
                                vrt_tw.WriteElementString("nDraw", rowDetExportRow.nDraw);
                            }
                            // Each exportInd row is written inside the current detExport, after
                            // nDraw when that is present.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportIndRow rowexportIndRow in rowDetExportRow.GetexportIndRows())
                            {
                                // exportInd writes its three fields as they stand, with no checks.
                                vrt_tw.WriteStartElement("exportInd");
                                vrt_tw.WriteElementString("nRE", rowexportIndRow.nRE);
                                vrt_tw.WriteElementString("chNFe", rowexportIndRow.chNFe);
                                // qExport is copied as text without the above-zero test used
                                // elsewhere, so a zero quantity is still written.
                                vrt_tw.WriteElementString("qExport", rowexportIndRow.qExport);
                                vrt_tw.WriteEndElement();
                            }
                            // Closes detExport.
                            vrt_tw.WriteEndElement();
                            //fim exportacao
                        }

                        // xPed, nItemPed and nFCI are optional and must come after DI and
                        // detExport.
                        if (!string.IsNullOrWhiteSpace(rowprod.xPed))
                        {
                            vrt_tw.WriteElementString("xPed", rowprod.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(rowprod.nItemPed))
                        {
                            // nItemPed and nFCI are tested separately from xPed, so each can
                            // appear alone.
                            vrt_tw.WriteElementString("nItemPed", rowprod.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(rowprod.nFCI))
                        {
                            vrt_tw.WriteElementString("nFCI", rowprod.nFCI);
                        }

                        //4.00
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.combRow rowcomb in rowprod.GetcombRows())
                        {
                            // comb is written after nFCI. Each combRow adds a separate comb
                            // element.
                            vrt_tw.WriteStartElement("comb");
                            // cProdANP and descANP open every comb element and are written without
                            // checks.
                            vrt_tw.WriteElementString("cProdANP", rowcomb.cProdANP);
                            vrt_tw.WriteElementString("descANP", rowcomb.descANP);
                            // The percentage and value fields are written only when above zero.
                            // CODIF is treated as a number here, so a CODIF of 0 is left out.
                            if (Convert.ToDecimal(rowcomb.pGLP) > (decimal)0.0)
                                vrt_tw.WriteElementString("pGLP", rowcomb.pGLP);
                            // For pGLP "0" and pGNn "60", only pGNn is written of the two. Each
                            // percentage is tested on its own.
                            if (Convert.ToDecimal(rowcomb.pGNn) > (decimal)0.0)
                                vrt_tw.WriteElementString("pGNn", rowcomb.pGNn);
                            if (Convert.ToDecimal(rowcomb.pGNi) > (decimal)0.0)
                                vrt_tw.WriteElementString("pGNi", rowcomb.pGNi);
                            if (Convert.ToDecimal(rowcomb.vPart) > (decimal)0.0)
                                vrt_tw.WriteElementString("vPart", rowcomb.vPart);
                            if (Convert.ToDecimal(rowcomb.CODIF) > (decimal)0.0)
                                vrt_tw.WriteElementString("CODIF", rowcomb.CODIF);
                            if (Convert.ToDecimal(rowcomb.qTemp) > (decimal)0.0)
                                vrt_tw.WriteElementString("qTemp", rowcomb.qTemp);
                            // UFCons is required and always written last.
                            vrt_tw.WriteElementString("UFCons", rowcomb.UFCons);

                            // Closes one comb. comb is the last group written inside prod here, so
                            // prod closes right after this loop.
                            vrt_tw.WriteEndElement();
                        }
                        //4.00
                        vrt_tw.WriteEndElement();
                    }

                    //IMPOSTO
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.impostoRow rowimpostoRow in rowDet.GetimpostoRows())
                    {
                        // The imposto group follows prod. Its children come out in this order:
                        // vTotTrib, ICMS, IPI, II, ISSQN, PIS, PISST, COFINS, COFINSST,
                        // ICMSUFDest.
                        vrt_tw.WriteStartElement("imposto");

                        //4.00
                        if (Convert.ToDecimal(rowimpostoRow.vTotTrib) > (decimal)0.0)
                        {
                            // vTotTrib is written only when above zero.
                            vrt_tw.WriteElementString("vTotTrib", rowimpostoRow.vTotTrib);
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSRow rowICMSnewChild in rowimpostoRow.GetICMSRows())
                        {
                            // One ICMS element wraps whatever ICMS rows exist. If more than one
                            // variant row is present, they all end up inside the same ICMS
                            // element.
                            vrt_tw.WriteStartElement("ICMS");
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS00Row rowICMS00 in rowICMSnewChild.GetICMS00Rows())
                            {
                                // ICMS00 writes its base fields unconditionally. pFCP and vFCP are
                                // written together, only when pFCP is above zero.
                                vrt_tw.WriteStartElement("ICMS00");
                                // Which ICMS variant element appears depends only on which typed
                                // child table holds a row. The CST text is written but is not used
                                // to pick the variant.
                                vrt_tw.WriteElementString("orig", rowICMS00.orig);
                                vrt_tw.WriteElementString("CST", rowICMS00.CST);
                                vrt_tw.WriteElementString("modBC", rowICMS00.modBC);
                                vrt_tw.WriteElementString("vBC", rowICMS00.vBC);
                                vrt_tw.WriteElementString("pICMS", rowICMS00.pICMS);
                                vrt_tw.WriteElementString("vICMS", rowICMS00.vICMS);
                                // vFCP goes out whenever pFCP is above zero, even if vFCP itself
                                // is zero, since only pFCP is tested.
                                if (Convert.ToDecimal(rowICMS00.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pFCP", rowICMS00.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS00.vFCP);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS10Row rowICMS10 in rowICMSnewChild.GetICMS10Rows())
                            {
                                // In ICMS10 the FCP trio is keyed on pFCP, and the FCPST trio is
                                // keyed on pFCPST. vBCFCP is therefore never checked on its own.
                                vrt_tw.WriteStartElement("ICMS10");
                                vrt_tw.WriteElementString("orig", rowICMS10.orig);
                                vrt_tw.WriteElementString("CST", rowICMS10.CST);
                                vrt_tw.WriteElementString("modBC", rowICMS10.modBC);
                                vrt_tw.WriteElementString("vBC", rowICMS10.vBC);
                                vrt_tw.WriteElementString("pICMS", rowICMS10.pICMS);
                                vrt_tw.WriteElementString("vICMS", rowICMS10.vICMS);
                                if (Convert.ToDecimal(rowICMS10.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCP", rowICMS10.vBCFCP);
                                    vrt_tw.WriteElementString("pFCP", rowICMS10.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS10.vFCP);
                                }
                                // modBCST is written unconditionally, between the FCP trio and the
                                // optional pMVAST.
                                vrt_tw.WriteElementString("modBCST", rowICMS10.modBCST);
                                // pMVAST and pRedBCST are written only when above zero. modBCST,
                                // vBCST, pICMSST and vICMSST are always written.
                                if (Convert.ToDecimal(rowICMS10.pMVAST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMS10.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS10.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMS10.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMS10.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMS10.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMS10.vICMSST);
                                // The FCPST trio goes out only when pFCPST is above zero. In that
                                // case vBCFCPST and vFCPST are written even when zero.
                                if (Convert.ToDecimal(rowICMS10.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMS10.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMS10.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMS10.vFCPST);
                                }
                                // Closes ICMS10. Each ICMS10 row gives its own ICMS10 element
                                // inside the shared ICMS wrapper.
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS20Row rowICMS20 in rowICMSnewChild.GetICMS20Rows())
                            {
                                // pRedBC is written unconditionally in ICMS20, even when it is 0.
                                vrt_tw.WriteStartElement("ICMS20");
                                // ICMS20 writes modBC, vBC, pICMS and vICMS unconditionally around
                                // pRedBC.
                                vrt_tw.WriteElementString("orig", rowICMS20.orig);
                                vrt_tw.WriteElementString("CST", rowICMS20.CST);
                                vrt_tw.WriteElementString("modBC", rowICMS20.modBC);
                                vrt_tw.WriteElementString("pRedBC", rowICMS20.pRedBC);
                                vrt_tw.WriteElementString("vBC", rowICMS20.vBC);
                                vrt_tw.WriteElementString("pICMS", rowICMS20.pICMS);
                                vrt_tw.WriteElementString("vICMS", rowICMS20.vICMS);
                                // In ICMS20 the FCP trio comes after vICMS and before the relief
                                // pair.
                                if (Convert.ToDecimal(rowICMS20.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCP", rowICMS20.vBCFCP);
                                    vrt_tw.WriteElementString("pFCP", rowICMS20.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS20.vFCP);
                                }
                                // vICMSDeson and motDesICMS go out together, keyed only on
                                // vICMSDeson being above zero.
                                if (Convert.ToDecimal(rowICMS20.vICMSDeson) > (decimal)0.0)
                                {
                                    // For vICMSDeson "0" and motDesICMS "9", neither tag is
                                    // written, because only vICMSDeson decides.
                                    vrt_tw.WriteElementString("vICMSDeson", rowICMS20.vICMSDeson);
                                    vrt_tw.WriteElementString("motDesICMS", rowICMS20.motDesICMS);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS30Row rowICMS30 in rowICMSnewChild.GetICMS30Rows())
                            {
                                // ICMS30 has no own-operation base. It starts straight at modBCST.
                                vrt_tw.WriteStartElement("ICMS30");
                                vrt_tw.WriteElementString("orig", rowICMS30.orig);
                                vrt_tw.WriteElementString("CST", rowICMS30.CST);
                                vrt_tw.WriteElementString("modBCST", rowICMS30.modBCST);
                                // In ICMS30, pMVAST and pRedBCST are tested separately. vBCST,
                                // pICMSST and vICMSST are written even at zero.
                                if (Convert.ToDecimal(rowICMS30.pMVAST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMS30.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS30.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMS30.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMS30.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMS30.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMS30.vICMSST);
                                if (Convert.ToDecimal(rowICMS30.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMS30.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMS30.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMS30.vFCPST);
                                }
                                // ICMS30 ends with the optional relief pair, after the FCPST trio.
                                if (Convert.ToDecimal(rowICMS30.vICMSDeson) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vICMSDeson", rowICMS30.vICMSDeson);
                                    vrt_tw.WriteElementString("motDesICMS", rowICMS30.motDesICMS);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS40Row rowICMS40 in rowICMSnewChild.GetICMS40Rows())
                            {
                                // ICMS40 writes orig and CST, and adds the relief pair only when
                                // vICMSDeson is above zero.
                                vrt_tw.WriteStartElement("ICMS40");
                                vrt_tw.WriteElementString("orig", rowICMS40.orig);
                                vrt_tw.WriteElementString("CST", rowICMS40.CST);
                                // For an ICMS40 row with vICMSDeson 0, the element carries only
                                // orig and CST.
                                if (Convert.ToDecimal(rowICMS40.vICMSDeson) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vICMSDeson", rowICMS40.vICMSDeson);
                                    vrt_tw.WriteElementString("motDesICMS", rowICMS40.motDesICMS);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS51Row rowICMS51 in rowICMSnewChild.GetICMS51Rows())
                            {
                                // In ICMS51 every value field is optional and is dropped at zero.
                                // A deferred item with no values writes just orig and CST.
                                vrt_tw.WriteStartElement("ICMS51");
                                vrt_tw.WriteElementString("orig", rowICMS51.orig);
                                vrt_tw.WriteElementString("CST", rowICMS51.CST);
                                // modBC is a code, so it is dropped when blank rather than when
                                // zero, unlike the values that follow.
                                if (!string.IsNullOrWhiteSpace(rowICMS51.modBC))
                                {
                                    vrt_tw.WriteElementString("modBC", rowICMS51.modBC);
                                }
                                if (Convert.ToDecimal(rowICMS51.pRedBC) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBC", rowICMS51.pRedBC);
                                }
                                // For an ICMS51 row with vBC 1000, pICMS 18 and vICMS 0, vBC and
                                // pICMS are written and vICMS is dropped, because each value is
                                // tested alone.
                                if (Convert.ToDecimal(rowICMS51.vBC) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBC", rowICMS51.vBC);
                                }
                                if (Convert.ToDecimal(rowICMS51.pICMS) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pICMS", rowICMS51.pICMS);
                                }
                                if (Convert.ToDecimal(rowICMS51.vICMS) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vICMS", rowICMS51.vICMS);
                                }
                                // The FCP trio in ICMS51 is keyed on pFCP, as in ICMS00 and
                                // ICMS10. vBCFCP and vFCP are written even if zero.
                                if (Convert.ToDecimal(rowICMS51.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCP", rowICMS51.vBCFCP);
                                    vrt_tw.WriteElementString("pFCP", rowICMS51.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS51.vFCP);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS60Row rowICMS60 in rowICMSnewChild.GetICMS60Rows())
                            {
                                // ICMS60 writes the retained ST base, rate and value
                                // unconditionally.
                                vrt_tw.WriteStartElement("ICMS60");

                                vrt_tw.WriteElementString("orig", rowICMS60.orig);
                                vrt_tw.WriteElementString("CST", rowICMS60.CST);
                                // vBCSTRet, pST and vICMSSTRet are written without checks, so zero
                                // values still appear as elements.
                                vrt_tw.WriteElementString("vBCSTRet", rowICMS60.vBCSTRet);
                                vrt_tw.WriteElementString("pST", rowICMS60.pST);
                                // vICMSSubstituto is always written from
                                // Numeros.Formatar_Numero_SQL(0, 2), whatever the row holds.
                                vrt_tw.WriteElementString("vICMSSubstituto", Numeros.Formatar_Numero_SQL(0, 2));
                                vrt_tw.WriteElementString("vICMSSTRet", rowICMS60.vICMSSTRet);
                                // The retained FCP trio is keyed on pFCPSTRet.
                                if (Convert.ToDecimal(rowICMS60.pFCPSTRet) > (decimal)0.0)
                                {
                                    // With pFCPSTRet above zero, vBCFCPSTRet and vFCPSTRet are
                                    // written even when zero.
                                    vrt_tw.WriteElementString("vBCFCPSTRet", rowICMS60.vBCFCPSTRet);
                                    vrt_tw.WriteElementString("pFCPSTRet", rowICMS60.pFCPSTRet);
                                    vrt_tw.WriteElementString("vFCPSTRet", rowICMS60.vFCPSTRet);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS70Row rowICMS70 in rowICMSnewChild.GetICMS70Rows())
                            {
                                // ICMS70 follows ICMS10 with pRedBC added. The FCP and FCPST trios
                                // are each keyed on their rate field.
                                vrt_tw.WriteStartElement("ICMS70");
                                vrt_tw.WriteElementString("orig", rowICMS70.orig);
                                vrt_tw.WriteElementString("CST", rowICMS70.CST);
                                vrt_tw.WriteElementString("modBC", rowICMS70.modBC);
                                // pRedBC is written unconditionally in ICMS70, as in ICMS20.
                                vrt_tw.WriteElementString("pRedBC", rowICMS70.pRedBC);
                                vrt_tw.WriteElementString("vBC", rowICMS70.vBC);
                                vrt_tw.WriteElementString("pICMS", rowICMS70.pICMS);
                                vrt_tw.WriteElementString("vICMS", rowICMS70.vICMS);
                                if (Convert.ToDecimal(rowICMS70.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCP", rowICMS70.vBCFCP);
                                    vrt_tw.WriteElementString("pFCP", rowICMS70.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS70.vFCP);
                                }
                                vrt_tw.WriteElementString("modBCST", rowICMS70.modBCST);
                                // The 0.00 literal is the same decimal zero as 0.0, so this is the
                                // same above-zero test used for the other rates.
                                if (Convert.ToDecimal(rowICMS70.pMVAST) > (decimal)0.00)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMS70.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMS70.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMS70.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMS70.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMS70.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMS70.vICMSST);
                                if (Convert.ToDecimal(rowICMS70.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMS70.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMS70.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMS70.vFCPST);
                                }
                                if (Convert.ToDecimal(rowICMS70.vICMSDeson) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vICMSDeson", rowICMS70.vICMSDeson);
                                    vrt_tw.WriteElementString("motDesICMS", rowICMS70.motDesICMS);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS90Row rowICMS90 in rowICMSnewChild.GetICMS90Rows())
                            {
                                // ICMS90 writes the own-operation block only when vBC or vICMS is
                                // above zero. A zero-rated item therefore leaves out modBC and
                                // pICMS altogether.
                                vrt_tw.WriteStartElement("ICMS90");
                                vrt_tw.WriteElementString("orig", rowICMS90.orig);
                                vrt_tw.WriteElementString("CST", rowICMS90.CST);
                                // For vBC "0" and vICMS "5", the block is still written, with vBC
                                // as "0". It is skipped only when both are zero or below.
                                if (Convert.ToDecimal(rowICMS90.vBC) > (decimal)0.0 || Convert.ToDecimal(rowICMS90.vICMS) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("modBC", rowICMS90.modBC);
                                    vrt_tw.WriteElementString("vBC", rowICMS90.vBC);
                                    if (Convert.ToDecimal(rowICMS90.pRedBC) > (decimal)0.0)
                                        vrt_tw.WriteElementString("pRedBC", rowICMS90.pRedBC);
                                    vrt_tw.WriteElementString("pICMS", rowICMS90.pICMS);
                                    vrt_tw.WriteElementString("vICMS", rowICMS90.vICMS);
                                }
                                // The FCP trio is tested outside the own-operation block, so it
                                // can appear even when modBC, vBC, pICMS and vICMS are left out.
                                if (Convert.ToDecimal(rowICMS90.pFCP) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCP", rowICMS90.vBCFCP);
                                    vrt_tw.WriteElementString("pFCP", rowICMS90.pFCP);
                                    vrt_tw.WriteElementString("vFCP", rowICMS90.vFCP);
                                }
                                // The ST block is keyed only on vBCST. The FCPST trio is checked
                                // on its own, so it can appear without the ST block.
                                if (Convert.ToDecimal(rowICMS90.vBCST) > (decimal)0.0)
                                {
                                    // modBCST is written only inside this block, so with vBCST at
                                    // zero the row also loses modBCST, pICMSST and vICMSST.
                                    vrt_tw.WriteElementString("modBCST", rowICMS90.modBCST);
                                    if (Convert.ToDecimal(rowICMS90.pMVAST) > (decimal)0.0)
                                    {
                                        vrt_tw.WriteElementString("pMVAST", rowICMS90.pMVAST);
                                    }
                                    if (Convert.ToDecimal(rowICMS90.pRedBCST) > (decimal)0.0)
                                    {
                                        vrt_tw.WriteElementString("pRedBCST", rowICMS90.pRedBCST);
                                    }
                                    vrt_tw.WriteElementString("vBCST", rowICMS90.vBCST);
                                    vrt_tw.WriteElementString("pICMSST", rowICMS90.pICMSST);
                                    vrt_tw.WriteElementString("vICMSST", rowICMS90.vICMSST);
                                }
                                if (Convert.ToDecimal(rowICMS90.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMS90.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMS90.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMS90.vFCPST);
                                }
                                if (Convert.ToDecimal(rowICMS90.vICMSDeson) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vICMSDeson", rowICMS90.vICMSDeson);
                                    vrt_tw.WriteElementString("motDesICMS", rowICMS90.motDesICMS);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN101Row rowICMSSN101 in rowICMSnewChild.GetICMSSN101Rows())
                            {
                                // ICMSSN101 always writes the credit rate and value, even when
                                // zero.
                                vrt_tw.WriteStartElement("ICMSSN101");
                                vrt_tw.WriteElementString("orig", rowICMSSN101.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN101.CSOSN);
                                vrt_tw.WriteElementString("pCredSN", rowICMSSN101.pCredSN);
                                vrt_tw.WriteElementString("vCredICMSSN", rowICMSSN101.vCredICMSSN);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN102Row rowICMSSN102 in rowICMSnewChild.GetICMSSN102Rows())
                            {
                                // ICMSSN102 carries only orig and CSOSN.
                                vrt_tw.WriteStartElement("ICMSSN102");
                                vrt_tw.WriteElementString("orig", rowICMSSN102.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN102.CSOSN);
                                vrt_tw.WriteEndElement();
                            }
                            // ICMSSN201 writes modBCST, vBCST, pICMSST and vICMSST
                            // unconditionally, with pMVAST and pRedBCST only when above zero.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN201Row rowICMSSN201 in rowICMSnewChild.GetICMSSN201Rows())
                            {
                                vrt_tw.WriteStartElement("ICMSSN201");
                                vrt_tw.WriteElementString("orig", rowICMSSN201.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN201.CSOSN);
                                // ICMSSN201 and ICMSSN202 write the same ST fields. Only ICMSSN201
                                // adds pCredSN and vCredICMSSN at the end.
                                vrt_tw.WriteElementString("modBCST", rowICMSSN201.modBCST);
                                if (Convert.ToDecimal(rowICMSSN201.pMVAST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMSSN201.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN201.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMSSN201.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMSSN201.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMSSN201.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMSSN201.vICMSST);
                                if (Convert.ToDecimal(rowICMSSN201.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMSSN201.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMSSN201.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMSSN201.vFCPST);
                                }
                                // pCredSN and vCredICMSSN are written even when zero in ICMSSN201,
                                // unlike ICMSSN900, which tests both.
                                vrt_tw.WriteElementString("pCredSN", rowICMSSN201.pCredSN);
                                vrt_tw.WriteElementString("vCredICMSSN", rowICMSSN201.vCredICMSSN);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN202Row rowICMSSN202 in rowICMSnewChild.GetICMSSN202Rows())
                            {
                                vrt_tw.WriteStartElement("ICMSSN202");
                                vrt_tw.WriteElementString("orig", rowICMSSN202.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN202.CSOSN);
                                vrt_tw.WriteElementString("modBCST", rowICMSSN202.modBCST);
                                if (Convert.ToDecimal(rowICMSSN202.pMVAST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMSSN202.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN202.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMSSN202.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMSSN202.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMSSN202.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMSSN202.vICMSST);
                                if (Convert.ToDecimal(rowICMSSN202.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMSSN202.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMSSN202.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMSSN202.vFCPST);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN500Row rowICMSSN500 in rowICMSnewChild.GetICMSSN500Rows())
                            {
                                // ICMSSN500 mirrors ICMS60, including the fixed zero
                                // vICMSSubstituto.
                                vrt_tw.WriteStartElement("ICMSSN500");
                                vrt_tw.WriteElementString("orig", rowICMSSN500.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN500.CSOSN);
                                vrt_tw.WriteElementString("vBCSTRet", rowICMSSN500.vBCSTRet);
                                vrt_tw.WriteElementString("pST", rowICMSSN500.pST);
                                vrt_tw.WriteElementString("vICMSSubstituto", Numeros.Formatar_Numero_SQL(0, 2));
                                // vICMSSTRet in ICMSSN500 is written as stored, right after the
                                // fixed vICMSSubstituto.
                                vrt_tw.WriteElementString("vICMSSTRet", rowICMSSN500.vICMSSTRet);
                                if (Convert.ToDecimal(rowICMSSN500.pFCPSTRet) > (decimal)0.00)
                                {
                                    vrt_tw.WriteElementString("vBCFCPSTRet", rowICMSSN500.vBCFCPSTRet);
                                    vrt_tw.WriteElementString("pFCPSTRet", rowICMSSN500.pFCPSTRet);
                                    vrt_tw.WriteElementString("vFCPSTRet", rowICMSSN500.vFCPSTRet);
                                }
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN900Row rowICMSSN900 in rowICMSnewChild.GetICMSSN900Rows())
                            {
                                // ICMSSN900 writes the own-operation and ST fields
                                // unconditionally.
                                vrt_tw.WriteStartElement("ICMSSN900");
                                vrt_tw.WriteElementString("orig", rowICMSSN900.orig);
                                vrt_tw.WriteElementString("CSOSN", rowICMSSN900.CSOSN);
                                // In ICMSSN900, modBC, vBC, pICMS and vICMS are written even at
                                // zero, unlike ICMS90, which can leave that whole block out.
                                vrt_tw.WriteElementString("modBC", rowICMSSN900.modBC);
                                vrt_tw.WriteElementString("vBC", rowICMSSN900.vBC);
                                if (Convert.ToDecimal(rowICMSSN900.pRedBC) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBC", rowICMSSN900.pRedBC);
                                }
                                vrt_tw.WriteElementString("pICMS", rowICMSSN900.pICMS);
                                vrt_tw.WriteElementString("vICMS", rowICMSSN900.vICMS);
                                // modBCST, vBCST, pICMSST and vICMSST are also unconditional here,
                                // while in ICMS90 they depend on vBCST.
                                vrt_tw.WriteElementString("modBCST", rowICMSSN900.modBCST);
                                if (Convert.ToDecimal(rowICMSSN900.pMVAST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pMVAST", rowICMSSN900.pMVAST);
                                }
                                if (Convert.ToDecimal(rowICMSSN900.pRedBCST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pRedBCST", rowICMSSN900.pRedBCST);
                                }
                                vrt_tw.WriteElementString("vBCST", rowICMSSN900.vBCST);
                                vrt_tw.WriteElementString("pICMSST", rowICMSSN900.pICMSST);
                                vrt_tw.WriteElementString("vICMSST", rowICMSSN900.vICMSST);
                                if (Convert.ToDecimal(rowICMSSN900.pFCPST) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("vBCFCPST", rowICMSSN900.vBCFCPST);
                                    vrt_tw.WriteElementString("pFCPST", rowICMSSN900.pFCPST);
                                    vrt_tw.WriteElementString("vFCPST", rowICMSSN900.vFCPST);
                                }
                                // The credit pair is written only when both pCredSN and
                                // vCredICMSSN are above zero. A rate with a zero value leaves out
                                // both.
                                if (Convert.ToDecimal(rowICMSSN900.pCredSN) > (decimal)0.00 && Convert.ToDecimal(rowICMSSN900.vCredICMSSN) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("pCredSN", rowICMSSN900.pCredSN);
                                    vrt_tw.WriteElementString("vCredICMSSN", rowICMSSN900.vCredICMSSN);
                                }

                                vrt_tw.WriteEndElement();
                            }
                            // Closes ICMS.
                            vrt_tw.WriteEndElement();
                        }

                        //IPI
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPIRow rowIPI in rowimpostoRow.GetIPIRows())
                        {
                            // The optional IPI header tags come before cEnq. qSelo is treated as a
                            // number, so 0 drops it.
                            vrt_tw.WriteStartElement("IPI");

                            //4.00
                            if (!string.IsNullOrWhiteSpace(rowIPI.CNPJProd))
                                vrt_tw.WriteElementString("CNPJProd", rowIPI.CNPJProd);
                            if (!String.IsNullOrWhiteSpace(rowIPI.cSelo))
                                vrt_tw.WriteElementString("cSelo", rowIPI.cSelo);
                            // qSelo is tested as a number, and CNPJProd and cSelo as text. All
                            // three are independent and precede cEnq.
                            if (Convert.ToDecimal(rowIPI.qSelo) > (decimal)0.00)
                                vrt_tw.WriteElementString("qSelo", rowIPI.qSelo);
                            // cEnq is required and always written.
                            vrt_tw.WriteElementString("cEnq", rowIPI.cEnq);
                            // IPITrib and IPINT are looped separately, so both end up in one IPI
                            // element if both child tables hold rows for it.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPITribRow rowIPITrib in rowIPI.GetIPITribRows())
                            {
                                vrt_tw.WriteStartElement("IPITrib");
                                vrt_tw.WriteElementString("CST", rowIPITrib.CST);
                                // IPITrib is calculated per unit when qUnid is above zero.
                                // Otherwise it uses base times rate. Only one pair is written, and
                                // vIPI is always written.
                                if (Convert.ToDecimal(rowIPITrib.qUnid) > (decimal)0.0)
                                {
                                    // For qUnid 10 and vUnid 0.5, the quantity pair is written and
                                    // vBC and pIPI are not, whatever they hold. vIPI is taken from
                                    // the row, not computed.
                                    vrt_tw.WriteElementString("qUnid", rowIPITrib.qUnid);
                                    vrt_tw.WriteElementString("vUnid", rowIPITrib.vUnid);
                                }
                                else
                                {
                                    vrt_tw.WriteElementString("vBC", rowIPITrib.vBC);
                                    vrt_tw.WriteElementString("pIPI", rowIPITrib.pIPI);
                                }
                                vrt_tw.WriteElementString("vIPI", rowIPITrib.vIPI);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPINTRow rowIPINT in rowIPI.GetIPINTRows())
                            {
                                // IPINT carries only CST.
                                vrt_tw.WriteStartElement("IPINT");
                                // IPINT writes CST alone, with no value fields.
                                vrt_tw.WriteElementString("CST", rowIPINT.CST);
                                vrt_tw.WriteEndElement();
                            }
                            // Closes IPI after its IPITrib and IPINT children.
                            vrt_tw.WriteEndElement();
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.IIRow rowII in rowimpostoRow.GetIIRows())
                        {
                            // II writes all four values unconditionally, including zeros.
                            vrt_tw.WriteStartElement("II");
                            vrt_tw.WriteElementString("vBC", rowII.vBC);
                            vrt_tw.WriteElementString("vDespAdu", rowII.vDespAdu);
                            vrt_tw.WriteElementString("vII", rowII.vII);
                            vrt_tw.WriteElementString("vIOF", rowII.vIOF);
                            vrt_tw.WriteEndElement();
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ISSQNRow rowISSQN in rowimpostoRow.GetISSQNRows())
                        {
                            //4.00
                            vrt_tw.WriteStartElement("ISSQN");
                            // The required ISSQN fields are written unconditionally. The optional
                            // values that follow are dropped at zero and the codes are dropped
                            // when blank.
                            vrt_tw.WriteElementString("vBC", rowISSQN.vBC);
                            // vAliq, vISSQN, cMunFG and cListServ go out as stored. vISSQN is not
                            // recomputed from vBC and vAliq.
                            vrt_tw.WriteElementString("vAliq", rowISSQN.vAliq);
                            vrt_tw.WriteElementString("vISSQN", rowISSQN.vISSQN);
                            vrt_tw.WriteElementString("cMunFG", rowISSQN.cMunFG);
                            vrt_tw.WriteElementString("cListServ", rowISSQN.cListServ);
                            if (Convert.ToDecimal(rowISSQN.vDeducao) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vDeducao", rowISSQN.vDeducao);
                            }
                            if (Convert.ToDecimal(rowISSQN.vOutro) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vOutro", rowISSQN.vOutro);
                            }
                            if (Convert.ToDecimal(rowISSQN.vDescIncond) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vDescIncond", rowISSQN.vDescIncond);
                            }
                            // vDeducao, vOutro, vDescIncond and vISSRet are each tested alone, so
                            // any subset of them can appear.
                            if (Convert.ToDecimal(rowISSQN.vISSRet) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vISSRet", rowISSQN.vISSRet);
                            }
                            // indISS is written without a check, between the optional amounts and
                            // the optional codes.
                            vrt_tw.WriteElementString("indISS", rowISSQN.indISS);
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cServico))
                            {
                                vrt_tw.WriteElementString("cServico", rowISSQN.cServico);
                            }
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cMun))
                            {
                                vrt_tw.WriteElementString("cMun", rowISSQN.cMun);
                            }
                            if (!string.IsNullOrWhiteSpace(rowISSQN.cPais))
                            {
                                vrt_tw.WriteElementString("cPais", rowISSQN.cPais);
                            }
                            // nProcesso is the last optional code, right before indIncentivo.
                            if (!string.IsNullOrWhiteSpace(rowISSQN.nProcesso))
                            {
                                vrt_tw.WriteElementString("nProcesso", rowISSQN.nProcesso);
                            }
                            // indIncentivo is always the last ISSQN child.
                            vrt_tw.WriteElementString("indIncentivo", rowISSQN.indIncentivo);
                            vrt_tw.WriteEndElement();


                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISRow rowPIS in rowimpostoRow.GetPISRows())
                        {
                            // The PIS element is opened for every PIS row. A row with no PISAliq,
                            // PISQtde, PISNT or PISOutr children therefore writes an empty PIS
                            // element.
                            vrt_tw.WriteStartElement("PIS");
                            // One PIS element can hold any of PISAliq, PISQtde, PISNT and PISOutr,
                            // depending on which child rows exist.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISAliqRow rowPISAliq in rowPIS.GetPISAliqRows())
                            {
                                vrt_tw.WriteStartElement("PISAliq");
                                // PISAliq writes its four fields without checks, so a zero base is
                                // written as stored.
                                vrt_tw.WriteElementString("CST", rowPISAliq.CST);
                                vrt_tw.WriteElementString("vBC", rowPISAliq.vBC);
                                vrt_tw.WriteElementString("pPIS", rowPISAliq.pPIS);
                                vrt_tw.WriteElementString("vPIS", rowPISAliq.vPIS);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISQtdeRow rowPISQtde in rowPIS.GetPISQtdeRows())
                            {
                                vrt_tw.WriteStartElement("PISQtde");
                                // PISQtde uses the quantity form only: qBCProd and vAliqProd, then
                                // vPIS, each without a check.
                                vrt_tw.WriteElementString("CST", rowPISQtde.CST);
                                vrt_tw.WriteElementString("qBCProd", rowPISQtde.qBCProd);
                                vrt_tw.WriteElementString("vAliqProd", rowPISQtde.vAliqProd);
                                vrt_tw.WriteElementString("vPIS", rowPISQtde.vPIS);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISNTRow rowPISNT in rowPIS.GetPISNTRows())
                            {
                                vrt_tw.WriteStartElement("PISNT");
                                vrt_tw.WriteElementString("CST", rowPISNT.CST);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISOutrRow rowPISOutr in rowPIS.GetPISOutrRows())
                            {
                                vrt_tw.WriteStartElement("PISOutr");
                                vrt_tw.WriteElementString("CST", rowPISOutr.CST);
                                // PISOutr picks the quantity form when qBCProd is above zero and
                                // the base-times-rate form otherwise. vPIS is always written.
                                if (Convert.ToDecimal(rowPISOutr.qBCProd) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("qBCProd", rowPISOutr.qBCProd);
                                    vrt_tw.WriteElementString("vAliqProd", rowPISOutr.vAliqProd);
                                }
                                else
                                {
                                    // With qBCProd "0", vBC and pPIS are written. With qBCProd
                                    // "100", qBCProd and vAliqProd are written instead and vBC is
                                    // left out, whatever it holds.
                                    vrt_tw.WriteElementString("vBC", rowPISOutr.vBC);
                                    vrt_tw.WriteElementString("pPIS", rowPISOutr.pPIS);
                                }
                                vrt_tw.WriteElementString("vPIS", rowPISOutr.vPIS);
                                vrt_tw.WriteEndElement();
                            }
                            // Closes PIS after any variants written for it.
                            vrt_tw.WriteEndElement();
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISSTRow rowPISST in rowimpostoRow.GetPISSTRows())
                        {
                            vrt_tw.WriteStartElement("PISST");
                            // PISST drops every zero field but always writes vPIS. A row with all
                            // zeros writes only vPIS.
                            if (Convert.ToDecimal(rowPISST.vBC) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vBC", rowPISST.vBC);
                            }
                            // Each PISST field is tested alone, so the rate form and the quantity
                            // form can both be written together if both hold values.
                            if (Convert.ToDecimal(rowPISST.pPIS) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("pPIS", rowPISST.pPIS);
                            }
                            if (Convert.ToDecimal(rowPISST.qBCProd) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("qBCProd", rowPISST.qBCProd);
                            }
                            if (Convert.ToDecimal(rowPISST.vAliqProd) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vAliqProd", rowPISST.vAliqProd);
                            }
                            vrt_tw.WriteElementString("vPIS", rowPISST.vPIS);
                            vrt_tw.WriteEndElement();
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSRow rowCOFINS in rowimpostoRow.GetCOFINSRows())
                        {
                            vrt_tw.WriteStartElement("COFINS");
                            // COFINS follows the same structure as PIS.
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSAliqRow rowCOFINSAliq in rowCOFINS.GetCOFINSAliqRows())
                            {
                                // COFINSAliq writes its four fields without checks, like PISAliq.
                                vrt_tw.WriteStartElement("COFINSAliq");
                                vrt_tw.WriteElementString("CST", rowCOFINSAliq.CST);
                                vrt_tw.WriteElementString("vBC", rowCOFINSAliq.vBC);
                                vrt_tw.WriteElementString("pCOFINS", rowCOFINSAliq.pCOFINS);
                                vrt_tw.WriteElementString("vCOFINS", rowCOFINSAliq.vCOFINS);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSQtdeRow rowCOFINSQtde in rowCOFINS.GetCOFINSQtdeRows())
                            {
                                vrt_tw.WriteStartElement("COFINSQtde");
                                vrt_tw.WriteElementString("CST", rowCOFINSQtde.CST);
                                vrt_tw.WriteElementString("qBCProd", rowCOFINSQtde.qBCProd);
                                vrt_tw.WriteElementString("vAliqProd", rowCOFINSQtde.vAliqProd);
                                vrt_tw.WriteElementString("vCOFINS", rowCOFINSQtde.vCOFINS);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSNTRow rowCOFINSNT in rowCOFINS.GetCOFINSNTRows())
                            {
                                vrt_tw.WriteStartElement("COFINSNT");
                                vrt_tw.WriteElementString("CST", rowCOFINSNT.CST);
                                vrt_tw.WriteEndElement();
                            }
                            foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSOutrRow rowCOFINSOUtr in rowCOFINS.GetCOFINSOutrRows())
                            {
                                vrt_tw.WriteStartElement("COFINSOutr");
                                vrt_tw.WriteElementString("CST", rowCOFINSOUtr.CST);
                                // COFINSOutr picks the quantity form when qBCProd is above zero
                                // and the rate form otherwise.
                                if (Convert.ToDecimal(rowCOFINSOUtr.qBCProd) > (decimal)0.0)
                                {
                                    vrt_tw.WriteElementString("qBCProd", rowCOFINSOUtr.qBCProd);
                                    vrt_tw.WriteElementString("vAliqProd", rowCOFINSOUtr.vAliqProd);
                                }
                                else
                                {
                                    // For a COFINSOutr row with qBCProd "0" and pCOFINS "7.6", vBC
                                    // and pCOFINS are written, followed by vCOFINS.
                                    vrt_tw.WriteElementString("vBC", rowCOFINSOUtr.vBC);
                                    vrt_tw.WriteElementString("pCOFINS", rowCOFINSOUtr.pCOFINS);
                                }
                                vrt_tw.WriteElementString("vCOFINS", rowCOFINSOUtr.vCOFINS);
                                vrt_tw.WriteEndElement();
                            }
                            // Closes COFINS. A COFINS row with no variant rows gives an empty
                            // COFINS element.
                            vrt_tw.WriteEndElement();
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSSTRow rowCOFINSST in rowimpostoRow.GetCOFINSSTRows())
                        {
                            vrt_tw.WriteStartElement("COFINSST");
                            // COFINSST follows the same rules as PISST.
                            if (Convert.ToDecimal(rowCOFINSST.vBC) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vBC", rowCOFINSST.vBC);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.pCOFINS) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("pCOFINS", rowCOFINSST.pCOFINS);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.qBCProd) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("qBCProd", rowCOFINSST.qBCProd);
                            }
                            if (Convert.ToDecimal(rowCOFINSST.vAliqProd) > (decimal)0.0)
                            {
                                vrt_tw.WriteElementString("vAliqProd", rowCOFINSST.vAliqProd);
                            }
                            // vCOFINS is written even when every other COFINSST field was dropped.
                            vrt_tw.WriteElementString("vCOFINS", rowCOFINSST.vCOFINS);
                            vrt_tw.WriteEndElement();
                        }



                        // ICMSUFDest is written after COFINSST, as the last child of imposto here.
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSUFDestRow rowICMSUFDest in rowimpostoRow.GetICMSUFDestRows())
                        {
                            vrt_tw.WriteStartElement("ICMSUFDest");
                            // ICMSUFDest writes the base, the rates and the UF values
                            // unconditionally. The FCP fields are each dropped at zero.
                            vrt_tw.WriteElementString("vBCUFDest", rowICMSUFDest.vBCUFDest);
                            if (Convert.ToDecimal(rowICMSUFDest.vBCFCPUFDest) > (decimal)0.0)
                                vrt_tw.WriteElementString("vBCFCPUFDest", rowICMSUFDest.vBCFCPUFDest);
                            if (Convert.ToDecimal(rowICMSUFDest.pFCPUFDest) > (decimal)0.0)
                                vrt_tw.WriteElementString("pFCPUFDest", rowICMSUFDest.pFCPUFDest);
                            vrt_tw.WriteElementString("pICMSUFDest", rowICMSUFDest.pICMSUFDest);
                            vrt_tw.WriteElementString("pICMSInter", rowICMSUFDest.pICMSInter);
                            vrt_tw.WriteElementString("pICMSInterPart", rowICMSUFDest.pICMSInterPart);
                            if (Convert.ToDecimal(rowICMSUFDest.vFCPUFDest) > (decimal)0.0)
                                vrt_tw.WriteElementString("vFCPUFDest", rowICMSUFDest.vFCPUFDest);
                            // vICMSUFDest and vICMSUFRemet are written even when zero, unlike the
                            // FCP values before them.
                            vrt_tw.WriteElementString("vICMSUFDest", rowICMSUFDest.vICMSUFDest);
                            vrt_tw.WriteElementString("vICMSUFRemet", rowICMSUFDest.vICMSUFRemet);
                            vrt_tw.WriteEndElement();
                        }

                        // Closes imposto.
                        vrt_tw.WriteEndElement();
                    }
                    // infAdProd belongs to det, not prod. It must follow imposto.
                    if (!string.IsNullOrWhiteSpace(rowDet.infAdProd))
                    {
                        vrt_tw.WriteElementString("infAdProd", rowDet.infAdProd);
                    }

                    // Closes det.
                    vrt_tw.WriteEndElement();
                }
                //FIM DET

                //TOTAL
                vrt_tw.WriteStartElement("total");
                // The totals come from the first total row only. A missing total row throws here.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSTotRow rowICMSTot in rowinfNFe.GettotalRows()[0].GetICMSTotRows())
                {
                    // Each ICMSTot row gives one element. Its values are copied from the row and
                    // are not summed from the det items written above.
                    vrt_tw.WriteStartElement("ICMSTot");
                    vrt_tw.WriteElementString("vBC", rowICMSTot.vBC);
                    vrt_tw.WriteElementString("vICMS", rowICMSTot.vICMS);
                    // vICMSDeson is written even when zero, in the slot right after vICMS.
                    vrt_tw.WriteElementString("vICMSDeson", rowICMSTot.vICMSDeson);
                    // The three interstate totals are written together when either vICMSUFDest or
                    // vICMSUFRemet is above zero. vFCPUFDest alone never brings them in.
                    if (Convert.ToDecimal(rowICMSTot.vICMSUFDest) > (decimal)0.0 || Convert.ToDecimal(rowICMSTot.vICMSUFRemet) > (decimal)0.0)
                    {
                        // With vICMSUFRemet "1", all three are written, and vFCPUFDest is included
                        // even if it is "0".
                        vrt_tw.WriteElementString("vFCPUFDest", rowICMSTot.vFCPUFDest);
                        vrt_tw.WriteElementString("vICMSUFDest", rowICMSTot.vICMSUFDest);
                        vrt_tw.WriteElementString("vICMSUFRemet", rowICMSTot.vICMSUFRemet);
                    }
                    // From vFCP to vNF every total is always written, zeros included, in schema
                    // order.
                    vrt_tw.WriteElementString("vFCP", rowICMSTot.vFCP);
                    // vBCST through vNF are copied as stored, so their decimal formatting is
                    // whatever the strings carry.
                    vrt_tw.WriteElementString("vBCST", rowICMSTot.vBCST);
                    vrt_tw.WriteElementString("vST", rowICMSTot.vST);
                    vrt_tw.WriteElementString("vFCPST", rowICMSTot.vFCPST);
                    vrt_tw.WriteElementString("vFCPSTRet", rowICMSTot.vFCPSTRet);
                    vrt_tw.WriteElementString("vProd", rowICMSTot.vProd);
                    vrt_tw.WriteElementString("vFrete", rowICMSTot.vFrete);
                    vrt_tw.WriteElementString("vSeg", rowICMSTot.vSeg);
                    vrt_tw.WriteElementString("vDesc", rowICMSTot.vDesc);
                    vrt_tw.WriteElementString("vII", rowICMSTot.vII);
                    vrt_tw.WriteElementString("vIPI", rowICMSTot.vIPI);
                    vrt_tw.WriteElementString("vIPIDevol", rowICMSTot.vIPIDevol);
                    vrt_tw.WriteElementString("vPIS", rowICMSTot.vPIS);
                    vrt_tw.WriteElementString("vCOFINS", rowICMSTot.vCOFINS);
                    vrt_tw.WriteElementString("vOutro", rowICMSTot.vOutro);
                    // vNF is copied from the row. It is not checked against vProd or the other
                    // totals.
                    vrt_tw.WriteElementString("vNF", rowICMSTot.vNF);
                    // vTotTrib is written only when above zero.
                    if (Convert.ToDecimal(rowICMSTot.vTotTrib) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vTotTrib", rowICMSTot.vTotTrib);
                    }
                    vrt_tw.WriteEndElement();
                }
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ISSQNtotRow rowISSQNtot in rowinfNFe.GettotalRows()[0].GetISSQNtotRows())
                {
                    vrt_tw.WriteStartElement("ISSQNtot");
                    // In ISSQNtot every amount is dropped at zero. dCompet is the only field
                    // always written.
                    if (Convert.ToDecimal(rowISSQNtot.vServ) > (decimal)0.0)
                    {
                        // In ISSQNtot the amounts are tested one at a time. For vServ "500" and
                        // vBC "0", vServ is written and vBC is not.
                        vrt_tw.WriteElementString("vServ", rowISSQNtot.vServ);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vBC) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vBC", rowISSQNtot.vBC);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vISS) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vISS", rowISSQNtot.vISS);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vPIS) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vPIS", rowISSQNtot.vPIS);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vCOFINS) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vCOFINS", rowISSQNtot.vCOFINS);
                    }
                    vrt_tw.WriteElementString("dCompet", rowISSQNtot.dCompet);
                    // vDeducao through vISSRet follow dCompet, each dropped at zero, in schema
                    // order.
                    if (Convert.ToDecimal(rowISSQNtot.vDeducao) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vDeducao", rowISSQNtot.vDeducao);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vOutro) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vOutro", rowISSQNtot.vOutro);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vDescIncond) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vDescIncond", rowISSQNtot.vDescIncond);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vDescCond) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vDescCond", rowISSQNtot.vDescCond);
                    }
                    if (Convert.ToDecimal(rowISSQNtot.vISSRet) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vISSRet", rowISSQNtot.vISSRet);
                    }
                    // cRegTrib is optional and sits last.
                    if (!string.IsNullOrWhiteSpace(rowISSQNtot.cRegTrib))
                    {
                        vrt_tw.WriteElementString("cRegTrib", rowISSQNtot.cRegTrib);
                    }
                    // Closes ISSQNtot.
                    vrt_tw.WriteEndElement();
                }

                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.retTribRow rowretTrib in rowinfNFe.GettotalRows()[0].GetretTribRows())
                {
                    // retTrib may be written empty when every retained value is zero.
                    vrt_tw.WriteStartElement("retTrib");
                    // Each retained amount is tested alone. For vRetPIS "0" and vRetCOFINS "3",
                    // only vRetCOFINS is written.
                    if (Convert.ToDecimal(rowretTrib.vRetPIS) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vRetPIS", rowretTrib.vRetPIS);
                    }
                    if (Convert.ToDecimal(rowretTrib.vRetCOFINS) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vRetCOFINS", rowretTrib.vRetCOFINS);
                    }
                    if (Convert.ToDecimal(rowretTrib.vRetCSLL) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vRetCSLL", rowretTrib.vRetCSLL);
                    }
                    if (Convert.ToDecimal(rowretTrib.vBCIRRF) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vBCIRRF", rowretTrib.vBCIRRF);
                    }
                    if (Convert.ToDecimal(rowretTrib.vIRRF) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vIRRF", rowretTrib.vIRRF);
                    }
                    if (Convert.ToDecimal(rowretTrib.vBCRetPrev) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vBCRetPrev", rowretTrib.vBCRetPrev);
                    }
                    if (Convert.ToDecimal(rowretTrib.vRetPrev) > (decimal)0.0)
                    {
                        vrt_tw.WriteElementString("vRetPrev", rowretTrib.vRetPrev);
                    }
                    // Closes retTrib, the last group inside total.
                    vrt_tw.WriteEndElement();
                }
                // Closes total.
                vrt_tw.WriteEndElement();
                //FIM TOTAL

                //TRANSP
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.transpRow rowtransp in rowinfNFe.GettranspRows())
                {
                    // The inner loops read GettranspRows()[0] rather than rowtransp. With more
                    // than one transp row, each one would repeat the first row's children.
                    vrt_tw.WriteStartElement("transp");
                    // modFrete is required and always written first.
                    vrt_tw.WriteElementString("modFrete", rowtransp.modFrete);
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.transportaRow rowtransporta in rowinfNFe.GettranspRows()[0].GettransportaRows())
                    {
                        // The transporta element is opened for each row even when none of its
                        // fields are filled, giving an empty element.
                        vrt_tw.WriteStartElement("transporta");
                        // A carrier is identified by CNPJ or else CPF. All other carrier fields
                        // are optional.
                        if (!string.IsNullOrWhiteSpace(rowtransporta.CNPJ))
                        {
                            vrt_tw.WriteElementString("CNPJ", rowtransporta.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(rowtransporta.CPF))
                        {
                            vrt_tw.WriteElementString("CPF", rowtransporta.CPF);
                        }
                        // xNome, IE, xEnder, xMun and UF are each tested alone, so a carrier can
                        // be written with any subset of them.
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xNome))
                        {
                            vrt_tw.WriteElementString("xNome", rowtransporta.xNome);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.IE))
                        {
                            vrt_tw.WriteElementString("IE", rowtransporta.IE);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xEnder))
                        {
                            vrt_tw.WriteElementString("xEnder", rowtransporta.xEnder);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.xMun))
                        {
                            vrt_tw.WriteElementString("xMun", rowtransporta.xMun);
                        }
                        if (!string.IsNullOrWhiteSpace(rowtransporta.UF))
                        {
                            vrt_tw.WriteElementString("UF", rowtransporta.UF);
                        }
                        vrt_tw.WriteEndElement();
                    }

                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.retTranspRow rowretTransp in rowinfNFe.GettranspRows()[0].GetretTranspRows())
                    {
                        // retTransp is opened for every row. With all values zero or blank, it is
                        // written empty.
                        vrt_tw.WriteStartElement("retTransp");
                        // In retTransp, zero amounts and blank codes are dropped.
                        if (Convert.ToDecimal(rowretTransp.vServ) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vServ", rowretTransp.vServ);
                        }
                        // Each amount is tested alone. For vServ "0" and vICMSRet "12", vServ is
                        // dropped and vICMSRet is written.
                        if (Convert.ToDecimal(rowretTransp.vBCRet) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vBCRet", rowretTransp.vBCRet);
                        }
                        if (Convert.ToDecimal(rowretTransp.pICMSRet) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("pICMSRet", rowretTransp.pICMSRet);
                        }
                        if (Convert.ToDecimal(rowretTransp.vICMSRet) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vICMSRet", rowretTransp.vICMSRet);
                        }
                        if (!string.IsNullOrWhiteSpace(rowretTransp.CFOP))
                        {
                            vrt_tw.WriteElementString("CFOP", rowretTransp.CFOP);
                        }
                        if (!string.IsNullOrWhiteSpace(rowretTransp.cMunFG))
                        {
                            vrt_tw.WriteElementString("cMunFG", rowretTransp.cMunFG);
                        }
                        // Closes retTransp.
                        vrt_tw.WriteEndElement();
                    }

                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.veicTranspRow rowveicTransp in rowinfNFe.GettranspRows()[0].GetveicTranspRows())
                    {
                        // Each veicTransp row writes one element. Several rows give several
                        // elements, all before any reboque.
                        vrt_tw.WriteStartElement("veicTransp");
                        // For veicTransp and reboque, plate and UF are always written and RNTC
                        // only when filled.
                        vrt_tw.WriteElementString("placa", rowveicTransp.placa);
                        vrt_tw.WriteElementString("UF", rowveicTransp.UF);
                        if (!string.IsNullOrWhiteSpace(rowveicTransp.RNTC))
                        {
                            vrt_tw.WriteElementString("RNTC", rowveicTransp.RNTC);
                        }
                        vrt_tw.WriteEndElement();
                    }

                    // reboque rows follow veicTransp and are written one element per row, with the
                    // same plate, UF and RNTC handling.
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.reboqueRow rowreboque in rowinfNFe.GettranspRows()[0].GetreboqueRows())
                    {
                        vrt_tw.WriteStartElement("reboque");
                        vrt_tw.WriteElementString("placa", rowreboque.placa);
                        vrt_tw.WriteElementString("UF", rowreboque.UF);
                        if (!string.IsNullOrWhiteSpace(rowreboque.RNTC))
                        {
                            vrt_tw.WriteElementString("RNTC", rowreboque.RNTC);
                        }
                        vrt_tw.WriteEndElement();
                    }
                    // vagao and balsa come after the trailers and before the volumes.
                    if (!string.IsNullOrWhiteSpace(rowtransp.vagao))
                    {
                        vrt_tw.WriteElementString("vagao", rowtransp.vagao);
                    }
                    // vagao and balsa are tested separately, so both are written if both are
                    // filled.
                    if (!string.IsNullOrWhiteSpace(rowtransp.balsa))
                    {
                        vrt_tw.WriteElementString("balsa", rowtransp.balsa);
                    }
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.volRow rowvol in rowinfNFe.GettranspRows()[0].GetvolRows())
                    {
                        // vol is opened per row before any of its fields are checked.
                        vrt_tw.WriteStartElement("vol");
                        // In vol, zero counts and weights and blank text fields are dropped. A
                        // volume with nothing filled writes an empty vol element.
                        if (Convert.ToDecimal(rowvol.qVol) > (decimal)0.0)
                        {
                            // qVol is a count but is tested as a decimal. "0" drops it, and "3"
                            // writes it as the stored text "3".
                            vrt_tw.WriteElementString("qVol", rowvol.qVol);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.esp))
                        {
                            vrt_tw.WriteElementString("esp", rowvol.esp);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.marca))
                        {
                            vrt_tw.WriteElementString("marca", rowvol.marca);
                        }
                        if (!string.IsNullOrWhiteSpace(rowvol.nVol))
                        {
                            vrt_tw.WriteElementString("nVol", rowvol.nVol);
                        }
                        // pesoL and pesoB are tested separately, so net weight can appear without
                        // gross weight, or the reverse.
                        if (Convert.ToDecimal(rowvol.pesoL) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("pesoL", rowvol.pesoL);
                        }
                        if (Convert.ToDecimal(rowvol.pesoB) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("pesoB", rowvol.pesoB);
                        }
                        foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.lacresRow rowlacres in rowvol.GetlacresRows())
                        {
                            vrt_tw.WriteStartElement("lacres");
                            // Each lacres row writes one seal number.
                            vrt_tw.WriteElementString("nLacre", rowlacres.nLacre);
                            // Closes one lacres. A vol with several seals gets several lacres
                            // elements after the weights.
                            vrt_tw.WriteEndElement();
                        }
                        // Closes vol.
                        vrt_tw.WriteEndElement();
                    }
                    // Closes transp.
                    vrt_tw.WriteEndElement();
                }
                //FIM TRANSP

                //COBR
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.cobrRow rowCobr in rowinfNFe.GetcobrRows())
                {
                    // The cobr element is opened for every cobr row, so a row with no fat or dup
                    // children writes an empty cobr element.
                    vrt_tw.WriteStartElement("cobr");
                    // In fat, nFat, vOrig and vLiq are optional. vDesc is always written, even
                    // when zero.
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.fatRow rowfat in rowCobr.GetfatRows())
                    {
                        vrt_tw.WriteStartElement("fat");
                        if (!string.IsNullOrWhiteSpace(rowfat.nFat))
                        {
                            vrt_tw.WriteElementString("nFat", rowfat.nFat);
                        }
                        // For vOrig "100", vDesc "0" and vLiq "100", all three are written, vDesc
                        // as "0", since only vOrig and vLiq are tested.
                        if (Convert.ToDecimal(rowfat.vOrig) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vOrig", rowfat.vOrig);
                        }
                        vrt_tw.WriteElementString("vDesc", rowfat.vDesc);
                        if (Convert.ToDecimal(rowfat.vLiq) > (decimal)0.0)
                        {
                            vrt_tw.WriteElementString("vLiq", rowfat.vLiq);
                        }
                        vrt_tw.WriteEndElement();
                    }
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.dupRow rowdup in rowCobr.GetdupRows())
                    {
                        vrt_tw.WriteStartElement("dup");
                        // dup writes its number, due date and value as they stand.
                        vrt_tw.WriteElementString("nDup", rowdup.nDup);
                        // dVenc goes out as stored text, with no date formatting here. nDup and
                        // vDup are copied the same way.
                        vrt_tw.WriteElementString("dVenc", rowdup.dVenc);
                        vrt_tw.WriteElementString("vDup", rowdup.vDup);
                        vrt_tw.WriteEndElement();
                    }
                    // Closes cobr after all fat and dup children.
                    vrt_tw.WriteEndElement();
                }
                //FIM COBR

                //PAG
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.pagRow rowpag in rowinfNFe.GetpagRows())
                {
                    // pag holds one detPag element for each detPag row, followed by vTroco when it
                    // is above zero.
                    vrt_tw.WriteStartElement("pag");
                    //4.00
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow rowdetpag in rowpag.GetdetPagRows())
                    {
                        vrt_tw.WriteStartElement("detPag");
                        // indPag is optional in detPag. tPag and vPag are always written.
                        if (!string.IsNullOrWhiteSpace(rowdetpag.indPag)) vrt_tw.WriteElementString("indPag", rowdetpag.indPag);
                        // tPag and vPag are copied as stored. Nothing sums the vPag amounts or
                        // compares them with vNF.
                        vrt_tw.WriteElementString("tPag", rowdetpag.tPag);
                        vrt_tw.WriteElementString("vPag", rowdetpag.vPag);
                        vrt_tw.WriteEndElement();
                    }
                    // vTroco is tested after the detPag loop, so when written it follows every
                    // detPag element.
                    if (Convert.ToDecimal(rowpag.vTroco) > (decimal)0.0) vrt_tw.WriteElementString("vTroco", rowpag.vTroco);
                    vrt_tw.WriteEndElement();
                }
                //FIM PAG

                //INFADIC
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.infAdicRow rowinfAdic in rowinfNFe.GetinfAdicRows())
                {
                    vrt_tw.WriteStartElement("infAdic");
                    // infAdFisco and infCpl are each optional. An infAdic row with both blank and
                    // no obsCont rows writes an empty element.
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infAdFisco))
                    {
                        // infAdFisco and infCpl are tested separately, so either can be written
                        // alone, before any obsCont element.
                        vrt_tw.WriteElementString("infAdFisco", rowinfAdic.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(rowinfAdic.infCpl))
                    {
                        vrt_tw.WriteElementString("infCpl", rowinfAdic.infCpl);
                    }
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.obsContRow rowobsCont in rowinfAdic.GetobsContRows())
                    {
                        // obsCont children are each dropped when blank.
                        vrt_tw.WriteStartElement("obsCont");
                        // An obsCont row with both fields blank still writes an empty obsCont
                        // element, since the element is opened before the checks.
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xCampo))
                        {
                            vrt_tw.WriteElementString("xCampo", rowobsCont.xCampo);
                        }
                        if (!string.IsNullOrWhiteSpace(rowobsCont.xTexto))
                        {
                            vrt_tw.WriteElementString("xTexto", rowobsCont.xTexto);
                        }
                        vrt_tw.WriteEndElement();
                    }
                    // Closes infAdic.
                    vrt_tw.WriteEndElement();
                }
                //FIM INFADIC

                //exporta
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportaRow rowexporta in rowinfNFe.GetexportaRows())
                {
                    // UFSaidaPais and xLocExporta are required. xLocDespacho is optional.
                    vrt_tw.WriteStartElement("exporta");
                    vrt_tw.WriteElementString("UFSaidaPais", rowexporta.UFSaidaPais);
                    vrt_tw.WriteElementString("xLocExporta", rowexporta.xLocExporta);
                    // xLocDespacho is the only optional exporta field and is written last.
                    if (!string.IsNullOrWhiteSpace(rowexporta.xLocDespacho))
                    {
                        vrt_tw.WriteElementString("xLocDespacho", rowexporta.xLocDespacho);
                    }
                    vrt_tw.WriteEndElement();
                }
                //fim exporta

                //compra
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.compraRow rowcompra in rowinfNFe.GetcompraRows())
                {
                    // compra writes only its filled fields.
                    vrt_tw.WriteStartElement("compra");
                    if (!string.IsNullOrWhiteSpace(rowcompra.xNEmp))
                    {
                        vrt_tw.WriteElementString("xNEmp", rowcompra.xNEmp);
                    }
                    // xNEmp, xPed and xCont are each tested alone, so any subset can appear in
                    // that order. With all three blank, compra is written empty.
                    if (!string.IsNullOrWhiteSpace(rowcompra.xPed))
                    {
                        vrt_tw.WriteElementString("xPed", rowcompra.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(rowcompra.xCont))
                    {
                        vrt_tw.WriteElementString("xCont", rowcompra.xCont);
                    }
                    // Closes compra, the last group written for this infNFe. The next line closes
                    // infNFe itself.
                    vrt_tw.WriteEndElement();
                }
                //fim compra
                vrt_tw.WriteEndElement();
            }

            //Fim do XML
            vrt_tw.WriteFullEndElement();
            }
            catch
            {
                // Close runs before Delete because the writer still holds sFile_Path open. If
                // Delete threw, its exception would replace the one being handled.
                vrt_tw.Close();
                System.IO.File.Delete(sFile_Path);
                // throw; rethrows the caught exception with its original stack trace, so the
                // caller sees the real failure rather than a false return.
                throw;
            }
            // WriteFullEndElement closes the NFe root. Close then flushes and releases the file,
            // so the file is complete only once this line runs.
            vrt_tw.Close();
            vrt_tw= null;


            // Always true at this point. Any failure comes out as an exception earlier in the
            // method.
            return true;
        }
    }
}
