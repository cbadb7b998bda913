/*
 * Holds one line that belongs under a K230 record, with DT_SAIDA, COD_ITEM, QTD and COD_INS_SUBST,
 * all write-only. It writes them after REG as a five-field pipe-delimited line. The date is
 * formatted ddMMyyyy on assignment, and QTD is formatted with 3 and pt-BR.
 */
using CALTARIX.Funcoes;

using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K235
    {
        #region Atributos

        private String myREG;
        private String myDT_SAIDA;
        private String myCOD_ITEM;
        private Decimal myQTD;
        private String myCOD_INS_SUBST;

        #endregion

        #region Métodos

        public Registro_K235()
        {
            this.myREG = "K235";
        }

        #endregion

        #region Propriedades Públicas

        public DateTime DT_SAIDA
        {
            set
            {
                this.myDT_SAIDA = value.ToString("ddMMyyyy");
            }
        }

        public String COD_ITEM
        {
            set
            {
                this.myCOD_ITEM = value;
            }
        }

        public Decimal QTD
        {
            set
            {
                this.myQTD = value;
            }
        }

        public String COD_INS_SUBST
        {
            set
            {
                this.myCOD_INS_SUBST = value;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   this.myDT_SAIDA + "|" +
                   this.myCOD_ITEM + "|" +
                   Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|" +
                   this.myCOD_INS_SUBST + "|";
        }
    }
}
