/*
 * EventArgs carrying one loosely typed value per common type; any slot left unset keeps its
 * MinValue or empty-string default.
 */
using System;

namespace BriveVan.Objetos
{
    public class GenericoEventArgs: EventArgs
    {
        public object InfoObject { get; set; }
        public string InfoString { get; set; } = String.Empty;
        public DateTime InfoDateTime { get; set; } = DateTime.MinValue;
        public int InfoInt { get; set; } = int.MinValue;
        public decimal Infodecimal { get; set; } = decimal.MinValue;
    }
}
