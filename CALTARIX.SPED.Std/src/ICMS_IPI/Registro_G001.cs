/*
 * Writes the opening line of block G. The block is always reported as having no data, because
 * IND_MOV returns a constant and there is no child list that could change it.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_G001
    {
        #region Atributos

        private String mvarREG;

        #endregion

        #region Métodos

        public Registro_G001()
        {
            this.mvarREG = "G001";
        }

        #endregion

        #region Propriedades Públicas

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        #endregion

        public override String ToString()
        {
            // Prints the enum's underlying number with no padding.
            return "|" + this.mvarREG + "|" +
                   ((Int16)this.IND_MOV).ToString("0") + "|";
        }
    }
}
