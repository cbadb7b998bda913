/*
 * Holds the parameters of one CAIXA boleto as mutable fields behind plain get/set properties, with
 * no validation, padding or computation anywhere in the class. Most fields start as digit strings
 * of set widths, for example ten zeros for ValorBoleto and seven for NossoNumero, so an untouched
 * instance already carries values of those lengths.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    public class Boleto_Parametro
    {
        private string myCompensacao = "104";
        private string myMoeda = "9";
        private string myCarteira = "1";
        /// <summary>
        /// Evaluated when the instance is created, so the default due date is that moment,
        /// including its time of day, rather than a fixed date.
        /// </summary>
        private DateTime myVencimento = DateTime.Now;
        private string myCodigoAgenciaCooperativa = "3207";
        /// <summary>
        /// Starts as ten zero digits; a value set through ValorBoleto replaces it as is, with no
        /// padding or digit check, so the caller supplies the final text.
        /// </summary>
        private string myValorBoleto = "0000000000";
        private string myCodigoModalidade = "01";
        private string myCodigoBeneficiarioCliente = "000000";
        private string myNossoNumero = "0000000";
        private string myNumeroParcela = "000";
        /// <summary>
        /// Both this and myCodigoBarra start empty and nothing in this class fills them, so they
        /// stay empty until a caller sets them.
        /// </summary>
        private string myCodigoBeneficiarioClienteDigito = "";
        private string myCodigoBarra = "";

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
        public string CodigoBeneficiarioClienteDigito
        {
            get { return myCodigoBeneficiarioClienteDigito; }
            set { myCodigoBeneficiarioClienteDigito = value; }
        }
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }
    }
}
