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
        /// Writes every infNFe row of the dataset as one NFe document at sFile_Path, in UTF-8 with
        /// indentation. Elements come out in exactly the order of the calls below, so moving a
        /// block changes the element order in the file. Each optional field is written only when
        /// its text is not blank or its number is above zero. This method always returns true; a
        /// failure surfaces as an exception.
        /// </summary>
        public bool Gerar_XML_v310_pl_008h2(ref pl_008h2.NewDataSet objNFe_Dataset, string sFile_Path)
        {
            // The writer creates or overwrites the file at once. If an exception is thrown later,
            // the writer is closed and the partly written file deleted.
            XmlTextWriter xmlTxtWriter = new XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
            try
            {

            // The XML declaration must come before any element, so it is written first.
            xmlTxtWriter.WriteStartDocument();
            // Formatting takes effect for the elements written after this point. The declaration
            // above is not affected by it.
            xmlTxtWriter.Formatting = Formatting.Indented;
            // NFe is the single root. It is closed by the WriteFullEndElement at the end of the
            // method, after every infNFe row has been written.
            xmlTxtWriter.WriteStartElement("NFe");
            // Writing xmlns as a plain attribute puts the root, and every element written inside
            // it without its own namespace, into this namespace.
            xmlTxtWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // More than one infNFe row produces several infNFe siblings under the same NFe root.
            // With no rows the file holds only an empty NFe element.
            foreach (pl_008h2.NewDataSet.infNFeRow infNFe_briridor in objNFe_Dataset.infNFe)
            {
                xmlTxtWriter.WriteStartElement("infNFe");
                // versao and Id are written through ToString. If either column is DBNull, the
                // typed row getter throws before anything else of this infNFe is written.
                xmlTxtWriter.WriteAttributeString("versao", infNFe_briridor.versao.ToString());
                xmlTxtWriter.WriteAttributeString("Id", infNFe_briridor.Id.ToString());

                // The ide section reads GetideRows()[0] on every line. An infNFe with no ide row
                // throws IndexOutOfRangeException here.
                xmlTxtWriter.WriteStartElement("ide");
                #region Node IDE

                // Everything in ide up to dhEmi is written unconditionally. A DBNull in any of
                // these columns throws and stops the whole document.
                xmlTxtWriter.WriteElementString("cUF", infNFe_briridor.GetideRows()[0].cUF.ToString());
                xmlTxtWriter.WriteElementString("cNF", infNFe_briridor.GetideRows()[0].cNF.ToString());
                xmlTxtWriter.WriteElementString("natOp", infNFe_briridor.GetideRows()[0].natOp.ToString());
                xmlTxtWriter.WriteElementString("indPag", infNFe_briridor.GetideRows()[0].indPag.ToString());
                xmlTxtWriter.WriteElementString("mod", infNFe_briridor.GetideRows()[0].mod.ToString());
                xmlTxtWriter.WriteElementString("serie", infNFe_briridor.GetideRows()[0].serie.ToString());
                xmlTxtWriter.WriteElementString("nNF", infNFe_briridor.GetideRows()[0].nNF.ToString());
                xmlTxtWriter.WriteElementString("dhEmi", infNFe_briridor.GetideRows()[0].dhEmi.ToString());

                // dhSaiEnt may be DBNull. The typed getter then throws, and the empty catch leaves
                // the element out instead of failing the document. An empty string also leaves it
                // out.
                try
                {
                    if (infNFe_briridor.GetideRows()[0].dhSaiEnt.ToString() != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("dhSaiEnt", infNFe_briridor.GetideRows()[0].dhSaiEnt.ToString());
                    }
                }
                catch
                { }

                // tpNF through verProc are written unconditionally and must hold values.
                xmlTxtWriter.WriteElementString("tpNF", infNFe_briridor.GetideRows()[0].tpNF.ToString());
                xmlTxtWriter.WriteElementString("idDest", infNFe_briridor.GetideRows()[0].idDest.ToString());
                xmlTxtWriter.WriteElementString("cMunFG", infNFe_briridor.GetideRows()[0].cMunFG.ToString());
                xmlTxtWriter.WriteElementString("tpImp", infNFe_briridor.GetideRows()[0].tpImp.ToString());
                xmlTxtWriter.WriteElementString("tpEmis", infNFe_briridor.GetideRows()[0].tpEmis.ToString());
                xmlTxtWriter.WriteElementString("cDV", infNFe_briridor.GetideRows()[0].cDV.ToString());
                xmlTxtWriter.WriteElementString("tpAmb", infNFe_briridor.GetideRows()[0].tpAmb.ToString());
                xmlTxtWriter.WriteElementString("finNFe", infNFe_briridor.GetideRows()[0].finNFe.ToString());
                xmlTxtWriter.WriteElementString("indFinal", infNFe_briridor.GetideRows()[0].indFinal.ToString());
                xmlTxtWriter.WriteElementString("indPres", infNFe_briridor.GetideRows()[0].indPres.ToString());
                xmlTxtWriter.WriteElementString("procEmi", infNFe_briridor.GetideRows()[0].procEmi.ToString());
                xmlTxtWriter.WriteElementString("verProc", infNFe_briridor.GetideRows()[0].verProc.ToString());

                // dhCont and xJust are written only when not empty, and the two are checked on
                // their own. One can appear without the other. Unlike dhSaiEnt, a DBNull here is
                // not caught and will throw.
                if (infNFe_briridor.GetideRows()[0].dhCont.ToString() != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("dhCont", infNFe_briridor.GetideRows()[0].dhCont.ToString());
                }

                if (infNFe_briridor.GetideRows()[0].xJust.ToString() != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("xJust", infNFe_briridor.GetideRows()[0].xJust.ToString());
                }

                // Each NFref row becomes one NFref element, holding whichever reference children
                // it has.
                foreach (pl_008h2.NewDataSet.NFrefRow NFref_briridor in infNFe_briridor.GetideRows()[0].GetNFrefRows())
                {
                    xmlTxtWriter.WriteStartElement("NFref");

                    // Only one of refNFe and refCTe is written. If both are filled, refNFe wins
                    // and refCTe is dropped. If both are blank, neither is written.
                    if ((!string.IsNullOrWhiteSpace(NFref_briridor.refNFe)) || (!string.IsNullOrWhiteSpace(NFref_briridor.refCTe)))
                    {
                        if (!string.IsNullOrWhiteSpace(NFref_briridor.refNFe))
                        {
                            xmlTxtWriter.WriteElementString("refNFe", NFref_briridor.refNFe);
                        }
                        else if (!string.IsNullOrWhiteSpace(NFref_briridor.refCTe))
                        {
                            xmlTxtWriter.WriteElementString("refCTe", NFref_briridor.refCTe);
                        }
                    }

                    // refNF, refNFP and refECF rows are written after refNFe/refCTe and inside the
                    // same NFref element, so one NFref can hold several kinds of reference
                    // together.
                    foreach (pl_008h2.NewDataSet.refNFRow refNF_briridor in NFref_briridor.GetrefNFRows())
                    {
                        xmlTxtWriter.WriteStartElement("refNF");

                        xmlTxtWriter.WriteElementString("cUF", refNF_briridor.cUF);
                        xmlTxtWriter.WriteElementString("AAMM", refNF_briridor.AAMM);
                        xmlTxtWriter.WriteElementString("CNPJ", refNF_briridor.CNPJ);
                        // mod is always written as the literal "01" here, whatever the row holds;
                        // the row has no mod column read for refNF.
                        xmlTxtWriter.WriteElementString("mod", "01");
                        xmlTxtWriter.WriteElementString("serie", refNF_briridor.serie);
                        xmlTxtWriter.WriteElementString("nNF", refNF_briridor.nNF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.refNFPRow refNFP_briridor in NFref_briridor.GetrefNFPRows())
                    {
                        xmlTxtWriter.WriteStartElement("refNFP");

                        xmlTxtWriter.WriteElementString("cUF", refNFP_briridor.cUF);
                        xmlTxtWriter.WriteElementString("AAMM", refNFP_briridor.AAMM);

                        // CPF takes priority over CNPJ. If both are blank, neither is written and
                        // IE follows directly after AAMM.
                        if (!string.IsNullOrWhiteSpace(refNFP_briridor.CPF))
                        {
                            xmlTxtWriter.WriteElementString("CPF", refNFP_briridor.CPF);
                        }
                        else if (!string.IsNullOrWhiteSpace(refNFP_briridor.CNPJ))
                        {
                            xmlTxtWriter.WriteElementString("CNPJ", refNFP_briridor.CNPJ);
                        }

                        // IE, mod, serie and nNF are written even when empty, which gives empty
                        // elements.
                        xmlTxtWriter.WriteElementString("IE", refNFP_briridor.IE);
                        xmlTxtWriter.WriteElementString("mod", refNFP_briridor.mod);
                        xmlTxtWriter.WriteElementString("serie", refNFP_briridor.serie);
                        xmlTxtWriter.WriteElementString("nNF", refNFP_briridor.nNF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.refECFRow refECF_briridor in NFref_briridor.GetrefECFRows())
                    {
                        xmlTxtWriter.WriteStartElement("refECF");

                        xmlTxtWriter.WriteElementString("mod", refECF_briridor.mod);
                        xmlTxtWriter.WriteElementString("nECF", refECF_briridor.nECF);
                        xmlTxtWriter.WriteElementString("nCOO", refECF_briridor.nCOO);

                        xmlTxtWriter.WriteEndElement();
                    }

                    xmlTxtWriter.WriteEndElement();
                }

                #endregion
                // Closes ide. The NFref elements above are therefore inside ide.
                xmlTxtWriter.WriteEndElement();

                // emit reads GetemitRows()[0] throughout. An infNFe without an emit row throws
                // here.
                xmlTxtWriter.WriteStartElement("emit");
                #region Node emit
                // CNPJ takes priority over CPF. The comparison is against String.Empty only, so
                // whitespace counts as filled and a DBNull value throws from the typed getter.
                if (infNFe_briridor.GetemitRows()[0].CNPJ != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("CNPJ", infNFe_briridor.GetemitRows()[0].CNPJ);
                }
                else if (infNFe_briridor.GetemitRows()[0].CPF != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("CPF", infNFe_briridor.GetemitRows()[0].CPF);
                }

                // xNome and xFant are written unconditionally. An empty xFant still produces an
                // empty xFant element.
                xmlTxtWriter.WriteElementString("xNome", infNFe_briridor.GetemitRows()[0].xNome);
                xmlTxtWriter.WriteElementString("xFant", infNFe_briridor.GetemitRows()[0].xFant);

                // enderEmit requires at least one enderEmit row; [0] throws otherwise.
                xmlTxtWriter.WriteStartElement("enderEmit");
                xmlTxtWriter.WriteElementString("xLgr", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xLgr);
                xmlTxtWriter.WriteElementString("nro", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].nro);
                // xCpl, cPais, xPais and fone are the only optional address fields and are dropped
                // when blank. The others are written even when empty.
                if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xCpl))
                {
                    xmlTxtWriter.WriteElementString("xCpl", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xCpl);
                }
                xmlTxtWriter.WriteElementString("xBairro", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xBairro);
                xmlTxtWriter.WriteElementString("cMun", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].cMun);
                xmlTxtWriter.WriteElementString("xMun", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xMun);
                xmlTxtWriter.WriteElementString("UF", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].UF);
                xmlTxtWriter.WriteElementString("CEP", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].CEP);

                if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].cPais))
                {
                    xmlTxtWriter.WriteElementString("cPais", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].cPais);
                }
                if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xPais))
                {
                    xmlTxtWriter.WriteElementString("xPais", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].xPais);
                }
                if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].fone))
                {
                    xmlTxtWriter.WriteElementString("fone", infNFe_briridor.GetemitRows()[0].GetenderEmitRows()[0].fone);
                }

                xmlTxtWriter.WriteEndElement();

                // IE is always written, even when empty.
                xmlTxtWriter.WriteElementString("IE", infNFe_briridor.GetemitRows()[0].IE);

                // IEST is wrapped so that a DBNull column, which makes the typed getter throw,
                // just leaves the element out. An empty string is not caught, so an empty IEST
                // element is written.
                try
                {
                    xmlTxtWriter.WriteElementString("IEST", infNFe_briridor.GetemitRows()[0].IEST);
                }
                catch
                { }

                // CNAE is written only together with IM. A CNAE with no IM is dropped, and a
                // filled IM writes CNAE even when CNAE is empty.
                if (infNFe_briridor.GetemitRows()[0].IM != String.Empty)
                {
                    xmlTxtWriter.WriteElementString("IM", infNFe_briridor.GetemitRows()[0].IM);
                    xmlTxtWriter.WriteElementString("CNAE", infNFe_briridor.GetemitRows()[0].CNAE);
                }

                // CRT closes the emit section and is always written.
                xmlTxtWriter.WriteElementString("CRT", infNFe_briridor.GetemitRows()[0].CRT);
                #endregion
                xmlTxtWriter.WriteEndElement();

                // dest is optional. When the infNFe has no dest row, the whole element is left
                // out.
                if (infNFe_briridor.GetdestRows().Count() > 0)
                {
                    xmlTxtWriter.WriteStartElement("dest");
                    #region Node dest

                    // Priority is idEstrangeiro, then CNPJ, then CPF. Only the first filled one is
                    // written.
                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].idEstrangeiro))
                    {
                        xmlTxtWriter.WriteElementString("idEstrangeiro", infNFe_briridor.GetdestRows()[0].idEstrangeiro);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].CNPJ))
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", infNFe_briridor.GetdestRows()[0].CNPJ);
                    }
                    else if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].CPF))
                    {
                        xmlTxtWriter.WriteElementString("CPF", infNFe_briridor.GetdestRows()[0].CPF);
                    }
                    else
                    {
                        // When none of the three ids is filled, idEstrangeiro is still written
                        // with whatever the row holds, which keeps the element present but empty.
                        xmlTxtWriter.WriteElementString("idEstrangeiro", infNFe_briridor.GetdestRows()[0].idEstrangeiro);
                    }

                    // xNome is left out when blank.
                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].xNome)) xmlTxtWriter.WriteElementString("xNome", infNFe_briridor.GetdestRows()[0].xNome);

                    // enderDest is written only when there is an enderDest row. Only the first row
                    // is used.
                    if (infNFe_briridor.GetdestRows()[0].GetenderDestRows().Count() > 0)
                    {
                        xmlTxtWriter.WriteStartElement("enderDest");
                        xmlTxtWriter.WriteElementString("xLgr", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xLgr);
                        xmlTxtWriter.WriteElementString("nro", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].nro);

                        if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xCpl))
                        {
                            xmlTxtWriter.WriteElementString("xCpl", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xCpl);
                        }

                        xmlTxtWriter.WriteElementString("xBairro", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xBairro);
                        xmlTxtWriter.WriteElementString("cMun", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].cMun);
                        xmlTxtWriter.WriteElementString("xMun", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xMun);
                        xmlTxtWriter.WriteElementString("UF", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].UF);

                        // CEP is optional here, while in enderEmit it is always written.
                        if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].CEP))
                        {
                            xmlTxtWriter.WriteElementString("CEP", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].CEP);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].cPais))
                        {
                            xmlTxtWriter.WriteElementString("cPais", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].cPais);
                        }

                        if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xPais))
                        {
                            xmlTxtWriter.WriteElementString("xPais", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].xPais);
                        }
                        if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].fone))
                        {
                            xmlTxtWriter.WriteElementString("fone", infNFe_briridor.GetdestRows()[0].GetenderDestRows()[0].fone);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    // indIEDest is always written, after the address and before IE.
                    xmlTxtWriter.WriteElementString("indIEDest", infNFe_briridor.GetdestRows()[0].indIEDest);

                    // IE, ISUF, IM and email are each written only when not blank, and in this
                    // order.
                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].IE))
                    {
                        xmlTxtWriter.WriteElementString("IE", infNFe_briridor.GetdestRows()[0].IE);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].ISUF))
                    {
                        xmlTxtWriter.WriteElementString("ISUF", infNFe_briridor.GetdestRows()[0].ISUF);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].IM))
                    {
                        xmlTxtWriter.WriteElementString("IM", infNFe_briridor.GetdestRows()[0].IM);
                    }

                    if (!string.IsNullOrWhiteSpace(infNFe_briridor.GetdestRows()[0].email))
                    {
                        xmlTxtWriter.WriteElementString("email", infNFe_briridor.GetdestRows()[0].email);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // retirada, entrega and autXML are written once per row, in this fixed order after
                // dest. No rows means no element.
                foreach (pl_008h2.NewDataSet.retiradaRow retirada_briridor in infNFe_briridor.GetretiradaRows())
                {
                    xmlTxtWriter.WriteStartElement("retirada");
                    #region Node retirada

                    // CNPJ takes priority over CPF, tested against String.Empty only. If both are
                    // empty, no id is written.
                    if (retirada_briridor.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", retirada_briridor.CNPJ);
                    }
                    else if (retirada_briridor.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", retirada_briridor.CPF);
                    }

                    // The address fields except xCpl are written unconditionally.
                    xmlTxtWriter.WriteElementString("xLgr", retirada_briridor.xLgr);
                    xmlTxtWriter.WriteElementString("nro", retirada_briridor.nro);

                    if (!string.IsNullOrWhiteSpace(retirada_briridor.xCpl))
                    {
                        xmlTxtWriter.WriteElementString("xCpl", retirada_briridor.xCpl);
                    }

                    xmlTxtWriter.WriteElementString("xBairro", retirada_briridor.xBairro);
                    xmlTxtWriter.WriteElementString("cMun", retirada_briridor.cMun);
                    xmlTxtWriter.WriteElementString("xMun", retirada_briridor.xMun);
                    xmlTxtWriter.WriteElementString("UF", retirada_briridor.UF);
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.entregaRow entrega_briridor in infNFe_briridor.GetentregaRows())
                {
                    xmlTxtWriter.WriteStartElement("entrega");
                    #region Node entrega

                    // Same CNPJ-before-CPF rule and address layout as retirada.
                    if (entrega_briridor.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", entrega_briridor.CNPJ);
                    }
                    else if (entrega_briridor.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", entrega_briridor.CPF);
                    }

                    xmlTxtWriter.WriteElementString("xLgr", entrega_briridor.xLgr);
                    xmlTxtWriter.WriteElementString("nro", entrega_briridor.nro);

                    if (!string.IsNullOrWhiteSpace(entrega_briridor.xCpl))
                    {
                        xmlTxtWriter.WriteElementString("xCpl", entrega_briridor.xCpl);
                    }

                    xmlTxtWriter.WriteElementString("xBairro", entrega_briridor.xBairro);
                    xmlTxtWriter.WriteElementString("cMun", entrega_briridor.cMun);
                    xmlTxtWriter.WriteElementString("xMun", entrega_briridor.xMun);
                    xmlTxtWriter.WriteElementString("UF", entrega_briridor.UF);
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // Each autXML row carries just one id. With both CNPJ and CPF empty, an empty
                // autXML element is written.
                foreach (pl_008h2.NewDataSet.autXMLRow autXML_briridor in infNFe_briridor.GetautXMLRows())
                {
                    xmlTxtWriter.WriteStartElement("autXML");
                    #region Node autXML

                    if (autXML_briridor.CNPJ != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CNPJ", autXML_briridor.CNPJ);
                    }
                    else if (autXML_briridor.CPF != String.Empty)
                    {
                        xmlTxtWriter.WriteElementString("CPF", autXML_briridor.CPF);
                    }
                    #endregion

                    xmlTxtWriter.WriteEndElement();
                }

                // Each det row becomes one item. Items come out in row order, and nItem is copied
                // from the row as it is, with no renumbering.
                foreach (pl_008h2.NewDataSet.detRow det_briridor in infNFe_briridor.GetdetRows())
                {
                    xmlTxtWriter.WriteStartElement("det");
                    xmlTxtWriter.WriteAttributeString("nItem", det_briridor.nItem);
                    #region Node det

                    // prod rows are written before imposto rows within each det.
                    foreach (pl_008h2.NewDataSet.prodRow prod_briridor in det_briridor.GetprodRows())
                    {
                        xmlTxtWriter.WriteStartElement("prod");
                        #region Node prod
                        // cProd through NCM are always written. cEAN must be present even when
                        // empty, which gives an empty element.
                        xmlTxtWriter.WriteElementString("cProd", prod_briridor.cProd);
                        xmlTxtWriter.WriteElementString("cEAN", prod_briridor.cEAN);
                        xmlTxtWriter.WriteElementString("xProd", prod_briridor.xProd);
                        xmlTxtWriter.WriteElementString("NCM", prod_briridor.NCM);

                        // NVE, CEST and EXTIPI sit between NCM and CFOP and are dropped when
                        // blank.
                        if (!string.IsNullOrWhiteSpace(prod_briridor.NVE)) xmlTxtWriter.WriteElementString("NVE", prod_briridor.NVE);
                        if (!string.IsNullOrWhiteSpace(prod_briridor.CEST)) xmlTxtWriter.WriteElementString("CEST", prod_briridor.CEST);
                        if (!string.IsNullOrWhiteSpace(prod_briridor.EXTIPI)) xmlTxtWriter.WriteElementString("EXTIPI", prod_briridor.EXTIPI);

                        // CFOP through vUnTrib are always written.
                        xmlTxtWriter.WriteElementString("CFOP", prod_briridor.CFOP);
                        xmlTxtWriter.WriteElementString("uCom", prod_briridor.uCom);
                        xmlTxtWriter.WriteElementString("qCom", prod_briridor.qCom);
                        xmlTxtWriter.WriteElementString("vUnCom", prod_briridor.vUnCom);
                        xmlTxtWriter.WriteElementString("vProd", prod_briridor.vProd);
                        xmlTxtWriter.WriteElementString("cEANTrib", prod_briridor.cEANTrib);
                        xmlTxtWriter.WriteElementString("uTrib", prod_briridor.uTrib);
                        xmlTxtWriter.WriteElementString("qTrib", prod_briridor.qTrib);
                        xmlTxtWriter.WriteElementString("vUnTrib", prod_briridor.vUnTrib);

                        if (Convert.ToDouble(prod_briridor.vFrete) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vFrete", prod_briridor.vFrete);
                        }
                        if (Convert.ToDouble(prod_briridor.vSeg) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vSeg", prod_briridor.vSeg);
                        }
                        if (Convert.ToDouble(prod_briridor.vDesc) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vDesc", prod_briridor.vDesc);
                        }
                        if (Convert.ToDouble(prod_briridor.vOutro) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vOutro", prod_briridor.vOutro);
                        }
                        // indTot is always written, after the optional charges.
                        xmlTxtWriter.WriteElementString("indTot", prod_briridor.indTot);

                        // DI, detExport, xPed, nItemPed, nFCI and comb follow indTot in this
                        // order.
                        foreach (pl_008h2.NewDataSet.DIRow di_briridor in prod_briridor.GetDIRows())
                        {
                            xmlTxtWriter.WriteStartElement("DI");

                            xmlTxtWriter.WriteElementString("nDI", di_briridor.nDI);
                            xmlTxtWriter.WriteElementString("dDI", di_briridor.dDI);
                            xmlTxtWriter.WriteElementString("xLocDesemb", di_briridor.xLocDesemb);
                            xmlTxtWriter.WriteElementString("UFDesemb", di_briridor.UFDesemb);
                            xmlTxtWriter.WriteElementString("dDesemb", di_briridor.dDesemb);
                            xmlTxtWriter.WriteElementString("tpViaTransp", di_briridor.tpViaTransp);

                            // vAFRMM is written only when above zero, by the same
                            // culture-dependent test.
                            if (Convert.ToDouble(di_briridor.vAFRMM) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAFRMM", di_briridor.vAFRMM);
                            }

                            xmlTxtWriter.WriteElementString("tpIntermedio", di_briridor.tpIntermedio);

                            // CNPJ and UFTerceiro are optional and come between tpIntermedio and
                            // cExportador.
                            if (!string.IsNullOrWhiteSpace(di_briridor.CNPJ))
                            {
                                xmlTxtWriter.WriteElementString("CNPJ", di_briridor.CNPJ);
                            }
                            if (!string.IsNullOrWhiteSpace(di_briridor.UFTerceiro))
                            {
                                xmlTxtWriter.WriteElementString("UFTerceiro", di_briridor.UFTerceiro);
                            }

                            xmlTxtWriter.WriteElementString("cExportador", di_briridor.cExportador);

                            // adi rows are nested in their DI. vDescDI and nDraw are each dropped
                            // when empty or zero.
                            foreach (pl_008h2.NewDataSet.adiRow adi_briridor in di_briridor.GetadiRows())
                            {
                                xmlTxtWriter.WriteStartElement("adi");

                                xmlTxtWriter.WriteElementString("nAdicao", adi_briridor.nAdicao);
                                xmlTxtWriter.WriteElementString("nSeqAdic", adi_briridor.nSeqAdic);
                                xmlTxtWriter.WriteElementString("cFabricante", adi_briridor.cFabricante);

                                if (Convert.ToDouble(adi_briridor.vDescDI) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vDescDI", adi_briridor.vDescDI);
                                }

                                if (!string.IsNullOrWhiteSpace(adi_briridor.nDraw))
                                {
                                    xmlTxtWriter.WriteElementString("nDraw", adi_briridor.nDraw);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // nDraw in detExport is optional. exportInd rows are written inside it, in
                        // full.
                        foreach (pl_008h2.NewDataSet.detExportRow detExport_briridor in prod_briridor.GetdetExportRows())
                        {
                            xmlTxtWriter.WriteStartElement("detExport");

                            if (!string.IsNullOrWhiteSpace(detExport_briridor.nDraw))
                            {
                                xmlTxtWriter.WriteElementString("nDraw", detExport_briridor.nDraw);
                            }

                            foreach (pl_008h2.NewDataSet.exportIndRow exportInd_briridor in detExport_briridor.GetexportIndRows())
                            {
                                xmlTxtWriter.WriteStartElement("exportInd");

                                xmlTxtWriter.WriteElementString("nRE", exportInd_briridor.nRE);
                                xmlTxtWriter.WriteElementString("chNFe", exportInd_briridor.chNFe);
                                xmlTxtWriter.WriteElementString("qExport", exportInd_briridor.qExport);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        if (!string.IsNullOrWhiteSpace(prod_briridor.xPed))
                        {
                            xmlTxtWriter.WriteElementString("xPed", prod_briridor.xPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod_briridor.nItemPed))
                        {
                            xmlTxtWriter.WriteElementString("nItemPed", prod_briridor.nItemPed);
                        }
                        if (!string.IsNullOrWhiteSpace(prod_briridor.nFCI))
                        {
                            xmlTxtWriter.WriteElementString("nFCI", prod_briridor.nFCI);
                        }

                        // comb rows come last in prod. pMixGN is written only when above zero.
                        foreach (pl_008h2.NewDataSet.combRow comb_briridor in prod_briridor.GetcombRows())
                        {
                            xmlTxtWriter.WriteStartElement("comb");

                            xmlTxtWriter.WriteElementString("cProdANP", comb_briridor.cProdANP);

                            if (Convert.ToDouble(comb_briridor.pMixGN) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pMixGN", comb_briridor.pMixGN);
                            }

                            xmlTxtWriter.WriteElementString("UFCons", comb_briridor.UFCons);

                            xmlTxtWriter.WriteEndElement();
                        }

                        #endregion
                        xmlTxtWriter.WriteEndElement();
                    }

                    // imposto follows prod in the same det.
                    foreach (pl_008h2.NewDataSet.impostoRow imposto_briridor in det_briridor.GetimpostoRows())
                    {
                        xmlTxtWriter.WriteStartElement("imposto");
                        #region Node imposto

                        // vTotTrib is the first child of imposto and is written only when above
                        // zero.
                        if (Convert.ToDouble(imposto_briridor.vTotTrib) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vTotTrib", imposto_briridor.vTotTrib);
                        }

                        // Each ICMS row may hold rows of several ICMS groups. Every group with
                        // rows is written inside the same ICMS element, in the order of the loops
                        // below.
                        foreach (pl_008h2.NewDataSet.ICMSRow icms_briridor in imposto_briridor.GetICMSRows())
                        {
                            xmlTxtWriter.WriteStartElement("ICMS");

                            // ICMS00 always writes all six fields.
                            foreach (pl_008h2.NewDataSet.ICMS00Row ICMS00_briridor in icms_briridor.GetICMS00Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS00");
                                xmlTxtWriter.WriteElementString("orig", ICMS00_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS00_briridor.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS00_briridor.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS00_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS00_briridor.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS00_briridor.vICMS);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS10Row ICMS10_briridor in icms_briridor.GetICMS10Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS10");
                                xmlTxtWriter.WriteElementString("orig", ICMS10_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS10_briridor.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS10_briridor.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS10_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS10_briridor.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS10_briridor.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS10_briridor.modBCST);

                                // pMVAST and pRedBCST are written only when above zero. For
                                // example, a pMVAST of "0.00" is dropped.
                                if (Convert.ToDouble(ICMS10_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS10_briridor.pMVAST);
                                if (Convert.ToDouble(ICMS10_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS10_briridor.pRedBCST);

                                xmlTxtWriter.WriteElementString("vBCST", ICMS10_briridor.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMS10_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS10_briridor.vICMSST);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS20Row ICMS20_briridor in icms_briridor.GetICMS20Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS20");
                                xmlTxtWriter.WriteElementString("orig", ICMS20_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS20_briridor.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS20_briridor.modBC);
                                xmlTxtWriter.WriteElementString("pRedBC", ICMS20_briridor.pRedBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS20_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS20_briridor.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS20_briridor.vICMS);

                                // vICMSDeson and motDesICMS are written as a pair, only when
                                // vICMSDeson is above zero. A motDesICMS with a zero vICMSDeson is
                                // dropped.
                                if (Convert.ToDouble(ICMS20_briridor.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS20_briridor.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS20_briridor.motDesICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS30Row ICMS30_briridor in icms_briridor.GetICMS30Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS30");
                                xmlTxtWriter.WriteElementString("orig", ICMS30_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS30_briridor.CST);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS30_briridor.modBCST);

                                if (Convert.ToDouble(ICMS30_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS30_briridor.pMVAST);
                                if (Convert.ToDouble(ICMS30_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS30_briridor.pRedBCST);

                                xmlTxtWriter.WriteElementString("vBCST", ICMS30_briridor.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMS30_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS30_briridor.vICMSST);

                                if (Convert.ToDouble(ICMS30_briridor.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS30_briridor.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS30_briridor.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS40Row ICMS40_briridor in icms_briridor.GetICMS40Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS40");
                                xmlTxtWriter.WriteElementString("orig", ICMS40_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS40_briridor.CST);

                                if (Convert.ToDouble(ICMS40_briridor.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS40_briridor.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS40_briridor.motDesICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            // In ICMS51 every field after CST is optional: modBC when blank, and
                            // the numbers when zero or less. A row holding only orig and CST
                            // writes just those two.
                            foreach (pl_008h2.NewDataSet.ICMS51Row ICMS51_briridor in icms_briridor.GetICMS51Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS51");

                                xmlTxtWriter.WriteElementString("orig", ICMS51_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS51_briridor.CST);

                                if (!string.IsNullOrWhiteSpace(ICMS51_briridor.modBC))
                                {
                                    xmlTxtWriter.WriteElementString("modBC", ICMS51_briridor.modBC);
                                }

                                if (Convert.ToDouble(ICMS51_briridor.pRedBC) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pRedBC", ICMS51_briridor.pRedBC);
                                }

                                if (Convert.ToDouble(ICMS51_briridor.vBC) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vBC", ICMS51_briridor.vBC);
                                }

                                if (Convert.ToDouble(ICMS51_briridor.pICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pICMS", ICMS51_briridor.pICMS);
                                }

                                if (Convert.ToDouble(ICMS51_briridor.vICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMS", ICMS51_briridor.vICMS);
                                }

                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS60Row ICMS60_briridor in icms_briridor.GetICMS60Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS60");
                                xmlTxtWriter.WriteElementString("orig", ICMS60_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS60_briridor.CST);
                                // vBCSTRet and vICMSSTRet are each written only when above zero.
                                if (Convert.ToDouble(ICMS60_briridor.vBCSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vBCSTRet", ICMS60_briridor.vBCSTRet);
                                if (Convert.ToDouble(ICMS60_briridor.vICMSSTRet) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSSTRet", ICMS60_briridor.vICMSSTRet);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS70Row ICMS70_briridor in icms_briridor.GetICMS70Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS70");
                                xmlTxtWriter.WriteElementString("orig", ICMS70_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS70_briridor.CST);
                                xmlTxtWriter.WriteElementString("modBC", ICMS70_briridor.modBC);
                                xmlTxtWriter.WriteElementString("pRedBC", ICMS70_briridor.pRedBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMS70_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pICMS", ICMS70_briridor.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMS70_briridor.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMS70_briridor.modBCST);
                                // ICMS70 writes modBC through modBCST unconditionally. Only
                                // pMVAST, pRedBCST and the desoneration pair are conditional.
                                if (Convert.ToDouble(ICMS70_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMS70_briridor.pMVAST);
                                if (Convert.ToDouble(ICMS70_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMS70_briridor.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMS70_briridor.vBCST);

                                xmlTxtWriter.WriteElementString("pICMSST", ICMS70_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMS70_briridor.vICMSST);

                                if (Convert.ToDouble(ICMS70_briridor.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS70_briridor.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS70_briridor.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMS90Row ICMS90_briridor in icms_briridor.GetICMS90Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMS90");
                                xmlTxtWriter.WriteElementString("orig", ICMS90_briridor.orig);
                                xmlTxtWriter.WriteElementString("CST", ICMS90_briridor.CST);

                                // The own-ICMS block is written only when vBC or vICMS is above
                                // zero. With both zero, modBC, pRedBC and pICMS are dropped too,
                                // even if they are filled.
                                if (Convert.ToDouble(ICMS90_briridor.vBC) > 0 || Convert.ToDouble(ICMS90_briridor.vICMS) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("modBC", ICMS90_briridor.modBC);
                                    xmlTxtWriter.WriteElementString("vBC", ICMS90_briridor.vBC);
                                    if (Convert.ToDouble(ICMS90_briridor.pRedBC) > 0)
                                        xmlTxtWriter.WriteElementString("pRedBC", ICMS90_briridor.pRedBC);
                                    xmlTxtWriter.WriteElementString("pICMS", ICMS90_briridor.pICMS);
                                    xmlTxtWriter.WriteElementString("vICMS", ICMS90_briridor.vICMS);
                                }

                                // The ST block is triggered by vBCST alone. A vICMSST with a zero
                                // vBCST is not written.
                                if (Convert.ToDouble(ICMS90_briridor.vBCST) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("modBCST", ICMS90_briridor.modBCST);
                                    if (Convert.ToDouble(ICMS90_briridor.pMVAST) > 0)
                                        xmlTxtWriter.WriteElementString("pMVAST", ICMS90_briridor.pMVAST);
                                    if (Convert.ToDouble(ICMS90_briridor.pRedBCST) > 0)
                                        xmlTxtWriter.WriteElementString("pRedBCST", ICMS90_briridor.pRedBCST);
                                    xmlTxtWriter.WriteElementString("vBCST", ICMS90_briridor.vBCST);
                                    xmlTxtWriter.WriteElementString("pICMSST", ICMS90_briridor.pICMSST);
                                    xmlTxtWriter.WriteElementString("vICMSST", ICMS90_briridor.vICMSST);
                                }

                                if (Convert.ToDouble(ICMS90_briridor.vICMSDeson) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMS90_briridor.vICMSDeson);
                                    xmlTxtWriter.WriteElementString("motDesICMS", ICMS90_briridor.motDesICMS);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN101 writes credit rate and value unconditionally.
                            foreach (pl_008h2.NewDataSet.ICMSSN101Row ICMSSN101_briridor in icms_briridor.GetICMSSN101Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN101");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN101_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN101_briridor.CSOSN);
                                xmlTxtWriter.WriteElementString("pCredSN", ICMSSN101_briridor.pCredSN);
                                xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN101_briridor.vCredICMSSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            // ICMSSN102 carries only origin and CSOSN.
                            foreach (pl_008h2.NewDataSet.ICMSSN102Row ICMSSN102_briridor in icms_briridor.GetICMSSN102Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN102");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN102_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN102_briridor.CSOSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN201Row ICMSSN201_briridor in icms_briridor.GetICMSSN201Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN201");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN201_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN201_briridor.CSOSN);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN201_briridor.modBCST);
                                if (Convert.ToDouble(ICMSSN201_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN201_briridor.pMVAST);
                                if (Convert.ToDouble(ICMSSN201_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN201_briridor.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN201_briridor.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN201_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN201_briridor.vICMSST);
                                xmlTxtWriter.WriteElementString("pCredSN", ICMSSN201_briridor.pCredSN);
                                xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN201_briridor.vCredICMSSN);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN202Row ICMSSN202_briridor in icms_briridor.GetICMSSN202Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN202");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN202_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN202_briridor.CSOSN);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN202_briridor.modBCST);
                                if (Convert.ToDouble(ICMSSN202_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN202_briridor.pMVAST);
                                if (Convert.ToDouble(ICMSSN202_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN202_briridor.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN202_briridor.vBCST);
                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN202_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN202_briridor.vICMSST);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN500Row ICMSSN500_briridor in icms_briridor.GetICMSSN500Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN500");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN500_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN500_briridor.CSOSN);

                                // Both retained values are optional and tested separately.
                                if (Convert.ToDouble(ICMSSN500_briridor.vBCSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vBCSTRet", ICMSSN500_briridor.vBCSTRet);
                                if (Convert.ToDouble(ICMSSN500_briridor.vICMSSTRet) > 0)
                                    xmlTxtWriter.WriteElementString("vICMSSTRet", ICMSSN500_briridor.vICMSSTRet);
                                xmlTxtWriter.WriteEndElement();
                            }
                            foreach (pl_008h2.NewDataSet.ICMSSN900Row ICMSSN900_briridor in icms_briridor.GetICMSSN900Rows())
                            {
                                xmlTxtWriter.WriteStartElement("ICMSSN900");
                                xmlTxtWriter.WriteElementString("orig", ICMSSN900_briridor.orig);
                                xmlTxtWriter.WriteElementString("CSOSN", ICMSSN900_briridor.CSOSN);

                                // ICMSSN900 writes its own-ICMS and ST bases unconditionally. Only
                                // the reductions, the MVA and the credit pair are conditional.
                                xmlTxtWriter.WriteElementString("modBC", ICMSSN900_briridor.modBC);
                                xmlTxtWriter.WriteElementString("vBC", ICMSSN900_briridor.vBC);

                                if (Convert.ToDouble(ICMSSN900_briridor.pRedBC) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBC", ICMSSN900_briridor.pRedBC);

                                xmlTxtWriter.WriteElementString("pICMS", ICMSSN900_briridor.pICMS);
                                xmlTxtWriter.WriteElementString("vICMS", ICMSSN900_briridor.vICMS);
                                xmlTxtWriter.WriteElementString("modBCST", ICMSSN900_briridor.modBCST);
                                if (Convert.ToDouble(ICMSSN900_briridor.pMVAST) > 0)
                                    xmlTxtWriter.WriteElementString("pMVAST", ICMSSN900_briridor.pMVAST);
                                if (Convert.ToDouble(ICMSSN900_briridor.pRedBCST) > 0)
                                    xmlTxtWriter.WriteElementString("pRedBCST", ICMSSN900_briridor.pRedBCST);
                                xmlTxtWriter.WriteElementString("vBCST", ICMSSN900_briridor.vBCST);

                                xmlTxtWriter.WriteElementString("pICMSST", ICMSSN900_briridor.pICMSST);
                                xmlTxtWriter.WriteElementString("vICMSST", ICMSSN900_briridor.vICMSST);

                                // pCredSN and vCredICMSSN are written only when both are above
                                // zero. If either is zero, both are dropped.
                                if (Convert.ToDouble(ICMSSN900_briridor.pCredSN) > 0 && Convert.ToDouble(ICMSSN900_briridor.vCredICMSSN) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("pCredSN", ICMSSN900_briridor.pCredSN);
                                    xmlTxtWriter.WriteElementString("vCredICMSSN", ICMSSN900_briridor.vCredICMSSN);
                                }
                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // IPI writes its optional header fields first, then cEnq, which is always
                        // written, then its IPITrib and IPINT groups.
                        foreach (pl_008h2.NewDataSet.IPIRow IPI_briridor in imposto_briridor.GetIPIRows())
                        {
                            xmlTxtWriter.WriteStartElement("IPI");

                            if (!string.IsNullOrWhiteSpace(IPI_briridor.clEnq))
                                xmlTxtWriter.WriteElementString("clEnq", IPI_briridor.clEnq);
                            if (!string.IsNullOrWhiteSpace(IPI_briridor.CNPJProd))
                                xmlTxtWriter.WriteElementString("CNPJProd", IPI_briridor.CNPJProd);
                            if (!string.IsNullOrWhiteSpace(IPI_briridor.cSelo))
                                xmlTxtWriter.WriteElementString("cSelo", IPI_briridor.cSelo);
                            // qSelo is a number and is tested for above zero, while the other
                            // header fields are tested for blank.
                            if (Convert.ToDouble(IPI_briridor.qSelo) > 0)
                                xmlTxtWriter.WriteElementString("qSelo", IPI_briridor.qSelo);

                            xmlTxtWriter.WriteElementString("cEnq", IPI_briridor.cEnq);

                            foreach (pl_008h2.NewDataSet.IPITribRow IPITrib_briridor in IPI_briridor.GetIPITribRows())
                            {
                                xmlTxtWriter.WriteStartElement("IPITrib");

                                xmlTxtWriter.WriteElementString("CST", IPITrib_briridor.CST);
                                xmlTxtWriter.WriteElementString("vBC", IPITrib_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pIPI", IPITrib_briridor.pIPI);
                                // qUnid and vUnid are each written only when above zero. CST, vBC,
                                // pIPI and vIPI are always written.
                                if (Convert.ToDouble(IPITrib_briridor.qUnid) > 0)
                                    xmlTxtWriter.WriteElementString("qUnid", IPITrib_briridor.qUnid);
                                if (Convert.ToDouble(IPITrib_briridor.vUnid) > 0)
                                    xmlTxtWriter.WriteElementString("vUnid", IPITrib_briridor.vUnid);

                                xmlTxtWriter.WriteElementString("vIPI", IPITrib_briridor.vIPI);
                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.IPINTRow IPINT_briridor in IPI_briridor.GetIPINTRows())
                            {
                                xmlTxtWriter.WriteStartElement("IPINT");

                                xmlTxtWriter.WriteElementString("CST", IPINT_briridor.CST);
                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        // II writes all four values unconditionally, including zeros.
                        foreach (pl_008h2.NewDataSet.IIRow II_briridor in imposto_briridor.GetIIRows())
                        {
                            xmlTxtWriter.WriteStartElement("II");

                            xmlTxtWriter.WriteElementString("vBC", II_briridor.vBC);
                            xmlTxtWriter.WriteElementString("vDespAdu", II_briridor.vDespAdu);
                            xmlTxtWriter.WriteElementString("vII", II_briridor.vII);
                            xmlTxtWriter.WriteElementString("vIOF", II_briridor.vIOF);

                            xmlTxtWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.ISSQNRow ISSQN_briridor in imposto_briridor.GetISSQNRows())
                        {
                            xmlTxtWriter.WriteStartElement("ISSQN");

                            // vBC through cListServ, indISS and indIncentivo are always written.
                            // The values in between are dropped when zero, and the codes when
                            // blank.
                            xmlTxtWriter.WriteElementString("vBC", ISSQN_briridor.vBC);
                            xmlTxtWriter.WriteElementString("vAliq", ISSQN_briridor.vAliq);
                            xmlTxtWriter.WriteElementString("vISSQN", ISSQN_briridor.vISSQN);
                            xmlTxtWriter.WriteElementString("cMunFG", ISSQN_briridor.cMunFG);
                            xmlTxtWriter.WriteElementString("cListServ", ISSQN_briridor.cListServ);

                            if (Convert.ToDouble(ISSQN_briridor.vDeducao) > 0)
                                xmlTxtWriter.WriteElementString("vDeducao", ISSQN_briridor.vDeducao);
                            if (Convert.ToDouble(ISSQN_briridor.vOutro) > 0)
                                xmlTxtWriter.WriteElementString("vOutro", ISSQN_briridor.vOutro);
                            if (Convert.ToDouble(ISSQN_briridor.vDescIncond) > 0)
                                xmlTxtWriter.WriteElementString("vDescIncond", ISSQN_briridor.vDescIncond);
                            if (Convert.ToDouble(ISSQN_briridor.vISSRet) > 0)
                                xmlTxtWriter.WriteElementString("vISSRet", ISSQN_briridor.vISSRet);

                            xmlTxtWriter.WriteElementString("indISS", ISSQN_briridor.indISS);

                            if (!string.IsNullOrWhiteSpace(ISSQN_briridor.cServico))
                                xmlTxtWriter.WriteElementString("cServico", ISSQN_briridor.cServico);
                            if (!string.IsNullOrWhiteSpace(ISSQN_briridor.cMun))
                                xmlTxtWriter.WriteElementString("cMun", ISSQN_briridor.cMun);
                            if (!string.IsNullOrWhiteSpace(ISSQN_briridor.cPais))
                                xmlTxtWriter.WriteElementString("cPais", ISSQN_briridor.cPais);
                            if (!string.IsNullOrWhiteSpace(ISSQN_briridor.nProcesso))
                                xmlTxtWriter.WriteElementString("nProcesso", ISSQN_briridor.nProcesso);

                            xmlTxtWriter.WriteElementString("indIncentivo", ISSQN_briridor.indIncentivo);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // As with ICMS, every PIS group with rows is written inside the same PIS
                        // element.
                        foreach (pl_008h2.NewDataSet.PISRow PIS_briridor in imposto_briridor.GetPISRows())
                        {
                            xmlTxtWriter.WriteStartElement("PIS");

                            foreach (pl_008h2.NewDataSet.PISAliqRow PISAliq_briridor in PIS_briridor.GetPISAliqRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISAliq");

                                xmlTxtWriter.WriteElementString("CST", PISAliq_briridor.CST);
                                xmlTxtWriter.WriteElementString("vBC", PISAliq_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pPIS", PISAliq_briridor.pPIS);
                                xmlTxtWriter.WriteElementString("vPIS", PISAliq_briridor.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISQtdeRow PISQtde_briridor in PIS_briridor.GetPISQtdeRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISQtde");

                                xmlTxtWriter.WriteElementString("CST", PISQtde_briridor.CST);
                                xmlTxtWriter.WriteElementString("qBCProd", PISQtde_briridor.qBCProd);
                                xmlTxtWriter.WriteElementString("vAliqProd", PISQtde_briridor.vAliqProd);
                                xmlTxtWriter.WriteElementString("vPIS", PISQtde_briridor.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISNTRow PISNT_briridor in PIS_briridor.GetPISNTRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISNT");

                                xmlTxtWriter.WriteElementString("CST", PISNT_briridor.CST);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.PISOutrRow PISOutr_briridor in PIS_briridor.GetPISOutrRows())
                            {
                                xmlTxtWriter.WriteStartElement("PISOutr");

                                xmlTxtWriter.WriteElementString("CST", PISOutr_briridor.CST);

                                // A qBCProd above zero selects the quantity form (qBCProd and
                                // vAliqProd). Otherwise the rate form (vBC and pPIS) is written.
                                // The two forms never both appear, and vPIS always follows.
                                if (Convert.ToDouble(PISOutr_briridor.qBCProd) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("qBCProd", PISOutr_briridor.qBCProd);
                                    xmlTxtWriter.WriteElementString("vAliqProd", PISOutr_briridor.vAliqProd);
                                }
                                else
                                {
                                    xmlTxtWriter.WriteElementString("vBC", PISOutr_briridor.vBC);
                                    xmlTxtWriter.WriteElementString("pPIS", PISOutr_briridor.pPIS);
                                }

                                xmlTxtWriter.WriteElementString("vPIS", PISOutr_briridor.vPIS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.PISSTRow PISST_briridor in imposto_briridor.GetPISSTRows())
                        {
                            xmlTxtWriter.WriteStartElement("PISST");

                            // In PISST each basis field is dropped when zero, with no check that
                            // either the rate form or the quantity form remains complete. vPIS is
                            // always written.
                            if (Convert.ToDouble(PISST_briridor.vBC) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vBC", PISST_briridor.vBC);
                            }
                            if (Convert.ToDouble(PISST_briridor.pPIS) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pPIS", PISST_briridor.pPIS);
                            }
                            if (Convert.ToDouble(PISST_briridor.qBCProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("qBCProd", PISST_briridor.qBCProd);
                            }
                            if (Convert.ToDouble(PISST_briridor.vAliqProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAliqProd", PISST_briridor.vAliqProd);
                            }

                            xmlTxtWriter.WriteElementString("vPIS", PISST_briridor.vPIS);

                            xmlTxtWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.COFINSRow COFINS_briridor in imposto_briridor.GetCOFINSRows())
                        {
                            xmlTxtWriter.WriteStartElement("COFINS");

                            foreach (pl_008h2.NewDataSet.COFINSAliqRow COFINSAliq_briridor in COFINS_briridor.GetCOFINSAliqRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSAliq");

                                xmlTxtWriter.WriteElementString("CST", COFINSAliq_briridor.CST);
                                xmlTxtWriter.WriteElementString("vBC", COFINSAliq_briridor.vBC);
                                xmlTxtWriter.WriteElementString("pCOFINS", COFINSAliq_briridor.pCOFINS);
                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSAliq_briridor.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSQtdeRow COFINSQtde_briridor in COFINS_briridor.GetCOFINSQtdeRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSQtde");

                                xmlTxtWriter.WriteElementString("CST", COFINSQtde_briridor.CST);
                                xmlTxtWriter.WriteElementString("qBCProd", COFINSQtde_briridor.qBCProd);
                                xmlTxtWriter.WriteElementString("vAliqProd", COFINSQtde_briridor.vAliqProd);
                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSQtde_briridor.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSNTRow COFINSNT_briridor in COFINS_briridor.GetCOFINSNTRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSNT");

                                xmlTxtWriter.WriteElementString("CST", COFINSNT_briridor.CST);

                                xmlTxtWriter.WriteEndElement();
                            }

                            foreach (pl_008h2.NewDataSet.COFINSOutrRow COFINSOutr_briridor in COFINS_briridor.GetCOFINSOutrRows())
                            {
                                xmlTxtWriter.WriteStartElement("COFINSOutr");

                                xmlTxtWriter.WriteElementString("CST", COFINSOutr_briridor.CST);

                                // Same selection as PISOutr: a qBCProd above zero gives the
                                // quantity form, otherwise the rate form, and vCOFINS always
                                // follows.
                                if (Convert.ToDouble(COFINSOutr_briridor.qBCProd) > 0)
                                {
                                    xmlTxtWriter.WriteElementString("qBCProd", COFINSOutr_briridor.qBCProd);
                                    xmlTxtWriter.WriteElementString("vAliqProd", COFINSOutr_briridor.vAliqProd);
                                }
                                else
                                {
                                    xmlTxtWriter.WriteElementString("vBC", COFINSOutr_briridor.vBC);
                                    xmlTxtWriter.WriteElementString("pCOFINS", COFINSOutr_briridor.pCOFINS);
                                }

                                xmlTxtWriter.WriteElementString("vCOFINS", COFINSOutr_briridor.vCOFINS);

                                xmlTxtWriter.WriteEndElement();
                            }

                            xmlTxtWriter.WriteEndElement();
                        }

                        foreach (pl_008h2.NewDataSet.COFINSSTRow COFINSST_briridor in imposto_briridor.GetCOFINSSTRows())
                        {
                            xmlTxtWriter.WriteStartElement("COFINSST");

                            // Same per-field zero dropping as PISST. vCOFINS is always written.
                            if (Convert.ToDouble(COFINSST_briridor.vBC) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vBC", COFINSST_briridor.vBC);
                            }
                            if (Convert.ToDouble(COFINSST_briridor.pCOFINS) > 0)
                            {
                                xmlTxtWriter.WriteElementString("pCOFINS", COFINSST_briridor.pCOFINS);
                            }
                            if (Convert.ToDouble(COFINSST_briridor.qBCProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("qBCProd", COFINSST_briridor.qBCProd);
                            }
                            if (Convert.ToDouble(COFINSST_briridor.vAliqProd) > 0)
                            {
                                xmlTxtWriter.WriteElementString("vAliqProd", COFINSST_briridor.vAliqProd);
                            }

                            xmlTxtWriter.WriteElementString("vCOFINS", COFINSST_briridor.vCOFINS);

                            xmlTxtWriter.WriteEndElement();
                        }

                        // All eight ICMSUFDest values are written unconditionally, including
                        // zeros.
                        foreach (pl_008h2.NewDataSet.ICMSUFDestRow ICMSUFDest_briridor in imposto_briridor.GetICMSUFDestRows())
                        {
                            xmlTxtWriter.WriteStartElement("ICMSUFDest");

                            xmlTxtWriter.WriteElementString("vBCUFDest", ICMSUFDest_briridor.vBCUFDest);
                            xmlTxtWriter.WriteElementString("pFCPUFDest", ICMSUFDest_briridor.pFCPUFDest);
                            xmlTxtWriter.WriteElementString("pICMSUFDest", ICMSUFDest_briridor.pICMSUFDest);
                            xmlTxtWriter.WriteElementString("pICMSInter", ICMSUFDest_briridor.pICMSInter);
                            xmlTxtWriter.WriteElementString("pICMSInterPart", ICMSUFDest_briridor.pICMSInterPart);
                            xmlTxtWriter.WriteElementString("vFCPUFDest", ICMSUFDest_briridor.vFCPUFDest);
                            xmlTxtWriter.WriteElementString("vICMSUFDest", ICMSUFDest_briridor.vICMSUFDest);
                            xmlTxtWriter.WriteElementString("vICMSUFRemet", ICMSUFDest_briridor.vICMSUFRemet);

                            xmlTxtWriter.WriteEndElement();
                        }
                        #endregion
                        xmlTxtWriter.WriteEndElement();
                    }

                    // infAdProd follows imposto and closes the item. It is dropped when blank.
                    if (!string.IsNullOrWhiteSpace(det_briridor.infAdProd))
                    {
                        xmlTxtWriter.WriteElementString("infAdProd", det_briridor.infAdProd);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // total is always written and reads GettotalRows()[0]. An infNFe with no total row
                // throws here.
                xmlTxtWriter.WriteStartElement("total");
                #region Node total

                foreach (pl_008h2.NewDataSet.ICMSTotRow ICMSTot_briridor in infNFe_briridor.GettotalRows()[0].GetICMSTotRows())
                {
                    xmlTxtWriter.WriteStartElement("ICMSTot");

                    // vBC, vICMS and vICMSDeson are always written, even when zero.
                    xmlTxtWriter.WriteElementString("vBC", ICMSTot_briridor.vBC);
                    xmlTxtWriter.WriteElementString("vICMS", ICMSTot_briridor.vICMS);
                    xmlTxtWriter.WriteElementString("vICMSDeson", ICMSTot_briridor.vICMSDeson);

                    // The three interstate values are gated on vICMSUFDest alone. If it is zero,
                    // vFCPUFDest and vICMSUFRemet are dropped even when filled.
                    if (Convert.ToDouble(ICMSTot_briridor.vICMSUFDest) > 0)
                    {
                        xmlTxtWriter.WriteElementString("vFCPUFDest", ICMSTot_briridor.vFCPUFDest);
                        xmlTxtWriter.WriteElementString("vICMSUFDest", ICMSTot_briridor.vICMSUFDest);
                        xmlTxtWriter.WriteElementString("vICMSUFRemet", ICMSTot_briridor.vICMSUFRemet);
                    }

                    // vBCST through vNF are always written.
                    xmlTxtWriter.WriteElementString("vBCST", ICMSTot_briridor.vBCST);
                    xmlTxtWriter.WriteElementString("vST", ICMSTot_briridor.vST);
                    xmlTxtWriter.WriteElementString("vProd", ICMSTot_briridor.vProd);
                    xmlTxtWriter.WriteElementString("vFrete", ICMSTot_briridor.vFrete);
                    xmlTxtWriter.WriteElementString("vSeg", ICMSTot_briridor.vSeg);
                    xmlTxtWriter.WriteElementString("vDesc", ICMSTot_briridor.vDesc);
                    xmlTxtWriter.WriteElementString("vII", ICMSTot_briridor.vII);
                    xmlTxtWriter.WriteElementString("vIPI", ICMSTot_briridor.vIPI);
                    xmlTxtWriter.WriteElementString("vPIS", ICMSTot_briridor.vPIS);
                    xmlTxtWriter.WriteElementString("vCOFINS", ICMSTot_briridor.vCOFINS);
                    xmlTxtWriter.WriteElementString("vOutro", ICMSTot_briridor.vOutro);
                    xmlTxtWriter.WriteElementString("vNF", ICMSTot_briridor.vNF);
                    // vTotTrib is the last element of ICMSTot and is written only when above zero.
                    if (Convert.ToDouble(ICMSTot_briridor.vTotTrib) > 0)
                        xmlTxtWriter.WriteElementString("vTotTrib", ICMSTot_briridor.vTotTrib);

                    xmlTxtWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.ISSQNtotRow ISSQNtot_briridor in infNFe_briridor.GettotalRows()[0].GetISSQNtotRows())
                {
                    xmlTxtWriter.WriteStartElement("ISSQNtot");

                    // Each ISSQNtot value is dropped when zero. dCompet is always written, between
                    // vCOFINS and vDeducao.
                    if (Convert.ToDouble(ISSQNtot_briridor.vServ) > 0)
                        xmlTxtWriter.WriteElementString("vServ", ISSQNtot_briridor.vServ);
                    if (Convert.ToDouble(ISSQNtot_briridor.vBC) > 0)
                        xmlTxtWriter.WriteElementString("vBC", ISSQNtot_briridor.vBC);
                    if (Convert.ToDouble(ISSQNtot_briridor.vISS) > 0)
                        xmlTxtWriter.WriteElementString("vISS", ISSQNtot_briridor.vISS);
                    if (Convert.ToDouble(ISSQNtot_briridor.vPIS) > 0)
                        xmlTxtWriter.WriteElementString("vPIS", ISSQNtot_briridor.vPIS);
                    if (Convert.ToDouble(ISSQNtot_briridor.vCOFINS) > 0)
                        xmlTxtWriter.WriteElementString("vCOFINS", ISSQNtot_briridor.vCOFINS);

                    xmlTxtWriter.WriteElementString("dCompet", ISSQNtot_briridor.dCompet);

                    if (Convert.ToDouble(ISSQNtot_briridor.vDeducao) > 0)
                        xmlTxtWriter.WriteElementString("vDeducao", ISSQNtot_briridor.vDeducao);
                    if (Convert.ToDouble(ISSQNtot_briridor.vOutro) > 0)
                        xmlTxtWriter.WriteElementString("vOutro", ISSQNtot_briridor.vOutro);
                    if (Convert.ToDouble(ISSQNtot_briridor.vDescIncond) > 0)
                        xmlTxtWriter.WriteElementString("vDescIncond", ISSQNtot_briridor.vDescIncond);
                    if (Convert.ToDouble(ISSQNtot_briridor.vDescCond) > 0)
                        xmlTxtWriter.WriteElementString("vDescCond", ISSQNtot_briridor.vDescCond);
                    if (Convert.ToDouble(ISSQNtot_briridor.vISSRet) > 0)
                        xmlTxtWriter.WriteElementString("vISSRet", ISSQNtot_briridor.vISSRet);

                    // cRegTrib is the last element and is dropped when blank.
                    if (!string.IsNullOrWhiteSpace(ISSQNtot_briridor.cRegTrib))
                        xmlTxtWriter.WriteElementString("cRegTrib", ISSQNtot_briridor.cRegTrib);

                    xmlTxtWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.retTribRow retTrib_briridor in infNFe_briridor.GettotalRows()[0].GetretTribRows())
                {
                    xmlTxtWriter.WriteStartElement("retTrib");

                    // Every retTrib value is optional and dropped when zero. A row with all zeros
                    // writes an empty retTrib element.
                    if (Convert.ToDouble(retTrib_briridor.vRetPIS) > 0)
                        xmlTxtWriter.WriteElementString("vRetPIS", retTrib_briridor.vRetPIS);
                    if (Convert.ToDouble(retTrib_briridor.vRetCOFINS) > 0)
                        xmlTxtWriter.WriteElementString("vRetCOFINS", retTrib_briridor.vRetCOFINS);
                    if (Convert.ToDouble(retTrib_briridor.vRetCSLL) > 0)
                        xmlTxtWriter.WriteElementString("vRetCSLL", retTrib_briridor.vRetCSLL);
                    if (Convert.ToDouble(retTrib_briridor.vBCIRRF) > 0)
                        xmlTxtWriter.WriteElementString("vBCIRRF", retTrib_briridor.vBCIRRF);
                    if (Convert.ToDouble(retTrib_briridor.vIRRF) > 0)
                        xmlTxtWriter.WriteElementString("vIRRF", retTrib_briridor.vIRRF);
                    if (Convert.ToDouble(retTrib_briridor.vBCRetPrev) > 0)
                        xmlTxtWriter.WriteElementString("vBCRetPrev", retTrib_briridor.vBCRetPrev);
                    if (Convert.ToDouble(retTrib_briridor.vRetPrev) > 0)
                        xmlTxtWriter.WriteElementString("vRetPrev", retTrib_briridor.vRetPrev);

                    xmlTxtWriter.WriteEndElement();
                }

                #endregion
                xmlTxtWriter.WriteEndElement();

                foreach (pl_008h2.NewDataSet.transpRow transp_briridor in infNFe_briridor.GettranspRows())
                {
                    xmlTxtWriter.WriteStartElement("transp");
                    #region Node transp

                    // modFrete is always written first in transp.
                    xmlTxtWriter.WriteElementString("modFrete", transp_briridor.modFrete);

                    foreach (pl_008h2.NewDataSet.transportaRow transporta_briridor in infNFe_briridor.GettranspRows()[0].GettransportaRows())
                    {
                        xmlTxtWriter.WriteStartElement("transporta");

                        // CNPJ takes priority over CPF. The remaining carrier fields are each
                        // dropped when blank.
                        if (!string.IsNullOrWhiteSpace(transporta_briridor.CNPJ))
                        {
                            xmlTxtWriter.WriteElementString("CNPJ", transporta_briridor.CNPJ);
                        }
                        else if (!string.IsNullOrWhiteSpace(transporta_briridor.CPF))
                        {
                            xmlTxtWriter.WriteElementString("CPF", transporta_briridor.CPF);
                        }

                        if (!string.IsNullOrWhiteSpace(transporta_briridor.xNome))
                            xmlTxtWriter.WriteElementString("xNome", transporta_briridor.xNome);

                        if (!string.IsNullOrWhiteSpace(transporta_briridor.IE))
                            xmlTxtWriter.WriteElementString("IE", transporta_briridor.IE);

                        if (!string.IsNullOrWhiteSpace(transporta_briridor.xEnder))
                            xmlTxtWriter.WriteElementString("xEnder", transporta_briridor.xEnder);

                        if (!string.IsNullOrWhiteSpace(transporta_briridor.xMun))
                            xmlTxtWriter.WriteElementString("xMun", transporta_briridor.xMun);

                        if (!string.IsNullOrWhiteSpace(transporta_briridor.UF))
                            xmlTxtWriter.WriteElementString("UF", transporta_briridor.UF);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.retTranspRow retTransp_briridor in infNFe_briridor.GettranspRows()[0].GetretTranspRows())
                    {
                        xmlTxtWriter.WriteStartElement("retTransp");

                        // Each retTransp value is dropped when zero, and CFOP and cMunFG when
                        // blank.
                        if (Convert.ToDouble(retTransp_briridor.vServ) > 0)
                            xmlTxtWriter.WriteElementString("vServ", retTransp_briridor.vServ);
                        if (Convert.ToDouble(retTransp_briridor.vBCRet) > 0)
                            xmlTxtWriter.WriteElementString("vBCRet", retTransp_briridor.vBCRet);
                        if (Convert.ToDouble(retTransp_briridor.pICMSRet) > 0)
                            xmlTxtWriter.WriteElementString("pICMSRet", retTransp_briridor.pICMSRet);
                        if (Convert.ToDouble(retTransp_briridor.vICMSRet) > 0)
                            xmlTxtWriter.WriteElementString("vICMSRet", retTransp_briridor.vICMSRet);

                        if (!string.IsNullOrWhiteSpace(retTransp_briridor.CFOP))
                            xmlTxtWriter.WriteElementString("CFOP", retTransp_briridor.CFOP);

                        if (!string.IsNullOrWhiteSpace(retTransp_briridor.cMunFG))
                            xmlTxtWriter.WriteElementString("cMunFG", retTransp_briridor.cMunFG);

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.veicTranspRow veicTransp_briridor in infNFe_briridor.GettranspRows()[0].GetveicTranspRows())
                    {
                        xmlTxtWriter.WriteStartElement("veicTransp");

                        // placa and UF are always written; RNTC is optional. reboque follows the
                        // same layout.
                        xmlTxtWriter.WriteElementString("placa", veicTransp_briridor.placa);
                        xmlTxtWriter.WriteElementString("UF", veicTransp_briridor.UF);

                        if (!string.IsNullOrWhiteSpace(veicTransp_briridor.RNTC))
                        {
                            xmlTxtWriter.WriteElementString("RNTC", veicTransp_briridor.RNTC);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.reboqueRow reboque_briridor in infNFe_briridor.GettranspRows()[0].GetreboqueRows())
                    {
                        xmlTxtWriter.WriteStartElement("reboque");

                        xmlTxtWriter.WriteElementString("placa", reboque_briridor.placa);
                        xmlTxtWriter.WriteElementString("UF", reboque_briridor.UF);

                        if (!string.IsNullOrWhiteSpace(reboque_briridor.RNTC))
                        {
                            xmlTxtWriter.WriteElementString("RNTC", reboque_briridor.RNTC);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    // vagao and balsa come after the reboque rows and before vol.
                    if (!string.IsNullOrWhiteSpace(transp_briridor.vagao))
                    {
                        xmlTxtWriter.WriteElementString("vagao", transp_briridor.vagao);
                    }

                    if (!string.IsNullOrWhiteSpace(transp_briridor.balsa))
                    {
                        xmlTxtWriter.WriteElementString("balsa", transp_briridor.balsa);
                    }

                    foreach (pl_008h2.NewDataSet.volRow vol_briridor in infNFe_briridor.GettranspRows()[0].GetvolRows())
                    {
                        xmlTxtWriter.WriteStartElement("vol");

                        // qVol, pesoL and pesoB are dropped when zero; esp, marca and nVol when
                        // blank.
                        if (Convert.ToDouble(vol_briridor.qVol) > 0)
                            xmlTxtWriter.WriteElementString("qVol", vol_briridor.qVol);

                        if (!string.IsNullOrWhiteSpace(vol_briridor.esp))
                            xmlTxtWriter.WriteElementString("esp", vol_briridor.esp);

                        if (!string.IsNullOrWhiteSpace(vol_briridor.marca))
                            xmlTxtWriter.WriteElementString("marca", vol_briridor.marca);

                        if (!string.IsNullOrWhiteSpace(vol_briridor.nVol))
                            xmlTxtWriter.WriteElementString("nVol", vol_briridor.nVol);

                        if (Convert.ToDouble(vol_briridor.pesoL) > 0)
                            xmlTxtWriter.WriteElementString("pesoL", vol_briridor.pesoL);
                        if (Convert.ToDouble(vol_briridor.pesoB) > 0)
                            xmlTxtWriter.WriteElementString("pesoB", vol_briridor.pesoB);

                        // Each lacres row becomes its own lacres element, holding one nLacre.
                        foreach (pl_008h2.NewDataSet.lacresRow lacre_briridor in vol_briridor.GetlacresRows())
                        {
                            xmlTxtWriter.WriteStartElement("lacres");
                            xmlTxtWriter.WriteElementString("nLacre", lacre_briridor.nLacre);
                            xmlTxtWriter.WriteEndElement();
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                foreach (pl_008h2.NewDataSet.cobrRow cobr_briridor in infNFe_briridor.GetcobrRows())
                {
                    xmlTxtWriter.WriteStartElement("cobr");
                    #region Node cobr

                    // fat values are dropped when zero, and nFat when blank. An all-empty row
                    // writes an empty fat element.
                    foreach (pl_008h2.NewDataSet.fatRow fat_briridor in cobr_briridor.GetfatRows())
                    {
                        xmlTxtWriter.WriteStartElement("fat");

                        if (!string.IsNullOrWhiteSpace(fat_briridor.nFat))
                        {
                            xmlTxtWriter.WriteElementString("nFat", fat_briridor.nFat);
                        }
                        if (Convert.ToDouble(fat_briridor.vOrig) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vOrig", fat_briridor.vOrig);
                        }
                        if (Convert.ToDouble(fat_briridor.vDesc) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vDesc", fat_briridor.vDesc);
                        }
                        if (Convert.ToDouble(fat_briridor.vLiq) > 0)
                        {
                            xmlTxtWriter.WriteElementString("vLiq", fat_briridor.vLiq);
                        }

                        xmlTxtWriter.WriteEndElement();
                    }

                    foreach (pl_008h2.NewDataSet.dupRow dup_briridor in cobr_briridor.GetdupRows())
                    {
                        xmlTxtWriter.WriteStartElement("dup");

                        // nDup and dVenc are optional. vDup is always written, even when zero.
                        if (!string.IsNullOrWhiteSpace(dup_briridor.nDup))
                        {
                            xmlTxtWriter.WriteElementString("nDup", dup_briridor.nDup);
                        }

                        if (!string.IsNullOrWhiteSpace(dup_briridor.dVenc))
                        {
                            xmlTxtWriter.WriteElementString("dVenc", dup_briridor.dVenc);
                        }

                        xmlTxtWriter.WriteElementString("vDup", dup_briridor.vDup);

                        xmlTxtWriter.WriteEndElement();
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // One pag element per row, each with tPag and vPag written unconditionally.
                foreach (pl_008h2.NewDataSet.pagRow pag_briridor in infNFe_briridor.GetpagRows())
                {
                    xmlTxtWriter.WriteStartElement("pag");
                    #region Node pag

                    xmlTxtWriter.WriteElementString("tPag", pag_briridor.tPag);
                    xmlTxtWriter.WriteElementString("vPag", pag_briridor.vPag);

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // infAdic comes after pag. Both texts are optional, and obsCont rows follow them.
                foreach (pl_008h2.NewDataSet.infAdicRow infAdic_briridor in infNFe_briridor.GetinfAdicRows())
                {
                    xmlTxtWriter.WriteStartElement("infAdic");
                    #region Node infAdic
                    if (!string.IsNullOrWhiteSpace(infAdic_briridor.infAdFisco))
                    {
                        xmlTxtWriter.WriteElementString("infAdFisco", infAdic_briridor.infAdFisco);
                    }
                    if (!string.IsNullOrWhiteSpace(infAdic_briridor.infCpl))
                    {
                        xmlTxtWriter.WriteElementString("infCpl", infAdic_briridor.infCpl);
                    }

                    foreach (pl_008h2.NewDataSet.obsContRow obsCont_briridor in infAdic_briridor.GetobsContRows())
                    {
                        xmlTxtWriter.WriteStartElement("obsCont");

                        // xCampo and xTexto are each dropped when blank. A row with both blank
                        // writes an empty obsCont.
                        if (!string.IsNullOrWhiteSpace(obsCont_briridor.xCampo))
                            xmlTxtWriter.WriteElementString("xCampo", obsCont_briridor.xCampo);

                        if (!string.IsNullOrWhiteSpace(obsCont_briridor.xTexto))
                            xmlTxtWriter.WriteElementString("xTexto", obsCont_briridor.xTexto);

                        xmlTxtWriter.WriteEndElement();
                    }

                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // UFSaidaPais and xLocExporta are always written; xLocDespacho is optional.
                foreach (pl_008h2.NewDataSet.exportaRow exporta_briridor in infNFe_briridor.GetexportaRows())
                {
                    xmlTxtWriter.WriteStartElement("exporta");
                    #region Node exporta
                    xmlTxtWriter.WriteElementString("UFSaidaPais", exporta_briridor.UFSaidaPais);
                    xmlTxtWriter.WriteElementString("xLocExporta", exporta_briridor.xLocExporta);
                    if (!string.IsNullOrWhiteSpace(exporta_briridor.xLocDespacho))
                    {
                        xmlTxtWriter.WriteElementString("xLocDespacho", exporta_briridor.xLocDespacho);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                // compra is the last section of infNFe. Each of its three fields is dropped when
                // blank.
                foreach (pl_008h2.NewDataSet.compraRow compra_briridor in infNFe_briridor.GetcompraRows())
                {
                    xmlTxtWriter.WriteStartElement("compra");
                    #region Node compra
                    if (!string.IsNullOrWhiteSpace(compra_briridor.xNEmp))
                    {
                        xmlTxtWriter.WriteElementString("xNEmp", compra_briridor.xNEmp);
                    }
                    if (!string.IsNullOrWhiteSpace(compra_briridor.xPed))
                    {
                        xmlTxtWriter.WriteElementString("xPed", compra_briridor.xPed);
                    }
                    if (!string.IsNullOrWhiteSpace(compra_briridor.xCont))
                    {
                        xmlTxtWriter.WriteElementString("xCont", compra_briridor.xCont);
                    }
                    #endregion
                    xmlTxtWriter.WriteEndElement();
                }

                xmlTxtWriter.WriteEndElement();
            }

            // Closes the NFe root. WriteFullEndElement writes an explicit closing tag, so an NFe
            // with no infNFe rows becomes <NFe ...></NFe> rather than a self-closed tag.
            xmlTxtWriter.WriteFullEndElement();

            }
            catch
            {
                xmlTxtWriter.Close();
                System.IO.File.Delete(sFile_Path);
                throw;
            }
            // Close flushes the buffered text to the file and releases it. Output is not complete
            // on disk until this call.
            xmlTxtWriter.Close();
            xmlTxtWriter = null;

            return true;
        }
    }
}
