/*
 * Builds the numeric barcode and the typed line for a bank slip from values held in a parameter
 * object. Boleto_Parametro carries defaults that callers overwrite, and the Boleto constructor
 * copies them once. Codigo_Barras and Linha_digitavel each rebuild their result from those copies.
 * Both use three private check-digit routines (a 3-1-9-7 weighted modulo 11 for the nosso numero,
 * a 2-1 weighted modulo 10 for the typed-line blocks, and a 2-to-9 modulo 11 for the barcode) plus
 * a due-date factor. Either call also stores the nosso numero with its digit for
 * NossoNumeroCalculado.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SICOOB
{
    /// <summary>
    /// Every value except Vencimento is a digit string whose length the Boleto routines rely on.
    /// With these defaults the barcode comes to 44 characters and the typed line to 47. Any
    /// non-digit character, a space included, makes Convert.ToInt32 throw a FormatException inside
    /// the check-digit loops.
    /// </summary>
    public class Boleto_Parametro
    {
        private string myCompensacao = "756";

        public string Compensacao { get => myCompensacao; set => myCompensacao = value; }

        private string myMoeda = "9";

        public string Moeda { get => myMoeda; set => myMoeda = value; }

        private string myCarteira = "1";

        public string Carteira { get => myCarteira; set => myCarteira = value; }

        /// <summary>
        /// Evaluated when the object is created, so a parameter object that is kept around keeps
        /// that moment, time of day included, as its due date unless it is set.
        /// </summary>
        private DateTime myVencimento = System.DateTime.Now;

        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }

        private string myCodigoAgenciaCooperativa = "3207";

        public string CodigoAgenciaCooperativa { get => myCodigoAgenciaCooperativa; set => myCodigoAgenciaCooperativa = value; }

        /// <summary>
        /// Ten digits with no separator, copied into the output as is. A longer value pushes the
        /// barcode sum past its 43 weights and throws.
        /// </summary>
        private string myValorBoleto = "0000100050";

        public string ValorBoleto { get => myValorBoleto; set => myValorBoleto = value; }

        private string myCodigoModalidade = "01";

        public string CodigoModalidade { get => myCodigoModalidade; set => myCodigoModalidade = value; }

        private string myCodigoBeneficiarioCliente = "0269964";

        public string CodigoBeneficiarioCliente { get => myCodigoBeneficiarioCliente; set => myCodigoBeneficiarioCliente = value; }

        /// <summary>
        /// Needs at least seven characters: Linha_digitavel splits it into its first character and
        /// the next six with Substring, which throws on anything shorter.
        /// </summary>
        private string myNossoNumero = "0000000";

        public string NossoNumero { get => myNossoNumero; set => myNossoNumero = value; }

        private string myNumeroParcela = "000";

        public string NumeroParcela { get => myNumeroParcela; set => myNumeroParcela = value; }
    }

    public class Boleto
    {


        private string myCompensacao = string.Empty;
        private string myMoeda = string.Empty;
        private string myCarteira = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = string.Empty;
        private string myValorBoleto = string.Empty;
        private string myCodigoModalidade = string.Empty;
        private string myCodigoBeneficiarioCliente = string.Empty;
        private string myNossoNumero = string.Empty;
        private string myNumeroParcela = string.Empty;
        
        
        /// <summary>
        /// Copies each value once; later changes to the parameter object do not reach this
        /// instance, and no field here has a setter. A null argument throws at the first read.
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
        }

        /// <summary>
        /// The check digit is computed over the other 43 characters and then inserted right after
        /// the currency digit, as the fifth character. With the default lengths the total is
        /// 3+1+1+4+10+1+4+2+7+7+1+3 = 44.
        /// </summary>
        public string Codigo_Barras()
        {
            string codigoBarras = "";

            // The nosso numero digit is computed over agency, three zeros, beneficiary and nosso
            // numero: 4+3+7+7 = 21 digits, one for each weight in Digito_Nosso_Numero.
            string digitoNossoNumero = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
            string fatorData = fator_Data(myVencimento).ToString();
            string digitoCodigoBarras = Digito_Codigo_Barra(myCompensacao + myMoeda + fatorData + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + digitoNossoNumero + myNumeroParcela);

            codigoBarras = myCompensacao + myMoeda + digitoCodigoBarras + fatorData + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + digitoNossoNumero + myNumeroParcela;
            // Only this method and Linha_digitavel fill NossoNumeroCalculado, which reads empty
            // until one of them has run.
            myNossoNumeroCalculado = myNossoNumero + digitoNossoNumero;
            return codigoBarras;
        }

        /// <summary>
        /// Concatenates five blocks without separators. The first is 10 digits: bank, currency,
        /// carteira, agency and a mod-10 digit. The second is 11: modalidade, beneficiary, first
        /// nosso numero character and a mod-10 digit. The third is 11: the remaining six
        /// characters, the nosso numero digit, parcela and a mod-10 digit. Then come the barcode
        /// check digit and 14 digits of factor and value, 47 in all.
        /// </summary>
        public string Linha_digitavel()
        {
            string linhaDigitavel = "";

            string digitoAgencia = Digito_Verificador(myCompensacao + myMoeda + myCarteira + myCodigoAgenciaCooperativa);
            string digitoNossoNumero = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
            string primeiroCaracterNossoNumero = myNossoNumero.Substring(0, 1);
            string digitoBeneficiario = Digito_Verificador(myCodigoModalidade + myCodigoBeneficiarioCliente + primeiroCaracterNossoNumero);
            string digitoParcelaNN = Digito_Verificador(myNossoNumero.Substring(1, 6) + digitoNossoNumero + myNumeroParcela);

            string fatorData = fator_Data(myVencimento).ToString();
            // Recomputed here, not read from Codigo_Barras, so the two methods can run in either
            // order. Since the fields never change after construction, this digit matches the one
            // inside the barcode.
            string digitoCodigoBarras = Digito_Codigo_Barra(myCompensacao + myMoeda + fatorData + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + digitoNossoNumero + myNumeroParcela);

            linhaDigitavel = myCompensacao + myMoeda + myCarteira + myCodigoAgenciaCooperativa + digitoAgencia + myCodigoModalidade + myCodigoBeneficiarioCliente + primeiroCaracterNossoNumero + digitoBeneficiario + myNossoNumero.Substring(1, 6) + digitoNossoNumero + myNumeroParcela + digitoParcelaNN + digitoCodigoBarras + fatorData + myValorBoleto;
            myNossoNumeroCalculado = myNossoNumero + digitoNossoNumero;
            return linhaDigitavel;
        }

        /// <summary>
        /// Multiplies each digit from the left by the repeating weights 3, 1, 9, 7 and takes the
        /// sum modulo 11. Remainders 0 and 1 give 0, and any other remainder r gives 11 - r, so the
        /// result is one digit. Example: a sum of 25 leaves 3 and gives 8; a sum of 23 leaves 1 and
        /// gives 0.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int iNumero_Tamanho = sNumero.Length;
            int[] iNumero_Mutiplicadores = new int[] { 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3 };
            string sNumero_Texto = sNumero;
            int iNumero_Resultado = 0;
            int iNumero_Soma = 0;
            int iNumero_Digito;
            int iNumero_Resto;

            for (int i = 0; i < iNumero_Tamanho; i++)
            {
                iNumero_Resultado = System.Convert.ToInt32(System.Convert.ToString(sNumero_Texto[i])) * iNumero_Mutiplicadores[i];
                iNumero_Soma = iNumero_Soma + iNumero_Resultado;
            }

            iNumero_Digito = 0;
            iNumero_Resto = 0;
            iNumero_Resto = iNumero_Soma % 11;
            iNumero_Digito = 11 - iNumero_Resto;
            if (iNumero_Resto == 0 || iNumero_Resto == 1)
                iNumero_Digito = 0;

            return iNumero_Digito.ToString();
        }

        /// <summary>
        /// Modulo 10
        /// </summary>
        /// <param name="sNumero"></param>
        /// <returns></returns>
        private string Digito_Verificador(string sNumero)
        {
            // Nine-digit input is weighted 2, 1, 2 and so on from the left; ten-digit input is
            // weighted 1, 2, 1 and so on. Either way the rightmost digit gets weight 2. Any other
            // length up to ten uses the second table, and more than ten runs past it.
            int iNumero_Tamanho = sNumero.Length;
            int[] iNumero_Mutiplicadores;
            if (iNumero_Tamanho == 9)
                iNumero_Mutiplicadores = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                iNumero_Mutiplicadores = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string sNumero_Texto = sNumero;
            int iNumero_Resultado = 0;
            int iNumero_Soma = 0;
            for (int i = 0; i < iNumero_Tamanho; i++)
            {
                iNumero_Resultado = System.Convert.ToInt32(System.Convert.ToString(sNumero_Texto[i])) * iNumero_Mutiplicadores[i];

                // A two-digit product is added as its two digits, e.g. 7 × 2 = 14 adds 1 + 4 = 5.
                if (iNumero_Resultado >= 10)
                {
                    iNumero_Soma = iNumero_Soma + System.Convert.ToInt32(iNumero_Resultado.ToString().Substring(0, 1)) + System.Convert.ToInt32(iNumero_Resultado.ToString().Substring(1, 1));
                }
                else
                {
                    iNumero_Soma = iNumero_Soma + iNumero_Resultado;
                }
            }
            // The result is the distance up to the next multiple of ten: a sum of 23 gives 30 - 23
            // = 7, and a sum of 30 gives 0.
            iNumero_Soma = Multiplo10(iNumero_Soma) - iNumero_Soma;

            return iNumero_Soma.ToString();
        }

        /// <summary>
        /// Modulo 11
        /// </summary>
        /// <param name="sNumero"></param>
        /// <returns></returns>
        private string Digito_Codigo_Barra(string sNumero)
        {
            // The 43 weights run 4, 3, 2, then 9 down to 2 repeating, so counted from the right
            // they cycle 2 to 9. Remainders 0, 1 and 10 give 1, and others give 11 - r, so this
            // digit is never 0. Example: a sum of 105 leaves 6 and gives 5.
            int iNumero_Tamanho = sNumero.Length;
            int[] iNumero_Mutiplicadores = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumero_Texto = sNumero;
            int iNumero_Resultado = 0;
            int iNumero_Soma = 0;
            int iNumero_Digito;
            int iNumero_Resto;

            for (int i = 0; i < iNumero_Tamanho; i++)
            {
                iNumero_Resultado = System.Convert.ToInt32(System.Convert.ToString(sNumero_Texto[i])) * iNumero_Mutiplicadores[i];
                iNumero_Soma = iNumero_Soma + iNumero_Resultado;
            }

            iNumero_Digito = 0;
            iNumero_Resto = 0;
            iNumero_Resto = iNumero_Soma % 11;
            iNumero_Digito = 11 - iNumero_Resto;
            if (iNumero_Resto <= 1 || iNumero_Resto > 9)
                iNumero_Digito = 1;

            return iNumero_Digito.ToString();
        }

        /// <summary>
        /// Counts whole days from 1997-10-07, dropping any time of day, so 2000-07-03 gives 1000
        /// and 2025-02-21 gives 9999. From 2025-02-22 the count restarts at 1000. The int is
        /// written unpadded, so only factors 1000 to 9999 keep four digits.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int Fator = 0;
            DateTime objDataFator = new DateTime(1997, 10, 7);

            // Bug do boleto: depois de 2025-02-22, o fator retorna a 1000
            DateTime dataLimitePrimeiroCiclo = new DateTime(2025, 2, 22);

            int Difereça = (int)(Data - objDataFator).TotalDays;
            Fator = Difereça;

            if (Data >= dataLimitePrimeiroCiclo)
            {
                Fator = Difereça = (int)(Data - dataLimitePrimeiroCiclo).TotalDays + 1000; // 1000 é o fator base para reinício
            }

            return Fator;
        }

        /// <summary>
        /// Maps a factor back to a date counted from 2000-07-03, where 1000 is that day and 1001
        /// the next; 0 yields DateTime.MinValue instead.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime objDataFator = new DateTime(2000, 7, 3);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return objDataFator.AddDays(fator-1000);
            }
        }
        /// <summary>
        /// Rounds a non-negative number up to the next multiple of ten and leaves exact multiples
        /// alone: 23 becomes 30, and 40 stays 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int valor = 0;
            if (Numero % 10 == 0)
            {
                valor = Numero;
            }
            else
            {
                valor = Numero - (Numero % 10) + 10;
            }
            return valor;

        }

        /// <summary>
        /// Holds the nosso numero followed by its check digit, written by whichever of
        /// Codigo_Barras or Linha_digitavel ran last.
        /// </summary>
        private string myNossoNumeroCalculado = string.Empty;

        public string NossoNumeroCalculado => myNossoNumeroCalculado;
    }
}
