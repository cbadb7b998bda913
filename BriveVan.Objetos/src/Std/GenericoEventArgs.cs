/*
 * Carries one optional value of several types to event handlers; empty or MinValue defaults mark
 * fields the raiser left unset.
 */
using System;

namespace BriveVan.Objetos.Std
{
	public class GenericoEventArgs : EventArgs
	{
		public object InfoObject { get; set; } = null;
		public string InfoString { get; set; } = string.Empty;
		public DateTime InfoDateTime { get; set; } = DateTime.MinValue;
		public int InfoInt { get; set; } = int.MinValue;
		public double InfoDouble { get; set; } = double.MinValue;
	}
}
