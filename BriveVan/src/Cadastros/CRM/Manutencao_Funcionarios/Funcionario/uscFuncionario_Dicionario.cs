// Written from its caller: frmFuncionario's "Campos Personalizados" tab hosts it (new, Funcionario, Carregar, and Salvar
// when the employee is saved); the panel stands in no part of the first commit. As the customers' dictionary tab beside it
// (uscCad_Cliente_Dicionario), it hosts the registry-extension editor, set up for employees
// (CALTARIXExtensaoCadastral.Inicializar_Extensao_Funcionario), and reads and writes the employee's Extensao_Cadastral.
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public class uscFuncionario_Dicionario : UserControl
    {
        private readonly BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral { Dock = DockStyle.Fill };

        /// <summary>The employee whose extension fields are shown; set before Carregar or Salvar.</summary>
        public clsFuncionario Funcionario { get; set; }

        public uscFuncionario_Dicionario()
        {
            Dock = DockStyle.Fill;

            // The extension's fields come from this set-up, which must run before the editor is shown or loaded.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myExtensao.Inicializar_Extensao_Funcionario(objConexao);
            }
            finally
            {
                objConexao.Fechar();
            }
            Controls.Add(myExtensao);
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(Funcionario.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(Funcionario.Extensao_Cadastral);
        }
    }
}
