/*
 * Produces the file trailer line. ToString writes the inherited control fields and then the lot,
 * record and reconciled-account totals, each fitted to a fixed width, and then removes accents.
 * The widths add up to 240 (3+4+1+9+6+6+6+205). The totals are stored as they are set, so callers
 * must fill them in before calling ToString.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsTrailer_Arquivo : clsControle
    {
        #region | CNAB_01 |

        /// <summary>
        /// This value is fitted to 9 characters with space fill, right after the record-type
        /// character.
        /// </summary>
        private string myCNAB_01 = "";

        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        #endregion

        #region | Total_Qtd_Lote |

        /// <summary>
        /// The lot count goes into a 6-character numeric field with '0' fill.
        /// </summary>
        private int myTotal_Qtd_Lote = 0;

        public int Total_Qtd_Lote
        {
            get { return myTotal_Qtd_Lote; }
            set { myTotal_Qtd_Lote = value; }
        }

        #endregion

        #region | Total_Qtd_Registro |

        /// <summary>
        /// The record count also takes 6 characters with '0' fill, placed right after the lot
        /// count.
        /// </summary>
        private int myTotal_Qtd_Registro = 0;

        public int Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        #endregion

        #region | Total_Qtd_Contas_Conciliada |

        private int myTotal_Qtd_Contas_Conciliada = 0;

        public int Total_Qtd_Contas_Conciliada
        {
            get { return myTotal_Qtd_Contas_Conciliada; }
            set { myTotal_Qtd_Contas_Conciliada = value; }
        }

        #endregion

        #region | CNAB_02 |

        /// <summary>
        /// This value is fitted to 205 characters with space fill and closes the line.
        /// </summary>
        private string myCNAB_02 = "";

        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }

        #endregion

        #region |  Funcoes/Subrotinas Da Classe  |
        /// <summary>
        /// The concatenation order is the column order, so changing a term's position or width
        /// moves every field after it.
        /// </summary>
        public override string ToString()
        {
            return Texto.Remover_Acentos(
                Controle_Codigo_BB.Pegar_Texto_Largura_Fixa(3) +
                Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                Controle_Registro.Pegar_Texto_Largura_Fixa(1) +
                myCNAB_01.Pegar_Texto_Largura_Fixa(9, ' ') +
                Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Lote, 0, 6, '0') +
                Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0') +
                Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Contas_Conciliada, 0, 6, '0') +
                myCNAB_02.Pegar_Texto_Largura_Fixa(205, ' ')
           );
        }
        #endregion

    }
}
