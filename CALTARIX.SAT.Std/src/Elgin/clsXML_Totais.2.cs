/*
 * Stores the sale totals as doubles behind pass-through properties and builds the total element in
 * ToString by string concatenation. ToString reads the six ISSQN values and the Lei 12741 value.
 * The ISSQN base decides whether the ISSQNtot block appears at all, and each other ISSQN value
 * appears only when positive. Every number is formatted by Funcoes.Numeros.Formatar_Numero_SQL
 * with two decimals.
 */
namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Holds the sale totals and builds the &lt;total&gt; element.
    /// </summary>
    public class clsXML_Totais
    {
        /// <summary>
        /// Every total starts at 0, so a fresh instance writes only the total element holding
        /// vCFeLei12741.
        /// </summary>
        private double myTotaisvICMS = 0;
        private double myTotaisvProd = 0;
        private double myTotaisvDesc = 0;
        private double myTotaisvPIS = 0;
        private double myTotaisvCOFINS = 0;
        private double myTotaisvPISST = 0;
        private double myTotaisvCOFINSST = 0;
        private double myTotaisvOutro = 0;
        private double myTotaisvCFe = 0;
        private double myTotaisvCFelei12741 = 0;
        /// <summary>
        /// Gate for the ISSQNtot block in ToString. It is set through TotaisvBC, since no
        /// TotaisISSQNvBC property exists.
        /// </summary>
        private double myTotaisISSQNvBC = 0;
        private double myTotaisISSQNvISS = 0;
        private double myTotaisISSQNvPIS = 0;
        private double myTotaisISSQNvCOFINS = 0;
        private double myTotaisISSQNvPISST = 0;
        private double myTotaisISSQNvCOFINSST = 0;
        private double myvDescSubtot = 0;
        private double myvAcresSubtot = 0;

        /// <summary>
        /// Each property reads and writes its field directly, with no rounding or sign check.
        /// Formatting happens only in ToString.
        /// </summary>
        public double TotaisvCFe
        {
            get => myTotaisvCFe;

            set => myTotaisvCFe = value;
        }

        public double TotaisvOutro
        {
            get => myTotaisvOutro;
            set => myTotaisvOutro = value;
        }
        public double TotaisvCOFINSST
        {
            get => myTotaisvCOFINSST;
            set => myTotaisvCOFINSST = value;
        }
        public double TotaisvPISST
        {
            get => myTotaisvPISST;
            set => myTotaisvPISST = value;
        }
        public double TotaisvCOFINS
        {
            get => myTotaisvCOFINS;
            set => myTotaisvCOFINS = value;
        }
        public double TotaisvPIS
        {
            get => myTotaisvPIS;
            set => myTotaisvPIS = value;
        }
        public double TotaisvDesc
        {
            get => myTotaisvDesc;
            set => myTotaisvDesc = value;
        }
        public double TotaisvProd
        {
            get => myTotaisvProd;
            set
            {
                myTotaisvProd = value;
            }
        }

        public double TotaisvICMS
        {
            get => myTotaisvICMS;
            set
            {
                myTotaisvICMS = value;
            }
        }
        public double TotaisvCFelei12741
        {
            get => myTotaisvCFelei12741;
            set => myTotaisvCFelei12741 = value;
        }
        /// <summary>
        /// The ISSQN values below also need a positive base. For example, a positive
        /// TotaisISSQNvISS with TotaisvBC at 0 writes nothing, because the base gates the whole
        /// block.
        /// </summary>
        public double TotaisISSQNvCOFINSST
        {
            get => myTotaisISSQNvCOFINSST;
            set => myTotaisISSQNvCOFINSST = value;
        }
        public double TotaisISSQNvPISST
        {
            get => myTotaisISSQNvPISST;
            set => myTotaisISSQNvPISST = value;
        }
        public double TotaisISSQNvCOFINS
        {
            get => myTotaisISSQNvCOFINS;
            set => myTotaisISSQNvCOFINS = value;
        }
        public double TotaisISSQNvPIS
        {
            get => myTotaisISSQNvPIS;
            set => myTotaisISSQNvPIS = value;
        }
        public double TotaisISSQNvISS
        {
            get => myTotaisISSQNvISS;
            set => myTotaisISSQNvISS = value;
        }
        /// <summary>
        /// Backs the ISSQN base value, which is written as &lt;vBC&gt; inside ISSQNtot.
        /// </summary>
        public double TotaisvBC
        {
            get => myTotaisISSQNvBC;
            set => myTotaisISSQNvBC = value;
        }

        public double vAcresSubTot
        {
            get => myvAcresSubtot;
            set
            {
                myvAcresSubtot = value;
            }
        }

        public double vDescSubtot
        {
            get => myvDescSubtot;
            set
            {
                myvDescSubtot = value;
            }
        }
        /// <summary>
        /// The output always has a &lt;total&gt; element containing vCFeLei12741. An ISSQNtot block
        /// appears inside it only under the conditions below.
        /// </summary>
        public override string ToString()
        {
            // Opened here and closed at the end, so the element is always balanced whatever the
            // values.
            string xmldata = "<total>";

            // ISSQNtot is written only when the ISSQN base is above zero. If it is zero or
            // negative, the whole block is left out.
                    if (myTotaisISSQNvBC > 0)
                    {
                        // Inside the block, vBC is always written. Each of the other ISSQN values
                        // is written only when above zero.
                        xmldata += "<ISSQNtot>";
                        xmldata = xmldata + "<vBC>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvBC, 2) + "</vBC>";
                        // For example, base 100, vISS 5 and the other four ISSQN values at 0 give
                        // an ISSQNtot block holding only vBC and vISS.
                        if (myTotaisISSQNvISS > 0)
                            xmldata = xmldata + "<vISS>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvISS, 2) + "</vISS>";
                        if (myTotaisISSQNvPIS > 0)
                            xmldata = xmldata + "<vPIS>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPIS, 2) + "</vPIS>";
                        if (myTotaisISSQNvCOFINS > 0)
                            xmldata = xmldata + "<vCOFINS>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINS, 2) + "</vCOFINS>";
                        if (myTotaisISSQNvPISST > 0)
                            xmldata = xmldata + "<vPISST>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPISST, 2) + "</vPISST>";
                        if (myTotaisISSQNvCOFINSST > 0)
                            xmldata = xmldata + "<vCOFINSST>" + Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINSST, 2) + "</vCOFINSST>";
                        xmldata += "</ISSQNtot>";
                    }

            // Always written with two decimals, including when the value is zero.
            xmldata += string.Format("<vCFeLei12741>{0}</vCFeLei12741>", Funcoes.Numeros.Formatar_Numero_SQL(myTotaisvCFelei12741, 2));

            xmldata += "</total>";

            // Returns a fragment only: no XML declaration, namespace or indentation is added.
            return xmldata;
        }
    }
}
