/*
 * Builds the barcode string and the typed line for a bank slip. Boleto_Parametro carries the
 * inputs and also receives the values that Boleto computes. Boleto keeps the caller's parameter
 * object and writes into it. Codigo_Barras must run before Linha_digitavel, because the typed line
 * reads NossoNumeroCalculado, DigitoVerificadorCampoLivre and FatorVencimento, and only
 * Codigo_Barras fills them. Check digits come from a modulo 11 digit for the nosso número, a
 * modulo 11 digit over the barcode body, and a modulo 10 digit for each typed-line block.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA
{
    /// <summary>
    /// Holder of slip inputs and outputs. Boleto reads Moeda, Vencimento, ValorBoleto,
    /// CodigoBeneficiarioCliente, DigitoBeneficiarioCliente and NossoNumero. Codigo_Barras
    /// overwrites FatorVencimento, NossoNumeroCalculado, DigitoVerificadorCampoLivre,
    /// DigitoVerificadoCodigoBarras and CodigoBarra, so anything set on them beforehand is
    /// replaced.
    /// </summary>
    public class Boleto_Parametro
    {
        private string myCompensacao = "637";
        public string Compensacao
        {
            get { return myCompensacao; }
            set { myCompensacao = value; }
        }

        private string myMoeda = "9";
        public string Moeda
        {
            get { return myMoeda; }
            set { myMoeda = value; }
        }

        private string myCarteira = "101"; // 1 - 2
        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        /// <summary>
        /// Left at MinValue, fator_Data returns a large negative day count, so a real due date must
        /// be set before Codigo_Barras runs.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        private DateTime myEmissao = DateTime.MinValue;

        /// <summary>
        /// Concatenated as is into both the barcode and the typed line, so it must already be
        /// zero-padded to the layout width; the default has ten digits.
        /// </summary>
        private string myValorBoleto = "0000100050";
        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }

        /// <summary>
        /// Linha_digitavel uses the first six characters, four in its first block and two in its
        /// second; a shorter value makes Substring throw there.
        /// </summary>
        private string myCodigoBeneficiarioCliente = String.Empty;
        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }

        private string myDigitoBeneficiarioCliente = String.Empty;
        public string DigitoBeneficiarioCliente
        {
            get { return myDigitoBeneficiarioCliente; }
            set { myDigitoBeneficiarioCliente = value; }
        }



        /// <summary>
        /// Must be digits only. Digito_Nosso_Numero weighs at most twelve of them, and
        /// Linha_digitavel needs the twelve-digit form so that NossoNumeroCalculado reaches
        /// thirteen characters.
        /// </summary>
        private string myNossoNumero = "0000000";
        public string NossoNumero
        {
            get { return myNossoNumero; }
            set { myNossoNumero = value; }
        }


        private string myComposicaoCampoLivreCodigoBarra = String.Empty;
        public string ComposicaoCampoLivreCodigoBarra
        {
            get { return myComposicaoCampoLivreCodigoBarra; }
            set { myComposicaoCampoLivreCodigoBarra = value; }
        }

        private string myNossoNumeroCalculado = String.Empty;
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
            set { myNossoNumeroCalculado = value; }
        }

        private string myDigitoVerificadoCodigoBarras = String.Empty;
        public string DigitoVerificadoCodigoBarras
        {
            get { return myDigitoVerificadoCodigoBarras; }
            set { myDigitoVerificadoCodigoBarras = value; }
        }

        public DateTime Emissao
        {
            get { return myEmissao; }
            set { myEmissao = value; }
        }

        private string myFatorVencimento = String.Empty;
        public string FatorVencimento
        {
            get { return myFatorVencimento; }
            set { myFatorVencimento = value; }
        }

        private string myCodigoBarra = String.Empty;
        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }

        private string myDigitoVerificadorCampoLivre = String.Empty;
        public string DigitoVerificadorCampoLivre
        {
            get { return myDigitoVerificadorCampoLivre; }
            set { myDigitoVerificadorCampoLivre = value; }
        }



    }

    public class Boleto
    {

        /// <summary>
        /// The constructor replaces this instance with the caller's object, not a copy, so results
        /// written by Codigo_Barras are visible through the caller's reference; a null argument
        /// fails on first use.
        /// </summary>
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        /// <summary>
        /// Computes the nosso número digit, the due-date factor and the general check digit, stores
        /// them in the parameter object and returns the barcode. The layout is "033", Moeda, check
        /// digit, factor, value, "9", beneficiary code and digit, nosso número with its digit, then
        /// "0101".
        /// </summary>
        public string Codigo_Barras()
        {
            string sAno;

            sAno = myParametro.Emissao.ToString("yy");

            string sDigitoNossoNumero;
            // Example: NossoNumero "0000001" weighs only its last digit by 7. The sum is 7,
            // remainder 7, digit 11 - 7 = 4, so NossoNumeroCalculado becomes "00000014".
            sDigitoNossoNumero = Digito_Nosso_Numero(myParametro.NossoNumero);

            // Stored as plain integer text with no padding, so a factor below 1000 gives fewer
            // than four characters.
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + sDigitoNossoNumero;

            string sCampoLivCalculo;
            // Check-digit input, which is the barcode body without its fifth character. With a
            // 4-digit factor, 10-digit value, 6-character code, 1-character digit and 13-character
            // nosso número, it is 43 characters long, matching the 43 weights in
            // Digito_Campo_Livre; a longer string throws there.
            sCampoLivCalculo = "033" + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.DigitoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";
            // The concatenation is replaced by the single check digit it yields.
            sCampoLivCalculo = Digito_Campo_Livre(sCampoLivCalculo);

            string sCodigoBarra;

            // Same fields as above, with the check digit placed right after "033" and Moeda; with
            // a one-character Moeda it becomes the fifth character.
            sCodigoBarra = "033" + myParametro.Moeda + sCampoLivCalculo + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.DigitoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";

            // Both properties get the same digit; Linha_digitavel reads
            // DigitoVerificadorCampoLivre as its fourth block.
            myParametro.DigitoVerificadorCampoLivre = sCampoLivCalculo;
            myParametro.DigitoVerificadoCodigoBarras = sCampoLivCalculo;
            myParametro.CodigoBarra = sCodigoBarra;
            return sCodigoBarra;
        }

        //47 posições : 3301x9XXXXkD1k    0001030570X002320014460025459400013000
        public string Linha_digitavel()
        {
            // Builds the typed line from values Codigo_Barras stored, so call it afterwards.
            // Blocks one to three each get a Digito_Verificador digit. Block four is the general
            // check digit, and block five is the factor followed by the value, with no separators.
            string sLinhaDigitavel = "";
            string sBloco;
            // With Moeda "9" and a code starting "1234", block "033991234" has nine characters, so
            // weights start at 2. Products 0,3,6,9,18,1,4,3,8 reduce to a sum of 43, giving digit
            // 10 - 3 = 7.
            sBloco = "033" + myParametro.Moeda + "9" + myParametro.CodigoBeneficiarioCliente.Substring(0, 4);
            sBloco = sBloco + Digito_Verificador(sBloco);
            string sMontarLinha;
            sMontarLinha = sBloco;

            string sBloco2;
            // Code characters five and six, the code digit and the first seven nosso número
            // characters make ten characters when the digit is one character, which selects the
            // weights starting at 1.
            sBloco2 = myParametro.CodigoBeneficiarioCliente.Substring(4, 2) + myParametro.DigitoBeneficiarioCliente + myParametro.NossoNumeroCalculado.Substring(0, 7);
            sBloco2 = sBloco2 + Digito_Verificador(sBloco2);
            sMontarLinha = sMontarLinha + sBloco2;

            string sBloco3;
            // Needs NossoNumeroCalculado of at least thirteen characters. The default seven-digit
            // NossoNumero gives only eight, and Substring throws.
            sBloco3 = myParametro.NossoNumeroCalculado.Substring(7, 6) + "0101";
            sBloco3 = sBloco3 + Digito_Verificador(sBloco3);
            sMontarLinha = sMontarLinha + sBloco3;

            string sBloco4;
            sBloco4 = myParametro.DigitoVerificadorCampoLivre;
            sMontarLinha = sMontarLinha + sBloco4;

            string sBloco5;
            sBloco5 = myParametro.FatorVencimento + myParametro.ValorBoleto;

            sMontarLinha = sMontarLinha + sBloco5;

            sLinhaDigitavel = sMontarLinha;
            return sLinhaDigitavel;
        }

        #region Funcoes

        /// <summary>
        /// Modulo 11 over the digits, with weights 5,4,3,2,9 down to 2 from the left. Remainders 0
        /// and 1 give 0, remainder 10 gives 1, and others give 11 minus the remainder. More than
        /// twelve characters overruns the weight array, and a non-digit makes Convert throw.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] aPeso = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sValor = sNumero;
            int iConta = 0;
            int iCont = 0;
            for (int ii = 0; ii < iTamanho; ii++)
            {
                iConta = Convert.ToInt32(sValor[ii].ToString()) * aPeso[ii];
                iCont += iConta;
            }
            int iRetorno = 0;
            int iRessto = 0;
            iRessto = iCont % 11;
            if (iRessto == 1 || iRessto == 0)
            {
                iRetorno = 0;
            }
            else
            {
                if (iRessto == 10) iRetorno = 1;
                else iRetorno = 11 - iRessto;
            }
            return iRetorno.ToString();
        }

        /// <summary>
        /// Modulo 10 with alternating weights: a nine-character block starts at 2, while any other
        /// length starts at 1 and may have at most ten characters. A two-digit product is replaced
        /// by the sum of its digits, so 2*7 = 14 counts as 5. The digit is 10 minus the sum modulo
        /// 10, or 0 when the sum is a multiple of 10.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] aPeso;
            if (iTamanho == 9) aPeso = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else aPeso = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string sValor = sNumero;
            int iRetorno = 0, iConta = 0, iSoma1 = 0, iSoma2 = 0;
            for (int ii = 0; ii < iTamanho; ii++)
            {
                iConta = Convert.ToInt32(sValor[ii].ToString()) * aPeso[ii];
                if (iConta >= 10)
                {
                    iSoma1 = Convert.ToInt32(iConta.ToString().Substring(0, 1)) + Convert.ToInt32(iConta.ToString().Substring(1, 1));
                    iSoma2 += iSoma1;
                }
                else
                {
                    iSoma2 += iConta;
                }
            }
            int iFinal = 0;
            iFinal = iSoma2 % 10;
            if (iFinal != 0)
            {
                iRetorno = 10 - iFinal;
            }
            return iRetorno.ToString();
        }

        private string Digito_Codigo_Barra(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] aPeso = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sValor = sNumero;
            int iConta = 0;
            int iCont = 0;
            for (int ii = 0; ii < iTamanho; ii++)
            {
                iConta = Convert.ToInt32(sValor[ii].ToString()) * aPeso[ii];
                iCont += iConta;
            }
            int iRetorno = 0;
            int iRessto = 0;
            iRessto = iCont % 11;
            iRetorno = 11 - iRessto;
            if (iRessto <=1 || iRessto > 9) iRetorno = 1;
            return iRetorno.ToString();
        }

        /// <summary>
        /// Weighted sum with weights cycling 4,3,2,9 down to 2 from the left. The digit is (sum *
        /// 10) mod 11, with 0, 1 and 10 mapped to 1. Example: a sum of 25 gives 250 mod 11 = 8, and
        /// a sum of 0 gives 1.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] aPeso = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sValor = sNumero;
            int iConta = 0;
            int iCont = 0;
            for (int ii = 0; ii < iTamanho; ii++)
            {
                iConta = Convert.ToInt32(sValor[ii].ToString()) * aPeso[ii];
                iCont += iConta;
            }
            int iRetorno = 0;
            int iRessto = 0;
            iRessto = (iCont * 10) % 11;
            iRetorno = iRessto;
            if (iRessto == 0 || iRessto == 1 || iRessto == 10) iRetorno = 1;
            return iRetorno.ToString();
        }

        /// <summary>
        /// Whole days since the first base date, with the fractional part truncated by the cast. On
        /// and after the second base date the count restarts at 1000. The first base lies 10000
        /// days before the second, so the day before the restart gives 9999 and the restart day
        /// gives 1000.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int iFator = 0;
            DateTime dtBase = new DateTime(1997, 10, 7);
            DateTime dtBase2 = new DateTime(2025, 2, 22);
            int iDias = (int)(Data - dtBase).TotalDays;
            iFator = iDias;
            if (Data >= dtBase2)
            {
                iFator = iDias = (int)(Data - dtBase2).TotalDays + 1000;
            }
            return iFator;
        }

        private DateTime Data_Fator(int fator)
        {
            DateTime dtRetorno = new DateTime(2000, 07, 03);

            if (fator == 0) return DateTime.MinValue;
            else return dtRetorno.AddDays(fator - 1000);
        }

        private int Multiplo10(int Numero)
        {
            int iConta = 0;
            if (Numero % 10 == 0) iConta = Numero;
            else iConta = Numero - Numero % 10 + 10;
            return iConta;
        }

        #endregion



    }
}
