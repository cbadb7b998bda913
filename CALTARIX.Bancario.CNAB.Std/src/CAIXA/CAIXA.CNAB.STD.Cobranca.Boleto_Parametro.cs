/*
 * Carries the inputs for one Boleto as mutable properties with defaults; Boleto copies them in its
 * constructor, so changes made afterwards reach only Boletos built later. Nothing here checks
 * lengths or digits, while Boleto's routines expect a two-digit Carteira, a 15-digit NossoNumero,
 * a ten-digit ValorBoleto and a beneficiary code of six digits, or seven with the check digit
 * last.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    public class Boleto_Parametro
    {
        private string myCompensacao = "104";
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
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        /// <summary>
        /// Taken from the clock when this object is created, time of day included; fator_Data
        /// truncates the day count, so the time does not change the factor.
        /// </summary>
        private DateTime myVencimento = DateTime.Now;
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }
        private string myCodigoAgenciaCooperativa = "3207";
        /// Codigo da Cooperativa (SEEB)
        public string CodigoAgenciaCooperativa
        {
            get { return myCodigoAgenciaCooperativa; }
            set { myCodigoAgenciaCooperativa = value; }
        }
        private string myValorBoleto = "0000000000";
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
        private string myCodigoBeneficiarioCliente = "000000";
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }
        private string myNossoNumero = "0000000";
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

        /// <summary>
        /// Boleto replaces this in Codigo_Barras, either by computing it or by splitting it off a
        /// seven-character beneficiary code.
        /// </summary>
        private string myCodigoBeneficiarioClienteDigito = "";
        public string CodigoBeneficiarioClienteDigito
        {
            get { return myCodigoBeneficiarioClienteDigito; }
            set { myCodigoBeneficiarioClienteDigito = value; }
        }
        /// <summary>
        /// Needed only by Linha_digitavel, which reads a 44-character barcode from it, such as the
        /// result of an earlier Codigo_Barras.
        /// </summary>
        private string myCodigoBarra = "";
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }

    }
}
