/*
 * Validates and normalizes the caller's beneficiary code, carteira, nosso número, due date and
 * value, then drives Boleto twice. The first instance builds the barcode; the second gets that
 * barcode added to the same parameters and derives the typed line. Any failed check returns at
 * once with Erro set and Sucesso false, so later fields stay empty. Length checks on both outputs
 * run before the typed line is formatted.
 */
using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    // Geração de Nosso Número, código de barras e linha digitável (IPTE)
    // dos boletos de cobrança da CAIXA.
    public class clsBoleto
    {
        /// <summary>
        /// On failure only Erro is set; on success every other field is filled and Erro stays
        /// empty.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; }
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
            public string Nosso_Numero_Calculado { get; set; } = string.Empty;
        }

        /// <summary>
        /// Bank code and currency become the first four digits of both the barcode and the typed
        /// line.
        /// </summary>
        private const string COMPENSACAO = "104";
        private const string MOEDA = "9";
        private const string CODIGO_MODALIDADE = "1";
        private const string NUMERO_PARCELA = "001";

        /// <summary>
        /// Inputs are zero-padded to these widths, and Boleto's substring offsets depend on
        /// carteira being 2 and nosso número being 15.
        /// </summary>
        private const int TAM_CARTEIRA = 2;
        private const int TAM_NOSSO_NUMERO = 15;
        private const int TAM_BENEFICIARIO_SEM_DV = 6;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string codigo_beneficiario, string carteira, string nosso_numero, DateTime vencimento, decimal valor)
        {
            clsBoleto_Preenchido sRetorno = new clsBoleto_Preenchido();

            // Código do beneficiário: 6 dígitos + DV calculado (módulo 11),
            // ou 7 dígitos usando o próprio 7º dígito como DV informado
            string sBeneficiarioSemDV = codigo_beneficiario.CALTARIX_Pegar_Numeros();
            // Two to seven digits pass. Up to six get a computed digit in Boleto, and seven use
            // the last digit as the check digit. A code shorter than six yields a barcode shorter
            // than 44, which the length check below rejects.
            if (sBeneficiarioSemDV.Length < 2 || sBeneficiarioSemDV.Length > 7)
            {
                sRetorno.Erro = "Codigo do beneficiario invalido. Esperado " + TAM_BENEFICIARIO_SEM_DV.ToString() + " digitos (DV calculado) ou " + (TAM_BENEFICIARIO_SEM_DV + 1).ToString() + " digitos (ultimo digito e o DV).";
                return sRetorno;
            }

            // Carteira: até TAM_CARTEIRA posições numéricas
            string sCarteira = Normalizar(carteira, TAM_CARTEIRA);
            if (sCarteira == null)
            {
                sRetorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return sRetorno;
            }

            // Nosso Número: até TAM_NOSSO_NUMERO posições numéricas, sem o DV
            string sNossoNumero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (sNossoNumero == null)
            {
                sRetorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos, sem o digito verificador.";
                return sRetorno;
            }

            // Fator de vencimento tem 4 posições (a partir de 22/02/2025 o fator reinicia em 1000)
            if (!Conferir_Fator_Vencimento(vencimento))
            {
                sRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return sRetorno;
            }

            // Valor do boleto: inteiro sem separador. Ex.: R$ 100,50 -> "0000010050"
            if (valor <= 0)
            {
                sRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return sRetorno;
            }
            // Rounding comes before the limit, so 99999999.994 passes and 99999999.995 fails
            // because it rounds to 100000000.00.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99M)
            {
                sRetorno.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return sRetorno;
            }
            string sValor = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

            // Código de barras e Nosso Número calculado (com DV) via Boleto
            Boleto_Parametro oParam = new Boleto_Parametro();
            oParam.Compensacao = COMPENSACAO;
            oParam.Moeda = MOEDA;
            oParam.Carteira = sCarteira;
            oParam.Vencimento = vencimento;
            oParam.CodigoAgenciaCooperativa = string.Empty;
            oParam.ValorBoleto = sValor;
            oParam.CodigoModalidade = CODIGO_MODALIDADE;
            oParam.CodigoBeneficiarioCliente = sBeneficiarioSemDV;
            oParam.CodigoBeneficiarioClienteDigito = string.Empty;
            oParam.NossoNumero = sNossoNumero;
            oParam.NumeroParcela = NUMERO_PARCELA;

            // Boleto rewrites only its own copy of the beneficiary fields, which leaves oParam
            // unchanged for the second instance.
            Boleto oBoleto = new Boleto(oParam);
            string sCodigoBarras = oBoleto.Codigo_Barras();
            string sNossoNumeroCalculado = oBoleto.NossoNumeroCalculado;

            if (sCodigoBarras == null || sCodigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                sRetorno.Erro = "O codigo de barras gerado tem " + (sCodigoBarras == null ? 0 : sCodigoBarras.Length).ToString() + " posicoes em vez de " + TAM_CODIGO_BARRAS.ToString() + ".";
                return sRetorno;
            }

            // Linha_digitavel reads the barcode only from the constructor parameter, which is why
            // a second instance is built after CodigoBarra is set.
            oParam.CodigoBarra = sCodigoBarras;
            Boleto oLinhaDigitavel = new Boleto(oParam);
            string sIPTE = oLinhaDigitavel.Linha_digitavel();

            if (sIPTE == null || sIPTE.Length != TAM_IPTE)
            {
                sRetorno.Erro = "A linha digitavel gerada tem " + (sIPTE == null ? 0 : sIPTE.Length).ToString() + " digitos em vez de " + TAM_IPTE.ToString() + ".";
                return sRetorno;
            }

            // Formatação visual em 5 campos separados: AAABC.CCCCD EEEEE.EEEEEY FFFFF.FFFFFF Z UUUUUUUUUUUUUU
            string sIPTEFormatado = sIPTE.Substring(0, 5) + "." + sIPTE.Substring(5, 5) + " ";
            sIPTEFormatado = sIPTEFormatado + sIPTE.Substring(10, 5) + "." + sIPTE.Substring(15, 6) + " ";
            sIPTEFormatado = sIPTEFormatado + sIPTE.Substring(21, 5) + "." + sIPTE.Substring(26, 6) + " ";
            sIPTEFormatado = sIPTEFormatado + sIPTE.Substring(32, 1) + " " + sIPTE.Substring(33, 14);

            sRetorno.Codigo_Barras = sCodigoBarras;
            sRetorno.IPTE_Formatado = sIPTEFormatado;
            sRetorno.Nosso_Numero_Calculado = sNossoNumeroCalculado;
            sRetorno.DAC_Nosso_Numero = sNossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
            sRetorno.Sucesso = true;

            return sRetorno;
        }

        // Mantém só os dígitos e completa com zeros à esquerda
        // até o tamanho informado.
        private static string Normalizar(string sValor, int iTamanho)
        {
            string sApenasNumeros = sValor.CALTARIX_Pegar_Numeros();
            // Null tells the caller to reject the input: no digits at all, or more than fit, e.g.
            // "123" for a two-position carteira.
            if (sApenasNumeros.Length == 0 || sApenasNumeros.Length > iTamanho)
                return null;
            return sApenasNumeros.CALTARIX_Preencher_Zeros(iTamanho);
        }

        /// <summary>
        /// Repeats fator_Data's rule on the date part only. It accepts 1000 to 9999, the values
        /// that print as exactly four digits, so the factor slot in the barcode keeps its width.
        /// </summary>
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime dBaseAntiga = new DateTime(1997, 10, 7);
            DateTime dInicioNova = new DateTime(2025, 2, 22);
            int iFator = (int)(dVencimento.Date - dBaseAntiga).TotalDays;
            if (dVencimento.Date >= dInicioNova)
                iFator = (int)(dVencimento.Date - dInicioNova).TotalDays + 1000;
            return iFator >= 1000 && iFator <= 9999;
        }
    }
}
