/*
 * Builds the 44-digit barcode and 47-digit line for one slip from a shared Boleto_Parametro, in a
 * layout where AgenciaComDigito and Carteira precede the beneficiary code. Codigo_Barras first
 * derives a mod-10 digit for NossoNumero from AgenciaSemDigito, Carteira and NossoNumero, computes
 * the due-date factor and rewrites AgenciaSemDigito. It then closes a 43-digit string with the
 * public mod-11 CalcularDigitoVerificador. Linha_digitavel reuses the stored NossoNumeroCalculado,
 * FatorVencimento and DigitoVerificadoCodigoBarras, so it must follow Codigo_Barras on the same
 * instance.
 */
using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class Boleto_Sofisa
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Sofisa(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            string data = myParametro.Emissao.ToString("yy");
            // Computed while AgenciaSemDigito still holds the caller's value; the reassignment
            // below replaces it, so moving this call after it would change the digit.
            string d10 = Digito_Nosso_Numero(myParametro.AgenciaSemDigito, myParametro.Carteira, myParametro.NossoNumero);
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + d10;

            // With clsBoleto's 12-digit NossoNumero, NossoNumeroCalculado has 13 characters, and
            // this keeps the last 11, dropping the first two.
            string nossoNumeroCalculado11LastDigits = myParametro.NossoNumeroCalculado.Substring(myParametro.NossoNumeroCalculado.Length - 11);
            string codigoBeneficiario = myParametro.CodigoBeneficiarioCliente;
            string carteira = myParametro.Carteira;
            // Drops the last character of AgenciaComDigito and passes the rest through
            // CALTARIX_Pegar_Numeros; for 0001 this stores 000.
            myParametro.AgenciaSemDigito = myParametro.AgenciaComDigito.Substring(0, myParametro.AgenciaComDigito.Length - 1).CALTARIX_Pegar_Numeros();

            // The string to check has 3+1+4+10+4+3+7+11 = 43 digits, and the resulting digit is
            // inserted after bank and currency to make 44.
            string DAC_CPL = this.CalcularDigitoVerificador(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + myParametro.AgenciaComDigito + myParametro.Carteira + codigoBeneficiario + nossoNumeroCalculado11LastDigits).ToString();
            string codigoBarra = myParametro.BancoCorrespondente + myParametro.Moeda + DAC_CPL + myParametro.FatorVencimento + myParametro.ValorBoleto + myParametro.AgenciaComDigito + myParametro.Carteira + myParametro.CodigoBeneficiarioCliente + nossoNumeroCalculado11LastDigits;

            myParametro.DigitoVerificadorCampoLivre = DAC_CPL;
            myParametro.DigitoVerificadoCodigoBarras = DAC_CPL;
            myParametro.CodigoBarra = codigoBarra;
            return codigoBarra;
        }

        public string Linha_digitavel()
        {
            string nossoNumero11Digitos = myParametro.NossoNumeroCalculado.Substring(myParametro.NossoNumeroCalculado.Length - 11);

            // Block one is bank, currency, the four AgenciaComDigito digits and the first Carteira
            // digit: nine digits plus a check digit.
            string c1 = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.AgenciaComDigito + myParametro.Carteira.Substring(0, 1);
            c1 = c1 + Digito_Verificador(c1);

            // Block two is the last two Carteira digits, the seven beneficiary digits and the
            // first of the 11 NossoNumero digits. Block three is the other ten plus a check digit.
            // The total is 10+11+11+1+14 = 47, which requires a three-character Carteira.
            string c2 = myParametro.Carteira.Substring(1, 2) + myParametro.CodigoBeneficiarioCliente + nossoNumero11Digitos.Substring(0, 1);
            c2 = c2 + Digito_Verificador(c2);

            string c3 = nossoNumero11Digitos.Substring(1, 10) + Digito_Verificador(nossoNumero11Digitos.Substring(1, 10));
            string c4 = myParametro.DigitoVerificadoCodigoBarras;
            string c5 = myParametro.FatorVencimento + myParametro.ValorBoleto;

            return c1 + c2 + c3 + c4 + c5;
        }

        /// <summary>
        /// Uses the first four characters of agencia, or pads it on the left with zeros to four,
        /// then appends Carteira and NossoNumero. Weights alternate 2,1 from the rightmost digit,
        /// and products above 9 add their digits. For agencia 1, Carteira 101 and NossoNumero
        /// 000000000001, the non-zero products are 2,2,2,1, summing to 7, so the digit is 3.
        /// </summary>
        private string Digito_Nosso_Numero(string agencia, string carteira, string nossoNumero)
        {
            string sequencia = (agencia.Length >= 4 ? agencia.Substring(0, 4) : agencia.PadLeft(4, '0')) + carteira + nossoNumero;
            int soma = 0;
            int multiplicador = 2;

            for (int i = sequencia.Length - 1; i >= 0; i--)
            {
                int digito = System.Convert.ToInt32(sequencia[i].ToString());
                int produto = digito * multiplicador;
                if (produto > 9)
                {
                    produto = produto / 10 + produto % 10;
                }
                soma += produto;
                multiplicador = multiplicador == 2 ? 1 : 2;
            }

            int resto = soma % 10;
            int dv = (resto == 0) ? 0 : 10 - resto;
            return dv.ToString();
        }

        /// <summary>
        /// Same rule as Boleto_Santander.Digito_Nosso_Numero: weights 5,4,3,2,9..2 left to right
        /// for up to 12 digits. A remainder of 0 or 1 gives 0; any other r gives 11 − r.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iDezena;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iDezena = 0;
            Resultado = 0;
            iRestoDivisao = (iResultadoTotal % 11);
            if ((iRestoDivisao != 1) && (iRestoDivisao != 0) && (iRestoDivisao != 10))
            {
                Resultado = 11 - iRestoDivisao;
            }
            else if (iRestoDivisao == 10)
            {
                Resultado = 1;
            }
            else
            {
                Resultado = 0;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Mod-10 digit for the 9- or 10-digit line blocks, with weight 2 on the rightmost digit
        /// and two-digit products added digit by digit.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena;
            if (iTamanho == 9)
            {
                vDezena = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }
            else
            {
                vDezena = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iDezena = 0;
            int Resultado = 0;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                if (iResultado >= 10)
                {
                    iResultadoTotal = iResultadoTotal + System.Convert.ToInt32(iResultado.ToString().Substring(0, 1)) + System.Convert.ToInt32(iResultado.ToString().Substring(1, 1));
                }
                else
                {
                    iResultadoTotal = iResultadoTotal + iResultado;
                }
            }

            Resultado = (iResultadoTotal % 10);
            if (Resultado != 0)
            {
                iDezena = 10 - Resultado;
            }
            return iDezena.ToString();
        }

        /// <summary>
        /// Remainders 0, 1 and 10 give 1; any other r gives 11 − r, using weights 2 to 9 repeating
        /// from the right.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iRestoDivisao = (iResultadoTotal % 11);
            Resultado = 11 - iRestoDivisao;
            if ((iRestoDivisao <= 1) || (iRestoDivisao > 9))
            {
                Resultado = 1;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// The digit is (sum × 10) mod 11, with 0, 1 and 10 mapped to 1; a sum of 5 gives 6.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            int iTamanho = sNumero.Length;
            int[] vDezena = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string sNumeroBanco = sNumero;
            int iResultado = 0;
            int iResultadoTotal = 0;
            int iRestoDivisao;
            int Resultado;

            for (int i = 0; i < iTamanho; i++)
            {
                iResultado = System.Convert.ToInt32(sNumeroBanco[i].ToString()) * vDezena[i];
                iResultadoTotal += iResultado;
            }

            iRestoDivisao = ((iResultadoTotal * 10) % 11);
            if ((iRestoDivisao == 0) || (iRestoDivisao == 1) || (iRestoDivisao == 10))
            {
                Resultado = 1;
            }
            else
            {
                Resultado = iRestoDivisao;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Reads digits from the right with weights 2 to 9 repeating, and throws ArgumentException
        /// for null, empty or non-digit input. Remainders 0 and 1 give 1 and any other r gives 11 −
        /// r, so the result is always 1 to 9. For 12: 2×2 + 1×3 = 7, giving a digit of 4.
        /// </summary>
        public int CalcularDigitoVerificador(string sequenciaNumerica)
        {
            if (string.IsNullOrEmpty(sequenciaNumerica))
            {
                throw new ArgumentException("Sequência numérica não pode ser nula ou vazia");
            }

            int[] pesos = { 2, 3, 4, 5, 6, 7, 8, 9 };
            int soma = 0;

            for (int indice = sequenciaNumerica.Length - 1; indice >= 0; indice--)
            {
                if (!char.IsDigit(sequenciaNumerica[indice]))
                {
                    throw new ArgumentException($"Caractere inválido encontrado na posição {indice}: '{sequenciaNumerica[indice]}'");
                }

                int digito = int.Parse(sequenciaNumerica[indice].ToString());
                // The weight depends on distance from the end: the last digit gets 2, distance 7
                // gets 9, and distance 8 wraps back to 2.
                int peso = pesos[((sequenciaNumerica.Length - 1) - indice) % 8];
                int produto = digito * peso;

                soma += produto;
            }

            int restoDivisao = soma % 11;

            if (restoDivisao != 0 && restoDivisao != 1)
            {
                return 11 - restoDivisao;
            }

            return 1;
        }

        /// <summary>
        /// Counts days from the first base date, or days since the second base date plus 1000 once
        /// that date is reached.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int dias;
            DateTime dData = new DateTime(1997, 10, 7);
            DateTime dDGIT = new DateTime(2025, 2, 22);
            dias = (int)((Data - dData).TotalDays);
            if (Data >= dDGIT)
            {
                dias = (int)((Data - dDGIT).TotalDays) + 1000;
            }
            return dias;
        }

        /// <summary>
        /// A factor of 0 gives DateTime.MinValue; any other factor offsets the base date by fator −
        /// 1000 days.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime dData = new DateTime(2000, 7, 3);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {
                return dData.AddDays(fator - 1000);
            }
        }

        /// <summary>
        /// Rounds up to a multiple of ten: 23 gives 30.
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
                retorno = (Numero - Numero % 10) + 10;
            }
            return retorno;
        }
    }
}
