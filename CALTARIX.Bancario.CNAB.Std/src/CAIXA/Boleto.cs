/*
 * Builds the 44-digit CAIXA barcode and the 47-digit typed line from a Boleto_Parametro, and
 * computes each check digit with its own weighted modulus routine. The constructor copies the
 * parameters into fields. Codigo_Barras assembles the free field from carteira, nosso número and
 * beneficiary code, then adds the general digit. Linha_digitavel splits an already built barcode,
 * passed in as CodigoBarra, into three checked fields plus the general digit and the factor/value
 * block. Both public methods fill NossoNumeroCalculado, so it stays empty until one of them runs.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    public class Boleto
    {
        private string myCompensacao = string.Empty; // Código de banco compensação do banco (3)
        private string myMoeda = string.Empty;              // Código da moeda atual compensação
        private string myCarteira = string.Empty;           // Código da carteira de cobrança na compensação
        private DateTime myVencimento = DateTime.MinValue;              // Vencimento (9999)
        private string myCodigoAgenciaCooperativa = string.Empty; // Código da agência cooperativa na compensação (4)
        private string myValorBoleto = string.Empty;            // Valor do boleto (10)
        private string myCodigoModalidade = string.Empty;       // Código modalidade da carteira cobrança (2)
        private string myCodigoBeneficiarioCliente = string.Empty; // Código do beneficiário cliente (pode ser 7, completar com 0 a esquerda se for menor)
        private string myNossoNumero = string.Empty;            // Nosso número (17)
        private string myNumeroParcela = string.Empty;          // Número da parcela (3)
        private string myNossoNumeroCalculado = string.Empty;
        private string myCodigoBeneficiarioClienteDigito = string.Empty; // Código do beneficiário cliente Dígito (1)
                                                                         // Se informar o código do beneficiário cliente com 7 posições o campo Beneficiario_Cliente_Digito é ignorado
        private string myCodigoBarra = string.Empty;            // Código de barras

        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
        }

        /// <summary>
        /// Only copies values; nothing is validated or padded here, so callers must supply
        /// fixed-width digit strings (two-digit carteira, fifteen-digit nosso número) for the
        /// substring offsets in Codigo_Barras to hold.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myCompensacao = objParametro.Compensacao;
            myMoeda = objParametro.Moeda;
            myCarteira = objParametro.Carteira;
            myVencimento = objParametro.Vencimento;
            myCodigoAgenciaCooperativa = objParametro.CodigoAgenciaCooperativa;
            myValorBoleto = objParametro.ValorBoleto;
            myCodigoModalidade = objParametro.CodigoModalidade;
            myCodigoBeneficiarioCliente = objParametro.CodigoBeneficiarioCliente;
            myNossoNumero = objParametro.NossoNumero;
            myNumeroParcela = objParametro.NumeroParcela;
            myCodigoBeneficiarioClienteDigito = objParametro.CodigoBeneficiarioClienteDigito;
            myCodigoBarra = objParametro.CodigoBarra;
        }

        public string Codigo_Barras()
        {
            // Seventeen digits: two of carteira, then fifteen of nosso número, the same string
            // whose check digit is computed on the next line.
            string sNossNum = myCarteira + myNossoNumero;
            string sDigNossoNumero = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            // Due factor; it has four digits when the date lies in the range clsBoleto accepts.
            string f = fator_Data(myVencimento).ToString();
            // Keeps the original code, because the seven-digit branch below overwrites the field
            // it came from.
            string x = myCodigoBeneficiarioCliente;
            //'O campo dígito do código do benefiecirio cliente é utilizado em códigos do beneficiario cliente de 6 dígitos
            if (myCodigoBeneficiarioCliente.Length < 7)
                myCodigoBeneficiarioClienteDigito = Calcular_Modulo11(myCodigoBeneficiarioCliente);
            else
            {
                // A seven-digit code splits into six digits plus its given check digit. The field
                // is overwritten, so a second call on the same object would see six digits and
                // compute a new digit.
                myCodigoBeneficiarioCliente = x.Substring(0, x.Length - 1);
                myCodigoBeneficiarioClienteDigito = x.Substring(x.Length - 1, 1);
            }
            // Interleaves carteira into nosso número: NN digits 1-3, carteira digit 1, NN digits
            // 4-6, carteira digit 2, NN digits 7-15, giving 17 digits. For carteira 14 and NN
            // 000000000000123 this gives 00010004000000123.
            string ccc = sNossNum.Substring(2, 3) + myCarteira.Substring(0, 1) + sNossNum.Substring(5, 3) + myCarteira.Substring(1, 1) + sNossNum.Substring(8, 9);
            // The free-field digit covers 6 + 1 + 17 = 24 digits, matching the 24 weights in
            // Digito_Campo_Livre.
            string DigitoCampolivre = Digito_Campo_Livre(myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + ccc);
            ccc = ccc + DigitoCampolivre;
            // 43 digits: bank 3, currency 1, factor 4, value 10, beneficiary 6 + 1, free field 18;
            // the general digit is computed without its own slot.
            string s = myCompensacao + myMoeda + f + myValorBoleto + myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + ccc;
            string DigitoCodigoBarra = Digito_Codigo_Barra(s);
            // Inserts the general digit at index 4, which yields the 44-digit barcode.
            string q = myCompensacao + myMoeda + DigitoCodigoBarra + f + myValorBoleto + myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + ccc;
            myNossoNumeroCalculado = myNossoNumero + sDigNossoNumero;
            return q;
        }

        public string Linha_digitavel()
        {
            // Field 1 is bank and currency (barcode 0-3) plus the first five free-field digits
            // (19-23). That is nine digits, so Digito_Verificador uses the weights that start at
            // 2. A barcode shorter than 44 characters makes these Substring calls throw.
            string w = myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5) + Digito_Verificador(myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5));
            // Fields 2 and 3 take the remaining free-field digits 24-33 and 34-43, ten each,
            // checked with weights that start at 1.
            string e = myCodigoBarra.Substring(24, 10) + Digito_Verificador(myCodigoBarra.Substring(24, 10));
            string r = myCodigoBarra.Substring(34, 10) + Digito_Verificador(myCodigoBarra.Substring(34, 10));
            // The general digit and then factor plus value (5-18) are copied unchanged, for a
            // total of 10 + 11 + 11 + 1 + 14 = 47 digits.
            string t = myCodigoBarra.Substring(4, 1);
            string y = myCodigoBarra.Substring(5, 4) + myCodigoBarra.Substring(9, 10);
            // Recomputed here so NossoNumeroCalculado is also filled on an object used only for
            // the typed line.
            string q = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            myNossoNumeroCalculado = myNossoNumero + q;
            return w + e + r + t + y;
        }

        /// <summary>
        /// Modulus 11 over carteira plus nosso número. The 17 weights limit input to 17 digits, and
        /// a longer input runs past the array. Remainders 0 and 1 give 11 and 10, which become 0.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int u = sNumero.Length;
            int[] m = { 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sTexto = sNumero;
            int intParcial = 0;
            int intFinal = 0;
            for (int i = 0; i < u; i++)
            {
                // Convert.ToInt32 throws FormatException on a non-digit character, so the input
                // must be digits only.
                intParcial = Convert.ToInt32(sTexto[i].ToString()) * m[i];
                intFinal = intFinal + intParcial;
            }
            int intRest = 0;
            int intDigito = 0;
            intRest = intFinal % 11;
            intDigito = 11 - intRest;
            if (intDigito > 9) intDigito = 0;
            return intDigito.ToString();
        }

        /// <summary>
        /// Modulus 10 for a typed-line field. Weights alternate so that the rightmost digit always
        /// gets 2, and two-digit products add their digits, e.g. 7 x 2 = 14 counts as 5. Only
        /// lengths 9 and 10 have weight tables.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int u = sNumero.Length;
            int[] m;
            if (u == 9)
                m = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                m = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            string sTexto = sNumero;
            int intParcial = 0;
            int intFinal = 0;
            for (int i = 0; i < u; i++)
            {
                intParcial = Convert.ToInt32(sTexto[i].ToString()) * m[i];
                if (intParcial >= 10)
                    intFinal = intFinal + Convert.ToInt32(intParcial.ToString().Substring(0, 1)) + Convert.ToInt32(intParcial.ToString().Substring(1, 1));
                else
                    intFinal = intFinal + intParcial;
            }
            // Distance up to the next multiple of ten: a sum of 23 gives 30 - 23 = 7, and a sum of
            // 30 gives 0.
            intFinal = this.Multiplo10(intFinal) - intFinal;
            return intFinal.ToString();
        }

        /// <summary>
        /// Modulus 11 over the 43 barcode digits, with weights 2 to 9 cycling from the right.
        /// Remainders 0, 1 and 10 give the digit 1, so the result is always 1 to 9 and never 0.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int u = sNumero.Length;
            int[] m = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sTexto = sNumero;
            int intParcial = 0;
            int intFinal = 0;
            for (int i = 0; i < u; i++)
            {
                intParcial = Convert.ToInt32(sTexto[i].ToString()) * m[i];
                intFinal = intFinal + intParcial;
            }
            int intRest = 0;
            int intDigito = 0;
            intRest = intFinal % 11;
            intDigito = 11 - intRest;
            if (intRest <= 1 || intRest > 9) intDigito = 1;
            return intDigito.ToString();
        }

        /// <summary>
        /// Same modulus 11 as the nosso número digit, but with weights 9 down to 2 repeating: 24
        /// entries for the 24-digit input. Results of 10 or 11 become 0.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int u = sNumero.Length;
            int[] m = { 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sTexto = sNumero;
            int intParcial = 0;
            int intFinal = 0;
            for (int i = 0; i < u; i++)
            {
                intParcial = Convert.ToInt32(sTexto[i].ToString()) * m[i];
                intFinal = intFinal + intParcial;
            }
            int intRest = 0;
            int intDigito = 0;
            intRest = intFinal % 11;
            intDigito = 11 - intRest;
            if (intDigito > 9) intDigito = 0;
            return intDigito.ToString();
        }

        /// <summary>
        /// Counts days since the older base date. On or after the restart date it counts days since
        /// that date plus 1000, so the restart day gives 1000 and the next day 1001. The int cast
        /// drops partial days.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int fator = 0;
            DateTime VCto = new DateTime(1997, 10, 7);
            DateTime vIni = new DateTime(2025, 2, 22);

            fator = (int)(Data - VCto).TotalDays;
            if (Data >= vIni)
            {
                fator = (int)(Data - vIni).TotalDays + 1000;
            }
            return fator;
        }

        private DateTime Data_Fator(int fator)
        {
            DateTime vres = new DateTime(2000, 07, 03);
            if (fator == 0) return DateTime.MinValue;
            return vres.AddDays(fator - 1000);
        }

        /// <summary>
        /// Smallest multiple of ten not below the number: 37 gives 40, and 40 stays 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int result = 0;
            if (Numero % 10 == 0)
                result = Numero;
            else
                result = Numero - (Numero % 10) + 10;
            return result;
        }

        /// <summary>
        /// Weights 2 to 7 cycle from the rightmost digit, and subtracting 48 turns '0'-'9' into
        /// 0-9. For "123456": 6x2+5x3+4x4+3x5+2x6+1x7 = 77, remainder 0, 11 - 0 = 11, so "0".
        /// </summary>
        private string Calcular_Modulo11(string sNumero)
        {
            int[] multiValue = { 2, 3, 4, 5, 6, 7 };
            int _Resultado = 0;
            int _Multiplicador = 0;
            
            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                int _Produto = (int)sNumero[i] - 48;
                _Resultado += _Produto * multiValue[_Multiplicador];
                _Multiplicador = (_Multiplicador + 1) % multiValue.Length;
            }
            
            int _Resto = _Resultado % 11;
            int _Digito = 11 - _Resto;
            return _Digito <= 9 ? _Digito.ToString() : "0";
        }
    }
}
