/*
 * Holds the values of one incoming-invoice product line and turns them into text only when
 * ToString runs, so the properties can be set in any order and any number of times. ToString
 * routes each decimal through FormatarDecimal with a fixed number of places chosen per field, and
 * each bool? through ConverterBooleanParaString. Dates are written with a fixed pattern under the
 * invariant culture, enums as their numbers, and the remaining ints and strings through plain
 * interpolation. The only check on input is the 60-character cut on Identificador, applied at the
 * moment it is assigned.
 */
using System;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
	/// <summary>
	/// One product line of the incoming-invoice layout. ToString writes it as a single line that
	/// starts and ends with "|". A null property leaves an empty field, so the number of columns
	/// never changes.
	/// </summary>
	public class Registro_1030
	{
		/// <summary>
		/// Holds Identificador already cut to at most 60 characters.
		/// </summary>
		private string _identificador;
		/// <summary>
		/// Record type code, written as the first field. The private setter keeps every instance
		/// tagged "1030".
		/// </summary>
		public string Identificacao_Registro { get; private set; } = "1030";
		/// <summary>
		/// Written exactly as set, with no length cap, unlike Identificador.
		/// </summary>
		public string Codigo_Produto { get; set; }
		/// <summary>
		/// Two places, rounded by the "F" format, e.g. 1.234 gives "1,23" and 3 gives "3,00".
		/// </summary>
		public decimal? Quantidade { get; set; }
		public decimal? Valor_Total { get; set; }
		public decimal? Valor_IPI { get; set; }
		public decimal? Base_Calculo { get; set; }
		/// <summary>
		/// Written as 1 or 2 through the int? cast in ToString.
		/// </summary>
		public TipoLancamento? Tipo_Lancamento { get; set; }
		/// <summary>
		/// Only day, month and year reach the output, each part zero-padded, so any time of day is
		/// dropped.
		/// </summary>
		public DateTime? Data { get; set; }
		public string Numero_DI { get; set; }
		/// <summary>
		/// Interpolated without a format, so no zero-padding is added: 0 writes "0".
		/// </summary>
		public int? Codigo_Situacao_Tributaria { get; set; }
		public decimal? Valor_Bruto_Produto { get; set; }
		public decimal? Valor_Desconto { get; set; }
		public decimal? Base_Calculo_ICMS { get; set; }
		public decimal? Base_Calculo_ICMS_ST { get; set; }
		public decimal? Aliquota_ICMS { get; set; }
		/// <summary>
		/// Written as "S", "N" or an empty field by ConverterBooleanParaString.
		/// </summary>
		public bool? Produto_Incentivado { get; set; }
		public Int32? Codigo_Apuracao { get; set; }
		public decimal? Valor_Frete { get; set; }
		public decimal? Valor_Seguro { get; set; }
		public decimal? Valor_Despesas_Acessorias { get; set; }
		/// <summary>
		/// Three places rather than two, e.g. 12.5 gives "12,500".
		/// </summary>
		public decimal? Quantidade_Gasolina { get; set; }
		public decimal? Valor_ICMS { get; set; }
		public decimal? Valor_SUBTRI { get; set; }
		public decimal? Valor_Isentas_IPI { get; set; }
		public decimal? Valor_Outras_IPI { get; set; }
		public decimal? ICMS_NFP { get; set; }
		/// <summary>
		/// Six places, the most of any field, e.g. 2.5 gives "2,500000".
		/// </summary>
		public decimal? Valor_Unitario { get; set; }
		public decimal? Aliquota_Substituicao_Tributaria { get; set; }
		public int? Codigo_Tributacao_IPI { get; set; }
		public decimal? Aliquota_IPI { get; set; }
		public decimal? Base_Calculo_ISSQN { get; set; }
		public decimal? Aliquota_ISSQN { get; set; }
		public decimal? Valor_ISSQN { get; set; }
		public string CFOP { get; set; }
		public string Serie_Fabricacao_ECF { get; set; }
		/// <summary>
		/// Four places, as for Aliquota_COFINS, e.g. 1.65 gives "1,6500", while the matching value
		/// fields use two.
		/// </summary>
		public decimal? Aliquota_PIS { get; set; }
		public decimal? Valor_PIS { get; set; }
		public decimal? Aliquota_COFINS { get; set; }
		public decimal? Valor_COFINS { get; set; }
		public decimal? Custo_Total_Produto { get; set; }
		public int? CST_PIS { get; set; }
		public decimal? Base_Calculo_PIS { get; set; }
		public int? CST_COFINS { get; set; }
		public decimal? Base_Calculo_COFINS { get; set; }
		public string Chassi_Veiculo { get; set; }
		/// <summary>
		/// Written by number, so Outras writes "99".
		/// </summary>
		public TipoOperacaoVeiculo? Tipo_Operacao_Veiculo { get; set; }
		public string Lote_Medicamento { get; set; }
		public int? Quantidade_Item_Lote_Medicamento { get; set; }
		/// <summary>
		/// Uses the same day/month/year pattern as Data.
		/// </summary>
		public DateTime? Data_Validade { get; set; }
		public DateTime? Data_Fabricacao_Medicamento { get; set; }
		public ReferenciaBaseCalculo? Referencia_Base_Calculo { get; set; }
		public decimal? Valor_Tabelado_Maximo { get; set; }
		public string Numero_Serie_Arma { get; set; }
		public string Numero_Serie_Cano { get; set; }
		public string Enquadramento_IPI { get; set; }
		public bool? Movimentacao_Fisica_Produto { get; set; }
		public string Unidade_Comercializada { get; set; }
		public int? Complemento_CFOP_CAT_17_99 { get; set; }
		public int? Tanque_Combustivel { get; set; }
		public decimal? Valor_Contabil_Produto { get; set; }
		/// <summary>
		/// Quantities here use three places and the per-unit amounts below use four, e.g. a unit
		/// amount of 0.5 gives "0,5000".
		/// </summary>
		public decimal? Quantidade_Tributada_PIS_Unidade { get; set; }
		public decimal? Valor_Unidade_PIS_Unidade { get; set; }
		public decimal? Valor_PIS_Unidade { get; set; }
		public decimal? Quantidade_Tributada_COFINS_Unidade { get; set; }
		public decimal? Valor_Unidade_COFINS_Unidade { get; set; }
		public decimal? Valor_COFINS_Unidade { get; set; }
		/// <summary>
		/// Written as its number, from 1 to 18.
		/// </summary>
		public BaseCredito? Base_Credito { get; set; }
		public int? Numero_Nota_Reducao_Z_Cupom_Devolvido { get; set; }
		public string Descricao_Complementar { get; set; }
		public int? Nota_Devolvida_CST_PIS { get; set; }
		public int? Nota_Devolvida_CST_COFINS { get; set; }
		public int? Vinculo_Credito_PIS { get; set; }
		public int? Vinculo_Credito_COFINS { get; set; }
		public decimal? Exclusao_PIS { get; set; }
		public decimal? Exclusao_COFINS { get; set; }
		public decimal? Base_Calculo_ICMS_Carga_Media { get; set; }
		public decimal? Aliquota_ICMS_Carga_Media { get; set; }
		public decimal? Valor_ICMS_Carga_Media { get; set; }
		public int? Numero_Serie_Maquina_ECF_Devolvido { get; set; }
		public decimal? PIS_COFINS_Percentual_Reducao_Base_Calculo { get; set; }
		public int? Codigo_Recolhimento_PIS_Nota_Devolvida { get; set; }
		public int? Codigo_Recolhimento_COFINS_Nota_Devolvida { get; set; }
		public int? Codigo_Recolhimento_PIS { get; set; }
		public int? Codigo_Recolhimento_COFINS { get; set; }
		public decimal? Credito_Presumido_PIS { get; set; }
		public decimal? Credito_Presumido_COFINS { get; set; }
		public decimal? ICMS_ST_Antecipacao_Total_Base_Calculo { get; set; }
		public decimal? ICMS_ST_Antecipacao_Total_Aliquota { get; set; }
		public decimal? ICMS_ST_Antecipacao_Total_Valor { get; set; }
		/// <summary>
		/// Being a string, this code keeps any leading zeros it was given, while the int?
		/// collection codes above cannot carry them.
		/// </summary>
		public string Codigo_Recolhimento_IPI { get; set; }
		/// <summary>
		/// As an int?, a code entered with leading zeros is written without them.
		/// </summary>
		public int? Codigo_CEST { get; set; }
		public decimal? ICMS_ST_Retido_Base_Calculo { get; set; }
		public decimal? ICMS_ST_Retido_Valor { get; set; }
		public bool? ICMS_ST_Retido_Possui_Tag_XML { get; set; }
		/// <summary>
		/// Reading returns the stored value after the cut, which can differ from what was assigned.
		/// </summary>
		public string Identificador
		{
			get => _identificador;
			// A longer value is cut to its first 60 UTF-16 characters rather than rejected. Null
			// is kept and written as an empty field.
			set => _identificador = value?.Length > 60 ? value.Substring(0, 60) : value;
		}

		public decimal? ICMS_Proprio_Substituto_Valor { get; set; }
		public decimal? Valor_Desonerado { get; set; }
		/// <summary>
		/// Written by number, so SolicitadoFisco writes "90".
		/// </summary>
		public CodigoTipo? Codigo { get; set; }
		/// <summary>
		/// Despite the name it is a decimal written with two places, separate from the Codigo enum
		/// column before it.
		/// </summary>
		public decimal? Codigo_Decimal { get; set; }
		/// <summary>
		/// The monophasic quantity, fixed rate and FCV columns use four places and the value column
		/// two.
		/// </summary>
		public decimal? ICMS_Monofasico_Quantidade_Tributada { get; set; }
		public decimal? ICMS_Monofasico_Aliquota_Fixa { get; set; }
		public decimal? ICMS_Monofasico_Valor { get; set; }
		public decimal? ICMS_Monofasico_FCV { get; set; }

		/// <summary>
		/// Shared by the three bool? fields so that each writes the same "S"/"N"/empty form.
		/// </summary>
		private string ConverterBooleanParaString(bool? valor)
		{
			if (valor == null)
				return "";
			// Flags are written as "S" or "N". Null gives an empty field, not "N".
			return valor.Value ? "S" : "N";
		}

		/// <summary>
		/// ToString calls this with 2, 3, 4 or 6 places depending on the field, and a new pt-BR
		/// culture object is created on each call. A negative value keeps its minus sign, e.g. -7.5
		/// with 2 places gives "-7,50".
		/// </summary>
		private string FormatarDecimal(decimal? valor, int casasDecimais)
		{
			// Null and zero stay distinct: null gives an empty field, while 0 with 2 places gives
			// "0,00".
			if (valor == null) return "";
			// Fixed to pt-BR so the output does not follow the machine's culture. "F" gives a
			// comma decimal separator, no thousands grouping and exactly casasDecimais digits,
			// e.g. 1234.5 with 2 places gives "1234,50".
			return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
		}

		/// <summary>
		/// Every term ends with "|", so the line closes with a pipe after the last field, and
		/// fields left null at the end still leave their pipes.
		/// </summary>
		public override string ToString()
		{
			// The order of the terms is the column order. Adding, removing or moving one shifts
			// every later column. Text fields are written as they are, so a "|" inside one adds a
			// column. Enums are cast to int?, so their numbers are written, not their names.
			return $"|{Identificacao_Registro}|" +
				$"{Codigo_Produto}|" +
				$"{FormatarDecimal(Quantidade, 2)}|" +
				$"{FormatarDecimal(Valor_Total, 2)}|" +
				$"{FormatarDecimal(Valor_IPI, 2)}|" +
				$"{FormatarDecimal(Base_Calculo, 2)}|" +
				$"{(int?)Tipo_Lancamento}|" +
				$"{Data?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}|" +
				$"{Numero_DI}|" +
				$"{Codigo_Situacao_Tributaria}|" +
				$"{FormatarDecimal(Valor_Bruto_Produto, 2)}|" +
				$"{FormatarDecimal(Valor_Desconto, 2)}|" +
				$"{FormatarDecimal(Base_Calculo_ICMS, 2)}|" +
				$"{FormatarDecimal(Base_Calculo_ICMS_ST, 2)}|" +
				$"{FormatarDecimal(Aliquota_ICMS, 2)}|" +
				$"{ConverterBooleanParaString(Produto_Incentivado)}|" +
				$"{Codigo_Apuracao}|" +
				$"{FormatarDecimal(Valor_Frete, 2)}|" +
				$"{FormatarDecimal(Valor_Seguro, 2)}|" +
				$"{FormatarDecimal(Valor_Despesas_Acessorias, 2)}|" +
				$"{FormatarDecimal(Quantidade_Gasolina, 3)}|" +
				$"{FormatarDecimal(Valor_ICMS, 2)}|" +
				$"{FormatarDecimal(Valor_SUBTRI, 2)}|" +
				$"{FormatarDecimal(Valor_Isentas_IPI, 2)}|" +
				$"{FormatarDecimal(Valor_Outras_IPI, 2)}|" +
				$"{FormatarDecimal(ICMS_NFP, 2)}|" +
				$"{FormatarDecimal(Valor_Unitario, 6)}|" +
				$"{FormatarDecimal(Aliquota_Substituicao_Tributaria, 2)}|" +
				$"{Codigo_Tributacao_IPI}|" +
				$"{FormatarDecimal(Aliquota_IPI, 2)}|" +
				$"{FormatarDecimal(Base_Calculo_ISSQN, 2)}|" +
				$"{FormatarDecimal(Aliquota_ISSQN, 2)}|" +
				$"{FormatarDecimal(Valor_ISSQN, 2)}|" +
				$"{CFOP}|" +
				$"{Serie_Fabricacao_ECF}|" +
				$"{FormatarDecimal(Aliquota_PIS, 4)}|" +
				$"{FormatarDecimal(Valor_PIS, 2)}|" +
				$"{FormatarDecimal(Aliquota_COFINS, 4)}|" +
				$"{FormatarDecimal(Valor_COFINS, 2)}|" +
				$"{FormatarDecimal(Custo_Total_Produto, 2)}|" +
				$"{CST_PIS}|" +
				$"{FormatarDecimal(Base_Calculo_PIS, 2)}|" +
				$"{CST_COFINS}|" +
				$"{FormatarDecimal(Base_Calculo_COFINS, 2)}|" +
				$"{Chassi_Veiculo}|" +
				$"{(int?)Tipo_Operacao_Veiculo}|" +
				$"{Lote_Medicamento}|" +
				$"{Quantidade_Item_Lote_Medicamento}|" +
				$"{Data_Validade?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}|" +
				$"{Data_Fabricacao_Medicamento?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}|" +
				$"{(int?)Referencia_Base_Calculo}|" +
				$"{FormatarDecimal(Valor_Tabelado_Maximo, 2)}|" +
				$"{Numero_Serie_Arma}|" +
				$"{Numero_Serie_Cano}|" +
				$"{Enquadramento_IPI}|" +
				$"{ConverterBooleanParaString(Movimentacao_Fisica_Produto)}|" +
				$"{Unidade_Comercializada}|" +
				$"{Complemento_CFOP_CAT_17_99}|" +
				$"{Tanque_Combustivel}|" +
				$"{FormatarDecimal(Valor_Contabil_Produto, 2)}|" +
				$"{FormatarDecimal(Quantidade_Tributada_PIS_Unidade, 3)}|" +
				$"{FormatarDecimal(Valor_Unidade_PIS_Unidade, 4)}|" +
				$"{FormatarDecimal(Valor_PIS_Unidade, 2)}|" +
				$"{FormatarDecimal(Quantidade_Tributada_COFINS_Unidade, 3)}|" +
				$"{FormatarDecimal(Valor_Unidade_COFINS_Unidade, 4)}|" +
				$"{FormatarDecimal(Valor_COFINS_Unidade, 2)}|" +
				$"{(int?)Base_Credito}|" +
				$"{Numero_Nota_Reducao_Z_Cupom_Devolvido}|" +
				$"{Descricao_Complementar}|" +
				$"{Nota_Devolvida_CST_PIS}|" +
				$"{Nota_Devolvida_CST_COFINS}|" +
				$"{Vinculo_Credito_PIS}|" +
				$"{Vinculo_Credito_COFINS}|" +
				$"{FormatarDecimal(Exclusao_PIS, 2)}|" +
				$"{FormatarDecimal(Exclusao_COFINS, 2)}|" +
				$"{FormatarDecimal(Base_Calculo_ICMS_Carga_Media, 2)}|" +
				$"{FormatarDecimal(Aliquota_ICMS_Carga_Media, 2)}|" +
				$"{FormatarDecimal(Valor_ICMS_Carga_Media, 2)}|" +
				$"{Numero_Serie_Maquina_ECF_Devolvido}|" +
				$"{FormatarDecimal(PIS_COFINS_Percentual_Reducao_Base_Calculo, 2)}|" +
				$"{Codigo_Recolhimento_PIS_Nota_Devolvida}|" +
				$"{Codigo_Recolhimento_COFINS_Nota_Devolvida}|" +
				$"{Codigo_Recolhimento_PIS}|" +
				$"{Codigo_Recolhimento_COFINS}|" +
				$"{FormatarDecimal(Credito_Presumido_PIS, 2)}|" +
				$"{FormatarDecimal(Credito_Presumido_COFINS, 2)}|" +
				$"{FormatarDecimal(ICMS_ST_Antecipacao_Total_Base_Calculo, 2)}|" +
				$"{FormatarDecimal(ICMS_ST_Antecipacao_Total_Aliquota, 4)}|" +
				$"{FormatarDecimal(ICMS_ST_Antecipacao_Total_Valor, 2)}|" +
				$"{Codigo_Recolhimento_IPI}|" +
				$"{Codigo_CEST}|" +
				$"{FormatarDecimal(ICMS_ST_Retido_Base_Calculo, 2)}|" +
				$"{FormatarDecimal(ICMS_ST_Retido_Valor, 2)}|" +
				$"{ConverterBooleanParaString(ICMS_ST_Retido_Possui_Tag_XML)}|" +
				$"{Identificador}|" +
				$"{FormatarDecimal(ICMS_Proprio_Substituto_Valor, 2)}|" +
				$"{FormatarDecimal(Valor_Desonerado, 2)}|" +
				$"{(int?)Codigo}|" +
				$"{FormatarDecimal(Codigo_Decimal, 2)}|" +
				$"{FormatarDecimal(ICMS_Monofasico_Quantidade_Tributada, 4)}|" +
				$"{FormatarDecimal(ICMS_Monofasico_Aliquota_Fixa, 4)}|" +
				$"{FormatarDecimal(ICMS_Monofasico_Valor, 2)}|" +
				$"{FormatarDecimal(ICMS_Monofasico_FCV, 4)}|";
		}

		/// <summary>
		/// Written by numeric value, so renumbering a member changes the output.
		/// </summary>
		public enum TipoLancamento
		{
			/// <summary>
			/// The first value is 1, which is what a set ProdutoVinculadoNota writes.
			/// </summary>
			ProdutoVinculadoNota = 1,
			LancamentoExtra = 2,
		}

		/// <summary>
		/// Written by number. The jump to 99 is part of the value set, so the members cannot be
		/// renumbered in sequence.
		/// </summary>
		public enum TipoOperacaoVeiculo
		{
			/// <summary>
			/// Being 0, a set Concessionaria writes "0", while null writes an empty field.
			/// </summary>
			Concessionaria = 0,
			Faturamento = 1,
			Venda = 2,
			/// <summary>
			/// Written as "99", not as 3.
			/// </summary>
			Outras = 99,
		}

		/// <summary>
		/// Values run from 1 to 18 without gaps, and each is assigned explicitly, so reordering the
		/// lines leaves every written number unchanged.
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
			/// <summary>
			/// The highest value, written as "18".
			/// </summary>
			EstoqueAberturaBens = 18,
		}

		/// <summary>
		/// Tabelado is 0, so a set Tabelado writes "0", while null writes an empty field.
		/// </summary>
		public enum ReferenciaBaseCalculo
		{
			/// <summary>
			/// The zero member, so it writes "0" and can be told apart from null only by the field
			/// being non-empty.
			/// </summary>
			Tabelado = 0,
			Negativa = 1,
			Positiva = 2,
			Neutra = 3,
			MargemValorAgregado = 4,
			/// <summary>
			/// Written as "5".
			/// </summary>
			Pauta = 5,
		}

		/// <summary>
		/// Written by number, and the values are not contiguous (no 2, and a jump to 90). Keep the
		/// explicit assignments.
		/// </summary>
		public enum CodigoTipo
		{
			/// <summary>
			/// Starts at 1, and there is no member for 2.
			/// </summary>
			Taxi = 1,
			ProdutorAgropecuario = 3,
			FrotistaLocadora = 4,
			DiplomaticoConsular = 5,
			UtilitariosAmazoniaOcidental = 6,
			SUFRAMA = 7,
			VendaOrgaoPublico = 8,
			Outros = 9,
			/// <summary>
			/// Values from 10 upward write two digits, e.g. DeficienteNaoCondutor writes "11".
			/// </summary>
			DeficienteCondutos = 10,
			DeficienteNaoCondutor = 11,
			OrgaoFomentoAgropecuario = 12,
			/// <summary>
			/// Written as "90", well apart from the 1 to 12 range above.
			/// </summary>
			SolicitadoFisco = 90,
		}
	}
}
