namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// A section of the customer register (frmCad_Cliente): it is given the customer and the register's CRUD bar, and loads,
    /// clears, saves and validates its part.
    /// </summary>
    public interface I_uscCad_Cliente
    {
        BriveVan.Objetos.clsCliente Cliente { set; }

        BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { set; }

        void Carregar();

        void Limpar();

        void Salvar();

        void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes);
    }
}
