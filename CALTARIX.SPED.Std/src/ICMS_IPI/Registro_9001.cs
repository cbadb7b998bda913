/*
 * Opens block 9 and owns the list of Registro_9900 entries. The movement indicator is derived from
 * whether that list has any entries, so adding an entry flips the opening line from "no data" to
 * "data". Contar_Registros_9900_Preenchidos separately counts only the entries whose QTD_REG_BLC
 * is positive.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_9001
    {
        private string mvarREG = "9001";
        private List<Registro_9900> mvarRegistros_9900 = null;
        private Util.eIND_MOV mvarIND_MOV = Util.eIND_MOV.Bloco_sem_dados_informados;

        public Registro_9001()
        {
            this.mvarREG = "9001";
            // Created in the constructor and exposed without a setter, so callers fill this
            // instance and cannot replace it.
            this.mvarRegistros_9900 = new List<Registro_9900>();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Any entry counts, even one whose QTD_REG_BLC is zero.
                if (mvarRegistros_9900.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public List<Registro_9900> Registros_9900
        {
            get
            {
                return mvarRegistros_9900;
            }
        }

        /// <summary>
        /// Counts entries with QTD_REG_BLC above zero. Zero and negative counts are skipped. For
        /// example, entries with 5, 0 and 2 give 2, and an empty list gives 0.
        /// </summary>
        public Int32 Contar_Registros_9900_Preenchidos()
        {
            int iRetorno = 0;

            foreach (Registro_9900 oItem in mvarRegistros_9900)
            {
                if (oItem.QTD_REG_BLC > 0)
                {
                    iRetorno = iRetorno + 1;
                }
            }

            return iRetorno;
        }

        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                        Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }
}
