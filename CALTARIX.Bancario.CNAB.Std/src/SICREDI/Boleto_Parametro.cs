/*
 * Holds the inputs and results of boleto generation as plain get/set string and date properties
 * with defaults. Boleto reads the input properties and concatenates them without padding or
 * validation. It then writes the computed digits, factor, free field and barcode back into the
 * same instance, and those output properties stay empty until Codigo_Barras runs.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class Boleto_Parametro
    {
        /// <summary>
        /// Three characters; they open both the barcode and the first block of the typeable line.
        /// </summary>
        private string myCompensacao = "748";
        public string Compensacao
        {
            get { return myCompensacao; }
            set { myCompensacao = value; }
        }

        /// <summary>
        /// One character, placed right after Compensacao in both outputs.
        /// </summary>
        private string myMoeda = "9";
        public string Moeda
        {
            get { return myMoeda; }
            set { myMoeda = value; }
        }

        private string myCarteira = "1";
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        /// <summary>
        /// Due date, converted by fator_Data. Left at DateTime.MinValue, it gives a negative
        /// factor, and the minus sign then makes Codigo_Barras throw FormatException in the barcode
        /// digit routine.
        /// </summary>
        private System.DateTime myVencimento = System.DateTime.MinValue;
        public System.DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        /// <summary>
        /// Only its two-digit year ("yy") is used, in the nosso-número and its check digit.
        /// </summary>
        private System.DateTime myEmissao = System.DateTime.MinValue;
        public System.DateTime Emissao
        {
            get { return myEmissao; }
            set { myEmissao = value; }
        }

        /// <summary>
        /// Four digits, read both in the nosso-número digit input and in the free field.
        /// </summary>
        private string myCodigoAgenciaCooperativa = "0738";
        public string CodigoAgenciaCooperativa
        {
            get { return myCodigoAgenciaCooperativa; }
            set { myCodigoAgenciaCooperativa = value; }
        }

        /// <summary>
        /// Codigo_Barras concatenates this value as given, so it must already be 10 digits for the
        /// offsets Linha_digitavel uses.
        /// </summary>
        private string myValorBoleto = "0000100050"; // Iremos formata-lo na classe do boleto
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }

        private string myCodigoModalidade = "1";
        public string CodigoModalidade
        {
            get { return myCodigoModalidade; }
            set { myCodigoModalidade = value; }
        }

        /// <summary>
        /// Five digits. Together with the agency (4) and post (2) it forms 11 characters of both
        /// the nosso-número input and the free field.
        /// </summary>
        private string myCodigoBeneficiarioCliente = "26996";
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }

        private string myDigitoBeneficiarioCliente = "4";
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }

        /// <summary>
        /// One character, placed between the year and NossoNumero.
        /// </summary>
        private string myBite_Geracao = "2";
        public string Bite_Geracao
        {
            get { return myBite_Geracao; }
            set { myBite_Geracao = value; }
        }

        /// <summary>
        /// Five digits; the 19-digit input of Digito_Nosso_Numero assumes this width.
        /// </summary>
        private string myNossoNumero = "00000";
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

        private string myPostoCooperativaCredito = "02";
        public string PostoCooperativaCredito
        {
            get { return myPostoCooperativaCredito; }
            set { myPostoCooperativaCredito = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras: the 24-character free field plus its check digit, 25
        /// characters that Linha_digitavel splits into blocks.
        /// </summary>
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        public string ComposicaoCampoLivreCodigoBarra
        {
            get { return myComposicaoCampoLivreCodigoBarra; }
            set { myComposicaoCampoLivreCodigoBarra = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras as year + Bite_Geracao + NossoNumero + check digit, 9
        /// characters with default widths.
        /// </summary>
        private string myNossoNumeroCalculado = string.Empty;
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
            set { myNossoNumeroCalculado = value; }
        }

        private string myDigitoVerificadoCodigoBarras = string.Empty;
        public string DigitoVerificadoCodigoBarras
        {
            get { return myDigitoVerificadoCodigoBarras; }
            set { myDigitoVerificadoCodigoBarras = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras from an int with no padding, so a factor below 1000 is shorter
        /// than four characters.
        /// </summary>
        private string myFatorVencimento = string.Empty;
        public string FatorVencimento
        {
            get { return myFatorVencimento; }
            set { myFatorVencimento = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras; Linha_digitavel slices it at indexes 4, 5 and 9.
        /// </summary>
        private string myCodigoBarra = string.Empty;
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }

        private string myDigitoVerificadorCampoLivre = string.Empty;
        public string DigitoVerificadorCampoLivre
        {
            get { return myDigitoVerificadorCampoLivre; }
            set { myDigitoVerificadorCampoLivre = value; }
        }
    }
}
