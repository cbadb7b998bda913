using System;
using static BriveVan.Negocios.Vendas.Venda_Importacao_Documento;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Search panel of an origin of items (frmVenda_Itens_Documento's "Origem"): raises Localizou with
    /// the document it found.
    /// </summary>
    public interface IVenda_Origem_Itens
    {
        event Action<Documento> Localizou;
    }
}
