/*
 * Holds the trailer of a lot of segment J records and renders it as one fixed-width line of 240
 * characters. The line is built from the inherited Controle_ values, a record count and a total
 * paid. Both totals are plain properties the caller must fill; nothing here counts records or adds
 * amounts.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    public class clsSegmento_J_Trailer_J:clsControle
    {
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Stored as a double but written with 0 as the second argument, in six characters with '0'
        /// fill.
        /// </summary>
        private double myTotal_Qtd_Registro = 0;
        /// <summary>
        /// Written in eighteen characters with '0' fill and 2 as the second argument, the same
        /// argument the segment amounts use.
        /// </summary>
        private double myValor_Total_Pago = 0;
        private string myZeros_1 = string.Empty;
        private string myBrancos_2 = string.Empty;
        private string myCodigo_Ocorrecia = string.Empty;
        #region Propriedades
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public double Total_Qtd_Registros { get => myTotal_Qtd_Registro; set => myTotal_Qtd_Registro = value; }
        public double Valor_Total_Pago { get => myValor_Total_Pago; set => myValor_Total_Pago = value; }
        public string Zeros_1 { get => myZeros_1; set => myZeros_1 = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        public string Codigo_Ocorrecia { get => myCodigo_Ocorrecia; set => myCodigo_Ocorrecia = value; }
        #endregion
        public override string ToString()
        {
            string t = string.Empty;
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 9, ' ');
            t += Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0');
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Total_Pago, 2, 18,'0');
            t += Textos.Pegar_Texto_Largura_Fixa(myZeros_1, 18, ' ');
            // The widths 3+4+1+9+6+18+18+171+10 total 240, with the 171-character filler taking
            // most of the line.
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 171, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrecia, 10, ' ');
            return Textos.Remover_Acentos(t);
        }
    }
        
}
