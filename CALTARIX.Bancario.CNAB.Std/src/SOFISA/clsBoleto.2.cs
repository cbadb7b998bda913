/*
 * Turns raw boleto data into a barcode and a formatted typable line for the Sofisa (637) or
 * Santander (033) layout. Gerar_Dados_Boleto checks and normalizes each input in turn, stopping at
 * the first failure with Sucesso false and only Erro filled. It then loads a Boleto_Parametro,
 * runs the matching generator's Codigo_Barras before Linha_digitavel, since the second reads what
 * the first writes into that shared object, and checks both output lengths before formatting.
 */
using System;

using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA
{
    public class clsBoleto
    {
        #region "C O N S T A N T E S"

        public const string BANCO_CORRESPONDENTE_SOFISA = "637";
        public const string BANCO_CORRESPONDENTE_SANTANDER = "033";
        private const string MOEDA = "9";
        /// <summary>
        /// Used only in the Sofisa branch. The Santander path leaves both agency fields empty.
        /// </summary>
        private const string AGENCIA_SOFISA_COM_DIGITO = "0001";
        private const string AGENCIA_SOFISA_SEM_DIGITO = "1";
        /// <summary>
        /// Maximum digit counts for Normalizar, which rejects longer inputs and zero-fills shorter
        /// ones to this width.
        /// </summary>
        private const int TAM_CARTEIRA = 3;
        private const int TAM_BENEFICIARIO = 7;
        private const int TAM_NOSSO_NUMERO = 12;
        private const int TAM_VALOR = 10;
        private const int TAM_CODIGO_BARRAS = 44;
        private const int TAM_IPTE = 47;

        public class clsBoleto_Preenchido
        {
            /// <summary>
            /// Set true only as the last step, after every check has passed.
            /// </summary>
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = String.Empty;
            public string IPTE_Formatado { get; set; } = String.Empty;
            public string Codigo_Barras { get; set; } = String.Empty;
            public string DAC_Nosso_Numero { get; set; } = String.Empty;
            public string Nosso_Numero_Calculado { get; set; } = String.Empty;
        }

        #endregion

        #region "F U N C O E S"

        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string banco_correspondente, string codigo_banco, string carteira, string codigo_beneficiario, string nosso_numero, DateTime vencimento, DateTime emissao, decimal valor)
        {
            clsBoleto_Preenchido objBoleto = new clsBoleto_Preenchido();

            string sBanco = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(banco_correspondente);
            // Any other code is rejected here, before the remaining fields are checked.
            if (sBanco != BANCO_CORRESPONDENTE_SOFISA && sBanco != BANCO_CORRESPONDENTE_SANTANDER)
            {
                objBoleto.Erro = "Banco correspondente invalido (" + sBanco + "). Esperado 637 (cobranca propria do Sofisa) ou 033 (Santander).";
                return objBoleto;
            }

            string sCodigoBanco = Normalizar(codigo_banco, 3);
            if (sCodigoBanco == null)
            {
                objBoleto.Erro = "Codigo do banco invalido. Esperado ate 3 digitos numericos.";
                return objBoleto;
            }

            string sCarteira = Normalizar(carteira, TAM_CARTEIRA);
            if (sCarteira == null)
            {
                objBoleto.Erro = "Carteira invalida. Esperado ate " + TAM_CARTEIRA + " digitos numericos.";
                return objBoleto;
            }

            string sBeneficiario = Normalizar(codigo_beneficiario, TAM_BENEFICIARIO);
            if (sBeneficiario == null)
            {
                objBoleto.Erro = "Codigo do beneficiario invalido. Esperado ate " + TAM_BENEFICIARIO + " digitos numericos.";
                return objBoleto;
            }

            // Twelve digits without the check digit. The generators append one digit, giving the
            // 13 characters that Boleto_Santander's typable line splits into 7 and 6.
            string sNossoNumero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
            if (sNossoNumero == null)
            {
                objBoleto.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO + " digitos numericos, sem o digito verificador.";
                return objBoleto;
            }

            // A factor outside four digits would change the barcode and line lengths, so such
            // dates are refused here with a specific message.
            if (!Conferir_Fator_Vencimento(vencimento))
            {
                objBoleto.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
                return objBoleto;
            }

            if (valor <= 0)
            {
                objBoleto.Erro = "Valor do titulo deve ser maior que zero.";
                return objBoleto;
            }

            // Checked on the value rounded to cents: 99999999.994 passes, but 99999999.995 rounds
            // away from zero to 100000000.00 and is rejected.
            if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99M)
            {
                objBoleto.Erro = "Valor do titulo excede o limite de " + TAM_VALOR + " posicoes do codigo de barras (R$ 99.999.999,99).";
                return objBoleto;
            }

            string sValor = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

            Boleto_Parametro objParametro = new Boleto_Parametro();
            objParametro.Compensacao = sCodigoBanco;
            objParametro.BancoCorrespondente = sBanco;
            objParametro.Moeda = MOEDA;
            objParametro.Carteira = sCarteira;
            objParametro.Vencimento = vencimento;
            objParametro.Emissao = emissao;
            objParametro.ValorBoleto = sValor;
            objParametro.CodigoBeneficiarioCliente = sBeneficiario;
            objParametro.DigitoBeneficiarioCliente = sBeneficiario.CALTARIX_Pegar_Direita(1);
            objParametro.NossoNumero = sNossoNumero;

            string sCodigoBarras;
            string sIpte;
            // Boleto_Sofisa reads both agency fields for the nosso número check digit and the
            // barcode, so they must be set before its Codigo_Barras runs.
            if (sBanco == BANCO_CORRESPONDENTE_SOFISA)
            {
                objParametro.AgenciaComDigito = AGENCIA_SOFISA_COM_DIGITO;
                objParametro.AgenciaSemDigito = AGENCIA_SOFISA_SEM_DIGITO;

                Boleto_Sofisa objSofisa = new Boleto_Sofisa(objParametro);
                sCodigoBarras = objSofisa.Codigo_Barras();
                sIpte = objSofisa.Linha_digitavel();
            }
            else
            {
                Boleto_Santander objSantander = new Boleto_Santander(objParametro);
                sCodigoBarras = objSantander.Codigo_Barras();
                sIpte = objSantander.Linha_digitavel();
            }

            // For Sofisa the barcode is 3+1+1+4+10+4+3+7+11 = 44 positions, so any other count
            // means some piece had an unexpected width.
            if (sCodigoBarras == null || sCodigoBarras.Length != TAM_CODIGO_BARRAS)
            {
                objBoleto.Erro = "O codigo de barras gerado tem " + (sCodigoBarras == null ? 0 : sCodigoBarras.Length) + " posicoes em vez de " + TAM_CODIGO_BARRAS + ".";
                return objBoleto;
            }

            if (sIpte == null || sIpte.Length != TAM_IPTE)
            {
                objBoleto.Erro = "A linha digitavel gerada tem " + (sIpte == null ? 0 : sIpte.Length) + " digitos em vez de " + TAM_IPTE + ".";
                return objBoleto;
            }

            string sIpteFormatado;
            // Splits the 47 digits into groups 5.5 5.6 5.6, then the single check digit at index
            // 32 and the 14 factor-and-value digits. The offset 10 on the next line is written as
            // TAM_VALOR.
            sIpteFormatado = sIpte.Substring(0, 5) + "." + sIpte.Substring(5, 5) + " ";
            sIpteFormatado = sIpteFormatado + sIpte.Substring(TAM_VALOR, 5) + "." + sIpte.Substring(15, 6) + " ";
            sIpteFormatado = sIpteFormatado + sIpte.Substring(21, 5) + "." + sIpte.Substring(26, 6) + " ";
            sIpteFormatado = sIpteFormatado + sIpte.Substring(32, 1) + " " + sIpte.Substring(33, 14);

            objBoleto.Codigo_Barras = sCodigoBarras;
            objBoleto.IPTE_Formatado = sIpteFormatado;
            objBoleto.Nosso_Numero_Calculado = objParametro.NossoNumeroCalculado;
            // The generator appends exactly one check digit to the nosso número, so the rightmost
            // character is that digit.
            objBoleto.DAC_Nosso_Numero = objParametro.NossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
            objBoleto.Sucesso = true;

            return objBoleto;
        }

        /// <summary>
        /// Returns null when the input has no digits or more than iTamanho digits, and callers
        /// treat null as the error case. For example, "1234" with iTamanho 3 is rejected.
        /// </summary>
        private static string Normalizar(string sValor, int iTamanho)
        {
            string sSoNumeros = sValor.CALTARIX_Pegar_Numeros();
            if (sSoNumeros.Length == 0 || sSoNumeros.Length > iTamanho)
            {
                return null;
            }

            return sSoNumeros.CALTARIX_Preencher_Zeros(iTamanho);
        }

        /// <summary>
        /// Uses the same factor rule as the generators' fator_Data, but on the date part only: days
        /// since 1997-10-07, or, from 2025-02-22 on, days since that date plus 1000. For example,
        /// 2025-02-21 gives 9999 and 2025-02-22 gives 1000, while dates before 2000-07-03 give less
        /// than 1000 and fail.
        /// </summary>
        private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
        {
            DateTime FATOR_INICIO = new DateTime(1997, 10, 7);
            DateTime FATOR_RECICLE = new DateTime(2025, 2, 22);

            int iFator = (int) (dVencimento.Date - FATOR_INICIO).TotalDays;
            if (dVencimento.Date >= FATOR_RECICLE)
            {
                iFator = ((int) (dVencimento.Date - FATOR_RECICLE).TotalDays) + 1000;
            }

            return iFator >= 1000 && iFator <= 9999;
        }

        #endregion
    }
}
