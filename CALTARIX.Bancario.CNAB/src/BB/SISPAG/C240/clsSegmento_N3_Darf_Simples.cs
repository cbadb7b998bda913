/*
 * Serializes one record whose tribute code is fixed at "18" into a fixed-width line through
 * ToString. The line holds identification fields, the Periodo_Apuracao date, five zero-filled
 * numeric values and a closing CNAB text. ToString only reads the fields, so properties may be set
 * in any order before it. Calling it more than once gives the same output.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N3_Darf_Simples
    {
        #region "Atributos / Propriedades"
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Appended directly without width fitting, so it has to stay exactly two characters.
        /// </summary>
        private const string myIdentificacao_Tributo = "18";
        private string myReceita = string.Empty;
        private DateTime myPeriodo_Apuracao = DateTime.MinValue;
        private double myReceita_Bruta = 0.0;
        private double myPercentual = 0.0;
        private double myValor_Principal = 0.0;
        private double myValor_Multa = 0.0;
        private double myValor_Juros_Encargos = 0.0;
        private string myCNAB = string.Empty;

        public string Receita { get => myReceita; set => myReceita = value; }
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte { get => myTipo_Identificacao_Contribuinte; set => myTipo_Identificacao_Contribuinte = value; }
        public int Identificacao_Contribuinte { get => myIdentificacao_Contribuinte; set => myIdentificacao_Contribuinte = value; }
        public string Identificacao_Tributo { get => myIdentificacao_Tributo; }
        public DateTime Periodo_Apuracao { get => myPeriodo_Apuracao; set => myPeriodo_Apuracao = value; }
        public double Receita_Bruta { get => myReceita_Bruta; set => myReceita_Bruta = value; }
        public double Percentual { get => myPercentual; set => myPercentual = value; }
        public double Valor_Principal { get => myValor_Principal; set => myValor_Principal = value; }
        public double Valor_Multa { get => myValor_Multa; set => myValor_Multa = value; }
        public double Valor_Juros_Encargos { get => myValor_Juros_Encargos; set => myValor_Juros_Encargos = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N3_Darf_Simples()
        {
        }

        /// <summary>
        /// The widths passed add up to 120 columns: 6, 2, 14, 2, 8, 15, 7, three of 15, and 21.
        /// </summary>
        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            _Retorno += myIdentificacao_Tributo;
            // An unset period is still written, as the eight characters of DateTime.MinValue in
            // 'ddMMyyyy' form.
            _Retorno += myPeriodo_Apuracao.ToString("ddMMyyyy");
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myReceita_Bruta, 2, 15, '0');
            // Percentual gets only 7 columns with 2 decimals, narrower than the money amounts
            // around it. Changing its width moves every later field.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myPercentual, 2, 7, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 15, '0');
            // CNAB closes the line at 21 columns, the width left after the fields above.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 21);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
