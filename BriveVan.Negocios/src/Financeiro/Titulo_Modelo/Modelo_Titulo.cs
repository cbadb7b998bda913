using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Modelo
{
    /// <summary>
    /// Regras dos modelos de títulos: data de emissão e de vencimento dentro do mês informado,
    /// os avisos do grid, a correção da fórmula de ano e a validação antes de gravar.
    /// </summary>
    public static class Modelo_Titulo
    {
        /// <summary>
        /// Checked in Validar against the trimmed text.
        /// </summary>
        public const int cntTamanho_Documento = 20;

        public const int cntTamanho_Descricao = 120;

        /// <summary>Este formato, com @MM-1 e o @ANO sem -1, é do jeito antigo de escrever a fórmula: em janeiro sai o ano novo, e não o de dezembro.</summary>
        private static readonly Regex myRegex_Ano_Legado = new Regex(@"@MM-1(/?)@ANO(?![+-]\d)", RegexOptions.IgnoreCase);

        /// <remarks>O dia é informado direto, mesmo fora do calendário: em fevereiro o 30 vira o dia 28 (ou 29 em ano bissexto).</remarks>
        public static DateTime Emissao(DateTime dMes, int iDia)
        {
            // Only the year and month of dMes are used, and the time of day is dropped. Zero or a
            // negative day gives day 1, which matches the "0 = first day of the month" rule in
            // Validar. A day past the month's end is clamped, so 31 in April gives April 30.
            int iDias_No_Mes = DateTime.DaysInMonth(dMes.Year, dMes.Month);

            return new DateTime(dMes.Year, dMes.Month, iDia <= 0 ? 1 : Math.Min(iDia, iDias_No_Mes));
        }

        public static DateTime Vencimento(DateTime dMes, string sTipo, int iDia, bool bProrrogar, System.Func<DateTime, bool> Eh_Dia_Util)
        {
            int iDias_No_Mes = DateTime.DaysInMonth(dMes.Year, dMes.Month);

            // With no predicate, Monday to Friday counts as a business day and holidays are not
            // considered.
            if (Eh_Dia_Util == null) { Eh_Dia_Util = d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday; }

            // "U" counts business days from the 1st. Every other type, "D" included, uses a fixed
            // calendar day.
            if (sTipo == "U")
            {
                DateTime dUltimo_Dia_Util_Temp = DateTime.MinValue;
                int iDias_Uteis_Contados_Temp = 0;

                for (int iDia_Temp = 1; iDia_Temp <= iDias_No_Mes; iDia_Temp++)
                {
                    DateTime dDia_Temp = new DateTime(dMes.Year, dMes.Month, iDia_Temp);

                    if (Eh_Dia_Util(dDia_Temp))
                    {
                        dUltimo_Dia_Util_Temp = dDia_Temp;
                        iDias_Uteis_Contados_Temp++;

                        // A day below 1 is treated as the 1st business day.
                        if (iDias_Uteis_Contados_Temp == Math.Max(iDia, 1))
                        {
                            return dDia_Temp;
                        }
                    }
                }

                // If the month has fewer business days than asked, the last one found is returned,
                // so asking for the 23rd in a month with 21 gives the 21st. If the month has no
                // business day at all, the last calendar day is returned.
                return dUltimo_Dia_Util_Temp == DateTime.MinValue ? new DateTime(dMes.Year, dMes.Month, iDias_No_Mes) : dUltimo_Dia_Util_Temp;
            }

            // Clamped to 1..days in month, so 31 in February 2024 gives February 29.
            DateTime dVencimento_Temp = new DateTime(dMes.Year, dMes.Month, Math.Min(Math.Max(iDia, 1), iDias_No_Mes));

            // Only a fixed day is moved by bProrrogar. For the "U" type the result is already a
            // business day.
            return bProrrogar ? Datas_Repeticao.Ajustar_Dia_Util(dVencimento_Temp, Datas_Repeticao.eDia_Util.Prorrogar, Eh_Dia_Util) : dVencimento_Temp;
        }

        public static string Descrever_Emissao(int iDia)
        {
            // Zero or a negative day is described as the first day, matching Emissao.
            return iDia > 0 ? string.Format("Dia {0}", iDia) : "1º dia do mês";
        }

        public static string Descrever_Vencimento(string sTipo, int iDia, bool bProrrogar)
        {
            if (sTipo == "U")
            {
                // Shows the stored number as is, not the clamped one that Vencimento uses.
                return string.Format("{0}º dia útil", iDia);
            }

            return bProrrogar ? string.Format("Dia {0}, próximo dia útil", iDia) : string.Format("Dia {0}", iDia);
        }

        /// <summary>Devolve o motivo para mostrar em vermelho no grid, em branco se o modelo está sem restrição.</summary>
        public static string Atencao(string sDocumento, string sDescricao, int iEmissao_Dia, string sVencimento_Tipo, int iVencimento_Dia)
        {
            List<string> lstMotivos_Temp = new List<string>();

            // Either text can trigger it, but the warning is added only once.
            if (Tem_Ano_Legado(sDocumento) || Tem_Ano_Legado(sDescricao))
            {
                lstMotivos_Temp.Add("Fórmula @MM-1 com @ANO sem -1: em janeiro sai o ano novo. Use Corrigir fórmula na tela do modelo");
            }

            // Only fixed-day due dates are compared, because for business days the real date
            // depends on the month. An issue day of 0 never triggers this.
            if (sVencimento_Tipo == "D" && iEmissao_Dia > iVencimento_Dia)
            {
                lstMotivos_Temp.Add(string.Format("Emissão no dia {0}, depois do vencimento no dia {1}: a geração barra", iEmissao_Dia, iVencimento_Dia));
            }

            // With no reasons the join gives an empty string, which means no warning.
            return string.Join(". ", lstMotivos_Temp);
        }

        /// <summary>
        /// Pergunta se o modelo cai no problema de virada de ano: fórmula de mês anterior
        /// sem o -1 depois do @ANO.
        /// </summary>
        public static bool Tem_Ano_Legado(string sTexto)
        {
            // Null or empty text never matches.
            return !string.IsNullOrEmpty(sTexto) && myRegex_Ano_Legado.IsMatch(sTexto);
        }

        /// <summary>Troca <c>@MM-1@ANO</c> por <c>@MM-1@ANO-1</c>, para virar o ano certo em janeiro.</summary>
        public static string Corrigir_Formula(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return sTexto;
            }

            // The lookahead skips @ANO already followed by +digit or -digit. That makes a second
            // run a no-op: "@MM-1/@ANO" becomes "@MM-1/@ANO-1" and then stays that way. m.Value
            // keeps the user's original letter case.
            return myRegex_Ano_Legado.Replace(sTexto, m => m.Value + "-1");
        }

        /// <summary>
        /// Confere o modelo antes de gravar. Devolve a mensagem do problema, ou null se está certo.
        /// Mensagem de regra: o usuario precisa corrigir, nao e falha do programa.
        /// </summary>
        public static Exception Validar(clsTitulo_Modelo objModelo)
        {
            // objModelo must not be null. bPagar is only relied on after the nature check below
            // passes.
            bool bPagar = objModelo.Natureza == "P";

            // The checks run in order and the first failure returns, so the user sees one message
            // at a time.
            if (objModelo.Natureza != "P" && objModelo.Natureza != "R")
            {
                return new MensagemInformativa_Exception("Informe se o modelo é a pagar ou a receber.");
            }

            if (string.IsNullOrWhiteSpace(objModelo.Filial_ID))
            {
                return new MensagemInformativa_Exception("Informe a filial.");
            }

            if (string.IsNullOrWhiteSpace(bPagar ? objModelo.Fornecedor_ID : objModelo.Cliente_ID))
            {
                return new MensagemInformativa_Exception(bPagar ? "Informe o fornecedor." : "Informe o cliente.");
            }

            if (string.IsNullOrWhiteSpace(objModelo.Conta_Fluxo_Caixa_ID))
            {
                return new MensagemInformativa_Exception("Informe a conta do plano de contas (fluxo de caixa).");
            }

            // Cost centers are required only for payables.
            if (bPagar && (objModelo.Centros_Custo_Rateio == null || objModelo.Centros_Custo_Rateio.Count == 0))
            {
                return new MensagemInformativa_Exception("Informe ao menos um centro de custo.");
            }

            if (string.IsNullOrWhiteSpace(objModelo.Documento))
            {
                return new MensagemInformativa_Exception("Informe o documento.");
            }

            if (objModelo.Documento.Trim().Length > cntTamanho_Documento)
            {
                return new MensagemInformativa_Exception(string.Format("O documento tem {0} caracteres e cabe até {1}. Encurte o documento.", objModelo.Documento.Trim().Length, cntTamanho_Documento));
            }

            if (string.IsNullOrWhiteSpace(objModelo.Descricao))
            {
                return new MensagemInformativa_Exception("Informe a descrição.");
            }

            if (objModelo.Descricao.Trim().Length > cntTamanho_Descricao)
            {
                return new MensagemInformativa_Exception(string.Format("A descrição tem {0} caracteres e cabe até {1}. Encurte a descrição.", objModelo.Descricao.Trim().Length, cntTamanho_Descricao));
            }

            if (objModelo.Valor <= 0m)
            {
                return new MensagemInformativa_Exception("O valor precisa ser maior que zero.");
            }

            // 0 is accepted and means the first day. 31 is accepted because Emissao clamps it to
            // the month's length.
            if (objModelo.Emissao_Dia < 0 || objModelo.Emissao_Dia > 31)
            {
                return new MensagemInformativa_Exception("O dia da emissão vai de 0 (primeiro dia do mês) a 31.");
            }

            if (objModelo.Vencimento_Tipo == "U")
            {
                // The business-day count is limited to 1 through 23.
                if (objModelo.Vencimento_Dia < 1 || objModelo.Vencimento_Dia > 23)
                {
                    return new MensagemInformativa_Exception("O dia útil do vencimento vai do 1º ao 23º do mês.");
                }
            }
            else if (objModelo.Vencimento_Tipo == "D")
            {
                if (objModelo.Vencimento_Dia < 1 || objModelo.Vencimento_Dia > 31)
                {
                    return new MensagemInformativa_Exception("O dia do vencimento vai de 1 a 31.");
                }
            }
            else
            {
                // Any type other than "U" or "D", including null or empty, is rejected.
                return new MensagemInformativa_Exception("Informe se o vencimento é num dia fixo do mês ou num dia útil.");
            }

            return null;
        }
    }
}
