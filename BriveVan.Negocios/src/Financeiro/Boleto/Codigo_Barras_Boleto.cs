using System;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Interpretação de boleto de qualquer banco a partir do que é lido ou digitado:
    /// linha digitável (47 posições) ou código de barras (44 posições).
    /// </summary>
    public static class Codigo_Barras_Boleto
    {
        public class Dados_Boleto
        {
            public string Codigo_Barras   { get; set; } = string.Empty;
            public string Linha_Digitavel { get; set; } = string.Empty;
            public string Banco           { get; set; } = string.Empty;
            public decimal Valor          { get; set; }
            public DateTime Vencimento    { get; set; } = DateTime.MinValue;
        }

        //Padrão vigente: fator de vencimento volta a 1000 em 22/02/2025; antes disso a base era 07/10/1997
        private static readonly DateTime cntBase_1997 = new DateTime(1997, 10, 7);
        private static readonly DateTime cntBase_2025 = new DateTime(2025, 2, 22);
        private const int cntFator_Base_2025 = 1000;

        /// <summary>
        /// Reconhece linha digitável (47 posições) ou código de barras (44 posições),
        /// valida os dígitos verificadores de ambos e extrai banco, valor e vencimento.
        /// O fator de vencimento 0000 volta como DateTime.MinValue.
        /// </summary>
        /// <param name="sDigitado">O que foi lido do código de barras ou digitado</param>
        /// <param name="dReferencia">Data para desempatar a base de vencimento do padrão vigente (use a data do título)</param>
        public static Exception Interpretar(string sDigitado, DateTime dReferencia, out Dados_Boleto objDados)
        {
            objDados = null;
            // Only digits are kept, so dots and spaces in a typed line are ignored and a null
            // input counts as empty.
            string sNumeros = new string((sDigitado ?? string.Empty).Where(char.IsDigit).ToArray());
            if (sNumeros.Length == 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a linha digitável ou leia o código de barras do boleto.");

            // Tested before the length check, so any code starting with 8 gets this message
            // whatever its size.
            if (sNumeros[0] == '8')
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este código é de guia de arrecadação (conta de consumo ou tributo), que começa com 8. Por enquanto o pagamento pelo banco aceita só boleto.");

            string sBarras;
            if (sNumeros.Length == 47)
            {
                // Cada campo da linha digitável tem dígito verificador módulo 10 no fim
                string campo1 = sNumeros.Substring(0, 9);
                // Line layout: digits 0-8 are field 1 with its check at 9, 10-19 are field 2 with
                // its check at 20, and 21-30 are field 3 with its check at 31. Digit 32 is the
                // general check digit, and 33-46 hold the due factor and the amount.
                string campo2 = sNumeros.Substring(10, 10);
                string campo3 = sNumeros.Substring(21, 10);
                // Subtracting '0' turns a digit character into its numeric value.
                if (Modulo_10(campo1) != sNumeros[9] - '0' ||
                    Modulo_10(campo2) != sNumeros[20] - '0' ||
                    Modulo_10(campo3) != sNumeros[31] - '0')
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A linha digitável tem um dígito errado. Confira o que foi digitado.");
                // Remonta o código de barras: banco + moeda + DV geral + os três campos sem seus verificadores
                sBarras = sNumeros.Substring(0, 4) + sNumeros.Substring(32, 1) + sNumeros.Substring(33, 14) +
                          sNumeros.Substring(4, 5) + sNumeros.Substring(10, 10) + sNumeros.Substring(21, 10);
            }
            else if (sNumeros.Length == 44)
            {
                // A 44-digit code is taken as is. Only the general check digit below validates it.
                sBarras = sNumeros;
            }
            else
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O código tem {0} números. A linha digitável do boleto tem 47 e o código de barras tem 44.", sNumeros.Length));
            }

            // Dígito verificador geral (5ª posição), módulo 11 sobre as demais 43
            if (Modulo_11_Geral(sBarras.Substring(0, 4) + sBarras.Substring(5)) != sBarras[4] - '0')
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O código de barras não confere (dígito geral errado). Confira o que foi digitado ou leia de novo.");

            // Barcode layout: digits 0-2 are the bank, 3 the currency, 4 the general check, 5-8
            // the due factor, 9-18 the amount in cents, and 19-43 the free field. For example,
            // "0000012345" in 9-18 gives 123.45.
            objDados = new Dados_Boleto
            {
                Codigo_Barras = sBarras,
                Linha_Digitavel = Montar_Linha_Digitavel(sBarras),
                Banco = sBarras.Substring(0, 3),
                Valor = decimal.Parse(sBarras.Substring(9, 10)) / 100,
                Vencimento = Vencimento(int.Parse(sBarras.Substring(5, 4)), dReferencia)
            };
            return null;
        }

        /// <summary>Remonta a linha digitável de 47 posições (com o código de barras lido do scanner, a linha não vem pronta)</summary>
        private static string Montar_Linha_Digitavel(string sBarras)
        {
            // This is the inverse of the reassembly in Interpretar; the field check digits are
            // recomputed rather than copied.
            string campo1 = sBarras.Substring(0, 4) + sBarras.Substring(19, 5);
            string campo2 = sBarras.Substring(24, 10);
            string campo3 = sBarras.Substring(34, 10);
            return campo1 + Modulo_10(campo1).ToString() + campo2 + Modulo_10(campo2).ToString() + campo3 + Modulo_10(campo3).ToString() + sBarras.Substring(4, 1) + sBarras.Substring(5, 14);
        }

        /// <summary>
        /// Converte o fator de vencimento em data. Fatores abaixo de 1000 usam a base de
        /// 07/10/1997; a partir de 1000 o fator pode ser da base de 1997 ou da de 22/02/2025,
        /// e vale a que fica mais próxima da data de referência (hoje, se não informada).
        /// </summary>
        private static DateTime Vencimento(int iFator, DateTime dReferencia)
        {
            // Factor 0 carries no due date.
            if (iFator == 0)
                return DateTime.MinValue;
            DateTime dBase97 = cntBase_1997.AddDays(iFator);
            if (iFator < cntFator_Base_2025)
                return dBase97;
            // Factor 1000 is either cntBase_2025 itself or 1000 days after cntBase_1997. The one
            // nearer to dReferencia wins, and a tie keeps the old base.
            DateTime dBase25 = cntBase_2025.AddDays(iFator - cntFator_Base_2025);
            if (dReferencia == DateTime.MinValue) dReferencia = DateTime.Today;
            return (Math.Abs((dBase25 - dReferencia).TotalDays) < Math.Abs((dBase97 - dReferencia).TotalDays))
                ? dBase25
                : dBase97;
        }

        /// <summary>Módulo 10 com pesos 2 e 1 alternando da direita</summary>
        private static int Modulo_10(string sNumero)
        {
            int iSoma = 0;
            int iPeso = 2;
            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                // For example, "12" gives 2×2 = 4 and 1×1 = 1, a sum of 5, so the check digit is
                // 5. A product such as 18 is added as 1 + 8.
                int iParcial = (sNumero[i] - '0') * iPeso;
                iSoma += iParcial / 10 + iParcial % 10;
                iPeso = (iPeso == 2) ? 1 : 2;
            }
            return (10 - iSoma % 10) % 10;
        }

        /// <summary>Módulo 11 com pesos 2 a 9 ciclando da direita; dígito 0, 10 e 11 vira 1</summary>
        private static int Modulo_11_Geral(string sNumero)
        {
            int iSoma = 0;
            int iPeso = 2;
            for (int i = sNumero.Length - 1; i >= 0; i--)
            {
                iSoma += (sNumero[i] - '0') * iPeso;
                iPeso = (iPeso == 9) ? 2 : iPeso + 1;
            }
            // For example, a sum of 22 gives 11 - 0 = 11, which is returned as 1.
            int iDV = 11 - iSoma % 11;
            return (iDV == 0 || iDV == 10 || iDV == 11) ? 1 : iDV;
        }
    }
}
