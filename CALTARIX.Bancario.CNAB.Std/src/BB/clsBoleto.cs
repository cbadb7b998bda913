using System;
using System.Diagnostics.CodeAnalysis;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.BB {
    /// <summary>
    /// Same validate-then-build flow as the other bank's class. Failures fill Erro and return
    /// without throwing.
    /// </summary>
    public class clsBoleto {
        // Constantes gerais
        private const string COD_BANCO = "001";
        private const string COD_MOEDA = "9";
        /// <summary>
        /// The free field always starts with these six zeros.
        /// </summary>
        private const string ZEROS_INICIAIS = "000000";
        private const int TAM_CONVENIO = 7;
        private const int TAM_CARTEIRA = 2;
        private const int TAM_NOSSO_NUMERO = 17;
        private const int TAM_VALOR = 10;
        private const int TAM_FATOR = 4;

        /// <summary>
        /// Gera o IPTE e o código de barras dos boletos de cobrança Banco do Brasil.<br></br>
        /// <br></br>
        /// Atende apenas convenios de 7 dígitos. A carteira é completada com zeros até 2 posições e o
        /// nosso número até 17 posições.
        /// </summary>
        [SuppressMessage("Critical Code Smells", "S107:Methods should not have too many parameters", Justification = "<Pending>")]
        public static clsBoleto.clsBoleto_Preenchido Gerar_Dados_Boleto( string convenio
            , string carteira
            , string nosso_numero
            , DateTime vencimento
            , decimal valor) {
            // Variáveis auxiliares
            string sCalculo;
            clsBoleto.clsBoleto_Preenchido oRetorno = new();

            // Validar os dados informados
            var convenioApenasDigitos = convenio.CALTARIX_Pegar_Numeros();
            // The convenio is length-checked here and placed before a nosso número of up to 10
            // digits, so the 17 positions hold the 7-digit convenio plus a 10-digit sequence.
            if (convenioApenasDigitos.Length != TAM_CONVENIO) {
                oRetorno.Erro = "Convenio invalido. Esta modalidade atende apenas convenio de " + TAM_CONVENIO.ToString() + " posicoes, e o informado tem " + convenioApenasDigitos.Length.ToString() + ".";
                return oRetorno;
            }

            string carteiraSegura = carteira.CALTARIX_Pegar_Numeros();
            if (carteiraSegura.Length == 0 || carteiraSegura.Length > TAM_CARTEIRA) {
                oRetorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return oRetorno;
            }
            carteiraSegura = carteiraSegura.CALTARIX_Preencher_Zeros(TAM_CARTEIRA);

            // From 1 to 17 digits accepted. Up to 10 digits are the sequence and get the convenio in
            // front; other shorter values are padded to 17 positions.
            string nossoNumeroSeguro = nosso_numero.CALTARIX_Pegar_Numeros();
            if (nossoNumeroSeguro.Length == 0 || nossoNumeroSeguro.Length > TAM_NOSSO_NUMERO) {
                oRetorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos (convenio de " + TAM_CONVENIO.ToString() + " mais sequencial de " + TAM_VALOR.ToString() + ").";
                return oRetorno;
            }
            if (nossoNumeroSeguro.Length <= TAM_VALOR) {
                nossoNumeroSeguro = convenioApenasDigitos + nossoNumeroSeguro.CALTARIX_Preencher_Zeros(TAM_VALOR);
            }
            nossoNumeroSeguro = nossoNumeroSeguro.CALTARIX_Preencher_Zeros(TAM_NOSSO_NUMERO);

            // Proseguir com o preenchimento do código de barras
            string codigoBanco = COD_BANCO;             // 3 posicoes
            string codigoMoeda = COD_MOEDA;             // 1 posicao
            string fatorVencimento = Get_FatorVencimento_Novo(vencimento);
            if (fatorVencimento.Length != TAM_FATOR) {
                oRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return oRetorno;
            }

            if (valor <= 0) {
                oRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return oRetorno;
            }

            decimal valorCentavos = Math.Round(decimal.Multiply(valor, 100), 0, MidpointRounding.AwayFromZero);
            if (valorCentavos > 9999999999L) {
                oRetorno.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return oRetorno;
            }
            string valorFormatado = ((long)valorCentavos).ToString().CALTARIX_Preencher_Zeros(TAM_VALOR);

            // Six zeros, 17 digits of nosso número and a 2-digit portfolio, 25 in all.
            string campoLivre = ZEROS_INICIAIS + nossoNumeroSeguro + carteiraSegura; // 25 posicoes

            // Montar o código de barras passo a passo
            string codigoBarras = codigoBanco + codigoMoeda + fatorVencimento + valorFormatado + campoLivre;
            // Dv na posição 5 (quinta)
            codigoBarras = Modulo11_ITAU_BB_BRADESCO(codigoBarras);
            // The DV goes in as the fifth character, so every later index counts it.
            codigoBarras = codigoBanco + codigoMoeda + codigoBarras + fatorVencimento + valorFormatado + campoLivre;


            // 5.3.3 em diante, Montar o IPTE formatado
            // 5.3.5 - 1ª Parte: Constituída de Código do Banco, Código da Moeda, 5 primeiras posições do Campo Livre e 
            // Dígito de Auto-Conferência que pode ser calculado por intermédio do módulo 10
            string devedorcreditado;
            // 5.3.5.2 ou 5.3.5.6
            sCalculo = codigoBanco + "9" + codigoBarras.Substring(19, 5);
            // 5.3.5.7 - Obtém o digito (um único caractere) da função Módulo10
            devedorcreditado = Modulo10(sCalculo);
            // Monta a primeira linha 5.3.5.8
            sCalculo += devedorcreditado;

            // 5.3.6.1 a 5.3.6.3: Próximas 10 posições do campo livre: Da troca do dígito 1.6 ao 1.9 abaixo observando 5.3.7
            string sSegundaParte = codigoBarras.Substring(24, 10);
            // The free field starts at index 19 (3 bank + 1 currency + 1 DV + 4 factor + 10
            // value), so fields 1 to 3 take indexes 19 to 23, 24 to 33 and 34 to 43.
            devedorcreditado = Modulo10(sSegundaParte);
            // 5.3.6.7
            sSegundaParte += devedorcreditado;

            // 5.3.7.1 a 5.3.7.3: Próximas 10 posições do campo livre: Da troca do dígito 2.1 ao 2.2 abaixo observando 5.3.8
            string sTerceiraParte = codigoBarras.Substring(34, 10);
            devedorcreditado = Modulo10(sTerceiraParte);
            // 5.3.7.7
            sTerceiraParte += devedorcreditado;

            // 5.3.8.2 Última parte do IPTE é composta pelo Dígito de Auto-Conferência, DAC, que pode ser calculado 
            // pelo Módulo 11
            string sDVGeral = codigoBarras.Substring(4, 1);

            // 5.3.9 Monta a terceira parte da IPTE
            string sFatorVenc_Valor = codigoBarras.Substring(5, 4) + codigoBarras.Substring(9, 10);

            // 5.3.10.4 - Os cinco primeiros algarismos da primeira linha devem ser separados dos seus outros cinco por um ponto, e um espaço em branco deve ser inserido após a 10ª casa
            string iPTE = sCalculo.CALTARIX_Pegar_Esquerda(5) + "." + sCalculo.CALTARIX_Pegar_Direita(5) + " ";
            // 5.3.10.6 - Repete para a linha 2
            iPTE += sSegundaParte.CALTARIX_Pegar_Esquerda(5) + "." + sSegundaParte.CALTARIX_Pegar_Direita(6) + " ";
            // 5.3.10.7 - Repete para a linha 3
            iPTE += sTerceiraParte.CALTARIX_Pegar_Esquerda(5) + "." + sTerceiraParte.CALTARIX_Pegar_Direita(6) + " ";
            // 5.3.10.8 - Após inserir um espaço em branco na linha 4
            iPTE += sDVGeral + " ";
            // The last block is 4 factor digits followed by 10 value digits, copied unchanged from
            // the barcode.
            iPTE += sFatorVenc_Valor;

            oRetorno.Codigo_Barras = codigoBarras;
            oRetorno.IPTE_Formatado = iPTE;
            // This bank's nosso número carries no DAC here, so the field is always empty on
            // success.
            oRetorno.DAC_Nosso_Numero = string.Empty;
            oRetorno.Sucesso = true;
            return oRetorno;
        }

        /// <summary>
        /// Gerar o Fator de Vencimento no código de barras, não pode ser utilizado para remessa de boleto
        /// </summary>
        /// <param name="dVencimento">Data a consultar o fator de vencimento atual</param>
        public static string Get_FatorVencimento_Novo(DateTime dVencimento) {
            // Same rule as the other bank's class: newer base plus 1000, otherwise days from the
            // older base, with no gap between the two.
            const int fatorRolloverBaseNoAno = 1000;
            DateTime dataBase = new(2025, 2, 22);
            long resultado;
            if (dVencimento.Date >= dataBase) {
                resultado = (long)((dVencimento.Date - dataBase).TotalDays + fatorRolloverBaseNoAno);
            } else {
                resultado = (long)(dVencimento.Date - new DateTime(1997, 10, 07)).TotalDays;
            }

            // Out-of-range dates give empty. Gerar_Dados_Boleto rejects any factor that is not 4
            // characters long.
            if (resultado < 0 || resultado > 9999) {
                return string.Empty; // Retorna vazio se estiver fora do limite suportado
            }
            return resultado.ToString().CALTARIX_Preencher_Zeros(TAM_FATOR);
        }

        public static string Modulo10(string strNumero) {
            if (!Eh_Numerico(strNumero)) {
                return string.Empty;
            }

            int mult = 0;
            int soma = 0;
            int peso = 2;
            for (int i = strNumero.Length - 1; i >= 0; i--) {
                mult = (strNumero[i] - 48) * peso;
                if (mult > 9) {
                    // TAM_VALOR is 10 here. The line sums the digits of a two-digit product, so 16
                    // becomes 7.
                    mult = mult / (int)TAM_VALOR + mult % (int)TAM_VALOR;
                }

                soma = soma + mult;
                peso = (peso == 2) ? 1 : 2;
            }

            int dac;
            int resto = soma % 10;
            dac = 10 - resto;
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
            for (int Posicao = Numero.Length - 1; Posicao >= 0; Posicao--) {
                Total += (Numero[Posicao] - '0') * Peso;
                Peso = Peso == 9 ? 2 : Peso + 1;
            }

            int Resto;
            int Resultado;
            Resto = Total % 11;
            Resultado = 11 - Resto;
            switch (Resultado) {
                case 0:
                case 10:
                case 11:
                    // Results 10 and 11 become 1, so the general DV is never 0.
                    Resultado = 1;
                    break;
            }
            return Resultado.ToString();
        }

        /// <summary>
        /// Only ASCII 0 to 9 pass. Null or empty fails, so both check-digit functions return empty
        /// for them.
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

        public class clsBoleto_Preenchido {
            public bool Sucesso { get; set; }
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
        }
    }
}
