/*
 * Holds one record whose tribute code is fixed at "16" and serializes it, via ToString, into a
 * single fixed-width line. The line ends with an amount block, a due date in day-month-year form
 * and a trailing CNAB text. Properties can be set in any order before ToString, which reads the
 * fields without changing them. Both DateTime fields default to DateTime.MinValue, so an unset
 * date is still written as eight digits rather than left blank.
 */
using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N2_Darf
    {
        #region "Atributos / Propriedades"
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Emitted as-is, with no padding helper, so the constant must remain two characters long
        /// to keep later fields aligned.
        /// </summary>
        private const string myIdentificacao_Tributo = "16";
        private int myNumero_Referencia;
        private string myReceita = string.Empty;
        private DateTime myPeriodo_Apuracao = DateTime.MinValue;
        private double myValor_Principal = 0.0;
        private double myValor_Multa = 0.0;
        private double myValor_Juros_Encargos = 0.0;
        private DateTime myData_Vencimento = DateTime.MinValue;
        private string myCNAB = string.Empty;

        public string Receita { get => myReceita; set => myReceita = value; }
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte { get => myTipo_Identificacao_Contribuinte; set => myTipo_Identificacao_Contribuinte = value; }
        public int Identificacao_Contribuinte { get => myIdentificacao_Contribuinte; set => myIdentificacao_Contribuinte = value; }
        public string Identificacao_Tributo { get => myIdentificacao_Tributo; }
        public DateTime Periodo_Apuracao { get => myPeriodo_Apuracao; set => myPeriodo_Apuracao = value; }
        public int Numero_Referencia { get => myNumero_Referencia; set => myNumero_Referencia = value; }
        public double Valor_Principal { get => myValor_Principal; set => myValor_Principal = value; }
        public double Valor_Multa { get => myValor_Multa; set => myValor_Multa = value; }
        public double Valor_Juros_Encargos { get => myValor_Juros_Encargos; set => myValor_Juros_Encargos = value; }
        public DateTime Data_Vencimento { get => myData_Vencimento; set => myData_Vencimento = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N2_Darf()
        {
        }

        /// <summary>
        /// The widths passed add up to 120 columns: 6, 2, 14, 2, 8, 17, three of 15, 8 and 18.
        /// 'ddMMyyyy' always yields eight characters, because DateTime years run from 1 to 9999 and
        /// yyyy pads to four digits.
        /// </summary>
        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            _Retorno += myIdentificacao_Tributo;
            _Retorno += myPeriodo_Apuracao.ToString("ddMMyyyy");
            // Numero_Referencia is turned into decimal text and fitted with the text helper over
            // 17 columns. The contributor number, by contrast, goes through the number helper.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myNumero_Referencia.ToString(), 17);
            // The three amounts each get 15 columns with 2 decimals and an explicit '0' fill, in
            // the order principal, multa, juros.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 15, '0');
            _Retorno += myData_Vencimento.ToString("ddMMyyyy");
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 18);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}
