/*
 * Opens block 9 and owns the list of 9900 records that count each register type in the file.
 * IND_MOV is derived from whether that list has entries. ToString writes only the opening line,
 * not the 9900 entries.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 9001 - Abertura do Bloco 9
    /// </summary>
    public class Registro_9001
    {
        private string mvarREG;
        private List<Registro_9900> mvarRegistros_9900;

        public Registro_9001()
        {
            mvarREG = "9001";
            mvarRegistros_9900 = new List<Registro_9900>();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Depends only on Registros_9900 having entries, not on their counts. A list
                // holding only zero counts still reports data present.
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
            get { return mvarRegistros_9900; }
        }

        /// <summary>
        /// Contar Registros 9900 Preenchidos
        /// </summary>
        public int Contar_Registros_9900_Preenchidos()
        {
            int iRET = 0;
            foreach (var reg in mvarRegistros_9900)
            {
                // Entries with a count of zero or less are skipped. For three entries with counts
                // 5, 0 and 2 the result is 2, while Registros_9900.Count is 3.
                if (reg.QTD_REG_BLC > 0)
                {
                    iRET++;
                }
            }
            return iRET;
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return sRET;
        }
    }
}
