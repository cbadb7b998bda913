/*
 * Holds one 1090 record of PIS/COFINS data and renders it as a pipe-delimited line. Unlike the
 * records that strip the decimal point, its FormatarDecimal keeps a separator, the pt-BR comma,
 * and rounds to a set number of places per field: two for amounts and the reduction percentage,
 * four for rates and per-unit values, and three for quantity. The four nested enums print as their
 * numbers, and any null property leaves an empty field.
 */
using System.Globalization;
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1090
    {
        public string Identificacao_Registro { get; private set; } = "1090";
        public int? CST_PIS_COFINS { get; set; }
        public BaseCreditoPISCOFINS? Base_Credito_PIS_COFINS { get; set; }
        public int? Natureza_Receita { get; set; }
        public decimal? Valor_Contabil { get; set; }
        public decimal? Exclusoes_PIS_COFINS { get; set; }
        public decimal? Aliquota_PIS { get; set; }
        public decimal? Aliquota_COFINS { get; set; }
        public decimal? Quantidade_Tributada { get; set; }
        public decimal? Valor_Unidade_PIS { get; set; }
        public decimal? Valor_Unidade_COFINS { get; set; }
        public decimal? Valor_PIS { get; set; }
        public decimal? Valor_COFINS { get; set; }
        public NaturezaFretePISCOFINS? Natureza_Frete_PIS_COFINS { get; set; }
        public string Numero_Processo_Ato { get; set; }
        public OrigemProcesso? Origem_Processo { get; set; }
        public VinculoCredito? Vinculo_Credito { get; set; }
        public decimal? Percentual_Reducao_Base_Calculo { get; set; }
        public string Codigo_Recolhimento_PIS { get; set; }
        public string Codigo_Recolhimento_COFINS { get; set; }

        /// <summary>
        /// The "F" format under pt-BR uses a comma and no thousands separator, so 1234.5 with 2
        /// places gives "1234,50", and null gives an empty string through ??. A new CultureInfo is
        /// built on each call.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            return valor?.ToString($"F{casasDecimais}", new CultureInfo("pt-BR")) ?? "";
        }

        public Registro_1090() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            str += ((CST_PIS_COFINS?.ToString()) + "|");
            // The base-credit enum prints its number, so OutrasOperacoesCredito gives "13".
            str += ((int?)Base_Credito_PIS_COFINS + "|");
            str += ((Natureza_Receita?.ToString()) + "|");
            str += FormatarDecimal(Valor_Contabil, 2) + "|";
            str += FormatarDecimal(Exclusoes_PIS_COFINS, 2) + "|";
            // Rates use four places: 1.65 gives "1,6500".
            str += FormatarDecimal(Aliquota_PIS, 4) + "|";
            str += FormatarDecimal(Aliquota_COFINS, 4) + "|";
            // Quantity uses three places: 12.5 gives "12,500".
            str += FormatarDecimal(Quantidade_Tributada, 3) + "|";
            str += FormatarDecimal(Valor_Unidade_PIS, 4) + "|";
            str += FormatarDecimal(Valor_Unidade_COFINS, 4) + "|";
            str += FormatarDecimal(Valor_PIS, 2) + "|";
            str += FormatarDecimal(Valor_COFINS, 2) + "|";
            str += ((int?)Natureza_Frete_PIS_COFINS + "|");
            str += ((Numero_Processo_Ato) + "|");
            str += ((int?)Origem_Processo + "|");
            // VinculoCredito prints unpadded numbers, from "1" up to "99" for OutrosCreditos.
            str += ((int?)Vinculo_Credito + "|");
            // The reduction percentage uses two places: 33.3 gives "33,30".
            str += FormatarDecimal(Percentual_Reducao_Base_Calculo, 2) + "|";
            str += ((Codigo_Recolhimento_PIS) + "|");
            str += ((Codigo_Recolhimento_COFINS) + "|");
            return str;
        }

        public enum BaseCreditoPISCOFINS
        {
            AquisicaoServicosInsumo = 3,
            ArmazenagemMercadoriaFrete = 7,
            OutrasOperacoesCredito = 13,
            AtividadesTransporteCargas = 14
        }

        public enum NaturezaFretePISCOFINS
        {
            VendaOnusVendedor = 0,
            VendaOnusAdquirente = 1,
            CompraGeradoresCredito = 2,
            CompraNaoGeradoresCredito = 3,
            TransferenciaProdutosAcabados = 4
        }

        /// <summary>
        /// This OrigemProcesso is separate from the one in Registro_1083. Here 3 is ReceitaFederal,
        /// while Outros is still 9.
        /// </summary>
        public enum OrigemProcesso
        {
            JusticaFederal = 1,
            ReceitaFederal = 3,
            Outros = 9
        }

        public enum VinculoCredito
        {
            CreditoAliquotaBasica = 1,
            CreditoAliquotaDiferenciada = 2,
            CreditoAquisicaoEmbalagem = 5,
            CreditoPresumidoAgroindustria = 6,
            CreditoImportacao = 8,
            OutrosCreditos = 99
        }
    }
}
