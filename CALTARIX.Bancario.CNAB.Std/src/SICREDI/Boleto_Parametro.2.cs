/*
 * Holds the inputs and outputs of one payment-slip calculation as settable properties over private
 * fields. Input fields start with preset digit strings or DateTime.MinValue. The fields that start
 * as String.Empty are filled by Boleto.Codigo_Barras and read by Boleto.Linha_digitavel. Nothing
 * is checked or padded here, so each string's length and digits decide where it lands in the code.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class Boleto_Parametro
    {
        /// <summary>
        /// Compensacao and Moeda open both the barcode and the first typed-line group; their
        /// combined length of four puts the barcode check digit at index 4.
        /// </summary>
        public string Compensacao
        {
            get => myCompensacao;
            set => myCompensacao = value;
        }
        public string Moeda
        {
            get => myMoeda;
            set => myMoeda = value;
        }
        public string Carteira
        {
            get => myCarteira;
            set => myCarteira = value;
        }
        public DateTime Vencimento
        {
            get => myVencimento;
            set => myVencimento = value;
        }
        public string CodigoAgenciaCooperativa
        {
            get => myCodigoAgenciaCooperativa;
            set => myCodigoAgenciaCooperativa = value;
        }
        /// <summary>
        /// Joined into the barcode as it is, so it must already be in fixed-width digit form, as
        /// the ten-character preset is.
        /// </summary>
        public string ValorBoleto
        {
            get => myValorBoleto;
            set => myValorBoleto = value;
        }
        public string CodigoModalidade
        {
            get => myCodigoModalidade;
            set => myCodigoModalidade = value;
        }
        public string CodigoBeneficiarioCliente
        {
            get => myCodigoBeneficiarioCliente;
            set => myCodigoBeneficiarioCliente = value;
        }
        public string NossoNumero
        {
            get => myNossoNumero;
            set => myNossoNumero = value;
        }
        public string NumeroParcela
        {
            get => myNumeroParcela;
            set => myNumeroParcela = value;
        }
        public string PostoCooperativaCredito
        {
            get => myPostoCooperativaCredito;
            set => myPostoCooperativaCredito = value;
        }
        /// <summary>
        /// Ends with the free-field check digit once Codigo_Barras has run; Linha_digitavel slices
        /// it at offsets 0, 5 and 15.
        /// </summary>
        public string ComposicaoCampoLivreCodigoBarra
        {
            get => myComposicaoCampoLivreCodigoBarra;
            set => myComposicaoCampoLivreCodigoBarra = value;
        }
        public string NossoNumeroCalculado
        {
            get => myNossoNumeroCalculado;
            set => myNossoNumeroCalculado = value;
        }
        public string DigitoVerificadoCodigoBarras
        {
            get => myDigitoVerificadoCodigoBarras;
            set => myDigitoVerificadoCodigoBarras = value;
        }
        /// <summary>
        /// Only the two-digit year of this date is used, so the MinValue preset gives "01".
        /// </summary>
        public DateTime Emissao
        {
            get => myEmissao;
            set => myEmissao = value;
        }
        /// <summary>
        /// Codigo_Barras overwrites any value set here.
        /// </summary>
        public string FatorVencimento
        {
            get => myFatorVencimento;
            set => myFatorVencimento = value;
        }
        public string CodigoBarra
        {
            get => myCodigoBarra;
            set => myCodigoBarra = value;
        }
        public string DigitoVerificadorCampoLivre
        {
            get => myDigitoVerificadorCampoLivre;
            set => myDigitoVerificadorCampoLivre = value;
        }
        public string DigitoBeneficiarioCliente
        {
            get => myDigitoBeneficiarioCliente;
            set => myDigitoBeneficiarioCliente = value;
        }
        /// <summary>
        /// A single character placed after the issue year, both in the customer number and in the
        /// input to its check digit.
        /// </summary>
        public string Bite_Geracao
        {
            get => myBite_Geracao;
            set => myBite_Geracao = value;
        }

        private string myCompensacao = "748";
        private string myMoeda = "9";
        private string myCarteira = "1";
        /// <summary>
        /// Left at DateTime.MinValue, the due date yields a negative factor from fator_Data.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private DateTime myEmissao = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = "0738";
        private string myValorBoleto = "0000100050";
        private string myCodigoModalidade = "01";
        private string myCodigoBeneficiarioCliente = "0269964";
        private string myDigitoBeneficiarioCliente = "4";
        private string myNossoNumero = "0000000";
        private string myNumeroParcela = "000";
        private string myPostoCooperativaCredito = "02";
        /// <summary>
        /// These six fields stay empty until Codigo_Barras fills them.
        /// </summary>
        private string myComposicaoCampoLivreCodigoBarra = String.Empty;
        private string myNossoNumeroCalculado = String.Empty;
        private string myDigitoVerificadoCodigoBarras = String.Empty;
        private string myFatorVencimento = String.Empty;
        private string myCodigoBarra = String.Empty;
        private string myDigitoVerificadorCampoLivre = String.Empty;
        private string myBite_Geracao = "2";
    }
}
