/*
 * Holds one H005 line's date, value and MOT_INV reason, along with a list of Registro_H010
 * children, and renders only its own fields. The date is converted to ddMMyyyy text at assignment,
 * and every scalar property is write-only.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H005
    {
        private String myREG;
        private String myDT_INV;
        private Double myVL_INV;
        private Util.eMOT_INV myMOT_INV;

        private List<Registro_H010> myRegistros_H010;

        public Registro_H005()
        {
            myREG = "H005";
            myRegistros_H010 = new List<Registro_H010>();
        }
        public DateTime DT_INV
        {
            set
            {
                myDT_INV = value.ToString("ddMMyyyy");
            }
        }
        public double VL_INV
        {
            set
            {
                myVL_INV = value;
            }
        }
        public Util.eMOT_INV MOT_INV
        {
            set { myMOT_INV = value; }
        }
        public List<Registro_H010> Registros_H010
        {
            get
            {
                return myRegistros_H010;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += myREG + "|";
            saida += myDT_INV + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_INV, 2, false, "pt-BR") + "|";
            // MOT_INV prints with format "00", so an underlying value of 1 prints "01" and 12
            // prints "12". Unlike the other enum fields in these classes, it is padded to two
            // digits.
            saida += Convert.ToInt16(myMOT_INV).ToString("00") + "|";
            return saida;
        }
    }
}
