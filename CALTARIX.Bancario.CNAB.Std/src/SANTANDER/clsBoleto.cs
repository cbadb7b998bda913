using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SANTANDER
{
    public class clsBoleto
    {
        private const string COD_BANCO = "033";
        private const string COD_MOEDA = "9";
        private const string FIXO = "9";
        private const string IOF = "0";
        private const int TAM_CODIGO_CEDENTE = 7;
        private const int TAM_CARTEIRA = 3;
        private const int TAM_NOSSO_NUMERO = 12;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// On any validation failure, Sucesso stays false, Erro holds the message and the other
        /// strings stay empty. On success, Erro stays empty.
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
        /// Gera o IPTE (linha digitavel) e o codigo de barras de um boleto Santander a partir dos campos informados.
        /// Regras implementadas:
        /// - DAC do nosso numero: modulo 11 com pesos 2..9 da direita pra esquerda; resultado 10 ou 11 vira 0.
        /// - Codigo de barras: banco(3) + moeda(1) + DV(1) + fator(4) + valor(10) + fixo(1) + cedente(7) + nosso_numero com DAC(13) + IOF(1) + carteira(3) = 44 posicoes.
        /// - DV codigo de barras: modulo 11 com mesmos pesos do DAC do nosso numero; resultado 0, 10 ou 11 vira 1.
        /// - Campo 1 da linha digitavel: banco(3) + moeda(1) + fixo(1) + 4 primeiros da cedente + DAC do campo (1) = 10 digitos.
        /// - Campo 2 da linha digitavel: 3 finais da cedente + 7 primeiros do nosso numero + DAC do campo (1) = 11 digitos.
        /// - Campo 3 da linha digitavel: 6 finais do nosso numero com DAC + IOF(1) + carteira(3) + DAC do campo (1) = 11 digitos.
        /// - Campo 4: DV do codigo de barras.
        /// - Campo 5 da linha digitavel: fator(4) + valor(10) = 14 digitos.
        /// - Mascara do fator de vencimento: base 22/02/2025 = 1000 (data anterior = dias corridos desde 07/10/1997).
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string codigo_cedente, string numero_carteira, string nosso_numero_com_dac, DateTime vencimento, decimal valor)
        {
            clsBoleto_Preenchido oRetorno = new();

            string strCedente = codigo_cedente.CALTARIX_Pegar_Numeros();
            // The length is checked before CALTARIX_Preencher_Zeros runs, so only 1 to 7 digits
            // ever reach it.
            if (strCedente.Length == 0 || strCedente.Length > TAM_CODIGO_CEDENTE)
            {
                oRetorno.Erro = "Codigo do cedente invalido. Esperado ate " + TAM_CODIGO_CEDENTE.ToString() + " digitos numericos.";
                return oRetorno;
            }
            strCedente = strCedente.CALTARIX_Preencher_Zeros(TAM_CODIGO_CEDENTE);

            string strCarteira = numero_carteira.CALTARIX_Pegar_Numeros();
            if (strCarteira.Length == 0 || strCarteira.Length > TAM_CARTEIRA)
            {
                oRetorno.Erro = "Numero da carteira invalido. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            strCarteira = strCarteira.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            string strNossoNumeroComDAC = nosso_numero_com_dac.CALTARIX_Pegar_Numeros();
            // Takes up to 13 digits: the 12-digit nosso numero followed by its check digit. The
            // value is padded as a whole before being split, so its last digit is always read as
            // the check digit.
            if (strNossoNumeroComDAC.Length == 0 || strNossoNumeroComDAC.Length > TAM_NOSSO_NUMERO + 1)
            {
                oRetorno.Erro = "Nosso numero invalido. Esperado ate " + (TAM_NOSSO_NUMERO + 1).ToString() + " digitos numericos (" + TAM_NOSSO_NUMERO.ToString() + " mais o DAC).";
                return oRetorno;
            }
            strNossoNumeroComDAC = strNossoNumeroComDAC.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO + 1);
            string strDACInformado = strNossoNumeroComDAC.CALTARIX_Pegar_Direita(1);
            string strNossoNumero = strNossoNumeroComDAC.CALTARIX_Pegar_Esquerda(TAM_NOSSO_NUMERO);

            // The supplied digit must match the recomputed one. For nosso numero 000000001234 the
            // sum is 30, and 11 - (30 mod 11) = 3, so 0000000012343 is accepted.
            string strDACCalculado = Modulo11_SANTANDER(strNossoNumero);
            if (strDACInformado != strDACCalculado)
            {
                oRetorno.Erro = "DAC do nosso numero informado (" + strDACInformado + ") nao confere com o calculado para o nosso numero " + strNossoNumero + " (" + strDACCalculado + ").";
                return oRetorno;
            }

            string strBanco = COD_BANCO;
            string strMoeda = COD_MOEDA;
            string strFixo = FIXO;
            string strIOF = IOF;
            // An empty string means the date's factor falls outside 0 to 9999.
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
            // Rounds half away from zero to whole cents: 10.005 becomes 1001 and 1234.56 becomes
            // "0000123456". 9999999999 cents is the largest amount that fits ten digits.
            decimal valor_centavos = Math.Round(valor * 100, 0, MidpointRounding.AwayFromZero);
            if (valor_centavos > 9999999999)
            {
                oRetorno.Erro = "Valor do titulo excede o limite de 10 posicoes do codigo de barras (R$ 99.999.999,99).";
                return oRetorno;
            }
            string strValorCodigoBarras = ((long)valor_centavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // These are barcode positions 20 to 44. They are kept apart because the check digit is
            // computed over the barcode without position 5 and then inserted there.
            string strCorpoCodigoBarras = strFixo + strCedente + strNossoNumeroComDAC + strIOF + strCarteira;

            string strCodigoBarras = strBanco + strMoeda + strFator + strValorCodigoBarras + strCorpoCodigoBarras;
            // From here the variable holds only the check digit. A sum whose remainder mod 11 is 0
            // or 1 comes back as "0" and is turned into "1" below, so the digit is always 1 to 9.
            strCodigoBarras = Modulo11_SANTANDER(strCodigoBarras);
            if (strCodigoBarras == "0" || strCodigoBarras == "10" || strCodigoBarras == "11")
            {
                strCodigoBarras = "1";
            }

            // The check digit sits at position 5, between currency and factor, giving 44 digits.
            string strCodigoBarras_Completo = strBanco + strMoeda + strCodigoBarras + strFator + strValorCodigoBarras + strCorpoCodigoBarras;

            // The same variable is reused for the digits of fields 2 and 3. Field 1 carries the
            // first 4 cedente digits and field 2 the last 3, so all 7 appear once.
            string strDigito_Campo1 = Modulo10(strBanco + strMoeda + strFixo + strCedente.CALTARIX_Pegar_Esquerda(4));
            string strCampo1 = strBanco + strMoeda + strFixo + strCedente.CALTARIX_Pegar_Esquerda(4) + strDigito_Campo1;

            strDigito_Campo1 = Modulo10(strCedente.CALTARIX_Pegar_Direita(3) + strNossoNumero.CALTARIX_Pegar_Esquerda(7));
            string strCampo2 = strCedente.CALTARIX_Pegar_Direita(3) + strNossoNumero.CALTARIX_Pegar_Esquerda(7) + strDigito_Campo1;

            // The last 6 digits of strNossoNumeroComDAC are the final 5 of the nosso numero plus
            // its check digit. With the 7 in field 2, they cover all 13.
            strDigito_Campo1 = Modulo10(strNossoNumeroComDAC.CALTARIX_Pegar_Direita(6) + strIOF + strCarteira);
            string strCampo3 = strNossoNumeroComDAC.CALTARIX_Pegar_Direita(6) + strIOF + strCarteira + strDigito_Campo1;

            string strCampo4 = strCodigoBarras;

            string strCampo5 = strFator + strValorCodigoBarras;

            // Fields 1 to 3 are split 5.5, 5.6 and 5.6. Then come the single check digit and the
            // 14-digit field 5, for 47 digits in all.
            string strLinha_Digitavel_Formatada = strCampo1.CALTARIX_Pegar_Esquerda(5) + "." + strCampo1.CALTARIX_Pegar_Direita(5) + " ";
            strLinha_Digitavel_Formatada += strCampo2.CALTARIX_Pegar_Esquerda(5) + "." + strCampo2.CALTARIX_Pegar_Direita(6) + " ";
            strLinha_Digitavel_Formatada += strCampo3.CALTARIX_Pegar_Esquerda(5) + "." + strCampo3.CALTARIX_Pegar_Direita(6) + " ";
            strLinha_Digitavel_Formatada += strCampo4 + " " + strCampo5;

            oRetorno.Codigo_Barras = strCodigoBarras_Completo;
            oRetorno.IPTE_Formatado = strLinha_Digitavel_Formatada;
            oRetorno.DAC_Nosso_Numero = strDACCalculado;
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
            // .Date drops the time of day, so each subtraction is a whole number of days and the
            // cast loses nothing. The day before dBase_Nova gives 9999 from the old base,
            // dBase_Nova itself gives 1000, and a week later gives 1007.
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

            // Dates before the old base are negative. The last accepted date is 8999 days after
            // dBase_Nova. Early old-base factors below 1000 are padded, for example 500 becomes
            // "0500".
            if (iFator < 0 || iFator > 9999)
            {
                return string.Empty;
            }

            return iFator.ToString().CALTARIX_Preencher_Zeros(4);
        }

        /// <summary>
        /// Calcula o digito verificador pelo modulo 10 (pesos 2/1 alternados da direita pra esquerda, soma dos digitos do produto).
        /// </summary>
        public static string Modulo10(string strNumero)
        {
            // Null, empty or non-digit input returns an empty string instead of throwing.
            if (!Eh_Numerico(strNumero))
            {
                return string.Empty;
            }

            int iSoma = 0;
            int iPeso = 2;
            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                // Example "18": 8×2=16 becomes 1+6=7, and 1×1=1. The sum is 8, so the digit is
                // 10−8=2.
                int iProduto = (strNumero[i] - '0') * iPeso;
                if (iProduto > 9)
                {
                    iProduto = (iProduto / 10) + (iProduto % 10);
                }
                iSoma += iProduto;
                iPeso = (iPeso == 2) ? 1 : 2;
            }

            // A sum that is a multiple of 10 yields 10 here, returned as "0".
            int iResto = 10 - (iSoma % 10);
            if (iResto == 10)
            {
                return "0";
            }

            return iResto.ToString();
        }

        /// <summary>
        /// Calcula o digito verificador pelo modulo 11 usado no Santander (pesos 2..9 da direita pra esquerda).
        /// Resultado 10 ou 11 e substituido por 0.
        /// </summary>
        public static string Modulo11_SANTANDER(string Numero)
        {
            if (!Eh_Numerico(Numero))
            {
                return string.Empty;
            }

            int soma = 0;
            int iPeso = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                // The weight goes back to 2 after 9. Example "1234": 4×2+3×3+2×4+1×5=30, 30 mod
                // 11=8, and 11−8=3.
                soma += (Numero[i] - '0') * iPeso;
                iPeso = (iPeso == 9) ? 2 : (iPeso + 1);
            }

            // Remainders 0 and 1 give 11 and 10, both returned as 0.
            int iResto = 11 - (soma % 11);
            if (iResto >= 10)
            {
                iResto = 0;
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
