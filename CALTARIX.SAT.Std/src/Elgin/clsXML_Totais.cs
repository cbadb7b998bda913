/*
 * Holds the totals of a sale and renders them as the total XML element. Most properties are plain
 * stored values. ToString reads only the ISSQN group and the vCFeLei12741 amount, and formats each
 * through CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL with 2 as the precision argument. Optional
 * ISSQN amounts are left out when they are not positive, while vCFeLei12741 always appears.
 */
namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Every property is a pass-through accessor over a decimal field that starts at zero; nothing
    /// is validated or derived when a value is set.
    /// </summary>
    public class clsXML_Totais
    {
        private decimal myTotaisvICMS;
        public decimal TotaisvICMS
        {
            get { return myTotaisvICMS; }
            set { myTotaisvICMS = value; }
        }

        private decimal myTotaisvProd;
        public decimal TotaisvProd
        {
            get { return myTotaisvProd; }
            set { myTotaisvProd = value; }
        }

        private decimal myTotaisvDesc;
        public decimal TotaisvDesc
        {
            get { return myTotaisvDesc; }
            set { myTotaisvDesc = value; }
        }

        private decimal myTotaisvPIS;
        public decimal TotaisvPIS
        {
            get { return myTotaisvPIS; }
            set { myTotaisvPIS = value; }
        }

        private decimal myTotaisvCOFINS;
        public decimal TotaisvCOFINS
        {
            get { return myTotaisvCOFINS; }
            set { myTotaisvCOFINS = value; }
        }

        private decimal myTotaisvPISST;
        public decimal TotaisvPISST
        {
            get { return myTotaisvPISST; }
            set { myTotaisvPISST = value; }
        }

        private decimal myTotaisvCOFINSST;
        public decimal TotaisvCOFINSST
        {
            get { return myTotaisvCOFINSST; }
            set { myTotaisvCOFINSST = value; }
        }

        private decimal myTotaisvOutro;
        public decimal TotaisvOutro
        {
            get { return myTotaisvOutro; }
            set { myTotaisvOutro = value; }
        }

        private decimal myTotaisvCFe;
        public decimal TotaisvCFe
        {
            get { return myTotaisvCFe; }
            set { myTotaisvCFe = value; }
        }

        private decimal myTotaisvCFelei12741;
        public decimal TotaisvCFelei12741
        {
            get { return myTotaisvCFelei12741; }
            set { myTotaisvCFelei12741 = value; }
        }

        private decimal myTotaisISSQNvBC;
        /// <summary>
        /// TotaisvBC sets the ISSQN base field, and that value decides whether the ISSQNtot group
        /// is written at all.
        /// </summary>
        public decimal TotaisvBC
        {
            get { return myTotaisISSQNvBC; }
            set { myTotaisISSQNvBC = value; }
        }

        private decimal myTotaisISSQNvISS;
        public decimal TotaisISSQNvISS
        {
            get { return myTotaisISSQNvISS; }
            set { myTotaisISSQNvISS = value; }
        }

        private decimal myTotaisISSQNvPIS;
        public decimal TotaisISSQNvPIS
        {
            get { return myTotaisISSQNvPIS; }
            set { myTotaisISSQNvPIS = value; }
        }

        private decimal myTotaisISSQNvCOFINS;
        public decimal TotaisISSQNvCOFINS
        {
            get { return myTotaisISSQNvCOFINS; }
            set { myTotaisISSQNvCOFINS = value; }
        }

        private decimal myTotaisISSQNvPISST;
        public decimal TotaisISSQNvPISST
        {
            get { return myTotaisISSQNvPISST; }
            set { myTotaisISSQNvPISST = value; }
        }

        private decimal myTotaisISSQNvCOFINSST;
        public decimal TotaisISSQNvCOFINSST
        {
            get { return myTotaisISSQNvCOFINSST; }
            set { myTotaisISSQNvCOFINSST = value; }
        }

        /// <summary>
        /// vDescSubtot and vAcresSubTot only store their values; ToString does not write them.
        /// </summary>
        private decimal myvDescSubtot;

        public decimal vDescSubtot
        {
            get { return myvDescSubtot; }
            set { myvDescSubtot = value; }
        }

        private decimal myvAcresSubtot;

        public decimal vAcresSubTot
        {
            get { return myvAcresSubtot; }
            set { myvAcresSubtot = value; }
        }


        /// <summary>
        /// Elements are joined in a fixed order: the optional ISSQNtot group first, then
        /// vCFeLei12741, all inside total.
        /// </summary>
        public override string ToString()
        {
            string mystr = "<total>";
            // The ISSQNtot block is written only when the ISSQN base is above zero. If it is
            // zero or negative, none of the ISSQN amounts appear, even if they are set.
            if (myTotaisISSQNvBC > 0)
            {
                mystr += "<ISSQNtot>";
                mystr += ("<vBC>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvBC, 2) + "</vBC>");
                // Inside the group, each amount is also written only when it is above zero. For
                // example, with vBC 100, vISS 5 and the PIS and COFINS amounts at 0, the group
                // holds just vBC and vISS.
                if (myTotaisISSQNvISS > 0)
                {
                    mystr += ("<vISS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvISS, 2) + "</vISS>");
                }
                if (myTotaisISSQNvPIS > 0)
                {
                    mystr += ("<vPIS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPIS, 2) + "</vPIS>");
                }
                if (myTotaisISSQNvCOFINS > 0)
                {
                    mystr += ("<vCOFINS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINS, 2) + "</vCOFINS>");
                }
                if (myTotaisISSQNvPISST > 0)
                {
                    mystr += ("<vPISST>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvPISST, 2) + "</vPISST>");
                }
                if (myTotaisISSQNvCOFINSST > 0)
                {
                    mystr += ("<vCOFINSST>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisISSQNvCOFINSST, 2) + "</vCOFINSST>");
                }
                mystr += "</ISSQNtot>";
            }
            // Written on every call, so a zero value still produces a vCFeLei12741 element. With
            // nothing else set, the result is this element alone inside total.
            mystr += string.Format("<vCFeLei12741>{0}</vCFeLei12741>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTotaisvCFelei12741, 2));
            mystr += "</total>";
            return mystr;
        }
    }
}
