/*
 * Turns a PL_010e_v1_02 NewDataSet into an indented UTF-8 XML file at a given path. The file has
 * one NFe root that declares a default namespace, and each infNFe row becomes one infNFe element
 * under it. The single method walks the row tree from top to bottom, pulling child rows through
 * the Get...Rows() relation methods and writing elements in a fixed order, so the output order
 * comes from the code and not from the data. Whether an optional element appears depends on one of
 * two tests: a blank-text check, or whether the value Pegar_Decimal_Invariante returns for the
 * field is above zero. The XmlTextWriter is the only shared state and stays open for the whole
 * walk. A failure closes it, deletes the partly written file and rethrows; a completed run closes
 * the file and returns true.
 */
using System;
using System.Linq;
using System.Text;

using System.Xml;
using System.Security;
using Microsoft.Data.SqlClient;
using System.Xml.Schema;

using CALTARIX.Bancario.Std;
using CALTARIX.NFe.Schemas.Std;
using PL_010e_v1_02 = CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;
using CALTARIX.FCI.Std;
using System.Globalization;
using CALTARIX.SPED.Std;
using CALTARIX.SAT.Std;
using CALTARIX.Exceptions.Std;


namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region "Métodos"

        #region "Master"

        /// <summary>
        /// Returns true once the whole file has been written. Failure never shows up as false: it
        /// reaches the caller as the rethrown exception. The code only reads objNFe_Dataset and
        /// never reassigns it. The writer creates sFile_Path, and any exception thrown after that
        /// point removes the file again before it leaves the method, so a caller never finds a
        /// half-written document at that path.
        /// </summary>
        public bool Gerar_XML_v400_pl_010e_v1_02_XML(ref PL_010e_v1_02.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // The only writer for the whole document. Each WriteEndElement closes the element
            // opened most recently, so every WriteStartElement below must be matched by exactly
            // one WriteEndElement in the same loop body, or every later element nests at the wrong
            // level.
            XmlTextWriter objFile_XMLNF;

            // This runs before the try, so if the path cannot be opened the exception escapes
            // without reaching the delete in the catch. Once the call succeeds, the writer has
            // created or truncated the file and it exists on disk.
            objFile_XMLNF = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            // Every write sits inside this try so that a failure part-way through, such as a
            // missing child row, never leaves a truncated XML file at sFile_Path.
            try
            {

            // Emits the XML declaration. It must be the first thing written, because a declaration
            // is only allowed at the very start of a document.
            objFile_XMLNF.WriteStartDocument();
            // Setting indentation here still applies to every element, because no element has been
            // written yet. It affects only whitespace, not the element content.
            objFile_XMLNF.Formatting = Formatting.Indented;
            // The single root element. Every infNFe row below becomes a child of it, so a data set
            // with two infNFe rows yields two infNFe siblings under one NFe, and a data set with
            // none yields an empty root.
            objFile_XMLNF.WriteStartElement("NFe");
            // Written as an ordinary attribute named xmlns, which the writer treats as a default
            // namespace declaration. Every child element below is written without a prefix or
            // namespace argument, so all of them fall under this default namespace in the output.
            objFile_XMLNF.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            // Carrega todos os componentes da nota fiscal e da o append nas informações do cabeçalho da NF
            foreach (PL_010e_v1_02.NewDataSet.infNFeRow objNota in objNFe_Dataset.infNFe)
            {
                // Opens one infNFe element per infNFe row. It stays open until the WriteEndElement
                // at the bottom of this loop body, and everything from ide through infRespTec
                // nests inside it in the order written here.
                objFile_XMLNF.WriteStartElement("infNFe");
                // Attributes must be written right after WriteStartElement and before any child
                // content. That is why versao and Id come before the ide element is opened.
                objFile_XMLNF.WriteAttributeString("versao", objNota.versao.ToString());
                objFile_XMLNF.WriteAttributeString("Id", objNota.Id.ToString());
                // ide is filled only from GetideRows()[0], and any extra ide rows are ignored. A
                // note with no ide row throws on the first index below, which ends in the catch
                // that deletes the file.
                objFile_XMLNF.WriteStartElement("ide");
                // The ide values are written as whatever text ToString produces, with no
                // reformatting or padding here. The data set must already hold the text expected
                // in each element.
                objFile_XMLNF.WriteElementString("cUF", objNota.GetideRows()[0].cUF.ToString());
                objFile_XMLNF.WriteElementString("cNF", objNota.GetideRows()[0].cNF.ToString());
                objFile_XMLNF.WriteElementString("natOp", objNota.GetideRows()[0].natOp.ToString());
                objFile_XMLNF.WriteElementString("mod", objNota.GetideRows()[0].mod.ToString());
                objFile_XMLNF.WriteElementString("serie", objNota.GetideRows()[0].serie.ToString());
                objFile_XMLNF.WriteElementString("nNF", objNota.GetideRows()[0].nNF.ToString());
                // dhEmi is written exactly as the column's ToString gives it. Any date-time
                // formatting has to be done before the data set reaches this method.
                objFile_XMLNF.WriteElementString("dhEmi", objNota.GetideRows()[0].dhEmi.ToString());
                // If reading or writing dhSaiEnt throws, the empty catch swallows the exception
                // and the element is simply left out, so an unreadable value does not abort the
                // whole file.
                try
                {
                    // This test is exact-empty only: whitespace-only text still counts as present
                    // and is written. This differs from the IsNullOrWhiteSpace tests used for
                    // dPrevEntrega and the other optional ide fields.
                    if (objNota.GetideRows()[0].dhSaiEnt.ToString() != string.Empty)
                        objFile_XMLNF.WriteElementString("dhSaiEnt", objNota.GetideRows()[0].dhSaiEnt.ToString());
                }
                catch
                {
                }
                
                // dPrevEntrega is optional. Null, empty or whitespace-only text leaves it out, and
                // it is written without ToString because the column is already a string.
                if (!string.IsNullOrWhiteSpace(objNota.GetideRows()[0].dPrevEntrega))
                    objFile_XMLNF.WriteElementString("dPrevEntrega", objNota.GetideRows()[0].dPrevEntrega);

                // tpNF, idDest and cMunFG are unconditional and keep this position between the
                // optional dPrevEntrega and the optional cMunFGIBS.
                objFile_XMLNF.WriteElementString("tpNF", objNota.GetideRows()[0].tpNF.ToString());
                objFile_XMLNF.WriteElementString("idDest", objNota.GetideRows()[0].idDest.ToString());
                objFile_XMLNF.WriteElementString("cMunFG", objNota.GetideRows()[0].cMunFG.ToString());
                
                
                // When present, cMunFGIBS goes directly after cMunFG. Its slot between cMunFG and
                // tpImp is part of the fixed element order and has to be kept if fields are added
                // around it.
                if (!string.IsNullOrWhiteSpace(objNota.GetideRows()[0].cMunFGIBS))
                    objFile_XMLNF.WriteElementString("cMunFGIBS", objNota.GetideRows()[0].cMunFGIBS);

                // tpImp, tpEmis, cDV, tpAmb and finNFe are written unconditionally and in this
                // order.
                objFile_XMLNF.WriteElementString("tpImp", objNota.GetideRows()[0].tpImp.ToString());
                objFile_XMLNF.WriteElementString("tpEmis", objNota.GetideRows()[0].tpEmis.ToString());
                objFile_XMLNF.WriteElementString("cDV", objNota.GetideRows()[0].cDV.ToString());
                objFile_XMLNF.WriteElementString("tpAmb", objNota.GetideRows()[0].tpAmb.ToString());
                objFile_XMLNF.WriteElementString("finNFe", objNota.GetideRows()[0].finNFe.ToString());
                // tpNFCredito and tpNFDebito are each written when their text is not exactly
                // empty. The same two tests run again for every imposto row below: a non-empty
                // value in either one suppresses the ICMS, IPI, II, ISSQN, PIS, COFINS and
                // ICMSUFDest groups of every item.
                if (objNota.GetideRows()[0].tpNFCredito.ToString() != string.Empty)
                    objFile_XMLNF.WriteElementString("tpNFCredito", objNota.GetideRows()[0].tpNFCredito.ToString());
                // Independent of tpNFCredito: both elements can appear together if both columns
                // hold text.
                if (objNota.GetideRows()[0].tpNFDebito.ToString() != string.Empty)
                    objFile_XMLNF.WriteElementString("tpNFDebito", objNota.GetideRows()[0].tpNFDebito.ToString());

                // indFinal and indPres are unconditional and sit between the credit/debit types
                // and the optional indIntermed.
                objFile_XMLNF.WriteElementString("indFinal", objNota.GetideRows()[0].indFinal.ToString());
                objFile_XMLNF.WriteElementString("indPres", objNota.GetideRows()[0].indPres.ToString());

                // indIntermed and cIndOp are each written only when not blank, and cIndOp follows
                // indIntermed when both are present.
                if (!string.IsNullOrWhiteSpace(objNota.GetideRows()[0].indIntermed))
                    objFile_XMLNF.WriteElementString("indIntermed", objNota.GetideRows()[0].indIntermed);

                if (!string.IsNullOrWhiteSpace(objNota.GetideRows()[0].cIndOp))
                    objFile_XMLNF.WriteElementString("cIndOp", objNota.GetideRows()[0].cIndOp);

                // procEmi and verProc are always written, after the optional indicators and before
                // the optional dhCont and xJust.
                objFile_XMLNF.WriteElementString("procEmi", objNota.GetideRows()[0].procEmi.ToString());
                objFile_XMLNF.WriteElementString("verProc", objNota.GetideRows()[0].verProc.ToString());
                // dhCont and xJust use the exact-empty test and are decided separately. Nothing
                // here forces them to appear together, so either one can be written alone.
                if (objNota.GetideRows()[0].dhCont.ToString() != string.Empty)
                    objFile_XMLNF.WriteElementString("dhCont", objNota.GetideRows()[0].dhCont.ToString());


                if (objNota.GetideRows()[0].xJust.ToString() != string.Empty)
                    objFile_XMLNF.WriteElementString("xJust", objNota.GetideRows()[0].xJust.ToString());

                // Check para saber se a nota é de referência a outra nota fiscal
                foreach (PL_010e_v1_02.NewDataSet.NFrefRow objNFref in objNota.GetideRows()[0].GetNFrefRows())
                {
                    // One NFref element per NFref row of the first ide row. With no rows no NFref
                    // appears, and each NFref closes before the next one opens.
                    objFile_XMLNF.WriteStartElement("NFref");

                    // At most one of refNFe, refNFeSig and refCTe is written, in that priority.
                    // For example, with both refNFe and refCTe filled, only refNFe goes out. When
                    // all three are blank, the NFref gets no key element and can still receive
                    // children from the loops below, or stay empty.
                    if (!string.IsNullOrWhiteSpace(objNFref.refNFe))
                        objFile_XMLNF.WriteElementString("refNFe", objNFref.refNFe);
                    else if (!string.IsNullOrWhiteSpace(objNFref.refNFeSig))
                        objFile_XMLNF.WriteElementString("refNFeSig", objNFref.refNFeSig);
                    else if (!string.IsNullOrWhiteSpace(objNFref.refCTe))
                        objFile_XMLNF.WriteElementString("refCTe", objNFref.refCTe);

                    // The refNF, refNFP and refECF loops run after the key choice above and write
                    // every row they find. One NFref can therefore hold a key element and several
                    // of these groups together.
                    foreach (PL_010e_v1_02.NewDataSet.refNFRow objRefNF in objNFref.GetrefNFRows())
                    {
                        // Each refNF row is written as a complete group, with its six children in
                        // fixed order.
                        objFile_XMLNF.WriteStartElement("refNF");
                        // These children are written unconditionally. A null string makes
                        // WriteElementString emit an empty element instead of leaving it out.
                        objFile_XMLNF.WriteElementString("cUF", objRefNF.cUF);
                        objFile_XMLNF.WriteElementString("AAMM", objRefNF.AAMM);
                        objFile_XMLNF.WriteElementString("CNPJ", objRefNF.CNPJ);
                        // A blank mod falls back to the literal "01". For example, mod "" or " "
                        // gives <mod>01</mod>, while any non-blank mod is written as it is.
                        objFile_XMLNF.WriteElementString("mod", (string.IsNullOrWhiteSpace(objRefNF.mod) ? "01" : objRefNF.mod));
                        objFile_XMLNF.WriteElementString("serie", objRefNF.serie);
                        objFile_XMLNF.WriteElementString("nNF", objRefNF.nNF);
                        objFile_XMLNF.WriteEndElement();
                    }

                    foreach (PL_010e_v1_02.NewDataSet.refNFPRow objRefNFP in objNFref.GetrefNFPRows())
                    {
                        // One refNFP per row. Its identity element comes between AAMM and IE.
                        objFile_XMLNF.WriteStartElement("refNFP");
                        objFile_XMLNF.WriteElementString("cUF", objRefNFP.cUF);
                        objFile_XMLNF.WriteElementString("AAMM", objRefNFP.AAMM);
                        // CPF is preferred over CNPJ here. When both are blank, neither is written
                        // and IE follows AAMM directly.
                        if (!string.IsNullOrWhiteSpace(objRefNFP.CPF))
                            objFile_XMLNF.WriteElementString("CPF", objRefNFP.CPF);
                        else if (!string.IsNullOrWhiteSpace(objRefNFP.CNPJ))
                            objFile_XMLNF.WriteElementString("CNPJ", objRefNFP.CNPJ);
                        
                        // IE, mod, serie and nNF are written unconditionally, even when the
                        // identity choice above wrote nothing.
                        objFile_XMLNF.WriteElementString("IE", objRefNFP.IE);
                        objFile_XMLNF.WriteElementString("mod", objRefNFP.mod);
                        objFile_XMLNF.WriteElementString("serie", objRefNFP.serie);
                        objFile_XMLNF.WriteElementString("nNF", objRefNFP.nNF);
                        objFile_XMLNF.WriteEndElement();
                    }

                    foreach (PL_010e_v1_02.NewDataSet.refECFRow objRefECF in objNFref.GetrefECFRows())
                    {
                        // Each refECF carries only mod, nECF and nCOO, all unconditional.
                        objFile_XMLNF.WriteStartElement("refECF");
                        objFile_XMLNF.WriteElementString("mod", objRefECF.mod);
                        objFile_XMLNF.WriteElementString("nECF", objRefECF.nECF);
                        objFile_XMLNF.WriteElementString("nCOO", objRefECF.nCOO);
                        objFile_XMLNF.WriteEndElement();
                    }


                    // Closes the NFref opened for this row. It has to come after the three inner
                    // loops so their groups nest inside this NFref rather than in ide.
                    objFile_XMLNF.WriteEndElement();
                }

                //tag <gCompraGov>-compra govenamental
                foreach (PL_010e_v1_02.NewDataSet.gCompraGovRow objGCompraGovRow in objNota.GetideRows()[0].GetgCompraGovRows())
                {
                    // One gCompraGov per row of the first ide row. It sits after every NFref and
                    // before any gPagAntecipado.
                    objFile_XMLNF.WriteStartElement("gCompraGov");
                  
                    // tpEnteGov, pRedutor and tpOperGov are written unconditionally, in this
                    // order.
                    objFile_XMLNF.WriteElementString("tpEnteGov", objGCompraGovRow.tpEnteGov);
                    objFile_XMLNF.WriteElementString("pRedutor", objGCompraGovRow.pRedutor);
                    objFile_XMLNF.WriteElementString("tpOperGov", objGCompraGovRow.tpOperGov);
                    // refDFeAnt is the only optional child and closes the group when present.
                    if (!string.IsNullOrWhiteSpace(objGCompraGovRow.refDFeAnt))
                        objFile_XMLNF.WriteElementString("refDFeAnt", objGCompraGovRow.refDFeAnt);                 

                    objFile_XMLNF.WriteEndElement();
                }

                //tag <gPagAntecipado>-pagamento antecipado
                foreach (PL_010e_v1_02.NewDataSet.gPagAntecipadoRow objGPagAntecipadoRow in objNota.GetideRows()[0].GetgPagAntecipadoRows())
                {
                    // The element opens even when refNFe is blank, so such a row produces an empty
                    // gPagAntecipado.
                    objFile_XMLNF.WriteStartElement("gPagAntecipado");

                    if (!string.IsNullOrWhiteSpace(objGPagAntecipadoRow.refNFe))
                        objFile_XMLNF.WriteElementString("refNFe", objGPagAntecipadoRow.refNFe);

                    objFile_XMLNF.WriteEndElement();
                }

                // Closes ide. NFref, gCompraGov and gPagAntecipado are all written before this so
                // they stay children of ide.
                objFile_XMLNF.WriteEndElement();

                // Dados do Emitente
                objFile_XMLNF.WriteStartElement("emit");
                // This opens the emit data, which comes from the first emit row only. CNPJ wins
                // whenever it is not exactly the empty string, CPF is tried only when CNPJ is
                // exactly empty, and when both are empty no identifier is written. These are
                // exact-empty tests, unlike the whitespace tests used for dest.
                if (objNota.GetemitRows()[0].CNPJ != string.Empty)
                    objFile_XMLNF.WriteElementString("CNPJ", objNota.GetemitRows()[0].CNPJ);
                else if (objNota.GetemitRows()[0].CPF != string.Empty)
                    objFile_XMLNF.WriteElementString("CPF", objNota.GetemitRows()[0].CPF);
                // xNome and xFant are both unconditional. A null xFant still yields an empty xFant
                // element.
                objFile_XMLNF.WriteElementString("xNome", objNota.GetemitRows()[0].xNome);
                objFile_XMLNF.WriteElementString("xFant", objNota.GetemitRows()[0].xFant);
                // The emitter address comes from the first enderEmit row of the first emit row. An
                // emitter with no address row throws here, and the catch then deletes the file.
                objFile_XMLNF.WriteStartElement("enderEmit");
                // xLgr and nro are unconditional. xCpl is optional and sits between nro and
                // xBairro.
                objFile_XMLNF.WriteElementString("xLgr", objNota.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                objFile_XMLNF.WriteElementString("nro", objNota.GetemitRows()[0].GetenderEmitRows()[0].nro);
                if (!string.IsNullOrWhiteSpace(objNota.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                    objFile_XMLNF.WriteElementString("xCpl", objNota.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                // xBairro, cMun, xMun, UF and CEP are written unconditionally, in this order.
                objFile_XMLNF.WriteElementString("xBairro", objNota.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                objFile_XMLNF.WriteElementString("cMun", objNota.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                objFile_XMLNF.WriteElementString("xMun", objNota.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                objFile_XMLNF.WriteElementString("UF", objNota.GetemitRows()[0].GetenderEmitRows()[0].UF);
                objFile_XMLNF.WriteElementString("CEP", objNota.GetemitRows()[0].GetenderEmitRows()[0].CEP);
                // cPais, xPais and fone are each tested on their own. Unlike retirada and entrega
                // below, the two country fields are not tied together here.
                if (!string.IsNullOrWhiteSpace(objNota.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                    objFile_XMLNF.WriteElementString("cPais", objNota.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                if (!string.IsNullOrWhiteSpace(objNota.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                    objFile_XMLNF.WriteElementString("xPais", objNota.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                if (!string.IsNullOrWhiteSpace(objNota.GetemitRows()[0].GetenderEmitRows()[0].fone))
                    objFile_XMLNF.WriteElementString("fone", objNota.GetemitRows()[0].GetenderEmitRows()[0].fone);

                // Closes enderEmit. IE, written next, is a sibling of the address inside emit, not
                // part of the address.
                objFile_XMLNF.WriteEndElement();
                // Dados do Emitente
                objFile_XMLNF.WriteElementString("IE", objNota.GetemitRows()[0].IE);

                // IEST is attempted with no prior check. If reading or writing it throws, the
                // exception is swallowed and emit continues without IEST.
                try
                {
                    objFile_XMLNF.WriteElementString("IEST", objNota.GetemitRows()[0].IEST);
                }
                catch
                {
                }
                // IM and CNAE form a pair: both are written only when IM is not exactly empty. A
                // filled CNAE with an empty IM is dropped along with it.
                if (objNota.GetemitRows()[0].IM != string.Empty)
                {
                    objFile_XMLNF.WriteElementString("IM", objNota.GetemitRows()[0].IM);
                    objFile_XMLNF.WriteElementString("CNAE", objNota.GetemitRows()[0].CNAE);
                }
                // CRT is unconditional and comes after the optional IM/CNAE pair.
                objFile_XMLNF.WriteElementString("CRT", objNota.GetemitRows()[0].CRT);

                // ISUFEmit, when not blank, is the last child of emit.
                if (!string.IsNullOrWhiteSpace(objNota.GetemitRows()[0].ISUFEmit))
                    objFile_XMLNF.WriteElementString("ISUFEmit", objNota.GetemitRows()[0].ISUFEmit);

                // Closes emit, so dest and everything after it become siblings of emit inside
                // infNFe.
                objFile_XMLNF.WriteEndElement();

                // dest is optional as a whole: with no dest row, no dest element appears at all.
                // When rows exist, only the first one is read.
                if (objNota.GetdestRows().Count() > 0)
                {
                    // Verifica se os campos facultativos estão preenchidos para incluir a tag na nota fiscal
                    objFile_XMLNF.WriteStartElement("dest");
                    // Exactly one identifier is written, chosen in the order idEstrangeiro, CNPJ,
                    // CPF. When all three are blank, the final else still writes idEstrangeiro
                    // with its blank value, so dest always starts with one identifying element.
                    // For example, a blank idEstrangeiro and CNPJ "123" gives <CNPJ>123</CNPJ>.
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].idEstrangeiro))
                        objFile_XMLNF.WriteElementString("idEstrangeiro", objNota.GetdestRows()[0].idEstrangeiro);
                    else if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].CNPJ))
                        objFile_XMLNF.WriteElementString("CNPJ", objNota.GetdestRows()[0].CNPJ);
                    else if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].CPF))
                        objFile_XMLNF.WriteElementString("CPF", objNota.GetdestRows()[0].CPF);
                    else
                        objFile_XMLNF.WriteElementString("idEstrangeiro", objNota.GetdestRows()[0].idEstrangeiro);

                    // xNome is optional here, unlike in emit where it is always written.
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].xNome))
                        objFile_XMLNF.WriteElementString("xNome", objNota.GetdestRows()[0].xNome);

                    // The address block is optional: with no enderDest row it is skipped entirely,
                    // and with rows only the first one is used.
                    if (objNota.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        objFile_XMLNF.WriteStartElement("enderDest");
                        // xLgr and nro are always written, and xCpl only when not blank.
                        objFile_XMLNF.WriteElementString("xLgr", objNota.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        objFile_XMLNF.WriteElementString("nro", objNota.GetdestRows()[0].GetenderDestRows()[0].nro);
                        if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                            objFile_XMLNF.WriteElementString("xCpl", objNota.GetdestRows()[0].GetenderDestRows()[0].xCpl);

                        // xBairro, cMun, xMun and UF are unconditional. CEP, cPais, xPais and fone
                        // are each optional on their own test.
                        objFile_XMLNF.WriteElementString("xBairro", objNota.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        objFile_XMLNF.WriteElementString("cMun", objNota.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        objFile_XMLNF.WriteElementString("xMun", objNota.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        objFile_XMLNF.WriteElementString("UF", objNota.GetdestRows()[0].GetenderDestRows()[0].UF);
                        if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].GetenderDestRows()[0].CEP))
                            objFile_XMLNF.WriteElementString("CEP", objNota.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].GetenderDestRows()[0].cPais))
                            objFile_XMLNF.WriteElementString("cPais", objNota.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].GetenderDestRows()[0].xPais))
                            objFile_XMLNF.WriteElementString("xPais", objNota.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].GetenderDestRows()[0].fone))
                            objFile_XMLNF.WriteElementString("fone", objNota.GetdestRows()[0].GetenderDestRows()[0].fone);
                        // Closes enderDest. indIEDest, which follows, belongs to dest.
                        objFile_XMLNF.WriteEndElement();
                    }
                    // indIEDest is unconditional and is written whether or not an address block
                    // was present.
                    objFile_XMLNF.WriteElementString("indIEDest", objNota.GetdestRows()[0].indIEDest);
                    // IE, ISUF, IM and email are each written only when not blank, in this fixed
                    // order.
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].IE))
                        objFile_XMLNF.WriteElementString("IE", objNota.GetdestRows()[0].IE);
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].ISUF))
                        objFile_XMLNF.WriteElementString("ISUF", objNota.GetdestRows()[0].ISUF);
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].IM))
                        objFile_XMLNF.WriteElementString("IM", objNota.GetdestRows()[0].IM);
                    if (!string.IsNullOrWhiteSpace(objNota.GetdestRows()[0].email))
                        objFile_XMLNF.WriteElementString("email", objNota.GetdestRows()[0].email);

                    // Closes dest. The retirada, entrega and autXML loops that follow write
                    // siblings of dest.
                    objFile_XMLNF.WriteEndElement();
                }
                // Check para Retirada de Produtos
                foreach (PL_010e_v1_02.NewDataSet.retiradaRow objRetirada in objNota.GetretiradaRows())
                {
                    // Each retirada row writes a full pickup address group. There is no row limit,
                    // so two rows give two retirada elements.
                    objFile_XMLNF.WriteStartElement("retirada");
                    // CNPJ is preferred over CPF using exact-empty tests, so whitespace in CNPJ
                    // still counts as a value.
                    if (objRetirada.CNPJ != string.Empty)
                        objFile_XMLNF.WriteElementString("CNPJ", objRetirada.CNPJ);
                    else if (objRetirada.CPF != string.Empty)
                        objFile_XMLNF.WriteElementString("CPF", objRetirada.CPF);
                    // xNome is optional and comes between the identity and the street.
                    if (!string.IsNullOrWhiteSpace(objRetirada.xNome))
                        objFile_XMLNF.WriteElementString("xNome", objRetirada.xNome);

                    // xLgr and nro are unconditional. xCpl follows only when not blank.
                    objFile_XMLNF.WriteElementString("xLgr", objRetirada.xLgr);
                    objFile_XMLNF.WriteElementString("nro", objRetirada.nro);
                    if (!string.IsNullOrWhiteSpace(objRetirada.xCpl))
                        objFile_XMLNF.WriteElementString("xCpl", objRetirada.xCpl);
                    // xBairro, cMun, xMun and UF are unconditional. CEP is optional.
                    objFile_XMLNF.WriteElementString("xBairro", objRetirada.xBairro);
                    objFile_XMLNF.WriteElementString("cMun", objRetirada.cMun);
                    objFile_XMLNF.WriteElementString("xMun", objRetirada.xMun);
                    objFile_XMLNF.WriteElementString("UF", objRetirada.UF);
                    if (!string.IsNullOrWhiteSpace(objRetirada.CEP))
                        objFile_XMLNF.WriteElementString("CEP", objRetirada.CEP);

                    // cPais controls both country fields. A non-blank cPais writes cPais and xPais
                    // together, even when xPais is blank, and a blank cPais drops both.
                    if (!string.IsNullOrWhiteSpace(objRetirada.cPais))
                    {
                        objFile_XMLNF.WriteElementString("cPais", objRetirada.cPais);
                        objFile_XMLNF.WriteElementString("xPais", objRetirada.xPais);
                    }

                    // fone, email and IE are each optional and written after the country pair in
                    // this order.
                    if (!string.IsNullOrWhiteSpace(objRetirada.fone))
                        objFile_XMLNF.WriteElementString("fone", objRetirada.fone);
                    if (!string.IsNullOrWhiteSpace(objRetirada.email))
                        objFile_XMLNF.WriteElementString("email", objRetirada.email);
                    if (!string.IsNullOrWhiteSpace(objRetirada.IE))
                        objFile_XMLNF.WriteElementString("IE", objRetirada.IE);
                    // Closes this retirada before the next row opens its own.
                    objFile_XMLNF.WriteEndElement();
                }
                // Check para Entrega de Produtos
                foreach (PL_010e_v1_02.NewDataSet.entregaRow objEntrega in objNota.GetentregaRows())
                {
                    // Each entrega row writes a full delivery address group with the same layout
                    // as retirada.
                    objFile_XMLNF.WriteStartElement("entrega");
                    // CNPJ is preferred over CPF using exact-empty tests.
                    if (objEntrega.CNPJ != string.Empty)
                        objFile_XMLNF.WriteElementString("CNPJ", objEntrega.CNPJ);
                    else if (objEntrega.CPF != string.Empty)
                        objFile_XMLNF.WriteElementString("CPF", objEntrega.CPF);
                    // xNome is optional and comes before xLgr and nro, which are always written.
                    if (!string.IsNullOrWhiteSpace(objEntrega.xNome))
                        objFile_XMLNF.WriteElementString("xNome", objEntrega.xNome);
                    
                    objFile_XMLNF.WriteElementString("xLgr", objEntrega.xLgr);
                    objFile_XMLNF.WriteElementString("nro", objEntrega.nro);

                    // xCpl is optional. xBairro, cMun, xMun and UF are unconditional.
                    if (!string.IsNullOrWhiteSpace(objEntrega.xCpl))
                        objFile_XMLNF.WriteElementString("xCpl", objEntrega.xCpl);
                    objFile_XMLNF.WriteElementString("xBairro", objEntrega.xBairro);
                    objFile_XMLNF.WriteElementString("cMun", objEntrega.cMun);
                    objFile_XMLNF.WriteElementString("xMun", objEntrega.xMun);
                    objFile_XMLNF.WriteElementString("UF", objEntrega.UF);
                    // CEP is optional, as in retirada.
                    if (!string.IsNullOrWhiteSpace(objEntrega.CEP))
                        objFile_XMLNF.WriteElementString("CEP", objEntrega.CEP);

                    // Here the country pair is controlled by xPais, not cPais. A filled xPais
                    // writes both fields even when cPais is blank, and a blank xPais drops both.
                    if (!string.IsNullOrWhiteSpace(objEntrega.xPais))
                    {
                        objFile_XMLNF.WriteElementString("cPais", objEntrega.cPais);
                        objFile_XMLNF.WriteElementString("xPais", objEntrega.xPais);
                    }

                    // fone, email and IE are each optional and close the group.
                    if (!string.IsNullOrWhiteSpace(objEntrega.fone))
                        objFile_XMLNF.WriteElementString("fone", objEntrega.fone);
                    if (!string.IsNullOrWhiteSpace(objEntrega.email))
                        objFile_XMLNF.WriteElementString("email", objEntrega.email);
                    if (!string.IsNullOrWhiteSpace(objEntrega.IE))
                        objFile_XMLNF.WriteElementString("IE", objEntrega.IE);
                    // Closes this entrega.
                    objFile_XMLNF.WriteEndElement();
                }

                // One autXML per row. The rows are written after entrega and before the first det.
                foreach (PL_010e_v1_02.NewDataSet.autXMLRow objAutXML in objNota.GetautXMLRows())
                {
                    // Holds CNPJ or, when CNPJ is exactly empty, CPF. If both are empty, the
                    // element is still written with no children.
                    objFile_XMLNF.WriteStartElement("autXML");
                    if (objAutXML.CNPJ != string.Empty)
                        objFile_XMLNF.WriteElementString("CNPJ", objAutXML.CNPJ);
                    else if (objAutXML.CPF != string.Empty)
                        objFile_XMLNF.WriteElementString("CPF", objAutXML.CPF);

                    objFile_XMLNF.WriteEndElement();
                }
                // Envia os detalhes da NF para o XML
                // Check para listar os objetos (linhas) da det
                foreach (PL_010e_v1_02.NewDataSet.detRow objDet in objNota.GetdetRows())
                {
                    // One det per item row, written in the order GetdetRows returns them. The
                    // nItem attribute has to come before any child element, and nothing here sorts
                    // or renumbers nItem.
                    objFile_XMLNF.WriteStartElement("det");
                    // nItem is copied as text from the row, so the item numbering is whatever the
                    // data set holds.
                    objFile_XMLNF.WriteAttributeString("nItem", objDet.nItem);

                    // Every prod row of the det is written in turn. Each opens its own prod
                    // element.
                    foreach (PL_010e_v1_02.NewDataSet.prodRow objProd in objDet.GetprodRows())
                    {

                        objFile_XMLNF.WriteStartElement("prod");
                        
                        // cProd and cEAN are unconditional. cBarra, when not blank, sits between
                        // cEAN and xProd.
                        objFile_XMLNF.WriteElementString("cProd", objProd.cProd);
                        objFile_XMLNF.WriteElementString("cEAN", objProd.cEAN);
                        if (!string.IsNullOrWhiteSpace(objProd.cBarra))
                            objFile_XMLNF.WriteElementString("cBarra", objProd.cBarra);
                        // xProd and NCM are unconditional. NVE follows only when not blank.
                        objFile_XMLNF.WriteElementString("xProd", objProd.xProd);
                        objFile_XMLNF.WriteElementString("NCM", objProd.NCM);
                        if (!string.IsNullOrWhiteSpace(objProd.NVE)) objFile_XMLNF.WriteElementString("NVE", objProd.NVE);

                        // indEscala and CNPJFab are only considered when CEST is present. With a
                        // blank CEST both are dropped, even if they are filled.
                        if (!string.IsNullOrWhiteSpace(objProd.CEST))
                        {
                            objFile_XMLNF.WriteElementString("CEST", objProd.CEST);
                            if (!string.IsNullOrWhiteSpace(objProd.indEscala)) objFile_XMLNF.WriteElementString("indEscala", objProd.indEscala);
                            if (!string.IsNullOrWhiteSpace(objProd.CNPJFab)) objFile_XMLNF.WriteElementString("CNPJFab", objProd.CNPJFab);
                        }

                        // cBenef is optional and comes after the CEST group and before any gCred.
                        if (!string.IsNullOrWhiteSpace(objProd.cBenef)) objFile_XMLNF.WriteElementString("cBenef", objProd.cBenef);

                        //<gCred>
                        foreach (PL_010e_v1_02.NewDataSet.gCredRow objgCred in objProd.GetgCredRows())
                        {
                            // One gCred per gCred row of the product, with its three values
                            // unconditional.
                            objFile_XMLNF.WriteStartElement("gCred");
                            objFile_XMLNF.WriteElementString("cCredPresumido", objgCred.cCredPresumido);
                            objFile_XMLNF.WriteElementString("pCredPresumido", objgCred.pCredPresumido);
                            objFile_XMLNF.WriteElementString("vCredPresumido", objgCred.vCredPresumido);
                            objFile_XMLNF.WriteEndElement();
                        }
                        // tpCredPresIBSZFM is optional and follows all gCred groups.
                        if(!string.IsNullOrWhiteSpace(objProd.tpCredPresIBSZFM)) objFile_XMLNF.WriteElementString("tpCredPresIBSZFM", objProd.tpCredPresIBSZFM);

                        
                        // EXTIPI is optional and precedes CFOP.
                        if (!string.IsNullOrWhiteSpace(objProd.EXTIPI)) objFile_XMLNF.WriteElementString("EXTIPI", objProd.EXTIPI);
                        // CFOP through vProd are written unconditionally, in this order.
                        objFile_XMLNF.WriteElementString("CFOP", objProd.CFOP);
                        objFile_XMLNF.WriteElementString("uCom", objProd.uCom);
                        objFile_XMLNF.WriteElementString("qCom", objProd.qCom);
                        objFile_XMLNF.WriteElementString("vUnCom", objProd.vUnCom);
                        objFile_XMLNF.WriteElementString("vProd", objProd.vProd);
                        // cEANTrib is unconditional. cBarraTrib follows only when not blank.
                        objFile_XMLNF.WriteElementString("cEANTrib", objProd.cEANTrib);

                        if (!string.IsNullOrWhiteSpace(objProd.cBarraTrib))
                            objFile_XMLNF.WriteElementString("cBarraTrib", objProd.cBarraTrib);

                        // uTrib, qTrib and vUnTrib are always written.
                        objFile_XMLNF.WriteElementString("uTrib", objProd.uTrib);
                        objFile_XMLNF.WriteElementString("qTrib", objProd.qTrib);
                        objFile_XMLNF.WriteElementString("vUnTrib", objProd.vUnTrib);

                        // vFrete, vSeg, vDesc and vOutro are each written only when
                        // Pegar_Decimal_Invariante returns a value above zero, so zero or negative
                        // leaves the element out. The element holds the original column text, not
                        // the converted number. For example, if it returns 0 for vFrete the
                        // element is skipped, and if it returns 12.5 the stored text goes out
                        // unchanged.
                        if (this.Pegar_Decimal_Invariante(objProd.vFrete) > 0.0m)
                            objFile_XMLNF.WriteElementString("vFrete", objProd.vFrete);

                        // Same above-zero rule as vFrete, applied to vSeg.
                        if (this.Pegar_Decimal_Invariante(objProd.vSeg) > 0.0m)
                            objFile_XMLNF.WriteElementString("vSeg", objProd.vSeg);

                        // Same above-zero rule, applied to vDesc.
                        if (this.Pegar_Decimal_Invariante(objProd.vDesc) > 0.0m)
                            objFile_XMLNF.WriteElementString("vDesc", objProd.vDesc);

                        // Same above-zero rule, applied to vOutro.
                        if (this.Pegar_Decimal_Invariante(objProd.vOutro) > 0.0m)
                            objFile_XMLNF.WriteElementString("vOutro", objProd.vOutro);

                        // indTot is unconditional and follows the optional charges.
                        objFile_XMLNF.WriteElementString("indTot", objProd.indTot);
                        
                        // indBemMovelUsado is optional and comes after indTot, before any DI.
                        if (!string.IsNullOrWhiteSpace(objProd.indBemMovelUsado))
                            objFile_XMLNF.WriteElementString("indBemMovelUsado", objProd.indBemMovelUsado);


                        // DI
                        foreach (PL_010e_v1_02.NewDataSet.DIRow objDI in objProd.GetDIRows())
                        {
                            // One DI per DI row of the product. The declaration fields from nDI to
                            // tpViaTransp are unconditional.
                            objFile_XMLNF.WriteStartElement("DI");
                            objFile_XMLNF.WriteElementString("nDI", objDI.nDI);
                            objFile_XMLNF.WriteElementString("dDI", objDI.dDI);
                            objFile_XMLNF.WriteElementString("xLocDesemb", objDI.xLocDesemb);
                            objFile_XMLNF.WriteElementString("UFDesemb", objDI.UFDesemb);
                            objFile_XMLNF.WriteElementString("dDesemb", objDI.dDesemb);
                            objFile_XMLNF.WriteElementString("tpViaTransp", objDI.tpViaTransp);

                            // vAFRMM is written only when its value is above zero, and it sits
                            // between tpViaTransp and tpIntermedio.
                            if (this.Pegar_Decimal_Invariante(objDI.vAFRMM) > 0.0m)
                                objFile_XMLNF.WriteElementString("vAFRMM", objDI.vAFRMM);

                            // tpIntermedio is unconditional.
                            objFile_XMLNF.WriteElementString("tpIntermedio", objDI.tpIntermedio);
                            // CNPJ is preferred over CPF using blank tests. With both blank,
                            // neither is written.
                            if (!string.IsNullOrWhiteSpace(objDI.CNPJ))
                                objFile_XMLNF.WriteElementString("CNPJ", objDI.CNPJ);
                            else if (!string.IsNullOrWhiteSpace(objDI.CPF))
                                objFile_XMLNF.WriteElementString("CPF", objDI.CPF);

                            // UFTerceiro is optional and precedes cExportador.
                            if (!string.IsNullOrWhiteSpace(objDI.UFTerceiro))
                                objFile_XMLNF.WriteElementString("UFTerceiro", objDI.UFTerceiro);

                            // cExportador is unconditional and comes before the adi children,
                            // which must follow it inside DI.
                            objFile_XMLNF.WriteElementString("cExportador", objDI.cExportador);
                            foreach (PL_010e_v1_02.NewDataSet.adiRow objAdi in objDI.GetadiRows())
                            {
                                // One adi per adi row of this DI, each closed before the next.
                                objFile_XMLNF.WriteStartElement("adi");

                                // nAdicao is optional. nSeqAdic and cFabricante, which follow, are
                                // always written.
                                if (!string.IsNullOrWhiteSpace(objAdi.nAdicao))
                                    objFile_XMLNF.WriteElementString("nAdicao", objAdi.nAdicao);


                                objFile_XMLNF.WriteElementString("nSeqAdic", objAdi.nSeqAdic);
                                objFile_XMLNF.WriteElementString("cFabricante", objAdi.cFabricante);

                                // vDescDI needs a value above zero, and nDraw needs non-blank
                                // text. Each is tested separately.
                                if (this.Pegar_Decimal_Invariante(objAdi.vDescDI) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vDescDI", objAdi.vDescDI);

                                if (!string.IsNullOrWhiteSpace(objAdi.nDraw))
                                    objFile_XMLNF.WriteElementString("nDraw", objAdi.nDraw);


                                objFile_XMLNF.WriteEndElement();
                            }
                            // Closes DI after all its adi children.
                            objFile_XMLNF.WriteEndElement();

                        }
                        //DetExport - exportação indireta
                        foreach (PL_010e_v1_02.NewDataSet.detExportRow objDetExport in objProd.GetdetExportRows())
                        {
                            // One detExport per row. It comes after every DI of the product.
                            objFile_XMLNF.WriteStartElement("detExport");

                            // nDraw is optional and, when present, precedes the exportInd groups.
                            if (!string.IsNullOrWhiteSpace(objDetExport.nDraw))
                            {
                                objFile_XMLNF.WriteElementString("nDraw", objDetExport.nDraw);
                            }

                            foreach (PL_010e_v1_02.NewDataSet.exportIndRow objExport in objDetExport.GetexportIndRows())
                            {
                                // Each exportInd writes nRE, chNFe and qExport unconditionally.
                                objFile_XMLNF.WriteStartElement("exportInd");

                                objFile_XMLNF.WriteElementString("nRE", objExport.nRE);
                                objFile_XMLNF.WriteElementString("chNFe", objExport.chNFe);
                                objFile_XMLNF.WriteElementString("qExport", objExport.qExport);
                                objFile_XMLNF.WriteEndElement();
                            }

                            // Closes detExport after its exportInd children.
                            objFile_XMLNF.WriteEndElement();
                        }
                        // xPed and nItemPed are tested separately, so either one can appear alone.
                        if (!string.IsNullOrWhiteSpace(objProd.xPed))
                        {
                            objFile_XMLNF.WriteElementString("xPed", objProd.xPed);
                        }

                        if (!string.IsNullOrWhiteSpace(objProd.nItemPed))
                        {
                            objFile_XMLNF.WriteElementString("nItemPed", objProd.nItemPed);
                        }

                        // nFCI is optional and precedes any comb group.
                        if (!string.IsNullOrWhiteSpace(objProd.nFCI))
                            objFile_XMLNF.WriteElementString("nFCI", objProd.nFCI);

                        foreach (PL_010e_v1_02.NewDataSet.combRow objComb in objProd.GetcombRows())
                        {
                            // One comb per row. cProdANP and descANP are always written.
                            objFile_XMLNF.WriteStartElement("comb");
                            objFile_XMLNF.WriteElementString("cProdANP", objComb.cProdANP);
                            objFile_XMLNF.WriteElementString("descANP", objComb.descANP);

                            // Each numeric comb field is written only when its value is above
                            // zero. A zero percentage or quantity is left out rather than written
                            // as zero.
                            if (this.Pegar_Decimal_Invariante(objComb.pGLP) > 0.0m)
                                objFile_XMLNF.WriteElementString("pGLP", objComb.pGLP);

                            if (this.Pegar_Decimal_Invariante(objComb.pGNn) > 0.0m)
                                objFile_XMLNF.WriteElementString("pGNn", objComb.pGNn);

                            if (this.Pegar_Decimal_Invariante(objComb.pGNi) > 0.0m)
                                objFile_XMLNF.WriteElementString("pGNi", objComb.pGNi);

                            if (this.Pegar_Decimal_Invariante(objComb.vPart) > 0.0m)
                                objFile_XMLNF.WriteElementString("vPart", objComb.vPart);

                            // CODIF also goes through the numeric test, so it appears only when
                            // the value returned for it is above zero.
                            if (this.Pegar_Decimal_Invariante(objComb.CODIF) > 0.0m)
                                objFile_XMLNF.WriteElementString("CODIF", objComb.CODIF);

                            if (this.Pegar_Decimal_Invariante(objComb.qTemp) > 0.0m)
                                objFile_XMLNF.WriteElementString("qTemp", objComb.qTemp);

                            // UFCons is unconditional and sits between qTemp and pBio.
                            objFile_XMLNF.WriteElementString("UFCons", objComb.UFCons);

                            if (this.Pegar_Decimal_Invariante(objComb.pBio) > 0.0m)
                                objFile_XMLNF.WriteElementString("pBio", objComb.pBio);

                            // Closes comb.
                            objFile_XMLNF.WriteEndElement();
                        }

                        // nRECOPI is the last optional child of prod.
                        if (!string.IsNullOrWhiteSpace(objProd.nRECOPI))
                            objFile_XMLNF.WriteElementString("nRECOPI", objProd.nRECOPI);



                        // Closes prod. The imposto group below is a sibling of prod inside det.
                        objFile_XMLNF.WriteEndElement();
                    }

                    //Imposto ----------------------
                    foreach (PL_010e_v1_02.NewDataSet.impostoRow objImposto in objDet.GetimpostoRows())
                    {
                        // One imposto element per imposto row of the det.
                        objFile_XMLNF.WriteStartElement("imposto");

                        // vTotTrib is the first child and appears only when above zero.
                        if (this.Pegar_Decimal_Invariante(objImposto.vTotTrib) > 0.0m)
                            objFile_XMLNF.WriteElementString("vTotTrib", objImposto.vTotTrib);

                        // The flag is recomputed for each imposto row from the note's first ide
                        // row, so it has the same value for every item of the note.
                        bool bool_TipoCompraVenda = false;
                        if (objNota.GetideRows()[0].tpNFCredito.ToString() != string.Empty || objNota.GetideRows()[0].tpNFDebito.ToString() != string.Empty)
                            bool_TipoCompraVenda = true;

                        // When neither tpNFCredito nor tpNFDebito has text, the ICMS, IPI, II,
                        // ISSQN, PIS, PISST, COFINS, COFINSST and ICMSUFDest groups are written.
                        // When either has text, all of those groups are skipped and imposto
                        // carries only vTotTrib, IS and IBSCBS. For example, tpNFCredito "01" with
                        // an empty tpNFDebito leaves those groups out even when their rows exist.
                        if (!bool_TipoCompraVenda)
                        {
                            // Check para inserir os tipos de ICMS
                            foreach (PL_010e_v1_02.NewDataSet.ICMSRow objICMS in objImposto.GetICMSRows())
                            {
                                // ICMS wraps whichever ICMSxx or ICMSSNxxx children the row has.
                                // Each kind has its own loop, so the order of kinds in the output
                                // follows the order of these loops, not the data.
                                objFile_XMLNF.WriteStartElement("ICMS");
                                // Check para ICMS00
                                foreach (PL_010e_v1_02.NewDataSet.ICMS00Row objICMS00 in objICMS.GetICMS00Rows())
                                {
                                    // ICMS00 always writes orig, CST, modBC, vBC, pICMS and vICMS.
                                    objFile_XMLNF.WriteStartElement("ICMS00");
                                    objFile_XMLNF.WriteElementString("orig", objICMS00.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS00.CST);
                                    objFile_XMLNF.WriteElementString("modBC", objICMS00.modBC);
                                    objFile_XMLNF.WriteElementString("vBC", objICMS00.vBC);
                                    objFile_XMLNF.WriteElementString("pICMS", objICMS00.pICMS);
                                    objFile_XMLNF.WriteElementString("vICMS", objICMS00.vICMS);

                                    // A pFCP above zero brings pFCP and vFCP together, and a zero
                                    // pFCP drops both, even when vFCP is filled. Unlike the other
                                    // kinds, ICMS00 writes no vBCFCP.
                                    if (this.Pegar_Decimal_Invariante(objICMS00.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS00.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS00.vFCP);
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS10
                                foreach (PL_010e_v1_02.NewDataSet.ICMS10Row objICMS10 in objICMS.GetICMS10Rows())
                                {
                                    // ICMS10 writes the own-operation values unconditionally,
                                    // followed by the ST part.
                                    objFile_XMLNF.WriteStartElement("ICMS10");
                                    objFile_XMLNF.WriteElementString("orig", objICMS10.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS10.CST);
                                    objFile_XMLNF.WriteElementString("modBC", objICMS10.modBC);
                                    objFile_XMLNF.WriteElementString("vBC", objICMS10.vBC);
                                    objFile_XMLNF.WriteElementString("pICMS", objICMS10.pICMS);
                                    objFile_XMLNF.WriteElementString("vICMS", objICMS10.vICMS);

                                    // This FCP group adds vBCFCP before pFCP and vFCP. The whole
                                    // trio depends on pFCP alone.
                                    if (this.Pegar_Decimal_Invariante(objICMS10.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCP", objICMS10.vBCFCP);
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS10.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS10.vFCP);
                                    }

                                    // modBCST is unconditional. pMVAST and pRedBCST follow only
                                    // when above zero.
                                    objFile_XMLNF.WriteElementString("modBCST", objICMS10.modBCST);

                                    if (this.Pegar_Decimal_Invariante(objICMS10.pMVAST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMS10.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMS10.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMS10.pRedBCST);

                                    
                                    // vBCST, pICMSST and vICMSST are always written, even when
                                    // zero.
                                    objFile_XMLNF.WriteElementString("vBCST", objICMS10.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMS10.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMS10.vICMSST);

                                    // The FCPST trio depends on pFCPST alone.
                                    if (this.Pegar_Decimal_Invariante(objICMS10.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMS10.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMS10.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMS10.vFCPST);
                                    }

                                    // A vICMSSTDeson above zero writes it together with
                                    // motDesICMSST. Otherwise neither appears.
                                    if (this.Pegar_Decimal_Invariante(objICMS10.vICMSSTDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSSTDeson", objICMS10.vICMSSTDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMSST", objICMS10.motDesICMSST);
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS20
                                foreach (PL_010e_v1_02.NewDataSet.ICMS20Row objICMS20 in objICMS.GetICMS20Rows())
                                {
                                    // ICMS20 writes pRedBC unconditionally, between modBC and vBC.
                                    objFile_XMLNF.WriteStartElement("ICMS20");
                                    objFile_XMLNF.WriteElementString("orig", objICMS20.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS20.CST);
                                    objFile_XMLNF.WriteElementString("modBC", objICMS20.modBC);
                                    objFile_XMLNF.WriteElementString("pRedBC", objICMS20.pRedBC);
                                    objFile_XMLNF.WriteElementString("vBC", objICMS20.vBC);
                                    objFile_XMLNF.WriteElementString("pICMS", objICMS20.pICMS);
                                    objFile_XMLNF.WriteElementString("vICMS", objICMS20.vICMS);

                                    // The FCP trio depends on pFCP, as in ICMS10.
                                    if (this.Pegar_Decimal_Invariante(objICMS20.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCP", objICMS20.vBCFCP);
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS20.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS20.vFCP);
                                    }

                                    // With vICMSDeson above zero, vICMSDeson, motDesICMS and
                                    // indDeduzDeson are written as a set. A zero vICMSDeson drops
                                    // all three, whatever motDesICMS holds.
                                    if (this.Pegar_Decimal_Invariante(objICMS20.vICMSDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSDeson", objICMS20.vICMSDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMS", objICMS20.motDesICMS);
                                        // indDeduzDeson falls back to "1" when the column is null
                                        // or blank. The Is...Null check runs first, and && stops
                                        // before the column is read when it is null. A null value
                                        // writes <indDeduzDeson>1</indDeduzDeson>, and any
                                        // non-blank value is kept.
                                        objFile_XMLNF.WriteElementString("indDeduzDeson", (!objICMS20.IsindDeduzDesonNull() && !string.IsNullOrWhiteSpace(objICMS20.indDeduzDeson) ? objICMS20.indDeduzDeson : "1"));
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS30
                                foreach (PL_010e_v1_02.NewDataSet.ICMS30Row objICMS30 in objICMS.GetICMS30Rows())
                                {
                                    // ICMS30 has no own-operation base: after orig and CST it goes
                                    // straight to the ST fields.
                                    objFile_XMLNF.WriteStartElement("ICMS30");
                                    objFile_XMLNF.WriteElementString("orig", objICMS30.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS30.CST);
                                    objFile_XMLNF.WriteElementString("modBCST", objICMS30.modBCST);

                                    // pMVAST and pRedBCST each need a value above zero. vBCST,
                                    // pICMSST and vICMSST after them are unconditional.
                                    if (this.Pegar_Decimal_Invariante(objICMS30.pMVAST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMS30.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMS30.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMS30.pRedBCST);

                                    objFile_XMLNF.WriteElementString("vBCST", objICMS30.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMS30.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMS30.vICMSST);

                                    // The FCPST trio depends on pFCPST.
                                    if (this.Pegar_Decimal_Invariante(objICMS30.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMS30.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMS30.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMS30.vFCPST);
                                    }

                                    // Desoneration set with the same defaulting of indDeduzDeson
                                    // as in ICMS20.
                                    if (this.Pegar_Decimal_Invariante(objICMS30.vICMSDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSDeson", objICMS30.vICMSDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMS", objICMS30.motDesICMS);
                                        objFile_XMLNF.WriteElementString("indDeduzDeson", (!objICMS30.IsindDeduzDesonNull() && !string.IsNullOrWhiteSpace(objICMS30.indDeduzDeson) ? objICMS30.indDeduzDeson : "1"));

                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS40
                                foreach (PL_010e_v1_02.NewDataSet.ICMS40Row objICMS40 in objICMS.GetICMS40Rows())
                                {
                                    // ICMS40 carries only orig and CST, plus the optional
                                    // desoneration set.
                                    objFile_XMLNF.WriteStartElement("ICMS40");
                                    objFile_XMLNF.WriteElementString("orig", objICMS40.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS40.CST);

                                    // Written only when vICMSDeson is above zero. indDeduzDeson
                                    // falls back to "1" when null or blank.
                                    if (this.Pegar_Decimal_Invariante(objICMS40.vICMSDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSDeson", objICMS40.vICMSDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMS", objICMS40.motDesICMS);
                                        objFile_XMLNF.WriteElementString("indDeduzDeson", (!objICMS40.IsindDeduzDesonNull() && !string.IsNullOrWhiteSpace(objICMS40.indDeduzDeson) ? objICMS40.indDeduzDeson : "1"));
                                    }
  
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS51
                                foreach (PL_010e_v1_02.NewDataSet.ICMS51Row objICMS51 in objICMS.GetICMS51Rows())
                                {
                                    // In ICMS51 every field after CST is optional and tested on
                                    // its own: modBC and cBenefRBC by blank text, the numeric ones
                                    // by a value above zero. An item with every amount zero ends
                                    // up with only orig and CST.
                                    objFile_XMLNF.WriteStartElement("ICMS51");
                                    objFile_XMLNF.WriteElementString("orig", objICMS51.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS51.CST);

                                    if (!string.IsNullOrWhiteSpace(objICMS51.modBC))
                                        objFile_XMLNF.WriteElementString("modBC", objICMS51.modBC);

                                    // pRedBC and cBenefRBC are independent, so cBenefRBC can
                                    // appear without pRedBC.
                                    if (this.Pegar_Decimal_Invariante(objICMS51.pRedBC) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBC", objICMS51.pRedBC);

                                    if (!string.IsNullOrWhiteSpace(objICMS51.cBenefRBC))
                                        objFile_XMLNF.WriteElementString("cBenefRBC", objICMS51.cBenefRBC);

                                    // vBC, pICMS, vICMSOp, pDif, vICMSDif and vICMS are each
                                    // written only when above zero.
                                    if (this.Pegar_Decimal_Invariante(objICMS51.vBC) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vBC", objICMS51.vBC);

                                    if (this.Pegar_Decimal_Invariante(objICMS51.pICMS) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pICMS", objICMS51.pICMS);

                                    if (this.Pegar_Decimal_Invariante(objICMS51.vICMSOp) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vICMSOp", objICMS51.vICMSOp);


                                    if (this.Pegar_Decimal_Invariante(objICMS51.pDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pDif", objICMS51.pDif);


                                    if (this.Pegar_Decimal_Invariante(objICMS51.vICMSDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vICMSDif", objICMS51.vICMSDif);

                                    if (this.Pegar_Decimal_Invariante(objICMS51.vICMS) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vICMS", objICMS51.vICMS);

                                    // The FCP trio depends on pFCP.
                                    if (this.Pegar_Decimal_Invariante(objICMS51.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCP", objICMS51.vBCFCP);
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS51.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS51.vFCP);
                                    }

                                    // pFCPDif, vFCPDif and vFCPEfet are separate tests and close
                                    // ICMS51.
                                    if (this.Pegar_Decimal_Invariante(objICMS51.pFCPDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pFCPDif", objICMS51.pFCPDif);

                                    if (this.Pegar_Decimal_Invariante(objICMS51.vFCPDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vFCPDif", objICMS51.vFCPDif);

                                    if (this.Pegar_Decimal_Invariante(objICMS51.vFCPEfet) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vFCPEfet", objICMS51.vFCPEfet);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS60
                                foreach (PL_010e_v1_02.NewDataSet.ICMS60Row objICMS60 in objICMS.GetICMS60Rows())
                                {
                                    // ICMS60 always writes vBCSTRet, pST, vICMSSubstituto and
                                    // vICMSSTRet, even when zero.
                                    objFile_XMLNF.WriteStartElement("ICMS60");
                                    objFile_XMLNF.WriteElementString("orig", objICMS60.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS60.CST);
                                    objFile_XMLNF.WriteElementString("vBCSTRet", objICMS60.vBCSTRet);
                                    objFile_XMLNF.WriteElementString("pST", objICMS60.pST);
                                    objFile_XMLNF.WriteElementString("vICMSSubstituto", objICMS60.vICMSSubstituto);
                                    objFile_XMLNF.WriteElementString("vICMSSTRet", objICMS60.vICMSSTRet);

                                    // The FCPSTRet trio depends on pFCPSTRet alone.
                                    if (this.Pegar_Decimal_Invariante(objICMS60.pFCPSTRet) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPSTRet", objICMS60.vBCFCPSTRet);
                                        objFile_XMLNF.WriteElementString("pFCPSTRet", objICMS60.pFCPSTRet);
                                        objFile_XMLNF.WriteElementString("vFCPSTRet", objICMS60.vFCPSTRet);
                                    }

                                    // The four ...Efet fields are unconditional and follow the
                                    // optional FCPSTRet trio.
                                    objFile_XMLNF.WriteElementString("pRedBCEfet", objICMS60.pRedBCEfet);
                                    objFile_XMLNF.WriteElementString("vBCEfet", objICMS60.vBCEfet);
                                    objFile_XMLNF.WriteElementString("pICMSEfet", objICMS60.pICMSEfet);
                                    objFile_XMLNF.WriteElementString("vICMSEfet", objICMS60.vICMSEfet);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS70
                                foreach (PL_010e_v1_02.NewDataSet.ICMS70Row objICMS70 in objICMS.GetICMS70Rows())
                                {
                                    // ICMS70 combines the ICMS20 own-operation part, with pRedBC
                                    // unconditional, and the ICMS10 ST part.
                                    objFile_XMLNF.WriteStartElement("ICMS70");
                                    objFile_XMLNF.WriteElementString("orig", objICMS70.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS70.CST);
                                    objFile_XMLNF.WriteElementString("modBC", objICMS70.modBC);
                                    objFile_XMLNF.WriteElementString("pRedBC", objICMS70.pRedBC);
                                    objFile_XMLNF.WriteElementString("vBC", objICMS70.vBC);
                                    objFile_XMLNF.WriteElementString("pICMS", objICMS70.pICMS);
                                    objFile_XMLNF.WriteElementString("vICMS", objICMS70.vICMS);

                                    // The FCP trio depends on pFCP.
                                    if (this.Pegar_Decimal_Invariante(objICMS70.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCP", objICMS70.vBCFCP);
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS70.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS70.vFCP);
                                    }

                                    // modBCST is unconditional.
                                    objFile_XMLNF.WriteElementString("modBCST", objICMS70.modBCST);

                                    // 0.00m and 0.0m are the same decimal value, so this test
                                    // behaves exactly like the other above-zero tests.
                                    if (this.Pegar_Decimal_Invariante(objICMS70.pMVAST) > 0.00m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMS70.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMS70.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMS70.pRedBCST);
                                    
                                    // The three ST values are unconditional.
                                    objFile_XMLNF.WriteElementString("vBCST", objICMS70.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMS70.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMS70.vICMSST);

                                    // The FCPST trio depends on pFCPST.
                                    if (this.Pegar_Decimal_Invariante(objICMS70.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMS70.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMS70.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMS70.vFCPST);
                                    }

                                    // The desoneration set comes before the ST desoneration pair,
                                    // and indDeduzDeson defaults to "1".
                                    if (this.Pegar_Decimal_Invariante(objICMS70.vICMSDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSDeson", objICMS70.vICMSDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMS", objICMS70.motDesICMS);
                                        objFile_XMLNF.WriteElementString("indDeduzDeson", (!objICMS70.IsindDeduzDesonNull() && !string.IsNullOrWhiteSpace(objICMS70.indDeduzDeson) ? objICMS70.indDeduzDeson : "1"));
                                    }

                                    // vICMSSTDeson above zero brings motDesICMSST with it.
                                    if (this.Pegar_Decimal_Invariante(objICMS70.vICMSSTDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSSTDeson", objICMS70.vICMSSTDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMSST", objICMS70.motDesICMSST);
                                    }


                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMS90
                                foreach (PL_010e_v1_02.NewDataSet.ICMS90Row objICMS90 in objICMS.GetICMS90Rows())
                                {
                                    // ICMS90 writes orig and CST unconditionally. Every other part
                                    // is gated.
                                    objFile_XMLNF.WriteStartElement("ICMS90");
                                    objFile_XMLNF.WriteElementString("orig", objICMS90.orig);
                                    objFile_XMLNF.WriteElementString("CST", objICMS90.CST);

                                    // The own-operation block is written only when vBC or vICMS is
                                    // above zero. For example, vBC 0 and vICMS 0 skip modBC
                                    // through vICMS entirely, while vBC 100 with vICMS 0 writes
                                    // them all, including the zero vICMS.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.vBC) > 0.0m || this.Pegar_Decimal_Invariante(objICMS90.vICMS) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("modBC", objICMS90.modBC);
                                        objFile_XMLNF.WriteElementString("vBC", objICMS90.vBC);

                                        // Inside the block, pRedBC, vICMSOp, pDif and vICMSDif are
                                        // each optional on an above-zero test, and cBenefRBC on
                                        // non-blank text.
                                        if (this.Pegar_Decimal_Invariante(objICMS90.pRedBC) > 0.0m)
                                            objFile_XMLNF.WriteElementString("pRedBC", objICMS90.pRedBC);

                                        if (!string.IsNullOrWhiteSpace(objICMS90.cBenefRBC))
                                            objFile_XMLNF.WriteElementString("cBenefRBC", objICMS90.cBenefRBC);

                                        // pICMS is written whenever the block is entered, even
                                        // when zero.
                                        objFile_XMLNF.WriteElementString("pICMS", objICMS90.pICMS);

                                        if (this.Pegar_Decimal_Invariante(objICMS90.vICMSOp) > 0.0m)
                                            objFile_XMLNF.WriteElementString("vICMSOp", objICMS90.vICMSOp);

                                        if (this.Pegar_Decimal_Invariante(objICMS90.pDif) > 0.0m)
                                            objFile_XMLNF.WriteElementString("pDif", objICMS90.pDif);

                                        if (this.Pegar_Decimal_Invariante(objICMS90.vICMSDif) > 0.0m)
                                            objFile_XMLNF.WriteElementString("vICMSDif", objICMS90.vICMSDif);

                                        // vICMS closes the block and is written even when zero.
                                        objFile_XMLNF.WriteElementString("vICMS", objICMS90.vICMS);
                                    }

                                    // The FCP trio sits outside the own-operation block, so it can
                                    // appear even when that block was skipped.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.pFCP) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCP", objICMS90.vBCFCP);
                                        objFile_XMLNF.WriteElementString("pFCP", objICMS90.pFCP);
                                        objFile_XMLNF.WriteElementString("vFCP", objICMS90.vFCP);
                                    }

                                    // pFCPDif, vFCPDif and vFCPEfet are each tested separately.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.pFCPDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pFCPDif", objICMS90.pFCPDif);

                                    if (this.Pegar_Decimal_Invariante(objICMS90.vFCPDif) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vFCPDif", objICMS90.vFCPDif);

                                    if (this.Pegar_Decimal_Invariante(objICMS90.vFCPEfet) > 0.0m)
                                        objFile_XMLNF.WriteElementString("vFCPEfet", objICMS90.vFCPEfet);

                                    // The ST block depends on vBCST alone. With vBCST above zero,
                                    // modBCST, the optional pMVAST and pRedBCST, and the three ST
                                    // values are written; otherwise none of them, whatever vICMSST
                                    // holds.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.vBCST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("modBCST", objICMS90.modBCST);

                                        if (this.Pegar_Decimal_Invariante(objICMS90.pMVAST) > 0.0m)
                                            objFile_XMLNF.WriteElementString("pMVAST", objICMS90.pMVAST);

                                        if (this.Pegar_Decimal_Invariante(objICMS90.pRedBCST) > 0.0m)
                                            objFile_XMLNF.WriteElementString("pRedBCST", objICMS90.pRedBCST);

                                        objFile_XMLNF.WriteElementString("vBCST", objICMS90.vBCST);
                                        objFile_XMLNF.WriteElementString("pICMSST", objICMS90.pICMSST);
                                        objFile_XMLNF.WriteElementString("vICMSST", objICMS90.vICMSST);

                                    }

                                    // The FCPST trio follows the ST block but does not depend on
                                    // it.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMS90.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMS90.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMS90.vFCPST);
                                    }

                                    // The desoneration set, with indDeduzDeson defaulting to "1".
                                    if (this.Pegar_Decimal_Invariante(objICMS90.vICMSDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSDeson", objICMS90.vICMSDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMS", objICMS90.motDesICMS);
                                        objFile_XMLNF.WriteElementString("indDeduzDeson", (!objICMS90.IsindDeduzDesonNull() && !string.IsNullOrWhiteSpace(objICMS90.indDeduzDeson) ? objICMS90.indDeduzDeson : "1"));
                                    }

                                    // The ST desoneration pair is the last part of ICMS90.
                                    if (this.Pegar_Decimal_Invariante(objICMS90.vICMSSTDeson) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vICMSSTDeson", objICMS90.vICMSSTDeson);
                                        objFile_XMLNF.WriteElementString("motDesICMSST", objICMS90.motDesICMSST);
                                    }

                                    objFile_XMLNF.WriteEndElement();

                                }
                                // Check para ICMSSN101
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN101Row objICMSSN101 in objICMS.GetICMSSN101Rows())
                                {
                                    // ICMSSN101 writes all four fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("ICMSSN101");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN101.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN101.CSOSN);
                                    objFile_XMLNF.WriteElementString("pCredSN", objICMSSN101.pCredSN);
                                    objFile_XMLNF.WriteElementString("vCredICMSSN", objICMSSN101.vCredICMSSN);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMSSN102
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN102Row objICMSSN102 in objICMS.GetICMSSN102Rows())
                                {
                                    // ICMSSN102 carries only orig and CSOSN.
                                    objFile_XMLNF.WriteStartElement("ICMSSN102");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN102.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN102.CSOSN);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMSSN201
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN201Row objICMSSN201 in objICMS.GetICMSSN201Rows())
                                {
                                    // ICMSSN201 starts with modBCST after CSOSN.
                                    objFile_XMLNF.WriteStartElement("ICMSSN201");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN201.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN201.CSOSN);
                                    objFile_XMLNF.WriteElementString("modBCST", objICMSSN201.modBCST);

                                    // pMVAST and pRedBCST are optional. The three ST values after
                                    // them are unconditional.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN201.pMVAST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMSSN201.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN201.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMSSN201.pRedBCST);

                                    objFile_XMLNF.WriteElementString("vBCST", objICMSSN201.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMSSN201.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMSSN201.vICMSST);

                                    // The FCPST trio depends on pFCPST.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN201.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMSSN201.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMSSN201.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMSSN201.vFCPST);
                                    }

                                    // pCredSN and vCredICMSSN are always written and close
                                    // ICMSSN201.
                                    objFile_XMLNF.WriteElementString("pCredSN", objICMSSN201.pCredSN);
                                    objFile_XMLNF.WriteElementString("vCredICMSSN", objICMSSN201.vCredICMSSN);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMSSN202
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN202Row objICMSSN202 in objICMS.GetICMSSN202Rows())
                                {
                                    // ICMSSN202 has the same layout as ICMSSN201 without the
                                    // closing credit pair.
                                    objFile_XMLNF.WriteStartElement("ICMSSN202");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN202.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN202.CSOSN);
                                    objFile_XMLNF.WriteElementString("modBCST", objICMSSN202.modBCST);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN202.pMVAST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMSSN202.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN202.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMSSN202.pRedBCST);

                                    objFile_XMLNF.WriteElementString("vBCST", objICMSSN202.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMSSN202.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMSSN202.vICMSST);

                                    // The FCPST trio depends on pFCPST.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN202.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMSSN202.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMSSN202.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMSSN202.vFCPST);
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMSSN500
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN500Row objICMSSN500 in objICMS.GetICMSSN500Rows())
                                {
                                    // ICMSSN500 mirrors ICMS60, with CSOSN in place of CST.
                                    objFile_XMLNF.WriteStartElement("ICMSSN500");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN500.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN500.CSOSN);
                                    objFile_XMLNF.WriteElementString("vBCSTRet", objICMSSN500.vBCSTRet);
                                    objFile_XMLNF.WriteElementString("pST", objICMSSN500.pST);
                                    objFile_XMLNF.WriteElementString("vICMSSubstituto", objICMSSN500.vICMSSubstituto);
                                    objFile_XMLNF.WriteElementString("vICMSSTRet", objICMSSN500.vICMSSTRet);

                                    // The FCPSTRet trio depends on pFCPSTRet.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN500.pFCPSTRet) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPSTRet", objICMSSN500.vBCFCPSTRet);
                                        objFile_XMLNF.WriteElementString("pFCPSTRet", objICMSSN500.pFCPSTRet);
                                        objFile_XMLNF.WriteElementString("vFCPSTRet", objICMSSN500.vFCPSTRet);
                                    }

                                    // The four ...Efet fields are unconditional.
                                    objFile_XMLNF.WriteElementString("pRedBCEfet", objICMSSN500.pRedBCEfet);
                                    objFile_XMLNF.WriteElementString("vBCEfet", objICMSSN500.vBCEfet);
                                    objFile_XMLNF.WriteElementString("pICMSEfet", objICMSSN500.pICMSEfet);
                                    objFile_XMLNF.WriteElementString("vICMSEfet", objICMSSN500.vICMSEfet);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para ICMSSN900
                                foreach (PL_010e_v1_02.NewDataSet.ICMSSN900Row objICMSSN900 in objICMS.GetICMSSN900Rows())
                                {
                                    // ICMSSN900 writes modBC, vBC, pICMS and vICMS
                                    // unconditionally. pRedBC between them is optional.
                                    objFile_XMLNF.WriteStartElement("ICMSSN900");
                                    objFile_XMLNF.WriteElementString("orig", objICMSSN900.orig);
                                    objFile_XMLNF.WriteElementString("CSOSN", objICMSSN900.CSOSN);
                                    objFile_XMLNF.WriteElementString("modBC", objICMSSN900.modBC);
                                    objFile_XMLNF.WriteElementString("vBC", objICMSSN900.vBC);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN900.pRedBC) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBC", objICMSSN900.pRedBC);

                                    objFile_XMLNF.WriteElementString("pICMS", objICMSSN900.pICMS);
                                    objFile_XMLNF.WriteElementString("vICMS", objICMSSN900.vICMS);
                                    // modBCST and the three ST values are unconditional. pMVAST
                                    // and pRedBCST are optional.
                                    objFile_XMLNF.WriteElementString("modBCST", objICMSSN900.modBCST);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN900.pMVAST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pMVAST", objICMSSN900.pMVAST);

                                    if (this.Pegar_Decimal_Invariante(objICMSSN900.pRedBCST) > 0.0m)
                                        objFile_XMLNF.WriteElementString("pRedBCST", objICMSSN900.pRedBCST);

                                    objFile_XMLNF.WriteElementString("vBCST", objICMSSN900.vBCST);
                                    objFile_XMLNF.WriteElementString("pICMSST", objICMSSN900.pICMSST);
                                    objFile_XMLNF.WriteElementString("vICMSST", objICMSSN900.vICMSST);

                                    // The FCPST trio depends on pFCPST.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN900.pFCPST) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vBCFCPST", objICMSSN900.vBCFCPST);
                                        objFile_XMLNF.WriteElementString("pFCPST", objICMSSN900.pFCPST);
                                        objFile_XMLNF.WriteElementString("vFCPST", objICMSSN900.vFCPST);
                                    }

                                    // The credit pair needs both values above zero. For example,
                                    // pCredSN 1.25 with vCredICMSSN 0 writes neither.
                                    if (this.Pegar_Decimal_Invariante(objICMSSN900.pCredSN) > 0.0m &&
                                        this.Pegar_Decimal_Invariante(objICMSSN900.vCredICMSSN) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("pCredSN", objICMSSN900.pCredSN);
                                        objFile_XMLNF.WriteElementString("vCredICMSSN", objICMSSN900.vCredICMSSN);
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Closes ICMS after every kind has been written.
                                objFile_XMLNF.WriteEndElement();
                            }

                            // Check para IPI
                            foreach (PL_010e_v1_02.NewDataSet.IPIRow objIPI in objImposto.GetIPIRows())
                            {
                                // One IPI per IPI row. It is written only on the path where
                                // neither the credit nor the debit type is set.
                                objFile_XMLNF.WriteStartElement("IPI");

                                // CNPJProd and cSelo are optional text. qSelo needs a value above
                                // zero.
                                if (!string.IsNullOrWhiteSpace(objIPI.CNPJProd))
                                    objFile_XMLNF.WriteElementString("CNPJProd", objIPI.CNPJProd);
                                if (!string.IsNullOrWhiteSpace(objIPI.cSelo))
                                    objFile_XMLNF.WriteElementString("cSelo", objIPI.cSelo);

                                if (this.Pegar_Decimal_Invariante(objIPI.qSelo) > 0.0m)
                                    objFile_XMLNF.WriteElementString("qSelo", objIPI.qSelo);

                                // cEnq is unconditional and precedes the IPITrib or IPINT
                                // children.
                                objFile_XMLNF.WriteElementString("cEnq", objIPI.cEnq);
                                // Check para IPITrib
                                foreach (PL_010e_v1_02.NewDataSet.IPITribRow objIPITrib in objIPI.GetIPITribRows())
                                {
                                    // IPITrib always writes CST and vIPI, with exactly one
                                    // calculation pair between them.
                                    objFile_XMLNF.WriteStartElement("IPITrib");
                                    objFile_XMLNF.WriteElementString("CST", objIPITrib.CST);

                                    // A qUnid above zero selects the quantity pair qUnid/vUnid,
                                    // and anything else selects vBC/pIPI. For example, qUnid 0
                                    // with vBC 200 writes vBC and pIPI.
                                    if (this.Pegar_Decimal_Invariante(objIPITrib.qUnid) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("qUnid", objIPITrib.qUnid);
                                        objFile_XMLNF.WriteElementString("vUnid", objIPITrib.vUnid);
                                    }
                                    else
                                    {
                                        objFile_XMLNF.WriteElementString("vBC", objIPITrib.vBC);
                                        objFile_XMLNF.WriteElementString("pIPI", objIPITrib.pIPI);
                                    }

                                    // vIPI follows either pair.
                                    objFile_XMLNF.WriteElementString("vIPI", objIPITrib.vIPI);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para IPINT
                                foreach (PL_010e_v1_02.NewDataSet.IPINTRow objIPINT in objIPI.GetIPINTRows())
                                {
                                    // IPINT carries only CST.
                                    objFile_XMLNF.WriteStartElement("IPINT");
                                    objFile_XMLNF.WriteElementString("CST", objIPINT.CST);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Closes IPI after its IPITrib and IPINT children.
                                objFile_XMLNF.WriteEndElement();
                            }

                            // Check para II
                            foreach (PL_010e_v1_02.NewDataSet.IIRow objII in objImposto.GetIIRows())
                            {
                                // II writes all four values unconditionally.
                                objFile_XMLNF.WriteStartElement("II");
                                objFile_XMLNF.WriteElementString("vBC", objII.vBC);
                                objFile_XMLNF.WriteElementString("vDespAdu", objII.vDespAdu);
                                objFile_XMLNF.WriteElementString("vII", objII.vII);
                                objFile_XMLNF.WriteElementString("vIOF", objII.vIOF);
                                objFile_XMLNF.WriteEndElement();
                            }

                            // Check para ISSQN
                            foreach (PL_010e_v1_02.NewDataSet.ISSQNRow objISSQN in objImposto.GetISSQNRows())
                            {
                                // ISSQN writes vBC, vAliq, vISSQN, cMunFG and cListServ
                                // unconditionally.
                                objFile_XMLNF.WriteStartElement("ISSQN");
                                objFile_XMLNF.WriteElementString("vBC", objISSQN.vBC);
                                objFile_XMLNF.WriteElementString("vAliq", objISSQN.vAliq);
                                objFile_XMLNF.WriteElementString("vISSQN", objISSQN.vISSQN);
                                objFile_XMLNF.WriteElementString("cMunFG", objISSQN.cMunFG);
                                objFile_XMLNF.WriteElementString("cListServ", objISSQN.cListServ);

                                // vDeducao, vOutro, vDescIncond, vDescCond and vISSRet are each
                                // written only when above zero.
                                if (this.Pegar_Decimal_Invariante(objISSQN.vDeducao) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vDeducao", objISSQN.vDeducao);

                                if (this.Pegar_Decimal_Invariante(objISSQN.vOutro) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vOutro", objISSQN.vOutro);

                                if (this.Pegar_Decimal_Invariante(objISSQN.vDescIncond) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vDescIncond", objISSQN.vDescIncond);

                                if (this.Pegar_Decimal_Invariante(objISSQN.vDescCond) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vDescCond", objISSQN.vDescCond);

                                if (this.Pegar_Decimal_Invariante(objISSQN.vISSRet) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vISSRet", objISSQN.vISSRet);

                                // indISS is unconditional and sits between the optional amounts
                                // and the optional codes.
                                objFile_XMLNF.WriteElementString("indISS", objISSQN.indISS);

                                // cServico, cMun, cPais and nProcesso are each optional text.
                                if (!string.IsNullOrWhiteSpace(objISSQN.cServico))
                                    objFile_XMLNF.WriteElementString("cServico", objISSQN.cServico);

                                if (!string.IsNullOrWhiteSpace(objISSQN.cMun))
                                    objFile_XMLNF.WriteElementString("cMun", objISSQN.cMun);

                                if (!string.IsNullOrWhiteSpace(objISSQN.cPais))
                                    objFile_XMLNF.WriteElementString("cPais", objISSQN.cPais);

                                if (!string.IsNullOrWhiteSpace(objISSQN.nProcesso))
                                    objFile_XMLNF.WriteElementString("nProcesso", objISSQN.nProcesso);

                                // indIncentivo is unconditional and closes ISSQN.
                                objFile_XMLNF.WriteElementString("indIncentivo", objISSQN.indIncentivo);
                                objFile_XMLNF.WriteEndElement();
                            }

                            // Check para PIS
                            foreach (PL_010e_v1_02.NewDataSet.PISRow objPIS in objImposto.GetPISRows())
                            {
                                // PIS wraps whichever of PISAliq, PISQtde, PISNT and PISOutr the
                                // row has, in that loop order.
                                objFile_XMLNF.WriteStartElement("PIS");
                                // Check para PISAliq
                                foreach (PL_010e_v1_02.NewDataSet.PISAliqRow objPISAliq in objPIS.GetPISAliqRows())
                                {
                                    // PISAliq writes all four fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("PISAliq");
                                    objFile_XMLNF.WriteElementString("CST", objPISAliq.CST);
                                    objFile_XMLNF.WriteElementString("vBC", objPISAliq.vBC);
                                    objFile_XMLNF.WriteElementString("pPIS", objPISAliq.pPIS);
                                    objFile_XMLNF.WriteElementString("vPIS", objPISAliq.vPIS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para PISQtde
                                foreach (PL_010e_v1_02.NewDataSet.PISQtdeRow objPISQtde in objPIS.GetPISQtdeRows())
                                {
                                    // PISQtde writes all four fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("PISQtde");
                                    objFile_XMLNF.WriteElementString("CST", objPISQtde.CST);
                                    objFile_XMLNF.WriteElementString("qBCProd", objPISQtde.qBCProd);
                                    objFile_XMLNF.WriteElementString("vAliqProd", objPISQtde.vAliqProd);
                                    objFile_XMLNF.WriteElementString("vPIS", objPISQtde.vPIS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para PISNT
                                foreach (PL_010e_v1_02.NewDataSet.PISNTRow objPISNT in objPIS.GetPISNTRows())
                                {
                                    // PISNT carries only CST.
                                    objFile_XMLNF.WriteStartElement("PISNT");
                                    objFile_XMLNF.WriteElementString("CST", objPISNT.CST);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para PISOutr
                                foreach (PL_010e_v1_02.NewDataSet.PISOutrRow objPISOutr in objPIS.GetPISOutrRows())
                                {
                                    // PISOutr always writes CST and vPIS, with exactly one
                                    // calculation pair between them.
                                    objFile_XMLNF.WriteStartElement("PISOutr");
                                    objFile_XMLNF.WriteElementString("CST", objPISOutr.CST);

                                    // A qBCProd above zero selects qBCProd/vAliqProd, and anything
                                    // else selects vBC/pPIS. For example, qBCProd 0 writes vBC and
                                    // pPIS even when both are zero.
                                    if (this.Pegar_Decimal_Invariante(objPISOutr.qBCProd) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("qBCProd", objPISOutr.qBCProd);
                                        objFile_XMLNF.WriteElementString("vAliqProd", objPISOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        objFile_XMLNF.WriteElementString("vBC", objPISOutr.vBC);
                                        objFile_XMLNF.WriteElementString("pPIS", objPISOutr.pPIS);
                                    }

                                    objFile_XMLNF.WriteElementString("vPIS", objPISOutr.vPIS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Closes PIS after its children.
                                objFile_XMLNF.WriteEndElement();
                            }
                            // Check para PISST
                            foreach (PL_010e_v1_02.NewDataSet.PISSTRow objPISST in objImposto.GetPISSTRows())
                            {
                                // Unlike PISOutr, PISST has no either/or choice. vBC, pPIS,
                                // qBCProd and vAliqProd are each written on their own above-zero
                                // test, so both pairs, or a mix of them, can appear.
                                objFile_XMLNF.WriteStartElement("PISST");

                                if (this.Pegar_Decimal_Invariante(objPISST.vBC) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vBC", objPISST.vBC);

                                if (this.Pegar_Decimal_Invariante(objPISST.pPIS) > 0.0m)
                                    objFile_XMLNF.WriteElementString("pPIS", objPISST.pPIS);

                                if (this.Pegar_Decimal_Invariante(objPISST.qBCProd) > 0.0m)
                                    objFile_XMLNF.WriteElementString("qBCProd", objPISST.qBCProd);

                                if (this.Pegar_Decimal_Invariante(objPISST.vAliqProd) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vAliqProd", objPISST.vAliqProd);

                                // vPIS is unconditional.
                                objFile_XMLNF.WriteElementString("vPIS", objPISST.vPIS);

                                // indSomaPISST is optional and closes PISST.
                                if (!string.IsNullOrWhiteSpace(objPISST.indSomaPISST))
                                    objFile_XMLNF.WriteElementString("indSomaPISST", objPISST.indSomaPISST);

                                objFile_XMLNF.WriteEndElement();
                            }
                            // Check para COFINS
                            foreach (PL_010e_v1_02.NewDataSet.COFINSRow objCOFINS in objImposto.GetCOFINSRows())
                            {
                                // COFINS has the same structure and rules as the PIS block, with
                                // COFINS field names.
                                objFile_XMLNF.WriteStartElement("COFINS");
                                // Check para COFINSAliq
                                foreach (PL_010e_v1_02.NewDataSet.COFINSAliqRow objCOFINSAliq in objCOFINS.GetCOFINSAliqRows())
                                {
                                    // COFINSAliq writes all four fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("COFINSAliq");
                                    objFile_XMLNF.WriteElementString("CST", objCOFINSAliq.CST);
                                    objFile_XMLNF.WriteElementString("vBC", objCOFINSAliq.vBC);
                                    objFile_XMLNF.WriteElementString("pCOFINS", objCOFINSAliq.pCOFINS);
                                    objFile_XMLNF.WriteElementString("vCOFINS", objCOFINSAliq.vCOFINS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para COFINSQtde
                                foreach (PL_010e_v1_02.NewDataSet.COFINSQtdeRow objCOFINSQtde in objCOFINS.GetCOFINSQtdeRows())
                                {
                                    // COFINSQtde writes all four fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("COFINSQtde");
                                    objFile_XMLNF.WriteElementString("CST", objCOFINSQtde.CST);
                                    objFile_XMLNF.WriteElementString("qBCProd", objCOFINSQtde.qBCProd);
                                    objFile_XMLNF.WriteElementString("vAliqProd", objCOFINSQtde.vAliqProd);
                                    objFile_XMLNF.WriteElementString("vCOFINS", objCOFINSQtde.vCOFINS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para COFINSNT
                                foreach (PL_010e_v1_02.NewDataSet.COFINSNTRow objCOFINSNT in objCOFINS.GetCOFINSNTRows())
                                {
                                    // COFINSNT carries only CST.
                                    objFile_XMLNF.WriteStartElement("COFINSNT");
                                    objFile_XMLNF.WriteElementString("CST", objCOFINSNT.CST);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Check para COFINSOutr
                                foreach (PL_010e_v1_02.NewDataSet.COFINSOutrRow objCOFINSOutr in objCOFINS.GetCOFINSOutrRows())
                                {
                                    // COFINSOutr always writes CST and vCOFINS.
                                    objFile_XMLNF.WriteStartElement("COFINSOutr");
                                    objFile_XMLNF.WriteElementString("CST", objCOFINSOutr.CST);
                                    // A qBCProd above zero selects the quantity pair, and anything
                                    // else selects vBC/pCOFINS.
                                    if (this.Pegar_Decimal_Invariante(objCOFINSOutr.qBCProd) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("qBCProd", objCOFINSOutr.qBCProd);
                                        objFile_XMLNF.WriteElementString("vAliqProd", objCOFINSOutr.vAliqProd);
                                    }
                                    else
                                    {
                                        objFile_XMLNF.WriteElementString("vBC", objCOFINSOutr.vBC);
                                        objFile_XMLNF.WriteElementString("pCOFINS", objCOFINSOutr.pCOFINS);
                                    }

                                    objFile_XMLNF.WriteElementString("vCOFINS", objCOFINSOutr.vCOFINS);
                                    objFile_XMLNF.WriteEndElement();
                                }
                                // Closes COFINS.
                                objFile_XMLNF.WriteEndElement();
                            }
                            // Check para COFINSST
                            foreach (PL_010e_v1_02.NewDataSet.COFINSSTRow objCOFINSST in objImposto.GetCOFINSSTRows())
                            {
                                // Each COFINSST amount is tested on its own, as in PISST.
                                objFile_XMLNF.WriteStartElement("COFINSST");

                                if (this.Pegar_Decimal_Invariante(objCOFINSST.vBC) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vBC", objCOFINSST.vBC);

                                if (this.Pegar_Decimal_Invariante(objCOFINSST.pCOFINS) > 0.0m)
                                    objFile_XMLNF.WriteElementString("pCOFINS", objCOFINSST.pCOFINS);

                                if (this.Pegar_Decimal_Invariante(objCOFINSST.qBCProd) > 0.0m)
                                    objFile_XMLNF.WriteElementString("qBCProd", objCOFINSST.qBCProd);

                                if (this.Pegar_Decimal_Invariante(objCOFINSST.vAliqProd) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vAliqProd", objCOFINSST.vAliqProd);

                                // vCOFINS is unconditional. indSomaCOFINSST follows only when not
                                // blank.
                                objFile_XMLNF.WriteElementString("vCOFINS", objCOFINSST.vCOFINS);

                                if (!string.IsNullOrWhiteSpace(objCOFINSST.indSomaCOFINSST))
                                    objFile_XMLNF.WriteElementString("indSomaCOFINSST", objCOFINSST.indSomaCOFINSST);

                                objFile_XMLNF.WriteEndElement();
                            }

                            // Check para ICMSUFDest e ICPMPart
                            foreach (PL_010e_v1_02.NewDataSet.ICMSUFDestRow objICMSUFDest in objImposto.GetICMSUFDestRows())
                            {
                                // vBCUFDest, pICMSUFDest, pICMSInter, pICMSInterPart, vICMSUFDest
                                // and vICMSUFRemet are unconditional.
                                objFile_XMLNF.WriteStartElement("ICMSUFDest");
                                objFile_XMLNF.WriteElementString("vBCUFDest", objICMSUFDest.vBCUFDest);

                                // vBCFCPUFDest and pFCPUFDest are optional, each on its own
                                // above-zero test.
                                if (this.Pegar_Decimal_Invariante(objICMSUFDest.vBCFCPUFDest) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vBCFCPUFDest", objICMSUFDest.vBCFCPUFDest);

                                if (this.Pegar_Decimal_Invariante(objICMSUFDest.pFCPUFDest) > 0.0m)
                                    objFile_XMLNF.WriteElementString("pFCPUFDest", objICMSUFDest.pFCPUFDest);

                                objFile_XMLNF.WriteElementString("pICMSUFDest", objICMSUFDest.pICMSUFDest);
                                objFile_XMLNF.WriteElementString("pICMSInter", objICMSUFDest.pICMSInter);
                                objFile_XMLNF.WriteElementString("pICMSInterPart", objICMSUFDest.pICMSInterPart);
                                // vFCPUFDest is optional and sits between pICMSInterPart and
                                // vICMSUFDest.
                                if (this.Pegar_Decimal_Invariante(objICMSUFDest.vFCPUFDest) > 0.0m)
                                    objFile_XMLNF.WriteElementString("vFCPUFDest", objICMSUFDest.vFCPUFDest);

                                objFile_XMLNF.WriteElementString("vICMSUFDest", objICMSUFDest.vICMSUFDest);
                                objFile_XMLNF.WriteElementString("vICMSUFRemet", objICMSUFDest.vICMSUFRemet);
                                // Closes ICMSUFDest, the last group inside the credit/debit test.
                                objFile_XMLNF.WriteEndElement();
                            }

                        }
                        //tag IS =imposto Seletivo
                        foreach (PL_010e_v1_02.NewDataSet.ISRow objIS in objImposto.GetISRows())
                        {
                            // IS is written for each IS row whatever the credit/debit flag says.
                            // CSTIS and cClassTribIS are unconditional.
                            objFile_XMLNF.WriteStartElement("IS");
                            objFile_XMLNF.WriteElementString("CSTIS", objIS.CSTIS);
                            objFile_XMLNF.WriteElementString("cClassTribIS", objIS.cClassTribIS);

                            // vBCIS is tested as text, not as a number, so a vBCIS of "0.00" still
                            // writes the whole calculation block.
                            if(!string.IsNullOrWhiteSpace(objIS.vBCIS))
                            {
                                objFile_XMLNF.WriteElementString("vBCIS", objIS.vBCIS);
                                objFile_XMLNF.WriteElementString("pIS", objIS.pIS);

                                // Inside the block, adRemIS is optional. uTrib, qTrib and vIS are
                                // unconditional.
                                if(!string.IsNullOrWhiteSpace(objIS.adRemIS))
                                    objFile_XMLNF.WriteElementString("adRemIS", objIS.adRemIS);

                                objFile_XMLNF.WriteElementString("uTrib", objIS.uTrib);
                                objFile_XMLNF.WriteElementString("qTrib", objIS.qTrib);
                                objFile_XMLNF.WriteElementString("vIS", objIS.vIS);
                            }
                            objFile_XMLNF.WriteEndElement();
                        }

                        // Parte 3- Refom trib - IBSCBS
                        foreach (PL_010e_v1_02.NewDataSet.IBSCBSRow objIBSCBS in objImposto.GetIBSCBSRows())
                        {

                            // One IBSCBS per row, also outside the credit/debit test. CST and
                            // cClassTrib are unconditional.
                            objFile_XMLNF.WriteStartElement("IBSCBS");
                            objFile_XMLNF.WriteElementString("CST", objIBSCBS.CST);
                            objFile_XMLNF.WriteElementString("cClassTrib", objIBSCBS.cClassTrib);

                            // indDoacao is optional and comes before any gIBSCBS.
                            if (!string.IsNullOrWhiteSpace(objIBSCBS.indDoacao))
                            {
                                objFile_XMLNF.WriteElementString("indDoacao", objIBSCBS.indDoacao);
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gIBSCBSRow objgIBSCBS in objIBSCBS.GetgIBSCBSRows())
                            {
                                // vBC comes first. Then come the gIBSUF groups, the gIBSMun
                                // groups, vIBS, the gCBS groups, gTribRegular and gTribCompraGov.
                                objFile_XMLNF.WriteStartElement("gIBSCBS");
                                objFile_XMLNF.WriteElementString("vBC", objgIBSCBS.vBC);

                                foreach (PL_010e_v1_02.NewDataSet.gIBSUFRow objgIBSUF in objgIBSCBS.GetgIBSUFRows())
                                {
                                    // Inside gIBSUF, pIBSUF comes first, then any gDif, gDevTrib
                                    // and gRed children, with vIBSUF last.
                                    objFile_XMLNF.WriteStartElement("gIBSUF");
                                    objFile_XMLNF.WriteElementString("pIBSUF", objgIBSUF.pIBSUF);

                                    foreach (PL_010e_v1_02.NewDataSet.gDifRow objgDif in objgIBSUF.GetgDifRows())
                                    {
                                        // gDif writes pDif and vDif unconditionally.
                                        objFile_XMLNF.WriteStartElement("gDif");
                                        objFile_XMLNF.WriteElementString("pDif", objgDif.pDif);
                                        objFile_XMLNF.WriteElementString("vDif", objgDif.vDif);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gDevTribRow objgDevTrib in objgIBSUF.GetgDevTribRows())
                                    {
                                        // pDevTrib is optional and vDevTrib is always written. The
                                        // same rule repeats in gIBSMun and gCBS.
                                        objFile_XMLNF.WriteStartElement("gDevTrib");
                                        if (!string.IsNullOrWhiteSpace(objgDevTrib.pDevTrib))
                                        {
                                            objFile_XMLNF.WriteElementString("pDevTrib", objgDevTrib.pDevTrib);
                                        }
                                        objFile_XMLNF.WriteElementString("vDevTrib", objgDevTrib.vDevTrib);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gRedRow objgRed in objgIBSUF.GetgRedRows())
                                    {
                                        // gRed writes pRedAliq and pAliqEfet unconditionally.
                                        objFile_XMLNF.WriteStartElement("gRed");
                                        objFile_XMLNF.WriteElementString("pRedAliq", objgRed.pRedAliq);
                                        objFile_XMLNF.WriteElementString("pAliqEfet", objgRed.pAliqEfet);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    // vIBSUF has to follow the three sub-group loops so it is the
                                    // last child.
                                    objFile_XMLNF.WriteElementString("vIBSUF", objgIBSUF.vIBSUF);

                                    objFile_XMLNF.WriteEndElement();

                                }

                                foreach (PL_010e_v1_02.NewDataSet.gIBSMunRow objgIBSMun in objgIBSCBS.GetgIBSMunRows())
                                {
                                    // gIBSMun mirrors gIBSUF with the municipal rate and value.
                                    objFile_XMLNF.WriteStartElement("gIBSMun");
                                    objFile_XMLNF.WriteElementString("pIBSMun", objgIBSMun.pIBSMun);

                                    foreach (PL_010e_v1_02.NewDataSet.gDifRow objgDif in objgIBSMun.GetgDifRows())
                                    {
                                        // Same gDif layout as under gIBSUF.
                                        objFile_XMLNF.WriteStartElement("gDif");
                                        objFile_XMLNF.WriteElementString("pDif", objgDif.pDif);
                                        objFile_XMLNF.WriteElementString("vDif", objgDif.vDif);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gDevTribRow objgDevTrib in objgIBSMun.GetgDevTribRows())
                                    {
                                        // pDevTrib is optional and vDevTrib is unconditional.
                                        objFile_XMLNF.WriteStartElement("gDevTrib");
                                        if (!string.IsNullOrWhiteSpace(objgDevTrib.pDevTrib))
                                        {
                                            objFile_XMLNF.WriteElementString("pDevTrib", objgDevTrib.pDevTrib);
                                        }
                                        objFile_XMLNF.WriteElementString("vDevTrib", objgDevTrib.vDevTrib);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gRedRow objgRed in objgIBSMun.GetgRedRows())
                                    {
                                        // Same gRed layout as under gIBSUF.
                                        objFile_XMLNF.WriteStartElement("gRed");
                                        objFile_XMLNF.WriteElementString("pRedAliq", objgRed.pRedAliq);
                                        objFile_XMLNF.WriteElementString("pAliqEfet", objgRed.pAliqEfet);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    // vIBSMun is the last child of gIBSMun.
                                    objFile_XMLNF.WriteElementString("vIBSMun", objgIBSMun.vIBSMun);

                                    objFile_XMLNF.WriteEndElement();

                                }

                                // vIBS sits between the gIBSMun groups and the gCBS groups, so it
                                // must stay after both IBS loops.
                                objFile_XMLNF.WriteElementString("vIBS", objgIBSCBS.vIBS);

                                foreach (PL_010e_v1_02.NewDataSet.gCBSRow objgCBS in objgIBSCBS.GetgCBSRows())
                                {
                                    // Inside gCBS: pCBS, then gDif, gDevTrib, gRed and gALCZFMCBS
                                    // children, with vCBS last.
                                    objFile_XMLNF.WriteStartElement("gCBS");

                                    objFile_XMLNF.WriteElementString("pCBS", objgCBS.pCBS);

                                    foreach (PL_010e_v1_02.NewDataSet.gDifRow objgDif in objgCBS.GetgDifRows())
                                    {
                                        // Same gDif layout as under gIBSUF.
                                        objFile_XMLNF.WriteStartElement("gDif");
                                        objFile_XMLNF.WriteElementString("pDif", objgDif.pDif);
                                        objFile_XMLNF.WriteElementString("vDif", objgDif.vDif);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gDevTribRow objgDevTrib in objgCBS.GetgDevTribRows())
                                    {
                                        // pDevTrib is optional and vDevTrib is unconditional.
                                        objFile_XMLNF.WriteStartElement("gDevTrib");
                                        if (!string.IsNullOrWhiteSpace(objgDevTrib.pDevTrib))
                                        {
                                            objFile_XMLNF.WriteElementString("pDevTrib", objgDevTrib.pDevTrib);
                                        }
                                        objFile_XMLNF.WriteElementString("vDevTrib", objgDevTrib.vDevTrib);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gRedRow objgRed in objgCBS.GetgRedRows())
                                    {
                                        // Same gRed layout as under gIBSUF.
                                        objFile_XMLNF.WriteStartElement("gRed");
                                        objFile_XMLNF.WriteElementString("pRedAliq", objgRed.pRedAliq);
                                        objFile_XMLNF.WriteElementString("pAliqEfet", objgRed.pAliqEfet);
                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    foreach (PL_010e_v1_02.NewDataSet.gALCZFMCBSRow objALCZFMCBS in objgCBS.GetgALCZFMCBSRows())
                                    {
                                        // Only gCBS has this group. It comes after gRed and before
                                        // vCBS.
                                        objFile_XMLNF.WriteStartElement("gALCZFMCBS");
                                        objFile_XMLNF.WriteElementString("tpALCZFMCBS", objALCZFMCBS.tpALCZFMCBS);

                                        // nProcSuframa is optional. The rate and value after it
                                        // are unconditional.
                                        if (!string.IsNullOrWhiteSpace(objALCZFMCBS.nProcSuframa))
                                            objFile_XMLNF.WriteElementString("nProcSuframa", objALCZFMCBS.nProcSuframa);

                                        objFile_XMLNF.WriteElementString("pAliqEfetRegCBS", objALCZFMCBS.pAliqEfetRegCBS);
                                        objFile_XMLNF.WriteElementString("vTribRegCBS", objALCZFMCBS.vTribRegCBS);

                                        objFile_XMLNF.WriteEndElement();
                                    }

                                    // vCBS closes gCBS.
                                    objFile_XMLNF.WriteElementString("vCBS", objgCBS.vCBS);

                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gTribRegularRow objgTribRegular in objgIBSCBS.GetgTribRegularRows())
                                {
                                    // gTribRegular writes all eight fields unconditionally.
                                    objFile_XMLNF.WriteStartElement("gTribRegular");
                                    objFile_XMLNF.WriteElementString("CSTReg", objgTribRegular.CSTReg);
                                    objFile_XMLNF.WriteElementString("cClassTribReg", objgTribRegular.cClassTribReg);
                                    objFile_XMLNF.WriteElementString("pAliqEfetRegIBSUF", objgTribRegular.pAliqEfetRegIBSUF);
                                    objFile_XMLNF.WriteElementString("vTribRegIBSUF", objgTribRegular.vTribRegIBSUF);
                                    objFile_XMLNF.WriteElementString("pAliqEfetRegIBSMun", objgTribRegular.pAliqEfetRegIBSMun);
                                    objFile_XMLNF.WriteElementString("vTribRegIBSMun", objgTribRegular.vTribRegIBSMun);
                                    objFile_XMLNF.WriteElementString("pAliqEfetRegCBS", objgTribRegular.pAliqEfetRegCBS);
                                    objFile_XMLNF.WriteElementString("vTribRegCBS", objgTribRegular.vTribRegCBS);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gTribCompraGovRow objgTribCompraGov in objgIBSCBS.GetgTribCompraGovRows())
                                {
                                    // gTribCompraGov writes all six rates and values
                                    // unconditionally.
                                    objFile_XMLNF.WriteStartElement("gTribCompraGov");
                                    objFile_XMLNF.WriteElementString("pAliqIBSUF", objgTribCompraGov.pAliqIBSUF);
                                    objFile_XMLNF.WriteElementString("vTribIBSUF", objgTribCompraGov.vTribIBSUF);
                                    objFile_XMLNF.WriteElementString("pAliqIBSMun", objgTribCompraGov.pAliqIBSMun);
                                    objFile_XMLNF.WriteElementString("vTribIBSMun", objgTribCompraGov.vTribIBSMun);
                                    objFile_XMLNF.WriteElementString("pAliqCBS", objgTribCompraGov.pAliqCBS);
                                    objFile_XMLNF.WriteElementString("vTribCBS", objgTribCompraGov.vTribCBS);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                // Closes gIBSCBS.
                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gIBSCBSMonoRow objgIBSCBSMonoRow in objIBSCBS.GetgIBSCBSMonoRows())
                            {

                                // Each gIBSCBSMono holds any gMonoPadrao, gMonoReten, gMonoRet and
                                // gMonoDif children in that order, then the two item totals.
                                objFile_XMLNF.WriteStartElement("gIBSCBSMono");

                                foreach (PL_010e_v1_02.NewDataSet.gMonoPadraoRow objgMonoPadrao in objgIBSCBSMonoRow.GetgMonoPadraoRows())
                                {
                                    // All five gMonoPadrao fields are unconditional.
                                    objFile_XMLNF.WriteStartElement("gMonoPadrao");
                                    objFile_XMLNF.WriteElementString("qBCMono", objgMonoPadrao.qBCMono);
                                    objFile_XMLNF.WriteElementString("adRemIBS", objgMonoPadrao.adRemIBS);
                                    objFile_XMLNF.WriteElementString("adRemCBS", objgMonoPadrao.adRemCBS);
                                    objFile_XMLNF.WriteElementString("vIBSMono", objgMonoPadrao.vIBSMono);
                                    objFile_XMLNF.WriteElementString("vCBSMono", objgMonoPadrao.vCBSMono);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gMonoRetenRow objgMonoReten in objgIBSCBSMonoRow.GetgMonoRetenRows())
                                {
                                    // All five gMonoReten fields are unconditional.
                                    objFile_XMLNF.WriteStartElement("gMonoReten");
                                    objFile_XMLNF.WriteElementString("qBCMonoReten", objgMonoReten.qBCMonoReten);
                                    objFile_XMLNF.WriteElementString("adRemIBSReten", objgMonoReten.adRemIBSReten);
                                    objFile_XMLNF.WriteElementString("vIBSMonoReten", objgMonoReten.vIBSMonoReten);
                                    objFile_XMLNF.WriteElementString("adRemCBSReten", objgMonoReten.adRemCBSReten);
                                    objFile_XMLNF.WriteElementString("vCBSMonoReten", objgMonoReten.vCBSMonoReten);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gMonoRetRow objgMonoRet in objgIBSCBSMonoRow.GetgMonoRetRows())
                                {
                                    // All five gMonoRet fields are unconditional.
                                    objFile_XMLNF.WriteStartElement("gMonoRet");
                                    objFile_XMLNF.WriteElementString("qBCMonoRet", objgMonoRet.qBCMonoRet);
                                    objFile_XMLNF.WriteElementString("adRemIBSRet", objgMonoRet.adRemIBSRet);
                                    objFile_XMLNF.WriteElementString("vIBSMonoRet", objgMonoRet.vIBSMonoRet);
                                    objFile_XMLNF.WriteElementString("adRemCBSRet", objgMonoRet.adRemCBSRet);
                                    objFile_XMLNF.WriteElementString("vCBSMonoRet", objgMonoRet.vCBSMonoRet);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gMonoDifRow objgMonoDif in objgIBSCBSMonoRow.GetgMonoDifRows())
                                {
                                    // All four gMonoDif fields are unconditional.
                                    objFile_XMLNF.WriteStartElement("gMonoDif");
                                    objFile_XMLNF.WriteElementString("pDifIBS", objgMonoDif.pDifIBS);
                                    objFile_XMLNF.WriteElementString("vIBSMonoDif", objgMonoDif.vIBSMonoDif);
                                    objFile_XMLNF.WriteElementString("pDifCBS", objgMonoDif.pDifCBS);
                                    objFile_XMLNF.WriteElementString("vCBSMonoDif", objgMonoDif.vCBSMonoDif);
                                    objFile_XMLNF.WriteEndElement();
                                }

                                // The two item totals are written even when no sub-group rows
                                // exist.
                                objFile_XMLNF.WriteElementString("vTotIBSMonoItem", objgIBSCBSMonoRow.vTotIBSMonoItem);
                                objFile_XMLNF.WriteElementString("vTotCBSMonoItem", objgIBSCBSMonoRow.vTotCBSMonoItem);

                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gTransfCredRow objgTransfCred in objIBSCBS.GetgTransfCredRows())
                            {
                                // gTransfCred writes vIBS and vCBS unconditionally.
                                objFile_XMLNF.WriteStartElement("gTransfCred");
                                objFile_XMLNF.WriteElementString("vIBS", objgTransfCred.vIBS);
                                objFile_XMLNF.WriteElementString("vCBS", objgTransfCred.vCBS);
                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gAjusteCompetRow objgAjusteCompet in objIBSCBS.GetgAjusteCompetRows())
                            {
                                // One gAjusteCompet per row, holding the period, vIBS and vCBS.
                                objFile_XMLNF.WriteStartElement("gAjusteCompet");
                                // competApur is a text column of the data set holding the period
                                // as the layout writes it (AAAA-MM), so it goes out as it is.
                                objFile_XMLNF.WriteElementString("competApur", objgAjusteCompet.competApur);
                                // vIBS and vCBS are unconditional.
                                objFile_XMLNF.WriteElementString("vIBS", objgAjusteCompet.vIBS);
                                objFile_XMLNF.WriteElementString("vCBS", objgAjusteCompet.vCBS);
                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gEstornoCredRow objgEstornoCred in objIBSCBS.GetgEstornoCredRows())
                            {
                                // The item-level gEstornoCred writes both values unconditionally.
                                // The same element name appears again in the totals.
                                objFile_XMLNF.WriteStartElement("gEstornoCred");
                                objFile_XMLNF.WriteElementString("vIBSEstCred", objgEstornoCred.vIBSEstCred);
                                objFile_XMLNF.WriteElementString("vCBSEstCred", objgEstornoCred.vCBSEstCred);
                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gCredPresOperRow objgCredPresOperRow in objIBSCBS.GetgCredPresOperRows())
                            {
                                // vBCCredPres and cCredPres come first, then the gIBSCredPres and
                                // gCBSCredPres sub-groups.
                                objFile_XMLNF.WriteStartElement("gCredPresOper");
                                objFile_XMLNF.WriteElementString("vBCCredPres", objgCredPresOperRow.vBCCredPres);
                                objFile_XMLNF.WriteElementString("cCredPres", objgCredPresOperRow.cCredPres);

                                foreach (PL_010e_v1_02.NewDataSet.gIBSCredPresRow objgIBSCredPresRow in objgCredPresOperRow.GetgIBSCredPresRows())
                                {
                                    // pCredPres is unconditional.
                                    objFile_XMLNF.WriteStartElement("gIBSCredPres");
                                    objFile_XMLNF.WriteElementString("pCredPres", objgIBSCredPresRow.pCredPres);
                                    
                                    // Exactly one of vCredPresCondSus and vCredPres is written.
                                    // For example, vCredPresCondSus 0 with vCredPres 15.00 writes
                                    // vCredPres, while vCredPresCondSus 3.00 writes only
                                    // vCredPresCondSus.
                                    if (this.Pegar_Decimal_Invariante(objgIBSCredPresRow.vCredPresCondSus) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vCredPresCondSus", objgIBSCredPresRow.vCredPresCondSus);
                                    }
                                    else
                                    {
                                        objFile_XMLNF.WriteElementString("vCredPres", objgIBSCredPresRow.vCredPres);
                                    }
                                    objFile_XMLNF.WriteEndElement();
                                }

                                foreach (PL_010e_v1_02.NewDataSet.gCBSCredPresRow objgCBSCredPresRow in objgCredPresOperRow.GetgCBSCredPresRows())
                                {
                                    // The CBS counterpart follows the same rule.
                                    objFile_XMLNF.WriteStartElement("gCBSCredPres");
                                    objFile_XMLNF.WriteElementString("pCredPres", objgCBSCredPresRow.pCredPres);
                                    
                                    // A vCredPresCondSus above zero replaces vCredPres.
                                    if (this.Pegar_Decimal_Invariante(objgCBSCredPresRow.vCredPresCondSus) > 0.0m)
                                    {
                                        objFile_XMLNF.WriteElementString("vCredPresCondSus", objgCBSCredPresRow.vCredPresCondSus);
                                    }
                                    else
                                    {
                                        objFile_XMLNF.WriteElementString("vCredPres", objgCBSCredPresRow.vCredPres);
                                    }

                                    objFile_XMLNF.WriteEndElement();
                                }

                                // Closes gCredPresOper.
                                objFile_XMLNF.WriteEndElement();
                            }

                            foreach (PL_010e_v1_02.NewDataSet.gCredPresIBSZFMRow objgCredPresIBSZFMRow in objIBSCBS.GetgCredPresIBSZFMRows())
                            {
                                // One group per row, the last kind written inside IBSCBS.
                                objFile_XMLNF.WriteStartElement("gCredPresIBSZFM");

                                // The period goes out as the data set holds it, as in the adjustment group.
                                objFile_XMLNF.WriteElementString("competApur", objgCredPresIBSZFMRow.competApur);
                                // tpCredPresIBSZFM and vCredPresIBSZFM follow the period
                                // unconditionally.
                                objFile_XMLNF.WriteElementString("tpCredPresIBSZFM", objgCredPresIBSZFMRow.tpCredPresIBSZFM);
                                objFile_XMLNF.WriteElementString("vCredPresIBSZFM", objgCredPresIBSZFMRow.vCredPresIBSZFM);

                                objFile_XMLNF.WriteEndElement();
                            }

                            // Closes IBSCBS.
                            objFile_XMLNF.WriteEndElement();
                        }

                        // Closes imposto. Everything from vTotTrib to IBSCBS must have been
                        // written before this point.
                        objFile_XMLNF.WriteEndElement();
                    }

                    // Check para nodo do imposto devolvido
                    foreach (PL_010e_v1_02.NewDataSet.impostoDevolRow objImpostoDevol in objDet.GetimpostoDevolRows())
                    {
                        // impostoDevol writes pDevol and then an IPI element holding only
                        // vIPIDevol. This IPI is separate from the imposto IPI group and is
                        // written for every impostoDevol row.
                        objFile_XMLNF.WriteStartElement("impostoDevol");
                        objFile_XMLNF.WriteElementString("pDevol", objImpostoDevol.pDevol);
                        // Check para nodo IPI
                        objFile_XMLNF.WriteStartElement("IPI");
                        objFile_XMLNF.WriteElementString("vIPIDevol", objImpostoDevol.vIPIDevol);
                        objFile_XMLNF.WriteEndElement();
                        // This second close ends impostoDevol. The one just before it ends the
                        // inner IPI.
                        objFile_XMLNF.WriteEndElement();
                    }

                    //infADProd
                    if (!string.IsNullOrWhiteSpace(objDet.infAdProd))
                        objFile_XMLNF.WriteElementString("infAdProd", objDet.infAdProd);


                    //obsItem - OBSERVAÇÕES DE USO LIVRE DO CONTRIBUINTE
                    foreach (PL_010e_v1_02.NewDataSet.obsItemRow objobsItemRow in objDet.GetobsItemRows())
                    {
                        // Each obsItem holds obsCont children first, then obsFisco children.
                        objFile_XMLNF.WriteStartElement("obsItem");

                        foreach (PL_010e_v1_02.NewDataSet.obsContRow objobsContRow in objobsItemRow.GetobsContRows())
                        {
                            objFile_XMLNF.WriteStartElement("obsCont");
                            // xCampo goes out as an attribute and must be written before xTexto,
                            // because attributes have to precede child content.
                            objFile_XMLNF.WriteAttributeString("xCampo", objobsContRow.xCampo);
                            objFile_XMLNF.WriteElementString("xTexto", objobsContRow.xTexto);
                            objFile_XMLNF.WriteEndElement();
                        }
                        foreach (PL_010e_v1_02.NewDataSet.obsFiscoRow objobsFiscoRow in objobsItemRow.GetobsFiscoRows())
                        {
                            objFile_XMLNF.WriteStartElement("obsFisco");
                            // Same layout as obsCont: xCampo as an attribute, xTexto as a child.
                            objFile_XMLNF.WriteAttributeString("xCampo", objobsFiscoRow.xCampo);
                            objFile_XMLNF.WriteElementString("xTexto", objobsFiscoRow.xTexto);
                            objFile_XMLNF.WriteEndElement();
                        }

                        objFile_XMLNF.WriteEndElement();
                    }

                    // vItem is written only when above zero, after infAdProd and obsItem.
                    if (this.Pegar_Decimal_Invariante(objDet.vItem) > 0.0m)
                        objFile_XMLNF.WriteElementString("vItem", objDet.vItem);

                    //Tag opcional DFeReferenciado- Documento Fiscal Eletrônico Referenciado na Nota Fiscal
                    foreach (PL_010e_v1_02.NewDataSet.DFeReferenciadoRow objDFeReferenciadoRow in objDet.GetDFeReferenciadoRows())
                    {

                        // DFeReferenciado always writes chaveAcesso. nItem follows only when not
                        // blank.
                        objFile_XMLNF.WriteStartElement("DFeReferenciado");

                        objFile_XMLNF.WriteElementString("chaveAcesso", objDFeReferenciadoRow.chaveAcesso);

                        if (!string.IsNullOrWhiteSpace(objDFeReferenciadoRow.nItem))
                            objFile_XMLNF.WriteElementString("nItem", objDFeReferenciadoRow.nItem);

                        objFile_XMLNF.WriteEndElement();
                    }


                    // Closes det, so the next item opens its own det.
                    objFile_XMLNF.WriteEndElement();
                }
                // total is opened unconditionally and read from GettotalRows()[0], so a note with
                // no total row throws in the loops below. Its children come in this order:
                // ICMSTot, ISSQNtot, retTrib, ISTot, IBSCBSTot, vNFTot.
                objFile_XMLNF.WriteStartElement("total");
                // Check para contabilizar os tipos totais de impostos da nota
                foreach (PL_010e_v1_02.NewDataSet.ICMSTotRow objICMSTot in objNota.GettotalRows()[0].GetICMSTotRows())
                {
                    // ICMSTot starts with vBC, vICMS and vICMSDeson, all unconditional even when
                    // zero.
                    objFile_XMLNF.WriteStartElement("ICMSTot");
                    objFile_XMLNF.WriteElementString("vBC", objICMSTot.vBC);
                    objFile_XMLNF.WriteElementString("vICMS", objICMSTot.vICMS);
                    objFile_XMLNF.WriteElementString("vICMSDeson", objICMSTot.vICMSDeson);

                    // vFCPUFDest, vICMSUFDest and vICMSUFRemet are written together when either
                    // vICMSUFDest or vICMSUFRemet is above zero, and vFCPUFDest is included even
                    // when it is zero. For example, vICMSUFDest 0 with vICMSUFRemet 4.20 writes
                    // all three.
                    if (this.Pegar_Decimal_Invariante(objICMSTot.vICMSUFDest) > 0.0m ||
                        this.Pegar_Decimal_Invariante(objICMSTot.vICMSUFRemet) > 0.0m)
                    {
                        objFile_XMLNF.WriteElementString("vFCPUFDest", objICMSTot.vFCPUFDest);
                        objFile_XMLNF.WriteElementString("vICMSUFDest", objICMSTot.vICMSUFDest);
                        objFile_XMLNF.WriteElementString("vICMSUFRemet", objICMSTot.vICMSUFRemet);
                    }

                    // vFCP, vBCST, vST, vFCPST and vFCPSTRet are unconditional.
                    objFile_XMLNF.WriteElementString("vFCP", objICMSTot.vFCP);
                    objFile_XMLNF.WriteElementString("vBCST", objICMSTot.vBCST);
                    objFile_XMLNF.WriteElementString("vST", objICMSTot.vST);

                    objFile_XMLNF.WriteElementString("vFCPST", objICMSTot.vFCPST);
                    objFile_XMLNF.WriteElementString("vFCPSTRet", objICMSTot.vFCPSTRet);

                    // Each quantity/value mono pair depends on its value field. A qBCMono with a
                    // zero vICMSMono is dropped along with it.
                    if (this.Pegar_Decimal_Invariante(objICMSTot.vICMSMono) > 0.0m)
                    {
                        objFile_XMLNF.WriteElementString("qBCMono", objICMSTot.qBCMono);
                        objFile_XMLNF.WriteElementString("vICMSMono", objICMSTot.vICMSMono);
                    }

                    // Same rule for the Reten pair.
                    if (this.Pegar_Decimal_Invariante(objICMSTot.vICMSMonoReten) > 0.0m)
                    {
                        objFile_XMLNF.WriteElementString("qBCMonoReten", objICMSTot.qBCMonoReten);
                        objFile_XMLNF.WriteElementString("vICMSMonoReten", objICMSTot.vICMSMonoReten);
                    }

                    // Same rule for the Ret pair.
                    if (this.Pegar_Decimal_Invariante(objICMSTot.vICMSMonoRet) > 0.0m)
                    {
                        objFile_XMLNF.WriteElementString("qBCMonoRet", objICMSTot.qBCMonoRet);
                        objFile_XMLNF.WriteElementString("vICMSMonoRet", objICMSTot.vICMSMonoRet);
                    }

                    // vProd through vNF are unconditional, in this order.
                    objFile_XMLNF.WriteElementString("vProd", objICMSTot.vProd);
                    objFile_XMLNF.WriteElementString("vFrete", objICMSTot.vFrete);
                    objFile_XMLNF.WriteElementString("vSeg", objICMSTot.vSeg);
                    objFile_XMLNF.WriteElementString("vDesc", objICMSTot.vDesc);
                    objFile_XMLNF.WriteElementString("vII", objICMSTot.vII);
                    objFile_XMLNF.WriteElementString("vIPI", objICMSTot.vIPI);
                    objFile_XMLNF.WriteElementString("vIPIDevol", objICMSTot.vIPIDevol);
                    objFile_XMLNF.WriteElementString("vPIS", objICMSTot.vPIS);
                    objFile_XMLNF.WriteElementString("vCOFINS", objICMSTot.vCOFINS);
                    objFile_XMLNF.WriteElementString("vOutro", objICMSTot.vOutro);
                    objFile_XMLNF.WriteElementString("vNF", objICMSTot.vNF);

                    // vTotTrib is optional and closes ICMSTot.
                    if (this.Pegar_Decimal_Invariante(objICMSTot.vTotTrib) > 0.0m)
                        objFile_XMLNF.WriteElementString("vTotTrib", objICMSTot.vTotTrib);

                    objFile_XMLNF.WriteEndElement();
                }
                //Tag ISSQNTot
                foreach (PL_010e_v1_02.NewDataSet.ISSQNtotRow objISSQNtot in objNota.GettotalRows()[0].GetISSQNtotRows())
                {
                    // ISSQNtot amounts are each written only when above zero.
                    objFile_XMLNF.WriteStartElement("ISSQNtot");

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vServ) > 0.0m)
                        objFile_XMLNF.WriteElementString("vServ", objISSQNtot.vServ);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vBC) > 0.0m)
                        objFile_XMLNF.WriteElementString("vBC", objISSQNtot.vBC);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vISS) > 0.0m)
                        objFile_XMLNF.WriteElementString("vISS", objISSQNtot.vISS);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vPIS) > 0.0m)
                        objFile_XMLNF.WriteElementString("vPIS", objISSQNtot.vPIS);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vCOFINS) > 0.0m)
                        objFile_XMLNF.WriteElementString("vCOFINS", objISSQNtot.vCOFINS);

                    // dCompet is unconditional and written as stored, in the middle of the
                    // optional amounts.
                    objFile_XMLNF.WriteElementString("dCompet", objISSQNtot.dCompet);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vDeducao) > 0.0m)
                        objFile_XMLNF.WriteElementString("vDeducao", objISSQNtot.vDeducao);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vOutro) > 0.0m)
                        objFile_XMLNF.WriteElementString("vOutro", objISSQNtot.vOutro);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vDescIncond) > 0.0m)
                        objFile_XMLNF.WriteElementString("vDescIncond", objISSQNtot.vDescIncond);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vDescCond) > 0.0m)
                        objFile_XMLNF.WriteElementString("vDescCond", objISSQNtot.vDescCond);

                    if (this.Pegar_Decimal_Invariante(objISSQNtot.vISSRet) > 0.0m)
                        objFile_XMLNF.WriteElementString("vISSRet", objISSQNtot.vISSRet);

                    // cRegTrib is optional and closes ISSQNtot.
                    if (!string.IsNullOrWhiteSpace(objISSQNtot.cRegTrib))
                        objFile_XMLNF.WriteElementString("cRegTrib", objISSQNtot.cRegTrib);

                    objFile_XMLNF.WriteEndElement();
                }

                foreach (PL_010e_v1_02.NewDataSet.retTribRow objretTrib in objNota.GettotalRows()[0].GetretTribRows())
                {
                    // Every retTrib field is optional on its own above-zero test, so a row with
                    // all zeros yields an empty retTrib element.
                    objFile_XMLNF.WriteStartElement("retTrib");

                    if (this.Pegar_Decimal_Invariante(objretTrib.vRetPIS) > 0.0m)
                        objFile_XMLNF.WriteElementString("vRetPIS", objretTrib.vRetPIS);

                    if (this.Pegar_Decimal_Invariante(objretTrib.vRetCOFINS) > 0.0m)
                        objFile_XMLNF.WriteElementString("vRetCOFINS", objretTrib.vRetCOFINS);

                    if (this.Pegar_Decimal_Invariante(objretTrib.vRetCSLL) > 0.0m)
                        objFile_XMLNF.WriteElementString("vRetCSLL", objretTrib.vRetCSLL);

                    if (this.Pegar_Decimal_Invariante(objretTrib.vBCIRRF) > 0.0m)
                        objFile_XMLNF.WriteElementString("vBCIRRF", objretTrib.vBCIRRF);

                    if (this.Pegar_Decimal_Invariante(objretTrib.vIRRF) > 0.0m)
                        objFile_XMLNF.WriteElementString("vIRRF", objretTrib.vIRRF);

                    if (this.Pegar_Decimal_Invariante(objretTrib.vBCRetPrev) > 0.0m)
                        objFile_XMLNF.WriteElementString("vBCRetPrev", objretTrib.vBCRetPrev);
                    if (this.Pegar_Decimal_Invariante(objretTrib.vRetPrev) > 0.0m)
                        objFile_XMLNF.WriteElementString("vRetPrev", objretTrib.vRetPrev);

                    objFile_XMLNF.WriteEndElement();
                }

                //TAG - ISTot
                foreach (PL_010e_v1_02.NewDataSet.ISTotRow objISTot in objNota.GettotalRows()[0].GetISTotRows())
                {
                    // ISTot carries only vIS, written unconditionally.
                    objFile_XMLNF.WriteStartElement("ISTot");
                    objFile_XMLNF.WriteElementString("vIS", objISTot.vIS);
                    objFile_XMLNF.WriteEndElement();
                }

                //tag IBSCBSTot
                foreach (PL_010e_v1_02.NewDataSet.IBSCBSTotRow objIBSCBSTotRow in objNota.GettotalRows()[0].GetIBSCBSTotRows())
                {
                    // vBCIBSCBS is unconditional, followed by the gIBS, gMono and gEstornoCred
                    // groups.
                    objFile_XMLNF.WriteStartElement("IBSCBSTot");
                    objFile_XMLNF.WriteElementString("vBCIBSCBS", objIBSCBSTotRow.vBCIBSCBS);

                    foreach (PL_010e_v1_02.NewDataSet.gIBSRow objgIBSRow in objIBSCBSTotRow.GetgIBSRows())
                    {
                        // gIBS nests gIBSUF and gIBSMun, then the row-level vIBS and credit
                        // values.
                        objFile_XMLNF.WriteStartElement("gIBS");
                        objFile_XMLNF.WriteStartElement("gIBSUF");
                        // The nested gIBSUF, gIBSMun and gCBS values come from the
                        // IBS_CBS_Schema_Complemento object reached through the gIBS row, not from
                        // columns of the row itself.
                        objFile_XMLNF.WriteElementString("vDif", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif);
                        objFile_XMLNF.WriteElementString("vDevTrib", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib);
                        objFile_XMLNF.WriteElementString("vIBSUF", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF);
                        objFile_XMLNF.WriteEndElement();

                        // gIBSMun has the same three-value layout as gIBSUF.
                        objFile_XMLNF.WriteStartElement("gIBSMun");
                        objFile_XMLNF.WriteElementString("vDif", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif);
                        objFile_XMLNF.WriteElementString("vDevTrib", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib);
                        objFile_XMLNF.WriteElementString("vIBSMun", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun);
                        objFile_XMLNF.WriteEndElement();

                        // vIBS, vCredPres and vCredPresCondSus come from the gIBS row's own
                        // columns and are unconditional.
                        objFile_XMLNF.WriteElementString("vIBS", objgIBSRow.vIBS);

                        objFile_XMLNF.WriteElementString("vCredPres", objgIBSRow.vCredPres);
                        objFile_XMLNF.WriteElementString("vCredPresCondSus", objgIBSRow.vCredPresCondSus);
                        objFile_XMLNF.WriteEndElement();

                        // gCBS opens after gIBS closes but inside the same loop, so each gIBS row
                        // yields a gIBS and a gCBS sibling, and with no gIBS rows neither appears.
                        objFile_XMLNF.WriteStartElement("gCBS");
                        objFile_XMLNF.WriteElementString("vDif", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif);
                        objFile_XMLNF.WriteElementString("vDevTrib", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib);
                        objFile_XMLNF.WriteElementString("vCBS", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS);
                        objFile_XMLNF.WriteElementString("vCredPres", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres);
                        objFile_XMLNF.WriteElementString("vCredPresCondSus", objgIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus);
                        objFile_XMLNF.WriteEndElement();
                    }

                    foreach (PL_010e_v1_02.NewDataSet.gMonoRow objgMonoRow in objIBSCBSTotRow.GetgMonoRows())
                    {
                        // gMono writes all six values unconditionally.
                        objFile_XMLNF.WriteStartElement("gMono");
                        objFile_XMLNF.WriteElementString("vIBSMono", objgMonoRow.vIBSMono);
                        objFile_XMLNF.WriteElementString("vCBSMono", objgMonoRow.vCBSMono);
                        objFile_XMLNF.WriteElementString("vIBSMonoReten", objgMonoRow.vIBSMonoReten);
                        objFile_XMLNF.WriteElementString("vCBSMonoReten", objgMonoRow.vCBSMonoReten);
                        objFile_XMLNF.WriteElementString("vIBSMonoRet", objgMonoRow.vIBSMonoRet);
                        objFile_XMLNF.WriteElementString("vCBSMonoRet", objgMonoRow.vCBSMonoRet);
                        objFile_XMLNF.WriteEndElement();
                    }

                    foreach (PL_010e_v1_02.NewDataSet.gEstornoCredRow objgEstornoCred in objIBSCBSTotRow.GetgEstornoCredRows())
                    {
                        // The totals-level gEstornoCred has the same two values as the item-level
                        // group.
                        objFile_XMLNF.WriteStartElement("gEstornoCred");
                        objFile_XMLNF.WriteElementString("vIBSEstCred", objgEstornoCred.vIBSEstCred);
                        objFile_XMLNF.WriteElementString("vCBSEstCred", objgEstornoCred.vCBSEstCred);
                        objFile_XMLNF.WriteEndElement();
                    }

                    // Closes IBSCBSTot.
                    objFile_XMLNF.WriteEndElement();
                }

                // vNFTot is written only when above zero and is the last child of total.
                if (this.Pegar_Decimal_Invariante(objNota.GettotalRows()[0].vNFTot) > 0.0m)
                    objFile_XMLNF.WriteElementString("vNFTot", objNota.GettotalRows()[0].vNFTot);

                // Closes total.
                objFile_XMLNF.WriteEndElement();
                // Check para Tag <transp>

                foreach (PL_010e_v1_02.NewDataSet.transpRow objTransp in objNota.GettranspRows())
                {
                    // One transp per row. modFrete is unconditional.
                    objFile_XMLNF.WriteStartElement("transp");
                    objFile_XMLNF.WriteElementString("modFrete", objTransp.modFrete);
                    // The transporta, retTransp, veicTransp, reboque and vol loops all read from
                    // the note's first transp row, GettranspRows()[0], while vagao and balsa come
                    // from objTransp. With a single transp row these are the same row.
                    foreach (PL_010e_v1_02.NewDataSet.transportaRow objTransportador in objNota.GettranspRows()[0].GettransportaRows())
                    {
                        objFile_XMLNF.WriteStartElement("transporta");
                        // CNPJ is preferred over CPF using blank tests.
                        if (!string.IsNullOrWhiteSpace(objTransportador.CNPJ))
                            objFile_XMLNF.WriteElementString("CNPJ", objTransportador.CNPJ);
                        else if (!string.IsNullOrWhiteSpace(objTransportador.CPF))
                            objFile_XMLNF.WriteElementString("CPF", objTransportador.CPF);
                        // xNome, IE, xEnder, xMun and UF are each optional text.
                        if (!string.IsNullOrWhiteSpace(objTransportador.xNome))
                            objFile_XMLNF.WriteElementString("xNome", objTransportador.xNome);

                        if (!string.IsNullOrWhiteSpace(objTransportador.IE))
                            objFile_XMLNF.WriteElementString("IE", objTransportador.IE);

                        if (!string.IsNullOrWhiteSpace(objTransportador.xEnder))
                            objFile_XMLNF.WriteElementString("xEnder", objTransportador.xEnder);

                        if (!string.IsNullOrWhiteSpace(objTransportador.xMun))
                            objFile_XMLNF.WriteElementString("xMun", objTransportador.xMun);

                        if (!string.IsNullOrWhiteSpace(objTransportador.UF))
                            objFile_XMLNF.WriteElementString("UF", objTransportador.UF);
                        objFile_XMLNF.WriteEndElement();
                    }
                    // Check para retorno do transporte
                    foreach (PL_010e_v1_02.NewDataSet.retTranspRow objRetTransp in objNota.GettranspRows()[0].GetretTranspRows())
                    {
                        // Every retTransp field is tested on its own, numbers by the above-zero
                        // test and codes by the blank test.
                        objFile_XMLNF.WriteStartElement("retTransp");

                        if (this.Pegar_Decimal_Invariante(objRetTransp.vServ) > 0.0m)
                            objFile_XMLNF.WriteElementString("vServ", objRetTransp.vServ);

                        if (this.Pegar_Decimal_Invariante(objRetTransp.vBCRet) > 0.0m)
                            objFile_XMLNF.WriteElementString("vBCRet", objRetTransp.vBCRet);

                        if (this.Pegar_Decimal_Invariante(objRetTransp.pICMSRet) > 0.0m)
                            objFile_XMLNF.WriteElementString("pICMSRet", objRetTransp.pICMSRet);

                        if (this.Pegar_Decimal_Invariante(objRetTransp.vICMSRet) > 0.0m)
                            objFile_XMLNF.WriteElementString("vICMSRet", objRetTransp.vICMSRet);

                        if (!string.IsNullOrWhiteSpace(objRetTransp.CFOP))
                            objFile_XMLNF.WriteElementString("CFOP", objRetTransp.CFOP);

                        if (!string.IsNullOrWhiteSpace(objRetTransp.cMunFG))
                            objFile_XMLNF.WriteElementString("cMunFG", objRetTransp.cMunFG);

                        objFile_XMLNF.WriteEndElement();
                    }
                    // Check para a origem do veículo transportador
                    foreach (PL_010e_v1_02.NewDataSet.veicTranspRow objVeiculoTransporte in objNota.GettranspRows()[0].GetveicTranspRows())
                    {
                        // placa and UF are unconditional. RNTC is optional.
                        objFile_XMLNF.WriteStartElement("veicTransp");
                        objFile_XMLNF.WriteElementString("placa", objVeiculoTransporte.placa);
                        objFile_XMLNF.WriteElementString("UF", objVeiculoTransporte.UF);
                        if (!string.IsNullOrWhiteSpace(objVeiculoTransporte.RNTC))
                            objFile_XMLNF.WriteElementString("RNTC", objVeiculoTransporte.RNTC);

                        objFile_XMLNF.WriteEndElement();
                    }

                    // Check para reboque
                    foreach (PL_010e_v1_02.NewDataSet.reboqueRow objReboque in objNota.GettranspRows()[0].GetreboqueRows())
                    {
                        // reboque has the same layout as veicTransp.
                        objFile_XMLNF.WriteStartElement("reboque");
                        objFile_XMLNF.WriteElementString("placa", objReboque.placa);
                        objFile_XMLNF.WriteElementString("UF", objReboque.UF);

                        if (!string.IsNullOrWhiteSpace(objReboque.RNTC))
                            objFile_XMLNF.WriteElementString("RNTC", objReboque.RNTC);

                        objFile_XMLNF.WriteEndElement();
                    }

                    // vagao and balsa come after reboque and before vol, each optional.
                    if (!string.IsNullOrWhiteSpace(objTransp.vagao))
                        objFile_XMLNF.WriteElementString("vagao", objTransp.vagao);
                    if (!string.IsNullOrWhiteSpace(objTransp.balsa))
                        objFile_XMLNF.WriteElementString("balsa", objTransp.balsa);
                    // Check para os tipos de volumes da nota

                    foreach (PL_010e_v1_02.NewDataSet.volRow objVolume in objNota.GettranspRows()[0].GetvolRows())
                    {
                        // Each vol field is optional. qVol, pesoL and pesoB need a value above
                        // zero, and the text fields need non-blank text.
                        objFile_XMLNF.WriteStartElement("vol");

                        if (this.Pegar_Decimal_Invariante(objVolume.qVol) > 0.0m)
                            objFile_XMLNF.WriteElementString("qVol", objVolume.qVol);

                        if (!string.IsNullOrWhiteSpace(objVolume.esp))
                            objFile_XMLNF.WriteElementString("esp", objVolume.esp);

                        if (!string.IsNullOrWhiteSpace(objVolume.marca))
                            objFile_XMLNF.WriteElementString("marca", objVolume.marca);

                        if (!string.IsNullOrWhiteSpace(objVolume.nVol))
                            objFile_XMLNF.WriteElementString("nVol", objVolume.nVol);

                        if (this.Pegar_Decimal_Invariante(objVolume.pesoL) > 0.0m)
                            objFile_XMLNF.WriteElementString("pesoL", objVolume.pesoL);

                        if (this.Pegar_Decimal_Invariante(objVolume.pesoB) > 0.0m)
                            objFile_XMLNF.WriteElementString("pesoB", objVolume.pesoB);

                        // Check para os lacres dos volumes
                        foreach (PL_010e_v1_02.NewDataSet.lacresRow objLacre in objVolume.GetlacresRows())
                        {
                            // One lacres per lacre row, each holding nLacre.
                            objFile_XMLNF.WriteStartElement("lacres");
                            objFile_XMLNF.WriteElementString("nLacre", objLacre.nLacre);
                            objFile_XMLNF.WriteEndElement();
                        }
                        objFile_XMLNF.WriteEndElement();
                    }
                    // Closes transp.
                    objFile_XMLNF.WriteEndElement();
                }
                // Check para a origem da cobrança
                foreach (PL_010e_v1_02.NewDataSet.cobrRow objCobranca in objNota.GetcobrRows())
                {
                    // cobr holds fat groups first, then dup groups.
                    objFile_XMLNF.WriteStartElement("cobr");
                    // Check para cobrança faturada
                    foreach (PL_010e_v1_02.NewDataSet.fatRow objFat in objCobranca.GetfatRows())
                    {
                        // nFat is optional text, and vOrig and vLiq need a value above zero.
                        objFile_XMLNF.WriteStartElement("fat");
                        
                        if (!string.IsNullOrWhiteSpace(objFat.nFat))
                            objFile_XMLNF.WriteElementString("nFat", objFat.nFat);

                        if (this.Pegar_Decimal_Invariante(objFat.vOrig) > 0.0m)
                            objFile_XMLNF.WriteElementString("vOrig", objFat.vOrig);

                        // vDesc is unconditional, so a fat with no discount still carries it,
                        // while vOrig and vLiq are dropped when zero.
                        objFile_XMLNF.WriteElementString("vDesc", objFat.vDesc);

                        if (this.Pegar_Decimal_Invariante(objFat.vLiq) > 0.0m)
                            objFile_XMLNF.WriteElementString("vLiq", objFat.vLiq);

                        objFile_XMLNF.WriteEndElement();
                    }
                    // Check para duplicatas existentes
                    foreach (PL_010e_v1_02.NewDataSet.dupRow objDuplicata in objCobranca.GetdupRows())
                    {
                        // dup writes nDup, dVenc and vDup unconditionally.
                        objFile_XMLNF.WriteStartElement("dup");
                        objFile_XMLNF.WriteElementString("nDup", objDuplicata.nDup);
                        objFile_XMLNF.WriteElementString("dVenc", objDuplicata.dVenc);
                        objFile_XMLNF.WriteElementString("vDup", objDuplicata.vDup);
                        objFile_XMLNF.WriteEndElement();
                    }
                    objFile_XMLNF.WriteEndElement();
                }
                // Check da origem dos pagamentos
                foreach (PL_010e_v1_02.NewDataSet.pagRow objPagamento in objNota.GetpagRows())
                {
                    // pag holds every detPag, then an optional vTroco.
                    objFile_XMLNF.WriteStartElement("pag");
                    // Check para os tipos de detalhes de pagamento
                    foreach (PL_010e_v1_02.NewDataSet.detPagRow objDetPag in objPagamento.GetdetPagRows())
                    {
                        objFile_XMLNF.WriteStartElement("detPag");

                        // tPag and vPag are always written. indPag, xPag, dPag, CNPJPag and UFPag
                        // are each written only when not blank, in their fixed slots.
                        if (!string.IsNullOrWhiteSpace(objDetPag.indPag)) objFile_XMLNF.WriteElementString("indPag", objDetPag.indPag);
                        objFile_XMLNF.WriteElementString("tPag", objDetPag.tPag);
                        if (!string.IsNullOrWhiteSpace(objDetPag.xPag)) objFile_XMLNF.WriteElementString("xPag", objDetPag.xPag);
                        objFile_XMLNF.WriteElementString("vPag", objDetPag.vPag);
                        if (!string.IsNullOrWhiteSpace(objDetPag.dPag)) objFile_XMLNF.WriteElementString("dPag", objDetPag.dPag);
                        if (!string.IsNullOrWhiteSpace(objDetPag.CNPJPag)) objFile_XMLNF.WriteElementString("CNPJPag", objDetPag.CNPJPag);
                        if (!string.IsNullOrWhiteSpace(objDetPag.UFPag)) objFile_XMLNF.WriteElementString("UFPag", objDetPag.UFPag);

                        objFile_XMLNF.WriteEndElement();
                    }
                    // vTroco follows all detPag groups and appears only when above zero.
                    if (this.Pegar_Decimal_Invariante(objPagamento.vTroco) > 0.0m) objFile_XMLNF.WriteElementString("vTroco", objPagamento.vTroco);
                    objFile_XMLNF.WriteEndElement();
                }
                // Check para a informação complementar
                foreach (PL_010e_v1_02.NewDataSet.infAdicRow objInfAdic in objNota.GetinfAdicRows())
                {
                    // infAdFisco and infCpl are each optional text.
                    objFile_XMLNF.WriteStartElement("infAdic");
                    if (!string.IsNullOrWhiteSpace(objInfAdic.infAdFisco))
                        objFile_XMLNF.WriteElementString("infAdFisco", objInfAdic.infAdFisco);

                    if (!string.IsNullOrWhiteSpace(objInfAdic.infCpl))
                        objFile_XMLNF.WriteElementString("infCpl", objInfAdic.infCpl);

                    // Check para as observações conrrentes a nota
                    foreach (PL_010e_v1_02.NewDataSet.obsContRow objObsCont in objInfAdic.GetobsContRows())
                    {
                        // In this obsCont, unlike the item-level one, xCampo is a child element
                        // written only when not blank. The element is opened even when both fields
                        // are blank.
                        objFile_XMLNF.WriteStartElement("obsCont");
                        if (!string.IsNullOrWhiteSpace(objObsCont.xCampo))
                            objFile_XMLNF.WriteElementString("xCampo", objObsCont.xCampo);
                        if (!string.IsNullOrWhiteSpace(objObsCont.xTexto))
                            objFile_XMLNF.WriteElementString("xTexto", objObsCont.xTexto);
                        objFile_XMLNF.WriteEndElement();
                    }
                    objFile_XMLNF.WriteEndElement();
                }

                foreach (PL_010e_v1_02.NewDataSet.exportaRow objexportaRow in objNota.GetexportaRows())
                {
                    // UFSaidaPais and xLocExporta are unconditional. xLocDespacho is optional.
                    objFile_XMLNF.WriteStartElement("exporta");
                    objFile_XMLNF.WriteElementString("UFSaidaPais", objexportaRow.UFSaidaPais);
                    objFile_XMLNF.WriteElementString("xLocExporta", objexportaRow.xLocExporta);

                    if (!string.IsNullOrWhiteSpace(objexportaRow.xLocDespacho))
                        objFile_XMLNF.WriteElementString("xLocDespacho", objexportaRow.xLocDespacho);

                    objFile_XMLNF.WriteEndElement();

                }

                foreach (PL_010e_v1_02.NewDataSet.compraRow objcompraRow in objNota.GetcompraRows())
                {
                    // Every compra field is optional, so a row with all blank fields yields an
                    // empty compra element.
                    objFile_XMLNF.WriteStartElement("compra");

                    if (!string.IsNullOrWhiteSpace(objcompraRow.xNEmp))
                        objFile_XMLNF.WriteElementString("xNEmp", objcompraRow.xNEmp);

                    if (!string.IsNullOrWhiteSpace(objcompraRow.xPed))
                    {
                        objFile_XMLNF.WriteElementString("xPed", objcompraRow.xPed);
                    }

                    if (!string.IsNullOrWhiteSpace(objcompraRow.xCont))
                    {
                        objFile_XMLNF.WriteElementString("xCont", objcompraRow.xCont);
                    }

                    objFile_XMLNF.WriteEndElement();
                }

                foreach (PL_010e_v1_02.NewDataSet.infRespTecRow objinfRespTecRow in objNota.GetinfRespTecRows())
                {
                    // infRespTec writes CNPJ, xContato, email and fone unconditionally.
                    objFile_XMLNF.WriteStartElement("infRespTec");

                    objFile_XMLNF.WriteElementString("CNPJ", objinfRespTecRow.CNPJ);
                    objFile_XMLNF.WriteElementString("xContato", objinfRespTecRow.xContato);
                    objFile_XMLNF.WriteElementString("email", objinfRespTecRow.email);
                    objFile_XMLNF.WriteElementString("fone", objinfRespTecRow.fone);

                    // idCSRT is optional and is the last child written inside infNFe.
                    if (!string.IsNullOrWhiteSpace(objinfRespTecRow.idCSRT))
                        objFile_XMLNF.WriteElementString("idCSRT", objinfRespTecRow.idCSRT);

                    objFile_XMLNF.WriteEndElement();
                }



                // Closes infNFe for this row before the next infNFe row opens.
                objFile_XMLNF.WriteEndElement();
            }
            // Closes NFe with an explicit end tag. With an empty infNFe table, the file holds just
            // the declaration and an NFe element with only its xmlns attribute.
            objFile_XMLNF.WriteFullEndElement();
            }
            catch
            {
                // The writer's stream still holds the file open, so it is closed first to let
                // File.Delete remove it.
                objFile_XMLNF.Close();
                // Removes the partial document so no truncated XML is left at sFile_Path.
                System.IO.File.Delete(sFile_Path);
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            // Close flushes any buffered output and releases the file. Without it, the tail of the
            // document could be missing on disk.
            objFile_XMLNF.Close();
            objFile_XMLNF = null;

            // Reached only when every write succeeded.
            return true;
        }


        #endregion

        #endregion
    }
}
