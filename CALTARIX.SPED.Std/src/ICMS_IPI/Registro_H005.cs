/*
 * Holds one inventory header with a date, a total value and a reason, plus its H010 item lines,
 * and writes the header as a pipe-delimited record. The H010 list is created in the constructor
 * and exposed read-only for callers to fill. ToString does not include it.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H005
    {
        #region Atributos

        private String myREG;
        private String myDT_INV;
        private Decimal myVL_INV;
        private Util.eMOT_INV myMOT_INV;
        private List<Registro_H010> myRegistros_H010;

        #endregion

        #region Métodos

        public Registro_H005()
        {
            myREG = "H005";

            this.myRegistros_H010 = new List<Registro_H010>();
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_INV
        {
            set
            {
                this.myDT_INV = value.ToString("ddMMyyyy");
            }
        }

        public Decimal VL_INV
        {
            set
            {
                // Stored as assigned; it is not computed from the H010 lines.
                this.myVL_INV = value;
            }
        }

        public Util.eMOT_INV MOT_INV
        {
            set
            {
                this.myMOT_INV = value;
            }
        }

        public List<Registro_H010> Registros_H010
        {
            get
            {
                return myRegistros_H010;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_INV + "|" +
                   Numeros.Formatar_Numero(this.myVL_INV, 2, false, "pt-BR") + "|" +
                   ((Int16)this.myMOT_INV).ToString("00") + "|";
        }
    }
}
