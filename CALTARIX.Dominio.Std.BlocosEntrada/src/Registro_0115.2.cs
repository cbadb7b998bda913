/*
 * Holds one product's tax settings as a flat set of nullable fields, grouped by the PIS/COFINS,
 * ICMS/IPI, ECF and Simples Nacional, and ICMS/ST sub-forms, and turns them into a single
 * pipe-delimited text line through ToString. Each property becomes one column in a fixed order,
 * starting with the record code "0115". Private helpers render each kind of value: booleans as "S"
 * or "N", some enums as letter codes, other enums as their integer values, and decimals with
 * implied decimal places. A null value gives an empty column in every case, so unset fields still
 * keep their position. The static converter maps a periodicity from Registro_0110 into this
 * class's own enum.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0115
    {
        /// <summary>
        /// Written as a one-letter code by ConverterTipoContribuicaoPISCOFINSParaString, so these
        /// numbers never reach the output line; only the letter mapping does.
        /// </summary>
        public enum TipoContribuicaoPISCOFINS
        {
            NaoCumulativo = 0,
            Cumulativo = 1,
            SemIncidencia = 2,
            SubstituicaoTributaria = 3
        }

        /// <summary>
        /// Cast to int in ToString, so the explicit number of each member is what appears in the
        /// column, and renumbering a member changes the output. Both the credit link and the credit
        /// base columns use this enum.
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
            AtividadeImobiliariaCusto = 16,
            PrestacaoServicosLimpeza = 17,
            EstoqueAberturaBens = 18
        }

        /// <summary>
        /// Written as "D", "M" or "Q" by ConverterPeriodicidadeIPIParaString.
        /// ConverterPeriodicidadeIPIDo0110 only ever produces Decendial or Mensal, so Quinzenal can
        /// only be set directly.
        /// </summary>
        public enum PeriodicidadeIPI
        {
            Decendial = 0,
            Mensal = 1,
            Quinzenal = 2
        }

        /// <summary>
        /// Cast to int in ToString, so the column holds 1 or 2, or stays empty when null.
        /// </summary>
        public enum TipoTributacaoPISCOFINSSimples
        {
            TributacaoMonofasica = 1,
            SubstituicaoTributaria = 2
        }

        /// <summary>
        /// Cast to int in ToString. The numbering has gaps (no 5, and nothing from 11 to 13), and
        /// the column carries exactly these numbers, so each member must keep its value.
        /// </summary>
        public enum SituacaoTributariaECF
        {
            TributadoICMS = 1,
            IsentoICMS = 2,
            NaoIncidenciaICMS = 3,
            DescontoICMS = 4,
            CancelamentoICMS = 6,
            SubstituicaoTributariaICMS = 7,
            TributadoISSQN = 8,
            IsentoISSQN = 9,
            NaoIncidenciaISSQN = 10,
            SubstituicaoTributariaISSQN = 14
        }

        /// <summary>
        /// Written as a letter code by ConverterBaseCalculoSTParaString, and MaiorValor maps to "A"
        /// rather than to its initial.
        /// </summary>
        public enum BaseCalculoST
        {
            MargemValorAgregado = 0,
            Pauta = 1,
            MaiorValor = 2
        }

        /// <summary>
        /// Cast to int for the ST group column, so the number of each member, from 1 to 54, is the
        /// value written. A new member needs a number not already used, or two groups would write
        /// the same value.
        /// </summary>
        public enum GrupoSubstituicaoTributariaRS
        {
            Autopecas = 1,
            Racoes = 2,
            Colchoes = 3,
            Cosmeticos = 4,
            ArrozBeneficiado = 5,
            RolamentosCorreias = 6,
            Tintas = 7,
            SucosFrutasBebidas = 8,
            Ferramentas = 9,
            MateriaisEletricos = 10,
            MateriaisConstrucao = 11,
            Bicicletas = 12,
            Brinquedos = 13,
            MateriaisLimpeza = 14,
            ProdutosAlimenticios = 15,
            ArtefatosUsoDomestico = 16,
            BebidasQuentes = 17,
            ArtigosPapelaria = 18,
            InstrumentosMusicais = 19,
            ProdutosEletronicos = 20,
            PROT160_09_ArtefatosUsoDomestico = 21,
            PROT160_09_ProdutosEletronicos = 22,
            PROT163_09_MaterialLimpeza = 23,
            PROT167_09_ProdutosAlimenticios = 24,
            PROT207_09_ArtefatosUsoDomestico = 25,
            PROT208_09_Ferramentas = 26,
            PROT210_09_MateriaisEletricos = 27,
            PROT211_09_MateriaisConstrucao = 28,
            PROT212_09_ArtigosPapelaria = 29,
            PROT213_09_ProdutosAlimenticios = 30,
            PROT058_10_ArtigosPapelaria = 31,
            PROT116_148_10_ProdutosAlimenticios = 32,
            PROT117_143_10_ArtigosPapelaria = 33,
            PROT119_147_10_ProdutosEletronicos = 34,
            PROT120_140_10_MateriaisEletricos = 35,
            PROT121_137_10_Bicicletas = 36,
            PROT122_145_10_Brinquedos = 37,
            PROT123_142_10_MaterialLimpeza = 38,
            PROT124_163_10_Cosmeticos = 39,
            PROT125_139_10_InstrumentosMusicais = 40,
            PROT126_138_10_Ferramentas = 41,
            PROT127_146_10_ArtefatosUsoDomesticos = 42,
            PROT136_10_Colchoaria = 43,
            PROT141_152_10_MateriaisConstrucao = 44,
            PROT144_10_BebidasQuentes = 45,
            PROT05_11_Autopecas = 46,
            PROT195_09_Maquinas = 47,
            ArtigosParaBebe = 48,
            ArtigosVestuario = 49,
            BiscoitosBolachas = 50,
            ForrosSancasPlasticos = 51,
            OutrosArtefatosPlasticos = 52,
            CarnesProdutosComestiveis = 53,
            PROT139_12_Madeiras = 54
        }

        /// <summary>
        /// Fixed record code written as the first column after the opening pipe; the private setter
        /// keeps callers from changing it.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0115";

        // Sub-formulário PIS/COFINS
        public DateTime? Vigencia { get; set; }

        public string Descricao { get; set; }

        public TipoContribuicaoPISCOFINS? PIS_COFINS_Tipo_Contribuicao { get; set; }

        public bool? PIS_Incidencia_Cumulativa_Lei_12693 { get; set; }

        public bool? COFINS_Cumulativa_Lei_10833 { get; set; }

        /// <summary>
        /// Nullable ints are interpolated directly, so 50 writes "50" and null writes an empty
        /// column.
        /// </summary>
        public int? PIS_COFINS_Entradas_CST { get; set; }

        public BaseCredito? PIS_COFINS_Entradas_Vinculo_Credito { get; set; }

        public BaseCredito? PIS_COFINS_Entradas_Base_Credito { get; set; }

        public int? PIS_COFINS_Entradas_Codigo_Recolhimento_PIS { get; set; }

        public int? PIS_COFINS_Entradas_Codigo_Recolhimento_COFINS { get; set; }

        public bool? PIS_COFINS_Entradas_Aproveitar_Credito_Proporcional { get; set; }

        public bool? PIS_COFINS_Entradas_Excluir_Base_Calculo_Frete { get; set; }

        public bool? PIS_COFINS_Entradas_Credito_Unidade_Medida { get; set; }

        public bool? PIS_COFINS_Entradas_Unidade_Tributada_Diferente { get; set; }

        public string PIS_COFINS_Entradas_Unidade_Tributavel { get; set; }

        /// <summary>
        /// Written with 6 implied decimal places: 1.5 becomes "1.500000" and then "1500000".
        /// </summary>
        public decimal? PIS_COFINS_Entradas_Fator_Conversao { get; set; }

        /// <summary>
        /// Written with 4 implied places, and values under 1 keep their leading zero: 0.65 becomes
        /// "0.6500" and then "06500".
        /// </summary>
        public decimal? PIS_COFINS_Entradas_Valor_PIS { get; set; }

        public decimal? PIS_COFINS_Entradas_Valor_COFINS { get; set; }

        public bool? PIS_COFINS_Entradas_Credito_Aliquota_Diferenciada { get; set; }

        public decimal? PIS_COFINS_Entradas_Aliquota_PIS { get; set; }

        public decimal? PIS_COFINS_Entradas_Aliquota_COFINS { get; set; }

        public int? PIS_COFINS_Saidas_CST { get; set; }

        public int? PIS_COFINS_Saidas_Natureza_Receita { get; set; }

        /// <summary>
        /// Unlike the int recolhimento codes of the entries, these are strings and are written as
        /// given, so leading zeros survive; an int field would drop them.
        /// </summary>
        public string PIS_COFINS_Saidas_Codigo_Recolhimento_PIS { get; set; }

        public string PIS_COFINS_Saidas_Codigo_Recolhimento_COFINS { get; set; }

        public bool? PIS_COFINS_Saidas_Produto_Reducao_Base_Calculo { get; set; }

        /// <summary>
        /// Written with 2 implied places: 12.5 becomes "12.50" and then "1250".
        /// </summary>
        public decimal? PIS_COFINS_Saidas_Percentual { get; set; }

        public bool? PIS_COFINS_Saidas_Calcular_Bebidas_Frias { get; set; }

        public bool? PIS_COFINS_Saidas_Debito_Aliquota_Diferenciada { get; set; }

        public decimal? PIS_COFINS_Saidas_Aliquota_PIS { get; set; }

        public decimal? PIS_COFINS_Saidas_Aliquota_COFINS { get; set; }

        public bool? PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_Varejista { get; set; }

        public decimal? PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_PIS { get; set; }

        public decimal? PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_COFINS { get; set; }

        public bool? PIS_COFINS_Saidas_Debito_Unidade_Medida { get; set; }

        public bool? PIS_COFINS_Saidas_Unidade_Tributada_Diferente { get; set; }

        public string PIS_COFINS_Saidas_Unidade_Tributavel { get; set; }

        public decimal? PIS_COFINS_Saidas_Fator_Conversao { get; set; }

        public decimal? PIS_COFINS_Saidas_Valor_PIS { get; set; }

        public decimal? PIS_COFINS_Saidas_Valor_COFINS { get; set; }

        public bool? PIS_COFINS_EFD_Produto_Marca_Comercial_REFRI { get; set; }

        public int? PIS_COFINS_EFD_Tabela { get; set; }

        public int? PIS_COFINS_EFD_Marca_Grupo { get; set; }

        // Sub-formulário ICMS/IPI
        public int? ICMS_CST_CSOSN_Entradas { get; set; }

        public int? ICMS_CST_CSOSN_Saidas { get; set; }

        public int? ICMS_Aliquota_Tabela { get; set; }

        /// <summary>
        /// Written with 2 implied places, unlike the PIS/COFINS rates, which use 4: 18 gives
        /// "1800".
        /// </summary>
        public decimal? ICMS_Aliquota_Interna { get; set; }

        public bool? ICMS_Produto_Cadastrado_Genero_Centralizado { get; set; }

        public int? IPI_CST_Entradas { get; set; }

        public int? IPI_CST_Saidas { get; set; }

        public string IPI_Codigo_Recolhimento { get; set; }

        /// <summary>
        /// Written as a letter code, not as its enum number.
        /// </summary>
        public PeriodicidadeIPI? IPI_Periodicidade { get; set; }

        public decimal? IPI_Aliquota { get; set; }

        public bool? IPI_Calculo_Unidade_Medida { get; set; }

        public bool? IPI_Unidade_Tributada_Diferente { get; set; }

        public string IPI_Unidade_Tributavel { get; set; }

        public decimal? IPI_Fator_Conversao { get; set; }

        public string IPI_Classe_Enquadramento { get; set; }

        /// <summary>
        /// Written with 4 implied places, like the PIS/COFINS values.
        /// </summary>
        public decimal? IPI_Valor { get; set; }

        // Sub-formulário ECF e Simples Nacional
        public bool? Simples_Nacional_Produto_Sujeito_Tributacao { get; set; }

        public TipoTributacaoPISCOFINSSimples? Simples_Nacional_Tipo_Tributacao { get; set; }

        public bool? Situacoes_Tributarias_ECF_Informar { get; set; }

        public SituacaoTributariaECF? Situacoes_Tributarias_ECF_Situacao { get; set; }

        public decimal? Situacoes_Tributarias_ECF_Aliquota { get; set; }

        // Sub-formulário ICMS/ST
        public BaseCalculoST? Substituicao_Tributaria_Base_Calculo { get; set; }

        public decimal? Substituicao_Tributaria_Percentual_Margem { get; set; }

        /// <summary>
        /// Written with 2 implied places, so extra digits are rounded: 3.456 becomes "3.46" and
        /// then "346".
        /// </summary>
        public decimal? Substituicao_Tributaria_Valor_Unitario { get; set; }

        public int? Substituicao_Tributaria_Codigo_Recolhimento { get; set; }

        public string Substituicao_Tributaria_Produto_Incluido { get; set; }

        public DateTime? Substituicao_Tributaria_Data_Inicio { get; set; }

        public GrupoSubstituicaoTributariaRS? Substituicao_Tributaria_Grupo { get; set; }

        public string Substituicao_Tributaria_Codigo_Tipo_Mercadoria { get; set; }

        public bool? RS_Detalhamento_Anexo_VA_VB { get; set; }

        public int? RS_Codigo_Detalhamento_Anexo_VA { get; set; }

        public int? RS_Codigo_Detalhamento_Anexo_VB { get; set; }

        /// <summary>
        /// ToString follows the same order as these declarations, so these entry fields are written
        /// near the end of the line, after the RS detail codes, and not beside the other entry
        /// PIS/COFINS columns.
        /// </summary>
        public bool? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_Simples { get; set; }

        public decimal? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_PIS { get; set; }

        public decimal? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_COFINS { get; set; }

        public bool? RS_Produto_Incluido_Ressarcimento_ICMS_ST { get; set; }

        public decimal? RS_Percentual_Base_Calculo { get; set; }

        public bool? RS_Calcular_Imposto_Presumido_PMPF { get; set; }

        public bool? ES_Produto_Fora_Beneficio_Fiscal_Interestaduais { get; set; }

        public bool? ES_Produto_Fora_Beneficio_Fiscal_Internas { get; set; }


        /// <summary>
        /// Maps true to "S", false to "N" and null to an empty string. Every boolean column goes
        /// through this helper.
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            return valor.HasValue ? (valor.Value ? "S" : "N") : "";
        }

        private string ConverterTipoContribuicaoPISCOFINSParaString(TipoContribuicaoPISCOFINS? tipo)
        {
            if (!tipo.HasValue) return "";

            // Only the four named members get a letter; note that SemIncidencia maps to "S" and
            // SubstituicaoTributaria to "T".
            switch (tipo.Value)
            {
                case TipoContribuicaoPISCOFINS.NaoCumulativo: return "N";
                case TipoContribuicaoPISCOFINS.Cumulativo: return "C";
                case TipoContribuicaoPISCOFINS.SemIncidencia: return "S";
                case TipoContribuicaoPISCOFINS.SubstituicaoTributaria: return "T";
                // Reached only for integers cast to the enum that match no named member; they give
                // an empty column too.
                default: return "";
            }
        }

        /// <summary>
        /// Translates member by member rather than by casting, so the two enums do not need to
        /// share numbers. Null, and any value other than Decendial or Mensal, gives null.
        /// </summary>
        public static PeriodicidadeIPI? ConverterPeriodicidadeIPIDo0110(Registro_0110.PeriodicidadeIPI? periodicidade)
        {
            if (!periodicidade.HasValue)
                return null;

            switch (periodicidade.Value)
            {
                case Registro_0110.PeriodicidadeIPI.Decendial: return PeriodicidadeIPI.Decendial;
                case Registro_0110.PeriodicidadeIPI.Mensal: return PeriodicidadeIPI.Mensal;
                // Any other source value has no match here, so the result stays unset and ToString
                // writes an empty column.
                default: return null;
            }
        }


        private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
        {
            if (!periodicidade.HasValue) return "";

            switch (periodicidade.Value)
            {
                case PeriodicidadeIPI.Decendial: return "D";
                case PeriodicidadeIPI.Mensal: return "M";
                case PeriodicidadeIPI.Quinzenal: return "Q";
                // Reached only for an integer cast to the enum that matches no named member.
                default: return "";
            }
        }

        private string ConverterBaseCalculoSTParaString(BaseCalculoST? base_calculo)
        {
            if (!base_calculo.HasValue) return "";

            switch (base_calculo.Value)
            {
                case BaseCalculoST.MargemValorAgregado: return "M";
                case BaseCalculoST.Pauta: return "P";
                // The letter for MaiorValor is "A", not "V" or "M"; "M" already belongs to
                // MargemValorAgregado.
                case BaseCalculoST.MaiorValor: return "A";
                default: return "";
            }
        }

        /// <summary>
        /// Formats with the invariant culture and then strips the dot, so the decimals become
        /// implied under any culture: 1.5 with 4 places gives "1.5000" and then "15000". Extra
        /// digits are rounded to the given number of places.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            // Null gives an empty string, which ToString writes as an empty column between two
            // pipes.
            if (!valor.HasValue) return "";
            // Example: 6 places gives the format "0.000000". The leading "0" keeps at least one
            // integer digit, so 0.25 becomes "0.250000" before the dot is removed.
            string formato = "0." + new string('0', casasDecimais);
            // Only the dot is removed, so a sign stays in front: -2.5 with 2 places gives "-2.50"
            // and then "-250". The custom format has no group separator, so 1234.5 gives "1234.50"
            // and then "123450", with no thousands mark.
            return valor.Value.ToString(formato, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        /// <summary>
        /// Builds the line by appending each column followed by "|" to an opening "|", so the
        /// result starts and ends with a pipe and an all-null record still keeps every separator.
        /// The column order is set only by the sequence of appends, so moving one shifts every
        /// later column.
        /// </summary>
        public override string ToString()
        {
            string linha = "|";

            linha += $"{Identificacao_Registro}|";
            // The invariant culture keeps the "/" of the date format whatever the current
            // culture. Null gives an empty field.
            linha += $"{Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            // Strings are written as they stand, with no trimming or length limit.
            linha += $"{Descricao}|";
            linha += $"{ConverterTipoContribuicaoPISCOFINSParaString(PIS_COFINS_Tipo_Contribuicao)}|";
            linha += $"{ConverterBooleanParaString(PIS_Incidencia_Cumulativa_Lei_12693)}|";
            linha += $"{ConverterBooleanParaString(COFINS_Cumulativa_Lei_10833)}|";
            linha += $"{PIS_COFINS_Entradas_CST}|";
            // The cast writes the enum's number rather than its name; a null enum becomes a null
            // int and so an empty column.
            linha += $"{(int?)PIS_COFINS_Entradas_Vinculo_Credito}|";
            linha += $"{(int?)PIS_COFINS_Entradas_Base_Credito}|";
            linha += $"{PIS_COFINS_Entradas_Codigo_Recolhimento_PIS}|";
            linha += $"{PIS_COFINS_Entradas_Codigo_Recolhimento_COFINS}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Aproveitar_Credito_Proporcional)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Excluir_Base_Calculo_Frete)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Credito_Unidade_Medida)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Unidade_Tributada_Diferente)}|";
            linha += $"{PIS_COFINS_Entradas_Unidade_Tributavel}|";
            // Conversion factors use 6 implied places; the Valor and Aliquota fields of PIS/COFINS
            // use 4.
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Fator_Conversao, 6)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Valor_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Valor_COFINS, 4)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Credito_Aliquota_Diferenciada)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Aliquota_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Aliquota_COFINS, 4)}|";
            linha += $"{PIS_COFINS_Saidas_CST}|";
            linha += $"{PIS_COFINS_Saidas_Natureza_Receita}|";
            linha += $"{PIS_COFINS_Saidas_Codigo_Recolhimento_PIS}|";
            linha += $"{PIS_COFINS_Saidas_Codigo_Recolhimento_COFINS}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Produto_Reducao_Base_Calculo)}|";
            // Percentages use 2 implied places: 40 becomes "4000".
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Percentual, 2)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Calcular_Bebidas_Frias)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Debito_Aliquota_Diferenciada)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Aliquota_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Aliquota_COFINS, 4)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_Varejista)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_COFINS, 4)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Debito_Unidade_Medida)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Saidas_Unidade_Tributada_Diferente)}|";
            linha += $"{PIS_COFINS_Saidas_Unidade_Tributavel}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Fator_Conversao, 6)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Valor_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Saidas_Valor_COFINS, 4)}|";
            linha += $"{ConverterBooleanParaString(PIS_COFINS_EFD_Produto_Marca_Comercial_REFRI)}|";
            linha += $"{PIS_COFINS_EFD_Tabela}|";
            linha += $"{PIS_COFINS_EFD_Marca_Grupo}|";
            linha += $"{ICMS_CST_CSOSN_Entradas}|";
            linha += $"{ICMS_CST_CSOSN_Saidas}|";
            linha += $"{ICMS_Aliquota_Tabela}|";
            // ICMS and IPI rates use 2 implied places, unlike the 4 used for PIS/COFINS rates.
            linha += $"{FormatarDecimal(ICMS_Aliquota_Interna, 2)}|";
            linha += $"{ConverterBooleanParaString(ICMS_Produto_Cadastrado_Genero_Centralizado)}|";
            linha += $"{IPI_CST_Entradas}|";
            linha += $"{IPI_CST_Saidas}|";
            linha += $"{IPI_Codigo_Recolhimento}|";
            // Periodicity goes through its own letter mapping, so a Quinzenal value writes "Q".
            linha += $"{ConverterPeriodicidadeIPIParaString(IPI_Periodicidade)}|";
            linha += $"{FormatarDecimal(IPI_Aliquota, 2)}|";
            linha += $"{ConverterBooleanParaString(IPI_Calculo_Unidade_Medida)}|";
            linha += $"{ConverterBooleanParaString(IPI_Unidade_Tributada_Diferente)}|";
            linha += $"{IPI_Unidade_Tributavel}|";
            linha += $"{FormatarDecimal(IPI_Fator_Conversao, 6)}|";
            linha += $"{IPI_Classe_Enquadramento}|";
            linha += $"{FormatarDecimal(IPI_Valor, 4)}|";
            linha += $"{ConverterBooleanParaString(Simples_Nacional_Produto_Sujeito_Tributacao)}|";
            // Both the Simples type and the ECF situation are written as enum numbers, not as
            // letter codes.
            linha += $"{(int?)Simples_Nacional_Tipo_Tributacao}|";
            linha += $"{ConverterBooleanParaString(Situacoes_Tributarias_ECF_Informar)}|";
            linha += $"{(int?)Situacoes_Tributarias_ECF_Situacao}|";
            linha += $"{FormatarDecimal(Situacoes_Tributarias_ECF_Aliquota, 2)}|";
            // The ST base is the one ICMS/ST field written as a letter code.
            linha += $"{ConverterBaseCalculoSTParaString(Substituicao_Tributaria_Base_Calculo)}|";
            linha += $"{FormatarDecimal(Substituicao_Tributaria_Percentual_Margem, 2)}|";
            linha += $"{FormatarDecimal(Substituicao_Tributaria_Valor_Unitario, 2)}|";
            linha += $"{Substituicao_Tributaria_Codigo_Recolhimento}|";
            linha += $"{Substituicao_Tributaria_Produto_Incluido}|";
            // Same date format as Vigencia.
            linha += $"{Substituicao_Tributaria_Data_Inicio?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            linha += $"{(int?)Substituicao_Tributaria_Grupo}|";
            linha += $"{Substituicao_Tributaria_Codigo_Tipo_Mercadoria}|";
            linha += $"{ConverterBooleanParaString(RS_Detalhamento_Anexo_VA_VB)}|";
            linha += $"{RS_Codigo_Detalhamento_Anexo_VA}|";
            linha += $"{RS_Codigo_Detalhamento_Anexo_VB}|";
            // Bebidas frias rates on entries use 4 implied places, like the matching fields on
            // outputs.
            linha += $"{ConverterBooleanParaString(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_Simples)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_PIS, 4)}|";
            linha += $"{FormatarDecimal(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_COFINS, 4)}|";
            linha += $"{ConverterBooleanParaString(RS_Produto_Incluido_Ressarcimento_ICMS_ST)}|";
            linha += $"{FormatarDecimal(RS_Percentual_Base_Calculo, 2)}|";
            linha += $"{ConverterBooleanParaString(RS_Calcular_Imposto_Presumido_PMPF)}|";
            linha += $"{ConverterBooleanParaString(ES_Produto_Fora_Beneficio_Fiscal_Interestaduais)}|";
            linha += $"{ConverterBooleanParaString(ES_Produto_Fora_Beneficio_Fiscal_Internas)}|";

            // The returned line has no line terminator; adding one is up to the caller.
            return linha;
        }
    }
}
