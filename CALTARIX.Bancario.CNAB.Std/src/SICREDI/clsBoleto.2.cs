/*
 * Validates and normalises the inputs for a boleto, builds a Boleto_Parametro from fixed constants
 * and the cleaned fields, and asks Boleto for the bar code and the typed line. Gerar_Dados_Boleto
 * runs its checks in a fixed order and stops at the first failure, returning a
 * clsBoleto_Preenchido whose Erro explains the failure. Normalizar and Conferir_Fator_Vencimento
 * are the private helpers for digit fields and due dates. On success the result carries the bar
 * code, the typed line grouped with dots and spaces, and the computed nosso numero together with
 * its last digit.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class clsBoleto
    {
        private const string COMPENSACAO = "748";
        private const string MOEDA = "9";
        private const string CARTEIRA = "1";
        private const string CODIGO_MODALIDADE = "1";
        private const string NUMERO_PARCELA = "001";
        /// <summary>
        /// These are the maximum digit counts that Normalizar accepts for each field. The
        /// beneficiary code is instead checked for exactly TAM_BENEFICIARIO + 1 digits.
        /// TAM_CODIGO_BARRAS and TAM_IPTE are the exact lengths required of Boleto's output.
        /// </summary>
        private const int TAM_AGENCIA = 4;
        private const int TAM_POSTO = 2;
        private const int TAM_BENEFICIARIO = 5;
        private const int TAM_BITE_GERACAO = 1;
        private const int TAM_NOSSO_NUMERO = 5;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        /// <summary>
        /// Every failure path sets only Erro, so the other strings stay empty and Sucesso stays
        /// false. Only the final success path fills the rest.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
            public string Nosso_Numero_Calculado { get; set; } = string.Empty;
        }

        public static clsBoleto_Preenchido Gerar_Dados_Boleto(
             string agencia
            , string posto
            , string codigo_beneficiario
            , string bite_geracao
            , string nosso_numero
            , DateTime vencimento
            , DateTime emissao
            , decimal valor
            )
        {
            clsBoleto_Preenchido lObjRetorno = new clsBoleto_Preenchido();

            // Agency input shorter than 4 digits, such as "12", is passed on for zero filling to 4
            // places rather than rejected.
            string lAgencia = clsBoleto.Normalizar(agencia, TAM_AGENCIA);
            if (lAgencia == null)
            {
                lObjRetorno.Erro = "Agencia / cooperativa invalida. Esperado ate " + TAM_AGENCIA + " digitos numericos.";
                return lObjRetorno;
            }

            string lPosto = clsBoleto.Normalizar(posto, TAM_POSTO);
            if (lPosto == null)
            {
                lObjRetorno.Erro = "Posto da cooperativa invalido. Esperado ate " + TAM_POSTO + " digitos numericos.";
                return lObjRetorno;
            }

            string lCodigoBeneficiario = Extensoes.CALTARIX_Pegar_Numeros(codigo_beneficiario);
            // A 6-digit value such as 123456 is split below into code 12345 and check digit 6. Any
            // other length is rejected, not padded.
            if (lCodigoBeneficiario.Length != TAM_BENEFICIARIO + 1)
            {
                lObjRetorno.Erro = "Codigo do beneficiario invalido. Esperado " + (TAM_BENEFICIARIO + 1) + " digitos numericos (" + TAM_BENEFICIARIO + " mais o digito verificador).";
                return lObjRetorno;
            }

            string lBeneficiario = Extensoes.CALTARIX_Pegar_Esquerda(lCodigoBeneficiario, TAM_BENEFICIARIO);
            string lDVBeneficiario = Extensoes.CALTARIX_Pegar_Direita(lCodigoBeneficiario, 1);

            string lBite = clsBoleto.Normalizar(bite_geracao, TAM_BITE_GERACAO);
            if (lBite == null)
            {
                lObjRetorno.Erro = "Bite de geracao invalido. Esperado " + TAM_BITE_GERACAO + " digito numerico (0 a 9).";
                return lObjRetorno;
            }

            string lNossoNumero = clsBoleto.Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (lNossoNumero == null)
            {
                lObjRetorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO + " digitos numericos, sem o ano, sem o bite e sem o digito verificador.";
                return lObjRetorno;
            }

            if (emissao == DateTime.MinValue)
            {
                lObjRetorno.Erro = "Data de emissao nao informada. Ela e obrigatoria: o ano entra no nosso numero do SICREDI.";
                return lObjRetorno;
            }

            if (!clsBoleto.Conferir_Fator_Vencimento(vencimento))
            {
                lObjRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return lObjRetorno;
            }

            if (valor <= 0)
            {
                lObjRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return lObjRetorno;
            }

            // Rounding to cents first means 99999999.994 passes, while 99999999.995 rounds to
            // 100000000.00 and is rejected.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
            {
                lObjRetorno.Erro = "Valor do titulo excede o limite de " + TAM_VALOR + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return lObjRetorno;
            }

            // The result has ten digits with two decimals, matching TAM_VALOR; the check above
            // keeps the value within that width.
            string lValor = Extensoes.CALTARIX_Pegar_Numero_Largura_Fixa(valor, 2, TAM_VALOR);

            Boleto_Parametro lPar = new Boleto_Parametro();
            lPar.Compensacao = COMPENSACAO;
            lPar.Moeda = MOEDA;
            lPar.Carteira = CARTEIRA;
            lPar.CodigoModalidade = CODIGO_MODALIDADE;
            lPar.NumeroParcela = NUMERO_PARCELA;
            lPar.Vencimento = vencimento;
            lPar.Emissao = emissao;
            lPar.CodigoAgenciaCooperativa = lAgencia;
            lPar.PostoCooperativaCredito = lPosto;
            lPar.CodigoBeneficiarioCliente = lBeneficiario;
            lPar.DigitoBeneficiarioCliente = lDVBeneficiario;
            lPar.Bite_Geracao = lBite;
            lPar.NossoNumero = lNossoNumero;
            lPar.ValorBoleto = lValor;

            // The outputs of Boleto are length-checked below before any slicing.
            Boleto lBoleto = new Boleto(lPar);
            string lCodigoBarras = lBoleto.Codigo_Barras();
            string lLinha = lBoleto.Linha_digitavel();

            if (lCodigoBarras == null || lCodigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                lObjRetorno.Erro = "O codigo de barras gerado tem " + (lCodigoBarras == null ? 0 : lCodigoBarras.Length) + " posicoes em vez de " + TAM_CODIGO_BARRAS + ".";
                return lObjRetorno;
            }

            // The exact-length checks keep every Substring call below within range.
            if (lLinha == null || lLinha.Length != TAM_IPTE)
            {
                lObjRetorno.Erro = "A linha digitavel gerada tem " + (lLinha == null ? 0 : lLinha.Length) + " digitos em vez de " + TAM_IPTE + ".";
                return lObjRetorno;
            }

            // Splits the 47 digits into groups of 5.5, 5.6, 5.6, 1 and 14.
            string lLinhaFormatada = lLinha.Substring(0, 5) + "." + lLinha.Substring(5, 5) + " ";
            lLinhaFormatada += lLinha.Substring(10, 5) + "." + lLinha.Substring(15, 6) + " ";
            lLinhaFormatada += lLinha.Substring(21, 5) + "." + lLinha.Substring(26, 6) + " ";
            lLinhaFormatada += lLinha.Substring(32, 1) + " " + lLinha.Substring(33, 14);

            lObjRetorno.Codigo_Barras = lCodigoBarras;
            lObjRetorno.IPTE_Formatado = lLinhaFormatada;
            // NossoNumeroCalculado is read from lPar after the Boleto calls, and its last
            // character is returned separately as the DAC.
            lObjRetorno.Nosso_Numero_Calculado = lPar.NossoNumeroCalculado;
            lObjRetorno.DAC_Nosso_Numero = Extensoes.CALTARIX_Pegar_Direita(lPar.NossoNumeroCalculado, 1);
            lObjRetorno.Sucesso = true;
            return lObjRetorno;
        }

        //Normaliza um valor numerico para o tamanho exigido. Retorna nulo se o valor ficou maior que o espaco previsto ou se nao e numerico.
        private static string Normalizar(string sValor, int iTamanho)
        {
            string lNumeros = Extensoes.CALTARIX_Pegar_Numeros(sValor);

            // Empty input and input with too many digits both fail. For posto (width 2), "7" is
            // accepted and zero filled, while "123" returns null.
            if (lNumeros.Length == 0 || lNumeros.Length > iTamanho)
            {
                return null;
            }

            return (ExtString.CALTARIX_Preencher_Zeros(lNumeros, iTamanho));
        }

        //Confere se a data de vencimento cabe nas 4 posicoes de fator do boleto, que comeca em 1997 e recomeca em 2025.
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime lBase = new DateTime(1997, 10, 7);
            DateTime lVirada = new DateTime(2025, 2, 22);

            // Days since lBase are truncated to whole days, so the day before lVirada yields 9999.
            int lFator = (int)(dVencimento.Date - lBase).TotalDays;

            // From lVirada on, the count restarts, so lVirada maps to 1000 and the next day to
            // 1001.
            if (dVencimento.Date >= lVirada)
            {
                lFator = (int)(dVencimento.Date - lVirada).TotalDays + 1000;
            }

            // Dates fewer than 1000 days after lBase fail. Dates more than 8999 days after lVirada
            // also fail, since they would exceed 9999.
            return (lFator >= 1000 && lFator <= 9999 ? true : false);
        }
    }
}
