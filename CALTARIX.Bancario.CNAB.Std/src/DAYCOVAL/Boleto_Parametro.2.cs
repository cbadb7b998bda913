/*
 * Carries the inputs and computed outputs shared by Boleto_Daycoval and Boleto_Itau as get/set
 * properties over private fields with defaults. Callers set the bank, currency, carteira, agency,
 * account, value, due date and nosso número. The generators write the nosso número with its digit,
 * the free field, the factor, the mod 11 digit and the barcode back here. No property validates,
 * trims or pads its value, so each string must already have the length the barcode layout expects.
 */
using System;
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
    public class Boleto_Parametro
    {

        // Campos mínimos para o Boleto;
        private string myCompensacao = "748";
        /// <summary>
        /// Only Boleto_Daycoval reads this, for the check digit of typed-line field 1; the printed
        /// prefix uses BancoCorrespondente instead.
        /// </summary>
        public string Compensacao
        {
            get { return myCompensacao; }
            set { myCompensacao = value; }
        }
        private string myMoeda = "9";
        public string Moeda
        {
            get { return myMoeda; }
            set { myMoeda = value; }
        }
        private string myCarteira = "1";
        /// <summary>
        /// Boleto_Itau's layout assumes 3 characters here, so callers of that class must replace
        /// this 1-character default.
        /// </summary>
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }
        private DateTime myVencimento = DateTime.MinValue;
        /// <summary>
        /// Left at MinValue, fator_Data returns a large negative factor.
        /// </summary>
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }
        private DateTime myEmissao = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = "0738";
        /// <summary>
        /// Boleto_Itau takes the first three characters and the fourth separately, so it needs at
        /// least 4.
        /// </summary>
        public string CodigoAgenciaCooperativa
        {
            get { return myCodigoAgenciaCooperativa; }
            set { myCodigoAgenciaCooperativa = value; }
        }
        private string myValorBoleto = "0000100050";
        /// <summary>
        /// Inserted into the barcode as-is, so it must already be zero-padded to 10 digits to keep
        /// later offsets aligned.
        /// </summary>
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }

        private string myCodigoModalidade = "01";
        public string CodigoModalidade
        {
            get { return myCodigoModalidade; }
            set { myCodigoModalidade = value; }
        }
        private string myCodigoBeneficiarioCliente = "0269964";
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }
        private string myDigitoBeneficiarioCliente = "4";
        private string myNossoNumero = "0000000";
        /// <summary>
        /// Boleto_Daycoval uses all of it; Boleto_Itau discards its first two characters and
        /// expects at least 8 more.
        /// </summary>
        public string NossoNumero
        {
            get { return myNossoNumero; }
            set { myNossoNumero = value; }
        }
        private string myNumeroParcela = "000";
        public string NumeroParcela
        {
            get { return myNumeroParcela; }
            set { myNumeroParcela = value; }
        }

        // Operação é o campo livre
        private string myOperacao = "1728589";

        // Campo Livre + Nosso Número
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        /// <summary>
        /// Stays empty until Codigo_Barras sets it; Boleto_Daycoval's Linha_Digitavel slices it.
        /// </summary>
        public string ComposicaoCampoLivreCodigoBarra
        {
            get { return myComposicaoCampoLivreCodigoBarra; }
            set { myComposicaoCampoLivreCodigoBarra = value; }
        }
        private string myNossoNumeroCalculado = string.Empty;
        /// <summary>
        /// Holds the nosso número followed by its check digit; Boleto_Itau reads the last character
        /// back as that digit.
        /// </summary>
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
            set { myNossoNumeroCalculado = value; }
        }
        private string myDigitoVerificadoCodigoBarras = string.Empty;
        /// <summary>
        /// The single mod 11 digit that Codigo_Barras inserts after Moeda.
        /// </summary>
        public string DigitoVerificadoCodigoBarras
        {
            get { return myDigitoVerificadoCodigoBarras; }
            set { myDigitoVerificadoCodigoBarras = value; }
        }
        /// <summary>
        /// The factor's int text, unpadded.
        /// </summary>
        private string myFatorVencimento = string.Empty;
        // Respectivamente vai ter os campos final do código de barra
        private string myCodigoBarra = string.Empty;
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }
        
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }
        public string Operacao
        {
            get { return myOperacao; }
            set { myOperacao = value; }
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
        private string myBancoCorrespondente = string.Empty;
        /// <summary>
        /// Empty by default, but both classes place it first in the barcode, and Boleto_Daycoval
        /// reads barcode index 4 as the check digit, which holds only for a 3-character code.
        /// </summary>
        public string BancoCorrespondente
        {
            get { return myBancoCorrespondente; }
            set { myBancoCorrespondente = value; }
        }
        private string myContaCorrente = string.Empty;
        /// <summary>
        /// Only Boleto_Itau reads it and takes its first five characters, so it must hold at least
        /// 5 before Codigo_Barras runs.
        /// </summary>
        public string ContaCorrente
        {
            get { return myContaCorrente; }
            set { myContaCorrente = value; }
        }

    }

}
