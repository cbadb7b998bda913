/*
 * Writes the opening line of block H and derives its movement indicator from whether any H005
 * children exist. Registros_H005 returns the live list, so records added to it before ToString
 * runs switch the indicator to "with data", and an empty list reports no data.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H001
    {
        #region Atributos

        private String myREG;
        private List<Registro_H005> myRegistros_H005;

        #endregion

        #region Métodos

        public Registro_H001()
        {
            this.myREG = "H001";

            this.myRegistros_H005 = new List<Registro_H005>();
        }

        #endregion

        #region Propriedades Públicas

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Evaluated on every read, so the value reflects the list as it is at the moment
                // ToString runs.
                if (this.myRegistros_H005.Count == 0)
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
            }
        }

        public List<Registro_H005> Registros_H005
        {
            get
            {
                return myRegistros_H005;
            }
        }

        #endregion

        public override String ToString()
        {
            return "|" + this.myREG + "|" +
                   ((Int16)this.IND_MOV).ToString("0") + "|";
        }
    }
}
