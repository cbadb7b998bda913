/*
 * Turns raw boleto inputs into a bar code, a formatted typed line and a calculated nosso numero,
 * and returns them in a clsBoleto_Preenchido. Gerar_Dados_Boleto normalizes each input in turn and
 * stops at the first failure. It then checks the due date and the amount, fills a Boleto_Parametro
 * and lets Boleto compute the outputs. The lengths of those outputs are verified before the typed
 * line is split into display groups and the nosso numero check digit is taken.
 */
using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{
    /// <summary>
    /// Geracao de nosso numero, codigo de barras e linha digitavel do Sicoob.
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// A result holder. On any failure only Erro is set; Sucesso and the other fields keep
        /// their defaults unless the method reaches its end.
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

        /// <summary>
        /// Fixed values copied into every Boleto_Parametro. COMPENSACAO has the same value as the
        /// control code default of the C240 segment records.
        /// </summary>
        private const string COMPENSACAO = "756";
        private const string MOEDA = "9";
        /// <summary>
        /// Maximum digit counts for the inputs, used both by Normalizar and in the error messages.
        /// </summary>
        private const int TAM_AGENCIA = 4;
        private const int TAM_CARTEIRA = 1;
        private const int TAM_MODALIDADE = 2;
        private const int TAM_BENEFICIARIO = 7;
        private const int TAM_NOSSO_NUMERO = 7;
        private const int TAM_PARCELA = 3;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;
        /// <summary>
        /// Expected output lengths, checked after Boleto runs so a wrong length is reported in Erro
        /// instead of throwing from the Substring calls that follow.
        /// </summary>
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        /// <summary>
        /// Each string input passes when its digits number from 1 up to its TAM_ constant. For
        /// example, a five-digit agency fails, and an empty parcel number fails.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string agencia,
                                                              string codigo_beneficiario,
                                                              string carteira,
                                                              string codigo_modalidade,
                                                              string nosso_numero,
                                                              string numero_parcela,
                                                              DateTime vencimento,
                                                              decimal valor)
        {
            clsBoleto_Preenchido myDadosGerados = new clsBoleto_Preenchido();

            string v_agencia = Normalizar(agencia, TAM_AGENCIA);
            if (v_agencia == null) { myDadosGerados.Erro = "Agencia / cooperativa invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos."; return myDadosGerados; }

            string v_beneficiario = Normalizar(codigo_beneficiario, TAM_BENEFICIARIO);
            if (v_beneficiario == null) { myDadosGerados.Erro = "Codigo do beneficiario invalido. Esperado ate " + TAM_BENEFICIARIO.ToString() + " digitos numericos."; return myDadosGerados; }

            string v_carteira = Normalizar(carteira, TAM_CARTEIRA);
            if (v_carteira == null) { myDadosGerados.Erro = "Carteira invalida. Esperado " + TAM_CARTEIRA.ToString() + " digito numerico."; return myDadosGerados; }

            string v_modalidade = Normalizar(codigo_modalidade, TAM_MODALIDADE);
            if (v_modalidade == null) { myDadosGerados.Erro = "Codigo da modalidade invalido. Esperado ate " + TAM_MODALIDADE.ToString() + " digitos numericos."; return myDadosGerados; }

            string v_nosso_numero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (v_nosso_numero == null) { myDadosGerados.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos, sem o digito verificador."; return myDadosGerados; }

            string v_parcela = Normalizar(numero_parcela, TAM_PARCELA);
            if (v_parcela == null) { myDadosGerados.Erro = "Numero da parcela invalido. Esperado ate " + TAM_PARCELA.ToString() + " digitos numericos."; return myDadosGerados; }

            // The date is checked before the amount, so an input with both problems reports only
            // the date.
            if (!Conferir_Fator_Vencimento(vencimento)) { myDadosGerados.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes)."; return myDadosGerados; }
            if (valor <= 0) { myDadosGerados.Erro = "Valor do titulo deve ser maior que zero."; return myDadosGerados; }
            // The rounded value is compared, so 99999999.995 rounds away from zero to 100000000.00
            // and is rejected, while 99999999.994 passes.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m) { myDadosGerados.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99)."; return myDadosGerados; }

            // Amount rendered with 2 decimals in TAM_VALOR positions, the width the bar code
            // reserves for it.
            string v_valorBoleto = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

            Boleto_Parametro myParametro = new Boleto_Parametro();
            myParametro.Compensacao = COMPENSACAO;
            myParametro.Moeda = MOEDA;
            myParametro.Carteira = v_carteira;
            myParametro.Vencimento = vencimento;
            myParametro.CodigoAgenciaCooperativa = v_agencia;
            myParametro.ValorBoleto = v_valorBoleto;
            myParametro.CodigoModalidade = v_modalidade;
            myParametro.CodigoBeneficiarioCliente = v_beneficiario;
            myParametro.NossoNumero = v_nosso_numero;
            myParametro.NumeroParcela = v_parcela;

            // Boleto does the check-digit and layout work. This method only reads its three
            // outputs.
            Boleto myBoleto = new Boleto(myParametro);

            string s_codigoBarras = myBoleto.Codigo_Barras();
            string s_ipte = myBoleto.Linha_digitavel();
            string s_nossoNumeroCalc = myBoleto.NossoNumeroCalculado;

            if (s_codigoBarras.Length != TAM_CODIGO_BARRAS) { myDadosGerados.Erro = "O codigo de barras gerado tem " + s_codigoBarras.Length.ToString() + " posicoes em vez de " + TAM_CODIGO_BARRAS.ToString() + "."; return myDadosGerados; }
            if (s_ipte.Length != TAM_IPTE) { myDadosGerados.Erro = "A linha digitavel gerada tem " + s_ipte.Length.ToString() + " digitos em vez de " + TAM_IPTE.ToString() + "."; return myDadosGerados; }

            // Splits the 47 digits into groups of 5.5, 5.6, 5.6, 1 and 14, giving 54 characters
            // with the dots and spaces. The next line starts at TAM_VALOR, whose value 10 is where
            // the first group ends, so changing that constant moves this slice.
            string s_ipteFormatado = s_ipte.Substring(0, 5) + "." + s_ipte.Substring(5, 5) + " ";
            s_ipteFormatado = s_ipteFormatado + s_ipte.Substring(TAM_VALOR, 5) + "." + s_ipte.Substring(15, 6) + " ";
            s_ipteFormatado = s_ipteFormatado + s_ipte.Substring(21, 5) + "." + s_ipte.Substring(26, 6) + " ";
            s_ipteFormatado = s_ipteFormatado + s_ipte.Substring(32, 1) + " " + s_ipte.Substring(33, 14);

            myDadosGerados.Codigo_Barras = s_codigoBarras;
            myDadosGerados.IPTE_Formatado = s_ipteFormatado;
            myDadosGerados.Nosso_Numero_Calculado = s_nossoNumeroCalc;
            // The check digit reported for the nosso numero is the last character of the
            // calculated value.
            myDadosGerados.DAC_Nosso_Numero = s_nossoNumeroCalc.CALTARIX_Pegar_Direita(1);
            myDadosGerados.Sucesso = true;
            return myDadosGerados;
        }

        /// <summary>
        /// Returns null when no digits remain or there are more than iTamanho, and the caller turns
        /// null into an error. Otherwise the digits are filled with zeros to iTamanho, so "12" for
        /// a width of 4 is expected to become "0012".
        /// </summary>
        private static string Normalizar(string sValor, int iTamanho)
        {
            string v = sValor.CALTARIX_Pegar_Numeros();
            if (v.Length == 0 || v.Length > iTamanho) return null;
            return ExtString.CALTARIX_Preencher_Zeros(v, iTamanho);
        }

        /// <summary>
        /// Confere se a data de vencimento cabe na faixa aceita pelo fator de vencimento
        /// de quatro posicoes do codigo de barras (1000 a 9999). O fator conta os dias
        /// decorridos desde 07/10/1997 e, a partir de 22/02/2025, recomeca em 1000.
        /// </summary>
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            // Worked dates: 2000-07-03 is 1000 days after the first base and is the earliest
            // accepted date. 2025-02-21 gives 9999. 2025-02-22 switches to the second base and
            // gives 1000, and the later limit is 8999 days after that.
            DateTime dBase97 = new DateTime(1997, 10, 7);
            DateTime dBase22 = new DateTime(2025, 2, 22);
            // Both sides use .Date, so the difference is a whole number of days and the int cast
            // drops no fraction.
            int iFator = (int)(dVencimento.Date - dBase97).TotalDays;
            if (dVencimento.Date >= dBase22) iFator = (int)(dVencimento.Date - dBase22).TotalDays + 1000;
            return iFator >= 1000 && iFator <= 9999;
        }
    }
}
