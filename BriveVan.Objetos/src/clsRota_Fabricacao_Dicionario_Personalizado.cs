/*
 * Holds the four text, four date and four decimal custom fields of a route's extension row;
 * clsRota_Fabricacao writes them in Salvar and fills them in _Carregar_Campos. Defaults mark an
 * unset field: empty text, DateTime.MinValue for dates (which Salvar sends as DBNull), and zero
 * for decimals, which are always sent as values.
 */
using System;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    public class clsRota_Fabricacao_Dicionario_Personalizado
    {
        public string Campo_Varchar_01 { get; set; } = string.Empty;
        public string Campo_Varchar_02 { get; set; } = string.Empty;
        public string Campo_Varchar_03 { get; set; } = string.Empty;
        public string Campo_Varchar_04 { get; set; } = string.Empty;
        /// <summary>
        /// Leave a date at MinValue to store it as null.
        /// </summary>
        public DateTime Campo_Datetime_01 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_02 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_03 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_04 { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Hidden from the debugger, so it shows only the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myCampo_Numeric_01 = 0.0M;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myCampo_Numeric_02 = 0.0M;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myCampo_Numeric_03 = 0.0M;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myCampo_Numeric_04 = 0.0M;
        
        public decimal Campo_Numeric_01 { get => myCampo_Numeric_01; set => myCampo_Numeric_01 = value; }
        public decimal Campo_Numeric_02 { get => myCampo_Numeric_02; set => myCampo_Numeric_02 = value; }
        public decimal Campo_Numeric_03 { get => myCampo_Numeric_03; set => myCampo_Numeric_03 = value; }
        public decimal Campo_Numeric_04 { get => myCampo_Numeric_04; set => myCampo_Numeric_04 = value; }
    }
}
