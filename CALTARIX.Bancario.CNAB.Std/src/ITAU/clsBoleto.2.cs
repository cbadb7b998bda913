/*
 * Builds the 44-digit barcode and the formatted typeable line (IPTE) for an Itau boleto from
 * agency, account with check digit, carteira, nosso numero, due date and amount.
 * Gerar_Dados_Boleto validates and pads each input, gets the due-date factor from
 * Get_FatorVencimento_Novo, and computes check digits with Modulo10 and Modulo11_ITAU_BB_BRADESCO.
 * It then slices the same padded fields into the five IPTE fields. Each validation failure returns
 * early with only Erro set, so callers must check Sucesso before reading the other results.
 */
using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.ITAU
{
    /// <summary>
    /// Gerador de dados de boleto (codigo de barras + linha digitavel) - Itau.
    /// NAO depende de System.Drawing (nao renderiza imagem).
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// These widths fix each field's offset in the barcode; changing one shifts every later
        /// position and the slices used for the typeable line.
        /// </summary>
        private const string COD_BANCO = "341";
        private const string COD_MOEDA = "9";   // 9 = Real
        private const int TAM_AGENCIA = 4;
        private const int TAM_CONTA = 5;
        private const int TAM_CARTEIRA = 3;
        private const int TAM_NOSSO_NUMERO = 8;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// Gera codigo de barras e linha digitavel do boleto Itau.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(
            string agencia,
            string numero_conta_com_digito,
            string carteira,
            string nosso_numero,
            DateTime vencimento,
            decimal valor)
        {
            // Starts with Sucesso false and empty strings; each early exit returns it with only
            // Erro filled in.
            clsBoleto_Preenchido _Resultado = new clsBoleto_Preenchido();

            // Normaliza e pega somente numeros
            string _agencia = agencia.CALTARIX_Pegar_Numeros();
            if (_agencia.Length == 0 || _agencia.Length > TAM_AGENCIA)
            {
                _Resultado.Erro = "Agencia invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos.";
                return _Resultado;
            }
            _agencia = _agencia.CALTARIX_Preencher_Zeros(TAM_AGENCIA);

            string _conta_raw = numero_conta_com_digito.CALTARIX_Pegar_Numeros();
            // Needs at least one account digit plus the check digit, so 2 to 6 digits; for example
            // "123453" splits into conta "12345" and DAC "3".
            if (_conta_raw.Length < 2 || _conta_raw.Length > (TAM_CONTA + 1))
            {
                _Resultado.Erro = "Numero da conta invalido. Esperado ate " + (TAM_CONTA + 1).ToString() + " digitos numericos (conta + digito).";
                return _Resultado;
            }

            // The last digit is taken as the informed account DAC before the remaining digits are
            // padded.
            string _dac_conta = _conta_raw.Substring(_conta_raw.Length - 1, 1);
            string _conta = _conta_raw.Substring(0, _conta_raw.Length - 1).CALTARIX_Preencher_Zeros(TAM_CONTA);
            // Rebuilt from the padded account so campo3 always gets exactly 6 account digits.
            _conta_raw = _conta + _dac_conta; // mantem 5 + 1

            string _carteira = carteira.CALTARIX_Pegar_Numeros();
            if (_carteira.Length == 0 || _carteira.Length > TAM_CARTEIRA)
            {
                _Resultado.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return _Resultado;
            }
            _carteira = _carteira.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            string _nosso_numero = nosso_numero.CALTARIX_Pegar_Numeros();
            if (_nosso_numero.Length == 0 || _nosso_numero.Length > TAM_NOSSO_NUMERO)
            {
                _Resultado.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos.";
                return _Resultado;
            }
            _nosso_numero = _nosso_numero.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO);

            string _banco = COD_BANCO;
            string _moeda = COD_MOEDA;
            string _fator_vencimento = Get_FatorVencimento_Novo(vencimento);
            // Get_FatorVencimento_Novo returns an empty string when the factor falls outside
            // 0..9999, and this length test catches it.
            if (_fator_vencimento.Length != TAM_FATOR)
            {
                _Resultado.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return _Resultado;
            }
            if (valor <= 0m)
            {
                _Resultado.Erro = "Valor do titulo deve ser maior que zero.";
                return _Resultado;
            }
            // Converts to cents with midpoint rounding away from zero, e.g. 12.345 becomes 1235
            // and 1234.56 becomes 123456.
            decimal _v = Math.Round(valor * 100m, 0, MidpointRounding.AwayFromZero);
            // 9999999999 cents is the most that fits in the 10-digit value field.
            if (_v > 9999999999m)
            {
                _Resultado.Erro = "Valor do titulo excede o limite de 10 posicoes do codigo de barras (R$ 99.999.999,99).";
                return _Resultado;
            }
            string _valor = ((long)_v).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // Digito de cobranca do nosso numero (modulo 10)
            string _dac_nosso_numero = Modulo10(_agencia + _conta + _carteira + _nosso_numero);
            // The informed account DAC must equal Modulo10 over agency plus account, e.g. a
            // mismatch on "123453" rejects the whole call.
            string _dac_conta_calc = Modulo10(_agencia + _conta);
            if (_dac_conta_calc != _dac_conta)
            {
                _Resultado.Erro = "Digito da conta informado (" + _dac_conta + ") nao confere com o calculado para a agencia " + _agencia + " e conta " + _conta + " (" + _dac_conta_calc + ").";
                return _Resultado;
            }

            // DAC do codigo de barras (calculado sobre as 43 posicoes sem o DAC)
            string _dac_codigo_barras = _banco + _moeda + _fator_vencimento + _valor + _carteira + _nosso_numero + _dac_nosso_numero
                + _agencia + _conta + _dac_conta_calc + "000";
            // Runs over 43 digits: bank 3, currency 1, factor 4, value 10, carteira 3, nosso
            // numero 8, its DAC 1, agency 4, account 5, account DAC 1, and "000".
            _dac_codigo_barras = Modulo11_ITAU_BB_BRADESCO(_dac_codigo_barras);

            if (_dac_codigo_barras == "0" || _dac_codigo_barras == "10" || _dac_codigo_barras == "11")
            {
                _dac_codigo_barras = "1";
            }

            // Codigo de barras final (com DAC real do codigo de barras)
            string _codigo_barras = _banco + _moeda + _dac_codigo_barras + _fator_vencimento + _valor + _carteira + _nosso_numero + _dac_nosso_numero
                + _agencia + _conta + _dac_conta_calc + "000";

            // Linha digitavel (IPTE)
            string _dv_campo1 = Modulo10(_banco + _moeda + _carteira + _nosso_numero.CALTARIX_Pegar_Esquerda(2));
            // campo1 has 10 digits: bank, currency, carteira, first two nosso numero digits, and
            // its own Modulo10 DV.
            string _campo1 = _banco + _moeda + _carteira + _nosso_numero.CALTARIX_Pegar_Esquerda(2) + _dv_campo1;

            string _dv_campo2 = Modulo10(_nosso_numero.CALTARIX_Pegar_Direita(6) + _dac_nosso_numero + _agencia.CALTARIX_Pegar_Esquerda(3));
            // campo2 has 11 digits: last six nosso numero digits, the nosso numero DAC, first
            // three agency digits, and a DV.
            string _campo2 = _nosso_numero.CALTARIX_Pegar_Direita(6) + _dac_nosso_numero + _agencia.CALTARIX_Pegar_Esquerda(3) + _dv_campo2;

            string _dv_campo3 = Modulo10(_agencia.CALTARIX_Pegar_Direita(1) + _conta_raw + "000");
            // campo3 has 11 digits: last agency digit, the 6-digit account with DAC, "000", and a
            // DV.
            string _campo3 = _agencia.CALTARIX_Pegar_Direita(1) + _conta_raw + "000" + _dv_campo3;

            string _campo4 = _dac_codigo_barras; // DAC do codigo de barras
            // campo5 is 14 digits, the 4-digit factor followed by the 10-digit value.
            string _campo5 = _fator_vencimento + _valor;

            // Produces the shape "AAAAA.AAAAA BBBBB.BBBBBB CCCCC.CCCCCC D EEEEEEEEEEEEEE".
            string _linha_digitavel = _campo1.CALTARIX_Pegar_Esquerda(5) + "." + _campo1.CALTARIX_Pegar_Direita(5) + " ";
            _linha_digitavel += _campo2.CALTARIX_Pegar_Esquerda(5) + "." + _campo2.CALTARIX_Pegar_Direita(6) + " ";
            _linha_digitavel += _campo3.CALTARIX_Pegar_Esquerda(5) + "." + _campo3.CALTARIX_Pegar_Direita(6) + " ";
            _linha_digitavel += _campo4 + " ";
            _linha_digitavel += _campo5;

            _Resultado.Codigo_Barras = _codigo_barras;
            _Resultado.IPTE_Formatado = _linha_digitavel;
            _Resultado.DAC_Nosso_Numero = _dac_nosso_numero;
            // Only reached when every check above passed.
            _Resultado.Sucesso = true;

            return _Resultado;
        }

        /// <summary>
        /// Fator de vencimento (base 07/10/1997).
        /// Suporta faixa estendida a partir de 22/02/2025 (reinicia em 1000).
        /// </summary>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento)
        {
            // Due dates on or after this base restart counting at 1000 instead of continuing from
            // the older base.
            DateTime _nova_base = new DateTime(2025, 2, 22);
            int _fator;
            if (dVencimento.Date >= _nova_base)
            {
                // For example 2025-02-22 gives 1000 and 2025-02-23 gives 1001.
                _fator = (int)(dVencimento.Date - _nova_base).TotalDays + 1000;
            }
            else
            {
                // Counts whole days since 1997-10-07; dates before that give a negative factor.
                _fator = (int)(dVencimento.Date - new DateTime(1997, 10, 7)).TotalDays;
            }
            // Out-of-range factors yield an empty string rather than an exception.
            if (_fator < 0 || _fator > 9999) return string.Empty;
            return _fator.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        public static string Modulo10(string strNumero)
        {
            // Empty or non-digit input yields an empty string.
            if (!Eh_Numerico(strNumero)) return string.Empty;

            int soma = 0;
            int multiplicador = 2;
            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                // Subtracting 48 turns the characters '0'..'9' into 0..9; weights alternate 2,1
                // starting from the rightmost digit.
                int p = ((int)strNumero[i] - 48) * multiplicador;
                // Two-digit products are reduced to their digit sum, e.g. 8 × 2 = 16 becomes 7.
                if (p > 9) p = p / 10 + p % 10;
                soma += p;
                multiplicador = multiplicador == 2 ? 1 : 2;
            }

            // For "18": 8×2=16→7, 1×1=1, sum 8, so 10-8 gives "2"; a sum ending in 0 gives "0".
            int dac = 10 - (soma % 10);
            if (dac == 10) return "0";
            return dac.ToString();
        }

        public static string Modulo11_ITAU_BB_BRADESCO(string Numero)
        {
            if (!Eh_Numerico(Numero)) return string.Empty;

            int soma = 0;
            int multiplicador = 2;
            for (int i = Numero.Length - 1; i >= 0; i--)
            {
                soma += ((int)Numero[i] - 48) * multiplicador;
                // Weights cycle 2,3,...,9 and then restart at 2, moving right to left.
                multiplicador = multiplicador == 9 ? 2 : multiplicador + 1;
            }

            // For "12": 2×2=4, 1×3=3, sum 7, so 11-7 gives "4"; a sum divisible by 11 gives 11,
            // which becomes "1".
            int valor = 11 - (soma % 11);
            if (valor == 0 || valor == 10 || valor == 11) valor = 1;
            return valor.ToString();
        }

        /// <summary>
        /// Accepts only ASCII '0' to '9', so signs, spaces and separators fail.
        /// </summary>
        private static bool Eh_Numerico(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return false;
            for (int i = 0; i < sTexto.Length; i++)
            {
                if (sTexto[i] < '0' || sTexto[i] > '9') return false;
            }
            return true;
        }

        /// <summary>
        /// Holds the outcome of Gerar_Dados_Boleto; on failure only Erro is set and the other
        /// strings stay empty.
        /// </summary>
        public class clsBoleto_Preenchido
        {
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }
    }
}
