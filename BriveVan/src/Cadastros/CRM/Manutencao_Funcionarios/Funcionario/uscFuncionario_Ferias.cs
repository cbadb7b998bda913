// Written from its caller: frmFuncionario's "Férias" tab (see uscFuncionario_Lista): the vacations of the employee, read only,
// from sp_uscFuncionario_Ferias_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Ferias : uscFuncionario_Lista
    {
        public uscFuncionario_Ferias() : base("sp_uscFuncionario_Ferias_Carregar") { }
    }
}
