namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Mascaras" section of the product register: the codes customers and suppliers give the product (clsProduto_Mascara_Cliente / _Fornecedor).
    /// No stored procedure or business class of the program lists them for a product (the Objetos classes load one
    /// record by ID), so the grid stays empty.
    /// </summary>
    public class uscCad_Produto_Mascaras : uscCad_Produto_Lista
    {
    }
}
