/*
 * Flat record of transport data in stored form. Address, plate and state are plain strings rather
 * than the objects used by clsNota_Fiscal_Propria_Transporte, and Quantidade is a decimal instead
 * of text. It carries no logic: strings default to empty, numbers to 0 and Cliente_Retira to
 * false.
 */
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Transporte_Gravado
    {
        /// <summary>
        /// The three decimal backing fields are hidden from debugger windows by
        /// DebuggerBrowsable.Never, so their values appear only through Quantidade, Peso_Bruto and
        /// Peso_Liquido.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal qt = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal qu = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal qv = 0;

        public decimal Quantidade { get => qt; set => qt = value; }
        public decimal Peso_Bruto { get => qu; set => qu = value; }
        public decimal Peso_Liquido { get => qv; set => qv = value; }
        public string Tipo_Frete { get; set; } = string.Empty;
        /// <summary>
        /// Documento_1 and Documento_2 are untyped strings, and nothing in this class fixes which
        /// identifier each one holds.
        /// </summary>
        public string Documento_1 { get; set; } = string.Empty;
        public string Documento_2 { get; set; } = string.Empty;
        public string Logradouro { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        public string CEP { get; set; } = string.Empty;
        public string Cidade { get; set; } = string.Empty;
        public string UF { get; set; } = string.Empty;
        public bool Cliente_Retira { get; set; } = false;
        public string RNTC { get; set; } = string.Empty;
        public string Motorista_Nome { get; set; } = string.Empty;
        public string Motorista_RG { get; set; } = string.Empty;
        public string Placa { get; set; } = string.Empty;
        public string Placa_UF { get; set; } = string.Empty;
        public string Marca { get; set; } = string.Empty;
        public string Especie { get; set; } = string.Empty;

        public string Numeros { get; set; } = string.Empty;
    }
}
