/*
 * Carries the input and output values of one boleto calculation between clsBoleto and the
 * Boleto_Sofisa or Boleto_Santander generator that receives this same instance in its constructor.
 * clsBoleto fills the inputs. The generator's Codigo_Barras reads them and writes FatorVencimento,
 * NossoNumeroCalculado, both check-digit fields and CodigoBarra back here. Linha_digitavel then
 * builds the typable line from those written values, so Codigo_Barras must run first on the same
 * object, or the Substring calls on the empty NossoNumeroCalculado throw.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class Boleto_Parametro
    {
        private string myCompensacao = "637";
        private string myMoeda = "9";
        private string myCarteira = "101";
        private DateTime myVencimento = DateTime.MinValue;
        private DateTime myEmissao = DateTime.MinValue;
        private string myValorBoleto = "0000100050";
        private string myCodigoBeneficiarioCliente = String.Empty;
        private string myDigitoBeneficiarioCliente = String.Empty;
        /// <summary>
        /// Seven-digit default. clsBoleto replaces it with a 12-digit zero-filled value, and both
        /// generators append one check digit to it to form NossoNumeroCalculado.
        /// </summary>
        private string myNossoNumero = "0000000";
        private string myComposicaoCampoLivreCodigoBarra = String.Empty;
        private string myNossoNumeroCalculado = String.Empty;
        private string myDigitoVerificadoCodigoBarras = String.Empty;
        private string myFatorVencimento = String.Empty;
        private string myCodigoBarra = String.Empty;
        private string myDigitoVerificadorCampoLivre = String.Empty;

        /// <summary>
        /// clsBoleto uses this value (637 or 033) to choose the layout, and it forms the first
        /// three positions of both the barcode and the typable line.
        /// </summary>
        private string myBancoCorrespondente = String.Empty;
        private string myAgenciaComDigito = String.Empty;
        /// <summary>
        /// Boleto_Sofisa computes the nosso número check digit from this value first and only
        /// afterwards overwrites it from AgenciaComDigito, so the order of those two steps decides
        /// which value the digit uses.
        /// </summary>
        private string myAgenciaSemDigito = String.Empty;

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
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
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
        /// <summary>
        /// Both generators store the same digit here and in DigitoVerificadorCampoLivre.
        /// Boleto_Sofisa's typable line reads this one, and Boleto_Santander's reads the other.
        /// </summary>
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
        /// <summary>
        /// Any value set before Codigo_Barras is replaced by the factor computed from Vencimento.
        /// </summary>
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

        /// <summary>
        /// Digito do Beneficiario
        /// </summary>
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }

        public string BancoCorrespondente
        {
            get { return myBancoCorrespondente; }
            set { myBancoCorrespondente = value; }
        }
        public string AgenciaComDigito
        {
            get { return myAgenciaComDigito; }
            set { myAgenciaComDigito = value; }
        }
        public string AgenciaSemDigito
        {
            get { return myAgenciaSemDigito; }
            set { myAgenciaSemDigito = value; }
        }

    }
}
