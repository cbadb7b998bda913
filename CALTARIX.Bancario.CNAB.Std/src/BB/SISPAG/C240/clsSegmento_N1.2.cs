/*
 * Builds a 120-position text block from its properties; it has no clsControle base and no control
 * or sequence fields. ToString writes Receita, the identification type and number, the constant
 * "17", Competencia as six digits, three 15-position amounts and 45 filler positions, then strips
 * accents. The requested widths add up to 120.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N1
    {
        private string myReceita = string.Empty;

        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        /// <summary>
        /// Held as int, so at most 10 digits are available for the 14 positions ToString requests,
        /// and the value is 0 when never set.
        /// </summary>
        private int myIdentificacao_Contribuinte;

        

        private decimal myValor_Tributo = 0;
        private decimal myValor_Outras_Entidades = 0;
        private decimal myAtualizacao_Monetaria = 0;

        private string myCNAB = string.Empty;

        /// <summary>
        /// This fixed code is appended verbatim with no width helper; it is exactly two characters,
        /// so the columns after it stay aligned.
        /// </summary>
        private const string myIdentificacao_Tributo = "17";
        

        /// <summary>
        /// Formatted with the "000000" custom format, so 32024 becomes "032024". A value above
        /// 999999 prints all its digits and makes the block longer than 120.
        /// </summary>
        private int myCompetencia;

        public clsSegmento_N1() {

        }

        public string Receita
        {
            get { return myReceita; }
            set { myReceita = value; }
        }
        
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
        {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        public int Identificacao_Contribuinte
        {
            get { return myIdentificacao_Contribuinte; }
            set { myIdentificacao_Contribuinte = value; }
        }

        public string Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }            
        }
        
        public int Competencia
        {
            get { return myCompetencia; }
            set { myCompetencia = value; }
        }
        
        public decimal Valor_Tributo
        {
            get { return myValor_Tributo; }
            set { myValor_Tributo = value; }
        }

        public decimal Valor_Outras_Entidades
        {
            get { return myValor_Outras_Entidades; }
            set { myValor_Outras_Entidades = value; }
        }
        public decimal Atualizacao_Monetaria
        {
            get { return myAtualizacao_Monetaria; }
            set { myAtualizacao_Monetaria = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public override string ToString() {
            string mySaida = "";
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            // Cast to int and written in 2 positions, space-filled on the eDireita side rather
            // than zero-filled like the numeric fields.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);

            mySaida += myIdentificacao_Tributo;

            mySaida += myCompetencia.ToString("000000");
            // The three amounts use the numeric helper with second argument 2 and width 15 but
            // pass no fill character, unlike the '0' fill passed in N2_Darf and N3_Darf_Simples.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Tributo, 2, 15);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Outras_Entidades, 2, 15);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 45, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);      

            mySaida = Texto.Remover_Acentos(mySaida);
            return mySaida;
        }
        

    }
}
