// Written from its caller: frmFuncionario's "Beneficiários" tab (see uscFuncionario_Lista): the beneficiaries of the employee, read only,
// from sp_uscFuncionario_Beneficiarios_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Beneficiarios : uscFuncionario_Lista
    {
        public uscFuncionario_Beneficiarios() : base("sp_uscFuncionario_Beneficiarios_Carregar") { }
    }
}
