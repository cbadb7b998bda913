/*
 * Produces the closing trailer line of the file. ToString writes a one-character record code, a
 * six-character slip count, 387 columns of filler and a six-digit sequence, 400 characters in all,
 * then strips accents.
 */
using CALTARIX.Std;

namespace CALTARIX.Bancario.CNAB.INTER.C400
{
    /// <summary>
    /// Trailer record, type "9", written with the slip count, filler and the line sequence.
    /// </summary>
    public class clsRegistro_Trailler
    {

        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        private string myCodigo_Registro = "9";
        /// <summary>
        /// Set by the caller; ToString writes it but does not count the detail records itself.
        /// </summary>
        private int myQtd_Boletos = 0;
        private string myBrancos = string.Empty;
        private int myNumero_Sequencial = 0;

        #endregion

        #region PROPRIEDADES

        public clsRegistro_Trailler()
        {
        }

        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }
        public int Qtd_Boletos { get => myQtd_Boletos; set => myQtd_Boletos = value; }
        public string Brancos { get => myBrancos; set => myBrancos = value; }
        public int Numero_Sequencial { get => myNumero_Sequencial; set => myNumero_Sequencial = value; }

        #endregion

        #region MÉTODOS
        public override string ToString()
        {
            string sRetorno = "";
            // Unlike the detail and invoice records, this record code is fitted to one column.
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            // The slip count is zero-padded to 6 characters.
            sRetorno +=CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myQtd_Boletos.ToString(), 6, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Filler of 387 blanks ahead of the 6-digit sequence number.
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos, 387, ' ');
            // Columns 395 to 400, as in the other record types.
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(sRetorno);
        }

        #endregion
    }
}
