/*
 * Holds the fields of one E230 line, which are plain strings plus an IND_PROC enum, and joins them
 * in a fixed order into a pipe-delimited line in ToString. The setters store values unchanged, so
 * any trimming or filtering must happen before assignment.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_E230
    {
        private String myREG;
        private String myNUM_DA;
        private String myNUM_PROC;
        private Util.eIND_PROC myIND_PROC;
        private String myPROC;
        private String myTXT_COMPL;


        public Registro_E230()
        {
            myREG = "E230";
        }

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

        public override string ToString()
        {
            string saida = "|";
            saida += this.myREG + "|";
            saida += this.myNUM_DA + "|";
            saida += this.myNUM_PROC + "|";
            // The enum is converted to its Int16 value and printed with format "0", so an
            // underlying value of 1 prints "1" and 12 prints "12". An unset field prints its zero
            // value, and an underlying value outside the Int16 range makes Convert.ToInt16 throw
            // OverflowException.
            saida += Convert.ToInt16(this.myIND_PROC).ToString("0") + "|";
            saida += this.myPROC + "|";
            // TXT_COMPL is the last field, so the line ends with its text and the closing pipe, or
            // with two pipes when it is null.
            saida += this.myTXT_COMPL + "|";
            return saida;
        }
    }
}
