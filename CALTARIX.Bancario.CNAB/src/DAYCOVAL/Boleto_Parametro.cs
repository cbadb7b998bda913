/*
 * Builds the typed barcode and the digitable line of a bank slip from one parameter object.
 * Boleto_Parametro holds input fields with default values and five output fields. Boleto keeps a
 * reference to one such instance, and Codigo_Barras computes the NossoNumero check digit, the free
 * field, the due-date factor and the general check digit, writing each result back into that
 * shared instance. Linha_Digitavel only reads those written fields, so Codigo_Barras must run
 * first on the same object. All arithmetic reads the strings one character at a time as decimal
 * digits.
 */
using System;




namespace CALTARIX.Bancario.CNAB.DAYCOVAL
{
    /// <summary>
    /// Every value here is concatenated as text, and nothing in this file pads or validates it, so
    /// each field must already have the width and digits the layout needs.
    /// </summary>
    public class Boleto_Parametro
    {
        
        private string myCompensacao = "748";
        public string Compensacao
        {
            get
            {
                return myCompensacao;
            }
            set
            {
                myCompensacao = value;
            }
        }

        private string myMoeda = "9";
        public string Moeda
        {
            get
            {
                return myMoeda;
            }
            set
            {
                myMoeda = value;
            }
        }



        private string myCarteira = "1";
        public string Carteira
        {
            get
            {
                return myCarteira;
            }
            set
            {
                myCarteira = value;
            }
        }


        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento
        {
            get
            {
                return myVencimento;
            }
            set
            {
                myVencimento = value;
            }
        }

        private DateTime myEmissao = DateTime.MinValue;
        public DateTime Emissao
        {
            get
            {
                return myEmissao;
            }
            set
            {
                myEmissao = value;
            }
        }


        private string myCodigoAgenciaCooperativa = "0738";
        public string CodigoAgenciaCooperativa
        {
            get
            {
                return myCodigoAgenciaCooperativa;
            }
            set
            {
                myCodigoAgenciaCooperativa = value;
            }
        }



        /// <summary>
        /// Amount as a fixed string of digits with no separator; Linha_Digitavel copies exactly 10
        /// characters for it from the barcode, so it must stay 10 characters long.
        /// </summary>
        private string myValorBoleto = "0000100050";
        public string ValorBoleto
        {
            get
            {
                return myValorBoleto;
            }
            set
            {
                myValorBoleto = value;
            }
        }


        private string myCodigoModalidade = "01";
        public string CodigoModalidade
        {
            get
            {
                return myCodigoModalidade;
            }
            set
            {
                myCodigoModalidade = value;
            }
        }


        private string myCodigoBeneficiarioCliente = "0269964";
        public string CodigoBeneficiarioCliente
        {
            get
            {
                return myCodigoBeneficiarioCliente;
            }
            set
            {
                myCodigoBeneficiarioCliente = value;
            }
        }



        private string myDigitoBeneficiarioCliente = "4";
        public string DigitoBeneficiarioCliente
        {
            get
            {
                return myDigitoBeneficiarioCliente;
            }
            set
            {
                myDigitoBeneficiarioCliente = value;
            }
        }


        /// <summary>
        /// Joined after CodigoAgenciaCooperativa and Carteira to compute its check digit; the
        /// weight table used there allows at most 17 characters for that joined text.
        /// </summary>
        private string myNossoNumero = "0000000";
        public string NossoNumero
        {
            get
            {
                return myNossoNumero;
            }
            set
            {
                myNossoNumero = value;
            }
        }

        private string myNumeroParcela = "000";
        public string NumeroParcela
        {
            get
            {
                return myNumeroParcela;
            }
            set
            {
                myNumeroParcela = value;
            }
        }



        private string myOperacao = "1728589";
        public string Operacao
        {
            get
            {
                return myOperacao;
            }
            set
            {
                myOperacao = value;
            }
        }

        /// <summary>
        /// This field and the four below it are outputs: they stay empty until Boleto.Codigo_Barras
        /// fills them, and Linha_Digitavel reads this one and CodigoBarra.
        /// </summary>
        private string myComposicaoCampoLivreCodigoBarra = string.Empty;
        public string ComposicaoCampoLivreCodigoBarra
        {
            get
            {
                return myComposicaoCampoLivreCodigoBarra;
            }
            set
            {
                myComposicaoCampoLivreCodigoBarra = value;
            }
        }
        
        private string myNossoNumeroCalculado = string.Empty;
        public string NossoNumeroCalculado
        {
            get
            {
                return myNossoNumeroCalculado;
            }
            set
            {
                myNossoNumeroCalculado = value;
            }
        }

        private string myDigitoVerificadoCodigoBarras = string.Empty;
        public string DigitoVerificadoCodigoBarras
        {
            get
            {
                return myDigitoVerificadoCodigoBarras;
            }
            set
            {
                myDigitoVerificadoCodigoBarras = value;
            }
        }

