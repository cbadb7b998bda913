using System;

using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    /// <summary>
    /// Builds the barcode and typeable line for correspondent 637, using agency and carteira in the
    /// nosso numero and a mod-11 check digit with repeating weights.
    /// </summary>
    public class Boleto_Sofisa
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();

        public Boleto_Sofisa(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }

        public string Codigo_Barras()
        {

            string ano;
            string nossoNumero;
            string sequenciaNumerica;

            // Converte a data para manipulação diversas
            ano = myParametro.Emissao.ToString("yy");

            // Confere o nosso número como um todo, no nosso número não é considerado o DV do Cliente
            nossoNumero = Digito_Nosso_Numero(myParametro.AgenciaSemDigito, myParametro.Carteira, myParametro.NossoNumero);

            // Recalcula fator vencimento
            myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

            #region Agora calcula o NOSSO NÚMERO
            // Recalcula Nosso número
            myParametro.NossoNumeroCalculado = myParametro.NossoNumero + nossoNumero;
            #endregion

            // Keeps the last eleven digits of the nosso numero plus its check digit; with a
            // 12-digit number and one check digit this drops the first two digits.
            string nossoNumeroComVerificador = myParametro.NossoNumeroCalculado.Substring(myParametro.NossoNumeroCalculado.Length - 11);
            string BCNEmpBeneficiaria = myParametro.CodigoBeneficiarioCliente;
            string CarteiraBCN = myParametro.Carteira;

            //acerta agencia conforme SOFISA
            myParametro.AgenciaSemDigito = myParametro.AgenciaComDigito.Substring(0, myParametro.AgenciaComDigito.Length - 1).CALTARIX_Pegar_Numeros();

            //gera digito verificador conforme documentacao SOFISA
            string dv = CalcularDigitoVerificador(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + myParametro.AgenciaComDigito + myParametro.Carteira + BCNEmpBeneficiaria + nossoNumeroComVerificador).ToString();
            // 3 + 1 + 1 + 4 + 10 + 4 + 3 + 7 + 11 = 44 digits.
            sequenciaNumerica = myParametro.BancoCorrespondente + myParametro.Moeda + dv + myParametro.FatorVencimento + myParametro.ValorBoleto + myParametro.AgenciaComDigito + myParametro.Carteira + myParametro.CodigoBeneficiarioCliente + nossoNumeroComVerificador;

            myParametro.DigitoVerificadorCampoLivre = dv;
            myParametro.DigitoVerificadoCodigoBarras = dv;
            myParametro.CodigoBarra = sequenciaNumerica;
            return sequenciaNumerica;
        }

        /// <summary>
        /// Reads the values Codigo_Barras stored, so it must run after it.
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

            nosso_numero = this.myParametro.NossoNumeroCalculado.Substring(this.myParametro.NossoNumeroCalculado.Length - 11);

            // First field: bank, currency, four-digit agency and first carteira digit, nine digits
            // plus check digit.
            calculo = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.AgenciaComDigito + myParametro.Carteira.Substring(0, 1);
            digitoVerificador = Digito_Verificador(calculo);
            calculo = calculo + digitoVerificador;

            // Second field: two carteira digits, seven beneficiary digits and the first nosso
            // numero digit, ten digits plus check digit.
            resto2 = myParametro.Carteira.Substring(1, 2) + myParametro.CodigoBeneficiarioCliente + nosso_numero.Substring(0, 1);
            digitoVerificador = Digito_Verificador(resto2);
            resto2 = resto2 + digitoVerificador;

            // Third field: the last ten of the eleven nosso numero digits plus check digit.
            digitoVerificador = Digito_Verificador(nosso_numero.Substring(1, 10));
            nosso_numero = nosso_numero.Substring(1, 10) + digitoVerificador;

            dac = myParametro.DigitoVerificadoCodigoBarras;
            fatorValor = myParametro.FatorVencimento + myParametro.ValorBoleto;

            LinhaDigitavel = calculo + resto2 + nosso_numero + dac + fatorValor;
            return LinhaDigitavel;

        }

        /// <summary>
        /// Luhn-style mod-10 from the right with weights 2,1,2,1; products above 9 are reduced by
        /// adding their digits, so 8 * 2 = 16 adds 7.
        /// </summary>
        private string Digito_Nosso_Numero(string agencia, string carteira, string nossoNumero)
        {
            // Define o valor do Multiplicador inicial
            int multiplicador = 2; // inicializa multiplicador para 2

            // Soma total dos produtos
            int somaProdutos = 0;

            //dados para calculo
            string agenciaCalculo = agencia.Length >= 4 ? agencia.Substring(0, 4) : agencia.PadLeft(4, '0');

            string dadosCalculo = agenciaCalculo + carteira + nossoNumero;

            for (int i = dadosCalculo.Length - 1; i >= 0; i--)
            {
                // Guarda número para cálculo
                int digito = Convert.ToInt32(dadosCalculo[i].ToString());

                // Multiplica número
                int produto = digito * multiplicador;

                //se valor maior que nove, converte
                if (produto > 9) produto = (produto / 10) + (produto % 10);

                // Acumula o resultado da iteração 
                somaProdutos += produto;

                // Troca multiplcadore - se 2 troco por 1, ou se 1 troco por 2
                multiplicador = multiplicador == 2 ? 1 : 2;

            }

            // A partir do total acumulado tira o resto
            int dv = somaProdutos % 10;

            // DIGITO VERIFICADOR é :
            // Se o resto é diferente de 0: faz-se o cálculo de 10 menos o resto. Atenção neste caso o DV é um número único de 0 até 9. 
            // Se o resto for 0 (zero), então DV será = 0.        
            int dv_resultado = dv == 0 ? 0 : 10 - dv;

            return dv_resultado.ToString();
        }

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
        private string Digito_Verificador(string sNumero)
        {
            // Pega o tamanho da string 
            int iTamanhoString;
            iTamanhoString = sNumero.Length;


            // define base do calculo para soma de cada algarismo
            int[] iBase;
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
        /// Mod-11 with weights 2 to 9 repeating from the rightmost digit; remainders 0 and 1 give
        /// 1, so the result is never 0.
        /// </summary>
        public int CalcularDigitoVerificador(string sequenciaNumerica)
        {
            // Empty or non-digit input throws instead of returning a digit.
            if (string.IsNullOrEmpty(sequenciaNumerica))
                throw new ArgumentException("Sequência numérica não pode ser nula ou vazia");

            // Pesos repetem-se 2,3,4,5,6,7,8,9 da direita para esquerda
            int[] pesos = { 2, 3, 4, 5, 6, 7, 8, 9 };

            int soma = 0;

            // Processar cada substring da direita para esquerda
            for (int i = sequenciaNumerica.Length - 1; i >= 0; i--)
            {
                // Converter o caractere para número
                if (!char.IsDigit(sequenciaNumerica[i]))
                    throw new ArgumentException($"Caractere inválido encontrado na posição {i}: '{sequenciaNumerica[i]}'");

                int digito = int.Parse(sequenciaNumerica[i].ToString());

                // Calcular qual peso usar (repetindo o padrão a cada 8 posições)
                int pesoIndex = (sequenciaNumerica.Length - 1 - i) % 8;
                int peso = pesos[pesoIndex];

                // Multiplicar e somar
                int resultado = digito * peso;
                soma += resultado;
            }

            // Calcular o resto e o dígito verificador
            int resto = soma % 11;
            // For example a sum of 100 leaves remainder 1 and gives 1; a sum of 103 leaves 4 and
            // gives 7.
            int digitoVerificador = (resto is 0 or 1) ? 1 : (11 - resto);

            return digitoVerificador;
        }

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
