/*
 * Renders a pipe-delimited line tagged P001 whose indicator field depends on whether any
 * Registro_P010 children exist. The constructor creates both child lists once and the properties
 * hand them out by reference, so callers add children to them directly. The indicator is computed
 * on every read and never stored.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P001
    {
        private string mvarREG;

        private List<Registro_P010> mvarRegistros_P010;
        private List<Registro_P200> mvarRegistros_P200;

        public Registro_P001()
        {
            mvarREG = "P001";

            mvarRegistros_P010 = new List<Registro_P010>();
            mvarRegistros_P200 = new List<Registro_P200>();
        }

        /// <summary>
        /// Only the P010 list counts here, so a block holding P200 entries but no P010 entries
        /// still reports Bloco_sem_dados_informados.
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                if (mvarRegistros_P010.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }

            }
        }


        public List<Registro_P010> Registros_P010
        {
            get
            {
                return mvarRegistros_P010;
            }
        }
        public List<Registro_P200> Registros_P200
        {
            get
            {
                return mvarRegistros_P200;
            }
        }

        /// <summary>
        /// The enum is converted to its numeric value and written as a single unpadded number
        /// between the pipes.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append("|" + mvarREG + "|")
                .Append(Convert.ToInt16(IND_MOV).ToString("0"))
                .Append("|")
                .ToString();
        }
    }
}
