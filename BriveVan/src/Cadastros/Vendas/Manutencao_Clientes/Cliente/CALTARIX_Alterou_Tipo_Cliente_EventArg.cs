namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// Representa o evento quando o tipo de cliente do relacionamento de cliente é alterado
    /// </summary>
    public class CALTARIX_Alterou_Tipo_Cliente_EventArg : System.EventArgs
    {
        /// <summary>
        /// The value is stored exactly as passed, with no null check, so handlers must be ready for
        /// a null category.
        /// </summary>
        public CALTARIX_Alterou_Tipo_Cliente_EventArg(BriveVan.Objetos.clsTipo_Cliente Tipo_Cliente_Novo)
        {
            // The private setter keeps the category fixed after construction, so handlers all see
            // the same value.
            this.Tipo_Cliente_Novo = Tipo_Cliente_Novo;
        }
        /// <summary>
        /// O tipo do cliente que foi selecionado
        /// </summary>
        public BriveVan.Objetos.clsTipo_Cliente Tipo_Cliente_Novo { get; private set; }
    }
}
