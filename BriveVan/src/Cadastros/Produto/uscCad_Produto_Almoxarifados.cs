namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Almoxarifados" section of the product register: the warehouses that keep the product; Bloquear locks the list besides the form's general lock.
    /// No stored procedure or business class of the program lists them for a product (the Objetos classes load one
    /// record by ID), so the grid stays empty.
    /// </summary>
    public class uscCad_Produto_Almoxarifados : uscCad_Produto_Lista
    {
        /// <summary>Locks (true) or unlocks (false) the list.</summary>
        public void Bloquear(bool bBloquear = true)
        {
            gridView_Lista.OptionsBehavior.Editable = !bBloquear;
        }
    }
}
