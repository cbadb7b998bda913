/*
 * Builds the imposto element of one receipt item from flat string and decimal fields,
 * concatenating text in a fixed order: vItem12741, one ICMS element, the PIS groups, the COFINS
 * groups and an optional ISSQN block. Each group has its own trigger. Most groups use a non-empty
 * CST or CSOSN, while PISST, COFINSST and ISSQN use a base above zero. The ICMS element always
 * holds at least one group because of a fallback, but PIS, COFINS and ISSQN can be missing
 * entirely. ToString reads the fields and builds the text again on each call, so changes to
 * properties show up in the next result. clsSATElgin keeps an instance in its XML_Impostos
 * property.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std.Elgin {

    /// <summary>
    /// Builds the imposto block of one item. Each group is written only when its trigger field is
    /// set, so filling more than one CST for the same tax writes more than one group. Set exactly
    /// one per tax to get a single group.
    /// </summary>
    public class clsXML_Impostos {

        /// <summary>
        /// ICMS00CST works as a trigger only for "00" or "20", and ICMS00Orig is then written
        /// beside it as given. For example, CST "20" with origin "0" gives an ICMS00 group holding
        /// Orig 0, CST 20 and the pICMS value with two decimals.
        /// </summary>
        private String myICMS00CST = String.Empty;
        private String myICMS00Orig = String.Empty;
        /// <summary>
        /// Any non-empty ICMS40CST writes an ICMS40 group carrying ICMS40SOrig. The CST value
        /// itself is not checked against a list.
        /// </summary>
        private String myICMS40CST = String.Empty;
        private String myICMS40SOrig = String.Empty;
        /// <summary>
        /// ICMS102CSOSN triggers the ICMSSN102 group. ICMS102NOrig then decides whether the values
        /// that were set go out, or the fixed origin 0 and CSOSN 102 are written instead.
        /// </summary>
        private String myICMS102CSOSN = String.Empty;
        private String myICMS102NOrig = String.Empty;
        /// <summary>
        /// ICMS900CSOSN triggers the ICMSSN900 group, and ICMS900Orig and the ICMS900 rate go out
        /// with it exactly as set.
        /// </summary>
        private String myICMS900Orig = String.Empty;
        private String myICMS900CSOSN = String.Empty;

        /// <summary>
        /// Each non-empty PIS CST adds its own PIS element. For example, setting PISAliqCST and
        /// PISNTCST together gives two sibling PIS elements, always in the order Aliq, Qtde, NT,
        /// SN, Outr.
        /// </summary>
        private String myPISAliqCST = String.Empty;
        private String myPISQtdeCST = String.Empty;
        private String myPISNTCST = String.Empty;
        private String myPISSNCST = String.Empty;
        private String myPISOutrCST = String.Empty;
        /// <summary>
        /// The COFINS CSTs work like the PIS ones: each one adds a separate COFINS element in the
        /// same Aliq, Qtde, NT, SN, Outr order.
        /// </summary>
        private String myCOFINSAliqCST = String.Empty;
        private String myCOFINSQtdeCST = String.Empty;
        private String myCOFINSNTCST = String.Empty;
        private String myCOFINSSNCST = String.Empty;
        private String myCOFINSOutrCST = String.Empty;
        /// <summary>
        /// These ISSQN codes are read only when ISSQNvBC is above zero. Without such a base they
        /// never reach the output.
        /// </summary>
        private String myISSQNcMunFG = String.Empty;
        private String myISSQNcListServ = String.Empty;
        private String myISSQNcServTribMun = String.Empty;
        private String myISSQNcNatOp = String.Empty;

        /// <summary>
        /// Decimal fields start at zero. The PISST group and ISSQN use a value above zero as their
        /// trigger, so leaving them unset keeps those groups out.
        /// </summary>
        private Decimal myvItem12741;
        private Decimal myICMS00pICMS;
        private Decimal myICMS00vICMS;
        private Decimal myICMS900pICMS;
        private Decimal myICMS900vICMS;
        private Decimal myPISAliqvBCPIS;
        private Decimal myPISAliqpPIS;
        private Decimal myPISAliqvPIS;
        private Decimal myPISQtdevAliqProd;
        private Decimal myPISQtdevPIS;
        private Decimal myPISQtdeqBCProd;
        private Decimal myPISOutrvBC;
        private Decimal myPISOutrpPIS;
        private Decimal myPISOutrqBCProd;
        private Decimal myPISOutrvAliqProd;
        private Decimal myPISOutrvPIS;
        private Decimal myPISSTvBC;
        private Decimal myPISSTpPIS;
        private Decimal myPISSTqBCProd;
        private Decimal myPISSTvAliqProd;
        private Decimal myPISSTvPIS;
        private Decimal myCOFINSAliqvBC;
        private Decimal myCOFINSAliqpCOFINS;
        private Decimal myCOFINSAliqvCOFINS;
        private Decimal myCOFINSQtdeqBCProd;
        private Decimal myCOFINSQtdevAliqProd;
        private Decimal myCOFINSQtdevCOFINS;
        private Decimal myCOFINSOutrvBC;
        private Decimal myCOFINSOutrpCOFINS;
        private Decimal myCOFINSOutrqBCProd;
        private Decimal myCOFINSOutrvAliqProd;
        private Decimal myCOFINSOutrvCOFINS;
        /// <summary>
        /// COFINSSTvBC is also a trigger, like PISSTvBC. The COFINSST group appears only for a base
        /// above zero, and COFINSSTpCOFINS is written only alongside it.
        /// </summary>
        private Decimal myCOFINSSTvBC;
        private Decimal myCOFINSSTpCOFINS;
        private Decimal myCOFINSSTqBCProd;
        private Decimal myCOFINSSTvAliqProd;
        private Decimal myCOFINSSTvCOFINS;
        private Decimal myISSQNvDeducISSQN;
        private Decimal myISSQNvBC;
        private Decimal myISSQNvAliq;
        private Decimal myISSQNvISSQN;
        private Decimal myISSQNindIncFisc;

        public Decimal vItem12741 {
            get { return this.myvItem12741; }
            set { this.myvItem12741 = value; }
        }
        public String ICMS00Orig {
            get { return this.myICMS00Orig; }
            set { this.myICMS00Orig = value; }
        }
        /// <summary>
        /// Setting ICMS00CST to any value other than "00" or "20", for example "40", writes no
        /// ICMS00 group. Such a value reaches the output only through ICMS40CST.
        /// </summary>
        public String ICMS00CST {
            get { return this.myICMS00CST; }
            set { this.myICMS00CST = value; }
        }
        public Decimal ICMS00pICMS {
            get { return this.myICMS00pICMS; }
            set { this.myICMS00pICMS = value; }
        }
        public Decimal ICMS00vICMS {
            get { return this.myICMS00vICMS; }
            set { this.myICMS00vICMS = value; }
        }
        public Decimal ICMS900vICMS {
            get { return this.myICMS900vICMS; }
            set { this.myICMS900vICMS = value; }
        }
        public Decimal ICMS900pICMS {
            get { return this.myICMS900pICMS; }
            set { this.myICMS900pICMS = value; }
        }
        public String ICMS900CSOSN {
            get { return this.myICMS900CSOSN; }
            set { this.myICMS900CSOSN = value; }
        }
        public String ICMS900Orig {
            get { return this.myICMS900Orig; }
            set { this.myICMS900Orig = value; }
        }
        /// <summary>
        /// With this origin left empty, the CSOSN set in ICMS102CSOSN never appears. For example,
        /// CSOSN "103" with no origin still produces CSOSN 102.
        /// </summary>
        public String ICMS102NOrig {
            get { return this.myICMS102NOrig; }
            set { this.myICMS102NOrig = value; }
        }
        public String ICMS102CSOSN {
            get { return this.myICMS102CSOSN; }
            set { this.myICMS102CSOSN = value; }
        }
        public String ICMS40SOrig {
            get { return this.myICMS40SOrig; }
            set { this.myICMS40SOrig = value; }
        }
        public String ICMS40CST {
            get { return this.myICMS40CST; }
            set { this.myICMS40CST = value; }
        }
        public Decimal PISSTvPIS {
            get { return this.myPISSTvPIS; }
            set { this.myPISSTvPIS = value; }
        }
        public Decimal PISSTvAliqProd {
            get { return this.myPISSTvAliqProd; }
            set { this.myPISSTvAliqProd = value; }
        }
        public Decimal PISSTqBCProd {
            get { return this.myPISSTqBCProd; }
            set { this.myPISSTqBCProd = value; }
        }
        public Decimal PISOutrvPIS {
            get { return this.myPISOutrvPIS; }
            set { this.myPISOutrvPIS = value; }
        }
        public Decimal PISOutrvAliqProd {
            get { return this.myPISOutrvAliqProd; }
            set { this.myPISOutrvAliqProd = value; }
        }
        public Decimal PISOutrqBCProd {
            get { return this.myPISOutrqBCProd; }
            set { this.myPISOutrqBCProd = value; }
        }
        public Decimal PISOutrpPIS {
            get { return this.myPISOutrpPIS; }
            set { this.myPISOutrpPIS = value; }
        }
        public Decimal PISOutrvBC {
            get { return this.myPISOutrvBC; }
            set { this.myPISOutrvBC = value; }
        }
        public String PISOutrCST {
            get { return this.myPISOutrCST; }
            set { this.myPISOutrCST = value; }
        }
        public String PISSNCST {
            get { return this.myPISSNCST; }
            set { this.myPISSNCST = value; }
        }
        public String PISNTCST {
            get { return this.myPISNTCST; }
            set { this.myPISNTCST = value; }
        }
        public String PISQtdeCST {
            get { return this.myPISQtdeCST; }
            set { this.myPISQtdeCST = value; }
        }
        /// <summary>
        /// PISQtdeBCProd and PISQtdeAliqProd read and write myPISQtdeqBCProd and
        /// myPISQtdevAliqProd, whose names differ from the property names.
        /// </summary>
        public Decimal PISQtdeBCProd {
            get { return this.myPISQtdeqBCProd; }
            set { this.myPISQtdeqBCProd = value; }
        }
        public Decimal PISQtdeAliqProd {
            get { return this.myPISQtdevAliqProd; }
            set { this.myPISQtdevAliqProd = value; }
        }
        public Decimal PISQtdevPIS {
            get { return this.myPISQtdevPIS; }
            set { this.myPISQtdevPIS = value; }
        }
        public Decimal PISAliqvPIS {
            get { return this.myPISAliqvPIS; }
            set { this.myPISAliqvPIS = value; }
        }
        public String PISAliqCST {
            get { return this.myPISAliqCST; }
            set { this.myPISAliqCST = value; }
        }
        public Decimal PISAliqvBCPIS {
            get { return this.myPISAliqvBCPIS; }
            set { this.myPISAliqvBCPIS = value; }
        }
        public Decimal PISAliqpPIS {
            get { return this.myPISAliqpPIS; }
            set { this.myPISAliqpPIS = value; }
        }
        /// <summary>
        /// PISSTpPIS appears only when PISSTvBC is above zero. A rate set together with a zero base
        /// is dropped without notice.
        /// </summary>
        public Decimal PISSTvBC {
            get { return this.myPISSTvBC; }
            set { this.myPISSTvBC = value; }
        }
        public Decimal PISSTpPIS {
            get { return this.myPISSTpPIS; }
            set { this.myPISSTpPIS = value; }
        }
        public Decimal COFINSSTvCOFINS {
            get { return this.myCOFINSSTvCOFINS; }
            set { this.myCOFINSSTvCOFINS = value; }
        }
        public Decimal COFINSSTvAliqProd {
            get { return this.myCOFINSSTvAliqProd; }
            set { this.myCOFINSSTvAliqProd = value; }
        }
        public Decimal COFINSSTqBCProd {
            get { return this.myCOFINSSTqBCProd; }
            set { this.myCOFINSSTqBCProd = value; }
        }
        public Decimal COFINSSTpCOFINS {
            get { return this.myCOFINSSTpCOFINS; }
            set { this.myCOFINSSTpCOFINS = value; }
        }
        public Decimal COFINSSTvBC {
            get { return this.myCOFINSSTvBC; }
            set { this.myCOFINSSTvBC = value; }
        }
        public Decimal COFINSOutrvCOFINS {
            get { return this.myCOFINSOutrvCOFINS; }
            set { this.myCOFINSOutrvCOFINS = value; }
        }
        public Decimal COFINSOutrvAliqProd {
            get { return this.myCOFINSOutrvAliqProd; }
            set { this.myCOFINSOutrvAliqProd = value; }
        }
        public Decimal COFINSOutrqBCProd {
            get { return this.myCOFINSOutrqBCProd; }
            set { this.myCOFINSOutrqBCProd = value; }
        }
        public Decimal COFINSOutrpCOFINS {
            get { return this.myCOFINSOutrpCOFINS; }
            set { this.myCOFINSOutrpCOFINS = value; }
        }
        public Decimal COFINSOutrvBC {
            get { return this.myCOFINSOutrvBC; }
            set { this.myCOFINSOutrvBC = value; }
        }
        public String COFINSOutrCST {
            get { return this.myCOFINSOutrCST; }
            set { this.myCOFINSOutrCST = value; }
        }
        public String COFINSSNCST {
            get { return this.myCOFINSSNCST; }
            set { this.myCOFINSSNCST = value; }
        }
        public String COFINSNTCST {
            get { return this.myCOFINSNTCST; }
            set { this.myCOFINSNTCST = value; }
        }
        public Decimal COFINSQtdevntCOFINS {
            get { return this.myCOFINSQtdevCOFINS; }
            set { this.myCOFINSQtdevCOFINS = value; }
        }
        public Decimal COFINSQtdevAliqProd {
            get { return this.myCOFINSQtdevAliqProd; }
            set { this.myCOFINSQtdevAliqProd = value; }
        }
        public Decimal COFINSQtdeqBCProd {
            get { return this.myCOFINSQtdeqBCProd; }
            set { this.myCOFINSQtdeqBCProd = value; }
        }
        public String COFINSQtdeCST {
            get { return this.myCOFINSQtdeCST; }
            set { this.myCOFINSQtdeCST = value; }
        }
        public Decimal COFINSAliqvBC {
            get { return this.myCOFINSAliqvBC; }
            set { this.myCOFINSAliqvBC = value; }
        }
        public Decimal COFINSAliqvCOFINS {
            get { return this.myCOFINSAliqvCOFINS; }
            set { this.myCOFINSAliqvCOFINS = value; }
        }
        public Decimal COFINSAliqpCOFINS {
            get { return this.myCOFINSAliqpCOFINS; }
            set { this.myCOFINSAliqpCOFINS = value; }
        }
        public String COFINSAliqCST {
            get { return this.myCOFINSAliqCST; }
            set { this.myCOFINSAliqCST = value; }
        }
        public Decimal ISSQNindIncFisc {
            get { return this.myISSQNindIncFisc; }
            set { this.myISSQNindIncFisc = value; }
        }
        public String ISSQNcNatOp {
            get { return this.myISSQNcNatOp; }
            set { this.myISSQNcNatOp = value; }
        }
        public String ISSQNcServTribMun {
            get { return this.myISSQNcServTribMun; }
            set { this.myISSQNcServTribMun = value; }
        }
        public String ISSQNcListServ {
            get { return this.myISSQNcListServ; }
            set { this.myISSQNcListServ = value; }
        }
        public String ISSQNcMunFG {
            get { return this.myISSQNcMunFG; }
            set { this.myISSQNcMunFG = value; }
        }
        public Decimal ISSQNvISSQN {
            get { return this.myISSQNvISSQN; }
            set { this.myISSQNvISSQN = value; }
        }
        public Decimal ISSQNvAliq {
            get { return this.myISSQNvAliq; }
            set { this.myISSQNvAliq = value; }
        }
        /// <summary>
        /// ISSQNvBC switches the whole ISSQN block on. A deduction, rate, tax or code set without a
        /// positive base is silently left out.
        /// </summary>
        public Decimal ISSQNvBC {
            get { return this.myISSQNvBC; }
            set { this.myISSQNvBC = value; }
        }
        public Decimal ISSQNvDeducISSQN {
            get { return this.myISSQNvDeducISSQN; }
            set { this.myISSQNvDeducISSQN = value; }
        }

        public override String ToString() {
            // String fields go between their tags verbatim. The groups always come out in this
            // order, whatever order the properties were set in.
            String xml = "<imposto>";
            // AoMenosUm records whether any ICMS group was written. Without one, a default
            // ICMSSN102 group is added, so ICMS is never empty.
            Boolean AoMenosUm = false;

            // vItem12741 is always written, with two decimals via Numeros.Formatar_Numero_SQL,
            // even when zero.
            xml += String.Format("<vItem12741>{0}</vItem12741>", Numeros.Formatar_Numero_SQL(this.myvItem12741, 2));

            // The ICMS element is opened unconditionally, and several ICMS groups can land in it.
            // For example, ICMS40CST and ICMS900CSOSN set together give ICMS40 followed by
            // ICMSSN900.
            xml += "<ICMS>";
            if (this.myICMS00CST != "") {
                // ICMS00 is written only for CST 00 or 20. Any other value here writes nothing,
                // and if no other group applies the default ICMSSN102 is used.
                if (this.myICMS00CST == "00" || this.myICMS00CST == "20") {
                    xml += "<ICMS00>";
                    xml += String.Format("<Orig>{0}</Orig>", this.myICMS00Orig);
                    xml += String.Format("<CST>{0}</CST>", this.myICMS00CST);
                    xml += String.Format("<pICMS>{0}</pICMS>", Numeros.Formatar_Numero_SQL(this.myICMS00pICMS, 2));
                    xml += "</ICMS00>";
                    AoMenosUm = true;
                }
            }
            // ICMS40 needs only a CST. Its origin is written as set, even if empty.
            if (this.myICMS40CST != "") {
                // ICMS40 carries only origin and CST, with no rate element, unlike ICMS00 and
                // ICMSSN900.
                xml += "<ICMS40>";
                xml += String.Format("<Orig>{0}</Orig>", this.myICMS40SOrig);
                xml += String.Format("<CST>{0}</CST>", this.myICMS40CST);
                xml += "</ICMS40>";
                AoMenosUm = true;
            }
            if (this.myICMS102CSOSN != "") {
                // With a CSOSN but no origin, the fixed pair origin 0 and CSOSN 102 is written,
                // and the CSOSN that was set does not appear.
                if (this.myICMS102NOrig != "") {
                    xml += "<ICMSSN102>";
                    xml += String.Format("<Orig>{0}</Orig>", this.myICMS102NOrig);
                    xml += String.Format("<CSOSN>{0}</CSOSN>", this.myICMS102CSOSN);
                    xml += "</ICMSSN102>";
                    AoMenosUm = true;
                }
                else {
                    // This branch and the fallback below produce the same text. A CSOSN set
                    // without an origin therefore cannot be told apart in the output from having
                    // no ICMS setting at all.
                    xml += "<ICMSSN102>";
                    xml += "<Orig>0</Orig>";
                    xml += "<CSOSN>102</CSOSN>";
                    xml += "</ICMSSN102>";
                    AoMenosUm = true;
                }
            }
            // ICMSSN900 does not depend on the ICMSSN102 check above, so setting both CSOSN fields
            // writes both groups side by side. Its pICMS uses two decimals, like ICMS00, while PIS
            // and COFINS rates use four.
            if (this.myICMS900CSOSN != "") {
                xml += "<ICMSSN900>";
                xml += "<Orig>" + this.myICMS900Orig + "</Orig>";
                xml += "<CSOSN>" + this.myICMS900CSOSN + "</CSOSN>";
                xml += "<pICMS>" + Numeros.Formatar_Numero_SQL(this.myICMS900pICMS, 2) + "</pICMS>";
                xml += "</ICMSSN900>";
                AoMenosUm = true;
            }
            // This fallback runs when no group above was written. It is the same block as the
            // no-origin branch: origin 0, CSOSN 102.
            if (!AoMenosUm) {
                // Every group above sets AoMenosUm, so this fallback never adds a second ICMSSN102
                // after the no-origin branch has already written one.
                xml += "<ICMSSN102>";
                xml += "<Orig>0</Orig>";
                xml += "<CSOSN>102</CSOSN>";
                xml += "</ICMSSN102>";
            }
            xml += "</ICMS>";



            // Each PIS group opens and closes its own PIS wrapper. The checks below are
            // independent, and none of them excludes another.
            if (this.myPISAliqCST != "") {
                xml += "<PIS><PISAliq>";
                xml += String.Format("<CST>{0}</CST>", this.myPISAliqCST);
                // Base values use two decimals via Formatar_Numero_SQL, while rates use four.
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myPISAliqvBCPIS, 2));
                // The rate is formatted with four decimals in the current culture, and the comma
                // replace forces a dot. For example, 0.65 becomes "0.6500", and "0,6500" under a
                // comma culture also ends as "0.6500".
                xml += String.Format("<pPIS>{0}</pPIS>", String.Format("{0:0.0000}", this.myPISAliqpPIS).Replace(",", "."));
                xml += "</PISAliq></PIS>";
            }
            // For example, PISQtdeBCProd 3 and PISQtdeAliqProd 0.1 give qBCProd through
            // Formatar_Numero_SQL with two decimals and vAliqProd "0.1000".
            if (this.myPISQtdeCST != "") {
                xml += "<PIS><PISQtde>";
                xml += String.Format("<CST>{0}</CST>", this.myPISQtdeCST);
                xml += String.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(this.myPISQtdeqBCProd, 2));
                // The per-unit rate uses the same four-decimal, dot-separated form.
                xml += String.Format("<vAliqProd>{0}</vAliqProd>", String.Format("{0:0.0000}", this.myPISQtdevAliqProd).Replace(",", "."));
                xml += "</PISQtde></PIS>";
            }
            // PISNT and PISSN carry only the CST. Base or rate values set alongside them are not
            // written.
            if (this.myPISNTCST != "") {
                xml += "<PIS><PISNT>";
                xml += String.Format("<CST>{0}</CST>", this.myPISNTCST);
                xml += "</PISNT></PIS>";
            }
            if (this.myPISSNCST != "") {
                xml += "<PIS><PISSN>";
                xml += String.Format("<CST>{0}</CST>", this.myPISSNCST);
                xml += "</PISSN></PIS>";
            }
            // PISOutr writes CST, base and percentage rate. For example, a rate of 1.65 comes out
            // as "1.6500".
            if (this.myPISOutrCST != "") {
                xml += "<PIS><PISOutr>";
                xml += String.Format("<CST>{0}</CST>", this.myPISOutrCST);
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myPISOutrvBC, 2));
                xml += String.Format("<pPIS>{0}</pPIS>", String.Format("{0:0.0000}", this.myPISOutrpPIS).Replace(",", "."));
                xml += "</PISOutr></PIS>";
            }
            // PISST is triggered by a base above zero rather than by a CST. A zero or negative
            // base writes nothing.
            if (this.myPISSTvBC > 0) {
                // PISST writes no CST element, only the base and the rate.
                xml += "<PIS><PISST>";
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myPISSTvBC, 2));
                xml += String.Format("<pPIS>{0}</pPIS>", String.Format("{0:0.0000}", this.myPISSTpPIS).Replace(",", "."));
                xml += "</PISST></PIS>";
            }



            // COFINS mirrors PIS: each non-empty CST adds its own group, with bases at two
            // decimals and rates at four.
            if (this.myCOFINSAliqCST != "") {
                // For example, COFINSAliqpCOFINS 3 comes out as "3.0000", both under a dot culture
                // and after the comma replace under a comma culture.
                xml += "<COFINS><COFINSAliq>";
                xml += String.Format("<CST>{0}</CST>", this.myCOFINSAliqCST);
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myCOFINSAliqvBC, 2));
                xml += String.Format("<pCOFINS>{0}</pCOFINS>", String.Format("{0:0.0000}", this.myCOFINSAliqpCOFINS).Replace(",", "."));
                xml += "</COFINSAliq></COFINS>";
            }
            if (this.myCOFINSQtdeCST != "") {
                // COFINSQtde reads myCOFINSQtdeqBCProd and myCOFINSQtdevAliqProd, which are set
                // through COFINSQtdeqBCProd and COFINSQtdevAliqProd.
                xml += "<COFINS><COFINSQtde>";
                xml += String.Format("<CST>{0}</CST>", this.myCOFINSQtdeCST);
                xml += String.Format("<qBCProd>{0}</qBCProd>", Numeros.Formatar_Numero_SQL(this.myCOFINSQtdeqBCProd, 2));
                xml += String.Format("<vAliqProd>{0}</vAliqProd>", String.Format("{0:0.0000}", this.myCOFINSQtdevAliqProd).Replace(",", "."));
                xml += "</COFINSQtde></COFINS>";
            }
            if (this.myCOFINSNTCST != "") {
                xml += "<COFINS><COFINSNT>";
                xml += String.Format("<CST>{0}</CST>", this.myCOFINSNTCST);
                xml += "</COFINSNT></COFINS>";
            }
            if (this.myCOFINSSNCST != "") {
                xml += "<COFINS><COFINSSN>";
                xml += String.Format("<CST>{0}</CST>", this.myCOFINSSNCST);
                xml += "</COFINSSN></COFINS>";
            }
            if (this.myCOFINSOutrCST != "") {
                xml += "<COFINS><COFINSOutr>";
                xml += String.Format("<CST>{0}</CST>", this.myCOFINSOutrCST);
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myCOFINSOutrvBC, 2));
                xml += String.Format("<pCOFINS>{0}</pCOFINS>", String.Format("{0:0.0000}", this.myCOFINSOutrpCOFINS).Replace(",", "."));
                xml += "</COFINSOutr></COFINS>";
            }
            // COFINSST follows PISST: a base above zero is the trigger, and no CST element is
            // written.
            if (this.myCOFINSSTvBC > 0) {
                xml += "<COFINS><COFINSST>";
                xml += String.Format("<vBC>{0}</vBC>", Numeros.Formatar_Numero_SQL(this.myCOFINSSTvBC, 2));
                xml += String.Format("<pCOFINS>{0}</pCOFINS>", String.Format("{0:0.0000}", this.myCOFINSSTpCOFINS).Replace(",", "."));
                xml += "</COFINSST></COFINS>";
            }



            // ISSQN is written only when its base is above zero. Deduction, rate and tax then go
            // out with two decimals, even when they are zero.
            if (this.myISSQNvBC > 0) {
                // The ISSQN children always come out in this order: deduction, base, rate, tax,
                // then the optional codes, cNatOp and indIncFisc.
                xml += "<ISSQN>";
                xml += "<vDeducISSQN>" + Numeros.Formatar_Numero_SQL(this.myISSQNvDeducISSQN, 2) + "</vDeducISSQN>";
                xml += "<vBC>" + Numeros.Formatar_Numero_SQL(this.myISSQNvBC, 2) + "</vBC>";
                // vAliq uses two decimals through Formatar_Numero_SQL, unlike the four-decimal,
                // dot-forced PIS and COFINS rates.
                xml += "<vAliq>" + Numeros.Formatar_Numero_SQL(this.myISSQNvAliq, 2) + "</vAliq>";
                xml += "<vISSQN>" + Numeros.Formatar_Numero_SQL(this.myISSQNvISSQN, 2) + "</vISSQN>";
                // These three codes are optional and left out when empty. cNatOp below is always
                // written, even when empty.
                if (this.myISSQNcMunFG != "") {
                    // cMunFG, cListServ and cServTribMun are written exactly as given, with no
                    // format or length check.
                    xml += "<cMunFG>" + this.myISSQNcMunFG + "</cMunFG>";
                }
                if (this.myISSQNcListServ != "") {
                    xml += "<cListServ>" + this.myISSQNcListServ + "</cListServ>";
                }
                if (this.myISSQNcServTribMun != "") {
                    xml += "<cServTribMun>" + this.myISSQNcServTribMun + "</cServTribMun>";
                }
                xml += "<cNatOp>" + this.myISSQNcNatOp + "</cNatOp>";
                // This is a Decimal written with ToString, so its text follows the current culture
                // and keeps the caller's scale. For example, 1.0m gives "1.0" and 1m gives "1".
                xml += "<indIncFisc>" + this.myISSQNindIncFisc.ToString() + "</indIncFisc>";
                xml += "</ISSQN>";
            }

            // The imposto element is closed on every path, because each group above opens and
            // closes its own tags.
            xml += "</imposto>";

            // The returned fragment has no XML declaration and no wrapper outside imposto. Any
            // enclosing element has to come from the caller.
            return xml;
        }
    }

}
