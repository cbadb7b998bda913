/*
 * Builds a tax-data block that starts with the constant "01". It has no bank, lot or segment
 * columns. ToString writes the identifier, the tax code, contributor type and number, and two seal
 * fields at fixed widths. It then adds the reserved text unchanged and passes the result through
 * Remover_Acentos.
 */
using CALTARIX.Std.Funcoes;
using static CALTARIX.Std.Funcoes.Textos;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_W1
    {
        /// <summary>
        /// Appended directly with no width call, so it always takes exactly 2 characters.
        /// </summary>
        private const string myIdentificador_Tributo = "01";
        public string Identificador_Tributo
        {
            get { return myIdentificador_Tributo; }
        }

        /// <summary>
        /// Written as its int value: CPF (2) gives "2", which is then filled with ' ' to 6 columns
        /// on the Esquerda side.
        /// </summary>
        private clsTipos_Enum.eCodigo_Receita_Tributo myCodigo_Receita_Tributo;
        public clsTipos_Enum.eCodigo_Receita_Tributo Codigo_Receita_Tributo
        {
            get { return myCodigo_Receita_Tributo; }
            set { myCodigo_Receita_Tributo = value; }
        }

        /// <summary>
        /// Kept as a string, not an enum, and filled to 2 columns with ' '.
        /// </summary>
        private string myTipo_Identificacao_Contribuinte = string.Empty;
        public string Tipo_Identificacao_Contribuinte
        {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        /// <summary>
        /// Filled to 14 columns, and the FGTS identifier after it to 16, both with ' ' on the
        /// Esquerda side.
        /// </summary>
        private string myIdentificacao_Contribuinte = string.Empty;
        public string Identificacao_Contribuinte
        {
            get { return myIdentificacao_Contribuinte; }
            set { myIdentificacao_Contribuinte = value; }
        }

        private string myIdentificador_FGTS = string.Empty;
        public string Identificador_FGTS
        {
            get { return myIdentificador_FGTS; }
            set { myIdentificador_FGTS = value; }
        }

        /// <summary>
        /// Filled to 9 columns, and its digit field after it to 2.
        /// </summary>
        private string myLacre_Conectividade_Social = string.Empty;
        public string Lacre_Conectividade_Social
        {
            get { return myLacre_Conectividade_Social; }
            set { myLacre_Conectividade_Social = value; }
        }

        private string myDigito_Lacre_Conectividade_Social = string.Empty;
        public string Digito_Lacre_Conectividade_Social
        {
            get { return myDigito_Lacre_Conectividade_Social; }
            set { myDigito_Lacre_Conectividade_Social = value; }
        }

        /// <summary>
        /// Appended as-is with no width call, so its length goes straight into the output's length.
        /// </summary>
        private string myReservado = string.Empty;
        public string Reservado
        {
            get { return myReservado; }
            set { myReservado = value; }
        }

        /// <summary>
        /// The fixed part is 2+6+2+14+16+9+2 = 51 characters. Anything past that is exactly
        /// whatever Reservado holds.
        /// </summary>
        public override string ToString()
        {

            string Texto = "";

            Texto += myIdentificador_Tributo;//"01" tem que ser constante
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Receita_Tributo).ToString(), 6, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myTipo_Identificacao_Contribuinte, 2, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myIdentificacao_Contribuinte, 14, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myIdentificador_FGTS, 16, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myLacre_Conectividade_Social, 9, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDigito_Lacre_Conectividade_Social, 2, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Texto += myReservado;

            // Runs once over the whole block, including the unsized Reservado text.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }
    }
}
