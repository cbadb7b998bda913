/*
 * Builds the <imposto> XML fragment for one item from plain settable values. Callers assign the
 * properties, then call ToString, which reads the backing fields and appends the groups in a fixed
 * order: vItem12741, ICMS, PIS, COFINS and ISSQN. Each group is included or left out by its own
 * trigger, which is a non-empty code string for most groups and a base above zero for the ST and
 * ISSQN groups. Leaving a property at its default therefore omits that group. The object keeps no
 * other state, so every ToString call reflects the latest assignments.
 */
namespace CALTARIX.SAT.Std {
    using CALTARIX.Funcoes;

    /// <summary>
    /// String fields start as string.Empty and decimals as zero, and ToString reads these values as
    /// "not set". A string property assigned null still passes the != "" tests, so its group is
    /// written with an empty value where the string would go.
    /// </summary>
    public class clsXML_Impostos {
        private string myICMS00CST = string.Empty;
        private string myICMS00Orig = string.Empty;
        private decimal myICMS00pICMS;
        private decimal myICMS00vICMS;
        private string myICMS40CST = string.Empty;
        private string myICMS40SOrig = string.Empty;
        private string myICMS102CSOSN = string.Empty;
        private string myICMS102NOrig = string.Empty;
        private decimal myICMS900pICMS;
        private string myICMS900Orig = string.Empty;
        private decimal myICMS900vICMS;
        private string myICMS900CSOSN = string.Empty;
        private decimal myPISAliqvBCPIS;
        private decimal myPISAliqpPIS;
        private decimal myPISAliqvPIS;
        private string myPISAliqCST = string.Empty;
        private decimal myPISQtdevAliqProd;
        private decimal myPISQtdevPIS;
        private decimal myPISQtdeqBCProd;
        private string myPISQtdeCST = string.Empty;
        private decimal myPISOutrvBC;
        private decimal myPISOutrpPIS;
        private decimal myPISOutrqBCProd;
        private decimal myPISOutrvAliqProd;
        private decimal myPISOutrvPIS;
        private string myPISNTCST = string.Empty;
        private string myPISSNCST = string.Empty;
        private string myPISOutrCST = string.Empty;
        private decimal myPISSTvBC;
        private decimal myPISSTpPIS;
        private decimal myPISSTqBCProd;
        private decimal myPISSTvAliqProd;
        private decimal myPISSTvPIS;
        private decimal myCOFINSAliqvBC;
        private decimal myCOFINSAliqpCOFINS;
        private decimal myCOFINSAliqvCOFINS;
        private string myCOFINSAliqCST = string.Empty;
        private decimal myCOFINSQtdevAliqProd;
        private decimal myCOFINSQtdeqBCProd;
        private decimal myCOFINSQtdevCOFINS;
        private string myCOFINSQtdeCST = string.Empty;
        private decimal myCOFINSOutrvBC;
        private decimal myCOFINSOutrpCOFINS;
        private decimal myCOFINSOutrqBCProd;
        private decimal myCOFINSOutrvAliqProd;
        private decimal myCOFINSOutrvCOFINS;
        private string myCOFINSNTCST = string.Empty;
        private string myCOFINSSNCST = string.Empty;
        private string myCOFINSOutrCST = string.Empty;
        private decimal myCOFINSSTvBC;
        private decimal myCOFINSSTpCOFINS;
        private decimal myCOFINSSTqBCProd;
        private decimal myCOFINSSTvAliqProd;
        private decimal myCOFINSSTvCOFINS;
        private decimal myISSQNvDeducISSQN;
        private decimal myISSQNvBC;
        private decimal myISSQNvAliq;
        private decimal myISSQNvISSQN;
        private decimal myISSQNindIncFisc;
        private string myISSQNcMunFG = string.Empty;
        private string myISSQNcListServ = string.Empty;
        private string myISSQNcServTribMun = string.Empty;
        private string myISSQNcNatOp = string.Empty;
        private decimal myvItem12741;

        #region propriedades

