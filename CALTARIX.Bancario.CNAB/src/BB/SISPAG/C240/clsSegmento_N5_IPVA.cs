/*
 * Serializes one record into one fixed-width line through ToString. The line holds contributor,
 * vehicle and location fields, followed by a CNAB text. The contributor type is a plain int rather
 * than an enum, and every numeric field is cast to double and passed to the number helper with 0
 * decimals and '0' as fill. The tribute code is an ordinary settable string, not a constant.
 * ToString only reads the fields, so properties can be set in any order beforehand.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N5_IPVA
    {
        #region "Atributos / Propriedades"
        private string myReceita = string.Empty;
        /// <summary>
        /// A plain int, so no enum limits the value; ToString writes it as a two-column whole
        /// number.
        /// </summary>
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Settable and written with the text helper over two columns, so callers supply the code
        /// themselves; unset, it stays the empty string.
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

        public clsSegmento_N5_IPVA()
        {
        }

        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            // Each int field is cast to double and passed with 0 decimals and an explicit '0'
            // fill.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myTipo_Identificacao_Contribuinte, 0, 2, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myIdentificacao_Contribuinte, 0, 14, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myExercicio, 0, 4, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myRenavan, 0, 9, '0');
            // UF, Placa_Veiculo and Opcao_Pagamento are text fields given widths of 2, 7 and 1.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myUF, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myCodigo_Municipio, 0, 5, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myNovo_Renavan, 0, 12, '0');
            // CNAB closes the line with 55 columns, after Novo_Renavan's 12.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 55);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
