// Written from its caller: frmFuncionario's "EPI" tab (see uscFuncionario_Lista): the protective equipment handed over of the employee, read only,
// from sp_uscFuncionario_EPI_Carregar.
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_EPI : uscFuncionario_Lista
    {
        public uscFuncionario_EPI() : base("sp_uscFuncionario_EPI_Carregar") { }
    }
}
