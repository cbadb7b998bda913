using System;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Cotacoes" section of the product register: the suppliers' quotations of the product (clsProduto_Cotacao); CALTARIX_Fornecedor_Preferencial_Mudou tells the form to reload the product when the preferred supplier changes.
    /// No stored procedure or business class of the program lists them for a product (the Objetos classes load one
    /// record by ID), so the grid stays empty.
    /// </summary>
    public class uscCad_Produto_Cotacoes : uscCad_Produto_Lista
    {
        /// <summary>The preferred supplier of the product changed: the form reloads the product.</summary>
        public event EventHandler CALTARIX_Fornecedor_Preferencial_Mudou;
    }
}
