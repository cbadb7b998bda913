/*
 * Writes the opening line of block K and derives its movement indicator from the number of K100
 * periods added. Registros_K100 returns the live list, so adding a period before ToString runs
 * changes the indicator to "with data", and an empty list reports no data.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K001
    {
        #region Atributos

        private String mvarREG;
        private List<Registro_K100> myRegistros_K100;

        #endregion

        #region Métodos

        public Registro_K001()
        {
            this.mvarREG = "K001";

            this.myRegistros_K100 = new List<Registro_K100>();
        }

        #endregion

        #region Propriedades Públicas

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Computed on each read rather than stored, so it cannot fall out of step with the
                // list.
                if (this.myRegistros_K100.Count == 0)
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
            }
        }

        public List<Registro_K100> Registros_K100
        {
            get
            {
                return myRegistros_K100;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.mvarREG + "|" +
                   ((Int16)this.IND_MOV).ToString("0") + "|";
        }
    }
}