        /// <summary>
        /// Written as the first child of &lt;imposto&gt; on every call, even when it is zero.
        /// </summary>
        public decimal vItem12741 { get => myvItem12741; set => myvItem12741 = value; }
        public string ICMS00Orig { get => myICMS00Orig; set => myICMS00Orig = value; }
        public string ICMS00CST { get => myICMS00CST; set => myICMS00CST = value; }
        public decimal ICMS00pICMS { get => myICMS00pICMS; set => myICMS00pICMS = value; }
        public decimal ICMS00vICMS { get => myICMS00vICMS; set => myICMS00vICMS = value; }
        public decimal ICMS900vICMS { get => myICMS900vICMS; set => myICMS900vICMS = value; }
        public decimal ICMS900pICMS { get => myICMS900pICMS; set => myICMS900pICMS = value; }
        public string ICMS900CSOSN { get => myICMS900CSOSN; set => myICMS900CSOSN = value; }
        public string ICMS900Orig { get => myICMS900Orig; set => myICMS900Orig = value; }
        public string ICMS102NOrig { get => myICMS102NOrig; set => myICMS102NOrig = value; }
        public string ICMS102CSOSN { get => myICMS102CSOSN; set => myICMS102CSOSN = value; }
        public string ICMS40SOrig { get => myICMS40SOrig; set => myICMS40SOrig = value; }
        public string ICMS40CST { get => myICMS40CST; set => myICMS40CST = value; }

        public decimal PISSTvPIS { get => myPISSTvPIS; set => myPISSTvPIS = value; }
        public decimal PISSTvAliqProd { get => myPISSTvAliqProd; set => myPISSTvAliqProd = value; }
        public decimal PISSTqBCProd { get => myPISSTqBCProd; set => myPISSTqBCProd = value; }
        public decimal PISOutrvPIS { get => myPISOutrvPIS; set => myPISOutrvPIS = value; }
        public decimal PISOutrvAliqProd { get => myPISOutrvAliqProd; set => myPISOutrvAliqProd = value; }
        public decimal PISOutrqBCProd { get => myPISOutrqBCProd; set => myPISOutrqBCProd = value; }
        public decimal PISOutrpPIS { get => myPISOutrpPIS; set => myPISOutrpPIS = value; }
        public decimal PISOutrvBC { get => myPISOutrvBC; set => myPISOutrvBC = value; }
        public string PISOutrCST { get => myPISOutrCST; set => myPISOutrCST = value; }
        public string PISSNCST { get => myPISSNCST; set => myPISSNCST = value; }
        public string PISNTCST { get => myPISNTCST; set => myPISNTCST = value; }
        public string PISQtdeCST { get => myPISQtdeCST; set => myPISQtdeCST = value; }
        /// <summary>
        /// Backs the qBCProd value of the PISQtde group; the property name drops the q that the
        /// field and tag carry.
        /// </summary>
        public decimal PISQtdeBCProd { get => myPISQtdeqBCProd; set => myPISQtdeqBCProd = value; }
        public decimal PISQtdeAliqProd { get => myPISQtdevAliqProd; set => myPISQtdevAliqProd = value; }
        public decimal PISQtdevPIS { get => myPISQtdevPIS; set => myPISQtdevPIS = value; }
        public decimal PISAliqvPIS { get => myPISAliqvPIS; set => myPISAliqvPIS = value; }
        public string PISAliqCST { get => myPISAliqCST; set => myPISAliqCST = value; }
        public decimal PISAliqvBCPIS { get => myPISAliqvBCPIS; set => myPISAliqvBCPIS = value; }
        public decimal PISAliqpPIS { get => myPISAliqpPIS; set => myPISAliqpPIS = value; }
        public decimal PISSTvBC { get => myPISSTvBC; set => myPISSTvBC = value; }
        public decimal PISSTpPIS { get => myPISSTpPIS; set => myPISSTpPIS = value; }

