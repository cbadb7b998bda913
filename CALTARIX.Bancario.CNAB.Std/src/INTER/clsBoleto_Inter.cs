using System;
using System.Linq;

namespace CALTARIX.Bancario.CNAB.Std.INTER
{
    /// <summary>
    /// Rotinas utilitárias do boleto do Banco Inter.
    /// Cálculos de: Nosso Número com dígito verificador, fator de vencimento,
    /// dígito verificador do código de barras e montagem da linha digitável.
    /// Nenhuma regra de calendário (dias úteis, feriados) é aplicada aqui.
    /// </summary>
    public class clsBoleto_Inter
    {

        // -----------------------------------------------------------------
        // Constantes locais, fixas do layout FEBRABAN e do fator vencimento.
        // -----------------------------------------------------------------
        private const string cntBanco = "077";
        private const string cntMoeda = "9";
        /// <summary>
        /// The same fixed agency opens the campo livre and the base of the nosso número check
        /// digit.
        /// </summary>
        private const string cntAgencia = "0001";

        // Tamanho padrão da carteira no código de barras e na linha digitável.
        private const int cntTamanho_Carteira = 3;

        // Tamanho padrão da conta/operação no código de barras, da esquerda para direita, para o Banco Inter.
        private const int cntTamanho_Operacao = 7;

        // Tamanho da parte principal do nosso número, sem o dígito verificador.
        private const int cntTamanho_Nosso_Numero = 10;

        // O fator de vencimento é contado a partir de 03/07/2000 e só chega até 9999.
        private const int cntFator_Maximo = 9999;
        /// <summary>
        /// Subtracted while the factor is above 9999, so factors stay within 1000..9999 and
        /// restart. Raw 10000 becomes 1000; raw 19001 becomes 1001 after two passes.
        /// </summary>
        private const int cntFator_Ciclo = 9000;

        /// <summary>
        /// Monta os dados do boleto (linha digitável e código de barras).
        /// Recebe o nosso número já com o dígito verificador.
        /// Não dispara MessageBox, não valida data de vencimento e não aplica
        /// regra de calendário.
        /// </summary>
        public static clsBoleto_Preenchido Gerar_Dados_Boleto(string carteira, string numero_operacao, string nosso_numero_com_dv, DateTime vencimento, decimal valor)
        {

            clsBoleto_Preenchido oRetorno = new clsBoleto_Preenchido();

            // Normaliza para conter apenas algarismos, evitando lixo vindo do arquivo (espaços e caracteres especiais).
            string sCarteira = Apenas_Digitos(carteira);
            // Non-digits are dropped before the length check, so "1 2-3" is accepted as "123".
            if (sCarteira.Length != cntTamanho_Carteira)
            {
                oRetorno.Erro = "Carteira inválida. Esperado " + cntTamanho_Carteira.ToString() + " dígitos.";
                return oRetorno;
            }

            string sOperacao = Apenas_Digitos(numero_operacao);
            if (sOperacao.Length == 0 || sOperacao.Length > cntTamanho_Operacao)
            {
                oRetorno.Erro = "Número da operação inválido. Esperado até " + cntTamanho_Operacao.ToString() + " dígitos.";
                return oRetorno;
            }
            sOperacao = sOperacao.PadLeft(cntTamanho_Operacao, '0');

            string sNossoNumero = Apenas_Digitos(nosso_numero_com_dv);
            // Exactly 11 digits are required: 10 of nosso número plus its check digit. Unlike
            // Digito_Nosso_Numero, no zero-filling happens here.
            if (sNossoNumero.Length != cntTamanho_Nosso_Numero + 1)
            {
                oRetorno.Erro = "Nosso número inválido. Esperado " + (cntTamanho_Nosso_Numero + 1).ToString() + " dígitos, com o dígito verificador.";
                return oRetorno;
            }

            // Valida o Nosso Número informado contra o dígito calculado. Detecta erro de digitação no arquivo.
            string sDigito_Informado = sNossoNumero.Substring(cntTamanho_Nosso_Numero);
            // Each failed check returns at once with Sucesso still false and a single message in
            // Erro. Because this check runs before the amount checks, a digit mismatch is the
            // error reported even when the amount is also out of range.
            string sDigito_Calculado = Digito_Nosso_Numero(sCarteira, sNossoNumero.Substring(0, cntTamanho_Nosso_Numero));
            if (sDigito_Informado != sDigito_Calculado)
            {
                oRetorno.Erro = "Dígito do nosso número não confere. Informado " + sDigito_Informado + ", calculado " + sDigito_Calculado + ".";
                return oRetorno;
            }

            if (valor <= 0)
            {
                oRetorno.Erro = "Valor do titulo deve ser maior que zero.";
                return oRetorno;
            }

            // The limit keeps the amount in cents within the 10-digit barcode field: 99999999.99
            // becomes 9999999999.
            if (valor > 99999999.99m)
            {
                oRetorno.Erro = "Valor fora do limite do código de barras.";
                return oRetorno;
            }

            string sFator_Vencimento = Fator_Vencimento(vencimento).ToString();
            // Cents are rounded half away from zero: 1234.565 becomes 123457, written as
            // "0000123457".
            string sValor = Math.Round(valor * 100m, 0, MidpointRounding.AwayFromZero).ToString("0").PadLeft(10, '0');

            // Campo livre do código de barras, posições 20-44, com 25 dígitos.
            string sCampo_Livre = cntAgencia + sCarteira + sOperacao + sNossoNumero;

            // Dígito verificador geral pelo módulo 11, inserido na quinta posição do código de barras.
            string sDigito = Modulo_11(cntBanco + cntMoeda + sFator_Vencimento + sValor + sCampo_Livre);
            string sCodigo_Barras = cntBanco + cntMoeda + sDigito + sFator_Vencimento + sValor + sCampo_Livre;

            // Linha digitável: primeira parte com 10 dígitos, segunda e terceira com 11 dígitos, campo livre do código de barras, um dígito verificador do código de barras e 14 dígitos do vencimento mais valor.
            string sParte_Um = cntBanco + cntMoeda + sCampo_Livre.Substring(0, 5);
            sParte_Um += Modulo_10(sParte_Um);
            string sParte_Dois = sCampo_Livre.Substring(5, 10);
            sParte_Dois += Modulo_10(sParte_Dois);
            string sParte_Tres = sCampo_Livre.Substring(15, 10);
            sParte_Tres += Modulo_10(sParte_Tres);

            oRetorno.Codigo_Barras = sCodigo_Barras;

            // Groups one to three split after their fifth digit. The 10-digit part one prints as
            // 5.5 and the 11-digit parts as 5.6.
            oRetorno.IPTE_Formatado = sParte_Um.Substring(0, 5) + "." + sParte_Um.Substring(5) + " "
                                    + sParte_Dois.Substring(0, 5) + "." + sParte_Dois.Substring(5) + " "
                                    + sParte_Tres.Substring(0, 5) + "." + sParte_Tres.Substring(5) + " "
                                    + sDigito + " "
                                    + sFator_Vencimento + sValor;

            oRetorno.Sucesso = true;

            return oRetorno;
        }


