using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.BB
{
    /// <summary>
    /// Geracao das informacoes utilizadas na impressao de boletos do Banco do Brasil (codificacao FEBRABAN).
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// The barcode and typeable-line positions below assume this 3-character bank code followed
        /// by the 1-character currency code.
        /// </summary>
        private const string COD_BANCO = "001";
        private const string COD_MOEDA = "9";                   // REAL
        /// <summary>
        /// Six characters here, plus 17 of reference number and 2 of portfolio, make the
        /// 25-character free field.
        /// </summary>
        private const string ZEROS_INICIAIS = "000000";         // Reservado no campo livre do codigo de barras quando o convenio tem 7 posicoes
        private const int TAM_CONVENIO = 7;
        private const int TAM_CARTEIRA = 2;
        private const int TAM_NOSSO_NUMERO = 17;                // Convenio de 7 + sequencial de 10
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// Pesquisar informacoes referente aos principais dados do boleto bancario.
        /// Este metodo retorna o codigo de barras e a linha digitavel de acordo com as informacoes de:<para/>
        ///             <paramref name="convenio"/> <para/>
        ///             <paramref name="carteira"/> <para/>
        ///             <paramref name="nosso_numero"/> <para/>
        ///             <paramref name="vencimento"/> <para/>
        ///             <paramref name="valor"/> <para/><para/>
        /// Layout suportado: Convenio de 7 digitos (nosso numero de 17 posicoes = convenio de 7 + sequencial de 10).
        /// Convenios de 6 ou 8 posicoes nao sao suportados neste metodo.
        /// </summary>
        /// <param name="convenio">Convenio do cliente contratante no Banco do Brasil. Suportado apenas convenio de 7 posicoes</param>
        /// <param name="carteira">Carteira do cliente. 2 posicoes.</param>
        /// <param name="nosso_numero">Nosso numero. Ate 17 digitos (convenio de 7 + sequencial de 10), completado com zeros a esquerda</param>
        /// <param name="vencimento">Data de vencimento. Data minima 07/OUT/1997; a partir de 22/02/2025 o fator de vencimento reinicia em 1000</param>
        /// <param name="valor">Valor do titulo em reais com 2 casas decimais. Maximo 99.999.999,99</param>
        /// <returns>Objeto com os campos preenchidos. Sucesso indica se todas as regras de formatacao foram satisfeitas.</returns>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string convenio, string carteira, string nosso_numero, DateTime vencimento, decimal valor)
        {
            // Sucesso stays false until every check passes, so any early return carries only Erro
            // and leaves the barcode fields empty.
            clsBoleto_Preenchido myRetorno = new clsBoleto_Preenchido();

            #region Normalizacao e validacao dos principais campos
            // Convenio - apenas 7 posicoes suportadas
            string sConvenio = convenio.CALTARIX_Pegar_Numeros();
            // Only the length of the agreement is checked here. Its value is not compared with the
            // leading digits of the reference number.
            if (sConvenio.Length != TAM_CONVENIO)
            {
                myRetorno.Erro = $"Convenio invalido. Esta modalidade atende apenas convenio de {TAM_CONVENIO.ToString()} posicoes, e o informado tem {sConvenio.Length.ToString()}.";
                return myRetorno;
            }

            // Carteira - ate 2 posicoes
            string sCarteira = carteira.CALTARIX_Pegar_Numeros();
            // Empty or more than two digits is rejected; one digit is padded to two, for example
            // "7" becomes "07".
            if (sCarteira.Length == 0 || sCarteira.Length > TAM_CARTEIRA)
            {
                myRetorno.Erro = $"Carteira invalida. Esperado ate {TAM_CARTEIRA.ToString()} digitos numericos.";
                return myRetorno;
            }
            // Preenche zeros a esquerda
            sCarteira = sCarteira.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            // Nosso numero
            string sNossoNumero = nosso_numero.CALTARIX_Pegar_Numeros();
            // A reference number shorter than 17 digits is padded on the left, so "12345" fills
            // the field as twelve zeros followed by 12345.
            if (sNossoNumero.Length == 0 || sNossoNumero.Length > TAM_NOSSO_NUMERO)
            {
                myRetorno.Erro = $"Nosso numero invalido. Esperado ate {TAM_NOSSO_NUMERO.ToString()} digitos numericos (convenio de {TAM_CONVENIO.ToString()} mais sequencial de {TAM_VALOR.ToString()}).";
                return myRetorno;
            }
            // Padding happens only after the length check, so the field is always exactly 17
            // digits wide.
            sNossoNumero = sNossoNumero.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO);
            #endregion

            #region Formacao do codigo de barras (44 posicoes)
            // Formato: 3 posicoes banco + 1 moeda + 1 DV + 4 fator vencimento + 10 valor + 25 campo livre
            string sBanco = COD_BANCO;
            string sMoeda = COD_MOEDA;
            // An empty result means the date is outside the 0..9999 range, and the length check
            // below catches that.
            string sFator = Get_FatorVencimento_Novo(vencimento);
            if (sFator.Length != TAM_FATOR)
            {
                myRetorno.Erro = $"Data de vencimento fora da faixa suportada pelo fator de vencimento ({TAM_FATOR.ToString()} posicoes).";
                return myRetorno;
            }

            // Zero and negative amounts are rejected before the conversion to cents.
            if (valor <= 0)
            {
                myRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return myRetorno;
            }
            // Amounts with more than 2 decimals are rounded half away from zero, for example
            // 123.455 becomes 12346 cents and is written as "0000012346".
            decimal dValorCentavos = Math.Round(valor * 100m, 0, MidpointRounding.AwayFromZero);
            // 9999999999 cents is the largest value that fits the 10-character amount field.
            if (dValorCentavos > 9999999999m)
            {
                myRetorno.Erro = $"Valor do titulo excede o limite de {TAM_VALOR.ToString()} posicoes do codigo de barras (R$ 99.999.999,99).";
                return myRetorno;
            }
            string sValor = ((long)dValorCentavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // Campo livre FEBRABAN padrao BB convenio de 7 digitos:
            // posicoes 20-25: zeros iniciais; 26-42: nosso numero (convenio + sequencial); 43-44: carteira
            string sCampoLivre = ZEROS_INICIAIS + sNossoNumero + sCarteira;

            // The general check digit is computed over 43 characters, with the digit itself left
            // out. It is then inserted at position 5 of the 44-character barcode.
            string sCodigoBarras = sBanco + sMoeda + sFator + sValor + sCampoLivre;
            // Calculo do DV geral do codigo de barras (mod 11, base FEBRABAN/ITAU/BB/BRADESCO)
            string sDAC_Barras = Modulo11_ITAU_BB_BRADESCO(sCodigoBarras);
            // Every Substring offset below depends on this exact 44-character order.
            string sCodigoBarrasComDAC = sBanco + sMoeda + sDAC_Barras + sFator + sValor + sCampoLivre;
            #endregion

            #region Montagem da linha digitavel (FEBRABAN campos 1..5)
            // Campo 1: posicoes 1-3 banco + posicao 4 moeda + posicoes 20-24 do codigo de barras + DV (mod 10)
            string sCampo1 = sBanco + sMoeda + sCodigoBarrasComDAC.Substring(19, 5);
            // Each of the first three fields gets its own mod-10 digit, independent of the general
            // mod-11 digit.
            string sDV1 = Modulo10(sCampo1);
            sCampo1 = sCampo1 + sDV1;

            // Campo 2: posicoes 25-34 do codigo de barras + DV (mod 10)
            string sCampo2 = sCodigoBarrasComDAC.Substring(24, TAM_VALOR);
            string sDV2 = Modulo10(sCampo2);
            sCampo2 = sCampo2 + sDV2;

            // Campo 3: posicoes 35-44 do codigo de barras + DV (mod 10)
            string sCampo3 = sCodigoBarrasComDAC.Substring(34, TAM_VALOR);
            string sDV3 = Modulo10(sCampo3);
            sCampo3 = sCampo3 + sDV3;

            // Campo 4: DV geral do codigo de barras
            string sCampo4 = sCodigoBarrasComDAC.Substring(4, 1);

            // Campo 5: fator de vencimento + valor (10 posicoes)
            string sCampo5 = sCodigoBarrasComDAC.Substring(5, 4) + sCodigoBarrasComDAC.Substring(9, TAM_VALOR);

            // Monta linha digitavel formatada com pontos e espacos (47 digitos)
            string sLinhaDigitavel = $"{sCampo1.CALTARIX_Pegar_Esquerda(5)}.{sCampo1.CALTARIX_Pegar_Direita(5)} ";
            // Fields 2 and 3 have 11 characters each, so they split 5 + 6. Field 1 has 10
            // characters and splits 5 + 5.
            sLinhaDigitavel += $"{sCampo2.CALTARIX_Pegar_Esquerda(5)}.{sCampo2.CALTARIX_Pegar_Direita(6)} ";
            sLinhaDigitavel += $"{sCampo3.CALTARIX_Pegar_Esquerda(5)}.{sCampo3.CALTARIX_Pegar_Direita(6)} ";
            // Field lengths 10 + 11 + 11 + 1 + 14 give the 47 digits of the typeable line, not
            // counting the separators.
            sLinhaDigitavel += $"{sCampo4} {sCampo5}";
            #endregion

            // Retorno
            myRetorno.Codigo_Barras = sCodigoBarrasComDAC;
            myRetorno.IPTE_Formatado = sLinhaDigitavel;
            // The reference-number check digit is not computed for the 7-digit agreement layout,
            // so this field stays empty.
            myRetorno.DAC_Nosso_Numero = string.Empty;
            myRetorno.Sucesso = true;
            return myRetorno;
        }

        /// <summary>
        /// Calculo do fator de vencimento FEBRABAN.
        /// Quando a data for >= 22/02/2025, o ciclo reinicia em 1000.
        /// Antes disso, usa a contagem de dias desde 07/10/1997.
        /// </summary>
        /// <param name="dVencimento">Data de vencimento para calculo do fator</param>
        /// <returns>Fator de 4 posicoes (zeros a esquerda) ou string vazia se a data estiver fora da faixa suportada</returns>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento)
        {
            // Mudanca de ciclo a partir de 22/02/2025
            DateTime dMudanca = new DateTime(2025, 02, 22);
            // Examples: 22/02/2025 gives 1000, 23/02/2025 gives 1001, and 21/02/2025 gives 9999
            // under the original count.
            int iFator;
            if (dVencimento.Date >= dMudanca)
            {
                // Ciclo novo - inicia em 1000 em 22/02/2025
                iFator = (int)(dVencimento.Date - dMudanca).TotalDays + 1000;
            }
            else
            {
                // Ciclo original - dias corridos desde 07/10/1997
                iFator = (int)(dVencimento.Date - new DateTime(1997, 10, 07)).TotalDays;
            }

            // Garante que cabe em 4 posicoes
            if (iFator < 0 || iFator > 9999)
            {
                // Callers treat the empty string as "out of range". Dates before 07/10/1997 or far
                // past the restart date land here.
                return string.Empty;
            }
            return iFator.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        /// <summary>
        /// Calcula DV de modulo 10 (algoritmo padrao FEBRABAN)
        /// </summary>
        public static string Modulo10(string strNumero)
        {
            // Any non-digit character, or empty or null input, yields an empty check digit instead
            // of an exception.
            if (!Eh_Numerico(strNumero))
            {
                return string.Empty;
            }
            int Dezenas;
            int Mult = 2;
            int Resultado = 0;
            int Total;

            // ----- Separa Numero -----
            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                // Subtracting 48 turns the ASCII digit into its numeric value.
                Total = (((int)strNumero[i] - 48) * Mult);
                if (Total > 9)
                {
                    // A product above 9 is replaced by the sum of its digits, for example 7*2=14
                    // becomes 1+4=5.
                    Total = (Total / 10 + (Total % 10));
                }
                Resultado = Resultado + Total;
                // Weights alternate 2,1,2,... starting from the rightmost digit. For example,
                // "123" gives 3*2 + 2*1 + 1*2 = 10, so the check digit is 0.
                Mult = (Mult == 2) ? 1 : 2;
            }

            // A sum that is a multiple of 10 would give 10, so it is mapped to "0" to keep a
            // single digit.
            Dezenas = (10 - (Resultado % 10));
            if (Dezenas == 10)
            {
                return "0";
            }
            return Dezenas.ToString();
        }

        /// <summary>
        /// Calcula DV de modulo 11, conforme base 2-9 do FEBRABAN (Itau, Bradesco, BB)
        /// </summary>
        public static string Modulo11_ITAU_BB_BRADESCO(string Numero)
        {
            if (!Eh_Numerico(Numero))
            {
                return string.Empty;
            }
            int Total = 0;
            int Mult = 2;
            int Resultado;

            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                Total = Total + (((int)Numero[i] - 48) * Mult);
                // Weights cycle 2 through 9 starting from the rightmost digit, then restart at 2.
                Mult = (Mult == 9) ? 2 : Mult + 1;
            }
            Resultado = 11 - (Total % 11);
            // Results 0, 10 and 11 all become 1, so the barcode check digit is never 0 and always
            // a single digit.
            if (Resultado == 0 || Resultado == 10 || Resultado == 11)
            {
                Resultado = 1;
            }
            return Resultado.ToString();
        }

        private static bool Eh_Numerico(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return false;
            }
            for (int i = 0; i < sTexto.Length; i++)
            {
                // Only the ASCII digits 0-9 are accepted. Other Unicode digits fail this check.
                if (sTexto[i] < '0' || sTexto[i] > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Objeto com os campos do boleto preenchidos apos o calculo
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            /// <summary>
            /// The typeable line with dots and spaces, filled only when Sucesso is true.
            /// </summary>
            public string IPTE_Formatado { get; set; } = string.Empty;      // Linha digitavel formatada (47 digitos com pontos e espacos)
            public string Codigo_Barras { get; set; } = string.Empty;       // Codigo de barras 44 posicoes
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }
    }
}
