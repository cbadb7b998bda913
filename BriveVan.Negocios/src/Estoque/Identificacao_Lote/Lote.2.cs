namespace BriveVan.Negocios.Estoque.Identificacao_Lote {
    /// <summary>
    /// Row of the stock lot grid; every field starts with a usable default, so a fresh row never
    /// exposes nulls except Validade, which stays null when the lot has no expiry date.
    /// </summary>
    public class Lote {
        //  Campos da Grid
        public string GridCol_Klot_Pkey { get; set; } = string.Empty;// Campo Chave da Grid
        public decimal GridCol_Quantidade { get => _GridCol_Quantidade; set => _GridCol_Quantidade = value; } // Campo Quantidade da Grid
        /// <summary>
        /// DateTime.MinValue marks a row whose date was never set.
        /// </summary>
        public System.DateTime GridCol_Data { get; set; } = System.DateTime.MinValue; // Campo Data da Grid
        public string GridCol_Lote { get; set; } = string.Empty; // Campo Lote da Grid
        /// <summary>
        /// Nullable on purpose: null means no expiry, distinct from any real date.
        /// </summary>
        public System.DateTime? GridCol_Validade { get => _GridCol_Validade; set => _GridCol_Validade = value; } // Campo Validade da Grid
        public string GridCol_Localizacao { get; set; } = string.Empty; // Campo Localização da Grid
        public decimal GridCol_Comprimento { get => _GridCol_Comprimento; set => _GridCol_Comprimento = value; } // Campo Comprimento da Grid
        public decimal GridCol_Largura { get => _GridCol_Largura; set => _GridCol_Largura = value; } // Campo Largura da Grid

        //  Atributos
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_Quantidade = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private System.DateTime? _GridCol_Validade = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_Comprimento = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_Largura = 0;
    }
}
