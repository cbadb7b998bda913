/*
 * Writes |9001|IND_MOV| and owns the list of Registro_9900 entries. IND_MOV is derived from that
 * list rather than stored, so adding entries changes what ToString prints.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_9001
    {
        private string mvarREG;
        private List<Registro_9900> mvarRegistros_9900;
        private Util.eIND_MOV mvarIND_MOV = Util.eIND_MOV.Bloco_sem_dados_informados;

        public Registro_9001()
        {
            mvarREG = "9001";
            mvarRegistros_9900 = new List<Registro_9900>();
        }

        public Util.eIND_MOV IND_MOV {
            get {
                // Any entry, even one whose QTD_REG_BLC is 0, makes IND_MOV report data present,
                // even when Contar_Registros_9900_Preenchidos returns 0.
                if (mvarRegistros_9900.Count > 0)
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                else
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public List<Registro_9900> Registros_9900 {
            get { return mvarRegistros_9900; }
        }

        /// <summary>
        /// Counts the entries whose QTD_REG_BLC is above 0; for example, entries with 5, 0 and 2
        /// give 2, and an empty list gives 0.
        /// </summary>
        public int Contar_Registros_9900_Preenchidos()
        {
            int a = 0;
            foreach (Registro_9900 tmp in mvarRegistros_9900)
            {
                if ((tmp.QTD_REG_BLC > 0))
                {
                    a += 1;
                }
            }
            return a;
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            a += System.Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return a;
        }
    }
}
