namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// A section of the supplier register (frmCad_Fornecedor): it is given the supplier and the register's CRUD bar, and loads,
    /// clears, saves and validates its part.
    /// </summary>
    public interface I_uscCad_Fornecedor
    {
        BriveVan.Objetos.clsFornecedor Fornecedor { set; }

        BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { set; }

        void Carregar();

        void Limpar();

        void Salvar();

        void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes);
    }
}
