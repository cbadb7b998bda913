/*
 * Holds one product record as nullable properties and renders it through ToString as a single
 * pipe-delimited line beginning with "|0100|". ToString reads every scalar property in a fixed
 * order and passes flags, letter-coded enums and decimals through the private converter helpers;
 * the other enums and the plain ints and strings are appended directly. Any unset value becomes an
 * empty field, so the field count never changes. The constructor prepares three child lists that
 * ToString never reads. Callers may set properties in any order before calling ToString, and the
 * instance holds no other state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// One product record, rendered by ToString as a single pipe-delimited line whose field order
    /// is fixed by the sequence of appends there.
    /// </summary>
    public class Registro_0100
    {
        /// <summary>
        /// Written only by the Codigo_Produto setter, so the stored code is never longer than 14
        /// characters.
        /// </summary>
        private string _codigo_produto;

        /// <summary>
        /// The private setter and initializer keep this at "0100" unless code inside the class
        /// changes it, and it is always the first field after the opening pipe.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0100";
        /// <summary>
        /// For example, a 16-character code is stored and printed as its first 14 characters, and
        /// reading the property back returns the shortened value, not the one assigned.
        /// </summary>
        public string Codigo_Produto
        {
            get => _codigo_produto;
            // Codes longer than 14 characters keep only their first 14; a null code prints as an
            // empty field.
            set => _codigo_produto = value?.Length > 14 ? value.Substring(0, 14) : value;
        }
        public string Descricao_Produto { get; set; }
        public string Codigo_NBM { get; set; }
        public string Codigo_NCM { get; set; }
        /// <summary>
        /// Nullable ints like this one are appended without formatting, so a value of 0 prints "0"
        /// and only null prints an empty field.
        /// </summary>
        public int? Codigo_NCM_Exterior { get; set; }
        public string Codigo_Barras { get; set; }
        public int? Codigo_Imposto_Importacao { get; set; }
        public string Codigo_Grupo_Produtos { get; set; }
        public string Unidade_Medida { get; set; }
        /// <summary>
        /// Rendered through ConverterBooleanParaString, so it prints as "S", "N" or empty.
        /// </summary>
        public bool? Unidade_Medida_Inventaria_Diferente { get; set; }

        /// <summary>
        /// These numbers never reach the output, because ToString maps each member to a letter;
        /// changing a number here leaves the file unchanged, but a value outside 0–3 prints empty.
        /// </summary>
        public enum TipoProduto
        {
            ArmaFogo = 0,
            Medicamentos = 1,
            VeiculosNovos = 2,
            Outros = 3
        }
        public TipoProduto? Tipo_Produto { get; set; }

        /// <summary>
        /// Written as its number, so UsoPermitido prints "0" and UsoRestrito prints "1";
        /// renumbering changes the output.
        /// </summary>
        public enum TipoArmaFogo
        {
            UsoPermitido = 0,
            UsoRestrito = 1
        }
        public TipoArmaFogo? Tipo_Arma_Fogo { get; set; }

        public string Descricao_Arma_Fogo { get; set; }

        /// <summary>
        /// Written as its number, for example EticoMarca prints "2".
        /// </summary>
        public enum TipoMedicamento
        {
            Similar = 0,
            Generico = 1,
            EticoMarca = 2
        }
        public TipoMedicamento? Tipo_Medicamento { get; set; }

        public bool? Servico_Tributado_ISSQN { get; set; }
        public string Codigo_Chassi_Veiculo { get; set; }
        /// <summary>
        /// Valor_Unitario is printed with 3 decimal places, so 2.5 becomes "2,500".
        /// </summary>
        public decimal? Valor_Unitario { get; set; }
        public decimal? Quantidade_Inicial_Estoque { get; set; }
        public decimal? Valor_Inicial_Estoque { get; set; }
        public int? Codigo_Situacao_Tributaria_ICMS { get; set; }
        public decimal? Aliquota_ICMS { get; set; }
        public decimal? Aliquota_IPI { get; set; }

        /// <summary>
        /// These numbers are not written; ToString prints "D" or "M" through
        /// ConverterPeriodicidadeIPIParaString.
        /// </summary>
        public enum PeriodicidadeIPI
        {
            Decendial = 0,
            Mensal = 1
        }
        public PeriodicidadeIPI? Periodicidade_IPI { get; set; }

        public string Observacao { get; set; }
        public bool? Exporta_Produto_DNF { get; set; }
        public string Ex_TIPI { get; set; }
        public int? DNF_Codigo_Especie_Produto { get; set; }
        public int? DNF_Unidade_Medida_Padrao { get; set; }
        public decimal? DNF_Fator_Conversao { get; set; }
        public int? DNF_Codigo_Produto { get; set; }
        public int? DNF_Capacidade_Volumetrica { get; set; }
        public string SEDIC_Codigo_EAN { get; set; }
        public int? SEDIC_Codigo_Produto_Relevante { get; set; }
        public bool? SCANC_Gerar_SCANC { get; set; }
        public int? SCANC_Codigo_Produto { get; set; }
        public bool? SCANC_Contem_Gasolina_A { get; set; }
        public string SCANC_Tipo_Produto { get; set; }
        public bool? GRF_CTB_Gera_GRF_CTB { get; set; }
        public int? GRF_CTB_Codigo_Produto { get; set; }

        /// <summary>
        /// Only the two-letter codes from ConverterUnidadeDIEFParaString reach the file, so these
        /// numbers do not affect the output.
        /// </summary>
        public enum UnidadeDIEF
        {
            Unidade = 0,
            Quilograma = 1,
            Litro = 2,
            MetroLinear = 3,
            MetroQuadrado = 4,
            MetroCubico = 5,
            QuilowattHora = 6,
            Par = 7
        }
        public UnidadeDIEF? DIEF_Unidade { get; set; }

        /// <summary>
        /// Numbering starts at 1 and the number is written directly, so Mercadoria prints "1" and
        /// ServicoSemICMS prints "3".
        /// </summary>
        public enum TipoProdutoServicoDIEF
        {
            Mercadoria = 1,
            ServicoComICMS = 2,
            ServicoSemICMS = 3
        }
        public TipoProdutoServicoDIEF? DIEF_Tipo_Produto_Servico { get; set; }

        public bool? ST88_Informa_Registro_88ST { get; set; }
        public int? ST88_Codigo_Produto_Tabela_Sefaz { get; set; }
        public string GO_Informacoes_Complementares_IPM_DPI { get; set; }
        public int? GO_Codigo_Produto_Servico_IPM_DPI { get; set; }
        public bool? GO_Produto_Relacionado { get; set; }
        public bool? AM_Cesta_Basica { get; set; }
        public int? AM_Codigo_Produto_DAM { get; set; }
        public string RS_Produto_Incluido_Substituicao_Tributaria { get; set; }
        public DateTime? RS_Data_Inicio_Substituicao_Tributaria { get; set; }
        public bool? RS_Produto_Preco_Tabelado { get; set; }
        public decimal? RS_Valor_Unitario_Substituicao_Tributaria { get; set; }
        public decimal? RS_MVA_Substituicao_Tributaria { get; set; }
        public int? RS_Grupo_Substituicao_Tributaria { get; set; }
        public bool? PR_Equipamento_ECF { get; set; }
        public bool? MS_Possui_Incentivo_Fiscal { get; set; }
        public bool? DF_Produto_Sujeito_Regime_Especial { get; set; }
        public int? DF_Item_Padrao_Regime_Especial { get; set; }

        /// <summary>
        /// Also starts at 1 and is written as a number, for example ProdutosEmFabricacao prints
        /// "6".
        /// </summary>
        public enum TipoProdutoPE
        {
            Mercadoria = 1,
            MateriaPrima = 2,
            ProdutoIntermediario = 3,
            MateriaisEmbalagens = 4,
            ProdutosManufaturados = 5,
            ProdutosEmFabricacao = 6
        }
        public TipoProdutoPE? PE_Tipo_Produto { get; set; }

        public bool? SP_Controla_Ressarcimento_Cat_17_99 { get; set; }
        public DateTime? SP_Data_Saldo_Inicial_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Valor_Unitarios_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Quantidade_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Valor_Final_Controle_Cat_17_99 { get; set; }
        public int? SPED_Genero { get; set; }
        public string SPED_Codigo_Servico { get; set; }

        /// <summary>
        /// Written as its number; the values skip from 10 to 99, so OutrosInsumos prints "10" and
        /// Outros prints "99".
        /// </summary>
        public enum TipoItemSPED
        {
            Mercadoria = 0,
            MateriaPrima = 1,
            ProdutoIntermediario = 2,
            ProdutoEmFabricacao = 3,
            ProdutoAcabado = 4,
            Embalagem = 5,
            Subproduto = 6,
            MaterialUsoConsumo = 7,
            AtivoImobilizado = 8,
            Servicos = 9,
            OutrosInsumos = 10,
            Outros = 99
        }
        public TipoItemSPED? SPED_Tipo_Item { get; set; }

        /// <summary>
        /// Unlike the other int fields, ToString prints this one only when it is greater than zero.
        /// </summary>
        public int? SPED_Classificacao { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Seu_Poder { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder { get; set; }

        /// <summary>
        /// Written as its number, so ReceitaPropria prints "0" rather than an empty field.
        /// </summary>
        public enum TipoReceitaSPED
        {
            ReceitaPropria = 0,
            ReceitaTerceiros = 1
        }
        public TipoReceitaSPED? SPED_Tipo_Receita { get; set; }

        public int? SPED_Energia_Eletrica_Gas_Canalizado { get; set; }
        public DateTime? Data_Cadastro { get; set; }
        public bool? Produto_Escriturado_LMC { get; set; }
        public string Codigo_Combustivel_Tabela_DF { get; set; }
        public string Codigo_Combustivel_Tabela_ANP { get; set; }
        public bool? Produto_Relacionado_Art_8_MP_540_2011 { get; set; }
        public string Permitir_Descricao_Complementar_Notas { get; set; }
        public string Codigo_Atividade_INSS_Folha { get; set; }
        public string DACON_Tipo_Produto { get; set; }

        /// <summary>
        /// SemInformacao is written as "0"; only a null property gives an empty field.
        /// </summary>
        public enum CreditoPresumidoAgroindustrial
        {
            SemInformacao = 0,
            InsumosOrigemAnimal = 1,
            InsumosOrigemVegetal = 2
        }
        public CreditoPresumidoAgroindustrial? DACON_Credito_Presumido_Atividade_Agroindustriais { get; set; }

        public int? Desconsiderar { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Processo { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Historico_Em_Processo { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Acabado { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Historico_Acabado { get; set; }
        public string Codigo_CEST { get; set; }
        public int? Registro_Exportacao_RE { get; set; }
        /// <summary>
        /// The last field in the line, still followed by a closing pipe.
        /// </summary>
        public string Identificador { get; set; }
        /// <summary>
        /// These child lists are filled in the constructor but are not part of this record's line,
        /// so output for them has to be produced elsewhere.
        /// </summary>
        public List<Registro_0110> Registros_0110 { get; set; }
        public List<Registro_0120> Registros_0120 { get; set; }
        public List<Registro_0130> Registros_0130 { get; set; }

        /// <summary>
        /// The lists are created here so callers can add child records straight away; their setters
        /// are public, so a caller can still replace them, even with null.
        /// </summary>
        public Registro_0100()
        {
            Registros_0110 = new List<Registro_0110>();
            Registros_0120 = new List<Registro_0120>();
            Registros_0130 = new List<Registro_0130>();
        }

        /// <summary>
        /// Flags print as "S" or "N", and an unset flag prints as an empty field rather than "N".
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            // For example, true gives "S", false gives "N" and null gives "".
            return valor == null ? "" : (valor == true ? "S" : "N");
        }

        /// <summary>
        /// Product type is written as a letter code, not as the enum's number; any undefined
        /// numeric value also prints empty.
        /// </summary>
        private string ConverterTipoProdutoParaString(TipoProduto? tipo)
        {
            // The default case covers values cast from other integers, for example (TipoProduto)7
            // prints an empty field.
            if (tipo == null) return "";
            switch (tipo.Value)
            {
                case TipoProduto.ArmaFogo: return "A";
                case TipoProduto.Medicamentos: return "M";
                case TipoProduto.VeiculosNovos: return "V";
                case TipoProduto.Outros: return "O";
                default: return "";
            }
        }

        /// <summary>
        /// Maps Decendial to "D" and Mensal to "M"; null or an undefined value gives "".
        /// </summary>
        private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
        {
            if (periodicidade == null) return "";
            switch (periodicidade.Value)
            {
                case PeriodicidadeIPI.Decendial: return "D";
                case PeriodicidadeIPI.Mensal: return "M";
                default: return "";
            }
        }

        /// <summary>
        /// Each of the eight units maps to a fixed two-character code; null or an undefined value
        /// gives "".
        /// </summary>
        private string ConverterUnidadeDIEFParaString(UnidadeDIEF? unidade)
        {
            if (unidade == null) return "";
            switch (unidade.Value)
            {
                case UnidadeDIEF.Unidade: return "UN";
                case UnidadeDIEF.Quilograma: return "KG";
                case UnidadeDIEF.Litro: return "LT";
                case UnidadeDIEF.MetroLinear: return "MT";
                case UnidadeDIEF.MetroQuadrado: return "M2";
                case UnidadeDIEF.MetroCubico: return "M3";
                case UnidadeDIEF.QuilowattHora: return "KW";
                case UnidadeDIEF.Par: return "PR";
                default: return "";
            }
        }

        /// <summary>
        /// Numeric 0/1 form of a flag, used only for DF_Produto_Sujeito_Regime_Especial where the
        /// letter form is not used.
        /// </summary>
        private string ConverterBooleanParaNumeroString(bool? valor)
        {
            // For example, true gives "1", false gives "0" and null gives "".
            return valor == null ? "" : (valor == true ? "1" : "0");
        }

        /// <summary>
        /// Output uses pt-BR formatting regardless of the machine's culture, so the decimal mark is
        /// a comma with no grouping; for example 1234.5 with 3 places prints "1234,500".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            // Checking for null first keeps .Value from being read on an empty nullable.
            if (valor == null) return "";
            // "F" rounds to the given number of places, so extra precision is lost in the output.
            return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// Every field is followed by a pipe, so the count of pipes stays fixed and nulls produce
        /// empty fields; inserting or reordering lines shifts every later column.
        /// </summary>
        public override string ToString()
        {
            // Starting with a pipe puts a delimiter before the first field; with only
            // Codigo_Produto set to "X1", the line starts "|0100|X1|" and every later field is
            // empty.
            string saida = "|";

            saida += this.Identificacao_Registro + "|";
            // Reads through the property, so the code printed is the one already cut to 14
            // characters.
            saida += this.Codigo_Produto + "|";
            saida += this.Descricao_Produto + "|";
            saida += this.Codigo_NBM + "|";
            saida += this.Codigo_NCM + "|";
            // Nullable ints and casted enums concatenate as an empty string when null, so no
            // explicit null check is needed.
            saida += this.Codigo_NCM_Exterior + "|";
            saida += this.Codigo_Barras + "|";
            saida += this.Codigo_Imposto_Importacao + "|";
            saida += this.Codigo_Grupo_Produtos + "|";
            saida += this.Unidade_Medida + "|";
            // Flag fields print as empty when unset, so a consumer cannot read an empty field as
            // "N".
            saida += this.ConverterBooleanParaString(this.Unidade_Medida_Inventaria_Diferente) + "|";
            // Tipo_Produto is written as a letter, while the other enums below are written as
            // their numeric values.
            saida += this.ConverterTipoProdutoParaString(this.Tipo_Produto) + "|";
            // Numeric enum output depends on the declared values, so changing an enum's numbers
            // changes the file; for example TipoItemSPED.Outros prints "99".
            saida += (int?)this.Tipo_Arma_Fogo + "|";
            // A string field is appended as it stands, so a value containing "|" adds an extra
            // field and shifts every later column.
            saida += this.Descricao_Arma_Fogo + "|";
            saida += (int?)this.Tipo_Medicamento + "|";
            saida += this.ConverterBooleanParaString(this.Servico_Tributado_ISSQN) + "|";
            saida += this.Codigo_Chassi_Veiculo + "|";
            // Each value has a fixed number of decimal places for its column: 3 for unit value, 5
            // for the initial stock quantity, and 2 for the rates.
            saida += this.FormatarDecimal(this.Valor_Unitario, 3) + "|";
            saida += this.FormatarDecimal(this.Quantidade_Inicial_Estoque, 5) + "|";
            // Uses the same 3 places as the unit value, so 10 prints "10,000".
            saida += this.FormatarDecimal(this.Valor_Inicial_Estoque, 3) + "|";
            saida += this.Codigo_Situacao_Tributaria_ICMS + "|";
            // Rates use 2 places, so 7.5 prints "7,50".
            saida += this.FormatarDecimal(this.Aliquota_ICMS, 2) + "|";
            saida += this.FormatarDecimal(this.Aliquota_IPI, 2) + "|";
            saida += this.ConverterPeriodicidadeIPIParaString(this.Periodicidade_IPI) + "|";
            saida += this.Observacao + "|";
            saida += this.ConverterBooleanParaString(this.Exporta_Produto_DNF) + "|";
            saida += this.Ex_TIPI + "|";
            saida += this.DNF_Codigo_Especie_Produto + "|";
            saida += this.DNF_Unidade_Medida_Padrao + "|";
            // The DNF conversion factor uses 3 places, for example 1 prints "1,000".
            saida += this.FormatarDecimal(this.DNF_Fator_Conversao, 3) + "|";
            saida += this.DNF_Codigo_Produto + "|";
            saida += this.DNF_Capacidade_Volumetrica + "|";
            saida += this.SEDIC_Codigo_EAN + "|";
            saida += this.SEDIC_Codigo_Produto_Relevante + "|";
            saida += this.ConverterBooleanParaString(this.SCANC_Gerar_SCANC) + "|";
            saida += this.SCANC_Codigo_Produto + "|";
            saida += this.ConverterBooleanParaString(this.SCANC_Contem_Gasolina_A) + "|";
            saida += this.SCANC_Tipo_Produto + "|";
            saida += this.ConverterBooleanParaString(this.GRF_CTB_Gera_GRF_CTB) + "|";
            saida += this.GRF_CTB_Codigo_Produto + "|";
            // DIEF unit is written as a two-letter code, for example Quilograma prints "KG".
            saida += this.ConverterUnidadeDIEFParaString(this.DIEF_Unidade) + "|";
            // Written as its number, unlike the DIEF unit on the previous field, which is a letter
            // code.
            saida += (int?)this.DIEF_Tipo_Produto_Servico + "|";
            saida += this.ConverterBooleanParaString(this.ST88_Informa_Registro_88ST) + "|";
            saida += this.ST88_Codigo_Produto_Tabela_Sefaz + "|";
            saida += this.GO_Informacoes_Complementares_IPM_DPI + "|";
            saida += this.GO_Codigo_Produto_Servico_IPM_DPI + "|";
            saida += this.ConverterBooleanParaString(this.GO_Produto_Relacionado) + "|";
            saida += this.ConverterBooleanParaString(this.AM_Cesta_Basica) + "|";
            saida += this.AM_Codigo_Produto_DAM + "|";
            saida += this.RS_Produto_Incluido_Substituicao_Tributaria + "|";
            // The date uses an explicit dd/MM/yyyy pattern under the invariant culture, so "/"
            // stays whatever the current culture; a null date prints as an empty field.
            saida += this.RS_Data_Inicio_Substituicao_Tributaria?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            saida += this.ConverterBooleanParaString(this.RS_Produto_Preco_Tabelado) + "|";
            saida += this.FormatarDecimal(this.RS_Valor_Unitario_Substituicao_Tributaria, 2) + "|";
            saida += this.FormatarDecimal(this.RS_MVA_Substituicao_Tributaria, 2) + "|";
            saida += this.RS_Grupo_Substituicao_Tributaria + "|";
            saida += this.ConverterBooleanParaString(this.PR_Equipamento_ECF) + "|";
            saida += this.ConverterBooleanParaString(this.MS_Possui_Incentivo_Fiscal) + "|";
            // This field alone uses "1"/"0" instead of "S"/"N".
            saida += this.ConverterBooleanParaNumeroString(this.DF_Produto_Sujeito_Regime_Especial) + "|";
            saida += this.DF_Item_Padrao_Regime_Especial + "|";
            saida += (int?)this.PE_Tipo_Produto + "|";
            saida += this.ConverterBooleanParaString(this.SP_Controla_Ressarcimento_Cat_17_99) + "|";
            // Same day/month/year pattern as the other dates, with day and month padded to two
            // digits; null prints empty.
            saida += this.SP_Data_Saldo_Inicial_Controle_Cat_17_99?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            // Of the three SP values, the unit value and quantity use 3 decimal places and the
            // final value uses 2.
            saida += this.FormatarDecimal(this.SP_Valor_Unitarios_Controle_Cat_17_99, 3) + "|";
            // Quantity uses 3 places here, unlike the 5 places used for
            // Quantidade_Inicial_Estoque.
            saida += this.FormatarDecimal(this.SP_Quantidade_Controle_Cat_17_99, 3) + "|";
            saida += this.FormatarDecimal(this.SP_Valor_Final_Controle_Cat_17_99, 2) + "|";
            saida += this.SPED_Genero + "|";
            saida += this.SPED_Codigo_Servico + "|";
            saida += (int?)this.SPED_Tipo_Item + "|";
            // Zero, negative and null values all print as an empty field; a null comparison with >
            // is false.
            saida += (this.SPED_Classificacao > 0 ? this.SPED_Classificacao.ToString() : "") + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Em_Seu_Poder + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder + "|";
            saida += (int?)this.SPED_Tipo_Receita + "|";
            saida += this.SPED_Energia_Eletrica_Gas_Canalizado + "|";
            // Same date pattern; a null registration date prints as an empty field.
            saida += this.Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            saida += this.ConverterBooleanParaString(this.Produto_Escriturado_LMC) + "|";
            saida += this.Codigo_Combustivel_Tabela_DF + "|";
            saida += this.Codigo_Combustivel_Tabela_ANP + "|";
            saida += this.ConverterBooleanParaString(this.Produto_Relacionado_Art_8_MP_540_2011) + "|";
            saida += this.Permitir_Descricao_Complementar_Notas + "|";
            saida += this.Codigo_Atividade_INSS_Folha + "|";
            saida += this.DACON_Tipo_Produto + "|";
            // An enum cast to int? prints its number, so SemInformacao prints "0".
            saida += (int?)this.DACON_Credito_Presumido_Atividade_Agroindustriais + "|";
            // Appended like any other nullable int, so 0 prints "0" and null prints empty.
            saida += this.Desconsiderar + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Em_Processo + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Historico_Em_Processo + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Acabado + "|";
            saida += this.SPED_Conta_Contabil_Estoque_Historico_Acabado + "|";
            saida += this.Codigo_CEST + "|";
            saida += this.Registro_Exportacao_RE + "|";
            // The line ends with this field's closing pipe.
            saida += this.Identificador + "|";

            // No line terminator is added here, so whatever writes the line must add it.
            return saida;
        }
    }
}
