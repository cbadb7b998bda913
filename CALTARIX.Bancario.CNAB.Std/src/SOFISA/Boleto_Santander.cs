/*
 * Builds the 44-digit barcode and the 47-digit line for one slip from a shared Boleto_Parametro,
 * using weighted check-digit routines. Codigo_Barras computes a mod-11 digit for NossoNumero, the
 * due-date factor and a free-field check digit, then assembles the barcode and stores those
 * results back on the parameter object. Linha_digitavel slices the stored values into five blocks,
 * closing three of them with a mod-10 digit. Called before Codigo_Barras, Linha_digitavel finds
 * NossoNumeroCalculado empty, and its Substring calls throw.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class Boleto_Santander
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Santander(Boleto_Parametro objParametro)
        {
            // The caller's object is shared rather than copied, so every result written here is
            // visible to the caller.
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            string data = myParametro.Emissao.ToString("yy");
            string d10 = Digito_Nosso_Numero(myParametro.NossoNumero);
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + d10;
            // This is everything except the check digit: 3+1+4+10+1+7+13+4 = 43 digits for the
            // 12-digit NossoNumero that clsBoleto supplies. The digit is then inserted after bank
            // and currency, at position five, giving 44.
            string codBarraComplementar = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";
            string DAC_CPL = Digito_Campo_Livre(codBarraComplementar);
            string codigoBarra = myParametro.BancoCorrespondente + myParametro.Moeda + DAC_CPL + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";

            myParametro.DigitoVerificadorCampoLivre = DAC_CPL;
            myParametro.DigitoVerificadoCodigoBarras = DAC_CPL;
            myParametro.CodigoBarra = codigoBarra;
            return codigoBarra;
        }

        public string Linha_digitavel()
        {
            // Block one is bank, currency, the fixed 9 and the first four beneficiary digits: nine
            // digits, closed by a check digit to make ten.
            string c1 = myParametro.BancoCorrespondente + myParametro.Moeda + "9" + myParametro.CodigoBeneficiarioCliente.Substring(0, 4);
            c1 = c1 + Digito_Verificador(c1);

            // Block two holds beneficiary digits five to seven and the first seven of
            // NossoNumeroCalculado. Block three holds the remaining six plus 0101. The blocks
            // total 10+11+11+1+14 = 47.
            string c2 = myParametro.CodigoBeneficiarioCliente.Substring(4, 3) + myParametro.NossoNumeroCalculado.Substring(0, 7);
            c2 = c2 + Digito_Verificador(c2);

            string c3 = myParametro.NossoNumeroCalculado.Substring(7, 6) + "0101";
            c3 = c3 + Digito_Verificador(c3);

            string c4 = myParametro.DigitoVerificadorCampoLivre;
            string c5 = myParametro.FatorVencimento + myParametro.ValorBoleto;

            string linhaDigitavel = c1 + c2 + c3 + c4 + c5;
            return linhaDigitavel;
        }

        /// <summary>
        /// Mod-11 digit with weights 5,4,3,2,9..2 applied left to right, so the input may have at
        /// most 12 digits. A remainder of 0 or 1 gives 0 and 10 gives 1; any other r gives 11 − r.
        /// For 000000000001 the sum is 2 and the digit is 9.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iDezena;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iDezena = 0;
            Resultado = 0;
            iRestoDivisao = (iResultadoTotal % 11);
            if ((iRestoDivisao != 1) && (iRestoDivisao != 0) && (iRestoDivisao != 10))
            {
                Resultado = 11 - iRestoDivisao;
            }
            else if (iRestoDivisao == 10)
            {
                Resultado = 1;
            }
            else
            {
                Resultado = 0;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Mod-10 digit for a 9- or 10-digit block. Either table puts weight 2 on the rightmost
        /// digit and alternates 2,1 leftward, and longer input would run past the table. For
        /// 123456789 the products reduce to 2,2,6,4,1,6,5,8,9, which sum to 43, giving 10 − 3 = 7.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena;
            if (iTamanho == 9)
            {
                vDezena = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }
            else
            {
                vDezena = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iDezena = 0;
            int Resultado = 0;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                if (iResultado >= 10)
                {
                    // A two-digit product such as 14 adds as 1 + 4.
                    iResultadoTotal = iResultadoTotal + System.Convert.ToInt32(iResultado.ToString().Substring(0, 1)) + System.Convert.ToInt32(iResultado.ToString().Substring(1, 1));
                }
                else
                {
                    iResultadoTotal = iResultadoTotal + iResultado;
                }
            }

            // A sum that is a multiple of ten yields 0 rather than 10.
            Resultado = (iResultadoTotal % 10);
            if (Resultado != 0)
            {
                iDezena = 10 - Resultado;
            }
            return iDezena.ToString();
        }

        /// <summary>
        /// Mod-11 digit over up to 43 digits, with weights 2 to 9 repeating from the right.
        /// Remainders 0, 1 and 10 give 1; any other r gives 11 − r.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iRestoDivisao = (iResultadoTotal % 11);
            Resultado = 11 - iRestoDivisao;
            if ((iRestoDivisao <= 1) || (iRestoDivisao > 9))
            {
                Resultado = 1;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Same weights as Digito_Codigo_Barra, but the digit is (sum × 10) mod 11, with 0, 1 and
        /// 10 mapped to 1. A sum of 5 gives 50 mod 11 = 6.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iRestoDivisao = ((iResultadoTotal * 10) % 11);
            if ((iRestoDivisao == 0) || (iRestoDivisao == 1) || (iRestoDivisao == 10))
            {
                Resultado = 1;
            }
            else
            {
                Resultado = iRestoDivisao;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Counts whole days from the first base date. From the second base date on, it counts days
        /// since that date plus 1000, so a due date five days after it gives 1005.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int dias;
            DateTime dData = new DateTime(1997, 10, 7);
            DateTime dDGIT = new DateTime(2025, 2, 22);
            dias = (int)((Data - dData).TotalDays);
            if (Data >= dDGIT)
            {
                dias = (int)((Data - dDGIT).TotalDays) + 1000;
            }
            return dias;
        }

        /// <summary>
        /// Offsets its own base date by fator − 1000 days; a factor of 0 yields DateTime.MinValue
        /// instead.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime dData = new DateTime(2000, 7, 3);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return dData.AddDays(fator - 1000);
            }
        }

        /// <summary>
        /// Rounds up to the next multiple of ten and leaves exact multiples unchanged: 23 gives 30,
        /// 40 stays 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int retorno = 0;
            if (Numero % 10 == 0)
            {
                retorno = Numero;
            }
            else
            {
                retorno = (Numero - Numero % 10) + 10;
            }
            return retorno;
        }
    }
}
