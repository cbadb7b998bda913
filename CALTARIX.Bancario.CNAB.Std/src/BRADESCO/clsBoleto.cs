/*
 * Builds the 44-digit barcode and the formatted digitable line (IPTE) of a boleto from agency,
 * account, wallet, nosso número with its check digit, due date and amount. Gerar_Dados_Boleto
 * reduces each input to digits of fixed width and checks the nosso número check digit with
 * Modulo11_Base_7_Nosso_Numero_Bradesco. It then builds the barcode, whose general check digit
 * comes from Modulo11_ITAU_BB_BRADESCO, and cuts it into IPTE fields that each get a Modulo10
 * digit. When a check fails, the method returns early with Erro filled and Sucesso left false. The
 * class keeps only constants and static methods, so calls share no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.BRADESCO {
    /// <summary>
    /// Instances carry nothing: every member is a constant, a static method or the nested result
    /// type.
    /// </summary>
    public class clsBoleto {
        // Constantes gerais
        private const string COD_BANCO = "237";
        /// <summary>
        /// Digit written right after the bank code, as position 4 of the barcode and of the first
        /// IPTE field.
        /// </summary>
        private const string COD_MOEDA = "9";
        /// <summary>
        /// Final position of the free field, which brings 4 + 2 + 11 + 7 digits up to the 25 the
        /// barcode needs.
        /// </summary>
        private const string ZERO_FINAL = "0";
        private const int TAM_AGENCIA = 4;
        /// <summary>
        /// Width of the account number without its check digit, after zero padding.
        /// </summary>
        private const int TAM_CONTA = 7;
        private const int TAM_CARTEIRA = 2;
        /// <summary>
        /// Digits of the nosso número without its DAC. The input must have one more character than
        /// this.
        /// </summary>
        private const int TAM_NOSSO_NUMERO = 11;
        /// <summary>
        /// Also used as the divisor in Modulo10 and as the length of IPTE fields 2 and 3, which are
        /// 10 digits each.
        /// </summary>
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// Gera o IPTE e o código de barras dos boletos de cobrança do Bradesco.<br></br>
        /// <br></br>
        /// Layout baseado em 'Layout de Arquivo - Boleto de Cobrança Registrada - v2025.07.07' (p.49-50).<br></br>
        /// O nosso número informado deve ser o "número completo" no formato do campo 7.7<br></br>
        /// </summary>
        [SuppressMessage("Critical Code Smells", "S107:Methods should not have too many parameters", Justification = "<Pending>")]
        public static clsBoleto.clsBoleto_Preenchido Gerar_Dados_Boleto( string agencia
            , string numero_conta_com_digito
            , string carteira
            , string nosso_numero_com_dac
            , DateTime vencimento
            , decimal valor) {
            // Variáveis auxiliares
            string sParte;
            // The 25 positions that follow the amount in the barcode.
            string sCampoLivre;
            string sCalculo;
            // Sucesso starts false, so every early return below reports failure with only Erro
            // filled.
            clsBoleto.clsBoleto_Preenchido oRetorno = new();

            // Limpar de DV e validar os dados informados
            sParte = Separar_Antes_Do_Hifen(agencia);
            // The hyphen split runs before the digit filter, so a check digit after '-' is dropped
            // instead of merged: "1234-5" gives "1234", not "12345". A null or empty agency
            // becomes empty and fails the next check.
            sParte = sParte.CALTARIX_Pegar_Numeros();
            if (sParte.Length == 0 || sParte.Length > TAM_AGENCIA) {
                oRetorno.Erro = "Agencia invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            // Padded to 4 positions, for example "12" becomes "0012".
            agencia = sParte.CALTARIX_Preencher_Zeros(TAM_AGENCIA);

            // Only the part before the first hyphen is kept, for example "1234567-8" gives
            // "1234567".
            sParte = Separar_Antes_Do_Hifen(numero_conta_com_digito);
            sParte = sParte.CALTARIX_Pegar_Numeros();
            if (sParte.Length == 0 || sParte.Length > TAM_CONTA) {
                oRetorno.Erro = "Numero da conta invalido. Esperado ate " + TAM_CONTA.ToString() + " digitos numericos antes do digito verificador.";
                return oRetorno;
            }
            // From here on this parameter holds the 7-digit account without its check digit.
            numero_conta_com_digito = sParte.CALTARIX_Preencher_Zeros(TAM_CONTA);

            // The wallet has no hyphen split. Every digit in it counts.
            sParte = carteira.CALTARIX_Pegar_Numeros();
            if (sParte.Length == 0 || sParte.Length > TAM_CARTEIRA) {
                oRetorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            // The padded form enters the DAC calculation below, so "9" and "09" give the same DAC.
            carteira = sParte.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            // Nosso número vem no formato do campo 7.7 (12 posições: 11 dígitos + DAC).
            string nossoNumeroSeguro = (nosso_numero_com_dac ?? string.Empty).Trim();
            // The length is checked after trimming and before any digit filter. Separators inside
            // the value count as characters and then fail the numeric check.
            if (nossoNumeroSeguro.Length != TAM_NOSSO_NUMERO + 1) {
                oRetorno.Erro = "Nosso numero invalido. Esperado " + (TAM_NOSSO_NUMERO + 1).ToString() + " caracteres (" + TAM_NOSSO_NUMERO.ToString() + " digitos mais o DAC).";
                return oRetorno;
            }
            // The last character may be 'P', so only the first 11 characters are tested as digits.
            string dacInformado = nossoNumeroSeguro.CALTARIX_Pegar_Direita(1);
            string numeroSemDac = nossoNumeroSeguro.CALTARIX_Pegar_Esquerda(TAM_NOSSO_NUMERO);
            if (!Eh_Numerico(numeroSemDac)) {
                oRetorno.Erro = "Nosso numero invalido. Os " + TAM_NOSSO_NUMERO.ToString() + " primeiros caracteres devem ser numericos.";
                return oRetorno;
            }
            // The DAC is computed over 13 digits: the padded wallet followed by the 11-digit
            // number.
            string dacCalculado = Modulo11_Base_7_Nosso_Numero_Bradesco(carteira + numeroSemDac);
            // The comparison is ordinal, so a lowercase "p" does not match a computed "P".
            if (dacInformado != dacCalculado) {
                oRetorno.Erro = "DAC do nosso numero informado (" + dacInformado + ") nao confere com o calculado para a carteira "
                    + carteira + " e o nosso numero " + numeroSemDac + " (" + dacCalculado + ").";
                return oRetorno;
            }

            // Proseguir com o preenchimento do código de barras
            string codigoBanco = COD_BANCO;
            string codigoMoeda = COD_MOEDA;
            // Returns empty for dates out of range, and the length check below catches that.
            string fatorVencimento = Get_FatorVencimento_Novo(vencimento);
            if (fatorVencimento.Length != TAM_FATOR) {
                oRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return oRetorno;
            }

            if (valor <= 0) {
                oRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return oRetorno;
            }

            // Rounds to whole cents away from zero. For example, 10.005 becomes 1000.5 and then
            // 1001 cents.
            decimal valorCentavos = Math.Round(decimal.Multiply(valor, 100), 0, MidpointRounding.AwayFromZero);
            if (valorCentavos > 9999999999L) {
                oRetorno.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return oRetorno;
            }
            // For example, 150.75 gives 15075 cents, written as "0000015075".
            string valorFormatado = ((long)valorCentavos)
                .ToString()
                .CALTARIX_Preencher_Zeros(TAM_VALOR);

            // 4 + 2 + 11 + 7 + 1 = 25 positions, so the barcode before its check digit has 3 + 1 +
            // 4 + 10 + 25 = 43 digits.
            sCampoLivre = agencia + carteira + numeroSemDac + numero_conta_com_digito + ZERO_FINAL;

            // Montar o código de barras passo a passo
            string codigoBarras = codigoBanco + codigoMoeda + fatorVencimento + valorFormatado + sCampoLivre;
            // The check digit is computed over those 43 digits. It always comes back as one
            // character from "1" to "9", so inserting it keeps the barcode at 44.
            codigoBarras = Modulo11_ITAU_BB_BRADESCO(codigoBarras);
            // Kept before codigoBarras is overwritten, because field 4 of the IPTE is this digit
            // alone.
            string sDVGeral = codigoBarras;
            // Rebuilds the barcode with the general check digit at the fifth position, after the
            // bank and currency digits.
            codigoBarras = codigoBanco + codigoMoeda + codigoBarras + fatorVencimento + valorFormatado + sCampoLivre;

            // Montar o IPTE formatado
            sCalculo = Modulo10(codigoBanco + codigoMoeda + sCampoLivre.CALTARIX_Pegar_Esquerda(5));
            // Field 1 is the bank, the currency and the first 5 free-field digits (9 digits), plus
            // its Modulo10 digit.
            sParte = codigoBanco + codigoMoeda + sCampoLivre.CALTARIX_Pegar_Esquerda(5) + sCalculo;

            // Field 2 uses free-field indexes 5 to 14, with TAM_VALOR serving as the length 10.
            sCalculo = Modulo10(sCampoLivre.Substring(5, TAM_VALOR));
            string sSegundaParte = sCampoLivre.Substring(5, TAM_VALOR) + sCalculo;

            // Field 3 uses the last 10 free-field digits, indexes 15 to 24.
            sCalculo = Modulo10(sCampoLivre.Substring(15, TAM_VALOR));
            string sTerceiraParte = sCampoLivre.Substring(15, TAM_VALOR) + sCalculo;

            // Field 5 is the 4-digit factor plus the 10-digit amount, 14 digits with no digit of
            // its own.
            string sFatorVenc_Valor = fatorVencimento + valorFormatado;

            // Splits the 10 characters of field 1 as 5 + "." + 5, followed by a space.
            string iPTE = sParte.CALTARIX_Pegar_Esquerda(5) + "." + sParte.CALTARIX_Pegar_Direita(5) + " ";
            // Fields 2 and 3 have 11 characters, so they split as 5 + "." + 6.
            iPTE += sSegundaParte.CALTARIX_Pegar_Esquerda(5) + "." + sSegundaParte.CALTARIX_Pegar_Direita(6) + " ";
            iPTE += sTerceiraParte.CALTARIX_Pegar_Esquerda(5) + "." + sTerceiraParte.CALTARIX_Pegar_Direita(6) + " ";
            iPTE += sDVGeral + " ";
            iPTE += sFatorVenc_Valor;

            oRetorno.Codigo_Barras = codigoBarras;
            oRetorno.IPTE_Formatado = iPTE;
            // After the check above, this equals the DAC that was passed in.
            oRetorno.DAC_Nosso_Numero = dacCalculado;
            // Set only after every field has been filled, so Sucesso true means all outputs are
            // present.
            oRetorno.Sucesso = true;
            return oRetorno;
        }

        /// <summary>
        /// Gerar o Fator de Vencimento no código de barras, não pode ser utilizado para remessa de boleto
        /// </summary>
        /// <param name="dVencimento">Data a consultar o fator de vencimento atual</param>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento) {
            // For dates on or after the newer base, the factor is days since that base plus 1000.
            // The base day gives 1000 and 30 days later gives 1030.
            const int fatorRolloverBaseNoAno = 1000;
            DateTime dataBase = new(2025, 2, 22);
            long resultado;
            if (dVencimento.Date >= dataBase) {
                resultado = (long)((dVencimento.Date - dataBase).TotalDays + fatorRolloverBaseNoAno);
            } else {
                // Earlier dates count days from the older base. The day before the newer base
                // gives 9999, so the factor restarts at 1000 instead of overflowing four digits.
                // Dates before the older base give a negative count.
                resultado = (long)(dVencimento.Date - new DateTime(1997, 10, 07)).TotalDays;
            }

            // The newer branch passes 9999 once 9000 days have gone by after its base. Values out
            // of range return empty, and callers treat that as an error.
            if (resultado < 0 || resultado > 9999) {
                return string.Empty;
            }
            return resultado.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        /// <summary>
        /// Non-numeric or empty input returns empty. Otherwise it returns one digit from "0" to
        /// "9".
        /// </summary>
        public static string Modulo10(string strNumero) {
            if (!Eh_Numerico(strNumero)) {
                return string.Empty;
            }

            int mult = 0;
            int soma = 0;
            int peso = 2;
            // Weights alternate 2, 1, 2, … starting at the rightmost digit. For example, "2379"
            // gives 9×2=18→9, 7×1=7, 3×2=6, 2×1=2, sum 24, and the digit is 10−4=6.
            for (int i = strNumero.Length - 1; i >= 0; i--) {
                // Subtracting 48 turns '0'..'9' into 0..9. Eh_Numerico has already ruled out other
                // characters.
                mult = (strNumero[i] - 48) * peso;
                if (mult > 9) {
                    // A two-digit product is replaced by the sum of its digits, for example 14
                    // becomes 1 + 4 = 5.
                    mult = mult / (int)TAM_VALOR + mult % (int)TAM_VALOR;
                }

                soma = soma + mult;
                peso = (peso == 2) ? 1 : 2;
            }

            int dac;
            int resto = soma % 10;
            dac = 10 - resto;
            // A sum that is a multiple of 10 gives the digit "0".
            if (dac == 10) {
                return "0";
            }

            return dac.ToString();
        }

        public static string Modulo11_ITAU_BB_BRADESCO(string Numero) {
            if (!Eh_Numerico(Numero)) {
                return string.Empty;
            }

            int Total = 0;
            int Peso = 2;
            // Weights run 2 to 9 from the right and then repeat. For example, "123" gives 3×2 +
            // 2×3 + 1×4 = 16, 16 % 11 = 5, and the digit is 11 − 5 = 6.
            for (int Posicao = Numero.Length - 1; Posicao >= 0; Posicao--) {
                Total += (Numero[Posicao] - '0') * Peso;
                Peso = Peso == 9 ? 2 : Peso + 1;
            }

            int Resto;
            int Resultado;
            Resto = Total % 11;
            Resultado = 11 - Resto;
            // Results of 10 and 11 both become 1, so this method never returns "0".
            switch (Resultado) {
                case 0:
                case 10:
                case 11:
                    Resultado = 1;
                    break;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Calcula e retorna o dígito verificador do campo Nosso Número (7.7, página 49 do Manual do Cliente).
        /// Pesos cíclicos 2-7 aplicados da direita para a esquerda sobre os 13 dígitos compostos por
        /// Carteira (2) + Nosso Número sem DAC (11). Resultado: 11 - (SOMA % 11) com mapeamento
        /// 10 → P e 11 → 0.
        /// </summary>
        /// <param name="Numero">Concatenação de carteira (2 dígitos) com o nosso número sem DAC (11 dígitos).</param>
        public static string Modulo11_Base_7_Nosso_Numero_Bradesco(string Numero) {
            if (!Eh_Numerico(Numero)) {
                return string.Empty;
            }

            int Total = 0;
            int Peso = 2;
            // Weights run 2 to 7 from the right. For example, wallet "19" with "00000000002" gives
            // 2×2 + 9×7 + 1×2 = 69, 69 % 11 = 3, and the DAC is 8.
            for (int Posicao = Numero.Length - 1; Posicao >= 0; Posicao--) {
                Total += (Numero[Posicao] - '0') * Peso;
                Peso = Peso == 7 ? 2 : Peso + 1;
            }

            int Resto = Total % 11;
            int Resultado = 11 - Resto;
            // A remainder of 1 gives the letter "P" instead of a digit, and a remainder of 0 gives
            // "0" below.
            if (Resultado == 10) {
                return "P";
            }
            if (Resultado == 11) {
                Resultado = 0;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Null or empty input gives empty. Only the first hyphen counts, so "12-3-4" gives "12"
        /// and "-5" gives "".
        /// </summary>
        private static string Separar_Antes_Do_Hifen(string sTexto) {
            if (string.IsNullOrEmpty(sTexto)) {
                return string.Empty;
            }

            int iPosHifen = sTexto.IndexOf('-');
            if (iPosHifen >= 0) {
                return sTexto.Substring(0, iPosHifen);
            }
            return sTexto;
        }

        /// <summary>
        /// Only ASCII '0' to '9' pass. Null, empty, spaces, signs and other Unicode digits all
        /// return false.
        /// </summary>
        private static bool Eh_Numerico(string sTexto) {
            if (string.IsNullOrEmpty(sTexto)) {
                return false;
            }

            for (int i = 0; i < sTexto.Length; i++) {
                if (sTexto[i] < '0' || sTexto[i] > '9') {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Result of Gerar_Dados_Boleto. Its string properties start empty rather than null, and on
        /// failure only Erro is filled.
        /// </summary>
        public class clsBoleto_Preenchido {
            public bool Sucesso { get; set; }
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }
    }
}
