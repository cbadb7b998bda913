// Written from its caller: frmFuncionario's "Afastamentos" tab (see uscFuncionario_Lista): the leaves of absence of the employee, read only,
// from sp_uscFuncionario_Afastamento_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Afastamento : uscFuncionario_Lista
    {
        public uscFuncionario_Afastamento() : base("sp_uscFuncionario_Afastamento_Carregar") { }
    }
}
