/*
 * Builds the closing line of the remittance. ToString pads the record code to 1 position and the
 * blank filler to 393, appends the sequence number and strips accents from the whole line. The
 * properties are plain settable fields with no checks, so widths depend only on the padding calls.
 */
using CALTARIX.Std.Funcoes;


namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    /// <summary>
    /// Trailer record (type 9): 1 + 393 + 6 = 400 positions.
    /// </summary>
    public class clsRegistro_Trailler
    {
        private string myCodigo_Registro = "9"; // posição 001
        private string myBrancos = string.Empty; // posição 002 – 394
        /// <summary>
        /// Written in positions 395-400; left at its default of 0, it comes out as six zeros.
        /// </summary>
        private int myNumero_Sequencial = 0;


        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }

        public string Brancos
        {
            get
            {
                return myBrancos;
            }
            set
            {
                myBrancos = value;
            }
        }

        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }


        public override string ToString()
        {
            string winsLinha = "";

            // The invoice record appends its code as is, but here the code goes through the
            // fixed-width call with width 1.
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos, 393, ' ');
            // The sequence number is written as 6 zero-padded digits with no decimals.
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa((double)myNumero_Sequencial, 0, 6);

            return Textos.Remover_Acentos(winsLinha);
        }

     



    }
}
