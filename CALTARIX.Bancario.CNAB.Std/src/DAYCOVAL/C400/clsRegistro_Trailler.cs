/*
 * Builds the 400-character closing line of a DAYCOVAL CNAB 400 remittance: record code "9", 393
 * padding characters from Brancos, then the six-digit sequence number, with accents removed.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Trailler
    {
        string myCodigo_Registro = "9";
        string myBrancos = string.Empty;
        int myNumero_Sequencial;

        public clsRegistro_Trailler()
        {
        }
        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        public string Brancos
        {
            set { myBrancos = value; }
            get { return myBrancos; }
        }

        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }
        public override string ToString()
        {
            // The widths are 1 + 393 + 6 = 400; the caller sets Numero_Sequencial, whose default
            // is 0.
            return Texto.Remover_Acentos("" + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1)
            + Texto.Pegar_Texto_Largura_Fixa(this.myBrancos, 393)
            + Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Sequencial, 0, 6));
        }

    }
}
