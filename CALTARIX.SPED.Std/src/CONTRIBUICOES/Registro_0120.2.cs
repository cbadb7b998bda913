/*
 * Models register 0120 with a reference month and a free-text note, written as a pipe-delimited
 * line. Both setters trim before validating. A rejected value throws and leaves the field as it
 * was.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0120
    {
        private string mvarREG;
        private string mvarMES_REFER;
        private string mvarINF_COMP;

        public Registro_0120()
        {
            mvarREG = "0120";
        }

        public string MES_REFER
        {
            set
            {
                value = value.Trim();
                // Only an empty string or exactly six characters pass after trimming. The content
                // is not checked, so any six characters are accepted.
                if (value.Length != 0 && value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres = mmyyyy");
                }
                mvarMES_REFER = value;
            }
        }

        public string INF_COMP
        {
            set
            {
                value = value.Trim();
                // Measured after trimming, so surrounding spaces do not count toward the 90
                // characters.
                if (value.Length > 90)
                {
                    throw new Exception("Tamnho máximo deve ser 90 caracter");
                }
                mvarINF_COMP = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            // Unset fields are null and concatenate as nothing, so a fresh object yields
            // "|0120|||".
            sRET += mvarMES_REFER + "|";
            sRET += mvarINF_COMP + "|";
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sRET);
        }
    }
}
