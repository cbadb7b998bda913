/*
 * Holds a sale's total amounts and renders them as the <total> XML fragment, in the order vDesc,
 * vOutro, ISSQNtot, DescAcrEntr, vCFeLei12741. A value appears only when it is positive, except
 * vCFeLei12741, which is always written. Each amount is formatted to two decimals through
 * Formatar_Numero_SQL.
 */
namespace CALTARIX.SAT.Std
{
    public class clsXML_Totais
    {
        private double myTotaisvICMS = 0;
        public double TotaisvICMS
        {
            get { return myTotaisvICMS; }
            set { myTotaisvICMS = value; }
        }
        private double myTotaisvProd = 0;
        public double TotaisvProd
        {
            get { return myTotaisvProd; }
            set { myTotaisvProd = value; }
        }
        private double myTotaisvDesc = 0;
        public double TotaisvDesc
        {
            get { return myTotaisvDesc; }
            set { myTotaisvDesc = value; }
        }
        private double myTotaisvPIS = 0;
        public double TotaisvPIS
        {
            get { return myTotaisvPIS; }
            set { myTotaisvPIS = value; }
        }
        private double myTotaisvCOFINS = 0;
        public double TotaisvCOFINS
        {
            get { return myTotaisvCOFINS; }
            set { myTotaisvCOFINS = value; }
        }
        private double myTotaisvPISST = 0;
        public double TotaisvPISST
        {
            get { return myTotaisvPISST; }
            set { myTotaisvPISST = value; }
        }
        private double myTotaisvCOFINSST = 0;
        public double TotaisvCOFINSST
        {
            get { return myTotaisvCOFINSST; }
            set { myTotaisvCOFINSST = value; }
        }
        private double myTotaisvOutro = 0;
        public double TotaisvOutro
        {
            get { return myTotaisvOutro; }
            set { myTotaisvOutro = value; }
        }
        private double myTotaisvCFe = 0;
        public double TotaisvCFe
        {
            get { return myTotaisvCFe; }
            set { myTotaisvCFe = value; }
        }
        private double myTotaisvCFelei12741 = 0;
        public double TotaisvCFelei12741
        {
            get { return myTotaisvCFelei12741; }
            set { myTotaisvCFelei12741 = value; }
        }
        private double myTotaisISSQNvBC = 0;
        private double myTotaisISSQNvISS = 0;
        private double myTotaisISSQNvPIS = 0;
        private double myTotaisISSQNvCOFINS = 0;
        private double myTotaisISSQNvPISST = 0;
        private double myTotaisISSQNvCOFINSST = 0;

        public double TotaisISSQNvCOFINSST
        {
            get { return myTotaisISSQNvCOFINSST; }
            set { myTotaisISSQNvCOFINSST = value; }
        }
        public double TotaisISSQNvPISST
        {
            get { return myTotaisISSQNvPISST; }
            set { myTotaisISSQNvPISST = value; }
        }
        public double TotaisISSQNvCOFINS
        {
            get { return myTotaisISSQNvCOFINS; }
            set { myTotaisISSQNvCOFINS = value; }
        }
        public double TotaisISSQNvPIS
        {
            get { return myTotaisISSQNvPIS; }
            set { myTotaisISSQNvPIS = value; }
        }
        public double TotaisISSQNvISS
        {
            get { return myTotaisISSQNvISS; }
            set { myTotaisISSQNvISS = value; }
        }
        /// <summary>
        /// This property reads and writes myTotaisISSQNvBC, the ISSQN base, and a positive value
        /// here is the only way the ISSQNtot group is written.
        /// </summary>
        public double TotaisvBC
        {
            get
            {
                return myTotaisISSQNvBC;
            }
            set
            {
                myTotaisISSQNvBC = value;
            }
        }
        private double myvDescSubtot = 0;
        public double vDescSubtot
        {
            get { return myvDescSubtot; }
            set { myvDescSubtot = value; }
        }

        private double myvAcresSubtot = 0;
        public double vAcresSubTot
        {
            get { return myvAcresSubtot; }
            set { myvAcresSubtot = value; }
        }


        /// <summary>
        /// Builds the string in one pass, and zero or negative values are left out. For example, if
        /// every amount is 0 except vAcresSubtot, the result holds only a DescAcrEntr group with
        /// vAcresSubtot, followed by vCFeLei12741 with zero formatted.
        /// </summary>
        public override string ToString()
        {
            string sXml = "<total>";
            if (myTotaisvDesc > 0)
                sXml += string.Format("<vDesc>{0}</vDesc>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisvDesc, 2));

            if (myTotaisvOutro > 0)
                sXml += string.Format("<vOutro>{0}</vOutro>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisvOutro, 2));

            // The ISSQN amounts inside are written only when vBC is positive, so vISS or vPIS set
            // while vBC is 0 are dropped entirely.
            if (myTotaisISSQNvBC > 0)
            {
                sXml += "<ISSQNtot>";
                sXml += "<vBC>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvBC, 2) + "</vBC>";

                if (myTotaisISSQNvISS > 0)
                    sXml += "<vISS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvISS, 2) + "</vISS>";

                if (myTotaisISSQNvPIS > 0)
                    sXml += "<vPIS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPIS, 2) + "</vPIS>";


                if (myTotaisISSQNvCOFINS > 0)
                    sXml += "<vCOFINS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINS, 2) + "</vCOFINS>";

                if (myTotaisISSQNvPISST > 0)
                    sXml += "<vPISST>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPISST, 2) + "</vPISST>";

                if (myTotaisISSQNvCOFINSST > 0)
                    sXml += "<vCOFINSST>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINSST, 2) + "</vCOFINSST>";

                sXml += "</ISSQNtot>";


            }

            // This group carries either the subtotal discount or the subtotal surcharge, whichever
            // is positive, the discount taking precedence.
            if (myvDescSubtot > 0)
            {
                sXml += "<DescAcrEntr>";
                sXml += string.Format("<vDescSubtot>{0}</vDescSubtot>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myvDescSubtot, 2));
                sXml += "</DescAcrEntr>";
            }
            else if (myvAcresSubtot > 0)
            {
                sXml += "<DescAcrEntr>";
                sXml += string.Format("<vAcresSubtot>{0}</vAcresSubtot>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myvAcresSubtot, 2));
                sXml += "</DescAcrEntr>";
            }

            // Written even when the value is 0, so every total fragment carries this element.
            sXml += string.Format("<vCFeLei12741>{0}</vCFeLei12741>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisvCFelei12741, 2));

            sXml += "</total>";
            return sXml;

        }


    }
}
