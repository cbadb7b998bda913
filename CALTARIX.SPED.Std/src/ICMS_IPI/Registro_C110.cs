/*
 * Stores the two fields of one C110 record, a code and a free text, and renders them as a
 * pipe-delimited line with accents removed.
 */
using System;
using CALTARIX;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_C110
    {
        string mvarREG;
        string mvarCOD_INF;
        string mvarTXT_COMPL;

        public Registro_C110()
        {
            mvarREG = "C110";
        }

        public string COD_INF
        {
            set 
            {
                value = value.Trim();
                // The value is trimmed first, so only the inner characters count toward the limit
                // of 60.
                if (value.Length > 60) { throw new Exception("Registro_C110.COD_INF: Tamanho máximo 6 caracteres"); }
                mvarCOD_INF = value; 
            }
        }
        
        public string TXT_COMPL
        {
            set
            {
                value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
                mvarTXT_COMPL = value.Trim();
            }
        }
        
        public override string ToString()
        {
              string lstrLinha = "";

            lstrLinha = "|" + mvarREG + "|";
            lstrLinha += mvarCOD_INF + "|";
            lstrLinha += mvarTXT_COMPL + "|";

            // Remover_Acentos runs over the whole line, so it also covers COD_INF, which its
            // setter does not clean.
            return Funcoes.Texto.Remover_Acentos(lstrLinha);
        }
    }
}
