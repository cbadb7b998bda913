/*
 * Builds a bank slip's bar code and typed line from the values held in a Boleto_Parametro.
 * Codigo_Barra adds a check digit to the Nosso Numero, assembles the free field and the due-date
 * factor, and derives the bar code's mod 11 digit. It writes each intermediate result back into
 * the shared parameter object. Linha_Digitavel then reads those stored results, so it must run
 * after Codigo_Barra. Inputs are processed character by character, so any non-digit makes
 * Convert.ToInt32 throw.
 */
using System;

namespace CALTARIX.Bancario.CNAB.INTER
{
    public class Boleto
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        private Boleto_Parametro myParametro = new Boleto_Parametro();

        #endregion

        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            // The digit is computed over CodigoAgenciaCooperativa, Carteira and NossoNumero
            // concatenated, but only NossoNumero plus that digit is stored.
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);

            string sCampoLivre = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();
            // The check digit is computed over the code without it and then inserted after
            // Compensacao and Moeda, so with a 3-character Compensacao and a 1-character Moeda it
            // sits at index 4, where Linha_Digitavel reads it.
            string sDigitoVerificador = Digito_Codigo_Barra(myParametro.Compensacao + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + sCampoLivre);
	        string sCodigoBarra = myParametro.Compensacao + myParametro.Moeda + sDigitoVerificador + myParametro.FatorVencimento + myParametro.ValorBoleto + sCampoLivre; 

            myParametro.DigitoVerificadoCodigoBarras = sDigitoVerificador;
            myParametro.ComposicaoCampoLivreCodigoBarra = sCampoLivre ;
            myParametro.CodigoBarra = sCodigoBarra;
            return sCodigoBarra;
        }

        /// <summary>
        /// Reads ComposicaoCampoLivreCodigoBarra and CodigoBarra as stored by Codigo_Barra;
        /// Substring throws if the free field is shorter than 25 characters or the bar code is
        /// shorter than 19.
        /// </summary>
        public string Linha_Digitavel()
        {
            string sResultado = "";
            // This field is 9 characters long, so Digito_Verificador uses its 2,1,2 weights; the
            // two following 10-character fields use 1,2,1.
            string sLinha = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            string sLinha2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            string sLinha3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
            string sLinha4 = myParametro.CodigoBarra.Substring(4, 1);
            string sLinha5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);
            sResultado = sLinha + sLinha2 + sLinha3 + sLinha4 + sLinha5;
            return sResultado;
        }

        /// <summary>
        /// Mod 10 digit: weights alternate 2,1 from the left, products above 9 are replaced by
        /// their digit sum, and the result is 10 minus the total mod 10, with 10 turned into 0. For
        /// "12" the total is 2 + 2 = 4, so the digit is 6.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int iTamanho = sNumero.Length;

            int[] iMultiplicadores = new int[17] { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            string sDigitos = sNumero;
            int iResultado = 0;
            int iTotal = 0;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = Convert.ToInt32(sDigitos[i].ToString()) * iMultiplicadores[i];
                if (iResultado > 9)
                {
                    int iResultado2 = 0;
                    string sResultado2 = iResultado.ToString();
                    for (int j = 0; j < sResultado2.Length; j++)
                    {
                        iResultado2 += Convert.ToInt32(sResultado2[j].ToString());
                    }
                    iTotal += iResultado2;
                }
                else
                {
                    iTotal += iResultado;
                }
            }
            int iDigito_Resto = 0;
            int iDigito_Verificador = 0;
            iDigito_Resto = iTotal % 10;
            iDigito_Verificador = 10 - iDigito_Resto;
            if (iDigito_Verificador > 9) iDigito_Verificador = 0;
            return iDigito_Verificador.ToString();
        }

        private string Digito_Verificador(string sNumero)
        {
            int iTamanho = sNumero.Length;

            int[] iMultiplicadores;
            if (iTamanho == 9) iMultiplicadores = new int[9] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else iMultiplicadores = new int[10] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            

            string sDigitos = sNumero;
            int iResultado = 0;
            int iTotal = 0;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = Convert.ToInt32(sDigitos[i].ToString()) * iMultiplicadores[i];
                if (iResultado >= 10)
                {
                    // Products are at most 18, so adding the two characters gives the digit sum;
                    // for example, 14 counts as 1 + 4.
                    iTotal += Convert.ToInt32(iResultado.ToString().Substring(0,1)) + Convert.ToInt32(iResultado.ToString().Substring(1, 1));
                }
                else
                {
                    iTotal += iResultado;
                }
            }
            // The digit is the distance to the next multiple of 10: a total of 23 gives 30 - 23 =
            // 7, and a total of 30 gives 0.
            iTotal = Multiplo10(iTotal) - iTotal;
            return iTotal.ToString();
        }

        /// <summary>
        /// Mod 11 digit: weights run 4, 3, 2 and then 9 down to 2, repeating from the left, and the
        /// digit is 11 minus the sum mod 11.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iTamanho = sNumero.Length;

            int[] iMultiplicadores = new int[43] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sDigitos = sNumero;
            int iResultado = 0;
            int iTotal = 0;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = Convert.ToInt32(sDigitos[i].ToString()) * iMultiplicadores[i];
                iTotal += iResultado;
            }
            int iDigito_Resto = 0;
            int iDigito_Verificador = 0;
            iDigito_Resto = iTotal % 11;
            iDigito_Verificador = 11 - iDigito_Resto;
            // Remainders 0 and 1 would give 11 and 10, so both become 1; a remainder of 4 gives 7.
            if (iDigito_Resto <= 1 || iDigito_Resto > 9) iDigito_Verificador = 1;
            return iDigito_Verificador.ToString();
        }

        /// <summary>
        /// A due date 10 days after the base date gives 10 + 1000 = 1010; earlier dates give
        /// smaller factors.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int iFator = 0;
            DateTime DataBase = new DateTime(2000, 7, 3);
            // Only the date part is used, so a time of day does not move the factor.
            iFator = Convert.ToInt32(((TimeSpan)(Data.Date - DataBase)).TotalDays + 1000);
            return iFator;
        }


        /// <summary>
        /// Inverse of fator_Data: a factor of 1010 gives the day 10 days after the base date, and 0
        /// maps to DateTime.MinValue.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime DataBase = new DateTime(2000, 7, 3);
            if (fator==0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return DataBase.AddDays(fator-1000);
            }
        }

        /// <summary>
        /// Rounds up to the next multiple of 10 and leaves exact multiples unchanged: 23 becomes
        /// 30, and 30 stays 30.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int iResultado = 0;
            if (Numero % 10 == 0)
            {
                iResultado = Numero;
            }
            else
            {
                iResultado = Numero - (Numero % 10) + 10;
            }

            return iResultado;
        }
    }
}
