/*
 * Opens block A and owns the lists of A010 and A100 records that callers fill. The movement
 * indicator written by ToString is derived from the A010 list alone. Neither child list is written
 * by ToString.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// A001 - Abertura do Bloco A
    /// </summary>
    public class Registro_A001
    {
        private string mvarREG;
        private List<Registro_A010> mvarRegistros_A010;
        private List<Registro_A100> mvarRegistros_A100;

        public Registro_A001()
        {
            mvarREG = "A001";
            mvarRegistros_A010 = new List<Registro_A010>();
            mvarRegistros_A100 = new List<Registro_A100>();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Only Registros_A010 is counted, so A100 entries with an empty A010 list still
                // report no data.
                if (mvarRegistros_A010.Count > 0)
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                else
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public List<Registro_A010> Registros_A010
        {
            get
            {
                return mvarRegistros_A010;
            }
        }

        /// <summary>
        /// Created in the constructor and only read afterwards, so callers add A100 records
        /// directly to this instance.
        /// </summary>
        public List<Registro_A100> Registros_A100
        {
            get
            {
                return mvarRegistros_A100;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // The indicator is converted to its numeric value and written without padding, giving
            // "|A001|n|".
            sRET += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return sRET;
        }
    }
}
