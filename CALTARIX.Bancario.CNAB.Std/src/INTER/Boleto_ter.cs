/*
 * Builds a boleto bar code and its typed line from digit strings held in a Boleto_Parametro.
 * Boleto keeps a reference to that object. It reads its inputs from it and writes the computed
 * pieces back into it: the nosso número with its digit, the due-date factor, the bar-code digit,
 * the campo livre and the full code. Codigo_Barras must run before Linha_Digitavel, because
 * Linha_Digitavel slices the campo livre and bar code stored by that first call. Every digit is
 * worked out from weighted sums over fixed weight tables.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.INTER
{
    /// <summary>
    /// Holder for the inputs and outputs of one boleto; the trailing numbers give the digit count
    /// meant for each field. Every string field is concatenated exactly as given, so it must
    /// already be zero-padded and contain only digits, or Convert.ToInt32 in the digit routines
    /// throws FormatException.
    /// </summary>
    public class Boleto_Parametro
    {

        public string Compensacao { get { return myCompensacao; } set { myCompensacao = value; } } //3
        public string Moeda { get { return myMoeda; } set { myMoeda = value; } } //1
        public string Carteira { get { return myCarteira; } set { myCarteira = value; } } //1
        public DateTime Vencimento { get { return myVencimento; } set { myVencimento = value; } } //9
        public string CodigoAgenciaCooperativa { get { return myCodigoAgenciaCooperativa; } set { myCodigoAgenciaCooperativa = value; } } //4
        /// <summary>
        /// Kept as a ready-made digit string, not a decimal; nothing in this code converts or pads
        /// an amount.
        /// </summary>
        public string ValorBoleto { get { return myValorBoleto; } set { myValorBoleto = value; } } //10
        public string CodigoModalidade { get { return myCodigoModalidade; } set { myCodigoModalidade = value; } } //2
        public string CodigoBeneficiarioCliente { get { return myCodigoBeneficiarioCliente; } set { myCodigoBeneficiarioCliente = value; } } //7
        public string NossoNumero { get { return myNossoNumero; } set { myNossoNumero = value; } } //7
        public string NumeroParcela { get { return myNumeroParcela; } set { myNumeroParcela = value; } } //3
        public string ComposicaoCampoLivreCodigoBarra { get { return myComposicaoCampoLivreCodigoBarra; } set { myComposicaoCampoLivreCodigoBarra = value; } }  //25
        public string NossoNumeroCalculado { get { return myNossoNumeroCalculado; } set { myNossoNumeroCalculado = value; } }  //7
        public string DigitoVerificadoCodigoBarras { get { return myDigitoVerificadoCodigoBarras; } set { myDigitoVerificadoCodigoBarras = value; } }  // 1
        public DateTime Emissao { get { return myEmissao; } set { myEmissao = value; } }
        public string FatorVencimento { get { return myFatorVencimento; } set { myFatorVencimento = value; } }  // 4
        public string CodigoBarra { get { return myCodigoBarra; } set { myCodigoBarra = value; } }  // 44
        public string DigitoBeneficiarioCliente { get { return myDigitoBeneficiarioCliente; } set { myDigitoBeneficiarioCliente = value; } }  // 1
        public string Operacao { get { return myOperacao; } set { myOperacao = value; } }  // 7

        /// <summary>
        /// Every input starts with a fixed default, so any value the caller does not set still goes
        /// into the bar code as written here.
        /// </summary>
        private string myCompensacao = "748";
        private string myMoeda = "9";
        private string myCarteira = "1";
        /// <summary>
        /// Left at DateTime.MinValue, Vencimento gives a negative factor, since fator_Data only
        /// wraps values above 9999.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private DateTime myEmissao = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = "0738";
        private string myValorBoleto = "0000100050";
        private string myCodigoModalidade = "01";
        private string myCodigoBeneficiarioCliente = "0269964";
        private string myDigitoBeneficiarioCliente = "4";
        private string myNossoNumero = "0000000";
        private string myNumeroParcela = "000";
        private string myOperacao = "1728589";
        /// <summary>
        /// These computed fields start empty and are filled only by Codigo_Barras.
        /// </summary>
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        private string myNossoNumeroCalculado = string.Empty;
        private string myDigitoVerificadoCodigoBarras = string.Empty;
        private string myFatorVencimento = string.Empty;
        private string myCodigoBarra = string.Empty;

    }

    public class Boleto
    {

        private Boleto_Parametro myParametro = new Boleto_Parametro();

        /// <summary>
        /// The caller's object replaces the field's initial instance, and results are written into
        /// that same object, so the caller sees them after Codigo_Barras.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        /// <summary>
        /// Order matters: NossoNumeroCalculado is stored before the campo livre is built from it,
        /// and FatorVencimento is stored before both the digit sum and the final code read it.
        /// </summary>
        public string Codigo_Barras()
        {
            // The digit is computed over agency + carteira + nosso número, but only nosso número
            // plus that digit is kept. With the defaults this is 4 + 1 + 7 = 12 digits, within the
            // 17 weights of Digito_Nosso_Numero.
            string sDV_Nosso_Numero = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + sDV_Nosso_Numero;
            string sComposicao_Campo_Livre = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;

            // The time of day is stripped and whole days are counted; after 9999 the factor
            // starts again at 1000. Example: 2000-07-04 at any hour gives 1 day + 1000 =
            // 1001.
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            // The check digit is computed over the code without its own position, then inserted
            // right after compensação and moeda, at index 4.
            string sDV_Codigo_Barras = Digito_Codigo_Barra(myParametro.Compensacao + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicao_Campo_Livre);

            string sCodigo_Barras = myParametro.Compensacao + myParametro.Moeda + sDV_Codigo_Barras + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicao_Campo_Livre;

            myParametro.DigitoVerificadoCodigoBarras = sDV_Codigo_Barras;
            myParametro.ComposicaoCampoLivreCodigoBarra = sComposicao_Campo_Livre;
            myParametro.CodigoBarra = sCodigo_Barras;

            return sCodigo_Barras;
        }

        /// <summary>
        /// Needs Codigo_Barras first: before it runs, ComposicaoCampoLivreCodigoBarra is empty and
        /// the first Substring throws ArgumentOutOfRangeException. The result is plain digits, with
        /// no dots or spaces.
        /// </summary>
        public string Linha_Digitavel()
        {
            // Field one is compensação, moeda and the first 5 campo-livre digits, 9 digits in all,
            // which selects the 9-weight table in Digito_Verificador; fields two and three pass 10
            // digits and use the 10-weight table.
            string CodigoBarrasPartUm = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            string CodigoBarrasPartDois = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            string CodigoBarrasPartTres = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
            // Index 4 of CodigoBarra holds the general check digit placed by Codigo_Barras;
            // indexes 5–8 hold the factor and 9–18 the value.
            string CodigoBarrasPartQuatro = myParametro.CodigoBarra.Substring(4, 1);
            string CodigoBarrasPartCinco = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            return CodigoBarrasPartUm + CodigoBarrasPartDois + CodigoBarrasPartTres + CodigoBarrasPartQuatro + CodigoBarrasPartCinco;
        }


        /// <summary>
        /// Weights 2,1,2,1… apply from the leftmost digit, and a product above 9 adds its two
        /// digits instead. Example "56": 5×2=10 → 1+0=1, 6×1=6, sum 7, 10−7 = 3. A sum ending in 0
        /// gives 10, which becomes 0. Input longer than 17 digits runs past the weight table.
        /// </summary>
        private string Digito_Nosso_Numero (string sNumero)
        {

            int iTamanho = sNumero.Length;
            int[] iFatores = { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            string iNumero = sNumero;
            int iParcial = 0;
            int iFinal = 0;

            for (int iCont = 0; iCont < iTamanho; iCont++)
            {

                iParcial = Convert.ToInt32(iNumero[iCont].ToString()) * iFatores[iCont];

                // Products reach at most 9×2=18, so at most two digits are added, e.g. 16 → 1+6 =
                // 7.
                if (iParcial > 9)
                {
                    int DigitoTemp = 0;
                    string Multi = iParcial.ToString();
                    for (int i = 0; i < Multi.Length; i++)
                    {
                        DigitoTemp = DigitoTemp + Convert.ToInt32(Multi[i].ToString());
                    }

                    iFinal = iFinal + DigitoTemp;
                }
                else
                {
                    iFinal = iFinal + iParcial;
                }
            }

            int iResto = 0;
            int iDigitoLinhaDigitavel = 0;

            iResto = iFinal % 10;
            iDigitoLinhaDigitavel = 10 - (iResto);

            if (iDigitoLinhaDigitavel > 9)
            {
                iDigitoLinhaDigitavel = 0;
            }

            return iDigitoLinhaDigitavel.ToString();
        }

        /// <summary>
        /// The table is chosen by length so that the rightmost digit gets weight 2 for 9- or
        /// 10-digit input. Any other length uses the 10-entry table, and more than 10 digits runs
        /// past it.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {

            int iTamanho = sNumero.Length;
            int[] iFatores;

            if (iTamanho == 9)
                iFatores = new[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                iFatores = new[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string iNumero = sNumero;
            int iParcial = 0;
            int iFinal = 0;

            for (int iCont = 0; iCont < iTamanho; iCont++)
            {
                iParcial = Convert.ToInt32(iNumero[iCont].ToString()) * iFatores[iCont];
                if (iParcial >= 10)
                {
                    iFinal = iFinal + Convert.ToInt32(iParcial.ToString().Substring(0, 1)) + Convert.ToInt32(iParcial.ToString().Substring(1, 1));
                }
                else
                {
                    iFinal = iFinal + iParcial;
                }

            }

            // Distance up to the next multiple of 10, so the digit stays in 0–9: sum 23 → 30 − 23
            // = 7, sum 30 → 0.
            iFinal = Multiplo10(iFinal) - iFinal;

            return iFinal.ToString();

        }


        /// <summary>
        /// Weights are fixed per position from the left and end in 2 at index 42, so for 43 digits
        /// they run 2 to 9 repeating from the right end. Products are summed whole, not digit by
        /// digit.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {

            int iTamanho = sNumero.Length;
            int[] iFatores = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string iNumero = sNumero;
            int iParcial = 0;
            int iFinal = 0;

            for (int iCont = 0; iCont < iTamanho; iCont++)
            {
                iParcial = Convert.ToInt32(iNumero[iCont].ToString()) * iFatores[iCont];
                iFinal = iFinal + iParcial;
            }

            int resto = 0;
            int DigitoCodBarra = 0;

            resto = iFinal % 11;
            DigitoCodBarra = 11 - resto;

            // resto is 0–10, so 11 − resto is 1–11; remainders 0, 1 and 10 all give 1, which keeps
            // the result a single non-zero digit. Example: resto 4 → 7.
            if (resto <= 1 || resto > 9)
            {
                DigitoCodBarra = 1;
            }

            return DigitoCodBarra.ToString();

        }

        /// <summary>
        /// Counts whole calendar days from the base date. A date 9000 days after the base gives
        /// 10000, which wraps to 1000.
        /// </summary>
        private int fator_Data(System.DateTime Data)
        {

            DateTime EpocaFator = new DateTime(2000, 7, 3);

            int iFator = (Data.Date - EpocaFator).Days + 1000;
            while (iFator > 9999)
                iFator = iFator - 9000;

            return iFator;
        }

        /// <summary>
        /// Maps a factor back to a date within the first cycle only: 1000 gives the base date, 1001
        /// the next day, and a factor that had wrapped maps to a first-cycle date. Factor 0 returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {

            DateTime EpocaFator = new DateTime(2000, 7, 3);

            if (fator == 0)
                return DateTime.MinValue;

            return EpocaFator.AddDays(fator - 1000);

        }

        /// <summary>
        /// Rounds up to the next multiple of 10 and leaves exact multiples unchanged: 23 → 30, 40 →
        /// 40.
        /// </summary>
        private int Multiplo10(int Numero)
        {

            int iRetorno = 0;

            if ((Numero % 10) == 0)
            {

                iRetorno = Numero;

            }
            else
            {

                iRetorno = Numero - (Numero % 10) + 10;

            }

            return iRetorno;

        }

    }
}
