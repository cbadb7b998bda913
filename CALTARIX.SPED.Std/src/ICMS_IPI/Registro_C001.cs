/*
 * Opens block C and owns three lists of child registers, C100, C500 and C800. The opening line's
 * movement indicator is derived from whether any of the lists holds entries. ToString writes only
 * that opening line; the child registers are not rendered here.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C001
    {
        private string mvarREG = "C001";
        private List<Registro_C100> mvarRegistros_C100 = null;
        private List<Registro_C500> mvarRegistros_C500 = null;
        private List<Registro_C800> mvarRegistros_C800 = null;

        public Registro_C001()
        {
            this.mvarREG = "C001";
            // All three lists are created here and exposed through getter-only properties. They
            // are never null, and callers add to them in place.
            this.mvarRegistros_C100 = new List<Registro_C100>();
            this.mvarRegistros_C500 = new List<Registro_C500>();
            this.mvarRegistros_C800 = new List<Registro_C800>();
        }

        /// <summary>
        /// C100, C500 and C800 entries all decide the indicator. A block holding any of them
        /// reports data.
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Counts are read at call time, so the value reflects the lists as they are when
                // ToString runs.
                if (mvarRegistros_C100.Count > 0 || mvarRegistros_C500.Count > 0 || mvarRegistros_C800.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public List<Registro_C100> Registros_C100
        {
            get
            {
                return mvarRegistros_C100;
            }
        }

        public List<Registro_C500> Registros_C500
        {
            get
            {
                return mvarRegistros_C500;
            }
        }

        public List<Registro_C800> Registros_C800
        {
            get
            {
                return mvarRegistros_C800;
            }
        }

        public override string ToString()
        {
            // Renders as "|C001|n|", with the indicator as an unpadded number.
            return "|" + mvarREG + "|" +
                        Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }
}
