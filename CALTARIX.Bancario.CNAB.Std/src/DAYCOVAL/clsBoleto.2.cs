/*
 * Validates and normalizes the inputs of a boleto collected through correspondent 341 or 707, then
 * hands them to Boleto_Itau or Boleto_Daycoval to compute the bar code and the typeable line.
 * Gerar_Dados_Boleto checks each input in a fixed order and returns at the first failure with only
 * Erro filled. On success it checks the length of both outputs, splits the line into printed
 * groups and reads the calculated nosso numero back from the Boleto_Parametro it shared with the
 * generator. Normalizar and Conferir_Fator_Vencimento are its helpers.
 */
using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
    public class clsBoleto
    {
        /// <summary>
        /// Only these two codes pass the check on the digits of banco_correspondente. 341 selects
        /// Boleto_Itau and 707 selects Boleto_Daycoval.
        /// </summary>
        public const string BANCO_CORRESPONDENTE_ITAU = "341";
        public const string BANCO_CORRESPONDENTE_DAYCOVAL = "707";

        /// <summary>
        /// Normalizar rejects inputs that have more digits than these widths and zero-fills shorter
        /// ones. The last two constants are the exact lengths the generated bar code and typeable
        /// line must have.
        /// </summary>
        private const int TAM_AGENCIA = 4;
        private const int TAM_CARTEIRA = 3;
        private const int TAM_CONTA = 6;
        private const int TAM_OPERACAO = 7;
        private const int TAM_NOSSO_NUMERO = 10;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        /// <summary>
        /// Currency digit placed in every Boleto_Parametro built here.
        /// </summary>
        private const string MOEDA = "9";

        /// <summary>
        /// Returns a clsBoleto_Preenchido in every case, so callers must test Sucesso. A failure
        /// leaves Codigo_Barras and IPTE_Formatado empty and sets only Erro. Each numeric field
        /// goes through Normalizar first, so "12" and "0012" give the same agency.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string banco_correspondente, string codigo_banco, string agencia, string conta_corrente, string carteira, string operacao, string nosso_numero, DateTime vencimento, DateTime emissao, decimal valor)
        {
            clsBoleto_Preenchido dRetorno = new clsBoleto_Preenchido();

            // --- Validacoes de entrada ---
            string sBanco_corrid = banco_correspondente.CALTARIX_Pegar_Numeros();
            // The correspondent is checked first because both the operacao rule and the choice of
            // generator below depend on it.
            if (sBanco_corrid != BANCO_CORRESPONDENTE_ITAU && sBanco_corrid != BANCO_CORRESPONDENTE_DAYCOVAL)
            {
                dRetorno.Erro = "Banco correspondente invalido (" + sBanco_corrid + "). Esperado " + BANCO_CORRESPONDENTE_ITAU + " (cobranca pelo Itau) ou " + BANCO_CORRESPONDENTE_DAYCOVAL + " (Daycoval).";
                return dRetorno;
            }

            // The bank code is normalized to three digits and becomes param.Compensacao, which is
            // kept apart from the correspondent code.
            string sCodigo_Banco = Normalizar(codigo_banco, 3);
            if (sCodigo_Banco == null)
            {
                dRetorno.Erro = "Codigo do banco invalido. Esperado ate 3 digitos numericos.";
                return dRetorno;
            }

            string sAgencia = Normalizar(agencia, TAM_AGENCIA);
            if (sAgencia == null)
            {
                dRetorno.Erro = "Agencia invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos, sem o digito verificador.";
                return dRetorno;
            }

            string sConta_Corrente = Normalizar(conta_corrente, TAM_CONTA);
            if (sConta_Corrente == null)
            {
                dRetorno.Erro = "Conta corrente invalida. Esperado ate " + TAM_CONTA.ToString() + " digitos numericos.";
                return dRetorno;
            }

            string sCarteira = Normalizar(carteira, TAM_CARTEIRA);
            if (sCarteira == null)
            {
                dRetorno.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA.ToString() + " digitos numericos.";
                return dRetorno;
            }

            string sNosso_Numero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (sNosso_Numero == null)
            {
                dRetorno.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos, sem o digito verificador.";
                return dRetorno;
            }

            // A operacao e obrigatoria para o Daycoval; para o Itau, quando ausente, vai preenchida com zeros.
            string sOperacao_Efetiva = Normalizar(operacao, TAM_OPERACAO);
            // A null here means the operacao was empty or had more than 7 digits. With 341 either
            // case becomes seven zeros, so an overlong operacao is not an error there. With 707 it
            // ends the call.
            if (sOperacao_Efetiva == null)
            {
                if (sBanco_corrid == BANCO_CORRESPONDENTE_DAYCOVAL)
                {
                    dRetorno.Erro = "Operacao invalida. Esperado ate " + TAM_OPERACAO.ToString() + " digitos numericos.";
                    return dRetorno;
                }
                sOperacao_Efetiva = "";
                sOperacao_Efetiva = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(sOperacao_Efetiva, TAM_OPERACAO);
            }

            // Checked before the value, so a bad date is reported even when the value is also bad.
            if (!Conferir_Fator_Vencimento(vencimento))
            {
                dRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return dRetorno;
            }

            if (valor <= 0)
            {
                dRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return dRetorno;
            }
            // The value is compared after rounding to two places away from zero, the precision the
            // bar code holds. So 99999999.994 passes, while 99999999.995 rounds to 100000000.00
            // and fails.
            if (System.Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
            {
                dRetorno.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return dRetorno;
            }

            // The value is written with two decimal places in TAM_VALOR positions. The limit check
            // above keeps it inside that width.
            string sValor_Boleto = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numero_Largura_Fixa(valor, 2, TAM_VALOR);

            // --- Monta os parametros e calcula ---
            Boleto_Parametro param = new Boleto_Parametro();
            param.Compensacao = sCodigo_Banco;
            param.BancoCorrespondente = sBanco_corrid;
            param.Moeda = MOEDA;
            param.Carteira = sCarteira;
            param.Vencimento = vencimento;
            param.Emissao = emissao;
            param.CodigoAgenciaCooperativa = sAgencia;
            param.ContaCorrente = sConta_Corrente;
            param.ValorBoleto = sValor_Boleto;
            param.NossoNumero = sNosso_Numero;
            param.Operacao = sOperacao_Efetiva;

            string sCodigo_Barras;
            string sLinha_Digitavel;

            // sBanco_corrid can only be 341 or 707 at this point, so the default branch always
            // means the Daycoval generator.
            switch (sBanco_corrid)
            {
                case BANCO_CORRESPONDENTE_ITAU:
                {
                    Boleto_Itau itau = new Boleto_Itau(param);
                    sCodigo_Barras = itau.Codigo_Barras();
                    sLinha_Digitavel = itau.Linha_Digitavel();
                    break;
                }

                default:
                {
                    Boleto_Daycoval dc = new Boleto_Daycoval(param);
                    sCodigo_Barras = dc.Codigo_Barras();
                    sLinha_Digitavel = dc.Linha_Digitavel();
                    break;
                }
            }

            // These length checks must run before the Substring calls below, which would throw on
            // a shorter line.
            if (sCodigo_Barras == null || sCodigo_Barras.Length != TAM_CODIGO_BARRAS)
            {
                dRetorno.Erro = "O codigo de barras gerado tem " + (sCodigo_Barras == null ? 0 : sCodigo_Barras.Length).ToString() + " posicoes em vez de " + TAM_CODIGO_BARRAS.ToString() + ".";
                return dRetorno;
            }

            if (sLinha_Digitavel == null || sLinha_Digitavel.Length != TAM_IPTE)
            {
                dRetorno.Erro = "A linha digitavel gerada tem " + (sLinha_Digitavel == null ? 0 : sLinha_Digitavel.Length).ToString() + " digitos em vez de " + TAM_IPTE.ToString() + ".";
                return dRetorno;
            }

            // The 47 digits are split as 5.5 5.6 5.6 1 14: indexes 0-4, a dot, 5-9, a space,
            // 10-14, a dot, 15-20, and so on. The single digit at index 32 stands alone before the
            // final 14.
            string sIPTE_Formatado = sLinha_Digitavel.Substring(0, 5) + "." + sLinha_Digitavel.Substring(5, 5) + " ";
            sIPTE_Formatado += sLinha_Digitavel.Substring(10, 5) + "." + sLinha_Digitavel.Substring(15, 6) + " ";
            sIPTE_Formatado += sLinha_Digitavel.Substring(21, 5) + "." + sLinha_Digitavel.Substring(26, 6) + " ";
            sIPTE_Formatado += sLinha_Digitavel.Substring(32, 1) + " " + sLinha_Digitavel.Substring(33, 14);

            dRetorno.Codigo_Barras = sCodigo_Barras;
            dRetorno.IPTE_Formatado = sIPTE_Formatado;
            // NossoNumeroCalculado is read from the same param object that was handed to the
            // generator, after its calls have run. DAC_Nosso_Numero is the last character of that
            // value.
            dRetorno.Nosso_Numero_Calculado = param.NossoNumeroCalculado;
            dRetorno.DAC_Nosso_Numero = param.NossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
            dRetorno.Sucesso = true;
            return dRetorno;
        }

        private static string Normalizar(string sValor, int iTamanho)
        {
            // Example: "12-3" with a size of 4 keeps the digits "123" and pads them to "0123". An
            // empty input or "12345" gives null, and each caller turns that null into its own
            // error message.
            string sSomente = sValor.CALTARIX_Pegar_Numeros();
            if (sSomente.Length == 0 || sSomente.Length > iTamanho)
            {
                return null;
            }
            return CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(sSomente, iTamanho);
        }

        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            // The fator is the number of days since dBase1997. From dFim1997 onward it restarts at
            // 1000 and counts days since that date. So 2025-02-21 gives 9999 and 2025-02-22 gives
            // 1000. Any date before 2000-07-03 gives less than 1000 and is rejected.
            DateTime dBase1997 = new DateTime(1997, 10, 7);
            DateTime dFim1997  = new DateTime(2025, 2, 22);

            int iFator = (int)(dVencimento.Date - dBase1997).TotalDays;
            if (dVencimento.Date >= dFim1997)
            {
                iFator = (int)(dVencimento.Date - dFim1997).TotalDays + 1000;
            }
            return iFator >= 1000 && iFator <= 9999;
        }

        #region "Classes"

        /// <summary>
        /// Result of Gerar_Dados_Boleto. The properties default to false and empty strings, so
        /// after a failure only Erro has content.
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

        #endregion
    }
}
