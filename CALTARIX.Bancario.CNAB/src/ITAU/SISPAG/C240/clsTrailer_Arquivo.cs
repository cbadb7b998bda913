/*
 * Holds the trailer of the whole file and renders it as one fixed-width line of 240 characters by
 * the requested widths. The line holds the inherited Controle_ values, a lot count, a record count
 * and filler. The caller sets the counts; nothing here computes them.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    public class clsTrailer_Arquivo : clsControle
    {
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Both counts are ints written in six characters with '0' fill.
        /// </summary>
        private int myTotal_Qtd_Lote = 0;
        private int myTotal_Qtd_Registro = 0;
        private string myBrancos_2 = string.Empty;
        #region Proprieades
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public int Total_Qtd_Lote { get => myTotal_Qtd_Lote; set => myTotal_Qtd_Lote = value; }
        public int Total_Qtd_Registro { get => myTotal_Qtd_Registro; set => myTotal_Qtd_Registro = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        #endregion
        public override string ToString()
        {
            string t = string.Empty;
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 9,' ');
            t += Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Lote, 0, 6, '0');
            t += Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0');
            // The 211-character filler brings the preceding 3+4+1+9+6+6 columns up to 240.
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 211, ' ');
            return Textos.Remover_Acentos(t);
        }
    }
}
