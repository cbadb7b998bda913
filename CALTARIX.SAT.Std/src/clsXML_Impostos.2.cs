/*
 * Stores one sold item's tax inputs as strings and doubles behind pass-through properties.
 * ToString turns them into the imposto element by string concatenation. The ICMS element is always
 * present: its 00, 40, SN102 and SN900 groups are chosen by their CST or CSOSN strings, and a flag
 * adds a default SN102 group when none was written. Each PIS and COFINS variant gets its own
 * wrapper, so an item can carry several or none, while ISSQN depends on a positive base. Numbers
 * go through the Formatar_Numero_SQL extension with two decimals, except indIncFisc.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std
{
    /// <summary>
    /// Holds the tax data of one sold item. ToString builds its &lt;imposto&gt; fragment. Each tax
    /// group is written only when its trigger field is set. Strings default to empty and numbers to
    /// zero, so groups that were never assigned are left out.
    /// </summary>
    public class clsXML_Impostos
    {
        /// <summary>
        /// The only value that is always written. A fresh instance therefore yields vItem12741, an
        /// ICMS element with the default SN102 group, and nothing else.
        /// </summary>
        private double myvItem12741 = 0;
        /// <summary>
        /// ICMS group keys are compared against the empty string. A null assigned through a setter
        /// is not equal to it, so for ICMS40, SN102 and SN900 it counts as set.
        /// </summary>
        private string myICMS00CST = string.Empty;
        private double myICMS00pICMS = 0;
        private double myICMS00vICMS = 0;
        private string myICMS00Orig = string.Empty;
        private string myICMS40CST = string.Empty;
        private string myICMS40SOrig = string.Empty;
        private string myICMS102CSOSN = string.Empty;
        private string myICMS102NOrig = string.Empty;
        private string myICMS900Orig = string.Empty;
        private string myICMS900CSOSN = string.Empty;
        private double myICMS900pICMS = 0;
        private double myICMS900vICMS = 0;

        /// <summary>
        /// PIS inputs. The Aliq, Qtde, NT, SN and Outr groups are keyed by their CST strings, and
        /// ST by myPISSTvBC being above zero.
        /// </summary>
        private string myPISAliqCST = string.Empty;
        private double myPISAliqvBCPIS = 0;
        private double myPISAliqpPIS = 0;
        private double myPISAliqvPIS = 0;
        private double myPISQtdevAliqProd = 0;
        private double myPISQtdevPIS = 0;
        private double myPISQtdeqBCProd = 0;
        private string myPISQtdeCST = string.Empty;
        private string myPISNTCST = string.Empty;
        private string myPISSNCST = string.Empty;
        private string myPISOutrCST = string.Empty;
        private double myPISOutrvBC = 0;
        private double myPISOutrpPIS = 0;
        private double myPISOutrqBCProd = 0;
        private double myPISOutrvAliqProd = 0;
        private double myPISOutrvPIS = 0;
        private double myPISSTvBC = 0;
        private double myPISSTpPIS = 0;
        private double myPISSTqBCProd = 0;
        private double myPISSTvAliqProd = 0;
        private double myPISSTvPIS = 0;

        /// <summary>
        /// COFINS inputs mirror the PIS ones group for group, and ToString applies the same
        /// triggers to them.
        /// </summary>
        private string myCOFINSAliqCST = string.Empty;
        private double myCOFINSAliqvBC = 0;
        private double myCOFINSAliqpCOFINS = 0;
        private double myCOFINSAliqvCOFINS = 0;
        private string myCOFINSQtdeCST = string.Empty;
        private double myCOFINSQtdeqBCProd = 0;
        private double myCOFINSQtdevAliqProd = 0;
        private double myCOFINSQtdevCOFINS = 0;
        private string myCOFINSNTCST = string.Empty;
        private string myCOFINSSNCST = string.Empty;
        private string myCOFINSOutrCST = string.Empty;
        private double myCOFINSOutrvBC = 0;
        private double myCOFINSOutrpCOFINS = 0;
        private double myCOFINSOutrqBCProd = 0;
        private double myCOFINSOutrvAliqProd = 0;
        private double myCOFINSOutrvCOFINS = 0;
        private double myCOFINSSTvBC = 0;
        private double myCOFINSSTpCOFINS = 0;
        private double myCOFINSSTqBCProd = 0;
        private double myCOFINSSTvAliqProd = 0;
        private double myCOFINSSTvCOFINS = 0;

        /// <summary>
        /// ISSQN inputs. Only myISSQNvBC above zero writes the group; the other fields just fill
        /// it.
        /// </summary>
        private double myISSQNvDeducISSQN = 0;
        private double myISSQNvBC = 0;
        private double myISSQNvAliq = 0;
        private double myISSQNvISSQN = 0;
        private string myISSQNcMunFG = string.Empty;
        private string myISSQNcListServ = string.Empty;
        private string myISSQNcServTribMun = string.Empty;
        private string myISSQNcNatOp = string.Empty;
        private double myISSQNindIncFisc = 0;

        /// <summary>
        /// Every property below stores and returns its field with no check or conversion. All rules
        /// live in ToString, so a value has no effect until ToString runs.
        /// </summary>
        public double vItem12741
        {
            get { return myvItem12741; }
            set { myvItem12741 = value; }
        }

        public string ICMS00Orig
        {
            get { return myICMS00Orig; }
            set { myICMS00Orig = value; }
        }
        public string ICMS00CST
        {
            get { return myICMS00CST; }
            set { myICMS00CST = value; }
        }
        public double ICMS00pICMS
        {
            get { return myICMS00pICMS; }
            set { myICMS00pICMS = value; }
        }
        public double ICMS00vICMS
        {
            get { return myICMS00vICMS; }
            set { myICMS00vICMS = value; }
        }
        public double ICMS900vICMS
        {
            get { return myICMS900vICMS; }
            set { myICMS900vICMS = value; }
        }
        public double ICMS900pICMS
        {
            get { return myICMS900pICMS; }
            set { myICMS900pICMS = value; }
        }
        public string ICMS900CSOSN
        {
            get { return myICMS900CSOSN; }
            set { myICMS900CSOSN = value; }
        }
        public string ICMS900Orig
        {
            get { return myICMS900Orig; }
            set { myICMS900Orig = value; }
        }
        public string ICMS102NOrig
        {
            get { return myICMS102NOrig; }
            set { myICMS102NOrig = value; }
        }
        public string ICMS102CSOSN
        {
            get { return myICMS102CSOSN; }
            set { myICMS102CSOSN = value; }
        }
        public string ICMS40SOrig
        {
            get { return myICMS40SOrig; }
            set { myICMS40SOrig = value; }
        }
        public string ICMS40CST
        {
            get { return myICMS40CST; }
            set { myICMS40CST = value; }
        }

        /// <summary>
        /// The PISST values appear only when PISSTvBC is above zero. Set on their own, they do not
        /// reach the output.
        /// </summary>
        public double PISSTvPIS
        {
            get { return myPISSTvPIS; }
            set { myPISSTvPIS = value; }
        }
        public double PISSTvAliqProd
        {
            get { return myPISSTvAliqProd; }
            set { myPISSTvAliqProd = value; }
        }
        public double PISSTqBCProd
        {
            get { return myPISSTqBCProd; }
            set { myPISSTqBCProd = value; }
        }

        public double PISOutrvPIS
        {
            get { return myPISOutrvPIS; }
            set { myPISOutrvPIS = value; }
        }
        public double PISOutrvAliqProd
        {
            get { return myPISOutrvAliqProd; }
            set { myPISOutrvAliqProd = value; }
        }
        public double PISOutrqBCProd
        {
            get { return myPISOutrqBCProd; }
            set { myPISOutrqBCProd = value; }
        }
        public double PISOutrpPIS
        {
            get { return myPISOutrpPIS; }
            set { myPISOutrpPIS = value; }
        }
        public double PISOutrvBC
        {
            get { return myPISOutrvBC; }
            set { myPISOutrvBC = value; }
        }
        /// <summary>
        /// A non-empty PISOutrCST writes PISOutr with vBC, pPIS and vPIS taken from the properties
        /// above.
        /// </summary>
        public string PISOutrCST
        {
            get { return myPISOutrCST; }
            set { myPISOutrCST = value; }
        }

        /// <summary>
        /// PISSNCST and PISNTCST each add a group that holds only the CST.
        /// </summary>
        public string PISSNCST
        {
            get { return myPISSNCST; }
            set { myPISSNCST = value; }
        }

        public string PISNTCST
        {
            get { return myPISNTCST; }
            set { myPISNTCST = value; }
        }

        public string PISQtdeCST
        {
            get { return myPISQtdeCST; }
            set { myPISQtdeCST = value; }
        }
        /// <summary>
        /// The property name drops the "q" of its backing field, so PISQtdeBCProd sets the quantity
        /// base written in qBCProd.
        /// </summary>
        public double PISQtdeBCProd
        {
            get { return myPISQtdeqBCProd; }
            set { myPISQtdeqBCProd = value; }
        }
        /// <summary>
        /// Feeds vAliqProd inside PISQtde, next to qBCProd from PISQtdeBCProd.
        /// </summary>
        public double PISQtdeAliqProd
        {
            get { return myPISQtdevAliqProd; }
            set { myPISQtdevAliqProd = value; }
        }
        public double PISQtdevPIS
        {
            get { return myPISQtdevPIS; }
            set { myPISQtdevPIS = value; }
        }

        public double PISAliqvPIS
        {
            get { return myPISAliqvPIS; }
            set { myPISAliqvPIS = value; }
        }
        public string PISAliqCST
        {
            get { return myPISAliqCST; }
            set { myPISAliqCST = value; }
        }
        public double PISAliqvBCPIS
        {
            get { return myPISAliqvBCPIS; }
            set { myPISAliqvBCPIS = value; }
        }
        public double PISAliqpPIS
        {
            get { return myPISAliqpPIS; }
            set { myPISAliqpPIS = value; }
        }

        public double PISSTvBC
        {
            get { return myPISSTvBC; }
            set { myPISSTvBC = value; }
        }
        public double PISSTpPIS
        {
            get { return myPISSTpPIS; }
            set { myPISSTpPIS = value; }
        }

        /// <summary>
        /// The COFINSST values appear only when COFINSSTvBC is above zero. Set on their own, they
        /// do not reach the output.
        /// </summary>
        public double COFINSSTvCOFINS
        {
            get { return myCOFINSSTvCOFINS; }
            set { myCOFINSSTvCOFINS = value; }
        }
        public double COFINSSTvAliqProd
        {
            get { return myCOFINSSTvAliqProd; }
            set { myCOFINSSTvAliqProd = value; }
        }
        public double COFINSSTqBCProd
        {
            get { return myCOFINSSTqBCProd; }
            set { myCOFINSSTqBCProd = value; }
        }
        public double COFINSSTpCOFINS
        {
            get { return myCOFINSSTpCOFINS; }
            set { myCOFINSSTpCOFINS = value; }
        }
        public double COFINSSTvBC
        {
            get { return myCOFINSSTvBC; }
            set { myCOFINSSTvBC = value; }
        }

        public double COFINSOutrvCOFINS
        {
            get { return myCOFINSOutrvCOFINS; }
            set { myCOFINSOutrvCOFINS = value; }
        }
        public double COFINSOutrvAliqProd
        {
            get { return myCOFINSOutrvAliqProd; }
            set { myCOFINSOutrvAliqProd = value; }
        }
        public double COFINSOutrqBCProd
        {
            get { return myCOFINSOutrqBCProd; }
            set { myCOFINSOutrqBCProd = value; }
        }
        public double COFINSOutrpCOFINS
        {
            get { return myCOFINSOutrpCOFINS; }
            set { myCOFINSOutrpCOFINS = value; }
        }
        public double COFINSOutrvBC
        {
            get { return myCOFINSOutrvBC; }
            set { myCOFINSOutrvBC = value; }
        }
        public string COFINSOutrCST
        {
            get { return myCOFINSOutrCST; }
            set { myCOFINSOutrCST = value; }
        }

        public string COFINSSNCST
        {
            get { return myCOFINSSNCST; }
            set { myCOFINSSNCST = value; }
        }

        public string COFINSNTCST
        {
            get { return myCOFINSNTCST; }
            set { myCOFINSNTCST = value; }
        }

        /// <summary>
        /// This property sets the COFINS quantity value despite the "vnt" in its name.
        /// </summary>
        public double COFINSQtdevntCOFINS
        {
            get { return myCOFINSQtdevCOFINS; }
            set { myCOFINSQtdevCOFINS = value; }
        }
        public double COFINSQtdevAliqProd
        {
            get { return myCOFINSQtdevAliqProd; }
            set { myCOFINSQtdevAliqProd = value; }
        }
        public double COFINSQtdeqBCProd
        {
            get { return myCOFINSQtdeqBCProd; }
            set { myCOFINSQtdeqBCProd = value; }
        }
        public string COFINSQtdeCST
        {
            get { return myCOFINSQtdeCST; }
            set { myCOFINSQtdeCST = value; }
        }

        public double COFINSAliqvBC
        {
            get { return myCOFINSAliqvBC; }
            set { myCOFINSAliqvBC = value; }
        }
        public double COFINSAliqvCOFINS
        {
            get { return myCOFINSAliqvCOFINS; }
            set { myCOFINSAliqvCOFINS = value; }
        }
        public double COFINSAliqpCOFINS
        {
            get { return myCOFINSAliqpCOFINS; }
            set { myCOFINSAliqpCOFINS = value; }
        }
        public string COFINSAliqCST
        {
            get { return myCOFINSAliqCST; }
            set { myCOFINSAliqCST = value; }
        }

        public double ISSQNindIncFisc
        {
            get { return myISSQNindIncFisc; }
            set { myISSQNindIncFisc = value; }
        }
        public string ISSQNcNatOp
        {
            get { return myISSQNcNatOp; }
            set { myISSQNcNatOp = value; }
        }
        public string ISSQNcServTribMun
        {
            get { return myISSQNcServTribMun; }
            set { myISSQNcServTribMun = value; }
        }
        public string ISSQNcListServ
        {
            get { return myISSQNcListServ; }
            set { myISSQNcListServ = value; }
        }
        public string ISSQNcMunFG
        {
            get { return myISSQNcMunFG; }
            set { myISSQNcMunFG = value; }
        }

        public double ISSQNvISSQN
        {
            get { return myISSQNvISSQN; }
            set { myISSQNvISSQN = value; }
        }
        public double ISSQNvAliq
        {
            get { return myISSQNvAliq; }
            set { myISSQNvAliq = value; }
        }

        public double ISSQNvBC
        {
            get { return myISSQNvBC; }
            set { myISSQNvBC = value; }
        }
        public double ISSQNvDeducISSQN
        {
            get { return myISSQNvDeducISSQN; }
            set { myISSQNvDeducISSQN = value; }
        }

        /// <summary>
        /// The group checks are independent of each other. If more than one trigger field is
        /// filled, more than one group of the same tax is written, in the fixed order shown here.
        /// </summary>
        public override string ToString()
        {
            // Groups appear in the order of the if blocks below: vItem12741, ICMS, every PIS
            // variant, every COFINS variant, then ISSQN.
            string res = "<imposto>";

            // Tracks whether any ICMS group was written. If none was, a default group is written
            // below, so <ICMS> is never left empty.
            bool imp = false;

            // This element is always written, even when the value is zero, using the two-decimal
            // formatting from Formatar_Numero_SQL.
            res += string.Format("<vItem12741>{0}</vItem12741>", this.myvItem12741.Formatar_Numero_SQL(2));

            // Always opened and closed. The imp flag ensures at least one group sits between them.
            res += "<ICMS>";

            // For example, CST 20 with origin 0 and rate 12 writes ICMS00 with Orig 0, CST 20 and
            // a pICMS formatted from 12, and sets imp.
            if (this.myICMS00CST != "")
            {
                // Only CST "00" or "20" produce ICMS00. Any other non-empty CST writes nothing
                // here and leaves imp unchanged, so it can end in the default group.
                if ((this.myICMS00CST == "00") || (this.myICMS00CST == "20"))
                {
                    res += "<ICMS00>";

                    // Orig is written as set, even when it is empty.
                    res += string.Format("<Orig>{0}</Orig>", this.myICMS00Orig);
                    res += string.Format("<CST>{0}</CST>", this.myICMS00CST);
                    res += string.Format("<pICMS>{0}</pICMS>", this.myICMS00pICMS.Formatar_Numero_SQL(2));

                    res += "</ICMS00>";

                    imp = true;
                }
            }

            // Any non-empty CST triggers ICMS40, whatever its value.
            if (this.myICMS40CST != "")
            {
                // Only Orig and CST are written; this group has no rate or value elements.
                res += "<ICMS40>";

                res += string.Format("<Orig>{0}</Orig>", this.myICMS40SOrig);
                res += string.Format("<CST>{0}</CST>", this.myICMS40CST);

                res += "</ICMS40>";

                // Any group written sets imp, so the fallback after SN900 is skipped.
                imp = true;
            }
            
            // For example, CSOSN 103 with origin 1 writes Orig 1 and CSOSN 103 as set, while CSOSN
            // 103 with an empty origin writes Orig 0 and CSOSN 102.
            if (this.myICMS102CSOSN != "")
            {
                // With a CSOSN but no origin, the group is written with fixed origin 0 and CSOSN
                // 102. The CSOSN value that was set is not used.
                if (this.myICMS102NOrig != "")
                {
                    res += "<ICMSSN102>";

                    res += string.Format("<Orig>{0}</Orig>", this.myICMS102NOrig);
                    res += string.Format("<CSOSN>{0}</CSOSN>", this.myICMS102CSOSN);
                    
                    res += "</ICMSSN102>";

                    imp = true;
                }
                else
                {
                    res += "<ICMSSN102>";

                    res += "<Orig>0</Orig>";
                    res += "<CSOSN>102</CSOSN>";

                    res += "</ICMSSN102>";

                    imp = true;
                }
            }

            // ICMSSN900 is triggered by its CSOSN alone. The origin is written as it stands, even
            // when empty.
            if (this.myICMS900CSOSN != "")
            {
                // For example, CSOSN 900 with an empty origin and rate 18 writes an empty Orig,
                // CSOSN 900 and a pICMS formatted from 18. If SN102 also matched, both groups
                // appear.
                res += "<ICMSSN900>";

                res += "<Orig>" + this.myICMS900Orig + "</Orig>";
                res += "<CSOSN>" + this.myICMS900CSOSN + "</CSOSN>";
                res += "<pICMS>" + this.myICMS900pICMS.Formatar_Numero_SQL(2) + "</pICMS>";

                res += "</ICMSSN900>";

                imp = true;
            }

            // Fallback when no ICMS group matched: origin 0, CSOSN 102. The same output as the
            // SN102 branch without an origin.
            if (!imp)
            {
                res += "<ICMSSN102>";

                res += "<Orig>0</Orig>";
                res += "<CSOSN>102</CSOSN>";

                res += "</ICMSSN102>";
            }

            res += "</ICMS>";

            // Each PIS variant is wrapped in its own <PIS> element and is triggered by a non-empty
            // CST.
            if (this.myPISAliqCST != "")
            {
                // For example, CST 01 with base 100 and rate 1.65 writes CST 01 plus vBC and pPIS
                // formatted from those two numbers.
                res += "<PIS><PISAliq>";

                res += string.Format("<CST>{0}</CST>", this.myPISAliqCST);
                res += string.Format("<vBC>{0}</vBC>", this.myPISAliqvBCPIS.Formatar_Numero_SQL(2));
                res += string.Format("<pPIS>{0}</pPIS>", this.myPISAliqpPIS.Formatar_Numero_SQL(2));

                res += "</PISAliq></PIS>";
            }

            // qBCProd comes from PISQtdeBCProd and vAliqProd from PISQtdeAliqProd. Both numbers
            // are written even when zero.
            if (this.myPISQtdeCST != "")
            {
                res += "<PIS><PISQtde>";

                res += string.Format("<CST>{0}</CST>", this.myPISQtdeCST);
                res += string.Format("<qBCProd>{0}</qBCProd>", this.myPISQtdeqBCProd.Formatar_Numero_SQL(2));
                res += string.Format("<vAliqProd>{0}</vAliqProd>", this.myPISQtdevAliqProd.Formatar_Numero_SQL(2));

                res += "</PISQtde></PIS>";
            }

            // PISNT here and PISSN below hold only the CST.
            if (this.myPISNTCST != "")
            {
                res += "<PIS><PISNT>";

                res += string.Format("<CST>{0}</CST>", this.myPISNTCST);

                res += "</PISNT></PIS>";
            }

            if (this.myPISSNCST != "")
            {
                res += "<PIS><PISSN>";

                res += string.Format("<CST>{0}</CST>", this.myPISSNCST);

                res += "</PISSN></PIS>";
            }

            // Once its CST is set, PISOutr writes its three numbers, zeros included.
            if (this.myPISOutrCST != "")
            {
                res += "<PIS><PISOutr>";

                res += string.Format("<CST>{0}</CST>", this.myPISOutrCST);
                res += string.Format("<vBC>{0}</vBC>", this.myPISOutrvBC.Formatar_Numero_SQL(2));
                res += string.Format("<pPIS>{0}</pPIS>", this.myPISOutrpPIS.Formatar_Numero_SQL(2));
                res += string.Format("<vPIS>{0}</vPIS>", this.myPISOutrvPIS.Formatar_Numero_SQL(2));

                res += "</PISOutr></PIS>";
            }

            // PISST is triggered by its base value rather than a CST. A base of zero or below
            // leaves the group out, even if the other PISST fields are set.
            if (this.myPISSTvBC > 0)
            {
                // Unlike the CST-keyed groups, PISST has no CST element. Once the base is
                // positive, all four numbers are written, zeros included.
                res += "<PIS><PISST>";

                res += string.Format("<vBC>{0}</vBC>", this.myPISSTvBC.Formatar_Numero_SQL(2));
                res += string.Format("<pPIS>{0}</pPIS>", this.myPISSTpPIS.Formatar_Numero_SQL(2));

                res += string.Format("<qBCProd>{0}</qBCProd>", this.myPISSTqBCProd.Formatar_Numero_SQL(2));
                res += string.Format("<vAliqProd>{0}</vAliqProd>", this.myPISSTvAliqProd.Formatar_Numero_SQL(2));

                res += "</PISST></PIS>";
            }
            
            // COFINS follows the same pattern as PIS. Each variant gets its own <COFINS> wrapper
            // and is triggered by a non-empty CST.
            if (this.myCOFINSAliqCST != "")
            {
                res += "<COFINS><COFINSAliq>";

                res += string.Format("<CST>{0}</CST>", this.myCOFINSAliqCST);
                res += string.Format("<vBC>{0}</vBC>", this.myCOFINSAliqvBC.Formatar_Numero_SQL(2));
                res += string.Format("<pCOFINS>{0}</pCOFINS>", this.myCOFINSAliqpCOFINS.Formatar_Numero_SQL(2));

                res += "</COFINSAliq></COFINS>";
            }

            // qBCProd and vAliqProd come from COFINSQtdeqBCProd and COFINSQtdevAliqProd, zeros
            // included.
            if (this.myCOFINSQtdeCST != "")
            {
                res += "<COFINS><COFINSQtde>";

                res += string.Format("<CST>{0}</CST>", this.myCOFINSQtdeCST);
                res += string.Format("<qBCProd>{0}</qBCProd>", this.myCOFINSQtdeqBCProd.Formatar_Numero_SQL(2));
                res += string.Format("<vAliqProd>{0}</vAliqProd>", this.myCOFINSQtdevAliqProd.Formatar_Numero_SQL(2));

                res += "</COFINSQtde></COFINS>";
            }

            // COFINSNT here and COFINSSN below hold only the CST.
            if (this.myCOFINSNTCST != "")
            {
                res += "<COFINS><COFINSNT>";

                res += string.Format("<CST>{0}</CST>", this.myCOFINSNTCST);

                res += "</COFINSNT></COFINS>";
            }

            if (this.myCOFINSSNCST != "")
            {
                res += "<COFINS><COFINSSN>";

                res += string.Format("<CST>{0}</CST>", this.myCOFINSSNCST);

                res += "</COFINSSN></COFINS>";
            }

            // Once its CST is set, COFINSOutr writes its three numbers, zeros included.
            if (this.myCOFINSOutrCST != "")
            {
                res += "<COFINS><COFINSOutr>";

                res += string.Format("<CST>{0}</CST>", this.myCOFINSOutrCST);
                res += string.Format("<vBC>{0}</vBC>", this.myCOFINSOutrvBC.Formatar_Numero_SQL(2));
                res += string.Format("<pCOFINS>{0}</pCOFINS>", this.myCOFINSOutrpCOFINS.Formatar_Numero_SQL(2));
                res += string.Format("<vCOFINS>{0}</vCOFINS>", this.myCOFINSOutrvCOFINS.Formatar_Numero_SQL(2));

                res += "</COFINSOutr></COFINS>";
            }

            // Keyed by a positive base and written without a CST, as in PISST.
            if (this.myCOFINSSTvBC > 0)
            {
                res += "<COFINS><COFINSST>";

                res += string.Format("<vBC>{0}</vBC>", this.myCOFINSSTvBC.Formatar_Numero_SQL(2));
                res += string.Format("<pCOFINS>{0}</pCOFINS>", this.myCOFINSSTpCOFINS.Formatar_Numero_SQL(2));

                res += string.Format("<qBCProd>{0}</qBCProd>", this.myCOFINSSTqBCProd.Formatar_Numero_SQL(2));
                res += string.Format("<vAliqProd>{0}</vAliqProd>", this.myCOFINSSTvAliqProd.Formatar_Numero_SQL(2));

                res += "</COFINSST></COFINS>";
            }

            // ISSQN is written only when its base is above zero. The deduction, rate and value
            // inside it are written even when they are zero.
            if (this.myISSQNvBC > 0)
            {
                // For example, base 200, deduction 0, rate 5 and value 10 with only cMunFG set
                // write vDeducISSQN, vBC, vAliq, vISSQN, cMunFG, an empty cNatOp and indIncFisc,
                // in that order.
                res += "<ISSQN>";

                res += "<vDeducISSQN>" + this.myISSQNvDeducISSQN.Formatar_Numero_SQL(2) + "</vDeducISSQN>";
                res += "<vBC>" + this.myISSQNvBC.Formatar_Numero_SQL(2) + "</vBC>";
                res += "<vAliq>" + this.myISSQNvAliq.Formatar_Numero_SQL(2) + "</vAliq>";
                res += "<vISSQN>" + this.myISSQNvISSQN.Formatar_Numero_SQL(2) + "</vISSQN>";

                // The three code fields are optional and left out when empty.
                if (this.myISSQNcMunFG != "")
                    res += "<cMunFG>" + this.myISSQNcMunFG + "</cMunFG>";

                if (this.myISSQNcListServ != "")
                    res += "<cListServ>" + this.myISSQNcListServ + "</cListServ>";

                if (this.myISSQNcServTribMun != "")
                    res += "<cServTribMun>" + this.myISSQNcServTribMun + "</cServTribMun>";

                // cNatOp is always written inside ISSQN, even as an empty element.
                res += "<cNatOp>" + this.myISSQNcNatOp + "</cNatOp>";
                // This double is concatenated with its default ToString, not Formatar_Numero_SQL.
                // So 1 appears as "1", and fractional values follow the current culture's decimal
                // separator.
                res += "<indIncFisc>" + this.myISSQNindIncFisc + "</indIncFisc>";

                res += "</ISSQN>";
            }

            // String fields such as Orig, CST, CSOSN and the ISSQN codes are inserted exactly as
            // set, with no escaping.
            res += "</imposto>";

            return res;
        }

    }

}
