/*
 * Carries one optional value of each common kind with an event; any value not set keeps its
 * default, such as an empty string or MinValue.
 */
using System;

namespace BriveVan.Objetos
{
    public class GenericoEventArgs : EventArgs
    {
        public object InfoObject { get; set; } = null;
        public string InfoString { get; set; } = string.Empty;
        public DateTime InfoDateTime { get; set; } = DateTime.MinValue;
        public Int32 InfoInt { get; set; } = Int32.MinValue;
        public Decimal Infodecimal { get; set; } = Decimal.MinValue;
    }
}
