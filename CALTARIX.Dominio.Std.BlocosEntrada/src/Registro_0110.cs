/*
 * Holds one "0110" record's nullable settings and, through ToString, writes them as a single
 * pipe-delimited line that starts with the identifier "0110". The private converters turn each
 * value into its text: booleans become "S" or "N", two enums become letters, other enums become
 * integer codes, and decimals become digit strings with an implied decimal point. A null value in
 * any field leaves an empty column, so the column count never changes. The child records in
 * Registros_0115 are not part of this line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0110
    {
        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            // A longer description is cut to its first 60 characters, so a 75-character text keeps
            // characters 0 to 59. A null value compares as not greater than 60 and is stored as
            // null.
            set { _descricao = value?.Length > 60 ? value.Substring(0, 60) : value; }
        }
        /// <summary>
        /// Nullable integers are concatenated directly in ToString, so a null value becomes an
        /// empty column and 5 becomes "5".
        /// </summary>
        public int? CST_Entrada { get; set; }
        /// <summary>
        /// Written as the enum's integer value, not its name, so AquisicaoBensRevenda is written as
        /// "1".
        /// </summary>
        public BaseCredito? Vinculo_Credito { get; set; }
        public BaseCredito? Base_Credito { get; set; }
        public bool? Aproveitar_Credito_Proporcional { get; set; }
        public bool? Credito_Aliquota_Diferenciada_Entradas { get; set; }
        /// <summary>
        /// Written with 4 implied decimal places, so 7.6 becomes "76000".
        /// </summary>
        public decimal? Aliquota_PIS_Entradas { get; set; }
        public decimal? Aliquota_COFINS_Entradas { get; set; }
        public bool? Credito_Unidade_Medida_Entradas { get; set; }
        public bool? Unidade_Tributada_Diferente_Inventariada_Entradas { get; set; }
        /// <summary>
        /// Written as given, with no truncation, unlike Descricao.
        /// </summary>
        public string Unidade_Tributavel_Entradas { get; set; }
        /// <summary>
        /// Conversion factors use 6 implied places, so 1.5 becomes "1500000".
        /// </summary>
        public decimal? Fator_Conversao_Entradas { get; set; }
        public decimal? Valor_PIS_Entradas { get; set; }
        public decimal? Valor_COFINS_Entradas { get; set; }
        public int? CST_Saidas { get; set; }
        public TipoContribuicao? Tipo_Contribuicao { get; set; }
        public int? Natureza_Receita { get; set; }
        public string Codigo_Recolhimento_PIS_Saida { get; set; }
        public string Codigo_Recolhimento_COFINS_Saida { get; set; }
        public bool? Debito_Aliquota_Diferenciada_Saidas { get; set; }
        public decimal? Aliquota_PIS_Saidas { get; set; }
        public decimal? Aliquota_COFINS_Saidas { get; set; }
        public bool? Debito_Unidade_Medida_Saidas { get; set; }
        public bool? Unidade_Tributada_Diferente_Inventariada_Saidas { get; set; }
        public string Unidade_Tributavel_Saidas { get; set; }
        public decimal? Fator_Conversao_Saidas { get; set; }
        public decimal? Valor_PIS_Saidas { get; set; }
        public decimal? Valor_COFINS_Saidas { get; set; }
        public int? Tabela_SPED { get; set; }
        public int? Marca_Grupo_SPED { get; set; }
        public bool? PIS_Incidencia_Cumulativa_Lei_12693 { get; set; }
        public bool? COFINS_Incidencia_Cumulativa_Lei_10833 { get; set; }
        public int? ICMS_CST_CSOSN_Entradas { get; set; }
        public int? ICMS_CST_CSOSN_Saidas { get; set; }
        /// <summary>
        /// Written with 2 implied places, so 18 becomes "1800".
        /// </summary>
        public decimal? ICMS_Aliquota { get; set; }
        public int? IPI_CST_Entradas { get; set; }
        public int? IPI_CST_Saidas { get; set; }
        public PeriodicidadeIPI? IPI_Periodicidade { get; set; }
        public decimal? IPI_Aliquota { get; set; }
        /// <summary>
        /// ToString does not write these child records.
        /// </summary>
        public List<Registro_0115> Registros_0115 { get; set; }

        public enum TipoTributacaoPISCOFINSSimples { TributacaoMonofasica = 1, SubstituicaoTributaria }
        public enum BaseCalculoST { MargemValorAgregado = 0, Pauta, MaiorValor }
        /// <summary>
        /// Numbering starts at 1, so the members run from 1 to 18 and EstoqueAberturaBens is
        /// written as "18". Inserting or reordering members changes the codes written for existing
        /// values.
        /// </summary>
        public enum BaseCredito
        {
            AquisicaoBensRevenda = 1,
            AquisicaoBensInsumo,
            AquisicaoServicosInsumo,
            EnergiaEletricaTermica,
            AluguelPredios,
            AluguelMaquinasEquipamentos,
            ArmazenagemMercadoriaFrete,
            ContraprestacoesArrendamento,
            MaquinasEquipamentosDepreciacao,
            MaquinasEquipamentosAquisicao,
            AmortizacaoEdificacoesBenfeitorias,
            DevolucaoVendasNaoCumulativa,
            OutrasOperacoesCredito,
            TransporteCargas,
            AtividadeImobiliariaCustoIncorrido,
            AtividadeImobiliariaCustoOrcado,
            PrestacaoServicosLimpeza,
            EstoqueAberturaBens
        }
        /// <summary>
        /// These values are written as the letters "N", "C" and "S", not as their integer values 0
        /// to 2.
        /// </summary>
        public enum TipoContribuicao
        {
            NaoCumulativo,
            Cumulativo,
            SemIncidencia
        }
        /// <summary>
        /// Written as "D" or "M" by ConverterPeriodicidadeIPIParaString.
        /// </summary>
        public enum PeriodicidadeIPI { Decendial, Mensal }

        /// <summary>
        /// Null gives an empty string, so the column stays present but blank; false gives "N" and
        /// true gives "S".
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            if (valor.HasValue)
            {
                if (valor.Value == false)
                {
                    return "N";
                }
                else
                {
                    return "S";
                }
            }

            return "";
        }
        /// <summary>
        /// The default branch is only reached for a value cast from an integer outside the three
        /// members, such as (TipoContribuicao)5, and that value yields an empty column.
        /// </summary>
        private string ConverterTipoContribuicaoParaString(TipoContribuicao? tipo)
        {
            if (!tipo.HasValue)
                return "";

            switch (tipo.Value)
            {
                case TipoContribuicao.NaoCumulativo:
                    return "N";
                case TipoContribuicao.Cumulativo:
                    return "C";
                case TipoContribuicao.SemIncidencia:
                    return "S";
                default:
                    return "";
            }
        }
        private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
        {
            if (!periodicidade.HasValue)
                return "";
            switch (periodicidade.Value)
            {
                case PeriodicidadeIPI.Decendial:
                    return "D";
                case PeriodicidadeIPI.Mensal:
                    return "M";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Extra digits beyond casasDecimais are rounded by the format, so 1.23456 with 4 places
        /// gives "1.2346" and then "12346". A negative value keeps its sign, so -1.5 gives
        /// "-15000".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // With 4 places this builds "0.0000". The leading 0 keeps one integer digit, so 0.5
            // becomes "0.5000" and then "05000".
            string formatoDeCasasDecimaisDoRegistro = "0." + new string('0', casasDecimais);
            // The number is formatted with the invariant culture and then the dot is removed. A
            // dot can only be the decimal separator here, because the format has no grouping.
            // 1.65 with 4 places becomes "1.6500" and then "16500", with an implied decimal
            // point, whatever the current culture.
            return valor.Value.ToString(formatoDeCasasDecimaisDoRegistro, CultureInfo.InvariantCulture).Replace(".", "");
        }
        /// <summary>
        /// The private setter keeps the identifier fixed at "0110", and ToString writes it as the
        /// first column.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0110";
        /// <summary>
        /// The list starts empty, so callers can add child records without a null check. Because
        /// the property has a public setter, callers can still replace the list.
        /// </summary>
        public Registro_0110()
        {
            Registros_0115 = new List<Registro_0115>();
        }
        /// <summary>
        /// The line starts with "|", and every field is followed by "|". That gives 40 columns,
        /// counting the identifier, and 41 pipes. Columns are placed by position, so adding,
        /// removing or reordering a term moves every later column.
        /// </summary>
        public override string ToString()
        {
            string retorno =
                "|" + this.Identificacao_Registro + "|" +
                this.Descricao + "|" +
                this.CST_Entrada + "|" +
                ((int?)this.Vinculo_Credito)?.ToString() + "|" +
                ((int?)this.Base_Credito)?.ToString() + "|" +
                this.ConverterBooleanParaString(this.Aproveitar_Credito_Proporcional) + "|" +
                this.ConverterBooleanParaString(this.Credito_Aliquota_Diferenciada_Entradas) + "|" +
                this.FormatarDecimal(this.Aliquota_PIS_Entradas, 4) + "|" +
                this.FormatarDecimal(this.Aliquota_COFINS_Entradas, 4) + "|" +
                this.ConverterBooleanParaString(this.Credito_Unidade_Medida_Entradas) + "|" +
                this.ConverterBooleanParaString(this.Unidade_Tributada_Diferente_Inventariada_Entradas) + "|" +
                this.Unidade_Tributavel_Entradas + "|" +
                this.FormatarDecimal(this.Fator_Conversao_Entradas, 6) + "|" +
                this.FormatarDecimal(this.Valor_PIS_Entradas, 4) + "|" +
                this.FormatarDecimal(this.Valor_COFINS_Entradas, 4) + "|" +
                this.CST_Saidas + "|" +
                this.ConverterTipoContribuicaoParaString(this.Tipo_Contribuicao) + "|" +
                this.Natureza_Receita + "|" +
                this.Codigo_Recolhimento_PIS_Saida + "|" +
                this.Codigo_Recolhimento_COFINS_Saida + "|" +
                this.ConverterBooleanParaString(this.Debito_Aliquota_Diferenciada_Saidas) + "|" +
                this.FormatarDecimal(this.Aliquota_PIS_Saidas, 4) + "|" +
                this.FormatarDecimal(this.Aliquota_COFINS_Saidas, 4) + "|" +
                this.ConverterBooleanParaString(this.Debito_Unidade_Medida_Saidas) + "|" +
                this.ConverterBooleanParaString(this.Unidade_Tributada_Diferente_Inventariada_Saidas) + "|" +
                this.Unidade_Tributavel_Saidas + "|" +
                this.FormatarDecimal(this.Fator_Conversao_Saidas, 6) + "|" +
                this.FormatarDecimal(this.Valor_PIS_Saidas, 4) + "|" +
                this.FormatarDecimal(this.Valor_COFINS_Saidas, 4) + "|" +
                this.Tabela_SPED + "|" +
                this.Marca_Grupo_SPED + "|" +
                this.ConverterBooleanParaString(this.PIS_Incidencia_Cumulativa_Lei_12693) + "|" +
                this.ConverterBooleanParaString(this.COFINS_Incidencia_Cumulativa_Lei_10833) + "|" +
                this.ICMS_CST_CSOSN_Entradas + "|" +
                this.ICMS_CST_CSOSN_Saidas + "|" +
                this.FormatarDecimal(this.ICMS_Aliquota, 2) + "|" +
                this.IPI_CST_Entradas + "|" +
                this.IPI_CST_Saidas + "|" +
                this.ConverterPeriodicidadeIPIParaString(this.IPI_Periodicidade) + "|" +
                this.FormatarDecimal(this.IPI_Aliquota, 2) + "|";
            return retorno;
        }
    }
}
