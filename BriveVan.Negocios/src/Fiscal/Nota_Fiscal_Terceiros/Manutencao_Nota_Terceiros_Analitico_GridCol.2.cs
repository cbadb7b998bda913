/*
 * Holds a set of values as a plain mutable object with no behaviour: every getter and setter only
 * reads or writes storage, with no validation, rounding or links between members. Strings start
 * empty, dates at DateTime.MinValue, the ID at int.MinValue and numbers at zero, so a new instance
 * has no null strings. The decimal members use explicit private fields hidden from the debugger
 * but otherwise behave exactly like the auto-properties around them. Callers fill and read the
 * members in any order, since no member depends on another.
 */
using System;
using System.Diagnostics;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Manutencao_Nota_Terceiros_Analitico_GridCol
    {
		/// <summary>
		/// Starts at int.MinValue rather than 0, so an unassigned instance is detected by comparing
		/// with int.MinValue; a test for 0 will not catch it.
		/// </summary>
		public int GridCol_ID { get; set; }= int.MinValue;
		public string GridCol_Fiin_Pkey { get; set; } = string.Empty;
		public string GridCol_Fiit_Pkey { get; set; } = string.Empty;
		public string GridCol_Dist_Fkey { get; set; } = string.Empty;
		public string GridCol_Prod_Fkey { get; set; } = string.Empty;
		public string GridCol_Numero { get; set; } = string.Empty;
		/// <summary>
		/// Both dates start at DateTime.MinValue and are not compared, so an entry date earlier
		/// than the emission date is kept as given.
		/// </summary>
		public DateTime GridCol_Emissao {get; set; } = DateTime.MinValue;
		public DateTime GridCol_Entrada {get; set; } = DateTime.MinValue;
		public string GridCol_Movimento { get; set; } = string.Empty;
		public string GridCol_Emitente { get; set; } = string.Empty;
		public string GridCol_Emitente_Codigo { get; set; } = string.Empty;
		public string GridCol_Emitente_CPF_CNPJ { get; set; } = string.Empty;
		public string GridCol_Especie_Emitente { get; set; } = string.Empty;
		public string GridCol_Codigo { get; set; } = string.Empty;
		public string GridCol_Descricao { get; set; } = string.Empty;
		public string GridCol_Fantasia { get; set; } = string.Empty;
		public string GridCol_Fabricante { get; set; } = string.Empty;
		public string GridCol_CFOP { get; set; } = string.Empty;
		public string GridCol_UN { get; set; } = string.Empty;

	/// <summary>
	/// Hiding the field keeps debugger windows from listing each quantity twice; the attribute has
	/// no effect at runtime, and the same holds for every hidden field below.
	/// </summary>
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myQuantidade = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myPreco_Unitario = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myTotal = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myPerc_ICMS = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myPerc_Base_ICMS = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myPerc_IPI = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myPendente_Recebimento = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myRecebido = default(decimal);
		public string GridCol_Familia_N1 { get; set; } = string.Empty;
		public string GridCol_Familia_N2 { get; set; } = string.Empty;
		public string GridCol_Familia_N3 { get; set; } = string.Empty;

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myValor_ICMS_ST = default(decimal);
		public string GridCol_Localizacao { get; set; } = string.Empty;

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myValor_IPI = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myCusto_Unitario = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myCusto_Reposicao_Atual = default(decimal);
		public string GridCol_Serie { get; set; } = string.Empty;
		public string GridCol_Arquivo { get; set; } = string.Empty;

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myQtde_Ref = default(decimal);

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private decimal myQtde_Ref_Pendente = default(decimal);

		/// <summary>
		/// Stores any value as given, including zero and negatives.
		/// </summary>
		public decimal GridCol_Quantidade
		{
			get
			{
				return myQuantidade;
			}
			set
			{
				myQuantidade = value;
			}
		}

		public decimal GridCol_Preco_Unitario
		{
			get
			{
				return myPreco_Unitario;
			}
			set
			{
				myPreco_Unitario = value;
			}
		}

		/// <summary>
		/// Total is stored on its own and never derived from quantity and unit price; quantity 2
		/// and unit price 10 leave Total at 0 until a caller sets it.
		/// </summary>
		public decimal GridCol_Total
		{
			get
			{
				return myTotal;
			}
			set
			{
				myTotal = value;
			}
		}

		/// <summary>
		/// Percentages are kept as raw decimals, and nothing here fixes whether 18 or 0.18 means
		/// eighteen percent or limits them to a range.
		/// </summary>
		public decimal GridCol_Perc_ICMS
		{
			get
			{
				return myPerc_ICMS;
			}
			set
			{
				myPerc_ICMS = value;
			}
		}

		public decimal GridCol_Perc_Base_ICMS
		{
			get
			{
				return myPerc_Base_ICMS;
			}
			set
			{
				myPerc_Base_ICMS = value;
			}
		}

		public decimal GridCol_Perc_IPI
		{
			get
			{
				return myPerc_IPI;
			}
			set
			{
				myPerc_IPI = value;
			}
		}

		/// <summary>
		/// Pending and received amounts are independent, so setting one does not adjust the other;
		/// callers must keep them consistent.
		/// </summary>
		public decimal GridCol_Pendente_Recebimento
		{
			get
			{
				return myPendente_Recebimento;
			}
			set
			{
				myPendente_Recebimento = value;
			}
		}

		public decimal GridCol_Recebido
		{
			get
			{
				return myRecebido;
			}
			set
			{
				myRecebido = value;
			}
		}

		/// <summary>
		/// Tax amounts are stored as supplied, not worked out from the percentages and totals
		/// above.
		/// </summary>
		public decimal GridCol_Valor_ICMS_ST
		{
			get
			{
				return myValor_ICMS_ST;
			}
			set
			{
				myValor_ICMS_ST = value;
			}
		}

		public decimal GridCol_Valor_IPI
		{
			get
			{
				return myValor_IPI;
			}
			set
			{
				myValor_IPI = value;
			}
		}

		public decimal GridCol_Custo_Unitario
		{
			get
			{
				return myCusto_Unitario;
			}
			set
			{
				myCusto_Unitario = value;
			}
		}

		public decimal GridCol_Custo_Reposicao_Atual
		{
			get
			{
				return myCusto_Reposicao_Atual;
			}
			set
			{
				myCusto_Reposicao_Atual = value;
			}
		}

		/// <summary>
		/// Like the pending and received pair, the reference quantity and its pending part are not
		/// checked against each other, so the pending value may exceed the total.
		/// </summary>
		public decimal GridCol_Qtde_Ref
		{
			get
			{
				return myQtde_Ref;
			}
			set
			{
				myQtde_Ref = value;
			}
		}

		public decimal GridCol_Qtde_Ref_Pendente
		{
			get
			{
				return myQtde_Ref_Pendente;
			}
			set
			{
				myQtde_Ref_Pendente = value;
			}
		}
		public string GridCol_RQD { get; set; } = string.Empty;
		public string GridCol_Tipo_Fornecedor { get; set; } = string.Empty;
		public string GridCol_NCM { get; set; } = string.Empty;
		public string GridCol_SPED_Tipo { get; set; } = string.Empty;
		public string GridCol_Codigo_Fornecedor { get; set; } = string.Empty;
		public string GridCol_Descricao_Fornecedor { get; set; } = string.Empty;
		public string GridCol_Observacao_Nota { get; set; } = string.Empty;
		public string GridCol_Pedido_Compra { get; set; } = string.Empty;
		/// <summary>
		/// Starts at 0, unlike GridCol_ID, so an unset value cannot be told apart from a real zero.
		/// </summary>
		public int GridCol_Entrega_Dias { get; set; } = 0;
	}
}
