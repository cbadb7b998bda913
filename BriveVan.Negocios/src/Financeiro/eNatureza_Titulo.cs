namespace BriveVan.Negocios.Financeiro
{
    /// <summary>Natureza do título: dinheiro que a empresa deve (a Pagar) ou tem a receber (a Receber).</summary>
    public enum eNatureza_Titulo
    {
        /// <summary>Título a pagar (contas de fornecedor).</summary>
        Pagar,
        /// <summary>Título a receber (contas de cliente).</summary>
        Receber
    }
}
