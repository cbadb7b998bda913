/*
 * Holds one product's tax settings and turns them into one pipe-delimited text line whose first
 * field is the fixed identifier "0115". The nested enums type the coded settings. ToString walks
 * every property in declaration order and appends one field per property. It relies on private
 * helpers that turn nullable booleans into S/N, three enums into single letters, and decimals into
 * digit strings with an implied decimal point. An unset property yields an empty field, so the
 * number of fields never depends on which values are filled. ConverterPeriodicidadeIPIDo0110 is a
 * separate static mapping from the Registro_0110 periodicity enum and is not called by ToString.
 */
using System;
using CALTARIX.Dominio.Std.Blocos_Entrada;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
	/// <summary>
	/// Properties are public, settable and unvalidated. ToString reads them at the moment it is
	/// called, so the line reflects the object's state at that time.
	/// </summary>
	public class Registro_0115
	{
		// enums 
		public enum TipoContribuicaoPISCOFINS
		{
			/// <summary>
			/// ConverterTipoContribuicaoPISCOFINSParaString writes these as the letters N, C, S and
			/// T. It matches on member names, so the implicit numeric values of this enum never
			/// reach the output.
			/// </summary>
			NaoCumulativo,
			Cumulativo,
			SemIncidencia,
			SubstituicaoTributaria
		}

		/// <summary>
		/// ToString casts both BaseCredito properties to int, so the explicit numbers here are what
		/// appear in the line; for example, AluguelPredios is written as "5". Renumbering a member
		/// changes the output.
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
		/// Serialized as the letters D, M and Q.
		/// </summary>
		public enum PeriodicidadeIPI
		{
			Decendial,
			Mensal,
			Quinzenal
		}

		/// <summary>
		/// Written as its integer value, 1 or 2.
		/// </summary>
		public enum TipoTributacaoPISCOFINSSimples
		{
			TributacaoMonofasica = 1,
			SubstituicaoTributaria = 2
		}

		/// <summary>
		/// Written as its integer value, so the gaps in the numbering (no 5, 11, 12 or 13) carry
		/// into the output: CancelamentoICMS is written as "6" and SubstituicaoTributariaICMS as
		/// "7".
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
		/// Serialized as letters, with MaiorValor mapped to "A" rather than its initial.
		/// </summary>
		public enum BaseCalculoST
		{
			MargemValorAgregado,
			Pauta,
			MaiorValor
		}

		public enum GrupoSubstituicaoTributariaRS
		{
			/// <summary>
			/// Only the first member has an explicit value, and each later member is one more than
			/// the one before, so Racoes is 2 and Colchoes is 3. Because ToString writes the
			/// integer, inserting or reordering a member changes the number written for every
			/// member after it.
			/// </summary>
			Autopecas = 1,
			Racoes,
			Colchoes,
			Cosmeticos,
			ArrozBeneficiado,
			RolamentosCorreias,
			Tintas,
			SucosFrutasBebidas,
			Ferramentas,
			MateriaisEletricos,
			MateriaisConstrucao,
			Bicicletas,
			Brinquedos,
			MateriaisLimpeza,
			ProdutosAlimenticios,
			ArtefatosUsoDomestico,
			BebidasQuentes,
			ArtigosPapelaria,
			InstrumentosMusicais,
			ProdutosEletronicos,
			PROT160_09_ArtefatosUsoDomestico,
			PROT160_09_ProdutosEletronicos,
			PROT163_09_MaterialLimpeza,
			PROT167_09_ProdutosAlimenticios,
			PROT207_09_ArtefatosUsoDomestico,
			PROT208_09_Ferramentas,
			PROT210_09_MateriaisEletricos,
			PROT211_09_MateriaisConstrucao,
			PROT212_09_ArtigosPapelaria,
			PROT213_09_ProdutosAlimenticios,
			PROT058_10_ArtigosPapelaria,
			PROT116_148_10_ProdutosAlimenticios,
			PROT117_143_10_ArtigosPapelaria,
			PROT119_147_10_ProdutosEletronicos,
			PROT120_140_10_MateriaisEletricos,
			PROT121_137_10_Bicicletas,
			PROT122_145_10_Brinquedos,
			PROT123_142_10_MaterialLimpeza,
			PROT124_163_10_Cosmeticos,
			PROT125_139_10_InstrumentosMusicais,
			PROT126_138_10_Ferramentas,
			PROT127_146_10_ArtefatosUsoDomesticos,
			PROT136_10_Colchoaria,
			PROT141_152_10_MateriaisConstrucao,
			PROT144_10_BebidasQuentes,
			PROT05_11_Autopecas,
			PROT195_09_Maquinas,
			ArtigosParaBebe,
			ArtigosVestuario,
			BiscoitosBolachas,
			ForrosSancasPlasticos,
			OutrosArtefatosPlasticos,
			CarnesProdutosComestiveis,
			PROT139_12_Madeiras
		}

		// Props
		public string Identificacao_Registro { get; private set; } = "0115";

		/// <summary>
		/// ToString writes these properties in exactly this order, one field each. A new property
		/// needs a matching line at the same position in ToString, or every later field moves.
		/// </summary>
		public DateTime? Vigencia { get; set; }
		public string Descricao { get; set; }
		public TipoContribuicaoPISCOFINS? PIS_COFINS_Tipo_Contribuicao { get; set; }
		public bool? PIS_Incidencia_Cumulativa_Lei_12693 { get; set; }
		public bool? COFINS_Cumulativa_Lei_10833 { get; set; }
		/// <summary>
		/// Plain nullable integers such as this one are written with ToString and become an empty
		/// field when null.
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
		/// <summary>
		/// Strings are written as they are, and a null string concatenates as an empty field.
		/// </summary>
		public string PIS_COFINS_Entradas_Unidade_Tributavel { get; set; }
		public decimal? PIS_COFINS_Entradas_Fator_Conversao { get; set; }
		public decimal? PIS_COFINS_Entradas_Valor_PIS { get; set; }
		public decimal? PIS_COFINS_Entradas_Valor_COFINS { get; set; }
		public bool? PIS_COFINS_Entradas_Credito_Aliquota_Diferenciada { get; set; }
		public decimal? PIS_COFINS_Entradas_Aliquota_PIS { get; set; }
		public decimal? PIS_COFINS_Entradas_Aliquota_COFINS { get; set; }
		public int? PIS_COFINS_Saidas_CST { get; set; }
		public int? PIS_COFINS_Saidas_Natureza_Receita { get; set; }
		public string PIS_COFINS_Saidas_Codigo_Recolhimento_PIS { get; set; }
		public string PIS_COFINS_Saidas_Codigo_Recolhimento_COFINS { get; set; }
		public bool? PIS_COFINS_Saidas_Produto_Reducao_Base_Calculo { get; set; }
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
		public int? ICMS_CST_CSOSN_Entradas { get; set; }
		public int? ICMS_CST_CSOSN_Saidas { get; set; }
		public int? ICMS_Aliquota_Tabela { get; set; }
		public decimal? ICMS_Aliquota_Interna { get; set; }
		public bool? ICMS_Produto_Cadastrado_Genero_Centralizado { get; set; }
		public int? IPI_CST_Entradas { get; set; }
		public int? IPI_CST_Saidas { get; set; }
		public string IPI_Codigo_Recolhimento { get; set; }
		public PeriodicidadeIPI? IPI_Periodicidade { get; set; }
		public decimal? IPI_Aliquota { get; set; }
		public bool? IPI_Calculo_Unidade_Medida { get; set; }
		public bool? IPI_Unidade_Tributada_Diferente { get; set; }
		public string IPI_Unidade_Tributavel { get; set; }
		public decimal? IPI_Fator_Conversao { get; set; }
		public string IPI_Classe_Enquadramento { get; set; }
		public decimal? IPI_Valor { get; set; }
		public bool? Simples_Nacional_Produto_Sujeito_Tributacao { get; set; }
		public TipoTributacaoPISCOFINSSimples? Simples_Nacional_Tipo_Tributacao { get; set; }
		public bool? Situacoes_Tributarias_ECF_Informar { get; set; }
		public SituacaoTributariaECF? Situacoes_Tributarias_ECF_Situacao { get; set; }
		public decimal? Situacoes_Tributarias_ECF_Aliquota { get; set; }
		public BaseCalculoST? Substituicao_Tributaria_Base_Calculo { get; set; }
		public decimal? Substituicao_Tributaria_Percentual_Margem { get; set; }
		public decimal? Substituicao_Tributaria_Valor_Unitario { get; set; }
		public int? Substituicao_Tributaria_Codigo_Recolhimento { get; set; }
		public string Substituicao_Tributaria_Produto_Incluido { get; set; }
		public DateTime? Substituicao_Tributaria_Data_Inicio { get; set; }
		public GrupoSubstituicaoTributariaRS? Substituicao_Tributaria_Grupo { get; set; }
		public string Substituicao_Tributaria_Codigo_Tipo_Mercadoria { get; set; }
		public bool? RS_Detalhamento_Anexo_VA_VB { get; set; }
		public int? RS_Codigo_Detalhamento_Anexo_VA { get; set; }
		public int? RS_Codigo_Detalhamento_Anexo_VB { get; set; }
		public bool? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_Simples { get; set; }
		public decimal? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_PIS { get; set; }
		public decimal? PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_COFINS { get; set; }
		public bool? RS_Produto_Incluido_Ressarcimento_ICMS_ST { get; set; }
		public decimal? RS_Percentual_Base_Calculo { get; set; }
		public bool? RS_Calcular_Imposto_Presumido_PMPF { get; set; }
		public bool? ES_Produto_Fora_Beneficio_Fiscal_Interestaduais { get; set; }
		public bool? ES_Produto_Fora_Beneficio_Fiscal_Internas { get; set; }

		// Métodos auxiliares para converter boolean para S/N
		private string ConverterBooleanParaString(bool? valor)
		{
			// A null flag gives an empty field instead of "N", so "unset" and "false" stay
			// distinguishable in the output.
			if (!valor.HasValue) return "";
			return valor.Value ? "S" : "N";
		}

		// Método auxiliar para converter enum de TipoContribuicaoPISCOFINS
		private string ConverterTipoContribuicaoPISCOFINSParaString(TipoContribuicaoPISCOFINS? tipo)
		{
			if (!tipo.HasValue) return "";
			// Matching is by member name. The default branch is reached only by an integer cast
			// into the enum that matches no member, and it then yields an empty field.
			switch (tipo.Value)
			{
				case TipoContribuicaoPISCOFINS.NaoCumulativo:
					return "N";
				case TipoContribuicaoPISCOFINS.Cumulativo:
					return "C";
				case TipoContribuicaoPISCOFINS.SemIncidencia:
					return "S";
				case TipoContribuicaoPISCOFINS.SubstituicaoTributaria:
					return "T";
				default:
					return "";
			}
		}

		// Método auxiliar para converter enum de PeriodicidadeIPI
		private string ConverterPeriodicidadeIPIParaString(PeriodicidadeIPI? periodicidade)
		{
			if (!periodicidade.HasValue) return "";
			// Quinzenal maps to "Q" here, although the 0110 conversion below never produces it.
			switch (periodicidade.Value)
			{
				case PeriodicidadeIPI.Decendial:
					return "D";
				case PeriodicidadeIPI.Mensal:
					return "M";
				case PeriodicidadeIPI.Quinzenal:
					return "Q";
				default:
					return "";
			}
		}

		// Método auxiliar para converter enum de BaseCalculoST
		private string ConverterBaseCalculoSTParaString(BaseCalculoST? base_calculo)
		{
			if (!base_calculo.HasValue) return "";
			// Pauta and MargemValorAgregado follow their initials, while MaiorValor becomes "A"; a
			// reader of the line must use this table, not the names.
			switch (base_calculo.Value)
			{
				case BaseCalculoST.MargemValorAgregado:
					return "M";
				case BaseCalculoST.Pauta:
					return "P";
				case BaseCalculoST.MaiorValor:
					return "A";
				default:
					return "";
			}
		}

		// Método auxiliar para formatar valores decimais
		private string FormatarDecimal(decimal? valor, int casasDecimais) 
		{
		    // The pattern has no group separator, so the only dot is the invariant culture's
		    // decimal separator. Removing it leaves an implied decimal point under any culture:
		    // 1.5 with 4 places becomes "1.5000" and then "15000". The value is rounded to
		    // casasDecimais places.
		    if (!valor.HasValue) return "";
			// Criar formato com as casas decimais necessárias
			string formato = "0." + new string('0', casasDecimais);
            // Formatar o valor e remover vírgulas 
            return valor.Value.ToString(formato, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }
		// Método para converter periodicidade do 0110 para 0115
		public static PeriodicidadeIPI? ConverterPeriodicidadeIPIDo0110(Registro_0110.PeriodicidadeIPI? periodicidade)
		{
			// A null input stays null, so an unset 0110 periodicity leaves IPI_Periodicidade
			// unset, and ToString then writes an empty field.
			if (!periodicidade.HasValue) return null;

			// Only Decendial and Mensal have a counterpart here. Any other 0110 value falls to the
			// default branch and returns null, so this mapping never yields Quinzenal.
			switch (periodicidade.Value)
			{
				case Registro_0110.PeriodicidadeIPI.Decendial:
					return PeriodicidadeIPI.Decendial;
				case Registro_0110.PeriodicidadeIPI.Mensal:
					return PeriodicidadeIPI.Mensal;
				default:
					return null;
			}
		}

		public override string ToString()
		{
			// The line starts and ends with a pipe: the identifier is the first field, and every
			// field below appends its own trailing delimiter. An object with no property set
			// therefore gives "|0115|" followed by 83 bare pipes.
			string registro = "|" + Identificacao_Registro + "|";
			// A null date concatenates as an empty string. The slash in the pattern stays under the
			// invariant culture.
			registro += Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
			// Null text concatenates as nothing, leaving an empty field.
			registro += Descricao + "|";
			registro += ConverterTipoContribuicaoPISCOFINSParaString(PIS_COFINS_Tipo_Contribuicao) + "|";
			registro += ConverterBooleanParaString(PIS_Incidencia_Cumulativa_Lei_12693) + "|";
			registro += ConverterBooleanParaString(COFINS_Cumulativa_Lei_10833) + "|";
			// Nullable integers go through ?.ToString() ?? "", so null gives an empty field while
			// zero gives "0".
			registro += (PIS_COFINS_Entradas_CST?.ToString() ?? "") + "|";
			// The cast to int? writes the enum's numeric value, not its name:
			// BaseCredito.EnergiaEletricaTermica becomes "4", and null becomes an empty field.
			registro += (((int?)PIS_COFINS_Entradas_Vinculo_Credito)?.ToString() ?? "") + "|";
			registro += (((int?)PIS_COFINS_Entradas_Base_Credito)?.ToString() ?? "") + "|";
			// On the entry side the collection codes are integers; on the exit side they are
			// strings, yet both end up as plain text in their field.
			registro += (PIS_COFINS_Entradas_Codigo_Recolhimento_PIS?.ToString() ?? "") + "|";
			registro += (PIS_COFINS_Entradas_Codigo_Recolhimento_COFINS?.ToString() ?? "") + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Aproveitar_Credito_Proporcional) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Excluir_Base_Calculo_Frete) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Credito_Unidade_Medida) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Unidade_Tributada_Diferente) + "|";
			registro += PIS_COFINS_Entradas_Unidade_Tributavel + "|";
			// Conversion factors use 6 implied decimals: 2.5 becomes "2.500000" and then
			// "2500000". A value with more digits is rounded to 6 places.
			registro += FormatarDecimal(PIS_COFINS_Entradas_Fator_Conversao, 6) + "|";
			// PIS and COFINS values and rates use 4 implied decimals: 0.65 becomes "0.6500" and
			// then "6500".
			registro += FormatarDecimal(PIS_COFINS_Entradas_Valor_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Entradas_Valor_COFINS, 4) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Credito_Aliquota_Diferenciada) + "|";
			registro += FormatarDecimal(PIS_COFINS_Entradas_Aliquota_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Entradas_Aliquota_COFINS, 4) + "|";
			registro += (PIS_COFINS_Saidas_CST?.ToString() ?? "") + "|";
			registro += (PIS_COFINS_Saidas_Natureza_Receita?.ToString() ?? "") + "|";
			// These collection codes are strings, so they are written unchanged and padding or
			// leading zeros are kept as given.
			registro += (PIS_COFINS_Saidas_Codigo_Recolhimento_PIS + "|");
			registro += (PIS_COFINS_Saidas_Codigo_Recolhimento_COFINS + "|");
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Produto_Reducao_Base_Calculo) + "|";
			// Percentages use 2 implied decimals: 12.5 becomes "12.50" and then "1250".
			registro += FormatarDecimal(PIS_COFINS_Saidas_Percentual, 2) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Calcular_Bebidas_Frias) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Debito_Aliquota_Diferenciada) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Aliquota_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Aliquota_COFINS, 4) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_Varejista) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Bebidas_Frias_Aliquota_COFINS, 4) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Debito_Unidade_Medida) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Saidas_Unidade_Tributada_Diferente) + "|";
			registro += PIS_COFINS_Saidas_Unidade_Tributavel + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Fator_Conversao, 6) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Valor_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Saidas_Valor_COFINS, 4) + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_EFD_Produto_Marca_Comercial_REFRI) + "|";
			registro += (PIS_COFINS_EFD_Tabela?.ToString() ?? "") + "|";
			registro += (PIS_COFINS_EFD_Marca_Grupo?.ToString() ?? "") + "|";
			registro += (ICMS_CST_CSOSN_Entradas?.ToString() ?? "") + "|";
			registro += (ICMS_CST_CSOSN_Saidas?.ToString() ?? "") + "|";
			registro += (ICMS_Aliquota_Tabela?.ToString() ?? "") + "|";
			// The internal ICMS rate also uses 2 implied decimals: 18 becomes "18.00" and then
			// "1800".
			registro += FormatarDecimal(ICMS_Aliquota_Interna, 2) + "|";
			registro += ConverterBooleanParaString(ICMS_Produto_Cadastrado_Genero_Centralizado) + "|";
			registro += (IPI_CST_Entradas?.ToString() ?? "") + "|";
			registro += (IPI_CST_Saidas?.ToString() ?? "") + "|";
			registro += IPI_Codigo_Recolhimento + "|";
			// Periodicity is written as a letter, while the CST fields above it are written as
			// numbers.
			registro += ConverterPeriodicidadeIPIParaString(IPI_Periodicidade) + "|";
			registro += FormatarDecimal(IPI_Aliquota, 2) + "|";
			registro += ConverterBooleanParaString(IPI_Calculo_Unidade_Medida) + "|";
			registro += ConverterBooleanParaString(IPI_Unidade_Tributada_Diferente) + "|";
			registro += IPI_Unidade_Tributavel + "|";
			registro += FormatarDecimal(IPI_Fator_Conversao, 6) + "|";
			registro += IPI_Classe_Enquadramento + "|";
			registro += FormatarDecimal(IPI_Valor, 4) + "|";
			registro += ConverterBooleanParaString(Simples_Nacional_Produto_Sujeito_Tributacao) + "|";
			// The Simples Nacional type is written as its explicit enum value, 1 or 2.
			registro += (((int?)Simples_Nacional_Tipo_Tributacao)?.ToString() ?? "") + "|";
			registro += ConverterBooleanParaString(Situacoes_Tributarias_ECF_Informar) + "|";
			// The ECF situation is written as its explicit number, gaps included, so IsentoISSQN
			// becomes "9".
			registro += (((int?)Situacoes_Tributarias_ECF_Situacao)?.ToString() ?? "") + "|";
			registro += FormatarDecimal(Situacoes_Tributarias_ECF_Aliquota, 2) + "|";
			// The substitution base is written as a letter from ConverterBaseCalculoSTParaString,
			// not as its enum number.
			registro += ConverterBaseCalculoSTParaString(Substituicao_Tributaria_Base_Calculo) + "|";
			registro += FormatarDecimal(Substituicao_Tributaria_Percentual_Margem, 2) + "|";
			registro += FormatarDecimal(Substituicao_Tributaria_Valor_Unitario, 2) + "|";
			registro += (Substituicao_Tributaria_Codigo_Recolhimento?.ToString() ?? "") + "|";
			registro += Substituicao_Tributaria_Produto_Incluido + "|";
			// Same date handling as Vigencia: dd/MM/yyyy under the invariant culture, or an empty
			// field when null.
			registro += Substituicao_Tributaria_Data_Inicio?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
			// Here the nullable integer is concatenated directly. String concatenation turns a
			// null into an empty field, which is the same result as ?? "" elsewhere. A set group
			// writes its implicit position, for example Racoes as "2".
			registro += (int?)Substituicao_Tributaria_Grupo + "|";
			registro += Substituicao_Tributaria_Codigo_Tipo_Mercadoria + "|";
			registro += ConverterBooleanParaString(RS_Detalhamento_Anexo_VA_VB) + "|";
			registro += (RS_Codigo_Detalhamento_Anexo_VA?.ToString() ?? "") + "|";
			registro += (RS_Codigo_Detalhamento_Anexo_VB?.ToString() ?? "") + "|";
			registro += ConverterBooleanParaString(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_Simples) + "|";
			registro += FormatarDecimal(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_PIS, 4) + "|";
			registro += FormatarDecimal(PIS_COFINS_Entradas_Bebidas_Frias_Aliquota_COFINS, 4) + "|";
			registro += ConverterBooleanParaString(RS_Produto_Incluido_Ressarcimento_ICMS_ST) + "|";
			registro += FormatarDecimal(RS_Percentual_Base_Calculo, 2) + "|";
			registro += ConverterBooleanParaString(RS_Calcular_Imposto_Presumido_PMPF) + "|";
			registro += ConverterBooleanParaString(ES_Produto_Fora_Beneficio_Fiscal_Interestaduais) + "|";
			registro += ConverterBooleanParaString(ES_Produto_Fora_Beneficio_Fiscal_Internas) + "|";
			// The returned line has no line terminator; joining several records is left to the
			// caller.
			return registro;
		}
	}
}
