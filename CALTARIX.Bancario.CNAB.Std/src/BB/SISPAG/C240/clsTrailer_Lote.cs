/*
 * Produces the lot trailer line. ToString writes the inherited control fields, the record count,
 * two decimal totals, the debit notice number, filler and occurrences, each fitted to a fixed
 * width, and then removes accents. The widths add up to 240 (3+4+1+9+6+18+18+6+165+10). The values
 * are not computed here, so callers must set them before calling ToString.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsTrailer_Lote : clsControle
    {
        #region | CNAB_01 |

        private string myCNAB_01 = "";

        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        #endregion

        #region | Total_Qtd_Registro |

        private int myTotal_Qtd_Registro = 0;

        public int Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        #endregion
        #region | Total_Valor |

        /// <summary>
        /// ToString passes this decimal to the number helper with 2 and a width of 18, while the
        /// int fields are passed with 0.
        /// </summary>
        private decimal myTotal_Valor = 0.0M;

        public decimal Total_Valor
        {
            get { return myTotal_Valor; }
            set { myTotal_Valor = value; }
        }

        #endregion

        #region | Total_Qtd_Moeda |

        /// <summary>
        /// This field uses the same 18-character width as Total_Valor but is passed 5 instead of 2.
        /// </summary>
        private decimal myTotal_Qtd_Moeda = 0.0M;

        public decimal Total_Qtd_Moeda
        {
            get { return myTotal_Qtd_Moeda; }
            set { myTotal_Qtd_Moeda = value; }
        }

        #endregion

        #region | Numero_Aviso_Debito |

        /// <summary>
        /// The debit notice number is written as a 6-character numeric field with '0' fill.
        /// </summary>
        private int myNumero_Aviso_Debito = 0;

        public int Numero_Aviso_Debito
        {
            get { return myNumero_Aviso_Debito; }
            set { myNumero_Aviso_Debito = value; }
        }

        #endregion

        #region | CNAB_02 |

        private string myCNAB_02 = "";

        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }

        #endregion

        #region | Ocorrencias |

        /// <summary>
        /// This value is fitted to 10 characters with '0' fill. In clsSegmento_Z, Ocorrencias is
        /// fitted with the helper's default fill instead.
        /// </summary>
        private string myOcorrencias = "";

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        #endregion
        #region |  Funcoes/Subrotinas Da Classe  |
        public override string ToString()
        {
            return Texto.Remover_Acentos(
                Controle_Codigo_BB.Pegar_Texto_Largura_Fixa(3) +
                Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                Controle_Registro.Pegar_Texto_Largura_Fixa(1) +
                myCNAB_01.Pegar_Texto_Largura_Fixa(9, ' ') +
                Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0') +
                myTotal_Valor.Pegar_Numero_Largura_Fixa(2, 18, '0') +
                myTotal_Qtd_Moeda.Pegar_Numero_Largura_Fixa(5, 18, '0') +
                Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso_Debito, 0, 6, '0') +
                myCNAB_02.Pegar_Texto_Largura_Fixa(165, ' ') +
                myOcorrencias.Pegar_Texto_Largura_Fixa(10, '0')
           );
        }
        #endregion

    }

}
