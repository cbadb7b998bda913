/*
 * Builds the closing line of a remittance file: record type "9", 393 blanks and a six-position
 * sequence number, 400 positions in total. The caller sets Numero_Sequencial to this line's
 * position in the file and then calls ToString.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Trailer_Arquivo
    {
        private string myCodigo_Registro = "9";

        /// <summary>
        /// Filler with no property, so it is always written as 393 blanks.
        /// </summary>
        private string myCNAB_01 = string.Empty;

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

        public clsRemessa_Trailer_Arquivo()
        {
        }

        public override string ToString()
        {
            string xResultado = "";

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 393, ' ');

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Funcoes.Texto.Remover_Acentos(xResultado);
        }
    }
}
