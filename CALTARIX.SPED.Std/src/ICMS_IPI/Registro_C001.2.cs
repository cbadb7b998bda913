/*
 * Opens block C and owns its three top-level record lists. The lists are created once and have no
 * setters, so callers add to the same instances that the file writer later walks. IND_MOV is
 * worked out again from their counts each time it is read.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_C001
    {
        private string mvarREG;
        private List<Registro_C100> mvarRegistros_C100;
        private List<Registro_C500> mvarRegistros_C500;
        private List<Registro_C800> mvarRegistros_C800;

        public Registro_C001()
        {
            mvarREG = "C001";
            mvarRegistros_C100 = new List<Registro_C100>();
            mvarRegistros_C500 = new List<Registro_C500>();
            mvarRegistros_C800 = new List<Registro_C800>();
        }

        /// <summary>
        /// C100, C500 and C800 entries decide the flag. A block containing any of them is
        /// reported as having data.
        /// </summary>
        public Util.eIND_MOV IND_MOV {
            get
            {
                if (mvarRegistros_C100.Count > 0 || mvarRegistros_C500.Count > 0 || mvarRegistros_C800.Count > 0)
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                else
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public List<Registro_C100> Registros_C100 {
            get { return mvarRegistros_C100; }
        }

        public List<Registro_C500> Registros_C500 {
            get { return mvarRegistros_C500; }
        }

        public List<Registro_C800> Registros_C800 {
            get { return mvarRegistros_C800; }
        }

        public override string ToString()
        {
            string a = "|";
            a += mvarREG + "|";
            // The flag is read at the moment the line is built, so entries added after ToString
            // runs do not change a line already written. The enum's number is written without
            // padding.
            a += System.Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return a;
        }
    }
}
