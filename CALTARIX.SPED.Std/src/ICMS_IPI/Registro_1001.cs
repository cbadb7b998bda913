/*
 * Opens block 1 and owns the single Registro_1010 created with it. IND_MOV is fixed, so the
 * opening line always reports the block as holding data. Callers fill the nested 1010 through its
 * read-only reference.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1001
    {
        private string mvarREG = "1001";
        private Registro_1010 mvarRegistro_1010 = default(Registro_1010);

        public Registro_1001()
        {
            this.mvarREG = "1001";
            // Created eagerly, so Registro_1010 is never null and callers can set its flags
            // directly.
            this.mvarRegistro_1010 = new Registro_1010();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Returns the same value whatever the block contains.
                return Util.eIND_MOV.Bloco_com_dados_informados;
            }
        }

        public Registro_1010 Registro_1010
        {
            get
            {
                return mvarRegistro_1010;
            }
        }

        public override string ToString()
        {
            // The indicator is written as its enum number with no padding.
            return "|" + mvarREG + "|" +
                        Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }
}
