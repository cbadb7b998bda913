/*
 * Opens the D block: the constructor creates empty lists for D010 and D100 records that callers
 * fill through the read-only list properties, and IND_MOV is recomputed from those lists each time
 * ToString runs. The lists themselves can be changed in place but never replaced.
 */
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_D001
    {
        private string mvarREG;
        private List<Registro_D010> mvarRegistros_D010;
        private List<Registro_D100> mvarRegistros_D100;
        public Registro_D001()
        {
            mvarREG = "D001";
            mvarRegistros_D010 = new List<Registro_D010>();
            mvarRegistros_D100 = new List<Registro_D100>();
        }
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Only the D100 count decides the indicator; D010 entries alone still yield
                // Bloco_sem_dados_informados.
                if (mvarRegistros_D100.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public List<Registro_D010> Registros_D010
        {
            get
            {
                return mvarRegistros_D010;
            }
        }

        public List<Registro_D100> Registros_D100
        {
            get
            {
                return mvarRegistros_D100;
            }
        }

        public override string ToString()
        {
            // The indicator enum is written unpadded as its underlying integer.
            return "|" + mvarREG + "|" +
                    System.Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }
}
