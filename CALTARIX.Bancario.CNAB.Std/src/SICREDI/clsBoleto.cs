/*
 * Turns raw SICREDI boleto inputs into the barcode and the formatted typed line.
 * Gerar_Dados_Boleto checks and normalizes each input in a fixed order through Normalizar and
 * Conferir_Fator_Vencimento. It returns at the first failure with only Erro set and Sucesso false,
 * so callers should test Sucesso first. Valid values go, with the fixed bank constants, into a
 * Boleto_Parametro, from which a Boleto builds both codes. Their lengths are checked before the
 * typed line is split into its dotted groups.
 */
using CALTARIX.Extensions;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI
{
    public class clsBoleto
    {
        /// <summary>
        /// These values are the same for every boleto built here; none of them comes from the
        /// caller.
        /// </summary>
        private const string COMPENSACAO = "748";
        private const string MOEDA = "9";
        private const string CARTEIRA = "1";
        private const string CODIGO_MODALIDADE = "1";
        private const string NUMERO_PARCELA = "001";

        //        +===========+==========+============+====================================================+
        //        | Tamanho   | Tipo     | Campo      | Descrição                                          |
        //        +===========+==========+============+====================================================+
        //        |         4 | Numérico | ag         | Agência que abriga a conta do Beneficiário         |
        //        |         2 | Numérico | pc         | Posto de atendimento da Agência                    |
        //        |         5 | Numérico | CCCCC      | Código do Beneficiário                             |
        //        |         1 | Numérico | d          | Dígito verificador do código do Beneficiário       |
        //        |         1 | Numérico | bg         | Byte de geração do nosso número                    |
        //        |         5 | Numérico | nnnnn      | Nosso Número, limitado a 5 dígitos                 |
        //        |        10 | Numérico | VVVVVVVVVV | Valor do título                                    |
        //        +===========+==========+============+====================================================+

        private const int TAM_AGENCIA = 04;
        private const int TAM_POSTO = 02;
        /// <summary>
        /// The caller passes this many digits plus one check digit, so the beneficiary input must
        /// have exactly six digits.
        /// </summary>
        private const int TAM_BENEFICIARIO = 05;
        private const int TAM_BITE_GERACAO = 01;
        private const int TAM_NOSSO_NUMERO = 05;

        /// <summary>
        /// Codigo de 10 digitos com o valor cobrado. R$ 99.999.999,99
        /// </summary>
        private const int TAM_VALOR = 10;
        /// <summary>
        /// These are the expected output lengths, checked after Boleto builds the codes.
        /// </summary>
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        /// <summary>
        /// Starts with Sucesso false and empty strings. A failed call fills only Erro; a successful
        /// one fills the rest and leaves Erro empty.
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

        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string agencia, string posto, string codigo_beneficiario, string bite_geracao, string nosso_numero, DateTime vencimento, DateTime emissao, decimal valor)
        {
            clsBoleto_Preenchido resultado = new clsBoleto_Preenchido();
            string sAgencia = Normalizar(agencia, TAM_AGENCIA);
            if (sAgencia == null)
            {
                resultado.Erro = "Agencia / cooperativa invalida. Esperado ate " + TAM_AGENCIA + " digitos numericos.";
                return resultado;
            }
            string sPosto = Normalizar(posto, TAM_POSTO);
            if (sPosto == null)
            {
                resultado.Erro = "Posto da cooperativa invalido. Esperado ate " + TAM_POSTO + " digitos numericos.";
                return resultado;
            }
            //codigo: 5 digitos do beneficiario mais o digito verificador (XXXXXD)
            string sCodigoBeneficiario = codigo_beneficiario.CALTARIX_Pegar_Numeros();
            // The length must be exact, not a maximum: "12345-6" leaves "123456", which is split
            // below into "12345" and check digit "6", while "2345-6" is rejected.
            if (sCodigoBeneficiario.Length != TAM_BENEFICIARIO + 1)
            {
                resultado.Erro = "Codigo do beneficiario invalido. Esperado " + (TAM_BENEFICIARIO + 1) + " digitos numericos (" + TAM_BENEFICIARIO + " mais o digito verificador).";
                return resultado;
            }
            string sCodigoBeneficiarioCliente = sCodigoBeneficiario.CALTARIX_Pegar_Esquerda(TAM_BENEFICIARIO);
            string sDigitoBeneficiario = sCodigoBeneficiario.CALTARIX_Pegar_Direita(1);
            // It must be one digit from 0 to 9; empty or multi-digit input yields null from
            // Normalizar.
            string sByteGeracao = Normalizar(bite_geracao, TAM_BITE_GERACAO);
            if (sByteGeracao == null)
            {
                resultado.Erro = "Bite de geracao invalido. Esperado " + TAM_BITE_GERACAO + " digito numerico (0 a 9).";
                return resultado;
            }
            string sNossoNumero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (sNossoNumero == null)
            {
                resultado.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO + " digitos numericos, sem o ano, sem o bite e sem o digito verificador.";
                return resultado;
            }
            // DateTime.MinValue is the default of an unset DateTime, so it stands for a missing
            // date; any other date passes.
            if (emissao == DateTime.MinValue)
            {
                resultado.Erro = "Data de emissao nao informada. Ela e obrigatoria: o ano entra no nosso numero do SICREDI.";
                return resultado;
            }
            if (!Conferir_Fator_Vencimento(vencimento))
            {
                resultado.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return resultado;
            }
            if (valor <= 0m)
            {
                resultado.Erro = "Valor do titulo deve ser maior que zero.";
                return resultado;
            }
            // The check uses the value rounded to cents, so 99999999.995 rounds to 100000000.00
            // and is rejected, while 99999999.994 passes.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
            {
                resultado.Erro = "Valor do titulo excede o limite de " + TAM_VALOR + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return resultado;
            }
            // The value is formatted with 2 decimal places into the 10 columns the barcode
            // reserves for it.
            string sValorBoleto = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

            Boleto_Parametro oParam = new Boleto_Parametro
            {
                Compensacao = COMPENSACAO,
                Moeda = MOEDA,
                Carteira = CARTEIRA,
                CodigoModalidade = CODIGO_MODALIDADE,
                NumeroParcela = NUMERO_PARCELA,
                Vencimento = vencimento,
                Emissao = emissao,
                CodigoAgenciaCooperativa = sAgencia,
                PostoCooperativaCredito = sPosto,
                CodigoBeneficiarioCliente = sCodigoBeneficiarioCliente,
                DigitoBeneficiarioCliente = sDigitoBeneficiario,
                Bite_Geracao = sByteGeracao,
                NossoNumero = sNossoNumero,
                ValorBoleto = sValorBoleto
            };

            Boleto oBoleto = new Boleto(oParam);
            // NossoNumeroCalculado is not set in the initializer above; it is read back from
            // oParam only after these calls.
            string sCodigoBarras = oBoleto.Codigo_Barras();
            string sLinhaDigitavel = oBoleto.Linha_digitavel();
            // Both lengths are checked before slicing, which keeps every Substring below in range.
            if (sCodigoBarras == null || sCodigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                resultado.Erro = "O codigo de barras gerado tem " + (sCodigoBarras == null ? 0 : sCodigoBarras.Length) + " posicoes em vez de " + TAM_CODIGO_BARRAS + ".";
                return resultado;
            }
            if (sLinhaDigitavel == null || sLinhaDigitavel.Length != TAM_IPTE)
            {
                resultado.Erro = "A linha digitavel gerada tem " + (sLinhaDigitavel == null ? 0 : sLinhaDigitavel.Length) + " digitos em vez de " + TAM_IPTE + ".";
                return resultado;
            }
            //formatacao padrao IPTE (47 digitos, 5 grupos): AAAAA.AAAAA BBBBB.BBBBBB CCCCC.CCCCCC D EEEEEEEEEEEEEE
            string sIPTE = sLinhaDigitavel.Substring(0, 5) + "." + sLinhaDigitavel.Substring(5, 5) + " ";
            sIPTE += sLinhaDigitavel.Substring(10, 5) + "." + sLinhaDigitavel.Substring(15, 6) + " ";
            sIPTE += sLinhaDigitavel.Substring(21, 5) + "." + sLinhaDigitavel.Substring(26, 6) + " ";
            // The groups take 5+5, 5+6, 5+6, 1 and 14 digits, 47 in all; with 3 dots and 4 spaces
            // the formatted line has 54 characters.
            sIPTE += sLinhaDigitavel.Substring(32, 1) + " " + sLinhaDigitavel.Substring(33, 14);

            resultado.Codigo_Barras = sCodigoBarras;
            resultado.IPTE_Formatado = sIPTE;
            resultado.Nosso_Numero_Calculado = oParam.NossoNumeroCalculado;
            // The DAC returned is the last character of the computed nosso numero.
            resultado.DAC_Nosso_Numero = oParam.NossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
            resultado.Sucesso = true;
            return resultado;
        }

        /// <summary>
        /// Keeps only the digits, then returns null when none are left or there are more than
        /// iTamanho; otherwise it pads to iTamanho with CALTARIX_Preencher_Zeros. With iTamanho 4,
        /// "12-3" gives "123" before padding, and "12345" gives null.
        /// </summary>
        private static string Normalizar(string sValor, int iTamanho)
        {
            string sNumeros = sValor.CALTARIX_Pegar_Numeros();
            if (sNumeros.Length == 0 || sNumeros.Length > iTamanho)
            {
                return null;
            }
            return sNumeros.CALTARIX_Preencher_Zeros(iTamanho);
        }

        /// <summary>
        /// Counts days from the first base date. On or after the second base date it counts from
        /// that date plus 1000, so the second base itself gives 1000 again. Only 1000 to 9999 fit
        /// four positions, so a due date less than 1000 days after the first base is rejected, and
        /// the second range ends 8999 days after its base.
        /// </summary>
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime dBase1997 = new DateTime(1997, 10, 07);
            DateTime dBaseNova = new DateTime(2025, 02, 22);
            // Using .Date on the due date drops the time of day, so TotalDays is a whole number
            // and the cast to long loses nothing.
            long lFator = (long)(dVencimento.Date - dBase1997).TotalDays;
            if (dVencimento.Date >= dBaseNova)
            {
                lFator = (long)(dVencimento.Date - dBaseNova).TotalDays + 1000;
            }
            return lFator >= 1000 && lFator <= 9999;
        }
    }
}
