/*
 * Holds one product or service entry and renders it as a single pipe-delimited text line. Callers
 * fill the nullable properties, then call ToString. ToString passes each value through a small
 * private converter: booleans become S/N or 1/0, three enums become letter or unit codes, decimals
 * get a fixed number of places, and the remaining enums are cast to their numbers. The three
 * related lists are created empty by the constructor, and ToString does not read them, so they are
 * not part of the line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 0100 - Cadastro de Produtos e Serviços
    /// </summary>
    public class Registro_0100
    {
        /// <summary>
        /// Fixed tag that opens the line. The private setter keeps callers from changing it, so
        /// every instance writes "0100" first.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0100";
        private string _codigo_produto;
        public string Codigo_Produto // até 14 posições - Alfanumérica
        {
            get => _codigo_produto;
            // Longer codes are cut to their first 14 characters, so a 20-character code keeps only
            // its first 14. Null is stored as null because the lifted comparison null > 14 is
            // false, and shorter values pass unchanged.
            set => _codigo_produto = (value?.Length > 14 ? value.Substring(0, 14) : value);
        }
        public string Descricao_Produto { get; set; }
        public string Codigo_NBM { get; set; }
        public string Codigo_NCM { get; set; }
        public int? Codigo_NCM_Exterior { get; set; }
        public string Codigo_Barras { get; set; }
        public int? Codigo_Imposto_Importacao { get; set; }
        public string Codigo_Grupo_Produtos { get; set; }
        public string Unidade_Medida { get; set; }
        public bool? Unidade_Medida_Inventaria_Diferente { get; set; }
        public TipoProduto? Tipo_Produto { get; set; }
        public TipoArmaFogo? Tipo_Arma_Fogo { get; set; }
        public string Descricao_Arma_Fogo { get; set; }
        public TipoMedicamento? Tipo_Medicamento { get; set; }
        public bool? Servico_Tributado_ISSQN { get; set; }
        public string Codigo_Chassi_Veiculo { get; set; }
        /// <summary>
        /// The number of places in the output comes from ToString: 3 here, 5 for the initial stock
        /// quantity and 3 for its value, so 1234.5 is written as "1234,500".
        /// </summary>
        public decimal? Valor_Unitario { get; set; }
        public decimal? Quantidade_Inicial_Estoque { get; set; }
        public decimal? Valor_Inicial_Estoque { get; set; }
        public int? Codigo_Situacao_Tributaria_ICMS { get; set; }
        /// <summary>
        /// Both rates are written with 2 places, so 18 becomes "18,00".
        /// </summary>
        public decimal? Aliquota_ICMS { get; set; }
        public decimal? Aliquota_IPI { get; set; }
        public PeriodicidadeIPI? Periodicidade_IPI { get; set; }
        public string Observacao { get; set; }
        public bool? Exporta_Produto_DNF { get; set; }
        public string Ex_TIPI { get; set; }
        public int? DNF_Codigo_Especie_Produto { get; set; }
        public int? DNF_Unidade_Medida_Padrao { get; set; }
        /// <summary>
        /// Written with 3 places, so 1.5 becomes "1,500".
        /// </summary>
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
        public UnidadeDIEF? DIEF_Unidade { get; set; }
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
        /// <summary>
        /// Both RS amounts are written with 2 places.
        /// </summary>
        public decimal? RS_Valor_Unitario_Substituicao_Tributaria { get; set; }
        public decimal? RS_MVA_Substituicao_Tributaria { get; set; }
        public int? RS_Grupo_Substituicao_Tributaria { get; set; }
        public bool? PR_Equipamento_ECF { get; set; }
        public bool? MS_Possui_Incentivo_Fiscal { get; set; }
        public bool? DF_Produto_Sujeito_Regime_Especial { get; set; } // 1 ou 0
        public int? DF_Item_Padrao_Regime_Especial { get; set; }
        public TipoProdutoPE? PE_Tipo_Produto { get; set; }
        public bool? SP_Controla_Ressarcimento_Cat_17_99 { get; set; }
        /// <summary>
        /// This date and the three SP amounts after it sit next to each other in the line. The
        /// amounts use 3, 3 and 2 places.
        /// </summary>
        public DateTime? SP_Data_Saldo_Inicial_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Valor_Unitarios_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Quantidade_Controle_Cat_17_99 { get; set; }
        public decimal? SP_Valor_Final_Controle_Cat_17_99 { get; set; }
        public int? SPED_Genero { get; set; }
        public string SPED_Codigo_Servico { get; set; }
        public TipoItemSPED? SPED_Tipo_Item { get; set; }
        public int? SPED_Classificacao { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Seu_Poder { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder { get; set; }
        public TipoReceitaSPED? SPED_Tipo_Receita { get; set; }
        public int? SPED_Energia_Eletrica_Gas_Canalizado { get; set; }
        public DateTime? Data_Cadastro { get; set; }
        public bool? Produto_Escriturado_LMC { get; set; } // "S" ou "N"
        public string Codigo_Combustivel_Tabela_DF { get; set; }
        public string Codigo_Combustivel_Tabela_ANP { get; set; }
        public bool? Produto_Relacionado_Art_8_MP_540_2011 { get; set; }
        public string Permitir_Descricao_Complementar_Notas { get; set; }
        public string Codigo_Atividade_INSS_Folha { get; set; }
        public string DACON_Tipo_Produto { get; set; }
        public CreditoPresumidoAgroindustrial? DACON_Credito_Presumido_Atividade_Agroindustriais { get; set; }
        public int? Desconsiderar { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Em_Processo { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Historico_Em_Processo { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Acabado { get; set; }
        public int? SPED_Conta_Contabil_Estoque_Historico_Acabado { get; set; }
        public string Codigo_CEST { get; set; }
        public int? Registro_Exportacao_RE { get; set; }
        /// <summary>
        /// This is the last field of the line, so anything added after it changes the field count
        /// of every record.
        /// </summary>
        public string Identificador { get; set; }

        // Registros relacionados
        public List<Registro_0110> Registros_0110 { get; set; }
        /// <summary>
        /// ToString never reads these lists, so their items are absent from this record's line. The
        /// public setters also let a caller replace any of them, including with null.
        /// </summary>
        public List<Registro_0120> Registros_0120 { get; set; }
        public List<Registro_0130> Registros_0130 { get; set; }

        /// <summary>
        /// Creates the lists empty so callers can Add to them straight away without a null check.
        /// All other properties start null and print as empty fields until set.
        /// </summary>
        public Registro_0100()
        {
            Registros_0110 = new List<Registro_0110>();
            Registros_0120 = new List<Registro_0120>();
            Registros_0130 = new List<Registro_0130>();
        }

        /// <summary>
        /// Used for every bool? property except DF_Produto_Sujeito_Regime_Especial: true gives "S",
        /// false "N", and null an empty field rather than either letter.
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            if (!valor.HasValue)
                return "";
            return valor.Value ? "S" : "N";
        }

        /// <summary>
        /// Maps the product kind to a one-letter code, so the enum's numbers never reach the
        /// output: Medicamentos, stored as 1, is written "M".
        /// </summary>
        private string ConverterTipoProdutoParaString(TipoProduto? tipo)
        {
            if (!tipo.HasValue)
                return "";
            
            switch (tipo.Value)
            {
                case TipoProduto.ArmaFogo: return "A";
                case TipoProduto.Medicamentos: return "M";
                case TipoProduto.VeiculosNovos: return "V";
                case TipoProduto.Outros: return "O";
                // A value outside the four members, such as (TipoProduto)9, falls here and leaves
                // the field empty instead of failing.
                default: return "";
            }
        }

        /// <summary>
        /// Decendial gives "D" and Mensal "M". Null or an undefined value gives an empty field.
        /// </summary>
        private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
        {
            if (!periodicidade.HasValue)
                return "";
            
            switch (periodicidade.Value)
            {
                case PeriodicidadeIPI.Decendial: return "D";
                case PeriodicidadeIPI.Mensal: return "M";
                default: return "";
            }
        }

        /// <summary>
        /// Turns the unit into a two-character code, so Quilograma gives "KG" and its stored number
        /// 1 is never written. Null or an undefined value gives an empty field.
        /// </summary>
        private string ConverterUnidadeDIEFParaString(UnidadeDIEF? unidade)
        {
            if (!unidade.HasValue)
                return "";
            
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
        /// Follows the same null rule as the S/N converter but writes "1" for true and "0" for
        /// false. Only DF_Produto_Sujeito_Regime_Especial uses it.
        /// </summary>
        private string ConverterBooleanParaNumeroString(bool? valor)
        {
            if (!valor.HasValue)
                return "";
            return valor.Value ? "1" : "0";
        }

        /// <summary>
        /// Produces fixed-point text with exactly casasDecimais places under pt-BR, whose decimal
        /// separator is a comma, and the "F" format adds no thousands grouping. So 7 with 3 places
        /// becomes "7,000", and 1234.5678 with 2 places becomes "1234,57".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";
            // A new CultureInfo is built on each call, so the format does not depend on the
            // thread's current culture.
            return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// Field order is the line layout: moving one field shifts every later one. The line starts
        /// and ends with a pipe, and any null leaves an empty field. Enums without a converter are
        /// written as their numbers, so their member values are part of the output. Dates use
        /// "dd/MM/yyyy" under the invariant culture, so "/" stays whatever the current culture;
        /// the decimals are fixed to pt-BR. SPED_Classificacao is written only when above zero, so
        /// zero, negatives and null all give an empty field.
        /// </summary>
        public override string ToString()
        {
            // Nullable enums written as numbers go through a conditional that yields an int or a
            // null int?, so a missing value interpolates as nothing. For example, SPED_Tipo_Item =
            // Outros adds "|99|".
            return $"|{Identificacao_Registro}|{Codigo_Produto}|{Descricao_Produto}|{Codigo_NBM}|{Codigo_NCM}|{Codigo_NCM_Exterior}|{Codigo_Barras}|{Codigo_Imposto_Importacao}|{Codigo_Grupo_Produtos}|{Unidade_Medida}|{ConverterBooleanParaString(Unidade_Medida_Inventaria_Diferente)}|{ConverterTipoProdutoParaString(Tipo_Produto)}|{(Tipo_Arma_Fogo.HasValue ? (int)Tipo_Arma_Fogo : (int?)null)}|{Descricao_Arma_Fogo}|{(Tipo_Medicamento.HasValue ? (int)Tipo_Medicamento : (int?)null)}|{ConverterBooleanParaString(Servico_Tributado_ISSQN)}|{Codigo_Chassi_Veiculo}|{FormatarDecimal(Valor_Unitario, 3)}|{FormatarDecimal(Quantidade_Inicial_Estoque, 5)}|{FormatarDecimal(Valor_Inicial_Estoque, 3)}|{Codigo_Situacao_Tributaria_ICMS}|{FormatarDecimal(Aliquota_ICMS, 2)}|{FormatarDecimal(Aliquota_IPI, 2)}|{ConverterPeriodicidadeIPIParaString(Periodicidade_IPI)}|{Observacao}|{ConverterBooleanParaString(Exporta_Produto_DNF)}|{Ex_TIPI}|{DNF_Codigo_Especie_Produto}|{DNF_Unidade_Medida_Padrao}|{FormatarDecimal(DNF_Fator_Conversao, 3)}|{DNF_Codigo_Produto}|{DNF_Capacidade_Volumetrica}|{SEDIC_Codigo_EAN}|{SEDIC_Codigo_Produto_Relevante}|{ConverterBooleanParaString(SCANC_Gerar_SCANC)}|{SCANC_Codigo_Produto}|{ConverterBooleanParaString(SCANC_Contem_Gasolina_A)}|{SCANC_Tipo_Produto}|{ConverterBooleanParaString(GRF_CTB_Gera_GRF_CTB)}|{GRF_CTB_Codigo_Produto}|{ConverterUnidadeDIEFParaString(DIEF_Unidade)}|{(DIEF_Tipo_Produto_Servico.HasValue ? (int)DIEF_Tipo_Produto_Servico : (int?)null)}|{ConverterBooleanParaString(ST88_Informa_Registro_88ST)}|{ST88_Codigo_Produto_Tabela_Sefaz}|{GO_Informacoes_Complementares_IPM_DPI}|{GO_Codigo_Produto_Servico_IPM_DPI}|{ConverterBooleanParaString(GO_Produto_Relacionado)}|{ConverterBooleanParaString(AM_Cesta_Basica)}|{AM_Codigo_Produto_DAM}|{RS_Produto_Incluido_Substituicao_Tributaria}|{RS_Data_Inicio_Substituicao_Tributaria?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|{ConverterBooleanParaString(RS_Produto_Preco_Tabelado)}|{FormatarDecimal(RS_Valor_Unitario_Substituicao_Tributaria, 2)}|{FormatarDecimal(RS_MVA_Substituicao_Tributaria, 2)}|{RS_Grupo_Substituicao_Tributaria}|{ConverterBooleanParaString(PR_Equipamento_ECF)}|{ConverterBooleanParaString(MS_Possui_Incentivo_Fiscal)}|{ConverterBooleanParaNumeroString(DF_Produto_Sujeito_Regime_Especial)}|{DF_Item_Padrao_Regime_Especial}|{(PE_Tipo_Produto.HasValue ? (int)PE_Tipo_Produto : (int?)null)}|{ConverterBooleanParaString(SP_Controla_Ressarcimento_Cat_17_99)}|{SP_Data_Saldo_Inicial_Controle_Cat_17_99?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|{FormatarDecimal(SP_Valor_Unitarios_Controle_Cat_17_99, 3)}|{FormatarDecimal(SP_Quantidade_Controle_Cat_17_99, 3)}|{FormatarDecimal(SP_Valor_Final_Controle_Cat_17_99, 2)}|{SPED_Genero}|{SPED_Codigo_Servico}|{(SPED_Tipo_Item.HasValue ? (int)SPED_Tipo_Item : (int?)null)}|{(SPED_Classificacao > 0 ? SPED_Classificacao.ToString() : "")}|{SPED_Conta_Contabil_Estoque_Em_Seu_Poder}|{SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros}|{SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder}|{(SPED_Tipo_Receita.HasValue ? (int)SPED_Tipo_Receita : (int?)null)}|{SPED_Energia_Eletrica_Gas_Canalizado}|{Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|{ConverterBooleanParaString(Produto_Escriturado_LMC)}|{Codigo_Combustivel_Tabela_DF}|{Codigo_Combustivel_Tabela_ANP}|{ConverterBooleanParaString(Produto_Relacionado_Art_8_MP_540_2011)}|{Permitir_Descricao_Complementar_Notas}|{Codigo_Atividade_INSS_Folha}|{DACON_Tipo_Produto}|{(DACON_Credito_Presumido_Atividade_Agroindustriais.HasValue ? (int)DACON_Credito_Presumido_Atividade_Agroindustriais : (int?)null)}|{Desconsiderar}|{SPED_Conta_Contabil_Estoque_Em_Processo}|{SPED_Conta_Contabil_Estoque_Historico_Em_Processo}|{SPED_Conta_Contabil_Estoque_Acabado}|{SPED_Conta_Contabil_Estoque_Historico_Acabado}|{Codigo_CEST}|{Registro_Exportacao_RE}|{Identificador}|";
        }

        /// <summary>
        /// Only the letters from ConverterTipoProdutoParaString are written, so these numbers can
        /// change without altering the line. A new member, though, needs its own case there or it
        /// prints empty.
        /// </summary>
        public enum TipoProduto
        {
            ArmaFogo = 0,
            Medicamentos = 1,
            VeiculosNovos = 2,
            Outros = 3
        }

        /// <summary>
        /// Written as its number, so UsoRestrito appears as "1".
        /// </summary>
        public enum TipoArmaFogo
        {
            UsoPermitido = 0,
            UsoRestrito = 1
        }

        /// <summary>
        /// Written as its number: Similar "0", Generico "1", EticoMarca "2".
        /// </summary>
        public enum TipoMedicamento
        {
            Similar = 0,
            Generico = 1,
            EticoMarca = 2
        }

        /// <summary>
        /// Like TipoProduto, reaches the line only as the letter from its converter.
        /// </summary>
        public enum PeriodicidadeIPI
        {
            Decendial = 0,
            Mensal = 1
        }

        /// <summary>
        /// Any member added here prints empty until ConverterUnidadeDIEFParaString gets a case for
        /// it.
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

        /// <summary>
        /// Numbers start at 1, and the output casts to int, so the alias writes "1" exactly like
        /// Mercadoria.
        /// </summary>
        public enum TipoProdutoServicoDIEF
        {
            Mercadoria = 1,
            ServicoComICMS = 2,
            ServicoSemICMS = 3,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            Mercadoria_Revenda = Mercadoria
        }

        /// <summary>
        /// Written as its number, starting at 1, so Mercadoria gives "1" and ProdutosEmFabricacao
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

        /// <summary>
        /// Written as its number. The values run from 0 to 10 and then jump to 99 for Outros.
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

        /// <summary>
        /// Written as its number, "0" or "1".
        /// </summary>
        public enum TipoReceitaSPED
        {
            ReceitaPropria = 0,
            ReceitaTerceiros = 1
        }

        /// <summary>
        /// Written as its number. SemInformacao is 0, so setting it writes "0", while null writes
        /// an empty field.
        /// </summary>
        public enum CreditoPresumidoAgroindustrial
        {
            SemInformacao = 0,
            InsumosOrigemAnimal = 1,
            InsumosOrigemVegetal = 2
        }
    }
}
