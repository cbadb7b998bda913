/*
 * Records an item's earlier description or code for register 0205, along with the period it
 * applied, and writes them as a pipe-delimited line. The dates are turned into text as soon as
 * they are set, and only that formatted form is kept.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// 0205 - Tabela de Alteração do Item
    /// </summary>
    public class Registro_0205
    {
        private string mvarREG;
        private string mvarDESCR_ANT_ITEM;
        private string mvarDT_INI;
        private string mvarDT_FIM;
        private string mvarCOD_ANT_ITEM;

        public Registro_0205()
        {
            mvarREG = "0205";
        }

        public string DESCR_ANT_ITEM
        {
            get
            {
                return mvarDESCR_ANT_ITEM;
            }
            set
            {
                // Trimmed but not length-checked.
                value = value.Trim();
                mvarDESCR_ANT_ITEM = value;
            }
        }

        public DateTime DT_INI
        {
            set
            {
                // "ddMMyyyy" gives eight characters: zero-padded day and month, four-digit year,
                // no separators. The property is write-only, and an unset date is written as an
                // empty segment.
                mvarDT_INI = value.ToString("ddMMyyyy");
            }
        }

        public DateTime DT_FIM
        {
            set
            {
                mvarDT_FIM = value.ToString("ddMMyyyy");
            }
        }

        public string COD_ANT_ITEM
        {
            get
            {
                return mvarCOD_ANT_ITEM;
            }
            set
            {
                value = value.Trim();
                // Trimmed before the 60-character check; a longer code throws and keeps the
                // previous value.
                if (value.Length > 60)
                {
                    throw new Exception("Tamanho máximo de 60 caracteres");
                }
                mvarCOD_ANT_ITEM = value;
            }
        }

        public override string ToString()
        {
            string sRET = "|";
            sRET += mvarREG + "|";
            sRET += mvarDESCR_ANT_ITEM + "|";
            sRET += mvarDT_INI + "|";
            sRET += mvarDT_FIM + "|";
            sRET += mvarCOD_ANT_ITEM + "|";
            // The full line, DESCR_ANT_ITEM included, goes through Texto.Remover_Acentos before
            // being returned.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sRET);
        }

    }
}
