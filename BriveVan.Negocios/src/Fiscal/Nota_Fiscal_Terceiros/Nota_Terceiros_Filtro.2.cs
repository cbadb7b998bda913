/*
 * Carries filter choices as settable properties with defaults and does no querying or checking of
 * its own.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
	public class Nota_Terceiros_Filtro
	{
		/// <summary>
		/// Members take implicit values 0 and 1 by position, so reordering them changes any stored
		/// numeric value.
		/// </summary>
		public enum eTipo_Data
		{
			Emissao,
			Entrada
		}

		public enum eTipo_Emitente
		{
			Cliente,
			Fornecedor
		}

		public enum eAuditoria_SPED
		{
			Todos,
			Auditados,
			Nao_Auditados
		}

		/// <summary>
		/// Filial and Tipo_Movimento default to null, so readers must handle a missing branch or
		/// movement type.
		/// </summary>
		public Objetos.clsFilial Filial { get; set; } = null;
		public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;
		/// <summary>
		/// The dates stay at DateTime.MinValue until set, are gated only by this flag, and nothing
		/// enforces Data_Inicial not after Data_Final.
		/// </summary>
		public bool Data_Preenchida { get; set; } = false;
		public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
		public DateTime Data_Final { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Defaults to Fornecedor, which is not the enum's zero member, so default(eTipo_Emitente)
		/// differs from a new filter's value.
		/// </summary>
		public eTipo_Emitente Tipo_Emitente { get; set; } = eTipo_Emitente.Fornecedor;
		public string Cliente_SQL_IN { get; set; } = string.Empty;
		public string Fornecedor_SQL_IN { get; set; } = string.Empty;
		public string Produtos_SQL_IN { get; set; } = string.Empty;
		public string Pedido_Origem { get; set; } = string.Empty;
		public string Serie { get; set; } = string.Empty;
		public string Arquivo{ get; set; } = string.Empty;
		public string Numero { get; set; } = string.Empty;
		public string Lote { get; set; } = string.Empty;
		public bool Apenas_Quarentena_Requisitos { get; set; } = false;
		public eAuditoria_SPED Auditoria_SPED { get; set; } = eAuditoria_SPED.Todos;
		public Objetos.clsTipo_Movimento Tipo_Movimento { get; set; } = null;
		public string CFOP { get; set; } = string.Empty;
		public string Serie_Modelo { get; set; } = string.Empty;
    }
}