        /// <summary>
        /// Holds the factor's plain decimal text with no zero padding.
        /// </summary>
        private string myFatorVencimento = string.Empty;
        public string FatorVencimento
        {
            get
            {
                return myFatorVencimento;
            }
            set
            {
                myFatorVencimento = value;
            }
        }

        private string myCodigoBarra = string.Empty;
        public string CodigoBarra
        {
            get
            {
                return myCodigoBarra;
            }
            set
            {
                myCodigoBarra = value;
            }
        }



    }



    public class Boleto
    {

        /// <summary>
        /// The constructor replaces this initial instance, so the object in use is the caller's; a
        /// null argument makes later calls throw NullReferenceException.
        /// </summary>
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        /// <summary>
        /// Keeps the caller's reference rather than a copy, so the output fields written by
        /// Codigo_Barras appear on the caller's object.
        /// </summary>
        public Boleto ( Boleto_Parametro objParametro )
        {
            myParametro = objParametro;
        }

        /// <summary>
        /// Step order matters: the NossoNumero digit must exist before the free field is built, and
        /// the factor before the general check digit. Each run recomputes from the inputs, so
        /// calling it again gives the same result rather than appending. The check digit sits right
        /// after Compensacao and Moeda.
        /// </summary>
        public string Codigo_Barras()
        {
            // calculo de digito de nosso numero 
            string winsSequencia = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);

            // seta nosso numero caculado
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + winsSequencia;

            // composicao campo livre codigo barra
            string vsCampoLivre = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;
           
            // calcula fator data vencimento
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            // calculo de digito de codigo de barras
            string vsDigCodBarra = Digito_Codigo_Barra(myParametro.Compensacao + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + vsCampoLivre);

            // monta codigo de barras
            string vsCodBarra = myParametro.Compensacao + myParametro.Moeda +
                                 vsDigCodBarra + myParametro.FatorVencimento +
                                 myParametro.ValorBoleto + vsCampoLivre;

            // seta digitoverificadoCodigoBarras
            myParametro.DigitoVerificadoCodigoBarras = vsDigCodBarra;

            // seta campo livre codigo barra
            myParametro.ComposicaoCampoLivreCodigoBarra = vsCampoLivre;

            // seta codigo de barra
            myParametro.CodigoBarra = vsCodBarra;

            return vsCodBarra;
        }

        /// <summary>
        /// Codigo_Barras must run first; with empty or short output fields Substring throws
        /// ArgumentOutOfRangeException. The free field needs at least 25 characters and the barcode
        /// at least 19. The five parts are joined with no spaces or dots.
        /// </summary>
        public string Linha_Digitavel()
        {
            string sRetorno = "";


            // Part 1 is Compensacao, Moeda and the first 5 free-field characters; with the default
            // 3- and 1-character codes that makes 9 digits, which selects the 2,1,2 weights in
            // Digito_Verificador.
            string vsCp1 = myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            // Parts 2 and 3 each take 10 free-field characters, indexes 5 to 14 and 15 to 24,
            // which selects the 1,2,1 weights.
            string vsCp2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            string vsCp3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
            // Index 4 of the barcode is the general check digit placed there by Codigo_Barras.
            string vsCp4 = myParametro.CodigoBarra.Substring(4, 1);
            // Indexes 5 to 8 hold the factor and 9 to 18 the amount, which assumes a 4-digit
            // factor and a 10-digit ValorBoleto.
            string vsCp5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

            sRetorno = vsCp1 + vsCp2 + vsCp3 + vsCp4 + vsCp5;

            return sRetorno;
        }


        /// <summary>
        /// Weights alternate 2,1 from the leftmost digit; a product above 9 adds the sum of its
        /// digits, and the result is 10 minus the total mod 10, with 10 turned into 0. Example
        /// "12": 2+2=4, digit 6; "123": 2+2+6=10, digit 0. More than 17 characters runs past the
        /// weights and throws; a non-digit makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private string Digito_Nosso_Numero ( string sNumero )
        {

            int iTam = sNumero.Length;
            int[] aFator = new int[] { 2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2 };
            string vsNumero = sNumero;
            int winsSoma = 0;
            int winsSoma2 = 0;
            int iMult;
            int iDigito;

            for ( int i2 = 0 ; i2 < iTam ; i2++ )
            {
                winsSoma = System.Convert.ToInt32(vsNumero[i2].ToString()) * aFator[i2];
                // Products reach at most 18, so 8×2=16 adds 1+6=7.
                if ( winsSoma > 9 )
                {
                    int iSoma = 0;
                    string sAux = winsSoma.ToString();
                    for ( int a = 0 ; a < sAux.Length ; a++ )
                    {
                        iSoma = iSoma + System.Convert.ToInt32(sAux[a].ToString());
                    }

                    winsSoma2 = winsSoma2 + iSoma;
                }
                else
                {
                    winsSoma2 = winsSoma2 + winsSoma;
                }
            }





            iMult = 0;
            iDigito = 0;

            iMult = winsSoma2 % 10;
            iDigito = 10 - iMult;
            if ( iDigito > 9 ) iDigito = 0;

            return iDigito.ToString();
        }



