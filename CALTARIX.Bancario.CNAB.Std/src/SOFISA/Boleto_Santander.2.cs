using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    /// <summary>
    /// Builds the 44-digit barcode and 47-digit line for correspondent 033, writing intermediate
    /// values back into the shared Boleto_Parametro.
    /// </summary>
    public class Boleto_Santander
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Santander(Boleto_Parametro objParametro)
        {
            // Keeps the caller's instance, so the values computed here are visible to the caller
            // and to Linha_digitavel.
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {
            #region Variáveis
            string sequenciaNumerica;
            string ano;
            string nossoNumero;
            string calculomodulo11;

            #endregion

            // Converte a data para manipulação diversas
            ano = myParametro.Emissao.ToString("yy");

            #region NOSSO NÚMERO
            // Confere o nosso número como um todo, no nosso número não é considerado o DV do Cliente
            nossoNumero = Digito_Nosso_Numero(myParametro.NossoNumero);
            #endregion

            // Recalcula fator vencimento
            myParametro.FatorVencimento = this.fator_Data(myParametro.Vencimento).ToString();

            // Recalcula Nosso número
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + nossoNumero;
            // Same sequence as the final barcode but without the check digit, which is the input
            // to the weighted sum.
            sequenciaNumerica = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";

            // The weight table has 43 entries, one per digit of this sequence; a longer sequence
            // would run past the table.
            calculomodulo11 = Digito_Campo_Livre(sequenciaNumerica);

            // The check digit goes in position 5, after bank and currency, so the result has 44
            // digits.
            sequenciaNumerica = myParametro.BancoCorrespondente + myParametro.Moeda + calculomodulo11 + myParametro.FatorVencimento + myParametro.ValorBoleto + "9" + myParametro.CodigoBeneficiarioCliente + myParametro.NossoNumeroCalculado + "0101";

            myParametro.DigitoVerificadorCampoLivre = calculomodulo11;
            myParametro.DigitoVerificadoCodigoBarras = calculomodulo11;
            myParametro.CodigoBarra = sequenciaNumerica;
            return sequenciaNumerica;
        }

        /// <summary>
        /// Depends on NossoNumeroCalculado, FatorVencimento and DigitoVerificadorCampoLivre set by
        /// Codigo_Barras; called first, it works on empty strings.
        /// </summary>
        public string Linha_digitavel()
        {
            string LinhaDigitavel = "";
            string calculo;
            string nosso_numero;
            string resto2;
            string digitoVerificador;
            string dac;
            string fatorValor;

            // First field: bank, currency, fixed 9 and the first four beneficiary digits, nine
            // digits plus its own check digit.
            calculo = myParametro.BancoCorrespondente + myParametro.Moeda + "9" + myParametro.CodigoBeneficiarioCliente.Substring(0, 4);
            digitoVerificador = Digito_Verificador(calculo);

            calculo = calculo + digitoVerificador;
            // Second field: last three beneficiary digits and the first seven of the nosso numero,
            // ten digits plus check digit.
            resto2 = myParametro.CodigoBeneficiarioCliente.Substring(4, 3) + myParametro.NossoNumeroCalculado.Substring(0, 7);
            digitoVerificador = Digito_Verificador(resto2);
            resto2 = resto2 + digitoVerificador;

            // Third field: the remaining six nosso numero digits and the fixed 0101, ten digits
            // plus check digit.
            nosso_numero = myParametro.NossoNumeroCalculado.Substring(7, 6) + "0101";
            digitoVerificador = Digito_Verificador(nosso_numero);
            nosso_numero = nosso_numero + digitoVerificador;

            dac = myParametro.DigitoVerificadorCampoLivre;
            fatorValor = myParametro.FatorVencimento + myParametro.ValorBoleto;

            // Fields of 10, 11 and 11 digits, one check digit, then the 4-digit factor and
            // 10-digit value, giving 47.
            LinhaDigitavel = calculo + resto2 + nosso_numero + dac + fatorValor;
            return LinhaDigitavel;

        }

        /// <summary>
        /// Weighted mod-11 over up to twelve digits; a longer input runs past the weight table.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            // Pega o tamanho da string 
            int iTamanhoString;
            iTamanhoString = sNumero.Length;


            int[] iBase;

            iBase = new int[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }; //pesos do calculo

            // resultados
            string resultado;
            int total;
            int iResultado;
            int resto;
            int dv;

            resultado = sNumero;

            iResultado = 0;
            total = 0;

            for (int i = 0; i < iTamanhoString; i++)
            {
                // Multiplica cada numero pela base de calculo determinada, de acordo com a documentação
                iResultado = Convert.ToInt32(resultado[i].ToString()) * iBase[i];

                // Acumula o resultado da iteração 
                total = total + iResultado;
            }
            resto = 0;
            dv = 0;

            // A partir do total acumulado tira o resto
            resto = total % 11;
            // Remainders 0 and 1 give 0 and remainder 10 gives 1, so the result is always one
            // digit; for example remainder 3 gives 8.
            switch (resto)
            {
                case 1:
                case 0: //verifica se o reto é igual a 1 ou 0 
                        // Se o resto é 1 ou 0 então o digito verificador fica para 0
                    dv = 0;
                    break;
                case 10: //verifica o 10 multiplo
                         // Considera como digito verificador 1
                    dv = 1;
                    break;
                default: // qualquer outro valor que não foi considerado nas condições anteriores
                         // 11 - resto - pega esse resultado e atribui para variável como digito finalizando 
                    dv = 11 - resto;
                    break;
            }

            return dv.ToString();

        }

        /// <summary>
        /// Mod-10 with doubled products reduced by adding their two digits: a product of 14 adds 1
        /// + 4 = 5.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            // Pega o tamanho da string 
            int iTamanhoString;
            iTamanhoString = sNumero.Length;


            // define base do calculo para soma de cada algarismo
            int[] iBase;
            // Nine-digit fields start weighting with 2, ten-digit fields with 1; only those two
            // lengths fit the tables.
            if (iTamanhoString == 9)
            {
                iBase = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }
            else
            {
                iBase = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            }

            // resultados
            string resultado;
            int iResultado;
            int iResultado2;
            int resto;
            int dv;

            resultado = sNumero;

            iResultado = 0;
            iResultado2 = 0; //Acumulado de todas as iterações.

            for (int i = 0; i < iTamanhoString; i++)
            {
                // Multiplica cada numero pela base de calculo determinada, de acordo com a documentação
                iResultado = Convert.ToInt32(resultado[i].ToString()) * iBase[i];

                // Acumula o resultado da iteração 
                if (iResultado >= 10)
                {
                    iResultado2 = iResultado2 + Convert.ToInt32(iResultado.ToString().Substring(0, 1)) + Convert.ToInt32(iResultado.ToString().Substring(1, 1));
                }
                else
                {
                    iResultado2 = iResultado2 + iResultado;
                }
            }

            // A partir do total acumulado tira o resto
            resto = iResultado2 % 10;

            dv = 0;
            // Se o resto é diferente de 0 faz o dígito verificador ser igual a 10 menos o resto.
            if (resto != 0)
            {
                // Remainder 0 gives 0; for example remainder 7 gives 3.
                dv = 10 - resto;
            }

            return dv.ToString();
        }

        private string Digito_Codigo_Barra(string sNumero)
        {
            // Pega o tamanho da string 
            int iTamanhoString;
            iTamanhoString = sNumero.Length;


            int[] iBase;

            iBase = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }; //pesos do calculo

            // resultados
            string resultado;
            int total;
            int iResultado;
            int resto;
            int dv;

            resultado = sNumero;

            iResultado = 0;
            total = 0;

            for (int i = 0; i < iTamanhoString; i++)
            {
                // Multiplica cada numero pela base de calculo determinada, de acordo com a documentação
                iResultado = Convert.ToInt32(resultado[i].ToString()) * iBase[i];

                // Acumula o resultado da iteração 
                total = total + iResultado;
            }
            resto = 0;
            dv = 0;

            resto = total % 11;
            dv = 11 - resto;

            //Se o resto for 0, 1 ou 10, o digito verificador é 1
            if ((resto <= 1)
                || (resto > 9)) dv = 1;

            return dv.ToString();

        }

        private string Digito_Campo_Livre(string sNumero)
        {
            // Pega o tamanho da string 
            int iTamanhoString;
            iTamanhoString = sNumero.Length;


            int[] iBase;

            iBase = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }; //pesos do calculo

            // resultados
            string resultado;
            int total;
            int iResultado;
            int resto;
            int dv;

            resultado = sNumero;

            iResultado = 0;
            total = 0;

            for (int i = 0; i < iTamanhoString; i++)
            {
                // Multiplica cada numero pela base de calculo determinada, de acordo com a documentação
                iResultado = Convert.ToInt32(resultado[i].ToString()) * iBase[i];

                // Acumula o resultado da iteração 
                total = total + iResultado;
            }
            resto = 0;
            dv = 0;

            // The sum is multiplied by 10 before taking mod 11, so the remainder itself becomes
            // the digit; 0, 1 and 10 map to 1 to keep a single digit that is never 0.
            resto = (total * 10) % 11;
            switch (resto)
            {
                case 0: //verifica se o resto é igual a 0 
                    // Se o resto é 0 então o digito verificador fica para 1
                    dv = 1;
                    break;
                case 1: //verifica se o resto é igual a 1
                    // Se o resto é 1 então o digito verificador fica para 1
                    dv = 1;
                    break;
                case 10: //verifica o 10 multiplo
                         // Considera como digito verificador 1
                    dv = 1;
                    break;
                default: // qualquer outro valor que não foi considerado nas condições anteriores
                         // o proprio resto é o digito verificador
                    dv = resto;
                    break;
            }

            return dv.ToString();

        }

        /// <summary>
        /// Days since 1997-10-07, restarting at 1000 on 2025-02-22; the time of day is not stripped
        /// here, unlike in clsBoleto.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int _fator = 0;
            DateTime _dataBase = new DateTime(1997, 10, 07);
            DateTime _dataReciclagem = new DateTime(2025, 02, 22);
            int _diferenca = ((int)(Data - _dataBase).TotalDays);
            _fator = _diferenca;
            if (Data >= _dataReciclagem)
            {
                _fator = _diferenca = ((int)(Data - _dataReciclagem).TotalDays) + 1000;
            }
            return _fator;
        }

        /// <summary>
        /// Converts a factor back to a date counting from 2000-07-03 as factor 1000; zero means no
        /// date.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime _dataBase = new DateTime(2000, 07, 03);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }

            else
            {
                return _dataBase.AddDays(fator - 1000);
            }
        }



        private int Multiplo10(int Numero)
        {
            int _multiplo;
            if ((Numero % 10) == 0)
            {
                _multiplo = Numero;
            }
            else
            {
                _multiplo = (Numero - (Numero % 10)) + 10;
            }
            return _multiplo;
        }

    }

}
