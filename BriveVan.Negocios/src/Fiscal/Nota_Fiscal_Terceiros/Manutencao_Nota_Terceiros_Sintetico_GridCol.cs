/*
 * Holds one summary row of the third-party invoice grid as plain settable properties with no
 * logic. Atualizar_Grid creates one per result row and copies each column into the matching
 * property. The initial values matter only where that copy is skipped, which happens for the three
 * nullable dates when their column is null.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
	public class Manutencao_Nota_Terceiros_Sintetico_GridCol
	{
		/// <summary>
		/// Starts at Int32.MinValue rather than 0, so an item whose ID was never assigned can be
		/// told apart from a real row. Every item Atualizar_Grid adds has this overwritten.
		/// </summary>
		public int GridCol_ID { get; set; } = Int32.MinValue;
		public string GridCol_Pkey { get; set; } = string.Empty;
		public string GridCol_Dist_Fkey { get; set; } = string.Empty;
		public string GridCol_Numero { get; set; } = string.Empty;
		public string GridCol_Serie { get; set; } = string.Empty;
		public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Stays DateTime.MinValue when the entry date column is null, so DateTime.MinValue here
		/// means no entry date, not a real date.
		/// </summary>
		public DateTime GridCol_Entrada { get; set; } = DateTime.MinValue;
		public string GridCol_Movimento { get; set; } = string.Empty;
		public string GridCol_Emitente { get; set; } = string.Empty;
		public string GridCol_Especie_Emitente { get; set; } = string.Empty;
		public string GridCol_Recebimento { get; set; } = string.Empty;
		public string GridCol_Arquivo { get; set; } = string.Empty;
		public string GridCol_Almoxarifado { get; set; } = string.Empty;
		public int GridCol_SPED { get; set; } = 0;
		public int GridCol_Lotes { get; set; } = 0;
		public int GridCol_Certificado_Qualidade { get; set; } = 0;
		public string GridCol_Modelo { get; set; } = string.Empty;
		public string GridCol_Chave_Acesso { get; set; } = string.Empty;
		public string GridCol_NFe_Protocolo { get; set; } = string.Empty;
		public string GridCol_NFe_XML { get; set; } = string.Empty;
		public string GridCol_Tipo_Fornecedor { get; set; } = string.Empty;
		public string GridCol_CFOP { get; set; } = string.Empty;
		public string GridCol_Emitente_CNPJ_CPF { get; set; } = string.Empty;

		#region Totais
		/// <summary>
		/// Decimal keeps these amounts exact in base ten. Each one is assigned from the row for
		/// every loaded item, so a 0 on a loaded item is a value the procedure returned, not the
		/// default.
		/// </summary>
		public decimal GridCol_Total { get; set; } = 0;
		public decimal GridCol_Base_ICMS { get; set; } = 0;
		public decimal GridCol_Valor_ICMS { get; set; } = 0;
		public decimal GridCol_Valor_IPI { get; set; } = 0;
		public decimal GridCol_Total_Produtos { get; set; } = 0;
		public decimal GridCol_Valor_Seguro { get; set; } = 0;
		public decimal GridCol_Valor_Frete { get; set; } = 0;
		public decimal GridCol_Valor_Despesas_Acessorias { get; set; } = 0;
		public decimal GridCol_Valor_ICMS_ST { get; set; } = 0;
		#endregion

		#region Retenções
		/// <summary>
		/// The withheld amounts, their codes and their percentages form three parallel groups with
		/// one property per tax: ISSQN, INSS, PIS, COFINS, IR and CSLL. Three ISSQN detail strings
		/// follow.
		/// </summary>
		public decimal GridCol_Ret_ISSQN { get; set; } = 0;
		public decimal GridCol_Ret_INSS { get; set; } = 0;
		public decimal GridCol_Ret_PIS { get; set; } = 0;
		public decimal GridCol_Ret_COFINS { get; set; } = 0;
		public decimal GridCol_Ret_IR { get; set; } = 0;
		public decimal GridCol_Ret_CSLL { get; set; } = 0;
		public string GridCol_Cod_Ret_ISSQN { get; set; } = string.Empty;
		public string GridCol_Cod_Ret_INSS { get; set; } = string.Empty;
		public string GridCol_Cod_Ret_PIS { get; set; } = string.Empty;
		public string GridCol_Cod_Ret_COFINS { get; set; } = string.Empty;
		public string GridCol_Cod_Ret_IR { get; set; } = string.Empty;
		public string GridCol_Cod_Ret_CSLL { get; set; } = string.Empty;
		public decimal GridCol_Perc_Ret_ISSQN { get; set; } = 0;
		public decimal GridCol_Perc_Ret_INSS { get; set; } = 0;
		public decimal GridCol_Perc_Ret_PIS { get; set; } = 0;
		public decimal GridCol_Perc_Ret_COFINS { get; set; } = 0;
		public decimal GridCol_Perc_Ret_IR { get; set; } = 0;
		public decimal GridCol_Perc_Ret_CSLL { get; set; } = 0;
		public string GridCol_ISSQN_Ativ { get; set; } = string.Empty;
		public string GridCol_ISSQN_Forma_Trib { get; set; } = string.Empty;
		public string GridCol_ISSQN_Local { get; set; } = string.Empty;
		#endregion

		/// <summary>
		/// Like GridCol_Entrada, both audit dates keep DateTime.MinValue when their column is null.
		/// The user name strings become empty on null because the loader uses ToString.
		/// </summary>
		public DateTime GridCol_Data_Criacao { get; set; } = DateTime.MinValue;
		public string GridCol_Usuario_Criador { get; set; } = string.Empty;
		public DateTime GridCol_Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;
		public string GridCol_Usuario_Ultima_Alteracao { get; set; } = string.Empty;

		public decimal GridCol_Credito_ICMS { get; set; } = 0;
		public decimal GridCol_Credito_IPI { get; set; } = 0;
		public decimal GridCol_Credito_PIS { get; set; } = 0;
		public decimal GridCol_Credito_COFINS { get; set; } = 0;

		public string GridCol_CTe_Ref_Nota { get; set; } = string.Empty;
		public string GridCol_CTe_Ref_Emitente { get; set; } = string.Empty;
		public decimal GridCol_CTe_Ref_Total { get; set; } = 0;
		public int GridCol_Seli_Criticidade { get; set; } = 0;
		public int GridCol_Duplicatas_Qtde { get; set; } = 0;
		public decimal GridCol_Duplicatas_Total { get; set; } = 0;

		/// <summary>
		/// Leaves every property at its initializer value until the loader assigns it.
		/// </summary>
		public Manutencao_Nota_Terceiros_Sintetico_GridCol() { }
	}
}
