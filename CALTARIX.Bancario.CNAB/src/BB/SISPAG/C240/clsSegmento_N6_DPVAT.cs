/*
 * Writes one record through ToString as a fixed-width line. It starts with receita, contributor
 * type and number and a tribute code. Vehicle fields follow (exercicio, renavan, UF, municipality
 * code, plate, payment option, new renavan), then a closing CNAB text. Its fields, widths and
 * order match clsSegmento_N5_IPVA exactly, but the two classes share no code, so a layout change
 * in one must be repeated in the other. ToString only reads the fields, so properties may be set
 * in any order first.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N6_DPVAT
    {
        #region "Atributos / Propriedades"
        private string myReceita = string.Empty;
        /// <summary>
        /// A plain int, not the enum used by the federal segments; it is written as a two-column
        /// whole number.
        /// </summary>
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Not a constant: callers set the two-character code, and an unset value stays the empty
        /// string handed to the text helper.
        /// </summary>
        private string myCodigo_Identificacao_Tributo = string.Empty;
        private int myExercicio;
        private int myRenavan;
        private string myUF = string.Empty;
        private int myCodigo_Municipio;
        private string myPlaca_Veiculo = string.Empty;
        private string myOpcao_Pagamento = string.Empty;
        private int myNovo_Renavan;
        private string myCNAB = string.Empty;

        public string Receita { get => myReceita; set => myReceita = value; }
        public int Tipo_Identificacao_Contribuinte { get => myTipo_Identificacao_Contribuinte; set => myTipo_Identificacao_Contribuinte = value; }
        public int Identificacao_Contribuinte { get => myIdentificacao_Contribuinte; set => myIdentificacao_Contribuinte = value; }
        public string Codigo_Identificacao_Tributo { get => myCodigo_Identificacao_Tributo; set => myCodigo_Identificacao_Tributo = value; }
        public int Exercicio { get => myExercicio; set => myExercicio = value; }
        public int Renavan { get => myRenavan; set => myRenavan = value; }
        public string UF { get => myUF; set => myUF = value; }
        public int Codigo_Municipio { get => myCodigo_Municipio; set => myCodigo_Municipio = value; }
        public string Placa_Veiculo { get => myPlaca_Veiculo; set => myPlaca_Veiculo = value; }
        public string Opcao_Pagamento { get => myOpcao_Pagamento; set => myOpcao_Pagamento = value; }
        public int Novo_Renavan { get => myNovo_Renavan; set => myNovo_Renavan = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N6_DPVAT()
        {
        }

        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            // Every int field is cast to double and passed with 0 decimals and an explicit '0'
            // fill.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myTipo_Identificacao_Contribuinte, 0, 2, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myIdentificacao_Contribuinte, 0, 14, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myExercicio, 0, 4, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myRenavan, 0, 9, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myUF, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myCodigo_Municipio, 0, 5, '0');
            // Placa_Veiculo gets 7 columns and Opcao_Pagamento 1, both through the text helper.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myNovo_Renavan, 0, 12, '0');
            // CNAB gets 55 columns, the same as in the IPVA segment.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 55);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
