using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    /*
     * Lote de formação de preço: cada linha traz a formação original do item (Venda_Renlatra_Formacao_Preco); o lote aplica a alteração nos itens marcados,
     * recalcula a formação de cada linha e monta o registro do que foi aplicado.
     *
     * No regime exportação não se usa cotação, fator de importação nem negociação.
     */
    public class Venda_Renlatra_Formacao_Lote
    {
        /// <summary>
        /// Mercado no Regime de Exportação (sem negociação, cotação nem fator de importação).
        /// </summary>
        public bool Exportacao { get; internal set; }

        /// <summary>
        /// Cotação do dia.
        /// </summary>
        public decimal Cotacao_Do_Dia { get; internal set; }

        /// <summary>
        /// Simula a alteração: cada linha aplicável recebe uma cópia da formação original, com os campos informados aplicados quando a linha está marcada,
        /// e a cópia é recalculada.
        /// </summary>
        public void Simular( Alteracao alteracao )
        {
            // With no alteration, no field is applied, but applicable lines are still copied and
            // recalculated.
            if( alteracao == null )
            {
                alteracao = new Alteracao();
            }

            myAlteracao = alteracao;

            foreach( Linha oLinha in Linhas )
            {
                // Blocked lines and lines without an original are skipped, so they keep any
                // Formacao from an earlier simulation.
                if( !oLinha.Pode_Aplicar || oLinha.Original == null )
                {
                    continue;
                }

                // The original is left untouched as the baseline that Campo_Mudou and Mudou
                // compare against.
                Venda_Renlatra_Formacao_Preco oSimulada = oLinha.Original.Copiar();
                oLinha.Formacao = oSimulada;

                // Unmarked lines still get a fresh recalculated copy of the original. Mudou is
                // false for them.
                if( oLinha.Aplicar )
                {
                    // The registered cost is applied whatever Custo_Editavel says, in export and
                    // in the domestic market alike.
                    if( alteracao.Custo_Cadastro )
                    {
                        oSimulada.Custo_NET = oLinha.Custo_Cadastro;
                    }

                    // Under export, the import factor, exchange rate and negotiation are ignored
                    // even when they are given.
                    if( !Exportacao )
                    {
                        // Domestic lines keep their original factor and exchange rate, because
                        // these fields are not editable there.
                        if( alteracao.Fator_Importacao.HasValue && oSimulada.Fator_Editavel )
                        {
                            oSimulada.Fator_Importacao = alteracao.Fator_Importacao.Value;
                        }

                        if( alteracao.Cotacao.HasValue && oSimulada.Cotacao_Editavel )
                        {
                            oSimulada.Cotacao = alteracao.Cotacao.Value;
                        }

                        if( alteracao.Negociacao.HasValue )
                        {
                            oSimulada.Negociacao = alteracao.Negociacao.Value;
                        }
                    }

                    if( alteracao.Markup.HasValue )
                    {
                        oSimulada.Markup = alteracao.Markup.Value;
                    }

                    if( alteracao.Comissao_1.HasValue )
                    {
                        oSimulada.Comissao_1 = alteracao.Comissao_1.Value;
                    }

                    if( alteracao.Comissao_2.HasValue )
                    {
                        oSimulada.Comissao_2 = alteracao.Comissao_2.Value;
                    }
                }

                // Recalculated for every applicable line, marked or not, so Preco_Venda reflects
                // the current copy.
                oSimulada.Calcular();
            }
        }

        /// <summary>
        /// Itens marcados e que serão gravados ao aplicar (os que mudariam de fato).
        /// </summary>
        public List<Linha> Linhas_A_Aplicar()
        {
            // Excludes blocked, unmarked and unchanged lines. Lines whose item is not yet formed
            // are always included.
            return Linhas.Where( l => l.Mudou ).ToList();
        }

        /// <summary>
        /// Registro descritivo do lote: texto + valores estruturados nas extras.
        /// </summary>
        internal Venda_Desconto.Registro_Lote Registro( int iAplicados )
        {
            // Extras use the invariant culture so they read back the same on any locale. The text
            // part uses the current culture.
            CultureInfo oCulture = CultureInfo.InvariantCulture;

            Alteracao oAlteracao = myAlteracao ?? new Alteracao();

            List<string> oCampos = new List<string>();
            List<KeyValuePair<string, string>> oExtras = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>( "Tipo", "Formacao_Preco_Renlatra" ),
                new KeyValuePair<string, string>( "Itens_Aplicados", iAplicados.ToString( oCulture ) )
            };

            // Fields left null in the alteration are omitted from both the text and the extras.
            Action<string, string, decimal?, string> oAdicionar = ( sTexto, sChave, dValor, sFormato ) =>
            {
                if( !dValor.HasValue )
                {
                    return;
                }

                oCampos.Add( sTexto + " " + dValor.Value.ToString( sFormato ) );
                // "0.00####" keeps at least two and at most six decimals: 5.3 gives "5.30" and
                // 5.1234567 gives "5.123457".
                oExtras.Add( new KeyValuePair<string, string>( sChave, dValor.Value.ToString( "0.00####", oCulture ) ) );
            };

            // Export omits the exchange rate, factor and negotiation, matching what Simular
            // ignores under export.
            if( !Exportacao )
            {
                oAdicionar( "cotação", "Cotacao", oAlteracao.Cotacao, "N4" );
                oAdicionar( "fator", "Fator_Importacao", oAlteracao.Fator_Importacao, "N2" );
            }

            oAdicionar( "markup", "Markup", oAlteracao.Markup, "N2" );

            if( !Exportacao )
            {
                oAdicionar( "negociação", "Negociacao", oAlteracao.Negociacao, "N2" );
            }

            oAdicionar( "comissão 1", "Comissao_1", oAlteracao.Comissao_1, "N2" );
            oAdicionar( "comissão 2", "Comissao_2", oAlteracao.Comissao_2, "N2" );

            if( oAlteracao.Custo_Cadastro )
            {
                oCampos.Add( "custo NET do cadastro" );
                oExtras.Add( new KeyValuePair<string, string>( "Custo_Cadastro", "1" ) );
            }

            // Only exactly 1 is singular; 0 gives "0 itens".
            string sItens = iAplicados == 1 ? "1 item" : string.Format( "{0} {1}", iAplicados, "itens" );

            // With no fields to report, the text ends right after the item count with a period.
            return Venda_Desconto.Registro_Lote.Montar( "Formação de preço em lote em " + sItens + ( oCampos.Count == 0 ? "." : ": " + string.Join( ", ", oCampos ) + "." ), oExtras );
        }

        public List<Linha> Linhas { get; } = new List<Linha>();

        /// <summary>
        /// Alteração que gerou a atual simulação, guardada para o registro.
        /// </summary>
        private Alteracao myAlteracao = new Alteracao();

        public class Alteracao
        {
            /// <summary>
            /// Cotação do dólar.
            /// </summary>
            public decimal? Cotacao { get; set; }

            /// <summary>
            /// Fator de importação, em %.
            /// </summary>
            public decimal? Fator_Importacao { get; set; }

            /// <summary>
            /// Markup em %.
            /// </summary>
            public decimal? Markup { get; set; }

            /// <summary>
            /// Negociação em %.
            /// </summary>
            public decimal? Negociacao { get; set; }

            public decimal? Comissao_1 { get; set; }

            public decimal? Comissao_2 { get; set; }

            /// <summary>
            /// Usa o custo NET do cadastro do produto no item em formação.
            /// </summary>
            public bool Custo_Cadastro { get; set; }
        }

        public class Linha
        {
            /// <summary>
            /// Item da venda de onde veio a linha.
            /// </summary>
            public object Origem { get; internal set; }

            public string Codigo { get; internal set; } = string.Empty;

            public string Descricao { get; internal set; } = string.Empty;

            public decimal Quantidade { get; internal set; }

            /// <summary>
            /// O item já tem a formação calculada; false faz a linha marcada ser sempre gravada.
            /// </summary>
            public bool Formado { get; internal set; }

            public bool Aplicar { get; set; }

            /// <summary>
            /// A linha pode ser aplicada (não há motivo que impeça).
            /// </summary>
            public bool Pode_Aplicar
            {
                get
                {
                    // Only an empty Motivo allows applying; a null Motivo blocks the line as well.
                    return Motivo == string.Empty;
                }
            }

            public decimal Preco_Antes { get; internal set; }

            /// <summary>
            /// Formação original do item e a simulação resultante do lote.
            /// </summary>
            internal Venda_Renlatra_Formacao_Preco Original { get; set; }

            internal Venda_Renlatra_Formacao_Preco Formacao { get; set; }

            /// <summary>
            /// Custo NET cadastrado no produto.
            /// </summary>
            internal decimal Custo_Cadastro { get; set; }

            // Campos da formação em simulação.
            public decimal? Custo_NET
            {
                get
                {
                    return Formacao?.Custo_NET;
                }
            }

            public decimal? Fator_Importacao
            {
                get
                {
                    return Formacao?.Fator_Importacao;
                }
            }

            public decimal? Cotacao
            {
                get
                {
                    return Formacao?.Cotacao;
                }
            }

            public decimal? Markup
            {
                get
                {
                    return Formacao?.Markup;
                }
            }

            public decimal? Negociacao
            {
                get
                {
                    return Formacao?.Negociacao;
                }
            }

            public decimal? Comissao_1
            {
                get
                {
                    return Formacao?.Comissao_1;
                }
            }

            public decimal? Comissao_2
            {
                get
                {
                    return Formacao?.Comissao_2;
                }
            }

            /// <summary>
            /// A linha será gravada: pode aplicar, está marcada e a simulação mudou algum campo (ou o item ainda não foi formado).
            /// </summary>
            public bool Mudou
            {
                get
                {
                    // Formacao is null until Simular runs, so nothing counts as changed before the
                    // first simulation.
                    if( !Pode_Aplicar || !Aplicar || Formacao == null )
                    {
                        return false;
                    }

                    // Item ainda não formado sempre é gravado.
                    return !Formado || Campo_Mudou( nameof( Custo_NET ) ) || Campo_Mudou( nameof( Fator_Importacao ) ) || Campo_Mudou( nameof( Cotacao ) ) || Campo_Mudou( nameof( Markup ) )
                           || Campo_Mudou( nameof( Negociacao ) ) || Campo_Mudou( nameof( Comissao_1 ) ) || Campo_Mudou( nameof( Comissao_2 ) );
                }
            }

            public bool Campo_Mudou( string sCampo )
            {
                // No comparison is possible before a simulation or without an original.
                if( Original == null || Formacao == null )
                {
                    return false;
                }

                switch( sCampo )
                {
                    case nameof( Custo_NET ):
                        return Formacao.Custo_NET != Original.Custo_NET;
                    case nameof( Fator_Importacao ):
                        return Formacao.Fator_Importacao != Original.Fator_Importacao;
                    case nameof( Cotacao ):
                        return Formacao.Cotacao != Original.Cotacao;
                    case nameof( Markup ):
                        return Formacao.Markup != Original.Markup;
                    case nameof( Negociacao ):
                        return Formacao.Negociacao != Original.Negociacao;
                    case nameof( Comissao_1 ):
                        return Formacao.Comissao_1 != Original.Comissao_1;
                    case nameof( Comissao_2 ):
                        return Formacao.Comissao_2 != Original.Comissao_2;
                }

                // Unknown field names return false, so Mudou only notices the fields listed in
                // this switch.
                return false;
            }

            public decimal Preco_Depois
            {
                get
                {
                    // Unchanged lines report Preco_Antes even if recalculating their copy would
                    // give a different price.
                    return Mudou ? Formacao.Preco_Venda : Preco_Antes;
                }
            }

            public decimal Total_Antes
            {
                get
                {
                    // Rounded to cents half away from zero: 3 × 12.345 = 37.035 gives 37.04.
                    return Math.Round( Quantidade * Preco_Antes, 2, MidpointRounding.AwayFromZero );
                }
            }

            public decimal Total_Depois
            {
                get
                {
                    return Math.Round( Quantidade * Preco_Depois, 2, MidpointRounding.AwayFromZero );
                }
            }

            /// <summary>
            /// Motivo de não poder aplicar a linha; vazio quando pode.
            /// </summary>
            public string Motivo { get; internal set; } = string.Empty;
        }
    }
}
