using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Vendas
{
    /*
     * Formação de preço: guarda os insumos da fórmula (custo NET, fator de importação, cotação, markup, negociação, comissões, ICMS e PIS/COFINS por dentro)
     * e calcula o preço líquido e o preço de venda.
     *
     * Quais campos são editáveis vem da regra de exportação e do mercado nacional. Cada simulação trabalha numa cópia desta classe (Copiar).
     */
    public class Venda_Renlatra_Formacao_Preco
    {
        /// <summary>
        /// Preço de venda calculado: o preço líquido com o ICMS efetivo e o PIS/COFINS por dentro, arredondado a uma casa decimal.
        /// </summary>
        public decimal Preco_Venda { get; private set; }

        /// <summary>
        /// Preço líquido: custo com fator de importação, cotação e markup, dividido pelo complemento da negociação e das comissões.
        /// </summary>
        public decimal Preco_Liquido { get; private set; }

        /// <summary>
        /// Vende no Regime de Exportação: o preço sai do custo, do markup e das comissões, sem tributos.
        /// </summary>
        public bool Exportacao { get; internal set; }

        /// <summary>
        /// Venda nacional: fator de importação e cotação não são editáveis.
        /// </summary>
        public bool Nacional { get; internal set; }

        /// <summary>
        /// Modo das faixas de markup, cotação e negociação verificadas em Fora_Dos_Limites.
        /// </summary>
        public eModo Modo { get; internal set; }

        /// <summary>
        /// Custo NET do produto.
        /// </summary>
        public decimal Custo_NET { get; set; }

        /// <summary>
        /// Fator de importação, em %.
        /// </summary>
        public decimal Fator_Importacao { get; set; }

        /// <summary>
        /// Cotação do dólar usada na fórmula.
        /// </summary>
        public decimal Cotacao { get; set; }

        /// <summary>
        /// Markup em %.
        /// </summary>
        public decimal Markup { get; set; }

        /// <summary>
        /// Negociação em %.
        /// </summary>
        public decimal Negociacao { get; set; }

        public decimal Comissao_1 { get; set; }

        public decimal Comissao_2 { get; set; }

        /// <summary>
        /// Alíquota do ICMS vinda do cálculo da venda.
        /// </summary>
        public decimal ICMS_Aliquota { get; internal set; }

        /// <summary>
        /// Percentual da base do ICMS.
        /// </summary>
        public decimal ICMS_Base_Percentual { get; internal set; }

        public decimal ICMS_Efetivo { get; internal set; }

        /// <summary>
        /// PIS e COFINS da venda, já somados, em %.
        /// </summary>
        public decimal PIS_COFINS { get; internal set; }

        public bool Custo_Editavel
        {
            get
            {
                // The cost can be edited only under export. Simular still applies the registered
                // cost when asked.
                return Exportacao;
            }
        }

        public bool Fator_Editavel
        {
            get
            {
                return !Exportacao && !Nacional;
            }
        }

        public bool Cotacao_Editavel
        {
            get
            {
                return !Exportacao && !Nacional;
            }
        }

        /// <summary>
        /// Referência das faixas: o markup base e a cotação base.
        /// </summary>
        internal decimal Markup_Base { get; set; }

        internal decimal Cotacao_Base { get; set; }

        /// <summary>
        /// Negociação inicial (referência do modo Fixo).
        /// </summary>
        internal decimal Negociacao_Inicial { get; set; }

        /// <summary>
        /// Limites do modo Restrito: markup vai do valor base menos estes pontos ao mais estes pontos, cotação da base menos/mais o percentual informado, negociação de zero até o percentual máximo.
        /// </summary>
        internal decimal Restrita_Markup_Pontos { get; set; }

        internal decimal Restrita_Cotacao_Percentual { get; set; }

        internal decimal Restrita_Negociacao_Maxima { get; set; }

        internal Venda_Renlatra_Formacao_Preco Copiar()
        {
            // A shallow copy. Every member is a value type or a string, so changing the copy never
            // alters the original.
            return (Venda_Renlatra_Formacao_Preco)MemberwiseClone();
        }

        public void Calcular()
        {
            if( Exportacao )
            {
                // Under export only the commissions divide the price; negotiation and taxes do not
                // apply.
                decimal dExp_Divisor = 1 - ( ( Comissao_1 + Comissao_2 ) / 100 );

                // Export has no net price, so it stays 0 and the sale price comes straight from
                // the cost.
                Preco_Liquido = 0;
                // Example: cost 100, markup 50, commissions totalling 10 gives 150 / 0.9 = 166.67.
                // Commissions of 100% or more give 0.
                Preco_Venda = dExp_Divisor > 0 ? Convert.ToDecimal( Math.Round( Custo_NET * ( 1 + ( Markup / 100 ) ) / dExp_Divisor, 2, MidpointRounding.AwayFromZero ) ) : 0;
                return;
            }

            decimal dDivisor = 1 - ( ( Negociacao + Comissao_1 + Comissao_2 ) / 100 );

            // Example: cost 10, factor 20, rate 5, markup 50, divisor 0.9 gives 10 × 1.2 × 5 × 1.5
            // / 0.9 = 100.00. A divisor of 0 or below gives 0.
            Preco_Liquido = dDivisor > 0 ? Convert.ToDecimal( Math.Round( Custo_NET * ( 1 + ( Fator_Importacao / 100 ) ) * Cotacao * ( 1 + ( Markup / 100 ) ) / dDivisor, 2, MidpointRounding.AwayFromZero ) ) : 0;

            // Uses ICMS_Efetivo, not ICMS_Aliquota, with PIS/COFINS as a single summed percentage.
            decimal dImposto_Divisor = 1 - ( ICMS_Efetivo / 100 ) - ( PIS_COFINS / 100 );

            // Example: 100 / (1 - 0.18 - 0.0925) = 137.457..., which rounds to 137.46.
            decimal dPreco = dImposto_Divisor > 0 ? Convert.ToDecimal( Math.Round( Preco_Liquido / dImposto_Divisor, 2, MidpointRounding.AwayFromZero ) ) : 0;

            // The second rounding is half to even: 137.46 becomes 137.5, but 137.45 becomes 137.4.
            Preco_Venda = Convert.ToDecimal( Math.Round( dPreco, 1, MidpointRounding.ToEven ) );
        }

        /// <summary>
        /// Campos (markup, cotação e negociação) que a simulação alterou para fora das faixas do modo em uso, incluindo o padrão esperado; vazio quando todos estão dentro das faixas (ou o modo não tem).
        /// </summary>
        public List<string> Fora_Dos_Limites()
        {
            List<string> oFora = new List<string>();

            // Export and Livre never report anything out of range.
            if( Exportacao || Modo == eModo.Livre )
            {
                return oFora;
            }

            decimal dMarkup_Minimo;
            decimal dMarkup_Maximo;
            decimal dCotacao_Minimo;
            decimal dCotacao_Maximo;
            decimal dNegociacao_Minimo;
            decimal dNegociacao_Maximo;

            if( Modo == eModo.Restrito )
            {
                // Example: base markup 30 with 5 points gives 25 to 35. Base rate 5.00 at 10%
                // gives 4.50 to 5.50.
                dMarkup_Minimo = Markup_Base - Restrita_Markup_Pontos;
                dMarkup_Maximo = Markup_Base + Restrita_Markup_Pontos;
                dCotacao_Minimo = Cotacao_Base * ( 1 - ( Restrita_Cotacao_Percentual / 100 ) );
                dCotacao_Maximo = Cotacao_Base * ( 1 + ( Restrita_Cotacao_Percentual / 100 ) );
                dNegociacao_Minimo = 0;
                dNegociacao_Maximo = Restrita_Negociacao_Maxima;
            }
            else
            {
                // Fixo requires an exact match with the base values and the initial negotiation.
                dMarkup_Minimo = dMarkup_Maximo = Markup_Base;
                dCotacao_Minimo = dCotacao_Maximo = Cotacao_Base;
                dNegociacao_Minimo = dNegociacao_Maximo = Negociacao_Inicial;
            }

            if( Markup < dMarkup_Minimo || Markup > dMarkup_Maximo )
            {
                oFora.Add( _Fora( "O markup", Markup, dMarkup_Minimo, dMarkup_Maximo, "N2", "%" ) );
            }

            // The exchange rate is checked only when editable. Markup and negotiation are always
            // checked.
            if( Cotacao_Editavel && ( Cotacao < dCotacao_Minimo || Cotacao > dCotacao_Maximo ) )
            {
                oFora.Add( _Fora( "A cotação", Cotacao, dCotacao_Minimo, dCotacao_Maximo, "N4", string.Empty ) );
            }

            if( Negociacao < dNegociacao_Minimo || Negociacao > dNegociacao_Maximo )
            {
                oFora.Add( _Fora( "A negociação", Negociacao, dNegociacao_Minimo, dNegociacao_Maximo, "N2", "%" ) );
            }

            return oFora;
        }

        private static string _Fora( string sCampo, decimal dValor, decimal dMinimo, decimal dMaximo, string sFormato, string sSufixo )
        {
            // Equal bounds mean a single default value, so the message says "different from the
            // default" instead of naming a range.
            if( dMinimo == dMaximo )
            {
                return sCampo + " de " + dValor.ToString( sFormato ) + sSufixo + " na formação de preço é diferente do padrão (" + dMinimo.ToString( sFormato ) + sSufixo + ").";
            }

            return sCampo + " de " + dValor.ToString( sFormato ) + sSufixo + " na formação de preço está fora da faixa permitida (" + dMinimo.ToString( sFormato ) + sSufixo + " a " + dMaximo.ToString( sFormato ) + sSufixo + ").";
        }

        /// <summary>
        /// Produto da formação.
        /// </summary>
        public string Produto_ID { get; internal set; } = string.Empty;

        /// <summary>
        /// Modo das faixas: Fixo exige os valores padrão, Restrito aceita as faixas configuradas e Livre não verifica.
        /// </summary>
        public enum eModo
        {
            Fixo,
            Restrito,
            Livre
        }
    }
}
