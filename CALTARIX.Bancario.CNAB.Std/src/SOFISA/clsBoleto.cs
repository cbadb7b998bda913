/*
 * Validates and normalizes raw slip data, runs Boleto_Sofisa or Boleto_Santander according to the
 * bank code, and packages the result. Gerar_Dados_Boleto checks each input in turn and returns at
 * the first failure, with Sucesso false and a message in Erro. On success it fills a
 * Boleto_Parametro, lets the chosen generator build the barcode and line, checks their lengths and
 * formats the line into groups.
 */
using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class clsBoleto
    {
        public const string BANCO_CORRESPONDENTE_SOFISA = "637";
        public const string BANCO_CORRESPONDENTE_SANTANDER = "033";

        private const string MOEDA = "9";
        private const string AGENCIA_SOFISA_COM_DIGITO = "0001";
        private const string AGENCIA_SOFISA_SEM_DIGITO = "1";
        private const int TAM_CARTEIRA = 3;
        private const int TAM_BENEFICIARIO = 7;
        private const int TAM_NOSSO_NUMERO = 12;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        /// <summary>
        /// Sucesso is true only when every check passes; on failure every string but Erro stays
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

        public static clsBoleto_Preenchido Gerar_Dados_Boleto(
            string banco_correspondente,
            string codigo_banco,
            string carteira,
            string codigo_beneficiario,
            string nosso_numero,
            DateTime vencimento,
            DateTime emissao,
            decimal valor)
        {
            var retorno = new clsBoleto_Preenchido();

            // Only the two bank constants are accepted, and this value also picks the generator
            // further down.
            string bancoCorr = banco_correspondente.CALTARIX_Pegar_Numeros();
            if (bancoCorr != BANCO_CORRESPONDENTE_SOFISA && bancoCorr != BANCO_CORRESPONDENTE_SANTANDER)
            {
                retorno.Erro = $"Banco correspondente invalido ({bancoCorr}). Esperado {BANCO_CORRESPONDENTE_SOFISA} (cobranca propria do Sofisa) ou {BANCO_CORRESPONDENTE_SANTANDER} (Santander).";
                return retorno;
            }

            string codBanco = Normalizar(codigo_banco, 3);
            if (codBanco == null) { retorno.Erro = "Codigo do banco invalido. Esperado ate 3 digitos numericos."; return retorno; }

            string cart = Normalizar(carteira, TAM_CARTEIRA);
            if (cart == null) { retorno.Erro = $"Carteira invalida. Esperado ate {TAM_CARTEIRA} digitos numericos."; return retorno; }

            string benef = Normalizar(codigo_beneficiario, TAM_BENEFICIARIO);
            if (benef == null) { retorno.Erro = $"Codigo do beneficiario invalido. Esperado ate {TAM_BENEFICIARIO} digitos numericos."; return retorno; }

            // A longer input is rejected by Normalizar rather than truncated.
            string nn = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (nn == null) { retorno.Erro = $"Nosso numero invalido. Esperado ate {TAM_NOSSO_NUMERO} digitos numericos, sem o digito verificador."; return retorno; }

            if (!Conferir_Fator_Vencimento(vencimento))
            {
                retorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return retorno;
            }

            if (valor <= 0)
            {
                retorno.Erro = "Valor do titulo deve ser maior que zero.";
                return retorno;
            }

            // The limit applies to the rounded amount: 99999999.995 rounds to 100000000.00 and is
            // rejected, while 99999999.994 passes.
            decimal valorArred = Math.Round(valor, 2, MidpointRounding.AwayFromZero);
            if (valorArred > 99999999.99m)
            {
                retorno.Erro = $"Valor do titulo excede o limite de {TAM_VALOR} posicoes do codigo de barras (R$ 99.999.999,99).";
                return retorno;
            }

            string valorTxt = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

            var objParametro = new Boleto_Parametro();
            objParametro.Compensacao = codBanco;
            objParametro.BancoCorrespondente = bancoCorr;
            objParametro.Moeda = MOEDA;
            objParametro.Carteira = cart;
            objParametro.Vencimento = vencimento;
            objParametro.Emissao = emissao;
            objParametro.ValorBoleto = valorTxt;
            objParametro.CodigoBeneficiarioCliente = benef;
            objParametro.DigitoBeneficiarioCliente = benef.CALTARIX_Pegar_Direita(1);
            objParametro.NossoNumero = nn;

            string codigoBarras;
            string linhaDigitavel;

            // Only the Boleto_Sofisa path sets the agency fields; Boleto_Santander reads neither,
            // so they stay empty there.
            if (bancoCorr == BANCO_CORRESPONDENTE_SOFISA)
            {
                objParametro.AgenciaComDigito = AGENCIA_SOFISA_COM_DIGITO;
                objParametro.AgenciaSemDigito = AGENCIA_SOFISA_SEM_DIGITO;
                var sofisa = new Boleto_Sofisa(objParametro);
                codigoBarras = sofisa.Codigo_Barras();
                linhaDigitavel = sofisa.Linha_digitavel();
            }
            else
            {
                var santander = new Boleto_Santander(objParametro);
                codigoBarras = santander.Codigo_Barras();
                linhaDigitavel = santander.Linha_digitavel();
            }

            // Both generators build these by concatenation, so a field of unexpected width shows
            // up here as a length other than 44 or 47.
            if (codigoBarras == null || codigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                retorno.Erro = $"O codigo de barras gerado tem {(codigoBarras?.Length ?? 0)} posicoes em vez de {TAM_CODIGO_BARRAS}.";
                return retorno;
            }

            if (linhaDigitavel == null || linhaDigitavel.Length != TAM_IPTE)
            {
                retorno.Erro = $"A linha digitavel gerada tem {(linhaDigitavel?.Length ?? 0)} digitos em vez de {TAM_IPTE}.";
                return retorno;
            }

            // Splits the 47 digits as 5.5 5.6 5.6 1 14, adding three dots and four spaces for 54
            // characters. The lone digit is the barcode check digit, and the last 14 are factor
            // and value.
            string formatado = linhaDigitavel.Substring(0, 5) + "." + linhaDigitavel.Substring(5, 5) + " ";
            formatado += linhaDigitavel.Substring(10, 5) + "." + linhaDigitavel.Substring(15, 6) + " ";
            formatado += linhaDigitavel.Substring(21, 5) + "." + linhaDigitavel.Substring(26, 6) + " ";
            formatado += linhaDigitavel.Substring(32, 1) + " " + linhaDigitavel.Substring(33, 14);

            retorno.Codigo_Barras = codigoBarras;
            retorno.IPTE_Formatado = formatado;
            retorno.Nosso_Numero_Calculado = objParametro.NossoNumeroCalculado;
            // The last character of NossoNumeroCalculado is the digit the generator appended.
            retorno.DAC_Nosso_Numero = objParametro.NossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
            retorno.Sucesso = true;
            return retorno;
        }

        /// <summary>
        /// Returns null when CALTARIX_Pegar_Numeros leaves nothing or more than iTamanho
        /// characters, and callers treat null as invalid. Otherwise the value is widened to
        /// iTamanho with CALTARIX_Preencher_Zeros.
        /// </summary>
        private static string Normalizar(string sValor, int iTamanho)
        {
            string somente = sValor.CALTARIX_Pegar_Numeros();
            if (somente.Length == 0 || somente.Length > iTamanho) return null;
            return somente.CALTARIX_Preencher_Zeros(iTamanho);
        }

        /// <summary>
        /// Repeats the generators' factor rule on the date part only, and accepts factors from 1000
        /// to 9999, the four-digit range. A due date 999 days after the first base date gives 999
        /// and is rejected.
        /// </summary>
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime dtInicio = new DateTime(1997, 10, 7);
            DateTime dtDGIT = new DateTime(2025, 2, 22);
            int fator = (int)((dVencimento.Date - dtInicio).TotalDays);
            if (dVencimento.Date >= dtDGIT)
            {
                fator = (int)((dVencimento.Date - dtDGIT).TotalDays) + 1000;
            }
            return fator >= 1000 && fator <= 9999;
        }
    }
}
