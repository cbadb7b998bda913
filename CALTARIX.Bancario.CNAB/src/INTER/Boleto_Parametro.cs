/*
 * Holds the inputs and outputs of Boleto's bar code calculation as get/set properties over private
 * fields with default values. Boleto reads the input properties and writes NossoNumeroCalculado,
 * FatorVencimento, DigitoVerificadoCodigoBarras, ComposicaoCampoLivreCodigoBarra and CodigoBarra.
 * Linha_Digitavel later reads those back from the same instance.
 */
using System;

namespace CALTARIX.Bancario.CNAB.INTER
{
    public class Boleto_Parametro
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        /// <summary>
        /// Boleto concatenates the string fields into the bar code unchanged, so each one's width
        /// sets where later parts land, and each must contain only digits.
        /// </summary>
        private string myCompensacao = "748";
        private string myMoeda = "9";
        private string myCarteira = "1";
        /// <summary>
        /// If left at MinValue, the due date gives a large negative factor in Boleto.fator_Data.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private DateTime myEmissao = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = "0738";
        /// <summary>
        /// Boleto's typed line takes ten characters after the factor as this value, so a different
        /// width shifts that field.
        /// </summary>
        private string myValorBoleto = "0000100050";
        private string myCodigoModalidade = "01";
        private string myCodigoBeneficiarioCliente = "0269964";
        private string myDigitoBeneficiarioCliente = "4";
        private string myNossoNumero = "0000000";
        private string myNumeroParcela = "000";
        private string myOperacao = "1728589";
        /// <summary>
        /// These outputs stay empty until Boleto.Codigo_Barra fills them; calling Linha_Digitavel
        /// before that makes Substring throw.
        /// </summary>
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        private string myNossoNumeroCalculado = string.Empty;
        private string myDigitoVerificadoCodigoBarras = string.Empty;
        private string myFatorVencimento = string.Empty;
        private string myCodigoBarra = string.Empty;

        #endregion

        #region PROPRIEDADES

        public Boleto_Parametro()
        {
        }

        public string Compensacao { get => myCompensacao; set => myCompensacao = value; }
        public string Moeda { get => myMoeda; set => myMoeda = value; }
        public string Carteira { get => myCarteira; set => myCarteira = value; }
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        public string CodigoAgenciaCooperativa { get => myCodigoAgenciaCooperativa; set => myCodigoAgenciaCooperativa = value; }
        public string ValorBoleto { get => myValorBoleto; set => myValorBoleto = value; }
        public string CodigoModalidade { get => myCodigoModalidade; set => myCodigoModalidade = value; }
        public string CodigoBeneficiarioCliente { get => myCodigoBeneficiarioCliente; set => myCodigoBeneficiarioCliente = value; }
        public string NossoNumero { get => myNossoNumero; set => myNossoNumero = value; }
        public string NumeroParcela { get => myNumeroParcela; set => myNumeroParcela = value; }
        public string ComposicaoCampoLivreCodigoBarra { get => myComposicaoCampoLivreCodigoBarra; set => myComposicaoCampoLivreCodigoBarra = value; }
        /// <summary>
        /// NossoNumero followed by its single check digit.
        /// </summary>
        public string NossoNumeroCalculado { get => myNossoNumeroCalculado; set => myNossoNumeroCalculado = value; }
        public string DigitoVerificadoCodigoBarras { get => myDigitoVerificadoCodigoBarras; set => myDigitoVerificadoCodigoBarras = value; }
        public DateTime Emissao { get => myEmissao; set => myEmissao = value; }
        /// <summary>
        /// Stored as decimal text so Boleto can concatenate it directly into the bar code.
        /// </summary>
        public string FatorVencimento { get => myFatorVencimento; set => myFatorVencimento = value; }
        public string CodigoBarra { get => myCodigoBarra; set => myCodigoBarra = value; }
        public string DigitoBeneficiarioCliente { get => myDigitoBeneficiarioCliente; set => myDigitoBeneficiarioCliente = value; }
        public string Operacao { get => myOperacao; set => myOperacao = value; }

        #endregion
    }
}
