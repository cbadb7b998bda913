using System;

namespace CALTARIX.Bancario.CNAB.CAIXA
{
    /// <summary>
    /// Input bag for Boleto; the defaults give a 10-digit zero amount, a 7-digit slip number and a
    /// 6-digit client code so that a default build has consistent lengths.
    /// </summary>
    public class Boleto_Parametro
    {
        #region " Membros de Dados "

        private string myCompensacao = "104";
        private string myMoeda = "9";
        private string myCarteira = "1";
        private System.DateTime myVencimento = System.DateTime.Now;
        private string myCodigoAgenciaCooperativa = "3207";
        /// <summary>
        /// Must already be the 10-digit amount in cents with no separator; it is concatenated
        /// straight into the barcode.
        /// </summary>
        private string myValorBoleto = "0000000000";
        private string myCodigoModalidade = "01";
        private string myCodigoBeneficiarioCliente = "000000";
        private string myNossoNumero = "0000000";
        private string myNumeroParcela = "000";
        private string myCodigoBeneficiarioClienteDigito = "";
        private string myCodigoBarra = "";
        #endregion

        #region " Propriedades "
        public string Compensacao
        {
            get { return myCompensacao; }
            set { myCompensacao = value; }
        }

        public string Moeda
        {
            get { return myMoeda; }
            set { myMoeda = value; }
        }

        public string Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        public System.DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        public string CodigoAgenciaCooperativa
        {
            get { return myCodigoAgenciaCooperativa; }
            set { myCodigoAgenciaCooperativa = value; }
        }

        public string ValorBoleto
        {
            get { return myValorBoleto; }
            set { myValorBoleto = value; }
        }

        public string CodigoModalidade
        {
            get { return myCodigoModalidade; }
            set { myCodigoModalidade = value; }
        }

        public string CodigoBeneficiarioCliente
        {
            get { return myCodigoBeneficiarioCliente; }
            set { myCodigoBeneficiarioCliente = value; }
        }

        public string NossoNumero
        {
            get { return myNossoNumero; }
            set { myNossoNumero = value; }
        }

        public string NumeroParcela
        {
            get { return myNumeroParcela; }
            set { myNumeroParcela = value; }
        }

        public string CodigoBeneficiarioClienteDigito
        {
            get { return myCodigoBeneficiarioClienteDigito; }
            set { myCodigoBeneficiarioClienteDigito = value; }
        }

        public string CodigoBarra
        {
            get { return myCodigoBarra; }
            set { myCodigoBarra = value; }
        }
        #endregion
    }
    /// <summary>
    /// Builds the barcode and the typed line from a Boleto_Parametro copy; NossoNumeroCalculado is
    /// filled only after Codigo_Barras or Linha_digitavel runs.
    /// </summary>
    public class Boleto
    {
        #region " Membros de Dados "
        private string myCompensacao = string.Empty;
        private string myMoeda = string.Empty;
        private string myCarteira = string.Empty;
        private System.DateTime myVencimento = System.DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = string.Empty;
        private string myValorBoleto = string.Empty;
        private string myCodigoModalidade = string.Empty;
        private string myCodigoBeneficiarioCliente = string.Empty;
        private string myNossoNumero = string.Empty;
        private string myNumeroParcela = string.Empty;
        private string myNossoNumeroCalculado = string.Empty;
        private string myCodigoBeneficiarioClienteDigito = string.Empty;
        private string myCodigoBarra = string.Empty;
        #endregion

        #region " Propriedades "
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
        }

        #endregion
        public Boleto(Boleto_Parametro objParametro)
        {
            myCompensacao = objParametro.Compensacao;
            myMoeda = objParametro.Moeda;
            myCarteira = objParametro.Carteira;
            myVencimento = objParametro.Vencimento;
            myCodigoAgenciaCooperativa = objParametro.CodigoAgenciaCooperativa;
            myValorBoleto = objParametro.ValorBoleto;
            myCodigoModalidade = objParametro.CodigoModalidade;
            myCodigoBeneficiarioCliente = objParametro.CodigoBeneficiarioCliente;
            myNossoNumero = objParametro.NossoNumero;
            myNumeroParcela = objParametro.NumeroParcela;
            myCodigoBeneficiarioClienteDigito = objParametro.CodigoBeneficiarioClienteDigito;
            myCodigoBarra = objParametro.CodigoBarra;
        }