        public decimal COFINSSTvCOFINS { get => myCOFINSSTvCOFINS; set => myCOFINSSTvCOFINS = value; }
        public decimal COFINSSTvAliqProd { get => myCOFINSSTvAliqProd; set => myCOFINSSTvAliqProd = value; }
        public decimal COFINSSTqBCProd { get => myCOFINSSTqBCProd; set => myCOFINSSTqBCProd = value; }
        public decimal COFINSSTpCOFINS { get => myCOFINSSTpCOFINS; set => myCOFINSSTpCOFINS = value; }
        public decimal COFINSSTvBC { get => myCOFINSSTvBC; set => myCOFINSSTvBC = value; }
        public decimal COFINSOutrvCOFINS { get => myCOFINSOutrvCOFINS; set => myCOFINSOutrvCOFINS = value; }
        public decimal COFINSOutrvAliqProd { get => myCOFINSOutrvAliqProd; set => myCOFINSOutrvAliqProd = value; }
        public decimal COFINSOutrqBCProd { get => myCOFINSOutrqBCProd; set => myCOFINSOutrqBCProd = value; }
        public decimal COFINSOutrpCOFINS { get => myCOFINSOutrpCOFINS; set => myCOFINSOutrpCOFINS = value; }
        public decimal COFINSOutrvBC { get => myCOFINSOutrvBC; set => myCOFINSOutrvBC = value; }
        public string COFINSOutrCST { get => myCOFINSOutrCST; set => myCOFINSOutrCST = value; }
        public string COFINSSNCST { get => myCOFINSSNCST; set => myCOFINSSNCST = value; }
        public string COFINSNTCST { get => myCOFINSNTCST; set => myCOFINSNTCST = value; }
        public decimal COFINSQtdevntCOFINS { get => myCOFINSQtdevCOFINS; set => myCOFINSQtdevCOFINS = value; }
        public decimal COFINSQtdevAliqProd { get => myCOFINSQtdevAliqProd; set => myCOFINSQtdevAliqProd = value; }
        public decimal COFINSQtdeqBCProd { get => myCOFINSQtdeqBCProd; set => myCOFINSQtdeqBCProd = value; }
        public string COFINSQtdeCST { get => myCOFINSQtdeCST; set => myCOFINSQtdeCST = value; }
        public decimal COFINSAliqvBC { get => myCOFINSAliqvBC; set => myCOFINSAliqvBC = value; }
        public decimal COFINSAliqvCOFINS { get => myCOFINSAliqvCOFINS; set => myCOFINSAliqvCOFINS = value; }
        public decimal COFINSAliqpCOFINS { get => myCOFINSAliqpCOFINS; set => myCOFINSAliqpCOFINS = value; }
        public string COFINSAliqCST { get => myCOFINSAliqCST; set => myCOFINSAliqCST = value; }

        public decimal ISSQNindIncFisc { get => myISSQNindIncFisc; set => myISSQNindIncFisc = value; }
        public string ISSQNcNatOp { get => myISSQNcNatOp; set => myISSQNcNatOp = value; }
        public string ISSQNcServTribMun { get => myISSQNcServTribMun; set => myISSQNcServTribMun = value; }
        public string ISSQNcListServ { get => myISSQNcListServ; set => myISSQNcListServ = value; }
        public string ISSQNcMunFG { get => myISSQNcMunFG; set => myISSQNcMunFG = value; }
        public decimal ISSQNvISSQN { get => myISSQNvISSQN; set => myISSQNvISSQN = value; }
        public decimal ISSQNvAliq { get => myISSQNvAliq; set => myISSQNvAliq = value; }
        public decimal ISSQNvBC { get => myISSQNvBC; set => myISSQNvBC = value; }
        public decimal ISSQNvDeducISSQN { get => myISSQNvDeducISSQN; set => myISSQNvDeducISSQN = value; }

        #endregion

