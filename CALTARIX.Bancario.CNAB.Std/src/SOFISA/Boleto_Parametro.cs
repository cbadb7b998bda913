/*
 * Holds one payment slip's inputs and derived results as plain mutable fields.
 * clsBoleto.Gerar_Dados_Boleto fills the inputs and hands the same instance to Boleto_Sofisa or
 * Boleto_Santander. Their Codigo_Barras writes the derived fields back here, and Linha_digitavel
 * then reads them, so Codigo_Barras must run first on the same instance. The caller sees every
 * computed value on this object afterwards.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class Boleto_Parametro
    {
        private string myCompensacao = "637";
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

        private string myCarteira = "101";
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        /// <summary>
        /// Ten characters, the width of the barcode's value field; clsBoleto replaces this default
        /// with the formatted amount.
        /// </summary>
        private string myValorBoleto = "0000100050";
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }

        private string myCodigoBeneficiarioCliente = string.Empty;
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }

        private string myDigitoBeneficiarioCliente = string.Empty;
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }

        /// <summary>
        /// Stored without its check digit; clsBoleto supplies a 12-digit value, and the generators
        /// append one digit to form NossoNumeroCalculado.
        /// </summary>
        private string myNossoNumero = "0000000";
        public string NossoNumero
        {
            get { return myNossoNumero; }
            set { myNossoNumero = value; }
        }

        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        public string ComposicaoCampoLivreCodigoBarra
        {
            get { return myComposicaoCampoLivreCodigoBarra; }
            set { myComposicaoCampoLivreCodigoBarra = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras as NossoNumero plus its check digit, so 13 characters for a
        /// 12-digit NossoNumero; Linha_digitavel slices it at fixed offsets.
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

        private DateTime myEmissao = DateTime.MinValue;
        public DateTime Emissao
        {
            get { return myEmissao; }
            set { myEmissao = value; }
        }

        /// <summary>
        /// Written by Codigo_Barras from Vencimento, and used both in the barcode and in the last
        /// block of the line.
        /// </summary>
        private string myFatorVencimento = string.Empty;
        public string FatorVencimento
        {
            get { return myFatorVencimento; }
            set { myFatorVencimento = value; }
        }

        private string myCodigoBarra = string.Empty;
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }

        /// <summary>
        /// Codigo_Barras puts the same digit here and in DigitoVerificadoCodigoBarras;
        /// Boleto_Santander's line reads this one, Boleto_Sofisa's the other.
        /// </summary>
        private string myDigitoVerificadorCampoLivre = string.Empty;
        public string DigitoVerificadorCampoLivre
        {
            get { return myDigitoVerificadorCampoLivre; }
            set { myDigitoVerificadorCampoLivre = value; }
        }

        /// <summary>
        /// Starts both the barcode and the first block of the line, and clsBoleto chooses the
        /// generator by it.
        /// </summary>
        private string myBancoCorrespondente = string.Empty;
        public string BancoCorrespondente
        {
            get { return myBancoCorrespondente; }
            set { myBancoCorrespondente = value; }
        }

        private string myAgenciaComDigito = string.Empty;
        public string AgenciaComDigito
        {
            get { return myAgenciaComDigito; }
            set { myAgenciaComDigito = value; }
        }

        /// <summary>
        /// Boleto_Sofisa reads the incoming value for its NossoNumero check digit before
        /// Codigo_Barras overwrites it from AgenciaComDigito.
        /// </summary>
        private string myAgenciaSemDigito = string.Empty;
        public string AgenciaSemDigito
        {
            get { return myAgenciaSemDigito; }
            set { myAgenciaSemDigito = value; }
        }
    }
}
