/*
 * Keeps the values of one record whose tribute code is fixed at "17" and turns them into a single
 * fixed-width text line through ToString. Callers set the properties in any order and then call
 * ToString. ToString only reads the fields, so calling it again gives the same line. Each field
 * goes to a Textos helper together with its column width, and the whole line then passes through
 * Remover_Acentos.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N1
    {
        #region "Atributos / Propriedades"
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        private int myCompetencia;
        /// <summary>
        /// Appended verbatim with no width helper, so the constant must stay exactly two characters
        /// or every later field shifts; the property exposes it read-only.
        /// </summary>
        private const string myIdentificacao_Tributo = "17";
        /// <summary>
        /// String fields start empty, so a freshly built instance hands no null text to the
        /// helpers.
        /// </summary>
        private string myReceita = string.Empty;
        private double myValor_Tributo = 0.0;
        private double myValor_Outras_Entidades = 0.0;
        private double myAtualizacao_Monetaria = 0.0;
        private string myCNAB = string.Empty;

        public string Receita { get => myReceita; set => myReceita = value; }
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte { get => myTipo_Identificacao_Contribuinte; set => myTipo_Identificacao_Contribuinte = value; }
        public int Identificacao_Contribuinte { get => myIdentificacao_Contribuinte; set => myIdentificacao_Contribuinte = value; }
        public string Identificacao_Tributo { get => myIdentificacao_Tributo; }
        public int Competencia { get => myCompetencia; set => myCompetencia = value; }
        public double Valor_Tributo { get => myValor_Tributo; set => myValor_Tributo = value; }
        public double Valor_Outras_Entidades { get => myValor_Outras_Entidades; set => myValor_Outras_Entidades = value; }
        public double Atualizacao_Monetaria { get => myAtualizacao_Monetaria; set => myAtualizacao_Monetaria = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N1()
        {
        }

        /// <summary>
        /// Appends nine fields in a fixed order. The widths passed add up to 120 columns: 6, 2, 14,
        /// 2 for the code, 6, three of 15, and 45.
        /// </summary>
        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            // The enum is cast to int and written as its digit text through the text helper, not
            // the number helper.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2);
            // The numeric fields here use the three-argument overload of
            // Pegar_Numero_Largura_Fixa, without the explicit '0' fill that the other segments
            // pass.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            _Retorno += myIdentificacao_Tributo;
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myCompetencia, 0, 6);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Tributo, 2, 15);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Outras_Entidades, 2, 15);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 45);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