        /// <summary>
        /// Cálculo do dígito verificador do nosso número, Modulo 10 com fatores 2 e 1, aplicado em agência (4) + carteira (3) + nosso número (10).
        /// </summary>
        public static string Digito_Nosso_Numero(string carteira, string nosso_numero)
        {
            // Carteira and nosso número are zero-filled to 3 and 10 digits, so short input still
            // yields a 17-digit base. Longer input is not cut.
            return Modulo_10(cntAgencia + Apenas_Digitos(carteira).PadLeft(cntTamanho_Carteira, '0') + Apenas_Digitos(nosso_numero).PadLeft(cntTamanho_Nosso_Numero, '0'));
        }

        /// <summary>
        /// Fator de vencimento do boleto, contado a partir de 03/07/2000. Variável com base em dias corridos, vai até 9999 e depois reinicia em 1000.
        /// </summary>
        public static int Fator_Vencimento(DateTime vencimento)
        {
            // .Date drops the time of day and .Days counts whole days, so the base date itself
            // gives 1000.
            int iFator = (vencimento.Date - myData_Base_Fator).Days + 1000;
            while (iFator > cntFator_Maximo) iFator -= cntFator_Ciclo;
            return iFator;
        }


        /// <summary>
        /// Modulo 10: fatores 2 e 1 alternados da direita para a esquerda, soma os dígitos do produto e retorna o complemento até a dezena.
        /// </summary>
        private static string Modulo_10(string sNumero)
        {
            int iSoma = 0;
            int iPeso = 2;

            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                // Expects digit characters only; any other character produces a wrong value rather
                // than an exception.
                int iParcial = ((int)(sNumero[i] - '0')) * iPeso;

                // Soma cada dígito do produto, não o produto total.
                iSoma += (iParcial / 10) + (iParcial % 10);
                // Weight 2 falls on the rightmost digit and then alternates. Products are at most
                // 18, so tens plus units is the digit sum. Example: "123" gives 6 + 2 + 2 = 10, so
                // the digit is 0.
                iPeso = (iPeso == 2) ? 1 : 2;
            }

            // The outer % 10 turns a complement of 10 into 0.
            return ((10 - (iSoma % 10)) % 10).ToString();
        }

        /// <summary>
        /// Modulo 11: múltiplos de 2 a 9, soma os produtos e retorna o complemento até 11.
        /// </summary>
        /// <remarks>O resultado 0, 1, 10 ou 11 vira 1.</remarks>
        private static string Modulo_11(string sNumero)
        {
            int iSoma = 0;
            int iPeso = 2;

            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                iSoma += ((int)(sNumero[i] - '0')) * iPeso;
                // Weights from the right run 2, 3, …, 9 and then start again at 2.
                iPeso = (iPeso == 9) ? 2 : iPeso + 1;
            }

            // iSoma % 11 is 0..10, so iDigito is 1..11. Example: sum 25 gives 25 % 11 = 3, so the
            // digit is 8.
            int iDigito = 11 - (iSoma % 11);
            if (iDigito == 0 || iDigito == 1 || iDigito == 10 || iDigito == 11) iDigito = 1;

            return iDigito.ToString();
        }

        private static string Apenas_Digitos(string sTexto)
        {
            // Null becomes an empty string, so null input ends in a length-check error message
            // instead of an exception.
            return new string((sTexto ?? string.Empty).Where(c => c >= '0' && c <= '9').ToArray());
        }

        // Data-base do fator de vencimento (03/07/2000).
        private static readonly DateTime myData_Base_Fator = new DateTime(2000, 7, 3);

        /// <summary>
        /// Resultado do boleto montado pela classe clsBoleto_Inter.
        /// </summary>
        public class clsBoleto_Preenchido
        {

            /// <summary>
            /// True only when every check passed. Otherwise Erro holds one message and the barcode
            /// and typeable line stay empty.
            /// </summary>
            public bool Sucesso { get; set; }
            public string Erro { get; set; } = string.Empty;
            public string IPTE_Formatado { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;

        }

    }
}
