/*
 * Writes the file trailer line: control fields from clsControle, then the batch count and record
 * count as 6-character zero-padded numbers and 211 characters of blank filler, 240 characters in
 * the widths passed.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsTrailer_Arquivo : clsControle
    {
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Both totals are ints supplied by the caller; nothing here counts batches or records.
        /// </summary>
        private int myTotal_Qtd_Lote = 0;
        private int myTotal_Qtd_Registro = 0;
        private string myBrancos_2 = string.Empty;

        public clsTrailer_Arquivo()
        {
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        public int Total_Qtd_Lote
        {
            get { return myTotal_Qtd_Lote; }
            set { myTotal_Qtd_Lote = value; }
        }

        public int Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        public string Brancos_2
        {
            get { return myBrancos_2; }
            set { myBrancos_2 = value; }
        }

        public override string ToString()
        {
            string sTexto = string.Empty;
            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            sTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, (char)'0');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 9, (char)' ');
            // The batch count takes positions 18–23 and the record count 24–29, then 211 blanks
            // reach position 240.
            sTexto += Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Lote, 0, 6, (char)'0');
            sTexto += Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, (char)'0');
            sTexto += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 211, (char)' ');

            sTexto = CALTARIX.Funcoes.Texto.Remover_Acentos(sTexto);

            return sTexto;
        }
    }
}
