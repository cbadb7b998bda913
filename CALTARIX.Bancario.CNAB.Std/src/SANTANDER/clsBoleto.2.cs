/*
 * Builds the 44-digit barcode and the formatted 47-digit digitable line of a boleto from the
 * beneficiary code, carteira, nosso número with its check digit, due date and amount.
 * Gerar_Dados_Boleto first validates each input and left-pads it with zeros. It then checks the
 * nosso número digit with Modulo11_SANTANDER and gets the four-digit factor from
 * Get_FatorVencimento_Novo. Finally it assembles the 25-digit free field, the barcode and three
 * line fields, each closed by a Modulo10 digit. Results and errors travel back in a
 * clsBoleto_Preenchido. The only state is constants, and every method is static.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SANTANDER
{
    /// <summary>
    /// Santander SX — geração de código de barras e linha digitável de boleto.
    /// Regras usadas:
    /// - Linha digitável: 5+5 | 5+6 | 5+6 | 1 | 14, total 47 dígitos, formatação X(5).X(5) X(5).X(6) X(5).X(6) X(1) X(14).
    /// - Código de barras: 44 dígitos com DAC geral e sem DAC dos campos livres.
    /// - DAC da barra usa mod 11, com regra: resto 0, 10 ou 11 => 1.
    /// - Campos livres usam mod 10 com regra: resto 0 => 0.
    /// - Nosso número no Santander SX = 12 dígitos mais 1 DAC e codigo_beneficiario = 7 dígitos.
    /// Campo Livre = fixo + 7 col. codigo_beneficiario + 13 col. nosso numero + IOF + carteira
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// Fixed pieces and widths shared by the builder. TAM_VALOR is also the modulus 10 in
        /// Modulo10 and the 10 compared in Modulo11_SANTANDER, so changing it changes both check
        /// digits.
        /// </summary>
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
        /// Its defaults describe a failure with empty outputs. Only the final success path of
        /// Gerar_Dados_Boleto fills the code fields and sets Sucesso.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty; // Linha digitável formatada
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns at once, so Erro holds a
        /// single message. Lengths are counted after CALTARIX_Pegar_Numeros, before padding to full
        /// width.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string codigo_cedente, string numero_carteira, string nosso_numero_com_dac, DateTime vencimento, decimal valor)
        {
            clsBoleto_Preenchido ret = new clsBoleto_Preenchido();

            // ========== 1) Valida e normaliza campos numéricos ==========
            string cod_ced = codigo_cedente.CALTARIX_Pegar_Numeros();
            if (cod_ced.Length == 0 || cod_ced.Length > TAM_CODIGO_CEDENTE)
            {
                ret.Erro = "Codigo do cedente invalido. Esperado ate " + TAM_CODIGO_CEDENTE.ToString() + " digitos numericos.";
                return ret;
            }
            cod_ced = cod_ced.CALTARIX_Preencher_Zeros(TAM_CODIGO_CEDENTE);

            string carteira = numero_carteira.CALTARIX_Pegar_Numeros();
            if (carteira.Length == 0 || carteira.Length > TAM_CARTEIRA)
            {
                ret.Erro = "Numero da carteira invalido. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return ret;
            }
            carteira = carteira.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            string nosso_org = nosso_numero_com_dac.CALTARIX_Pegar_Numeros();
            // The limit is 13 because the input carries the 12-digit number plus its DAC. Padding
            // keeps the DAC last: "123" becomes "0000000000123", so the informed DAC is "3" and
            // the base is "000000000012".
            if (nosso_org.Length == 0 || nosso_org.Length > (TAM_NOSSO_NUMERO + 1))
            {
                ret.Erro = "Nosso numero invalido. Esperado ate " + (TAM_NOSSO_NUMERO + 1).ToString() + " digitos numericos (" + TAM_NOSSO_NUMERO.ToString() + " mais o DAC).";
                return ret;
            }
            nosso_org = nosso_org.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO + 1);

            string nosso_dac_inf = nosso_org.CALTARIX_Pegar_Direita(1);
            string nosso_base = nosso_org.CALTARIX_Pegar_Esquerda(TAM_NOSSO_NUMERO);
            string nosso_dac_calc = Modulo11_SANTANDER(nosso_base);

            // A mismatch rejects the boleto. On success the computed digit equals the informed
            // one, and it is the one returned in DAC_Nosso_Numero.
            if (nosso_dac_inf != nosso_dac_calc)
            {
                ret.Erro = "DAC do nosso numero informado (" + nosso_dac_inf + ") nao confere com o calculado para o nosso numero " + nosso_base + " (" + nosso_dac_calc + ").";
                return ret;
            }

            string banco = COD_BANCO;
            string moeda = COD_MOEDA;
            string fixo = FIXO;
            string iof = IOF;
            string fator = Get_FatorVencimento_Novo(vencimento);
            // Get_FatorVencimento_Novo signals an out-of-range date with an empty string, which
            // this length test catches.
            if (fator.Length != TAM_FATOR)
            {
                ret.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (" + TAM_FATOR.ToString() + " posicoes).";
                return ret;
            }

            if (valor <= 0)
            {
                ret.Erro = "Valor do titulo deve ser maior que zero.";
                return ret;
            }

            // Converts to whole cents, rounding halves away from zero: 10.005 becomes 1000.5 and
            // then 1001 cents.
            decimal valor_centavos = Math.Round(valor * 100m, 0, MidpointRounding.AwayFromZero);
            // Ten digits of cents is the most the value field holds. This check also keeps the
            // long cast below in range.
            if (valor_centavos > 9999999999m)
            {
                ret.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return ret;
            }
            string valor_tit = ((long)valor_centavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // ========== 2) Monta Campo Livre (25 posições) ==========
            string campo_livre = fixo + cod_ced + nosso_org + iof + carteira;

            // ========== 3) Monta Código de Barras com DAC (44 posições) ==========
            // Primeira combinação: sem DAC na barra
            string barra_sem_dac = banco + moeda + fator + valor_tit + campo_livre;
            // Check digit over the 43 barcode digits, without the DAC position. Modulo11_SANTANDER
            // yields "0" when the total leaves remainder 0 or 1 by 11. That zero becomes 1 here,
            // so the barcode DAC always lies between 1 and 9.
            string barra_mod11 = Modulo11_SANTANDER(barra_sem_dac);
            if (barra_mod11 == "0" || barra_mod11 == "10" || barra_mod11 == "11")
                barra_mod11 = "1";

            // The DAC sits at position 5, between currency and factor: 3+1+1+4+10+25 = 44 digits.
            string barra = banco + moeda + barra_mod11 + fator + valor_tit + campo_livre;

            // ========== 4) Calcula 3 campos livres (com DAC na linha digitável) ==========
            // Campo 1: banco(3) + moeda(1) + fixo(1) + codigo_beneficiario(4 esq) + DAC
            string campo1_base = banco + moeda + fixo +
                                 cod_ced.CALTARIX_Pegar_Esquerda(4);
            // Field 1 is 3+1+1+4 digits plus its Modulo10 digit, 10 in all, shown as 5.5.
            string dac_campo1 = Modulo10(campo1_base);
            string campo1 = banco + moeda + fixo +
                            cod_ced.CALTARIX_Pegar_Esquerda(4) + dac_campo1;

            // Campo 2: codigo_beneficiario(3 dir) + nosso_numero(7 esq) + DAC
            string campo2_base = cod_ced.CALTARIX_Pegar_Direita(3) +
                                 nosso_org.CALTARIX_Pegar_Esquerda(7);
            // The last 3 beneficiary digits and the first 7 of the 13-digit nosso número, plus the
            // check digit, give 11 digits, shown as 5.6.
            string dac_campo2 = Modulo10(campo2_base);
            string campo2 = cod_ced.CALTARIX_Pegar_Direita(3) +
                            nosso_org.CALTARIX_Pegar_Esquerda(7) + dac_campo2;

            // Campo 3: nosso_numero(6 dir) + IOF + carteira + DAC
            string campo3_base = nosso_org.CALTARIX_Pegar_Direita(6) + iof + carteira;
            // The last 6 digits here complete the nosso número, so fields 2 and 3 together carry
            // all 13 digits, its DAC included.
            string dac_campo3 = Modulo10(campo3_base);
            string campo3 = nosso_org.CALTARIX_Pegar_Direita(6) + iof + carteira + dac_campo3;

            // ========== 5) Extrai componentes do barra_dac para linha digitável não formatada ==========
            string bar_dac = barra_mod11;
            // These 14 digits are the same factor and value placed in the barcode, in the same
            // order.
            string fator_valor = fator + valor_tit;

            // ========== 6) Formata linha digitável: X(5).X(5) X(5).X(6) X(5).X(6) X(1) X(14) ==========
            string ipte_formatado = campo1.CALTARIX_Pegar_Esquerda(5) + "." + campo1.CALTARIX_Pegar_Direita(5) + " ";
            ipte_formatado += campo2.CALTARIX_Pegar_Esquerda(5) + "." + campo2.CALTARIX_Pegar_Direita(6) + " ";
            ipte_formatado += campo3.CALTARIX_Pegar_Esquerda(5) + "." + campo3.CALTARIX_Pegar_Direita(6) + " ";
            ipte_formatado += bar_dac + " ";
            ipte_formatado += fator_valor;

            // ========== 7) Retorna ==========
            ret.Codigo_Barras = barra;
            ret.IPTE_Formatado = ipte_formatado;
            ret.DAC_Nosso_Numero = nosso_dac_calc;
            ret.Sucesso = true;

            return ret;
        }

        // ========== Calcula fator de vencimento (4 posições) ==========
        public static string Get_FatorVencimento_Novo(DateTime dVencimento)
        {
            // From this base date on, the factor counts days and adds 1000: the base day gives
            // 1000 and five days later gives 1005. Earlier dates count days from the older base
            // date below. Date drops the time of day. Results below 0 or above 9999 return an
            // empty string instead of a factor.
            DateTime dInicio = new DateTime(2025, 2, 22);
            int iDias;
            if (dVencimento.Date >= dInicio)
            {
                iDias = (int)(dVencimento.Date - dInicio).TotalDays + 1000;
            }
            else
            {
                iDias = (int)(dVencimento.Date - new DateTime(1997, 10, 7)).TotalDays;
            }

            if (iDias < 0 || iDias > 9999)
                return string.Empty;

            return iDias.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        // ========== Mod10 para campos livres ==========
        // Pondera cada dígito com alternância [2,1,2,1...]
        // Se resto = 0, retorna "0"
        // Caso contrário, retorna (10 - resto)
        public static string Modulo10(string strNumero)
        {
            // Empty or non-digit input returns an empty string. Weights 2 and 1 alternate from the
            // rightmost digit, and two-digit products are summed digit by digit. For example, "12"
            // gives 2x2 + 1x1 = 5 and returns "5", while "9" gives 18, then 1+8 = 9, and returns
            // "1". A total that is a multiple of 10 returns "0".
            if (!Eh_Numerico(strNumero))
                return string.Empty;

            int iTotal = 0;
            int iPeso = 2;
            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                int iItem = (strNumero[i] - '0') * iPeso;
                if (iItem > 9)
                {
                    iItem = (iItem / 10) + (iItem % 10);
                }
                iTotal += iItem;
                iPeso = iPeso == 2 ? 1 : 2;
            }

            int iRestos = TAM_VALOR - (iTotal % TAM_VALOR);
            if (iRestos == TAM_VALOR)
                return "0";

            return iRestos.ToString();
        }

        // ========== Mod11 Santander ==========
        // Pondera com sequência [2,3,4,5,6,7,8,9,2,3,...]
        // Resultado 10 ou 11 => 0
        public static string Modulo11_SANTANDER(string Numero)
        {
            if (!Eh_Numerico(Numero))
                return string.Empty;

            // Weights run from 2 to 9 starting at the rightmost digit, then restart at 2. For
            // "12": 2x2 + 1x3 = 7, 7 mod 11 = 7 and 11 - 7 = 4, giving "4". A remainder of 0 or 1
            // gives 11 or 10, which becomes "0". Empty or non-digit input returns an empty string.
            int iTotal = 0;
            int iPeso = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                iTotal = iTotal + ((Numero[i] - '0') * iPeso);
                iPeso = iPeso == 9 ? 2 : iPeso + 1;
            }

            int iResto = 11 - (iTotal % 11);
            if (iResto == TAM_VALOR || iResto == 11)
            {
                iResto = 0;
            }

            return iResto.ToString();
        }

        /// <summary>
        /// Accepts only the characters 0 to 9. Null or empty returns false, which makes both
        /// check-digit methods return an empty string.
        /// </summary>
        private static bool Eh_Numerico(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return false;

            for (int i = 0; i < sTexto.Length; i++)
            {
                if (sTexto[i] < '0' || sTexto[i] > '9')
                    return false;
            }

            return true;
        }
    }
}