        /// <summary>
        /// Same doubling rule as Digito_Nosso_Numero, but the first weight depends on length: 9
        /// characters start at 2, any other length starts at 1 and may have at most 10 characters.
        /// The digit is the gap to the next multiple of 10: a total of 23 gives 30−23=7, a total of
        /// 30 gives 0.
        /// </summary>
        private string Digito_Verificador ( string sNumero)
        {
            int iTam = sNumero.Length;

            int[] aFator;
            if ( iTam == 9 )
                aFator = new int[] { 2,1,2,1,2,1,2,1,2 };
            else
                aFator = new int[] { 1,2,1,2,1,2,1,2,1,2 };

            int winsSoma2 = 0, winsSoma = 0;

            string vsNumero = sNumero;


           
            for ( int i2 = 0 ; i2 < iTam ; i2++ )
            {
                winsSoma = System.Convert.ToInt32(vsNumero[i2].ToString()) * aFator[i2];
                if ( winsSoma < 10)
                {
                    winsSoma2 = winsSoma2+ winsSoma;
                }
                else
                {
                    // A product here is at most 18, so its first and second characters are its two
                    // digits.
                    winsSoma2 = winsSoma2+ System.Convert.ToInt32(winsSoma.ToString().Substring(0, 1)) + System.Convert.ToInt32(winsSoma.ToString().Substring(1, 1));
                }

            }
            winsSoma2 = Multiplo10(winsSoma2) - winsSoma2;

            return winsSoma2.ToString();

        }

        /// <summary>
        /// Modulo 11 over the 43 barcode digits without the check digit; the weights 4,3,2,9 down
        /// to 2 read from the left are 2 to 9 repeating from the right end. Remainder 5 gives
        /// 11−5=6. Remainders 0, 1 and 10 all end as 1, so the result is one digit from 1 to 9.
        /// More than 43 characters throws.
        /// </summary>
        private string Digito_Codigo_Barra (string sNumero )
        {

            int iTam = sNumero.Length;

            int[] aFator = new int[] { 4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2 };
            int  winsSoma2 = 0;
            int winsSoma = 0;
            int iMult;
            int iDigito;
            string vsNumero = sNumero;


            for ( int i2 = 0 ; i2 < iTam ; i2++ )
            {

               winsSoma = System.Convert.ToInt32 ( vsNumero [ i2 ] . ToString ( ) ) * aFator [i2 ];
               winsSoma2 = winsSoma2 + winsSoma;
    
            }

            



            iMult = 0;
            iDigito = 0;

            iMult = winsSoma2 % 11;
            iDigito = 11 - iMult;
            if ( iMult <= 1 || iMult > 9 ) iDigito = 1;

            return iDigito.ToString();



        }




        /// <summary>
        /// Day count from the first fixed date; on or after the second fixed date, that date gives
        /// 1000 and ten days later 1010. Earlier dates return the plain count, and the default
        /// DateTime.MinValue gives a negative number. The cast to int drops any fraction from a
        /// time of day.
        /// </summary>
        private int fator_Data ( DateTime Data)
        {

            int fator = 0;

            DateTime DataBoleto;
            DateTime DataReferencia;

            DataReferencia = new DateTime(1997, 10, 7);
            DataBoleto = new DateTime(2025, 2, 22);


             
            int diferenca = (int)(Data - DataReferencia).TotalDays;

            fator = diferenca; // fator atual do boleto

            // nova data a partir de 22/02/2025, sendo assim fator inicia em 1000  
            if ( Data >= DataBoleto )
            {
                fator = diferenca = (int)(Data - DataBoleto).TotalDays + 1000;
            }

            return fator;

        }


        /// <summary>
        /// A factor of 0 returns DateTime.MinValue; otherwise the fixed base date moves by factor −
        /// 1000 days, so 1000 gives the base date itself and 1005 the day five days later.
        /// </summary>
        private DateTime Data_Fator ( int fator)
        {

            DateTime novaData = new DateTime ( 2000, 7, 3 );
            if ( fator == 0 )
            {
                return DateTime.MinValue;
            }
            else
            {
                return novaData.AddDays ( fator - 1000 );

            }


        }


        /// <summary>
        /// Rounds up to a multiple of 10: 23 becomes 23−3+10=30, while 30 is returned unchanged.
        /// </summary>
        private int Multiplo10 ( int Numero )
        {

            if ( Numero % 10 == 0 )
            {
               return Numero; // retona o mesmo valor
            }
            else
            {
                return Numero - Numero % 10 + 10;  // retorno o ret, para o proximo que é multiplo de 10
            }


        }

    }
}
