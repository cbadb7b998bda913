/*
 * Builds a boleto barcode whose free field is carteira, nosso número, agency and account, plus the
 * matching typed line, reading inputs from a shared Boleto_Parametro and writing results back.
 * Codigo_Barras drops the first two characters of NossoNumero, gets its digit from
 * CalcularDACNossoNumero, then assembles the free field, the due-date factor and the mod 11
 * barcode digit and stores them all. Linha_Digitavel rebuilds its fields from the inputs plus the
 * stored NossoNumeroCalculado, DigitoVerificadoCodigoBarras and FatorVencimento, so Codigo_Barras
 * must run first. The checksum and date helpers follow the same rules as the ones in
 * Boleto_Daycoval.
 */
using System;
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class Boleto_Itau
	{

        /// <summary>
        /// Replaced by the constructor argument, so every method reads and updates the caller's
        /// object.
        /// </summary>
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Itau(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            // NossoNumero needs at least 2 characters or Substring throws; the first two are
            // dropped, so "1012345678" becomes "12345678".
            var nossoNumeroReal = myParametro.NossoNumero.Substring(2, myParametro.NossoNumero.Length - 2);
            // Only the first five characters of ContaCorrente enter this digit, while the full
            // account goes into the free field below.
            var Nosso_Numero_Dac = CalcularDACNossoNumero(myParametro.CodigoAgenciaCooperativa, myParametro.ContaCorrente.Substring(0,5), myParametro.Carteira, nossoNumeroReal).ToString();

            myParametro.NossoNumeroCalculado = nossoNumeroReal + Nosso_Numero_Dac;

            // With a 3-character carteira, 8-character nosso número plus digit, 4-character agency
            // and 6-character account, the free field is 3 + 9 + 4 + 6 + 3 = 25 characters, with
            // the trailing "000" filling it out.
            string Linivre = $"{myParametro.Carteira}{myParametro.NossoNumeroCalculado}{myParametro.CodigoAgenciaCooperativa}{myParametro.ContaCorrente}000";

            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            // The digit is computed over every piece except its own slot, then inserted after
            // Moeda on the next line, so the two piece orders must stay identical apart from that
            // slot.
            string Dac = Digito_Codigo_Barra(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + Linivre);
            string CodigoBarras = myParametro.BancoCorrespondente + myParametro.Moeda + Dac + myParametro.FatorVencimento + myParametro.ValorBoleto + Linivre;

            myParametro.DigitoVerificadoCodigoBarras = Dac;
            myParametro.ComposicaoCampoLivreCodigoBarra = Linivre;
            myParametro.CodigoBarra = CodigoBarras;
            return CodigoBarras;                           
        }
            

        public string Linha_Digitavel()
        {
            // Recomputed from NossoNumero rather than read back, then split into 2 and 6
            // characters, so the real nosso número needs at least 8.
            var nossoNumeroReal = myParametro.NossoNumero.Substring(2, myParametro.NossoNumero.Length - 2);
            var nossoNumero1 = nossoNumeroReal.Substring(0, 2);
            var nossoNumero2 = nossoNumeroReal.Substring(2, 6);
            // The nosso número digit is the last character of NossoNumeroCalculado; before
            // Codigo_Barras runs that property is empty and Substring throws.
            var nossoNumeroDv = myParametro.NossoNumeroCalculado.Substring(myParametro.NossoNumeroCalculado.Length - 1, 1);

            string LinhaDigitavel = "";

            // A 3-character bank, Moeda, a 3-character carteira and 2 nosso-número characters make
            // 9 characters, selecting Digito_Verificador's table starting at 2; the digit covers
            // exactly the characters printed before it.
            var primeiraLinha = $"{myParametro.BancoCorrespondente}{myParametro.Moeda}{myParametro.Carteira}{nossoNumero1}{Digito_Verificador(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.Carteira + nossoNumero1)}";
            // Six nosso-número characters, its digit and the first three agency characters make
            // the 10 characters for the table starting at 1.
            var segundaLinha = $"{nossoNumero2}{nossoNumeroDv}{myParametro.CodigoAgenciaCooperativa.Substring(0,3)}{Digito_Verificador(nossoNumero2 + nossoNumeroDv + myParametro.CodigoAgenciaCooperativa.Substring(0, 3))}";
            // The fourth agency character, the account and "000" must total at most 10 characters,
            // so an account longer than 6 makes Digito_Verificador throw.
            var terceiraLinha = $"{myParametro.CodigoAgenciaCooperativa.Substring(3, 1)}{myParametro.ContaCorrente}{"000"}{Digito_Verificador(myParametro.CodigoAgenciaCooperativa.Substring(3, 1) + myParametro.ContaCorrente + "000")}";
            // Fields 4 and 5 come from values stored by Codigo_Barras, not from slicing
            // CodigoBarra.
            var quartaLinha = $"{myParametro.DigitoVerificadoCodigoBarras}";
            var quintaLinha = $"{myParametro.FatorVencimento}{myParametro.ValorBoleto}";

            LinhaDigitavel = primeiraLinha + segundaLinha + terceiraLinha + quartaLinha + quintaLinha;

            return LinhaDigitavel;
        }

        /// <summary>
        /// Weights 2,1,2,... from the left, at most 17 characters, and 10 minus the remainder with
        /// 10 mapped to 0. For odd-length input this matches CalcularDACNossoNumero, whose weights
        /// start at 2 from the right; for even lengths the two differ.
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
        /// Longer values are kept whole by PadLeft, so the field can exceed 20 digits. Weights
        /// alternate 2,1,2,... starting from the rightmost digit, and the result is 10 minus the
        /// remainder of the sum: a total of 37 leaves 7 and gives 3.
        /// </summary>
        public int CalcularDACNossoNumero(string agencia, string conta, string carteira, string nossoNumero)
        {
            // Concatenar os campos com zero à esquerda
            string campo = agencia.PadLeft(4, '0') + conta.PadLeft(5, '0') + carteira.PadLeft(3, '0') + nossoNumero.PadLeft(8, '0');
            int soma = 0;
            int peso = 2;

            // Processar da direita para a esquerda
            for (int i = campo.Length - 1; i >= 0; i--)
            {
                int digito = int.Parse(campo[i].ToString());
                // A product is at most 18, so this equals summing its two digits: 7 * 2 = 14 adds
                // 1 + 4 = 5.
                int produto = digito * peso;

                // Produto composto: somar os dígitos (produto > 9)
                soma += produto > 9 ? (produto / 10) + (produto % 10) : produto;

                // Alternar o peso
                peso = (peso == 2) ? 1 : 2;
            }

            // Calcular o DAC (módulo 10)
            int resto = soma % 10;
            // A remainder of 0 gives 0 rather than 10, keeping the DAC a single digit.
            int dac = (resto == 0) ? 0 : 10 - resto;

            return dac;
        }

        /// <summary>
        /// The rightmost digit of a 9- or 10-character input gets weight 2, and lengths above 10
        /// throw; a total of 43 gives 50 - 43 = 7.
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
        /// Weights cycle 2 to 9 from the right only for a 43-character input; remainders 0, 1 and
        /// 10 give 1, any other remainder r gives 11 - r.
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
        /// Whole days since the first base date, truncated; from the second reference date on, 1000
        /// plus the days past it, so that date gives 1000.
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
        /// Adds fator - 1000 days to its base date; factor 0 returns DateTime.MinValue.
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
        /// The next multiple of 10 at or above Numero: 43 becomes 50, 40 stays 40.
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
