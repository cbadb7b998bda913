// Written from its caller: frmFuncionario's "Contribuições" tab (see uscFuncionario_Lista): the union contributions of the employee, read only,
// from sp_uscFuncionario_Contribuicao_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Contribuicao : uscFuncionario_Lista
    {
        public uscFuncionario_Contribuicao() : base("sp_uscFuncionario_Contribuicao_Carregar") { }
    }
}
