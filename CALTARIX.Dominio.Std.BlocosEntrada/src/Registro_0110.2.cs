/*
 * Models one pipe-delimited record of a product's PIS/COFINS, ICMS and IPI settings for entries
 * and exits, and writes it as text through ToString. Every field is nullable, and a null value
 * comes out as an empty slot between pipes, so the number of separators stays fixed. Private
 * converters turn each kind of value into text: nullable booleans become "S"/"N", two enums become
 * letters, BaseCredito becomes its number, and decimals become digits with implied decimals. The
 * constructor gives the record an empty list of Registro_0115 children, but ToString writes only
 * this record's own fields.
 */
using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0110
    {
        /// <summary>
        /// The identifier is fixed at "0110" and can't be changed from outside, so the first field
        /// of every line ToString writes is always this code.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0110";
        private string _descricao;
        /// <summary>
        /// The setter cuts anything longer than 60 characters down to its first 60, so a
        /// 75-character description keeps only characters 0 to 59. A null value stays null and is
        /// written as an empty field.
        /// </summary>
        public string Descricao { get => _descricao; set => _descricao = value?.Length > 60 ? value.Substring(0, 60) : value; }
        public int? CST_Entrada { get; set; }
        public BaseCredito? Vinculo_Credito { get; set; }
        public BaseCredito? Base_Credito { get; set; }
        public bool? Aproveitar_Credito_Proporcional { get; set; }
        public bool? Credito_Aliquota_Diferenciada_Entradas { get; set; }
        public decimal? Aliquota_PIS_Entradas { get; set; }
        public decimal? Aliquota_COFINS_Entradas { get; set; }
        public bool? Credito_Unidade_Medida_Entradas { get; set; }
        public bool? Unidade_Tributada_Diferente_Inventariada_Entradas { get; set; }
        public string Unidade_Tributavel_Entradas { get; set; }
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
        public decimal? ICMS_Aliquota { get; set; }
        public int? IPI_CST_Entradas { get; set; }
        public int? IPI_CST_Saidas { get; set; }
        public PeriodicidadeIPI? IPI_Periodicidade { get; set; }
        public decimal? IPI_Aliquota { get; set; }
        /// <summary>
        /// The constructor creates this list, so callers can add Registro_0115 items without a null
        /// check. Its contents don't appear in the output of ToString.
        /// </summary>
        public List<Registro_0115> Registros_0115 { get; set; }

        public Registro_0110()
        {
            Registros_0115 = new List<Registro_0115>();
        }

        private string ConverterBooleanParaString(bool? valor)
        {
            // Null becomes an empty field, true becomes "S" and false becomes "N". No other output
            // is possible.
            return valor == null ? "" : (valor.Value ? "S" : "N");
        }

        private string ConverterTipoContribuicaoParaString(TipoContribuicao? tipo)
        {
            // A null type gives an empty field before the switch is reached.
            if (tipo == null) return "";

            switch (tipo.Value)
            {
                case TipoContribuicao.NaoCumulativo:
                    return "N";

                case TipoContribuicao.Cumulativo:
                    return "C";

                case TipoContribuicao.SemIncidencia:
                    return "S";
            }

            // An integer cast to TipoContribuicao that matches no named member falls through to
            // here and is written as an empty field, not as a number.
            return "";
        }

        private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
        {
            // A null periodicity gives an empty field before the switch is reached.
            if (periodicidade == null) return "";

            switch (periodicidade.Value)
            {
                case PeriodicidadeIPI.Decendial:
                    return "D";

                case PeriodicidadeIPI.Mensal:
                    return "M";
            }

            // An integer cast to PeriodicidadeIPI that matches no named member falls through to
            // here and is written as an empty field.
            return "";
        }

        /// <summary>
        /// Formats with the invariant culture and then strips the dot. The pattern has no
        /// grouping, so a dot can only be the decimal separator. 1.65 at 4 places gives "1.6500"
        /// and is written as "16500", with the decimals implied, under any culture. Null gives an
        /// empty field.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (valor == null) return "";

            // For casasDecimais = 4 this builds "0.0000". A value of 0.5 still gets a leading
            // digit, giving "0.5000" before the dot is removed.
            var format = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(format, CultureInfo.InvariantCulture).Replace(".", "");
        }

        public override string ToString()
        {
            // The line opens with a pipe, and each field is followed by one, so the result both
            // starts and ends with "|". A record with only the identifier set gives "|0110|"
            // followed by a run of empty slots.
            var registro = "|";
            registro += Identificacao_Registro + "|";
            registro += Descricao + "|";
            // A null int? makes ?.ToString() return null, and string concatenation treats null as
            // empty, so the slot is blank and not "0".
            registro += CST_Entrada?.ToString() + "|";
            // BaseCredito is written as its underlying number, so EnergiaEletricaTermica gives
            // "4". Null goes through the int? cast and comes out as an empty field.
            registro += (Vinculo_Credito == null ? (int?)null : (int)Vinculo_Credito.Value)?.ToString() + "|";
            registro += (Base_Credito == null ? (int?)null : (int)Base_Credito.Value)?.ToString() + "|";
            registro += ConverterBooleanParaString(Aproveitar_Credito_Proporcional) + "|";
            registro += ConverterBooleanParaString(Credito_Aliquota_Diferenciada_Entradas) + "|";
            registro += FormatarDecimal(Aliquota_PIS_Entradas, 4) + "|";
            registro += FormatarDecimal(Aliquota_COFINS_Entradas, 4) + "|";
            registro += ConverterBooleanParaString(Credito_Unidade_Medida_Entradas) + "|";
            registro += ConverterBooleanParaString(Unidade_Tributada_Diferente_Inventariada_Entradas) + "|";
            // Free-text fields are concatenated unchanged, and null gives an empty slot.
            registro += Unidade_Tributavel_Entradas + "|";
            // Conversion factors use six implied decimals, so 1.5 becomes "1.500000" and then
            // "1500000".
            registro += FormatarDecimal(Fator_Conversao_Entradas, 6) + "|";
            registro += FormatarDecimal(Valor_PIS_Entradas, 4) + "|";
            registro += FormatarDecimal(Valor_COFINS_Entradas, 4) + "|";
            registro += CST_Saidas?.ToString() + "|";
            // The contribution type is written as a letter from the switch and not as its enum
            // number, so NaoCumulativo gives "N" even though its value is 0.
            registro += ConverterTipoContribuicaoParaString(Tipo_Contribuicao) + "|";
            registro += Natureza_Receita?.ToString() + "|";
            registro += Codigo_Recolhimento_PIS_Saida + "|";
            registro += Codigo_Recolhimento_COFINS_Saida + "|";
            registro += ConverterBooleanParaString(Debito_Aliquota_Diferenciada_Saidas) + "|";
            registro += FormatarDecimal(Aliquota_PIS_Saidas, 4) + "|";
            registro += FormatarDecimal(Aliquota_COFINS_Saidas, 4) + "|";
            registro += ConverterBooleanParaString(Debito_Unidade_Medida_Saidas) + "|";
            registro += ConverterBooleanParaString(Unidade_Tributada_Diferente_Inventariada_Saidas) + "|";
            registro += Unidade_Tributavel_Saidas + "|";
            registro += FormatarDecimal(Fator_Conversao_Saidas, 6) + "|";
            registro += FormatarDecimal(Valor_PIS_Saidas, 4) + "|";
            registro += FormatarDecimal(Valor_COFINS_Saidas, 4) + "|";
            registro += Tabela_SPED?.ToString() + "|";
            registro += Marca_Grupo_SPED?.ToString() + "|";
            registro += ConverterBooleanParaString(PIS_Incidencia_Cumulativa_Lei_12693) + "|";
            registro += ConverterBooleanParaString(COFINS_Incidencia_Cumulativa_Lei_10833) + "|";
            registro += ICMS_CST_CSOSN_Entradas?.ToString() + "|";
            registro += ICMS_CST_CSOSN_Saidas?.ToString() + "|";
            // The ICMS rate uses two implied decimals, so 18 becomes "18.00" and then "1800".
            registro += FormatarDecimal(ICMS_Aliquota, 2) + "|";
            registro += IPI_CST_Entradas?.ToString() + "|";
            registro += IPI_CST_Saidas?.ToString() + "|";
            // The IPI periodicity is written as "D" or "M", or an empty field when it is null.
            registro += ConverterPeriodicidadeIPIParaString(IPI_Periodicidade) + "|";
            // The IPI rate also uses two places, so 5.5 is written as "550".
            registro += FormatarDecimal(IPI_Aliquota, 2) + "|";

            return registro;
        }

        /// <summary>
        /// ToString maps these members to letters through an explicit switch. Renumbering them
        /// would not change the output, but a new member would be written as an empty field until a
        /// case is added for it.
        /// </summary>
        public enum TipoContribuicao
        {
            NaoCumulativo = 0,
            Cumulativo = 1,
            SemIncidencia = 2,
        }

        /// <summary>
        /// Each member gets its letter only through the switch in
        /// ConverterPeriodicidadeIPIParaString, so a new member needs its own case there.
        /// </summary>
        public enum PeriodicidadeIPI
        {
            Decendial = 0,
            Mensal = 1,
        }

        public enum BaseCalculoST
        {
            MargemValorAgregado = 0,
            Pauta = 1,
            MaiorValor = 2,
        }

        public enum TipoTributacaoPISCOFINSSimples
        {
            TributacaoMonofasica = 1,
            SubstituicaoTributaria = 2,
        }

        /// <summary>
        /// ToString writes these numbers directly, so changing a member's value changes the text
        /// produced for both Vinculo_Credito and Base_Credito.
        /// </summary>
        public enum BaseCredito
        {
            AquisicaoBensRevenda = 1,
            AquisicaoBensInsumo = 2,
            AquisicaoServicosInsumo = 3,
            EnergiaEletricaTermica = 4,
            AluguelPredios = 5,
            AluguelMaquinasEquipamentos = 6,
            ArmazenagemMercadoriaFrete = 7,
            ContraprestacoesArrendamento = 8,
            MaquinasEquipamentosDepreciacao = 9,
            MaquinasEquipamentosAquisicao = 10,
            AmortizacaoEdificacoesBenfeitorias = 11,
            DevolucaoVendasNaoCumulativa = 12,
            OutrasOperacoesCredito = 13,
            TransporteCargas = 14,
            AtividadeImobiliariaCustoIncorrido = 15,
            AtividadeImobiliariaCustoOrcado = 16,
            PrestacaoServicosLimpeza = 17,
            EstoqueAberturaBens = 18,
        }
    }
}
