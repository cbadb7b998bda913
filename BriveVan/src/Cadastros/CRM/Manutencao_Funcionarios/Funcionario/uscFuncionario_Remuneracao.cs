// Written from its caller: frmFuncionario's "Remuneração" tab (see uscFuncionario_Lista): the pay history of the employee, read only,
// from sp_uscFuncionario_Remuneracao_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Remuneracao : uscFuncionario_Lista
    {
        public uscFuncionario_Remuneracao() : base("sp_uscFuncionario_Remuneracao_Carregar") { }
    }
}
