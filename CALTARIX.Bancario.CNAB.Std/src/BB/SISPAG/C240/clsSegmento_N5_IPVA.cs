/*
 * Builds a text block from its properties in ToString. It writes Receita, a two-digit
 * identification type, a 14-digit number and a two-character tributo code. Then come Exercicio,
 * Renavan, UF, Codigo_Municipio, Placa_Veiculo, Opcao_Pagamento, Novo_Renavan and 55 filler
 * positions, with accents stripped last. Unlike the N1 to N4 blocks, the identification type is a
 * plain int formatted as a zero-filled number. The tributo code is a settable string, so no enum
 * or constant limits either value.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N5_IPVA
    {
        private string myReceita = string.Empty;

        /// <summary>
        /// A plain int, written with the numeric helper using second argument 0, width 2 and '0'
        /// fill, instead of the space-filled text call the other blocks use for this field.
        /// </summary>
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;

        /// <summary>
        /// A settable string that starts empty and is given 2 positions, space-filled on the
        /// eDireita side.
        /// </summary>
        private string myCodigo_Identificacao_Tributo = string.Empty;
        private int myExercicio;
        /// <summary>
        /// Renavan and Novo_Renavan are ints, written with second argument 0 at widths 9 and 12
        /// with '0' fill.
        /// </summary>
        private int myRenavan;
        /// <summary>
        /// UF, Placa_Veiculo and Opcao_Pagamento are passed with widths 2, 7 and 1 and no fill or
        /// side arguments, so the helper's defaults apply.
        /// </summary>
        private string myUF = string.Empty;
        private int myCodigo_Municipio;

        private string myPlaca_Veiculo = string.Empty;
        private string myOpcao_Pagamento = string.Empty;
        private int myNovo_Renavan;

        private string myCNAB = string.Empty;

        public clsSegmento_N5_IPVA() {

        }

        public string Receita
        {
            get { return myReceita; }
            set { myReceita = value; }
        }

        public int Tipo_Identificacao_Contribuinte {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        public int Identificacao_Contribuinte
        {
            get { return myIdentificacao_Contribuinte; }
            set { myIdentificacao_Contribuinte = value; }
        }

        public string Codigo_Identificacao_Tributo
        {
            get { return myCodigo_Identificacao_Tributo; }
            set { myCodigo_Identificacao_Tributo = value; }
        }

        public int Exercicio
        {
            get { return myExercicio; }
            set { myExercicio = value; }
        }
        public int Renavan
        {
            get { return myRenavan; }
            set { myRenavan = value; }
        }
        public string UF
        {
            get { return myUF; }
            set { myUF = value; }
        }
        public int Codigo_Municipio
        {
            get { return myCodigo_Municipio; }
            set { myCodigo_Municipio = value; }
        }

        public string Placa_Veiculo
        {
            get { return myPlaca_Veiculo; }
            set { myPlaca_Veiculo = value; }
        }
        public string Opcao_Pagamento
        {
            get { return myOpcao_Pagamento; }
            set { myOpcao_Pagamento = value; }
        }
        public int Novo_Renavan
        {
            get { return myNovo_Renavan; }
            set { myNovo_Renavan = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public override string ToString() {
            string mySaida = "";
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida += Texto.Pegar_Numero_Largura_Fixa(myTipo_Identificacao_Contribuinte, 0, 2, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14, '0');

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            
            // Exercicio takes 4 zero-filled positions, so a four-digit year fills it exactly.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myExercicio, 0, 4, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myRenavan, 0, 9, '0');
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');
            

            // A 55-position filler, space-filled on the eDireita side, comes last.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 55, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida = Texto.Remover_Acentos(mySaida);

            return mySaida;
        }

    }
}
