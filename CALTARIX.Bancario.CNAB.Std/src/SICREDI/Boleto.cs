/*
 * Builds a boleto's 44-character barcode and its 47-digit typeable line from the values held in a
 * Boleto_Parametro. Codigo_Barras first computes the nosso-número check digit, then builds the
 * free field and its check digit, and finally computes the barcode check digit. Each of these uses
 * modulo 11 with its own weight table, and every derived value is written back into the shared
 * parameter object. Linha_digitavel later reads the stored free field and barcode back out and
 * adds a modulo-10 digit to each block, so it works only after Codigo_Barras has run on the same
 * instance. Input strings must hold only decimal digits, because each digit routine converts
 * characters one at a time and weights them by position.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class Boleto
    {
        /// <summary>
        /// Replaced by the constructor argument. Codigo_Barras both reads its inputs from this
        /// object and writes its results into it.
        /// </summary>
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        /// <summary>
        /// Keeps a reference to the caller's object rather than a copy, so the caller sees every
        /// value Codigo_Barras stores. A null argument is accepted here and fails at the first
        /// property read.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        /// <summary>
        /// With default widths the result is 3+1+1+4+10+24+1 = 44 characters: bank code, currency,
        /// barcode check digit, due-date factor, value, free field and free-field digit. Order
        /// matters: the nosso-número digit is computed over agency (4), post (2), beneficiary (5),
        /// two-digit emission year, Bite_Geracao (1) and NossoNumero (5), which is 19 digits. That
        /// digit must exist before NossoNumeroCalculado is set. FatorVencimento must also be set
        /// before the barcode digit is computed.
        /// </summary>
        public string Codigo_Barras()
        {
            /*ATENÇÃO: Tem que ser de 11 posições!*/

            // Ano da emissão
            string sAno = myParametro.Emissao.ToString("yy");

            // Calculamos o Digito do "NossoNumero" sem Composição
            string sDigitoNossoNumeroCalculo = Digito_Nosso_Numero
            (
                myParametro.CodigoAgenciaCooperativa
                + myParametro.PostoCooperativaCredito
                + myParametro.CodigoBeneficiarioCliente
                + sAno +
                myParametro.Bite_Geracao +
                myParametro.NossoNumero
            );

            // Calculamos o Fator de Vencimento do Boleto
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            // Calculamos o Nosso Número para imprimir e tratar na geração do Campo Livre
            myParametro.NossoNumeroCalculado =
                sAno +
                myParametro.Bite_Geracao +
                myParametro.NossoNumero +
                sDigitoNossoNumeroCalculo;

            // With default widths the free field is 1+1+9+4+2+5+2 = 24 characters, which matches
            // the 24 weights in Digito_Campo_Livre. Its last two characters are always the literal
            // "10".
            string sCampoLivre =
                myParametro.CodigoModalidade +
                myParametro.Carteira +
                myParametro.NossoNumeroCalculado +
                myParametro.CodigoAgenciaCooperativa +
                myParametro.PostoCooperativaCredito +
                myParametro.CodigoBeneficiarioCliente +
                "10";
            
            // The free field's check digit is appended after the field, so the barcode carries 25
            // characters of free field.
            string sDigitoVerificadorCampoLivre = Digito_Campo_Livre(sCampoLivre);

            // The check digit is computed over the 43 characters that will surround it, in barcode
            // order, and then goes in at index 4. The 43 weights in Digito_Codigo_Barra fit only
            // when FatorVencimento has four digits and ValorBoleto has ten. A longer string throws
            // IndexOutOfRangeException, and a shorter one shifts every weight.
            string sDigitoVerificadorCodigoBarra =
                Digito_Codigo_Barra
                (
                    myParametro.Compensacao +
                    myParametro.Moeda +
                    myParametro.FatorVencimento +
                    myParametro.ValorBoleto +
                    sCampoLivre +
                    sDigitoVerificadorCampoLivre
                );

            // Final layout: bank code at indexes 0–2, currency at 3, check digit at 4, factor at
            // 5–8, value at 9–18, and free field with its digit at 19–43. Linha_digitavel slices
            // the barcode at these offsets.
            string sCodigoBarra =
                myParametro.Compensacao +
                myParametro.Moeda +
                sDigitoVerificadorCodigoBarra +
                myParametro.FatorVencimento +
                myParametro.ValorBoleto +
                sCampoLivre +
                sDigitoVerificadorCampoLivre;

            // Adicionamos os valores nos parametros
            myParametro.DigitoVerificadorCampoLivre = sDigitoVerificadorCampoLivre;
            // Stored so callers can read each digit separately from the returned string.
            myParametro.DigitoVerificadoCodigoBarras = sDigitoVerificadorCodigoBarra;
            // This 25-character value is what Linha_digitavel splits into blocks of 5, 10 and 10
            // characters.
            myParametro.ComposicaoCampoLivreCodigoBarra =
                sCampoLivre +
                sDigitoVerificadorCampoLivre;
            // Linha_digitavel reads the check digit, factor and value back out of this stored
            // barcode.
            myParametro.CodigoBarra = sCodigoBarra;

            // Retornamos o Código de Barras ja concatenado
            return sCodigoBarra;
        }

        /// <summary>
        /// Called before Codigo_Barras, both source strings are still empty and the Substring calls
        /// throw ArgumentOutOfRangeException. The result is 47 digits with no dots or spaces: 10 +
        /// 11 + 11 + 1 + 14.
        /// </summary>
        public string Linha_digitavel()
        {
            // First block: bank code, currency and the first 5 free-field characters, 9 digits in
            // all, followed by a modulo-10 digit. Its length of 9 makes Digito_Verificador pick
            // its 9-weight table.
            string sCampo1 = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            // Free-field characters 5 to 14, with their own modulo-10 digit. A length of 10
            // selects the other weight table.
            string sCampo2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            // Characters 15 to 24; the last of these is the free-field check digit appended in
            // Codigo_Barras.
            string sCampo3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));

            // The barcode check digit at index 4, copied without further calculation.
            string sCampo4 = myParametro.CodigoBarra.Substring(4, 1);
            // Factor followed by value. For example, factor 1000 and value 0000100050 give
            // 10000000100050.
            string sCampo5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            return sCampo1 + sCampo2 + sCampo3 + sCampo4 + sCampo5;
        }

        #region Digito Verificador

        /// <summary>
        /// Calculo do Digito Verificador para a geração do Nosso Número
        /// </summary>
        /// <param name="sNumero">Nosso Número sem Composição</param>
        /// <returns></returns>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int TamanhoDaString = sNumero.Length;
            // The 19 weights are applied from the left and cycle 2 to 9 when read from the right.
            // An input longer than 19 throws IndexOutOfRangeException, and a shorter one no longer
            // gives its last digit weight 2.
            int[] TabelaDeCalculo = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string Numeros = sNumero;
            int i = 0;
            int Calcular = 0;
            for (int f = 0; f < TamanhoDaString; f++)
            {
                // Each character is converted as one decimal digit; a non-digit makes
                // Convert.ToInt32 throw FormatException.
                i = System.Convert.ToInt32(Numeros[f].ToString()) * TabelaDeCalculo[f];
                Calcular = Calcular + i;
            }
            int CalculoMod11 = 0;
            int ResultadoMod11 = 0;
            CalculoMod11 = Calcular % 11;
            ResultadoMod11 = 11 - CalculoMod11;

            // Remainders 0 and 1 give 11 and 10, which cannot fit in one digit, so both map to 0.
            // For example, a sum of 103 gives 103 % 11 = 4 and digit 7, while a sum of 100 leaves
            // remainder 1 and gives digit 0.
            if (ResultadoMod11 > 9) { ResultadoMod11 = 0; }

            return ResultadoMod11.ToString();
        }

        /// <summary>
        /// Calculo do Digito Verificador
        /// </summary>
        /// <param name="sNumero">Número para Calcular</param>
        /// <returns></returns>
        private string Digito_Verificador(string sNumero)
        {
            int TamanhoDaString = sNumero.Length;
            int[] TabelaDeCalculo;
            // A 9-digit input starts with weight 2 and a 10-digit input with weight 1, so the
            // rightmost digit always gets weight 2. An input longer than 10 throws
            // IndexOutOfRangeException.
            if (TamanhoDaString == 9)
            {
                TabelaDeCalculo = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }
            else
            {
                TabelaDeCalculo = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }
            string Numeros = sNumero;
            int i = 0;
            int Calcular = 0;
            for (int f = 0; f < TamanhoDaString; f++)
            {
                i = System.Convert.ToInt32(Numeros[f].ToString()) * TabelaDeCalculo[f];
                // Products are at most 9 × 2 = 18, so a two-digit product is replaced by the sum
                // of its digits. For example, 7 × 2 = 14 adds 1 + 4 = 5.
                if (i >= 10)
                {
                    Calcular = Calcular + System.Convert.ToInt32(i.ToString().Substring(0, 1)) + System.Convert.ToInt32(i.ToString().Substring(1, 1));
                }
                else
                {
                    Calcular = Calcular + i;
                }
            }
            // The digit is the distance up to the next multiple of 10, so it is always 0 to 9: a
            // sum of 23 gives 30 − 23 = 7, and a sum of 40 gives 0. For example, "0000000001"
            // weights its final 1 by 2, the sum is 2, and the digit is 8.
            Calcular = this.Multiplo10(Calcular) - Calcular;
            return Calcular.ToString();
        }

        /// <summary>
        /// Calculo do Digito Verificador para a geração do Código de Barras
        /// </summary>
        /// <param name="sNumero">Código de Barras sem o DV</param>
        /// <returns></returns>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int TamanhoDaString = sNumero.Length;
            // 43 weights, one for each barcode character except the check digit, cycling 2 to 9
            // from the right.
            int[] TabelaDeCalculo = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string Numeros = sNumero;
            int i = 0;
            int Calcular = 0;
            for (int f = 0; f < TamanhoDaString; f++)
            {
                i = System.Convert.ToInt32(Numeros[f].ToString()) * TabelaDeCalculo[f];
                Calcular = Calcular + i;
            }
            int CalculoMod11 = 0;
            int ResultadoMod11 = 0;
            CalculoMod11 = Calcular % 11;
            ResultadoMod11 = 11 - CalculoMod11;
            // Unlike the other modulo-11 routines, remainders 0, 1 and 10 give digit 1, so this
            // digit is never 0. For example, a sum of 200 leaves remainder 2 and gives 9, while a
            // sum of 22 leaves remainder 0 and gives 1.
            if (CalculoMod11 <= 1 || CalculoMod11 > 9)
            {
                ResultadoMod11 = 1;
            }
            return ResultadoMod11.ToString();
        }

        /// <summary>
        /// Calculo do Digito Verificador para a geração do Campo Livre
        /// </summary>
        /// <param name="sNumero">Campo Livre</param>
        /// <returns></returns>
        private string Digito_Campo_Livre(string sNumero)
        {
            int TamanhoDaString = sNumero.Length;
            // 24 weights cycling 2 to 9 from the right, matching the 24-character free field built
            // in Codigo_Barras.
            int[] TabelaDeCalculo = { 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string Numeros = sNumero;
            int i = 0;
            int Calcular = 0;
            for (int f = 0; f < TamanhoDaString; f++)
            {
                i = System.Convert.ToInt32(Numeros[f].ToString()) * TabelaDeCalculo[f];
                Calcular = Calcular + i;
            }
            int CalculoMod11 = 0;
            int ResultadoMod11 = 0;
            CalculoMod11 = Calcular % 11;
            ResultadoMod11 = 11 - CalculoMod11;

            // As in Digito_Nosso_Numero, results 10 and 11 become 0.
            if (ResultadoMod11 > 9) { ResultadoMod11 = 0; }

            return ResultadoMod11.ToString();
        }

        #endregion

        #region Metodos Auxiliares
        /// <summary>
        /// Calculo para descobrir o fator de vencimento do boleto
        /// </summary>
        /// <param name="Data">Data de Vencimento</param>
        /// <returns></returns>
        private int fator_Data(System.DateTime Data)
        {
            int retorno = 0;
            System.DateTime datainicial = new System.DateTime(1997, 10, 7);
            System.DateTime dataFinal = new System.DateTime(2025, 2, 22);
            // Whole days since the first constant date. The cast drops any partial day that comes
            // from a time-of-day component.
            retorno = (int)(Data - datainicial).TotalDays;
            // From the second constant date on, counting restarts at 1000: that date gives 1000
            // and the next day gives 1001. A date one day after the first constant gives 1.
            // Earlier dates, including the default DateTime.MinValue, give a negative number.
            if (Data >= dataFinal)
            {
                retorno = (int)(Data - dataFinal).TotalDays + 1000;
            }
            return retorno;
        }

        /// <summary>
        /// Counts from its own base date: 1000 gives that date, 1001 gives the next day, and 0
        /// returns DateTime.MinValue.
        /// </summary>
        private System.DateTime Data_Fator(int fator)
        {
            System.DateTime datainicial = new System.DateTime(2000, 07, 3);
            if (fator == 0) { return System.DateTime.MinValue; }
            return datainicial.AddDays(fator - 1000);
        }

        /// <summary>
        /// Rounds a non-negative sum up to the next multiple of 10 and leaves exact multiples
        /// unchanged: 23 gives 30, and 30 stays 30.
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
                retorno = Numero - (Numero % 10) + 10;
            }
            return retorno;
        }
        #endregion
    }
}
