/*
 * Formats the closing record of a 400-position remittance file: the record code, 393 blank-filled
 * positions and a six-position sequence number, in that order, 1 + 393 + 6 = 400.
 */
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Trailler
    {
        private string myCodigo_Registro = "9";
        /// <summery>
        /// Codigo do registro 9
        /// </summery>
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
        private string myBrancos = string.Empty;
        /// <summery>
        /// Brancos
        /// </summery>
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
        private int myNumero_Sequencial = 0;
        /// <summery>
        /// Numero Sequencial do registro
        /// </summery>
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
            string _Texto = "";

            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            // Brancos normally stays empty, so the helper fills all 393 positions.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBrancos, 393, ' ');
            // The caller must set the sequence number to follow the records before it.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return CALTARIX.Funcoes.Texto.Remover_Acentos(_Texto);
        }
    }
}
