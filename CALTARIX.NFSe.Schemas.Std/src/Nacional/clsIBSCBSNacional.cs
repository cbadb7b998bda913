/*
 * Holds the IBS/CBS-related settings of a national NFSe as plain mutable properties. Each property
 * is a direct get/set over a private field, with no validation, conversion or change notification.
 * Integer codes and decimal percentages all start at 0, so a new instance reports zero for every
 * value until a caller assigns one. Code reading this object cannot tell an unset field from an
 * explicit 0.
 */
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsIBSCBSNacional
    {
        private int myFinNFSe = 0;
        private int myIndFinal = 0;
        private int myCodigoIndicadorOperacao = 0;
        private int myTipoOperacao = 0;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add references through the
        /// getter without creating a list first.
        /// </summary>
        private List<string> myNFSeReferenciadas = new List<string>();
        private int myTipoEnteGov = 0;
        private int myIndicadorDestinatario = 0;
        private int myCST_IBSCBS = 0;
        private int myCodigoClassTrib = 0;

        private int myCodigoCreditoPres = 0;

        private int myCST_Reg = 0;
        private int myCodigoClassTribReg = 0;
        /// <summary>
        /// The three percentage fields store whatever decimal is assigned, with no range check or
        /// rounding, so whoever fills them decides the scale.
        /// </summary>
        private decimal myPercentualDifUF = 0;
        private decimal myPercentualDifMun = 0;
        private decimal myPercentualDifCBS = 0;
        

        public int FinNFSe
        {
            get { return myFinNFSe; }
            set { myFinNFSe = value; }
        }

        public int IndFinal
        {
            get { return myIndFinal; }
            set { myIndFinal = value; }
        }

        public int CodigoIndicadorOperacao
        {
            get { return myCodigoIndicadorOperacao; }
            set { myCodigoIndicadorOperacao = value; }
        }

        public int TipoOperacao
        {
            get { return myTipoOperacao; }
            set { myTipoOperacao = value; }
        }



        /// <summary>
        /// The getter hands out the same list instance the object holds, so additions made by one
        /// caller are seen by every later reader. The setter replaces that instance outright and
        /// accepts whatever reference is passed, including null.
        /// </summary>
        public List<string> NFSeReferenciadas
        {
            get { return myNFSeReferenciadas; }
            set { myNFSeReferenciadas = value; }
        }



        public int TipoEnteGov
        {
            get { return myTipoEnteGov; }
            set { myTipoEnteGov = value; }
        }

        public int IndicadorDestinatario
        {
            get { return myIndicadorDestinatario; }
            set { myIndicadorDestinatario = value; }
        }

        public int CST_IBSCBS
        {
            get { return myCST_IBSCBS; }
            set { myCST_IBSCBS = value; }
        }

        public int CodigoClassTrib
        {
            get { return myCodigoClassTrib; }
            set { myCodigoClassTrib = value; }
        }

        public int CodigoCreditoPres
        {
            get { return myCodigoCreditoPres; }
            set { myCodigoCreditoPres = value; }
        }

        public int CST_Reg
        {
            get { return myCST_Reg; }
            set { myCST_Reg = value; }
        }

        public int CodigoClassTribReg
        {
            get { return myCodigoClassTribReg; }
            set { myCodigoClassTribReg = value; }
        }

        public decimal PercentualDifUF
        {
            get { return myPercentualDifUF; }
            set { myPercentualDifUF = value; }
        }

        public decimal PercentualDifMun
        {
            get { return myPercentualDifMun; }
            set { myPercentualDifMun = value; }
        }

        public decimal PercentualDifCBS
        {
            get { return myPercentualDifCBS; }
            set { myPercentualDifCBS = value; }
        }

    }

}
