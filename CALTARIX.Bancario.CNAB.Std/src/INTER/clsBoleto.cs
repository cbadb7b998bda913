/*
 * Builds a boleto barcode and its typed line from the values held in a Boleto_Parametro. Boleto
 * keeps one parameter object. Codigo_Barras appends a mod-10 digit to NossoNumero, assembles the
 * free field, derives the due-date factor and a mod-11 check digit, and stores every intermediate
 * result back into that same object. Linha_Digitavel reads only those stored results, so it has to
 * run after Codigo_Barras on the same parameters. The digit helpers read their input one character
 * at a time from the left, and any non-digit character makes Convert.ToInt32 throw.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.INTER
{
    /// <summary>
    /// Holds the calculation's inputs, preset with default values, and the outputs that
    /// Boleto.Codigo_Barras fills in; no length is checked, so each input must already have the
    /// width the barcode layout expects.
    /// </summary>
    public class Boleto_Parametro
    {
        // 1	Código de Compensação do Banco Inter na Câmara de Compensação
        private string myCompensacao = "748";
        public string Compensacao { get => myCompensacao; set => myCompensacao = value; }

        // 2	Código da Moeda
        private string myMoeda = "9";
        public string Moeda { get => myMoeda; set => myMoeda = value; }

        // 3	Código da Carteira
        private string myCarteira = "1";
        public string Carteira { get => myCarteira; set => myCarteira = value; }

        // 4	Data de Vencimento
        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }

        private DateTime myEmissao = DateTime.MinValue;
        public DateTime Emissao { get => myEmissao; set => myEmissao = value; }

        // 5	Código da Agência/Cooperativa de Crédito
        private string myCodigoAgenciaCooperativa = "0738";
        public string CodigoAgenciaCooperativa { get => myCodigoAgenciaCooperativa; set => myCodigoAgenciaCooperativa = value; }

        //6	Valor do Boleto
        private string myValorBoleto = "0000100050";
        /// <summary>
        /// Copied as given into the barcode after the due-date factor, with no formatting, so it
        /// must already be ten characters for the later positions to line up.
        /// </summary>
        public string ValorBoleto { get => myValorBoleto; set => myValorBoleto = value; }

        // 7	Código da Modalidade da Carteira Cobrança Registrada
        private string myCodigoModalidade = "01";
        public string CodigoModalidade { get => myCodigoModalidade; set => myCodigoModalidade = value; }

        // 8	Código do Beneficiário do Cliente
        private string myCodigoBeneficiarioCliente = "0269964";
        public string CodigoBeneficiarioCliente { get => myCodigoBeneficiarioCliente; set => myCodigoBeneficiarioCliente = value; }

        // 9	Dígito do Código do Beneficiário do Cliente
        private string myDigitoBeneficiarioCliente = "4";
        public string DigitoBeneficiarioCliente { get => myDigitoBeneficiarioCliente; set => myDigitoBeneficiarioCliente = value; }

        // 10  Nosso Número
        private string myNossoNumero = "0000000";
        public string NossoNumero { get => myNossoNumero; set => myNossoNumero = value; }

        // 11  Número da Parcela
        private string myNumeroParcela = "000";
        public string NumeroParcela { get => myNumeroParcela; set => myNumeroParcela = value; }

        //12  Operação
        private string myOperacao = "1728589";
        public string Operacao { get => myOperacao; set => myOperacao = value; }

        //13 Composição Campo Livre Código de Barras
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        /// <summary>
        /// Output: agency + carteira + Operacao + NossoNumeroCalculado; Linha_Digitavel takes
        /// characters 0-4, 5-14 and 15-24 of it, so it needs at least 25 characters.
        /// </summary>
        public string ComposicaoCampoLivreCodigoBarra { get => myComposicaoCampoLivreCodigoBarra; set => myComposicaoCampoLivreCodigoBarra = value; }

        /// <summary>
        /// Output: NossoNumero with its Digito_Nosso_Numero digit appended, e.g. "0000000" becomes
        /// "00000007" with the default agency and carteira.
        /// </summary>
        private string myNossoNumeroCalculado = string.Empty;
        public string NossoNumeroCalculado { get => myNossoNumeroCalculado; set => myNossoNumeroCalculado = value; }

        private string myDigitoVerificadoCodigoBarras = string.Empty;
        public string DigitoVerificadoCodigoBarras { get => myDigitoVerificadoCodigoBarras; set => myDigitoVerificadoCodigoBarras = value; }

        /// <summary>
        /// Output: the factor as text; a Vencimento before 2000-07-03, or left at
        /// DateTime.MinValue, gives fewer than four digits or a minus sign, which shifts the
        /// barcode or makes Digito_Codigo_Barra throw.
        /// </summary>
        private string myFatorVencimento = string.Empty;
        public string FatorVencimento { get => myFatorVencimento; set => myFatorVencimento = value; }

        //14 Código de Barras
        private string myCodigoBarra = string.Empty;
        public string CodigoBarra { get => myCodigoBarra; set => myCodigoBarra = value; }

        public Boleto_Parametro() : base() { }
    }

    public class Boleto
    {
        Boleto_Parametro myParametro = new Boleto_Parametro();

        /// <summary>
        /// Stores the caller's object itself, not a copy, so the outputs written by Codigo_Barras
        /// are visible to the caller.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        // A)	Digito 03 - O digitador do nosso número é a agencia+carteira+nosso_número
        public string Codigo_Barras()
        {
            // 1) Calcular o NossoNumero para FeBran (Posicao 38 e 39 codigo de barras)
            string sCalculoNossoNumero = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + sCalculoNossoNumero;

            // 2) Montar Campo Livre do Codigo de Barras
            string cCampoLivreCodigoBarra = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;

            //3)  Cálculo Fator Vencimento
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            //4)  Codigo de Barras Mod 11. codigo de barras tem 44 posições
            string sCalculaCodigoBarra = Digito_Codigo_Barra(myParametro.Compensacao + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + cCampoLivreCodigoBarra);

            // 5) Codigo de Barras Final
            string cCodigoBarraFinal = myParametro.Compensacao + myParametro.Moeda + sCalculaCodigoBarra + myParametro.FatorVencimento + myParametro.ValorBoleto + cCampoLivreCodigoBarra;


            // Passando os resultados para o Objeto Parametros
            myParametro.DigitoVerificadoCodigoBarras = sCalculaCodigoBarra;
            myParametro.ComposicaoCampoLivreCodigoBarra = cCampoLivreCodigoBarra;
            myParametro.CodigoBarra = cCodigoBarraFinal;

            // Retorna o Codigo de Barras
            return cCodigoBarraFinal;
        }

        /// <summary>
        /// Joins, with no separators, three free-field blocks each followed by a Digito_Verificador
        /// digit, then barcode index 4 (the check digit), then indexes 5-18 (factor and value).
        /// Without a prior Codigo_Barras call the stored strings are empty and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string Linha_Digitavel()
        {

            string sLinhaDigitavel = "";

            //1) Primeiro Campo Livre - Cálculo Dígito 10
            string cPrimeiroCampoLivre = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));

            //2) Segundo Campo Livre - Cálculo Dígito 10
            string cSegundoCampoLivre = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));

            //3) Terceiro Campo Livre - Cálculo Dígito 10
            string cTerceiroCampoLivre = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));

            //4) Quarto Campo Livre - Não usa cálculo
            string cQuartoCampoLivre = myParametro.CodigoBarra.Substring(4, 1);

            //5) Quinto Campo Livre - Não usa Calculo
            string cQuintoCampoLivre = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            // Final da Linha Digitável
            sLinhaDigitavel = cPrimeiroCampoLivre + cSegundoCampoLivre + cTerceiroCampoLivre + cQuartoCampoLivre + cQuintoCampoLivre;

            return sLinhaDigitavel;
        }

        /// <summary>
        /// Mod-10 digit with weights 2,1,2,1... from the left; a product above 9 counts as the sum
        /// of its digits. Example: "073810000000" gives 0+7+6+8+2 = 23, 23 % 10 = 3, digit 10 - 3 =
        /// 7. Input longer than the 17 weights throws IndexOutOfRangeException.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {

            int iQtdDigitos = sNumero.Length;
            int[] aMultiplicadores = { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string cDigitos = sNumero;
            int iSubTotal = 0;
            int iSomatorio = 0;

            for (int m = 0; m < iQtdDigitos; m++)
            {
                iSubTotal = Convert.ToInt32(cDigitos[m].ToString()) * aMultiplicadores[m];
                if (iSubTotal > 9)
                {
                    int iAux = 0;
                    string cAux = iSubTotal.ToString();
                    for (int iT = 0; iT < cAux.Length; iT++)
                    {
                        iAux += Convert.ToInt32(cAux[iT].ToString());
                    }
                    iSomatorio += iAux;
                }
                else
                {
                    iSomatorio += iSubTotal;
                }
            }

            int iResto = 0;
            int iDigito = 0;

            iResto = iSomatorio % 10;
            iDigito = 10 - iResto;
            // A sum ending in 0 gives 10 here, which is turned into 0.
            if (iDigito > 9) iDigito = 0;

            return iDigito.ToString();


        }
        /// <summary>
        /// Mod-10 digit for the typed-line blocks. Example: "748907381" gives 14→5, 4, 16→7, 9, 0,
        /// 7, 6, 8, 2, which sum to 48; Multiplo10(48) = 50, so the digit is 2.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int iQtdDigitos = sNumero.Length;
            int[] aMultiplicadores;

            // Chosen so that both nine- and ten-digit inputs put weight 2 on the rightmost digit;
            // more than ten digits throws.
            if (iQtdDigitos == 9)
                aMultiplicadores = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                aMultiplicadores = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            string cDigitos = sNumero;
            int iSubTotal = 0;
            int iSomatorio = 0;

            for (int m = 0; m < iQtdDigitos; m++)
            {
                iSubTotal = Convert.ToInt32(cDigitos[m].ToString()) * aMultiplicadores[m];
                if (iSubTotal >= 10)
                {
                    iSomatorio += Convert.ToInt32(iSubTotal.ToString().Substring(0, 1)) + Convert.ToInt32(iSubTotal.ToString().Substring(1, 1));
                }
                else
                {
                    iSomatorio += iSubTotal;
                }
            }

            // The digit is the distance up to the next multiple of ten, so a sum already ending in
            // 0 yields 0.
            iSomatorio = Multiplo10(iSomatorio) - iSomatorio;

            return iSomatorio.ToString();
        }

        /// <summary>
        /// Mod-11 digit with weights 4,3,2,9,8,...,2 from the left, which puts weight 2 on the last
        /// position of a 43-digit input; longer input throws.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iQtdDigitos = sNumero.Length;
            int[] aMultiplicadores = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string cDigitos = sNumero;
            int iSubTotal = 0;
            int iSomatorio = 0;

            for (int m = 0; m < iQtdDigitos; m++)
            {
                iSubTotal = Convert.ToInt32(cDigitos[m].ToString()) * aMultiplicadores[m];
                iSomatorio += iSubTotal;
            }

            int iResto = 0;
            int iDigito = 0;

            iResto = iSomatorio % 11;
            iDigito = 11 - iResto;
            // Remainders 0, 1 and 10 would give 11, 10 and 1; all become 1, so the digit is never
            // 0. Example: sum 105, 105 % 11 = 6, digit 5.
            if (iResto <= 1 || iResto > 9) iDigito = 1;

            return iDigito.ToString();
        }

        /// <summary>
        /// The due-date factor is the number of days since 2000-07-03 plus 1000, restarting at 1000
        /// after 9999. That date gives
        /// 1000 and 2000-07-13 gives 1010. Only the date part of Data counts.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int Retorno = 0;

            DateTime DataUm;
            DataUm = new System.DateTime(2000, 7, 3);

            // Convert.ToInt32 rounds the day count; 2000-07-02 gives 999.
            Retorno = Convert.ToInt32((Data.Date - DataUm).TotalDays + (double)1000);
            // Keeps four digits: 10000 becomes 1000, 10001 becomes 1001.
            if (Retorno > 9999) Retorno = (Retorno - 10000) % 9000 + 1000;
            return Retorno;
        }
        /// <summary>
        /// Reverses fator_Data for factors that have not wrapped: 1010 gives 2000-07-13 and 0 gives
        /// DateTime.MinValue. A factor that restarted after 9999 maps back to a date near
        /// 2000-07-03.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime Retorno;

            DateTime DataUm;
            DataUm = new System.DateTime(2000, 7, 3);

            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                Retorno = DataUm.AddDays(fator - 1000);
            }
            return Retorno;
        }
        /// <summary>
        /// Rounds up to a multiple of ten and keeps exact multiples: 48 gives 50, 50 stays 50.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int iRetorno = 0;

            if (Numero % 10 == 0)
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
