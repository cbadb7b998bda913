/*
 * Wraps one shipment record as a flat row whose note, issue date, quantity and pending values read
 * straight from it, plus an available quantity stored separately.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Negocios;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Entrada_Documentos
{
	public class Entrada_Documentos_Remessa_Linha
	{
		/// <summary>
		/// Stored on the row rather than read from the shipment, so it stays 0 until set.
		/// </summary>
		public decimal Disponivel { get; set; }
		public string Nota => Remessa.Nota;
		public DateTime Emissao => Remessa.Emissao;
		public decimal Quantidade => Remessa.Quantidade;
		public decimal Pendente => Remessa.Pendente;
		public Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Remessa Remessa { get; set; } = new Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Remessa();
	}
}
