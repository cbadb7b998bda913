using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA
{
    // Monta dados do boleto a partir dos campos
    // mínimos (cedente, carteira, número, vencimento, valor).
    public class clsBoleto
    {
        private const string COMPENSACAO = "104";
        private const string MOEDA = "9";
        private const string CODIGO_MODALIDADE = "1";
        private const string NUMERO_PARCELA = "001";
        private const int TAM_CARTEIRA = 2;
        private const int TAM_NOSSO_NUMERO = 15;
        private const int TAM_BENEFICIARIO_SEM_DV = 6;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        //------------------------------------------------------------------------------
        // Valida os campos do boleto e devolve os dados prontos para registro.
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(
            string codigo_beneficiario,
            string carteira,
            string nosso_numero,
            DateTime vencimento,
            decimal valor)
        {
            clsBoleto_Preenchido retorno = new clsBoleto_Preenchido();

            // 1) conferência do beneficiário (de 2 a 7 dígitos; com 7 o último é o verificador)
            string beneficiario = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(codigo_beneficiario);
            // The message mentions 6 or 7 digits, but between 2 and 7 digits are accepted.
            if (beneficiario.Length < 2 || beneficiario.Length > 7)
            {
                retorno.Erro = "Codigo do beneficiario invalido. Esperado " +
                               TAM_BENEFICIARIO_SEM_DV.ToString() + " digitos (DV calculado) ou " +
                               (TAM_BENEFICIARIO_SEM_DV + 1).ToString() + " digitos (ultimo digito e o DV).";
                return retorno;
            }

            // 2) conferência da carteira (até 2 dígitos)
            string carteiraNormalizada = Normalizar(carteira, TAM_CARTEIRA);
            if (carteiraNormalizada == null)
            {
                retorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return retorno;
            }

            // 3) conferência do nosso número (até 15 dígitos, sem o DAC)
            string nossoNumero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (nossoNumero == null)
            {
                retorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos, sem o digito verificador.";
                return retorno;
            }

            // 4) conferência do vencimento na janela coberta por 4 posições do fator (1000–9999)
            if (!Conferir_Fator_Vencimento(vencimento))
            {
                retorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return retorno;
            }

            // 5) conferência do valor
            if (valor <= 0)
            {
                retorno.Erro = "Valor do titulo deve ser maior que zero.";
                return retorno;
            }
            // The value is checked after rounding, so 99999999.995 rounds up and is rejected.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
            {
                retorno.Erro = "Valor do titulo excede o limite de " +
                               TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return retorno;
            }

            // formatação do valor (10 dígitos, 2 decimais)
            string valorFormatado = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numero_Largura_Fixa(valor, 2, TAM_VALOR);

            Boleto_Parametro parametros = new Boleto_Parametro();
            parametros.Compensacao = COMPENSACAO;
            parametros.Moeda = MOEDA;
            parametros.Carteira = carteiraNormalizada;
            parametros.Vencimento = vencimento;
            parametros.CodigoAgenciaCooperativa = "";
            parametros.ValorBoleto = valorFormatado;
            parametros.CodigoModalidade = CODIGO_MODALIDADE;
            parametros.CodigoBeneficiarioCliente = beneficiario;
            parametros.CodigoBeneficiarioClienteDigito = "";
            parametros.NossoNumero = nossoNumero;
            parametros.NumeroParcela = NUMERO_PARCELA;

            // o primeiro codigo de barras tem de existir para a segunda linha poder ser calculada
            Boleto codigoBarrasBoleto = new Boleto(parametros);
            string codigoBarras = codigoBarrasBoleto.Codigo_Barras();
            string nossoNumeroCalculado = codigoBarrasBoleto.NossoNumeroCalculado;

            // conferência do comprimento do código de barras
            if (codigoBarras == null || codigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                retorno.Erro = "O codigo de barras gerado tem " +
                               (codigoBarras == null ? 0 : codigoBarras.Length).ToString() + " posicoes em vez de " +
                               TAM_CODIGO_BARRAS.ToString() + ".";
                return retorno;
            }

            // segunda chamada só para a linha digitável, a partir do código de barras gerado
            parametros.CodigoBarra = codigoBarras;
            Boleto linhaBoleto = new Boleto(parametros);
            string ipteBruto = linhaBoleto.Linha_digitavel();

            // conferência do comprimento da linha digitável
            if (ipteBruto == null || ipteBruto.Length != TAM_IPTE)
            {
                retorno.Erro = "A linha digitavel gerada tem " +
                               (ipteBruto == null ? 0 : ipteBruto.Length).ToString() + " digitos em vez de " +
                               TAM_IPTE.ToString() + ".";
                return retorno;
            }

            // formatação da linha digitável
            string ipteFormatado = ipteBruto.Substring(0, 5) + "." + ipteBruto.Substring(5, 5) + " ";
            ipteFormatado += ipteBruto.Substring(10, 5) + "." + ipteBruto.Substring(15, 6) + " ";
            ipteFormatado += ipteBruto.Substring(21, 5) + "." + ipteBruto.Substring(26, 6) + " ";
            ipteFormatado += ipteBruto.Substring(32, 1) + " " + ipteBruto.Substring(33, 14);

            retorno.Codigo_Barras = codigoBarras;
            retorno.IPTE_Formatado = ipteFormatado;
            retorno.Nosso_Numero_Calculado = nossoNumeroCalculado;
            // The last character of the calculated nosso número is its check digit.
            retorno.DAC_Nosso_Numero = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Direita(nossoNumeroCalculado, 1);
            retorno.Sucesso = true;
            return retorno;
        }

        // Limpa separadores e preenche o campo à esquerda com zeros.
        // Devolve null se após a limpeza o campo estiver vazio ou maior que o campo permite.
        private static string Normalizar(string sValor, int iTamanho)
        {
            string numeros = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(sValor);
            // Returns null for empty or oversized input, which lets the caller tell it apart from
            // a valid zero-padded value.
            if (numeros.Length == 0 || numeros.Length > iTamanho)
            {
                return null;
            }
            return CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(numeros, iTamanho);
        }

        // Confere se o fator do vencimento fica entre 1000 e 9999 (4 posições).
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime DataBase = new DateTime(1997, 10, 7);
            DateTime DataSubstr = new DateTime(2025, 2, 22);

            // Uses the same dates as fator_Data, but with the time of day removed.
            int iDias = (int)(dVencimento.Date - DataBase).TotalDays;
            if (dVencimento.Date >= DataSubstr)
            {
                iDias = (int)(dVencimento.Date - DataSubstr).TotalDays + 1000;
            }
            return iDias >= 1000 && iDias <= 9999;
        }

        public class clsBoleto_Preenchido
        {
            // Resultado da geração dos dados do boleto. Sem regra de negócio: só guarda o que a rotina principal devolver.
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string DAC_Nosso_Numero { get; set; } = string.Empty;
            public string Nosso_Numero_Calculado { get; set; } = string.Empty;
        }
    }
}
