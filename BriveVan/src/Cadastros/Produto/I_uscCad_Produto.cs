namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// A section of the product register (frmCad_Produto): it is given the product, loads, clears, saves and validates its part.
    /// </summary>
    public interface I_uscCad_Produto
    {
        BriveVan.Objetos.clsProduto Produto { set; }

        void Carregar();

        void Limpar();

        void Salvar();

        void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes);
    }
}
