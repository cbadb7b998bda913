/*
 * Builds the closing line of a CNAB 400 remittance: record "9", a 6-digit title count, 387 blanks
 * and the 6-digit line counter, 400 requested characters in all.
 */
using CALTARIX.Funcoes;
using System.Diagnostics.Contracts;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    public class clsRegistro_Trailler
    {
        #region Atributos

        /// <summary>
        /// No property exposes this field, so ToString writes whatever value it holds, which is 0
        /// from its default.
        /// </summary>
        private int myQtd_Boletos;
        private int myNumero_Sequencial;

        private string myCodigo_Registro = "9";
        private string myBrancos = string.Empty;

        #endregion

        #region Construtores

        public clsRegistro_Trailler()
        {
            
        }

        #endregion

        #region Propriedades

        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        public string Brancos
        {
            get { return myBrancos; }
            set { myBrancos = value; }
        }

        public int Numero_Sequencial
        {
           get { return myNumero_Sequencial; }
           set { myNumero_Sequencial = value; }
        }
        #endregion

        #region Métodos


        public override string ToString()
        {
            string vtrailler = "";

            vtrailler += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            // The count is turned into text with ToString() and then zero-filled to 6 through the
            // text helper, whereas the line counter goes through the number helper.
            vtrailler += Texto.Pegar_Texto_Largura_Fixa(myQtd_Boletos.ToString(), 6, '0');
            vtrailler += Texto.Pegar_Texto_Largura_Fixa(myBrancos, 387, ' ');
            // Columns 395–400, in the same form as the other records.
            vtrailler += Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(vtrailler);
        }

        #endregion
    }
}
