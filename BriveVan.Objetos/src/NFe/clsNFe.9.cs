/*
 * Serializes a filled pl_009_V4_NT_2018_005_v1_20 typed dataset into an NF-e XML file at a given
 * path. It walks each infNFe row and its related child rows in a fixed, deeply nested order. The
 * only state is one XmlTextWriter: every group opens with WriteStartElement and closes with a
 * matching WriteEndElement, so these calls must stay balanced whenever a group is added or moved.
 * Optional elements are written only when their text is not blank or, for amounts, when the text
 * parses to a decimal greater than zero. If an exception occurs after the file is opened, the
 * writer is closed, the partial file is deleted, and the exception is rethrown.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using BriveVan.Classe;
using BriveVan.Objetos.SAT;
using BriveVan.Objetos.NFSe;
using CALTARIX.NFe.Schemas.Std;
using Chilkat;

namespace BriveVan.Objetos.NFe;

public partial class clsNFe : ClasseBase
{
    /// <summary>
    /// Writes one NFe root to sFile_Path, holding one infNFe element for each row of
    /// objNFe_Dataset.infNFe. The dataset is only read here; neither the reference nor any row is
    /// changed. The method returns true whenever it ends normally. Every failure surfaces as an
    /// exception to the caller. That includes indexing [0] on an empty ide, emit, enderEmit or
    /// total collection, and amount text that will not convert to decimal.
    /// </summary>
    public bool Gerar_XML_v400_pl_009_V4_NT_2018_005_v1_20(ref pl_009_V4_NT_2018_005_v1_20.NewDataSet objNFe_Dataset, string sFile_Path)
    {
        // The constructor creates the file, truncating any existing file of that name. It runs
        // before the try block, so if opening fails the exception goes straight to the caller and
        // the cleanup handler never runs. Encoding.UTF8 also makes the writer emit a byte order
        // mark at the start of the file.
        XmlTextWriter xmlWriter = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
        // All content writing sits inside this try, so a failure at any nesting depth reaches the
        // handler that closes the writer and removes the half-written file.
        try
        {
        // Writes the XML declaration with an encoding value taken from the writer's encoding; this
        // must come before any element. Indented formatting is switched on before the first start
        // tag, so every element below starts on its own indented line.
        xmlWriter.WriteStartDocument();
        xmlWriter.Formatting = Formatting.Indented;

        // NFe is the single document root. The default namespace declared on it applies to every
        // unprefixed element written below it, which is why all later calls pass only local names.
        // Its end tag is written after the infNFe loop finishes.
        xmlWriter.WriteStartElement("NFe");
        xmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

        // Each infNFe row becomes one infNFe element inside the same NFe root; with zero rows the
        // root is written with no children. Within an iteration, the generated Get…Rows()
        // accessors return the child rows related to the current row through the dataset's
        // relations.
        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.infNFeRow drInfNf in objNFe_Dataset.infNFe)
        {
            //Grupo de dados da NF-e
            xmlWriter.WriteStartElement("infNFe");
            // versao and Id are attributes, so they must be written straight after the infNFe
            // start tag and before any child element. Once a child has been written the start tag
            // is closed, and XmlTextWriter rejects a later attribute with an exception.
            xmlWriter.WriteAttributeString("versao", drInfNf.versao.ToString());
            xmlWriter.WriteAttributeString("Id", drInfNf.Id.ToString());

            // Every ide field is read from the first ide row of this infNFe through
            // GetideRows()[0]. Any further ide rows are ignored. If there is no ide row, the
            // indexer throws and control goes to the cleanup handler.
            xmlWriter.WriteStartElement("ide");
            xmlWriter.WriteElementString("cUF", drInfNf.GetideRows()[0].cUF.ToString());
            xmlWriter.WriteElementString("cNF", drInfNf.GetideRows()[0].cNF.ToString());
            xmlWriter.WriteElementString("natOp", drInfNf.GetideRows()[0].natOp.ToString());
            xmlWriter.WriteElementString("mod", drInfNf.GetideRows()[0].mod.ToString());
            xmlWriter.WriteElementString("serie", drInfNf.GetideRows()[0].serie.ToString());
            xmlWriter.WriteElementString("nNF", drInfNf.GetideRows()[0].nNF.ToString());
            // dhEmi and the other ide values go through ToString(), so the text written is exactly
            // what the stored value yields. This method does no date or number formatting of its
            // own.
            xmlWriter.WriteElementString("dhEmi", drInfNf.GetideRows()[0].dhEmi.ToString());
            // dhSaiEnt is optional: it is written only when its text is not empty. The empty catch
            // means an exception raised while reading the value does not abort the document; the
            // element is simply left out.
            try
            {
                if(drInfNf.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    xmlWriter.WriteElementString("dhSaiEnt", drInfNf.GetideRows()[0].dhSaiEnt.ToString());
            }
            catch
            {
            }
            // From tpNF to verProc the ide fields are written unconditionally and one after
            // another. The writer emits elements in call order, so a new ide field must be
            // inserted at its place in the layout's sequence, not appended at the end.
            xmlWriter.WriteElementString("tpNF", drInfNf.GetideRows()[0].tpNF.ToString());
            xmlWriter.WriteElementString("idDest", drInfNf.GetideRows()[0].idDest.ToString());
            xmlWriter.WriteElementString("cMunFG", drInfNf.GetideRows()[0].cMunFG.ToString());
            xmlWriter.WriteElementString("tpImp", drInfNf.GetideRows()[0].tpImp.ToString());
            xmlWriter.WriteElementString("tpEmis", drInfNf.GetideRows()[0].tpEmis.ToString());
            xmlWriter.WriteElementString("cDV", drInfNf.GetideRows()[0].cDV.ToString());
            xmlWriter.WriteElementString("tpAmb", drInfNf.GetideRows()[0].tpAmb.ToString());
            xmlWriter.WriteElementString("finNFe", drInfNf.GetideRows()[0].finNFe.ToString());
            xmlWriter.WriteElementString("indFinal", drInfNf.GetideRows()[0].indFinal.ToString());
            xmlWriter.WriteElementString("indPres", drInfNf.GetideRows()[0].indPres.ToString());
            xmlWriter.WriteElementString("procEmi", drInfNf.GetideRows()[0].procEmi.ToString());
            xmlWriter.WriteElementString("verProc", drInfNf.GetideRows()[0].verProc.ToString());

            // dhCont and xJust are compared with String.Empty rather than tested with
            // IsNullOrWhiteSpace, so a value of only spaces is still written. Both follow verProc
            // and come before any NFref group inside ide.
            if(drInfNf.GetideRows()[0].dhCont.ToString() != String.Empty)
            {
                xmlWriter.WriteElementString("dhCont", drInfNf.GetideRows()[0].dhCont.ToString());
            }
            if(drInfNf.GetideRows()[0].xJust.ToString() != String.Empty)
            {
                xmlWriter.WriteElementString("xJust", drInfNf.GetideRows()[0].xJust.ToString());
            }

            // Each NFref row produces one NFref element. Inside it, refNFe has priority over
            // refCTe: when both are filled, only refNFe is written. The refNF, refNFP and refECF
            // child collections then follow in that order. A row with no key and no child rows
            // yields an NFref element with no children.
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow drNFRef in drInfNf.GetideRows()[0].GetNFrefRows())
            {
                xmlWriter.WriteStartElement("NFref");
                if(!String.IsNullOrWhiteSpace(drNFRef.refNFe) || !String.IsNullOrWhiteSpace(drNFRef.refCTe))
                {
                    if(!String.IsNullOrWhiteSpace(drNFRef.refNFe))
                    {
                        xmlWriter.WriteElementString("refNFe", drNFRef.refNFe);
                    }
                    else if(!String.IsNullOrWhiteSpace(drNFRef.refCTe))
                    {
                        xmlWriter.WriteElementString("refCTe", drNFRef.refCTe);
                    }
                }
                ///Dados de NF extraidos da DANFE
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFRow drRefNf in drNFRef.GetrefNFRows())
                {
                    // Each refNF row writes cUF, AAMM, CNPJ, serie and nNF exactly as stored. mod
                    // is not read from the row; it is always the literal "01". All six elements
                    // are written even when a field is empty, giving elements without text.
                    xmlWriter.WriteStartElement("refNF");
                    xmlWriter.WriteElementString("cUF", drRefNf.cUF);
                    xmlWriter.WriteElementString("AAMM", drRefNf.AAMM);
                    xmlWriter.WriteElementString("CNPJ", drRefNf.CNPJ);
                    xmlWriter.WriteElementString("mod", "01");
                    xmlWriter.WriteElementString("serie", drRefNf.serie);
                    xmlWriter.WriteElementString("nNF", drRefNf.nNF);
                    xmlWriter.WriteEndElement();
                }
                ///Dados de produtor rural extraidos da DANFE
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFPRow drRefNfp in drNFRef.GetrefNFPRows())
                {
                    // In refNFP, CPF has priority over CNPJ, which is the reverse of the
                    // CNPJ-first choice in emit, retirada, entrega and autXML. When both are blank
                    // neither is written, and IE follows AAMM directly.
                    xmlWriter.WriteStartElement("refNFP");
                    xmlWriter.WriteElementString("cUF", drRefNfp.cUF);
                    xmlWriter.WriteElementString("AAMM", drRefNfp.AAMM);
                    if(!String.IsNullOrWhiteSpace(drRefNfp.CPF))
                    {
                        xmlWriter.WriteElementString("CPF", drRefNfp.CPF);
                    }
                    else if(!String.IsNullOrWhiteSpace(drRefNfp.CNPJ))
                    {
                        xmlWriter.WriteElementString("CNPJ", drRefNfp.CNPJ);
                    }
                    // IE, mod, serie and nNF are always written for refNFP, even when empty, so
                    // the group keeps its fixed shape whatever the row holds.
                    xmlWriter.WriteElementString("IE", drRefNfp.IE);
                    xmlWriter.WriteElementString("mod", drRefNfp.mod);
                    xmlWriter.WriteElementString("serie", drRefNfp.serie);
                    xmlWriter.WriteElementString("nNF", drRefNfp.nNF);
                    xmlWriter.WriteEndElement();
                }
                ///Dados de ECF extraidos da DANFE
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.refECFRow drRefECF in drNFRef.GetrefECFRows())
                {
                    // Each refECF row writes mod, nECF and nCOO unconditionally and in that order.
                    xmlWriter.WriteStartElement("refECF");
                    xmlWriter.WriteElementString("mod", drRefECF.mod);
                    xmlWriter.WriteElementString("nECF", drRefECF.nECF);
                    xmlWriter.WriteElementString("nCOO", drRefECF.nCOO);
                    xmlWriter.WriteEndElement();
                }
                // Closes the current NFref after its key and all three reference collections have
                // been written.
                xmlWriter.WriteEndElement();
            }
            // Closes ide, so the NFref groups are always the last children of ide and emit starts
            // as its sibling.
            xmlWriter.WriteEndElement();

            //Dados do emitente
            xmlWriter.WriteStartElement("emit");
            // emit takes a CNPJ when it differs from String.Empty, otherwise a CPF when that
            // differs. The comparisons are exact, so a whitespace-only CNPJ still wins over a
            // filled CPF. When both are empty, no identity element is written and xNome becomes
            // the first child.
            if(drInfNf.GetemitRows()[0].CNPJ != String.Empty)
            {
                xmlWriter.WriteElementString("CNPJ", drInfNf.GetemitRows()[0].CNPJ);
            }
            else if(drInfNf.GetemitRows()[0].CPF != String.Empty)
            {
                xmlWriter.WriteElementString("CPF", drInfNf.GetemitRows()[0].CPF);
            }
            // xNome and xFant are always written, so an empty xFant still produces an element
            // without text.
            xmlWriter.WriteElementString("xNome", drInfNf.GetemitRows()[0].xNome);
            xmlWriter.WriteElementString("xFant", drInfNf.GetemitRows()[0].xFant);

            //Grupo com o endereço do emitente
            xmlWriter.WriteStartElement("enderEmit");
            // enderEmit reads the first enderEmit row of the first emit row, so both collections
            // must contain at least one row. xLgr, nro, xBairro, cMun, xMun, UF and CEP are always
            // written. xCpl, cPais, xPais and fone appear only when not blank.
            xmlWriter.WriteElementString("xLgr", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
            xmlWriter.WriteElementString("nro", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].nro);
            if(!String.IsNullOrWhiteSpace(drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
            {
                xmlWriter.WriteElementString("xCpl", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
            }
            xmlWriter.WriteElementString("xBairro", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
            xmlWriter.WriteElementString("cMun", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].cMun);
            xmlWriter.WriteElementString("xMun", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xMun);
            xmlWriter.WriteElementString("UF", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].UF);
            xmlWriter.WriteElementString("CEP", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].CEP);
            // cPais and xPais are tested separately here, so either can appear without the other.
            // In entrega below, by contrast, cPais is controlled by xPais.
            if(!String.IsNullOrWhiteSpace(drInfNf.GetemitRows()[0].GetenderEmitRows()[0].cPais))
            {
                xmlWriter.WriteElementString("cPais", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].cPais);
            }
            if(!String.IsNullOrWhiteSpace(drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xPais))
            {
                xmlWriter.WriteElementString("xPais", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].xPais);
            }
            if(!String.IsNullOrWhiteSpace(drInfNf.GetemitRows()[0].GetenderEmitRows()[0].fone))
            {
                xmlWriter.WriteElementString("fone", drInfNf.GetemitRows()[0].GetenderEmitRows()[0].fone);
            }
            // Closes enderEmit, so IE and the fields after it are direct children of emit again.
            xmlWriter.WriteEndElement();

            // IE is written unconditionally right after the address, keeping its place between
            // enderEmit and IEST.
            xmlWriter.WriteElementString("IE", drInfNf.GetemitRows()[0].IE);
            // IEST is always attempted, even when its text is empty. If reading the field throws,
            // the empty catch swallows the exception and emit continues without it.
            try
            {
                xmlWriter.WriteElementString("IEST", drInfNf.GetemitRows()[0].IEST);
            }
            catch
            {
            }
            // IM and CNAE are tied together. A non-empty IM writes both; an empty IM also
            // suppresses CNAE, whatever CNAE holds.
            if(drInfNf.GetemitRows()[0].IM != String.Empty)
            {
                xmlWriter.WriteElementString("IM", drInfNf.GetemitRows()[0].IM);
                xmlWriter.WriteElementString("CNAE", drInfNf.GetemitRows()[0].CNAE);
            }
            // CRT is the last child of emit, and the next WriteEndElement pairs with the emit
            // start tag.
            xmlWriter.WriteElementString("CRT", drInfNf.GetemitRows()[0].CRT);
            xmlWriter.WriteEndElement();

            // dest is optional as a whole: with no dest rows the group is skipped entirely.
            // Otherwise only the first dest row is used, and any further rows are ignored.
            if(drInfNf.GetdestRows().Count() > 0)
            {
                //Grupo de dados do destinatário da NF
                xmlWriter.WriteStartElement("dest");
                // Exactly one identity element is written, checked in this order: idEstrangeiro
                // when not blank, else CNPJ, else CPF. When all three are blank, the last branch
                // still writes idEstrangeiro with whatever text it holds. dest therefore always
                // starts with an identity child.
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].idEstrangeiro))
                {
                    xmlWriter.WriteElementString("idEstrangeiro", drInfNf.GetdestRows()[0].idEstrangeiro);
                }
                else if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].CNPJ))
                {
                    xmlWriter.WriteElementString("CNPJ", drInfNf.GetdestRows()[0].CNPJ);
                }
                else if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].CPF))
                {
                    xmlWriter.WriteElementString("CPF", drInfNf.GetdestRows()[0].CPF);
                }
                else
                {
                    xmlWriter.WriteElementString("idEstrangeiro", drInfNf.GetdestRows()[0].idEstrangeiro);
                }
                // xNome is optional in dest, unlike emit, where it is always written.
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].xNome))
                {
                    xmlWriter.WriteElementString("xNome", drInfNf.GetdestRows()[0].xNome);
                }

                // enderDest is written only when the first dest row has at least one enderDest
                // row, and only the first of those is used. Unlike enderEmit, CEP is optional here
                // along with xCpl, cPais, xPais and fone.
                if(drInfNf.GetdestRows()[0].GetenderDestRows().Count() > 0)
                {
                    //Gurpo com o endereço do destinatário
                    xmlWriter.WriteStartElement("enderDest");
                    xmlWriter.WriteElementString("xLgr", drInfNf.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                    xmlWriter.WriteElementString("nro", drInfNf.GetdestRows()[0].GetenderDestRows()[0].nro);
                    if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                    {
                        xmlWriter.WriteElementString("xCpl", drInfNf.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                    }
                    xmlWriter.WriteElementString("xBairro", drInfNf.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                    xmlWriter.WriteElementString("cMun", drInfNf.GetdestRows()[0].GetenderDestRows()[0].cMun);
                    xmlWriter.WriteElementString("xMun", drInfNf.GetdestRows()[0].GetenderDestRows()[0].xMun);
                    xmlWriter.WriteElementString("UF", drInfNf.GetdestRows()[0].GetenderDestRows()[0].UF);
                    if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].GetenderDestRows()[0].CEP))
                    {
                        xmlWriter.WriteElementString("CEP", drInfNf.GetdestRows()[0].GetenderDestRows()[0].CEP);
                    }
                    if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].GetenderDestRows()[0].cPais))
                    {
                        xmlWriter.WriteElementString("cPais", drInfNf.GetdestRows()[0].GetenderDestRows()[0].cPais);
                    }
                    if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].GetenderDestRows()[0].xPais))
                    {
                        xmlWriter.WriteElementString("xPais", drInfNf.GetdestRows()[0].GetenderDestRows()[0].xPais);
                    }
                    if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].GetenderDestRows()[0].fone))
                    {
                        xmlWriter.WriteElementString("fone", drInfNf.GetdestRows()[0].GetenderDestRows()[0].fone);
                    }
                    xmlWriter.WriteEndElement();
                }

                // indIEDest is always written after the address. IE, ISUF, IM and email then
                // follow, each only when not blank, in this fixed order.
                xmlWriter.WriteElementString("indIEDest", drInfNf.GetdestRows()[0].indIEDest);
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].IE))
                {
                    xmlWriter.WriteElementString("IE", drInfNf.GetdestRows()[0].IE);
                }
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].ISUF))
                {
                    xmlWriter.WriteElementString("ISUF", drInfNf.GetdestRows()[0].ISUF);
                }
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].IM))
                {
                    xmlWriter.WriteElementString("IM", drInfNf.GetdestRows()[0].IM);
                }
                if(!String.IsNullOrWhiteSpace(drInfNf.GetdestRows()[0].email))
                {
                    xmlWriter.WriteElementString("email", drInfNf.GetdestRows()[0].email);
                }
                // Closes dest. The retirada, entrega and autXML groups that follow are siblings of
                // dest under infNFe.
                xmlWriter.WriteEndElement();
            }

            //Grupo de dados da retirada (quando ouver local de retirada diferente do endereco do emitente)
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.retiradaRow drRetirada in drInfNf.GetretiradaRows())
            {
                // Each retirada row becomes one retirada element. A CNPJ wins over a CPF by exact
                // comparison with String.Empty. Only street, number, optional complement,
                // district, city code, city name and UF follow; this group writes no name, postal
                // code, country, phone or email.
                xmlWriter.WriteStartElement("retirada");
                if(drRetirada.CNPJ != String.Empty)
                {
                    xmlWriter.WriteElementString("CNPJ", drRetirada.CNPJ);
                }
                else if(drRetirada.CPF != String.Empty)
                {
                    xmlWriter.WriteElementString("CPF", drRetirada.CPF);
                }
                xmlWriter.WriteElementString("xLgr", drRetirada.xLgr);
                xmlWriter.WriteElementString("nro", drRetirada.nro);
                if(!String.IsNullOrWhiteSpace(drRetirada.xCpl))
                {
                    xmlWriter.WriteElementString("xCpl", drRetirada.xCpl);
                }
                xmlWriter.WriteElementString("xBairro", drRetirada.xBairro);
                xmlWriter.WriteElementString("cMun", drRetirada.cMun);
                xmlWriter.WriteElementString("xMun", drRetirada.xMun);
                xmlWriter.WriteElementString("UF", drRetirada.UF);
                xmlWriter.WriteEndElement();
            }

            //Grupo de dados da entrega (quando ouver local de entrega diferente do endereco do emitente)
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.entregaRow drRetirada in drInfNf.GetentregaRows())
            {
                // Each entrega row follows the same identity rule as retirada. It then adds an
                // optional xNome before the address, and optional CEP, country, fone, email and IE
                // after UF, each tested with IsNullOrWhiteSpace.
                xmlWriter.WriteStartElement("entrega");
                if(drRetirada.CNPJ != String.Empty)
                {
                    xmlWriter.WriteElementString("CNPJ", drRetirada.CNPJ);
                }
                else if(drRetirada.CPF != String.Empty)
                {
                    xmlWriter.WriteElementString("CPF", drRetirada.CPF);
                }
                if(!String.IsNullOrWhiteSpace(drRetirada.xNome))
                {
                    xmlWriter.WriteElementString("xNome", drRetirada.xNome);
                }
                xmlWriter.WriteElementString("xLgr", drRetirada.xLgr);
                xmlWriter.WriteElementString("nro", drRetirada.nro);
                if(!String.IsNullOrWhiteSpace(drRetirada.xCpl))
                {
                    xmlWriter.WriteElementString("xCpl", drRetirada.xCpl);
                }
                xmlWriter.WriteElementString("xBairro", drRetirada.xBairro);
                xmlWriter.WriteElementString("cMun", drRetirada.cMun);
                xmlWriter.WriteElementString("xMun", drRetirada.xMun);
                xmlWriter.WriteElementString("UF", drRetirada.UF);
                if(!String.IsNullOrWhiteSpace(drRetirada.CEP))
                {
                    xmlWriter.WriteElementString("CEP", drRetirada.CEP);
                }
                // cPais is written only together with xPais, and only when xPais is not blank. A
                // filled cPais with a blank xPais is therefore dropped; with both filled, cPais
                // comes first and xPais second.
                if(!String.IsNullOrWhiteSpace(drRetirada.xPais))
                {
                    xmlWriter.WriteElementString("cPais", drRetirada.cPais);
                    xmlWriter.WriteElementString("xPais", drRetirada.xPais);
                }
                if(!String.IsNullOrWhiteSpace(drRetirada.fone))
                {
                    xmlWriter.WriteElementString("fone", drRetirada.fone);
                }
                if(!String.IsNullOrWhiteSpace(drRetirada.email))
                {
                    xmlWriter.WriteElementString("email", drRetirada.email);
                }
                if(!String.IsNullOrWhiteSpace(drRetirada.IE))
                {
                    xmlWriter.WriteElementString("IE", drRetirada.IE);
                }
                xmlWriter.WriteEndElement();
            }

            //Grupo de dados de pessoas autorizadas a baixar a NFe e seus XMLs
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.autXMLRow drAutXML in drInfNf.GetautXMLRows())
            {
                // Each autXML row names one party by CNPJ, or by CPF when the CNPJ equals
                // String.Empty. If both are empty, an autXML element with no children is written.
                xmlWriter.WriteStartElement("autXML");
                if(drAutXML.CNPJ != String.Empty)
                {
                    xmlWriter.WriteElementString("CNPJ", drAutXML.CNPJ);
                }
                else if(drAutXML.CPF != String.Empty)
                {
                    xmlWriter.WriteElementString("CPF", drAutXML.CPF);
                }
                xmlWriter.WriteEndElement();
            }

            //Grupo de produtos e serviços
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.detRow drDet in drInfNf.GetdetRows())
            {
                // Each detRow writes one det element. nItem is an attribute, so it goes right
                // after the start tag. Inside det the children follow in this order: prod,
                // imposto, impostoDevol, then infAdProd.
                xmlWriter.WriteStartElement("det");
                xmlWriter.WriteAttributeString("nItem", drDet.nItem);

                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.prodRow drProd in drDet.GetprodRows())
                {
                    ///Dados do produto e serviço
                    xmlWriter.WriteStartElement("prod");
                    // cProd, cEAN, xProd and NCM are always written, so an empty cEAN still
                    // produces an element without text.
                    xmlWriter.WriteElementString("cProd", drProd.cProd);
                    xmlWriter.WriteElementString("cEAN", drProd.cEAN);
                    xmlWriter.WriteElementString("xProd", drProd.xProd);
                    xmlWriter.WriteElementString("NCM", drProd.NCM);
                    // NVE is optional and sits between NCM and CEST.
                    if(!String.IsNullOrWhiteSpace(drProd.NVE))
                    {
                        xmlWriter.WriteElementString("NVE", drProd.NVE);
                    }
                    // CEST controls indEscala and CNPJFab. Those two are looked at only when CEST
                    // is not blank, so a filled CNPJFab with a blank CEST is not written.
                    if(!String.IsNullOrWhiteSpace(drProd.CEST))
                    {
                        xmlWriter.WriteElementString("CEST", drProd.CEST);
                        if(!String.IsNullOrWhiteSpace(drProd.indEscala))
                        {
                            xmlWriter.WriteElementString("indEscala", drProd.indEscala);
                        }
                        if(!String.IsNullOrWhiteSpace(drProd.CNPJFab))
                        {
                            xmlWriter.WriteElementString("CNPJFab", drProd.CNPJFab);
                        }
                    }
                    // cBenef and EXTIPI are each optional and sit between the CEST group and CFOP.
                    if(!String.IsNullOrWhiteSpace(drProd.cBenef))
                    {
                        xmlWriter.WriteElementString("cBenef", drProd.cBenef);
                    }

                    if(!String.IsNullOrWhiteSpace(drProd.EXTIPI))
                    {
                        xmlWriter.WriteElementString("EXTIPI", drProd.EXTIPI);
                    }
                    // CFOP through vUnTrib are always written and copied as text. The decimal
                    // separator and number of places must therefore already be right in the
                    // dataset, because nothing here reformats them.
                    xmlWriter.WriteElementString("CFOP", drProd.CFOP);
                    xmlWriter.WriteElementString("uCom", drProd.uCom);
                    xmlWriter.WriteElementString("qCom", drProd.qCom);
                    xmlWriter.WriteElementString("vUnCom", drProd.vUnCom);
                    xmlWriter.WriteElementString("vProd", drProd.vProd);
                    xmlWriter.WriteElementString("cEANTrib", drProd.cEANTrib);
                    xmlWriter.WriteElementString("uTrib", drProd.uTrib);
                    xmlWriter.WriteElementString("qTrib", drProd.qTrib);
                    xmlWriter.WriteElementString("vUnTrib", drProd.vUnTrib);
                    // Each optional amount is converted with Convert.ToDecimal only to test that
                    // it is positive; the original string is what gets written. For example,
                    // vFrete "12.50" is written as "12.50", while "0.00" leaves vFrete out. Text
                    // that cannot be parsed, including an empty string, throws FormatException,
                    // and the handler then removes the file. Parsing uses the current culture's
                    // number format.
                    if(Convert.ToDecimal(drProd.vFrete) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vFrete", drProd.vFrete);
                    }
                    if(Convert.ToDecimal(drProd.vSeg) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vSeg", drProd.vSeg);
                    }
                    if(Convert.ToDecimal(drProd.vDesc) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vDesc", drProd.vDesc);
                    }
                    if(Convert.ToDecimal(drProd.vOutro) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vOutro", drProd.vOutro);
                    }
                    // indTot is always written, after the optional freight, insurance, discount
                    // and other amounts and before any DI group.
                    xmlWriter.WriteElementString("indTot", drProd.indTot);
                    ///Informação de Importação
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.DIRow drDI in drProd.GetDIRows())
                    {
                        // Each DI row becomes one DI element inside prod. nDI through tpViaTransp
                        // are always written. vAFRMM appears only when positive, tpIntermedio
                        // always, CNPJ and UFTerceiro only when not blank, and cExportador always.
                        // The adi children come last.
                        xmlWriter.WriteStartElement("DI");
                        xmlWriter.WriteElementString("nDI", drDI.nDI);
                        xmlWriter.WriteElementString("dDI", drDI.dDI);
                        xmlWriter.WriteElementString("xLocDesemb", drDI.xLocDesemb);
                        xmlWriter.WriteElementString("UFDesemb", drDI.UFDesemb);
                        xmlWriter.WriteElementString("dDesemb", drDI.dDesemb);
                        xmlWriter.WriteElementString("tpViaTransp", drDI.tpViaTransp);
                        if(Convert.ToDecimal(drDI.vAFRMM) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vAFRMM", drDI.vAFRMM);
                        }
                        xmlWriter.WriteElementString("tpIntermedio", drDI.tpIntermedio);
                        if(!String.IsNullOrWhiteSpace(drDI.CNPJ))
                        {
                            xmlWriter.WriteElementString("CNPJ", drDI.CNPJ);
                        }
                        if(!String.IsNullOrWhiteSpace(drDI.UFTerceiro))
                        {
                            xmlWriter.WriteElementString("UFTerceiro", drDI.UFTerceiro);
                        }
                        xmlWriter.WriteElementString("cExportador", drDI.cExportador);

                        ///Adição
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.adiRow drAdi in drDI.GetadiRows())
                        {
                            // Each adi row writes nAdicao, nSeqAdic and cFabricante
                            // unconditionally. vDescDI appears only when positive, and nDraw only
                            // when not blank.
                            xmlWriter.WriteStartElement("adi");
                            xmlWriter.WriteElementString("nAdicao", drAdi.nAdicao);
                            xmlWriter.WriteElementString("nSeqAdic", drAdi.nSeqAdic);
                            xmlWriter.WriteElementString("cFabricante", drAdi.cFabricante);
                            if(Convert.ToDecimal(drAdi.vDescDI) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vDescDI", drAdi.vDescDI);
                            }
                            if(!String.IsNullOrWhiteSpace(drAdi.nDraw))
                            {
                                xmlWriter.WriteElementString("nDraw", drAdi.nDraw);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        // Closes DI only after all of its adi elements, so every addition stays
                        // nested under its own import declaration.
                        xmlWriter.WriteEndElement();
                    }
                    ///Informação de Exportação
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.detExportRow drdetExport in drProd.GetdetExportRows())
                    {
                        // Each detExport row writes nDraw when not blank, then one exportInd
                        // element per exportInd row, each with nRE, chNFe and qExport always
                        // present. A row with a blank nDraw and no exportInd rows gives a
                        // detExport element with no children.
                        xmlWriter.WriteStartElement("detExport");
                        if(!String.IsNullOrWhiteSpace(drdetExport.nDraw))
                        {
                            xmlWriter.WriteElementString("nDraw", drdetExport.nDraw);
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportIndRow drexportInd in drdetExport.GetexportIndRows())
                        {
                            xmlWriter.WriteStartElement("exportInd");
                            xmlWriter.WriteElementString("nRE", drexportInd.nRE);
                            xmlWriter.WriteElementString("chNFe", drexportInd.chNFe);
                            xmlWriter.WriteElementString("qExport", drexportInd.qExport);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    // xPed, nItemPed and nFCI are each optional and sit after the export groups
                    // and before comb.
                    if(!String.IsNullOrWhiteSpace(drProd.xPed))
                    {
                        xmlWriter.WriteElementString("xPed", drProd.xPed);
                    }
                    if(!String.IsNullOrWhiteSpace(drProd.nItemPed))
                    {
                        xmlWriter.WriteElementString("nItemPed", drProd.nItemPed);
                    }
                    if(!String.IsNullOrWhiteSpace(drProd.nFCI))
                    {
                        xmlWriter.WriteElementString("nFCI", drProd.nFCI);
                    }
                    ///Combustível
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.combRow drComb in drProd.GetcombRows())
                    {
                        // Each comb row writes cProdANP and descANP always, and UFCons always as
                        // the last child. pGLP, pGNn, pGNi, vPart, CODIF and qTemp are each
                        // written only when their text parses to a positive decimal, so CODIF must
                        // also hold numeric text for the conversion to succeed.
                        xmlWriter.WriteStartElement("comb");
                        xmlWriter.WriteElementString("cProdANP", drComb.cProdANP);
                        xmlWriter.WriteElementString("descANP", drComb.descANP);
                        if(Convert.ToDecimal(drComb.pGLP) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pGLP", drComb.pGLP);
                        }
                        if(Convert.ToDecimal(drComb.pGNn) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pGNn", drComb.pGNn);
                        }
                        if(Convert.ToDecimal(drComb.pGNi) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pGNi", drComb.pGNi);
                        }
                        if(Convert.ToDecimal(drComb.vPart) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vPart", drComb.vPart);
                        }
                        if(Convert.ToDecimal(drComb.CODIF) > 0.0M)
                        {
                            xmlWriter.WriteElementString("CODIF", drComb.CODIF);
                        }
                        if(Convert.ToDecimal(drComb.qTemp) > 0.0M)
                        {
                            xmlWriter.WriteElementString("qTemp", drComb.qTemp);
                        }
                        xmlWriter.WriteElementString("UFCons", drComb.UFCons);
                        xmlWriter.WriteEndElement();
                    }
                    // Closes prod after all of its nested DI, detExport and comb groups.
                    xmlWriter.WriteEndElement();
                    ///Dados dos impostos sobre o Produto e Serviço
                }
                // Each impostoRow becomes one imposto element. vTotTrib comes first, and only when
                // positive. The tax groups then follow in the order ICMS, IPI, II, ISSQN, PIS,
                // PISST, COFINS, COFINSST and ICMSUFDest.
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoRow drImposto in drDet.GetimpostoRows())
                {
                    xmlWriter.WriteStartElement("imposto");
                    if(Convert.ToDecimal(drImposto.vTotTrib) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vTotTrib", drImposto.vTotTrib);
                    }
                    ///Dados do ICMS sobre a venda
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSRow drICMS in drImposto.GetICMSRows())
                    {
                        // Inside ICMS, every child group row present is written, in the fixed
                        // order 00, 10, 20, 30, 40, 51, 60, 70, 90, then SN101, SN102, SN201,
                        // SN202, SN500 and SN900. Which group an item uses is decided when the
                        // dataset is filled; this method writes whatever rows it finds.
                        xmlWriter.WriteStartElement("ICMS");
                        ///Grupo de tributação do ICMS 00 - Tributado integralmente
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS00Row drICMS00 in drICMS.GetICMS00Rows())
                        {
                            // ICMS00 always writes orig, CST, modBC, vBC, pICMS and vICMS. A
                            // positive pFCP adds pFCP and vFCP; this group has no vBCFCP.
                            xmlWriter.WriteStartElement("ICMS00");
                            xmlWriter.WriteElementString("orig", drICMS00.orig);
                            xmlWriter.WriteElementString("CST", drICMS00.CST);
                            xmlWriter.WriteElementString("modBC", drICMS00.modBC);
                            xmlWriter.WriteElementString("vBC", drICMS00.vBC);
                            xmlWriter.WriteElementString("pICMS", drICMS00.pICMS);
                            xmlWriter.WriteElementString("vICMS", drICMS00.vICMS);
                            if(Convert.ToDecimal(drICMS00.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pFCP", drICMS00.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS00.vFCP);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 10 – Tributada e com cobrança do ICMS por substituição tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS10Row drICMS10 in drICMS.GetICMS10Rows())
                        {
                            // ICMS10 uses the pattern shared by the ST groups below, where each
                            // FCP trio depends on its percentage. For example, pFCP "2.00" writes
                            // vBCFCP, pFCP and vFCP. pFCP "0" leaves out all three, even when vFCP
                            // holds a non-zero value.
                            xmlWriter.WriteStartElement("ICMS10");
                            xmlWriter.WriteElementString("orig", drICMS10.orig);
                            xmlWriter.WriteElementString("CST", drICMS10.CST);
                            xmlWriter.WriteElementString("modBC", drICMS10.modBC);
                            xmlWriter.WriteElementString("vBC", drICMS10.vBC);
                            xmlWriter.WriteElementString("pICMS", drICMS10.pICMS);
                            xmlWriter.WriteElementString("vICMS", drICMS10.vICMS);
                            if(Convert.ToDecimal(drICMS10.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCP", drICMS10.vBCFCP);
                                xmlWriter.WriteElementString("pFCP", drICMS10.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS10.vFCP);
                            }
                            // modBCST is always written. pMVAST and pRedBCST each appear only when
                            // positive. vBCST, pICMSST and vICMSST are always written, and the
                            // FCP-ST trio depends on pFCPST alone.
                            xmlWriter.WriteElementString("modBCST", drICMS10.modBCST);
                            if(Convert.ToDecimal(drICMS10.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMS10.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMS10.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMS10.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMS10.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMS10.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMS10.vICMSST);
                            if(Convert.ToDecimal(drICMS10.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMS10.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMS10.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMS10.vFCPST);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 20 – Com redução de base de cálculo
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS20Row drICMS20 in drICMS.GetICMS20Rows())
                        {
                            // ICMS20 always writes pRedBC, between modBC and vBC, because the base
                            // reduction is part of this group's required data. The FCP trio
                            // follows the pFCP test used in ICMS10.
                            xmlWriter.WriteStartElement("ICMS20");
                            xmlWriter.WriteElementString("orig", drICMS20.orig);
                            xmlWriter.WriteElementString("CST", drICMS20.CST);
                            xmlWriter.WriteElementString("modBC", drICMS20.modBC);
                            xmlWriter.WriteElementString("pRedBC", drICMS20.pRedBC);
                            xmlWriter.WriteElementString("vBC", drICMS20.vBC);
                            xmlWriter.WriteElementString("pICMS", drICMS20.pICMS);
                            xmlWriter.WriteElementString("vICMS", drICMS20.vICMS);
                            if(Convert.ToDecimal(drICMS20.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCP", drICMS20.vBCFCP);
                                xmlWriter.WriteElementString("pFCP", drICMS20.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS20.vFCP);
                            }
                            // The relief pair is written only when vICMSDeson is positive, so a
                            // motDesICMS without an amount is left out. The same rule holds in
                            // ICMS30, ICMS40, ICMS70 and ICMS90.
                            if(Convert.ToDecimal(drICMS20.vICMSDeson) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMSDeson", drICMS20.vICMSDeson);
                                xmlWriter.WriteElementString("motDesICMS", drICMS20.motDesICMS);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 30 – Isenta ou não tributada e com cobrança do ICMS por substituição tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS30Row drICMS30 in drICMS.GetICMS30Rows())
                        {
                            // ICMS30 has no own-ICMS base fields. After orig and CST it goes
                            // straight to the ST block, then the FCP-ST trio and the relief pair,
                            // each with the same tests as in ICMS10 and ICMS20.
                            xmlWriter.WriteStartElement("ICMS30");
                            xmlWriter.WriteElementString("orig", drICMS30.orig);
                            xmlWriter.WriteElementString("CST", drICMS30.CST);
                            xmlWriter.WriteElementString("modBCST", drICMS30.modBCST);
                            if(Convert.ToDecimal(drICMS30.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMS30.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMS30.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMS30.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMS30.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMS30.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMS30.vICMSST);
                            if(Convert.ToDecimal(drICMS30.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMS30.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMS30.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMS30.vFCPST);
                            }
                            if(Convert.ToDecimal(drICMS30.vICMSDeson) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMSDeson", drICMS30.vICMSDeson);
                                xmlWriter.WriteElementString("motDesICMS", drICMS30.motDesICMS);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 40 – Isenta, não tributada ou diferida
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS40Row drICMS40 in drICMS.GetICMS40Rows())
                        {
                            // ICMS40 carries only orig and CST, plus the relief pair when
                            // vICMSDeson is positive.
                            xmlWriter.WriteStartElement("ICMS40");
                            xmlWriter.WriteElementString("orig", drICMS40.orig);
                            xmlWriter.WriteElementString("CST", drICMS40.CST);
                            if(Convert.ToDecimal(drICMS40.vICMSDeson) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMSDeson", drICMS40.vICMSDeson);
                                xmlWriter.WriteElementString("motDesICMS", drICMS40.motDesICMS);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 51 – Diferimento
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS51Row drICMS51 in drICMS.GetICMS51Rows())
                        {
                            // In ICMS51 every field after CST is optional and tested on its own.
                            // modBC is checked for blank text, and the amounts and rates for a
                            // positive value. So vBC "0" is left out while a positive vICMS is
                            // still written.
                            xmlWriter.WriteStartElement("ICMS51");
                            xmlWriter.WriteElementString("orig", drICMS51.orig);
                            xmlWriter.WriteElementString("CST", drICMS51.CST);
                            if(!String.IsNullOrWhiteSpace(drICMS51.modBC))
                            {
                                xmlWriter.WriteElementString("modBC", drICMS51.modBC);
                            }
                            if(Convert.ToDecimal(drICMS51.pRedBC) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBC", drICMS51.pRedBC);
                            }
                            if(Convert.ToDecimal(drICMS51.vBC) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBC", drICMS51.vBC);
                            }
                            if(Convert.ToDecimal(drICMS51.pICMS) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pICMS", drICMS51.pICMS);
                            }
                            if(Convert.ToDecimal(drICMS51.vICMS) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMS", drICMS51.vICMS);
                            }
                            if(Convert.ToDecimal(drICMS51.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCP", drICMS51.vBCFCP);
                                xmlWriter.WriteElementString("pFCP", drICMS51.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS51.vFCP);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 60 – ICMS cobrado por substituição tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS60Row drICMS60 in drICMS.GetICMS60Rows())
                        {
                            // ICMS60 always writes the retained ST values and the four
                            // effective-rate values, even when they are zero or empty. Only the
                            // retained FCP trio is optional, and it depends on pFCPSTRet.
                            xmlWriter.WriteStartElement("ICMS60");
                            xmlWriter.WriteElementString("orig", drICMS60.orig);
                            xmlWriter.WriteElementString("CST", drICMS60.CST);
                            xmlWriter.WriteElementString("vBCSTRet", drICMS60.vBCSTRet);
                            xmlWriter.WriteElementString("pST", drICMS60.pST);
                            xmlWriter.WriteElementString("vICMSSubstituto", drICMS60.vICMSSubstituto);
                            xmlWriter.WriteElementString("vICMSSTRet", drICMS60.vICMSSTRet);
                            if(Convert.ToDecimal(drICMS60.pFCPSTRet) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPSTRet", drICMS60.vBCFCPSTRet);
                                xmlWriter.WriteElementString("pFCPSTRet", drICMS60.pFCPSTRet);
                                xmlWriter.WriteElementString("vFCPSTRet", drICMS60.vFCPSTRet);
                            }
                            xmlWriter.WriteElementString("pRedBCEfet", drICMS60.pRedBCEfet);
                            xmlWriter.WriteElementString("vBCEfet", drICMS60.vBCEfet);
                            xmlWriter.WriteElementString("pICMSEfet", drICMS60.pICMSEfet);
                            xmlWriter.WriteElementString("vICMSEfet", drICMS60.vICMSEfet);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 70 – Redução de base de cálculo e cobrança do ICMS por substituição tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS70Row drICMS70 in drICMS.GetICMS70Rows())
                        {
                            // ICMS70 combines the ICMS20 fields, with pRedBC always written and
                            // FCP depending on pFCP, and the ICMS10 ST block. The relief pair
                            // comes last.
                            xmlWriter.WriteStartElement("ICMS70");
                            xmlWriter.WriteElementString("orig", drICMS70.orig);
                            xmlWriter.WriteElementString("CST", drICMS70.CST);
                            xmlWriter.WriteElementString("modBC", drICMS70.modBC);
                            xmlWriter.WriteElementString("pRedBC", drICMS70.pRedBC);
                            xmlWriter.WriteElementString("vBC", drICMS70.vBC);
                            xmlWriter.WriteElementString("pICMS", drICMS70.pICMS);
                            xmlWriter.WriteElementString("vICMS", drICMS70.vICMS);
                            if(Convert.ToDecimal(drICMS70.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCP", drICMS70.vBCFCP);
                                xmlWriter.WriteElementString("pFCP", drICMS70.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS70.vFCP);
                            }
                            xmlWriter.WriteElementString("modBCST", drICMS70.modBCST);
                            if(Convert.ToDecimal(drICMS70.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMS70.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMS70.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMS70.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMS70.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMS70.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMS70.vICMSST);
                            if(Convert.ToDecimal(drICMS70.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMS70.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMS70.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMS70.vFCPST);
                            }
                            if(Convert.ToDecimal(drICMS70.vICMSDeson) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMSDeson", drICMS70.vICMSDeson);
                                xmlWriter.WriteElementString("motDesICMS", drICMS70.motDesICMS);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 90 – Outros
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS90Row drICMS90 in drICMS.GetICMS90Rows())
                        {
                            xmlWriter.WriteStartElement("ICMS90");
                            xmlWriter.WriteElementString("orig", drICMS90.orig);
                            xmlWriter.WriteElementString("CST", drICMS90.CST);
                            // The own-ICMS block of ICMS90 is written when either vBC or vICMS is
                            // positive. For example, vBC "0.00" with vICMS "5.00" writes modBC,
                            // vBC "0.00", pICMS and vICMS. When both are zero the whole block is
                            // left out, including a positive pRedBC.
                            if(Convert.ToDecimal(drICMS90.vBC) > 0.0M || Convert.ToDecimal(drICMS90.vICMS) > 0.0M)
                            {
                                xmlWriter.WriteElementString("modBC", drICMS90.modBC);
                                xmlWriter.WriteElementString("vBC", drICMS90.vBC);
                                if(Convert.ToDecimal(drICMS90.pRedBC) > 0.0M)
                                {
                                    xmlWriter.WriteElementString("pRedBC", drICMS90.pRedBC);
                                }
                                xmlWriter.WriteElementString("pICMS", drICMS90.pICMS);
                                xmlWriter.WriteElementString("vICMS", drICMS90.vICMS);
                            }
                            // The FCP trio is tested separately from the own-ICMS block, so it can
                            // appear even when that block was left out.
                            if(Convert.ToDecimal(drICMS90.pFCP) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCP", drICMS90.vBCFCP);
                                xmlWriter.WriteElementString("pFCP", drICMS90.pFCP);
                                xmlWriter.WriteElementString("vFCP", drICMS90.vFCP);
                            }
                            // The ST block depends on vBCST alone. The FCP-ST trio that follows is
                            // tested separately, so it can appear without the ST block, and the
                            // relief pair is likewise independent.
                            if(Convert.ToDecimal(drICMS90.vBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("modBCST", drICMS90.modBCST);
                                if(Convert.ToDecimal(drICMS90.pMVAST) > 0.0M)
                                {
                                    xmlWriter.WriteElementString("pMVAST", drICMS90.pMVAST);
                                }
                                if(Convert.ToDecimal(drICMS90.pRedBCST) > 0.0M)
                                {
                                    xmlWriter.WriteElementString("pRedBCST", drICMS90.pRedBCST);
                                }
                                xmlWriter.WriteElementString("vBCST", drICMS90.vBCST);
                                xmlWriter.WriteElementString("pICMSST", drICMS90.pICMSST);
                                xmlWriter.WriteElementString("vICMSST", drICMS90.vICMSST);
                            }
                            if(Convert.ToDecimal(drICMS90.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMS90.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMS90.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMS90.vFCPST);
                            }
                            if(Convert.ToDecimal(drICMS90.vICMSDeson) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vICMSDeson", drICMS90.vICMSDeson);
                                xmlWriter.WriteElementString("motDesICMS", drICMS90.motDesICMS);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 101 – Simples Nacional
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN101Row drICMSSN101 in drICMS.GetICMSSN101Rows())
                        {
                            // ICMSSN101 always writes its four fields: orig, CSOSN, pCredSN and
                            // vCredICMSSN.
                            xmlWriter.WriteStartElement("ICMSSN101");
                            xmlWriter.WriteElementString("orig", drICMSSN101.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN101.CSOSN);
                            xmlWriter.WriteElementString("pCredSN", drICMSSN101.pCredSN);
                            xmlWriter.WriteElementString("vCredICMSSN", drICMSSN101.vCredICMSSN);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 102 – Simples Nacional
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN102Row drICMSSN102 in drICMS.GetICMSSN102Rows())
                        {
                            // ICMSSN102 carries only orig and CSOSN.
                            xmlWriter.WriteStartElement("ICMSSN102");
                            xmlWriter.WriteElementString("orig", drICMSSN102.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN102.CSOSN);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 201 – Simples Nacional com permissão de crédito e com cobrança do ICMS por Substituição Tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN201Row drICMSSN201 in drICMS.GetICMSSN201Rows())
                        {
                            // ICMSSN201 writes the ST block with the same optional MVA, reduction
                            // and FCP-ST rules as ICMS10. It then ends with pCredSN and
                            // vCredICMSSN, which are always written here.
                            xmlWriter.WriteStartElement("ICMSSN201");
                            xmlWriter.WriteElementString("orig", drICMSSN201.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN201.CSOSN);
                            xmlWriter.WriteElementString("modBCST", drICMSSN201.modBCST);
                            if(Convert.ToDecimal(drICMSSN201.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMSSN201.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMSSN201.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMSSN201.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMSSN201.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMSSN201.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMSSN201.vICMSST);
                            if(Convert.ToDecimal(drICMSSN201.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMSSN201.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMSSN201.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMSSN201.vFCPST);
                            }
                            xmlWriter.WriteElementString("pCredSN", drICMSSN201.pCredSN);
                            xmlWriter.WriteElementString("vCredICMSSN", drICMSSN201.vCredICMSSN);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 202 – Simples Nacional sem permissão de crédito e com cobrança do ICMS por Substituição Tributária
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN202Row drICMSSN202 in drICMS.GetICMSSN202Rows())
                        {
                            // ICMSSN202 has the same ST block as ICMSSN201 but no credit fields.
                            xmlWriter.WriteStartElement("ICMSSN202");
                            xmlWriter.WriteElementString("orig", drICMSSN202.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN202.CSOSN);
                            xmlWriter.WriteElementString("modBCST", drICMSSN202.modBCST);
                            if(Convert.ToDecimal(drICMSSN202.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMSSN202.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMSSN202.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMSSN202.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMSSN202.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMSSN202.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMSSN202.vICMSST);
                            if(Convert.ToDecimal(drICMSSN202.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMSSN202.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMSSN202.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMSSN202.vFCPST);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 500 – Simples Nacional
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN500Row drICMSSN500 in drICMS.GetICMSSN500Rows())
                        {
                            // ICMSSN500 mirrors ICMS60, with CSOSN in place of CST: retained and
                            // effective values are always written, and the retained FCP trio
                            // depends on pFCPSTRet.
                            xmlWriter.WriteStartElement("ICMSSN500");
                            xmlWriter.WriteElementString("orig", drICMSSN500.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN500.CSOSN);
                            xmlWriter.WriteElementString("vBCSTRet", drICMSSN500.vBCSTRet);
                            xmlWriter.WriteElementString("pST", drICMSSN500.pST);
                            xmlWriter.WriteElementString("vICMSSubstituto", drICMSSN500.vICMSSubstituto);
                            xmlWriter.WriteElementString("vICMSSTRet", drICMSSN500.vICMSSTRet);
                            if(Convert.ToDecimal(drICMSSN500.pFCPSTRet) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPSTRet", drICMSSN500.vBCFCPSTRet);
                                xmlWriter.WriteElementString("pFCPSTRet", drICMSSN500.pFCPSTRet);
                                xmlWriter.WriteElementString("vFCPSTRet", drICMSSN500.vFCPSTRet);
                            }
                            xmlWriter.WriteElementString("pRedBCEfet", drICMSSN500.pRedBCEfet);
                            xmlWriter.WriteElementString("vBCEfet", drICMSSN500.vBCEfet);
                            xmlWriter.WriteElementString("pICMSEfet", drICMSSN500.pICMSEfet);
                            xmlWriter.WriteElementString("vICMSEfet", drICMSSN500.vICMSEfet);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo de tributação do ICMS 900 – Simples Nacional
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN900Row drICMSSN900 in drICMS.GetICMSSN900Rows())
                        {
                            // ICMSSN900 always writes modBC, vBC, pICMS, vICMS, modBCST, vBCST,
                            // pICMSST and vICMSST. pRedBC, pMVAST and pRedBCST are each added only
                            // when positive.
                            xmlWriter.WriteStartElement("ICMSSN900");
                            xmlWriter.WriteElementString("orig", drICMSSN900.orig);
                            xmlWriter.WriteElementString("CSOSN", drICMSSN900.CSOSN);
                            xmlWriter.WriteElementString("modBC", drICMSSN900.modBC);
                            xmlWriter.WriteElementString("vBC", drICMSSN900.vBC);
                            if(Convert.ToDecimal(drICMSSN900.pRedBC) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBC", drICMSSN900.pRedBC);
                            }
                            xmlWriter.WriteElementString("pICMS", drICMSSN900.pICMS);
                            xmlWriter.WriteElementString("vICMS", drICMSSN900.vICMS);
                            xmlWriter.WriteElementString("modBCST", drICMSSN900.modBCST);
                            if(Convert.ToDecimal(drICMSSN900.pMVAST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pMVAST", drICMSSN900.pMVAST);
                            }
                            if(Convert.ToDecimal(drICMSSN900.pRedBCST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pRedBCST", drICMSSN900.pRedBCST);
                            }
                            xmlWriter.WriteElementString("vBCST", drICMSSN900.vBCST);
                            xmlWriter.WriteElementString("pICMSST", drICMSSN900.pICMSST);
                            xmlWriter.WriteElementString("vICMSST", drICMSSN900.vICMSST);
                            if(Convert.ToDecimal(drICMSSN900.pFCPST) > 0.0M)
                            {
                                xmlWriter.WriteElementString("vBCFCPST", drICMSSN900.vBCFCPST);
                                xmlWriter.WriteElementString("pFCPST", drICMSSN900.pFCPST);
                                xmlWriter.WriteElementString("vFCPST", drICMSSN900.vFCPST);
                            }
                            // The credit pair needs both values to be positive. For example,
                            // pCredSN "1.25" with vCredICMSSN "0.00" writes neither element.
                            if(Convert.ToDecimal(drICMSSN900.pCredSN) > 0.0M && Convert.ToDecimal(drICMSSN900.vCredICMSSN) > 0.0M)
                            {
                                xmlWriter.WriteElementString("pCredSN", drICMSSN900.pCredSN);
                                xmlWriter.WriteElementString("vCredICMSSN", drICMSSN900.vCredICMSSN);
                            }
                            xmlWriter.WriteEndElement();
                        }
                        // Closes ICMS after all group rows, so IPI and the other taxes follow as
                        // siblings inside imposto.
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo dos impostos do IPI
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPIRow drIPI in drImposto.GetIPIRows())
                    {
                        // Each IPI row writes CNPJProd and cSelo only when not blank, and qSelo
                        // only when positive. cEnq is always written and comes before the IPITrib
                        // or IPINT child.
                        xmlWriter.WriteStartElement("IPI");
                        if(!String.IsNullOrWhiteSpace(drIPI.CNPJProd))
                        {
                            xmlWriter.WriteElementString("CNPJProd", drIPI.CNPJProd);
                        }
                        if(!String.IsNullOrWhiteSpace(drIPI.cSelo))
                        {
                            xmlWriter.WriteElementString("cSelo", drIPI.cSelo);
                        }
                        if(Convert.ToDecimal(drIPI.qSelo) > 0.0M)
                        {
                            xmlWriter.WriteElementString("qSelo", drIPI.qSelo);
                        }
                        xmlWriter.WriteElementString("cEnq", drIPI.cEnq);
                        ///Grupo de tributação do IPI regime de tributação
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPITribRow drIPITrib in drIPI.GetIPITribRows())
                        {
                            // IPITrib chooses a method by qUnid. A positive qUnid writes qUnid and
                            // vUnid; otherwise vBC and pIPI are written. For example, qUnid "10"
                            // gives qUnid, vUnid and vIPI, while qUnid "0" gives vBC, pIPI and
                            // vIPI. The two pairs are never written together, and vIPI is always
                            // last.
                            xmlWriter.WriteStartElement("IPITrib");
                            xmlWriter.WriteElementString("CST", drIPITrib.CST);
                            if(Convert.ToDecimal(drIPITrib.qUnid) > 0.0M)
                            {
                                xmlWriter.WriteElementString("qUnid", drIPITrib.qUnid);
                                xmlWriter.WriteElementString("vUnid", drIPITrib.vUnid);
                            }
                            else
                            {
                                xmlWriter.WriteElementString("vBC", drIPITrib.vBC);
                                xmlWriter.WriteElementString("pIPI", drIPITrib.pIPI);
                            }
                            xmlWriter.WriteElementString("vIPI", drIPITrib.vIPI);
                            xmlWriter.WriteEndElement();
                        }
                        ///Grupo do IPI não tributado
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPINTRow drIPINT in drIPI.GetIPINTRows())
                        {
                            // IPINT carries only CST. An IPI row that has both IPITrib and IPINT
                            // child rows writes both groups, IPITrib first.
                            xmlWriter.WriteStartElement("IPINT");
                            xmlWriter.WriteElementString("CST", drIPINT.CST);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo de informações do Imposto de Imporatção
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.IIRow drII in drImposto.GetIIRows())
                    {
                        // Each II row always writes vBC, vDespAdu, vII and vIOF, in that order.
                        xmlWriter.WriteStartElement("II");
                        xmlWriter.WriteElementString("vBC", drII.vBC);
                        xmlWriter.WriteElementString("vDespAdu", drII.vDespAdu);
                        xmlWriter.WriteElementString("vII", drII.vII);
                        xmlWriter.WriteElementString("vIOF", drII.vIOF);
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo do ISSQN
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ISSQNRow drISSQN in drImposto.GetISSQNRows())
                    {
                        // ISSQN always writes vBC, vAliq, vISSQN, cMunFG and cListServ first.
                        // vDeducao, vOutro, vDescIncond and vISSRet follow only when positive.
                        // indISS is always written, then the optional cServico, cMun, cPais and
                        // nProcesso, and indIncentivo always closes the group.
                        xmlWriter.WriteStartElement("ISSQN");
                        xmlWriter.WriteElementString("vBC", drISSQN.vBC);
                        xmlWriter.WriteElementString("vAliq", drISSQN.vAliq);
                        xmlWriter.WriteElementString("vISSQN", drISSQN.vISSQN);
                        xmlWriter.WriteElementString("cMunFG", drISSQN.cMunFG);
                        xmlWriter.WriteElementString("cListServ", drISSQN.cListServ);
                        if(Convert.ToDecimal(drISSQN.vDeducao) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vDeducao", drISSQN.vDeducao);
                        }
                        if(Convert.ToDecimal(drISSQN.vOutro) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vOutro", drISSQN.vOutro);
                        }
                        if(Convert.ToDecimal(drISSQN.vDescIncond) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vDescIncond", drISSQN.vDescIncond);
                        }
                        if(Convert.ToDecimal(drISSQN.vISSRet) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vISSRet", drISSQN.vISSRet);
                        }
                        xmlWriter.WriteElementString("indISS", drISSQN.indISS);
                        if(!String.IsNullOrWhiteSpace(drISSQN.cServico))
                        {
                            xmlWriter.WriteElementString("cServico", drISSQN.cServico);
                        }
                        if(!String.IsNullOrWhiteSpace(drISSQN.cMun))
                        {
                            xmlWriter.WriteElementString("cMun", drISSQN.cMun);
                        }
                        if(!String.IsNullOrWhiteSpace(drISSQN.cPais))
                        {
                            xmlWriter.WriteElementString("cPais", drISSQN.cPais);
                        }
                        if(!String.IsNullOrWhiteSpace(drISSQN.nProcesso))
                        {
                            xmlWriter.WriteElementString("nProcesso", drISSQN.nProcesso);
                        }
                        xmlWriter.WriteElementString("indIncentivo", drISSQN.indIncentivo);
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo do PIS Normal
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISRow drPIS in drImposto.GetPISRows())
                    {
                        // Each PIS row writes one PIS wrapper and then every PISAliq, PISQtde,
                        // PISNT and PISOutr child row, in that order. PISAliq is value-based and
                        // PISQtde quantity-based; all their fields are always written.
                        xmlWriter.WriteStartElement("PIS");
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISAliqRow drPISAliq in drPIS.GetPISAliqRows())
                        {
                            xmlWriter.WriteStartElement("PISAliq");
                            xmlWriter.WriteElementString("CST", drPISAliq.CST);
                            xmlWriter.WriteElementString("vBC", drPISAliq.vBC);
                            xmlWriter.WriteElementString("pPIS", drPISAliq.pPIS);
                            xmlWriter.WriteElementString("vPIS", drPISAliq.vPIS);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISQtdeRow drPISQtde in drPIS.GetPISQtdeRows())
                        {
                            xmlWriter.WriteStartElement("PISQtde");
                            xmlWriter.WriteElementString("CST", drPISQtde.CST);
                            xmlWriter.WriteElementString("qBCProd", drPISQtde.qBCProd);
                            xmlWriter.WriteElementString("vAliqProd", drPISQtde.vAliqProd);
                            xmlWriter.WriteElementString("vPIS", drPISQtde.vPIS);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISNTRow drPISNT in drPIS.GetPISNTRows())
                        {
                            xmlWriter.WriteStartElement("PISNT");
                            xmlWriter.WriteElementString("CST", drPISNT.CST);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISOutrRow drPISOutr in drPIS.GetPISOutrRows())
                        {
                            // PISOutr picks quantity-based or value-based fields by a positive
                            // qBCProd, in the same way IPITrib uses qUnid. vPIS is always written
                            // last.
                            xmlWriter.WriteStartElement("PISOutr");
                            xmlWriter.WriteElementString("CST", drPISOutr.CST);
                            if(Convert.ToDecimal(drPISOutr.qBCProd) > 0.0M)
                            {
                                xmlWriter.WriteElementString("qBCProd", drPISOutr.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", drPISOutr.vAliqProd);
                            }
                            else
                            {
                                xmlWriter.WriteElementString("vBC", drPISOutr.vBC);
                                xmlWriter.WriteElementString("pPIS", drPISOutr.pPIS);
                            }
                            xmlWriter.WriteElementString("vPIS", drPISOutr.vPIS);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo do PIS ST
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISSTRow drPISST in drImposto.GetPISSTRows())
                    {
                        // PISST tests each of vBC, pPIS, qBCProd and vAliqProd separately. If all
                        // four are positive, both the value pair and the quantity pair are
                        // written, and vPIS always follows.
                        xmlWriter.WriteStartElement("PISST");
                        if(Convert.ToDecimal(drPISST.vBC) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vBC", drPISST.vBC);
                        }
                        if(Convert.ToDecimal(drPISST.pPIS) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pPIS", drPISST.pPIS);
                        }
                        if(Convert.ToDecimal(drPISST.qBCProd) > 0.0M)
                        {
                            xmlWriter.WriteElementString("qBCProd", drPISST.qBCProd);
                        }
                        if(Convert.ToDecimal(drPISST.vAliqProd) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vAliqProd", drPISST.vAliqProd);
                        }
                        xmlWriter.WriteElementString("vPIS", drPISST.vPIS);
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo do Cofins 
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSRow drCOFINS in drImposto.GetCOFINSRows())
                    {
                        // COFINS mirrors the PIS structure field for field, with pCOFINS and
                        // vCOFINS in place of the PIS names.
                        xmlWriter.WriteStartElement("COFINS");
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSAliqRow drCOFINSAliq in drCOFINS.GetCOFINSAliqRows())
                        {
                            xmlWriter.WriteStartElement("COFINSAliq");
                            xmlWriter.WriteElementString("CST", drCOFINSAliq.CST);
                            xmlWriter.WriteElementString("vBC", drCOFINSAliq.vBC);
                            xmlWriter.WriteElementString("pCOFINS", drCOFINSAliq.pCOFINS);
                            xmlWriter.WriteElementString("vCOFINS", drCOFINSAliq.vCOFINS);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSQtdeRow drCOFINSQtde in drCOFINS.GetCOFINSQtdeRows())
                        {
                            xmlWriter.WriteStartElement("COFINSQtde");
                            xmlWriter.WriteElementString("CST", drCOFINSQtde.CST);
                            xmlWriter.WriteElementString("qBCProd", drCOFINSQtde.qBCProd);
                            xmlWriter.WriteElementString("vAliqProd", drCOFINSQtde.vAliqProd);
                            xmlWriter.WriteElementString("vCOFINS", drCOFINSQtde.vCOFINS);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSNTRow drCOFINSNT in drCOFINS.GetCOFINSNTRows())
                        {
                            xmlWriter.WriteStartElement("COFINSNT");
                            xmlWriter.WriteElementString("CST", drCOFINSNT.CST);
                            xmlWriter.WriteEndElement();
                        }
                        foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSOutrRow drCOFINSOutr in drCOFINS.GetCOFINSOutrRows())
                        {
                            // COFINSOutr picks quantity-based fields when qBCProd is positive and
                            // value-based fields otherwise, then always writes vCOFINS.
                            xmlWriter.WriteStartElement("COFINSOutr");
                            xmlWriter.WriteElementString("CST", drCOFINSOutr.CST);
                            if(Convert.ToDecimal(drCOFINSOutr.qBCProd) > 0.0M)
                            {
                                xmlWriter.WriteElementString("qBCProd", drCOFINSOutr.qBCProd);
                                xmlWriter.WriteElementString("vAliqProd", drCOFINSOutr.vAliqProd);
                            }
                            else
                            {
                                xmlWriter.WriteElementString("vBC", drCOFINSOutr.vBC);
                                xmlWriter.WriteElementString("pCOFINS", drCOFINSOutr.pCOFINS);
                            }
                            xmlWriter.WriteElementString("vCOFINS", drCOFINSOutr.vCOFINS);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo do Cofins ST
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSSTRow drCOFINSST in drImposto.GetCOFINSSTRows())
                    {
                        // COFINSST tests each of its four base and rate fields on its own, like
                        // PISST, and always ends with vCOFINS.
                        xmlWriter.WriteStartElement("COFINSST");
                        if(Convert.ToDecimal(drCOFINSST.vBC) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vBC", drCOFINSST.vBC);
                        }
                        if(Convert.ToDecimal(drCOFINSST.pCOFINS) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pCOFINS", drCOFINSST.pCOFINS);
                        }
                        if(Convert.ToDecimal(drCOFINSST.qBCProd) > 0.0M)
                        {
                            xmlWriter.WriteElementString("qBCProd", drCOFINSST.qBCProd);
                        }
                        if(Convert.ToDecimal(drCOFINSST.vAliqProd) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vAliqProd", drCOFINSST.vAliqProd);
                        }
                        xmlWriter.WriteElementString("vCOFINS", drCOFINSST.vCOFINS);
                        xmlWriter.WriteEndElement();
                    }
                    ///Grupo de Partilha do ICMS Interestadual
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSUFDestRow drICMSUFDest in drImposto.GetICMSUFDestRows())
                    {
                        // ICMSUFDest always writes vBCUFDest, the three rate fields and the two
                        // ICMS shares. vBCFCPUFDest, pFCPUFDest and vFCPUFDest are each optional
                        // and checked separately, so any of them can appear without the others.
                        xmlWriter.WriteStartElement("ICMSUFDest");
                        xmlWriter.WriteElementString("vBCUFDest", drICMSUFDest.vBCUFDest);
                        if(Convert.ToDecimal(drICMSUFDest.vBCFCPUFDest) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vBCFCPUFDest", drICMSUFDest.vBCFCPUFDest);
                        }
                        if(Convert.ToDecimal(drICMSUFDest.pFCPUFDest) > 0.0M)
                        {
                            xmlWriter.WriteElementString("pFCPUFDest", drICMSUFDest.pFCPUFDest);
                        }
                        xmlWriter.WriteElementString("pICMSUFDest", drICMSUFDest.pICMSUFDest);
                        xmlWriter.WriteElementString("pICMSInter", drICMSUFDest.pICMSInter);
                        xmlWriter.WriteElementString("pICMSInterPart", drICMSUFDest.pICMSInterPart);
                        if(Convert.ToDecimal(drICMSUFDest.vFCPUFDest) > 0.0M)
                        {
                            xmlWriter.WriteElementString("vFCPUFDest", drICMSUFDest.vFCPUFDest);
                        }
                        xmlWriter.WriteElementString("vICMSUFDest", drICMSUFDest.vICMSUFDest);
                        xmlWriter.WriteElementString("vICMSUFRemet", drICMSUFDest.vICMSUFRemet);
                        xmlWriter.WriteEndElement();
                    }
                    // Closes imposto after all of its tax groups. impostoDevol and infAdProd come
                    // after it inside det.
                    xmlWriter.WriteEndElement();
                }
                ///Grupo do imposto devolvido
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoDevolRow drImpDevol in drDet.GetimpostoDevolRows())
                {
                    // Each impostoDevol row writes pDevol followed by a nested IPI element holding
                    // only vIPIDevol. This IPI lives under impostoDevol and is separate from the
                    // IPI group inside imposto.
                    xmlWriter.WriteStartElement("impostoDevol");
                    xmlWriter.WriteElementString("pDevol", drImpDevol.pDevol);
                    ///Grupo do IPI devolvido
                    xmlWriter.WriteStartElement("IPI");
                    xmlWriter.WriteElementString("vIPIDevol", drImpDevol.vIPIDevol);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
                ///Informações adicionais do produto
                if(!String.IsNullOrWhiteSpace(drDet.infAdProd))
                {
                    // infAdProd is the last child of det and is written only when not blank.
                    xmlWriter.WriteElementString("infAdProd", drDet.infAdProd);
                }
                // Closes det, so the next detRow starts a sibling det element.
                xmlWriter.WriteEndElement();
            }
            ///Valores totais da NFe
            xmlWriter.WriteStartElement("total");
            // The total section reads the first total row three times, for ICMSTot, ISSQNtot and
            // retTrib. A missing total row makes the indexer throw, which sends control to the
            // cleanup handler.
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSTotRow drICMSTot in drInfNf.GettotalRows()[0].GetICMSTotRows())
            {
                xmlWriter.WriteStartElement("ICMSTot");
                xmlWriter.WriteElementString("vBC", drICMSTot.vBC);
                xmlWriter.WriteElementString("vICMS", drICMSTot.vICMS);
                xmlWriter.WriteElementString("vICMSDeson", drICMSTot.vICMSDeson);
                // The three interstate fields are written together when either vICMSUFDest or
                // vICMSUFRemet is positive; vFCPUFDest on its own does not trigger them. For
                // example, vICMSUFDest "0", vICMSUFRemet "3.10" and vFCPUFDest "1.00" write all
                // three. With both shares at zero, all three are left out.
                if(Convert.ToDecimal(drICMSTot.vICMSUFDest) > 0.0M || Convert.ToDecimal(drICMSTot.vICMSUFRemet) > 0.0M)
                {
                    xmlWriter.WriteElementString("vFCPUFDest", drICMSTot.vFCPUFDest);
                    xmlWriter.WriteElementString("vICMSUFDest", drICMSTot.vICMSUFDest);
                    xmlWriter.WriteElementString("vICMSUFRemet", drICMSTot.vICMSUFRemet);
                }
                // vFCP through vNF are always written, including zero values, so every totals
                // field keeps its place in the sequence.
                xmlWriter.WriteElementString("vFCP", drICMSTot.vFCP);
                xmlWriter.WriteElementString("vBCST", drICMSTot.vBCST);
                xmlWriter.WriteElementString("vST", drICMSTot.vST);
                xmlWriter.WriteElementString("vFCPST", drICMSTot.vFCPST);
                xmlWriter.WriteElementString("vFCPSTRet", drICMSTot.vFCPSTRet);
                xmlWriter.WriteElementString("vProd", drICMSTot.vProd);
                xmlWriter.WriteElementString("vFrete", drICMSTot.vFrete);
                xmlWriter.WriteElementString("vSeg", drICMSTot.vSeg);
                xmlWriter.WriteElementString("vDesc", drICMSTot.vDesc);
                xmlWriter.WriteElementString("vII", drICMSTot.vII);
                xmlWriter.WriteElementString("vIPI", drICMSTot.vIPI);
                xmlWriter.WriteElementString("vIPIDevol", drICMSTot.vIPIDevol);
                xmlWriter.WriteElementString("vPIS", drICMSTot.vPIS);
                xmlWriter.WriteElementString("vCOFINS", drICMSTot.vCOFINS);
                xmlWriter.WriteElementString("vOutro", drICMSTot.vOutro);
                xmlWriter.WriteElementString("vNF", drICMSTot.vNF);
                if(Convert.ToDecimal(drICMSTot.vTotTrib) > 0.0M)
                {
                    xmlWriter.WriteElementString("vTotTrib", drICMSTot.vTotTrib);
                }
                xmlWriter.WriteEndElement();
            }
            ///Grupo de Valores Totais referentes ao ISSQN
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.ISSQNtotRow drISSQNTot in drInfNf.GettotalRows()[0].GetISSQNtotRows())
            {
                // In ISSQNtot every field is optional and tested for a positive value, except
                // dCompet, which is always written, and cRegTrib, which is written when not blank.
                xmlWriter.WriteStartElement("ISSQNtot");
                if(Convert.ToDecimal(drISSQNTot.vServ) > 0.0M)
                {
                    xmlWriter.WriteElementString("vServ", drISSQNTot.vServ);
                }
                if(Convert.ToDecimal(drISSQNTot.vBC) > 0.0M)
                {
                    xmlWriter.WriteElementString("vBC", drISSQNTot.vBC);
                }
                if(Convert.ToDecimal(drISSQNTot.vISS) > 0.0M)
                {
                    xmlWriter.WriteElementString("vISS", drISSQNTot.vISS);
                }
                if(Convert.ToDecimal(drISSQNTot.vPIS) > 0.0M)
                {
                    xmlWriter.WriteElementString("vPIS", drISSQNTot.vPIS);
                }
                if(Convert.ToDecimal(drISSQNTot.vCOFINS) > 0.0M)
                {
                    xmlWriter.WriteElementString("vCOFINS", drISSQNTot.vCOFINS);
                }
                xmlWriter.WriteElementString("dCompet", drISSQNTot.dCompet);
                if(Convert.ToDecimal(drISSQNTot.vDeducao) > 0.0M)
                {
                    xmlWriter.WriteElementString("vDeducao", drISSQNTot.vDeducao);
                }
                if(Convert.ToDecimal(drISSQNTot.vOutro) > 0.0M)
                {
                    xmlWriter.WriteElementString("vOutro", drISSQNTot.vOutro);
                }
                if(Convert.ToDecimal(drISSQNTot.vDescIncond) > 0.0M)
                {
                    xmlWriter.WriteElementString("vDescIncond", drISSQNTot.vDescIncond);
                }
                if(Convert.ToDecimal(drISSQNTot.vDescCond) > 0.0M)
                {
                    xmlWriter.WriteElementString("vDescCond", drISSQNTot.vDescCond);
                }
                if(Convert.ToDecimal(drISSQNTot.vISSRet) > 0.0M)
                {
                    xmlWriter.WriteElementString("vISSRet", drISSQNTot.vISSRet);
                }
                if(!String.IsNullOrWhiteSpace(drISSQNTot.cRegTrib))
                {
                    xmlWriter.WriteElementString("cRegTrib", drISSQNTot.cRegTrib);
                }
                xmlWriter.WriteEndElement();
            }
            ///Grupo de Retenções Tributárias
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTribRow drRetTrib in drInfNf.GettotalRows()[0].GetretTribRows())
            {
                // retTrib writes each retention amount only when positive. A row whose amounts are
                // all zero therefore yields a retTrib element with no children.
                xmlWriter.WriteStartElement("retTrib");
                if(Convert.ToDecimal(drRetTrib.vRetPIS) > 0.0M)
                {
                    xmlWriter.WriteElementString("vRetPIS", drRetTrib.vRetPIS);
                }
                if(Convert.ToDecimal(drRetTrib.vRetCOFINS) > 0.0M)
                {
                    xmlWriter.WriteElementString("vRetCOFINS", drRetTrib.vRetCOFINS);
                }
                if(Convert.ToDecimal(drRetTrib.vRetCSLL) > 0.0M)
                {
                    xmlWriter.WriteElementString("vRetCSLL", drRetTrib.vRetCSLL);
                }
                if(Convert.ToDecimal(drRetTrib.vBCIRRF) > 0.0M)
                {
                    xmlWriter.WriteElementString("vBCIRRF", drRetTrib.vBCIRRF);
                }
                if(Convert.ToDecimal(drRetTrib.vIRRF) > 0.0M)
                {
                    xmlWriter.WriteElementString("vIRRF", drRetTrib.vIRRF);
                }
                if(Convert.ToDecimal(drRetTrib.vBCRetPrev) > 0.0M)
                {
                    xmlWriter.WriteElementString("vBCRetPrev", drRetTrib.vBCRetPrev);
                }
                if(Convert.ToDecimal(drRetTrib.vRetPrev) > 0.0M)
                {
                    xmlWriter.WriteElementString("vRetPrev", drRetTrib.vRetPrev);
                }
                xmlWriter.WriteEndElement();
            }
            // Closes total after ICMSTot, ISSQNtot and retTrib, so transp follows as a sibling.
            xmlWriter.WriteEndElement();
            ///Informações de transporte da NF-e
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.transpRow drTransp in drInfNf.GettranspRows())
            {
                // Each transp row writes its own modFrete, vagao and balsa. The transporta,
                // retTransp, veicTransp, reboque and vol child rows are read through
                // GettranspRows()[0], the first transp row.
                xmlWriter.WriteStartElement("transp");
                xmlWriter.WriteElementString("modFrete", drTransp.modFrete);
                ///Dados do transportador
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.transportaRow drTransportador in drInfNf.GettranspRows()[0].GettransportaRows())
                {
                    // In each transporta element, CNPJ has priority over CPF. Every field, the
                    // identity included, is optional, so a row with all fields blank yields an
                    // element with no children.
                    xmlWriter.WriteStartElement("transporta");
                    if(!String.IsNullOrWhiteSpace(drTransportador.CNPJ))
                    {
                        xmlWriter.WriteElementString("CNPJ", drTransportador.CNPJ);
                    }
                    else if(!String.IsNullOrWhiteSpace(drTransportador.CPF))
                    {
                        xmlWriter.WriteElementString("CPF", drTransportador.CPF);
                    }
                    if(!String.IsNullOrWhiteSpace(drTransportador.xNome))
                    {
                        xmlWriter.WriteElementString("xNome", drTransportador.xNome);
                    }
                    if(!String.IsNullOrWhiteSpace(drTransportador.IE))
                    {
                        xmlWriter.WriteElementString("IE", drTransportador.IE);
                    }
                    if(!String.IsNullOrWhiteSpace(drTransportador.xEnder))
                    {
                        xmlWriter.WriteElementString("xEnder", drTransportador.xEnder);
                    }
                    if(!String.IsNullOrWhiteSpace(drTransportador.xMun))
                    {
                        xmlWriter.WriteElementString("xMun", drTransportador.xMun);
                    }
                    if(!String.IsNullOrWhiteSpace(drTransportador.UF))
                    {
                        xmlWriter.WriteElementString("UF", drTransportador.UF);
                    }
                    xmlWriter.WriteEndElement();
                }

                ///Dados da retenção do ICMS do transporte
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTranspRow drRetTransp in drInfNf.GettranspRows()[0].GetretTranspRows())
                {
                    // retTransp writes each amount and rate only when positive, and CFOP and
                    // cMunFG only when not blank.
                    xmlWriter.WriteStartElement("retTransp");
                    if(Convert.ToDecimal(drRetTransp.vServ) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vServ", drRetTransp.vServ);
                    }
                    if(Convert.ToDecimal(drRetTransp.vBCRet) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vBCRet", drRetTransp.vBCRet);
                    }
                    if(Convert.ToDecimal(drRetTransp.pICMSRet) > 0.0M)
                    {
                        xmlWriter.WriteElementString("pICMSRet", drRetTransp.pICMSRet);
                    }
                    if(Convert.ToDecimal(drRetTransp.vICMSRet) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vICMSRet", drRetTransp.vICMSRet);
                    }
                    if(!String.IsNullOrWhiteSpace(drRetTransp.CFOP))
                    {
                        xmlWriter.WriteElementString("CFOP", drRetTransp.CFOP);
                    }
                    if(!String.IsNullOrWhiteSpace(drRetTransp.cMunFG))
                    {
                        xmlWriter.WriteElementString("cMunFG", drRetTransp.cMunFG);
                    }
                    xmlWriter.WriteEndElement();
                }

                ///Dados do veículo de transporte (NFF opcionalmente NF-e e NFC-e)
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.veicTranspRow drveicTransp in drInfNf.GettranspRows()[0].GetveicTranspRows())
                {
                    // veicTransp always writes placa and UF; RNTC appears only when not blank.
                    xmlWriter.WriteStartElement("veicTransp");
                    xmlWriter.WriteElementString("placa", drveicTransp.placa);
                    xmlWriter.WriteElementString("UF", drveicTransp.UF);
                    if(!String.IsNullOrWhiteSpace(drveicTransp.RNTC))
                    {
                        xmlWriter.WriteElementString("RNTC", drveicTransp.RNTC);
                    }
                    xmlWriter.WriteEndElement();
                }

                ///Dados do reboque do veículo (Até 5 ocorrências na NF-e e NFC-e e ilimitadas na NFF)
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.reboqueRow drreboque in drInfNf.GettranspRows()[0].GetreboqueRows())
                {
                    // Each reboque row writes placa and UF always and RNTC when not blank. All
                    // trailers follow the vehicle group.
                    xmlWriter.WriteStartElement("reboque");
                    xmlWriter.WriteElementString("placa", drreboque.placa);
                    xmlWriter.WriteElementString("UF", drreboque.UF);
                    if(!String.IsNullOrWhiteSpace(drreboque.RNTC))
                    {
                        xmlWriter.WriteElementString("RNTC", drreboque.RNTC);
                    }
                    xmlWriter.WriteEndElement();
                }
                // vagao and balsa come after the trailers and before the volumes, each only when
                // not blank.
                if(!String.IsNullOrWhiteSpace(drTransp.vagao))
                {
                    xmlWriter.WriteElementString("vagao", drTransp.vagao);
                }
                if(!String.IsNullOrWhiteSpace(drTransp.balsa))
                {
                    xmlWriter.WriteElementString("balsa", drTransp.balsa);
                }

                ///Dados dos volumes (Até 5000 ocorrências NF-e, 2000 NFC-e, 3500 NFF)
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.volRow drVolumes in drInfNf.GettranspRows()[0].GetvolRows())
                {
                    // Each vol row writes qVol, pesoL and pesoB only when positive, and esp, marca
                    // and nVol only when not blank. The lacres children come last.
                    xmlWriter.WriteStartElement("vol");
                    if(Convert.ToDecimal(drVolumes.qVol) > 0.0M)
                    {
                        xmlWriter.WriteElementString("qVol", drVolumes.qVol);
                    }
                    if(!String.IsNullOrWhiteSpace(drVolumes.esp))
                    {
                        xmlWriter.WriteElementString("esp", drVolumes.esp);
                    }
                    if(!String.IsNullOrWhiteSpace(drVolumes.marca))
                    {
                        xmlWriter.WriteElementString("marca", drVolumes.marca);
                    }
                    if(!String.IsNullOrWhiteSpace(drVolumes.nVol))
                    {
                        xmlWriter.WriteElementString("nVol", drVolumes.nVol);
                    }
                    if(Convert.ToDecimal(drVolumes.pesoL) > 0.0M)
                    {
                        xmlWriter.WriteElementString("pesoL", drVolumes.pesoL);
                    }
                    if(Convert.ToDecimal(drVolumes.pesoB) > 0.0M)
                    {
                        xmlWriter.WriteElementString("pesoB", drVolumes.pesoB);
                    }
                    ///Lacres (Até 2000 ocorrências)
                    foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.lacresRow drLacres in drVolumes.GetlacresRows())
                    {
                        // Each lacres row writes one lacres element holding only nLacre.
                        xmlWriter.WriteStartElement("lacres");
                        xmlWriter.WriteElementString("nLacre", drLacres.nLacre);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
                // Closes transp after its volumes. cobr, pag and the remaining groups follow as
                // siblings.
                xmlWriter.WriteEndElement();
            }
            ///Cobrança da NF-e
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.cobrRow drCobr in drInfNf.GetcobrRows())
            {
                // Each cobr row writes its fat groups first and then every dup group.
                xmlWriter.WriteStartElement("cobr");
                ///Dados da Fatura
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.fatRow drFat in drCobr.GetfatRows())
                {
                    // In fat, vDesc is always written, even when zero. nFat appears only when not
                    // blank, and vOrig and vLiq only when positive.
                    xmlWriter.WriteStartElement("fat");
                    if(!String.IsNullOrWhiteSpace(drFat.nFat))
                    {
                        xmlWriter.WriteElementString("nFat", drFat.nFat);
                    }
                    if(Convert.ToDecimal(drFat.vOrig) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vOrig", drFat.vOrig);
                    }
                    xmlWriter.WriteElementString("vDesc", drFat.vDesc);
                    if(Convert.ToDecimal(drFat.vLiq) > 0.0M)
                    {
                        xmlWriter.WriteElementString("vLiq", drFat.vLiq);
                    }
                    xmlWriter.WriteEndElement();
                }
                ///Grupo de Duplicatas
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.dupRow drDup in drCobr.GetdupRows())
                {
                    // Each dup row always writes nDup, dVenc and vDup, with the text copied as
                    // stored.
                    xmlWriter.WriteStartElement("dup");
                    xmlWriter.WriteElementString("nDup", drDup.nDup);
                    xmlWriter.WriteElementString("dVenc", drDup.dVenc);
                    xmlWriter.WriteElementString("vDup", drDup.vDup);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            } ///Informações de pagamento
            // Each pag row writes one pag element holding all of its detPag children, then an
            // optional vTroco.
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.pagRow drPag in drInfNf.GetpagRows())
            {
                xmlWriter.WriteStartElement("pag");
                ///Grupo de detalhamento da forma de pagamento
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow drDetPag in drPag.GetdetPagRows())
                {
                    // In detPag, indPag is optional, while tPag and vPag are always written.
                    xmlWriter.WriteStartElement("detPag");
                    if(!String.IsNullOrWhiteSpace(drDetPag.indPag))
                    {
                        xmlWriter.WriteElementString("indPag", drDetPag.indPag);
                    }
                    xmlWriter.WriteElementString("tPag", drDetPag.tPag);
                    xmlWriter.WriteElementString("vPag", drDetPag.vPag);
                    xmlWriter.WriteEndElement();
                }
                // vTroco comes after every detPag and only when positive, so the change amount is
                // reported once per pag group.
                if(Convert.ToDecimal(drPag.vTroco) > 0.0M)
                {
                    xmlWriter.WriteElementString("vTroco", drPag.vTroco);
                }
                xmlWriter.WriteEndElement();
            }
            ///Informações adicionais da NFe
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.infAdicRow drInfAd in drInfNf.GetinfAdicRows())
            {
                // infAdic writes infAdFisco and infCpl when not blank, then one obsCont per child
                // row.
                xmlWriter.WriteStartElement("infAdic");
                if(!String.IsNullOrWhiteSpace(drInfAd.infAdFisco))
                {
                    xmlWriter.WriteElementString("infAdFisco", drInfAd.infAdFisco);
                }
                if(!String.IsNullOrWhiteSpace(drInfAd.infCpl))
                {
                    xmlWriter.WriteElementString("infCpl", drInfAd.infCpl);
                }
                foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.obsContRow drObsCont in drInfAd.GetobsContRows())
                {
                    // obsCont writes xCampo and xTexto as child elements, each only when not
                    // blank.
                    xmlWriter.WriteStartElement("obsCont");
                    if(!String.IsNullOrWhiteSpace(drObsCont.xCampo))
                    {
                        xmlWriter.WriteElementString("xCampo", drObsCont.xCampo);
                    }
                    if(!String.IsNullOrWhiteSpace(drObsCont.xTexto))
                    {
                        xmlWriter.WriteElementString("xTexto", drObsCont.xTexto);
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            ///Campo de informações de comércio exterior
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportaRow drExport in drInfNf.GetexportaRows())
            {
                // exporta always writes UFSaidaPais and xLocExporta; xLocDespacho is optional.
                xmlWriter.WriteStartElement("exporta");
                xmlWriter.WriteElementString("UFSaidaPais", drExport.UFSaidaPais);
                xmlWriter.WriteElementString("xLocExporta", drExport.xLocExporta);
                if(!String.IsNullOrWhiteSpace(drExport.xLocDespacho))
                {
                    xmlWriter.WriteElementString("xLocDespacho", drExport.xLocDespacho);
                }
                xmlWriter.WriteEndElement();
            }
            ///Informações de compras
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.compraRow drCompra in drInfNf.GetcompraRows())
            {
                // compra writes xNEmp, xPed and xCont only when not blank. A row with all three
                // blank gives an element with no children.
                xmlWriter.WriteStartElement("compra");
                if(!String.IsNullOrWhiteSpace(drCompra.xNEmp))
                {
                    xmlWriter.WriteElementString("xNEmp", drCompra.xNEmp);
                }
                if(!String.IsNullOrWhiteSpace(drCompra.xPed))
                {
                    xmlWriter.WriteElementString("xPed", drCompra.xPed);
                }
                if(!String.IsNullOrWhiteSpace(drCompra.xCont))
                {
                    xmlWriter.WriteElementString("xCont", drCompra.xCont);
                }
                xmlWriter.WriteEndElement();
            }
            ///Grupo de Informações do Responsável Técnico
            foreach(pl_009_V4_NT_2018_005_v1_20.NewDataSet.infRespTecRow drInfTec in drInfNf.GetinfRespTecRows())
            {
                // infRespTec always writes CNPJ, xContato, email and fone; idCSRT appears only
                // when not blank.
                xmlWriter.WriteStartElement("infRespTec");
                xmlWriter.WriteElementString("CNPJ", drInfTec.CNPJ);
                xmlWriter.WriteElementString("xContato", drInfTec.xContato);
                xmlWriter.WriteElementString("email", drInfTec.email);
                xmlWriter.WriteElementString("fone", drInfTec.fone);
                if(!String.IsNullOrWhiteSpace(drInfTec.idCSRT))
                {
                    xmlWriter.WriteElementString("idCSRT", drInfTec.idCSRT);
                }
                xmlWriter.WriteEndElement();
            }
            // Closes infNFe, so the next dataset row starts a sibling infNFe under the same root.
            xmlWriter.WriteEndElement();
        }
        // WriteFullEndElement closes NFe with an explicit end tag. The root is written as a start
        // and end tag pair even when no infNFe rows exist.
        xmlWriter.WriteFullEndElement();
        }
        catch
        {
            // Close releases the file handle, which File.Delete needs before it can remove the
            // partly written file.
            xmlWriter.Close();
            System.IO.File.Delete(sFile_Path);
            // The bare throw rethrows the original exception with its stack trace, so the caller
            // sees the real cause of the failure.
            throw;
        }
        // Close flushes any buffered output and releases the file. The XML on disk is complete
        // only after this call.
        xmlWriter.Close();
        xmlWriter = null;
        // The method reports success with true; every failure path leaves through an exception
        // instead.
        return true;
    }
}
