/*
 * Holds one row of the receivables grid, with one property per column that Atualizar_Grid reads
 * from the stored procedure result. Defaults act as markers for unfilled values: int.MinValue for
 * the ID and colour, -1 for amounts other than the credit balance, DateTime.MinValue for required
 * dates, empty strings for text and null for optional dates. The mapping loop overwrites every
 * property except GridCol_acpo_color when its column is NULL.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
	public class Manutencao_Titulo_Receber_Sintetico_GridCol
	{
		// uso interno
		public int GridCol_ID { get; set; } = int.MinValue;
		public string GridCol_Pkey { get; set; } = string.Empty;		

		/// <summary>
		/// Kept as the integers the query returns; unlike Cheque_A_Depositar they are not reduced
		/// to a bool during mapping.
		/// </summary>
		public int GridCol_Auditado { get; set; } = 0;
		public int GridCol_Eventos { get; set; } = 0;
		
		// campos DATETIME seguidos por NULLABLE
		public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Plain wrapper over a private nullable field; null means the query returned NULL for this
		/// date, and GridCol_Data_Pagto and GridCol_Data_CNAB work the same way.
		/// </summary>
		public DateTime? GridCol_Data_Carteira
		{
			get
			{
				return myData_Carteira;
			}
			set
			{
				myData_Carteira = value;
			}
		}
		/// <summary>
		/// Hides the backing field in the debugger so only the property appears when a row is
		/// inspected; the same attribute is used on the other backing fields below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? myData_Carteira = null;

		public DateTime? GridCol_Data_Pagto
		{
			get
			{
				return myData_Pagto;
			}
			set
			{
				myData_Pagto = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? myData_Pagto = null;

		// campos de texto
		public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
		public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
		public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
		public string GridCol_Documento { get; set; } = string.Empty;
		public string GridCol_Descricao { get; set; } = string.Empty;
		/// <summary>
		/// -1 marks an amount not yet filled; mapping replaces it with the column value, and a NULL
		/// column throws instead of leaving -1 in place.
		/// </summary>
		public decimal GridCol_Valor_Emissao { get; set; } = Decimal.MinusOne;
		public decimal GridCol_Valor_Liquido { get; set; } = Decimal.MinusOne;
		public decimal GridCol_Valor_Quitado { get; set; } = Decimal.MinusOne;

		/// <summary>
		/// Unlike the other amounts its default is 0, not -1, so an unfilled row cannot be told
		/// apart from a zero balance.
		/// </summary>
		public decimal GridCol_Saldo_Credito
		{
			get
			{
				return mySaldo_Credito;
			}
			set
			{
				mySaldo_Credito = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal mySaldo_Credito = 0;

		public string GridCol_Cheque { get; set; } = string.Empty;
		/// <summary>
		/// Already reduced to a bool during mapping: true only when the source column equals
		/// exactly 1.
		/// </summary>
		public bool GridCol_Cheque_A_Depositar { get; set; } = false;
		public DateTime GridCol_Vencto_Original { get; set; } = DateTime.MinValue;
		public string GridCol_Banco_Portador { get; set; } = string.Empty;
		public string GridCol_Plano_Conta { get; set; } = string.Empty;
		public string GridCol_Grupo_Plano_Conta { get; set; } = string.Empty;
		public string GridCol_Carteira { get; set; } = string.Empty;
		public string GridCol_Tipo_Pagamento { get; set; } = string.Empty;
		public decimal GridCol_Acrescimos { get; set; } = Decimal.MinusOne;
		public decimal GridCol_Descontos { get; set; } = Decimal.MinusOne;
		public string GridCol_Observacoes { get; set; } = string.Empty;
		public string GridCol_Filial { get; set; } = string.Empty;
		public string GridCol_Cartao_Admin { get; set; } = string.Empty;
		public string GridCol_Cartao_Bandeira { get; set; } = string.Empty;
		/// <summary>
		/// Stays int.MinValue when the colour column is NULL, so that value marks a missing colour
		/// rather than a real one.
		/// </summary>
		public int GridCol_acpo_color { get; set; } = int.MinValue;
		public DateTime? GridCol_Data_CNAB
		{
			get
			{
				return myData_CNAB;
			}
			set
			{
				myData_CNAB = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? myData_CNAB = null;
		public string GridCol_Conta_Pagto { get; set; } = string.Empty;
		public string GridCol_Banco_Pagto { get; set; } = string.Empty;
		public string GridCol_Obs_Quitacao { get; set; } = string.Empty;
		public string GridCol_Pedido_Venda { get; set; } = string.Empty;
		public string GridCol_PV_Ref_Cliente { get; set; } = string.Empty;
		public string GridCol_Vendedor { get; set; } = string.Empty;
		public string GridCol_Cliente_Codigo { get; set; } = string.Empty;
		public string GridCol_Cliente_Telefone { get; set; } = string.Empty;
		/// <summary>
		/// Holds the text returned by the formatting extension during mapping, not the raw value
		/// from the query.
		/// </summary>
		public string GridCol_Cliente_CNPJ_CPF { get; set; } = string.Empty;
		public string GridCol_Cliente_CEP { get; set; } = string.Empty;
		public string GridCol_Nosso_Numero { get; set; } = string.Empty;
		public string GridCol_Cartao_Autorizacao { get; set; } = string.Empty;
		public string GridCol_Cartao_Bandeira_CNPJ { get; set; } = string.Empty;
		public string GridCol_Boleto_Conta { get; set; } = string.Empty;
	}
}
