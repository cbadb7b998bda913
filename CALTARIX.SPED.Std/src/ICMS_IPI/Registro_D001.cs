/*
 * Builds the D001 line from two child lists, D100 and D500, which callers fill through the
 * getters. IND_MOV is not stored but derived on every read from whether either list has entries.
 * ToString must therefore run after the children are added, or it reports the block as having no
 * data.
 */
using System;
using System.Collections.Generic;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_D001
    {
        private string mvarREG;
        private List<Registro_D100> mvarRegistros_D100;
        private List<Registro_D500> mvarRegistros_D500;

        public Registro_D001()
        {
            this.mvarREG = "D001";
            this.mvarRegistros_D100 = new List<Registro_D100>();
            this.mvarRegistros_D500 = new List<Registro_D500>();
        }

        public eIND_MOV IND_MOV
        {
            get
            {
                // The non-short-circuit | evaluates both counts. One D500 and no D100 still yields
                // Bloco_com_dados_informados.
                if (this.mvarRegistros_D100.Count > 0
                    | this.mvarRegistros_D500.Count > 0)
                {
                    return eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public List<Registro_D100> Registros_D100
        {
            get
            {
                return this.mvarRegistros_D100;
            }
        }

        public List<Registro_D500> Registros_D500
        {
            get
            {
                return this.mvarRegistros_D500;
            }
        }

        public override string ToString()
        {
            return "|" + this.mvarREG + "|"
                + Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }

}
