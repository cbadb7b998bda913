using System;
using System.Data;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Uma linha da aba rol de fornecimento: um produto, com as quantidades contratadas, pedidas e
    /// faturadas. Mantém as colunas brutas do processamento e o saldo, o percentual e a quantidade
    /// faturada líquida, sempre coerentes: Aplicar_Leitura os refaz no carregamento e ao alternar o
    /// abatimento das devoluções, sem se perder da leitura bruta.
    /// </summary>
    public class Contrato_Apuracao_Fornecimento_Rol_Item
    {
        public String GridCol_Grupo
        {
            get;
            private set;
        }

        public String GridCol_Codigo
        {
            get;
            private set;
        }

        public String GridCol_Descricao
        {
            get;
            private set;
        }

        public String GridCol_Unidade
        {
            get;
            private set;
        }

        public String GridCol_Mascara_Codigo
        {
            get;
            private set;
        }

        public String GridCol_Mascara_Descricao
        {
            get;
            private set;
        }

        public Decimal GridCol_Contratada
        {
            get;
            private set;
        }

        public Decimal GridCol_Pedida
        {
            get;
            private set;
        }

        public Decimal GridCol_Saldo_Pedido
        {
            get;
            private set;
        }

        /// <summary>Nulo quando não há quantidade contratada (não aplicável).</summary>
        public Decimal? GridCol_Perc_Pedido
        {
            get;
            private set;
        }

        public Decimal GridCol_Faturada
        {
            get;
            private set;
        }

        public Decimal GridCol_Devolvida_Propria
        {
            get;
            private set;
        }

        public Decimal GridCol_Devolvida_Terceiro
        {
            get;
            private set;
        }

        public Decimal GridCol_Faturada_Liquida
        {
            get;
            private set;
        }

        public Decimal GridCol_Saldo_Faturado
        {
            get;
            private set;
        }

        /// <summary>Nulo quando não há quantidade contratada (não aplicável).</summary>
        public Decimal? GridCol_Perc_Faturado
        {
            get;
            private set;
        }

        public void Carregar(DataRow dr)
        {
            GridCol_Grupo = dr["Grupo"].ToString();
            GridCol_Codigo = dr["Codigo"].ToString();
            GridCol_Descricao = dr["Descricao"].ToString();
            GridCol_Unidade = dr["Unidade"].ToString();
            GridCol_Mascara_Codigo = dr["Mascara_Codigo"].ToString();
            GridCol_Mascara_Descricao = dr["Mascara_Descricao"].ToString();
            GridCol_Contratada = Convert.ToDecimal(dr["Contratada"]);
            GridCol_Pedida = Convert.ToDecimal(dr["Pedida"]);
            GridCol_Faturada = Convert.ToDecimal(dr["Faturada"]);
            GridCol_Devolvida_Propria = Convert.ToDecimal(dr["Devolvida_Propria"]);
            GridCol_Devolvida_Terceiro = Convert.ToDecimal(dr["Devolvida_Terceiro"]);

            // Every load starts in the gross reading. Aplicar_Leitura(true) switches to net
            // afterwards.
            Aplicar_Leitura(false);
        }

        /// <summary>Recalcula todo o bloco de leitura a partir do bruto, alternando se as devoluções entram.</summary>
        public void Aplicar_Leitura(Boolean bAbater_Devolucoes)
        {
            // Only derived fields are written here. The raw columns set in Carregar never change,
            // so toggling any number of times does not accumulate. Saldo goes negative on
            // over-ordering: 100 contracted and 120 ordered gives -20.
            GridCol_Saldo_Pedido = GridCol_Contratada - GridCol_Pedida;
            GridCol_Perc_Pedido = Percentual(GridCol_Pedida);

            // Net = invoiced minus own and third-party returns. For example, 80 - 5 - 3 = 72.
            // Without abatement it equals invoiced.
            GridCol_Faturada_Liquida = GridCol_Faturada - (bAbater_Devolucoes
                ? GridCol_Devolvida_Propria + GridCol_Devolvida_Terceiro
                : 0);

            GridCol_Saldo_Faturado = GridCol_Contratada - GridCol_Faturada_Liquida;
            GridCol_Perc_Faturado = Percentual(GridCol_Faturada_Liquida);
        }

        private Decimal? Percentual(Decimal dMedido)
        {
            // Zero contracted yields null instead of a decimal division by zero, which would
            // throw.
            if (GridCol_Contratada == 0)
            {
                return null;
            }

            // Rounded to two places, with halves away from zero: 2 of 3 gives 66.67. The result
            // can exceed 100 or be negative.
            return Math.Round(dMedido / GridCol_Contratada * 100, 2, MidpointRounding.AwayFromZero);
        }
    }
}
