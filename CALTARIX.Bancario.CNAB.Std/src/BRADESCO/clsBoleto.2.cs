/*
 * Builds the 44-digit barcode and the formatted typeable line for bank code 237 from agency,
 * account, carteira, nosso número with its check character, due date and amount.
 * Gerar_Dados_Boleto validates each input in turn and returns at the first failure with only Erro
 * set, so Sucesso stays false. On success it fills every field. It checks the nosso número with
 * Modulo11_Base_7_Nosso_Numero_Bradesco, encodes the date with Get_FatorVencimento_Novo, takes the
 * barcode check digit from Modulo11_ITAU_BB_BRADESCO and the line-field digits from Modulo10; the
 * helpers are static and keep no state.
 */
using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BRADESCO
{
    public class clsBoleto
    {
        private const string COD_BANCO = "237";
        private const string COD_MOEDA = "9";
        private const string ZERO_FINAL = "0";

        /// <summary>
        /// Barcode layout widths: 4+2+11+7 plus the final zero make the 25-digit campo livre, and
        /// 3+1+4+10+25 make the 43 digits before the check digit; the Substring offsets in
        /// Gerar_Dados_Boleto depend on these sums.
        /// </summary>
        private const int TAM_AGENCIA = 4;
        private const int TAM_CONTA = 7;
        private const int TAM_CARTEIRA = 2;
        private const int TAM_NOSSO_NUMERO = 11;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// On failure only Erro is filled and the other strings stay empty; DAC_Nosso_Numero can
        /// hold the letter P as well as a digit.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }

        /// <summary>
        /// The carteira is validated before the nosso número because its two digits are part of the
        /// nosso número check-digit input.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string agencia, string numero_conta_com_digito, string carteira, string nosso_numero_com_dac, DateTime vencimento, decimal valor)
        {
            clsBoleto_Preenchido resultado = new clsBoleto_Preenchido();

            // Agencia: ate 4 digitos, preenche com zeros a esquerda
            string ag = Separar_Antes_Do_Hifen(agencia).CALTARIX_Pegar_Numeros();
            // Only the part before the first hyphen counts, so "1234-5" keeps 1234; null, empty or
            // hyphen-first input reaches length 0 and is rejected.
            if (ag.Length == 0 || ag.Length > TAM_AGENCIA)
            {
                resultado.Erro = "Agencia invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos.";
                return resultado;
            }
            ag = ag.CALTARIX_Preencher_Zeros(TAM_AGENCIA);

            // Conta: separa a parte antes do hifen (digito verificador), preenche com zeros a esquerda
            string cc = Separar_Antes_Do_Hifen(numero_conta_com_digito).CALTARIX_Pegar_Numeros();
            // The account check digit after the hyphen is dropped and never enters the barcode:
            // "123456-7" keeps 123456.
            if (cc.Length == 0 || cc.Length > TAM_CONTA)
            {
                resultado.Erro = "Numero da conta invalido. Esperado ate " + TAM_CONTA.ToString() + " digitos numericos antes do digito verificador.";
                return resultado;
            }
            cc = cc.CALTARIX_Preencher_Zeros(TAM_CONTA);

            // Carteira: ate 2 digitos, preenche com zeros a esquerda
            string car = carteira.CALTARIX_Pegar_Numeros();
            if (car.Length == 0 || car.Length > TAM_CARTEIRA)
            {
                resultado.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return resultado;
            }
            car = car.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            // Nosso numero: esperado com o DAC no ultimo caractere. Validar o tamanho antes de validar o DAC.
            string nn_com_dac = (nosso_numero_com_dac ?? string.Empty).Trim();
            // The value is trimmed but separators are not removed, so "00000000001-1" (13
            // characters) fails here; exactly 11 digits plus one check character are required.
            if (nn_com_dac.Length != TAM_NOSSO_NUMERO + 1)
            {
                resultado.Erro = "Nosso numero invalido. Esperado " + (TAM_NOSSO_NUMERO + 1).ToString() + " caracteres (" + TAM_NOSSO_NUMERO.ToString() + " digitos mais o DAC).";
                return resultado;
            }

            // The check character is compared as text, so a P must be supplied in upper case.
            string dac_informado = nn_com_dac.CALTARIX_Pegar_Direita(1);
            string nn = nn_com_dac.CALTARIX_Pegar_Esquerda(TAM_NOSSO_NUMERO);
            if (!Eh_Numerico(nn))
            {
                resultado.Erro = "Nosso numero invalido. Os " + TAM_NOSSO_NUMERO.ToString() + " primeiros caracteres devem ser numericos.";
                return resultado;
            }

            // Example: carteira 09 and nosso número 00000000001 give "0900000000001"; the weighted
            // sum is 1*2 + 9*7 = 65, 65 % 11 = 10, 11 - 10 = 1, so the expected check character is
            // 1.
            string dac_calculado = Modulo11_Base_7_Nosso_Numero_Bradesco(car + nn);
            if (dac_informado != dac_calculado)
            {
                resultado.Erro = "DAC do nosso numero informado (" + dac_informado + ") nao confere com o calculado para a carteira " + car + " e o nosso numero " + nn + " (" + dac_calculado + ").";
                return resultado;
            }

            // Fixos
            string codigo_banco = COD_BANCO;
            string codigo_moeda = COD_MOEDA;

            // Fator de vencimento dinamico (logica nova a partir de 22/02/2025, considerando o marco 1000)
            string fator_vencimento = Get_FatorVencimento_Novo(vencimento);
            // Get_FatorVencimento_Novo returns an empty string for a factor outside 0 to 9999,
            // which this length check turns into an error.
            if (fator_vencimento.Length != TAM_FATOR)
            {
                resultado.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return resultado;
            }

            // Valor: 10 digitos sem ponto nem virgula (valor em centavos)
            if (valor <= 0)
            {
                resultado.Erro = "Valor do titulo deve ser maior que zero.";
                return resultado;
            }
            // Rounds half away from zero: 12.345 becomes 1234.5 and then 1235 cents, written as
            // 0000001235.
            decimal valor_centavos = Math.Round(valor * 100m, 0, MidpointRounding.AwayFromZero);
            // 9999999999 cents is the largest amount ten digits hold; checking before the cast to
            // long keeps the amount within ten characters.
            if (valor_centavos > 9999999999L)
            {
                resultado.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return resultado;
            }
            string valor_formatado = ((long)valor_centavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // Campo livre: AAAA BB CCCCCCCCCCC DDDDDDD 0 (25 posicoes)
            string campo_livre = ag + car + nn + cc + ZERO_FINAL;

            // Codigo de barras sem o DAC: banco + moeda + fator + valor (10) + campo livre (25)
            string codigo_barras = codigo_banco + codigo_moeda + fator_vencimento + valor_formatado + campo_livre;

            // DAC geral do codigo de barras (1 digito)
            codigo_barras = Modulo11_ITAU_BB_BRADESCO(codigo_barras);

            // After the check-digit step codigo_barras holds only the single DAC digit, inserted
            // as the fifth character: 3+1+1+4+10+25 = 44 digits.
            string codigo_barras_final = codigo_banco + codigo_moeda + codigo_barras + fator_vencimento + valor_formatado + campo_livre;

            // Linha Digitavel (IPTE) com 5 campos
            string p1 = codigo_banco + codigo_moeda + CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Esquerda(campo_livre, 5);
            string d1 = Modulo10(p1);
            string ipte1 = p1 + d1;

            string d2 = Modulo10(campo_livre.Substring(5, TAM_VALOR));
            string ipte2 = campo_livre.Substring(5, TAM_VALOR) + d2;

            string p3 = campo_livre.Substring(15, TAM_VALOR);
            string d3 = Modulo10(p3);
            string ipte3 = p3 + d3;

            // Field four is the barcode check digit alone and field five the 14 digits of factor
            // plus amount; neither gets a Modulo10 digit.
            string p4 = codigo_barras;
            string p5 = fator_vencimento + valor_formatado;

            // Fields one to three print as 5.5, 5.6 and 5.6 digits, separated by spaces, for
            // 10+11+11+1+14 = 47 digits in all.
            string ipte_formatado = ipte1.CALTARIX_Pegar_Esquerda(5) + "." + ipte1.CALTARIX_Pegar_Direita(5) + " ";
            ipte_formatado = ipte_formatado + ipte2.CALTARIX_Pegar_Esquerda(5) + "." + ipte2.CALTARIX_Pegar_Direita(6) + " ";
            ipte_formatado = ipte_formatado + ipte3.CALTARIX_Pegar_Esquerda(5) + "." + ipte3.CALTARIX_Pegar_Direita(6) + " ";
            ipte_formatado = ipte_formatado + p4 + " " + p5;

            resultado.Codigo_Barras = codigo_barras_final;
            resultado.IPTE_Formatado = ipte_formatado;
            resultado.DAC_Nosso_Numero = dac_calculado;
            resultado.Sucesso = true;
            return resultado;
        }

        /// <summary>
        /// On or after the marker date the count starts at 1000, so the marker gives 1000 and seven
        /// days later 1007; earlier dates count days from the older base, so the day after it gives
        /// 1. Only the Date part is used, so the time of day never shifts the factor.
        /// </summary>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento)
        {
            // Logica nova (vigente a partir de 22/02/2025): fator = dias corridos desde a data marco
            // 22/02/2025, somado ao "1000".
            DateTime dData_Marco_Nova = new DateTime(2025, 02, 22);

            int iFator;
            if (dVencimento.Date >= dData_Marco_Nova)
            {
                iFator = (int)(dVencimento.Date - dData_Marco_Nova).TotalDays + 1000;
            }
            else
            {
                // Logica antiga (antes de 22/02/2025): fator = dias corridos desde 07/10/1997
                iFator = (int)(dVencimento.Date - new DateTime(1997, 10, 7)).TotalDays;
            }

            if (iFator < 0 || iFator > 9999)
            {
                return string.Empty;
            }

            return iFator.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        /// <summary>
        /// Digits are weighted 2,1,2,... from the right, products above 9 become their digit sum,
        /// and the result is 10 minus sum mod 10, with 10 mapped to 0. Example: "237" gives 14→5,
        /// 3, 4, sum 12, so 8. Null, empty or non-digit input returns an empty string.
        /// </summary>
        public static string Modulo10(string strNumero)
        {
            if (!Eh_Numerico(strNumero))
            {
                return string.Empty;
            }

            int soma = 0;
            int peso = 2;

            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                int produto = (strNumero[i] - '0') * peso;
                if (produto > 9)
                {
                    produto = (produto / 10) + (produto % 10);
                }
                soma += produto;
                peso = (peso == 2) ? 1 : 2;
            }

            int resto = 10 - (soma % 10);
            if (resto == 10)
            {
                return "0";
            }

            return resto.ToString();
        }

        /// <summary>
        /// Example: "123" gives 3*2 + 2*3 + 1*4 = 16, 16 % 11 = 5, 11 - 5 = 6. Since 11 - (sum %
        /// 11) lies from 1 to 11, the result is always one digit from 1 to 9.
        /// </summary>
        public static string Modulo11_ITAU_BB_BRADESCO(string Numero)
        {
            // DAC do Codigo de Barras, calculado sobre os 43 digitos sem o DAC.
            //  - Pesos de 2 a 9 da direita para a esquerda, multiplicando cada digito por 2,3,...,9,2,3,...
            //  - Se 11 - resto for 0, 10 ou 11, o DAC e 1.
            //  - Demais: DAC = 11 - resto.
            if (!Eh_Numerico(Numero))
            {
                return string.Empty;
            }

            int soma = 0;
            int peso = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                soma += (Numero[i] - '0') * peso;
                peso = (peso == 9) ? 2 : peso + 1;
            }

            int resto = 11 - (soma % 11);
            switch (resto)
            {
                case 0:
                case 10:
                case 11:
                    resto = 1;
                    break;
            }

            return resto.ToString();
        }

        /// <summary>
        /// 11 - (sum % 11) lies from 1 to 11; 10 maps to P and 11 to 0, so the result is always one
        /// character. Example: "123" with weights 2,3,4 gives 16, so 6.
        /// </summary>
        public static string Modulo11_Base_7_Nosso_Numero_Bradesco(string Numero)
        {
            // Entrada: Carteira (2 digitos) + Nosso Numero sem DAC (11 digitos), pesos de 2 a 7.
            // Se 11 - resto for 10, o DAC do Nosso Numero e "P"; se for 11, o DAC e 0.
            if (!Eh_Numerico(Numero))
            {
                return string.Empty;
            }

            int soma = 0;
            int peso = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                soma += (Numero[i] - '0') * peso;
                peso = (peso == 7) ? 2 : peso + 1;
            }

            int resto = 11 - (soma % 11);
            if (resto == 10)
            {
                return "P";
            }
            if (resto == 11)
            {
                resto = 0;
            }

            return resto.ToString();
        }

        /// <summary>
        /// Returns the text before the first hyphen, or the whole text when there is no hyphen.
        /// Null or empty input gives an empty string, which callers reject as length 0.
        /// </summary>
        private static string Separar_Antes_Do_Hifen(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            int iIndice_Hifen = sTexto.IndexOf('-');
            if (iIndice_Hifen < 0)
            {
                return sTexto;
            }

            return sTexto.Substring(0, iIndice_Hifen);
        }

        /// <summary>
        /// Accepts only ASCII 0-9 and treats null or empty as non-numeric, which is why each
        /// check-digit helper returns an empty string for such input.
        /// </summary>
        private static bool Eh_Numerico(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return false;
            }

            for (int i = 0; i < sTexto.Length; i++)
            {
                if (sTexto[i] < '0' || sTexto[i] > '9')
                {
                    return false;
                }
            }

            return true;
        }
    }
}
