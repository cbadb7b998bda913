/*
 * Holds one record that belongs under an E220 adjustment and formats it as a pipe-delimited line
 * in a fixed order: REG, NUM_DA, NUM_PROC, the IND_PROC number, PROC and TXT_COMPL. Every setter
 * stores its value exactly as given, with no trimming or cleaning.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E230
    {
        #region Atributos

        private String myREG;
        private String myNUM_DA;
        private String myNUM_PROC;
        /// <summary>
        /// Written as the enum's underlying number, never as its name.
        /// </summary>
        private Util.eIND_PROC myIND_PROC;
        private String myPROC;
        private String myTXT_COMPL;

        #endregion

        #region Métodos

        public Registro_E230()
        {
            this.myREG = "E230";
        }

        #endregion

        #region Propriedades Públicas

        public String TXT_COMPL
        {
            get
            {
                return myTXT_COMPL;
            }

            set
            {
                myTXT_COMPL = value;
            }
        }

        public String PROC
        {
            get
            {
                return myPROC;
            }

            set
            {
                myPROC = value;
            }
        }

        public Util.eIND_PROC IND_PROC
        {
            get
            {
                return myIND_PROC;
            }

            set
            {
                myIND_PROC = value;
            }
        }

        public String NUM_PROC
        {
            get
            {
                return myNUM_PROC;
            }

            set
            {
                myNUM_PROC = value;
            }
        }

        public String NUM_DA
        {
            get
            {
                return myNUM_DA;
            }

            set
            {
                myNUM_DA = value;
            }
        }

        #endregion

        public override String ToString()
        {
            // Any string field left null becomes an empty slot between two pipes, so the line
            // always has seven pipes.
            return "|" + this.myREG + "|" +
            this.myNUM_DA + "|" +
            this.myNUM_PROC + "|" +
            ((Int16)this.myIND_PROC).ToString("0") + "|" +
            this.myPROC + "|" +
            this.myTXT_COMPL + "|";
        }
    }
}