        /// <summary>
        /// Gera o código de barras do boleto, baseado nas informações que a instanciaram
        /// </summary>
        /// <returns>Codigo de barras</returns>
        /// <remarks>
	    /// CARTEIRA DE 12 DÍGITOS
	    /// CONVÊNIO COM 6 DÍGITOS
	    /// Este sistema abrange os seguintes produtos dos bancos:
	    /// 
	    /// Código  Descrição
	    /// 05    FINANCIAMENTO
	    /// 12    CREDITO IMOBILIARIO
	    /// 17    BB CURTO PRAZO
	    /// 31    NOTA PROMISSORIA
	    /// 33    NOTA PROMISSORIA 2A. LINHA(JUROS)
	    /// 34    NOTA PROMISSORIA 2A. LINHA(PRINCIPAL)
	    /// 35    BB CREDITO ROTATIVO 1A. LINHA (PRINCIPAL)
	    /// 36    BB CREDITO ROTATIVO 1A. LINHA (JUROS)
	    /// 37    BB CREDITO ROTATIVO 1A. LINHA (CUSTAS)
	    /// 51    CREDITO DIRETO AO CONSUMIDOR
	    /// 
	    /// </remarks>
        public  string Codigo_Barras()
        {
            string myret = "";

            // Wallet and slip number are joined; the free field below takes slices up to index 16,
            // so this needs at least 17 characters or Substring throws.
            string myNossoNumero_Novo = myCarteira + myNossoNumero;
            string myDigitoNossoNumero = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            string myFatorData = fator_Data(myVencimento).ToString();

            //>>Pegar o codigo do cliente e o Digito
            if (myCodigoBeneficiarioCliente.Length < 7)
            {
                myCodigoBeneficiarioClienteDigito = Calcular_Modulo11(myCodigoBeneficiarioCliente);
            }
            else
            {
                myCodigoBeneficiarioClienteDigito = myCodigoBeneficiarioCliente.ToString().Substring(myCodigoBeneficiarioCliente.ToString().Length - 1, 1);
                myCodigoBeneficiarioCliente = myCodigoBeneficiarioCliente.Substring(0, myCodigoBeneficiarioCliente.ToString().Length - 1);
            }

            //>>CAMPO LIVRE
            string myCampoLivre = myNossoNumero_Novo.Substring(2, 3) + myCarteira.Substring(0, 1) + myNossoNumero_Novo.Substring(5, 3) + myCarteira.Substring(1, 1) + myNossoNumero_Novo.Substring(8, 9);
            // The free-field check digit covers client code, client digit and free field together;
            // that input must stay within the 24 weights or the indexer throws.
            string myCampoLivreDigito = Digito_Campo_Livre(myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + myCampoLivre);

            myCampoLivre = myCampoLivre + myCampoLivreDigito;

            //>>Codigo de barras sem o digito
            string Codigo_sem_Digito = myCompensacao + myMoeda + myFatorData + myValorBoleto +
                    myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + myCampoLivre;

            //>>Cria o Digito do codigo de barras
            string myCodigoBarrasDigito = Digito_Codigo_Barra(Codigo_sem_Digito);


            //FATOR(1 a 4) DR(5, INTEIRO) VALOR TÍTULO(10, INTEIRO)REVISÃO
            //AG CEDENTE Dv(3)  Dv(1)ZEROS(6)CEDENTE Dv(6)  

            myret =
                myCompensacao + myMoeda
                + myCodigoBarrasDigito + myFatorData + myValorBoleto +
                myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + myCampoLivre;

            myNossoNumeroCalculado = myNossoNumero + myDigitoNossoNumero;
            return myret;
        }

