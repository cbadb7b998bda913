/*
 * Builds a boleto barcode and its typed line from one shared Boleto_Parametro, writing
 * intermediate results back into that object. Codigo_Barras computes the nosso número check digit,
 * the free field, the due-date factor and the mod 11 barcode digit, and stores each on the
 * parameter object. Linha_Digitavel reads the stored free field and barcode, so it must run after
 * Codigo_Barras. The private helpers are digit-by-digit checksums that throw on non-digit
 * characters and on inputs longer than their weight tables.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class Boleto_Daycoval
	{

        /// <summary>
        /// Replaced by the constructor argument, so the methods read and update the caller's own
        /// object and the caller sees the results on it.
        /// </summary>
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Daycoval(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            string Nosso_Numero_Dac;

            // The check digit input is agency, carteira and nosso número joined; with the defaults
            // that is 4 + 1 + 7 = 12 digits, within the 17 weights Digito_Nosso_Numero accepts.
            Nosso_Numero_Dac = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);

            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + Nosso_Numero_Dac;

            // Linha_Digitavel slices this free field at offsets 0, 5 and 15, so it must be at
            // least 25 characters long.
            string Linivre = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;

            // FatorVencimento is the plain text of the int with no padding, so later barcode
            // offsets line up only when the factor has four digits.
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();
            // The mod 11 digit is computed over every barcode piece except its own slot, then
            // inserted right after Moeda; apart from that slot, the piece order here must match
            // the next line.
            string Dac = Digito_Codigo_Barra(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + Linivre);
            string CodigoBarras = myParametro.BancoCorrespondente + myParametro.Moeda + Dac + myParametro.FatorVencimento + myParametro.ValorBoleto + Linivre;

            myParametro.DigitoVerificadoCodigoBarras = Dac;
            myParametro.ComposicaoCampoLivreCodigoBarra = Linivre;
            myParametro.CodigoBarra = CodigoBarras;
            return CodigoBarras;
        }

        /// <summary>
        /// Splits the stored free field and barcode into five groups and joins them without
        /// separators; fields 1 to 3 each get a mod 10 digit from Digito_Verificador.
        /// </summary>
        public string Linha_Digitavel()
        {
            string LinhaDigitavel = "";

            // Field 1's digit covers Compensacao, Moeda and five free-field characters rather than
            // BancoCorrespondente, so it matches the printed prefix only when both properties hold
            // the same code; the 9-character input selects the weight table starting at 2.
            string Campo_Livre_1 = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            // Fields 2 and 3 each check 10 characters, which selects Digito_Verificador's table
            // starting at 1.
            string Campo_Livre_2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            string Campo_Livre_3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
            // Campo livre 4
            string Campo_Livre_4 = myParametro.CodigoBarra.Substring(4, 1);
            // Campo livre 5
            string Campo_Livre_5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            // Fields 4 and 5 slice the barcode by fixed offsets: index 4 is the mod 11 digit and
            // offsets 5 to 18 hold factor and value only when BancoCorrespondente has 3
            // characters, Moeda 1, the factor 4 and the value 10.
            LinhaDigitavel = Campo_Livre_1 + Campo_Livre_2 + Campo_Livre_3 + Campo_Livre_4 + Campo_Livre_5;

            return LinhaDigitavel;
        }

        /// <summary>
        /// Mod 10 with weights 2,1,2,... from the left; two-digit products are reduced to their
        /// digit sum, and the result is 10 minus the remainder, with 10 mapped to 0. Example: "12"
        /// gives 1*2 + 2*1 = 4, so the digit is 6. Inputs longer than 17 characters run past
        /// vMultiplicador and throw.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int tam = sNumero.Length;
            int[] vMultiplicador = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            string cCampo = sNumero;
            int vTotal = 0;

            int iTotal = 0;

            for (int i = 0; i < tam; i++)
            {
                vTotal = Convert.ToInt32(cCampo[i].ToString()) * vMultiplicador[i];

                if (vTotal > 9)
                {

                    int iSoma = 0;
                    string sVtotal = vTotal.ToString();
                    for (int i1 = 0; i1 < sVtotal.Length; i1++)
                    {
                        iSoma = iSoma + Convert.ToInt32(sVtotal[i1].ToString());
                    }
                    iTotal = iTotal + iSoma;
                }
                else
                {
                    iTotal = iTotal + vTotal;
                }

            }

            int iResto = 0;
            int iDac = 0;
            iResto = iTotal % 10;
            iDac = 10 - iResto;
            if (iDac > 9)
                iDac = 0;

            return (iDac.ToString());

        }

        /// <summary>
        /// Mod 10 where the rightmost digit of a 9- or 10-character input gets weight 2; lengths
        /// above 10 throw. The result is the gap up to the next multiple of 10: "123456789" sums
        /// 2+2+6+4+1+6+5+8+9 = 43, giving 50 - 43 = 7.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            //Modulo 10
            int tam = sNumero.Length;
            int[] vMultiplicador;
            if (tam == 9)
                vMultiplicador = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                vMultiplicador = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string cCampo = sNumero;
            int vTotal = 0;

            int iTotal = 0;

            for (int i = 0; i < tam; i++)
            {
                vTotal = Convert.ToInt32(cCampo[i].ToString()) * vMultiplicador[i];

                // A product is at most 18, so adding its first and second characters sums both
                // digits.
                if (vTotal >= 10)
                {
                    iTotal = iTotal + Convert.ToInt32(vTotal.ToString().Substring(0, 1)) + Convert.ToInt32(vTotal.ToString().Substring(1, 1));
                }
                else
                {
                    iTotal = iTotal + vTotal;
                }

            }

            iTotal = (Multiplo10(iTotal) - iTotal);

            return (iTotal.ToString());
        }

        /// <summary>
        /// Mod 11; the weights are aligned from the left of the table, so they cycle 2 to 9 from
        /// the right only for a 43-character input, and longer inputs throw. Remainders 0, 1 and 10
        /// yield 1, any other remainder r yields 11 - r: a total of 100 leaves 1 and gives 1, a
        /// total of 101 leaves 2 and gives 9.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            // Modulo 11
            int tam = sNumero.Length;
            int[] vMultiplicador = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string cCampo = sNumero;
            int vTotal = 0;

            int iTotal = 0;

            for (int i = 0; i < tam; i++)
            {
                vTotal = Convert.ToInt32(cCampo[i].ToString()) * vMultiplicador[i];
                iTotal = iTotal + vTotal;
            }

            int iResto = 0;
            int iDac = 0;
            iResto = iTotal % 11;
            iDac = 11 - iResto;
            if ((iResto == 0) | (iResto == 1) | (iResto > 9))
                iDac = 1;

            return (iDac.ToString());

        }

        /// <summary>
        /// Counts whole days from the first base date, truncated toward zero, so earlier dates give
        /// negative values. From the second reference date on, it restarts at 1000 plus the days
        /// past that date: the reference date itself gives 1000 and the next day 1001.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int fator = 0;
            DateTime dtBase = new DateTime(1997, 10, 07);
            DateTime dtRefator = new DateTime(2025, 02, 22);

            System.TimeSpan diferenca = Data - dtBase;
            int dias = (int)diferenca.TotalDays;
            fator = dias;
            if (Data >= dtRefator)
            {
                diferenca = Data - dtRefator;
                dias = (int)diferenca.TotalDays + 1000;
                fator = dias;
            }

            return fator;
        }

        /// <summary>
        /// Adds fator - 1000 days to its base date, so factor 1000 returns the base date itself;
        /// factor 0 returns DateTime.MinValue.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime dtBase = new DateTime(2000, 7, 3);
            if (fator == 0)
                return DateTime.MinValue;
            else
                return dtBase.AddDays(fator - 1000);
        }

        /// <summary>
        /// Rounds up to the next multiple of 10 and leaves multiples unchanged: 43 becomes 50, 40
        /// stays 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int TotalMultiplo = 0;
            if ((Numero % 10) == 0)
            {
                TotalMultiplo = Numero;
            }
            else
            {
                TotalMultiplo = (Numero - (Numero % 10)) + 10;
            }

            return TotalMultiplo;
        }
    }
}
