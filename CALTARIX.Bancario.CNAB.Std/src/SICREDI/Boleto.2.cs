/*
 * Builds the barcode digits and the typed line of a payment slip from one shared parameter object.
 * Codigo_Barras computes the customer-number check digit, the due-date factor, the free field with
 * its own check digit and the barcode check digit, and writes each result back into that object.
 * Linha_digitavel only reads those stored results, so it must be called afterwards. Inputs are
 * joined unpadded, so their lengths fix every digit position.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class Boleto
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        /// <summary>
        /// Keeps the caller's reference, not a copy, so every result Codigo_Barras computes is also
        /// visible on the caller's object.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            string vEmissao = myParametro.Emissao.ToString("yy");

            // The weights are fixed by position, so the order agency, post, beneficiary, two-digit
            // year, Bite_Geracao, NossoNumero decides the digit.
            string myDigitoAgenciaCooperativa = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.PostoCooperativaCredito + myParametro.CodigoBeneficiarioCliente + vEmissao + myParametro.Bite_Geracao + myParametro.NossoNumero);

            // Overwrites any factor the caller set; it is stored unpadded, so it fills four
            // barcode positions only when it has four digits.
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            myParametro.NossoNumeroCalculado = vEmissao + myParametro.Bite_Geracao + myParametro.NossoNumero + myDigitoAgenciaCooperativa;

            string myComposicaoCampoLivreCodigoBarra = myParametro.CodigoModalidade + myParametro.Carteira + myParametro.NossoNumeroCalculado + myParametro.CodigoAgenciaCooperativa + myParametro.PostoCooperativaCredito + myParametro.CodigoBeneficiarioCliente + "10";

            string myDigitoVerificador_CampoLivre = Digito_Campo_Livre(myComposicaoCampoLivreCodigoBarra);

            string myDigitoVerificador_Barra = Digito_Codigo_Barra(myParametro.Compensacao + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + myComposicaoCampoLivreCodigoBarra + myDigitoVerificador_CampoLivre);

            // With a three-character code and a one-digit currency, the check digit sits at index
            // 4, where Linha_digitavel reads it.
            string myCodigo_Barra = myParametro.Compensacao + myParametro.Moeda + myDigitoVerificador_Barra + myParametro.FatorVencimento + myParametro.ValorBoleto + myComposicaoCampoLivreCodigoBarra + myDigitoVerificador_CampoLivre;

            myParametro.DigitoVerificadorCampoLivre = myDigitoVerificador_CampoLivre;

            myParametro.DigitoVerificadoCodigoBarras = myDigitoVerificador_Barra;

            myParametro.ComposicaoCampoLivreCodigoBarra = myComposicaoCampoLivreCodigoBarra + myDigitoVerificador_CampoLivre;

            myParametro.CodigoBarra = myCodigo_Barra;

            return (myCodigo_Barra);
        }

        /// <summary>
        /// Codigo_Barras must run first, because on a fresh parameter object both stored strings
        /// are empty and the first Substring throws ArgumentOutOfRangeException. The five groups
        /// are joined without separators.
        /// </summary>
        public string Linha_digitavel()
        {
            string myLinha_Digitavel = "";

            string myCampo1 = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));

            string myCampo2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));

            string myCampo3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));

            string myCampo4 = myParametro.CodigoBarra.Substring(4, 1);

            // Indexes 5 to 8 and 9 to 18 match the factor and the value only when those were four
            // and ten digits long.
            string myCampo5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            myLinha_Digitavel = myCampo1 + myCampo2 + myCampo3 + myCampo4 + myCampo5;

            return (myLinha_Digitavel);
        }

        private string Digito_Nosso_Numero(string sNumero)
        {
            int iLen = sNumero.Length;

            int[] iPeso = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sVal_Nosso_Numero = sNumero;

            int iV1 = 0;
            int iV2 = 0;

            for (int i = 0; i < iLen; i++)
            {
                iV1 = Convert.ToInt32(sVal_Nosso_Numero[i].ToString()) * iPeso[i];
                iV2 += iV1;
            }

            int iResultado, iDigito;

            iResultado = 0;
            iDigito = 0;

            // Remainders 0 and 1 map to 0: a sum of 100 leaves 1, giving 10 and so 0, while a sum
            // of 50 leaves 6, giving 5. More than 19 input digits run past the weights and throw
            // IndexOutOfRangeException.
            iResultado = iV2 % 11;

            iDigito = 11 - iResultado;

            if (iDigito > 9)
                iDigito = 0;

            return iDigito.ToString();
        }


        private string Digito_Verificador(string sNumero)
        {
            int iLen = sNumero.Length;

            int[] iPeso;

            // Nine-digit groups start weighting at 2 and all others at 1; more than 10 digits
            // throw IndexOutOfRangeException.
            if (iLen == 9)
                iPeso = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                iPeso = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };


            string sVal_Nosso_Numero = sNumero;

            int iD1 = 0;
            int iD2 = 0;

            for (int i = 0; i < iLen; i++)
            {
                iD1 = Convert.ToInt32(sVal_Nosso_Numero[i].ToString()) * iPeso[i];

                // A two-digit product adds its two digits: 7 x 2 = 14 contributes 1 + 4 = 5.
                if (iD1 >= 10)
                {
                    iD2 = iD2 + Convert.ToInt32(iD1.ToString().Substring(0, 1)) + Convert.ToInt32(iD1.ToString().Substring(1, 1));
                }
                else
                {
                    iD2 = iD2 + iD1;
                }
            }

            // A sum of 23 gives 30 - 23 = 7; a sum of 30 gives 0.
            iD2 = Multiplo10(iD2) - iD2;

            return iD2.ToString();
        }
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iLen = sNumero.Length;

            int[] iPeso = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sVal_Nosso_Numero = sNumero;

            int iV1 = 0;
            int iV2 = 0;

            for (int i = 0; i < iLen; i++)
            {
                iV1 = Convert.ToInt32(sVal_Nosso_Numero[i].ToString()) * iPeso[i];
                iV2 += iV1;
            }

            int iResultado, iDigito;

            iResultado = 0;
            iDigito = 0;

            iResultado = iV2 % 11;

            iDigito = 11 - iResultado;

            // Here remainders 0 and 1 give 1, not 0, so this digit is never 0; a remainder of 5
            // gives 6.
            if (iResultado <= 1 || iResultado > 9)
                iDigito = 1;

            return iDigito.ToString();
        }

        /// <summary>
        /// Weights from 9 down to 2, applied from the left, cover at most 24 digits; remainders 0
        /// and 1 map to 0.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int iLen = sNumero.Length;

            int[] iPeso = { 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sVal_Nosso_Numero = sNumero;

            int iV1 = 0;
            int iV2 = 0;

            for (int i = 0; i < iLen; i++)
            {
                iV1 = Convert.ToInt32(sVal_Nosso_Numero[i].ToString()) * iPeso[i];
                iV2 += iV1;
            }

            int iResultado, iDigito;

            iResultado = 0;
            iDigito = 0;

            iResultado = iV2 % 11;

            iDigito = 11 - iResultado;

            if (iDigito > 9)
                iDigito = 0;

            return iDigito.ToString();
        }

        /// <summary>
        /// Counts days from the first base date. From the second base date on, it counts from there
        /// plus 1000, so the day after that date gives 1001. The int cast drops fractional days.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int myFator = 0;

            DateTime myDtBase_1 = new DateTime(1997, 10, 7);
            DateTime myDtBase_2 = new DateTime(2025, 2, 22);

            int dias = (int)(Data - myDtBase_1).TotalDays;

            myFator = dias;

            if (Data >= myDtBase_2)
            {
                myFator = dias = (int)(Data - myDtBase_2).TotalDays + 1000;
            }

            return (myFator);
        }

        /// <summary>
        /// Counts fator - 1000 days from its own base date, so 1000 returns that date; 0 returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime DtBaseNova = new DateTime(2000, 7, 3);

            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return DtBaseNova.AddDays(fator - 1000);
            }
        }

        /// <summary>
        /// Rounds up to a multiple of ten: 23 becomes 30, and 40 stays 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int myRetorno = 0;

            if (Numero % 10 == 0)
            {
                myRetorno = Numero;
            }
            else
            {
                myRetorno = Numero - (Numero % 10) + 10;
            }

            return (myRetorno);
        }
    }
}