        /// <summary>
        /// Metodo que retorna o codigo de barras da linha digitavel, baseado no codigo de barras informado
        /// </summary>
        /// <returns>Linha digitavel</returns>
        /// <remarks>
        /// Construindo a Linha Digitável,a partir da tabela abaixo:
        ///   Posição do Campo Tamanho do Campo     Domínio      Conteúdo
        //    20 a 24             (5)              [ ]         Campo livre do código de barras
        //    coluna menos significativa.

        //    Primeira separação da Linha Digitável

	    //1º Campo                 (10)             [ ]         1, 2 e 3  (3)   Código de banco na CÂMARA de compensação.
	    //                                                          4  (1)   Código da moeda.
	    //                                                         20 a 24  (5)  Campo livre do código de barras.

	    //2º Campo                                    [ ]          25 a 34  (10)  Campo livre do código de barras.

	    //3º Campo                                    [ ]          35 a 44  (10)  Campo livre do código de barras.

	    //4º Campo                                    [ ]          5 a 5    (1)  Dígito verificador do código de barras.
	    //                  
	    //5º Campo                                    [ ]          6 a 19  (14)  Fator de Vencimento e valor do título.
	    //Ajustando a Linha Digitável, para facilitar a compreensão da estruturação do número a leitores.
        /// </remarks>
        /// 
        public string Linha_digitavel()
        {
            // Reads myCodigoBarra as set from the parameter, not the result of Codigo_Barras; it
            // must hold the full 44-digit barcode.
            string myret = "";
            // Field 1 is bank plus currency (positions 1-4) and barcode 20-24, then its check
            // digit; fields 2 and 3 take barcode 25-34 and 35-44.
            string linha1 = myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5) + Digito_Verificador(myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5));
            string linha2 = myCodigoBarra.Substring(24, 10) + Digito_Verificador(myCodigoBarra.Substring(24, 10));
            string linha3 = myCodigoBarra.Substring(34, 10) + Digito_Verificador(myCodigoBarra.Substring(34, 10));
            // Field 4 is the barcode's own check digit and field 5 is due-date factor plus amount,
            // both without a further digit.
            string linha4 = myCodigoBarra.Substring(4, 1);
            string linha5 = myCodigoBarra.Substring(5, 4) + myCodigoBarra.Substring(9, 10);

            //Pegando o o digito do nosso numero
            string myDigitoNossoNumero = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            myNossoNumeroCalculado = myNossoNumero + myDigitoNossoNumero;

            myret =
                linha1 +
                linha2 + 
                linha3 + 
                linha4 + 
                linha5;

            return myret;
        }

        /// <summary>
        /// Fincao que faz o calculo para achar o Digito do nosso numero
        /// </summary>
        /// <param name="sNumero">NossoNumero+Carteira</param>
        /// <returns>Digito do nosso numero</returns>
        /// Podem ser incluídos os dígitos com 8 e 9, se os mesmos forem resultado de
        /// calcularo módulo 11. Desde que, nos outros bancos, estes dígitos geralmenteque
        /// são utilizados são os dígitos iguais a 1 ou 0 quando o módulo 11dá como
        /// 10 ou 11.
        /// - Tamanho de 17 algarismos
        /// -Sendo que considera 15 algarismos mais o digito e caso seja maior que 9 
        /// em modulo 11 considera o digito 0
        /// -Sequencia de peso 2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2
        private string Digito_Nosso_Numero(string sNumero)
        {
            int myqtd = sNumero.Length;

            //-Peso
            int[] myPeso = new int[] { 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            //-Atribui o numero para fazer o for
            string oNumero = sNumero;
            int myDigito = 0;
            int mSomatoria = 0;


            //>>EFETUA A SOMATÓRIA
            for (int i = 0; i < myqtd; i++)
            {
                //-Multiplica o numero pelo respectivo peso
                myDigito = (Convert.ToInt32(oNumero[i].ToString()) * myPeso[i]);
                mSomatoria = mSomatoria + myDigito;
            }

            int myResto = 0;
            int myDigitoVerificador = 0;

            //-Dividi a somatoria por 11
            myResto = mSomatoria % 11;

            //-Subtrai o resto por 11 para descobrir o digito
            myDigitoVerificador = (11 - myResto);
            //-Caso o digito Verificador seja maior que 9 concifere o digito 0
            if (myDigitoVerificador > 9)
                myDigitoVerificador = 0;

            //-Retorna o digito
            return myDigitoVerificador.ToString();
        }

        /// <summary>
        /// Faz o calculo para achar os Digitos das 3 sequencias
        /// </summary>
        /// <param name="sNumero">Sequencia 1 ou Sequencia 2 ou Sequencia 3</param>
        /// <returns>Digito da respectiva sequencia</returns>
        /// <remarks>
        /// p/validação dos campos que compõem uma linha digitável (sequências).
        /// Decompondo a linha digitável em módulos que possuem 10 dígitos, podemos
        /// concluir que:
        /// CAMPO 1
        /// AAABC.CCCCD ............ (número da agência, código do cliente na empresa
        /// e o primeiro número do nossonúmero)
        /// 
        /// CAMPO 2
        /// DDDDD.DDDDDE ........... (6 últimos algarismos do nosso número e código da carteira)
        /// 
        /// CAMPO 3
        /// FFFFF.FFFFFG ............ (Zeros e os 7 últimos algarismos do código do cliente)
        /// 
        /// Calculando os dígitos verificadores (D1, D2 e D3):
        /// 
        /// -----------> Digito 1:
        /// Sequencia de peso - composta por numeros 2,1
        /// 
        /// -----------> Digito 2 e 3:
        /// Sequencia de peso - composta por numeros 2,1,2,1,2,1,2,1,2,1
        /// 
        /// </remarks>
        private string Digito_Verificador(string sNumero)
        {
            int qtd = sNumero.Length;
            int[] myPeso;

            //-Inseri o peso na sequencia informada
            if (qtd == 9)
                myPeso = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                myPeso = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };


            //-Atribui o numero a variavel
            string oNumero = sNumero;
            int myDigito = 0;
            int mSomatoria = 0;

            //-Efetua a somatoria calculando o produto da posição do algarismo pelo peso
            for (int i = 0; i < qtd; i++)
            {
                myDigito = (Convert.ToInt32(oNumero[i].ToString()) * myPeso[i]);
                if (myDigito >= 10)
                {
                    mSomatoria = mSomatoria + (
                          Convert.ToInt32(myDigito.ToString().Substring(0, 1)) +
                          Convert.ToInt32(myDigito.ToString().Substring(1, 1)));
                }
                else
                {
                    mSomatoria = mSomatoria + myDigito;
                }
            }

            //-Descobri o digito
            mSomatoria = (Multiplo10(mSomatoria) - mSomatoria);

            //-Retorna o digito
            return mSomatoria.ToString();
        }

        /// <summary>
        /// Faz o calculo para o numero do design do Codigo de Barras
        /// </summary>
        /// <returns>Num 1 a 9</returns>
        /// <remarks>
        /// Sequencia de peso "plic", de 2 a 9 com base no algarismo de 
        /// controle,sendo composto pelas posições de 43 a 1)
        /// Se o resto for igual a 0 ou 1 a subtração em 11 é maior que 9
        /// Então como base na regra prevalece o Codigo do Banco = 1
        /// Caso contrario a subtração será o numero do low de controle
        /// </remarks>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int qtd = sNumero.Length;

            //-Insere as posições de 43 a 1 do codigo de barras
            int[] myPeso =
                {4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2
                };

            //-Atribui o numero a variavel
            string oNumero = sNumero;
            int myDigito = 0;
            int mSomatoria = 0;

            //-Efetua a somatoria calculando o produto da posição do algarismo pelo peso
            for (int i = 0; i < qtd; i++)
            {
                myDigito = (Convert.ToInt32(oNumero[i].ToString()) * myPeso[i]);
                mSomatoria = mSomatoria + myDigito;
            }

            //-Descobri o digito
            int MyResto = 0;
            int Digito = 0;

            //-Divide a soma em 11
            MyResto = mSomatoria % 11;
            //-Caso a divisão seja feita em 11 com resto 1 ou 0
            Digito = (11 - MyResto);
            //-Substitua o numero 1 caso o resto esteja entre 1 ou 0
            if (MyResto <= 1 | MyResto > 9) Digito = 1;
            //-Retorna o digito
            return Digito.ToString();
        }

        /// <summary>
        /// Faz o calculo do digito verificador para o campo livre
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int qtd = sNumero.Length;

            //Insere o peso na sequencia
            int[] myPeso =
                { 9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2,9,8,7,6,5,4,3,2
                };


            //-Atribui o numero a variavel
            string oNumero = sNumero;
            int myDigito = 0;
            int mSomatoria = 0;

            //-Efetua a somatoria calculando o produto da posição do algarismo pelo peso
            for (int i = 0; i < qtd; i++)
            {
                myDigito = (Convert.ToInt32(oNumero[i].ToString()) * myPeso[i]);
                mSomatoria = mSomatoria + myDigito;
            }

            int MyResto = 0;
            int Digito = 0;

            //-Divide o digito verificador em 11
            MyResto = mSomatoria % 11;
            //-Pega o resto e subtrai 11 no 11 para descobrir o digito
            Digito = (11 - MyResto);
            if (Digito > 9) Digito = 0;
            return Digito.ToString();
        }

        /// <summary>
        /// Insere a data efetuando o calculo
        /// </summary>
        /// <param name="Data">Data de vencimento</param>
        private int fator_Data(DateTime Data)
        {
            int myret = 0;
            DateTime Data_Base = new System.DateTime(1997, 10, 07);
            DateTime Data_Sinistro = new System.DateTime(2025, 02, 22);
            int myDias = (int)(Data - Data_Base).TotalDays;
            myret = myDias;

            if (Data >= Data_Sinistro)
            {
                myret = myDias = (int)(Data - Data_Sinistro).TotalDays + 1000;
            }
            return myret;
        }
        
        /// <summary>
        /// Retorna a Data Referente ao Fator da sequencia
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime Data_Base = new System.DateTime(2000, 07, 03);

            if (fator == 0)
            {
                return DateTime.MinValue;
            }

            return Data_Base.AddDays(fator - 1000);
        }
        
        /// <summary>
        /// Calcula o numero multiplo de 10 mais proximo a ser subtraido
        /// </summary>
        /// <remarks>Possue o objetivo de achar o numero para dar o resultado 
        /// que dê o primeiro part do resto da equação ou seja no codigo de barras
        /// dê o numero 4 e retorne o digito da sequencia 
        /// </remarks>
        private int Multiplo10(int Numero)
        {
            int myret = 0;

            if ((Numero % 10) == 0)
            {
                myret = Numero;
                return myret;
            }
            myret = Numero - (Numero % 10) + 10;

            return myret;
        }

        /// <summary>
        /// Faz o Calculo Modulo 11
        /// </summary>
        private string Calcular_Modulo11(string sNumero)
        {
            //Pesos
            int[] pesos = new int[] { 2, 3, 4, 5, 6, 7 };
            int Acumulo = 0;
            int PesoIndex = 0;

            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                int num = sNumero[i] - '0'; //Ex: '6' - 48 = 6
                Acumulo += num * pesos[PesoIndex];
                PesoIndex = (PesoIndex + 1) % pesos.Length;
            }

            int Resto = Acumulo % 11;
            int digito = 11 - Resto;
            return digito > 9 ? "0" : digito.ToString();
        }
    }
}
