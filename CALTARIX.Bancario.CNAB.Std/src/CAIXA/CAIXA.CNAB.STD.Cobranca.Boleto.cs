/*
 * Builds the 44-digit barcode and the 47-digit typeable line of a bank slip from values copied out
 * of a Boleto_Parametro when the object is built. Codigo_Barras joins the compensation code,
 * currency, due-date factor, value, beneficiary code with its digit and a free field, then puts a
 * weighted modulo-11 digit at the fifth position. Linha_digitavel does not rebuild that barcode;
 * it cuts the one supplied in CodigoBarra into five groups and adds a modulo-10 digit to the first
 * three. Both methods also fill NossoNumeroCalculado, so read it only after calling one of them.
 * The routines with fixed weight tables throw on an input longer than their table or on a
 * non-digit character.
 */
using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    public class Boleto
    {
        /// <summary>
        /// Empty until Codigo_Barras or Linha_digitavel has run on this instance; after that it
        /// holds the nosso número followed by the one digit from Digito_Nosso_Numero.
        /// </summary>
        public string NossoNumeroCalculado
        {
            get { return myNossoNumeroCalculado; }
        }
        private string myCompensacao = string.Empty;
        private string myMoeda = string.Empty;
        private string myCarteira = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private string myCodigoAgenciaCooperativa = string.Empty;
        private string myValorBoleto = string.Empty;
        private string myCodigoModalidade = string.Empty;
        private string myCodigoBeneficiarioCliente = string.Empty;
        private string myNossoNumero = string.Empty;
        private string myNumeroParcela = string.Empty;
        private string myNossoNumeroCalculado = string.Empty;
        private string myCodigoBeneficiarioClienteDigito = string.Empty;
        private string myCodigoBarra = string.Empty;

        //Construtor
        public Boleto(Boleto_Parametro objParametro)
        {
            // Values are copied once here; Codigo_Barras later changes the beneficiary code and
            // digit held by this instance, never the Boleto_Parametro passed in.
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

        public string Codigo_Barras()
        {
            string _Codigo_Barras = "";
            //C SEEB 20.089-5B
            string O_Sem_DV = myCarteira + myNossoNumero;
            // Digit over the 17 characters of carteira plus nosso número, one per weight in
            // Digito_Nosso_Numero's table; it feeds only NossoNumeroCalculado, not the barcode.
            string N_Sem_DV = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            // Due-date factor as plain decimal text; it fills four positions only for dates inside
            // the factor window, e.g. 2025-02-22 gives "1000".
            string F_Sem_DV = fator_Data(myVencimento).ToString();
            string P_Sem_DV, Q_Sem_DV, Dd, Final;

            // With fewer than seven characters the digit is computed by Calcular_Modulo11; with
            // seven or more the last character is taken as the digit and the rest as the code.
            if (myCodigoBeneficiarioCliente.Length < 7)
            {
                myCodigoBeneficiarioClienteDigito = Calcular_Modulo11(myCodigoBeneficiarioCliente);
            }
            else
            {
                // This shortens the stored code, so another Codigo_Barras call on the same
                // instance goes through the computed branch with the shortened code.
                string junto = myCodigoBeneficiarioCliente;
                myCodigoBeneficiarioCliente = junto.Substring(0, junto.Length - 1);
                myCodigoBeneficiarioClienteDigito = junto.Substring(junto.Length - 1, 1);
            }

            // Free-field body of 17 digits: with carteira "AB" and nosso número n0..n14 it reads
            // n0n1n2 A n3n4n5 B n6..n14; Substring(8, 9) needs all 17 characters or it throws.
            P_Sem_DV = O_Sem_DV.Substring(2, 3) + myCarteira.Substring(0, 1) + O_Sem_DV.Substring(5, 3) + myCarteira.Substring(1, 1) + O_Sem_DV.Substring(8, 9);
            // Modulo-11 digit over the beneficiary code, its digit and the free-field body, 24
            // digits for a six-digit code, matching the 24 weights of Digito_Campo_Livre.
            Q_Sem_DV = Digito_Campo_Livre(myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + P_Sem_DV);
            P_Sem_DV += Q_Sem_DV;
            // Barcode without its general digit: 3 + 1 + 4 + 10 + 6 + 1 + 18 = 43 digits, one for
            // each weight in Digito_Codigo_Barra.
            Dd = myCompensacao + myMoeda + F_Sem_DV + myValorBoleto + myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + P_Sem_DV;
            Final = Digito_Codigo_Barra(Dd);
            // Same sequence with the general digit inserted at index 4, giving 44 characters.
            _Codigo_Barras = myCompensacao + myMoeda + Final + F_Sem_DV + myValorBoleto + myCodigoBeneficiarioCliente + myCodigoBeneficiarioClienteDigito + P_Sem_DV;

            myNossoNumeroCalculado = myNossoNumero + N_Sem_DV;

            return _Codigo_Barras;

        }

        /// <summary>
        /// Reads only CodigoBarra and the nosso número fields; CodigoBarra must hold a 44-character
        /// barcode, such as one from an earlier Codigo_Barras, or the Substring calls throw.
        /// </summary>
        public string Linha_digitavel()
        {
            string _Linha_digitavel = "";
            // Field 1 is the first four barcode characters plus positions 19-23, nine digits, so
            // Digito_Verificador uses its nine-weight table; with the digit it has 10 characters.
            string P1 = myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5) + Digito_Verificador(myCodigoBarra.Substring(0, 4) + myCodigoBarra.Substring(19, 5));
            // Fields 2 and 3 take positions 24-33 and 34-43, ten digits each plus a digit, 11
            // characters each.
            string P2 = myCodigoBarra.Substring(24, 10) + Digito_Verificador(myCodigoBarra.Substring(24, 10));
            string P3 = myCodigoBarra.Substring(34, 10) + Digito_Verificador(myCodigoBarra.Substring(34, 10));
            // Field 4 repeats the general digit from index 4; field 5 is the factor (5-8) and
            // value (9-18), 14 characters, so the total is 10 + 11 + 11 + 1 + 14 = 47.
            string P4 = myCodigoBarra.Substring(4, 1);
            string P5 = myCodigoBarra.Substring(5, 4) + myCodigoBarra.Substring(9, 10);

            // Recomputed here so NossoNumeroCalculado is also set when only the typeable line is
            // built.
            string Msg = Digito_Nosso_Numero(myCarteira + myNossoNumero);
            myNossoNumeroCalculado = myNossoNumero + Msg;

            _Linha_digitavel = P1 + P2 + P3 + P4 + P5;
            return _Linha_digitavel;
        }
        #region rotinas_arrumar
        //2007-11-26 15:08:03
        //Nosso número com dígito
        /// <summary>
        /// DV NN CEF-Referente ao Nosso Número
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            // Weights apply left to right over at most 17 characters; a longer input runs past the
            // array.
            int Tamanho = sNumero.Length;
            int[] Sequencia = { 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sCaracter = sNumero;
            int Coluna = 0;
            int Soma = 0;

            for (int i = 0; i < Tamanho; i++)
            {
                Coluna = (Convert.ToInt32(sCaracter[i].ToString()) * Sequencia[i]);
                Soma += Coluna;
            }
            int mod = 0;
            int dif = 0;
            mod = Soma % 11;
            dif = 11 - mod;

            // Remainders 0 and 1 give 11 and 10, both mapped to 0; e.g. Soma 101 leaves remainder
            // 2 and gives 9.
            if (dif > 9) dif = 0;
            return dif.ToString();
        }

        //2007-11-26 15:08:17
        //DV em relação a Linha Digitável
        /// <summary>
        /// Dígito Verificador - Este valor é calculado sobre os campos do
        /// próprio código de barras, não sendo a ele concatenado.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            // Both tables end with weight 2, so the rightmost digit always gets 2 and the weights
            // alternate leftward.
            int Tamanho = sNumero.Length;
            int[] Sequencia;
            if (Tamanho == 9)
            {
                int[] Sequencia1 = { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
                Sequencia = Sequencia1;
            }
            else
            {
                int[] Sequencia1 = { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
                Sequencia = Sequencia1;
            }
            string sCaracter = sNumero;
            int Coluna = 0;
            int Soma = 0;

            for (int i = 0; i < Tamanho; i++)
            {
                Coluna = (Convert.ToInt32(sCaracter[i].ToString()) * Sequencia[i]);
                if (Coluna < 10)
                {
                    Soma += Coluna;
                }
                else
                {
                    // Two-digit products (at most 9 × 2 = 18) add their digits, e.g. 16 adds 1 + 6
                    // = 7.
                    Soma += (Convert.ToInt32(Coluna.ToString().Substring(0, 1)) + Convert.ToInt32(Coluna.ToString().Substring(1, 1)));
                }
            }
            // Distance to the next multiple of ten, 0 to 9: Soma 23 gives 30 - 23 = 7, and Soma 30
            // gives 0.
            Soma = Multiplo10(Soma) - Soma;
            return Soma.ToString();
        }

        //2009-11-27 11:32:51
        /// <summary>
        /// DV dígito verificador do código de barras C SEEB 20.089-5B
        /// página 109 do documento de criação de Cobrança Bancária - Febraban
        /// O código de barras será submetido à rotina Módulo 11 – （para determinação 
        /// do dígito verificador que será colocado na quinta posição do mesmo.
        /// Peso – Enquadrar o número na vertical da direita para a esquerda e atribuir peso 
        /// 1,2,3,4, 9 de forma sucessiva em relação a cada algarismo.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            // Read from the right, the 43 weights are 2, 3, ... 9 repeating, so position 0 of the
            // 43-digit input gets 4.
            int Tamanho = sNumero.Length;
            //4 3 2 9 8 7 6 5 4 3 2 9 8 7 6 5 4 3 2 9 8 7 6 5 4 3 2 9 8 7 6 5 4 3 2 9 8 7 6 5 4 3 2
            string sCaracter = sNumero;
            int[] Sequencia = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int Coluna = 0;
            int Soma = 0;

            for (int i = 0; i < Tamanho; i++)
            {
                Coluna = (Convert.ToInt32(sCaracter[i].ToString()) * Sequencia[i]);
                Soma += Coluna;

            }
            int mod = 0;
            int dif = 0;
            mod = Soma % 11;
            dif = 11 - mod;
            // Remainders 0, 1 and 10 all give 1, so the digit always lies between 1 and 9; e.g.
            // Soma 200 leaves remainder 2 and gives 9.
            if ((mod <= 1) || (mod > 9)) dif = 1;

            return dif.ToString();
        }

        //2007-11-26 15:08:00
        //DV em relação ao campo Livre
        private string Digito_Campo_Livre(string sNumero)
        {
            // 24 weights, matching a six-digit beneficiary code, its digit and the 17-digit
            // free-field body.
            int Tamanho = sNumero.Length;
            int[] Sequencia = { 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sCaracter = sNumero;
            int Coluna = 0;
            int Soma = 0;

            for (int i = 0; i < Tamanho; i++)
            {
                Coluna = (Convert.ToInt32(sCaracter[i].ToString()) * Sequencia[i]);
                Soma += Coluna;
            }
            int mod = 0;
            int dif = 0;
            mod = Soma % 11;
            dif = 11 - mod;
            // Remainders 0 and 1 give 11 and 10, both mapped to 0.
            if (dif > 9) dif = 0;
            return dif.ToString();
        }

        //2007-11-26 15:08:47
        /// <summary>
        /// Fator de vencimento: dias desde 07/10/1997; a partir de 22/02/2025
        /// a contagem recomeça em 1000.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            // Days since the base date, restarting at 1000 from the second date onward: 2025-02-21
            // gives 9999 and 2025-02-22 gives 1000.
            int Resultado = 0;
            DateTime DataBase = new DateTime(1997, 10, 7);
            DateTime DataSubstr = new DateTime(2025, 2, 22);

            // The cast truncates, so a time of day on Data does not change the count for dates
            // after the base date.
            int Dias = (int)(Data - DataBase).TotalDays;
            Resultado = Dias;
            if (Data >= DataSubstr)
            {
                Resultado = Dias = ((int)(Data - DataSubstr).TotalDays) + 1000;
            }

            return Resultado;
        }

        //2007-11-26 15:08:57
        private DateTime Data_Fator(int fator)
        {
            // Counts from 2000-07-03, which is factor 1000 in the count from 1997-10-07, so this
            // inverts factors of that first cycle; 0 returns DateTime.MinValue.
            DateTime DataBase = new DateTime(2000, 7, 3);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return DataBase.AddDays(fator - 1000);
            }
        }
        /// <summary>
        /// Multiplo de 10
        /// </summary>
        private int Multiplo10(int Numero)
        {
            // Rounds up to the next multiple of ten and leaves exact multiples alone: 23 gives 30,
            // and 30 stays 30.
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

        //2009-12-02 17:20:06
        /// <summary>
        /// DV Modulo 11
        /// </summary>
        private string Calcular_Modulo11(string sNumero)
        {
            // Weights 2 to 7 cycle from the rightmost digit, so an input of any length works.
            int[] Sequencia = { 2, 3, 4, 5, 6, 7 };
            int Soma = 0, Sequencia_cont = 0;
            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                // Subtracting 48, the code of '0', turns a digit character into its value;
                // non-digits are not checked.
                int Algarismo = sNumero[i] - 48;
                Soma += Algarismo * Sequencia[Sequencia_cont];
                Sequencia_cont = (Sequencia_cont + 1) % Sequencia.Length;
            }

            int resto = Soma % 11;
            int dv = 11 - resto;
            // Example: "123456" sums 6×2 + 5×3 + 4×4 + 3×5 + 2×6 + 1×7 = 77, remainder 0, 11 - 0 =
            // 11, so the result is "0".
            return dv > 9 ? "0" : dv.ToString();
        }
        #endregion
    }
}
