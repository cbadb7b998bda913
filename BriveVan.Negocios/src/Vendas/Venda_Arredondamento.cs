/*
 * Holds the decimal places used to round sales calculations, plus helpers that round, split and
 * format amounts. Unit price and quantity places belong to each instance: Carregar reads them from
 * the general sales parameters, the constructor clamps them, and the defaults are the maxima.
 * Money, percentage and net places are fixed constants. Instance methods round with the configured
 * places and static ones with the constants, all using MidpointRounding.AwayFromZero. Ratear and
 * Parcelar give the rounding remainder to the last part, so the parts add up exactly, and the
 * Mascara members build matching format strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Vendas: regra de arredondamento do cálculo.
    /// - Unitário e quantidade têm casas configuráveis, validadas na leitura dos parâmetros.
    /// </summary>
    public class Venda_Arredondamento
    {
        /// <summary>
        /// Casas aplicadas ao preço unitário.
        /// </summary>
        public int Casas_Unitario { get; private set; } = cntCasas_Unitario_Maximo;

        /// <summary>
        /// Arredondamento aplicado à quantidade.
        /// </summary>
        public int Casas_Quantidade { get; private set; } = cntCasas_Quantidade_Maximo;

        #region Constantes

        /// <summary>
        /// Accepted ranges for each configurable place count; each default equals its maximum,
        /// which Aviso_Casas_Nao_Configuradas relies on when it states the places in use.
        /// </summary>
        public const int cntCasas_Unitario_Minimo = 2;
        public const int cntCasas_Unitario_Maximo = 6;
        public const int cntCasas_Unitario_Padrao = 6;
        public const int cntCasas_Unitario_Minimo_Exibicao = 2;
        public const int cntCasas_Quantidade_Minimo = 0;
        public const int cntCasas_Quantidade_Maximo = 4;
        public const int cntCasas_Quantidade_Padrao = 4;
        /// <summary>
        /// Fixed places: 2 for money, 4 for percentages, and 4 for the unit price when
        /// Preco_Entrada applies.
        /// </summary>
        public const int cntCasas_Valor = 2;
        public const int cntCasas_Percentual = 4;
        public const int cntCasas_Liquido = 4;

        #endregion

        /// <summary>
        /// Without arguments the property initializers apply, giving 6 unit places and 4 quantity
        /// places.
        /// </summary>
        public Venda_Arredondamento()
        {
        }

        public Venda_Arredondamento(int iCasas_Unitario, int iCasas_Quantidade)
        {
            // Out-of-range values are clamped, not rejected: arguments (8, -1) give 6 unit places
            // and 0 quantity places.
            Casas_Unitario = Math.Max(cntCasas_Unitario_Minimo, Math.Min(cntCasas_Unitario_Maximo, iCasas_Unitario));
            Casas_Quantidade = Math.Max(cntCasas_Quantidade_Minimo, Math.Min(cntCasas_Quantidade_Maximo, iCasas_Quantidade));
        }

        /// <summary>
        /// Carrega a faixa a partir dos parâmetros gerais de vendas.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Venda_Arredondamento Carregar(CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bConexaoPropria = false;

            // There is no catch, so a failure while reading the parameters reaches the caller, and
            // finally still closes a connection opened here.
            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bConexaoPropria = true;
                }

                int iUnitario = Ler_Casas(objConexao, "ERP_VENDAS_CASAS_UNITARIO", cntCasas_Unitario_Minimo, cntCasas_Unitario_Maximo, cntCasas_Unitario_Padrao);
                int iQuantidade = Ler_Casas(objConexao, "ERP_VENDAS_CASAS_QUANTIDADE", cntCasas_Quantidade_Minimo, cntCasas_Quantidade_Maximo, cntCasas_Quantidade_Padrao);

                return new Venda_Arredondamento(iUnitario, iQuantidade);
            }
            finally
            {
                if (objConexao != null)
                {
                    if (bConexaoPropria)
                    {
                        if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lê uma casa do parâmetro, com o valor padrão se inválido.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sParametro"></param>
        /// <param name="iMinimo"></param>
        /// <param name="iMaximo"></param>
        /// <param name="iPadrao"></param>
        /// <returns></returns>
        public static int Ler_Casas(CALTARIX.ConexaoSqlClient objConexao, string sParametro, int iMinimo, int iMaximo, int iPadrao)
        {
            // The parameter is read with the default as its fallback text; a non-numeric or
            // out-of-range value also yields the default, so "9" for unit places gives 6.
            if (!int.TryParse(clsParametro.Pegar(objConexao, sParametro, iPadrao.ToString()).Valor.ToString().Trim(), out int iCasas) || iCasas < iMinimo || iCasas > iMaximo)
            {
                return iPadrao;
            }
            return iCasas;
        }

        /// <summary>
        /// Verdadeiro se o parâmetro de casas está configurado dentro da faixa.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sParametro"></param>
        /// <param name="iMinimo"></param>
        /// <param name="iMaximo"></param>
        /// <returns></returns>
        public static bool Casas_Configuradas(CALTARIX.ConexaoSqlClient objConexao, string sParametro, int iMinimo, int iMaximo)
        {
            // The fallback here is an empty string, which fails to parse, so an unset parameter
            // counts as not configured even though Ler_Casas still supplies a default for it.
            return int.TryParse(clsParametro.Pegar(objConexao, sParametro, string.Empty).Valor.ToString().Trim(), out int iCasas) && iCasas >= iMinimo && iCasas <= iMaximo;
        }

        /// <summary>
        /// Mensagem do que está faltando ou vazio se as casas estão configuradas.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static string Aviso_Casas_Nao_Configuradas(CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bConexaoPropria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bConexaoPropria = true;
                }

                bool bUnitario = Casas_Configuradas(objConexao, "ERP_VENDAS_CASAS_UNITARIO", cntCasas_Unitario_Minimo, cntCasas_Unitario_Maximo);
                bool bQuantidade = Casas_Configuradas(objConexao, "ERP_VENDAS_CASAS_QUANTIDADE", cntCasas_Quantidade_Minimo, cntCasas_Quantidade_Maximo);
                // An empty string means both settings are valid, and callers can test for it to
                // decide whether to warn.
                if (bUnitario && bQuantidade)
                {
                    return string.Empty;
                }

                string sMensagem;
                if (!bUnitario && !bQuantidade)
                {
                    sMensagem = $"As casas decimais do preço unitário e da quantidade não estão configuradas, e o cálculo usa {cntCasas_Unitario_Maximo} casas no unitário e {cntCasas_Quantidade_Maximo} na quantidade.";
                }
                else if (!bUnitario)
                {
                    sMensagem = $"As casas decimais do preço unitário não estão configuradas, e o cálculo usa {cntCasas_Unitario_Maximo} casas.";
                }
                else
                {
                    sMensagem = $"As casas decimais da quantidade não estão configuradas, e o cálculo usa {cntCasas_Quantidade_Maximo} casas.";
                }

                // The same hint about where to set the places is appended to each of the three
                // messages.
                return sMensagem + " Para definir, acesse Painel de Controle, Parâmetros, Vendas, Geral.";
            }
            finally
            {
                if (objConexao != null)
                {
                    if (bConexaoPropria)
                    {
                        if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Com fator positivo, o unitário passa a 4 casas.
        /// </summary>
        /// <param name="dFator"></param>
        /// <returns></returns>
        public Venda_Arredondamento Preco_Entrada(decimal dFator)
        {
            // A zero or negative factor returns this same instance; otherwise a new instance gets
            // 4 unit places and keeps the quantity places, leaving this one unchanged.
            if (dFator <= 0)
            {
                return this;
            }
            return new Venda_Arredondamento(cntCasas_Liquido, Casas_Quantidade);
        }

        /// <summary>
        /// Midpoints round away from zero: with 6 places, 1.3333335 becomes 1.333334.
        /// </summary>
        public decimal Unitario(decimal dUnitario) => Math.Round(dUnitario, Casas_Unitario, MidpointRounding.AwayFromZero);

        public decimal Quantidade(decimal dQuantidade) => Math.Round(dQuantidade, Casas_Quantidade, MidpointRounding.AwayFromZero);

        public static decimal Valor(decimal dValor) => Math.Round(dValor, cntCasas_Valor, MidpointRounding.AwayFromZero);

        public static decimal Percentual(decimal dPercentual) => Math.Round(dPercentual, cntCasas_Percentual, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Total do item, quantidade vezes o unitário, e os dois arredondados antes.
        /// </summary>
        /// <param name="dQuantidade"></param>
        /// <param name="dUnitario"></param>
        /// <returns></returns>
        public decimal Total_Item(decimal dQuantidade, decimal dUnitario) => Valor(Quantidade(dQuantidade) * Unitario(dUnitario));

        /// <summary>
        /// Rateia um valor em partes proporcionais aos pesos, a última absorve o resíduo.
        /// </summary>
        /// <param name="dValor"></param>
        /// <param name="pesos"></param>
        /// <returns></returns>
        public static decimal[] Ratear(decimal dValor, IList<decimal> pesos)
        {
            // Null or empty weights give an empty array, so callers get no parts rather than an
            // error.
            if (pesos == null || pesos.Count == 0)
            {
                return new decimal[0];
            }

            decimal[] valores = new decimal[pesos.Count];
            decimal dSoma = pesos.Sum();
            decimal dAcumulado = 0;

            // When the weights sum to zero the loop is skipped, so the earlier parts stay 0 and
            // the last part gets the whole rounded value.
            if (dSoma != 0)
            {
                for (int i = 0; i < pesos.Count - 1; i++)
                {
                    valores[i] = Valor(dValor * pesos[i] / dSoma);
                    dAcumulado += valores[i];
                }
            }
            // For 100 over weights 1, 1 and 1, the first two parts get 33.33 each and the last
            // gets 100.00 - 66.66 = 33.34, so the parts always total Valor(dValor).
            valores[pesos.Count - 1] = Valor(dValor) - dAcumulado;

            return valores;
        }

        /// <summary>
        /// Divide o valor nos percentuais das parcelas, a última absorve o resíduo.
        /// </summary>
        /// <param name="dValor"></param>
        /// <param name="percentuais"></param>
        /// <returns></returns>
        public static decimal[] Parcelar(decimal dValor, IList<decimal> percentuais)
        {
            if (percentuais == null || percentuais.Count == 0)
            {
                return new decimal[0];
            }

            decimal[] valores = new decimal[percentuais.Count];
            // Starts from the rounded total so the parts add up to it exactly.
            decimal dRestante = Valor(dValor);
            // The last percentage is never read; the last part is whatever remains, so 50 and 30
            // applied to 100 give 50.00 and 50.00.
            for (int i = 0; i < percentuais.Count - 1; i++)
            {
                valores[i] = Valor(dValor * percentuais[i] / 100M);
                dRestante -= valores[i];
            }
            valores[percentuais.Count - 1] = dRestante;

            return valores;
        }

        #region Máscaras de exibição

        /// <summary>
        /// Máscara do unitário na faixa configurada, com pelo menos 2 casas na exibição.
        /// </summary>
        public string Mascara_Unitario
        {
            // With the default 6 places this yields "#,##0.00####", which always shows 2 decimals
            // and up to 6.
            get => Mascara(cntCasas_Unitario_Minimo, Casas_Unitario);
        }

        public string Mascara_Quantidade
        {
            // The minimum is 0, so with 4 places the mask is "#,##0.####" and whole quantities
            // show no decimals.
            get => Mascara(cntCasas_Quantidade_Minimo, Casas_Quantidade);
        }

        public static string Mascara_Valor
        {
            get => Mascara(cntCasas_Valor, cntCasas_Valor);
        }

        public static string Mascara(int iMinimo, int iMaximo)
        {
            // A zero or negative maximum gives an integer mask with thousand separators only.
            if (iMaximo <= 0)
            {
                return "#,##0";
            }
            // The minimum is clamped to 0..iMaximo; zeros force digits and # marks optional ones,
            // so Mascara(2, 6) gives "#,##0.00####" and Mascara(5, 3) gives "#,##0.000".
            iMinimo = Math.Max(0, Math.Min(iMinimo, iMaximo));
            return "#,##0." + new string('0', iMinimo) + new string('#', iMaximo - iMinimo);
        }

        #endregion
    }
}
