/*
 * Event data that carries a UserControl in Proximo_Control for handlers to read.
 */
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
	public class ProximoEventArgs : EventArgs
	{
		public UserControl Proximo_Control { get; set; }
	}
}
