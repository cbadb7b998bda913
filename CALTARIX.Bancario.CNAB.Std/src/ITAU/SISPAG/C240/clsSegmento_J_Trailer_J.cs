/*
 * Writes the batch trailer line: the clsControle control fields, then the record count and the
 * total paid as zero-padded numbers, blank filler and the occurrence code. The widths passed add
 * up to 240, and the line goes through Texto.Remover_Acentos before it is returned.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsSegmento_J_Trailer_J : clsControle
    {
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Count and amount are decimals; both go through the numeric width routine, the amount
        /// with 2 as its second argument where the count passes 0.
        /// </summary>
        private decimal myTotal_Qtd_Registro = 0;
        private decimal myValor_Total_Pago = 0;
        private string myZeros_1 = string.Empty;
        private string myBrancos_2 = string.Empty;
        private string myCodigo_Ocorrecia = string.Empty;

        public clsSegmento_J_Trailer_J()
        {
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        public decimal Total_Qtd_Registros
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        public decimal Valor_Total_Pago
        {
            get { return myValor_Total_Pago; }
            set { myValor_Total_Pago = value; }
        }

        public string Zeros_1
        {
            get { return myZeros_1; }
            set { myZeros_1 = value; }
        }

        public string Brancos_2
        {
            get { return myBrancos_2; }
            set { myBrancos_2 = value; }
        }

        public string Codigo_Ocorrecia
        {
            get { return myCodigo_Ocorrecia; }
            set { myCodigo_Ocorrecia = value; }
        }

        public override string ToString()
        {
            string sTexto = string.Empty;

            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            sTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, (char)'0');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 9, (char)' ');
            // The count takes 6 characters at positions 18–23 and the amount 18 at 24–41, both
            // padded with '0'.
            sTexto += Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, (char)'0');
            sTexto += Texto.Pegar_Numero_Largura_Fixa(myValor_Total_Pago, 2, 18, (char)'0');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 18, (char)' ');
            // 171 filler characters bring the line up to the 10-character occurrence code at
            // positions 231–240.
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 171, (char)' ');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrecia, 10, (char)' ');

            sTexto = CALTARIX.Funcoes.Texto.Remover_Acentos(sTexto);

            return sTexto;
        }
    }
}
