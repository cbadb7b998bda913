/*
 * Writes one record through ToString as one fixed-width line. It has the same leading fields as
 * the IPVA and DPVAT segments, plus a one-column Opcao_Retirada after Opcao_Pagamento. CNAB is
 * given 54 columns instead of 55, so the widths passed sum to the same total as in those segments,
 * while Novo_Renavan sits one column later. ToString only reads the fields, so properties may be
 * set in any order before it and it may be called repeatedly.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N7_Licenciamento
    {
        #region "Atributos / Propriedades"
        private string myReceita = string.Empty;
        /// <summary>
        /// A plain int, written by the number helper as a two-column whole number with '0' fill.
        /// </summary>
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        private string myCodigo_Identificacao_Tributo = string.Empty;
        private int myExercicio;
        private int myRenavan;
        private string myUF = string.Empty;
        private int myCodigo_Municipio;
        private string myPlaca_Veiculo = string.Empty;
        private string myOpcao_Pagamento = string.Empty;
        /// <summary>
        /// Text field absent from the IPVA and DPVAT segments; it defaults to empty and is written
        /// as one column.
        /// </summary>
        private string myOpcao_Retirada = string.Empty;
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
        public string Opcao_Retirada { get => myOpcao_Retirada; set => myOpcao_Retirada = value; }
        public int Novo_Renavan { get => myNovo_Renavan; set => myNovo_Renavan = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N7_Licenciamento()
        {
        }

        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            // Int fields are cast to double and passed with 0 decimals and '0' as fill.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myTipo_Identificacao_Contribuinte, 0, 2, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myIdentificacao_Contribuinte, 0, 14, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myExercicio, 0, 4, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myRenavan, 0, 9, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myUF, 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myCodigo_Municipio, 0, 5, '0');
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            // Placed directly after Opcao_Pagamento, so Novo_Renavan begins one column later than
            // in the segments that lack this field.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myOpcao_Retirada, 1);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa((double)myNovo_Renavan, 0, 12, '0');
            // 54 columns rather than 55, absorbing the column taken by Opcao_Retirada.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 54);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
