/*
 * Wraps a return item and an optional linked shipment as one flat row, with read-only properties
 * that read through to both objects on each access.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Entrada_Documentos
{
	public class Entrada_Documentos_Retorno_Item_Linha
	{
		public Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Remessa Remessa { get; set; }
		public string Codigo => Item.Codigo;
		public string Produto => Item.Produto;
		public string Unidade => Item.Unidade;
		public decimal Quantidade => Item.Quantidade;
		/// <summary>
		/// When no shipment is linked, this shows an empty note number instead of null.
		/// </summary>
		public string Nota_Remessa => Remessa?.Nota ?? string.Empty;
		public DateTime? Emissao_Remessa => Remessa?.Emissao;
		public Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Retorno_Item Item { get; set; } = new Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Retorno_Item();
	}
}
