using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.ITAU
{
    /// <summary>
    /// Gera o IPTE (linha digitavel) e o codigo de barras de um boleto Itau a partir dos campos informados.
    /// Regras implementadas:
    /// - Codigo de barras: banco(3) + moeda(1) + DV(1) + fator(4) + valor(10) + carteira(3) + nosso_numero(8) + DAC_nosso_numero(1) + agencia(4) + conta(5) + DAC_conta(1) + '000' = 44 posicoes.
    /// - DAC do nosso numero: modulo 10 sobre agencia + conta + carteira + nosso_numero.
    /// - DV codigo de barras: modulo 11 com pesos 2..9 da direita pra esquerda; resultado 0, 10 ou 11 vira 1.
    /// - Campo 1 da linha digitavel: banco(3) + moeda(1) + carteira(3) + 2 primeiros do nosso numero + DAC do campo (1) = 10 digitos.
    /// - Campo 2 da linha digitavel: 6 finais do nosso numero + DAC do nosso numero(1) + 3 primeiros da agencia + DAC do campo (1) = 11 digitos.
    /// - Campo 3 da linha digitavel: ultimo digito da agencia + conta com digito(6) + '000' + DAC do campo (1) = 11 digitos.
    /// - Campo 4: DV do codigo de barras.
    /// - Campo 5 da linha digitavel: fator(4) + valor(10) = 14 digitos.
    /// - Mascara do fator de vencimento: base 22/02/2025 = 1000 (data anterior = dias corridos desde 07/10/1997).
    /// </summary>
    public class clsBoleto
    {
        private const string COD_BANCO = "341";
        private const string COD_MOEDA = "9";
        private const int TAM_AGENCIA = 4;
        private const int TAM_CONTA = 5;
        private const int TAM_CARTEIRA = 3;
        private const int TAM_NOSSO_NUMERO = 8;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// On any validation failure, Sucesso stays false, Erro holds the message and the other
        /// strings stay empty.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; }
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }

        /// <summary>
        /// Each input is validated before anything is built, and the first failure returns at once.
        /// The account check digit is verified, not supplied to the output: it must equal Modulo10
        /// of agency plus account.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string agencia, string numero_conta_com_digito, string carteira, string nosso_numero, DateTime vencimento, decimal valor)
        {
            clsBoleto_Preenchido oRetorno = new();

            string strAgencia = agencia.CALTARIX_Pegar_Numeros();
            if (strAgencia.Length == 0 || strAgencia.Length > TAM_AGENCIA)
            {
                oRetorno.Erro = "Agencia invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            strAgencia = strAgencia.CALTARIX_Preencher_Zeros(TAM_AGENCIA);

            string strContaComDig = numero_conta_com_digito.CALTARIX_Pegar_Numeros();
            // At least two digits are needed. The last is taken as the account check digit and the
            // rest, up to five, as the account. For 123456 the account is 12345 and the digit is
            // 6.
            if (strContaComDig.Length < 2 || strContaComDig.Length > TAM_CONTA + 1)
            {
                oRetorno.Erro = "Numero da conta invalido. Esperado ate " + (TAM_CONTA + 1).ToString() + " digitos numericos (conta + digito).";
                return oRetorno;
            }
            string strDAC_Conta = strContaComDig.Substring(strContaComDig.Length - 1, 1);
            string strConta = strContaComDig.Substring(0, strContaComDig.Length - 1).CALTARIX_Preencher_Zeros(TAM_CONTA);
            // The account is padded before rejoining, so this 6-digit value, used in field 3,
            // always ends with the check digit.
            strContaComDig = strConta + strDAC_Conta;

            string strCarteira = carteira.CALTARIX_Pegar_Numeros();
            if (strCarteira.Length == 0 || strCarteira.Length > TAM_CARTEIRA)
            {
                oRetorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            strCarteira = strCarteira.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            string strNossoNumero = nosso_numero.CALTARIX_Pegar_Numeros();
            if (strNossoNumero.Length == 0 || strNossoNumero.Length > TAM_NOSSO_NUMERO)
            {
                oRetorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos.";
                return oRetorno;
            }
            strNossoNumero = strNossoNumero.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO);

            string strBanco = COD_BANCO;
            string strMoeda = COD_MOEDA;
            string strFator = Get_FatorVencimento_Novo(vencimento);
            if (strFator.Length != TAM_FATOR)
            {
                oRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return oRetorno;
            }
            if (valor <= 0)
            {
                oRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return oRetorno;
            }
            // Rounds half away from zero to whole cents, so 10.005 becomes 1001. 9999999999 cents
            // (99,999,999.99) is the ten-digit ceiling.
            decimal valor_centavos = Math.Round(valor * 100, 0, MidpointRounding.AwayFromZero);
            if (valor_centavos > 9999999999)
            {
                oRetorno.Erro = "Valor do titulo excede o limite de 10 posicoes do codigo de barras (R$ 99.999.999,99).";
                return oRetorno;
            }
            string strValorCodigoBarras = ((long)valor_centavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // DAC do nosso numero: Modulo 10 sobre [agencia][conta][carteira][nosso_numero]
            string strDACNossoNumero = Modulo10(strAgencia + strConta + strCarteira + strNossoNumero);

            // DAC da conta: modulo 10 sobre agencia + conta
            string strDACContaCalculado = Modulo10(strAgencia + strConta);
            // After this check, strDACContaCalculado equals strDAC_Conta, so either one can feed
            // the barcode.
            if (strDACContaCalculado != strDAC_Conta)
            {
                oRetorno.Erro = "Digito da conta informado (" + strDAC_Conta + ") nao confere com o calculado para a agencia " + strAgencia + " e conta " + strConta + " (" + strDACContaCalculado + ").";
                return oRetorno;
            }

            // These three zeros fill barcode positions 42 to 44 and also end field 3.
            const string strZerosFixos = "000";

            string strCodigoBarras = strBanco + strMoeda + strFator + strValorCodigoBarras + strCarteira + strNossoNumero + strDACNossoNumero + strAgencia + strConta + strDACContaCalculado + strZerosFixos;
            // Computed over the 43 digits without position 5. From here the variable holds only
            // the check digit, which is 1 to 9 because remainders 0 and 1 come back as 1.
            strCodigoBarras = Modulo11_ITAU_BB_BRADESCO(strCodigoBarras);
            if (strCodigoBarras == "0" || strCodigoBarras == "10" || strCodigoBarras == "11")
            {
                strCodigoBarras = "1";
            }

            // Positions: bank 1-3, currency 4, check digit 5, factor 6-9, amount 10-19, portfolio
            // 20-22, nosso numero 23-30 and its digit 31, agency 32-35, account 36-40 and its
            // digit 41, zeros 42-44.
            string strCodigoBarras_Completo = strBanco + strMoeda + strCodigoBarras + strFator + strValorCodigoBarras + strCarteira + strNossoNumero + strDACNossoNumero + strAgencia + strConta + strDACContaCalculado + strZerosFixos;

            // Campo 1 (10 digitos): banco(3) + moeda(1) + carteira(3) + 2 primeiros do nosso numero + DAC do campo(1)
            string strDigito_Campo1 = Modulo10(strBanco + strMoeda + strCarteira + strNossoNumero.CALTARIX_Pegar_Esquerda(2));
            string strCampo1 = strBanco + strMoeda + strCarteira + strNossoNumero.CALTARIX_Pegar_Esquerda(2) + strDigito_Campo1;

            // Campo 2 (11 digitos): 6 finais do nosso numero + DAC do nosso numero(1) + 3 primeiros da agencia + DAC do campo(1)
            strDigito_Campo1 = Modulo10(strNossoNumero.CALTARIX_Pegar_Direita(6) + strDACNossoNumero + strAgencia.CALTARIX_Pegar_Esquerda(3));
            string strCampo2 = strNossoNumero.CALTARIX_Pegar_Direita(6) + strDACNossoNumero + strAgencia.CALTARIX_Pegar_Esquerda(3) + strDigito_Campo1;

            // Campo 3 (11 digitos): agencia (ultimo digito) + conta com digito(6) + '000' + DAC do campo(1)
            strDigito_Campo1 = Modulo10(strAgencia.CALTARIX_Pegar_Direita(1) + strContaComDig + strZerosFixos);
            string strCampo3 = strAgencia.CALTARIX_Pegar_Direita(1) + strContaComDig + strZerosFixos + strDigito_Campo1;

            // Campo 4: DV do codigo de barras
            string strCampo4 = strCodigoBarras;

            // Campo 5: fator(4) + valor(10)
            string strCampo5 = strFator + strValorCodigoBarras;

            // Fields 1 to 3 are split 5.5, 5.6 and 5.6, followed by the check digit and the
            // 14-digit field 5, for 47 digits.
            string strLinha_Digitavel_Formatada = strCampo1.CALTARIX_Pegar_Esquerda(5) + "." + strCampo1.CALTARIX_Pegar_Direita(5) + " ";
            strLinha_Digitavel_Formatada += strCampo2.CALTARIX_Pegar_Esquerda(5) + "." + strCampo2.CALTARIX_Pegar_Direita(6) + " ";
            strLinha_Digitavel_Formatada += strCampo3.CALTARIX_Pegar_Esquerda(5) + "." + strCampo3.CALTARIX_Pegar_Direita(6) + " ";
            strLinha_Digitavel_Formatada += strCampo4 + " " + strCampo5;

            oRetorno.Codigo_Barras = strCodigoBarras_Completo;
            oRetorno.IPTE_Formatado = strLinha_Digitavel_Formatada;
            oRetorno.DAC_Nosso_Numero = strDACNossoNumero;
            oRetorno.Sucesso = true;
            return oRetorno;
        }

        /// <summary>
        /// Calcula o fator de vencimento do boleto com mascara nova: base 22/02/2025 = 1000.
        /// Datas anteriores a 22/02/2025 usam a base antiga (dias corridos desde 07/10/1997),
        /// datas a partir de 22/02/2025 usam a base nova (>= 1000).
        /// </summary>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento)
        {
            // .Date makes the difference whole days. The day before dBase_Nova gives 9999 and
            // dBase_Nova gives 1000. Results outside 0 to 9999 return an empty string.
            DateTime dBase_Nova = new(2025, 2, 22);

            int iFator;
            if (dVencimento.Date >= dBase_Nova)
            {
                iFator = (int)(dVencimento.Date - dBase_Nova).TotalDays + 1000;
            }
            else
            {
                iFator = (int)(dVencimento.Date - new DateTime(1997, 10, 7)).TotalDays;
            }

            if (iFator < 0 || iFator > 9999)
            {
                return string.Empty;
            }

            return iFator.ToString().CALTARIX_Preencher_Zeros(4);
        }

        /// <summary>
        /// Calcula o digito verificador pelo modulo 10 (pesos 2/1 alternados da direita pra esquerda, soma dos digitos do produto).
        /// Resultado 10 vira 0.
        /// </summary>
        public static string Modulo10(string strNumero)
        {
            // Null, empty or non-digit input returns an empty string.
            if (!Eh_Numerico(strNumero))
            {
                return string.Empty;
            }

            int iSoma = 0;
            int iPeso = 2;
            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                // Example "34191": weights from the right are 2,1,2,1,2, giving 2+9+2+4+6=23. The
                // digit is 10−3=7.
                int iProduto = (strNumero[i] - '0') * iPeso;
                if (iProduto > 9)
                {
                    iProduto = (iProduto / 10) + (iProduto % 10);
                }
                iSoma += iProduto;
                iPeso = (iPeso == 2) ? 1 : 2;
            }

            int iResto = 10 - (iSoma % 10);
            if (iResto == 10)
            {
                return "0";
            }

            return iResto.ToString();
        }

        /// <summary>
        /// Calcula o digito verificador pelo modulo 11 (pesos 2..9 da direita pra esquerda).
        /// Resultado 0, 10 ou 11 e substituido por 1.
        /// </summary>
        public static string Modulo11_ITAU_BB_BRADESCO(string Numero)
        {
            if (!Eh_Numerico(Numero))
            {
                return string.Empty;
            }

            int soma = 0;
            int iPeso = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                // The weight goes back to 2 after 9. Example "1234": the sum is 30, 30 mod 11=8,
                // and 11−8=3.
                soma += (Numero[i] - '0') * iPeso;
                iPeso = (iPeso == 9) ? 2 : (iPeso + 1);
            }

            int iResto = 11 - (soma % 11);
            if (iResto == 0 || iResto == 10 || iResto == 11)
            {
                iResto = 1;
            }
            return iResto.ToString();
        }

        /// <summary>
        /// Only ASCII '0' to '9' pass; null and empty fail.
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
