/*
 * Holds the inputs and the results of a Boleto. Codigo_Barras reads the bank, currency, wallet,
 * cooperative, beneficiary, date, value and nosso numero fields, then writes FatorVencimento,
 * NossoNumeroCalculado, both check digits, ComposicaoCampoLivreCodigoBarra and CodigoBarra back
 * onto this same instance. Linha_digitavel reads only the last two, so Codigo_Barras must run
 * first. Until it does, both are empty and the Substring calls in Linha_digitavel throw
 * ArgumentOutOfRangeException. Each field keeps its literal default until a setter replaces it.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SICREDI
{
    public class Boleto_Parametro
    {
        #region PROPERTY DECLARATIONS
        private string myCompensacao = "748";
        private string myMoeda = "9";
        private string myCarteira = "1";
        private DateTime myVencimento = DateTime.MinValue;
        /// <summary>
        /// Only the two-digit year of this date enters the nosso numero; left at DateTime.MinValue
        /// it gives "01".
        /// </summary>
        private DateTime myEmissao = DateTime.MinValue;
        /// <summary>
        /// Boleto weights digits by position using fixed-size tables, so these widths must hold:
        /// agency 4, posto 2, beneficiary 5, year 2, Bite_Geracao 1 and NossoNumero 5 make up the
        /// 19 weighted digits. Any extra character indexes past the table and throws.
        /// </summary>
        private string myCodigoAgenciaCooperativa = "0738";
        /// <summary>
        /// Copied as is into bar-code positions 10 to 19, right after the four-digit factor. Each
        /// character is parsed as a single digit, so the value must be ten digits with no
        /// separators.
        /// </summary>
        private string myValorBoleto = "0000100050";
        private string myCodigoModalidade = "1";
        private string myCodigoBeneficiarioCliente = "26996";
        private string myDigitoBeneficiarioCliente = "4";
        private string myNossoNumero = "00000";
        private string myNumeroParcela = "000";
        private string myPostoCooperativaCredito = "02";
        private string myComposicaoCampoLivreCodigoBarra = string.Empty; // 25 posicoes -> Código de Barras
        /// <summary>
        /// With the defaults, year 25 and NossoNumero "00123", the 19 digits 0738 02 26996 25 2
        /// 00123 times the weights 4,3,2,9,8,7,... sum to 318. Then 318 % 11 = 10 and 11 - 10 = 1,
        /// giving "252001231"; a result of 10 or 11 becomes 0.
        /// </summary>
        private string myNossoNumeroCalculado = string.Empty; // 9 posicoes -> Calculado pelo método Codigo-Barras
        private string myDigitoVerificadoCodigoBarras = string.Empty; // 1 posicao -> Código de Barras, Calculado pelo método Codigo-Barras.
        /// <summary>
        /// From the second base date in fator_Data on, the factor is the number of days since that
        /// date plus 1000, so that date gives 1000 while the day before gives 9999 by the older
        /// count. It is stored as the bare number, which has four digits only while it stays
        /// between 1000 and 9999.
        /// </summary>
        private string myFatorVencimento = string.Empty; // 4 posicoes -> Codigo de Barras
        private string myCodigoBarra = string.Empty; // 44 posicoes -> Código de Barras
        private string myDigitoVerificadorCampoLivre = string.Empty;
        private string myBite_Geracao = "2";
        #endregion PROPERTY DECLARATIONS
        #region CONSTRUCTOR
        public Boleto_Parametro()
        {
        }
        #endregion CONSTRUCTOR
        #region PROPERTIES
        public string Compensacao
        {
            get { return myCompensacao; }
            set { myCompensacao = value; }
        }
        public string Moeda
        {
            get { return myMoeda; }
            set { myMoeda = value; }
        }
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }
        public string CodigoAgenciaCooperativa
        {
            get { return myCodigoAgenciaCooperativa; }
            set { myCodigoAgenciaCooperativa = value; }
        }
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }
        public string CodigoModalidade
        {
            get { return myCodigoModalidade; }
            set { myCodigoModalidade = value; }
        }
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }
        public string NossoNumero
        {
            get { return myNossoNumero; }
            set { myNossoNumero = value; }
        }
        public string NumeroParcela
        {
            get { return myNumeroParcela; }
            set { myNumeroParcela = value; }
        }
        public string PostoCooperativaCredito
        {
            get { return myPostoCooperativaCredito; }
            set { myPostoCooperativaCredito = value; }
        }
        public string ComposicaoCampoLivreCodigoBarra
        {
            get { return myComposicaoCampoLivreCodigoBarra; }
            set { myComposicaoCampoLivreCodigoBarra = value; }
        }
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
            set { myNossoNumeroCalculado = value; }
        }
        public string DigitoVerificadoCodigoBarras
        {
            get { return myDigitoVerificadoCodigoBarras; }
            set { myDigitoVerificadoCodigoBarras = value; }
        }
        public DateTime Emissao
        {
            get { return myEmissao; }
            set { myEmissao = value; }
        }
        public string FatorVencimento
        {
            get { return myFatorVencimento; }
            set { myFatorVencimento = value; }
        }
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }
        public string DigitoVerificadorCampoLivre
        {
            get { return myDigitoVerificadorCampoLivre; }
            set { myDigitoVerificadorCampoLivre = value; }
        }
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }
        public string Bite_Geracao
        {
            get { return myBite_Geracao; }
            set { myBite_Geracao = value; }
        }
        #endregion PROPERTIES
    }
}