        /// <summary>
        /// Returns the whole &lt;imposto&gt; element as one string with no XML declaration. Every
        /// numeric value except indIncFisc goes through Numeros.Formatar_Numero_SQL.
        /// </summary>
        public override string ToString() {
            string xml_icms_cstsn = "";
            bool confirma_imposto;
            xml_icms_cstsn = "<imposto>";
            // confirma_imposto records whether any ICMS group has been written, so the fallback
            // after the four checks knows whether the default group is needed.
            confirma_imposto = false;
            xml_icms_cstsn += string.Format("<vItem12741>{0}</vItem12741>", Numeros.Formatar_Numero_SQL(myvItem12741, 2));
            xml_icms_cstsn += "<ICMS>";

            if (myICMS00CST != "") {
                // Only CST 00 or 20 produce ICMS00, which carries Orig, CST and pICMS. Any other
                // non-empty value, e.g. 40, skips this block and leaves confirma_imposto false.
                if (myICMS00CST == "00" || myICMS00CST == "20") {
                    xml_icms_cstsn += "<ICMS00>";
                    xml_icms_cstsn += string.Format("<Orig>{0}</Orig>", myICMS00Orig);
                    xml_icms_cstsn += string.Format("<CST>{0}</CST>", myICMS00CST);
                    xml_icms_cstsn += string.Format("<pICMS>{0}</pICMS>", Numeros.Formatar_Numero_SQL(myICMS00pICMS, 2));
                    xml_icms_cstsn += "</ICMS00>";
                    confirma_imposto = true;
                }
            }
            // Any non-empty ICMS40CST triggers this group, and it is not exclusive with the
            // others. For example, ICMS00CST = 00 together with ICMS40CST = 41 yields both ICMS00
            // and ICMS40 inside <ICMS>.
            if (myICMS40CST != "") {
                xml_icms_cstsn += "<ICMS40>";
                xml_icms_cstsn += string.Format("<Orig>{0}</Orig>", myICMS40SOrig);
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myICMS40CST);
                xml_icms_cstsn += "</ICMS40>";
                confirma_imposto = true;
            }
            if (myICMS102CSOSN != "") {
                // With a CSOSN set but no origin, the else branch writes the literal pair Orig 0
                // and CSOSN 102, replacing the assigned CSOSN. For example, ICMS102CSOSN = 103
                // with an empty ICMS102NOrig still writes <CSOSN>102</CSOSN>.
                if (myICMS102NOrig != "") {
                    xml_icms_cstsn += "<ICMSSN102>";
                    xml_icms_cstsn += string.Format("<Orig>{0}</Orig>", myICMS102NOrig);
                    xml_icms_cstsn += string.Format("<CSOSN>{0}</CSOSN>", myICMS102CSOSN);
                    xml_icms_cstsn += "</ICMSSN102>";
                    confirma_imposto = true;
                }
                else {
                    xml_icms_cstsn += "<ICMSSN102>";
                    xml_icms_cstsn += "<Orig>0</Orig>";
                    xml_icms_cstsn += "<CSOSN>102</CSOSN>";
                    xml_icms_cstsn += "</ICMSSN102>";
                    confirma_imposto = true;
                }
            }
            if (myICMS900CSOSN != "") {//900
                // The origin is written unconditionally here, so an empty ICMS900Orig gives
                // <Orig></Orig>.
                xml_icms_cstsn += "<ICMSSN900>";
                xml_icms_cstsn += "<Orig>" + myICMS900Orig + "</Orig>";
                xml_icms_cstsn += "<CSOSN>" + myICMS900CSOSN + "</CSOSN>";
                xml_icms_cstsn += "<pICMS>" + Numeros.Formatar_Numero_SQL(myICMS900pICMS, 2) + "</pICMS>";
                xml_icms_cstsn += "</ICMSSN900>";
                confirma_imposto = true;
            }
            // Fallback when none of the four ICMS checks fired. This covers every ICMS trigger
            // being empty, or ICMS00CST alone holding a value other than 00 or 20. The <ICMS>
            // element then still receives ICMSSN102 with Orig 0 and CSOSN 102.
            if (!confirma_imposto) {
                xml_icms_cstsn += "<ICMSSN102>";
                xml_icms_cstsn += "<Orig>0</Orig>";
                xml_icms_cstsn += "<CSOSN>102</CSOSN>";
                xml_icms_cstsn += "</ICMSSN102>";
            }
            xml_icms_cstsn += "</ICMS>";
            // Each PIS variant is tested on its own and wrapped in its own <PIS> element. Two
            // non-empty CSTs, e.g. PISAliqCST and PISNTCST, produce two sibling <PIS> elements. If
            // none is set, no <PIS> is written.
            if (myPISAliqCST != "") {
                xml_icms_cstsn += "<PIS><PISAliq>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myPISAliqCST);
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myPISAliqvBCPIS, 2));
                xml_icms_cstsn += string.Format("<pPIS>{0}</pPIS>", Numeros.Formatar_Numero_SQL(myPISAliqpPIS, 2));
                xml_icms_cstsn += "</PISAliq></PIS>";
            }
            if (myPISQtdeCST != "") {
                xml_icms_cstsn += "<PIS><PISQtde>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myPISQtdeCST);
                // The quantity group carries CST, qBCProd and vAliqProd, all read from the PISQtde
                // fields.
                xml_icms_cstsn += string.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(myPISQtdeqBCProd, 2));
                xml_icms_cstsn += string.Format("<vAliqProd>{0}</vAliqProd>", Numeros.Formatar_Numero_SQL(myPISQtdevAliqProd, 2));
                xml_icms_cstsn += "</PISQtde></PIS>";
            }
            if (myPISNTCST != "") {
                // PISNT and the following PISSN group carry only the CST.
                xml_icms_cstsn += "<PIS><PISNT>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myPISNTCST);
                xml_icms_cstsn += "</PISNT></PIS>";
            }
            if (myPISSNCST != "") {
                xml_icms_cstsn += "<PIS><PISSN>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myPISSNCST);
                xml_icms_cstsn += "</PISSN></PIS>";
            }
            if (myPISOutrCST != "") {
                // PISOutr writes its CST followed by base, rate and amount.
                xml_icms_cstsn += "<PIS><PISOutr>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myPISOutrCST);
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myPISOutrvBC, 2));
                xml_icms_cstsn += string.Format("<pPIS>{0}</pPIS>", Numeros.Formatar_Numero_SQL(myPISOutrpPIS, 2));
                xml_icms_cstsn += string.Format("<vPIS>{0}</vPIS>", Numeros.Formatar_Numero_SQL(myPISOutrvPIS, 2));
                xml_icms_cstsn += "</PISOutr></PIS>";
            }
            // PISST has no CST and is keyed on its base instead. It appears only when PISSTvBC is
            // above zero, so a zero or negative base omits it even if the rate and quantity fields
            // are set.
            if (myPISSTvBC > 0) {
                xml_icms_cstsn += "<PIS><PISST>";
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myPISSTvBC, 2));
                xml_icms_cstsn += string.Format("<pPIS>{0}</pPIS>", Numeros.Formatar_Numero_SQL(myPISSTpPIS, 2));
                xml_icms_cstsn += string.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(myPISSTqBCProd, 2));
                xml_icms_cstsn += string.Format("<vAliqProd>{0}</vAliqProd>", Numeros.Formatar_Numero_SQL(myPISSTvAliqProd, 2));
                xml_icms_cstsn += "</PISST></PIS>";
            }
            //cofins
            if (myCOFINSAliqCST != "") {
                // This and the following COFINS blocks mirror the PIS sequence. Aliq, Qtde, NT, SN
                // and Outr are keyed on a non-empty CST, and each is wrapped in its own <COFINS>
                // element, so several set CSTs give several siblings.
                xml_icms_cstsn += "<COFINS><COFINSAliq>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myCOFINSAliqCST);
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myCOFINSAliqvBC, 2));
                xml_icms_cstsn += string.Format("<pCOFINS>{0}</pCOFINS>", Numeros.Formatar_Numero_SQL(myCOFINSAliqpCOFINS, 2));
                xml_icms_cstsn += "</COFINSAliq></COFINS>";
            }
            if (myCOFINSQtdeCST != "") {
                xml_icms_cstsn += "<COFINS><COFINSQtde>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myCOFINSQtdeCST);
                // The quantity group writes qBCProd and vAliqProd from the COFINSQtde fields.
                xml_icms_cstsn += string.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(myCOFINSQtdeqBCProd, 2));
                xml_icms_cstsn += string.Format("<vAliqProd>{0}</vAliqProd>", Numeros.Formatar_Numero_SQL(myCOFINSQtdevAliqProd, 2));
                xml_icms_cstsn += "</COFINSQtde></COFINS>";
            }
            if (myCOFINSNTCST != "") {
                xml_icms_cstsn += "<COFINS><COFINSNT>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myCOFINSNTCST);
                xml_icms_cstsn += "</COFINSNT></COFINS>";
            }
            if (myCOFINSSNCST != "") {
                xml_icms_cstsn += "<COFINS><COFINSSN>";
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myCOFINSSNCST);
                xml_icms_cstsn += "</COFINSSN></COFINS>";
            }
            if (myCOFINSOutrCST != "") {
                xml_icms_cstsn += "<COFINS><COFINSOutr>";
                // COFINSOutr writes its CST followed by base, rate and amount.
                xml_icms_cstsn += string.Format("<CST>{0}</CST>", myCOFINSOutrCST);
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myCOFINSOutrvBC, 2));
                xml_icms_cstsn += string.Format("<pCOFINS>{0}</pCOFINS>", Numeros.Formatar_Numero_SQL(myCOFINSOutrpCOFINS, 2));
                xml_icms_cstsn += string.Format("<vCOFINS>{0}</vCOFINS>", Numeros.Formatar_Numero_SQL(myCOFINSOutrvCOFINS, 2));
                xml_icms_cstsn += "</COFINSOutr></COFINS>";
            }
            // Like PISST, COFINSST is keyed only on a positive base, and it writes base, rate,
            // quantity and vAliqProd without a CST.
            if (myCOFINSSTvBC > 0) {
                xml_icms_cstsn += "<COFINS><COFINSST>";
                xml_icms_cstsn += string.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(myCOFINSSTvBC, 2));
                xml_icms_cstsn += string.Format("<pCOFINS>{0}</pCOFINS>", Numeros.Formatar_Numero_SQL(myCOFINSSTpCOFINS, 2));
                xml_icms_cstsn += string.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(myCOFINSSTqBCProd, 2));
                xml_icms_cstsn += string.Format("<vAliqProd>{0}</vAliqProd>", Numeros.Formatar_Numero_SQL(myCOFINSSTvAliqProd, 2));
                xml_icms_cstsn += "</COFINSST></COFINS>";
            }
            // ISSQN is written only when ISSQNvBC is above zero. Once it is, vDeducISSQN, vAliq
            // and vISSQN follow even when they are zero.
            if (myISSQNvBC > 0) {
                xml_icms_cstsn += "<ISSQN>";
                xml_icms_cstsn += "<vDeducISSQN>" + Numeros.Formatar_Numero_SQL(myISSQNvDeducISSQN, 2) + "</vDeducISSQN>";
                xml_icms_cstsn += "<vBC>" + Numeros.Formatar_Numero_SQL(myISSQNvBC, 2) + "</vBC>";
                xml_icms_cstsn += "<vAliq>" + Numeros.Formatar_Numero_SQL(myISSQNvAliq, 2) + "</vAliq>";
                xml_icms_cstsn += "<vISSQN>" + Numeros.Formatar_Numero_SQL(myISSQNvISSQN, 2) + "</vISSQN>";
                // cMunFG, cListServ and cServTribMun are optional, and each is left out when
                // empty.
                if (myISSQNcMunFG != "") {
                    xml_icms_cstsn += "<cMunFG>" + myISSQNcMunFG + "</cMunFG>";
                }
                if (myISSQNcListServ != "") {
                    xml_icms_cstsn += "<cListServ>" + myISSQNcListServ + "</cListServ>";
                }
                if (myISSQNcServTribMun != "") {
                    xml_icms_cstsn += "<cServTribMun>" + myISSQNcServTribMun + "</cServTribMun>";
                }

                // cNatOp has no emptiness test, so an unset value yields <cNatOp></cNatOp>.
                xml_icms_cstsn += "<cNatOp>" + myISSQNcNatOp + "</cNatOp>";
                // indIncFisc uses decimal.ToString instead of the shared formatter, so the output
                // follows the value's own scale and the current culture. For example, 1m gives 1,
                // while 1.0m gives 1.0 or 1,0 depending on the culture's decimal separator.
                xml_icms_cstsn += "<indIncFisc>" + myISSQNindIncFisc.ToString() + "</indIncFisc>";

                xml_icms_cstsn += "</ISSQN>";
            }

            // Closes the root element; the caller receives a fragment it can concatenate into a
            // larger document.
            xml_icms_cstsn += "</imposto>";
            return xml_icms_cstsn;
        }
    }
}
